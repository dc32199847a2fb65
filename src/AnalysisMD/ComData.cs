/*
 * Receiver read-outs that the recorder's forms share: monitor data, a terminal's warning data,
 * the device information of one or all terminals, and the automatic clock adjustment. Each call
 * goes through the existing ComMDTCPIP reads/writes on a port the caller has opened and fills
 * the objects the caller passes. Like ComMDTCPIP it returns an error message, empty on success.
 */
using System;
using System.Collections.Generic;

namespace AnalysisMD
{
    /// <summary>
    /// 受信器通信の共通処理
    /// </summary>
    public class ComData
    {
        /// <summary>
        /// データベースクラス（時刻合わせの操作履歴用）
        /// </summary>
        private ThreadDB m_dbthread;

        /// <summary>
        /// データベースクラス
        /// </summary>
        public ThreadDB DbThread
        {
            get { return m_dbthread; }
            set { m_dbthread = value; }
        }

        /// <summary>
        /// 受信器の時計をPCの時刻に合わせる
        /// </summary>
        /// <param name="commdtcp">通信クラス</param>
        /// <param name="ishistory">true:操作履歴に記録する</param>
        /// <param name="receiver">受信器データ</param>
        /// <returns>エラーメッセージ（正常時は空）</returns>
        public string ComClockLAN(ComMDTCPIP commdtcp, bool ishistory, ReceiverData receiver)
        {
            //合わせる前の受信器時刻
            var before = new ReceiverData();
            var ret = commdtcp.ClockRead(before);
            if (ret != string.Empty)
                return ret;

            var now = DateTime.Now;
            ret = commdtcp.ClockWrite(now);
            if (ret != string.Empty)
                return ret;

            if (ishistory)
            {
                m_dbthread.OperationHistoryThread("自動動作", string.Empty, "受信器時計", receiver.ID, receiver.Name,
                    "受信器時刻合わせ", string.Empty,
                    "[変更前]\r\n" + before.Clock.ToString("yyyy/MM/dd HH:mm:ss")
                    + "\r\n[変更後]\r\n" + now.ToString("yyyy/MM/dd HH:mm:ss"));
            }
            return string.Empty;
        }

        /// <summary>
        /// 受信器配下の全送信器のモニタリングデータ（現在値）を読み込む
        /// </summary>
        /// <param name="commdtcp">通信クラス</param>
        /// <param name="pc">PCデータ</param>
        /// <param name="group">グループデータ</param>
        /// <param name="receiver">受信器データ</param>
        /// <param name="transmitter">受信器配下の送信器（端末）</param>
        /// <returns>エラーメッセージ（正常時は空）</returns>
        /// <remarks>pc・group・receiver は呼び出し側の引数の形に合わせたもので、ここでは使わない</remarks>
        public string ComLANAllMonitorData(ComMDTCPIP commdtcp, PCData pc, GroupData[] group,
                                           ReceiverData receiver, TransmitterData[] transmitter)
        {
            for (int i = 0; i < transmitter.Length; i++)
            {
                var ret = ComLANMonitorData(commdtcp, transmitter[i].TerminalNo, transmitter[i].ID, transmitter[i].Monitor);
                if (ret != string.Empty)
                    return ret;
            }
            return string.Empty;
        }

        /// <summary>
        /// 送信器1台のモニタリングデータを読み込む
        /// </summary>
        /// <param name="commdtcp">通信クラス</param>
        /// <param name="terminalno">端末番号（1～）</param>
        /// <param name="id">送信器ID</param>
        /// <param name="monitor">格納先</param>
        /// <returns>エラーメッセージ（正常時は空）</returns>
        public string ComLANMonitorData(ComMDTCPIP commdtcp, int terminalno, int id, BufferData.MonitorData monitor)
        {
            return commdtcp.MonitoringData(terminalno, id, monitor);
        }

        /// <summary>
        /// 送信器1台の警報データを読み込む
        /// </summary>
        /// <param name="commdtcp">通信クラス</param>
        /// <param name="terminalno">端末番号（1～）</param>
        /// <param name="id">送信器ID</param>
        /// <param name="warning">格納先</param>
        /// <returns>エラーメッセージ（正常時は空）</returns>
        public string ComLANTerminalWarningData(ComMDTCPIP commdtcp, int terminalno, int id, BufferData.WarningData warning)
        {
            return commdtcp.ReadWarningData(terminalno, id, warning);
        }

        /// <summary>
        /// 全端末の機器情報（電波・電源・記録状態、警報区分、異常）を読み込む
        /// </summary>
        /// <param name="commdtcp">通信クラス</param>
        /// <param name="terminalcount">端末数</param>
        /// <param name="infos">端末ごとの経路順の機器情報</param>
        /// <returns>エラーメッセージ（正常時は空）</returns>
        public string ComStatusLANAll(ComMDTCPIP commdtcp, int terminalcount, List<TransmitterInfo[]> infos)
        {
            return commdtcp.ComInfoReadAll(terminalcount, infos);
        }

        /// <summary>
        /// 端末1台（経路上の中継器を含む）の機器情報を読み込む
        /// </summary>
        /// <param name="commdtcp">通信クラス</param>
        /// <param name="terminalno">端末番号（1～）</param>
        /// <param name="transmitter">端末の送信器</param>
        /// <param name="ownerform">メニュー画面</param>
        /// <param name="infos">経路順の機器情報（1件追加される）</param>
        /// <returns>エラーメッセージ（正常時は空）</returns>
        /// <remarks>transmitter・ownerform は呼び出し側の引数の形に合わせたもので、ここでは使わない。
        /// 表示への反映は呼び出し側が UpdateTransmitterInfoOne で行う</remarks>
        public string ComStatusLANOne(ComMDTCPIP commdtcp, int terminalno, TransmitterData transmitter,
                                      frmMenu ownerform, List<TransmitterInfo[]> infos)
        {
            return commdtcp.ComInfoReadOne(terminalno, infos);
        }
    }
}
