/*
 * Prints the log values of every transmitter in a GraphData as landscape tables, one per
 * transmitter side by side across the page, each with a date column and CH1 and CH2 value columns.
 * BeginPrint resets the page counter and start row, and QueryPageSettings forces landscape. Each
 * PrintPage call draws, through PrintGraphDataList, the rows from the shared start index for all
 * transmitters, then a centered page number. PrintGraphDataList reports whether any transmitter
 * still has rows left; if so, PrintPage advances the start index by that page's row capacity and
 * requests another page. p_Graph must be set before printing starts.
 */
namespace AnalysisMD
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    public class PrintGraphData : PrintDocument
    {
        private clsDebugLog m_debug =new clsDebugLog();

        /// <summary>
        /// _arname and _ar receive each transmitter's ID and its row matrix, in the same order,
        /// every time PrintGraphDataList draws a page.
        /// </summary>
        private ArrayList _arname = new ArrayList();
        private ArrayList _ar = new ArrayList();

        /// <summary>
        /// Rows per page after the first page; the first page holds two fewer (71) because its
        /// table starts 20 units lower.
        /// </summary>
        private const int MAXPAGENUM = 73;
        /// <summary>
        /// Capacity of the page being drawn; PrintGraphDataList sets it and PrintPage then reads it
        /// to advance m_startnum, so the two must run in that order.
        /// </summary>
        private int m_maxpagenum = MAXPAGENUM;
        /// <summary>
        /// Index of the first log row to print on the current page, applied to every transmitter
        /// alike.
        /// </summary>
        private int m_startnum = 0;

        private GraphData m_graph = new GraphData();
        public GraphData p_Graph
        {
            get
            {
                return this.m_graph;
            }
            set
            {
                this.m_graph = value;
            }
        }

        /// <summary>
        /// Page number printed in the footer; it starts at 1, is reset by BeginPrint, and also
        /// decides whether PrintGraphDataList uses the first-page layout.
        /// </summary>
        private int m_nPageNumber = 1;
        public int p_nPageNumber
        {
            get
            {
                return this.m_nPageNumber;
            }
            set
            {
                this.m_nPageNumber = value;
            }
        }

        /// <summary>
        /// Wires three PrintDocument events to the handlers below, so that printing or previewing
        /// this document drives the whole layout.
        /// </summary>
        public PrintGraphData()
        {
            this.PrintPage += new PrintPageEventHandler(this.PrintDoc_PrintPage);
            this.BeginPrint += new PrintEventHandler(this.PrintDoc_BeginPrint);
            this.QueryPageSettings += new QueryPageSettingsEventHandler(this.PrintDoc_QueryPageSettings);
        }

        #region イベント


        /// <summary>
        /// 用紙設定完了イベント
        /// (2014.02.10：初版)
        /// </summary>
        private void PrintDoc_QueryPageSettings(object sender, QueryPageSettingsEventArgs e)
        {
            // Applies to every page, because QueryPageSettings is raised before each one.
            e.PageSettings.Landscape = true;
        }

        #region 印刷

        private void PrintDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            // Resetting here lets the same instance be printed or previewed again, starting from
            // page 1 and row 0.
            this.m_nPageNumber = 1;
            m_startnum = 0;
        }

        /// <summary>
        /// 印刷終了
        /// (2014.02.10：初版)
        /// </summary>
        private void PrintDoc_EndPrint(object sender, PrintEventArgs e)
        {
        }
    

        /// <summary>
        /// 印刷処理
        /// (2014.02.10：初版)
        /// </summary>
        private void PrintDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            clsDrawText dt = new clsDrawText();
            Font font1 = new Font("MS UI Gothic", 12);
            
            try
            {
                int width = e.PageBounds.Width;
                int height = e.PageBounds.Height;

                //Graph data
                bool isMore = this.PrintGraphDataList(m_startnum, e);
                // Trace with 100 rows: page 1 draws rows 0 to 70 and returns true, so m_startnum
                // becomes 71; page 2 draws rows 71 to 99 and returns false, which ends the job.
                if (isMore)
                {
                    // m_maxpagenum was set for this page during the call above (71 on page 1, 73
                    // afterwards), so the next page begins right after the last row drawn here.
                    m_startnum += m_maxpagenum;
                    e.HasMorePages = true;
                }
                else
                {
                    e.HasMorePages = false;
                }
                //footer
                font1.Dispose();
                font1 = new Font("MS UI Gothic", 10);
                // Draws the page number centered horizontally in a 50-unit box whose bottom lies
                // 37 units above the page's bottom edge.
                dt.DrawAlignString(e.Graphics, m_nPageNumber.ToString(), 0, height - 87, width, 50, font1, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);
                m_nPageNumber++;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown; if one occurs before HasMorePages is
                // set, it stays false and printing ends with this page.
                m_debug.DebugLog("PrintDoc_PrintPage", ex);
            }
            finally
            {
                font1.Dispose();
            }

        }

        #endregion

        #endregion

        /// <summary>
        /// グラフ情報の出力
        /// (2015.09.31 : 初版)
        /// </summary>
        private bool PrintGraphDataList(int _start, PrintPageEventArgs e)
        {
            // Every transmitter in the graph gets its own table, and each call redraws all of them
            // starting from row _start.
            TransmitterData[] tdata = m_graph.GetTransmitterData();
            GraphData.LogMatrix[] Mdata;

            clsCulc cls = new clsCulc();
            clsDrawText dt = new clsDrawText();
            Pen LinePen = new Pen(Brushes.Black);
            Font font1 = new Font("MS UI Gothic", 6);
            // Vertical position of the name row; on page 1 it moves down to 45 and the row
            // capacity shrinks by two.
            int startCol = 25;

            if (m_nPageNumber <= 1)
            {
                startCol += 20;
                m_maxpagenum = MAXPAGENUM - 2;
            }
            else
            {
                m_maxpagenum = MAXPAGENUM;
            }

            float startRow = startCol;    //出力列開始位置
            float endRow = startCol;    //出力列終了位置
            // Left edge of the current transmitter's table; after each transmitter it advances by
            // the table width of 186.
            float boxStart = 27;    //辺位置
            float boxEnd = 27;
            float rowEnd = 0;       //最大列位置

            // Set when any transmitter still has rows beyond this page; the outer loop still goes
            // on to draw the remaining transmitters.
            bool isEnd = false;     //次ページがある場合はTrue

            // Created only to format values through DBParametersChange, and disposed at the end.
            frmCsvExport ff = new frmCsvExport();

            int nMaxLen = 0;
            for (int i = 0; i < tdata.Length; i++)
            {
                // Reads only the first two channels; the TransmitterData constructor creates
                // exactly two.
                CHData[] ch = tdata[i].GetChs();
                GraphData.LogValue[] Logds1 = ch[0].Graph.GetLogData();
                GraphData.LogValue[] Logds2 = ch[1].Graph.GetLogData();

                //配列数を計算
                if (Logds1.Length > Logds2.Length)
                {
                    // The row count is the longer of the two channel logs, so the shorter channel
                    // leaves blank cells in its column.
                    Mdata = new GraphData.LogMatrix[Logds1.Length];
                }
                else
                {
                    Mdata = new GraphData.LogMatrix[Logds2.Length];
                }
                if (Mdata.Length > nMaxLen)
                {
                    nMaxLen = Mdata.Length;
                }

                //ヘッダ
                startRow = startCol;
                // The name row spans 164 units, starting 10 units in from the table's left edge.
                dt.DrawAlignString(e.Graphics, tdata[i].Name, (boxStart + 10), startRow, (84 + 35 + 45), 10, font1, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);
                startRow += 10;
                boxEnd = boxStart + 7;
                // Prints the ID in hexadecimal, so 255 appears as "FF".
                dt.DrawAlignString(e.Graphics, tdata[i].ID.ToString("X"), boxEnd, startRow, 70, 10, font1, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);
                boxEnd += 79;
                dt.DrawAlignString(e.Graphics, "CH1", boxEnd, startRow, 47, 10, font1, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);
                boxEnd += 47 + 4;
                dt.DrawAlignString(e.Graphics, "CH2", boxEnd, startRow, 47, 10, font1, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);
                
                //明細
                rowEnd = startRow + 10;     //ヘッダ行除く
                int rowcount = 0;
                // Starts at the shared _start index, so a transmitter whose log is shorter than
                // _start draws no rows on this page.
                for (int n = _start; n < Mdata.Length; n++)
                {
                    DateTime dtLogdate = new DateTime();
                    string sCH1LogData = string.Empty;
                    string sCH2LogData = string.Empty;
                    // The date comes from CH1 first and is then overwritten by CH2 when that
                    // channel also has row n, so rows present in both channels show CH2's time.
                    if (n < Logds1.Length)
                    {
                        dtLogdate = Logds1[n].LogDate;
                        float f = Convert.ToSingle(Logds1[n].LogData);
                        // Formatting is delegated to DBParametersChange with the row's Point; the
                        // unit is appended only when the result is numeric, so non-numeric text is
                        // printed as it is.
                        sCH1LogData = ff.DBParametersChange(f, Logds1[n].Point);

                        if (cls.IsNumeric(sCH1LogData))
                        {
                            sCH1LogData += ch[0].Unit;
                        }

                    }
                    if (n < Logds2.Length)
                    {
                        dtLogdate = Logds2[n].LogDate;
                        float f = Convert.ToSingle(Logds2[n].LogData);
                        sCH2LogData = ff.DBParametersChange(f, Logds2[n].Point);
                        
                        if (cls.IsNumeric(sCH2LogData))
                        {
                            sCH2LogData += ch[1].Unit;
                        }
                    }

                    // Only the rows drawn on this page are filled; entries before _start and after
                    // a break stay null in the stored matrix.
                    Mdata[n] = new GraphData.LogMatrix();
                    Mdata[n].LogDate = dtLogdate;
                    Mdata[n].CH1LogData = sCH1LogData;
                    Mdata[n].CH2LogData = sCH2LogData;

                    // Row 1 is the first data row, one line below the column titles at startRow,
                    // and each row is 10 units high.
                    int row = rowcount + 1;
                    boxEnd = boxStart + 3 + 6;
                    dt.DrawAlignString(e.Graphics, dtLogdate.ToString("yyyy/MM/dd HH:mm:ss"), boxEnd, startRow + 10 * row, 70, 10, font1, Brushes.Black, clsDrawText.WidthAlign.Center, clsDrawText.HeightAlign.Bottom);
                    boxEnd += 79;
                    dt.DrawAlignString(e.Graphics, sCH1LogData, boxEnd, startRow + 10 * row, 47, 10, font1, Brushes.Black, clsDrawText.WidthAlign.Right, clsDrawText.HeightAlign.Bottom);
                    boxEnd += 47 + 4;
                    dt.DrawAlignString(e.Graphics, sCH2LogData, boxEnd, startRow + 10 * row, 47, 10, font1, Brushes.Black, clsDrawText.WidthAlign.Right, clsDrawText.HeightAlign.Bottom);

                    //明細行
                    boxEnd += 47;
                    // Draws the horizontal rule along the top of this data row, across the whole
                    // table width.
                    e.Graphics.DrawLine(LinePen, boxStart, startRow + 10 * row, boxEnd, startRow + 10 * row);

                    rowEnd += 10;
                    rowcount++;

                    // Stops once capacity is reached, but only if another row exists: with exactly
                    // 71 rows, page 1 finishes its loop normally and no extra page is requested.
                    if (rowcount >= m_maxpagenum && n + 1 < Mdata.Length)
                    {
                        isEnd = true;
                        break;
                    }
                }

                //線の書き込み
                startRow = startCol;
                // Draws the table frame: the name row gets a top line and two short sides, then
                // the column area gets four vertical lines at offsets 0, 84, 135 and 186 from the
                // left edge, plus lines under the titles and at rowEnd.
                endRow = boxStart + 84 + 51 + 51;
                e.Graphics.DrawLine(LinePen, boxStart, startRow, endRow, startRow);
                e.Graphics.DrawLine(LinePen, boxStart, startRow, boxStart, startRow + 10);
                e.Graphics.DrawLine(LinePen, endRow, startRow, endRow, startRow + 10);

                startRow += 10;
                boxEnd = boxStart;
                e.Graphics.DrawLine(LinePen, boxEnd, startRow, boxEnd, rowEnd);
                boxEnd += 84;
                e.Graphics.DrawLine(LinePen, boxEnd, startRow, boxEnd, rowEnd);
                boxEnd += 47 + 4;
                e.Graphics.DrawLine(LinePen, boxEnd, startRow, boxEnd, rowEnd);
                boxEnd += 47 + 4;
                e.Graphics.DrawLine(LinePen, boxEnd, startRow, boxEnd, rowEnd);

                e.Graphics.DrawLine(LinePen, boxStart, startRow, boxEnd, startRow);
                e.Graphics.DrawLine(LinePen, boxStart, rowEnd, boxEnd, rowEnd);

                // The next table starts at this table's right edge and shares its border line.
                boxStart = boxEnd;

                _arname.Add(tdata[i].ID);
                _ar.Add(Mdata);
            }
            LinePen.Dispose();
            font1.Dispose();
            ff.Dispose();
            // True tells PrintPage to request another page.
            return isEnd;

        }

    }
}
