/*
 * バックアップファイルの確認と復元: the caller picks a backup file (.md8pebak, written by
 * frmDBBackUp) and hands it over in p_Path. When shown, the file is decrypted with clsCommonKey to a
 * temporary file under DEFAULT_SETTINGPATH and its header is read (RESTORE HEADERONLY through
 * ThreadDB) to show what it holds; a file that does not decrypt or read cannot be restored.
 * 復元 restores the database from it (LogDataDb.RestoreDB, progress from the server's messages).
 * p_IsRestore is true while the restore runs so that the main window does not close the form. On
 * success the form returns DialogResult.OK and the caller restarts the application.
 */
using System;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace AnalysisMD
{
    public partial class frmDBRestore : AnalysisMD.ctl.ChildForm
    {
        /// <summary>
        /// Used as the message-box caption and as the debug-log heading.
        /// </summary>
        private const string TITLE = "バックアップファイルの確認と復元";

        /// <summary>
        /// Set by the caller before showing the form; shown in Load, decrypted in ReadBackupInfo,
        /// and written to the history after a restore.
        /// </summary>
        private string m_path = string.Empty;
        /// <summary>
        /// Stays empty until ReadBackupInfo names the decrypted copy; RestoreDB restores from it,
        /// and FormClosed deletes it.
        /// </summary>
        private string m_tempPath = string.Empty;
        private bool m_isRestore = false;
        /// <summary>
        /// Set before the worker starts and cleared in RestoreDB's finally block, so the polling
        /// loop in btnRestore_Click always ends.
        /// </summary>
        private bool m_isRunning = false;
        /// <summary>
        /// Reset to false before each run, so a previous success cannot leak into a retry.
        /// </summary>
        private bool m_result = false;
        /// <summary>
        /// Written by the progress event on the worker thread and read by the UI loop, which clamps
        /// it into the bar's range.
        /// </summary>
        private int m_percent = 0;

        /// <summary>
        /// 復元するバックアップファイル
        /// </summary>
        public string p_Path
        {
            get { return m_path; }
            set { m_path = value; }
        }

        /// <summary>
        /// 復元処理中
        /// </summary>
        public bool p_IsRestore
        {
            get { return m_isRestore; }
        }

        public frmDBRestore()
        {
            InitializeComponent();
        }

        private void frmDBRestore_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;
            txtPath.Text = m_path;
            lblInfo.Text = string.Empty;
            lblStatus.Text = string.Empty;
            // The restore button stays disabled until ReadBackupInfo has decrypted the file and
            // read its header.
            btnRestore.Enabled = false;
        }

        private void frmDBRestore_Shown(object sender, EventArgs e)
        {
            // Running this in Shown rather than Load lets the form appear before the decryption
            // blocks with a wait cursor.
            ReadBackupInfo();
        }

        private void frmDBRestore_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_isRestore)
            {
                e.Cancel = true;
            }
        }

        private void frmDBRestore_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The decrypted copy is removed on every close, whether or not a restore ran.
            if (m_tempPath != string.Empty && File.Exists(m_tempPath))
            {
                File.Delete(m_tempPath);
            }
        }

        /// <summary>
        /// バックアップファイルを復号して内容を確認する
        /// </summary>
        private void ReadBackupInfo()
        {
            Cursor = Cursors.WaitCursor;
            lblStatus.Text = "バックアップファイルを確認しています";
            Application.DoEvents();

            string err = string.Empty;
            DataTable header = new DataTable();
            try
            {
                m_data.CreateFolder(m_data.PC);
                m_tempPath = Path.Combine(m_data.PC.DEFAULT_SETTINGPATH, DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak");
                clsCommonKey key = new clsCommonKey();
                // A missing file short-circuits, so DecryptFile is never called on it; either
                // failure gives the same message.
                if (!File.Exists(m_path) || !key.DecryptFile(m_path, m_tempPath, frmDBBackUp.BACKUPPASS))
                {
                    err = "バックアップファイルを読み込めません。";
                }
                else
                {
                    // Returns error text (empty on success) and fills header through ref.
                    err = m_dbthread.ReadHeaderbackUpFileThread(m_tempPath, ref header);
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(TITLE, ex);
                err = ex.Message;
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            // On failure the restore button stays disabled, so this file cannot be restored and
            // the user must close the form.
            if (err != string.Empty || header == null)
            {
                lblStatus.Text = string.Empty;
                lblInfo.Text = "このファイルは復元できません。";
                m_msg.MessageShowDefault1(this, "選択されたバックアップファイルは復元できません。\r\n他のファイルを選択して下さい。\r\n" + err,
                    TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The file's last write time is the fallback, and it is replaced by BackupFinishDate
            // when the header has it.
            string info = "作成日時：" + File.GetLastWriteTime(m_path).ToString("yyyy/MM/dd HH:mm:ss");
            DataRow[] rows = header.Select();
            if (rows.Length > 0)
            {
                // The last header row is used; with two rows, rows[1] supplies the date and the
                // database name.
                DataRow last = rows[rows.Length - 1];
                // Each column is checked before it is read, so a header without it does not throw.
                if (header.Columns.Contains("BackupFinishDate") && last["BackupFinishDate"] != DBNull.Value)
                {
                    info = "バックアップ日時：" + Convert.ToDateTime(last["BackupFinishDate"]).ToString("yyyy/MM/dd HH:mm:ss");
                }
                if (header.Columns.Contains("DatabaseName"))
                {
                    info += "　データベース：" + last["DatabaseName"];
                }
            }
            lblInfo.Text = info;
            lblStatus.Text = string.Empty;
            btnRestore.Enabled = true;
        }

        /// <summary>
        /// 復元ボタン
        /// </summary>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            // Any answer but Yes cancels before anything changes.
            if (m_msg.MessageShowDefault2(this, "バックアップファイルから復元します。\r\n現在のデータベースの内容は失われます。\r\n" +
                "復元後、アプリケーションソフトを再起動します。\r\nよろしいですか？", TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            m_isRestore = true;
            SetEnabled(false);
            lblStatus.Text = "バックアップファイルから復元しています";
            m_percent = 0;
            m_result = false;
            m_isRunning = true;
            Thread th = new Thread(RestoreDB);
            th.IsBackground = true;
            th.Start();
            while (m_isRunning)
            {
                // Clamps stray values; for example, -1 shows as 0, and 120 shows as Maximum.
                progbar.Value = Math.Min(Math.Max(m_percent, 0), progbar.Maximum);
                p_MenuForm.dtUserTimeOut = DateTime.Now;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Cleared only after the worker has finished, so the form can close again.
            m_isRestore = false;

            if (!m_result)
            {
                // Controls are re-enabled so the user can retry or close.
                SetEnabled(true);
                lblStatus.Text = "復元できませんでした";
                m_msg.MessageShowDefault1(this, "選択されたバックアップファイルは復元できません。\r\n他のファイルを選択して下さい。",
                    TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            progbar.Value = progbar.Maximum;
            lblStatus.Text = "復元を完了しました";
            m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "システムバックアップ",
                "バックアップファイルからの復元", m_data.User.Comment, "[バックアップファイル]\r\n" + m_path);
            m_msg.MessageShowDefault1(this, "バックアップファイルからの復元を完了しました。\r\nアプリケーションソフトを再起動します。",
                TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // OK tells the caller the restore succeeded; Cancel comes only from btnClose.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// 復元処理(別スレッド)
        /// </summary>
        private void RestoreDB()
        {
            try
            {
                using (LogDataDb db = new LogDataDb())
                {
                    // The handler runs on the worker thread and only stores the percent; the UI
                    // loop does all the drawing.
                    db.onSqlConnectInfoMassage += (sender, e, percent) => m_percent = percent;
                    m_result = db.RestoreDB(m_tempPath, 1);
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(TITLE, ex);
                m_result = false;
            }
            finally
            {
                // In finally, so the UI loop ends even when RestoreDB throws.
                m_isRunning = false;
            }
        }

        private void SetEnabled(bool enabled)
        {
            ControlBox = enabled;
            btnRestore.Enabled = enabled;
            btnClose.Enabled = enabled;
        }
    }
}
