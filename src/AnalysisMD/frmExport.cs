/*
 * Splits stored recording data into encrypted files, one or more per selected transmitter, and can
 * delete the exported records from the database afterwards. The form lists transmitters from
 * m_data.PC.TbTrn and sets a start time from the newest record. The export click handler drives
 * every step on the UI thread and runs each heavy step on a worker thread: read records into
 * m_tblog, write them to a temporary Shift_JIS CSV, then encrypt that CSV into a .md8e file. Each
 * worker clears a shared bool flag when it ends, and the UI thread polls that flag with
 * Application.DoEvents, so progress updates and Cancel clicks still reach the form. Data and flags
 * pass between threads only through instance fields, so a flag must be set before its thread
 * starts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// 収録データファイルの分割のフォームクラス
    /// </summary>
    public class frmExport : AnalysisMD.ctl.ChildForm
    {
        /// <summary>
        /// Passed as the third argument of m_common.EncryptFile for every .md8e file written.
        /// </summary>
        public const string PSF = "YOUR_FILE_PASSWORD";
        /// <summary>
        /// Name of the temporary CSV in m_data.PC.DEFAULT_SETTINGPATH. The export handler deletes
        /// this file before the run, after each encryption and in its finally block.
        /// </summary>
        public const string CSVFILE_NAME = "temp.csv";

        /// <summary>
        /// Set by btnClose_Click while an export runs. The export handler checks it between phases,
        /// LogDataExport checks it after each row, and the encryption wait loop passes it on to
        /// m_common.Cancel.
        /// </summary>
        private bool m_isCancel = false;

        /// <summary>
        /// True while LogDataRead or LogDataPeriodRead runs; the worker clears it once m_tblog is
        /// assigned, which ends the UI wait loop.
        /// </summary>
        private bool m_isLogDataRead = false;
        /// <summary>
        /// True while LogDataExport writes the CSV; cleared in that method's finally block, so it
        /// also drops on an error or a cancel.
        /// </summary>
        private bool m_isLogDataExport = false;
        /// <summary>
        /// Set by LogDataExport when writing throws; the export handler then stops with the Stop
        /// status.
        /// </summary>
        private bool m_isExportError = false;
        /// <summary>
        /// Set by EncryptFile when m_common.EncryptFile returns false or throws.
        /// </summary>
        private bool m_isEncryptError = false;
        /// <summary>
        /// Percent of rows written by LogDataExport, 0 to 100. The UI loop adds 100 to it because
        /// the bar runs to 200 during the read and write phases.
        /// </summary>
        private int m_percent;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox gpPeriod;
        private ExLabel lblStatus;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rdoNotDelete;
        private System.Windows.Forms.RadioButton rdoDelete;
        private System.Windows.Forms.ToolStripMenuItem グループ表示設定ToolStripMenuItem;
        private ExDataGridView dgvTransmitterItiran;
        private AnalysisMD.uc.ucTime ucStartTime;
        private System.Windows.Forms.DateTimePicker dtStart;
        private System.Windows.Forms.MenuStrip menuStrip2;
        private System.Windows.Forms.ToolStripMenuItem グループ表示設定ToolStripMenuItem1;
        private System.Windows.Forms.ProgressBar progbar;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn col送信器名;
        private System.Windows.Forms.DataGridViewTextBoxColumn col送信器ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col最新データ時刻;
        private System.Windows.Forms.DataGridViewTextBoxColumn col最古データ時刻;
        private System.Windows.Forms.DataGridViewTextBoxColumn col総データ数;
        private System.Windows.Forms.DataGridViewTextBoxColumn colグループ;
        private System.Windows.Forms.DataGridViewTextBoxColumn col登録;
        private System.Windows.Forms.DataGridViewTextBoxColumn col受信器ID;

        public LogDataDb p_Log
        {
            get { return m_log; }
            set { m_log = value; }
        }
        /// <summary>
        /// Backing field of p_Log. The read workers use their own LogDataDb instances, not this
        /// one.
        /// </summary>
        private LogDataDb m_log = new LogDataDb();
        /// <summary>
        /// Records loaded by the read worker for the current chunk, then handed to LogDataExport as
        /// its table argument.
        /// </summary>
        private DataTable m_tblog = new DataTable();
        /// <summary>
        /// Encryption-running flag: set true before EncryptFile starts and always cleared in its
        /// finally block, which ends the UI wait loop.
        /// </summary>
        private bool m_IsDecrypt = true;

        /// <summary>
        /// Transmitter summary table taken from m_data.PC.TbTrn by InitForm. Used for the grid rows
        /// and the default start time.
        /// </summary>
        DataTable m_tb = new DataTable();

        /// <summary>
        /// Date of the last row written by LogDataExport. The next chunk of the same transmitter
        /// starts its period read from this value. It is reset for each transmitter.
        /// </summary>
        private DateTime m_startdt = new DateTime();

        /// <summary>
        /// Shared with EncryptFile: the UI loop reads its Count (bytes processed) for progress and
        /// sets its Cancel flag.
        /// </summary>
        clsCommonKey m_common = new clsCommonKey();
        /// <summary>収録データ ステータス</summary>
        private enum enExportStatus
        {
            No,         //入力無
            Export1,    //収録データ取得中
            Export2,    //収録データファイル出力中
            Export3,    //作業中ファイル暗号化中
            Completion, //データ分割完了
            Without,    //収録データ無
            Stop,       //ファイル分割中止
            Cancel,     //ファイル分割キャンセル
        }

        public frmExport()
        {
            InitializeComponent();
        }

        #region　TransmitterSelectInfo

        /// <summary>
        /// フォームロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmExport_Load(object sender, EventArgs e)
        {
            // Fills the grid first, because the default start time below is read from the table
            // that InitForm loads.
            m_msg.p_Ownerform = this;

            // データ一覧表示
            InitForm();

            #region 分割開始日時を初期値設定 に新ロジック
            {
                // Sorts every transmitter row by newest record time, descending, so the first row
                // holds the latest time across all transmitters.
                DataRow[] accdr = m_tb.Select(string.Empty, "最新日付 DESC");
                if(accdr.Length > 0)
                {
                    // If even the top row has no date, the picker and time combos keep their
                    // defaults.
                    if(accdr[0]["最新日付"] == DBNull.Value)
                    {
                        return;
                    }

                    DateTime accdt = new DateTime();
                    accdt = DateTime.Parse(accdr[0]["最新日付"].ToString());
                    // Rounds up to the next whole minute, because the start time keeps only hour
                    // and minute. For example 10:15:30 becomes 10:16:30 and shows as 10:16, so the
                    // already-stored 10:15:30 record is not inside the new split.
                    if(accdt.Second > 0)
                    {
                        accdt = accdt.AddMinutes(1);
                    }

                    this.dtStart.Value = accdt;
                    this.ucStartTime.cmbHour.Text = accdt.Hour.ToString("00");
                    this.ucStartTime.cmbMin.Text = accdt.Minute.ToString("00");
                }
            }
            #endregion
        }
        #endregion

        #region ButtonEvent
        /// <summary>
        /// [分割]ボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            clsCommonKey cmnkey = new clsCommonKey();

            clsFolderDialog cfd = new clsFolderDialog();
            System.IO.FileInfo fi;
            string csvfilepath = string.Empty;
            string transmitterid = string.Empty;
            
           try
            {
                // Locks the form during the run. The finally block at the end of this method
                // restores every control and p_IsExport on all exit paths, including the early
                // returns.
                this.ControlBox = false;
                this.btnExport.Enabled = false;
                this.gpPeriod.Enabled = false;
                this.groupBox2.Enabled = false;
                this.dgvTransmitterItiran.Enabled = false;
                this.p_MenuForm.p_IsExport = true;
                this.m_isCancel = false;

                // Rebuilds the start time from the picker's date plus the hour and minute combos,
                // with seconds forced to 00. For example, the date with "09" and "05" gives
                // 09:05:00 on that day.
                DateTime accStartDt = DateTime.Parse(dtStart.Value.Date.ToString("yyyy/MM/dd ") + this.ucStartTime.cmbHour.Text + ":" + this.ucStartTime.cmbMin.Text + ":00");

                List<ExTreeNode> accList = new List<ExTreeNode>();
                for(int i = 0; i < this.dgvTransmitterItiran.RowCount; i++)
                {
                    // Takes only rows that are checked and visible; rows hidden by the group
                    // display setting are skipped even when checked.
                    if(Convert.ToBoolean(dgvTransmitterItiran.Rows[i].Cells[0].Value) && dgvTransmitterItiran.Rows[i].Visible)
                    {
                        ExTreeNode accNode = new ExTreeNode();
                        // The ID column holds the hex text written by TransmitterInfoSetting, so
                        // it is parsed back with base 16; for example "1A" gives 26.
                        accNode.Transmitter.ID = Convert.ToInt32(dgvTransmitterItiran.Rows[i].Cells[2].Value.ToString(), 16);
                        accNode.Transmitter.Name = dgvTransmitterItiran.Rows[i].Cells[1].Value.ToString();
                        accList.Add(accNode);
                    }
                }

                if(accList.Count == 0)
                {
                    this.m_msg.MessageShowDefault1(this, "送信器が選択されていません。", "収録データファイルの分割", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // A false result from the menu form's disk check stops the split. The text passed
                // in is the first part of its message.
                if(!this.p_MenuForm.HardDiskCheckMessage(this, true, "収録データファイルの分割ができません。" + Environment.NewLine + Environment.NewLine))
                {
                    return;
                }

                this.m_data.CreateFolder(this.m_data.PC);

                string savefolderpath = string.Empty;
                cfd.p_Title = "エクスポート先のフォルダを選択して下さい。";
                cfd.p_SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                // An empty path means the folder dialog was cancelled.
                savefolderpath = cfd.fnc_OpenFolder();
                if(savefolderpath == string.Empty)
                {
                    return;
                }

                // A false result from the menu form's check on the chosen folder is reported as
                // too little free space.
                bool resi = this.p_MenuForm.IsSavePathCheck(savefolderpath);
                string reti;
                if(!resi)
                {
                    reti = "保存先の空き容量が足りません。" + Environment.NewLine + Environment.NewLine;
                    this.m_msg.MessageShowDefault1(this, reti, "収録データファイル分割", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // This caption is what btnClose_Click tests: while it reads キャンセル, a click sets
                // m_isCancel instead of closing the form.
                this.btnClose.Text = "キャンセル";

                csvfilepath = m_data.PC.DEFAULT_SETTINGPATH + "/"  + CSVFILE_NAME ;

                // Clears any temporary CSV left from an earlier run before the first transmitter
                // is processed.
                if(File.Exists(csvfilepath))
                {
                    fi = new System.IO.FileInfo(csvfilepath);
                    fi.Delete();
                }

                // Handles one transmitter at a time. A timeout, error or cancel returns from the
                // whole method, so later transmitters are then not processed.
                for(int transmitternum = 0; transmitternum < accList.Count; transmitternum++)
                {
                    int savenum = 0;
                    int dbaccdatanum = 0;

                    this.progbar.Value = 0;
                    this.ExportStatus(enExportStatus.Export1, accList[transmitternum].Transmitter.ID, string.Empty);

                    transmitterid = "送信器ID：" + accList[transmitternum].Transmitter.ID.ToString("X").PadRight(8) + "　送信器名称：" + accList[transmitternum].Transmitter.Name;

                    // Gets the record count from the start time onward. A negative result means
                    // the count query timed out.
                    dbaccdatanum = this.m_dbthread.LogDataExportNumCheckThread(accStartDt, accList[transmitternum].Transmitter, ref dbaccdatanum);
                    if(dbaccdatanum < 0)//収録データ数取得のタイムアウト判定
                    {
                        this.m_msg.MessageShowDefault1(this, "分割データの取得がタイムアウトしました。" + Environment.NewLine + "分割開始日時を変更して下さい。", "収録データファイル分割", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.ExportStatus(enExportStatus.Cancel);
                        CancelOpHistory(string.Empty, transmitterid);
                        return;
                    }

                    // Splits large data sets into chunks of about a million records. For 2,500,001
                    // records: 2,500,001 / 1,000,000 = 2.500001, rounded up to 3 chunks; up to
                    // 1,000,000 records stay one chunk.
                    int savecount = 1;
                    if(dbaccdatanum > 1000000)
                    {
                        clsCulc clc = new clsCulc();
                        savecount = Convert.ToInt32(clc.ToRoundUp(dbaccdatanum/1000000.0, 0));
                    }

                    this.m_startdt = new DateTime();
                    // markerflg records whether any file was written for this transmitter.
                    // markerpath collects the written file paths for the operation history.
                    bool markerflg = false;
                    string markerpath = string.Empty;
                    // Each chunk passes three phases: read (bar 0 to 100), CSV write (bar 100 to
                    // 200), then encryption, which scales the bar to the CSV size in KB.
                    for(int savenum2 = 0; savenum2 < savecount; savenum2++)
                    {
                        this.progbar.Maximum = 200;
                        this.progbar.Value = 0;

                        //分割中止なら出る
                        if(m_isCancel)
                        {
                            this.ExportStatus(enExportStatus.Cancel);
                            CancelOpHistory(markerpath, transmitterid);
                            return;
                        }

                        // With several chunks the status shows the chunk as " n-total ", for
                        // example " 2-3 ".
                        if(savecount > 1)
                        {
                            string num2 = " " + (savenum2 + 1).ToString() + "-" + savecount.ToString() + " ";
                            ExportStatus(enExportStatus.Export1, accList[transmitternum].Transmitter.ID, num2);
                        }
                        else
                        {
                            ExportStatus(enExportStatus.Export1, accList[transmitternum].Transmitter.ID, string.Empty);
                        }

                        object[] acc;
                        Thread t1;
                        // The first chunk reads from the user's start time. Later chunks read from
                        // m_startdt, the last date written by the previous chunk, and also pass
                        // accStartDt.
                        if(savenum2 == 0)
                        {
                            acc = new object[3];
                            t1 = new Thread(new ParameterizedThreadStart(LogDataRead));

                            acc[0] = this.m_data.PC.DEFAULT_SETTINGPATH;
                            acc[1] = accStartDt;
                            acc[2] = accList[transmitternum];
                        }
                        else
                        {
                            acc = new object[4];
                            t1 = new Thread(new ParameterizedThreadStart(LogDataPeriodRead));

                            acc[0] = this.m_data.PC.DEFAULT_SETTINGPATH;
                            acc[1] = this.m_startdt;
                            acc[2] = accStartDt;
                            acc[3] = accList[transmitternum];
                        }

                        // The flag is raised before Start so that the wait loop cannot see a stale
                        // false and skip the wait.
                        this.m_isLogDataRead = true;
                        t1.Start(acc);
                        // Pumps messages while the worker runs, so a Cancel click is handled, and
                        // keeps p_MenuForm.dtUserTimeOut at the current time. The sleep keeps the
                        // loop from spinning at full speed.
                        while(m_isLogDataRead)
                        {
                            Application.DoEvents();
                            this.p_MenuForm.dtUserTimeOut = DateTime.Now;
                            Thread.Sleep(10);
                        }

                        //分割中止なら出る
                        if(m_isCancel)
                        {
                            this.ExportStatus(enExportStatus.Cancel);
                            CancelOpHistory(markerpath, transmitterid);
                            return;
                        }

                        this.progbar.Value = 100;

                        /////////////////////////////////////////////////////////////////////////////////////////

                        if(savecount > 1)
                        {
                            string savemsg = " " + (savenum2 + 1).ToString() + "-" + savecount.ToString() + " ";
                            ExportStatus(enExportStatus.Export2, accList[transmitternum].Transmitter.ID, savemsg);
                        }
                        else
                        {
                            ExportStatus(enExportStatus.Export2, accList[transmitternum].Transmitter.ID, string.Empty);
                        }
                        // Writes m_tblog, filled by the read worker, to the temporary CSV.
                        Thread t2 = new Thread(new ParameterizedThreadStart(LogDataExport));

                        acc = new object[3];
                        acc[0] = csvfilepath;
                        acc[1] = m_tblog;
                        acc[2] = accList[transmitternum];

                        // Error flag and percent are reset before each chunk, so a value from the
                        // previous chunk cannot end or advance this one.
                        this.m_isLogDataExport = true;
                        this.m_isExportError = false;
                        this.m_percent = 0;
                        t2.Start(acc);
                        while(m_isLogDataExport)
                        {
                            this.p_MenuForm.dtUserTimeOut = DateTime.Now;
                            Thread.Sleep(10);
                            // The guard keeps the bar value within Maximum (200), so setting it
                            // cannot throw.
                            if((100 + this.m_percent) <= this.progbar.Maximum)
                                this.progbar.Value = 100 + this.m_percent;
                            Application.DoEvents();
                        }

                        if(m_isExportError)
                        {
                            this.ExportStatus(enExportStatus.Stop);
                            CancelOpHistory(markerpath, transmitterid);
                            return;
                        }

                        //分割中止なら出る
                        if(m_isCancel)
                        {
                            this.ExportStatus(enExportStatus.Cancel);
                            CancelOpHistory(markerpath, transmitterid);
                            return;
                        }

                        // After an error or cancel check passes, the write phase is shown as
                        // complete.
                        this.progbar.Value = this.progbar.Maximum;
                        Application.DoEvents();

                        ///////////////////////////////////////////////////////////////////////////////////////////

                        if(savecount > 1)
                        {
                            string savemsg = " " + (savenum2 + 1).ToString() + "-" + savecount.ToString() + " ";
                            ExportStatus(enExportStatus.Export3, accList[transmitternum].Transmitter.ID, savemsg);
                        }
                        else
                        {
                            ExportStatus(enExportStatus.Export3, accList[transmitternum].Transmitter.ID, string.Empty);
                        }

                        StreamReader sr = new StreamReader(csvfilepath, Encoding.GetEncoding("Shift_JIS"));

                        string res = string.Empty;
                        string res2 = string.Empty;
                        int cnt = 0;
                        try
                        {
                            while(sr.Peek() >= 0)
                            {
                                string temp = sr.ReadLine();
                                if(cnt == 1)
                                {
                                    res = temp + Environment.NewLine;
                                }
                                else if(cnt > 0)
                                {
                                    res2 = temp + Environment.NewLine;
                                }

                                cnt++;
                            }
                        }
                        catch(Exception ex)
                        {
                            // A read failure stops the run here. The outer finally still deletes
                            // the CSV and unlocks the form, but no history entry is written.
                            this.m_msg.MessageShowDefault1(this, ex.Message, "収録データの分割", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.ExportStatus(enExportStatus.Stop);
                            return;
                        }
                        finally
                        {
                            sr.Close();
                        }

                        // An empty CSV or a header-only CSV leaves res empty and is shown as no
                        // data (Without).
                        if(res != string.Empty)
                        {
                            string[] savestr = res.Split(',');

                            DateTime savedt = new DateTime();
                            DateTime savedt2 = new DateTime();

                            if(DateTime.TryParse(savestr[0], out savedt))
                            {
                                savestr = res2.Split(',');
                                // With a single record, res2 stays empty, so the end time equals
                                // the start time.
                                if(res2 == string.Empty || !DateTime.TryParse(savestr[0], out savedt2))
                                {
                                    savedt2 = savedt;
                                }

                                string kakutyousi = ".md8e";
                                // File name is <hex ID>_<first record yyyyMMddHHmm>～<last record
                                // yyyyMMddHHmm> in the chosen folder.
                                string savefilepath = savefolderpath + "\\" + accList[transmitternum].Transmitter.ID.ToString("X") + "_" + savedt.ToString("yyyyMMddHHmm") + "～" + savedt2.ToString("yyyyMMddHHmm");
             
                                savenum = 0;
                                string basefilepath = savefilepath;
                                // Avoids overwriting: it tries the base name and then _1 to _99.
                                // If all of those exist, the loop ends holding the _100 name,
                                // which is not checked.
                                for(int i = 0; i < 100; i++)
                                {
                                    if(!File.Exists(savefilepath + kakutyousi))
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        savenum++;
                                        savefilepath = basefilepath + "_" + savenum.ToString();
                                    }
                                }

                                // CSV size in KB sets the encryption bar range. If FileInfo fails,
                                // rf stays 0.
                                int rf = 0;
                                try
                                {
                                    fi = new System.IO.FileInfo(csvfilepath);
                                    rf = Convert.ToInt32(fi.Length / 1024);
                                }
                                catch(Exception)
                                {
                                }
                                this.progbar.Maximum = rf;
                                this.progbar.Value = 0;

                                Thread th = new Thread(new ParameterizedThreadStart(EncryptFile));

                                acc = new object[2];
                                acc[0] = csvfilepath;
                                acc[1] = savefilepath + kakutyousi;

                                // Both flags are set before the worker starts. EncryptFile clears
                                // m_IsDecrypt when it finishes, whatever the outcome.
                                m_IsDecrypt = true;
                                m_isEncryptError = false;
                                th.Start(acc);
                                while(m_IsDecrypt)
                                {
                                    Application.DoEvents();
                                    this.p_MenuForm.dtUserTimeOut = DateTime.Now;
                                    Thread.Sleep(10);
           
                                    // m_common.Count, read as bytes processed, is turned into KB
                                    // so it matches the Maximum set from the file length.
                                    int si = Convert.ToInt32(m_common.Count / 1024);
                                    if(si <= this.progbar.Maximum)
                                        this.progbar.Value = si;

                                    // Cancel is only forwarded to m_common here. The loop still
                                    // waits for EncryptFile to return before the cancel check
                                    // below runs.
                                    if(m_isCancel)
                                        m_common.Cancel = true;
                                }

                                //分割中止なら出る
                                if(m_isCancel)
                                {
                                    this.ExportStatus(enExportStatus.Cancel);
                                    CancelOpHistory(markerpath, transmitterid);
                                    return;
                                }

                                if(m_isEncryptError)
                                {
                                    this.ExportStatus(enExportStatus.Stop);
                                    CancelOpHistory(markerpath, transmitterid);
                                    return;
                                }

                                this.progbar.Value = this.progbar.Maximum;
                                Application.DoEvents();

                                // The encrypted copy now holds the data, so the temporary CSV is
                                // removed before the next chunk writes it again.
                                fi = new System.IO.FileInfo(csvfilepath);
                                fi.Delete();
            
                                // Deletes exported records only when 削除する is selected. The final
                                // chunk passes the user's start time. Earlier chunks pass savedt2,
                                // the last record time of that chunk.
                                if(rdoDelete.Checked)
                                {
                                    this.m_dbthread.DBTimeOut = this.m_data.PC.DBTimeOut;
                                    if(savenum2 == (savecount - 1))
                                    {
                                        this.m_dbthread.LogDataDeleteThread(accStartDt, accList[transmitternum].Transmitter, this.m_data.PC);
                                    }
                                    else
                                    {
                                        this.m_dbthread.LogDataDeleteThread(savedt2, accList[transmitternum].Transmitter, this.m_data.PC);
                                    }

                                    // After a deletion, the menu form's transmitter, CSV and read
                                    // data are refreshed and the database is checked, so later
                                    // chunks and InitForm see the new counts.
                                    this.p_MenuForm.UpdateTerminalsData(this.m_data.Transmitter);
                                    this.p_MenuForm.UpdateCSV(true);
                                    this.p_MenuForm.UpdateDataRead(true);
                                    this.p_MenuForm.SQLDBCheck(this, false);
                                }

                                this.ExportStatus(enExportStatus.Completion);
                                // Paths build up with a leading CRLF each, and CancelOpHistory
                                // receives them if a later step stops the run.
                                markerpath = markerpath + "\r\n" + savefilepath + kakutyousi;
                                markerflg = true;
                            }
                            else
                            {
                                this.ExportStatus(enExportStatus.Without);
                            }
                        }
                        else
                        {
                            this.ExportStatus(enExportStatus.Without);
                        }

                        // Reloads the grid after every chunk so the counts and dates reflect any
                        // deletion; checkbox states are restored by row index.
                        this.InitForm();
                    }
                    //マーカー追加
                    if(markerflg)
                    {
                        using(LogDataDb accdb = new LogDataDb())
                        {
                            string strhistory = string.Empty;
                            string strhistory2 = string.Empty;

                            if(this.rdoDelete.Checked)
                            {
                                strhistory = "収録データファイルの分割";
                                strhistory2 = "分割";
                            }
                            else
                            {
                                strhistory = "収録データファイルの複製";
                                strhistory2 = "複製";

                            }
                            m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "収録データファイル分割", strhistory, m_data.User.Comment, "[出力したファイルパス]" + markerpath + "\r\n[" + strhistory2 + "した送信器]\r\n" + transmitterid);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Any unexpected exception ends the whole run with the Stop status; the finally
                // block below still cleans up.
                this.m_msg.MessageShowDefault1(this, ex.Message, "収録データの分割", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.ExportStatus(enExportStatus.Stop);
            }
            finally
            {
                // Runs on every exit, including the early returns, so the temporary CSV never
                // outlives the run and the form is always unlocked.
                if(File.Exists(csvfilepath))
                {
                    fi = new System.IO.FileInfo(csvfilepath);
                    fi.Delete();
                }
                this.p_MenuForm.p_IsExport = false;
                this.ControlBox = true;
                this.btnExport.Enabled = true;
                this.gpPeriod.Enabled = true;
                this.groupBox2.Enabled = true;
                this.dgvTransmitterItiran.Enabled = true;
                this.btnClose.Text = "閉じる";
                this.btnClose.Enabled = true;
            }
        }
#endregion

        /// <summary>
        /// Wired to FormClosed in InitializeComponent; it does nothing.
        /// </summary>
        private void frmImportExport_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// A click on the newest-time cell copies that time into the start date and time, with the
        /// same round-up to the next minute as the load handler.
        /// </summary>
        private void dgvTransmitterItiran_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if(e.ColumnIndex == col最新データ時刻.Index && e.RowIndex >= 0)
            {
                object res = dgvTransmitterItiran.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                // Rows with no newest record hold an empty string, so clicking them does nothing.
                if(res != null && res.ToString() != string.Empty)
                {
                    DateTime tt = Convert.ToDateTime(res);
                    switch(e.ColumnIndex)
                    {
                        // Column index 3 is col最新データ時刻, the only column that passes the check
                        // above.
                        case 3:
                            if(tt.Second > 0)
                            {
                                tt = tt.AddMinutes(1);
                            }

                            this.dtStart.Value = tt;
                            this.ucStartTime.cmbHour.Text = tt.Hour.ToString("00");
                            this.ucStartTime.cmbMin.Text = tt.Minute.ToString("00");
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the group display settings for this screen's name. Only an OK result makes
        /// UpdateVisible reapply the saved group mask.
        /// </summary>
        private void グループ表示設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDisplaySettingGroup f = new frmDisplaySettingGroup();
            f.p_data = m_data;
            f.ScreenType = "収録データファイルの分割";
            DialogResult ret = f.ShowDialog();
            if(ret == System.Windows.Forms.DialogResult.OK)
            {
                UpdateVisible();
            }
        }

        /// <summary>
        /// The same button closes the form or requests cancellation, depending on the caption set
        /// by the export handler.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if(this.btnClose.Text == "閉じる")
            {
                this.Close();
            }
            else
            {
                this.m_isCancel = true;
                // Disabled so that a second click cannot be sent while the workers finish their
                // current step.
                this.btnClose.Enabled = false;
            }
        }

        /// <summary>
        /// Progress callback that may run off the UI thread, so the update goes through Invoke.
        /// Values above Maximum are clamped; for example 250 with a Maximum of 200 shows 200.
        /// </summary>
        private void OnSqlConnectInfoMassage(object sender, System.Data.SqlClient.SqlInfoMessageEventArgs e, int percent)
        {
            if(this.progbar != null)
            {
                // Invokeする
                MethodInvoker invoker = () =>
                {
                    if(percent <= this.progbar.Maximum)
                        this.progbar.Value = percent;
                    else
                        this.progbar.Value = this.progbar.Maximum;
                };
                this.Invoke(invoker);
            }
        }

        /// <summary>
        /// Shows or hides every row whose cell 5 equals group. When showing, the current cell moves
        /// to the check box of each matching row, so the last match ends up current.
        /// </summary>
        private void GroupRowsVisible(bool ongroup, short group)
        {
            for(int i = 0; i < this.dgvTransmitterItiran.RowCount; i++)
            {
                if(Convert.ToInt32(this.dgvTransmitterItiran.Rows[i].Cells[5].Value) == group)
                {
                    if(ongroup == false)
                        this.dgvTransmitterItiran.Rows[i].Visible = false;
                    else
                    {
                        this.dgvTransmitterItiran.Rows[i].Visible = true;
                        this.dgvTransmitterItiran.CurrentCell = this.dgvTransmitterItiran.Rows[i].Cells[0];
                    }
                }
            }
        }

        /// <summary>
        /// Opens the folder dialog at InitDir with an export title and returns the chosen path.
        /// </summary>
        private string FolderSelectDialog(string InitDir)
        {
            clsFolderDialog cfd = new clsFolderDialog();
            cfd.p_Title = "エクスポート先フォルダを選択して下さい。";
            cfd.p_SelectedPath = InitDir;
            return cfd.fnc_OpenFolder();
        }

        /// <summary>
        /// Opens a file dialog filtered to .mdb files at InitDir and returns the chosen file path.
        /// </summary>
        private string FileSelectDialog(string InitDir)
        {
            clsFileDialog cof = new clsFileDialog();
            cof.p_Title = "インポートするファイルを選択して下さい。";
            cof.p_InitialDirectory = InitDir;
            cof.p_Filter = "mdbファイル|*.mdb";
            return cof.fnc_strOpenFile();
        }

        #region 画面表示処理
        /// <summary>
        /// CSV作成一覧作成
        /// </summary>
        private void InitForm()
        {
            // The table is taken from m_data.PC.TbTrn each time, so a refresh after a deletion
            // shows updated counts.
            this.m_tb = m_data.PC.TbTrn;
            // With no transmitters, the period box and the split button are disabled and the grid
            // is emptied; the warning is shown on every such call.
            if(m_tb.Rows.Count == 0)
            {
                this.gpPeriod.Enabled = false;
                this.btnExport.Enabled = false;
                this.dgvTransmitterItiran.Rows.Clear();
                this.m_msg.MessageShowDefault1(this, "分割可能なデータがありません。", "収録データファイル分割", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            
            // Saves the checkbox states by row position before the grid is rebuilt, so checks
            // survive a reload as long as the row order stays the same.
            bool[] chk = new bool[this.dgvTransmitterItiran.Rows.Count];
            if(dgvTransmitterItiran.Rows.Count > 0)
            {
                for(int i = 0; i < this.dgvTransmitterItiran.Rows.Count; i++)
                {
                    bool bl = Convert.ToBoolean(this.dgvTransmitterItiran.Rows[i].Cells[0].Value);
                    chk[i] = bl;
                }
            }
            this.TransmitterInfoSetting(chk);
            dgvTransmitterItiran.Refresh();
        }
        
        /// <summary>
        /// SQLDB登録一覧作成
        /// </summary>
        /// <param name="chk"></param>
        private void TransmitterInfoSetting(bool[] chk)
        {
            // Rebuilds every grid row from m_tb, then sorts the rows and reapplies the saved
            // checks.
            DataRow[] drs = m_tb.Select();
            this.dgvTransmitterItiran.Rows.Clear();
            for(int i = 0; i < drs.Length; i++)
            {
                this.dgvTransmitterItiran.Rows.Add();
                this.dgvTransmitterItiran.Rows[i].Cells["col送信器名"].Value = drs[i]["送信器名称"];
                // The ID is shown in hex; btnExport_Click parses it back with base 16.
                this.dgvTransmitterItiran.Rows[i].Cells["col送信器ID"].Value = Convert.ToInt32(drs[i]["送信器ID"]).ToString("X");
                if(drs[i]["最新日付"] != DBNull.Value)
                {
                    this.dgvTransmitterItiran.Rows[i].Cells["col最新データ時刻"].Value = Convert.ToDateTime(drs[i]["最新日付"]).ToString("yyyy/MM/dd HH:mm:ss");
                }
                else
                {
                    this.dgvTransmitterItiran.Rows[i].Cells["col最新データ時刻"].Value = string.Empty;
                }
                if(drs[i]["最古日付"] != DBNull.Value)
                {
                    this.dgvTransmitterItiran.Rows[i].Cells["col最古データ時刻"].Value = Convert.ToDateTime(drs[i]["最古日付"]).ToString("yyyy/MM/dd HH:mm:ss");
                }
                else
                {
                    this.dgvTransmitterItiran.Rows[i].Cells["col最古データ時刻"].Value = string.Empty;
                }
                this.dgvTransmitterItiran.Rows[i].Cells["col総データ数"].Value = Convert.ToInt32(drs[i]["収録データ数"]).ToString("N0");
                int group = Convert.ToInt32(drs[i]["グループ番号"]);
                // Group numbers are 1-based, so group 1 uses m_data.Group[0] for the row color.
                this.dgvTransmitterItiran.Rows[i].DefaultCellStyle.BackColor = this.m_data.Group[group - 1].GroupColor;
                this.dgvTransmitterItiran.Rows[i].Cells["colグループ"].Value = group;
                this.dgvTransmitterItiran.Rows[i].Cells["col受信器ID"].Value = 0;
                // Transmitters found in m_data.Transmitter get an aqua check cell and a sort key
                // of Length - j. Earlier array entries get larger keys, so after the descending
                // sort they come first in array order; unmatched rows keep 0 and follow.
                for(int j = 0; j < this.m_data.Transmitter.Length; j++)
                {
                    if(this.m_data.Transmitter[j].ID == Convert.ToInt32(drs[i]["送信器ID"].ToString()))
                    {
                        this.dgvTransmitterItiran.Rows[i].Cells[0].Style.BackColor = Color.Aqua;
                        this.dgvTransmitterItiran.Rows[i].Cells["col受信器ID"].Value = this.m_data.Transmitter.Length - j;
                        break;
                    }
                }
            }
            this.dgvTransmitterItiran.Sort(dgvTransmitterItiran.Columns["col受信器ID"], ListSortDirection.Descending);
            for(int i = 0; i < this.dgvTransmitterItiran.Rows.Count; i++)
            {
                // The saved states are applied by position after sorting, to rows in their new
                // order.
                if(chk.Length > 0)
                {
                    this.dgvTransmitterItiran.Rows[i].Cells[0].Value = chk[i];
                    this.dgvTransmitterItiran.Rows[i].Cells[0].Selected = true;
                }
            }

            // Hides rows whose group is switched off and clears the current cell, so no row is
            // shown as selected.
            UpdateVisible();
            dgvTransmitterItiran.CurrentCell = null;
        }

        /// <summary>
        /// CSV作成邏ステータス表示
        /// </summary>
        /// <param name="index"></param>
        private void ExportStatus(enExportStatus index)
        {
            // The ID is passed as 0 because the final statuses do not show an ID.
            ExportStatus(index,0, string.Empty);
        }

        /// <summary>
        /// CSV作成邏ステータス表示
        /// </summary>
        /// <param name="index"></param>
        private void ExportStatus(enExportStatus index, int id,string strtext)
        {
            // The three Export phases set ProgressText and start the label's progress display at
            // 500. The final statuses set plain Text and stop it.
            switch(index)
            {
                //収録データ取得中
                case enExportStatus.Export1:
                    this.lblStatus.ProgressText = "送信器ID 0x" + id.ToString("X") + strtext + "ファイル分割中 1/3";
                    this.lblStatus.TextAlign = ContentAlignment.MiddleLeft;
                    this.lblStatus.BackColor = System.Drawing.Color.Orange;
                    this.lblStatus.StartWatch(500);
                    break;
                //収録データファイル出力中
                case enExportStatus.Export2:
                    this.lblStatus.ProgressText = "送信器ID 0x" + id.ToString("X") + strtext + "ファイル分割中 2/3";
                    this.lblStatus.TextAlign = ContentAlignment.MiddleLeft;
                    this.lblStatus.BackColor = System.Drawing.Color.Orange;
                    this.lblStatus.StartWatch(500);
                    break;
                case enExportStatus.Export3:
                    this.lblStatus.ProgressText = "送信器ID 0x" + id.ToString("X") + strtext + "ファイル分割中 3/3";
                    this.lblStatus.TextAlign = ContentAlignment.MiddleLeft;
                    this.lblStatus.BackColor = System.Drawing.Color.Orange;
                    this.lblStatus.StartWatch(500);
                    break;
                //分割完了
                case enExportStatus.Completion:
                    this.lblStatus.Text = "ファイル分割を完了しました";
                    this.lblStatus.BackColor = System.Drawing.Color.DodgerBlue;
                    this.lblStatus.StopWatch();
                    break;
                //データ無し
                case enExportStatus.Without:
                    this.lblStatus.Text = "収録データがありませんでした";
                    this.lblStatus.BackColor = System.Drawing.Color.Yellow;
                    this.lblStatus.StopWatch();
                    break;
                //分割停止
                case enExportStatus.Stop:
                    this.lblStatus.Text = "ファイル分割中止";
                    this.lblStatus.BackColor = System.Drawing.Color.Yellow;
                    this.lblStatus.StopWatch();
                    break;
                case enExportStatus.Cancel:
                    this.lblStatus.Text = "ファイル分割キャンセル";
                    this.lblStatus.BackColor = System.Drawing.Color.Yellow;
                    this.lblStatus.StopWatch();
                    break;
                default:
                    this.lblStatus.Text = string.Empty;
                    this.lblStatus.BackColor = System.Drawing.Color.White;
                    this.lblStatus.StopWatch();
                    break;
            }
        }

        /// <summary>
        /// キャンセル時の操作履歴登録
        /// </summary>
        /// <param name="savefilepath"></param>
        /// <param name="transmitterid"></param>
        private void CancelOpHistory(string savefilepath, string transmitterid)
        {
            // Log wording matches the delete option: 分割 when data is deleted, 複製 when it is kept.
            string strhistory = string.Empty;
            string strhistory2 = string.Empty;

            if(this.rdoDelete.Checked)
            {
                strhistory = "収録データファイルの分割";
                strhistory2 = "分割";
            }
            else
            {
                strhistory = "収録データファイルの複製";
                strhistory2 = "複製";
            }

            // If some files were already written, their paths are logged first, so partial output
            // is recorded.
            if(savefilepath != string.Empty)
            {
                using(AnalysisMD.LogDataDb accdb = new AnalysisMD.LogDataDb())
                {
                m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "収録データファイル分割", strhistory, m_data.User.Comment, "[出力したファイルパス]" + savefilepath + "\r\n[" + strhistory2 + "した送信器]\r\n" + transmitterid);
                }
            }
                // A cancel entry with empty details is logged on every call, whether or not files
                // were written.
                m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "収録データファイル分割", strhistory + "キャンセル", m_data.User.Comment, string.Empty);
        }

        /// <summary>
        /// SQLServerPC表示設定の更新
        /// </summary>
        private void UpdateVisible()
        {
            // Default mask 0xFFF has twelve set bits, so groups 1 to 12 stay visible when no
            // setting row exists for this screen.
            int state = 0xFFF;
            AnalysisMD.ds.dsLogData.画面設定Row[] dvr = (AnalysisMD.ds.dsLogData.画面設定Row[])m_data.PC.TbScreenSetting.Select("画面名称 = '収録データファイルの分割'");
            if(dvr.Length > 0)
            {
                state = dvr[0].グループ;
            }

            for(int i = 0; i < this.dgvTransmitterItiran.Rows.Count; i++)
            {
                DataGridViewRow dr = this.dgvTransmitterItiran.Rows[i];
                int group = Convert.ToInt32(dr.Cells["colグループ"].Value);
                // Bit (group - 1) of the mask decides visibility. For example, with mask 5 (binary
                // 101), group 3 gives (5 >> 2) & 1 = 1 and is shown, while group 2 gives 0 and is
                // hidden.
                if(Convert.ToBoolean((state >> (group - 1) & 0x1)))
                {
                    dr.Visible = true;
                }
                else
                {
                    dr.Visible = false;
                }
            }
        }
        #endregion

        /// <summary>
        /// 収録データ読込み処理
        /// </summary>
        /// <param name="obj"></param>
        private void LogDataRead(object obj)
        {
            // Runs on a worker thread. Parameters come in the order set by btnExport_Click:
            // settings path, start time, node.
            object[] objParam = (object[])obj;
            string savepath = objParam[0].ToString();
            DateTime dt = (DateTime)objParam[1];
            ExTreeNode node = (ExTreeNode)objParam[2];

            string year = string.Empty;
            LogDataDb accdb = new LogDataDb();
            // The result goes to the shared field before the flag is cleared, so the waiting UI
            // thread never reads m_tblog before it is assigned.
            this.m_tblog = accdb.LogDataExport(node.Transmitter.ID, dt);
            this.m_isLogDataRead = false;
        }
        /// <summary>
        /// 収録データ読込み処理
        /// </summary>
        /// <param name="obj"></param>
        private void LogDataPeriodRead(object obj)
        {
            // Worker for the later chunks. Parameters: settings path, period start (the previous
            // chunk's last date), the user's start time, node.
            object[] objParam = (object[])obj;
            string savepath = objParam[0].ToString();
            DateTime dt = (DateTime)objParam[1];
            DateTime dt2 = (DateTime)objParam[2];
            ExTreeNode node = (ExTreeNode)objParam[3];

            string year = string.Empty;
            LogDataDb accdb = new LogDataDb();
            // Same handoff as LogDataRead: assign m_tblog first, then clear m_isLogDataRead.
            this.m_tblog = accdb.LogDataPeriodExport(node.Transmitter.ID, dt, dt2);
            this.m_isLogDataRead = false;
        }

        /// <summary>
        /// CSVファイル出力処理
        /// </summary>
        /// <param name="obj"></param>
        private void LogDataExport(object obj)
        {
            // Runs on a worker thread. The file is opened in overwrite mode, so each chunk
            // replaces the CSV from the previous one.
            object[] objParam = (object[])obj;
            string savepath = objParam[0].ToString();
            DataTable tb = (DataTable)objParam[1];
            ExTreeNode node = (ExTreeNode)objParam[2];
            Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
            StreamWriter sw = new StreamWriter(savepath, false, enc);


            // t counts the rows written; the header is written only before the first row. An empty
            // table writes nothing, which later shows as no data.
            int t = 0;
            this.m_percent = 0;
            try
            {
                for(int i = 0; i < tb.Rows.Count; i++)
                {
                    // The header lists the table's columns with 送信器ID inserted before column 1.
                    // For columns A, B, C the header becomes A,送信器ID,B,C; the last column gets no
                    // trailing comma.
                    if(t == 0)
                    {
                        for(int j = 0; j < tb.Columns.Count; j++)
                        {
                            if(j == tb.Columns.Count - 1)
                            {
                                sw.Write(tb.Columns[j]);
                            }
                            else
                            {
                                if(j == 1)
                                {
                                    sw.Write("送信器ID" + ",");
                                }
                                if(j > 1)
                                {
                                    sw.Write(tb.Columns[j] + ",");
                                }
                                else
                                {
                                    sw.Write(tb.Columns[j] + ",");
                                }
                            }
                        }
                        sw.Write(Environment.NewLine);
                    }
                    // Each row is written as the fixed fields 日付, the transmitter ID in decimal,
                    // CH1, 単位1, CH2, 単位2 and 収録間隔, whatever other columns the table has.
                    sw.Write(tb.Rows[i]["日付"] + ",");
                    sw.Write(node.Transmitter.ID + ",");
                    sw.Write(tb.Rows[i]["CH1"] + ",");
                    sw.Write(tb.Rows[i]["単位1"] + ",");

                    sw.Write(tb.Rows[i]["CH2"] + ",");
                    sw.Write(tb.Rows[i]["単位2"] + ",");

                    sw.Write(tb.Rows[i]["収録間隔"] + Environment.NewLine);
                    t++;

                    // Percent of rows written, rounded. For example, after 250 of 1000 rows it is
                    // 25, and the UI shows 125 on the 200-step bar.
                    this.m_percent = Convert.ToInt32((t / (double)tb.Rows.Count) * 100);
                    if(i == tb.Rows.Count - 1)
                    {
                        // The last row's date becomes the start of the next chunk's period read.
                        this.m_startdt = Convert.ToDateTime(tb.Rows[i]["日付"]);
                    }

                    // On cancel the method returns early; the finally block still closes the file
                    // and clears the running flag.
                    if(m_isCancel)
                    {
                        return;
                    }
                }
            }
            catch(Exception ex)
            {
                // An error is only flagged and logged here; btnExport_Click turns it into the Stop
                // status after the wait loop.
                m_isExportError = true;
                m_debug.DebugLog("ExportData", ex);
            }
            finally
            {
                sw.Close();
                this.m_isLogDataExport = false;
            }
        }

        /// <summary>
        /// 暗号化実行
        /// </summary>
        /// <param name="param"></param>
        private void EncryptFile(object param)
        {
            // Runs on a worker thread. Parameter 0 is the CSV path, parameter 1 the .md8e output
            // path.
            object[] objParam = (object[])param;

            string pcfilepath = string.Empty;
            string psfilepath = string.Empty;

            try
            {
                pcfilepath = objParam[0].ToString();
                psfilepath = objParam[1].ToString();

                string path = string.Empty;

                path = objParam[1].ToString();

                // A false result from m_common.EncryptFile counts as an error, just as an
                // exception does.
                bool ret = m_common.EncryptFile(pcfilepath, psfilepath, PSF);
                if(!ret)
                {
                    m_isEncryptError = true;
                    m_IsDecrypt = false;
                    return;
                }
                else
                {
                    m_IsDecrypt = true;
                }
            }
            catch(Exception ex)
            {
                m_isEncryptError = true;
                m_IsDecrypt = false;
                m_debug.DebugLog("DecryptFileDB", ex);
            }
            finally
            {
                // Always clears the running flag, so the UI wait loop ends on success, failure or
                // exception.
                this.m_IsDecrypt = false;

            }
        }

        /// <summary>
        /// Disposes the designer components container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: this wires the Click, CellMouseClick, Load and FormClosed handlers and
        /// checks rdoDelete by default, so exported data is deleted unless the user picks 削除しない.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExport));
            this.btnExport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.ucStartTime = new AnalysisMD.uc.ucTime();
            this.dtStart = new System.Windows.Forms.DateTimePicker();
            this.gpPeriod = new System.Windows.Forms.GroupBox();
            this.lblStatus = new ExLabel();
            this.dgvTransmitterItiran = new ExDataGridView();
            this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col送信器名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col送信器ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col最新データ時刻 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col最古データ時刻 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col総データ数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colグループ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col登録 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col受信器ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdoNotDelete = new System.Windows.Forms.RadioButton();
            this.rdoDelete = new System.Windows.Forms.RadioButton();
            this.menuStrip2 = new System.Windows.Forms.MenuStrip();
            this.グループ表示設定ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.グループ表示設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.progbar = new System.Windows.Forms.ProgressBar();
            this.gpPeriod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransmitterItiran)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.menuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExport
            // 
            this.btnExport.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnExport.Location = new System.Drawing.Point(487, 96);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(91, 39);
            this.btnExport.TabIndex = 0;
            this.btnExport.Text = "分割";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClose.Location = new System.Drawing.Point(633, 96);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(91, 39);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ucStartTime
            // 
            this.ucStartTime.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.ucStartTime.Location = new System.Drawing.Point(12, 49);
            this.ucStartTime.Margin = new System.Windows.Forms.Padding(4);
            this.ucStartTime.Name = "ucStartTime";
            this.ucStartTime.Size = new System.Drawing.Size(188, 31);
            this.ucStartTime.TabIndex = 61;
            // 
            // dtStart
            // 
            this.dtStart.CalendarFont = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dtStart.CustomFormat = "yyyy年MM月dd日";
            this.dtStart.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStart.Location = new System.Drawing.Point(22, 22);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(178, 20);
            this.dtStart.TabIndex = 60;
            // 
            // gpPeriod
            // 
            this.gpPeriod.Controls.Add(this.dtStart);
            this.gpPeriod.Controls.Add(this.ucStartTime);
            this.gpPeriod.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpPeriod.Location = new System.Drawing.Point(12, 33);
            this.gpPeriod.Name = "gpPeriod";
            this.gpPeriod.Size = new System.Drawing.Size(220, 88);
            this.gpPeriod.TabIndex = 64;
            this.gpPeriod.TabStop = false;
            this.gpPeriod.Text = "分割開始日時";
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.White;
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStatus.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStatus.Location = new System.Drawing.Point(449, 31);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.ProgressNum = 4;
            this.lblStatus.ProgressText = "ファイル分割中";
            this.lblStatus.Size = new System.Drawing.Size(298, 28);
            this.lblStatus.TabIndex = 65;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgvTransmitterItiran
            // 
            this.dgvTransmitterItiran.AllowUserToAddRows = false;
            this.dgvTransmitterItiran.AllowUserToDeleteRows = false;
            this.dgvTransmitterItiran.AllowUserToResizeColumns = false;
            this.dgvTransmitterItiran.AllowUserToResizeRows = false;
            this.dgvTransmitterItiran.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvTransmitterItiran.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.Color.LightSteelBlue;
            headerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTransmitterItiran.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvTransmitterItiran.ColumnHeadersHeight = 30;
            this.dgvTransmitterItiran.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTransmitterItiran.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheck,
            this.col送信器名,
            this.col送信器ID,
            this.col最新データ時刻,
            this.col最古データ時刻,
            this.col総データ数,
            this.colグループ,
            this.col登録,
            this.col受信器ID});
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTransmitterItiran.DefaultCellStyle = cellStyle;
            this.dgvTransmitterItiran.EnableHeadersVisualStyles = false;
            this.dgvTransmitterItiran.IsHeaderCheck = true;
            this.dgvTransmitterItiran.Location = new System.Drawing.Point(3, 141);
            this.dgvTransmitterItiran.MultiSelect = false;
            this.dgvTransmitterItiran.Name = "dgvTransmitterItiran";
            this.dgvTransmitterItiran.RowHeadersVisible = false;
            this.dgvTransmitterItiran.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            rowsStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvTransmitterItiran.RowsDefaultCellStyle = rowsStyle;
            this.dgvTransmitterItiran.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvTransmitterItiran.RowTemplate.Height = 21;
            this.dgvTransmitterItiran.Size = new System.Drawing.Size(755, 555);
            this.dgvTransmitterItiran.TabIndex = 103;
            this.dgvTransmitterItiran.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTransmitterItiran_CellMouseClick);
            // 
            // colCheck
            // 
            this.colCheck.HeaderText = "";
            this.colCheck.Name = "colCheck";
            this.colCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colCheck.Width = 30;
            // 
            // col送信器名
            // 
            this.col送信器名.HeaderText = "送信器名";
            this.col送信器名.Name = "col送信器名";
            this.col送信器名.ReadOnly = true;
            this.col送信器名.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col送信器名.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col送信器名.Width = 165;
            // 
            // col送信器ID
            // 
            this.col送信器ID.HeaderText = "送信器ID";
            this.col送信器ID.Name = "col送信器ID";
            this.col送信器ID.ReadOnly = true;
            this.col送信器ID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col送信器ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col最新データ時刻
            // 
            this.col最新データ時刻.HeaderText = "最新データ時刻";
            this.col最新データ時刻.Name = "col最新データ時刻";
            this.col最新データ時刻.ReadOnly = true;
            this.col最新データ時刻.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col最新データ時刻.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col最新データ時刻.Width = 150;
            // 
            // col最古データ時刻
            // 
            this.col最古データ時刻.HeaderText = "最古データ時刻";
            this.col最古データ時刻.Name = "col最古データ時刻";
            this.col最古データ時刻.ReadOnly = true;
            this.col最古データ時刻.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col最古データ時刻.Width = 150;
            // 
            // col総データ数
            // 
            this.col総データ数.HeaderText = "収録データ数";
            this.col総データ数.Name = "col総データ数";
            this.col総データ数.ReadOnly = true;
            this.col総データ数.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colグループ
            // 
            this.colグループ.HeaderText = "グループ";
            this.colグループ.Name = "colグループ";
            this.colグループ.Visible = false;
            // 
            // col登録
            // 
            this.col登録.HeaderText = "登録";
            this.col登録.Name = "col登録";
            this.col登録.Visible = false;
            // 
            // col受信器ID
            // 
            this.col受信器ID.HeaderText = "受信器ID";
            this.col受信器ID.Name = "col受信器ID";
            this.col受信器ID.ReadOnly = true;
            this.col受信器ID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col受信器ID.Visible = false;
            this.col受信器ID.Width = 160;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdoNotDelete);
            this.groupBox2.Controls.Add(this.rdoDelete);
            this.groupBox2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox2.Location = new System.Drawing.Point(238, 33);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(195, 88);
            this.groupBox2.TabIndex = 65;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "分割したデータの削除";
            // 
            // rdoNotDelete
            // 
            this.rdoNotDelete.AutoSize = true;
            this.rdoNotDelete.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoNotDelete.Location = new System.Drawing.Point(104, 40);
            this.rdoNotDelete.Name = "rdoNotDelete";
            this.rdoNotDelete.Size = new System.Drawing.Size(82, 17);
            this.rdoNotDelete.TabIndex = 195;
            this.rdoNotDelete.Text = "削除しない";
            this.rdoNotDelete.UseVisualStyleBackColor = true;
            // 
            // rdoDelete
            // 
            this.rdoDelete.AutoSize = true;
            this.rdoDelete.Checked = true;
            this.rdoDelete.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoDelete.Location = new System.Drawing.Point(19, 40);
            this.rdoDelete.Name = "rdoDelete";
            this.rdoDelete.Size = new System.Drawing.Size(72, 17);
            this.rdoDelete.TabIndex = 194;
            this.rdoDelete.TabStop = true;
            this.rdoDelete.Text = "削除する";
            this.rdoDelete.UseVisualStyleBackColor = true;
            // 
            // menuStrip2
            // 
            this.menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.グループ表示設定ToolStripMenuItem1});
            this.menuStrip2.Location = new System.Drawing.Point(0, 0);
            this.menuStrip2.Name = "menuStrip2";
            this.menuStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menuStrip2.Size = new System.Drawing.Size(759, 26);
            this.menuStrip2.TabIndex = 192;
            this.menuStrip2.Text = "menuStrip2";
            // 
            // グループ表示設定ToolStripMenuItem1
            // 
            this.グループ表示設定ToolStripMenuItem1.Name = "グループ表示設定ToolStripMenuItem1";
            this.グループ表示設定ToolStripMenuItem1.Size = new System.Drawing.Size(116, 22);
            this.グループ表示設定ToolStripMenuItem1.Text = "グループ表示設定";
            this.グループ表示設定ToolStripMenuItem1.Click += new System.EventHandler(this.グループ表示設定ToolStripMenuItem_Click);
            // 
            // グループ表示設定ToolStripMenuItem
            // 
            this.グループ表示設定ToolStripMenuItem.Name = "グループ表示設定ToolStripMenuItem";
            this.グループ表示設定ToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // progbar
            // 
            this.progbar.Location = new System.Drawing.Point(449, 63);
            this.progbar.Name = "progbar";
            this.progbar.Size = new System.Drawing.Size(298, 29);
            this.progbar.TabIndex = 256;
            // 
            // frmExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(759, 698);
            this.Controls.Add(this.progbar);
            this.Controls.Add(this.menuStrip2);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.dgvTransmitterItiran);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.gpPeriod);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnExport);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(530, 300);
            this.Name = "frmExport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "収録データファイルの分割";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmImportExport_FormClosed);
            this.Load += new System.EventHandler(this.frmExport_Load);
            this.gpPeriod.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransmitterItiran)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.menuStrip2.ResumeLayout(false);
            this.menuStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
