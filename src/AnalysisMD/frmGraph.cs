/*
 * Runs the trend-graph window. A modal settings dialog (or, outside NORMAL mode, the graph in
 * p_Graph) supplies the transmitters, and GraphAllView splits them into pages of six. Each page is
 * drawn by its own ucGraph control; all pages sit at one spot and only one is visible, and the
 * arrows, page box and Left/Right keys move between them. While a page draws or scrolls,
 * p_MenuForm.p_IsGraphPrint and disabled menus block closing and re-entry. Pages are captured as
 * bitmaps for preview and printing, and the visible page can go to a data window or an encrypted
 * e-signature CSV.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace AnalysisMD
{
    /// <summary>
    /// ファイルデータ表示
    /// </summary>
    public partial class frmGraph : ctl.ChildForm
    {
        #region 定数
        private const int GRAPHOFFSET = 5;
        private const int GRAPHTOP = 0;
        private const int GRAPHBOTTOM = 45;
        private const int GRAPHLEFT = 50;
        private const int GRAPHRIGHT = 50;
        private const int MAXTRANSMITTERNUM = 10;
        private const int MAXDATANUM = 45000;
        private const int MAXXLINENUM = 10;
        private const int MAXYLINENUM = 5;

        /// <summary>
        /// Status codes for GraphStatus; only their distinctness matters, since each selects one
        /// switch case there, and GraphAllView passes CANCEL on errors or empty data.
        /// </summary>
        private const int DATAREAD = 3;
        private const int GRAPH = 4;
        private const int CANCEL = 5;
        private const int COMPLETE = 6;
        #endregion

        #region 変数
        int m_xlinenum = 10;
        //グラフ縦区分数
        int m_ylinenum = 5;
        /// <summary>
        /// Graph settings in force: reset to defaults in Load for NORMAL mode, replaced by the
        /// settings dialog result on OK, or supplied through p_Graph in the other modes, where
        /// Shown draws straight from it.
        /// </summary>
        GraphData m_graph = new GraphData();
        GraphData m_graphBackUp = new GraphData();
        DrawGraphData[][][] m_graphs = new DrawGraphData[0][][];
        bool[] m_displayEnable = new bool[0];

        DateTime m_dtstart;
        DateTime m_dtend;
        DateTime m_dtstartinit;
        DateTime m_dtendinit;

        LogDataDb m_log = new LogDataDb();


        int m_xmax;
        float m_ymin1;
        float m_ymax1;
        float m_ymin2;
        float m_ymax2;

        TransmitterData[] m_transmitter;
        //収録エラーポイント
        TransmitterData[] m_transmitterCopy;
        /// <summary>
        /// Full list of transmitters to draw, taken from the settings dialog or from m_graph;
        /// GraphAllView must find it set, since it slices it into pages of six, and FormClosing
        /// nulls it.
        /// </summary>
        TransmitterData[] m_graphtransmitter;

        //グラフ表示チェック配列
        bool[] m_isCheck = new bool[0];

        //グラフ描画可否フラグ
        bool m_isDrawGraph;

        //受信者アドレス
        string m_ReciverName = string.Empty;

        GraphData m_graphExpansion = new GraphData();


        //グラフ拡大用のmin max値をCH1、CH2とGraphNumberの順で格納
        ArrayList[] m_argraphListex = new ArrayList[3];
        ArrayList m_argraphList = new ArrayList();

        int m_beforeylinenum = 5;

        bool m_drawend = false;
        bool m_isGraphExpansion = false;
        bool m_isMouseDown = false;
        PointF m_OldPoint;
        PointF m_NewPoint;
        //強制出力表示モード
        private ucGraph.ViewMode m_isViewMode;

        //Viewer内データモード
        public enum ViewMode
        {
            /// <summary>
            /// This nested enum is separate from ucGraph.ViewMode, which is the type p_IsViewMode
            /// holds and every mode check in this form compares against.
            /// </summary>
            NORMAL,
            ESIGNATURE,
            ESIGNATUREBACKUP,
            REALTIME,
            VIEWER,
        }

        //描画データ構造体
        private struct DrawGraphData
        {
            public DateTime date;
            public string value;
        }
        /// <summary>
        /// 強制出力表示モード
        /// </summary>
        public ucGraph.ViewMode p_IsViewMode
        {
            // Read by Load, Shown, Activated, the preview and each page; GraphAllView copies it
            // into every page it builds, so a change made afterwards does not reach pages already
            // drawn.
            get { return m_isViewMode; }
            set { m_isViewMode = value; }
        }

        Security m_Security = new Security();
        /// <summary>
        /// Handed to the preview when one is built, and refreshed by GraphDataOutPut after an
        /// e-signature file is saved if it is visible.
        /// </summary>
        frmEsignature m_EsignatureForm = new frmEsignature();
        /// <summary>
        /// frmEsignatureFormの設定
        /// </summary>
        public frmEsignature EsignatureForm
        {
            get { return m_EsignatureForm; }
            set { m_EsignatureForm = value; }
        }
        /// <summary>
        /// ファイルデータのグラフ印刷データ（ファイルデータを表示時に設定）
        /// </summary>
        public GraphData p_Graph
        {
            // Outside NORMAL mode this must carry the graph and its transmitters before Shown
            // runs, because Shown draws from it directly; in NORMAL mode Load overwrites its
            // fields with defaults.
            get { return m_graph; }
            set { m_graph = value; }
        }
        /// <summary>
        /// セキュリティー情報（ファイルデータを表示時に設定）
        /// </summary>
        public Security p_Security
        {
            get { return m_Security; }
            set { m_Security = value; }
        }

        //ロガー印刷プレビューフォーム
        frmGraphPreview m_frmpreview = new frmGraphPreview();
        /// <summary>
        /// 印刷プレビューフォーム
        /// </summary>
        public frmGraphPreview PreviewForm
        {
            // The preview handler creates a new instance each time it builds a preview, so a
            // reference read earlier through this property may no longer be the open preview.
            get { return m_frmpreview; }
            set { m_frmpreview = value; }
        }

        /// <summary>
        /// Passed on to the settings database, the axis-label dialog and each page control.
        /// </summary>
        string m_InstanceName = ".\\MD8ETH";
        /// <summary>
        /// ログファイル指定用
        /// </summary>
        public string InstanceName
        {
            get { return m_InstanceName; }
            set { m_InstanceName = value; }
        }

        /// <summary>
        /// One ucGraph per page. After GraphAllView index 0 is the designer's ucGraph1 and later
        /// indices are created there at the same location and size, so visibility alone decides
        /// which page is seen.
        /// </summary>
        ucGraph[] m_ucGraph = new ucGraph[0];
        /// <summary>
        /// Data-display window; it is disposed and rebuilt on each opening, and the preview
        /// receives whichever instance exists when the preview is built.
        /// </summary>
        frmGraphDataDisplay m_frmGraphDataDisplay = new frmGraphDataDisplay();
        /// <summary>
        /// 1-based number of the visible page, so the array index is m_page - 1. Code sets it
        /// before numPage.Value so numPage_ValueChanged sees no change and does not swap visibility
        /// a second time.
        /// </summary>
        int m_page = 1;
        #endregion
        #region　コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmGraph()
        {
            InitializeComponent();
            // Mono draws no button text whose line is taller than the button less 4 px a side (see FlushButton)
            if (Type.GetType("Mono.Runtime") != null)
            {
                btnBack.Padding = btnNext.Padding = new Padding(0, -2, 0, -2);
            }
        }
        #endregion
        #region　イベント
        /// <summary>
        /// 画面ロード
        /// </summary>
        /// <param name="sender">呼出し元コントロール</param>
        /// <param name="e">イベント</param>
        private void frmGraph_Load(object sender, EventArgs e)
        {
            //全てのグループ使用
            for (int i = 0; i < m_data.Group.Length; i++)
            {
                // Marks every group as used before any dialog reads m_data.
                m_data.Group[i].GroupUse = true;
            }
            // The three lists are created here, so the array holds nulls until Load has run.
            m_argraphListex[0] = new System.Collections.ArrayList();
            m_argraphListex[1] = new System.Collections.ArrayList();
            m_argraphListex[2] = new System.Collections.ArrayList();
            //電子記録用操作
            電子記録署名用グラフの保存ToolStripMenuItem.Visible = false;
            // The separator is hidden together with the e-signature save item above it, so the
            // File menu shows no stray divider.
            toolStripSeparator1.Visible = false;

            // File and data display stay disabled until a graph has been drawn and GraphAllView
            // calls MenuEnable(true).
            ファイルToolStripMenuItem.Enabled = false;
            トレンドグラフデータの表示ToolStripMenuItem.Enabled = false;

            // NORMAL mode starts from a blank graph with auto range and no reference lines; other
            // modes keep the caller's graph and only add its file name to the title.
            if (m_isViewMode == ucGraph.ViewMode.NORMAL)
            {
                //初期化
                m_graph.Measurement1 = "設定無し";
                m_graph.Measurement2 = "設定無し";
                m_graph.Point1 = 0;
                m_graph.Point2 = 0;

                m_graph.AutoRange1 = true;
                m_graph.Max1 = 0;
                m_graph.Min1 = 0;
                m_graph.AutoRange2 = true;
                m_graph.Max2 = 0;
                m_graph.Min2 = 0;

                m_graph.IsStandardLineStart1 = false;
                m_graph.IsStandardLineStart2 = false;

                m_graph.StandardLineStart1_1 = 0;
                m_graph.StandardLineStart1_2 = 0;

                m_graph.StandardLineStart2_1 = 0;
                m_graph.StandardLineStart2_2 = 0;

                m_graph.IsData = true;
            }
            else
            {
                this.Text = this.Text + "  " + m_graph.FileName;
            }
            m_msg.p_Ownerform = this;
        }
        /// <summary>
        /// グラフ表示処理
        /// </summary>
        /// <param name="sender">呼出し元コントロール</param>
        /// <param name="e">イベント</param>
        private void frmGraph_Shown(object sender, EventArgs e)
        {
            // NORMAL and REALTIME both start with the settings dialog, which draws the graph on
            // OK; the other modes draw m_graph at once and go straight to the print preview.
            if (m_isViewMode == ucGraph.ViewMode.NORMAL || m_isViewMode == ucGraph.ViewMode.REALTIME)
            {
                トレンドグラフ設定ToolStripMenuItem_Click(sender, e);
            }
            else
            {
                // No settings dialog runs in these modes, so the transmitter list comes from the
                // supplied graph itself.
                m_graphtransmitter = m_graph.GetTransmitterData();
                GraphAllView(m_graph);
                // When a printer is available the preview opens modally and this form is closed
                // afterwards, so the next line runs only after the preview has been dismissed.
                印刷プレビューToolStripMenuItem_Click(sender, e);
                this.設定ToolStripMenuItem.Enabled = false;
            }
        }

        private void frmGraph_Activated(object sender, EventArgs e)
        {
            // E-signature modes hide this window each time it is activated, so the user works in
            // the preview opened from Shown rather than here.
            if (m_isViewMode == ucGraph.ViewMode.ESIGNATURE || m_isViewMode == ucGraph.ViewMode.ESIGNATUREBACKUP)
            {
                this.Hide();
            }
        }
        /// <summary>
        /// 画面クローズ時処理
        /// </summary>
        /// <param name="sender">呼出し元コントロール</param>
        /// <param name="e">イベント</param>
        private void frmGraph_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while a graph is being drawn or scrolled, which GraphAllView and
            // GraphBeforeEvent flag through p_IsGraphPrint.
            if (p_MenuForm.p_IsGraphPrint)
            {
                e.Cancel = true;
                return;
            }
            if (m_isGraphExpansion)
            {
                e.Cancel = true;
                return;
            }
            // Child windows are closed with this form; each is closed and disposed only if it is
            // currently visible.
            if (m_frmGraphDataDisplay.Visible)
            {
                m_frmGraphDataDisplay.Close();
                m_frmGraphDataDisplay.Dispose();
            }
            if (m_frmpreview.Visible)
            {
                m_frmpreview.Close();
                m_frmpreview.Dispose();
            }
            m_graphtransmitter = null;
            m_graphExpansion = null;

            // Disposes every page control, including ucGraph1 at index 0, and clears the slots.
            for (int i = 0; i < m_ucGraph.Length; i++)
            {
                m_ucGraph[i].Dispose();
                m_ucGraph[i] = null;
            }
        }
        /// <summary>
        /// 画面クローズ時処理
        /// </summary>
        /// <param name="sender">呼出し元コントロール</param>
        /// <param name="e">イベント</param>
        private void frmGraph_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_drawend = true;
        }
        /// <summary>
        /// トレンドグラフ設定
        /// </summary>
        /// <param name="sender">呼出し元コントロール</param>
        /// <param name="e">イベント</param>
        private void トレンドグラフ設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The local named frmGraph is the settings dialog, not this class; it is disposed at
            // the end whatever the dialog result.
            frmGraphSetting frmGraph = new frmGraphSetting();

            //データがない場合は終了
            if (m_data.PC.TbTrn.Rows.Count <= 0)
            {
                // With no transmitter rows nothing can be graphed, so the settings menu is
                // disabled and no dialog opens.
                設定ToolStripMenuItem.Enabled = false;
                m_msg.MessageShowDefault1(this, "グラフ表示可能なデータがありませんでした。", "トレンドグラフ設定", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            LogDataDb db = new LogDataDb();
            GraphData graph = new GraphData();
            db.InstanceName = m_InstanceName;

            SettingData settingData = new SettingData();

            //初期設定データを読み込み
            graph = settingData.ReadGraphData();

            //グラフ表示チェックを設定
            frmGraph.IsCheck = m_isCheck;
            frmGraph.p_IsViewMode = m_isViewMode;
            frmGraph.table = m_data.PC.TbTrn;
            frmGraph.tbtrunit = m_data.PC.TbTrUnit;
            frmGraph.tbunit = m_data.PC.TbUnit;
            // The dialog is given this graph object, and on OK that same object becomes m_graph
            // and is passed to GraphAllView.
            frmGraph.Graph = graph;
            frmGraph.p_data = m_data;
            DialogResult result = frmGraph.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                m_graph = null;
                m_graph = graph;
                // Open data and preview windows were built from the previous graph, so they are
                // closed before redrawing.
                if (m_frmGraphDataDisplay.Visible)
                {
                    m_frmGraphDataDisplay.Close();
                }
                if (m_frmpreview.Visible)
                {
                    m_frmpreview.Close();
                }
                // The dialog's data, checks and transmitter list replace this form's copies;
                // m_graphtransmitter has to be set before GraphAllView runs.
                m_data = frmGraph.GetData();
                m_isCheck = frmGraph.IsCheck;
                m_graphtransmitter = null;
                m_graphtransmitter = frmGraph.Transmitters();
                GraphAllView(graph);
            }
            frmGraph.Dispose();
        }
        /// <summary>
        /// トレンドグラフ軸ラベル設定
        /// </summary>
        /// <param name="sender">呼出し元コントロール</param>
        /// <param name="e">イベント</param>
        private void トレンドグラフ軸ラベル設定EToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmGraphUnit frmUnit = new frmGraphUnit();

            frmUnit.p_data = m_data;
            frmUnit.p_MenuForm = p_MenuForm;
            frmUnit.InstanceName = m_InstanceName;
            frmUnit.tbUnit = m_data.PC.TbUnit;

            frmUnit.ShowDialog();
            // The unit table is copied back only when the dialog reports a change; otherwise
            // m_data keeps its current table.
            if (frmUnit.IsChange)
            {
                m_data.PC.TbUnit = frmUnit.tbUnit;
            }
            frmUnit.Dispose();
        }
        /// <summary>
        /// トレンドグラフデータ表示
        /// </summary>
        /// <param name="sender">呼出し元コントロール</param>
        /// <param name="e">イベント</param>
        private void トレンドグラフデータの表示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // If the preview has its own data window open, that one is restored and focused
            // instead of opening a second.
            if (m_frmpreview.Visible && m_frmpreview.p_GraphDataDisplayForm.Visible)
            {
                m_frmpreview.p_GraphDataDisplayForm.Focus();
                m_frmpreview.p_GraphDataDisplayForm.WindowState = FormWindowState.Normal;
                return;
            }

            // An already open data window is restored and focused rather than rebuilt.
            if (m_frmGraphDataDisplay.Visible)
            {
                m_frmGraphDataDisplay.Focus();
                m_frmGraphDataDisplay.WindowState = FormWindowState.Normal;
            }
            else
            {
                // The menu item is disabled while the window is built, so a second click cannot
                // start another build, and is re-enabled at the end.
                トレンドグラフデータの表示ToolStripMenuItem.Enabled = false;

                GraphData displayGraph = new GraphData();
                int displayPage = 1;
                List<TransmitterData> transmitters = new List<TransmitterData>();

                //表示されているグラフのデータを取得
                for (int i = 0; i < m_ucGraph.Length; i++)
                {
                    // Only visible pages contribute; with one page visible, displayGraph ends as a
                    // clone of that page's graph and displayPage as its 1-based number. With no
                    // visible page the window gets an empty GraphData and page 1.
                    if (m_ucGraph[i].Visible)
                    {
                        displayGraph = m_ucGraph[i].p_Graph.Clone();
                        TransmitterData[] tdata = displayGraph.GetTransmitterData();
                        for (int j = 0; j < tdata.Length; j++)
                        {
                            transmitters.Add(tdata[j]);
                        }
                        displayPage = i + 1;
                    }
                }
                // The collected transmitters replace those in the clone, so only the shown page's
                // transmitters are displayed.
                displayGraph.SetTransmitterData(transmitters.ToArray());

                // The previous window is disposed and replaced, so each opening starts from a
                // fresh window.
                m_frmGraphDataDisplay.Dispose();
                m_frmGraphDataDisplay = new frmGraphDataDisplay();
                m_frmGraphDataDisplay.p_MenuForm = p_MenuForm;
                m_frmGraphDataDisplay.p_data = m_data;
                m_frmGraphDataDisplay.p_Page = displayPage;
                m_frmGraphDataDisplay.p_Graph = displayGraph;
                m_frmGraphDataDisplay.Show();

                トレンドグラフデータの表示ToolStripMenuItem.Enabled = true;
            }
        }

        private void numPage_ValueChanged(object sender, EventArgs e)
        {
            // GraphAllView sets numPage.Minimum to 1, and values above the page count are ignored.
            // A value equal to m_page is a no-op, which callers that set m_page first rely on.
            int page = Convert.ToInt32(numPage.Value);
            if (page != m_page && page <= m_ucGraph.Length)
            {
                m_ucGraph[m_page - 1].Visible = false;
                m_ucGraph[page - 1].Visible = true;
                m_page = page;
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // On the last page the button does nothing. Example: with 3 pages and m_page 2, index
            // 1 is hidden, index 2 shown, m_page becomes 3, and numPage follows without causing a
            // second swap.
            if (m_page < m_ucGraph.Length)
            {
                m_ucGraph[m_page - 1].Visible = false;
                m_ucGraph[m_page].Visible = true;
                m_page++;
                numPage.Value = m_page;
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Mirror of btnNext: on page 1 nothing happens; otherwise the previous index is shown
            // and m_page drops by one.
            if (m_page > 1)
            {
                m_ucGraph[m_page - 1].Visible = false;
                m_ucGraph[m_page - 2].Visible = true;
                m_page--;
                numPage.Value = m_page;
            }
        }

        private void GraphBeforeEvent(object sender, EventArgs e)
        {
            // Raised by a page before it redraws: sets the flag that makes FormClosing refuse to
            // close, and locks the parent's import/export menus, the paging controls and this
            // form's menus.
            p_MenuForm.p_IsGraphPrint = true;
            p_MenuForm.ImportExportMenuDisable();
            numPage.Enabled = false;
            btnBack.Enabled = false;
            btnNext.Enabled = false;
            MenuEnable(false);
        }

        private void GraphAfterEvent(object sender, EventArgs e)
        {
            // Undoes GraphBeforeEvent once the page has redrawn; each Before needs a matching
            // After, or the form stays locked and cannot be closed.
            p_MenuForm.p_IsGraphPrint = false;
            p_MenuForm.ImportExportMenuEnable();
            numPage.Enabled = true;
            btnBack.Enabled = true;
            btnNext.Enabled = true;
            //メニューを戻す
            MenuEnable(true);
        }

        private void GraphLineColorChangeEvent(int columnindex, Color color)
        {
            // Applies the new colour to every hidden page; the visible page is skipped.
            for (int i = 0; i < m_ucGraph.Length; i++)
            {
                if (!m_ucGraph[i].Visible)
                {
                    m_ucGraph[i].LineColorChange(columnindex, color);
                }
            }
        }


        /// <summary>
        /// グラフをスクロール
        /// </summary>
        /// <param name="sender">呼出し元コントロール</param>
        /// <param name="e">イベント</param>
        private void frmGraph_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on this form, so arrow keys arrive here before the focused child
            // control sees them.
            if (e.KeyCode == Keys.Left)
            {
                // The bounds check also covers the state with no pages yet (length 0, m_page 1).
                // Before/After bracket the scroll so closing and the menus stay blocked while the
                // page redraws.
                if (m_page <= m_ucGraph.Length && m_ucGraph[m_page - 1].Visible)
                {
                    this.GraphBeforeEvent(sender, e);
                    m_ucGraph[m_page - 1].LeftScroll();
                    this.GraphAfterEvent(sender, e);
                }
            }
            if (e.KeyCode == Keys.Right)
            {
                if (m_page <= m_ucGraph.Length && m_ucGraph[m_page - 1].Visible)
                {
                    this.GraphBeforeEvent(sender, e);
                    m_ucGraph[m_page - 1].RightScroll();
                    this.GraphAfterEvent(sender, e);
                }
            }
        }


        #endregion
        #region メニュー

        /// <summary>
        /// 電子記録・署名用グラフ保存
        /// </summary>
        /// <param name="sender">呼出し元コントロール</param>
        /// <param name="e">イベント</param>
        private void 電子記録署名用グラフToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Four gates run in order: confirmation, disk check, database check and comment entry.
            // Any refusal returns before anything is written, and a null comment ends it too.
            DialogResult result = m_msg.MessageShowDefault1(this, "電子記録・署名用トレンドグラフを新規作成しますがよろしいですか？", "電子記録・署名用トレンドグラフの保存", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (result != DialogResult.Yes)
            {
                return;
            }
            if (!p_MenuForm.HardDiskCheckMessage(this, true, "電子記録・署名用トレンドグラフの保存ができません。\r\n\r\n"))
            {
                return;
            }
            if (!p_MenuForm.SQLFILEDBCheck(this, true))
            {
                return;
            }

            string comment = string.Empty;
            comment = p_MenuForm.CommentForm(this);
            if (comment == null)
            {
                return;
            }
            // The comment is stored on the user record because GraphDataOutPut writes it into the
            // CSV footer and the operation history.
            m_data.User.Comment = comment;
            GraphDataOutPut("temp.csv");
        }
        /// <summary>
        /// グラフ印刷プレビュー
        /// </summary>
        /// <param name="sender">呼出し元コントロール</param>
        /// <param name="e">イベント</param>
        private void 印刷プレビューToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only one preview at a time: an open preview is restored and focused.
            if (m_frmpreview.Visible)
            {
                m_frmpreview.Focus();
                m_frmpreview.WindowState = FormWindowState.Normal;
                return;
            }
            //PrintDialogを準備
            PrintGraph prgraph = new PrintGraph();
            //プリンタがインストールされているか
            //プリンタの設定が可能な状態か調べる
            if (!prgraph.PrinterSettings.IsValid)
            {
                // Without a valid printer no preview is built; the message is shown with an empty
                // caption.
                string s = string.Empty;
                m_msg.MessageShowDefault1(this, "使用可能なプリンタのドライバがありません。"
                    , s, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // A new preview instance each time, so m_frmpreview and PreviewForm now refer to a
                // new object.
                m_frmpreview = new frmGraphPreview();

                List<GraphData> prints = new List<GraphData>();

                // Each page is captured in order: its graph is cloned, the page is made visible
                // for DrawToBitmap, and its prior visibility is restored, so the page on screen
                // does not change.
                for (int i = 0; i < m_ucGraph.Length; i++)
                {
                    GraphData print = m_ucGraph[i].p_Graph.Clone();
                    Panel panel = m_ucGraph[i].GraphPanel;
                    bool isGraphVisible = m_ucGraph[i].Visible;

                    if (!isGraphVisible)
                    {
                        m_ucGraph[i].Visible = true;
                    }

                    //グラフを指定したサイズに拡大縮小したイメージを作成
                    Bitmap bmp = new Bitmap(panel.Width, panel.Height);

                    panel.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, panel.Width, panel.Height));


                    //グラフ印刷データにイメージ等を設定
                    print.BmpGraph = (Bitmap)bmp.Clone();
                    // The print data holds a clone of the bitmap, so disposing the capture here
                    // leaves that copy intact; width and height record the panel size the image
                    // was taken at.
                    bmp.Dispose();
                    print.GraphWidth = panel.Width;
                    print.GraphHeight = panel.Height;
                    m_ucGraph[i].Visible = isGraphVisible;
                    prints.Add(print.Clone());
                }
                m_frmpreview.Graph = prints.ToArray();
                //条件、セキュリティー設定等を印刷プレビューフォームに渡す
                m_frmpreview.p_data = m_data;
                m_frmpreview.p_IsViewMode = m_isViewMode;
                m_frmpreview.p_Security = m_Security;
                m_frmpreview.p_MenuForm = p_MenuForm;
                m_frmpreview.p_EsignatureForm = m_EsignatureForm;
                m_frmpreview.p_GraphDataDisplayForm = m_frmGraphDataDisplay;
                //通常フォームの場合
                if (m_isViewMode == ucGraph.ViewMode.NORMAL)
                {
                    //通常フォームとして続けて開く
                    m_frmpreview.Show();
                }
                else//他の場合
                {
                    //モーダルダイアログとして開き親フォームを閉じる
                    m_frmpreview.ShowDialog(this);
                    // Outside NORMAL mode the preview is modal and this form closes once it is
                    // dismissed.
                    this.Close();
                }
            }
        }
        /// <summary>
        /// グラフ印刷
        /// </summary>
        /// <param name="sender">呼出し元コントロール</param>
        /// <param name="e">イベント</param>
        private void 印刷ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintGraph prgraph = new PrintGraph();
            // StandardPrintController prints without the default printing-progress dialog.
            prgraph.PrintController = new System.Drawing.Printing.StandardPrintController();
            string str = "トレンドグラフ印刷失敗";

            //プリンタがインストールされているか
            //プリンタの設定が可能な状態か調べる
            if (!prgraph.PrinterSettings.IsValid)
            {
                m_msg.MessageShowDefault1(this, "使用可能なプリンタのドライバがありません。"
                    , str, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Same page capture as the preview, repeated here so printing works without
                // opening a preview first.
                List<GraphData> prints = new List<GraphData>();

                for (int i = 0; i < m_ucGraph.Length; i++)
                {
                    GraphData print = m_ucGraph[i].p_Graph.Clone();
                    Panel panel = m_ucGraph[i].GraphPanel;
                    bool isGraphVisible = m_ucGraph[i].Visible;

                    if (!isGraphVisible)
                    {
                        m_ucGraph[i].Visible = true;
                    }

                    //グラフを指定したサイズに拡大縮小したイメージを作成
                    Bitmap bmp = new Bitmap(panel.Width, panel.Height);

                    panel.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, panel.Width, panel.Height));

                    //グラフ印刷データにイメージ等を設定
                    print.BmpGraph = (Bitmap)bmp.Clone();
                    bmp.Dispose();
                    print.GraphWidth = panel.Width;
                    print.GraphHeight = panel.Height;
                    m_ucGraph[i].Visible = isGraphVisible;
                    prints.Add(print.Clone());
                }
                prgraph.p_Graph = prints.ToArray();
                prgraph.p_IsViewMode = m_isViewMode;

                // The comment is cleared before printing; the e-signature save is the path that
                // sets it.
                m_data.User.Comment = string.Empty;

		using (LogDataDb db = new LogDataDb())
		{
		    try
		    {
			//印刷
			PrintDialog prtdlg = new PrintDialog();
			// UseEXDialog requests the newer Windows print dialog, and PrintToFile false leaves
			// the print-to-file box unchecked.
			prtdlg.UseEXDialog = true;
			prtdlg.Document = prgraph;
			prtdlg.PrintToFile = false;
			if (prtdlg.ShowDialog() == DialogResult.OK)
			{
			    // Printing happens only if the user confirms the dialog; exceptions are logged and
			    // shown, and the print document is disposed either way.
			    prgraph.Print();
			}
		    }
		    catch (Exception ex)
		    {
			m_debug.DebugLog("印刷ToolStripMenuItem_Click", ex);
			m_msg.MessageShowDefault1(this, ex.Message, str, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		    }
		    finally
		    {
			prgraph.Dispose();
		    }
		}
            }
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// グラフ全表示
        /// </summary>
        /// <param name="graph">グラフデータ</param>
        private void GraphAllView(GraphData graph)
        {

            //メニュー利用不可
            p_MenuForm.p_IsGraphPrint = true;
            // Everything that could start another draw, switch pages or close the form is locked
            // first; the finally block unlocks it even when the method returns early.
            p_MenuForm.ImportExportMenuDisable();
            設定ToolStripMenuItem.Enabled = false;
            ファイルToolStripMenuItem.Enabled = false;
            numPage.Enabled = false;
            btnBack.Enabled = false;
            btnNext.Enabled = false;
            MenuEnable(false);

            clsCulc clCulc = new clsCulc();

            // Six transmitters per page. The last page's slice in the Array.Copy below stays in
            // range only if pagenum is the count divided by 6 rounded up: 14 transmitters give 3
            // pages holding 6, 6 and 2.
            int pagenum = (int)clCulc.ToRoundUp((m_graphtransmitter.Length / 6.0), 0);

            //グラフの表示領域を消す
            for (int i = 0; i < m_ucGraph.Length; i++)
            {
                // Index 0 is kept because it is the designer's ucGraph1, reused as page 1. Every
                // later page from the previous draw is removed from the form, unhooked from its
                // three events and disposed.
                if (i < m_ucGraph.Length - 1 && m_ucGraph[i+1] != null)
                {
                    this.Controls.Remove(m_ucGraph[i+1]);
                    m_ucGraph[i+1].GraphBeforeEvent -= new ucGraph.GraphBeforeEventHandler(this.GraphBeforeEvent);
                    m_ucGraph[i+1].GraphAfterEvent -= new ucGraph.GraphAfterEventHandler(this.GraphAfterEvent);
                    m_ucGraph[i+1].GraphLineColorChangeEvent -= new ucGraph.GraphLineColorChangeEventHandler(this.GraphLineColorChangeEvent);
                    m_ucGraph[i+1].Dispose();
                }
            }
            // The page box range becomes 1 to pagenum and the total label shows pagenum.
            numPage.Minimum = 1;
            numPage.Maximum = pagenum;
            lblTotalNum.Text = pagenum.ToString();

            // New array: slot 0 reuses ucGraph1, and the loop creates the rest.
            m_ucGraph = new ucGraph[pagenum];
            m_ucGraph[0] = this.ucGraph1;
            bool isData = false;
            bool isOver = false;
            try
            {
                for (int j = 0; j < m_ucGraph.Length; j++)
                {
                    // m_page is set first so the following Value change matches it and
                    // numPage_ValueChanged leaves visibility alone.
                    m_page = j+1;
                    numPage.Value = j + 1;
                    if (j != 0)
                    {
                        // New pages copy ucGraph1's location and size, so all pages overlap, and
                        // they are wired to the same three handlers as ucGraph1.
                        m_ucGraph[j] = new ucGraph();
                        m_ucGraph[j].Name = "ucGraph" + (j + 1);
                        m_ucGraph[j].Location = ucGraph1.Location;
                        m_ucGraph[j].Size = ucGraph1.Size;
                        m_ucGraph[j].Visible = true;
                        m_ucGraph[j].GraphBeforeEvent += new ucGraph.GraphBeforeEventHandler(this.GraphBeforeEvent);
                        m_ucGraph[j].GraphAfterEvent += new ucGraph.GraphAfterEventHandler(this.GraphAfterEvent);
                        m_ucGraph[j].GraphLineColorChangeEvent += new ucGraph.GraphLineColorChangeEventHandler(this.GraphLineColorChangeEvent);
                        this.Controls.Add(m_ucGraph[j]);
                    }
	            // Slice for this page: 6 transmitters, or whatever remains on the last page.
	            // Example with 14: page 3 (j = 2) gets 14 - 12 = 2, copied from index 12.
	            int num =6;
	            if (j == pagenum - 1)
	            {
	                num = m_graphtransmitter.Length - j * 6;
	            }
	            else
	            {
	                num = 6;
	            }
	            m_ucGraph[j].GraphTransmitter = new TransmitterData[num];
	            Array.Copy(m_graphtransmitter, j * 6, m_ucGraph[j].GraphTransmitter, 0, num);
                    // Each page gets the shared progress bar and status label, then is initialised
                    // and drawn from its own clone of graph, so pages never share one GraphData.
                    m_ucGraph[j].InstanceName = m_InstanceName;
                    m_ucGraph[j].p_IsViewMode = m_isViewMode;
                    m_ucGraph[j].ProgGraph = progGraph;
                    m_ucGraph[j].lblStatus = lblStatus;
                    m_ucGraph[j].InitData(m_data.PC, m_Security, p_MenuForm, this);
                    m_ucGraph[j].GraphPrint(graph.Clone());
                    // Hidden right after drawing; the finally block shows page 1 at the end.
                    m_ucGraph[j].Visible = false;


                    // A page reporting an error cancels the whole draw: later pages are not built,
                    // the status shows cancel, and the return still runs the finally block.
                    if (m_ucGraph[j].strError != string.Empty)
                    {
                        GraphStatus(CANCEL);
                        m_msg.MessageShowDefault1(null, "データが取得できませんでした。\r\n" + m_ucGraph[j].strError, "トレンドグラフ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    // isData becomes true if any page has data, and isOver if any page overflowed;
                    // both are judged only after every page is drawn.
                    if (m_ucGraph[j].IsData)
                    {
                        isData = true;
                    }

                    if (m_ucGraph[j].IsOverFlow)
                    {
                        isOver = true;
                    }
                }

                //グラフ表示可能なデータがない場合
                if (!isData)
                {
                    // Posts the cancel status and shows a message; the pages stay as drawn.
                    GraphStatus(CANCEL);
                    m_msg.MessageShowDefault1(null, "グラフ表示可能なデータがありませんでした。", "トレンドグラフ設定", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                //45,000データを超えている場合
                if (isOver)
                {
                    // Overflow only brings up a notice; the pages are still shown.
                    m_msg.MessageShowDefault1(null, "45,000データを超えている収録データは表示できませんでした。", "トレンドグラフ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            finally
            {
                // Runs on every exit: shows page 1 (setting m_page before numPage, as above) and
                // releases the locks taken at the start.
                if (m_ucGraph.Length > 0)
                {
                    m_ucGraph[0].Visible = true;
                    m_page = 1;
                    numPage.Value = 1;
                }

                if (m_graphtransmitter != null)
                {
                    // Keeps the current start and end times as the initial ones.
                    m_dtstartinit = m_dtstart;
                    m_dtendinit = m_dtend;
                }
                p_MenuForm.p_IsGraphPrint = false;
                p_MenuForm.ImportExportMenuEnable();
                numPage.Enabled = true;
                btnBack.Enabled = true;
                btnNext.Enabled = true;
                MenuEnable(true);
                this.Focus();
            }
        }

        /// <summary>
        /// グラフステータス表示
        /// </summary>
        /// <param name="index">表示状態</param>
        private void GraphStatus(int index)
        {
            // BeginInvoke queues the update on the form's UI thread and returns at once, so when
            // called from the UI thread the label changes after the current handler finishes; an
            // unknown index leaves the label as it is.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                switch (index)
                {
                    case DATAREAD:
                        lblStatus.Text = "データ取得中";
                        lblStatus.ProgressText = "データ取得中";
                        lblStatus.TextAlign = ContentAlignment.MiddleCenter;
                        lblStatus.StopWatch();
                        lblStatus.BackColor = Color.Orange;
                        break;
                    case GRAPH:
                        lblStatus.Text = "グラフ表示中";
                        lblStatus.ProgressText = "グラフ表示中";
                        lblStatus.TextAlign = ContentAlignment.MiddleLeft;
                        // Only the GRAPH state starts the label's timer (with 700); every other
                        // state stops it.
                        lblStatus.StartWatch(700);
                        lblStatus.BackColor = Color.Orange;
                        break;
                    case CANCEL:
                        lblStatus.Text = "グラフ表示中止";
                        lblStatus.TextAlign = ContentAlignment.MiddleCenter;
                        lblStatus.StopWatch();
                        // Cancel also resets the shared progress bar to 0.
                        progGraph.Value = 0;
                        lblStatus.BackColor = Color.Yellow;
                        break;
                    case COMPLETE:
                        lblStatus.Text = "グラフ表示完了";
                        lblStatus.TextAlign = ContentAlignment.MiddleCenter;
                        lblStatus.StopWatch();
                        lblStatus.BackColor = Color.DodgerBlue;
                        break;
                    default:
                        break;
                }
            }));
        }

        /// <summary>
        /// 電子記録・署名用収録ファイル（CSV）を保存
        /// </summary>
        /// <param name="filename">ファイル名</param>
        private void GraphDataOutPut(string filename)
        {
            // The CSV is written in Shift_JIS to a temporary file in the settings folder,
            // encrypted to a time-stamped .mdes file, registered in the database, and then both
            // files are deleted.
            Encoding encode = Encoding.GetEncoding("Shift_JIS");
            StreamWriter sw;
            bool iserror = false;
            clsCommonKey cmn = new clsCommonKey();
            string outPath = m_data.PC.DEFAULT_SETTINGPATH;
            string file = outPath + "/" + filename;
            string originalfilename = string.Empty;
            try
            {
                // Creating the folder and opening the writer are the only steps before sw exists;
                // a failure there shows the message and returns without the cleanup below.
                if (!Directory.Exists(outPath))
                {
                    Directory.CreateDirectory(outPath);
                }
                sw = new StreamWriter(file, false, encode);
            }
            catch (Exception ex)
            {
                m_msg.MessageShowDefault1(this, ex.Message, "電子記録・署名用トレンドグラフの保存", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            try
            {
                #region ファイル出力

                // The layout is line-oriented: each header line is followed by its value line, and
                // every line ends in CRLF.
                sw.Write("ユーザID表記" + "\r\n");
                sw.Write(m_data.Security.IsUserIDView.ToString() + "\r\n");

                sw.Write("レベル高有無, レベル高名称, レベル中有無, レベル中名称, レベル低有無, レベル低名称, 作成有無, 作成名称" + "\r\n");

                sw.Write(
			m_data.Security.IsHighLevel.ToString() + "," +
			m_data.Security.HighLevel + "," +
			m_data.Security.IsMiddleLevel.ToString() + "," +
			m_data.Security.MiddleLevel + "," +
			m_data.Security.IsLowLevel.ToString() + "," +
			m_data.Security.LowLevel + "," +
			m_data.Security.IsAuthor.ToString() + "," +
			m_data.Security.Author + "\r\n");

                sw.Write("開始日時, 終了日時, プロット, 測定種1, 測定種2, 小数点位置1, 小数点位置2, " +
                    "上限値1, 下限値1, 上限値2, 下限値2, " +
                    "基準線1表示, 基準線1_1, 基準線1_2, 基準線2表示, 基準線2_1, 基準線2_2" + "\r\n");

                
                // Only visible pages are written, so the file normally covers just the page on
                // screen; that page's p_GraphBack is cloned for the settings line and the
                // transmitters.
                for (int k = 0; k < m_ucGraph.Length; k++)
                {
                    if (m_ucGraph[k].Visible)
                    {
                        GraphData graph = m_ucGraph[k].p_GraphBack.Clone();
                        sw.Write(
                                graph.StartDate.ToString() + "," +
                                graph.EndDate.ToString() + "," +
                                graph.IsPlot + "," +
                                graph.Measurement1 + "," +
                                graph.Measurement2 + "," +
                                graph.Point1 + "," +
                                graph.Point2 + "," +
                                graph.Max1.ToString() + "," +
                                graph.Min1.ToString() + "," +
                                graph.Max2.ToString() + "," +
                                graph.Min2.ToString() + "," +
                                graph.IsStandardLineStart1 + "," +
                                graph.StandardLineStart1_1 + "," +
                                graph.StandardLineStart1_2 + "," +
                                graph.IsStandardLineStart2 + "," +
                                graph.StandardLineStart2_1 + "," +
                                graph.StandardLineStart2_2 + "\r\n");

                        TransmitterData[] tdatas = graph.GetTransmitterData();
                        for (int i = 0; i < tdatas.Length; i++)
                        {
                            // Each transmitter has two channels, read as indices 0 and 1; tmpLoge
                            // is the length of the longer log, so every row of that channel is
                            // written.
                            CHData[] chdata = tdatas[i].GetChs();
                            GraphData.LogValue[] loge1 = chdata[0].Graph.GetLogData();
                            GraphData.LogValue[] loge2 = chdata[1].Graph.GetLogData();

                            int tmpLoge = 0;

                            if (loge1.Length > loge2.Length)
                            {
                                tmpLoge = loge1.Length;
                            }
                            else
                            {
                                tmpLoge = loge2.Length;
                            }

                            sw.Write("送信器ID, 送信器名称" + "\r\n");
                            sw.Write(tdatas[i].ID + "," + tdatas[i].Name + "\r\n");

                            string chunit1 = chdata[0].Unit;
                            string chunit2 = chdata[1].Unit;

                            sw.Write("CH1計測値, 単位, 収録データ数, 欠損データ数, 測定間隔, 最高値, 最低値, 平均値, 小数点位置" + "\r\n");
                            // With data, the row starts with an empty value cell, then unit,
                            // counts, interval, the max, min and average as float, and the decimal
                            // position of the first log entry; without data, a row of empty cells.
                            if (loge1.Length > 0)
                            {
                                sw.Write(
                                    "" + "," +
                                    chunit1 + "," +
                                    chdata[0].LogDataNum + "," +
                                    chdata[0].LogErrorNum + "," +
                                    chdata[0].Graph.LogSamplingInterval + "," +
                                    Convert.ToSingle(chdata[0].Graph.LogMaxValue) + "," +
                                    Convert.ToSingle(chdata[0].Graph.LogMinValue) + "," +
                                    Convert.ToSingle(chdata[0].Graph.LogAveValue) + "," +
                                    Convert.ToSingle(loge1[0].Point) + "," + "\r\n");
                            }
                            else
                            {
                                sw.Write(
                                    string.Empty + "," +
                                    string.Empty + "," +
                                    "" + "" + "," +
                                    string.Empty + "," +
                                    string.Empty + "" + "," +
                                    string.Empty + "," +
                                    string.Empty + "\r\n");
                            }
                            sw.Write("CH2計測値, 単位, 収録データ数, 欠損データ数, 測定間隔, 最高値, 最低値, 平均値, 小数点位置" + "\r\n");
                            if (loge2.Length > 0)
                            {
                                sw.Write(
                                    "" + "," +
                                    chunit2 + "," +
                                    chdata[1].LogDataNum + "," +
                                    chdata[1].LogErrorNum + "," +
                                    chdata[1].Graph.LogSamplingInterval + "," +
                                    Convert.ToSingle(chdata[1].Graph.LogMaxValue) + "," +
                                    Convert.ToSingle(chdata[1].Graph.LogMinValue) + "," +
                                    Convert.ToSingle(chdata[1].Graph.LogAveValue) + "," +
                                    Convert.ToSingle(loge2[0].Point) + "," + "\r\n");
                            }
                            else
                            {
                                sw.Write(
                                    string.Empty + "," +
                                    string.Empty + "," +
                                    "" + "" + "," +
                                    string.Empty + "," +
                                    string.Empty + "" + "," +
                                    string.Empty + "," +
                                    string.Empty + "\r\n");
                            }

                            // Colours are written as ARGB integers on one comma-separated line
                            // ending in CRLF; the same list is repeated in every transmitter
                            // block.
                            sw.Write("ラインColor" + "\r\n");
                            for (int c = 0; c < graph.GraphColor.Length; c++)
                            {
                                if (c == graph.GraphColor.Length - 1)
                                {
                                    sw.Write(graph.GraphColor[c].ToArgb() + "\r\n");
                                }
                                else
                                {
                                    sw.Write(graph.GraphColor[c].ToArgb() + ",");
                                }
                            } 

                            sw.Write("日時, CH1, CH2" + "\r\n");
                            // One row per sample of the longer channel. The date comes from loge1
                            // when it is strictly longer and from loge2 otherwise, an empty
                            // channel writes an empty cell, and each row ends with a trailing
                            // comma before CRLF.
                            for (int j = 0; j < tmpLoge; j++)
                            {
                                if (loge1.Length > loge2.Length)
                                {
                                    sw.Write(loge1[j].LogDate + ",");
                                }
                                else
                                {
                                    sw.Write(loge2[j].LogDate + ",");
                                }
                                if (loge1.Length > 0)
                                {
                                    sw.Write(Convert.ToSingle(loge1[j].LogData) + ",");
                                }
                                else
                                {
                                    sw.Write(string.Empty + ",");
                                }
                                if (loge2.Length > 0)
                                {
                                    sw.Write(Convert.ToSingle(loge2[j].LogData) + ",");
                                }
                                else
                                {
                                    sw.Write(string.Empty + ",");
                                }
                                sw.Write("\r\n");
                            }
                            // End closes each transmitter block.
                            sw.Write("End" + "\r\n");
                        }
                    }
                }

                //コメント
                string strUser = string.Empty;
                // The footer shows the user ID or the full name depending on IsUserIDView, the
                // same flag written at the top of the file.
                if (m_data.Security.IsUserIDView)
                {
                    strUser = m_data.User.UserID;
                }
                else
                {
                    strUser = m_data.User.FullName;
                }


                sw.Write("作成者, 日付, 名前, コメント" + "\r\n");
                sw.Write(
                        m_data.Security.Author + "," +
                        DateTime.Now.ToString("yyyy年MM月dd日 HH時mm分ss秒") + "," +
                        strUser + "," +
                        m_data.User.Comment + "," + "\r\n");
                

                #endregion
                // Closing flushes the writer, so the temporary file is complete before it is
                // encrypted.
                sw.Close();

                // The stored name is the current time to the second plus .mdes; the encrypted copy
                // is written under it, and the history entry records it.
                originalfilename = DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".mdes";

                string outFile = outPath + "/" + originalfilename;
                cmn.EncryptFile(file, outFile, "ENCRYPTION_KEY_PLACEHOLDER");
                // The encrypted file is registered only if it exists, with its name, size, time
                // and path, and a failed registration flags an error. The file is then deleted
                // whether registration succeeded or not.
                FileInfo fi = new FileInfo(outFile);
                //実体データを作成
                if (fi.Exists)
                {
                    LogDataDb db = new LogDataDb();
                    //登録
                    bool isRegist = db.FileBinaryUpdate(originalfilename, fi.Length, DateTime.Now, outFile);
                    if (!isRegist)
                    {
                        iserror = true;
                        m_msg.MessageShowDefault1(this, "電子記録・署名用トレンドグラフファイルが保存できません。"
                                    , "電子記録・署名用トレンドグラフファイル作成", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    //ファイルがあるなら削除
                    if (File.Exists(outFile))
                    {
                        fi.Delete();
                    }
                }

                // An open e-signature list is refreshed so the new file appears.
                if (m_EsignatureForm.Visible)
                {
                    m_EsignatureForm.FileListView();
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("GraphDataOutPut", ex);
                iserror = true;
                m_msg.MessageShowDefault1(this, "電子記録・署名用トレンドグラフファイルが保存できません。"
                            , "電子記録・署名用トレンドグラフファイル作成", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                // Cleanup runs on success and on failure: the writer is closed and the plain-text
                // temporary CSV is removed.
                sw.Close();
                if (File.Exists(file))
                {
                    File.Delete(file);
                }
            }
            // On success the save is recorded in the operation history with the comment and file
            // name, then reported to the user.
            if (!iserror)
            {
                using (LogDataDb db = new LogDataDb())
                {
                    db.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "電子記録・署名"
                            , "電子記録・署名用トレンドグラフファイルの保存", m_data.User.Comment
                            , "[作成したファイル名]\r\n" + originalfilename);
                }
                m_msg.MessageShowDefault1(this, "電子記録・署名用トレンドグラフファイルを作成しました"
                        , "電子記録・署名用トレンドグラフファイル作成", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// メニュー可否
        /// </summary>
        /// <param name="isenable">メニューの利用可否</param>
        private void MenuEnable(bool isenable)
        {
            // Shared by GraphAllView and the Before/After handlers; these four menus are always
            // toggled together.
            ファイルToolStripMenuItem.Enabled = isenable;
            トレンドグラフデータの表示ToolStripMenuItem.Enabled = isenable;
            設定ToolStripMenuItem.Enabled = isenable;
            表示ToolStripMenuItem.Enabled = isenable;
        }
        #endregion
    }
}
