/*
 * Turns raw device register values into alarm text, threshold flags and scaled numbers, and turns
 * settings back into raw values. Alarm bitmasks are decoded bit by bit into slash-joined text or
 * into CHData flags. ThresholdToByte packs those flags back in the same bit order that
 * ValueToThreshold reads them. Each measurement word is first passed to IsErrorData: a word it
 * reports as an error comes back as a raw float, and any other word is sign-extended where asked
 * and scaled by CHData.GetDecimalData. GetByteData works the other way, turning a decimal value
 * into an unsigned 16-bit word.
 */
using System;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Windows;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Data.OleDb;
using System.Security.Cryptography;

namespace AnalysisMD
{
    public partial class ComMDTCPIP
    {
        #region Class解析数値列挙型宣言

        /// <summary>
        /// Modbus TCPのステータス列挙型
        /// </summary>
        enum StateModbusTCP
        {
            /// <summary>トランザクションID照合中</summary>
            TransactionCheck    = 0,
            /// <summary>プロトコルID照合中</summary>
            ProtocolCheck       = 1,
            /// <summary>メッセージ長さ確認中</summary>
            MessagelenCheck     = 2,
            /// <summary>ユニットID照合中</summary>
            UnitCheck           = 3,
            /// <summary>機能コード照合中</summary>
            FuncCheck           = 4,
            /// <summary>3・4ファンクション受信処理中</summary>
            ReadReceive         = 5,
            /// <summary>10ファンクション受信処理中</summary>
            WriteReceive        = 6,
            /// <summary>固有ファンクション受信処理中</summary>
            SpecialReceive      = 7,
            /// <summary>エラーファンクション受信中</summary>
            ErrorReceive        = 8,
        }

        #endregion


        #region UDP受信のデリゲートおよびイベント

        // ブロードキャスト受信イベント用デリゲートの定義
        public delegate void BloadCastEventHandler(object sender, ReceiverUdpEventArgs e);
        //
        public class ReceiverUdpEventArgs : EventArgs
        {
            /// <summary>
            /// Holds the received data passed to each BloadCastEventHandler subscriber, as assigned
            /// through Receiver.
            /// </summary>
            private ReceiverData m_receiver;
            public ReceiverData Receiver { get { return m_receiver; } set { m_receiver = value; } }
        }

        // Debugデリゲート
        private delegate void DebugWrite(string text);

        #endregion

        #region Class、Struct、Enum定義

        /// <summary>
        /// Maps an alarm output selection string to a code from 0 to 10 by exact string comparison;
        /// each branch tests a different whole string, so the order of the checks does not change
        /// the result.
        /// </summary>
        private byte PointToByte(string strPoint)
        {
            if (strPoint == "出力無し")
            {
                return 0;
            }
            else if (strPoint == "上限")
            {
                return 1;
            }
            else if (strPoint == "下限")
            {
                return 2;
            }
            else if (strPoint == "上上限")
            {
                return 3;
            }
            else if (strPoint == "下下限")
            {
                return 4;
            }
            else if (strPoint == "上昇変化率")
            {
                return 5;
            }
            else if (strPoint == "下降変化率")
            {
                return 6;
            }
            else if (strPoint == "積算警報")
            {
                return 7;
            }
            else if (strPoint == "上限または下限")
            {
                return 8;
            }
            else if (strPoint == "上上限または下下限")
            {
                return 9;
            }
            else if (strPoint == "いずれかの警報")
            {
                return 10;
            }

            // Any string not listed above, including an empty string or null, gives 0, the same
            // code as "出力無し".
            return 0;
        }
        /// <summary>
        /// Builds alarm text from the low eight bits of data: one name for each set bit, in bit
        /// order, joined by "/", with "警報" added once at the end. Bits above 0x80 are ignored, and
        /// 0 gives an empty string. Example: 0x0005 sets 0x01 and 0x04, giving "上限/上上限警報".
        /// </summary>
        private string WarningType(int data)
        {
            string strResult = string.Empty;
            // i counts the names already added, so a "/" goes before every name except the first,
            // and the suffix is added only when at least one bit was set.
            int i = 0;
            if ((data & 0x0001) == 0x0001)
            {
                strResult += "上限";
                i++;
            }
            if ((data & 0x0002) == 0x0002)
            {
                if (i > 0)
                    strResult += "/";
                strResult += "下限";
                i++;
            }
            if ((data & 0x0004) == 0x0004)
            {
                if (i > 0)
                    strResult += "/";
                strResult += "上上限";
                i++;
            }
            if ((data & 0x0008) == 0x0008)
            {
                if (i > 0)
                    strResult += "/";
                strResult += "下下限";
                i++;
            }
            if ((data & 0x0010) == 0x0010)
            {
                if (i > 0)
                    strResult += "/";
                strResult += "上昇変化率";
                i++;
            }
            if ((data & 0x0020) == 0x0020)
            {
                if (i > 0)
                    strResult += "/";
                strResult += "下降変化率";
                i++;
            }
            if ((data & 0x0040) == 0x0040)
            {
                if (i > 0)
                    strResult += "/";
                strResult += "積算警報Low";
                i++;
            }
            if ((data & 0x0080) == 0x0080)
            {
                if (i > 0)
                    strResult += "/";
                strResult += "積算警報High";
                i++;
            }
            if (i > 0)
                strResult += "警報";

            return strResult;
        }
        /// <summary>
        /// Uses the same scheme as WarningType over ten bits, 0x0001 through 0x0200. Example:
        /// 0x0180 sets 0x0080 and 0x0100, giving "バッテリ残量低下/AC未接続警報"; bits from 0x0400 up are
        /// ignored.
        /// </summary>
        private string WarningAbnormalType(int data)
        {
            string strResult = string.Empty;
            int i = 0;
            if ((data & 0x0001) == 0x0001)
            {
                strResult += "上限値オーバー";
                i++;
            }
            if ((data & 0x0002) == 0x0002)
            {
                if (i > 0)
                    strResult += "/";
                strResult += "下限値オーバー";
                i++;
            }
            if ((data & 0x0004) == 0x0004)
            {
                if (i > 0)
                    strResult += "/";
                strResult += "バーンアウト";
                i++;
            }
            if ((data & 0x0008) == 0x0008)
            {
                if (i > 0)
                    strResult += "/";
                strResult += "RJエラー";
                i++;
            }
            if ((data & 0x0010) == 0x0010)
            {
                if (i > 0)
                    strResult += "/";
                strResult += "無線ICエラー";
                i++;
            }
            if ((data & 0x0020) == 0x0020)
            {
                if (i > 0)
                    strResult += "/";
                strResult += "EEPROM_ICエラー";
                i++;
            }
            if ((data & 0x0040) == 0x0040)
            {
                if (i > 0)
                    strResult += "/";
                strResult += "ADコンバータエラー";
                i++;
            }
            if ((data & 0x0080) == 0x0080)
            {
                if (i > 0)
                    strResult += "/";
                strResult += "バッテリ残量低下";
                i++;
            }
            if ((data & 0x0100) == 0x0100)
            {
                if (i > 0)
                    strResult += "/";
                strResult += "AC未接続";
                i++;
            }
            if ((data & 0x0200) == 0x0200)
            {
                if (i > 0)
                    strResult += "/";
                strResult += "無線通信不通";
                i++;
            }

            if (i > 0)
                strResult += "警報";

            return strResult;
        }
        /// <summary>
        /// Tests only bit 0x02, so the result is either "無線通信不通警報" or an empty string; every other
        /// bit is ignored.
        /// </summary>
        private string WarningAbnormalType2(int data)
        {
            string strResult = string.Empty;
            int i = 0;
            if ((data & 0x02) == 0x0002)
            {
                if (i > 0)
                    strResult += "/";
                strResult += "無線通信不通";
                i++;
            }

            if (i > 0)
                strResult += "警報";

            return strResult;
        }
        /// <summary>
        /// Unpacks the low eight bits of data into the eight threshold flags of ch, changing ch in
        /// place. Bit 0x40 goes to AdditionLowChk and bit 0x80 to AdditionHighChk.
        /// </summary>
        private void ValueToThreshold(int data, CHData ch)
        {
            // All flags are cleared first so that a bit that is now 0 turns its flag off;
            // otherwise flags set from an earlier value would survive.
            ch.HiChk = false;
            ch.LowChk = false;
            ch.HiHiChk = false;
            ch.LowLowChk = false;
            ch.UpDevChk = false;
            ch.DownDevChk = false;
            ch.AdditionHighChk = false;
            ch.AdditionLowChk = false;

            if ((data & 0x0001) == 0x0001) ch.HiChk = true;
            if ((data & 0x0002) == 0x0002) ch.LowChk = true;
            if ((data & 0x0004) == 0x0004) ch.HiHiChk = true;
            if ((data & 0x0008) == 0x0008) ch.LowLowChk = true;
            if ((data & 0x0010) == 0x0010) ch.UpDevChk = true;
            if ((data & 0x0020) == 0x0020) ch.DownDevChk = true;
            if ((data & 0x0040) == 0x0040) ch.AdditionLowChk = true;
            if ((data & 0x0080) == 0x0080) ch.AdditionHighChk = true;

        }
        /// <summary>
        /// Reverses ValueToThreshold using the same bit for each flag, so ThresholdToByte after
        /// ValueToThreshold gives back data &amp; 0xFF. Example: HiChk and AdditionHighChk set
        /// gives 0x01 + 0x80 = 0x81.
        /// </summary>
        private byte ThresholdToByte(CHData ch)
        {
            byte bresult = 0;
            if (ch.HiChk) bresult = (byte)(bresult + 0x01);
            if (ch.LowChk) bresult = (byte)(bresult + 0x02);
            if (ch.HiHiChk) bresult = (byte)(bresult + 0x04);
            if (ch.LowLowChk) bresult = (byte)(bresult + 0x08);
            if (ch.UpDevChk) bresult = (byte)(bresult + 0x10);
            if (ch.DownDevChk) bresult = (byte)(bresult + 0x20);
            if (ch.AdditionLowChk) bresult = (byte)(bresult + 0x40);
            if (ch.AdditionHighChk) bresult = (byte)(bresult + 0x80);

            return bresult;
        }
        /// <summary>
        /// Reads the low 32 bits as a two's complement number: when bit 31 is set, the result is
        /// minus (the inverted low 32 bits plus 1). Example: 0xFFFFFFFE inverts to 1, plus 1 is 2,
        /// so -2 is returned.
        /// </summary>
        private long HexToDecimal(long data)
        {
            if ((data & 0x80000000) == 0x80000000)
            {
                data = -(((~(data) & 0xFFFFFFFF) + 1));
            }

            return data;
        }
        /// <summary>
        /// Applies the same rule at 16 bits. With bit 15 set, 0xFFFF becomes -1 and 0x8000 becomes
        /// 32767 + 1 negated, which is -32768. Values with bit 15 clear pass through unchanged.
        /// </summary>
        private int HexToDecimal(int data)
        {
            if ((data & 0x8000) == 0x8000)
            {
                data = -(((~(data) & 0xFFFF) + 1));
            }

            return data;
        }
        /// <summary>
        /// Default path for 16-bit readings: always asks the three-argument overload for two's
        /// complement conversion, so the word is read as signed.
        /// </summary>
        private float GetMeasurementData(int data, short decimalpos)
        {
            return GetMeasurementData(data, decimalpos, true);
        }
        /// <summary>
        /// For a 32-bit reading, the value is scaled by GetDecimalData only when IsErrorData
        /// returns false for both the 16 bits starting at bit 16 and the 16 bits starting at bit
        /// 24. No sign conversion is applied here.
        /// </summary>
        private float GetMeasurementData(long data, short decimalpos)
        {
            CHData ch = new CHData();
            float fresult;

            if (IsErrorData(Convert.ToInt32((data >> 16) & 0xFFFF)) == false && IsErrorData(Convert.ToInt32((data >> 24) & 0xFFFF)) == false)
            {
                fresult = ch.GetDecimalData(data, decimalpos);
            }
            else
            {
                // When either check flags an error, the value is returned unscaled as a float, so
                // callers receive the word itself.
                fresult = data;
            }

            return fresult;
        }
        /// <summary>
        /// The error check runs before any conversion, so it sees the raw unsigned word; iscomp
        /// decides whether a valid word is read as signed before scaling. Example with iscomp true:
        /// 0xFFF6 becomes -10 and is then passed to GetDecimalData with decimalpos.
        /// </summary>
        private float GetMeasurementData(int data, short decimalpos, bool iscomp)
        {
            CHData ch = new CHData();
            float fresult;

            if (IsErrorData(data) == false)
            {
                if (iscomp)
                {
                    //2の補数により値を求める
                    data = HexToDecimal(data);
                }

                fresult = ch.GetDecimalData(data, decimalpos);
            }
            else
            {
                fresult = data;
            }

            return fresult;
        }
        /// <summary>
        /// Scales data with GetDecimalData directly, with no IsErrorData check and no two's
        /// complement step, so a word with bit 15 set stays a large positive number.
        /// </summary>
        private float GetAddAlarmData(int data, short decimalpos)
        {
            CHData ch = new CHData();
            return ch.GetDecimalData(data, decimalpos);
        }
        /// <summary>
        /// Converts a decimal value to an unsigned 16-bit word. It formats the value with dec
        /// decimal places and then deletes the separators, which multiplies the value by 10 to the
        /// power dec. Example: 12.3 with dec 1 becomes "12.3" and then 123.
        /// </summary>
        private UInt16 GetByteData(double data, int dec)
        {
            UInt16 iresult;
            // 32767 + 4 compares as 32771.0; that value skips formatting and is cast straight to
            // 32771.
            if (data != 32767 + 4)
            {
                // The "n" format rounds to dec places and inserts group separators; both the
                // separators and the decimal point are removed below. Example: 1234.5 with dec 2
                // gives "1,234.50" and then "123450".
                string strdata = data.ToString("n" + dec.ToString());
                strdata = strdata.Replace(".", "");
                strdata = strdata.Replace(",", "");
                // Convert.ToInt32 throws FormatException if the remaining text is not an integer,
                // and OverflowException if it is outside the Int32 range.
                int idata = System.Convert.ToInt32(strdata);
                // In the default unchecked context the cast keeps only the low 16 bits, so 123450
                // becomes 57914.
                iresult = (UInt16)idata;
            }
            else
            {
                return (UInt16)data;
            }


            return iresult;
        }

        #endregion
    }
}
