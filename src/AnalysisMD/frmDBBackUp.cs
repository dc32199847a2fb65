/*
 * システムバックアップ: writes an encrypted backup file (.md8pebak) that frmDBRestore and the
 * start-up restore (frmMenu.SystemRestoreDB) read back. With p_isAutoManual true the database is
 * backed up now (ThreadDB.BackUpDataBaseThread, a full SQL backup to a temporary file under
 * DEFAULT_SETTINGPATH); with false the automatic backup file (BackUpPath\MD8SecurityEth.bak, made
 * by the automatic backup) is given out instead. Either file is then encrypted with clsCommonKey
 * into the chosen file. p_IsBackUp is true while this runs, so that the main window does not close
 * the form; the work ends with an operation history line and a result message.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace AnalysisMD
{
    public partial class frmDBBackUp : AnalysisMD.ctl.ChildForm
    {
        /// <summary>バックアップファイルの暗号化キー(frmMenu.SystemRestoreDBの復号と同じ)</summary>
        public const string BACKUPPASS = "BACKUP_PASSWORD_PLACEHOLDER";

        /// <summary>バックアップファイルの拡張子</summary>
        public const string EXTENSION = ".md8pebak";

        /// <summary>
        /// Set true in btnStart_Click just before the long work starts and reset in its finally
        /// block; frmDBBackUp_FormClosing reads it to refuse closing, and p_IsBackUp exposes it.
        /// </summary>
        private bool m_isBackUp = false;
        /// <summary>
        /// Defaults to true, so a caller that never sets p_isAutoManual gets a database backup made
        /// now; it must be set before the form loads, because Load reads it to build the title,
        /// button and message texts.
        /// </summary>
        private bool m_isAutoManual = true;
        /// <summary>
        /// Shared by the encrypting worker thread and the UI loop in EncryptFile: the worker runs
        /// m_common.EncryptFile while the loop reads m_common.Count and compares it with the source
        /// length in bytes to move the progress bar.
        /// </summary>
        private clsCommonKey m_common = new clsCommonKey();
        /// <summary>
        /// Set true on the UI thread before the worker starts and cleared in the worker's finally
        /// block, so the polling loop in EncryptFile ends on success, on failure and on an
        /// exception.
        /// </summary>
        private bool m_isEncrypt = false;
        /// <summary>
        /// Written by the worker before it clears m_isEncrypt, so EncryptFile reads the final value
        /// only after its loop has ended.
        /// </summary>
        private bool m_encryptResult = false;

        /// <summary>
        /// バックアップ処理中
        /// </summary>
        public bool p_IsBackUp
        {
            get { return m_isBackUp; }
        }

        /// <summary>
        /// true:データベースを今バックアップする false:自動システムバックアップファイルを出力する
        /// </summary>
        public bool p_isAutoManual
        {
            get { return m_isAutoManual; }
            set { m_isAutoManual = value; }
        }

        public frmDBBackUp()
        {
            InitializeComponent();
        }

        private string TitleText
        {
            // Used as the window title, as the caption of every message box, and as the prefix of
            // status and error texts, so both modes read consistently.
            get { return m_isAutoManual ? "システムバックアップ" : "自動システムバックアップファイルの出力"; }
        }

        private void frmDBBackUp_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;
            Text = TitleText;
            btnStart.Text = m_isAutoManual ? "バックアップ" : "出力";
            lblMessage.Text = m_isAutoManual
                ? "データベースをバックアップし、バックアップファイルを作成します。"
                : "自動システムバックアップファイルから、バックアップファイルを作成します。";
            // The default file name is a 14-digit yyyyMMddHHmmss timestamp plus EXTENSION on the
            // user's desktop, so repeated backups get distinct names unless two start within the
            // same second.
            txtPath.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                DateTime.Now.ToString("yyyyMMddHHmmss") + EXTENSION);
            lblStatus.Text = string.Empty;
        }

        private void frmDBBackUp_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close request is refused while the backup runs, because DoEvents in ShowStatus
            // and EncryptFile keeps the window processing messages during the work.
            if (m_isBackUp)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 参照ボタン
        /// </summary>
        private void btnRef_Click(object sender, EventArgs e)
        {
            clsFileDialog fd = new clsFileDialog();
            fd.p_Title = "バックアップファイルの保存先";
            fd.p_Filter = "バックアップファイル(*" + EXTENSION + ")|*" + EXTENSION;
            fd.p_CheckFileExists = false;
            // The dialog starts from the current folder and file name only when the box has text;
            // otherwise the dialog's own defaults apply.
            if (txtPath.Text != string.Empty)
            {
                fd.p_InitialDirectory = Path.GetDirectoryName(txtPath.Text);
                fd.p_FileName = Path.GetFileName(txtPath.Text);
            }
            string path = fd.fnc_strSaveFile(this);
            // An empty return is treated as no choice made, and the previous path is kept.
            if (path != string.Empty)
            {
                txtPath.Text = path;
            }
        }

        /// <summary>
        /// バックアップボタン
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            string path = txtPath.Text.Trim();
            if (path == string.Empty)
            {
                m_msg.MessageShowDefault1(this, "バックアップファイルの保存先を指定して下さい。", TitleText, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The check ignores case, so "x.MD8PEBAK" is kept as it is, while "C:\\data\\backup"
            // becomes "C:\\data\\backup.md8pebak"; the folder and overwrite checks below then test
            // this final name.
            if (!path.EndsWith(EXTENSION, StringComparison.OrdinalIgnoreCase))
            {
                path += EXTENSION;
            }
            string dir = Path.GetDirectoryName(path);
            // GetDirectoryName gives null for a root path and an empty string for a bare file
            // name, so both are rejected here along with folders that do not exist.
            if (string.IsNullOrEmpty(dir) || !Directory.Exists(dir))
            {
                m_msg.MessageShowDefault1(this, "保存先のフォルダが存在しません。", TitleText, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The overwrite prompt appears only when the file exists; any answer but Yes cancels.
            if (File.Exists(path) && m_msg.MessageShowDefault2(this, Path.GetFileName(path) + " は既に存在します。\r\n上書きしますか？",
                TitleText, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            // Built in both modes because, when no database backup is made, this existing file is
            // the source handed to EncryptFile.
            string autofile = m_data.PC.BackUpPath + "\\MD8SecurityEth.bak";
            long size;
            if (m_isAutoManual)
            {
                float db = 0;
                // DBSizeThread reports the size in MB, which is turned into bytes; for example,
                // 12.5 becomes 13,107,200, and the cast drops any fraction of a byte.
                m_dbthread.DBSizeThread(ref db);
                size = (long)(db * 1024 * 1024);
                // The size is passed to the main form's system-drive check together with a message
                // prefix; a false result aborts before anything is written.
                if (!p_MenuForm.SystemDriveDBSizeCheckMessage(this, true, TitleText + "ができません。\r\n\r\n", size))
                {
                    return;
                }
            }
            else
            {
                if (!File.Exists(autofile))
                {
                    m_msg.MessageShowDefault1(this, "自動システムバックアップ出力ファイルが存在しません。", TitleText, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // In the automatic-file mode, the size needed is the length of the existing
                // automatic backup file.
                size = new FileInfo(autofile).Length;
            }
            // The same size serves as the estimate for the encrypted output, and a failed
            // free-space check reports it formatted in 1024-based units.
            if (!p_MenuForm.IsSavePathCheck(path, size))
            {
                m_msg.MessageShowDefault1(this, "保存先の空き容量が足りません。\r\n" + p_MenuForm.GetFormatSizeString(size, 1024, "#,##0.##") + "の空き容量が必要です。",
                    TitleText, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string err = string.Empty;
            // The name is chosen before the try block so that finally can delete it; in the
            // automatic-file mode nothing is written there, and the File.Exists guard skips the
            // delete.
            string temp = Path.Combine(m_data.PC.DEFAULT_SETTINGPATH, DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak");
            // The busy flag and the disabled controls are restored in finally, so an exception in
            // the backup or the encryption still re-enables the form.
            m_isBackUp = true;
            SetEnabled(false);
            try
            {
                string source = autofile;
                if (m_isAutoManual)
                {
                    // Called before the backup is written under DEFAULT_SETTINGPATH.
                    m_data.CreateFolder(m_data.PC);
                    ShowStatus("データベースをバックアップしています", 0);
                    err = m_dbthread.BackUpDataBaseThread(temp, true, false);
                    source = temp;
                    // A call that reports no error but leaves no file is still treated as a
                    // failure, so EncryptFile is never given a missing source.
                    if (err == string.Empty && !File.Exists(source))
                    {
                        err = "データベースのバックアップファイルが作成できませんでした。";
                    }
                }
                // Encryption runs only when every step before it succeeded; the bar goes 0 → 50
                // here and then 50 → 100 inside EncryptFile.
                if (err == string.Empty)
                {
                    ShowStatus("バックアップファイルを作成しています", 50);
                    err = EncryptFile(source, path);
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(TitleText, ex);
                // The exception text becomes the error string, so it goes through the same history
                // and message path as returned errors.
                err = ex.Message;
            }
            finally
            {
                // Runs on every outcome, so the unencrypted database backup does not stay in the
                // settings folder after the encrypted copy is made.
                if (File.Exists(temp))
                {
                    File.Delete(temp);
                }
                m_isBackUp = false;
                SetEnabled(true);
            }

            string content = m_isAutoManual ? "システムバックアップ操作" : "自動システムバックアップファイルの出力";
            // On failure the history entry gets the "失敗" suffix and the error detail, and the
            // method returns before the success path.
            if (err != string.Empty)
            {
                ShowStatus(TitleText + "に失敗しました", 0);
                m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "システムバックアップ",
                    content + "失敗", m_data.User.Comment, "[エラー内容]\r\n" + err);
                m_msg.MessageShowDefault1(this, TitleText + "に失敗しました。\r\n" + err, TitleText, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The bar is forced to Maximum because EncryptFile's last poll may have shown less
            // than 100.
            ShowStatus(TitleText + "を完了しました", progbar.Maximum);
            m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "システムバックアップ",
                content, m_data.User.Comment, "[バックアップファイル]\r\n" + path);
            m_msg.MessageShowDefault1(this, TitleText + "を完了しました。\r\n" + path, TitleText, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// バックアップファイルを暗号化して保存する(進捗は50～100%)
        /// </summary>
        private string EncryptFile(string source, string dest)
        {
            // Clamped to at least 1 so the progress division below cannot divide by zero for an
            // empty source file.
            long length = Math.Max(1, new FileInfo(source).Length);
            m_isEncrypt = true;
            Thread th = new Thread(() =>
            {
                try
                {
                    m_encryptResult = m_common.EncryptFile(source, dest, BACKUPPASS);
                }
                catch (Exception ex)
                {
                    m_debug.DebugLog("バックアップファイルの暗号化", ex);
                    m_encryptResult = false;
                }
                finally
                {
                    m_isEncrypt = false;
                }
            });
            th.IsBackground = true;
            th.Start();
            while (m_isEncrypt)
            {
                // Maps bytes done onto 50–100; for example, a length of 200,000,000 and a Count of
                // 100,000,000 give 50 + 25 = 75, and Min caps the bar at 100 if Count ever exceeds
                // the length.
                progbar.Value = 50 + (int)Math.Min(50, m_common.Count * 50 / length);
                // Stamped with the current time on every pass while the UI thread waits in this
                // loop.
                p_MenuForm.dtUserTimeOut = DateTime.Now;
                // Keeps the window painting and responsive; closing is still refused through
                // m_isBackUp.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Follows the caller's convention: an empty string means success, and any other text
            // is the error shown.
            return m_encryptResult ? string.Empty : "バックアップファイルの作成に失敗しました。";
        }

        private void ShowStatus(string text, int percent)
        {
            // DoEvents lets the label and bar repaint before the caller blocks in the next long
            // call.
            lblStatus.Text = text;
            progbar.Value = percent;
            Application.DoEvents();
        }

        private void SetEnabled(bool enabled)
        {
            // Hiding the ControlBox also removes the title-bar close button while the controls are
            // disabled.
            ControlBox = enabled;
            txtPath.Enabled = enabled;
            btnRef.Enabled = enabled;
            btnStart.Enabled = enabled;
            btnClose.Enabled = enabled;
        }
    }
}
