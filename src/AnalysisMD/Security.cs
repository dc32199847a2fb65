/*
 * Holds a set of security settings as plain values. Each property reads and writes its own private
 * field directly, with no range checks, so any int or string a caller sets is stored as given. The
 * fields start from built-in defaults, and each of the four text values comes with a matching
 * bool. Clone copies every field into a new instance. Because every field is an int, bool or
 * string, later changes to one copy's properties do not show in the other. Dispose does nothing,
 * so wrapping an instance in a using block has no effect beyond scoping.
 */
using System;

namespace AnalysisMD
{
    /// <summary>
    /// セキュリティークラスです．
    /// </summary>
    //-------------------------------------------------------------------------------------
    public class Security : IDisposable
    {
        /// <summary>
        /// セキュリティ設定を返します．
        /// </summary>
        public int PassPeriod
        {
            get
            {
                return this.m_passperiod;
            }
            set
            {
                // No lower or upper bound is enforced, so a zero or negative value is stored
                // unchanged; any check on these numbers has to happen in the caller.
                this.m_passperiod = value;
            }
        }
        /// <summary>
        /// セキュリティ設定を返します．
        /// </summary>
        public int PassHistory
        {
            get
            {
                return this.m_passhistory;
            }
            set
            {
                this.m_passhistory = value;
            }
        }
        /// <summary>
        /// セキュリティ設定を返します．
        /// </summary>
        public int TimeOut
        {
            get
            {
                return this.m_timeout;
            }
            set
            {
                this.m_timeout = value;
            }
        }
        /// <summary>
        /// セキュリティ設定を返します．
        /// </summary>
        public int UserLockNum
        {
            get
            {
                return this.m_userlocknum;
            }
            set
            {
                this.m_userlocknum = value;
            }
        }
        /// <summary>
        /// セキュリティ設定を返します．
        /// </summary>
        public int UserLockPeriod
        {
            get
            {
                return this.m_userlockperiod;
            }
            set
            {
                this.m_userlockperiod = value;
            }
        }
        /// <summary>
        /// セキュリティ設定を返します．
        /// </summary>
        public int UserHistory
        {
            get
            {
                return this.m_userhistory;
            }
            set
            {
                this.m_userhistory = value;
            }
        }
        /// <summary>
        /// セキュリティ設定を返します．
        /// </summary>
        public int PassNum
        {
            get
            {
                return this.m_passnum;
            }
            set
            {
                this.m_passnum = value;
            }
        }
        /// <summary>
        /// セキュリティ設定を返します．
        /// </summary>
        public int PassComplexity
        {
            get
            {
                return this.m_passcomplexity;
            }
            set
            {
                this.m_passcomplexity = value;
            }
        }
        /// <summary>
        /// セキュリティ設定を返します．
        /// </summary>
        public bool IsUserIDView
        {
            get
            {
                // Defaults to true through the field initializer, like every other bool in this
                // class.
                return this.m_isUserIDView;
            }
            set
            {
                this.m_isUserIDView = value;
            }
        }
        /// <summary>
        /// セキュリティ設定を返します．
        /// </summary>
        public string HighLevel
        {
            get
            {
                return this.m_highlevel;
            }
            set
            {
                // A null or empty string is accepted as is; this class never puts the default text
                // back in.
                this.m_highlevel = value;
            }
        }
        /// <summary>
        /// セキュリティ設定を返します．
        /// </summary>
        public bool IsHighLevel
        {
            get
            {
                return this.m_isHighLevel;
            }
            set
            {
                // This flag is stored apart from HighLevel, so turning it off leaves the text
                // value intact in its own field.
                this.m_isHighLevel = value;
            }
        }
        /// <summary>
        /// セキュリティ設定を返します．
        /// </summary>
        public string MiddleLevel
        {
            get
            {
                return this.m_middlelevel;
            }
            set
            {
                this.m_middlelevel = value;
            }
        }
        /// <summary>
        /// セキュリティ設定を返します．
        /// </summary>
        public bool IsMiddleLevel
        {
            get
            {
                return this.m_isMiddleLevel;
            }
            set
            {
                this.m_isMiddleLevel = value;
            }
        }
        /// <summary>
        /// セキュリティ設定を返します．
        /// </summary>
        public string LowLevel
        {
            get
            {
                return this.m_lowlevel;
            }
            set
            {
                this.m_lowlevel = value;
            }
        }
        /// <summary>
        /// セキュリティ設定を返します．
        /// </summary>
        public bool IsLowLevel
        {
            get
            {
                return this.m_isLowLevel;
            }
            set
            {
                this.m_isLowLevel = value;
            }
        }
        /// <summary>
        /// セキュリティ設定を返します．
        /// </summary>
        public string Author
        {
            get
            {
                return this.m_author;
            }
            set
            {
                this.m_author = value;
            }
        }
        /// <summary>
        /// セキュリティ設定を返します．
        /// </summary>
        public bool IsAuthor
        {
            get
            {
                return this.m_isauthor;
            }
            set
            {
                this.m_isauthor = value;
            }
        }
        /// <summary>
        /// データを保持します．
        /// </summary>
        private int m_passperiod = 60;
        /// <summary>
        /// These initializers are the only source of defaults, since the constructor body is empty:
        /// a new instance carries exactly these values until a setter changes them.
        /// </summary>
        private int m_passhistory = 24;
        private int m_timeout = 30;
        private int m_userlockperiod = 60;
        private int m_userhistory = 24;
        /// <summary>
        /// Has no initializer, so unlike the other numeric settings a fresh instance reports the
        /// int default of 0 here.
        /// </summary>
        private int m_userlocknum;
        private int m_passnum = 8;
        private int m_passcomplexity = 0;
        private bool m_isUserIDView = true;
        /// <summary>
        /// Each text default below is followed by its bool flag, and all four flags start as true;
        /// each text/flag pair is read and written independently through its own two properties.
        /// </summary>
        private string m_highlevel = "承認";
        private bool m_isHighLevel = true;
        private string m_middlelevel = "検認";
        private bool m_isMiddleLevel = true;
        private string m_lowlevel = "検印";
        private bool m_isLowLevel = true;
        private string m_author = "作成";        
        private bool m_isauthor = true;
        /// <summary>
        /// セキュリティークラスの新しいインスタンスを生成します．
        /// </summary>
        public Security()
        {

        }
        /// <summary>
        /// ディープ コピーのクローンを取得する
        /// </summary>
        /// <returns>セキュリティ設定データ</returns>
        //-------------------------------------------------------------------------------------
        public Security Clone()
        {
            // MemberwiseClone builds a new Security with the same field values without running the
            // constructor. Because the fields are value types or immutable strings, the result can
            // be edited without touching this instance: setting TimeOut to 10 on the clone leaves
            // this instance's TimeOut at its old value.
            return (Security)this.MemberwiseClone();
        }

        /// <summary>
        /// 後始末を行います．
        /// </summary>
        public void Dispose()
        {

        }
    }
}
