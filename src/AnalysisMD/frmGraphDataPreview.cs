/*
 * Print preview of the trend graph data list (印刷プレビュー(B) of frmGraphDataDisplay): the
 * readings of p_Graph's transmitters as printed by PrintGraphData. The tool bar prints
 * (PrintDialog), pages, zooms and closes.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// トレンドグラフデータ印刷プレビュー画面
    /// </summary>
    public partial class frmGraphDataPreview : ctl.ChildForm
    {
        // 印刷するグラフデータ
        private GraphData m_graph = new GraphData();

        // 印刷ドキュメント
        private PrintGraphData m_print = new PrintGraphData();

        /// <summary>
        /// 印刷するグラフデータ
        /// </summary>
        public GraphData p_Graph
        {
            // Must be set before the form loads, because Load is the only place the graph is
            // handed to the print document.
            get { return m_graph; }
            set { m_graph = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmGraphDataPreview()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 画面ロード：印刷ドキュメントをプレビューに設定
        /// </summary>
        private void frmGraphDataPreview_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;
            // The graph is given to the document before the document goes to the preview control,
            // which builds its pages from it.
            m_print.p_Graph = m_graph;
            ppcGraphData.Document = m_print;
            // Selecting index 0 raises cmbZoom_SelectedIndexChanged, so the preview opens in
            // whole-page view.
            cmbZoom.SelectedIndex = 0;
            PageLabel();
        }

        /// <summary>
        /// 印刷
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Without a usable printer the print dialog is not shown at all.
            if (!m_print.PrinterSettings.IsValid)
            {
                m_msg.MessageShowDefault1(this, "使用可能なプリンタのドライバがありません。", "印刷",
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
                    // StandardPrintController prints without the status window that the default
                    // controller of PrintDocument shows.
                    m_print.PrintController = new StandardPrintController();
                    m_print.Print();
                }
            }
            catch (Exception ex)
            {
                // Print errors are only logged; the user sees no message.
                m_debug.DebugLog("tsbPrint_Click", ex);
            }
        }

        /// <summary>
        /// 前ページ
        /// </summary>
        private void tsbBack_Click(object sender, EventArgs e)
        {
            // Keeps the zero-based start page from going below the first page.
            if (ppcGraphData.StartPage > 0)
            {
                ppcGraphData.StartPage--;
            }
            PageLabel();
        }

        /// <summary>
        /// 次ページ(最終ページを超えた分はプレビューが戻す)
        /// </summary>
        private void tsbNext_Click(object sender, EventArgs e)
        {
            ppcGraphData.StartPage++;
            PageLabel();
        }

        /// <summary>
        /// 表示倍率(0:全体表示)
        /// </summary>
        private void cmbZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The array is indexed in the same order as the cmbZoom items, e.g. index 2 ("75%")
            // gives 0.75; entry 0 is never read because index 0 turns on AutoZoom instead.
            double[] zooms = { 0, 0.5, 0.75, 1.0, 1.5 };
            if (cmbZoom.SelectedIndex == 0)
            {
                ppcGraphData.AutoZoom = true;
            }
            else
            {
                ppcGraphData.Zoom = zooms[cmbZoom.SelectedIndex];
            }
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
            // StartPage is zero-based and the label is one-based: StartPage 0 shows "1 ページ".
            tslPage.Text = (ppcGraphData.StartPage + 1).ToString() + " ページ";
        }
    }
}
