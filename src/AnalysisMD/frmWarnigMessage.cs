/*
 * Lock warning of the login (frmLogin): shown modally when the user's password has been entered
 * wrong as often as the security setting allows (or when the login opens locked out). It says the
 * user is locked and, from m_data.Security.UserLockPeriod, when the lock is lifted. While it is
 * shown, the recorder's automatic release calls UserLockCheck(true) through
 * frmLogin.UserLockMessageCheck, which closes it.
 */
using System;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// ユーザロック警告画面
    /// </summary>
    public partial class frmWarnigMessage : ctl.ChildForm
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmWarnigMessage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表示の度に解除までの時間を表示(同じ画面が繰り返し表示される)
        /// </summary>
        private void frmWarnigMessage_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible || m_data == null)
            {
                return;
            }
            if (m_data.Security.UserLockPeriod > 0)
            {
                lblPeriod.Text = "ロックは" + m_data.Security.UserLockPeriod.ToString() + "分後に解除されます。";
            }
            else
            {
                lblPeriod.Text = "管理者にロックの解除を依頼して下さい。";
            }
        }

        /// <summary>
        /// OKボタン
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// ユーザロックの解除を受けて画面を閉じる
        /// </summary>
        /// <param name="isrelease">ロックが解除された場合true</param>
        public void UserLockCheck(bool isrelease)
        {
            if (isrelease)
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
