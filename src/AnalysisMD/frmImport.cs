/*
 * 収録データファイルの結合: reads a recorded-data file written by frmExport (.md8e: a Shift_JIS CSV
 * of 日付, 送信器ID, CH1, 単位1, CH2, 単位2, 収録間隔 encrypted with clsCommonKey and frmExport.PSF)
 * back into the database. The file is decrypted to DEFAULT_SETTINGPATH/temp.csv, where
 * LogDataDb.InsertImportTable (through ThreadDB.LogDataInsertImportThread) reads it and merges the
 * rows into each transmitter's 収録データ table. Afterwards the transmitter table and the main
 * window's lists are brought up to date and an operation history line is written. While it runs
 * the main window's p_IsImport is set.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace AnalysisMD
{
    public partial class frmImport : AnalysisMD.ctl.ChildForm
    {
        private const string TITLE = "収録データファイルの結合";

        /// <summary>収録データファイルの拡張子(frmExportが出力する)</summary>
        private const string EXTENSION = ".md8e";

        /// <summary>
        /// Performs the decryption on the worker thread in DecryptFile. Its Count is read at the
        /// same time from the UI thread to move the progress bar.
        /// </summary>
        private clsCommonKey m_common = new clsCommonKey();
        /// <summary>
        /// Set to true before the worker thread starts and cleared in the worker's finally block,
        /// so the UI polling loop in DecryptFile ends whether decryption succeeds or throws.
        /// </summary>
        private bool m_isDecrypt = false;
        /// <summary>
        /// Written only by the worker thread. It is read after m_isDecrypt turns false, so it holds
        /// that run's outcome.
        /// </summary>
        private bool m_decryptResult = false;
        /// <summary>
        /// True for the whole of btnImport_Click's try block. Closing is refused while it is set,
        /// because DoEvents keeps pumping messages during the import.
        /// </summary>
        private bool m_isImport = false;

        public frmImport()
        {
            InitializeComponent();
        }

        private void frmImport_Load(object sender, EventArgs e)
        {
            // Makes this form the owner for messages that m_msg shows.
            m_msg.p_Ownerform = this;
            lblStatus.Text = string.Empty;
        }

        private void frmImport_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_isImport)
            {
                e.Cancel = true;
            }
            else
            {
                // Mono leaves each message box shown over this form among its owned forms, undisposed;
                // finalized later (the main window keeps this form), one lays this form out again, and
                // txtPath's height then reads its already finalized font
                foreach (Form owned in OwnedForms)
                {
                    owned.Dispose();
                }
            }
        }

        /// <summary>
        /// 参照ボタン
        /// </summary>
        private void btnRef_Click(object sender, EventArgs e)
        {
            clsFileDialog fd = new clsFileDialog();
            fd.p_Title = "結合する収録データファイルを選択して下さい。";
            fd.p_Filter = "収録データファイル(*" + EXTENSION + ")|*" + EXTENSION;
            // Starts at the desktop when no file is chosen yet; otherwise it opens in the chosen
            // file's folder.
            fd.p_InitialDirectory = txtPath.Text == string.Empty
                ? Environment.GetFolderPath(Environment.SpecialFolder.Desktop)
                : Path.GetDirectoryName(txtPath.Text);
            string path = fd.fnc_strOpenFile(this);
            // An empty string from the dialog means nothing was picked, so the previous path
            // stays.
            if (path != string.Empty)
            {
                txtPath.Text = path;
            }
        }

        /// <summary>
        /// 結合ボタン
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            string path = txtPath.Text.Trim();
            if (path == string.Empty || !File.Exists(path))
            {
                m_msg.MessageShowDefault1(this, "収録データファイルを選択して下さい。", TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // When the disk check fails, it has already told the user, so the handler just
            // returns.
            if (!p_MenuForm.HardDiskCheckMessage(this, true, "収録データファイルの結合ができません。\r\n\r\n"))
            {
                return;
            }

            // The decrypted CSV goes to a fixed name under DEFAULT_SETTINGPATH.
            // LogDataInsertImportThread is given that same folder to read it from.
            string csvfilepath = m_data.PC.DEFAULT_SETTINGPATH + "/" + frmExport.CSVFILE_NAME;
            string err = string.Empty;
            int count = 0;

            // Both flags are set before any work starts. The finally block clears them again, even
            // when the import throws.
            m_isImport = true;
            p_MenuForm.p_IsImport = true;
            SetEnabled(false);
            try
            {
                m_data.CreateFolder(m_data.PC);
                // Removes any temp.csv left from an earlier run, so only this file's rows are
                // merged.
                if (File.Exists(csvfilepath))
                {
                    File.Delete(csvfilepath);
                }

                ShowStatus("収録データファイルを読み込んでいます 1/2", 0);
                if (!DecryptFile(path, csvfilepath))
                {
                    err = "収録データファイルを読み込めません。";
                }
                else
                {
                    ShowStatus("収録データを結合しています 2/2", 50);
                    m_dbthread.DBTimeOut = m_data.PC.DBTimeOut;
                    // count is the number of rows merged. Only when it is above zero are the
                    // transmitter table and the main window's lists refreshed.
                    count = m_dbthread.LogDataInsertImportThread(m_data.PC.DEFAULT_SETTINGPATH, m_data.PC);
                    if (count > 0)
                    {
                        m_dbthread.UpdateAllTransmitterNumUnitThread(m_data.PC);
                        p_MenuForm.UpdateTerminalsData(m_data.Transmitter);
                        p_MenuForm.UpdateCSV(true);
                        p_MenuForm.UpdateDataRead(true);
                    }
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(TITLE, ex);
                err = ex.Message;
            }
            finally
            {
                // The plain-text CSV is deleted whatever the outcome, so no decrypted copy stays
                // on disk.
                if (File.Exists(csvfilepath))
                {
                    File.Delete(csvfilepath);
                }
                p_MenuForm.p_IsImport = false;
                m_isImport = false;
                SetEnabled(true);
            }

            // Errors are checked before count, because a failed run also leaves count at 0.
            if (err != string.Empty)
            {
                ShowStatus("結合できませんでした", 0);
                m_msg.MessageShowDefault1(this, err, TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (count <= 0)
            {
                ShowStatus("結合できる収録データがありませんでした", 0);
                m_msg.MessageShowDefault1(this, "結合できる収録データがありませんでした。", TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Uses progbar.Maximum rather than 100, so the bar fills even if its range changes.
            ShowStatus("収録データファイルの結合を完了しました", progbar.Maximum);
            m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "収録データファイル結合", TITLE,
                m_data.User.Comment, "[結合したファイルパス]\r\n" + path + "\r\n[結合したデータ数]\r\n" + count.ToString());
            m_msg.MessageShowDefault1(this, "収録データファイルの結合を完了しました。\r\n結合したデータ数：" + count.ToString("N0"),
                TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 収録データファイルを復号する(進捗は0～50%)
        /// </summary>
        private bool DecryptFile(string source, string dest)
        {
            // Math.Max keeps the divisor at least 1 for an empty file. For example, a 2000-byte
            // file with Count 1000 gives 1000*50/2000 = 25%.
            long length = Math.Max(1, new FileInfo(source).Length);
            m_isDecrypt = true;
            // Decryption runs on a background thread, so the UI thread is free to update progress.
            // IsBackground stops it from keeping the process alive.
            Thread th = new Thread(() =>
            {
                try
                {
                    m_decryptResult = m_common.DecryptFile(source, dest, frmExport.PSF);
                }
                catch (Exception ex)
                {
                    m_debug.DebugLog("収録データファイルの復号", ex);
                    m_decryptResult = false;
                }
                finally
                {
                    m_isDecrypt = false;
                }
            });
            th.IsBackground = true;
            th.Start();
            // The UI thread polls every 10 ms. Each pass it updates the bar, stamps dtUserTimeOut
            // with the current time and pumps messages until the worker clears m_isDecrypt.
            while (m_isDecrypt)
            {
                // Math.Min caps the bar at 50, leaving 50–100 for the merge step.
                progbar.Value = (int)Math.Min(50, m_common.Count * 50 / length);
                p_MenuForm.dtUserTimeOut = DateTime.Now;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return m_decryptResult;
        }

        /// <summary>
        /// percent must lie within the bar's Minimum..Maximum, or setting Value throws. DoEvents
        /// repaints the label before the next long step starts.
        /// </summary>
        private void ShowStatus(string text, int percent)
        {
            lblStatus.Text = text;
            progbar.Value = percent;
            Application.DoEvents();
        }

        private void SetEnabled(bool enabled)
        {
            // Hiding the ControlBox removes the title-bar close button during the import; the
            // FormClosing check also blocks other close requests.
            ControlBox = enabled;
            txtPath.Enabled = enabled;
            btnRef.Enabled = enabled;
            btnImport.Enabled = enabled;
            btnClose.Enabled = enabled;
        }
    }
}
