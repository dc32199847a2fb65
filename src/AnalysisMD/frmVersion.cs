/*
 * バージョン情報 of the recorder (ヘルプ menu): the program name, its version (from the
 * assembly's product version, shown as "X.YZ" like the main window title), the SQL Server
 * version and the current size of the database and of the 電子記録 database, which the size
 * warnings of frmMenu tell the user to check under ヘルプ. frmMenu sets p_MenuForm and p_data.
 */
using System;
using System.Windows.Forms;

namespace AnalysisMD
{
    public partial class frmVersion : ctl.ChildForm
    {
        public frmVersion()
        {
            InitializeComponent();
        }

        private void frmVersion_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;

            string[] ver = Application.ProductVersion.Split('.');
            lblVersion.Text = string.Format("バージョン：{0}.{1}{2}", ver[0], ver[1], ver[2]);
            lblSQLServer.Text = "データベース：" + m_data.SQLserverVersion;

            // sizes in MB, as the size checks of frmMenu (SQLDBCheck, SQLFILEDBCheck) read them
            m_dbthread.DBTimeOut = m_data.PC.DBTimeOut;
            float dbsize = m_dbthread.DBSizeThread(2);
            float filedbsize = m_dbthread.DBSizeThread(1);
            lblDBSize.Text = "データベース容量：" +
                p_MenuForm.GetFormatSizeString(dbsize, 1024, "#,##0.##", 2) + "（制限値 10GB）";
            lblFileDBSize.Text = "電子記録データベース容量：" +
                p_MenuForm.GetFormatSizeString(filedbsize, 1024, "#,##0.##", 2) + "（制限値 10GB）";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
