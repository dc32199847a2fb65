/*
 * Holds the sound settings handed to the menu form: an index, a frequency that defaults to 2500
 * and a duration in milliseconds that defaults to 400. All values are plain stores.
 */
using System;

namespace AnalysisMD
{
    /// <summary>
    /// 音楽部品間の取り扱い情報を格納する
    /// </summary>
    public class Sound
    {
        /// <summary>
        /// 再生する番号
        /// </summary>
        private int m_Index;

        /// <summary>
        /// 周波数 (37～32767)
        /// </summary>
        private int m_frequency = 2500;

        /// <summary>
        /// 長さ (ミリ秒)
        /// </summary>
        private int m_Time = 400;

        #region プロパティ
        /// <summary>
        /// 再生する番号
        /// </summary>
        public int Index
        {
            get { return this.m_Index; }
            set { this.m_Index = value; }
        }

        /// <summary>
        /// 周波数 (37～32767)
        /// </summary>
        public int Frequency
        {
            // Stores any value; the 37 to 32767 range in the comment is not checked here.
            get { return this.m_frequency; }
            set { this.m_frequency = value; }
        }

        /// <summary>
        /// 長さ (ミリ秒)
        /// </summary>
        public int Time
        {
            get { return this.m_Time; }
            set { this.m_Time = value; }
        }
        #endregion
    }
}
