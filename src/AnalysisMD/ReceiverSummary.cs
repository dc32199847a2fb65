/*
 * Holds one received error record: receive time, item number, error text and detail, each a
 * get/set property over a private field. A record that is never assigned reads DateTime.MinValue,
 * number 1 and empty strings.
 */
using System;

namespace AnalysisMD
{
    /// <summary>
    /// 受信サマリー用のクラス
    /// </summary>
    public class ReceiverSummary
    {
        /// <summary>
        /// 受信日時
        /// </summary>
        public DateTime Dt
        {
            // Returns DateTime.MinValue until a time is set.
            get { return this.m_dt; }
            set { this.m_dt = value; }
        }

        /// <summary>
        /// アイテム番号
        /// </summary>
        public int No
        {
            // Returns 1, not 0, until a number is set.
            get { return this.m_no; }
            set { this.m_no = value; }
        }

        /// <summary>
        /// エラー内容
        /// </summary>
        public string ErrContent
        {
            get { return this.m_errContent; }
            set { this.m_errContent = value; }
        }

        /// <summary>
        /// 詳細
        /// </summary>
        public string Detail
        {
            get { return this.m_detail; }
            set { this.m_detail = value; }
        }

        //受信日時
        private DateTime m_dt = System.DateTime.MinValue;

        // アイテム番号
        private int m_no = 1;

        //エラー内容
        private string m_errContent = string.Empty;

        //詳細
        private string m_detail = string.Empty;

    }
}
