/*
 * Shows the alarm history in a grid, turning each database record into one grid row per reported
 * item (channel 1, channel 2, device fault, data loss, memo) and visually merging consecutive rows
 * that share occurrence time, receiver and transmitter. Data comes either from
 * LogDataDb.ReadWarningHistory through DisplaySummary (on Shown and the display button) or from
 * the search dialog's result table. In both cases it passes through DataGridDisplay, which also
 * records the first and last occurrence times that the next search dialog starts from.
 * CellFormatting and CellPainting use IsTheSameCellValue to blank repeated values and hide
 * borders, and FileSave applies the same test when writing CSV. The FTP button writes a full CSV
 * into the configured local folder and uploads it on a worker thread. Until that thread clears
 * m_isftp, the UI keeps pumping messages and the form refuses to close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using AnalysisMD.ctl;
using AnalysisMD.ds;

namespace AnalysisMD
{
    /// <summary>
    /// 警報履歴画面
    /// </summary>
    public class frmAlarmSummary : ChildForm
    {

        /// <summary>
        /// Selects the log source; BACKUP retitles the form, hides the save button and colours the
        /// headers orange on load, and the value is handed on to LogDataDb and the search dialog.
        /// </summary>
        LogDataDb.DATABASETYPE m_Dbtype;
        /// <summary>
        /// SQL Server instance given to LogDataDb and the search dialog; it keeps this local named
        /// instance unless the InstanceName property is set before the form is shown.
        /// </summary>
        string m_InstanceName = @".\MD8ETH";
        /// <summary>
        /// Earliest occurrence time in the last table shown by DataGridDisplay, passed to the
        /// search dialog as its start date; it stays DateTime.MinValue until a table with rows is
        /// displayed.
        /// </summary>
        DateTime m_dtstart = new DateTime();
        /// <summary>
        /// Latest occurrence time in the last displayed table, passed to the search dialog as its
        /// end date.
        /// </summary>
        DateTime m_dtend = new DateTime();       
        /// <summary>
        /// True while the FTP worker thread runs: btnFTP_Click sets it, SendWarningFTPThread clears
        /// it in its finally block, the wait loop polls it and FormClosing refuses to close while
        /// it is set.
        /// </summary>
        bool m_isftp = false;

        private IContainer components;

        /// <summary>
        /// データベース種別
        /// </summary>
        public LogDataDb.DATABASETYPE Dbtype
        {
            get { return m_Dbtype; }
            set { m_Dbtype = value; }
        }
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
        public frmAlarmSummary()
        {
            // Builds the controls and wires Load, Shown, FormClosing and the grid events; no data
            // is read here, the first query runs from Shown.
            InitializeComponent();
        }

        /// <summary>
        /// 画面ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmAlarmSummary_Load(object sender, EventArgs e)
        {
            //バックアップファイル用への時
            if (m_Dbtype == LogDataDb.DATABASETYPE.BACKUP)
            {
                // In backup mode the title and orange header colour set this view apart from the
                // live history, and the save button is hidden.
                this.Text = "バックアップファイル警報履歴";
                btnSave.Visible = false;                
                dgvAlarm.ColumnHeadersDefaultCellStyle.BackColor = Color.DarkOrange;
            }

            //一般ユーザ・管理者ユーザ時に表示調整
            VisibleControl(m_data.PC.IsEngineering);
        }

        /// <summary>
        /// 画面クローズ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmAlarmSummary_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While an upload is running the close request is cancelled, so the form still exists
            // when the worker thread calls Invoke and reaches its finally block.
            if (m_isftp)
            {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// 画面表示後
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmAlarmSummary_Shown(object sender, EventArgs e)
        {
            // Loading runs on Shown rather than Load, so the first query starts after the form is
            // already visible.
            DisplaySummary();
        }

        /// <summary>
        /// セル再描画
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvArarm_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            //日付以降同じ時の処理
            if (e.RowIndex == 0)
            {
                // Row 0 has no previous row to compare with, and IsTheSameCellValue reads row - 1.
                return;
            }
            // Only the displayed text is blanked for a cell that repeats the group above; the
            // cell's Value is unchanged, which is what FileSave and FileFtpSave read when writing
            // the CSV.
            if (IsTheSameCellValue(e.ColumnIndex, e.RowIndex))
            {
                e.Value = "";
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// セル枠線描画
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvAlarm_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            //セルの枠線を消す
            if (e.RowIndex != dgvAlarm.Rows.Count - 1)
            {
                // Every row except the last drops its bottom border, so each cell's top border
                // alone decides whether a line is drawn between two rows.
                e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
            }
            // Header cells (row -1), the first data row and row-header cells (column -1) keep
            // their default borders, since the comparison needs row - 1 and a real column.
            if (e.RowIndex < 1 || e.ColumnIndex < 0)
            {
                return;
            }
            if (IsTheSameCellValue(e.ColumnIndex, e.RowIndex))
            {
                // No line between this cell and the one above when both belong to the same group,
                // so the pair looks like one merged cell.
                e.AdvancedBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
            }
            else
            {
                // Otherwise the grid's normal top border is restored as the separator line.
                e.AdvancedBorderStyle.Top = dgvAlarm.AdvancedCellBorderStyle.Top;
            }
        }

        #region 画像ボタンクリック

        /// <summary>
        /// 上位2000件の表示ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDisplay_Click(object sender, EventArgs e)
        {
            // Reloads from the database, replacing any search result currently in the grid.
            DisplaySummary();
        }
        /// <summary>
        /// 検索ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSerach_Click(object sender, EventArgs e)
        {
            // The dialog receives the connection settings plus the first and last occurrence times
            // recorded by the last DataGridDisplay call as its initial range.
            frmAlarmSearch frmAlm = new frmAlarmSearch();
            frmAlm.InstanceName = m_InstanceName;
            frmAlm.p_data = m_data;
            frmAlm.DbType = m_Dbtype;
            frmAlm.StartDate = m_dtstart;
            frmAlm.EndDate = m_dtend;
            DialogResult intRtn = frmAlm.ShowDialog();
            if (intRtn == DialogResult.OK)
            {
                // Only an OK result replaces the grid with the dialog's table, which also resets
                // m_dtstart and m_dtend to that table's range.
                DataGridDisplay(frmAlm.tbwa);
            }
        }
        /// <summary>
        /// 警報履歴の保存ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string Filepath = string.Empty;

            // The dialog starts at the user's desktop, is limited to .csv, and is disposed before
            // the chosen path is used.
            using (frmFileDialog frmf = new frmFileDialog())
            {
                frmf.IsReadWrite = false;
                frmf.p_InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                frmf.Title = "ファイルの保存";
                frmf.Message = "警報履歴の保存先選択";
                frmf.FileTypeMessage = "CSVファイル";
                frmf.Extention = ".csv";
                frmf.ShowDialog();
                Filepath = frmf.FilePath;
            }

            // An empty path from the dialog means no file was chosen, so nothing is checked or
            // written.
            if (Filepath == string.Empty) return;

            //保存先の容量
            bool isCheck = p_MenuForm.IsSavePathCheck(Filepath);

            // The free-space check is done by the menu form before anything is written; a failure
            // only warns and returns.
            if (!isCheck)
            {
                string msg = "保存先の空き容量が足りません。\r\n\r\n";
                m_msg.MessageShowDefault1(this, msg, "警報履歴の保存",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // FileSave shows its own error message on failure, so this handler only adds the
            // success message.
            isCheck = FileSave(Filepath);

            if (!isCheck)
            {
                return;
            }

            m_msg.MessageShowDefault1(this, "警報履歴を保存しました", "警報履歴の保存",
                                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        /// <summary>
        /// 警報履歴をFTP送信
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFTP_Click(object sender, EventArgs e)
        {
            string FileName = string.Empty;
            DateTime dtNow = DateTime.Now;
            // The file name is the current local time as yyyyMMddHHmmss followed by _警報履歴.csv, so
            // sends at least a second apart get distinct names.
            string dt = dtNow.ToString("yyyyMMddHHmmss") + "_警報履歴.csv";
            bool isCheck = false;
            string strMsg = string.Empty;

            // All buttons are disabled first; the finally block re-enables them on every exit
            // path, including the early returns below.
            ControlEnable(false);

            //進行状況タイマー起動
            lblWait.Visible = true;
            lblWait.Text = "FTPアップロード中";
            lblWait.ProgressText = "FTPアップロード中";
            lblWait.ProgressNum = 6;
            // The wait label animates during the upload; the wait loop's DoEvents lets it repaint,
            // and StopWatch in finally ends it.
            lblWait.StartWatch(500);

            try
            {
                //送信先フォルダチェック
                if (Directory.Exists(m_data.PC.FTPPath))
                {
                    // The CSV is written into the local FTP folder from the PC settings; a missing
                    // folder ends the handler with a message before any file is created.
                    FileName = m_data.PC.FTPPath + "/" + dt;
                }
                else
                {
                    m_msg.MessageShowDefault1(this, "FTP送信元フォルダが存在しません。", "警報履歴FTP送信",
                                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                //空き容量のチェック
                isCheck = p_MenuForm.IsSavePathCheck(FileName);

                if (!isCheck)
                {
                    strMsg = "FTP送信元フォルダの空き容量が足りません。\r\n\r\n";
                    m_msg.MessageShowDefault1(this, strMsg, "警報履歴FTP送信",
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                //ファイルの保存
                isCheck = FileFtpSave(FileName);

                // FileFtpSave has already shown the error, so no upload is started.
                if (!isCheck)
                {
                    return;
                }

                #region FTP送信

                //FTPスレッド
                Thread th = new Thread(this.SendWarningFTPThread);
                // The worker thread receives the local CSV path as its object argument.
                th.Start(FileName);
                // The flag is raised right after Start; the worker clears it in its finally block,
                // which ends the loop below.
                m_isftp = true;
                //ファイルが作成(送信)されるまで待つ
                int time = 6000;
                // time is used as seconds: dtend lies 6000 seconds ahead and sc is the elapsed
                // seconds (time minus what remains). After 10 s, ts is 5990 s and sc is 10, so the
                // loop stops waiting only once more than 6000 seconds have passed.
                DateTime dtend = DateTime.Now.AddSeconds(time);
                while (m_isftp)
                {
                    TimeSpan ts = dtend - DateTime.Now;
                    int sc = Convert.ToInt32(time - ts.TotalSeconds);
                    if (sc > time) break;
                    // DoEvents keeps the form responsive and lets the worker's Invoke calls run on
                    // this thread while the loop spins; Sleep(1) yields the processor between
                    // checks.
                    Application.DoEvents();
                    Thread.Sleep(1);
                }

                #endregion
            }
            finally
            {
                //進行状況タイマー 停止
                lblWait.StopWatch();
                // Reached once the worker has finished, when the time limit passes, and on every
                // early return above.
                lblWait.Visible = false;
                ControlEnable(true);
            }
        }

        #endregion


        /// <summary>
        /// 一般ﾕｰｻﾞ時を管理者ﾕｰｻﾞ時の表示
        /// </summary>
        /// <param name="isEngineering">管理者ユーザならTrue</param>
        public void VisibleControl(bool isEngineering)
        {
            //管理者の時
            if (isEngineering)
            {
                //FTP送信ボタン表示
                btnFTP.Visible = true;
                // Engineering users see the FTP button; everyone else has it hidden, which matches
                // its default Visible = false in InitializeComponent.
                return;
            }

            //一般者の時
            btnFTP.Visible = false;
        }

        /// <summary>
        /// セルを結合表示
        /// </summary>
        /// <param name="column">列</param>
        /// <param name="row">行</param>
        /// <returns>結果</returns>
        private bool IsTheSameCellValue(int column, int row)
        {

            // Only the first six columns (col日時 through col測定日時) ever merge; CH, value, unit and
            // alarm text are always shown.
            if (column >= 6)
            {
                return false;
            }

            // By default a cell is compared with the cell above it; each branch below adds the
            // hidden millisecond timestamp and/or the IDs. Two records at 12:00:00.100 and
            // 12:00:00.900 for the same receiver and transmitter therefore merge in column 0, but
            // not in columns 1 to 5, which also require equal millisecond text.
            DataGridViewCell cell1 = dgvAlarm[column, row];
            DataGridViewCell cell2 = dgvAlarm[column, row - 1];
            DataGridViewCell cell3;
            DataGridViewCell cell4;
            DataGridViewCell cell5;
            DataGridViewCell cell6;

            //受信器ID、送信器ID
            if (column == 0)
            {
                // Column 0 (time to the second) also requires the same receiver and transmitter
                // IDs.
                cell3 = dgvAlarm["col受信器ID", row];
                cell4 = dgvAlarm["col受信器ID", row - 1];
                cell5 = dgvAlarm["col送信器ID", row];
                cell6 = dgvAlarm["col送信器ID", row - 1];
            }
            //受信日時、送信器ID
            else if (column == 1)
            {
                // Column 1 (receiver ID) also requires the same millisecond timestamp and
                // transmitter ID.
                cell3 = dgvAlarm["col受信日時ミリ秒", row];
                cell4 = dgvAlarm["col受信日時ミリ秒", row - 1];
                cell5 = dgvAlarm["col送信器ID", row];
                cell6 = dgvAlarm["col送信器ID", row - 1];
            }
            //受信日時、受信器ID
            else if (column == 3)
            {
                // Column 3 (transmitter ID) also requires the same millisecond timestamp and
                // receiver ID.
                cell3 = dgvAlarm["col受信日時ミリ秒", row];
                cell4 = dgvAlarm["col受信日時ミリ秒", row - 1];
                cell5 = dgvAlarm["col受信器ID", row];
                cell6 = dgvAlarm["col受信器ID", row - 1];
            }
            //受信日時、受信器ID、送信器ID
            else if (column == 2 || column == 4)
            {
                // For columns 2 and 4 (names) the name itself is not compared: the test is
                // timestamp plus both IDs, so a name merges whenever its row's time and IDs match
                // the row above.
                cell1 = dgvAlarm["col受信日時ミリ秒", row];
                cell2 = dgvAlarm["col受信日時ミリ秒", row - 1];
                cell3 = dgvAlarm["col受信器ID", row];
                cell4 = dgvAlarm["col受信器ID", row - 1];
                cell5 = dgvAlarm["col送信器ID", row];
                cell6 = dgvAlarm["col送信器ID", row - 1];
            }
            //受信日時、受信器ID、送信器ID
            else if (column == 5)
            {
                // Column 5 (measurement time) compares its own text plus the timestamp and both
                // IDs, and returns from this branch.
                cell3 = dgvAlarm["col受信日時ミリ秒", row];
                cell4 = dgvAlarm["col受信日時ミリ秒", row - 1];
                cell5 = dgvAlarm["col受信器ID", row];
                cell6 = dgvAlarm["col受信器ID", row - 1];
                DataGridViewCell cell7 = dgvAlarm["col送信器ID", row];
                DataGridViewCell cell8 = dgvAlarm["col送信器ID", row - 1];

                if (cell1.Value.ToString() == cell2.Value.ToString() && cell3.Value.ToString() == cell4.Value.ToString() &&
                    cell5.Value.ToString() == cell6.Value.ToString() && cell7.Value.ToString() == cell8.Value.ToString())
                {
                    return true;
                }

                else
                {
                    return false;
                }
            }
            //それ以外
            else
            {
                cell3 = dgvAlarm["col受信器ID", row];
                cell4 = dgvAlarm["col受信器ID", row - 1];
                cell5 = dgvAlarm["col送信器ID", row];
                cell6 = dgvAlarm["col送信器ID", row - 1];
            }

            // A cell without a value never merges with its neighbour.
            if (cell1.Value == null || cell2.Value == null)
            {
                return false;
            }

            // All pairs are compared as text, which matches how DataGridDisplay stores the values
            // (formatted strings).
            if (cell1.Value.ToString() == cell2.Value.ToString() && cell3.Value.ToString() == cell4.Value.ToString() &&
                cell5.Value.ToString() == cell6.Value.ToString())
            {
                return true;
            }

            else
            {
                return false;
            }
        }

        /// <summary>
        /// 警報履歴表示(上位2000件)
        /// </summary>
        public void DisplaySummary()
        {
            // The database object is disposed after the read; only the returned table goes on to
            // DataGridDisplay.
            using (LogDataDb db = new LogDataDb())
            {
                db.InstanceName = m_InstanceName;
                // The query timeout comes from the PC settings.
                db.DBTimeOut = m_data.PC.DBTimeOut;

                db.DbType = m_Dbtype;
                dsLogData.警報履歴DataTable dt = db.ReadWarningHistory();

                //データ表示
                DataGridDisplay(dt);
            }
        }

        /// <summary>
        /// 警報履歴の表示
        /// </summary>
        /// <param name="tb"></param>
        public void DataGridDisplay(dsLogData.警報履歴DataTable tb)
        {
            // The grid is rebuilt from scratch each time; intRows always equals the index of the
            // next row to fill, because each Rows.Add is followed by exactly one increment.
            dgvAlarm.Rows.Clear();

            //グリッド行カウント用
            int intRows = 0;

            // Select with an empty filter returns the table's rows sorted ascending by occurrence
            // time, so the grid and the first/last times follow time order whatever order the
            // table is in.
            dsLogData.警報履歴Row[] rows = (dsLogData.警報履歴Row[])tb.Select("", "発生日時");
            for (int i = 0; i < rows.Length; i++)
            {
                string dtmes = string.Empty;
                // A null measurement time is shown as ---.
                if (rows[i]["測定日時"] != DBNull.Value)
                {
                    DateTime dtM = rows[i].測定日時;
                    dtmes = dtM.ToString("yyyy/MM/dd HH:mm:ss");
                }
                else
                {
                    dtmes = "---";
                }

                //機器異常警報
                string kisokakosa = string.Empty;
                // The device fault bitmask is decoded to text. Any non-null value, including 0
                // (which gives the no-fault text), yields non-empty text and so adds a device row
                // further down.
                if (rows[i]["機器異常警報"] != DBNull.Value)
                {
                    kisokakosa = WarningAbnormalType(rows[i].機器異常警報);
                }
                else
                {
                    kisokakosa = string.Empty;
                }

                // Memo text is only placed in the grid for memo records (送信器ID == -1) below.
                string memo = string.Empty;
                //運用メモ
                if (rows[i]["警報内容"] != DBNull.Value)
                {
                    memo = rows[i].警報内容;
                }

                // When the decoded fault contains the wireless-failure text, no channel rows are
                // added. For example, a mask of 512 gives 無線通信不通警報更新, so both CH1 and CH2 are
                // skipped.
                if (kisokakosa.IndexOf("無線通信不通") < 0)
                {
                    if (rows[i]["CH1"] != DBNull.Value)
                    {
                        float sn1 = rows[i].CH1;
                        // The channel value goes through its string form into a float before the
                        // menu form's ParametersChange formats it for display.
                        float data = System.Convert.ToSingle(sn1.ToString());

                        //データ表示
                        dgvAlarm.Rows.Add();
                        // Cells[0] is col日時, the occurrence time to the second; the hidden
                        // col受信日時ミリ秒 below holds the same time with milliseconds for the merge
                        // test.
                        dgvAlarm.Rows[intRows].Cells[0].Value = rows[i].発生日時.ToString("yyyy/MM/dd HH:mm:ss");
                        // A receiver ID of 0 or less shows --- for both ID and name; positive IDs
                        // are shown in upper-case hex, so 255 appears as FF.
                        if (rows[i].受信器ID > 0)
                        {
                            dgvAlarm.Rows[intRows].Cells["col受信器ID"].Value = rows[i].受信器ID.ToString("X");
                            dgvAlarm.Rows[intRows].Cells["col受信器名称"].Value = rows[i].受信器名;
                        }
                        else
                        {
                            dgvAlarm.Rows[intRows].Cells["col受信器ID"].Value = "---";
                            dgvAlarm.Rows[intRows].Cells["col受信器名称"].Value = "---";
                        }
                        // The transmitter ID is hex-formatted on channel, fault and data-loss
                        // rows, while the memo row shows --- instead.
                        dgvAlarm.Rows[intRows].Cells["col送信器ID"].Value = rows[i].送信器ID.ToString("X");
                        dgvAlarm.Rows[intRows].Cells["col送信器名称"].Value = rows[i].送信器名;
                        dgvAlarm.Rows[intRows].Cells["col測定日時"].Value = dtmes;
                        // The channel number is stored as an int and turned into text only when
                        // written to CSV.
                        dgvAlarm.Rows[intRows].Cells["colCH"].Value = 1;
                        dgvAlarm.Rows[intRows].Cells["col測定値"].Value = p_MenuForm.ParametersChange(data, -1, string.Empty);
                        dgvAlarm.Rows[intRows].Cells["col単位"].Value = rows[i].単位1;
                        // Channel 1's measurement-alarm bitmask becomes text through WarningType.
                        dgvAlarm.Rows[intRows].Cells["col警報内容"].Value = WarningType(rows[i].CH1測定警報);
                        dgvAlarm.Rows[intRows].Cells["col警報内容"].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        dgvAlarm.Rows[intRows].Cells["col受信日時ミリ秒"].Value =
                            rows[i].発生日時.ToString("yyyy/MM/dd HH:mm:ss fff");

                        // Each row receives its own copy of the grid's default style instead of
                        // sharing one instance.
                        dgvAlarm.Rows[intRows].DefaultCellStyle = dgvAlarm.DefaultCellStyle.Clone();
                        intRows++;
                    }

                    // Channel 2 repeats the channel 1 layout using CH2, 単位2 and CH2測定警報; a record
                    // with both channels yields two rows.
                    if (rows[i]["CH2"] != DBNull.Value)
                    {
                        float data = System.Convert.ToSingle(rows[i].CH2.ToString());

                        //データ表示
                        dgvAlarm.Rows.Add();
                        dgvAlarm.Rows[intRows].Cells[0].Value = rows[i].発生日時.ToString("yyyy/MM/dd HH:mm:ss");
                        if (rows[i].受信器ID > 0)
                        {
                            dgvAlarm.Rows[intRows].Cells["col受信器ID"].Value = rows[i].受信器ID.ToString("X");
                            dgvAlarm.Rows[intRows].Cells["col受信器名称"].Value = rows[i].受信器名;
                        }
                        else
                        {
                            dgvAlarm.Rows[intRows].Cells["col受信器ID"].Value = "---";
                            dgvAlarm.Rows[intRows].Cells["col受信器名称"].Value = "---";
                        }
                        dgvAlarm.Rows[intRows].Cells["col送信器ID"].Value = rows[i].送信器ID.ToString("X");
                        dgvAlarm.Rows[intRows].Cells["col送信器名称"].Value = rows[i].送信器名;
                        dgvAlarm.Rows[intRows].Cells["col測定日時"].Value = dtmes;
                        dgvAlarm.Rows[intRows].Cells["colCH"].Value = 2;
                        dgvAlarm.Rows[intRows].Cells["col測定値"].Value = p_MenuForm.ParametersChange(data, -1, string.Empty);
                        dgvAlarm.Rows[intRows].Cells["col単位"].Value = rows[i].単位2;
                        dgvAlarm.Rows[intRows].Cells["col警報内容"].Value = WarningType(rows[i].CH2測定警報);
                        dgvAlarm.Rows[intRows].Cells["col警報内容"].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        dgvAlarm.Rows[intRows].Cells["col受信日時ミリ秒"].Value =
                            rows[i].発生日時.ToString("yyyy/MM/dd HH:mm:ss fff");

                        dgvAlarm.Rows[intRows].DefaultCellStyle = dgvAlarm.DefaultCellStyle.Clone();
                        intRows++;
                    }
                }
                else
                {
                    // On wireless failure the measurement time is replaced with --- for the fault
                    // and data-loss rows that follow.
                    dtmes = "---";
                }

                //最初の測定日時
                if (i == 0)
                {
                    // Rows are sorted, so index 0 holds the earliest occurrence.
                    m_dtstart = rows[i].発生日時;
                }

                //最後の測定日時
                if (i == tb.Rows.Count - 1)
                {
                    // The last index by the table's row count gives the latest occurrence.
                    m_dtend = rows[i].発生日時;
                }

                //機器異常警報
                if (kisokakosa != string.Empty)
                {
                    // Device fault row: no channel, value or unit, and the decoded fault mask as
                    // its alarm text.
                    dgvAlarm.Rows.Add();
                    dgvAlarm.Rows[intRows].Cells[0].Value = rows[i].発生日時.ToString("yyyy/MM/dd HH:mm:ss");
                    if (rows[i].受信器ID > 0)
                    {
                        dgvAlarm.Rows[intRows].Cells["col受信器ID"].Value = rows[i].受信器ID.ToString("X");
                        dgvAlarm.Rows[intRows].Cells["col受信器名称"].Value = rows[i].受信器名;
                    }
                    else
                    {
                        dgvAlarm.Rows[intRows].Cells["col受信器ID"].Value = "---";
                        dgvAlarm.Rows[intRows].Cells["col受信器名称"].Value = "---";
                    }
                    dgvAlarm.Rows[intRows].Cells["col送信器ID"].Value = rows[i].送信器ID.ToString("X");
                    dgvAlarm.Rows[intRows].Cells["col送信器名称"].Value = rows[i].送信器名;
                    dgvAlarm.Rows[intRows].Cells["col測定日時"].Value = dtmes;
                    dgvAlarm.Rows[intRows].Cells["colCH"].Value = "---";
                    dgvAlarm.Rows[intRows].Cells["col測定値"].Value = "---";
                    dgvAlarm.Rows[intRows].Cells["col単位"].Value = "---";
                    dgvAlarm.Rows[intRows].Cells["col警報内容"].Value = kisokakosa;
                    dgvAlarm.Rows[intRows].Cells["col警報内容"].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    dgvAlarm.Rows[intRows].Cells["col受信日時ミリ秒"].Value =
                            rows[i].発生日時.ToString("yyyy/MM/dd HH:mm:ss fff");
                    dgvAlarm.Rows[intRows].DefaultCellStyle = dgvAlarm.DefaultCellStyle.Clone();
                    intRows++;

                }

                //データ欠損警報
                if (rows[i]["データ欠損警報"] != DBNull.Value)
                {
                    // Data-loss row, added whenever the column is non-null; 0 and 1 map to cleared
                    // and raised texts, any other value to empty text.
                    dgvAlarm.Rows.Add();
                    dgvAlarm.Rows[intRows].Cells[0].Value = rows[i].発生日時.ToString("yyyy/MM/dd HH:mm:ss");
                    if (rows[i].受信器ID > 0)
                    {
                        dgvAlarm.Rows[intRows].Cells["col受信器ID"].Value = rows[i].受信器ID.ToString("X");
                        dgvAlarm.Rows[intRows].Cells["col受信器名称"].Value = rows[i].受信器名;
                    }
                    else
                    {
                        dgvAlarm.Rows[intRows].Cells["col受信器ID"].Value = "---";
                        dgvAlarm.Rows[intRows].Cells["col受信器名称"].Value = "---";
                    }
                    dgvAlarm.Rows[intRows].Cells["col送信器ID"].Value = rows[i].送信器ID.ToString("X");
                    dgvAlarm.Rows[intRows].Cells["col送信器名称"].Value = rows[i].送信器名;
                    dgvAlarm.Rows[intRows].Cells["col測定日時"].Value = dtmes;
                    dgvAlarm.Rows[intRows].Cells["colCH"].Value = "---";
                    dgvAlarm.Rows[intRows].Cells["col測定値"].Value = "---";
                    dgvAlarm.Rows[intRows].Cells["col単位"].Value = "---";
                    dgvAlarm.Rows[intRows].Cells["col警報内容"].Value = WarningDataLossType(rows[i].データ欠損警報);
                    dgvAlarm.Rows[intRows].Cells["col警報内容"].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    dgvAlarm.Rows[intRows].Cells["col受信日時ミリ秒"].Value =
                        rows[i].発生日時.ToString("yyyy/MM/dd HH:mm:ss fff");

                    dgvAlarm.Rows[intRows].DefaultCellStyle = dgvAlarm.DefaultCellStyle.Clone();
                    intRows++;

                }

                //運用メモ欄があるとき
                if (rows[i].送信器ID == -1)
                {
                    // A transmitter ID of -1 marks a memo record: both transmitter columns show
                    // --- and the alarm column holds the record's 警報内容 text.
                    dgvAlarm.Rows.Add();
                    dgvAlarm.Rows[intRows].Cells[0].Value = rows[i].発生日時.ToString("yyyy/MM/dd HH:mm:ss");
                    if (rows[i].受信器ID > 0)
                    {
                        dgvAlarm.Rows[intRows].Cells["col受信器ID"].Value = rows[i].受信器ID.ToString("X");
                        dgvAlarm.Rows[intRows].Cells["col受信器名称"].Value = rows[i].受信器名;
                    }
                    else
                    {
                        dgvAlarm.Rows[intRows].Cells["col受信器ID"].Value = "---";
                        dgvAlarm.Rows[intRows].Cells["col受信器名称"].Value = "---";
                    }
                    dgvAlarm.Rows[intRows].Cells["col送信器ID"].Value = "---";
                    dgvAlarm.Rows[intRows].Cells["col送信器名称"].Value = "---";
                    dgvAlarm.Rows[intRows].Cells["col測定日時"].Value = dtmes;
                    dgvAlarm.Rows[intRows].Cells["colCH"].Value = "---";
                    dgvAlarm.Rows[intRows].Cells["col測定値"].Value = "---";
                    dgvAlarm.Rows[intRows].Cells["col単位"].Value = "---";
                    dgvAlarm.Rows[intRows].Cells["col警報内容"].Value = memo;
                    dgvAlarm.Rows[intRows].Cells["col警報内容"].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    dgvAlarm.Rows[intRows].Cells["col受信日時ミリ秒"].Value =
                            rows[i].発生日時.ToString("yyyy/MM/dd HH:mm:ss fff");
                    dgvAlarm.Rows[intRows].DefaultCellStyle = dgvAlarm.DefaultCellStyle.Clone();
                    intRows++;

                }
            }

            //セル選択解除
            dgvAlarm.ClearSelection();

            //自動スクロール
            if (dgvAlarm.Rows.Count > 0)
            {
                // Scrolls to the newest row, which is last because rows are in time order.
                dgvAlarm.FirstDisplayedScrollingRowIndex = dgvAlarm.Rows.Count - 1;
            }

            //ボタンの活性化
            SaveEnable();
            // The count label shows source records, not grid rows; one record can produce up to
            // five grid rows.
            lblAramNum.Text = tb.Rows.Count.ToString();

        }

        /// <summary>
        /// ファイル保存
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <returns></returns>
        public bool FileSave(string path)
        {

            // The CSV is written in Shift_JIS and replaces any existing file (append is false).
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");

            try
            {
                using (StreamWriter sw = new StreamWriter(path, false, enc))
                {
                for (int i = 0; i < dgvAlarm.Rows.Count; i++)
                {
                    // The header line is written only together with the first data row, so an
                    // empty grid produces an empty file.
                    if (i == 0)
                    {
                        sw.Write("受信日時, 受信器ID, 受信器名, 送信器ID, 送信器名, 測定日時, CH, 測定値, 単位, 警報内容\r\n");
                    }
                    //日付以降同じ時の処理
                    if (i != 0)
                    {
                        // The column 0 test alone decides all six leading fields. A row in the
                        // same second with the same receiver and transmitter as the row above gets
                        // all six blanked, IDs and names included.
                        if (IsTheSameCellValue(0, i))
                        {
                            sw.Write(string.Empty + ",");
                            sw.Write(string.Empty + ",");
                            sw.Write(string.Empty + ",");
                            sw.Write(string.Empty + ",");
                            sw.Write(string.Empty + ",");
                            sw.Write(string.Empty + ",");
                        }
                        else
                        {
                            // Full values come from the cells' Value, not from the blanked display
                            // text.
                            sw.Write(dgvAlarm.Rows[i].Cells["col日時"].Value.ToString() + ",");
                            sw.Write(dgvAlarm.Rows[i].Cells["col受信器ID"].Value.ToString() + ",");
                            sw.Write(dgvAlarm.Rows[i].Cells["col受信器名称"].Value.ToString() + ",");
                            sw.Write(dgvAlarm.Rows[i].Cells["col送信器ID"].Value.ToString() + ",");
                            sw.Write(dgvAlarm.Rows[i].Cells["col送信器名称"].Value.ToString() + ",");
                            sw.Write(dgvAlarm.Rows[i].Cells["col測定日時"].Value.ToString() + ",");
                        }
                    }
                    else
                    {
                        sw.Write(dgvAlarm.Rows[i].Cells["col日時"].Value.ToString() + ",");
                        sw.Write(dgvAlarm.Rows[i].Cells["col受信器ID"].Value.ToString() + ",");
                        sw.Write(dgvAlarm.Rows[i].Cells["col受信器名称"].Value.ToString() + ",");
                        sw.Write(dgvAlarm.Rows[i].Cells["col送信器ID"].Value.ToString() + ",");
                        sw.Write(dgvAlarm.Rows[i].Cells["col送信器名称"].Value.ToString() + ",");
                        sw.Write(dgvAlarm.Rows[i].Cells["col測定日時"].Value.ToString() + ",");
                    }

                    // The last four fields are always written, and each row ends with CRLF.
                    sw.Write(dgvAlarm.Rows[i].Cells["colCH"].Value.ToString() + ",");
                    sw.Write(dgvAlarm.Rows[i].Cells["col測定値"].Value.ToString() + ",");
                    sw.Write(dgvAlarm.Rows[i].Cells["col単位"].Value.ToString() + ",");
                    sw.Write(dgvAlarm.Rows[i].Cells["col警報内容"].Value.ToString() + "\r\n");
                }
                sw.Close();
                }
            }
            catch (Exception e)
            {
                //CSVファイルアウトプット
                m_msg.MessageShowDefault1(this, e.Message, "警報履歴の保存", 
                                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Any failure, including a cell with no value, is shown with the exception message
                // and reported as false, and the caller then skips its success message.
                return false;
            }
            return true;

        }

        /// <summary>
        /// ファイル保存
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <returns></returns>
        private bool FileFtpSave(string path)
        {

            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");

            try
            {
                using (StreamWriter sw = new StreamWriter(path, false, enc))
                {
                // Same layout and header as FileSave, but every row is written in full with no
                // merge blanking.
                for (int i = 0; i < dgvAlarm.Rows.Count; i++)
                {
                    //タイトル行
                    if (i == 0)
                    {
                        sw.Write("受信日時, 受信器ID, 受信器名, 送信器ID, 送信器名, 測定日時, CH, 測定値, 単位, 警報内容\r\n");
                    }

                    sw.Write(dgvAlarm.Rows[i].Cells["col日時"].Value.ToString() + ",");
                    sw.Write(dgvAlarm.Rows[i].Cells["col受信器ID"].Value.ToString() + ",");
                    sw.Write(dgvAlarm.Rows[i].Cells["col受信器名称"].Value.ToString() + ",");
                    sw.Write(dgvAlarm.Rows[i].Cells["col送信器ID"].Value.ToString() + ",");
                    sw.Write(dgvAlarm.Rows[i].Cells["col送信器名称"].Value.ToString() + ",");
                    sw.Write(dgvAlarm.Rows[i].Cells["col測定日時"].Value.ToString() + ",");

                    sw.Write(dgvAlarm.Rows[i].Cells["colCH"].Value.ToString() + ",");
                    sw.Write(dgvAlarm.Rows[i].Cells["col測定値"].Value.ToString() + ",");
                    sw.Write(dgvAlarm.Rows[i].Cells["col単位"].Value.ToString() + ",");
                    sw.Write(dgvAlarm.Rows[i].Cells["col警報内容"].Value.ToString() + "\r\n");
                }
                sw.Close();
                }
            }
            catch (Exception e)
            {
                //CSVファイルアウトプット
                m_msg.MessageShowDefault1(this, e.Message, "警報履歴の保存",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                // On false, btnFTP_Click returns without starting the upload.
                return false;
            }
            return true;

        }

        /// <summary>
        /// 測定警報
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string WarningType(int data)
        {
            string msg = string.Empty;
            int kisu = 0;

            // 0 and 32771 both return the no-alarm text at once; the flags below are only read for
            // other values.
            if (data == 32771 || data == 0)
            {
                return"測定警報無し";
            }

            //上限
            if ((data & 1) == 1)
            {
                msg += "上限";
                kisu += 1;            
            }
            //下限
            if ((data & 2) == 2)
            {
                // The separator after the first flag is 、 but every later check uses /. A mask of
                // 3 gives 上限、下限警報更新, 5 gives 上限/上上限警報更新, and 6 gives 下限/上上限警報更新.
                if (kisu > 0)
                {
                    msg += "、";
                }
                msg += "下限";
                kisu += 1;            
            }
            //上上限
            if ((data & 4) == 4)
            {
                if (kisu > 0)
                {
                    msg += "/";
                }
                msg += "上上限";
                kisu += 1;            
            }
            //下下限
            if ((data & 8) == 8)
            {
                if (kisu > 0)
                {
                    msg += "/";
                }
                msg += "下下限";
                kisu += 1;            
            }
            //上昇変化
            if ((data & 16) == 16)
            {
                if (kisu > 0)
                {
                    msg += "/";
                }
                msg += "上昇変化率";
                kisu += 1;            
            }
            //下降変化
            if ((data & 32) == 32)
            {
                if (kisu > 0)
                {
                    msg += "/";
                }
                msg += "下降変化率";
                kisu += 1;            
            }
            //積算警報Low
            if ((data & 64) == 64)
            {
                if (kisu > 0)
                {
                    msg += "/";
                }
                msg += "積算警報Low";
                kisu += 1;            
            }
            //積算警報High
            if ((data & 128) == 128)
            {
                if (kisu > 0)
                {
                    msg += "/";
                }
                msg += "積算警報High";
                kisu += 1;            
            }
            // Any set flag appends 警報更新; a mask with none of bits 1 to 128 set, such as 256,
            // returns an empty string.
            if (kisu > 0)
            {
                msg += "警報更新";
                return msg;
            }
            else
            {
                return msg;
            }
        }

        /// <summary>
        /// 機器異常警報
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string WarningAbnormalType(int data)
        {
            string msg = string.Empty;
            int kisu = 0;

            // The same two no-alarm values as WarningType return the no-fault text.
            if (data == 32771 || data == 0)
            {
                return "機器異常警報無し";
            }

            //測定値上限値
            if ((data & 1) == 1)
            {
                msg += "上限値オーバー";
                kisu += 1;            
            }
            //測定値下限値
            if ((data & 2) == 2)
            {
                if (kisu > 0)
                {
                    msg += "/";
                }
                msg += "下限値オーバー";
                kisu += 1;            
            }
            //バーンアウト
            if ((data & 4) == 4)
            {
                if (kisu > 0)
                {
                    msg += "/";
                }
                msg += "バーンアウト";
                kisu += 1;            
            }
            //RJエラー
            if ((data & 8) == 8)
            {
                if (kisu > 0)
                {
                    msg += "/";
                }
                msg += "RJエラー";
                kisu += 1;            
            }
            //無線ICエラー
            if ((data & 16) == 16)
            {
                if (kisu > 0)
                {
                    msg += "/";
                }
                msg += "無線ICエラー";
                kisu += 1;            
            }
            //EEPROM_ICエラー
            if ((data & 32) == 32)
            {
                if (kisu > 0)
                {
                    msg += "/";
                }
                msg += "EEPROM_ICエラー";
                kisu += 1;            
            }
            //ADコンバータエラー
            if ((data & 64) == 64)
            {
                if (kisu > 0)
                {
                    msg += "/";
                }
                msg += "ADコンバータエラー";
                kisu += 1;            
            }
            //ﾊﾞｯﾃﾘ残量低下
            if ((data & 128) == 128)
            {
                if (kisu > 0)
                {
                    msg += "/";
                }
                msg += "バッテリ残量低下";
                kisu += 1;            
            }
            //AC未接続
            if ((data & 256) == 256)
            {
                if (kisu > 0)
                {
                    msg += "/";
                }
                msg += "AC未接続";
                kisu += 1;            
            }
            //無線通信不通
            if ((data & 512) == 512)
            {
                // Bit 512 yields 無線通信不通, the text DataGridDisplay searches for to suppress channel
                // rows.
                if (kisu > 0)
                {
                    msg += "/";
                }
                msg += "無線通信不通";
                kisu += 1;            
            }
            // Flags here are joined with / throughout; for example 129 gives 上限値オーバー/バッテリ残量低下警報更新,
            // while a mask with only bits above 512 set returns empty text.
            if (kisu > 0)
            {
                msg += "警報更新";
                return msg;
            }
            else
            {
                return msg;
            }
        }

        /// <summary>
        /// データ欠損警報
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string WarningDataLossType(int data)
        {
            string msg = string.Empty;

            //データ欠損警報解除
            if (data == 0)
            {
                // Only 0 and 1 are mapped to texts.
                return "データ欠損警報解除";
            }

            //データ欠損警報発生
            if (data == 1)
            {
                return "データ欠損警報発生";
            }

            // Any other value gives empty alarm text.
            return msg;
        }

        /// <summary>
        /// 警報履歴保存ボタンの活性化
        /// </summary>
        private void SaveEnable()
        {
        }

        /// <summary>
        /// FTP送信スレッド
        /// </summary>
        /// <param name="obj">ファイルパス</param>
        private void SendWarningFTPThread(object obj)
        {
            try
            {
                // The argument is the local CSV path passed through Thread.Start in btnFTP_Click.
                string fname = obj.ToString();

                string ftpServer = "ftp://" + m_data.PC.FTPServer;
                string strUploadFilePath = string.Empty;
                //ファイル名取得
                string strFileName = Path.GetFileName(fname);
                if (m_data.PC.FTPServerFolder != string.Empty)
                {
                    strUploadFilePath = ftpServer + "/" + m_data.PC.FTPServerFolder + "/" + strFileName;
                }
                else
                {
                    strUploadFilePath = ftpServer + "/" + strFileName;
                }
                clsFTPClient clsFtp = new clsFTPClient();
                // FTPUpload reports success as an empty string and otherwise returns the error
                // text.
                string _strerr = clsFtp.FTPUpload(fname, strUploadFilePath, m_data.PC.FTPUserId, m_data.PC.FTPPassword);
                if (_strerr == string.Empty)
                {
                    // A successful send is recorded in the operation history together with the
                    // sent file name.
                    m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "FTP送信",
                                   "警報履歴FTP送信", string.Empty, "[送信したファイル]\r\n" + strFileName);

                    //ファイルを削除
                    try
                    {
                        // The local copy is deleted after a one-second wait; a delete failure is
                        // only written to the debug log and does not change the success message.
                        Thread.Sleep(1000);
                        if (File.Exists(fname))
                        {
                            File.Delete(fname);
                        }
                    }
                    catch (Exception ex)
                    {
                        m_debug.DebugLog(ex);
                    }

                    MethodInvoker mi = new MethodInvoker(() =>
                    {
                        m_msg.MessageShowDefault1(this, "警報履歴ファイルを送信しました", "警報履歴FTP送信",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    });
                    // Invoke runs the message on the UI thread, which is pumping messages in
                    // btnFTP_Click's wait loop, and blocks this thread until the delegate returns.
                    this.Invoke(mi);
                }
                else
                {
                    // A failure is logged with the error text, and the local file is deleted here
                    // as well, right away.
                    m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "FTP送信",
                                    "警報履歴FTP送信失敗", string.Empty, "[エラー内容]\r\n" + _strerr);

                    //ファイルを削除
                    if (File.Exists(fname))
                    {
                        File.Delete(fname);
                    }

                    MethodInvoker mi = new MethodInvoker(() =>
                    {
                        m_msg.MessageShowDefault1(this, "警報履歴ファイルの送信に失敗しました。\r\n" + _strerr,
                                            "警報履歴FTP送信", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    });
                    this.Invoke(mi);
                }
            }
            finally
            {
                // Clearing the flag in finally ends the UI wait loop and allows the form to close,
                // even if the upload or the logging throws.
                m_isftp = false;
            }
        }

        #region コントロール制御

        /// <summary>
        /// コントロール制御
        /// </summary>
        /// <param name="isenable">true:活性化 false:非活性化</param>
        private void ControlEnable(bool isenable)
        {
            //ボタン活性化
            btnDisplay.Enabled = isenable;
            // Disabling switches the save button off directly, while enabling leaves its state to
            // SaveEnable.
            btnSerach.Enabled = isenable;
            if (isenable)
            {
                SaveEnable();
            }
            else
            {
                btnSave.Enabled = false;
            }
            btnFTP.Enabled = isenable;
        }

        #endregion

        /// <summary>
        /// Disposes the designer container, which holds the image list, along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the column order set here fixes the indices that IsTheSameCellValue and
        /// Cells[0] rely on, and the handlers wired at the end drive loading, closing and the
        /// merged display.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAlarmSummary));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvAlarm = new DispDataGridView();
            this.lbltext = new System.Windows.Forms.Label();
            this.lblAramNum = new System.Windows.Forms.Label();
            this.btnDisplay = new System.Windows.Forms.Button();
            this.btnSerach = new System.Windows.Forms.Button();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.btnSave = new System.Windows.Forms.Button();
            this.btnFTP = new System.Windows.Forms.Button();
            this.lblWait = new ExLabel();
            this.col日時 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col受信器ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col受信器名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col送信器ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col送信器名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col測定日時 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col測定値 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col単位 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col警報内容 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col受信日時ミリ秒 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlarm)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvAlarm
            // 
            this.dgvAlarm.AllowUserToAddRows = false;
            this.dgvAlarm.AllowUserToDeleteRows = false;
            this.dgvAlarm.AllowUserToResizeColumns = false;
            this.dgvAlarm.AllowUserToResizeRows = false;
            this.dgvAlarm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvAlarm.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAlarm.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAlarm.ColumnHeadersHeight = 22;
            this.dgvAlarm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAlarm.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col日時,
            this.col受信器ID,
            this.col受信器名称,
            this.col送信器ID,
            this.col送信器名称,
            this.col測定日時,
            this.colCH,
            this.col測定値,
            this.col単位,
            this.col警報内容,
            this.col受信日時ミリ秒});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAlarm.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAlarm.EnableHeadersVisualStyles = false;
            this.dgvAlarm.Location = new System.Drawing.Point(0, 33);
            this.dgvAlarm.MultiSelect = false;
            this.dgvAlarm.Name = "dgvAlarm";
            this.dgvAlarm.ReadOnly = true;
            this.dgvAlarm.RowHeadersVisible = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvAlarm.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvAlarm.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvAlarm.RowTemplate.Height = 21;
            this.dgvAlarm.Size = new System.Drawing.Size(1007, 623);
            this.dgvAlarm.TabIndex = 0;
            this.dgvAlarm.TabStop = false;
            this.dgvAlarm.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvArarm_CellFormatting);
            this.dgvAlarm.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvAlarm_CellPainting);
            // 
            // lbltext
            // 
            this.lbltext.AutoSize = true;
            this.lbltext.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbltext.Location = new System.Drawing.Point(5, 10);
            this.lbltext.Name = "lbltext";
            this.lbltext.Size = new System.Drawing.Size(102, 16);
            this.lbltext.TabIndex = 9;
            this.lbltext.Text = "表示履歴数：";
            // 
            // lblAramNum
            // 
            this.lblAramNum.BackColor = System.Drawing.Color.White;
            this.lblAramNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAramNum.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAramNum.Location = new System.Drawing.Point(105, 6);
            this.lblAramNum.Name = "lblAramNum";
            this.lblAramNum.Size = new System.Drawing.Size(134, 23);
            this.lblAramNum.TabIndex = 10;
            this.lblAramNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDisplay
            // 
            this.btnDisplay.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDisplay.Location = new System.Drawing.Point(245, 3);
            this.btnDisplay.Name = "btnDisplay";
            this.btnDisplay.Size = new System.Drawing.Size(146, 28);
            this.btnDisplay.TabIndex = 64;
            this.btnDisplay.Text = "上位2000件の表示";
            this.btnDisplay.UseVisualStyleBackColor = true;
            this.btnDisplay.Click += new System.EventHandler(this.btnDisplay_Click);
            // 
            // btnSerach
            // 
            this.btnSerach.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSerach.ImageKey = "search.ico";
            this.btnSerach.ImageList = this.imgList;
            this.btnSerach.Location = new System.Drawing.Point(406, 3);
            this.btnSerach.Name = "btnSerach";
            this.btnSerach.Size = new System.Drawing.Size(64, 28);
            this.btnSerach.TabIndex = 65;
            this.btnSerach.UseVisualStyleBackColor = true;
            this.btnSerach.Click += new System.EventHandler(this.btnSerach_Click);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Black;
            this.imgList.Images.SetKeyName(0, "search.ico");
            this.imgList.Images.SetKeyName(1, "SaveHL.bmp");
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSave.ImageKey = "SaveHL.bmp";
            this.btnSave.ImageList = this.imgList;
            this.btnSave.Location = new System.Drawing.Point(475, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(64, 28);
            this.btnSave.TabIndex = 70;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnFTP
            // 
            this.btnFTP.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnFTP.ImageKey = "(なし)";
            this.btnFTP.ImageList = this.imgList;
            this.btnFTP.Location = new System.Drawing.Point(544, 3);
            this.btnFTP.Name = "btnFTP";
            this.btnFTP.Size = new System.Drawing.Size(79, 28);
            this.btnFTP.TabIndex = 71;
            this.btnFTP.Text = "FTP送信";
            this.btnFTP.UseVisualStyleBackColor = true;
            this.btnFTP.Visible = false;
            this.btnFTP.Click += new System.EventHandler(this.btnFTP_Click);
            // 
            // lblWait
            // 
            this.lblWait.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblWait.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblWait.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblWait.Location = new System.Drawing.Point(629, 3);
            this.lblWait.Name = "lblWait";
            this.lblWait.ProgressNum = 4;
            this.lblWait.ProgressText = "FTPアップロード中";
            this.lblWait.Size = new System.Drawing.Size(239, 28);
            this.lblWait.TabIndex = 72;
            this.lblWait.Text = "FTPアップロード中";
            this.lblWait.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblWait.Visible = false;
            // 
            // col日時
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.col日時.DefaultCellStyle = dataGridViewCellStyle4;
            this.col日時.HeaderText = "受信日時";
            this.col日時.Name = "col日時";
            this.col日時.ReadOnly = true;
            this.col日時.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col日時.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col日時.Width = 125;
            // 
            // col受信器ID
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.col受信器ID.DefaultCellStyle = dataGridViewCellStyle5;
            this.col受信器ID.HeaderText = "受信器ID";
            this.col受信器ID.Name = "col受信器ID";
            this.col受信器ID.ReadOnly = true;
            this.col受信器ID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col受信器ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col受信器ID.Width = 75;
            // 
            // col受信器名称
            // 
            this.col受信器名称.HeaderText = "受信器名";
            this.col受信器名称.Name = "col受信器名称";
            this.col受信器名称.ReadOnly = true;
            this.col受信器名称.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col受信器名称.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col受信器名称.Width = 110;
            // 
            // col送信器ID
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.col送信器ID.DefaultCellStyle = dataGridViewCellStyle6;
            this.col送信器ID.HeaderText = "送信器ID";
            this.col送信器ID.Name = "col送信器ID";
            this.col送信器ID.ReadOnly = true;
            this.col送信器ID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col送信器ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col送信器ID.Width = 75;
            // 
            // col送信器名称
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.col送信器名称.DefaultCellStyle = dataGridViewCellStyle7;
            this.col送信器名称.HeaderText = "送信器名";
            this.col送信器名称.Name = "col送信器名称";
            this.col送信器名称.ReadOnly = true;
            this.col送信器名称.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col送信器名称.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col送信器名称.Width = 110;
            // 
            // col測定日時
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.col測定日時.DefaultCellStyle = dataGridViewCellStyle8;
            this.col測定日時.HeaderText = "測定日時";
            this.col測定日時.Name = "col測定日時";
            this.col測定日時.ReadOnly = true;
            this.col測定日時.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col測定日時.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col測定日時.Width = 125;
            // 
            // colCH
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCH.DefaultCellStyle = dataGridViewCellStyle9;
            this.colCH.HeaderText = "CH";
            this.colCH.Name = "colCH";
            this.colCH.ReadOnly = true;
            this.colCH.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCH.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCH.Width = 30;
            // 
            // col測定値
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.col測定値.DefaultCellStyle = dataGridViewCellStyle10;
            this.col測定値.HeaderText = "測定値";
            this.col測定値.Name = "col測定値";
            this.col測定値.ReadOnly = true;
            this.col測定値.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col測定値.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col測定値.Width = 87;
            // 
            // col単位
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.col単位.DefaultCellStyle = dataGridViewCellStyle11;
            this.col単位.HeaderText = "単　位";
            this.col単位.Name = "col単位";
            this.col単位.ReadOnly = true;
            this.col単位.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col単位.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col単位.Width = 53;
            // 
            // col警報内容
            // 
            this.col警報内容.HeaderText = "警報内容";
            this.col警報内容.Name = "col警報内容";
            this.col警報内容.ReadOnly = true;
            this.col警報内容.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col警報内容.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col警報内容.Width = 320;
            // 
            // col受信日時ミリ秒
            // 
            this.col受信日時ミリ秒.HeaderText = "受信日時ミリ秒";
            this.col受信日時ミリ秒.Name = "col受信日時ミリ秒";
            this.col受信日時ミリ秒.ReadOnly = true;
            this.col受信日時ミリ秒.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col受信日時ミリ秒.Visible = false;
            this.col受信日時ミリ秒.Width = 125;
            // 
            // frmAlarmSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1007, 656);
            this.Controls.Add(this.lblWait);
            this.Controls.Add(this.btnFTP);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnSerach);
            this.Controls.Add(this.btnDisplay);
            this.Controls.Add(this.lblAramNum);
            this.Controls.Add(this.lbltext);
            this.Controls.Add(this.dgvAlarm);
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "frmAlarmSummary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "警報履歴";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAlarmSummary_FormClosing);
            this.Load += new System.EventHandler(this.frmAlarmSummary_Load);
            this.Shown += new System.EventHandler(this.frmAlarmSummary_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlarm)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Grid filled only by DataGridDisplay and drawn through the CellFormatting and
        /// CellPainting handlers.
        /// </summary>
        private DispDataGridView dgvAlarm;
        private System.Windows.Forms.Label lbltext;
        private System.Windows.Forms.Label lblAramNum;
        private System.Windows.Forms.Button btnDisplay;
        private System.Windows.Forms.Button btnSerach;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.Button btnFTP;
        /// <summary>
        /// Progress label, visible only while an FTP upload is running.
        /// </summary>
        private ExLabel lblWait;
        /// <summary>
        /// Columns occupy indices 0 to 10 in this order; col受信日時ミリ秒 (index 10) is hidden and only
        /// feeds the merge test.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn col日時;
        private System.Windows.Forms.DataGridViewTextBoxColumn col受信器ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col受信器名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn col送信器ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col送信器名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn col測定日時;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCH;
        private System.Windows.Forms.DataGridViewTextBoxColumn col測定値;
        private System.Windows.Forms.DataGridViewTextBoxColumn col単位;
        private System.Windows.Forms.DataGridViewTextBoxColumn col警報内容;
        private System.Windows.Forms.DataGridViewTextBoxColumn col受信日時ミリ秒;
    }
}
