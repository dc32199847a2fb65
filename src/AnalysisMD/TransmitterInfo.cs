using System;

namespace AnalysisMD
{
    /// <summary>
    /// 表示項目用
    /// </summary>
    [Serializable]
    public class TransmitterInfo
    {
        /// <summary>
        /// 電波状態
        /// </summary>
        /// <remarks>
        /// 0-無し( 8)
        /// 1-弱い(15)
        /// 2-普通(35)
        /// 3-強い(50)
        /// </remarks>
        private short m_denpa = -1;
        /// <summary>
        /// 表示用 
        /// </summary>
        private short m_DispDenpa = -1;
        /// <summary>
        /// 電源状態(残量)
        /// </summary>
        /// <remarks>
        /// 0-拡張
        /// 1-現在
        /// 2-標準
        /// 3-予備
        /// </remarks>
        private short m_battery = -1;
        /// <summary>
        /// AC電源
        /// </summary>
        /// <remarks>
        /// 0-ACがつながれていない
        /// 1-ACがつながれてる
        /// </remarks>
        private bool m_acconn = false;
        /// <summary>
        /// 記録状態
        /// </summary>
        /// <remarks>
        /// 0-記録前
        /// 1-記録中
        /// 2-記録完了
        /// </remarks>
        private short m_recording = -1;
        /// <summary>
        /// 警報区分 CH1
        /// </summary>
        private string m_warningTypeCH1 = string.Empty;
        /// <summary>
        /// 警報区分 CH2
        /// </summary>
        private string m_warningTypeCH2 = string.Empty;
        /// <summary>
        /// 異常
        /// </summary>
        private string m_warningAbnormal = string.Empty;


        #region プロパティ

        /// <summary>
        /// 電波状態
        /// </summary>
        /// <remarks>
        /// 0-無し( 8)
        /// 1-弱い(15)
        /// 2-普通(35)
        /// 3-強い(50)
        /// </remarks>
        public short Denpa
        {
            get
            {
                return this.m_denpa;
            }
            set
            {
                this.m_denpa = value;
            }
        }

        /// <summary>
        /// 表示用
        /// </summary>
        public short DispDenpa
        {
            get
            {
                return this.m_DispDenpa;
            }
            set
            {
                this.m_DispDenpa = value;
            }
        }
        /// <summary>
        /// 電源状態
        /// </summary>
        /// <remarks>
        /// 0-拡張
        /// 1-現在
        /// 2-標準
        /// 3-予備
        /// </remarks>
        public short Battery
        {
            get
            {
                return this.m_battery;
            }
            set
            {
                this.m_battery = value;
            }
        }
        /// <summary>
        /// AC電源
        /// </summary>
        /// <remarks>
        /// 0-ACがつながれていない
        /// 1-ACがつながれてる
        /// </remarks>
        public bool IsACConn
        {
            get
            {
                return this.m_acconn;
            }
            set
            {
                this.m_acconn = value;
            }
        }
        /// <summary>
        /// 記録状態
        /// </summary>
        /// <remarks>
        /// 0-記録前
        /// 1-記録中
        /// 2-記録完了
        /// </remarks>
        public short Recording
        {
            get
            {
                return this.m_recording;
            }
            set
            {
                this.m_recording = value;
            }
        }

        /// <summary>
        /// 警報区分 CH1
        /// </summary>
        public string WarningTypeCH1
        {
            get
            {
                return m_warningTypeCH1;
            }
            set
            {
                m_warningTypeCH1 = value;
            }
        }
        /// <summary>
        /// 警報区分 CH2
        /// </summary>
        public string WarningTypeCH2
        {
            get
            {
                return m_warningTypeCH2;
            }
            set
            {
                m_warningTypeCH2 = value;
            }
        }
        /// <summary>
        /// 異常
        /// </summary>
        public string WarningAbnormal
        {
            get
            {
                return m_warningAbnormal;
            }
            set
            {
                m_warningAbnormal = value;
            }
        }
        #endregion
        /// <summary>
        /// クローン
        /// </summary>
        /// <remarks>インスタンスを複製し、新しいインスタンスを作成する</remarks>
        public TransmitterInfo Clone()
        {
            return (TransmitterInfo)this.MemberwiseClone();
        }
    }
}
