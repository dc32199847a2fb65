/*
 * Lets the user tick up to 360 transmitters from the PC's transmitter table, choose a period, and
 * write their logged data side by side into one Shift_JIS CSV file. On load, InitForm and
 * TransmitterInfoSetting fill the grid and preset the period from the latest data time, and
 * UpdateVisible hides rows by group bits. The export button collects checked visible rows, asks
 * for and checks a save path, locks the UI, sets p_MenuForm.p_IsCSVWrite and starts CSVCreate on a
 * background thread. CSVCreate fetches the data, calls WriteCSV, reports each stage through
 * CSVStatus and hands every UI change back with BeginInvoke, finally clearing the flag that
 * FormClosing checks.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.Text;
using System.Threading;
using System.Collections.Generic;
using AnalysisMD.ctl;
using AnalysisMD.uc;
using AnalysisMD.ds.dsLogDataTableAdapters;

namespace AnalysisMD
{
    public partial class frmCsvExport : ChildForm
    {
        #region コンスト定義
        /// <summary>
        /// Row limit per transmitter: CSVCreate raises a notice when any fetched table has more
        /// rows than this, and WriteCSV writes at most this many data lines after the header lines.
        /// </summary>
        private const int MAXDATANUM = 45000;
        #endregion
        /// <summary>
        /// CSV出力STATE
        /// </summary>
        private enum CsvStatus : int
        {
            /// <summary>
            /// Stages passed to CSVStatus: DATABASEREAD and CSVWRITE start the status label's
            /// running display, while CANCEL and END stop it and leave a final text and colour.
            /// </summary>
            DATABASEREAD = 0,
            CSVWRITE = 1,
            CANCEL = 2,
            END = 3
        }

        #region プロパティ
        /// <summary>
        /// Passed unchanged to p_MenuForm.LogDataTableAll when CSVCreate fetches data; a caller can
        /// replace the default through InstanceName before an export starts.
        /// </summary>
        private string m_InstanceName = @".\MD8ETH";
        public string InstanceName
        {
            get { return m_InstanceName; }
            set { m_InstanceName = value; }
        }
        #endregion

        #region プライベート項目
        /// <summary>
        /// Rebuilt on every export click from the checked, visible rows, then read by the worker
        /// thread in CSVCreate; the index of each entry is also the index of its data table and row
        /// list in WriteCSV.
        /// </summary>
        private List<TransmitterData> m_transmitter = new List<TransmitterData>();　     　　// 検索対象となる送信器リスト
        /// <summary>
        /// Written on the UI thread before the worker starts, and by then it always ends in ".csv".
        /// </summary>
        private string m_savepath = string.Empty;                                       　  // 保存ファイルパス
        /// <summary>
        /// Holds the table taken from m_data.PC.TbTrn in InitForm; its rows become the grid rows.
        /// </summary>
        private DataTable m_tb = new DataTable();
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmCsvExport()
        {
            InitializeComponent();
        }

        #region イベント処理系

        /// <summary>
        /// Form初期化処理
        /// </summary>
        private void frmCsvExport_Load(object sender, EventArgs e)
        {
            // The parent's CSV menu stays disabled while the grid is built and is re-enabled
            // afterwards, including when InitForm returns early because there is no data.
            p_MenuForm.CSVMenuEnable(false);        // 親フォームのメニュー操作無効化
            
            // Set before InitForm because InitForm may show a message box owned by this form.
            m_msg.p_Ownerform = this;
            InitForm();                             // 画面初期化

            p_MenuForm.CSVMenuEnable(true);         // 親フォームのメニュー操作有効化
        }

        /// <summary>
        /// Formクローズ時処理
        /// </summary>
        private void frmCsvExport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while an export is running; btnExport_Click sets the flag and
            // CSVCreate clears it on the UI thread on both of its return paths, so the window can
            // close again only after the worker is done.
            if (p_MenuForm.p_IsCSVWrite)
            {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// チェック取得のためのイベント
        /// </summary>
        private void dgvTransmitterItiran_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits the checkbox edit at once so the cell's Value already holds the new tick
            // state, which is what the count in CellContentClick reads.
            if (dgvTransmitterItiran.IsCurrentCellDirty)
            {
                dgvTransmitterItiran.CommitEdit(DataGridViewDataErrorContexts.Commit); // 変更された値で確定
            }
        }

        /// <summary>
        /// チェック機能有効化イベント
        /// </summary>
        private void dgvTransmitterItiran_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the checkbox column (index 0) is handled; clicks on the read-only text columns
            // are ignored.
            if (e.ColumnIndex != 0)
            {
                return;
            }

            // The count runs only when the click turned a box on, since clearing a box can never
            // exceed the limit.
            if (Convert.ToBoolean(dgvTransmitterItiran[e.ColumnIndex, e.RowIndex].Value))
            {
                int _count = 0;
                // All rows are counted, hidden ones included, and the loop stops as soon as the
                // count passes 360. Example: with 360 boxes already ticked, ticking another makes
                // _count 361, so that box is reset and the message is shown.
                for (int i = 0; i < dgvTransmitterItiran.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dgvTransmitterItiran.Rows[i].Cells[e.ColumnIndex].Value) == true)
                    {
                        _count++;
                    }

                    if (_count > 360)
                    {
                        break;
                    }
                }

                if (_count > 360)
                {
                    // The cell is reset to 0, which Convert.ToBoolean reads as false, so the row
                    // counts as unticked everywhere else.
                    dgvTransmitterItiran.BeginEdit(false);
                    dgvTransmitterItiran.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 0;
                    dgvTransmitterItiran.EndEdit();
                    this.dgvTransmitterItiran.Refresh();
                    m_msg.MessageShowDefault1(this, "CSV出力できる送信器台数は360台までです。", "CSV出力", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// CSV出力ボタンイベント
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // The list is rebuilt on every click so an earlier selection is not carried over; a
            // row is taken only when it is both ticked and visible, so ticked rows hidden by a
            // group setting are skipped.
            m_transmitter = new List<TransmitterData>();
            for (int i = 0; i < dgvTransmitterItiran.RowCount; i++)
            {
                if (Convert.ToBoolean(dgvTransmitterItiran.Rows[i].Cells[0].Value) && dgvTransmitterItiran.Rows[i].Visible)
                {
                    TransmitterData transmitter = new TransmitterData();
                    // Column 2 holds the ID as hex text written with "X" in
                    // TransmitterInfoSetting, so it is parsed back in base 16; for example "1A2B"
                    // becomes 6699.
                    transmitter.ID = Convert.ToInt32(dgvTransmitterItiran.Rows[i].Cells[2].Value.ToString(), 16);
                    transmitter.Name = dgvTransmitterItiran.Rows[i].Cells[1].Value.ToString();
                    m_transmitter.Add(transmitter);
                }
            }
            if (m_transmitter.Count == 0)
            {
                m_msg.MessageShowDefault1(this, "送信器が選択されていません。", "CSV出力", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // 360台より多く選択されているかをチェック
            if (m_transmitter.Count > 360)
            {
                m_msg.MessageShowDefault1(this, "選択された送信器が360台を超えています。", "CSV出力", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            clsFileDialog _fd = new clsFileDialog();
            PCData _pcdata = new PCData();
            _fd.p_InitialDirectory = @Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            _fd.p_Filter = "CSVファイル|*.csv";
            _fd.p_CheckFileExists = false;
            m_savepath = _fd.fnc_strSaveFile();

            // An empty string from the dialog is taken as a cancel; nothing on the form has been
            // changed yet.
            if (m_savepath == string.Empty)
            {
                return;
            }

            // The extension is added when it is missing, so "log" becomes "log.csv".
            if (!m_savepath.EndsWith(".csv"))
            {
                m_savepath = m_savepath + ".csv";
            }

            // Only an existing file that cannot be opened for writing produces a message; a new
            // path passes straight through.
            string _strerrmsg = CSVWriteCheck(m_savepath);
            if (_strerrmsg != string.Empty)
            {
                m_msg.MessageShowDefault1(this, _strerrmsg, "CSV出力", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // 他の操作を禁止にする
            gpPeriod.Enabled = false;
            // The controls and the close box are disabled before the worker starts; only the
            // BeginInvoke blocks in CSVCreate enable them again.
            btnExport.Enabled = false;
            dgvTransmitterItiran.Enabled = false;
            btnExport.Enabled = false;
            this.ControlBox = false;
            btnClose.Enabled = false;

            // Set on the UI thread before the thread starts, so FormClosing already refuses to
            // close while the worker runs.
            p_MenuForm.p_IsCSVWrite = true;
            p_MenuForm.ImportExportMenuDisable();

            // Runs as a background thread, so it does not keep the process alive; CSVCreate reads
            // m_transmitter and m_savepath as set above and must not run before they are filled.
            Thread _threadreg = new Thread(new ThreadStart(CSVCreate));
            _threadreg.IsBackground = true;
            _threadreg.Start();
        }

        /// <summary>
        /// 送信器ﾁｪｯｸｺﾞ全て選択
        /// </summary>
        private void btnAlltransmitter_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dgvTransmitterItiran.RowCount; i++)
            {
                dgvTransmitterItiran.Rows[i].Cells[0].Value = true;
            }
        }

        /// <summary>
        /// 送信器チェック解除
        /// </summary>
        private void btnNottransmitter_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dgvTransmitterItiran.RowCount; i++)
            {
                dgvTransmitterItiran.Rows[i].Cells[0].Value = false;
            }
        }

        /// <summary>
        /// 登録チェック
        /// </summary>
        private void chkReg_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 未登録チェック
        /// </summary>
        private void chkNoReg_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 行を表示・非表示する
        /// </summary>
        /// <param name="ongroup"></param>
        /// <param name="group"></param>
        private void GroupRowsVisible(bool ongroup, short group)
        {
            for (int i = 0; i < dgvTransmitterItiran.RowCount; i++)
            {
                if (Convert.ToInt32(dgvTransmitterItiran.Rows[i].Cells[5].Value) == group)
                {
                    if (!ongroup)
                    {
                        dgvTransmitterItiran.Rows[i].Visible = false;
                    }
                    else
                    {
                        dgvTransmitterItiran.Rows[i].Visible = true;
                        dgvTransmitterItiran.CurrentCell = dgvTransmitterItiran.Rows[i].Cells[0];
                    }
                }
            }
        }

        /// <summary>
        /// 最新データ時刻のセルをクリックすると、その時刻を終了時刻にする
        /// </summary>
        private void dgvTransmitterItiran_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Reacts only to the latest-data-time column (3) on a data row; the header row has
            // index -1, and an empty cell (a transmitter with no latest date) is ignored.
            if (e.ColumnIndex == 3 && e.RowIndex >= 0)
            {
                object _obj = this.dgvTransmitterItiran.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                if (_obj != null && _obj.ToString() != string.Empty)
                {
                    DateTime _dt = Convert.ToDateTime(_obj);
                    switch (e.ColumnIndex)
                    {
                        case 3:     // 最新データ時刻:
                            // The end picker has minute resolution and CSVCreate adds ":00", so a
                            // time with seconds is moved up one minute: 10:15:30 becomes 10:16:30,
                            // the combos show 10 and 16, and the export ends at 10:16:00, which
                            // still includes the 10:15:30 sample. At 23:59:30 the day rolls over
                            // as well.
                            if (_dt.Second > 0)
                            {
                                _dt = _dt.AddMinutes(1.0d);
                            }
                            this.ucPeriod.dtEnd.Value = _dt;
                            this.ucPeriod.ucEndTime.cmbHour.Text = _dt.Hour.ToString("00");
                            this.ucPeriod.ucEndTime.cmbMin.Text = _dt.Minute.ToString("00");
                            break;
                    }
                }
                
            }
        }

        /// <summary>
        /// 閉じるボタン処理
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Goes through FormClosing, so the close is refused if an export is still running.
            this.Close();
        }

        /// <summary>
        /// メニューバー　グループ表示設定ﾒﾆｭｰ処理
        /// </summary>
        private void グループ表示設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the group display dialog for the "CSV出力" screen with the shared m_data; only
            // on OK is the new setting applied to the grid through UpdateVisible.
            frmDisplaySettingGroup _frm = new frmDisplaySettingGroup();
            _frm.p_data = this.m_data;
            _frm.ScreenType = @"CSV出力";

            DialogResult _dialogResult = _frm.ShowDialog();
            if (_dialogResult == DialogResult.OK)
            {
                UpdateVisible();
            }
        }
        #endregion

        #region プライベート処理
        /// <summary>
        /// 画面初期化処理
        /// </summary>
        private void InitForm()
        {
            // With an empty table, the period and export controls are disabled and the grid is
            // left empty, so no export can be started.
            m_tb = this.m_data.PC.TbTrn;
            if (m_tb.Rows.Count == 0)
            {
                this.gpPeriod.Enabled = false;
                btnExport.Enabled = false;
                m_msg.MessageShowDefault1(this, "CSV出力可能なデータがありません。", "CSV出力", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.p_MenuForm.Status1Clear();
                return;
            }

            TransmitterInfoSetting(m_tb, true);
        }

        /// <summary>
        /// グループごとの表示設定を取得
        /// </summary>
        private void UpdateVisible()
        {
            // Default mask with the twelve low bits set, so groups 1 to 12 are shown when no
            // screen-setting row exists for this screen.
            int _visible = 0xFFF;

            // Only the first row matching the screen name is used; its グループ column is read as a
            // bit mask.
            ds.dsLogData.画面設定Row[] _screenrows = (ds.dsLogData.画面設定Row[])this.m_data.PC.TbScreenSetting.Select("画面名称 = 'CSV出力'");
            if (_screenrows.Length > 0)
            {
                _visible = _screenrows[0].グループ;
            }
            for (int i = 0; i < dgvTransmitterItiran.Rows.Count; i++)
            {
                int _group = Convert.ToInt32(this.dgvTransmitterItiran.Rows[i].Cells["colグループ"].Value);
                // Group n is tested at bit n-1. Example: a mask of 0b101 shows rows of groups 1
                // and 3 and hides group 2.
                if (Convert.ToBoolean((_visible >> (_group - 1)) & 1))
                {
                    dgvTransmitterItiran.Rows[i].Visible = true;
                }
                else
                {
                    dgvTransmitterItiran.Rows[i].Visible = false;
                }
            }
        }

        /// <summary>
        /// CSV作成
        /// </summary>
        private void CSVCreate()
        {
            #region CSV書き込み開始
            // Runs on the worker thread; CSVStatus only posts its UI work with BeginInvoke, so the
            // worker does not wait for the label to update.
            CSVStatus(CsvStatus.DATABASEREAD);


            DateTime _dt1 = default(DateTime);
            DateTime _dt2 = default(DateTime);
            // Invoke waits until the UI thread has read the pickers, because the period must be
            // known before the fetch. Each bound is the picked date plus the hour and minute
            // combos with seconds fixed at zero; hour "09" and minute "05" give 09:05:00 on that
            // day.
            this.Invoke((MethodInvoker)(() =>
            {
                _dt1 = DateTime.Parse(this.ucPeriod.dtStart.Value.Date.ToString("yyyy/MM/dd ") + this.ucPeriod.ucStartTime.cmbHour.Text + ":" + this.ucPeriod.ucStartTime.cmbMin.Text + ":00");
                _dt2 = DateTime.Parse(this.ucPeriod.dtEnd.Value.Date.ToString("yyyy/MM/dd ") + this.ucPeriod.ucEndTime.cmbHour.Text + ":" + this.ucPeriod.ucEndTime.cmbMin.Text + ":00");
            }));
            bool _ismaxcount = false;

            string _strErrMsg = string.Empty;
            int _DataCount = 0;
            // 期間中の収録データを取得
            TransmitterData[] _transmitter = this.m_transmitter.ToArray();
            // The result is used as one table per transmitter, in the same order as _transmitter,
            // because WriteCSV pairs them by index; a non-empty error message means the fetch
            // failed and the export stops here.
            DataTable[] _tb = this.p_MenuForm.LogDataTableAll(_dt1, _dt2, _transmitter, ref _strErrMsg, m_InstanceName);
            if (_strErrMsg != string.Empty)
            {
                CSVStatus(CsvStatus.CANCEL);
                // On a failed fetch the status is set to cancelled, the error is shown, and the
                // controls and the p_IsCSVWrite flag are restored the same way as at the end of
                // the method, so the form can be used and closed again.
                BeginInvoke((MethodInvoker)(() =>
                {
                    m_msg.MessageShowDefault1(this, "CSV出力に失敗しました\r\n" + _strErrMsg, "CSV出力", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }));

                BeginInvoke((MethodInvoker)(() =>
                {
                    this.ControlBox = true;
                    this.btnClose.Enabled = true;
                    gpPeriod.Enabled = true;
                    this.btnExport.Enabled = true;
                    this.dgvTransmitterItiran.Enabled = true;

                    p_MenuForm.p_IsCSVWrite = false;
                    p_MenuForm.ImportExportMenuEnable();
                }));

                return;
            }

            if (_tb != null)
            {
                // Rows of all non-null tables are added up, and any table above MAXDATANUM sets a
                // flag that adds a notice after a successful write.
                for (int i = 0; i < _tb.Length; i++)
                {
                    if (_tb[i] != null)
                    {
                        _DataCount += _tb[i].Rows.Count;
                        if (_tb[i].Rows.Count > MAXDATANUM)        // MAXデータ数と比較
                        {
                            _ismaxcount = true;
                        }
                    }
                }
            }

            // When no rows were found at all, WriteCSV is not called, so no file is created or
            // overwritten and only the no-data message is shown.
            if (_DataCount != 0)
            {
                CSVStatus(CsvStatus.CSVWRITE);

                // CSVファイル書き込み処理
                string _message = WriteCSV(m_savepath, _tb, m_transmitter.ToArray(), m_data.PC, true);
                if (_message != string.Empty)
                {
                    CSVStatus(CsvStatus.CANCEL);
                    BeginInvoke((MethodInvoker)(() =>
                    {
                        m_msg.MessageShowDefault1(this, _message, "CSV出力", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }));
                }
                else
                {
                    CSVStatus(CsvStatus.END);

                    // The truncation notice is queued before the completion message, so both are
                    // shown when any transmitter had more than MAXDATANUM rows.
                    if (_ismaxcount)
                    {
                        BeginInvoke((MethodInvoker)(() =>
                        {
                            m_msg.MessageShowDefault1(this, "45,000データを超えている収録データは取得できませんでした。", "CSV出力", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }));
                    }
                    BeginInvoke((MethodInvoker)(() =>
                    {
                        m_msg.MessageShowDefault1(this, "CSV出力完了しました。", "CSV出力", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }));
                }
            }
            else
            {
                CSVStatus(CsvStatus.CANCEL);
                BeginInvoke((MethodInvoker)(() =>
                {
                    m_msg.MessageShowDefault1(this, "現在の条件でCSV出力可能なデータはありませんでした。", "CSV出力", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }));
            }

            // Reached after both a successful and a failed write once the fetch has worked; it
            // re-enables the controls and clears p_IsCSVWrite on the UI thread.
            BeginInvoke((MethodInvoker)(() =>
            {
                this.ControlBox = true;
                this.btnClose.Enabled = true;
                gpPeriod.Enabled = true;
                btnExport.Enabled = true;
                dgvTransmitterItiran.Enabled = true;

                p_MenuForm.p_IsCSVWrite = false;
                p_MenuForm.ImportExportMenuEnable();
            }));
            #endregion
        }

        /// <summary>
        /// 状態表示
        /// </summary>
        /// <param name="index"></param>
        private void CSVStatus(CsvStatus index)
        {
            // All label and progress bar work is posted with BeginInvoke so this can be called
            // from the worker thread. Alignment is reset to centre on every call and set to left
            // only for the two running stages; DATABASEREAD also resets the progress bar to 0.
            BeginInvoke((MethodInvoker)(() =>
            {
                lblStatus.TextAlign = ContentAlignment.MiddleCenter;
                switch (index)
                {
                    case CsvStatus.DATABASEREAD:
                        Prog.Value = 0;
                        lblStatus.TextAlign = ContentAlignment.MiddleLeft;
                        lblStatus.Text = "データ読み込み中";
                        lblStatus.ProgressText = "データ読み込み中"; ;
                        lblStatus.ProgressNum = 10;
                        lblStatus.BackColor = Color.Orange;
                        lblStatus.StartWatch(500);
                        break;
                    case CsvStatus.CSVWRITE:
                        lblStatus.TextAlign = ContentAlignment.MiddleLeft;
                        lblStatus.Text = "CSVファイル出力中";
                        lblStatus.ProgressText = "CSVファイル出力中"; ;
                        lblStatus.ProgressNum = 10;
                        lblStatus.BackColor = Color.Orange;
                        lblStatus.StartWatch(500);
                        break;
                    case CsvStatus.CANCEL:
                        lblStatus.StopWatch();
                        lblStatus.Text = "CSVファイル出力中止";
                        lblStatus.BackColor = Color.Yellow;
                        break;
                    case CsvStatus.END:
                        lblStatus.StopWatch();
                        lblStatus.Text = "CSVファイル出力完了";
                        lblStatus.BackColor = Color.DodgerBlue;
                        break;
                    default:
                        lblStatus.StopWatch();
                        lblStatus.Text = string.Empty;
                        lblStatus.BackColor = Color.White;
                        break;
                }
            }));
        }

        /// <summary>
        /// 送信器情報初期化処理
        /// </summary>
        /// <param name="tb"></param>
        /// <param name="isperiod"></param>
        public void TransmitterInfoSetting(DataTable tb, bool isperiod)
        {
            // Select with no filter returns every row of the table in its current order.
            DataRow[] _drTrn = tb.Select();

            if (_drTrn.Length > 0)
            {
                gpPeriod.Enabled = true;
                btnExport.Enabled = true;
            }

            #region チェック取得
            // Tick states are saved by row position before the rows are cleared and put back by
            // position after the rebuild and sort; only positions present in both the old and the
            // new list get a value back.
            bool[] _chkState = new bool[dgvTransmitterItiran.Rows.Count];
            for (int i = 0; i < dgvTransmitterItiran.Rows.Count; i++)
            {
                _chkState[i] = Convert.ToBoolean(dgvTransmitterItiran.Rows[i].Cells[0].Value);
            }
            #endregion

            dgvTransmitterItiran.Rows.Clear();

            #region 一覧に収録データが存在する送信器を表示
            for (int i = 0; i < _drTrn.Length; i++)
            {
                dgvTransmitterItiran.Rows.Add();
                dgvTransmitterItiran.Rows[i].Cells[1].Value = _drTrn[i]["送信器名称"];
                // The ID is shown as uppercase hex, for example 6699 becomes "1A2B";
                // btnExport_Click parses it back in base 16.
                dgvTransmitterItiran.Rows[i].Cells[2].Value = Convert.ToInt32(_drTrn[i]["送信器ID"]).ToString("X");
                if (_drTrn[i]["最新日付"] != DBNull.Value)
                {
                    dgvTransmitterItiran.Rows[i].Cells[3].Value = Convert.ToDateTime(_drTrn[i]["最新日付"]).ToString("yyyy/MM/dd HH:mm:ss");
                }
                else
                {
                    dgvTransmitterItiran.Rows[i].Cells[3].Value = string.Empty;
                }
                // The count is shown with group separators, for example 12345 becomes "12,345".
                dgvTransmitterItiran.Rows[i].Cells[4].Value = Convert.ToInt32(_drTrn[i]["収録データ数"]).ToString("N0");
                int _group = Convert.ToInt32(_drTrn[i]["グループ番号"]);
                // Group numbers start at 1, so group n takes its colour from m_data.Group[n-1].
                dgvTransmitterItiran.Rows[i].DefaultCellStyle.BackColor = m_data.Group[_group - 1].GroupColor;
                dgvTransmitterItiran.Rows[i].Cells[5].Value = _group;
                // Column 6 is the hidden sort key; it stays 0 for transmitters that are not
                // matched as connected below.
                dgvTransmitterItiran.Rows[i].Cells[6].Value = 0;
                TransmitterData[] _transmitter = this.m_data.Transmitter;
                // m_data.Transmitter is scanned from the end, and the first entry with the same ID
                // whose receiver (ReceiverNo counts from 1) is connected marks the checkbox cell
                // Aqua and sets the key to Length - j. With 5 entries, index 0 gives 5 and index 4
                // gives 1, so after the descending sort earlier entries come first and unmatched
                // rows come last.
                for (int j = _transmitter.Length - 1; j >= 0; j--)
                {
                    if (this.m_data.Receiver[_transmitter[j].ReceiverNo - 1].IsConn
                        && _transmitter[j].ID == Convert.ToInt32(_drTrn[i]["送信器ID"].ToString()))
                    {
                        dgvTransmitterItiran.Rows[i].Cells[0].Style.BackColor = Color.Aqua;
                        dgvTransmitterItiran.Rows[i].Cells[6].Value = _transmitter.Length - j;
                        break;
                    }
                }
            }
            #endregion

            // 接続されている送信器が一覧の一番上にくるようにソート
            dgvTransmitterItiran.Sort(dgvTransmitterItiran.Columns[6], System.ComponentModel.ListSortDirection.Descending);

            // チェック戻し
            for (int i = 0; i < dgvTransmitterItiran.Rows.Count; i++)
            {
                // Guards against a new list that is longer than the old one; rows beyond the saved
                // states keep their empty checkbox.
                if (_chkState.Length > i)
                {
                    dgvTransmitterItiran.Rows[i].Cells[0].Value = _chkState[i];
                }
            }

            // セルの選択を解除
            this.dgvTransmitterItiran.CurrentCell = null;

            #region 送信器情報の最新日付から次回終了日時を設定する
            if (isperiod)
            {
                // The row with the latest 最新日付 is taken; if even that row has no date, the period
                // pickers are left unchanged.
                DataRow[] dr = tb.Select("", "最新日付 DESC");
                if (dr.Length != 0)
                {
                    if (dr[0]["最新日付"] == DBNull.Value)
                    {
                        return;
                    }

                    DateTime _saidate = default(DateTime);
                    _saidate = DateTime.Parse(dr[0]["最新日付"].ToString());
                    // Rounded up to the next minute as in CellMouseClick: 13:42:10 becomes
                    // 13:43:10, so the combos show 13 and 43 and the default end includes the
                    // latest sample.
                    if (_saidate.Second > 0)
                    {
                        _saidate = _saidate.AddMinutes(1.0d);
                    }

                    DateTime _maxDate = new DateTime(2050, 12, 31, 0, 0, 0);
                    DateTime _minDate = new DateTime(2000, 1, 1, 0, 0, 0);

                    // The default period runs from one day before the rounded latest time up to
                    // that time, with the same hour and minute on both ends; from the upper bound
                    // onwards the dates are clamped to that bound and one day before it, while the
                    // hour and minute still come from _saidate.
                    if (_saidate < _maxDate)
                    {
                        ucPeriod.dtStart.Value = _saidate.AddDays(-1);
                    }
                    else
                    {
                        ucPeriod.dtStart.Value = _maxDate.AddDays(-1);
                    }
                    ucPeriod.dtStart.MinDate = _minDate;
                    ucPeriod.ucStartTime.cmbHour.Text = _saidate.Hour.ToString("00");
                    ucPeriod.ucStartTime.cmbMin.Text = _saidate.Minute.ToString("00");

                    if (_saidate < _maxDate)
                    {
                        ucPeriod.dtEnd.Value = _saidate;
                    }
                    else
                    {
                        ucPeriod.dtEnd.Value = _maxDate;
                    }
                    ucPeriod.dtEnd.MinDate = _minDate;
                    ucPeriod.ucEndTime.cmbHour.Text = _saidate.Hour.ToString("00");
                    ucPeriod.ucEndTime.cmbMin.Text = _saidate.Minute.ToString("00");
                }
            }
            #endregion

            // 表示設定反映
            UpdateVisible();
        }

        /// <summary>
        /// CSVファイル書き込み処理
        /// </summary>
        /// <param name="csvpath">CSVファイルパス</param>
        /// <param name="tb">書き込みデータ</param>
        /// <param name="transmitter">書き込む送信器</param>
        /// <param name="pc">PC情報</param>
        /// <param name="isvisible">進捗表示を行うか</param>
        /// <returns></returns>
        public string WriteCSV(string csvpath, DataTable[] tb, TransmitterData[] transmitter, PCData pc, bool isvisible)
        {
            Encoding _encode = Encoding.GetEncoding("Shift_JIS");
            StreamWriter sw;
            int _DataColumCount = tb[0].Columns.Count;

            List<DataRow[]> _listDataRow = new List<DataRow[]>();
            string _transmitterComment = string.Empty;

            #region 保存先チェック
            try
            {
                // Creating the writer creates or empties the file. Open failures are returned as
                // message text instead of being thrown; FileNotFoundException is caught before
                // IOException because it derives from it.
                sw = new StreamWriter(csvpath, false, _encode);
            }
            catch (FileNotFoundException ex)
            {
                string _strFileNot = "フォルダが見つかりませんでした。\r\n\r\n" + ex.Message;
                return _strFileNot;
            }
            catch (IOException ex)
            {
                string _strIoEx = "ファイルがロックされている可能性があります。\r\n\r\n" + ex.Message;
                return _strIoEx;
            }
            catch (UnauthorizedAccessException ex)
            {
                string _strUnauthor = "必要なアクセス許可がありません。\r\n\r\n" + ex.Message;
                return _strUnauthor;
            }

            // The free-space check runs after the file has already been opened, so on failure the
            // writer is closed, which leaves an empty file, and the message is returned.
            bool _sabe = p_MenuForm.IsSavePathCheck(csvpath);
            if (!_sabe)
            {
                string _shotage = "保存先の空き容量が足りません。\r\n\r\n";
                sw.Close();
                return _shotage;
            }

            #endregion

            #region 書き込みデータ作成
            // For each transmitter index, its rows are sorted by 日付 ascending and copied into a
            // row list in which some rows are expanded, as described below.
            try
            {
                // 関数に送られてきたDataTable分だけループ
                for (int i = 0; i < transmitter.Length; i++)
                {
                    DataRow[] _datarow;
                    if (tb[i].Rows.Count > 0)
                    {
                        _datarow = tb[i].Select("", "日付");
                    }
                    else
                    {
                        _datarow = new DataRow[0];
                    }

                    #region 収録切りデータ対応処理

                    ArrayList _alDataRow = new ArrayList();
                    for (int j = 0; j < _datarow.Length; j++)
                    {
                        //ファーストの途切れだった場合
                        if (Convert.ToInt32(_datarow[j]["CH1"]) == 65536)
                        {
                            // A row whose CH1 is 65536 and that has a following row is replaced by
                            // filler rows from its own time up to the next row's time, one every
                            // 収録間隔 seconds, with CH1 (and CH2 if present) set to 32763, which
                            // DBParametersChange prints as "***". Example: 10:00:00 followed by
                            // 10:00:50 with an interval of 10 gives 5 rows at :00, :10, :20, :30
                            // and :40. A zero interval makes the quotient non-finite,
                            // Convert.ToInt32 throws, and the outer catch returns its message.
                            DateTime _cnvSokutei = Convert.ToDateTime(_datarow[j]["日付"]);
                            DateTime _cnvSokutei2 = default(DateTime);
                            if ((j + 1) < _datarow.Length)
                            {
                                _cnvSokutei2 = Convert.ToDateTime(_datarow[j + 1]["日付"]);
                                int _span = Convert.ToInt32(_datarow[j]["収録間隔"]);
                                TimeSpan ts = _cnvSokutei2 - _cnvSokutei;
                                int DataNum = Convert.ToInt32(ts.TotalSeconds / _span);

                                for (int k = 0; k < DataNum; k++)
                                {
                                    // The filler rows come from NewRow but are never added to the
                                    // table; they exist only in the list being built.
                                    DataRow _addDR = tb[i].NewRow();
                                    _addDR["日付"] = _cnvSokutei;
                                    _addDR["CH1"] = 32763;
                                    if (_datarow[j]["CH2"] != DBNull.Value)
                                    {
                                        _addDR["CH2"] = 32763;
                                    }

                                    _alDataRow.Add(_addDR);
                                    _cnvSokutei = _cnvSokutei.AddSeconds(_span);

                                }
                            }
                            else
                            {
                                // A 65536 row with no following row has no end time to fill up to,
                                // so it is kept and its values are overwritten in place with
                                // 32763.
                                _datarow[j]["CH1"] = 32763;
                                if (_datarow[j]["CH2"] != DBNull.Value)
                                {
                                    _datarow[j]["CH2"] = 32763;
                                }

                                _alDataRow.Add(_datarow[j]);
                            }
                        }
                        else
                        {
                            _alDataRow.Add(_datarow[j]);
                        }
                    }

                    // One row array per transmitter, at the same index as transmitter and tb.
                    _listDataRow.Add((DataRow[])_alDataRow.ToArray(typeof(DataRow)));

                    #endregion

                    _transmitterComment += "送信器ID：" + transmitter[i].ID.ToString("X").PadRight(8) + "　送信器名称：" + transmitter[i].Name + "\r\n";

                    Application.DoEvents();
                }

                #region 送信器番号(ID)/名前の書き込み

                // Decimal places per transmitter and channel for DBParametersChange: -1 when the
                // column is null, which prints the plain value, and 0 (the array default) when the
                // transmitter is not in TbTrn, which rounds to a whole number.
                short[] _point1 = new short[transmitter.Length];
                short[] _point2 = new short[transmitter.Length];
                for (int i = 0; i < transmitter.Length; i++)
                {
                    // The filter matches on the decimal form of the ID.
                    DataRow[] _datarow = pc.TbTrn.Select(transmitter[i].ID.ToString() + "= 送信器ID");
                    if (_datarow.Length > 0)
                    {
                        object _obj = _datarow[0]["送信器名称"];
                        if (_obj != null)
                        {
                            if (_obj.ToString() != string.Empty)
                            {
                                // The name is quoted through EscapeCsv, and each "送信器名称,<name>,,"
                                // block takes three fields, so the header lines line up with the
                                // date, CH1 and CH2 fields of each transmitter in the data lines.
                                sw.Write("送信器名称," + EscapeCsv(_obj.ToString()) + ",,");
                            }
                            else
                            {
                                sw.Write("送信器名称," + String.Empty + ",,");
                            }
                        }
                        else
                        {
                            sw.Write("送信器名称," + String.Empty + ",,");
                        }

                        _obj = _datarow[0]["小数点位置1"];
                        if (_obj != DBNull.Value)
                        {
                            _point1[i] = Convert.ToInt16(_obj);
                        }
                        else
                        {
                            _point1[i] = -1;
                        }

                        _obj = _datarow[0]["小数点位置2"];
                        if (_obj != DBNull.Value)
                        {
                            _point2[i] = Convert.ToInt16(_obj);
                        }
                        else
                        {
                            _point2[i] = -1;
                        }
                    }
                    else
                    {
                        sw.Write("送信器名称," + String.Empty + ",,");
                    }
                }
                sw.Write("\r\n");

                for (int i = 0; i < transmitter.Length; i++)
                {
                    // The ID line uses the same three-field blocks, with the ID in uppercase hex.
                    sw.Write("送信器ID," + transmitter[i].ID.ToString("X") + ",,");
                }
                sw.Write("\r\n");
                
                #endregion

                #region CSV項目書き込み
                for (int i = 0; i < transmitter.Length; i++)
                {
                    DataRow[] drDataRow;
                    if (tb[i].Rows.Count > 0)
                    {
                        // The column labels take the values at positions 2 and 4 of the newest row
                        // (sorted by 日付 descending) and append them after CH1 and CH2; a
                        // transmitter without rows gets bare labels.
                        drDataRow = tb[i].Select("", "日付 DESC");
                    }
                    else
                    {
                        drDataRow = new DataRow[0];
                    }
                    
                    if (drDataRow.Length > 0)
                    {
                        sw.Write("日付, CH1 " + drDataRow[0][2] + ",CH2 " + drDataRow[0][4]);
                    }
                    else
                    {
                        sw.Write("日付, CH1 ,CH2 ");
                    }

                    if (i != transmitter.Length - 1)
                    {
                        sw.Write(",");
                    }
                }
                sw.Write("\r\n");
                #endregion

                #region 中身書き込み
                // _max is the longest row list, capped at MAXDATANUM; lists of 100, 50000 and 300
                // rows give 45000, so longer lists are cut off there.
                DataRow[][] _AllSensorRow = _listDataRow.ToArray();
                
                int _max = 0;
                for (int i = 0; i < _AllSensorRow.Length; i++)
                {
                    if (_AllSensorRow[i].Length > _max)
                    {
                        if (_AllSensorRow[i].Length > MAXDATANUM)
                        {
                            _max = MAXDATANUM;
                        }
                        else
                        {
                            _max = _AllSensorRow[i].Length;
                        }
                    }
                }

                // The progress bar gets one step per data line, up to _max, and all its updates
                // are posted to the UI thread.
                if (isvisible)
                {
                    BeginInvoke((MethodInvoker)(() =>
                    {
                        this.Prog.Minimum = 0;
                        this.Prog.Maximum = _max;
                        this.Prog.Value = 0;
                        this.Prog.Step = 1;
                    }));
                }

                // Data lines are aligned by position, not by time: line i holds the i-th row of
                // every transmitter, and a transmitter with fewer rows gets empty fields there so
                // later columns stay in place.
                for (int i = 0; i < _max; i++)// 秒数のループ
                {
                    if (i < MAXDATANUM)
                    {
                        for (int j = 0; j < _AllSensorRow.Length; j++)
                        {
                            if (i < _AllSensorRow[j].Length)
                            {
                                if (_AllSensorRow[j][i] != null)
                                {
                                    // Positions 0, 1 and 3 of each row are read as date, CH1 and
                                    // CH2; a non-empty channel value is converted with that
                                    // channel's decimal places, and an empty one stays empty.
                                    string _chstr1 = _AllSensorRow[j][i][1].ToString();
                                    string _chstr2 = _AllSensorRow[j][i][3].ToString();
                                    if (_chstr1 != string.Empty)
                                    {
                                        _chstr1 = DBParametersChange(Convert.ToSingle(_chstr1), _point1[j]);
                                    }

                                    if (_chstr2 != string.Empty)
                                    {
                                        _chstr2 = DBParametersChange(Convert.ToSingle(_chstr2), _point2[j]);
                                    }
                                    // The date is written with the value's ToString, so its format
                                    // follows the current culture.
                                    sw.Write(_AllSensorRow[j][i][0].ToString() + "," + _chstr1 + "," + _chstr2);
                                }
                                else
                                {
                                    sw.Write(",,");
                                }
                            }
                            else
                            {
                                sw.Write(",,");
                            }

                            if (j != _AllSensorRow.Length - 1)
                            {
                                sw.Write(",");
                            }
                            Application.DoEvents();
                        }
                        sw.Write("\r\n");
                        if (isvisible)
                        {
                            BeginInvoke((MethodInvoker)(() =>
                            {
                                Prog.PerformStep();
                            }));
                        }
                    }
                }
                #endregion

                sw.Close();
                // CSVCreate passes true, so the comment is not cleared on its path.
                if (!isvisible)
                {
                    m_data.User.Comment = string.Empty;
                }
            }
            #endregion
            #region 書き込み
            catch (Exception ex)
            {
                // Any error while building or writing is logged, the writer is closed with close
                // errors ignored, and the exception message is returned for the caller to show;
                // lines already written stay in the file.
                m_debug.DebugLog(@"WriteCSV", ex);
                try
                {
                    sw.Close();
                }
                catch (Exception)
                {
                }
                return ex.Message;
            }
            #endregion

            return string.Empty;
        }

        /// <summary>
        /// CSV値の囲み処理
        /// </summary>
        internal static string EscapeCsv(string value)
        {
            // A value without a comma, quote or line break is returned as is; otherwise it is
            // wrapped in quotes with inner quotes doubled, so a"b,c becomes "a""b,c".
            if (value.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0)
            {
                return value;
            }
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// CSVファイル書き込み可能かチェック
        /// </summary>
        /// <param name="filepah">書き込み先ファイルパス(xxx.csv)</param>
        /// <returns></returns>
        public string CSVWriteCheck(string filepah)
        {
            try
            {
                // An existing file is opened for writing without truncating, only to see whether
                // it can be opened; any exception, whatever its cause, yields the in-use message,
                // and a path with no file returns empty at once.
                if (File.Exists(filepah))
                {
                    using (FileStream _fs = new FileStream(filepah, FileMode.Open, FileAccess.Write, FileShare.Write))
                    {
                        _fs.Close();
                    }
                }
                else    // csv新規で
                {
                    return string.Empty;
                }
            }
            catch (Exception)
            {
                string _strOpenErr = "ファイルが別のプロセスで使用中のため、上書きできません。";
                return _strOpenErr;
            }

            return string.Empty;
        }

        /// <summary>
        /// 収録データを保存設定により変換する
        /// </summary>
        /// <param name="value"></param>
        /// <param name="point"></param>
        /// <returns></returns>
        public string DBParametersChange(float value, short point)
        {
            // The value is rounded to an int only to match the listed codes, so 32766.6 matches
            // 32767 and prints "↑↑↑"; each listed code prints its marker string instead of a
            // number.
            int _intValue = Convert.ToInt32(value);
            string _retString = string.Empty;

            switch (_intValue)
            {
                case 32767:
                    _retString = "↑↑↑";
                    break;
                case 32769:
                    _retString = "↓↓↓";
                    break;
                case 32765:
                case 32764:
                    _retString = "ERR";
                    break;
                case 32766:
                    _retString = "ERR";
                    break;
                case 32771:
                    _retString = "---";
                    break;
                case 32763:
                case 65536:
                    _retString = "***";
                    break;
                default:
                    // point sets the minimum number of decimals, with up to three more shown if
                    // present: point 2 builds "0.00###", so 7 prints "7.00" and 3.14159 prints
                    // "3.14159"; point 0 builds "0", so 12.7 prints "13"; point -1 prints the
                    // plain ToString.
                    string _strFmt = "";
                    for (int i = 0; i < point; i++)
                    {
                        if (i == 0)
                        {
                            _strFmt += ".";
                        }
                        _strFmt += "0";
                    }
                    if (point > 0)
                    {
                        _strFmt += "###";
                    }
                    if (point > -1)
                    {
                        _retString = value.ToString("0" + _strFmt);
                    }
                    else
                    {
                        _retString = value.ToString();
                    }
                    break;
            }

            return _retString;
        }
        #endregion

    }
}
