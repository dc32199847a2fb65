/*
 * Log output window (ログ出力): copies the program's log files, LogFile.txt in the settings folder
 * (written by clsLogFile for clsDebugLog) and ErrorFile.txt in the current folder (clsLogFile's
 * ErrorWrite), to a folder the user picks, each under a name that starts with the time of the copy.
 * Files that do not exist are skipped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using AnalysisMD.ctl;

namespace AnalysisMD
{
    /// <summary>
    /// ログ出力画面
    /// </summary>
    public partial class frmLogSave : ChildForm
    {
        private string m_InstanceName = @".\MD8ETH";

        /// <summary>
        /// SQLServerインスタンス名
        /// </summary>
        public string InstanceName
        {
            get { return m_InstanceName; }
            set { m_InstanceName = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmLogSave()
        {
            InitializeComponent();
        }

        private void frmLogSave_Load(object sender, EventArgs e)
        {
            txtPath.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        }

        /// <summary>
        /// 参照ボタン
        /// </summary>
        private void btnRef_Click(object sender, EventArgs e)
        {
            clsFolderDialog dlg = new clsFolderDialog();
            dlg.p_Title = "ログファイルの出力先フォルダを選択して下さい。";
            dlg.p_SelectedPath = txtPath.Text;
            string path = dlg.fnc_OpenFolder();
            if (path != string.Empty)
            {
                txtPath.Text = path;
            }
        }

        /// <summary>
        /// 出力ボタン
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string folder = txtPath.Text;
            if (!Directory.Exists(folder))
            {
                m_msg.MessageShowDefault1(this, "出力先フォルダが存在しません。", "ログ出力",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //保存先の容量
            if (!p_MenuForm.IsSavePathCheck(folder))
            {
                m_msg.MessageShowDefault1(this, "保存先の空き容量が足りません。", "ログ出力",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                if (LogFileCopy(folder).Count == 0)
                {
                    m_msg.MessageShowDefault1(this, "出力するログファイルがありません。", "ログ出力",
                                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception ex)
            {
                m_msg.MessageShowDefault1(this, ex.Message, "ログ出力",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            m_msg.MessageShowDefault1(this, "ログファイルを出力しました", "ログ出力",
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// ログファイルを出力先へコピーし、コピーしたファイルのパスを返す
        /// </summary>
        /// <param name="folder">出力先フォルダ</param>
        public List<string> LogFileCopy(string folder)
        {
            PCData pc = new PCData();
            string[] logfiles = new string[] { pc.DEFAULT_SETTINGPATH + "/LogFile.txt", "./ErrorFile.txt" };
            string head = DateTime.Now.ToString("yyyyMMddHHmmss") + "_";

            List<string> copied = new List<string>();
            foreach (string logfile in logfiles)
            {
                if (File.Exists(logfile))
                {
                    string dest = Path.Combine(folder, head + Path.GetFileName(logfile));
                    File.Copy(logfile, dest, true);
                    copied.Add(dest);
                }
            }
            return copied;
        }
    }
}
