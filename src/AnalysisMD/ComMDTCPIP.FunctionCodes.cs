/*
 * ComMDTCPIP piece with the members the other pieces use but nowhere declare: the Modbus unit
 * identifier and function codes of the requests, and the analysis of the network setting 3 answer
 * (IP/MAC address filtering), the reverse of NetoworkSetting3Write.
 */
using System;

namespace AnalysisMD
{
    public partial class ComMDTCPIP
    {
        /// <summary>
        /// 受信器番号（Modbusユニット識別子。応答も0x01で受ける）
        /// </summary>
        private const byte ReceiverNo = 0x01;
        /// <summary>
        /// 保持レジスタ読み出し
        /// </summary>
        private const byte HOLDINGREGISTER = 0x03;
        /// <summary>
        /// 入力レジスタ読み出し
        /// </summary>
        private const byte INPUTREGISTER = 0x04;
        /// <summary>
        /// 単一レジスタ書き込み
        /// </summary>
        private const byte PRESETSINGLE = 0x06;
        /// <summary>
        /// 複数レジスタ書き込み
        /// </summary>
        private const byte PRESETMULTI = 0x10;

        //ネットワーク設定3情報読み込みデータ解析
        public void ReceiveNetoworkSetting3(ReceiverData receiver)
        {
            //受信した電文（データは9バイト目から）
            byte[] bytArray = (byte[])m_bytbuf.ToArray(typeof(byte));
            //IPアドレスフィルタリング
            for (int i = 0; i < receiver.IpFiltering.Length; i++)
            {
                //ipアドレスフィルタリング "有効＝1" "無効＝0"
                receiver.IsIpFiltering[i] = ((bytArray[10] >> i) & 0x01) == 1;

                int n = 11 + i * 4;
                if (bytArray[n] != 0x00 || bytArray[n + 1] != 0x00 || bytArray[n + 2] != 0x00 || bytArray[n + 3] != 0x00)
                {
                    receiver.IpFiltering[i] = bytArray[n].ToString() + "." +
                                              bytArray[n + 1].ToString() + "." +
                                              bytArray[n + 2].ToString() + "." +
                                              bytArray[n + 3].ToString();
                }
                else
                {
                    receiver.IpFiltering[i] = string.Empty;
                }
            }
            //MACアドレスフィルタリング
            for (int i = 0; i < receiver.MACFiltering.Length; i++)
            {
                //MACアドレスフィルタリング "有効＝1" "無効＝0"
                receiver.IsMACFiltering[i] = ((bytArray[70] >> i) & 0x01) == 1;

                int n = 71 + i * 6;
                if (bytArray[n] != 0x00 || bytArray[n + 1] != 0x00 || bytArray[n + 2] != 0x00 || bytArray[n + 3] != 0x00 || bytArray[n + 4] != 0x00 || bytArray[n + 5] != 0x00)
                {
                    string mac = string.Empty;
                    for (int j = 0; j < 6; j++)
                    {
                        mac += bytArray[n + j].ToString("X2");
                    }
                    receiver.MACFiltering[i] = mac;
                }
                else
                {
                    receiver.MACFiltering[i] = string.Empty;
                }
            }
        }
    }
}
