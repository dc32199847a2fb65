/*
 * Hidden settings of frmReceiverSetting (受信器設定 詳細), opened there with Shift+Alt+R while the
 * エンジニアリング page is shown: the SMTP authentication methods the receiver may use (LOGIN, PLAIN,
 * CRAM-MD5), its SMTP server answer time-out, its simultaneous transmission trigger count and its
 * TCP/IP connection time-out. frmReceiverSetting sets the p* properties before ShowDialog and
 * takes them back when OK is pressed.
 */
namespace AnalysisMD
{
    /// <summary>
    /// 受信器設定(詳細)画面
    /// </summary>
    public partial class frmReceiverSettingHidden : ctl.BaseForm
    {
        public frmReceiverSettingHidden()
        {
            InitializeComponent();
        }

        /// <summary>SMTP認証 LOGIN</summary>
        public bool pSmtpLogin
        {
            get { return chkSmtpLogin.Checked; }
            set { chkSmtpLogin.Checked = value; }
        }

        /// <summary>SMTP認証 PLAIN</summary>
        public bool pSmtpPlain
        {
            get { return chkSmtpPlain.Checked; }
            set { chkSmtpPlain.Checked = value; }
        }

        /// <summary>SMTP認証 CRAM-MD5</summary>
        public bool pSmtpCramMD5
        {
            get { return chkSmtpCramMD5.Checked; }
            set { chkSmtpCramMD5.Checked = value; }
        }

        /// <summary>SMTPサーバからの応答待ち時間</summary>
        public int pSmtpTimeOut
        {
            get { return (int)nudSmtpTimeOut.Value; }
            set { nudSmtpTimeOut.Value = value; }
        }

        /// <summary>同時送信トリガ数</summary>
        public byte pTriggerNum
        {
            get { return (byte)nudTriggerNum.Value; }
            set { nudTriggerNum.Value = value; }
        }

        /// <summary>TCP/IP接続タイムアウト時間</summary>
        public int pTCPIPTimeOut
        {
            get { return (int)nudTCPIPTimeOut.Value; }
            set { nudTCPIPTimeOut.Value = value; }
        }
    }
}
