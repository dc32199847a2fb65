/*
 * Holds one user's account record as plain get/set properties over private fields, with Clone
 * giving a separate copy to edit. Every field starts with a default, so a new instance can be used
 * before anything is assigned.
 */
using System;
namespace AnalysisMD
{
    public class UserData
    {
        private string m_userid = string.Empty;
        private string m_fullname = string.Empty;
        private string m_Comment = string.Empty;
        private string m_passward = string.Empty;
        /// <summary>
        /// Picture and InputNum are bytes, so only values 0 to 255 fit; Picture starts at 1 and
        /// InputNum at 0.
        /// </summary>
        private byte m_picture = 1;
        private string m_Auth = "管理者";
        private byte m_InputNum = 0;
        /// <summary>
        /// With no initializer this stays default(DateTime), which is DateTime.MinValue, until
        /// DtCreatePass is set.
        /// </summary>
        private DateTime m_dtcreatepass;
        /// <summary>
        /// All four level flags start true, so a fresh instance has every flag on until one is
        /// cleared.
        /// </summary>
        private bool m_isHighLevel = true;
        private bool m_isMiddleLevel = true;
        private bool m_isLowLevel = true;
        private bool m_isAuthor = true;
        public string UserID
        {
            get { return m_userid; }
            set { m_userid = value; }
        }
        public string FullName
        {
            get { return m_fullname; }
            set { m_fullname = value; }
        }
        public string Comment
        {
            get { return m_Comment; }
            set { m_Comment = value; }
        }
        public string Passward
        {
            get { return m_passward; }
            set { m_passward = value; }
        }
        public byte Picture
        {
            get { return m_picture; }
            set { m_picture = value; }
        }
        public string Auth
        {
            get { return m_Auth; }
            set { m_Auth = value; }
        }
        public byte InputNum
        {
            get { return m_InputNum; }
            set { m_InputNum = value; }
        }
        public DateTime DtCreatePass
        {
            get { return m_dtcreatepass; }
            set { m_dtcreatepass = value; }
        }
        public bool IsHighLevel
        {
            get { return m_isHighLevel; }
            set { m_isHighLevel = value; }
        }
        public bool IsMiddleLevel
        {
            get { return m_isMiddleLevel; }
            set { m_isMiddleLevel = value; }
        }
        public bool IsLowLevel
        {
            get { return m_isLowLevel; }
            set { m_isLowLevel = value; }
        }
        public bool IsAuthor
        {
            get { return m_isAuthor; }
            set { m_isAuthor = value; }
        }
        /// <summary>
        /// MemberwiseClone copies every field, and all of them are strings, bytes, bools or a
        /// DateTime, so setting a property on the clone leaves the original unchanged.
        /// </summary>
        public UserData Clone()
        {
            return (UserData)MemberwiseClone();
        }
    }
}
