/*
 * Hidden (engineering) page of PC設定: frmPCSetting opens it with Shift+Alt+O while its engineering
 * page is shown. It edits the PC settings no page of frmPCSetting shows but the recorder uses and
 * frmPCSetting saves: SMTP-AUTH methods, SMTP wait and timeout, SSL certificate and reply handling
 * (MailRun), receiver TCP retry and timeout, the receiver watch interval, the log trigger count and
 * the broadcast search for receivers. The caller passes a clone in PC and takes PC back on OK;
 * frmPCSetting's 適用 then writes it to the database with its other settings.
 */
using System;
using System.Windows.Forms;

namespace AnalysisMD
{
    public partial class frmPCSettingHidden : ctl.BaseForm
    {
        private PCData m_pc = new PCData();

        public frmPCSettingHidden()
        {
            InitializeComponent();
        }

        /// <summary>PC設定情報</summary>
        public PCData PC
        {
            get { return m_pc; }
            set { m_pc = value; }
        }

        private void frmPCSettingHidden_Load(object sender, EventArgs e)
        {
            chkSmtpLogin.Checked = m_pc.IsSmtpAuthLogin;
            chkSmtpPlain.Checked = m_pc.IsSmtpAuthPlain;
            chkSmtpCramMd5.Checked = m_pc.IsSmtpAuthCramMd5;
            SetNum(numSmtpWaitTime, m_pc.SmtpWaitTime);
            SetNum(numSmtpTimeOut, m_pc.SmtpTimeOut);
            chkSSLPermit.Checked = m_pc.IsSSLPermit;
            chkAllLine.Checked = m_pc.IsAllLine;

            SetNum(numTcpRetry, m_pc.TcpRetry);
            SetNum(numTcpTimeOut, m_pc.TcpTimeOut);
            SetNum(numPolingTime, m_pc.PolingTime);
            SetNum(numLogTriggerNum, m_pc.LogTriggerNum);
            chkBloadCast.Checked = m_pc.IsBloadCast;
            chkBloadCastDirected.Checked = m_pc.IsBloadCastDirected;
            SetNum(numBloadCastWaitTime, m_pc.BloadCastWaitTime);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            m_pc.IsSmtpAuthLogin = chkSmtpLogin.Checked;
            m_pc.IsSmtpAuthPlain = chkSmtpPlain.Checked;
            m_pc.IsSmtpAuthCramMd5 = chkSmtpCramMd5.Checked;
            m_pc.SmtpWaitTime = (int)numSmtpWaitTime.Value;
            m_pc.SmtpTimeOut = (int)numSmtpTimeOut.Value;
            m_pc.IsSSLPermit = chkSSLPermit.Checked;
            m_pc.IsAllLine = chkAllLine.Checked;

            m_pc.TcpRetry = (int)numTcpRetry.Value;
            m_pc.TcpTimeOut = (int)numTcpTimeOut.Value;
            m_pc.PolingTime = (int)numPolingTime.Value;
            m_pc.LogTriggerNum = (int)numLogTriggerNum.Value;
            m_pc.IsBloadCast = chkBloadCast.Checked;
            m_pc.IsBloadCastDirected = chkBloadCastDirected.Checked;
            m_pc.BloadCastWaitTime = (int)numBloadCastWaitTime.Value;

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// A value read from the database that lies outside the box's range is shown at the
        /// nearest limit (NumericUpDown throws on such a value).
        /// </summary>
        private static void SetNum(NumericUpDown num, int value)
        {
            num.Value = Math.Max(num.Minimum, Math.Min(num.Maximum, value));
        }
    }
}
