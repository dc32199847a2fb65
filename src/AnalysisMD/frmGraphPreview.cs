/*
 * Print preview of the trend graph (印刷プレビュー of frmGraph): one page per graph page, drawn by
 * PrintGraph from the images frmGraph puts into Graph. The tool bar prints (PrintDialog), pages
 * and zooms; 「トレンドグラフデータの表示」 opens frmGraphDataDisplay with the data of the page
 * shown. frmGraph shows it as a window, or modally for the electronic-record modes.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// トレンドグラフ印刷プレビュー画面
    /// </summary>
    public partial class frmGraphPreview : ctl.ChildForm
    {
        // 印刷ページのグラフデータ(1ページに1つ)
        private GraphData[] m_graph = new GraphData[0];

        // グラフ表示モード
        private ucGraph.ViewMode m_isViewMode = ucGraph.ViewMode.NORMAL;

        // セキュリティー情報
        private Security m_Security = new Security();

        // 電子記録画面
        private frmEsignature m_EsignatureForm;

        // トレンドグラフデータ表示画面
        private frmGraphDataDisplay m_frmGraphDataDisplay = new frmGraphDataDisplay();

        // 印刷ドキュメント
        private PrintGraph m_print = new PrintGraph();

        /// <summary>
        /// 印刷するグラフ(ページ順)
        /// </summary>
        public GraphData[] Graph
        {
            get { return m_graph; }
            // The array reaches the print document only in frmGraphPreview_Load. Setting Graph
            // after the form has loaded therefore leaves the previewed and printed pages
            // unchanged, although paging and the data button read the new array.
            set { m_graph = value; }
        }

        /// <summary>
        /// グラフ表示モード
        /// </summary>
        public ucGraph.ViewMode p_IsViewMode
        {
            get { return m_isViewMode; }
            // Like Graph, the mode is copied into the print document only when the form loads.
            set { m_isViewMode = value; }
        }

        /// <summary>
        /// セキュリティー情報
        /// </summary>
        public Security p_Security
        {
            get { return m_Security; }
            set { m_Security = value; }
        }

        /// <summary>
        /// 電子記録画面
        /// </summary>
        public frmEsignature p_EsignatureForm
        {
            get { return m_EsignatureForm; }
            set { m_EsignatureForm = value; }
        }

        /// <summary>
        /// トレンドグラフデータ表示画面
        /// </summary>
        public frmGraphDataDisplay p_GraphDataDisplayForm
        {
            // Returns the data form the data button opened most recently, because
            // tsbGraphData_Click puts a new form into the field each time it opens one.
            get { return m_frmGraphDataDisplay; }
            set { m_frmGraphDataDisplay = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmGraphPreview()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 画面ロード：印刷ドキュメントをプレビューに設定
        /// </summary>
        private void frmGraphPreview_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;
            // The graphs and the mode must be on m_print before it becomes the preview's Document,
            // so that the preview draws its pages from them.
            m_print.p_Graph = m_graph;
            m_print.p_IsViewMode = m_isViewMode;
            ppcGraph.Document = m_print;
            // Index 0 is the whole-page entry. When the selection changes,
            // cmbZoom_SelectedIndexChanged runs and turns on AutoZoom.
            cmbZoom.SelectedIndex = 0;
            // The label starts at "1 / N ページ". With three graphs it reads "1 / 3 ページ".
            PageLabel();
        }

        /// <summary>
        /// 画面クローズ時：開いたデータ表示画面も閉じる
        /// </summary>
        private void frmGraphPreview_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The form created by the field initializer is never shown, so it is only closed when
            // the data button has replaced it with a form that is open.
            if (m_frmGraphDataDisplay.Visible)
            {
                m_frmGraphDataDisplay.Close();
            }
        }

        /// <summary>
        /// 印刷
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Checked before the dialog opens: with no usable printer driver, the user sees only a
            // message and printing does not start.
            if (!m_print.PrinterSettings.IsValid)
            {
                m_msg.MessageShowDefault1(this, "使用可能なプリンタのドライバがありません。", "トレンドグラフ印刷失敗",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            try
            {
                PrintDialog prtdlg = new PrintDialog();
                prtdlg.UseEXDialog = true;
                prtdlg.Document = m_print;
                prtdlg.PrintToFile = false;
                if (prtdlg.ShowDialog(this) == DialogResult.OK)
                {
                    // The standard controller prints without the page-progress window.
                    m_print.PrintController = new StandardPrintController();
                    m_print.Print();
                }
            }
            catch (Exception ex)
            {
                // A failure is written only to the debug log; the user gets no message.
                m_debug.DebugLog("tsbPrint_Click", ex);
            }
        }

        /// <summary>
        /// 前ページ
        /// </summary>
        private void tsbBack_Click(object sender, EventArgs e)
        {
            // StartPage is zero-based, and the first page stops moving back.
            if (ppcGraph.StartPage > 0)
            {
                ppcGraph.StartPage--;
            }
            PageLabel();
        }

        /// <summary>
        /// 次ページ
        /// </summary>
        private void tsbNext_Click(object sender, EventArgs e)
        {
            // There is one preview page per graph. With 3 graphs the last StartPage is 2; with
            // none, the limit is -1 and the page stays where it is.
            if (ppcGraph.StartPage < m_graph.Length - 1)
            {
                ppcGraph.StartPage++;
            }
            PageLabel();
        }

        /// <summary>
        /// 表示倍率(0:全体表示)
        /// </summary>
        private void cmbZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each combo index selects the entry at the same position, so the combo's items must
            // keep this order and number. For example, index 2 gives 0.75 (75%). Entry 0 is never
            // used because AutoZoom handles it; setting Zoom switches AutoZoom off again.
            double[] zooms = { 0, 0.5, 0.75, 1.0, 1.5 };
            if (cmbZoom.SelectedIndex == 0)
            {
                ppcGraph.AutoZoom = true;
            }
            else
            {
                ppcGraph.Zoom = zooms[cmbZoom.SelectedIndex];
            }
        }

        /// <summary>
        /// 表示中ページのトレンドグラフデータを表示
        /// </summary>
        private void tsbGraphData_Click(object sender, EventArgs e)
        {
            if (m_frmGraphDataDisplay.Visible)
            {
                // An open data window is brought forward and restored from minimized instead of
                // opening a second one.
                m_frmGraphDataDisplay.Focus();
                m_frmGraphDataDisplay.WindowState = FormWindowState.Normal;
                return;
            }
            if (m_graph.Length == 0)
            {
                return;
            }
            // Keeps the index inside the array. With 3 graphs and StartPage 5, page becomes 2.
            int page = Math.Min(ppcGraph.StartPage, m_graph.Length - 1);

            m_frmGraphDataDisplay = new frmGraphDataDisplay();
            m_frmGraphDataDisplay.p_data = m_data;
            m_frmGraphDataDisplay.p_MenuForm = p_MenuForm;
            // p_Page is one-based, matching the page label.
            m_frmGraphDataDisplay.p_Page = page + 1;
            m_frmGraphDataDisplay.p_Graph = m_graph[page];
            m_frmGraphDataDisplay.Show();
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        private void tsbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// ページ表示の更新
        /// </summary>
        private void PageLabel()
        {
            // For example, StartPage 1 with 4 graphs shows "2 / 4 ページ".
            tslPage.Text = (ppcGraph.StartPage + 1).ToString() + " / " + m_graph.Length.ToString() + " ページ";
        }
    }
}
