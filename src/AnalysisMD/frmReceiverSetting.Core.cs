/*
 * frmReceiverSetting's own members (受信器設定): the constructor, what the main window hands over
 * (Receiver, ReceiverNo, Transmitter) and reads back (WriteReadReceiver), the p* properties through
 * which the other pieces read and write the controls, and the fields they share. Shown reads the
 * receiver's settings (ReceiverDataRead) and shows them with SetControl; 設定適用 checks the entries,
 * lists the changes (ReceiverSettingChangeCheck), writes them (ReceiverDataWrite) and records them
 * in 操作履歴. The 接点割当, モニタリング割当 and 送信先割当 buttons
 * open frmTransmitterAllotment on the form's copy of the transmitters (m_transmitter).
 * PSR is the key of the receiver setting files (.rmd8); the real key is not in the code.
 */
using System;
using System.Windows.Forms;
using AnalysisMD.ctl;

namespace AnalysisMD
{
    public partial class frmReceiverSetting : ChildForm
    {
        /// <summary>受信器設定ファイルの暗号キー</summary>
        private const string PSR = "YOUR_RECEIVER_SETTING_PASSWORD";

        /// <summary>設定する受信器</summary>
        private ReceiverData m_Receiver = new ReceiverData();
        /// <summary>受信器から読み込んだ設定</summary>
        private ReceiverData m_ReadReceiver = new ReceiverData();
        /// <summary>受信器へ書き込む設定 (SetReceiverで作る)</summary>
        private ReceiverData m_WriteReceiver = new ReceiverData();
        /// <summary>送信器の接点・モニタリング・送信先割当 (受信器の送信器の複製)</summary>
        private TransmitterData[] m_transmitter = new TransmitterData[0];
        /// <summary>キー操作で開いた画面を表示中</summary>
        private bool m_iskey = false;
        /// <summary>一斉送信加入/離脱中</summary>
        private bool m_isBloadCast = false;
        /// <summary>一斉送信加入/離脱の失敗</summary>
        private bool m_isBloadCastNg = false;
        /// <summary>
        /// Receiver ID behind pID, kept as a number because lblID shows it only as hexadecimal
        /// text.
        /// </summary>
        private int m_id = 0;

        public frmReceiverSetting()
        {
            InitializeComponent();
        }

        #region プロパティ(呼び出し元)

        /// <summary>
        /// The main window's receiver, whose object is what ComWait, ComEnd and WatchComErrorLAN
        /// are given, while the read itself fills a clone.
        /// </summary>
        public ReceiverData Receiver
        {
            get { return m_Receiver; }
            set { m_Receiver = value; }
        }

        public int ReceiverNo { get; set; }

        /// <summary>
        /// 受信器の送信器。割当を画面で変えても受信器側が変わらないよう複製を持つ
        /// </summary>
        public TransmitterData[] Transmitter
        {
            get { return m_transmitter; }
            set
            {
                // Each element's Clone() result goes into a new array, so a null array or a null
                // element throws NullReferenceException here. After a set, the getter returns this
                // new array, not the caller's.
                m_transmitter = new TransmitterData[value.Length];
                for (int i = 0; i < value.Length; i++)
                {
                    m_transmitter[i] = value[i].Clone();
                }
            }
        }

        /// <summary>受信器へ書き込んだ設定</summary>
        public ReceiverData WriteReadReceiver
        {
            // Read by the caller after OK. Until btnOk_Click has called SetReceiver, it is the
            // empty ReceiverData from the field initializer.
            get { return m_WriteReceiver; }
        }

        #endregion

        #region プロパティ(画面項目)

        private int pID
        {
            get { return m_id; }
            // The setter stores the number and shows it in hex without a prefix, e.g. 255 is shown
            // as FF and 4096 as 1000.
            set { m_id = value; lblID.Text = value.ToString("X"); }
        }

        private string pName
        {
            get { return lblName.Text; }
            set { lblName.Text = value; }
        }

        private string pPoint1
        {
            get { return cmbPoint1.Text; }
            set { cmbPoint1.Text = value; }
        }

        private string pPoint2
        {
            get { return cmbPoint2.Text; }
            set { cmbPoint2.Text = value; }
        }

        private string pPointAction
        {
            get { return cmbPointAction.Text; }
            set { cmbPointAction.Text = value; }
        }

        private string pPolarity
        {
            get { return cmbPolarity.Text; }
            set { cmbPolarity.Text = value; }
        }

        private bool pIsWarningMail
        {
            get { return chkWarningMail.Checked; }
            set { chkWarningMail.Checked = value; }
        }

        /// <summary>無線通信失敗による警報出力の失敗回数 (0:出力しない)</summary>
        private int pRetryCount
        {
            get { return (int)nudRetryCount.Value; }
            // Setting a value outside nudRetryCount's Minimum to Maximum range makes NumericUpDown
            // throw ArgumentOutOfRangeException.
            set { nudRetryCount.Value = value; }
        }

        private string pMonitor
        {
            get { return cmbMonitorValue.Text; }
            set { cmbMonitorValue.Text = value; }
        }

        /// <summary>セキュリティ版アプリケーションソフト専用化 (設定ファイルにだけ残す)</summary>
        private bool pSecurityLock { get; set; }

        private string pIP
        {
            get { return ucIPText.IPAddress; }
            set { ucIPText.IPAddress = value; }
        }

        private string pSubNetMask
        {
            get { return ucSubnetIP.IPAddress; }
            set { ucSubnetIP.IPAddress = value; }
        }

        private string pDefaultGatewayIp
        {
            get { return ucGatewayIP.IPAddress; }
            set { ucGatewayIP.IPAddress = value; }
        }

        private string pDnsPrimary
        {
            get { return ucDNSPrimary.IPAddress; }
            set { ucDNSPrimary.IPAddress = value; }
        }

        private string pDnsSecondary
        {
            get { return ucDNSSecondary.IPAddress; }
            set { ucDNSSecondary.IPAddress = value; }
        }

        private string pSntpPrimary
        {
            get { return ucSntpServer1.cmbSntpPrimary.Text; }
            set { ucSntpServer1.cmbSntpPrimary.Text = value; }
        }

        private string pSntpSecondary
        {
            get { return ucSntpServer1.cmbSntpSecondary.Text; }
            set { ucSntpServer1.cmbSntpSecondary.Text = value; }
        }

        /// <summary>SNTP問い合わせ時刻 (時刻だけを使う)</summary>
        private DateTime pdtSntpTime
        {
            get { return dtpSntpTime.Value; }
            // Only the time of day is kept and moved onto today's date, e.g. a stored 07:30 on any
            // day becomes 07:30 today, so the picker never shows the stored date.
            set { dtpSntpTime.Value = DateTime.Today + value.TimeOfDay; }
        }

        private string pSmtpServer
        {
            get { return txtSmtpServer.Text; }
            set { txtSmtpServer.Text = value; }
        }

        private int pSmtpPort
        {
            get { return txtSmtpPort.nValue; }
            // The setter writes the decimal text, e.g. 587 becomes "587", while the getter reads
            // the control's nValue.
            set { txtSmtpPort.Text = value.ToString(); }
        }

        private string pSenderAddress
        {
            get { return txtSenderAddress.Text; }
            set { txtSenderAddress.Text = value; }
        }

        private string pSmtpUser
        {
            get { return txtSmtpUser.Text; }
            set { txtSmtpUser.Text = value; }
        }

        private string pSmtpPassword
        {
            get { return txtSmtpPassword.Text; }
            set { txtSmtpPassword.Text = value; }
        }

        /// <summary>接続の保護 0:無し 1:SSL/TLS 2:STARTTLS</summary>
        private int pSSLTLS
        {
            get { return cmbSSLTLS.SelectedIndex; }
            // SelectedIndex accepts -1 or an index that exists in the list and throws
            // ArgumentOutOfRangeException for anything else, so the number must follow the order
            // of cmbSSLTLS's items.
            set { cmbSSLTLS.SelectedIndex = value; }
        }

        private string pPopServer
        {
            get { return txtPopServer.Text; }
            set { txtPopServer.Text = value; }
        }

        private int pPopPort
        {
            get { return txtPopPort.nValue; }
            set { txtPopPort.Text = value.ToString(); }
        }

        private string pPopUser
        {
            get { return txtPopUser.Text; }
            set { txtPopUser.Text = value; }
        }

        private string pPopPassword
        {
            get { return txtPopPassword.Text; }
            set { txtPopPassword.Text = value; }
        }

        /// <summary>MACアドレスによるロック時間 (cmbMacLockTimeの番号)</summary>
        private int pMacLockTime
        {
            get { return cmbMacLockTime.SelectedIndex; }
            // As with pSSLTLS, the stored number must be a valid position in cmbMacLockTime's list
            // or the setter throws.
            set { cmbMacLockTime.SelectedIndex = value; }
        }

        // frmReceiverSettingHidden (Shift+Alt+R) で変える項目
        private bool pSmtpLogin { get; set; }
        private bool pSmtpPlain { get; set; }
        private bool pSmtpCramMD5 { get; set; }
        private int pSmtpTimeOut { get; set; }
        private byte pTriggerNum { get; set; }
        private int pTCPIPTimeOut { get; set; }

        #endregion

        private void frmReceiverSetting_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;
            // Outside engineering mode the engineering tab is removed rather than hidden, so its
            // controls stay on the form but cannot be reached.
            if (!m_data.PC.IsEngineering)
            {
                tabControl1.TabPages.Remove(tabEngineering);
            }
            m_ReadReceiver = m_Receiver.Clone();   // the read must not move the address the main window talks to
            ComStatus(StatusCom.WAIT);
        }

        /// <summary>
        /// 受信器から設定を読み込んで表示する
        /// </summary>
        private void frmReceiverSetting_Shown(object sender, EventArgs e)
        {
            // Controls stay disabled while the read runs and are turned back on only when it
            // succeeds.
            ControlEnable(false);
            ComStatus(StatusCom.READBUSY);
            string err = string.Empty;
            // ComWait must return true before any traffic. Each true result is paired with ComEnd
            // in the finally, so the receiver is released even if ReceiverDataRead throws.
            if (p_MenuForm.ComWait(m_Receiver))
            {
                try
                {
                    // An empty string means success; any other text is the error that is reported
                    // and shown.
                    err = p_ComMdTCPIP.ReceiverDataRead(m_data.PC, m_ReadReceiver);
                }
                finally
                {
                    p_MenuForm.ComEnd(m_Receiver);
                }
            }
            else
            {
                // A cancelled wait is handled like a failed read, with this text as its error.
                err = "通信待ちがキャンセルされました。";
            }
            // The controls are filled even after a failed read, from whatever m_ReadReceiver holds
            // at that point.
            SetControl(m_ReadReceiver);
            if (err != string.Empty)
            {
                // On failure the error goes to the main window's LAN watch and to a message box,
                // and the form returns with its controls still disabled.
                ComStatus(StatusCom.CANCEL);
                p_MenuForm.WatchComErrorLAN(m_Receiver, err);
                m_msg.MessageShowDefault1(this, "受信器設定の読み込みに失敗しました。\r\n" + err, "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            ComStatus(StatusCom.READCOMP);
            ControlEnable(true);
        }

        /// <summary>
        /// 設定適用: 入力を確かめ、変更点を示して受信器へ書き込む
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Each entry check must pass before SetReceiver builds m_WriteReceiver from the
            // controls.
            if (!IPAddressCheck()) return;
            // MonitorCheck returns the shortest allowed monitoring period as text, or an empty
            // string when the entry is acceptable.
            string monitor = MonitorCheck();
            if (monitor != string.Empty)
            {
                m_msg.MessageShowDefault1(this, "モニタリング周期は" + monitor + "以上に設定して下さい。", "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            SetReceiver();
            // Comparing against the values read in Shown, not against the main window's receiver,
            // lists only what the user changed; an empty list ends the click without any traffic.
            string change = ReceiverSettingChangeCheck(m_ReadReceiver, m_WriteReceiver);
            if (change == string.Empty)
            {
                m_msg.MessageShowDefault1(this, "変更された設定はありません。", "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The confirmation shows the same change text that is later stored in the operation
            // history.
            if (m_msg.MessageShowDefault2(this, "受信器に設定を書き込みます。よろしいですか？\r\n\r\n" + change, "受信器設定", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }

            ControlEnable(false);
            ComStatus(StatusCom.WRITEBUSY);
            // When the wait is cancelled nothing was acquired, so ComEnd is not called and the
            // controls come back for another try.
            if (!p_MenuForm.ComWait(m_Receiver))
            {
                ComStatus(StatusCom.CANCEL);
                ControlEnable(true);
                return;
            }
            string err;
            try
            {
                err = p_ComMdTCPIP.ReceiverDataWrite(m_WriteReceiver);
            }
            finally
            {
                // Released before the result is examined, so a failed write never leaves the
                // receiver held.
                p_MenuForm.ComEnd(m_Receiver);
            }
            if (err != string.Empty)
            {
                ComStatus(StatusCom.CANCEL);
                p_MenuForm.WatchComErrorLAN(m_Receiver, err);
                m_msg.MessageShowDefault1(this, "受信器設定の書き込みに失敗しました。\r\n" + err, "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ControlEnable(true);
                return;
            }
            // History is recorded only after a successful write, with the change list as its
            // detail.
            m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "受信器設定",
                m_Receiver.ID, m_Receiver.Name, "設定変更", string.Empty, change);
            ComStatus(StatusCom.WRITECOMP);
            // Setting DialogResult closes the form when it was opened with ShowDialog, after which
            // the caller reads WriteReadReceiver.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 接点割当・モニタリング割当・送信先割当
        /// </summary>
        private void btnAllotment_Click(object sender, EventArgs e)
        {
            // One handler serves the three allotment buttons, and comparing sender sets Point,
            // Monitor or Mail to match the button that was clicked. The form's own m_transmitter
            // array is passed, which is the copy made by the Transmitter setter.
            frmTransmitterAllotment f = new frmTransmitterAllotment
            {
                p_data = m_data,
                Ttransmitters = m_transmitter,
                Point = sender == btnPointAllotment,
                Monitor = sender == btnMonitorAllotment,
                Mail = sender == btnMailAllotment
            };
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                // MonitoringOrder is rerun on m_transmitter only after the dialog returns OK.
                MonitoringOrder(m_transmitter);
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is released here.
            f.Dispose();
        }

        /// <summary>
        /// SMTP認証の選択に合わせてメール設定の入力可否とポート番号を変える
        /// </summary>
        private void MailControl_Changed(object sender, EventArgs e)
        {
            // Auth selection, input enablement and the port number are all handled by
            // MailContorlSetting; this handler only forwards the change.
            MailContorlSetting();
        }
    }
}
