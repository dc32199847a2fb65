/*
 * Shows recorded log data as a table. When the form is first shown, a background thread walks each
 * transmitter in the held GraphData and pairs the log entries of its first two channels by
 * timestamp. It then hands the results to the UI thread, which builds the grid columns and then
 * the rows. The m_isDisplay flag ties these steps together: Shown sets it, FormClosing refuses to
 * close while it is set, and the final row-filling delegate clears it. The print preview menu
 * brings an already visible preview forward; otherwise it checks for a usable printer and opens a
 * new preview fed with the same GraphData.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// トレンドグラフデータ収録画面を表示するクラスです．
    /// </summary>
    //-------------------------------------------------------------------------------------
    public class frmGraphDataDisplay : ctl.ChildForm
    {
        /// <summary>
        /// 表示データを返します．
        /// </summary>
        public GraphData p_Graph
        {
            get
            {
                return this.m_graph;
            }
            set
            {
                // Assign this before the form is shown, because Shown starts DataDisplay, which
                // reads it once from the background thread.
                this.m_graph = value;
            }
        }
        /// <summary>
        /// ページ位置を返します．
        /// </summary>
        public int p_Page
        {
            get
            {
                return this.m_page;
            }
            set
            {
                // Only used to label the title bar, and appended there once in Shown, so set it
                // before the form is shown.
                this.m_page = value;
            }
        }
        /// <summary>
        /// 表示データを保持します
        /// </summary>
        private GraphData m_graph = new GraphData();
        private int m_page = 1; //传感器选择页数
        /// <summary>
        /// プレビュー画面を保持します．
        /// </summary>
        private frmGraphDataPreview m_frmpreview = new frmGraphDataPreview();
        /// <summary>
        /// 画面表示処理状態を保持します．
        /// </summary>
        private bool m_isDisplay;
        #region - 画面構築 -

        /// <summary>
        /// トレンドグラフデータ収録画面クラスの新しいインスタンスを生成します．
        /// </summary>
        public frmGraphDataDisplay()
        {
            InitializeComponent();
        }
        #endregion

        #region - イベント -
        /// <summary>
        /// フォームロードイベントです．
        /// </summary>
        private void frmGraphDataDisplay_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// フォームシューンが起こったとき発生するイベントです．
        /// </summary>
        private void frmGraphDataDisplay_Shown(object sender, EventArgs e)
        {
            // Appends rather than replaces, so the designer title stays in front; a page of 2
            // gives the title followed by " ページ：2".
            this.Text = this.Text + " ページ：" + this.m_page.ToString();
            this.statusStrip1.Visible = true;
            // Set before the thread starts, so that a close request arriving while data is still
            // loading is cancelled in FormClosing.
            this.m_isDisplay = true;
            Thread thread = new Thread(DataDisplay); //データ表示処理実行用にスレッド生成
            // As a background thread it does not keep the process alive if the application exits
            // while loading is still in progress.
            thread.IsBackground = true;
            thread.Start();
        }
        /// <summary>
        /// フォームクロージングイベントです．
        /// </summary>
        private void frmGraphDataDisplay_FormClosing(object sender, FormClosingEventArgs e)
        {
            //処理中の場合は終了しない
            if (m_isDisplay == true)
            {
                // Closing is refused until the row-filling delegate at the end of DataDisplay
                // clears m_isDisplay, so the user has to wait for the progress bar to finish.
                e.Cancel = true;
            }
            else
            {
                //プレビュー画面を破棄
                if (m_frmpreview.Visible == true)
                {
                    // The preview holds this form's GraphData, so it is closed and disposed
                    // together with this form rather than left open.
                    m_frmpreview.Close();
                    m_frmpreview.Dispose();
                }
                this.dgvGraphData.Rows.Clear();
                this.dgvGraphData.Dispose();
            }
        }
        /// <summary>
        /// 印刷プレビューメニューが選択されたとき発生するイベントです．
        /// </summary>
        private void 印刷プレビューToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A preview that is already visible is brought forward and restored from minimized,
            // instead of a second preview being opened.
            if (m_frmpreview.Visible == true)
            {
                //プレビュー画面をフォーカス
                m_frmpreview.Focus();
                m_frmpreview.WindowState = FormWindowState.Normal;
            }
            else
            {
                //印刷プレビュー表示
                PrintGraphData pdoc = new PrintGraphData(); //印刷クラス
                //プリンタドライバ無しの場合はエラー
                if (pdoc.PrinterSettings.IsValid == false)
                {
                    // The failed attempt is written to the operation history before the user sees
                    // the message; the user's Comment is cleared first, so the entry is logged
                    // with an empty comment.
                    using (LogDataDb db = new LogDataDb())
                    {
                        this.m_data.User.Comment = string.Empty;
                        db.InsertOperationHistory
                         (
                             this.m_data.User.UserID, this.m_data.User.FullName, "印刷プレビュー", "トレンドグラフデータリスト印刷プレビューの表示失敗", this.m_data.User.Comment, "使用可能なプリンタのドライバがありません。"
                         );
                    }
                    this.m_msg.MessageShowDefault1(this, "使用可能なプリンタのドライバがありません。", "印刷プレビュー", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                //プレビュー画面表示
                this.m_frmpreview = new frmGraphDataPreview();
                this.m_frmpreview.p_Graph = this.m_graph;
                this.m_frmpreview.p_data = this.m_data; //ロイン中ユーザー情報の引継ぎ
                this.m_frmpreview.p_MenuForm = this.p_MenuForm; //親フォーム名

                this.m_frmpreview.Show();
            }
        }
        #endregion

        #region - メソッド -
        /// <summary>
        /// 収録データを表示します．
        /// </summary>
        //-------------------------------------------------------------------------------------
        private void DataDisplay()
        {
            //トランスミッタリストをクローンする
            TransmitterData[] Transmitter = this.m_graph.GetTransmitterData();

            ArrayList TransmitterIDAr = new ArrayList();
            // Holds one LogMatrix[] per transmitter, in transmitter order; the row delegate reads
            // entry c to fill that transmitter's group of three cells.
            ArrayList logMatrixList = new ArrayList();
            LogMatrix[] datarrLogMatrix;
            frmCsvExport frmcsv = new frmCsvExport();
            clsCulc frmculc = new clsCulc();
            // The largest row count over all transmitters, which sizes both the grid and the
            // progress bar; transmitters with 5 and 3 paired rows give 5 grid rows.
            int maxRows = 0;
            for (int i = 0; i < Transmitter.Length; i++)
            {
                CHData[] allch = Transmitter[i].GetChs();
                // Only channels 0 and 1 are read, so each transmitter must have at least two
                // channels, or the index throws on the background thread.
                int logcount1 = allch[0].Graph.GetLogData().Length;
                int logcount2 = allch[1].Graph.GetLogData().Length;
                bool matchflag = false;
                GraphData.LogValue[] log1;
                GraphData.LogValue[] log2;
                // The channel with more entries drives the rows, and matchflag records whether
                // that channel is channel 0; on a tie, channel 0 drives. For example, 3 entries on
                // channel 0 and 5 on channel 1 give 5 rows, with log1 taken from channel 1 and
                // matchflag false.
                if (logcount1 >= logcount2)
                {
                    datarrLogMatrix = new LogMatrix[logcount1];

                    //ログデータ
                    log1 = allch[0].Graph.GetLogData();
                    log2 = allch[1].Graph.GetLogData();
                    matchflag = true;
                }
                else
                {
                    datarrLogMatrix = new LogMatrix[logcount2];

                    //ログデータ
                    log1 = allch[1].Graph.GetLogData();
                    log2 = allch[0].Graph.GetLogData();
                    matchflag = false;
                }
                if (datarrLogMatrix.Length > maxRows)
                {
                    maxRows = datarrLogMatrix.Length;
                }
                // The other channel's timestamps are copied into a plain array so that
                // Array.IndexOf can look up each driving timestamp by exact DateTime equality.
                DateTime[] log2Dates = new DateTime[log2.Length];
                for (int j = 0; j < log2.Length; j++)
                {
                    log2Dates[j] = log2[j].LogDate;
                }
                for (int l = 0; l < log1.Length; l++)
                {
                    //データをセット
                    DateTime date = new DateTime(); //日付
                    string t1;//CH1値
                    string t2;//CH2値
                    date = log1[l].LogDate; //指定日付から取得
                    //CH1値取得
                    float f = Convert.ToSingle(log1[l].LogData);
                    t1 = frmcsv.DBParametersChange(f, log1[l].Point);
                    if (frmculc.IsNumeric(t1))
                    {
                        t1 = t1 + log1[l].Unit;
                    }
                    datarrLogMatrix[l] = new LogMatrix();
                    datarrLogMatrix[l].LogDate = date;
                    // matchflag maps the driving channel back to its real column: true puts the
                    // value under CH1, false puts it under CH2.
                    if (matchflag == true)
                    {
                        datarrLogMatrix[l].CH1LogData = t1;
                    }
                    else
                    {
                        datarrLogMatrix[l].CH2LogData = t1;
                    }

                    //アップデート ここから 日時対象を特定しそこに上書きする
                    int matchRow = Array.IndexOf(log2Dates, date);
                    if (matchRow >= 0)
                    {
                        //CH2値取得
                        float f2 = Convert.ToSingle(log2[matchRow].LogData);
                        t2 = frmcsv.DBParametersChange(f2, log2[matchRow].Point);
                        if (frmculc.IsNumeric(t2))
                        {
                            t2 = t2 + log2[matchRow].Unit;
                        }
                        if (matchflag == true)
                        {
                            datarrLogMatrix[l].CH2LogData = t2;
                        }
                        else
                        {
                            datarrLogMatrix[l].CH1LogData = t2;
                        }

                    }
                    Application.DoEvents();
                }
                TransmitterIDAr.Add(Transmitter[i].ID);
                logMatrixList.Add(datarrLogMatrix);

                //テーブルデータの設定
                this.Invoke(
                    new MethodInvoker
                    (
                        delegate
                        {
                            //トランスミッタ毎に表示するための列の作成
                            for (int c = 0; c < allch.Length; c++)
                            {
                                DataGridViewTextBoxColumn dgvTextColumn = new DataGridViewTextBoxColumn();
                                string s = string.Empty;
                                // Each transmitter gets one date column headed with its name, then
                                // one CH column per channel. The row delegate addresses cells as
                                // c*3, c*3+1 and c*3+2, which matches this layout when every
                                // transmitter has exactly two channels.
                                if (c == 0)
                                {
                                    dgvTextColumn.Name = "coldate" + c.ToString();
                                    s = Transmitter[i].Name;
                                    dgvTextColumn.HeaderText = s;
                                    dgvTextColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                                    dgvTextColumn.ReadOnly = true;
                                    dgvTextColumn.Width = 120;
                                    this.dgvGraphData.Columns.Add(dgvTextColumn);
                                }
                                dgvTextColumn = new DataGridViewTextBoxColumn();
                                dgvTextColumn.Name = "coltransmitter" + c.ToString();
                                dgvTextColumn.HeaderText = "CH" + (c + 1).ToString();
                                dgvTextColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                                dgvTextColumn.ReadOnly = true;
                                dgvTextColumn.Width = 70;
                                this.dgvGraphData.Columns.Add(dgvTextColumn);
                            }
                        }
            ));
            }
            // The converter is only needed while the matrices are built, so it is released before
            // the UI work starts.
            frmcsv.Dispose();
            //行データの設定
            this.BeginInvoke(
                new MethodInvoker
                    (
                        delegate
                        {
                            this.progGraphData.Minimum = 0;
                            this.progGraphData.Maximum = maxRows;
                            // Rows are added one at a time so that the progress bar advances per
                            // row; row headers show 1-based numbers.
                            for (int r = 0; r < maxRows; r++)
                            {
                                this.dgvGraphData.Rows.Add();
                                this.dgvGraphData.Rows[r].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                this.dgvGraphData.Rows[r].HeaderCell.Value = (r + 1).ToString();
                                for (int c = 0; c < logMatrixList.Count; c++)
                                {
                                    LogMatrix[] LogMatrixarr = (LogMatrix[])logMatrixList[c];
                                    // A transmitter with fewer rows leaves its three cells blank
                                    // below its last entry; with 5 and 3 rows, rows 4 and 5 fill
                                    // only the first transmitter's cells.
                                    if (r < LogMatrixarr.Length)
                                    {
                                        this.dgvGraphData.Rows[r].Cells[c * 3].Value = LogMatrixarr[r].LogDate.ToString("yyyy/MM/dd HH:mm:ss");
                                        this.dgvGraphData.Rows[r].Cells[c * 3 + 1].Value = LogMatrixarr[r].CH1LogData;
                                        this.dgvGraphData.Rows[r].Cells[c * 3 + 2].Value = LogMatrixarr[r].CH2LogData;
                                    }
                                }
                                this.progGraphData.Value = r + 1;
                                Application.DoEvents();
                            }
                            if (this.dgvGraphData.Rows.Count > 0)
                            {
                                // Scrolls to the last row; the guard avoids setting an index of -1
                                // when there are no rows at all.
                                this.dgvGraphData.FirstDisplayedScrollingRowIndex = this.dgvGraphData.Rows.Count - 1;
                            }
                            this.statusStrip1.Visible = false;
                            this.Focus();
                            // The flag is cleared last, on the UI thread, and this is what allows
                            // FormClosing to let the form close.
                            this.m_isDisplay = false;
                        }
                    )
            );
        }

        //ログデータマトリクス
        private class LogMatrix
        {
            /// <summary>
            /// One grid row for one transmitter: the driving timestamp plus the formatted text for
            /// each channel, with empty strings where no value was matched.
            /// </summary>
            public string CH1LogData
            {
                get
                {
                    return this.m_ch1logdata;
                }
                set
                {
                    this.m_ch1logdata = value;
                }
            }
            public string CH2LogData
            {
                get
                {
                    return this.m_ch2logdata;
                }
                set
                {
                    this.m_ch2logdata = value;
                }
            }
            public DateTime LogDate
            {
                get
                {
                    return this.m_date;
                }
                set
                {
                    this.m_date = value;
                }
            }
            private string m_ch1logdata = string.Empty;
            private string m_ch2logdata = string.Empty;
            private DateTime m_date = new DateTime();
        }
        #endregion

        #region - 標準処理 -
        /// <summary>
        /// オブジェクトのインスタンスが破棄されたときに呼ばれます．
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
        /// InitializeComponent の詳細をエディタを使って変更しないでください．
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvGraphData = new System.Windows.Forms.DataGridView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.progGraphData = new System.Windows.Forms.ToolStripProgressBar();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.印刷プレビューToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGraphData)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvGraphData
            // 
            this.dgvGraphData.AllowUserToAddRows = false;
            this.dgvGraphData.AllowUserToDeleteRows = false;
            this.dgvGraphData.AllowUserToResizeColumns = false;
            this.dgvGraphData.AllowUserToResizeRows = false;
            this.dgvGraphData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvGraphData.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvGraphData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvGraphData.ColumnHeadersHeight = 30;
            this.dgvGraphData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvGraphData.EnableHeadersVisualStyles = false;
            this.dgvGraphData.Location = new System.Drawing.Point(0, 27);
            this.dgvGraphData.Name = "dgvGraphData";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvGraphData.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvGraphData.RowHeadersWidth = 87;
            this.dgvGraphData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvGraphData.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvGraphData.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvGraphData.RowTemplate.Height = 18;
            this.dgvGraphData.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvGraphData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvGraphData.Size = new System.Drawing.Size(890, 592);
            this.dgvGraphData.TabIndex = 29;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.progGraphData});
            this.statusStrip1.Location = new System.Drawing.Point(0, 592);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(891, 28);
            this.statusStrip1.TabIndex = 30;
            this.statusStrip1.Text = "収録データ表示中...";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(178, 23);
            this.toolStripStatusLabel1.Text = "トレンドグラフデータ表示中";
            // 
            // progGraphData
            // 
            this.progGraphData.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.progGraphData.Name = "progGraphData";
            this.progGraphData.Size = new System.Drawing.Size(100, 22);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(891, 26);
            this.menuStrip1.TabIndex = 31;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ファイルToolStripMenuItem
            // 
            this.ファイルToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.印刷プレビューToolStripMenuItem});
            this.ファイルToolStripMenuItem.Name = "ファイルToolStripMenuItem";
            this.ファイルToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Alt)));
            this.ファイルToolStripMenuItem.Size = new System.Drawing.Size(85, 22);
            this.ファイルToolStripMenuItem.Text = "ファイル(F)";
            // 
            // 印刷プレビューToolStripMenuItem
            // 
            this.印刷プレビューToolStripMenuItem.Name = "印刷プレビューToolStripMenuItem";
            this.印刷プレビューToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.B | System.Windows.Forms.Keys.Alt)));
            this.印刷プレビューToolStripMenuItem.ShowShortcutKeys = false;
            this.印刷プレビューToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.印刷プレビューToolStripMenuItem.Text = "印刷プレビュー(B)";
            this.印刷プレビューToolStripMenuItem.Click += new System.EventHandler(this.印刷プレビューToolStripMenuItem_Click);
            // 
            // frmGraphDataDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.ClientSize = new System.Drawing.Size(891, 620);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.dgvGraphData);
            this.Name = "frmGraphDataDisplay";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "トレンドグラフデータの表示";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGraphDataDisplay_FormClosing);
            this.Load += new System.EventHandler(this.frmGraphDataDisplay_Load);
            this.Shown += new System.EventHandler(this.frmGraphDataDisplay_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGraphData)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Has no designer columns: DataDisplay adds them at run time, and users cannot add or
        /// delete rows.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvGraphData;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripProgressBar progGraphData;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ファイルToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 印刷プレビューToolStripMenuItem;

        #endregion

    }
}
