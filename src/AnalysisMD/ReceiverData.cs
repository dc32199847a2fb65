/*
 * Holds the settings and runtime state of one receiver: communication flags and counters, network,
 * SNTP and mail-server settings, IP and MAC filtering, five mail destinations, and per-group and
 * per-transmitter names. Each member is a plain field behind a get/set property with no
 * validation, and array setters store the caller's array itself rather than a copy. The
 * constructor fills the five mail slots and the fixed-size string arrays, so none of their
 * elements is null at the start. Clone is shallow, and GetTcpIpConnect builds a connection object
 * from the current IP and TCPPort.
 */
using System;

namespace AnalysisMD
{
	/// <summary>
	/// 受信機設定データ
	/// </summary>
	public class ReceiverData
	{
		/// <summary>
		/// Like every object and array field below, this is shared between the original and the
		/// result of Clone.
		/// </summary>
		private Status m_totalstatus = new Status();
		/// <summary>
		/// Starts empty rather than null; the setter replaces the whole array.
		/// </summary>
		private TransmitterData[] m_transmitter = new TransmitterData[0];
		private int m_receiverNo = 0;
		private bool m_isConn = false;
		private bool m_isComFail = false;
		private bool isWatch = false;
		private bool isDelete = false;
		private bool isCancel = false;
		private bool m_isNewReg = false;
		private bool m_isBloadCast = false;
		private bool m_isRootChange = false;
		private bool m_isregduring = false;
		private bool m_isClockWriteStart = false;
		private bool m_isClockWriteOne = false;
		private int m_logtriggercnt = 0;
		private bool m_isLogBufferClear = false;
		private bool m_isLogCancel = false;
		private bool m_isManual = false;
		private int m_warningcount = 0;
		private int m_warningrecount = 0;
		int m_tcpipTimeOut = 15000;
		ReceiverFlag m_flag = new ReceiverFlag();
        private int m_version = 0;
		private string m_name = string.Empty;
		private int m_id = 0;
		private string m_errmsg = string.Empty;
        private DateTime m_dtErrTime = new DateTime();
		private bool m_isErrComMail = false;
		private bool m_isReturnComMail = false;
		private int m_errRetryCount = 0;
        /// <summary>
        /// A byte, so TriggerNum can only hold 0 to 255. It starts at 2.
        /// </summary>
        private byte m_triggernum = 2;
        private bool m_isALARM3LED = false;
        private string m_monitor = string.Empty;
        private string m_monitorunit = string.Empty;
        private string m_point1 = string.Empty;
        private string m_point2 = string.Empty;
        private bool m_isallotmentEnable = false;
        private string m_pointaction = string.Empty;
        private bool m_isKeyLockConnect = false;
        private bool m_isKeyLockAlarmClear = false;
        private bool m_isKeyLockReset = false;
        private bool m_isKeyLockMail = false;
        private bool m_isKeyLockNetwork = false;
        private bool m_isKeyLockNetInit = false;
        private int m_interruptionCount = 0;
        private bool m_isSecurityID = false;
        private string m_polarity = string.Empty;
		/// <summary>
		/// Clock and Week are independent fields, so setting Clock does not update Week.
		/// </summary>
		private DateTime m_clock = new DateTime();
		private string m_week = string.Empty;
		private int[] m_polling = new int[0];
		private string m_hostname = string.Empty;
		private string m_mac = string.Empty;
		/// <summary>
		/// DHCP and DNS start switched on, while SNTP and SMTP below start switched off.
		/// </summary>
		private bool m_isDHCP = true;
		private string m_ip = string.Empty;
		private int m_tcpport = 0;
		private string m_subnetmask = string.Empty;
		private string m_defaultGatewayIp = string.Empty;
		private bool m_isDNS = true;
		private string m_dnsprimary = string.Empty;
		private string m_dnssecondary = string.Empty;
		private bool m_isSntp = false;
		private string m_sntpserverprimary = string.Empty;
		private string m_sntpserversecondary = string.Empty;
		/// <summary>
		/// Like the error time and the clock, this starts at DateTime.MinValue until a value is
		/// assigned.
		/// </summary>
		private DateTime m_sntptime = new DateTime();
		private string m_username = string.Empty;
		private string m_password = string.Empty;
        private int m_maclocktime = 0;
		/// <summary>
		/// Both filtering pairs have five slots. The constructor sets the string slots to empty,
		/// while the bool slots keep their default of false.
		/// </summary>
		private bool[] m_isIpFiltering = new bool[5];
		private string[] m_ipFiltering = new string[5];
		private bool[] m_isMACFiltering = new bool[5];
		private string[] m_macfiltering = new string[5];
		private bool m_isSmtp = false;
		private string m_smtpserver = string.Empty;
		/// <summary>
		/// 25 is the standard SMTP port, and 110 further down is the standard POP3 port.
		/// </summary>
		private int m_smtpportno = 25;
		private string m_smtpuserid = string.Empty;
		private string m_smtppassword = string.Empty;
		private string m_fromAddress = string.Empty;
		private int m_SmtpTimeOut = 0;
        /// <summary>
        /// All three SMTP authentication choices start enabled.
        /// </summary>
        private bool m_isSmtpAuthLogin = true;
        private bool m_isSmtpAuthPlain = true;
        private bool m_isSmtpAuthCramMd5 = true;
        private int m_ssltsl = 0;
        private bool m_isPopbeforeSmtp = false;
        private string m_popserver = string.Empty;
        private string m_popUserId = string.Empty;
        private string m_poppassword = string.Empty;
        private int m_popportno = 110;
        private bool m_iswarningmail = false;
		/// <summary>
		/// The constructor gives each of the five slots its own MailSetting.
		/// </summary>
		private MailSetting[] m_mails = new MailSetting[5];
		/// <summary>
		/// Group numbers, polling values and transmitter names start as zero-length arrays and get
		/// their sizes only when a caller assigns them.
		/// </summary>
		private int[] m_groupno = new int[0];
		private string[] m_transmittername = new string[0];
		/// <summary>
		/// Twelve entries, the same count as the groups GlobalData creates.
		/// </summary>
		private string[] m_groupname = new string[12];
    
		/// <summary>通信予約状態データ</summary>
		public Status p_TotalStatus
		{
			get { return m_totalstatus; }
			set { m_totalstatus = value; }
		}
        public TransmitterData[] Transmitter
        {
            get { return m_transmitter; }
            set { m_transmitter = value; }
        }
        /// <summary>受信機ID</summary>
        public int ReceiverNo
        {
            // GlobalData.AllReceiver overwrites this with the node's 1-based position in the tree.
            get { return m_receiverNo; }
            set { m_receiverNo = value; }
        }
        public bool IsConn
        {
            get { return m_isConn; }
            set { m_isConn = value; }
        }
        public bool IsComFail
        {
            get { return m_isComFail; }
            set { m_isComFail = value; }
        }
        public bool IsWatch
        {
            get { return isWatch; }
            set { isWatch = value; }
        }
        public bool IsDelete
        {
            get { return isDelete; }
            set { isDelete = value; }
        }
        public bool IsCancel
        {
            get { return isCancel; }
            set { isCancel = value; }
        }
        public bool IsNewReg
        {
            get { return m_isNewReg; }
            set { m_isNewReg = value; }
        }
        public bool IsBloadCast
        {
            get { return m_isBloadCast; }
            set { m_isBloadCast = value; }
        }
        public bool IsRootChange
        {
            get { return m_isRootChange; }
            set { m_isRootChange = value; }
        }
        public bool IsRegDuring
        {
            get { return m_isregduring; }
            set { m_isregduring = value; }
        }
        public bool IsClockWriteStart
        {
            get { return m_isClockWriteStart; }
            set { m_isClockWriteStart = value; }
        }
        public bool IsClockWriteOne
        {
            get { return m_isClockWriteOne; }
            set { m_isClockWriteOne = value; }
        }
        public int LogTriggerCnt
        {
            get { return m_logtriggercnt; }
            set { m_logtriggercnt = value; }
        }
        public bool IsLogBufferClear
        {
            get { return m_isLogBufferClear; }
            set { m_isLogBufferClear = value; }
        }
        public bool IsLogCancel
        {
            get { return m_isLogCancel; }
            set { m_isLogCancel = value; }
        }
        public bool IsManual
        {
            get { return m_isManual; }
            set { m_isManual = value; }
        }
        public int WarningCount
        {
            get { return m_warningcount; }
            set { m_warningcount = value; }
        }
		public int Warningrecount
		{
			get { return m_warningrecount; }
			set { m_warningrecount = value; }
		}
		/// <summary>受信機通信時のタイムアウト値</summary>
		public int TCPIPTimeOut
		{
			get { return m_tcpipTimeOut; }
			set { m_tcpipTimeOut = value; }

		}
		/// <summary>受信機の状態（フラッシュメモリ破損）</summary>
		public ReceiverFlag Flag
		{
			// The setter swaps the whole object. After Clone, the clone and the original share the
			// same ReceiverFlag until one of them is given a new instance.
			get { return m_flag; }
			set { m_flag = value; }
		}
        /// <summary>受信機のバージョン番号</summary>
        public int Version
        {
            get { return m_version; }
            set { m_version = value; }
        }
		/// <summary>受信機名称</summary>
		public string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}
		/// <summary>ツリー構成でのユニークID</summary>
		public int ID
		{
			get { return m_id; }
			set { m_id = value; }
		}
		/// <summary>受信機エラーメッセージ</summary>
		public string ErrMsg
        {
            get { return m_errmsg; }
            set { m_errmsg = value; }
        }
        /// <summary>受信機エラー時間</summary>
        public DateTime dtErrTime
        {
            get { return m_dtErrTime; }
            set { m_dtErrTime = value; }
        }
        public bool IsErrComMail
        {
            get { return m_isErrComMail; }
            set { m_isErrComMail = value; }
        }
        public bool IsReturnComMail
        {
            get { return m_isReturnComMail; }
            set { m_isReturnComMail = value; }
        }
        public int ErrRetryCount
        {
            get { return m_errRetryCount; }
            set { m_errRetryCount = value; }
        }
        public byte TriggerNum
        {
            get { return m_triggernum; }
            set { m_triggernum = value; }
        }
        public bool ALARM3LED
        {
            get { return m_isALARM3LED; }
            set { m_isALARM3LED = value; }
        }
        public string Monitor
        {
            get { return m_monitor; }
            set { m_monitor = value; }
        }
        public string MonitorUnit
        {
            get { return m_monitorunit; }
            set { m_monitorunit = value; }
        }
        public string Point1
        {
            get { return m_point1; }
            set { m_point1 = value; }
        }
        public string Point2
        {
            get { return m_point2; }
            set { m_point2 = value; }
        }
        public bool IsAllotmentEnable {
            get { return m_isallotmentEnable; }
            set { m_isallotmentEnable = value; }
        }
        public string PointAction
        {
            get { return m_pointaction; }
            set { m_pointaction = value; }
        }
        public bool IsKeyLockConnect
        {
            get { return m_isKeyLockConnect; }
            set { m_isKeyLockConnect = value; }
        }
        public bool IsKeyLockAlarmClear
        {
            get { return m_isKeyLockAlarmClear; }
            set { m_isKeyLockAlarmClear = value; }
        }
        public bool IsKeyLockReset
        {
            get { return m_isKeyLockReset; }
            set { m_isKeyLockReset = value; }
        }
        public bool IsKeyLockMail
        {
            get { return m_isKeyLockMail; }
            set { m_isKeyLockMail = value; }
        }
        public bool IsKeyLockNetwork
        {
            get { return m_isKeyLockNetwork; }
            set { m_isKeyLockNetwork = value; }
        }
        public bool IsKeyLockInit
        {
            get { return m_isKeyLockNetInit; }
            set { m_isKeyLockNetInit = value; }
        }
        public int InterruptionCount
        {
            get { return m_interruptionCount; }
            set { m_interruptionCount = value; }
        }
        public bool IsSecurityID
        {
            get { return m_isSecurityID; }
            set { m_isSecurityID = value; }
        }
        public string Polarity
        {
            get { return m_polarity; }
            set { m_polarity = value; }
        }
		public DateTime Clock
		{
			get { return m_clock; }
			set { m_clock = value; }
		}
		public string Week
		{
			get { return m_week; }
			set { m_week = value; }
		}
		public int[] Polling
		{
			// Its length is whatever the last assigned array had; no size is enforced here.
			get { return m_polling; }
			set { m_polling = value; }
		}
		public string Hostname
		{
			get { return m_hostname; }
			set { m_hostname = value; }
		}
		public string MAC
		{
			get { return m_mac; }
			set { m_mac = value; }
		}
		public bool IsDHCP
        {
            get { return m_isDHCP; }
            set { m_isDHCP = value; }
        }
		public string IP
		{
			get { return m_ip; }
			set { m_ip = value; }
		}
        public int TCPPort
        {
            get { return m_tcpport; }
            set { m_tcpport = value; }
        }
		public string SubnetMask
		{
			get { return m_subnetmask; }
			set { m_subnetmask = value; }
		}
		public string DefaultGatewayIP
		{
			get { return m_defaultGatewayIp; }
			set { m_defaultGatewayIp = value; }
		}
		public bool IsDNS
        {
            get { return m_isDNS; }
            set { m_isDNS = value; }
        }
		public string DnsPrimary
		{
			get { return m_dnsprimary; }
			set { m_dnsprimary = value; }
		}
		public string DnsSecondary
		{
			get { return m_dnssecondary; }
			set { m_dnssecondary = value; }
		}
		public bool IsSntp
        {
            get { return m_isSntp; }
            set { m_isSntp = value; }
        }
		public string SntpServerPrimary
		{
			get { return m_sntpserverprimary; }
			set { m_sntpserverprimary = value; }
		}
		public string SntpServerSecondary
		{
			get { return m_sntpserversecondary; }
			set { m_sntpserversecondary = value; }
		}
		public DateTime SntpTime
		{
			get { return m_sntptime; }
			set { m_sntptime = value; }
		}
		public string UserName
		{
			get { return m_username; }
			set { m_username = value; }
		}
		public string Password
		{
			get { return m_password; }
			set { m_password = value; }
		}
        public int MacLockTime
        {
            get { return m_maclocktime; }
            set { m_maclocktime = value; }
        }
		public bool[] IsIpFiltering
		{
			// A replacement array is stored as is, so a different length breaks the five-slot
			// layout the constructor sets up.
			get { return m_isIpFiltering; }
			set { m_isIpFiltering = value; }
		}
		public string[] IpFiltering
		{
			get { return m_ipFiltering; }
			set { m_ipFiltering = value; }
		}
		public bool[] IsMACFiltering
		{
			get { return m_isMACFiltering; }
			set { m_isMACFiltering = value; }
		}
		public string[] MACFiltering
		{
			get { return m_macfiltering; }
			set { m_macfiltering = value; }
		}
        public bool IsSmtp
        {
            get { return m_isSmtp; }
            set { m_isSmtp = value; }
        }
        public string SmtpServer
        {
            get { return m_smtpserver; }
            set { m_smtpserver = value; }
        }
        public int SmtpPort
		{
			get { return m_smtpportno; }
			set { m_smtpportno = value; }
		}
        public string SmtpUserID
        {
            get { return m_smtpuserid; }
            set { m_smtpuserid = value; }
        }
        public string SmtpPassword
        {
            get { return m_smtppassword; }
            set { m_smtppassword = value; }
        }
        public string FromAddress
        {
            get { return m_fromAddress; }
            set { m_fromAddress = value; }
        }
        public int SmtpTimeOut
        {
            get { return m_SmtpTimeOut; }
            set { m_SmtpTimeOut = value; }
        }
        public bool IsSmtpAuthLogin
        {
            get { return m_isSmtpAuthLogin; }
            set { m_isSmtpAuthLogin = value; }
        }
        public bool IsSmtpAuthPlain
        {
            get { return m_isSmtpAuthPlain; }
            set { m_isSmtpAuthPlain = value; }
        }
        public bool IsSmtpAuthCramMd5
        {
            get { return m_isSmtpAuthCramMd5; }
            set { m_isSmtpAuthCramMd5 = value; }
        }
        public int SSLTSL
        {
            get { return m_ssltsl; }
            set { m_ssltsl = value; }
        }
        public bool IsPopbeforeSmtp
        {
            get { return m_isPopbeforeSmtp; }
            set { m_isPopbeforeSmtp = value; }
        }
        public string PopServer
        {
            get { return m_popserver; }
            set { m_popserver = value; }
        }
        public string PopUserId
        {
            get { return m_popUserId; }
            set { m_popUserId = value; }
        }
        public string PopPassword
        {
            get { return m_poppassword; }
            set { m_poppassword = value; }
        }
        public int PopPort
        {
            get { return m_popportno; }
            set { m_popportno = value; }
        }
        public bool IsWarningMail
        {
            get { return m_iswarningmail; }
            set { m_iswarningmail = value; }
        }
        public MailSetting[] Mails
		{
			// A replacement array is not filled with MailSetting objects, so its slots may be
			// null, unlike the five the constructor creates.
			get { return m_mails; }
			set { m_mails = value; }
		}
		public int[] GroupNo
		{
			get { return m_groupno; }
			set { m_groupno = value; }
		}
		public string[] TransmitterName
		{
			// The constructor only fills the initial zero-length array, so an array set here keeps
			// whatever elements it was given, including null.
			get { return m_transmittername; }
			set { m_transmittername = value; }
		}
		public string[] GroupName
		{
			// An array set here replaces the twelve empty strings from the constructor and keeps
			// its own contents.
			get { return m_groupname; }
			set { m_groupname = value; }
		}
		// --------------------------------------------------
		//
		// コンストラクタ
		//
		// --------------------------------------------------
        public ReceiverData()
        {
            // Each slot gets its own MailSetting, so Mails[0] to Mails[4] can be used without null
            // checks.
            m_mails = new MailSetting[5];
            for (Int16 i = 0; i < 5; i++)
            {
                m_mails[i] = new MailSetting();
            }
			// The initial array is zero-length, so this loop runs no times.
			for (Int16 i = 0; i < m_transmittername.Length; i++)
			{
				m_transmittername[i] = string.Empty;
			}

			// Sets all twelve group names to empty strings.
			for (Int16 i = 0; i < m_groupname.Length; i++)
			{
				m_groupname[i] = string.Empty;
			}

			// Sets the five IP filter values, and below the five MAC filter values, to empty
			// strings.
			for (Int16 i = 0; i < m_ipFiltering.Length; i++)
			{
				m_ipFiltering[i] = string.Empty;
			}

			for (Int16 i = 0; i < m_macfiltering.Length; i++)
			{
				m_macfiltering[i] = string.Empty;
			}
        }

		// ------------------------------------------
		//
		// クローンを返す関数
		//
		// ------------------------------------------
        public ReceiverData Clone()
        {
            // Fields are copied one by one, so arrays and objects are shared. Setting
            // clone.Mails[0].SendAddress also changes the original's first destination, because
            // both Mails arrays hold the same MailSetting instances. MailSetting.Clone differs: it
            // copies its own group array.
            return (ReceiverData)this.MemberwiseClone();
        }

        // -------------------------------------------
        //
        // TCP/IP接続用のメソッド
        //
        // -------------------------------------------
        public ComMDTCPIP GetTcpIpConnect()
        {
			// Creates a new ComMDTCPIP on every call from the IP and TCPPort current at that
			// moment. A call before they are set passes an empty IP and port 0.
			ComMDTCPIP tcpObj = new ComMDTCPIP(this.IP, this.TCPPort);
			return tcpObj;
        }

    }
}
