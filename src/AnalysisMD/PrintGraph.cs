/*
 * Prints a series of prepared graph bitmaps, one per landscape page, each with a page-number
 * footer. In the electronic-signature view modes, a block of signature rows is also drawn near the
 * top right. The caller sets p_Graph and p_IsViewMode before printing. The constructor hooks the
 * PrintDocument events: BeginPrint resets the page counter, QueryPageSettings forces landscape on
 * each page, and each PrintPage draws p_Graph[page - 1] through BmpDraw and advances the counter.
 * That counter is the only state carried between pages; it decides both which graph is drawn and
 * when HasMorePages turns false.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// Can be reused for several print jobs because BeginPrint resets the page counter each time.
    /// </summary>
    public class PrintGraph : PrintDocument
    {
        #region 定数

        /// <summary>
        /// X座標ベース(mm)
        /// </summary>
        private const float XBASE = 20f;

        /// <summary>
        /// Y座標ベース(mm)
        /// </summary>
        private const float YBASE = 30f;

        #endregion

        #region メンバ定義

        /// <summary>
        /// グラフ表示モード
        /// </summary>
        private ucGraph.ViewMode m_isViewMode;
        /// <summary>
        /// グラフデータ
        /// </summary>
        private GraphData[] m_graph;

        #endregion

        #region プロパティ

        /// <summary>
        /// グラフ表示モード
        /// </summary>
        public ucGraph.ViewMode p_IsViewMode
        {
            get { return m_isViewMode; }
            set { m_isViewMode = value; }
        }

        /// <summary>
        /// グラフデータ
        /// </summary>
        public GraphData[] p_Graph
        {
            get { return m_graph; }
            set { m_graph = value; }
        }

        #endregion

        /// <summary>
        /// Receives exceptions caught while a page is drawn, so a failed page is logged instead of
        /// aborting the print job.
        /// </summary>
        private clsDebugLog m_debug = new clsDebugLog();

        /// <summary>
        /// ページ数
        /// <remarks>印刷するページ範囲指定に使用</remarks>
        /// </summary>
        private int m_nPageNumber = 1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PrintGraph()
        {
            // Handlers are attached once here. The PrintDocument base raises BeginPrint first,
            // then QueryPageSettings and PrintPage for each page, then EndPrint.
            this.PrintPage += new PrintPageEventHandler(this.PrintDoc_PrintPage);
            this.BeginPrint += new PrintEventHandler(this.PrintDoc_BeginPrint);
            this.EndPrint += new PrintEventHandler(this.PrintDoc_EndPrint);
            this.QueryPageSettings += new QueryPageSettingsEventHandler(PrintDoc_QueryPageSettings);
        }

        /// <summary>
        /// ページ設定問い合わせイベント
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">イベント引数</param>
        private void PrintDoc_QueryPageSettings(object sender, QueryPageSettingsEventArgs e)
        {
            // Applied to each page before its PrintPage, so PageBounds in the page handler already
            // has landscape dimensions.
            e.PageSettings.Landscape = true;
        }

        /// <summary>
        /// 印刷開始イベント
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">イベント引数</param>
        private void PrintDoc_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Without this reset, a second Print call would start at the page index left by the
            // previous job and index past the end of p_Graph.
            m_nPageNumber = 1;
        }

        /// <summary>
        /// 印刷終了イベント
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">イベント引数</param>
        private void PrintDoc_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }

        /// <summary>
        /// グラフ印刷
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">イベント引数</param>
        private void PrintDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {

            clsDrawText drTxt = new clsDrawText();
            Pen pnBlack = new Pen(Brushes.Black);
            // m_nPageNumber is 1-based, so page 1 uses m_graph[0]; p_Graph must hold at least one
            // entry before printing starts.
            Bitmap bitmap = m_graph[m_nPageNumber - 1].BmpGraph;
            Font ftTimecom = null;
            try
            {
                int nPageWidth = e.PageBounds.Width;
                int nPageHeight = e.PageBounds.Height;
                ftTimecom = new Font("MS UI Gothic", 12);
                // The graph is placed at a fixed offset of 90 by 110 in the Graphics' page units.
                // It is drawn at the width and height stored with the graph, not fitted to the
                // page.
                float x = 90f;
                float y = 110f;
                BmpDraw(e, bitmap, x, y, m_graph[m_nPageNumber - 1].GraphWidth, m_graph[m_nPageNumber - 1].GraphHeight);

                #region 電子印

                if (m_isViewMode == ucGraph.ViewMode.ESIGNATURE || m_isViewMode == ucGraph.ViewMode.ESIGNATUREBACKUP)
                {
                    // Counts only the rows actually drawn, so entries with an empty first field
                    // leave no gap.
                    int nLineCnt = 0;
                    for (int i = 0; i < m_graph[m_nPageNumber - 1].Esignature.Length; i++)
                    {
                        // Each entry is a comma-separated record. Fields 0, 2 and 1 are drawn left
                        // to right, the last one right-aligned, so every entry with a non-empty
                        // first field needs at least three fields.
                        string[] ar = m_graph[m_nPageNumber - 1].Esignature[i].Split(new char[] { ',' });
                        if (ar[0] != string.Empty)
                        {
                            // Rows stack upward from the first: row 0 has its text box at y 59 and
                            // its underline at y 107, row 1 at 34 and 82, and each further row
                            // sits 25 units higher. The block is anchored to the right page edge,
                            // running from 650 units in to 102 units in.
                            drTxt.DrawAlignString(e.Graphics, ar[0], nPageWidth - 650, 59 - (nLineCnt * 25), 100f, 50f, ftTimecom, Brushes.Black,
                                        clsDrawText.WidthAlign.Left, clsDrawText.HeightAlign.Bottom);
                            drTxt.DrawAlignString(e.Graphics, ar[2], nPageWidth - 610, 59 - (nLineCnt * 25), 200f, 50f, ftTimecom, Brushes.Black,
                                        clsDrawText.WidthAlign.Left, clsDrawText.HeightAlign.Bottom);
                            drTxt.DrawAlignString(e.Graphics, ar[1], nPageWidth - 230, 59 - (nLineCnt * 25), 130f, 50f, ftTimecom, Brushes.Black,
                                        clsDrawText.WidthAlign.Right, clsDrawText.HeightAlign.Bottom);
                            e.Graphics.DrawLine(pnBlack, nPageWidth - 650, 107 - (nLineCnt * 25), nPageWidth - 102, 107 - (nLineCnt * 25));
                            ++nLineCnt;
                        }
                    }
                }

                #endregion

                // With three graphs, pages 1 and 2 set HasMorePages and page 3 clears it, which
                // ends the job.
                if (m_nPageNumber < m_graph.Length)
                {
                    e.HasMorePages = true;
                }
                else
                {
                    e.HasMorePages = false;
                }

                // The 12 pt font is released before the 10 pt footer font replaces it, so the
                // finally block disposes only the font still held.
                ftTimecom.Dispose();
                ftTimecom = new Font("MS UI Gothic", 10);
                //フッタ
                drTxt.DrawAlignString(e.Graphics, m_nPageNumber.ToString(), 0, nPageHeight - 50, nPageWidth, 50f,
                    ftTimecom, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);

                // Advanced only after the footer is drawn, so the footer shows the number of the
                // page just printed.
                ++m_nPageNumber;

            }
            catch (System.Exception ex)
            {
                m_debug.DebugLog("PrintDoc_PrintPage", ex);
                // The same page-advance logic runs on failure, so one bad graph is skipped and the
                // later pages still print.
                e.HasMorePages = m_nPageNumber < m_graph.Length;
                ++m_nPageNumber;
                return;
            }
            finally
            {
                // Runs on both paths, including after the early return in the catch.
                pnBlack.Dispose();
                if (ftTimecom != null)
                {
                    ftTimecom.Dispose();
                }
            }
        }


        /// <summary>
        /// Bitmapを送信元で
        /// </summary>
        private void BmpDraw(PrintPageEventArgs e, Bitmap bmp, float x, float y, int width, int height)
        {
            //ポイント配列の設定
            PointF[] destinationPoints = new PointF[5];
            // The whole bitmap, whatever its pixel size, is scaled into width by height at (x, y).
            // x and y reach the destination rectangle through int.Parse of their text, so they
            // must be whole values: 90f gives "90", while a fractional value would throw inside
            // the caller's try and that page would be skipped.
            int nWidth;
            int nHeight;
            nWidth = width;
            nHeight = height;
            destinationPoints[0].X = x;	//左上
            destinationPoints[0].Y = y;
            destinationPoints[1].X = x + nWidth;	//右上
            destinationPoints[1].Y = y;
            destinationPoints[2].X = x + nWidth;	//右下
            destinationPoints[2].Y = y + nHeight;
            destinationPoints[3].X = x;	//左下
            destinationPoints[3].Y = y + nHeight;
            destinationPoints[4].X = x;	//終点
            destinationPoints[4].Y = y;

            //色変換テーブルの設定
            System.Drawing.Imaging.ColorMap[] ColorMaps = {
														 new System.Drawing.Imaging.ColorMap(),
														 new System.Drawing.Imaging.ColorMap(),
														 new System.Drawing.Imaging.ColorMap(),
														 new System.Drawing.Imaging.ColorMap()
													 };

            // Only exact color matches are remapped: pixels of (0,0,5) print white and pixels of
            // (255,255,254) print black. Every other color, including near matches, is drawn
            // unchanged.
            ColorMaps[0].OldColor = Color.FromArgb(0, 0, 5);
            ColorMaps[0].NewColor = Color.White;
            ColorMaps[1].OldColor = Color.Black;
            ColorMaps[1].NewColor = Color.Black;
            ColorMaps[2].OldColor = Color.Black;
            ColorMaps[2].NewColor = Color.Black;
            ColorMaps[3].OldColor = Color.FromArgb(255, 255, 254);
            ColorMaps[3].NewColor = Color.Black;

            // The remap is applied only through these attributes at draw time; the source bitmap
            // is not altered.
            System.Drawing.Imaging.ImageAttributes imgAttr = new System.Drawing.Imaging.ImageAttributes();
            imgAttr.SetRemapTable(ColorMaps);

            // Graphics を描画したい時やイベントが発生した時は
            // Graphics.DrawImage() メソッドを使用します。
            // ここでは画像全体を描画しているので、元画像の座標原点(0, 0)からサイズ(Width, Height)の範囲を、
            // 変形後の画像を描画する領域(画面上の送信先)の座標の原点(x, y)からサイズ(Width, Height)として描画しています。

            e.Graphics.DrawImage(bmp, new Rectangle(int.Parse(x.ToString()),
                int.Parse(y.ToString()), nWidth, nHeight),
                0, 0,
                bmp.Width, bmp.Height,
                GraphicsUnit.Pixel, imgAttr);
        }
    }
}
