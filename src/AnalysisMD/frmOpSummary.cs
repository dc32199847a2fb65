/*
 * Operation history window (操作履歴). When shown it lists the newest 2000 rows of the table
 * 操作履歴; 「上位2000件の表示」 lists them again, the search button lists what frmOpSearch finds,
 * and the save button writes the listed rows to a Shift_JIS CSV file, as frmAlarmSummary does for
 * the alarm history. User ID, full name and details are shown only in engineering mode
 * (VisibleControl).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using AnalysisMD.ctl;
using AnalysisMD.ds;

namespace AnalysisMD
{
    /// <summary>
    /// 操作履歴画面
    /// </summary>
    public partial class frmOpSummary : ChildForm
    {
        /// <summary>
        /// Default SQL Server instance used for every database read on this screen. The caller can
        /// replace it through InstanceName before the form is shown, and btnSearch_Click passes the
        /// same value on to frmOpSearch.
        /// </summary>
        private string m_InstanceName = @".\MD8ETH";
        // 検索画面の初期日時 (表示中の最初と最後の日時)
        private DateTime m_dtstart = DateTime.Now;
        private DateTime m_dtend = DateTime.Now;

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
        public frmOpSummary()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 画面ロード
        /// </summary>
        private void frmOpSummary_Load(object sender, EventArgs e)
        {
            //一般ユーザ・管理者ユーザ時に表示調整
            VisibleControl(m_data.PC.IsEngineering);
        }

        /// <summary>
        /// 画面表示後
        /// </summary>
        private void frmOpSummary_Shown(object sender, EventArgs e)
        {
            // The list is loaded in Shown rather than Load, so the window is already visible while
            // the query runs. Load only sets which columns are visible.
            DisplaySummary();
        }

        /// <summary>
        /// 上位2000件の表示ボタン
        /// </summary>
        private void btnDisplay_Click(object sender, EventArgs e)
        {
            DisplaySummary();
        }

        /// <summary>
        /// 検索ボタン
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The search form gets the same instance, the shared data and the current date range.
            // Its result table replaces the grid only when it closes with OK, so cancelling leaves
            // the current list as it is.
            using (frmOpSearch frmOp = new frmOpSearch())
            {
                frmOp.InstanceName = m_InstanceName;
                frmOp.p_data = m_data;
                frmOp.StartDate = m_dtstart;
                frmOp.EndDate = m_dtend;
                if (frmOp.ShowDialog() == DialogResult.OK)
                {
                    DataGridDisplay(frmOp.tbOp);
                }
            }
        }

        /// <summary>
        /// 操作履歴の保存ボタン
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string Filepath = string.Empty;

            using (frmFileDialog frmf = new frmFileDialog())
            {
                frmf.IsReadWrite = false;
                frmf.p_InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                frmf.Title = "ファイルの保存";
                frmf.Message = "操作履歴の保存先選択";
                frmf.FileTypeMessage = "CSVファイル";
                frmf.Extention = ".csv";
                // The dialog's return value is not checked. An empty FilePath afterwards is what
                // signals a cancel.
                frmf.ShowDialog();
                Filepath = frmf.FilePath;
            }

            if (Filepath == string.Empty) return;

            //保存先の容量
            if (!p_MenuForm.IsSavePathCheck(Filepath))
            {
                m_msg.MessageShowDefault1(this, "保存先の空き容量が足りません。\r\n\r\n", "操作履歴の保存",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // FileSave shows its own error text, so on failure this just returns without the
            // success message.
            if (!FileSave(Filepath))
            {
                return;
            }

            m_msg.MessageShowDefault1(this, "操作履歴を保存しました", "操作履歴の保存",
                                            MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 一般ﾕｰｻﾞ時を管理者ﾕｰｻﾞ時の表示
        /// </summary>
        /// <param name="isEngineering">管理者ユーザならTrue</param>
        public void VisibleControl(bool isEngineering)
        {
            // FileSave skips hidden columns as well, so a non-engineering user's CSV also lacks
            // user ID, full name and details.
            colユーザID.Visible = isEngineering;
            colフルネーム.Visible = isEngineering;
            col詳細情報.Visible = isEngineering;
        }

        /// <summary>
        /// 操作履歴表示(上位2000件)
        /// </summary>
        public void DisplaySummary()
        {
            // The database object is disposed as soon as the rows are read. The timeout comes from
            // the shared PC settings.
            using (LogDataDb db = new LogDataDb())
            {
                db.InstanceName = m_InstanceName;
                db.DBTimeOut = m_data.PC.DBTimeOut;
                DataGridDisplay(db.ReadOpHistory());
            }
        }

        /// <summary>
        /// 操作履歴の表示 (古い順)
        /// </summary>
        public void DataGridDisplay(dsLogData.操作履歴DataTable tb)
        {
            // The grid is cleared first, so each call replaces the list instead of appending to
            // it.
            dgvOp.Rows.Clear();

            // Select with an empty filter keeps all rows and sorts them ascending by No. The grid
            // is therefore built oldest first, whatever order the table arrived in.
            dsLogData.操作履歴Row[] rows = (dsLogData.操作履歴Row[])tb.Select("", "No");
            for (int i = 0; i < rows.Length; i++)
            {
                int n = dgvOp.Rows.Add();
                DataGridViewRow row = dgvOp.Rows[n];
                row.Cells["col日時"].Value = rows[i].日時.ToString("yyyy/MM/dd HH:mm:ss");
                row.Cells["colユーザID"].Value = rows[i]["ユーザID"].ToString();
                row.Cells["colフルネーム"].Value = rows[i]["フルネーム"].ToString();
                // Receiver ID 0 shows as N/A. Other IDs show in upper-case hex; for example, 4660
                // becomes 1234.
                row.Cells["col受信器ID"].Value = rows[i].受信器ID == 0 ? "N/A" : rows[i].受信器ID.ToString("X");
                row.Cells["col受信器名称"].Value = rows[i]["受信器名"].ToString();
                row.Cells["col操作内容"].Value = rows[i]["操作内容"].ToString();
                row.Cells["colコメント"].Value = rows[i]["コメント"].ToString();
                // Line breaks in the details become spaces, so each entry stays on one grid line
                // and, when saved, on one CSV line.
                row.Cells["col詳細情報"].Value = rows[i]["詳細情報"].ToString().Replace("\r\n", " ").Replace("\n", " ");
            }

            // When the result is empty, the previous search range is kept rather than reset.
            if (rows.Length > 0)
            {
                m_dtstart = rows[0].日時;
                m_dtend = rows[rows.Length - 1].日時;
            }

            //セル選択解除
            dgvOp.ClearSelection();

            //自動スクロール
            if (dgvOp.Rows.Count > 0)
            {
                // Scrolling to the last row brings the newest entry into view, because rows are in
                // ascending No order.
                dgvOp.FirstDisplayedScrollingRowIndex = dgvOp.Rows.Count - 1;
            }

            lblOpNum.Text = rows.Length.ToString();
        }

        /// <summary>
        /// ファイル保存 (表示中の列)
        /// </summary>
        /// <param name="path">ファイルパス</param>
        public bool FileSave(string path)
        {
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");

            try
            {
                // The append flag is false, so any existing file at the path is overwritten. Lines
                // end in CRLF.
                using (StreamWriter sw = new StreamWriter(path, false, enc))
                {
                    List<string> fields = new List<string>();
                    foreach (DataGridViewColumn col in dgvOp.Columns)
                    {
                        if (col.Visible)
                        {
                            fields.Add(col.HeaderText);
                        }
                    }
                    // Header names are written without CsvField quoting and are joined by a comma
                    // and a space.
                    sw.Write(string.Join(", ", fields) + "\r\n");

                    foreach (DataGridViewRow row in dgvOp.Rows)
                    {
                        fields.Clear();
                        foreach (DataGridViewColumn col in dgvOp.Columns)
                        {
                            if (col.Visible)
                            {
                                // Cells are read by column index, in the same visible-column order
                                // as the header, so each field lines up with its heading.
                                fields.Add(CsvField(row.Cells[col.Index].Value.ToString()));
                            }
                        }
                        sw.Write(string.Join(",", fields) + "\r\n");
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, from opening the file to writing a cell, ends the save, is shown
                // to the user and makes the method return false.
                m_msg.MessageShowDefault1(this, e.Message, "操作履歴の保存",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// カンマ・ダブルクォートを含む値はダブルクォートで囲む
        /// </summary>
        private static string CsvField(string value)
        {
            // Only commas and double quotes trigger quoting. For example, a,b becomes "a,b", and
            // 5"x becomes "5""x" with the inner quote doubled.
            if (value.IndexOf(',') < 0 && value.IndexOf('"') < 0)
            {
                return value;
            }
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }
    }
}
