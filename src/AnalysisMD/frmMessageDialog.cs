/*
 * Warning dialog of the recorder for free disk space, database size and the list (HTML/CSV)
 * output errors. The caller sets Title (window title), Message (the warning), DetailMsg (sizes
 * or error text, shown below the message) and, for the 操作履歴 row, User, Class (分類),
 * ContentMsg (操作内容) and DBThread, then shows it modal or modeless. Pressing OK confirms
 * the warning: unless IsHistory is false, that writes one 操作履歴 row (the user, Class,
 * ContentMsg, DetailMsg as 操作詳細) through DBThread, then the dialog closes.
 */
using System;
using System.Windows.Forms;

namespace AnalysisMD
{
    public partial class frmMessageDialog : ctl.BaseForm
    {
        // 操作したユーザ
        private UserData m_user = new UserData();

        // 操作履歴の分類（容量警告は呼び出し側が省略することがある）
        private string m_class = "データ容量制限";

        // 操作履歴の操作内容
        private string m_contentmsg = string.Empty;

        // 操作履歴の操作詳細（画面にも表示）
        private string m_detailmsg = string.Empty;

        // 操作履歴を記録するか
        private bool m_isHistory = true;

        // 操作履歴登録スレッド
        private ThreadDB m_dbthread = null;

        public frmMessageDialog()
        {
            InitializeComponent();
        }

        public UserData User
        {
            get { return m_user; }
            set { m_user = value; }
        }

        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }

        public string Message
        {
            get { return lblMessage.Text; }
            set { lblMessage.Text = value; }
        }

        public string DetailMsg
        {
            get { return m_detailmsg; }
            set
            {
                m_detailmsg = value;
                lblDetail.Text = value;
            }
        }

        public string ContentMsg
        {
            get { return m_contentmsg; }
            set { m_contentmsg = value; }
        }

        public string Class
        {
            get { return m_class; }
            set { m_class = value; }
        }

        public ThreadDB DBThread
        {
            get { return m_dbthread; }
            set { m_dbthread = value; }
        }

        public bool IsHistory
        {
            get { return m_isHistory; }
            set { m_isHistory = value; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (m_isHistory)
            {
                m_dbthread.OperationHistoryThread(m_user.UserID, m_user.FullName, m_class,
                    m_contentmsg, string.Empty, m_detailmsg);
            }
            DialogResult = DialogResult.OK;
            // shown modeless (Show) the DialogResult alone does not close the window
            Close();
        }
    }
}
