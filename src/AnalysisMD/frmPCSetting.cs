/*
 * Lets the user edit PC-wide settings in one dialog. On load it takes copies of the PC settings,
 * each group entry and the receiver and transmitter tables from m_data into m_pc and m_group. It
 * then moves eight setting panels into pnSetting and shows one at a time, according to the row
 * picked in dgvSelect. Each property ties one setting to the controls that display it, converting
 * between stored values and display text such as "ON"/"OFF", "残り" plus a count, or minutes with a
 * "分" suffix. The receiver grid commits cell edits at once and enables its delete button when a
 * row is checked. It strips commas from receiver names, and on a confirmed delete it hides the
 * checked rows instead of removing them.
 */
#region Namespace
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using AnalysisMD.ds.dsLogDataTableAdapters;
using AnalysisMD.ctl;
#endregion

namespace AnalysisMD
{
    #region Class
    /// <summary>
    /// PC設定画面クラス
    /// </summary>
    public partial class frmPCSetting : ctl.ChildForm
    {
        #region Member
        // --------------------------------------------
        // メンバ変数
        // --------------------------------------------
        /// <summary>
        /// PC設定情報
        /// </summary>
        private PCData m_pc = new PCData();

        /// <summary>
        /// グループ設定情報
        /// </summary>
        private GroupData[] m_group; // 編集対象グループ情報

        /// <summary>
        /// 受信器削除チェック
        /// </summary>
        private ArrayList m_delid = new ArrayList();

        private int m_rowindex = -1;

        /// <summary>
        /// DataGridViewコンポ設定
        /// </summary>
        private DataGridViewComboBoxEditingControl dataGridViewComboBox;
        private bool m_iskey;
        private System.ComponentModel.IContainer components;
        private TabPage tabPage1;
        private Button btnOk;
        private Button btnCancel;
        private TabPage tabPage2;
        private TabPage tabPage4;
        private TabPage tabPage3;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private Panel pnALL;
        /// <summary>
        /// Navigation list: the index of its selected row decides which settings panel
        /// dgvSelect_SelectionChanged shows, so its row order must match that handler's case
        /// numbers.
        /// </summary>
        private DataGridView dgvSelect;
        private DataGridViewTextBoxColumn colItem;
        /// <summary>
        /// Shared display area; the load handler moves all eight settings panels into it, stacked
        /// on top of each other, so only visibility decides which one is seen.
        /// </summary>
        private Panel pnSetting;
        /// <summary>
        /// Holds the designer tab pages; the load handler moves the panels out of it and hides it,
        /// so it is never shown to the user.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabdefault;
        private Panel pndefault;
        private GroupBox gpBackUp;
        private ucBackUpTime ucBackUpTime;
        private GroupBox gpItiranMail;
        private uc.ucCSVMailCycle ucCSVMailCycle1;
        private GroupBox gpDataRead;
        private uc.ucLogCycle ucLogCycle2;
        private GroupBox gpWarning;
        private ctl.ExComboBox cmbDataLoss;
        private Label label6;
        private ctl.ExComboBox cmbWarningMail;
        private Label label20;
        private ctl.ExComboBox cmbWarningFlush;
        private Label label18;
        private TabPage tabRcvName;
        private Panel pnRcvName;
        private GroupBox gpReceiver;
        private Button btnDeleteRcv;
        private TabPage tabTrnName;
        private Panel pnTrnName;
        private GroupBox gpTransmitter;
        private Button btnDeleteTrn;
        private TabPage tabGroup;
        private Panel pnGroup;
        private GroupBox gpGroup;
        private TabPage tabMail1;
        private Panel pnMail1;
        private GroupBox gpSmtpServer;
        private CheckBox chkSmtpAuth;
        private RadioButton rdosmtp;
        private RadioButton rdopop;
        private GroupBox gpSmtpAuth;
        private GroupBox gpsmtp;
        private Label label5;
        private ExTextBox txtSmtpUser;
        private ExComboBox cmbSSLTLS;
        private ExTextBox txtSmtpPass;
        private Label label19;
        private Label label3;
        private GroupBox gpPopBeforeSmtp;
        private GroupBox gpPop;
        private ExTextBox txtPopServer;
        private ExTextBox txtPopPassword;
        private ExTextBox txtPopAccount;
        private Label label26;
        private Label label23;
        private Label label25;
        private Label label24;
        private GroupBox groupBox4;
        private ExTextBox txtSmtpServer;
        private Label label28;
        private Label label21;
        private Label label32;
        private ExTextBox txtFromAddress;
        private TabPage tabMail2;
        private Panel pnMail2;
        private GroupBox gpMail1;
        private ucSendAddress ucSendAddress1;
        private GroupBox gpMail5;
        private ucSendAddress ucSendAddress5;
        private GroupBox gpMail4;
        private ucSendAddress ucSendAddress4;
        private GroupBox gpMail3;
        private ucSendAddress ucSendAddress3;
        private GroupBox gpMail2;
        private ucSendAddress ucSendAddress2;
        private Button btnTestMail;
        private TabPage tabCsv;
        private Panel pnCSV;
        private RadioButton rdoCSVPath;
        private RadioButton rdoNotCSVPath;
        private GroupBox gpCSV;
        private Label lblpath;
        private Label label1;
        private Label label7;
        private Button btnSansyou1;
        private uc.ucTime ucBackup;
        private Label label2;
        private uc.ucTime ucEnd;
        private Button btnDefault;
        private ExTextBox txtSaveFolder1;
        private TabPage tabEngineering;
        private Panel pnEngineering;
        private ExComboBox cmbRetry;
        private Label label4;
        private System.Windows.Forms.DataGridViewTextBoxColumn col送信グループ;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col送信先1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col送信先2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col送信先3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col送信先4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col送信先5;
        private GroupBox gpFTP;
        private ExTextBox txtFTPUserID;
        private ExTextBox txtFTPPassword;
        private Label label12;
        private Label label13;
        private ExTextBox txtFTPServer;
        private Label label10;
        private NumTextBox txtFTPPort;
        private Label label22;
        private Label label11;
        private ExTextBox txtFTPServerFolder;
        private Label label14;
        private Button btnSansyou3;
        private ExTextBox txtFTPPath;
        private RadioButton rdpFTPSend;
        private RadioButton rdpFTPNotSend;
        private Label label15;
        private Label label8;
        private ExComboBox cmbReceiverErrMail;
        private Label label16;
        private Label lblBackUppath;
        private Button btnSansyou2;
        private ExTextBox txtBackUpPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn colグループ番号;
        private System.Windows.Forms.DataGridViewTextBoxColumn colグループ名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn colグループカラー;
        /// <summary>
        /// Receiver grid; column 0 is the check box that both the value-changed handler and the
        /// delete handler read.
        /// </summary>
        private DataGridView dgvReceiver;
        private DataGridView dgvTransmitter;
        private DataGridView dgvGroup;
        private ExDataGridView dgvAddress;
        private NumTextBox txtPopPort;
        private NumTextBox txtSmtpPort;
        private ExComboBox cmbFtpInterval;
        private ExComboBox cmbWarningSound;
        private Label label17;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colChkTrn;
        private System.Windows.Forms.DataGridViewTextBoxColumn col送信器ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col送信器名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn col登録受信器名称;
        private System.Windows.Forms.DataGridViewComboBoxColumn colグループ;
        private System.Windows.Forms.DataGridViewTextBoxColumn col収録データ数;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReg;
        private System.Windows.Forms.DataGridViewTextBoxColumn colグループNo;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colChkRcv;
        private System.Windows.Forms.DataGridViewTextBoxColumn col受信器ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col受信器名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReceiverNo;
        private Label label27;
        private Button btnSansyou5;
        private ExTextBox txtHTMLPath;
        private GroupBox gpHTML;
        private RadioButton rdoHTMLSave;
        private RadioButton rdoHTMLNoSave;
        private Panel pnFTP;
        private ExTextBox txtHTMLFileName;
        private Label label29;
        private Panel pnHTML;
        private Label label9;
        private ExNumericUpDown numGeneration;

        #endregion

        #region Propaty

        /// <summary>
        /// Maps ucLogCycle2's five radio buttons to and from "3時間", "1日", "1ヶ月", "リピート" and "収集なし".
        /// The getter tests the buttons in that order and returns the text of the first checked
        /// one.
        /// </summary>
        public string pLogCycle
        {
            get
            {
                if (ucLogCycle2.rdo3Hour.Checked)
                {
                    return "3時間";
                }
                else if (ucLogCycle2.rdoDay.Checked)
                {
                    return "1日";
                }
                else if (ucLogCycle2.rdoMonth.Checked)
                {
                    return "1ヶ月";
                }
                else if (ucLogCycle2.rdoRepeat.Checked)
                {
                    return "リピート";
                }
                else if (ucLogCycle2.rdoNone.Checked)
                {
                    return "収集なし";
                }
                // Reached only when no button is checked; callers then get an empty string rather
                // than an exception.
                return string.Empty;
            }
            set
            {
                // This switch has no default case, so an unknown string such as "" leaves the
                // current button checked. pMonitorMail and pBackup instead fall back to their none
                // button.
                switch (value)
                {
                    case "3時間":
                        ucLogCycle2.rdo3Hour.Checked = true;
                        break;
                    case "1日":
                        ucLogCycle2.rdoDay.Checked = true;
                        break;
                    case "1ヶ月":
                        ucLogCycle2.rdoMonth.Checked = true;
                        break;
                    case "リピート":
                        ucLogCycle2.rdoRepeat.Checked = true;
                        break;
                    case "収集なし":
                        ucLogCycle2.rdoNone.Checked = true;
                        break;
                }
            }
        }
        /// <summary>
        /// This property and pLogHour and pLogMin pass the combo text through unchanged; no parsing
        /// or range check happens here, so whatever text the combo holds is what the caller gets.
        /// </summary>
        public string pLogDay
        {
            get
            {
                return ucLogCycle2.cmbDay.Text;
            }
            set
            {
                ucLogCycle2.cmbDay.Text = value;
            }
        }
        public string pLogHour
        {
            get
            {
                return ucLogCycle2.cmbHour.Text;
            }
            set
            {
                ucLogCycle2.cmbHour.Text = value;
            }
        }
        public string pLogMin
        {
            get
            {
                return ucLogCycle2.cmbMin.Text;
            }
            set
            {
                ucLogCycle2.cmbMin.Text = value;
            }
        }
        /// <summary>
        /// 警報画面自動フラッシュ発報プロパティ
        /// </summary>
        public Boolean pWarningFlush
        {
            // True only when the text is exactly "ON"; any other text, including an empty string,
            // reads as false. The setter writes only "ON" or "OFF".
            get
            {
                if (cmbWarningFlush.Text == "ON")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            // If writing "OFF" raises cmbWarningFlush_SelectedIndexChanged, that handler also
            // moves cmbWarningSound to index 1. When loading values, set this property before
            // pWarningSound so the sound value is not overwritten afterwards.
            set
            {
                if (value)
                {
                    cmbWarningFlush.Text = "ON";
                }
                else
                {
                    cmbWarningFlush.Text = "OFF";
                }
            }
        }
        /// <summary>
        /// 音声プロパティ
        /// </summary>
        public Boolean pWarningSound
        {
            // Same "ON"/"OFF" mapping as pWarningFlush, but for cmbWarningSound. This combo can
            // also be changed by the flush handler when flush is turned OFF.
            get
            {
                if (cmbWarningSound.Text == "ON")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value)
                {
                    cmbWarningSound.Text = "ON";
                }
                else
                {
                    cmbWarningSound.Text = "OFF";
                }
            }
        }
        /// <summary>
        /// 警報&異常発報メールプロパティ
        /// </summary>
        public Boolean pWarningMail
        {
            // Same "ON"/"OFF" mapping, applied to cmbWarningMail.
            get
            {
                if (cmbWarningMail.Text == "ON")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value)
                {
                    cmbWarningMail.Text = "ON";
                }
                else
                {
                    cmbWarningMail.Text = "OFF";
                }
            }
        }
        /// <summary>
        /// 電池切れ寸前プロパティ
        /// </summary>
        public Int32 pDataLoss
        {
            // "設定無し" maps to 0. Any other text has "残り" removed and is parsed: "残り3" reads as 3,
            // and 3 is written back as "残り3". Text that is not a number once the prefix is
            // removed, including an empty combo, makes Convert.ToInt32 throw FormatException.
            get
            {
                if (cmbDataLoss.Text != "設定無し")
                {
                    return Convert.ToInt32(cmbDataLoss.Text.Replace("残り", ""));
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                if (value != 0)
                {
                    cmbDataLoss.Text = "残り" + value.ToString();
                }
                else
                {
                    cmbDataLoss.Text = "設定無し";
                }
            }
        }

        /// <summary>
        /// 受信器異常メールプロパティ
        /// </summary>
        public Int32 pReceiverErrMail
        {
            // 0 maps to "設定無し"; any other value is minutes followed by "分". For example, "30分"
            // reads as 30 and 30 writes "30分". Text that does not parse once "分" is removed throws
            // FormatException.
            get
            {
                if (cmbReceiverErrMail.Text != "設定無し")
                {
                    return Convert.ToInt32(cmbReceiverErrMail.Text.Replace("分", ""));
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                if (value != 0)
                {
                    cmbReceiverErrMail.Text = value.ToString() + "分";
                }
                else
                {
                    cmbReceiverErrMail.Text = "設定無し";
                }
            }
        }

        /// <summary>
        /// Maps ucCSVMailCycle1's three radio buttons to "送信周期", "1日" and "送信しない". The getter
        /// returns an empty string if none is checked.
        /// </summary>
        public System.String pMonitorMail
        {
            get
            {
                if (ucCSVMailCycle1.rdoTime.Checked)
                {
                    return "送信周期";
                }
                else if (ucCSVMailCycle1.rdoDay.Checked)
                {
                    return "1日";
                }
                else if (ucCSVMailCycle1.rdoNone.Checked)
                {
                    return "送信しない";
                }
                return string.Empty;
            }
            set
            {
                switch (value)
                {
                    case "送信周期":
                        ucCSVMailCycle1.rdoTime.Checked = true;
                        break;
                    case "1日":
                        ucCSVMailCycle1.rdoDay.Checked = true;
                        break;
                    case "送信しない":
                        ucCSVMailCycle1.rdoNone.Checked = true;
                        break;
                    // An unknown or empty stored value falls back to "送信しない", so the dialog never
                    // shows this group with no choice made.
                    default:
                        ucCSVMailCycle1.rdoNone.Checked = true;
                        break;
                }
            }
        }
        /// <summary>
        /// The combo holds hours with a "時間" suffix: "6時間" reads as 6, and 6 writes "6時間". An empty
        /// combo or non-numeric text throws FormatException.
        /// </summary>
        public System.Int32 pMonitorTime
        {
            get
            {
                return Convert.ToInt32(ucCSVMailCycle1.cmbTime.Text.Replace("時間", string.Empty));
            }
            set
            {
                ucCSVMailCycle1.cmbTime.Text = value.ToString() + "時間";
            }
        }
        public System.Boolean pIsMonitorPeriod
        {
            get
            {
                return ucCSVMailCycle1.chkPeriod.Checked;
            }
            set
            {
                ucCSVMailCycle1.chkPeriod.Checked = value;
            }
        }
        /// <summary>
        /// Builds "today's date, then hour:minute:00" from the start-time combos and parses it.
        /// Only the time of day carries meaning, because the date is always today. Empty or
        /// non-numeric combo text makes DateTime.Parse throw FormatException.
        /// </summary>
        public System.DateTime pMonitorMailPeriodStart
        {
            get
            {
                return System.DateTime.Parse(System.DateTime.Now.Date.ToString("yyyy/MM/dd ") + ucCSVMailCycle1.ucStartTime.cmbHour.Text + ":" + ucCSVMailCycle1.ucStartTime.cmbMin.Text + ":00");
            }
            // Writes two-digit hour and minute, so 9:05 becomes "09" and "05". The date and the
            // seconds of the given value are dropped.
            set
            {
                ucCSVMailCycle1.ucStartTime.cmbHour.Text = value.Hour.ToString("00");
                ucCSVMailCycle1.ucStartTime.cmbMin.Text = value.Minute.ToString("00");
            }
        }
        /// <summary>
        /// Same construction as pMonitorMailPeriodStart, using the end-time combos. Nothing here
        /// checks that the end time comes after the start time.
        /// </summary>
        public System.DateTime pMonitorMailPeriodEnd
        {
            get
            {
                return System.DateTime.Parse(System.DateTime.Now.Date.ToString("yyyy/MM/dd ") + ucCSVMailCycle1.ucEndTime.cmbHour.Text + ":" + ucCSVMailCycle1.ucEndTime.cmbMin.Text + ":00");
            }
            set
            {
                ucCSVMailCycle1.ucEndTime.cmbHour.Text = value.Hour.ToString("00");
                ucCSVMailCycle1.ucEndTime.cmbMin.Text = value.Minute.ToString("00");
            }
        }
        public string pMonitorHour
        {
            get
            {
                return ucCSVMailCycle1.cmbHour.Text;
            }
            set
            {
                ucCSVMailCycle1.cmbHour.Text = value;
            }
        }
        public string pMonitorMin
        {
            get
            {
                return ucCSVMailCycle1.cmbMin.Text;
            }
            set
            {
                ucCSVMailCycle1.cmbMin.Text = value;
            }
        }

        /// <summary>
        /// Maps ucBackUpTime's radio buttons to "1ヶ月", "1日" and "無効". An unknown value selects
        /// "無効". The load handler hides gpBackUp, but this property still reads and writes its
        /// buttons.
        /// </summary>
        public System.String pBackup
        {
            get
            {
                if (this.ucBackUpTime.rdoMonth.Checked)
                {
                    return "1ヶ月";
                }
                else if (this.ucBackUpTime.rdoDay.Checked)
                {
                    return "1日";
                }
                else if (this.ucBackUpTime.rdoNone.Checked)
                {
                    return "無効";
                }
                return string.Empty;
            }
            set
            {
                switch (value)
                {
                    case "1ヶ月":
                        this.ucBackUpTime.rdoMonth.Checked = true;
                        break;
                    case "1日":
                        this.ucBackUpTime.rdoDay.Checked = true;
                        break;
                    case "無効":
                        this.ucBackUpTime.rdoNone.Checked = true;
                        break;
                    default:
                        this.ucBackUpTime.rdoNone.Checked = true;
                        break;
                }
            }
        }
        /// <summary>
        /// This property and pBackupHour and pBackupMin pass ucBackUpTime's combo text through as
        /// plain strings, with no conversion.
        /// </summary>
        public string pBackupDay
        {
            get
            {
                return this.ucBackUpTime.cmbDay.Text;
            }
            set
            {
                this.ucBackUpTime.cmbDay.Text = value;
            }
        }
        public string pBackupHour
        {
            get
            {
                return this.ucBackUpTime.cmbHour.Text;
            }
            set
            {
                this.ucBackUpTime.cmbHour.Text = value;
            }
        }
        public string pBackupMin
        {
            get
            {
                return this.ucBackUpTime.cmbMin.Text;
            }
            set
            {
                this.ucBackUpTime.cmbMin.Text = value;
            }
        }

        private string pSmtpServer
        {
            get { return txtSmtpServer.Text; }
            set { txtSmtpServer.Text = value; }
        }
        /// <summary>
        /// Parses the port text on every read, so an empty text box throws FormatException when
        /// this getter is called.
        /// </summary>
        private Int32 pSmtpPortNo
        {
            get { return Convert.ToInt32(txtSmtpPort.Text); }
            set { txtSmtpPort.Text = value.ToString(); }
        }

        private Boolean pSmtpAuth
        {
            get { return chkSmtpAuth.Checked; }
            set { chkSmtpAuth.Checked = value; }
        }
        /// <summary>
        /// Drives the same rdosmtp/rdopop pair as pPopbeforeSmtp, in the opposite sense: setting
        /// this to true has the same effect as setting pPopbeforeSmtp to false. If both are set,
        /// whichever is set last wins.
        /// </summary>
        private Boolean pSmtpPop
        {
            get { return rdosmtp.Checked; }
            set
            {
                rdosmtp.Checked = value;
                rdopop.Checked = !value;
            }
        }
        private string pSmtpUserName
        {
            get { return txtSmtpUser.Text; }
            set { txtSmtpUser.Text = value; }
        }
        private string pSmtpPass
        {
            get { return txtSmtpPass.Text; }
            set { txtSmtpPass.Text = value; }
        }
        /// <summary>
        /// Stores the selected item's position, not its text. Reordering the items in cmbSSLTLS
        /// therefore changes what a saved number means.
        /// </summary>
        private Int32 pSSLTSL
        {
            get { return cmbSSLTLS.SelectedIndex; }
            set { cmbSSLTLS.SelectedIndex = value; }
        }

        /// <summary>
        /// Setting this also sets rdosmtp to the opposite value, so the two radio buttons never end
        /// up both checked through these setters.
        /// </summary>
        private Boolean pPopbeforeSmtp
        {
            get { return rdopop.Checked; }
            set
            {
                rdopop.Checked = value;
                rdosmtp.Checked = !value;
            }
        }
        private string pPopServer
        {
            get { return txtPopServer.Text; }
            set { txtPopServer.Text = value; }
        }
        public string pPopUserID
        {
            get { return txtPopAccount.Text; }
            set { txtPopAccount.Text = value; }
        }
        public string pPopPassword
        {
            get { return txtPopPassword.Text; }
            set { txtPopPassword.Text = value; }
        }
        /// <summary>
        /// Like pSmtpPortNo, this parses on every read and throws FormatException on empty or
        /// non-numeric text.
        /// </summary>
        public Int32 pPopPortNo
        {
            get { return Convert.ToInt32(txtPopPort.Text); }
            set { txtPopPort.Text = value.ToString(); }
        }

        public string pFromAddress
        {
            get { return txtFromAddress.Text; }
            set { txtFromAddress.Text = value; }
        }

        public string pCsvAutoPath
        {
            get { return txtSaveFolder1.Text; }
            set { txtSaveFolder1.Text = value; }
        }
        /// <summary>
        /// The setter checks rdoNotCSVPath for false. The getter reads only rdoCSVPath, so a state
        /// where neither button is checked also reads as false.
        /// </summary>
        public bool pCsvAuto
        {
            get { return rdoCSVPath.Checked; }
            set
            {
                if (value)
                {
                    rdoCSVPath.Checked = true;
                }
                else
                {
                    rdoNotCSVPath.Checked = true;
                }
            }
        }


        /// <summary>
        /// Builds today's date plus the hour and minute from ucBackup and parses it, so only the
        /// time of day matters. Empty combo text throws FormatException. The setter writes
        /// two-digit values, e.g. 23:00 becomes "23" and "00".
        /// </summary>
        public DateTime pAutoDate
        {
            get
            {
                return DateTime.Parse(DateTime.Now.Date.ToString("yyyy/MM/dd ") + ucBackup.cmbHour.Text + ":" + ucBackup.cmbMin.Text + ":00");
            }
            set
            {
                ucBackup.cmbHour.Text = value.Hour.ToString("00");
                ucBackup.cmbMin.Text = value.Minute.ToString("00");
            }
        }

        /// <summary>
        /// Same as pAutoDate but reads ucEnd. No ordering against pAutoDate is enforced here.
        /// </summary>
        public DateTime pEndDate
        {
            get
            {
                return DateTime.Parse(DateTime.Now.Date.ToString("yyyy/MM/dd ") + ucEnd.cmbHour.Text + ":" + ucEnd.cmbMin.Text + ":00");
            }
            set
            {
                ucEnd.cmbHour.Text = value.Hour.ToString("00");
                ucEnd.cmbMin.Text = value.Minute.ToString("00");
            }
        }

        /// <summary>
        /// The combo text must be a plain integer such as "3"; anything else, including empty text,
        /// throws FormatException.
        /// </summary>
        public int pDataReadRetry
        {
            get
            {
                return Convert.ToInt32(cmbRetry.Text);
            }
            set
            {
                cmbRetry.Text = value.ToString();
            }
        }
        /// <summary>
        /// Its text box is hidden by the load handler, but the value is still read and written
        /// through this property.
        /// </summary>
        public string pBackupPath
        {
            get { return txtBackUpPath.Text; }
            set { txtBackUpPath.Text = value; }
        }

        #region FTP送信（デバッグ用）
        /// <summary>
        /// FTP送信（デバッグ用）プロパティ
        /// </summary>
        public bool pFTPSend
        {
            // True when rdpFTPSend is checked; false when rdpFTPNotSend is checked or neither is.
            // The setter checks one of the two buttons.
            get
            {
                return rdpFTPSend.Checked;
            }
            set
            {
                if (value)
                {
                    rdpFTPSend.Checked = true;
                }
                else
                {
                    rdpFTPNotSend.Checked = true;
                }
            }
        }
        /// <summary>
        /// ファイル保存用プロパティ
        /// </summary>
        public string pFTPPath
        {
            get { return txtFTPPath.Text; }
            set { txtFTPPath.Text = value; }
        }
        public string pFTPServer
        {
            get { return txtFTPServer.Text; }
            set { txtFTPServer.Text = value; }
        }

        public string pFTPUserID
        {
            get { return txtFTPUserID.Text; }
            set { txtFTPUserID.Text = value; }
        }

        public string pFTPPassword
        {
            get { return txtFTPPassword.Text; }
            set { txtFTPPassword.Text = value; }
        }
        /// <summary>
        /// Parses the port text on read; empty text throws FormatException.
        /// </summary>
        public int pFTPPortNo
        {
            get { return Convert.ToInt32(txtFTPPort.Text); }
            set { txtFTPPort.Text = value.ToString(); }
        }
        /// <summary>
        /// FTPサーバーフォルダプロパティ
        /// </summary>
        public string pFTPServerFolder
        {
            get { return txtFTPServerFolder.Text; }
            set { txtFTPServerFolder.Text = value; }
        }

        /// <summary>
        /// Returns an interval in minutes. Text containing "分" is read as minutes, and any other
        /// text as hours times 60. For example, "30分" gives 30, "2時間" gives 120, and a bare "2"
        /// also gives 120.
        /// </summary>
        public int pFTPInterbal
        {
            get
            {
                int val = 5;
                if (cmbFtpInterval.Text.IndexOf("分") > -1)
                {
                    val = Convert.ToInt32(cmbFtpInterval.Text.Replace("分", ""));
                }
                else
                {
                    val = Convert.ToInt32(cmbFtpInterval.Text.Replace("時間", "")) * 60;
                }
                return val;
            }
            set
            {

                // The reverse formatting is done by FTPIntervalString, so its output must match
                // one of the two forms the getter accepts.
                cmbFtpInterval.Text = FTPIntervalString(value);
            }
        }
        #endregion

        #region HTML出力
        /// <summary>
        /// Same radio-pair pattern as pFTPSend: rdoHTMLSave means true, and the setter checks
        /// rdoHTMLNoSave for false.
        /// </summary>
        public bool pHTML
        {
            get
            {
                return rdoHTMLSave.Checked;
            }
            set
            {
                if (value)
                {
                    rdoHTMLSave.Checked = true;
                }
                else
                {
                    rdoHTMLNoSave.Checked = true;
                }
            }
        }

        public string pHTMLFileName
        {
            get { return txtHTMLFileName.Text; }
            set { txtHTMLFileName.Text = value; }
        }
        public string pHTMLSaveFolder
        {
            get { return txtHTMLPath.Text; }
            set { txtHTMLPath.Text = value; }
        }
        #endregion
        #endregion
        #region Constractor
        /// <summary>
        /// Only builds the controls. Setting values are copied in and displayed later, by the Load
        /// handler.
        /// </summary>
        public frmPCSetting()
        {
            InitializeComponent();
        }
        #endregion

        #region "イベント"

        /// <summary>
        /// イベント(FormLoadイベント)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmPCSetting_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;

            // Makes the Esc key act as a click on btnCancel.
            this.CancelButton = this.btnCancel;

            // 収集周期
            ucLogCycle2.rdoDay.Checked = true;

            btnDeleteRcv.BackColor = SystemColors.Control;
            btnDeleteTrn.BackColor = SystemColors.Control;
            btnTestMail.BackColor = SystemColors.Control;
            btnSansyou1.BackColor = SystemColors.Control;
            btnDefault.BackColor = SystemColors.Control;

            // 設定情報をローカルにコピー
            m_pc = m_data.PC.Clone();
            // m_group always has the same length as m_data.Group; an empty source gives an empty
            // array, and the loop then does nothing.
            m_group = new GroupData[m_data.Group.Length];
            for (int i = 0; i < m_data.Group.Length; i++)
            {
                m_group[i] = m_data.Group[i].Clone();
            }
            // Replaces the receiver and transmitter tables with DataTable.Copy results, which copy
            // both schema and rows. Row changes made through this dialog therefore do not reach
            // m_data.PC's tables, even if Clone shares them.
            m_pc.TbRcv = (ds.dsLogData.受信器設定DataTable)m_data.PC.TbRcv.Copy();
            m_pc.TbTrn = (ds.dsLogData.送信器設定DataTable)m_data.PC.TbTrn.Copy();

            // The order of this array matches the dgvSelect rows added below and the case numbers
            // in dgvSelect_SelectionChanged. Adding or reordering a panel requires changing all
            // three.
            Panel[] pnl = {pndefault,pnRcvName,pnTrnName,pnGroup,pnMail1,pnMail2,pnCSV,pnEngineering};
            // 初期設定
            for (int i = 0; i < pnl.Length; i++)
            {
                // Reparents each panel from its designer tab page into pnSetting and hides it, so
                // only one panel is visible once the first is shown.
                pnl[i].Parent = this.pnSetting;
                pnl[i].Visible = false;
            }
            pnl[0].Visible = true;
            this.tabControl1.Visible = false;

            // DataGridViewの初期化
            this.dgvSelect.ColumnHeadersVisible = false;
            this.dgvSelect.Rows.Add("基本設定");
            this.dgvSelect.Rows.Add("受信器設定");
            this.dgvSelect.Rows.Add("送信器設定");
            this.dgvSelect.Rows.Add("グループ設定");
            this.dgvSelect.Rows.Add("メール設定1");
            this.dgvSelect.Rows.Add("メール設定2");
            this.dgvSelect.Rows.Add("CSV出力設定");
            // The engineering row, index 7, exists only when IsEngineering is set; otherwise
            // pnEngineering can never be made visible.
            if (m_data.PC.IsEngineering)
            {
                this.dgvSelect.Rows.Add("エンジニアリング");
            }
            // 情報をセット
            SetControl();

            #region 2016/04/06 ADD
            // Hides the backup schedule and backup path controls. Their properties still work, so
            // their values still round-trip.
            gpBackUp.Visible = false;
            lblBackUppath.Visible = false;
            txtBackUpPath.Visible = false;
            btnSansyou2.Visible = false;

            #endregion

            pnFTP.Location = new System.Drawing.Point(pnFTP.Location.X, pnFTP.Location.Y);
            pnHTML.Location = new System.Drawing.Point(pnHTML.Location.X, pnHTML.Location.Y);
        }

        /// <summary>
        /// イベント(警報画面自動フラッシュ発報 変更時)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbWarningFlush_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Turning flush OFF forces the sound combo to its second item. Turning flush back ON
            // does not restore it, so the sound value stays at that item until the user changes
            // it.
            if (cmbWarningFlush.Text == "OFF")
            {
                cmbWarningSound.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// イベント(左側出力項目DataGridView選択変更時)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvSelect_SelectionChanged(object sender, System.EventArgs e)
        {
            // Starts at -1. With no selected cell, no case matches and every panel keeps its
            // current visibility.
            int rowindex = -1;
            DataGridViewSelectedCellCollection selectedCells =
                dgvSelect.SelectedCells;
            // Keeps the RowIndex of the last cell in the collection, so when several cells are
            // selected, that last one decides the panel.
            foreach (DataGridViewCell tmp in selectedCells)
            {
                rowindex = tmp.RowIndex;
            }
            // Each case shows exactly one panel and hides the other seven. A row index with no
            // case, such as -1, changes nothing.
            switch (rowindex)
            {
                case 0:     // 基本設定
                    pndefault.Visible = true;
                    pnRcvName.Visible = false;
                    pnTrnName.Visible = false;
                    pnGroup.Visible = false;
                    pnMail1.Visible = false;
                    pnMail2.Visible = false;
                    pnCSV.Visible = false;
                    pnEngineering.Visible = false;
                    break;
                case 1:     // 受信器設定
                    pndefault.Visible = false;
                    pnRcvName.Visible = true;
                    pnTrnName.Visible = false;
                    pnGroup.Visible = false;
                    pnMail1.Visible = false;
                    pnMail2.Visible = false;
                    pnCSV.Visible = false;
                    pnEngineering.Visible = false;
                    break;
                case 2:     // 送信器設定
                    pndefault.Visible = false;
                    pnRcvName.Visible = false;
                    pnTrnName.Visible = true;
                    pnGroup.Visible = false;
                    pnMail1.Visible = false;
                    pnMail2.Visible = false;
                    pnCSV.Visible = false;
                    pnEngineering.Visible = false;
                    break;
                case 3:     // グループ設定
                    pndefault.Visible = false;
                    pnRcvName.Visible = false;
                    pnTrnName.Visible = false;
                    pnGroup.Visible = true;
                    pnMail1.Visible = false;
                    pnMail2.Visible = false;
                    pnCSV.Visible = false;
                    pnEngineering.Visible = false;
                    break;
                case 4:    // メール設定
                    pndefault.Visible = false;
                    pnRcvName.Visible = false;
                    pnTrnName.Visible = false;
                    pnGroup.Visible = false;
                    pnMail1.Visible = true;
                    pnMail2.Visible = false;
                    pnCSV.Visible = false;
                    pnEngineering.Visible = false;
                    break;
                case 5:    // メール設定
                    pndefault.Visible = false;
                    pnRcvName.Visible = false;
                    pnTrnName.Visible = false;
                    pnGroup.Visible = false;
                    pnMail1.Visible = false;
                    pnMail2.Visible = true;
                    pnCSV.Visible = false;
                    pnEngineering.Visible = false;
                    break;
                case 6:    // CSV
                    pndefault.Visible = false;
                    pnRcvName.Visible = false;
                    pnTrnName.Visible = false;
                    pnGroup.Visible = false;
                    pnMail1.Visible = false;
                    pnMail2.Visible = false;
                    pnCSV.Visible = true;
                    pnEngineering.Visible = false;
                    break;
                case 7:    // エンジニアリング
                    pndefault.Visible = false;
                    pnRcvName.Visible = false;
                    pnTrnName.Visible = false;
                    pnGroup.Visible = false;
                    pnMail1.Visible = false;
                    pnMail2.Visible = false;
                    pnCSV.Visible = false;
                    pnEngineering.Visible = true;
                    break;
            }
        }


        /// <summary>
        /// dgvReceiver セル編集状態変更時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvReceiver_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits a dirty edit at once, so a check-box click raises CellValueChanged
            // immediately instead of only after the cell loses focus. Without this, the delete
            // button would lag one click behind.
            if (dgvReceiver.IsCurrentCellDirty)
            {
                dgvReceiver.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dgvReceiver_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only the check-box column matters here; edits in other columns leave the delete
            // button as it is.
            if (e.ColumnIndex == 0)
            {
                // Convert.ToBoolean returns false for a null cell value, so a row whose check cell
                // was never set counts as unchecked.
                if (Convert.ToBoolean(dgvReceiver[e.ColumnIndex, e.RowIndex].Value))
                {
                    this.btnDeleteRcv.Enabled = true;
                }
                else
                {
                    // When a box is cleared, rescans every row and disables the button only if no
                    // check remains. Rows hidden by btnDeleteRcv_Click keep their checked value,
                    // so they still count in this scan.
                    bool flg = false;
                    for (int i = 0; i < dgvReceiver.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(dgvReceiver[0, i].Value))
                        {
                            flg = true;
                        }
                    }
                    if (!flg)
                    {
                        btnDeleteRcv.Enabled = false;
                    }
                }
            }

        }

        /// <summary>
        /// (受信器設定)DataGridViewEditingControlShowingイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvReceiver_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses its text editing control across cells, so the KeyPress handler is
            // removed first. Without that, handlers would pile up on repeated edits, and cells in
            // other columns would keep the name column's key filter.
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                e.Control.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(this.DataGridViewTextBox_KeyPress);
                DataGridView dgv = (DataGridView)sender;
                if (dgv.CurrentCell.OwningColumn.Name == "col受信器名称")
                {
                    DataGridViewTextBoxEditingControl tb = (DataGridViewTextBoxEditingControl)e.Control;
                    tb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DataGridViewTextBox_KeyPress);
                }
            }
        }

        /// <summary>
        /// 受信器設定DataGridView CellValidatingイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvReceiver_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // Matches the column by its name string, so renaming the column in the designer
            // silently turns this check off.
            if (dgv.Columns[e.ColumnIndex].Name == "col受信器名称")
            {
                // Removes every comma; for example, "A,B" becomes "AB". e.Cancel is never set, so
                // validation always passes and the cleaned text replaces the input.
                if (e.FormattedValue.ToString().IndexOf(',') > -1)
                {
                    string text = e.FormattedValue.ToString().Replace(",", "");
                    if (dgv.EditingControl != null)
                    {
                        dgv.EditingControl.Text = text;
                    }
                    // Captures the cell and the cleaned text so the deferred delegate, which runs
                    // after the current event finishes, writes to the same cell.
                    DataGridViewCell cell = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    dgv.BeginInvoke((MethodInvoker)delegate { cell.Value = text; });    // after the commit, which (under Mono) stores the edited text
                }
            }
        }

        /// <summary>
        /// 受信器設定 削除ボタンのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteRcv_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first; only a Yes answer hides any rows.
            DialogResult res = m_msg.MessageShowDefault1(this, "選択した受信器データを全て削除しますが本当によろしいですか？", "PC設定",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == System.Windows.Forms.DialogResult.Yes)
            {
                // Walks every row by index. Because rows are only hidden, not removed, the indexes
                // stay valid throughout the loop.
                for (int i = 0; i < this.dgvReceiver.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dgvReceiver.Rows[i].Cells[0].Value))
                    {
                        // The hidden row stays in the grid with its values and its check intact;
                        // nothing is removed from m_pc's receiver table here.
                        dgvReceiver.Rows[i].Visible = false;
                    }
                }
            }
        }
        #endregion
    }
    #endregion
}
