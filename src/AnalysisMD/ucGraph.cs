/*
 * Reads logged channel readings for a set of transmitters and draws them as a trend graph with a
 * left (axis 1) and right (axis 2) value scale, with a per-channel summary grid below it.
 * GraphPrint calls GraphView, which runs GraphDisplay on a background thread and pumps UI messages
 * until that thread ends, so callers continue only after the load is finished. GraphDisplay reads
 * rows through LogDataRead, or takes the caller's transmitter data as given. It then builds the
 * grid columns and calls GraphDataSet, which reduces every channel to a few points per time slice
 * in m_graphs; LineGraph paints from m_graphs. Drag-zoom, scrolling, back and reset all change
 * m_graphExpansion, m_graph and m_transmitter, and they share the three parallel history lists in
 * m_argraphListex, which are pushed before each change and popped by the back command. Work done
 * from the background thread reaches controls through BeginInvoke. InitData must run before the
 * first load.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Threading;
using System.Windows.Forms;

namespace AnalysisMD
{
    public partial class ucGraph : UserControl
    {
        /// <summary>
        /// Time window currently drawn, set by GraphDataInit with seconds cut off. Every plotted x
        /// position is a count of seconds since m_dtstart.
        /// </summary>
        private DateTime m_dtstart = DateTime.MinValue;
        private DateTime m_dtend = DateTime.MinValue;
        private DateTime m_dtstartinit = DateTime.MinValue;
        private DateTime m_dtendinit = DateTime.MinValue;
        /// <summary>
        /// Width of the x range in seconds (m_dtend minus m_dtstart). LineGraph raises it to 1 when
        /// it is zero, so the scale it passes to clsGraphic never spans zero.
        /// </summary>
        private int m_xmax = 0;
        /// <summary>
        /// Value ranges of axis 1 (left) and axis 2 (right), copied from the GraphData Min/Max
        /// values by GraphDataInit. When an axis has equal min and max, LineGraph draws no labels
        /// for it.
        /// </summary>
        private float m_ymin1 = 0;
        private float m_ymax1 = 0;
        private float m_ymin2 = 0;
        private float m_ymax2 = 0;
        /// <summary>
        /// Pixel margins of the plot area inside picTrendGraph. The mouse handlers use them to keep
        /// a zoom selection inside the plot, for example x from 55 to 920 on the 975-pixel-wide
        /// picture box.
        /// </summary>
        private const int GRAPHOFFSET = 5;
        private const int GRAPHTOP = 0;
        private const int GRAPHBOTTOM = 45;
        private const int GRAPHLEFT = 50;
        private const int GRAPHRIGHT = 50;
        private const int MAXTRANSMITTERNUM = 10;
        /// <summary>
        /// Cap on log entries per channel in LogDataRead. When it is reached, reading stops for
        /// that transmitter and the overflow flag is reported through IsOverFlow.
        /// </summary>
        private const int MAXDATANUM = 45000;
        /// <summary>
        /// Defaults for the number of x divisions and horizontal grid lines. GraphDataInit lowers
        /// the x count for windows under ten minutes, and YLineJudge can lower the y count.
        /// </summary>
        private const int MAXXLINENUM = 10;
        private const int MAXYLINENUM = 5;
        /// <summary>
        /// Per-transmitter channel data behind the current drawing, replaced by GraphDataSet with
        /// copies that hold only the in-window entries and their statistics. m_transmitterCopy is
        /// the array captured after the first load, which the reset command restores.
        /// </summary>
        private TransmitterData[] m_transmitter = null;
        private TransmitterData[] m_transmitterCopy = null;
        /// <summary>
        /// One plotted point. The value is kept as the text of LogData, and LineGraph compares that
        /// text against the special codes to decide whether to plot the point.
        /// </summary>
        private struct DrawGraphData
        {
            public DateTime date;
            public string value;
        }
        /// <summary>
        /// Points to draw, indexed [transmitter][channel][point] in the same order as
        /// m_transmitter. GraphDataSet replaces the whole array in one assignment.
        /// </summary>
        private DrawGraphData[][][] m_graphs = new DrawGraphData[0][][];
        /// <summary>
        /// One flag per grid column (one per channel, counted across all transmitters), taken from
        /// the checkbox row. LineGraph skips a channel whose flag is false.
        /// </summary>
        private bool[] m_displayEnable = new bool[0];
        private LogDataDb m_log = new LogDataDb();
        private bool[] m_isCheck = new bool[0];
        /// <summary>
        /// Codes passed to GraphStatus to choose the status label text and colour.
        /// </summary>
        private const int DATAREAD = 3;
        private const int GRAPH = 4;
        private const int CANCEL = 5;
        private const int COMPLETE = 6;
        /// <summary>
        /// True once GraphDataSet has published m_graphs. While it is false, LineGraph draws only
        /// the frame and grid, XScaleText draws no dates, and MouseDown ignores clicks.
        /// </summary>
        private bool m_isDrawGraph = false;
        private bool m_drawend = false;
        private string m_ReciverName = string.Empty;
        /// <summary>
        /// Busy flags. A zoom, back or reset sets m_isGraphExpansion, a drag sets m_isMouseDown,
        /// and a scroll sets m_isleftright. MouseDown refuses to start a new selection while any of
        /// them is set.
        /// </summary>
        private bool m_isGraphExpansion = false;
        private bool m_isMouseDown = false;
        private bool m_isleftright = false;
        /// <summary>
        /// Drag anchor and current drag point in picTrendGraph pixel coordinates. MouseMove clamps
        /// the current point to the plot area.
        /// </summary>
        private PointF m_OldPoint = new PointF();
        private PointF m_NewPoint = new PointF();
        /// <summary>
        /// Three parallel history stacks: [0] holds the GraphData state before a change, [1] a
        /// clone of the m_transmitter array, and [2] true for a zoom or false for a scroll. They
        /// are always pushed and popped together, so their indexes stay aligned.
        /// </summary>
        private ArrayList[] m_argraphListex = new ArrayList[3];
        /// <summary>
        /// Settings of the current zoomed view (dates and value ranges). Scrolling shifts from its
        /// dates, and GraphDisplay resets it to a clone of the loaded graph after each load.
        /// </summary>
        private GraphData m_graphExpansion = new GraphData();
        private ArrayList m_argraphList = new ArrayList();
        /// <summary>
        /// Horizontal grid line count saved just before a zoom. Back restores it, but only one
        /// level is kept, whatever the history depth.
        /// </summary>
        private int m_beforeylinenum = 5;
        private clsDebugLog m_debug = new clsDebugLog();
        /// <summary>
        /// NORMAL and REALTIME make GraphDisplay read rows from the log store. The other modes use
        /// the transmitter data in GraphTransmitter as it is.
        /// </summary>
        public enum ViewMode
        {
            NORMAL = 0,
            ESIGNATURE = 1,
            ESIGNATUREBACKUP = 2,
            REALTIME = 3
        }
        public delegate void GraphAfterEventHandler(object sender, EventArgs e);
        public delegate void GraphBeforeEventHandler(object sender, EventArgs e);
        public delegate void GraphLineColorChangeEventHandler(int columnindex, Color colors);
        private ViewMode m_isViewMode = ViewMode.NORMAL;
        /// <summary>
        /// Transmitters to load, set by the caller through GraphTransmitter before GraphPrint. Both
        /// scroll methods move their start dates before reloading.
        /// </summary>
        private TransmitterData[] m_graphtransmitter = null;
        private Message m_msg = new Message();
        /// <summary>
        /// Result of the last load. It is false when reading failed or no transmitter matched
        /// either axis unit.
        /// </summary>
        private bool m_isData = false;
        private bool m_isoverflow = false;
        /// <summary>
        /// Instance name passed unchanged to LogDataTableAll on the menu form.
        /// </summary>
        private string m_InstanceName = ".\\MD8ETH";
        private ProgressBar m_progGraph = new ProgressBar();
        private ExLabel m_lblStatus = new ExLabel();
        private string m_strerror = string.Empty;
        private frmMenu m_MenuForm;
        /// <summary>
        /// Number of x divisions. GraphDataInit sets it so that the window length in minutes
        /// divides evenly by it, and the scroll step is one division.
        /// </summary>
        private int m_xlinenum = MAXXLINENUM;
        private int m_ylinenum = MAXYLINENUM;
        /// <summary>
        /// m_graph holds the settings and reduced data of the shown graph. m_graphBackUp is the
        /// clone taken after the first load, and back and reset return to it.
        /// </summary>
        private GraphData m_graph = new GraphData();
        private GraphData m_graphBackUp = new GraphData();
        private frmEsignature m_EsignatureForm = new frmEsignature();
        private frmGraphPreview m_frmpreview = new frmGraphPreview();

        private PCData m_pc = new PCData();
        private Security m_Security = new Security();
        private Form m_OwnerForm = new Form();

        public event GraphBeforeEventHandler GraphBeforeEvent;
        public event GraphAfterEventHandler GraphAfterEvent;
        public event GraphLineColorChangeEventHandler GraphLineColorChangeEvent;

        public string InstanceName
        {
            get { return m_InstanceName; }
            set { m_InstanceName = value; }
        }

        [Browsable(false)]
        public ProgressBar ProgGraph
        {
            get { return m_progGraph; }
            set { m_progGraph = value; }
        }

        [Browsable(false)]
        public ExLabel lblStatus
        {
            get { return m_lblStatus; }
            set { m_lblStatus = value; }
        }

        [Browsable(false)]
        public ViewMode p_IsViewMode
        {
            get { return m_isViewMode; }
            set { m_isViewMode = value; }
        }

        [Browsable(false)]
        public GraphData p_Graph
        {
            get { return m_graph; }
        }

        [Browsable(false)]
        public GraphData p_GraphBack
        {
            get { return m_graphBackUp; }
        }

        /// <summary>
        /// Transmitters to load. This must be set before GraphPrint, because LogDataRead and both
        /// scroll methods read it without a null check.
        /// </summary>
        [Browsable(false)]
        public TransmitterData[] GraphTransmitter
        {
            get { return m_graphtransmitter; }
            set { m_graphtransmitter = value; }
        }

        [Browsable(false)]
        public bool IsData
        {
            get { return m_isData; }
            set { m_isData = value; }
        }

        [Browsable(false)]
        public string strError
        {
            get { return m_strerror; }
            set { m_strerror = value; }
        }

        [Browsable(false)]
        public bool IsOverFlow
        {
            get { return m_isoverflow; }
            set { m_isoverflow = value; }
        }

        [Browsable(false)]
        public frmEsignature EsignatureForm
        {
			get { return m_EsignatureForm; }
			set { m_EsignatureForm = value; }
        }

        [Browsable(false)]
        public frmGraphPreview PreviewForm
        {
			get { return m_frmpreview; }
			set { m_frmpreview = value; }
        }

        /// <summary>
        /// Outer panel that holds both the graph and the grid, exposed so that callers can render
        /// the whole view.
        /// </summary>
        [Browsable(false)]
        public Panel GraphPanel
        {
            get { return pnPrint; }
        }

        public ucGraph()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ucGraphの初期データを設定する
        /// </summary>
        /// <param name="pc">PCData</param>
        /// <param name="security">Security</param>
        /// <param name="menuForm">frmMenu</param>
        /// <param name="frmowner">Form</param>
        public void InitData(PCData pc, Security security, frmMenu menuForm ,Form frmowner)
        {
            // These references are stored for later loads. LogDataRead takes its rows from
            // m_MenuForm.LogDataTableAll and its transmitter names and decimal places from
            // m_pc.TbTrn, so InitData must be called before any load in NORMAL or REALTIME mode.
            m_pc = pc;
            m_Security = security;
            m_MenuForm = menuForm;
            m_OwnerForm = frmowner;
            
        }

        /// <summary>
        /// グラフを表示する
        /// </summary>
        /// <param name="graph"></param>
        public void GraphPrint(GraphData graph)
        {
            //履歴を格納するリストの初期化
            m_argraphListex[0] = new ArrayList();
            m_argraphListex[1] = new ArrayList();
            m_argraphListex[2] = new ArrayList();
            
            // m_graph is the same object the load fills in. GraphView returns only after the
            // background load ends, so the snapshot below sees the finished state.
            m_graph = graph;
            GraphView(m_pc);

            // The snapshot is taken only when a load has produced transmitter data. Reset and an
            // emptied back history restore m_graphBackUp and m_transmitterCopy from here.
            if (m_transmitter != null)
            {
                //グラフの初期値を保持
                m_dtstartinit = m_dtstart;
                m_dtendinit = m_dtend;
                m_graphBackUp = m_graph.Clone();
                m_transmitterCopy = (TransmitterData[])m_transmitter.Clone();
            }

        }
        #region picTrendGraph
        /// <summary>
        /// Starts a zoom selection. A press is ignored during another drag, zoom, undo or scroll,
        /// before a graph is drawn, or while only one grid line is in use. Only the left button
        /// inside the plot area starts a selection. Both points begin at the press position, so a
        /// release without movement is discarded in MouseUp.
        /// </summary>
        private void picTrendGraph_MouseDown(object sender, MouseEventArgs e)
        {
            //トレンドグラフの座標指定が行われていないならば
            if (m_isMouseDown || m_ylinenum <= 1 || !m_isDrawGraph || m_isGraphExpansion || m_isleftright)
            {
                return;
            }

            //周辺をクリックした時にはキャンセル
            if (e.Button  != MouseButtons.Left)
            {
                return;
            }

            //周辺をクリックした時にはキャンセル
            if (e.X < GRAPHOFFSET + GRAPHLEFT || e.X > picTrendGraph.Width - GRAPHRIGHT - GRAPHOFFSET)
            {
                return;
            }
            if (e.Y < GRAPHOFFSET || e.Y > picTrendGraph.Height - GRAPHOFFSET)
            {
                return;
            }

            // Focus is moved to the picture box when a selection starts.
            picTrendGraph.Focus();

            m_OldPoint.X = e.X;
            m_OldPoint.Y = e.Y;

            m_NewPoint.X = e.X;
            m_NewPoint.Y = e.Y;

            m_isMouseDown = true;

        }

        /// <summary>
        /// Follows the drag. The current point is clamped to the plot area so that the selection
        /// never leaves it; for example, on a 975-pixel-wide box x stays between 55 and 920.
        /// Refresh makes the Paint handler redraw the graph with the rubber-band rectangle.
        /// </summary>
        private void picTrendGraph_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_isMouseDown)
            {
                m_NewPoint.X = e.X;
                m_NewPoint.Y = e.Y;
                
                if (m_NewPoint.X < GRAPHOFFSET + GRAPHLEFT)
                {
                    m_NewPoint.X = GRAPHOFFSET + GRAPHLEFT;
                }

                if (m_NewPoint.X > picTrendGraph.Width - GRAPHRIGHT - GRAPHOFFSET)
                {
                    m_NewPoint.X = picTrendGraph.Width - GRAPHRIGHT - GRAPHOFFSET;
                }

                if (m_NewPoint.Y < GRAPHOFFSET)
                {
                    m_NewPoint.Y = GRAPHOFFSET;
                }

                if (m_NewPoint.Y > picTrendGraph.Height - GRAPHOFFSET)
                {
                    m_NewPoint.Y = picTrendGraph.Height - GRAPHOFFSET;
                }

                picTrendGraph.Refresh();              
            }

        }

        /// <summary>
        /// Ends a selection and zooms to it. A release with no active drag, with either x left of
        /// the axis margin, or with the point unmoved only clears the drag flag.
        /// </summary>
        private void picTrendGraph_MouseUp(object sender, MouseEventArgs e)
        {
            if (!m_isMouseDown || (m_OldPoint.X < GRAPHLEFT || m_NewPoint.X < GRAPHLEFT) || m_OldPoint == m_NewPoint)
            {
                m_isMouseDown = false;
                return;
            }
            m_isMouseDown = false;



            // Saves the grid line count before YLineJudge changes it, so the back command can
            // restore it.
            m_beforeylinenum = m_ylinenum;

            // The menu items stay disabled while the view is rebuilt, so the history cannot be
            // popped halfway through a change.
            前に戻るToolStripMenuItem.Enabled = false;
            元に戻すToolStripMenuItem.Enabled = false;

            // History is pushed before GraphExpansion replaces m_graphExpansion and m_transmitter.
            // The true flag marks a zoom, so a later scroll pushes m_graphExpansion rather than
            // m_graph.
            m_argraphListex[0].Add(m_graphExpansion.Clone());
            m_argraphListex[1].Add(m_transmitter.Clone());
            m_argraphListex[2].Add(true);

            if (GraphBeforeEvent != null)
            {
                GraphBeforeEvent(sender, e);
            }

            // While this flag is set, MouseDown rejects new selections.
            m_isGraphExpansion = true;
            //linegraph描画
            GraphExpansion(m_OldPoint, m_NewPoint);
            // GraphExpansion has already rebuilt m_transmitter through GraphDataSet.
            // CalcDataDisplay writes the new per-channel statistics into the grid, and
            // SetTransmitterData gives m_graph the reduced data.
            CalcDataDisplay();
            m_graph.SetTransmitterData(m_transmitter);

            picTrendGraph.Refresh();
            pnGraph.Refresh();

            前に戻るToolStripMenuItem.Enabled = true;
            元に戻すToolStripMenuItem.Enabled = true;

            if (GraphAfterEvent != null)
            {
                GraphAfterEvent(sender, e);
            }

            m_isGraphExpansion = false;
            // The status is posted as complete whether or not GraphExpansion changed the view.
            GraphStatus(COMPLETE);
            
        }

        /// <summary>
        /// 前に戻るメニュー選タイムイベント
        /// </summary>
        private void 前に戻るToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Steps back one zoom or scroll. With an empty history nothing happens.
            if (m_argraphListex[0].Count <= 0)
            {
                return;
            }


            m_ylinenum = m_beforeylinenum;

            // The top history entry is restored. The stored transmitter array is put back before
            // GraphDataSet runs, because GraphDataSet works from m_transmitter's log entries, and
            // after a zoom those entries cover only the zoomed window.
            GraphData graph = (GraphData)m_argraphListex[0][m_argraphListex[0].Count - 1];
            m_graphExpansion = graph.Clone();
            m_transmitter = (TransmitterData[])m_argraphListex[1][m_argraphListex[1].Count - 1];

            前に戻るToolStripMenuItem.Enabled = false;
            元に戻すToolStripMenuItem.Enabled = false;

            if (GraphBeforeEvent != null)
            {
                GraphBeforeEvent(sender, e);
            }

            m_isGraphExpansion = true;
            // Rebuilds the points and statistics for the restored dates and ranges.
            GraphDataSet(graph);
            CalcDataDisplay();
            m_graph.SetTransmitterData(m_transmitter);

            // All three stacks are popped together to keep their indexes aligned.
            m_argraphListex[0].RemoveAt(m_argraphListex[0].Count - 1);
            m_argraphListex[1].RemoveAt(m_argraphListex[1].Count - 1);
            m_argraphListex[2].RemoveAt(m_argraphListex[2].Count - 1);

            // When the last entry is used up, the settings go back to the first-load snapshot and
            // the default grid line count, and both menu items are disabled.
            if (m_argraphListex[0].Count <= 0)
            {
                m_graph = m_graphBackUp.Clone();
                m_graphExpansion = m_graphBackUp.Clone();
                m_ylinenum = MAXYLINENUM;

                前に戻るToolStripMenuItem.Enabled = false;
                元に戻すToolStripMenuItem.Enabled = false;
            }
            else
            {
                前に戻るToolStripMenuItem.Enabled = true;
                元に戻すToolStripMenuItem.Enabled = true;
            }

            picTrendGraph.Refresh();
            pnGraph.Refresh();

            if (GraphAfterEvent != null)
            {
                GraphAfterEvent(sender, e);
            }

            m_isGraphExpansion = false;
            GraphStatus(COMPLETE);

        }

        /// <summary>
        /// グラフを初期表示に戻す
        /// </summary>
        private void 元に戻すToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Resets to the view after the first load. All history is cleared, the transmitter
            // copy from GraphPrint is restored, and the data is rebuilt from m_graphBackUp.
            前に戻るToolStripMenuItem.Enabled = false;
            元に戻すToolStripMenuItem.Enabled = false;

            if (GraphBeforeEvent != null)
            {
                GraphBeforeEvent(sender, e);
            }
            m_isGraphExpansion = true;

            // Both the current and the saved grid line counts go back to the default of five.
            m_ylinenum = MAXYLINENUM;
            m_beforeylinenum = MAXYLINENUM;
            m_argraphList.Clear();

            m_argraphListex[0].Clear();
            m_argraphListex[1].Clear();
            m_argraphListex[2].Clear();

            m_graphExpansion = m_graphBackUp.Clone();
            m_graph = m_graphBackUp.Clone();
            m_transmitter = (TransmitterData[])m_transmitterCopy.Clone();

            GraphDataSet(m_graphBackUp);
            CalcDataDisplay();
            m_graph.SetTransmitterData(m_transmitter);

            picTrendGraph.Refresh();
            pnGraph.Refresh();

            if (GraphAfterEvent != null)
            {
                GraphAfterEvent(sender, e);
            }

            m_isGraphExpansion = false;
            GraphStatus(COMPLETE);
        }

        /// <summary>
        /// Wraps RightScroll in the before and after events, so the host can react around the
        /// reload.
        /// </summary>
        private void 右にスクロールToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GraphBeforeEvent != null)
            {
                GraphBeforeEvent(sender, e);
            }
            RightScroll();

            if (GraphAfterEvent != null)
            {
                GraphAfterEvent(sender, e);
            }
        }

        private void 左にスクロールToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (GraphBeforeEvent != null)
            {
                GraphBeforeEvent(sender, e);
            }
            LeftScroll();

            if (GraphAfterEvent != null)
            {
                GraphAfterEvent(sender, e);
            }
        }

        /// <summary>
        /// Commits a checkbox edit as soon as it is made. Without this commit, CellValueChanged
        /// would fire only after the cell lost focus, and the graph would not update on the click.
        /// </summary>
        private void dgvgraph_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvgraph.CurrentCellAddress.X >= 0 && dgvgraph.IsCurrentCellDirty)
            {
                dgvgraph.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Row 0 holds the display checkboxes. The column index is the channel's position in
        /// m_displayEnable, so toggling a box shows or hides that channel's line on the next paint.
        /// </summary>
        private void dgvgraph_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != -1 && e.RowIndex == 0)
            {
                m_displayEnable[e.ColumnIndex] = (bool)dgvgraph[e.ColumnIndex, e.RowIndex].Value;
                picTrendGraph.Refresh();
            }
        }

        private void dgvgraph_CellClick(object sender, DataGridViewCellEventArgs e)
        {


        }

        /// <summary>
        /// Paints the two-line column headers ("name", then "CHn"). A column whose second header
        /// line is CH1 paints a box covering its own width, plus the next column's width when that
        /// column is visible. It writes the transmitter name on top and each channel label at the
        /// bottom in that column's colour. Every other header, and the last column, is marked
        /// handled without drawing, so the wider CH1 box shows in its place.
        /// </summary>
        private void dgvgraph_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            //columnHeaderについて
            if (e.RowIndex > -1)
            {
                return;
            }
            string[] headerText = new string[0];
            string[] headerText1 = new string[0];
            bool nextHeader = false; ;
            Color HeaderColor = new Color();
            Color NextHeaderColor = new Color();
            Rectangle r1 = e.CellBounds;
            Rectangle r2 = new Rectangle();
            DataGridView senderView = (DataGridView)sender;
            if (e.ColumnIndex >= 0)
            {
                // The last column has no next column to read, so its header is marked handled and
                // left undrawn.
                if (e.ColumnIndex + 1 >= senderView.Columns.Count)
                {
                    e.Handled = true;
                    return;
                }
                //一列目
                headerText = senderView.Columns[e.ColumnIndex].HeaderText.Split('\n');
                headerText1 = senderView.Columns[e.ColumnIndex + 1].HeaderText.Split('\n');
                HeaderColor = e.CellStyle.ForeColor;
                NextHeaderColor = senderView.Columns[e.ColumnIndex + 1].HeaderCell.Style.ForeColor;
                // The header text is split at '\n', so headerText[1] is the channel label "CHn".
                // Only CH1 columns draw, and for them nextHeader records whether a visible CH2
                // column shares the box.
                if (headerText[1] == "CH1")
                {
                    if (senderView.Columns[e.ColumnIndex + 1].Visible)
                    {
                        nextHeader = true;
                    }
                    else
                    {
                        nextHeader = false;
                    }
                }
                else
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                return;
            }

            // Screen rectangle of the next column's header, used to widen the box and to position
            // the CH2 label.
            r2 = dgvgraph.GetCellDisplayRectangle(e.ColumnIndex + 1, -1, false);
            //二列目を表示する場合
            if (nextHeader)
            {
                r1.Width += r2.Width;
            }
            // The box is moved one pixel left and made one pixel shorter before it is filled and
            // outlined.
            Rectangle tr1 = r1;
            tr1.X -= 1;
            tr1.Height -= 1;
            //セルの背景を描画する

            using (SolidBrush b = new SolidBrush(senderView.ColumnHeadersDefaultCellStyle.BackColor))
            {
                e.Graphics.FillRectangle(
                        b, tr1);
                using (Pen p = new Pen(senderView.GridColor, 0.1f))
                {
                    e.Graphics.DrawRectangle(p, tr1);
                }
            }

            //セルの内容を描画する
            //四角の上面にtextを配置
            Font f = e.CellStyle.Font;
            tr1 = r1;
            tr1.Y += 2;
            tr1.Height -= 2;
            TextRenderer.DrawText(e.Graphics, headerText[0] + "\n", f, tr1, Color.Black, TextFormatFlags.HorizontalCenter);
            tr1 = r1;
            tr1.Height -= 4;

            if (nextHeader)
            {
                // The rectangle is narrowed back to one column to centre the CH1 label, then
                // shifted by the next column's width to centre the CH2 label under its own column.
                tr1.Width -= r2.Width;

                ///四角の下面にtext１を配置
                TextRenderer.DrawText(e.Graphics, headerText[1], f, tr1, HeaderColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.Bottom);
                /// 四角の下面にtext２を配置
                tr1.X += r2.Width;
                TextRenderer.DrawText(e.Graphics, headerText1[1], f, tr1, NextHeaderColor, TextFormatFlags.HorizontalCenter  | TextFormatFlags.Bottom);


            }
            else
            {
                /// 四角の下面にtextを配置
                TextRenderer.DrawText(e.Graphics, headerText[1], f, tr1, HeaderColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.Bottom);

            }

            e.Handled = true;

        }

        private void DrawGridViewHeader(DataGridViewCellPaintingEventArgs e)
        {

        }

        private void dgvgraph_Paint(object sender, PaintEventArgs e)
        {
        }
        /// <summary>
        /// Draws the graph and then, during a drag, the selection rectangle. The corners are
        /// ordered first so that dragging left or upward still gives a positive width and height.
        /// </summary>
        private void picTrendGraph_Paint(object sender, PaintEventArgs e)
        {
            LineGraph(e.Graphics);
            if (m_isMouseDown)
            {
                float x1 = 0;
                float x2 = 0;
                float y1 = 0;
                float y2 = 0;

                if (m_NewPoint.X >= m_OldPoint.X)
                {
                    x1 = m_OldPoint.X;
                    x2 = m_NewPoint.X;
                }
                else
                {
                    x1 = m_NewPoint.X;
                    x2 = m_OldPoint.X;
                }

                if (m_NewPoint.Y >= m_OldPoint.Y)
                {
                    y1 = m_OldPoint.Y;
                    y2 = m_NewPoint.Y;
                }
                else
                {
                    y1 = m_NewPoint.Y;
                    y2 = m_OldPoint.Y;
                }

                float width = x2 - x1;
                float height = y2 - y1;

                if (width < 0 && height < 0)
                {
                    width = 0;
                    height = 0;
                }
                // Resets the transform so the rectangle uses the same pixel coordinates as the
                // stored mouse points.
                e.Graphics.ResetTransform();
                e.Graphics.DrawRectangle(Pens.Blue, x1, y1, width, height);
            }
        }

        /// <summary>
        /// Draws the border of the panel around the picture box and the date labels under the plot.
        /// </summary>
        private void pnGraph_Paint(object sender, PaintEventArgs e)
        {
            Pen p = new Pen(Color.Black, 0.1f);
            e.Graphics.DrawRectangle(p, 0, 0, pnGraph.Width - 3, pnGraph.Height - 3);
            XScaleText(e.Graphics);

        }

        #endregion

        /// <summary>
        /// グラフを表示する
        /// </summary>
        public void GraphView(PCData pc)
        {
            // Input is disabled while the load runs. GraphDisplay runs on a background thread, and
            // this loop pumps messages with DoEvents until the thread ends. That keeps the
            // BeginInvoke updates flowing, but the caller does not continue until the load is
            // done. Other UI events can run during the wait, and the busy flags guard against new
            // zooms and scrolls.
            picTrendGraph.Enabled = false;
            dgvgraph.Enabled = false;
            object[] param = new object[4];
            
            param[0] = pc;


            Thread thread = new Thread(new ParameterizedThreadStart(GraphDisplay));
            thread.IsBackground = true;
            thread.Start(param);
            while (thread.IsAlive)
            {
                Thread.Sleep(1);
                Application.DoEvents();
            }

        }

        /// <summary>
        /// Body of the background load. It reads or accepts the data, fills the grid, reduces the
        /// points, chooses the grid line count and posts progress and status. An exception is
        /// logged, kept as the error text when none is set, and cancels the load.
        /// </summary>
        private void GraphDisplay(object obj)
        {
            object[] param = (object[])obj;
            PCData pc = (PCData)param[0];

            // graph refers to m_graph itself, so LogDataRead writes the transmitter data and
            // automatic ranges straight into the displayed settings.
            GraphData graph = m_graph;
            DrawGraphData[][][] argraphs = (DrawGraphData[][][])m_graphs.Clone();
            m_graphs = new DrawGraphData[0][][];
            // The error text is cleared first, so callers such as the scroll methods see only
            // errors from this load.
            m_strerror = string.Empty;

            GraphStatus(DATAREAD);

            try
            {
                //プログレスバーを初期化
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    m_progGraph.Minimum = 0;
                    m_progGraph.Maximum = 3;
                    m_progGraph.Value = 0;
                }));

                // NORMAL and REALTIME read rows for the date range. The other modes attach the
                // caller's transmitter data as given and treat it as present.
                if (m_isViewMode == ViewMode.NORMAL || m_isViewMode == ViewMode.REALTIME)
                {
                    m_isData = LogDataRead(pc, graph.StartDate, graph.EndDate, m_graphtransmitter, graph, ref m_isoverflow, ref m_strerror);
                }
                else
                {
                    graph.SetTransmitterData(m_graphtransmitter);
                    m_isData = true;
                }

                this.BeginInvoke((MethodInvoker)(() =>
                {
                    m_progGraph.Value = 2;
                }));

                if (m_isData)
                {
                    GraphDataGridViewSet(graph);
                    this.BeginInvoke((MethodInvoker)(() =>
                    {
                        m_progGraph.Value = 3;
                    }));

                    Application.DoEvents();
                    System.Threading.Thread.Sleep(700);
                }
                else
                {
                    //表示しているグラフをクリアしてボタンを非表示
                    this.BeginInvoke((MethodInvoker)(() =>
                    {
                        dgvgraph.Columns.Clear();
                        dgvgraph.Rows.Clear();
                        GraphStatus(COMPLETE);
                        picTrendGraph.Enabled = true;
                        dgvgraph.Enabled = true;

                        m_progGraph.Value = m_progGraph.Maximum;
                        m_isDrawGraph = false;
                        lblUnit1.Text = "単位";
                        lblUnit2.Text = "単位";

                        pnGraph.Refresh();
                    }));

                    return;
                }

                // The transmitter data built by LogDataRead becomes the source that GraphDataSet
                // reduces.
                m_transmitter = graph.GetTransmitterData();

                this.BeginInvoke((MethodInvoker)(() =>
                {
                    //単位Labelを更新
                    if(graph.Measurement1 != "設定無し")
                    {
                        lblUnit1.Text = "[" + graph.Measurement1 + "]";
                    }
                    else 
                    {
                        lblUnit1.Text = string.Empty;
                    }

                    if (graph.Measurement2 != "設定無し")
                    {
                        lblUnit2.Text = "[" + graph.Measurement2 + "]";         
                    }
                    else
                    {
                        lblUnit2.Text = string.Empty;
                    }
                })); 

                // The grid line count and ranges are reset before GraphDataSet, whose
                // GraphDataInit loads the ranges again from the graph.
                m_ylinenum = MAXYLINENUM;

                m_ymax1 = 0;
                m_ymax2 = 0;
                m_ymin1 = 0;
                m_ymin2 = 0;
                // The zoom state starts as a copy of the loaded graph, so the first zoom or scroll
                // works from the full loaded window.
                m_graphExpansion = graph.Clone();
                GraphDataSet(graph);
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    CalcDataDisplay();
                }));

                //スケールのチェック
                float max1 = m_ymax1, max2 = m_ymax2;
                float min1 = m_ymin1, min2 = m_ymin2;
                short decpoint1 = (short)m_graph.Point1, decpoint2 = (short)m_graph.Point2;

                // The grid line count is chosen from axis 1 when its range is non-empty, and
                // otherwise from axis 2.
                if (max1 != min1)
                {
                    YLineJudge(max1, min1, decpoint1);
                }
                else
                {
                    YLineJudge(max2, min2, decpoint2);

                }

                Application.DoEvents();
                System.Threading.Thread.Sleep(700);

                GraphStatus(COMPLETE);

                this.BeginInvoke((MethodInvoker)(() =>
                {
                    picTrendGraph.Enabled = true;
                    dgvgraph.Enabled = true;
                    pnGraph.Refresh();
                }));

            }
            catch (Exception e)
            {
                m_debug.DebugLog(e);
                m_isData = false;
                if (m_strerror == string.Empty)
                {
                    m_strerror = e.Message;
                }
                GraphStatus(CANCEL);
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    picTrendGraph.Enabled = true;
                    dgvgraph.Enabled = true;
                }));
            }
        }

        /// <summary>
        /// Changes one line colour and, when that column exists, its header colour. Lines and
        /// columns share the same colour index while there are at most twenty channels.
        /// </summary>
        public void LineColorChange(int columnIndex, Color color)
        {
            m_graph.GraphColor[columnIndex] = color;

            if (dgvgraph.Columns.Count > columnIndex)
            {
                dgvgraph.Columns[columnIndex].HeaderCell.Style.ForeColor = color;
            }
        }
        /// <summary>
        /// グラフ表示用のデータグリッドを作成
        /// </summary>
        /// <param name="graph">GraphData</param>
        private void GraphDataGridViewSet(GraphData graph)
        {
            // Rebuilds the summary grid. All control work is posted to the UI thread with
            // BeginInvoke, so this method returns before the grid exists. It adds one column per
            // channel of every transmitter, then nine rows filled from parallel lists that hold
            // one entry per column.
            TransmitterData[] transmitter = graph.GetTransmitterData();

            this.BeginInvoke((MethodInvoker)(() =>
            {
                dgvgraph.Columns.Clear();
                dgvgraph.Rows.Clear();
                dgvgraph.AutoGenerateColumns = false;

                ArrayList enabled = new ArrayList();
                ArrayList unit = new ArrayList();
                ArrayList datanum = new ArrayList();
                ArrayList lognum = new ArrayList();
                ArrayList span = new ArrayList();
                ArrayList maximum = new ArrayList();
                ArrayList minimum = new ArrayList();
                ArrayList saverage = new ArrayList();
                ArrayList overnum = new ArrayList();

                int num = 0;
                int num2 = 0;

                Application.DoEvents();

                dgvgraph.ColumnHeadersDefaultCellStyle.Font = new Font("MS UI Gothic", 7, FontStyle.Bold);
                dgvgraph.DefaultCellStyle.Font = new Font("MS UI Gothic", 7, FontStyle.Regular);

                //トランスミッタ毎の設定
                for (int i = 0; i < transmitter.Length; ++i)
                {
                    CHData[] ch = transmitter[i].GetChs();

                    for (int j = 0; j < ch.Length; j++)
                    {
                        DataGridViewTextBoxColumn colum = new DataGridViewTextBoxColumn();
                        String stHeader = String.Empty;

                        // Columns are named "coltransmitter" with i and j appended; the header is
                        // the transmitter name over "CHn", which the CellPainting handler splits
                        // at the line break.
                        colum.Name = "coltransmitter" + i.ToString() + j.ToString();
                        stHeader	= transmitter[i].Name;
                        colum.HeaderText = stHeader + "\r\nCH" + (j + 1).ToString();
                        colum.SortMode = DataGridViewColumnSortMode.NotSortable;
                        colum.ReadOnly = true;
                        colum.Width = 72;

                        // The colour index wraps after twenty, matching the Colorindex wrap in
                        // LineGraph.
                        if (num > 19)
                        {
                            num = 0;
                        }
                        colum.HeaderCell.Style.ForeColor = GraphLineColor(num);

                        //送信器内の複数のをチェックを入れる
                        if (ch[j].Enabled)
                        {
                            enabled.Add(ch[j].Enabled);
                            unit.Add(ch[j].Unit);
                            datanum.Add(ch[j].Graph.GetLogData().Length);
                            lognum.Add(ch[j].LogErrorNum);
                            // The interval is shown from its hour, minute and second parts, for
                            // example 90 seconds as "00:01:30".
                            span.Add(ch[j].Graph.LogSamplingInterval.Hours.ToString("00") + ":" + ch[j].Graph.LogSamplingInterval.Minutes.ToString("00") + ":" + ch[j].Graph.LogSamplingInterval.Seconds.ToString("00"));

                            if (ch[j].LogDataNum != 0)
                            {

                                string strDecPoint = "0";

                                string strDecimal = string.Empty;
                                int decimalNum = 0;
                                bool isStandardLineStart = false;
                                bool isOverNum = false;
                                // The decimal places and out-of-range settings come from whichever
                                // axis measurement equals the channel unit. With no match the
                                // format stays "0" and the count shows "---".
                                if (ch[j].Unit == m_graph.Measurement1)
                                {
                                    strDecimal = m_graph.Measurement1;
                                    decimalNum = m_graph.Point1;
                                    isStandardLineStart = m_graph.IsStandardLineStart1;
                                    isOverNum = m_graph.IsOverNum1;
                                }
                                else if (ch[j].Unit == m_graph.Measurement2)
                                {
                                    strDecimal = m_graph.Measurement2;
                                    decimalNum = m_graph.Point2;
                                    isStandardLineStart = m_graph.IsStandardLineStart2;
                                    isOverNum = m_graph.IsOverNum2;
                                }


                                // Builds the number format from the decimal count: 0 gives "0",
                                // and 2 gives "0.00".
                                for (int l = 0; l < decimalNum; ++l)
                                {
                                    if (l == 0)
                                    {
                                        strDecPoint += ".";
                                    }
                                    strDecPoint += "0";
                                }

                                maximum.Add(ch[j].Graph.LogMaxValue.ToString(strDecPoint));
                                minimum.Add(ch[j].Graph.LogMinValue.ToString(strDecPoint));
                                saverage.Add(ch[j].Graph.LogAveValue.ToString(strDecPoint));

                                // The out-of-range count is shown only when the axis has reference
                                // lines on and counting enabled; otherwise it shows "---".
                                if (isStandardLineStart)
                                {
                                    if (isOverNum)
                                    {
                                        overnum.Add(ch[j].Graph.OverCount.ToString());
                                    }
                                    else
                                    {
                                        overnum.Add("---");
                                    }
                                }
                                else
                                {
                                    overnum.Add("---");
                                }

                            }
                            else
                            {
                                maximum.Add("---");
                                minimum.Add("---");
                                saverage.Add("---");
                                overnum.Add("---");

                            }
                        }
                        else
                        {
                            enabled.Add(false);
                            unit.Add("");
                            datanum.Add("");
                            lognum.Add("");
                            span.Add("");

                            maximum.Add("");
                            minimum.Add("");
                            saverage.Add("");
                            overnum.Add("");
                        }


                        // The type is bits 16 to 23 of the ID; for example, ID 0x00150001 gives
                        // 0x15. For the types listed in the switch, both channel columns keep
                        // normal width. For any other type the second channel column is hidden and
                        // the first is doubled to 144 pixels, so one header covers it.
                        int transmitterid = ((transmitter[i].ID >> 16) & 0xFF);
                        //2CH以外の送信器は、2列目を表示せず1列目を広げる
                        if (j > 0)
                        {
                            switch (transmitterid)
                            {
                                case 0x02:			// HM-100 
                                case 0x12:
                                case 0x22:
                                    break;
                                case 0x05:			// TR-50C2
                                case 0x15:
                                    break;
                                case 0x06:			// MR-50C2
                                case 0x16:
                                    break;
                                default:
                                    colum.Visible = false;
                                    break;
                            }
                        } 
                        else
                        {
                            switch (transmitterid)
                            {
                                case 0x02:			// HM-100 
                                case 0x12:
                                case 0x22:
                                    break;
                                case 0x05:			// TR-50C2
                                case 0x15:
                                    break;
                                case 0x06:			// MR-50C2
                                case 0x16:
                                    break;
                                default:
                                    colum.Width = colum.Width * 2;
                                    break;
                            }

                        }

                        dgvgraph.Columns.Add(colum);

                        // The colour index and column count advance for every channel, enabled or
                        // not, matching the indexing in LineGraph.
                        num++;
                        num2++;
                        Application.DoEvents();

                        if (m_drawend)
                        {
                            return;
                        }

                    }

                }

                //行頭ヘッダ属性
                dgvgraph.TopLeftHeaderCell.Value = "送信器名称\r\nCH番号";
                //行見出し
                string[] rowha = { "グラフ表示","単位", "収録データ数",  "欠損データ数",  "測定間隔",
									 "最高値",  "最低値",  "平均値",  "逸脱数" };
                for (int i = 0; i < rowha.Length; ++i)
                {
                    //行追加
                    dgvgraph.Rows.Add();
                    //行ヘッダの文字を列挙型の文字に変更
                    dgvgraph.Rows[i].HeaderCell.Value = rowha[i];
                }

                //もし標準範囲外のアラームが設定されていなかったら、Row8(逸脱数)のRowを不可視
                if (!m_graph.IsStandardLineStart1 && !m_graph.IsStandardLineStart2)
                {
                    dgvgraph.Rows[8].Visible = false;
                }
                else if (!m_graph.IsOverNum1 && !m_graph.IsOverNum2)
                {
                    dgvgraph.Rows[8].Visible = false;
                }

                dgvgraph.RowHeadersWidth = 105;
                dgvgraph.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // Enabled channels get a checked checkbox in row 0. Other channels keep a
                // read-only text cell, so their display cannot be toggled.
                for (int i = 0; i < dgvgraph.Columns.Count; ++i)
                {
                    if (Convert.ToBoolean(enabled[i]))
                    {
                        DataGridViewCheckBoxCell check = new DataGridViewCheckBoxCell();
                        check.Value = true;
                        dgvgraph.Rows[0].Cells[i] = check;
                        dgvgraph.Rows[0].Cells[i].ReadOnly = false;
                    }
                    else
                    {
                        dgvgraph.Rows[0].Cells[i].ReadOnly = true;
                    }
                }

                // Every column starts visible, matching the checkboxes, which all start checked.
                m_displayEnable = new bool[unit.Count];

                int index1 = 0;
                for (int i = 0; i < unit.Count; ++i)
                {
                    dgvgraph.Rows[1].Cells[index1].Value = unit[i];
                    dgvgraph.Rows[2].Cells[index1].Value = datanum[i];
                    dgvgraph.Rows[3].Cells[index1].Value = lognum[i];
                    dgvgraph.Rows[4].Cells[index1].Value = span[i];
                    dgvgraph.Rows[5].Cells[index1].Value = maximum[i];
                    dgvgraph.Rows[6].Cells[index1].Value = minimum[i];
                    dgvgraph.Rows[7].Cells[index1].Value = saverage[i];
                    dgvgraph.Rows[8].Cells[index1].Value = overnum[i];
                    m_displayEnable[index1] = true;
                    index1++;
                }
            }));
        }

        /// <summary>
        /// トレンドグラフを表示関数
        /// </summary>
        private void LineGraph(Graphics g)
        {
            Font f = new Font("ＭＳ ゴシック", 9);
            int xunit = 0;
            int yunit = 0;
            float lower = 0;
            float upper = 0;
            float arrow = 0f;

            if (m_xmax == 0)
            {
                m_xmax = 1;
            }
            if (m_graph.Measurement1 != "設定無し" && m_ymax1 != m_ymin1)
            {
                upper = m_ymax1;
                lower = m_ymin1;
            }
            else if (m_graph.Measurement2 != "設定無し" && m_ymax2 != m_ymin2 && m_ymax2 != m_ymin2)
            {
                upper = m_ymax2;
                lower = m_ymin2;
            }

            clsGraphic graph = new clsGraphic(g, picTrendGraph.Width, picTrendGraph.Height, 0, m_xmax,
                                                    lower, upper, GRAPHLEFT, GRAPHTOP, GRAPHLEFT, 0);

            //x,y軸を作る
            graph.AxisPixcel(0, m_xmax, Color.Black);

            // Here xunit is the count of horizontal grid lines. For example, an axis from 0 to 50
            // with 5 lines gives a label step (yint1) of 10.
            xunit = m_ylinenum;
            float xpixcel = (float)graph.DrawHeight / xunit;
            float yint1 = (m_ymax1 - m_ymin1) / xunit;
            float yint2 = (m_ymax2 - m_ymin2) / xunit;

            // Before data is drawn, no horizontal grid lines or labels are produced.
            if (!m_isDrawGraph)
            {
                xunit = 0;
            }

            //目盛り線とNumericUpDownの文字を表示
            Font f2 = new Font("ＭＳ ゴシック", 9);
            Font f3 = new Font("ＭＳ ゴシック", 9);

            string[] yArray = new string[xunit];
            string[] yArray1 = new string[xunit];

            // Builds the label text for both axes. The label font only ever shrinks, so one long
            // label shrinks its whole axis: over 7 characters gives 8.25, over 8 gives 7.25, and
            // over 9 gives 6.75 points. For example, "-1234.567" has 9 characters and gives 7.25.
            for (int i = 0; i < xunit; i++)
            {
                string formatStr = "0";
                arrow = m_ymin1 + yint1 * i;
                for (int j = 0; j < m_graph.Point1; j++)
                {
                    if (j == 0)
                    {
                        formatStr += ".";
                    }
                    formatStr += "0";
                }

                yArray[i] = Convert.ToDouble(arrow).ToString(formatStr);
                if (yArray[i].Length > 9)
                {
                    if (f2.Size > (float)6.75)
                    {
                        f2.Dispose();
                        f2 = new Font("ＭＳ ゴシック", (float)6.75);
                    }
                }
                else if (yArray[i].Length > 8)
                {
                    if (f2.Size > (float)7.25)
                    {
                        f2.Dispose();
                        f2 = new Font("ＭＳ ゴシック", (float)7.25);
                    }
                }
                else if (yArray[i].Length > 7)
                {
                    if (f2.Size > (float)8.25)
                    {
                        f2.Dispose();
                        f2 = new Font("ＭＳ ゴシック", (float)8.25);
                    }
                }



                arrow = m_ymin2 + yint2 * i;
                formatStr = "0";
                for (int j = 0; j < m_graph.Point2; j++)
                {
                    if (j == 0)
                    {
                        formatStr += ".";
                    }
                    formatStr += "0";
                }
                yArray1[i] = Convert.ToDouble(arrow).ToString(formatStr);
                if (yArray1[i].Length > 9)
                {
                    if (f3.Size > (float)6.75)
                    {
                        f3.Dispose();
                        f3 = new Font("ＭＳ ゴシック", (float)6.75);
                    }
                }
                else if (yArray1[i].Length > 8)
                {
                    if (f3.Size > (float)7.25)
                    {
                        f3.Dispose();
                        f3 = new Font("ＭＳ ゴシック", (float)7.25);
                    }
                }
                else if (yArray1[i].Length > 7)
                {
                    if (f3.Size > (float)8.25)
                    {
                        f3.Dispose();
                        f3 = new Font("ＭＳ ゴシック", (float)8.25);
                    }
                }
            }

            for (int i = 0; i < xunit; i++)
            {
                int offset = 0;
                if (i != 0)
                {
                    //目盛線
                    graph.LinePixcel(0, (float)(xpixcel * i), graph.DrawWidth, (float)(xpixcel * i), Color.Black, (float)0.01, System.Drawing.Drawing2D.DashStyle.Dash, System.Drawing.Drawing2D.LineCap.Flat, 4);
                }
                else
                {
                    offset = 12;
                }

                if (m_isDrawGraph)
                {
                    //目盛り値を描画
                    if (m_graph.Measurement1 != "設定無し" && m_ymax1 != m_ymin1)
                    {
                        // Axis 1 labels are right-aligned 30 pixels left of the plot, and axis 2
                        // labels are left-aligned just past its right edge.
                        graph.DrawtextPixcel(yArray[i], -30 , xpixcel * i + offset, Color.Black, f2, RectDrawFormat.Right);
                    }
                    if (m_graph.Measurement2 != "設定無し" && m_ymax2 != m_ymin2)
                    {
                        graph.DrawtextPixcel(yArray1[i], graph.DrawWidth + 2, xpixcel * i + offset, Color.Black, f3, RectDrawFormat.Left);
                    }
                }

            }


            // The top label of each axis shows the axis maximum, using that axis's decimal places.
            if (m_isDrawGraph)
            {
                if (m_graph.Measurement1 != "設定無し" && m_ymax1 != m_ymin1)
                {

                    string sXScale = string.Empty;
                    string formatStr = "0";

                    for (int i = 0; i < m_graph.Point1; i++)
                    {
                        if (i == 0)
                        {
                            formatStr += ".";
                        }
                        formatStr += "0";
                    }
                    sXScale = m_ymax1.ToString(formatStr);

                    graph.DrawtextPixcel(sXScale, -30 , graph.DrawHeight - 5, Color.Black, f2, RectDrawFormat.Right);
                }
                if (m_graph.Measurement2 != "設定無し" && m_ymax2 != m_ymin2)
                {
                    string sXScale1 = string.Empty;
                    string formatStr = "0";
                    for (int i = 0; i < m_graph.Point2; i++)
                    {
                        if (i == 0)
                        {
                            formatStr += ".";
                        }
                        formatStr += "0";
                    }
                    sXScale1 = m_ymax2.ToString(formatStr);

                    graph.DrawtextPixcel(sXScale1, graph.DrawWidth + 2, graph.DrawHeight - 5, Color.Black, f3, RectDrawFormat.Left);
                }
            }

            //x軸目盛り描画
            yunit = m_xlinenum;
            float xpixcel1 = (float)m_xmax / yunit;
            float graphmax = upper;
            if (xpixcel1 == 0)
            {
                xpixcel1 = picTrendGraph.Width / yunit;
            }

            for (int i = 0; i < yunit; i++)
            {

                if (i != 0)
                {
                    //目盛線
                    graph.Line(i * xpixcel1, (float)lower, i * xpixcel1, (float)graphmax, Color.Black, (float)0.01, System.Drawing.Drawing2D.DashStyle.Dash, System.Drawing.Drawing2D.LineCap.Flat, 4);
                }
            }


            if (!m_isDrawGraph)
            {
                f.Dispose();
                f2.Dispose();
                f3.Dispose();
                return;
            }

            // Reference lines are drawn red for axis 1 and blue for axis 2, and only when they
            // fall inside the current range. SetScale and ScaleSelect pick which y scale the
            // following Line calls use.
            Pen p = new Pen(Color.Red, 3);
            Font f1 = new Font("ＭＳ ゴシック", 8);

            //標準範囲
            if (m_graph.IsStandardLineStart1)
            {
                float standardline1_1 = (float)m_graph.StandardLineStart1_1;
                float standardline1_2 = (float)m_graph.StandardLineStart1_2;

                graph.SetScale1(0, m_xmax, m_ymin1, m_ymax1);
                graph.ScaleSelect = 1;

                if (standardline1_1 <= m_ymax1 && standardline1_1 >= m_ymin1)
                {
                    graph.Line(0, standardline1_1, m_xmax, standardline1_1, p);
                }
                if (standardline1_2 <= m_ymax1 && standardline1_2 >= m_ymin1)
                {
                    graph.Line(0, standardline1_2, m_xmax, standardline1_2, p);
                }
            }

            if (m_graph.IsStandardLineStart2)
            {
                p.Dispose();
                p = new Pen(Color.MediumBlue, 3);
                float standardline2_1 = (float)m_graph.StandardLineStart2_1;
                float standardline2_2 = (float)m_graph.StandardLineStart2_2;

                graph.SetScale2(0, m_xmax, m_ymin2, m_ymax2);
                graph.ScaleSelect = 2;

                if (standardline2_1 <= m_ymax2 && standardline2_1 >= m_ymin2)
                {
                    graph.Line(0, standardline2_1, m_xmax, standardline2_1, p);
                }
                if (standardline2_2 <= m_ymax2 && standardline2_2 >= m_ymin2)
                {
                    graph.Line(0, standardline2_2, m_xmax, standardline2_2, p);
                }
            }

            float plotsize = 1;
            int Colorindex = 0;
            int displayindex = 0;

            //折線グラフ
            p.Dispose();
            p = new Pen(Color.Black, 1);


            // 設定データグリッドデータ列
            for (int i = 0; i < m_graphs.Length; i++)
            {
                // CHデータ列（センサーがある分だけ）
                for (int j = 0; j < m_graphs[i].Length; j++)
                {
                    float num1 = 0;
                    float num2 = 0;
                    float num3 = 0;
                    float num4 = 0;
                    if (Colorindex > 19)
                    {
                        Colorindex = 0;
                    }

                    bool isenable = true;
                    if (m_displayEnable.Length > displayindex)
                    {
                        isenable = m_displayEnable[displayindex];
                    }

                    if (isenable)
                    {
                        CHData[] chdata = m_transmitter[i].GetChs();

                        p.Color = GraphLineColor(Colorindex);
                        // The channel is drawn on the axis whose measurement equals its unit.
                        if (chdata[j].Unit == m_graph.Measurement1)
                        {
                            graph.SetScale1(0, m_xmax, m_ymin1, m_ymax1);
                            graph.ScaleSelect = 1;
                        }
                        else if (chdata[j].Unit == m_graph.Measurement2)
                        {
                            graph.SetScale2(0, m_xmax, m_ymin2, m_ymax2);
                            graph.ScaleSelect = 2;
                        }

                        for (int k = 0; k < m_graphs[i][j].Length; ++k)
                        {
                            // Points whose text equals one of the listed codes, or is empty, are
                            // skipped. x is the seconds since m_dtstart; for example, 10:05:30
                            // with a 10:00 start gives 330.
                            if (m_graphs[i][j][k].value != 32771.ToString() &&
                                m_graphs[i][j][k].value != 32767.ToString() &&
                                m_graphs[i][j][k].value != 32769.ToString() &&
                                m_graphs[i][j][k].value != 32765.ToString() &&
                                m_graphs[i][j][k].value != 32766.ToString() &&
                                m_graphs[i][j][k].value != 32764.ToString() &&
                                m_graphs[i][j][k].value != 32763.ToString() &&
                                m_graphs[i][j][k].value != 65536.ToString() &&
                                m_graphs[i][j][k].value != string.Empty)
                            {
                                num1 = plotsize * (int)(m_graphs[i][j][k].date - m_dtstart).TotalSeconds;
                                num3 = Convert.ToSingle(m_graphs[i][j][k].value);
                                if (m_graph.IsPlot)
                                {
                                    graph.Plot(6, (Double)num1, (Double)num3, p.Color, 2);
                                }

                                // A segment is drawn only when the next point is also plottable,
                                // so a coded point leaves a break in the line.
                                if (k != m_graphs[i][j].Length - 1)
                                {
                                    if (m_graphs[i][j][k + 1].value != 32771.ToString() &&
                                        m_graphs[i][j][k + 1].value != 32767.ToString() &&
                                        m_graphs[i][j][k + 1].value != 32769.ToString() &&
                                        m_graphs[i][j][k + 1].value != 32765.ToString() &&
                                        m_graphs[i][j][k + 1].value != 32766.ToString() &&
                                        m_graphs[i][j][k + 1].value != 32764.ToString() &&
                                        m_graphs[i][j][k + 1].value != 32763.ToString() &&
                                        m_graphs[i][j][k + 1].value != 65536.ToString()&&
                                        m_graphs[i][j][k + 1].value != string.Empty)
                                    {
                                        num2 = plotsize * (int)(m_graphs[i][j][k + 1].date - m_dtstart).TotalSeconds;
                                        num4 = Convert.ToSingle(m_graphs[i][j][k + 1].value);
                                        graph.Line(num1, num3, num2, num4, p);
                                    }
                                }
                            }

                        }

                    }

                    Colorindex++;
                    displayindex++;
                }
            }
            p.Dispose();
            f1.Dispose();
            f.Dispose();
            f2.Dispose();
            f3.Dispose();
        }
        /// <summary>
        /// グラフの描画点を間引きする
        /// </summary>
        private int ThinningOutinterval(int xmax)
        {
            const int GRAPHSIZE = 50;

            int lineinterval = 1;
            if (xmax > 100)
            {
                lineinterval = Convert.ToInt32(Math.Ceiling((Double)xmax / (picTrendGraph.Width - GRAPHSIZE - GRAPHSIZE)));
            }
            return lineinterval;
        }

        private void TestDraw(int index, Graphics g)
        {
            Pen p = new Pen(Color.Red);
            Stopwatch sw = new Stopwatch();
            double sec;

            if (index == 0)
            {
                sw.Start();
                g.DrawLine(p, 50, 80, 200, 80);
                sw.Stop();

                sec = (double)sw.ElapsedTicks / Stopwatch.Frequency;
                Console.WriteLine("DrawLine:" + sec.ToString("0.000000000000"));
            }
            else
            {
                Bitmap b = new Bitmap(picTrendGraph.Width, picTrendGraph.Height);

                sw.Start();
                for (int i = 50; i <= 200; i++)
                {
                    b.SetPixel(i, 50, Color.PowderBlue);
                }
                sw.Stop();

                this.picTrendGraph.Image = b;    

                sec = (double)sw.ElapsedTicks / Stopwatch.Frequency;
                Console.WriteLine("SetPixel:" + sec.ToString("0.000000000000"));
            }
        }

        /// <summary>
        /// ｘ軸の目盛り描画
        /// </summary>
        private void XScaleText(Graphics g)
        {
            StringFormat format = new StringFormat();
            Font fnt1 = new Font("ＭＳ ゴシック", 9);
            clsGraphic graph = new clsGraphic(g, pnGraph.Width, pnGraph.Height, 0, pnGraph.Width
                                                    ,0f, 100, 50, 0, 50, GRAPHBOTTOM);
            int num1 = m_xlinenum;
            // Integer division: a 981-pixel panel with 10 divisions gives 98 pixels between
            // labels.
            float unit = pnGraph.Width / num1;
            TimeSpan t1 = m_dtend - m_dtstart;
            if (!m_isDrawGraph)
            {
                return;
            }

            for (int idx = 0; idx < num1; idx++)
            {
                // The label offset is idx times the division length in whole minutes; for example,
                // 60 minutes with 10 divisions gives 6-minute steps.
                TimeSpan t2 = new TimeSpan(0, idx * Convert.ToInt32(t1.TotalMinutes / num1), 0);
                DateTime gdt = m_dtstart + t2;

                if (m_xmax == 0)
                {

                    gdt = DateTime.Parse("0001/01/01");
                }

                graph.Drawtext(gdt.ToString("yy-MM-dd") + "\r\n " + gdt.ToString("HH:mm"), idx * unit - 28, -1, Color.Black, fnt1, format, false);
            }
            graph.Drawtext(m_dtend.ToString("yy-MM-dd") + "\r\n " + m_dtend.ToString("HH:mm"), num1 * unit - 28, -1, Color.Black, fnt1, format, false);

        }

        /// <summary>
        /// グラフの線色を返す
        /// </summary>
        private Color GraphLineColor(int index)
        {
			Color linecolor = new Color();
            if (index <= m_graph.GraphColor.Length - 1)
            {
                linecolor = m_graph.GraphColor[index];
            }
            else 
            {
                linecolor = Color.Maroon;
            }

            return linecolor;
        }

        /// <summary>
        ///ログデータを読み込む
        /// </summary>
        private bool LogDataRead(PCData pc, DateTime startdate, DateTime enddate, TransmitterData[] transmitter
                                    , GraphData graph ,ref bool isoverflow ,ref string strErrMsg)
        {
            DataTable[] dt = new DataTable[transmitter.Length];
            ArrayList tr = new ArrayList();
            ArrayList ymax = new ArrayList();
            ArrayList ymin = new ArrayList();

            dt = m_MenuForm.LogDataTableAll(startdate, enddate, transmitter, ref strErrMsg, InstanceName);

            if (strErrMsg != string.Empty)
            {
                return false;
            }

            int num = 0;
            
            if (dt == null)
            {
                return false;
            }

            // Total rows across all transmitters. The progress bar reaches step 1 once the rows
            // are counted.
            for (int i = 0; i < dt.Length; i++)
            {
                num += dt[i].Rows.Count;
            }
            this.BeginInvoke((MethodInvoker)(() =>
            {
                m_progGraph.Value = 1;
            }));

            bool isData;
            //取得ログが無いならば
            if (num == 0 && m_isleftright)
            {
                //表示しているグラフをクリアしてボタンを非表示
                isData = GraphNotData(pc, transmitter, graph);
                return isData;
            }
           //スキャンドデータも送信機を一つと計算する

            int transmittercount = 0;
            TransmitterData transmitters = new TransmitterData();

            isoverflow = false;
            //送信器毎の設定
            for (int index = 0; index < transmitter.Length; index++)
            {
                DataRow[] rows = new DataRow[0];

                List<GraphData.LogValue>[] logdata = new List<GraphData.LogValue>[2];
                for (int i = 0; i < logdata.Length; i++)
                {
                    logdata[i] = new List<GraphData.LogValue>();
                }

                // outdat[index] ends up as the date of the last row used for this transmitter. The
                // Compute filters below stop at that date, so the statistics cover only the rows
                // kept before any cap.
                DateTime[] outdat = new DateTime[transmitter.Length];

                if (dt[index].Rows.Count > 0)
                {
                    // Rows are sorted by the 日付 column, which the gap filling relies on to look
                    // ahead to the next row.
                    rows = dt[index].Select(string.Empty, "日付");
                }
                transmitters = new TransmitterData();
                transmitters.ID = transmitter[index].ID;
                transmitters.Name = TransmitterIDMessage(pc, transmitter[index]);

                bool isdataadd = false;
                bool overflow = false;

                // Both channels start disabled and are enabled only when a row has a matching
                // unit. Decimal places come from TbTrn, with -1 when the column is null.
                CHData[] chs = new CHData[2];
                chs[0] = new CHData();
                chs[1] = new CHData();
                chs[0].Enabled = false;
                chs[1].Enabled = false;
                //小数点位置を更新
                {
                    DataRow[] trn = pc.TbTrn.Select("送信器ID = '" + transmitters.ID.ToString() + "'");

                    if (trn.Length > 0)
                    {
                        if (trn[0]["小数点位置1"] != System.DBNull.Value)
                        {
                            chs[0].Decimal = Convert.ToInt16(trn[0]["小数点位置1"]);
                        }
                        else
                        {
                            chs[0].Decimal = -1;
                        }

                        if (trn[0]["小数点位置2"] != System.DBNull.Value)
                        {
                            chs[1].Decimal = Convert.ToInt16(trn[0]["小数点位置2"]);
                        }
                        else
                        {
                            chs[1].Decimal = -1;
                        }
                    }
                }

                //CHのセンサー値分処理
                for (int i = 0; i < rows.Length; i++)
                {
					// Rows are used only while under the cap. A row past the cap, once data has
					// been added, marks overflow and ends the loop.
					if( i < MAXDATANUM && !overflow )
					{
                        //日付、収録間隔をそのまま登録
                        GraphData.LogValue log = new GraphData.LogValue();

                        int Channelnum = 1;
                        //２つのセンサーがある場合
                        for (int l = 0; l < chs.Length; ++l)
                        {
                            // A channel is used only when its unit column equals one of the two
                            // axis measurements. Channelnum records the last channel that matched.
                            string sUnit = rows[i]["単位" + (l + 1).ToString()].ToString().Trim();
                            //単位を設定

                            if (graph.Measurement1 == sUnit || graph.Measurement2 == sUnit)
                            {
                                Channelnum = l + 1;
                                object chdata = rows[i]["CH" + (l + 1).ToString()];

                                DateTime date = Convert.ToDateTime(rows[i]["日付"]);
                                // The recording interval is read from the first row and used for
                                // every gap in this transmitter.
                                int span = Convert.ToInt32(rows[0]["収録間隔"]);
                                outdat[index] = date;

                                chs[l].Enabled = true;
                                DateTime nextDate = new DateTime();
                                if (chdata != System.DBNull.Value)
                                {
                                    //単位を登録
                                    chs[l].Unit = sUnit;

                                    // A value of 65536 marks a gap. It is replaced by entries
                                    // coded 32763, one per interval until the next row. For
                                    // example, with a 60-second interval and the next row 5
                                    // minutes later, 5 entries are added and LogErrorNum rises by
                                    // 5. When the next row is closer than one interval, one entry
                                    // is added.
                                    if (Convert.ToInt32(chdata) == 65536)
                                    {
                                        if (i + 1 < rows.Length)
                                        {
                                            nextDate = Convert.ToDateTime(rows[i + 1]["日付"]);
                                            TimeSpan ts = nextDate - date;
                                            int disp = Convert.ToInt32(ts.TotalSeconds / span);
                                            if (disp == 0)	//飛んでいる時間が収録間隔より小さい場合はどうする
                                            {
                                                log.LogDate = date;
                                                log.LogData = 32763;
                                                log.Unit = chs[l].Unit;
                                                log.Point = chs[l].Decimal;
												logdata[l].Add(log.Clone());
                                                date = date.AddSeconds(span);
                                                isdataadd = true;
                                                disp = 1;
                                            }
                                            else
                                            {
                                                for (int j = 0; j < disp; ++j)
                                                {
													if (logdata[l].Count < MAXDATANUM )
													{
                                                    	log.LogDate = date;
                                                    	log.LogData = 32763;
                                                    	log.Unit = chs[l].Unit;
                                                    	log.Point = chs[l].Decimal;
                                                    	logdata[l].Add(log.Clone());
                                                    	date = date.AddSeconds(span);
                                                    	isdataadd = true;
													}
													else 
													{
														overflow = true;
														disp = j;
														break;
													}
                                                }
                                            }
                                            chs[l].LogErrorNum += disp;
                                        }
                                        else
                                        {
											if (logdata[l].Count < MAXDATANUM )
											{
												log.LogDate = date;
												log.LogData = 32763;
												log.Unit = chs[l].Unit;
												log.Point = chs[l].Decimal;
												chs[l].LogErrorNum += 1;
												logdata[l].Add(log.Clone());
												isdataadd = true;
											}
                                        }
                                    }
                                    else
                                    {
										if (logdata[l].Count < MAXDATANUM )
										{
											log.LogDate = date;
											log.LogData = Convert.ToDouble(chdata);
											log.Unit = chs[l].Unit;
											log.Point = chs[l].Decimal;
											logdata[l].Add(log.Clone());
											isdataadd = true;
                                        }
                                    }
                                }

                                //スキャンデータの開始時間を最後取得したログの次の時間に設定
                                transmitter[index].StartDateLog = date.AddSeconds(span);
                            }

                            if (l > 1)
                            {
                                if (isdataadd)
                                {
									if(logdata[Channelnum - 1].Count >= MAXDATANUM)
									{
										overflow = true;
										break;
									}
                                }
                            }
                        }
                    }
                    else if (isdataadd)
                    {
                        overflow = true;
                    }

                    // Overflow stops reading this transmitter and is reported through the ref
                    // flag. Other transmitters are still read.
                    if (overflow)
                    {
                        isoverflow = overflow;
                        break;
                    }
                    Application.DoEvents();
                }

                //CHのセンサー値分の処理を終えて
                if (isdataadd)
                {
                    ++transmittercount;

                    for (int i = 0; i < chs.Length; i++)
                    {
                        chs[i].Graph.SetLogData(logdata[i].ToArray());

                        if (logdata[i].Count > 0)
                        {
                            string CH = "CH" + (i + 1).ToString();
                            string Unit = "単位" + (i + 1).ToString();

                            // Single quotes in the unit are doubled, because the unit is placed
                            // inside a quoted string in the DataTable filter.
                            string sUnit = chs[i].Unit.Replace("'", "''");

                            // A Gregorian calendar is forced, so the #...# date literal in the
                            // filters always has Gregorian years, whatever calendar the user
                            // settings select.
                            IFormatProvider culture = new System.Globalization.CultureInfo("ja-JP", true);
                            ((System.Globalization.CultureInfo)culture).DateTimeFormat.Calendar = new System.Globalization.GregorianCalendar();

                            // Maximum of rows up to the last used date with the same unit,
                            // excluding the listed codes. When no row qualifies, the result is
                            // DBNull and 32771 is stored, which the checks below and
                            // CalcDataDisplay treat as no value.
                            object result = dt[index].Compute("MAX(" + CH + ")",
                                                "日付 <= #" + outdat[index].ToString("yyyy/MM/dd HH:mm:ss", culture)
                                                + "# AND (" + Unit + " = '" + sUnit + "' AND " + CH + " <> '" + 32771.ToString()
                                                + "' AND " + CH + " <> '" + 32767.ToString()
                                                + "' AND " + CH + " <> '" + 32769.ToString()
                                                + "' AND " + CH + " <> '" + 32766.ToString()
                                                + "' AND " + CH + " <> '" + 32765.ToString()
                                                + "' AND " + CH + " <> '" + 32764.ToString()
                                                + "' AND " + CH + " <> '" + 32763.ToString()
                                                + "' AND " + CH + " <> '" + 65536.ToString() + "')");
                            if (result != System.DBNull.Value)
                            {
                                chs[i].Graph.LogMaxValue = Convert.ToDouble(result);
                            }
                            else
                            {
                                chs[i].Graph.LogMaxValue = 32771;
                            }

                            result = dt[index].Compute("MIN(" + CH + ")",
                                                "日付 <= #" + outdat[index].ToString("yyyy/MM/dd HH:mm:ss", culture)
                                                + "# AND (" + Unit + " = '" + sUnit + "' AND " + CH + " <> '" + 32771.ToString()
                                                + "' AND " + CH + " <> '" + 32767.ToString()
                                                + "' AND " + CH + " <> '" + 32769.ToString()
                                                + "' AND " + CH + " <> '" + 32766.ToString()
                                                + "' AND " + CH + " <> '" + 32765.ToString()
                                                + "' AND " + CH + " <> '" + 32764.ToString()
                                                + "' AND " + CH + " <> '" + 32763.ToString()
                                                + "' AND " + CH + " <> '" + 65536.ToString() + "')");
                            if (result != System.DBNull.Value)
                            {
                                chs[i].Graph.LogMinValue = Convert.ToDouble(result);
                            }
                            else
                            {
                                chs[i].Graph.LogMinValue = 32771;
                            }


                            // The sum is stored in LogAveValue and divided by the value count
                            // further down.
                            result = dt[index].Compute("Sum(CH" + (i + 1).ToString() + ")",
                                                "日付 <= #" + outdat[index].ToString("yyyy/MM/dd HH:mm:ss", culture)
                                                + "# AND (" + Unit + " = '" + sUnit + "' AND " + CH + " <> '" + 32771.ToString()
                                                + "' AND " + CH + " <> '" + 32767.ToString()
                                                + "' AND " + CH + " <> '" + 32769.ToString()
                                                + "' AND " + CH + " <> '" + 32766.ToString()
                                                + "' AND " + CH + " <> '" + 32765.ToString()
                                                + "' AND " + CH + " <> '" + 32764.ToString()
                                                + "' AND " + CH + " <> '" + 32763.ToString()
                                                + "' AND " + CH + " <> '" + 65536.ToString() + "')");
                            if (result != System.DBNull.Value)
                            {
                                chs[i].Graph.LogAveValue = Convert.ToDouble(result);
                            }

                            // The two reference values are ordered first, so they may be given
                            // either way round. For example, 30 and 10 give high 30 and low 10,
                            // and values above 30 or below 10 are counted.
                            double high = 0;
                            double low = 0;
                            if (m_graph.IsStandardLineStart1 && m_graph.Measurement1 == sUnit)
                            {
                                if (m_graph.StandardLineStart1_1 > m_graph.StandardLineStart1_2)
                                {
                                    high = m_graph.StandardLineStart1_1;
                                    low = m_graph.StandardLineStart1_2;
                                }
                                else
                                {
                                    high = m_graph.StandardLineStart1_2;
                                    low = m_graph.StandardLineStart1_1;
                                }

                                chs[i].Graph.OverCount = Convert.ToInt32(dt[index].Compute("COUNT(CH" + (i + 1).ToString() + ")",
                                                    "日付 <= #" + outdat[index].ToString("yyyy/MM/dd HH:mm:ss", culture)
                                                    + "# AND (" + Unit + " = '" + sUnit + "' AND (" + CH + " > '" + high.ToString()
                                                    + "' OR " + CH + " < '" + low.ToString()
                                                    + "') AND " + CH + " <> '" + 32771.ToString()
                                                    + "' AND " + CH + " <> '" + 32767.ToString()
                                                    + "' AND " + CH + " <> '" + 32769.ToString()
                                                    + "' AND " + CH + " <> '" + 32766.ToString()
                                                    + "' AND " + CH + " <> '" + 32765.ToString()
                                                    + "' AND " + CH + " <> '" + 32764.ToString()
                                                    + "' AND " + CH + " <> '" + 32763.ToString()
                                                    + "' AND " + CH + " <> '" + 65536.ToString() + "')"));
                            }
                            else if (m_graph.IsStandardLineStart2 && m_graph.Measurement2 == sUnit)
                            {
                                if (m_graph.StandardLineStart2_1 > m_graph.StandardLineStart2_2)
                                {
                                    high = m_graph.StandardLineStart2_1;
                                    low = m_graph.StandardLineStart2_2;
                                }
                                else
                                {
                                    high = m_graph.StandardLineStart2_2;
                                    low = m_graph.StandardLineStart2_1;
                                }

                                chs[i].Graph.OverCount = Convert.ToInt32(dt[index].Compute("COUNT(CH" + (i + 1).ToString() + ")",
                                                    "日付 <= #" + outdat[index].ToString("yyyy/MM/dd HH:mm:ss", culture)
                                                    + "# AND (" + Unit + " = '" + sUnit + "' AND (" + CH + " > '" + high.ToString()
                                                    + "' OR " + CH + " < '" + low.ToString()
                                                    + "') AND " + CH + " <> '" + 32771.ToString()
                                                    + "' AND " + CH + " <> '" + 32767.ToString()
                                                    + "' AND " + CH + " <> '" + 32769.ToString()
                                                    + "' AND " + CH + " <> '" + 32766.ToString()
                                                    + "' AND " + CH + " <> '" + 32765.ToString()
                                                    + "' AND " + CH + " <> '" + 32764.ToString()
                                                    + "' AND " + CH + " <> '" + 32763.ToString()
                                                    + "' AND " + CH + " <> '" + 65536.ToString() + "')"));
                            }

                            // Count of ordinary values, which is the divisor for the average. The
                            // average stays a sum when the count is zero.
                            chs[i].LogDataNum = Convert.ToInt32(dt[index].Compute("COUNT(CH" + (i + 1).ToString() + ")",
                                                "日付 <= #" + outdat[index].ToString("yyyy/MM/dd HH:mm:ss", culture)
                                                + "# AND (" + Unit + " = '" + sUnit + "' AND " + CH + " <> '" + 32771.ToString()
                                                + "' AND " + CH + " <> '" + 32767.ToString()
                                                + "' AND " + CH + " <> '" + 32769.ToString()
                                                + "' AND " + CH + " <> '" + 32766.ToString()
                                                + "' AND " + CH + " <> '" + 32765.ToString()
                                                + "' AND " + CH + " <> '" + 32764.ToString()
                                                + "' AND " + CH + " <> '" + 32763.ToString()
                                                + "' AND " + CH + " <> '" + 65536.ToString() + "')"));

                            //平均は算出した後の処理
                            if (chs[i].LogDataNum != 0)
                            {
                                chs[i].Graph.LogAveValue /= chs[i].LogDataNum;

                            }

                            // Rows stored with the 32763 code in the table are added to the gap
                            // count from the gap filling.
                            chs[i].LogErrorNum += Convert.ToInt32(dt[index].Compute("COUNT(CH" + (i + 1).ToString() + ")",
                                                "日付 <= #" + outdat[index].ToString("yyyy/MM/dd HH:mm:ss", culture)
                                                + "# AND (" + CH + " = '" + 32763.ToString() + "')"));

                            //測定間隔
                            if (logdata[i].Count > 0)
                            {
                                chs[i].Graph.LogSamplingInterval = new TimeSpan(0, 0, Convert.ToInt32(rows[rows.Length - 1]["収録間隔"]));
                            }
                        }
                        else
                        {
                            chs[i].Graph.LogMaxValue = 32771;
                            chs[i].Graph.LogMinValue = 32771;
                        }


                        //設定チェック
                        if (chs[i].Unit == m_graph.Measurement1 && chs[i].Graph.LogMaxValue != 32771)
                        {
                            ymax.Add(Convert.ToDouble(chs[i].Graph.LogMaxValue));
                            ymax.Add(Convert.ToDouble(chs[i].Graph.LogMinValue));
                        }

                        if (chs[i].Unit == m_graph.Measurement2 && chs[i].Graph.LogMaxValue != 32771)
                        {
                            ymin.Add(Convert.ToDouble(chs[i].Graph.LogMaxValue));
                            ymin.Add(Convert.ToDouble(chs[i].Graph.LogMinValue));
                        }

                    }

                    transmitters.SetChs(chs);
                    tr.Add(transmitters.Clone());

                }
                else
                {
                    // データがなかったとき
                    DataRow[] trn = pc.TbTrn.Select(transmitter[index].ID.ToString() + " = 送信器ID");
                    bool add = false;
                    for (int j = 0; j < 2; j++)
                    {
                        string sUnit = string.Empty;
                        if (trn.Length > 0)
                        {
                            int log = Convert.ToInt32(trn[0]["収録データ数"]);
                            sUnit = trn[0]["単位" + (j + 1).ToString()].ToString();
                            if (log > 0)
                            {
                                if (graph.Measurement1 == sUnit || graph.Measurement2 == sUnit)
                                {
                                    add = true;
                                    chs[j].Unit = sUnit;
                                    chs[j].Enabled = true;
                                }
                            }
                        }
                        chs[j].Graph.LogMaxValue = 32771;
                        chs[j].Graph.LogMinValue = 32771;
                    }
                    if (add)
                    {
                        transmitters.SetChs(chs);
                        tr.Add(transmitters.Clone());
                    }
                }
                logdata[0] = null;
                logdata[1] = null;
                System.Threading.Thread.Sleep(100);
            }

            // False when no transmitter matched, so GraphDisplay clears the view.
            if (tr.Count <= 0)
            {
                return false;
            }
            graph.SetTransmitterData((TransmitterData[])tr.ToArray(typeof(TransmitterData)));

            float upper = 0;
            float lower = 0;
            GraphData range = new GraphData();

            // Automatic ranging sorts the collected values, pads the overall max and min with
            // GraphRangeMax, and stores the result. With no values the axis gets 0/0, which
            // GraphDataInit turns into an empty range.
            if (graph.AutoRange1)
            {
                if (ymax.Count > 0)
                {
                    ymax.Sort();
                    upper = Convert.ToSingle(ymax[ymax.Count - 1]);
                    lower = Convert.ToSingle(ymax[0].ToString());
                    range = GraphRangeMax(upper, lower, graph.Measurement1, graph.Point1);
                    graph.Max1 = range.Max1;
                    graph.Min1 = range.Min1;
                }
                else
                {
                    graph.Max1 = 0;
                    graph.Min1 = 0;
                }
            }

            if (m_graph.AutoRange2)
            {
                if (ymin.Count > 0)
                {
                    ymin.Sort();
                    upper = Convert.ToSingle(ymin[ymin.Count - 1]);
                    lower = Convert.ToSingle(ymin[0].ToString());
                    range = GraphRangeMax(upper, lower, graph.Measurement2, graph.Point2);
                    graph.Max2 = range.Max1;
                    graph.Min2 = range.Min1;
                }
                else
                {
                    graph.Max2 = 0;
                    graph.Min2 = 0;
                }
            }

            return true;
        }

        /// <summary>
        /// Builds transmitters with no log entries and zero statistics, enabling each channel whose
        /// TbTrn unit matches an axis measurement. It returns false when none match, so the view is
        /// cleared.
        /// </summary>
        private bool GraphNotData(PCData pc, TransmitterData[] transmitter, GraphData graph)
        {
            ArrayList tr = new ArrayList();

            //送信器毎の設定
            for (int i = 0; i < transmitter.Length; i++)
            {
                DataRow[] rows;
                TransmitterData trans = new TransmitterData();

                rows = pc.TbTrn.Select("送信器ID = " + transmitter[i].ID.ToString());

                trans.ID = transmitter[i].ID;
                trans.Name = TransmitterIDMessage(pc, transmitter[i]);

                CHData[] ch = new CHData[2];
                ch[0] = new CHData();
                ch[1] = new CHData();


                bool add = false;
                //CHのセンサー値分処理
                for (int j = 0; j < 2; j++)
                {
                    string sUnit = string.Empty;
                    {
                        if (rows.Length > 0)
                        {
                            sUnit = rows[0]["単位" + (j+1).ToString()].ToString();
                            if (graph.Measurement1 == sUnit || graph.Measurement2 == sUnit)
                            {
                                add = true;
                                ch[j].Enabled = true;
                                ch[j].Unit = sUnit;
                            }
                        }
                        ch[j].Graph.LogMaxValue = 0;
                        ch[j].Graph.LogMinValue = 0;
                    }
                }

                if (add)
                {
                    trans.SetChs(ch);
                    tr.Add(trans.Clone());
                }

            }
            if (tr.Count <= 0)
            {
                return false;
            }
            graph.SetTransmitterData((TransmitterData[])tr.ToArray(typeof(TransmitterData)));
            return true;
        }

        /// <summary>
        /// Int32型の送信器IDを、行やerrorMessageに使う文字列に変換する
        /// </summary>
        /// <param name="trans"></param>
        /// <returns></returns>
        private string TransmitterIDMessage(PCData pc, TransmitterData transmitter)
        {
            object obj = new object();
            string id = string.Empty;

            DataRow[] trn = pc.TbTrn.Select("送信器ID = '" + transmitter.ID.ToString() + "'");

            if (trn.Length > 0)
            {
                obj = trn[0]["送信器名称"];
                if (obj != null)
                {
                    if (obj.ToString() != string.Empty)
                    {
                        id = trn[0]["送信器名称"].ToString();
                    }
                    else
                    {
                        id = "ID:" + transmitter.ID.ToString("X");
                    }
                }
                else
                {
                    id = "ID:" + transmitter.ID.ToString("X");
                }
            }
            else
            {
                id = "ID:" + transmitter.ID.ToString("X");
            }

            return id;
        }

        /// <summary>
		/// 最大値から、グラフの最大値を算出する
		/// </summary>
        private GraphData GraphRangeMax(float max, float min, string unit, int decpoint)
        {
            float dif = (float)max - min;
            GraphData range = new GraphData();
            double maxlimit = 0;
            double minlimit = 0;
            int formatnum = 0;

            range.Max1 = Math.Round(max + dif / 4, decpoint);
            range.Min1 = Math.Round(min - dif / 4, decpoint);

            formatnum = (int)Math.Pow(10, decpoint);

            if (unit == "℃")
            {
                maxlimit = 3000;
                minlimit = -300;

                if (range.Max1 > maxlimit)
                {
                    range.Max1 = maxlimit;
                }
                if (range.Min1 < minlimit)
                {
                    range.Min1 = minlimit;
                }

                // The ℃ branch truncates toward zero when scaling, while the other branches round
                // the maximum up and the minimum down.
                range.Max1 = (int)(range.Max1 * formatnum);
                range.Min1 = (int)(range.Min1 * formatnum);
            }
            else if (unit == "%RH")
            {
                maxlimit = 100;
                minlimit = 0;

                if (range.Max1 > maxlimit)
                {
                    range.Max1 = maxlimit;
                }
                if (range.Min1 < 0)
                {
                    range.Min1 = minlimit;
                }

                range.Max1 = (int)Math.Ceiling(range.Max1 * formatnum);
                range.Min1 = (int)Math.Floor(range.Min1 * formatnum);
            }
            else if (unit == "V")
            {
                maxlimit = 20;
                minlimit = -20;

                if (range.Max1 > maxlimit)
                {
                    range.Max1 = maxlimit;
                }
                if (range.Min1 < minlimit)
                {
                    range.Min1 = minlimit;
                }

                range.Max1 = (int)Math.Ceiling(range.Max1 * formatnum);
                range.Min1 = (int)Math.Floor(range.Min1 * formatnum);
            }
            else
            {
                maxlimit = 30000;
                minlimit = -30000;

                if (range.Max1 > maxlimit)
                {
                    range.Max1 = maxlimit;
                }
                if (range.Min1 < minlimit)
                {
                    range.Min1 = minlimit;
                }

                range.Max1 = (int)Math.Ceiling(range.Max1 * formatnum);
                range.Min1 = (int)Math.Floor(range.Min1 * formatnum);
            }

            // When the padded range has collapsed to one value, it is opened to 5 steps: 3 up and
            // 2 down, or 5 away from whichever limit it sits on.
            if (range.Max1 == range.Min1)
            {
                if (range.Max1 >= (maxlimit * formatnum))
                {
                    range.Min1 -= 5;
                }
                else if (range.Min1 <= (minlimit * formatnum))
                {
                    range.Max1 += 5;
                }
                else
                {
                    range.Max1 += 3;
                    range.Min1 -= 2;
                }

            }
            else
            {
                // The range is widened one step at a time, alternating maximum up and minimum
                // down, until the span divides by five. At a unit limit the other end moves
                // instead.
                int num = (int)(range.Max1 - range.Min1) % MAXYLINENUM;
                if (num != 0)
                {
                    int num1 = MAXYLINENUM - num;
                    for (int i = 0; i < num1; i++)
                    {
                        if ((i % 2) == 0)
                        {
                            if (range.Max1 >= (maxlimit * formatnum))
                            {
                                range.Min1 -= 1;
                            }
                            else
                            {
                                range.Max1 += 1;
                            }
                        }
                        else
                        {
                            if (range.Min1 <= (minlimit * formatnum))
                            {
                                range.Max1 += 1;
                            }
                            else
                            {
                                range.Min1 -= 1;
                            }
                        }
                    }
                }
            }

            // Dividing by 10^decpoint turns the integer steps back into values.
            range.Max1 /= formatnum;
            range.Min1 /= formatnum;

            return range;
        }

        /// <summary>
		/// グラフの最大値を算出する
		/// </summary>
        private float GraphRangeTemp(float max, float min, float diff)
        {
            float range = max;
            if (diff <= 1)
            {
                range += 1;
            }
            else if (diff <= 2)
            {
                range += 2;
            }
            else if (diff <= 2.5)
            {
                range += 2.5f;
            }
            else if (diff <= 5)
            {
                range += 5;
            }
            else if (diff <= 10)
            {
                range += 10;
            }
            else if (diff <= 20)
            {
                range += 20;
            }
            else if (diff <= 25)
            {
                range += 25;
            }
            else if (diff <= 50)
            {
                range += 50;
            }
            else if (diff <= 100)
            {
                range += 100;
            }
            else if (diff <= 200)
            {
                range += 200;
            }
            else if (diff <= 250)
            {
                range += 250;
            }
            else if (diff <= 300)
            {
                range += 300;
            }
            else if (diff <= 350)
            {
                range += 350;
            }
            else if (diff <= 400)
            {
                range += 400;
            }
            else if (diff <= 500)
            {
                range += 500;
            }
            else if (diff <= 600)
            {
                range += 600;
            }
            else if (diff <= 700)
            {
                range += 700;
            }
            else if (diff <= 800)
            {
                range += 800;
            }
            else if (diff <= 900)
            {
                range += 900;
            }
            else
            {
                range = max;
            }

            return range;
        }

        /// <summary>
		/// グラフの最大値を算出する
		/// </summary>
        private float GraphRangeHumidity(float max, float min, float diff)
        {
            float range = max;
            if (diff <= 1)
            {
                range += 1;
            }
            else if (diff <= 2)
            {
                range += 2;
            }
            else if (diff <= 2.5)
            {
                range += 2.5f;
            }
            else if (diff <= 5)
            {
                range += 5;
            }
            else if (diff <= 10)
            {
                range += 10;
            }
            else if (diff <= 20)
            {
                range += 20;
            }
            else if (diff <= 25)
            {
                range += 25;
            }
            else if (diff <= 50)
            {
                range += 50;
            }
            else if (diff <= 100)
            {
                range += 100;
            }
            else
            {
                range = max;
            }

            return range;
        }

        /// <summary>
        /// //ログデータからグラフを表示するのに必要な、ログを抜き出しと作成
        /// </summary>
        public void GraphDataSet(GraphData _garph)
        {
            TransmitterData[] argraphtransmitter = new TransmitterData[m_transmitter.Length];
            DrawGraphData[][][] ardrawGraphData = new DrawGraphData[m_transmitter.Length][][];

            // GraphDataInit must run first. It sets m_dtstart, m_dtend, m_xmax, the grid counts
            // and the y ranges used below.
            GraphDataInit(_garph);

            Application.DoEvents();

            //送信機を横軸ごとに1点に絞る
            int kugiri = ThinningOutinterval(m_xmax);

            this.BeginInvoke((MethodInvoker)(() =>
            {
                GraphStatus(GRAPH);
                // The progress maximum allows two channels per transmitter, each advancing by
                // slice widths across m_xmax.
                m_progGraph.Maximum = m_transmitter.Length * 2 * m_xmax; //CHの最大設定を設置
                m_progGraph.Value = 0;
            }));

            //送信器毎のCH数
            for (int i = 0; i < m_transmitter.Length; i++)
            {
                CHData[] chdata = m_transmitter[i].GetChs();
                CHData[] arnewch = new CHData[chdata.Length];

                ardrawGraphData[i] = new DrawGraphData[chdata.Length][];

                //CHの数だけ回す
                for (int j = 0; j < chdata.Length; j++)
                {
                    //最大値等を求めるために実数で最大値、最小値を設定
                    double max = -99999;
                    double min = 99999;
                    double ave = 0;
                    int over = 0;
                    int avenum = 0;
                    int errnum = 0;
                    GraphData.LogValue[] logdata = chdata[j].Graph.GetLogData();
                    ArrayList ardrawdata = new ArrayList();
                    List<GraphData.LogValue> drawdata = new List<GraphData.LogValue>();

                    //時間を真のデータに合わせる
                    int x2 = 0;
                    // Each slice scans every entry, and an entry is taken when its offset lies in
                    // [x2, x2 + kugiri) and its date lies inside the window. A slice reaching
                    // m_xmax also takes every later offset.
                    while (x2 < m_xmax)
                    {
                        GraphData.LogValue firstdate = new GraphData.LogValue();
                        GraphData.LogValue max2 = new GraphData.LogValue();
                        GraphData.LogValue smin2 = new GraphData.LogValue();
                        GraphData.LogValue lastdate = new GraphData.LogValue();
                        GraphData.LogValue middate = new GraphData.LogValue();
                        bool minflag = false;
                        bool smim = false;

                        bool firstdateflag = false;
                        bool lastdateflag = false;
                        bool middateflag = false;
                        ArrayList dolist = new ArrayList();

                        if (logdata.Length > 0)
                        {
                            // Despite the names, max2 keeps the slice's smallest value (it starts
                            // at 99999 and takes smaller values), and smin2 keeps the largest (it
                            // starts at -99999).
                            max2.LogData = 99999;
                            smin2.LogData = -99999;
                            max2.LogDate = new DateTime();
                            smin2.LogDate = new DateTime();
                            firstdate.LogDate = new DateTime();
                        }

                        for (int k = 0; k < logdata.Length; k++)
                        {

                            TimeSpan t1 = logdata[k].LogDate - m_dtstart;
                            if (x2 <= t1.TotalSeconds)
                            {
                                if ((x2 + kugiri) > t1.TotalSeconds || ((x2 + kugiri) >= m_xmax))
                                {
                                    if (logdata[k].LogDate >= m_dtstart && logdata[k].LogDate <= m_dtend)
                                    {
                                        ardrawdata.Add(logdata[k]);

                                        // Coded entries are left out of the statistics and kept in
                                        // dolist for placement. Those coded 32763 are counted as
                                        // gaps.
                                        if (logdata[k].LogData == 32771		// 異常データ
                                            || logdata[k].LogData == 32767	// 未測定
                                            || logdata[k].LogData == 32769	// 測定中
                                            || logdata[k].LogData == 32765	// OpticExchengeErr
                                            || logdata[k].LogData == 32766	// OpticVerioErr
                                            || logdata[k].LogData == 32764	// 校正データ
                                            || logdata[k].LogData == 32763	// エラーデータ
                                            || logdata[k].LogData == 65536)	// 積算初期値
                                        {
                                            dolist.Add(logdata[k]);
                                            if (logdata[k].LogData == 32763)
                                            {
                                                errnum++;
                                            }
                                        }
                                        else
                                        {
                                            //平均算出用
                                            ave += logdata[k].LogData;
                                            avenum++;

                                            //最高値が出現した時
                                            if (logdata[k].LogData > max)
                                            {
                                                max = logdata[k].LogData;
                                            }

                                            //最低値が出現した時
                                            if (logdata[k].LogData < min)
                                            {
                                                min = logdata[k].LogData;
                                            }

                                            //逸脱データ数算出
                                            if (m_graph.IsStandardLineStart1 && m_graph.Measurement1 == chdata[j].Unit)
                                            {
                                                double upperLine = _garph.StandardLineStart1_1;
                                                double lowerLine = _garph.StandardLineStart1_2;

                                                if (_garph.StandardLineStart1_1 < _garph.StandardLineStart1_2)
                                                {
                                                    upperLine = _garph.StandardLineStart1_2;
                                                    lowerLine =_garph.StandardLineStart1_1;
                                                }

                                                if (logdata[k].LogData > upperLine || logdata[k].LogData < lowerLine)
                                                {
                                                    over++;
                                                }
                                            }
                                            else if (m_graph.IsStandardLineStart2 && m_graph.Measurement2 == chdata[j].Unit)
                                            {
                                                double upperLine = _garph.StandardLineStart2_1;
                                                double lowerLine = _garph.StandardLineStart2_2;

                                                if (_garph.StandardLineStart2_1 < _garph.StandardLineStart2_2)
                                                {
                                                    upperLine = _garph.StandardLineStart2_2;
                                                    lowerLine = _garph.StandardLineStart2_1;
                                                }

                                                if (logdata[k].LogData > upperLine || logdata[k].LogData < lowerLine)
                                                {
                                                    over++;
                                                }
                                            }

                                            if (max2.LogData > logdata[k].LogData)
                                            {
                                                max2.LogDate = logdata[k].LogDate;
                                                max2.LogData = logdata[k].LogData;
                                                minflag = true;
                                            }
                                            if (smin2.LogData < logdata[k].LogData)
                                            {
                                                smin2.LogDate = logdata[k].LogDate;
                                                smin2.LogData = logdata[k].LogData;
                                                smim = true;
                                            }
                                        }


                                    }
                                }
                            }
                        }
                        // A channel without entries advances the progress bar and leaves the slice
                        // loop, which gives it an empty point list.
                        if (logdata.Length == 0)
                        {
                            try
                            {
                                this.BeginInvoke((MethodInvoker)(() =>
                                {
                                    if (m_progGraph.Value + (m_xmax - kugiri) >= m_progGraph.Maximum)
                                    {
                                        m_progGraph.Value = m_progGraph.Maximum;
                                    }
                                    else
                                    {
                                        m_progGraph.Value += m_xmax - kugiri;
                                    }
                                }));
                            }
                            catch (Exception)
                            {
                            }
                            break;
                        }

                        // Coded entries are placed around the slice's minimum and maximum times.
                        // The last one before both becomes firstdate, the last one between them
                        // middate, and the last one after both lastdate. A slice with only coded
                        // entries keeps just its first coded entry.
                        if (dolist.Count > 0)
                        {
                            if (minflag || smim)
                            {

                                for (int l = 0; l < dolist.Count; l++)
                                {
                                    GraphData.LogValue gd = (GraphData.LogValue)dolist[l];
                                    if (max2.LogDate > gd.LogDate && smin2.LogDate > gd.LogDate)
                                    {
                                        firstdate.LogDate = gd.LogDate;
                                        firstdate.LogData = gd.LogData;
                                        firstdateflag = true;

                                    }

                                    if ((max2.LogDate < gd.LogDate && smin2.LogDate > gd.LogDate) || (max2.LogDate > gd.LogDate && smin2.LogDate < gd.LogDate))
                                    {
                                        middate.LogDate = gd.LogDate;
                                        middate.LogData = gd.LogData;
                                        middateflag = true;
                                    }

                                    if (max2.LogDate < gd.LogDate && smin2.LogDate < gd.LogDate)
                                    {
                                        lastdate.LogDate = gd.LogDate;
                                        lastdate.LogData = gd.LogData;
                                        lastdateflag = true;
                                    }
                                }
                            }
                            else
                            {
                                GraphData.LogValue gd = (GraphData.LogValue)dolist[0];
                                drawdata.Add(gd);
                            }
                        }
                        if (firstdateflag)
                        {
                            drawdata.Add(firstdate);
                        }

                        // Points are added in time order: the earlier of the minimum and maximum,
                        // any middle coded point, then the later one. For example, 20 at 10:00, a
                        // code at 10:01 and 25 at 10:02 give 20, the code, 25. A maximum with the
                        // same time as the minimum is not added twice.
                        if (max2.LogDate <= smin2.LogDate)
                        {
                            if (minflag)
                            {
                                drawdata.Add(max2);
                            }
                            if (middateflag)
                            {
                                drawdata.Add(middate);
                            }
                            if (max2.LogDate != smin2.LogDate)
                            {
                                drawdata.Add(smin2);
                            }
                        }
                        else
                        {
                            drawdata.Add(smin2);
                            if (middateflag)
                            {
                                drawdata.Add(middate);
                            }
                            if (minflag)
                            {
                                drawdata.Add(max2);
                            }
                        }
                        // A trailing coded point is dropped when its value equals the slice
                        // minimum or maximum.
                        if (lastdateflag)
                        {
                            if (lastdate.LogData != max2.LogData && lastdate.LogData != smin2.LogData)
                            {
                                drawdata.Add(lastdate);
                            }
                        }


                        try
                        {
                            this.BeginInvoke((MethodInvoker)(() =>
                            {
                                if (m_progGraph.Value + kugiri >= m_progGraph.Maximum)
                                {
                                    m_progGraph.Value = m_progGraph.Maximum;
                                }
                                else
                                {
                                    m_progGraph.Value += kugiri;
                                }
                            }));
                        }
                        catch (Exception)
                        {
                        }

                        Application.DoEvents();
                        x2 += kugiri;
                    }
                    // The channel copy keeps every in-window entry, not only the reduced points,
                    // so a later zoom can draw finer detail.
                    GraphData.LogValue[] argedata = (GraphData.LogValue[])ardrawdata.ToArray(typeof(GraphData.LogValue));
                    arnewch[j] = new CHData();
                    arnewch[j].Unit = chdata[j].Unit;
                    arnewch[j].Graph.SetLogData(argedata);

					ardrawGraphData[i][j] = new DrawGraphData[drawdata.Count];
                    for (int l = 0; l < drawdata.Count; ++l)
                    {
                        ardrawGraphData[i][j][l] = new DrawGraphData();
                        ardrawGraphData[i][j][l].date = drawdata[l].LogDate;
                        ardrawGraphData[i][j][l].value = drawdata[l].LogData.ToString();
                    }

                    Application.DoEvents();
                    if (m_drawend)
                    {
                        return;
                    }

                    // With no ordinary values, the minimum stays 99999. CalcDataDisplay's test
                    // against 32771 then shows "---" for max, min, average and out-of-range count.
                    arnewch[j].LogDataNum = ardrawdata.Count;
                    arnewch[j].LogErrorNum = errnum;
                    arnewch[j].Enabled = chdata[j].Enabled;
                    arnewch[j].Graph.OverCount = over;
                    arnewch[j].Graph.LogMaxValue = Convert.ToDouble(max);
                    arnewch[j].Graph.LogMinValue = Convert.ToDouble(min);
                    arnewch[j].Graph.LogAveValue = Convert.ToDouble(ave / avenum);
                }

                argraphtransmitter[i] = new TransmitterData();
                argraphtransmitter[i].Name = m_transmitter[i].Name;
                argraphtransmitter[i].ID = m_transmitter[i].ID;
                argraphtransmitter[i].SetChs(arnewch);

                System.Threading.Thread.Sleep(10);
            }

            this.BeginInvoke((MethodInvoker)(() =>
            {
                m_progGraph.Value = m_progGraph.Maximum;
            }));

            // The drawing flag is cleared while the arrays are swapped and set again afterwards,
            // so paints between the two steps draw no channel lines.
            m_isDrawGraph = false;
            m_graphs = (DrawGraphData[][][])ardrawGraphData.Clone();
            m_transmitter = (TransmitterData[])argraphtransmitter.Clone();
            m_isDrawGraph = true;
        }

        /// <summary>
        /// x、y軸の設定に関する
        /// </summary>
        private void GraphDataInit(GraphData _graph)
        {
            m_dtstart = _graph.StartDate;
            m_dtend = _graph.EndDate;
            m_dtstart = Convert.ToDateTime(m_dtstart.ToString("yyyy/MM/dd HH:mm"));
            m_dtend = Convert.ToDateTime(m_dtend.ToString("yyyy/MM/dd HH:mm"));

            TimeSpan t1 = m_dtend - m_dtstart;
            if (t1.TotalMinutes >= 10)
            {
                while (t1.TotalMinutes % 10 != 0)
                {
                    m_dtend = m_dtend.AddMinutes(1);
                    t1 = m_dtend - m_dtstart;
                }
            }

            if (t1.TotalMinutes == 0)
            {
                m_dtend = m_dtend.AddMinutes(1);
                t1 = m_dtend - m_dtstart;
            }

            m_xmax = (int)t1.TotalSeconds;
            int output = 0;
            // This loop leaves m_xlinenum at 10 for windows of ten minutes or more. For shorter
            // windows it equals the minute count; for example, 7 minutes gives 7 divisions,
            // because 7 % 10 = 7 and then 7 % 7 = 0.
            for (int i = 10; i != 0; i = output)
            {
                output = Convert.ToInt32(t1.TotalMinutes) % i;
                m_xlinenum = i;
            }

            
            //最大値が0,最低値が0の場合にグラフが初期化しなくなるのを修正
            m_ymin1 = (float)_graph.Min1;
            m_ymax1 = (float)_graph.Max1;
            m_ymin2 = (float)_graph.Min2;
            m_ymax2 = (float)_graph.Max2;

            // When an axis's min equals its max, the min becomes 0, so an axis with both values at
            // 30 spans 0 to 30, and 0/0 stays an empty axis.
            if (m_ymin1 == m_ymax1)
            {
                m_ymin1 = 0;
            }

            if (m_ymin2 == m_ymax2)
            {
                m_ymin2 = 0;
            }

        }


        #region デートタイムを５分に切って変換（未使用）
        private DateTime DateTimeRoundDown(DateTime dt)
        {
            DateTime dtx = new DateTime();

            string fmt = "yyyy/MM/dd HH:mm:ss";

            string hour = String.Format("{0:00}", dt.Hour);
            string min = String.Format("{0:00}", dt.Minute);
            string sec = String.Format("{0:00}", dt.Second);

            if (Convert.ToInt32(min.Substring(1, 1)) < 5)
            {
                min = min.Substring(0, 1) + "0";
            }
            else
            {
                min = min.Substring(0, 1) + "5";
            }

            string collectedDate = dt.Date.ToString("yyyy/MM/dd ") + hour.ToString() + ":" + min.ToString() + ":" + sec.ToString();
            dtx = DateTime.ParseExact(collectedDate, fmt, null);

            return dtx;

        }

        /// <summary>
        /// デートタイムを５分に切り上げて変換
        /// </summary>
        private DateTime DateTimeRoundUp(DateTime dt)
        {
            DateTime dtx = new DateTime();
            string fmt = "yyyy/MM/dd HH:mm:ss";

            string hour = String.Format("{0:00}", dt.Hour);
            string min = String.Format("{0:00}", dt.Minute);
            string sec = String.Format("{0:00}", dt.Second);

            if (Convert.ToInt32(min.Substring(0, 2)) > 55)
            {
                if (dt.Hour < 23)
                {
                    hour = String.Format("{0:00}", (dt.Hour + 1));
                }
                else
                {
                    hour = "00";
                    dt = dt.Date.AddDays(1);
                }
                min = "00";
            }
            else
            {
                int umin = Convert.ToInt32(min.Substring(1, 1));
                if (umin != 0)
                {
                    if (umin > 5)
                    {
                        min = (Convert.ToInt32(min.Substring(0, 1)) + 1).ToString() + "0";
                    }
                    else
                    {
                        min = min.Substring(0, 1) + "5";
                    }
                }
            }

            string collectedDate = dt.Date.ToString("yyyy/MM/dd ") + hour.ToString() + ":" + min.ToString() + ":" + sec.ToString();

            dtx = DateTime.ParseExact(collectedDate, fmt, null);

            return dtx;

        }
        #endregion 

        /// <summary>
        /// 測定値によって表示するデトーーを変える
        /// </summary>
        private string LineTextReturn(string measument)
        {
            string strMeasument = string.Empty;

            if (measument == "℃")
            {
                strMeasument = "TEMP";
            }
            else if (measument == "%RH")
            {
                strMeasument = "HUME";
            }
            else if (measument == "mV")
            {
                strMeasument = "電圧(mv)";
            }
            else if (measument == "V")
            {
                strMeasument = "電圧(V)";
            }
            else if (measument == "ppm")
            {
                strMeasument = "濃度";
            }
            else if (measument == "%O2")
            {
                strMeasument = "酸素";
            }
            else if (measument == "kWh")
            {
                strMeasument = "電力(kWh)";
            }
            else if (measument == "Wh")
            {
                strMeasument = "電力(Wh)";
            }
            else
            {
                strMeasument = "設定なし";
            }

            return strMeasument;
        }

        #region ステータスバーに関する内容
        /// <summary>
        /// スレッドを使って、ステータスバーに処理を表示。
        /// </summary>
        /// <param name="index">表示させる内容</param>
        private void GraphStatus(int index)
        {
            this.BeginInvoke((MethodInvoker)(() =>
            {
                switch (index)
                {
                    // データ取得中
                    case DATAREAD:
                        m_lblStatus.Text = "データ取得中";
                        m_lblStatus.ProgressText = "データ取得中";
                        m_lblStatus.TextAlign = ContentAlignment.MiddleCenter;
                        //プログレスバーを非表示
                        m_lblStatus.StopWatch();
                        m_lblStatus.BackColor = Color.Orange;
                        break;
                    // グラフ作成開始時
                    case GRAPH:
                        m_lblStatus.Text = "グラフ表示中";
                        m_lblStatus.ProgressText = "グラフ表示中";
                        m_lblStatus.TextAlign = ContentAlignment.MiddleLeft;
                        //プログレスバーを表示
                        m_lblStatus.StartWatch(700);
                        m_lblStatus.BackColor = Color.Orange;
                        break;
                    //グラフを表示中止
                    case CANCEL:
                        m_lblStatus.Text = "グラフ表示中止";
                        m_lblStatus.TextAlign = ContentAlignment.MiddleCenter;
                        //プログレスバーを非表示
                        m_lblStatus.StopWatch();
                        m_progGraph.Value = 0;
                        m_lblStatus.BackColor = Color.Yellow;
                        break;
                    //グラフ表示完了時
                    case COMPLETE:
                        m_lblStatus.Text = "グラフ表示完了";
                        m_lblStatus.TextAlign = ContentAlignment.MiddleCenter;
                        //プログレスバーを非表示
                        m_lblStatus.StopWatch();
                        m_lblStatus.BackColor = Color.DodgerBlue;
                        break;
                    default:
                        break;
                }
            }));
        }
        #endregion

        /// <summary>
        /// Step used by the last scroll, equal to one x division of the window.
        /// </summary>
        private TimeSpan m_interval = new TimeSpan();
        /// <summary>
        /// グラフの右にスクロール
        /// </summary>
        public void RightScroll()
        {
            //処理中なら何もしない
            if (m_isleftright)
            {
                return;
            }

            TimeSpan t1 = m_dtend - m_dtstart;

            //表示期間と同じ値を間隔にする
            m_interval = new TimeSpan(0, Convert.ToInt32(t1.TotalMinutes / m_xlinenum), 0);

            //ひとつ前のものに足す
            DateTime altStartdate = m_graphExpansion.StartDate + m_interval;
            DateTime altEnddate = m_graphExpansion.EndDate + m_interval;

            // Moves that would put either end of the window outside the fixed bounds below are
            // ignored.
            DateTime minLimit = new DateTime(2000, 1, 1);
            DateTime maxLimit = new DateTime(2050, 1, 1, 23, 59, 0);


            //取得が不可能な範囲をスルー
            if (altStartdate <= minLimit || altStartdate >= maxLimit || altEnddate <= minLimit || altEnddate >= maxLimit)
            {
                return;
            }

            m_isleftright = true;

            前に戻るToolStripMenuItem.Enabled = false;
            元に戻すToolStripMenuItem.Enabled = false;
            右にスクロールToolStripMenuItem.Enabled = false;
            左にスクロールToolStripMenuItem.Enabled = false;

            bool exp = false;
            // When the top history entry is a zoom, the zoom settings are saved; otherwise the
            // full graph settings are saved. The false flag marks this entry as a scroll.
            if (m_argraphListex[2].Count > 0)
            {
                exp = Convert.ToBoolean(m_argraphListex[2][m_argraphListex[2].Count - 1]);
            }

            if (exp)
            {
                m_argraphListex[0].Add(m_graphExpansion.Clone());
            }
            else
            {
                m_argraphListex[0].Add(m_graph.Clone());
            }
            m_argraphListex[1].Add(m_transmitter.Clone());
            m_argraphListex[2].Add(false);

            // Automatic ranging is switched off so LogDataRead keeps the y ranges copied from the
            // zoom, and it is restored after the reload.
            GraphData graphbefore = m_graph.Clone();
            bool graphrange1 = m_graph.AutoRange1;
            bool graphrange2 = m_graph.AutoRange2;

            m_graph.AutoRange1 = false;
            m_graph.AutoRange2 = false;

            m_graph.StartDate = altStartdate;
            m_graph.EndDate = altEnddate;
            m_graph.Min1 = m_graphExpansion.Min1;
            m_graph.Max1 = m_graphExpansion.Max1;
            m_graph.Min2 = m_graphExpansion.Min2;
            m_graph.Max2 = m_graphExpansion.Max2;
            // The new start is set as StartDateLog on each requested transmitter.
            for (int i = 0; i < m_graphtransmitter.Length; ++i)
            {
                m_graphtransmitter[i].StartDateLog = altStartdate;
            }

            // GraphView reloads synchronously. GraphDisplay then makes m_graphExpansion a clone of
            // the shifted m_graph, so the next scroll moves on from here.
            GraphView(m_pc);

            // On a read error a message is shown and only the scroll commands are re-enabled. The
            // settings from before the scroll are restored and the pushed history entry is removed.
            if (m_strerror != string.Empty)
            {
                MessageBox.Show(this, "データが取得できませんでした。\r\n" + m_strerror, "トレンドグラフ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                m_graph = graphbefore;
                m_argraphListex[0].RemoveAt(m_argraphListex[0].Count - 1);
                m_argraphListex[1].RemoveAt(m_argraphListex[1].Count - 1);
                m_argraphListex[2].RemoveAt(m_argraphListex[2].Count - 1);
                
                右にスクロールToolStripMenuItem.Enabled = true;
                左にスクロールToolStripMenuItem.Enabled = true;

                m_isleftright = false;
                return;
            }

            m_graph.AutoRange1 = graphrange1;
            m_graph.AutoRange2 = graphrange2;

            if (m_argraphListex[0].Count > 0)
            {
                前に戻るToolStripMenuItem.Enabled = true;
                元に戻すToolStripMenuItem.Enabled = true;
            }
            右にスクロールToolStripMenuItem.Enabled = true;
            左にスクロールToolStripMenuItem.Enabled = true;

            this.Focus();

            m_isleftright = false;
        }

        /// <summary>
        /// 左にスクロール
        /// </summary>
        public void LeftScroll()
        {
            //処理中なら何もしない
            if (m_isleftright)
            {
                return;
            }

            TimeSpan t1 = m_dtend - m_dtstart;

            //表示期間と同じ値を間隔にする
            m_interval = new TimeSpan(0, Convert.ToInt32(t1.TotalMinutes / m_xlinenum), 0);

            //ひとつ前のものを引く
            DateTime altStartdate = m_graphExpansion.StartDate - m_interval;
            DateTime altEnddate = m_graphExpansion.EndDate - m_interval;

            DateTime minLimit = new DateTime(2000, 1, 1);
            DateTime maxLimit = new DateTime(2050, 1, 1, 23, 59, 0);

            //取得が不可能な範囲をスルー
            if (altStartdate <= minLimit || altStartdate >= maxLimit || altEnddate <= minLimit || altEnddate >= maxLimit)
            {
                return;
            }

            m_isleftright = true;

            前に戻るToolStripMenuItem.Enabled = false;
            元に戻すToolStripMenuItem.Enabled = false;
            右にスクロールToolStripMenuItem.Enabled = false;
            左にスクロールToolStripMenuItem.Enabled = false;
            
            bool exp = false;
            if (m_argraphListex[2].Count > 0)
            {
                exp = Convert.ToBoolean(m_argraphListex[2][m_argraphListex[2].Count - 1]);
            }

            if (exp)
            {
                m_argraphListex[0].Add(m_graphExpansion.Clone());
            }
            else
            {
                m_argraphListex[0].Add(m_graph.Clone());
            }
            m_argraphListex[1].Add(m_transmitter.Clone());
            m_argraphListex[2].Add(false);

            GraphData graphbefore = m_graph.Clone();
            bool graphrange1 = m_graph.AutoRange1;
            bool graphrange2 = m_graph.AutoRange2;

            m_graph.AutoRange1 = false;
            m_graph.AutoRange2 = false;

            m_graph.StartDate = altStartdate;
            m_graph.EndDate = altEnddate;
            m_graph.Min1 = m_graphExpansion.Min1;
            m_graph.Max1 = m_graphExpansion.Max1;
            m_graph.Min2 = m_graphExpansion.Min2;
            m_graph.Max2 = m_graphExpansion.Max2;
            // Here the new start is set as StartDate on each requested transmitter.
            for (int i = 0; i < m_graphtransmitter.Length; ++i)
            {
                m_graphtransmitter[i].StartDate = altStartdate;
            }

            GraphView(m_pc);

            if (m_strerror != string.Empty)
            {
                MessageBox.Show(this, "データが取得できませんでした。\r\n" + m_strerror, "トレンドグラフ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                m_graph = graphbefore;
                m_argraphListex[0].RemoveAt(m_argraphListex[0].Count - 1);
                m_argraphListex[1].RemoveAt(m_argraphListex[1].Count - 1);
                m_argraphListex[2].RemoveAt(m_argraphListex[2].Count - 1);
                右にスクロールToolStripMenuItem.Enabled = true;
                左にスクロールToolStripMenuItem.Enabled = true;

                m_isleftright = false;
                return;
            }

            m_graph.AutoRange1 = graphrange1;
            m_graph.AutoRange2 = graphrange2;

            if (m_argraphListex[0].Count > 0)
            {
                前に戻るToolStripMenuItem.Enabled = true;
                元に戻すToolStripMenuItem.Enabled = true;
            }
            右にスクロールToolStripMenuItem.Enabled = true;
            左にスクロールToolStripMenuItem.Enabled = true;
            this.Focus();

            m_isleftright = false;
        }

        /// <summary>
        /// 拡大範囲する
        /// </summary>
        private void GraphExpansion(PointF point1, PointF point2)
        {

            // With the 975-pixel box the mapped width is 875, so a 60-minute window gives about
            // 0.0686 minutes per pixel.
            int width = picTrendGraph.Width - GRAPHLEFT - GRAPHRIGHT;
            int height = picTrendGraph.Height;
            

            TimeSpan t1 = m_dtend - m_dtstart;

            float range1 = m_ymax1 - m_ymin1;
            float range2 = m_ymax2 - m_ymin2;

            double timerange = t1.TotalMinutes / width;

            double y1range = range1 / height;
            double y2range = range2 / height;

            int xpixcel = width / m_xlinenum;
            int ypixcel = height / m_ylinenum;

            DateTime altstart = m_dtstart;
            DateTime altend = m_dtend;
            float alt1max = m_ymax1;
            float alt1min = m_ymin1;
            float alt2max = m_ymax2;
            float alt2min = m_ymin2;


            float x1 = 0;
            float x2 = 0;

            if (m_NewPoint.X >= m_OldPoint.X)
            {
                x1 = point1.X;
                x2 = point2.X;
            }
            else
            {
                x1 = point2.X;
                x2 = point1.X;
            }

            // Only windows longer than five minutes are narrowed in time. For example, with a
            // 10:00 start, selection x 105 and 543 give 3 and 33 minutes, so the new window is
            // 10:03 to 10:33.
            if (t1.TotalMinutes > 5)
            {
                int adjust = (int)((x1 - GRAPHLEFT) * timerange);
                int adjust2 = (int)((x2 - GRAPHLEFT) * timerange);

                TimeSpan sp1 = new TimeSpan(0, adjust, 0);
                altstart = m_dtstart + sp1;
                TimeSpan sp2 = new TimeSpan(0, adjust2, 0);
                altend = m_dtstart + sp2;
            }

            clsCulc culc = new clsCulc();


            //２の小数点位置参照のためのshort値
            short decpos1 = 1;
            short decpos2 = 0;

            float topY = 0;
            float bottomY = 0;

            // The upper edge of the selection gives the maximum. With height 376, axis 0 to 50 and
            // y 100, the value is (376 - 100) * 50 / 376, about 36.70.
            if (m_NewPoint.Y >= m_OldPoint.Y)
            {
                topY = point1.Y;
                bottomY = point2.Y;
            }
            else
            {
                topY = point2.Y;
                bottomY = point1.Y;
            }

            alt1max = m_ymin1 + (float)((height - topY) * y1range);
            alt1min = m_ymin1 + (float)((height - bottomY) * y1range);
            alt2max = m_ymin2 + (float)((height - topY) * y2range);
            alt2min = m_ymin2 + (float)((height - bottomY) * y2range);

            decpos1 = (short)m_graph.Point1;
            decpos2 = (short)m_graph.Point2;



            // Values are scaled to integer steps, with the maximum rounded up and the minimum
            // down, and widened alternately until the span divides by five. For example, with one
            // decimal 36.70/12.3 becomes 367/123, span 244, widened to 368/123.
            int formatstr = (int)Math.Pow(10, decpos1);

            alt1max = (int)Math.Ceiling(alt1max * formatstr);
            alt1min = (int)Math.Floor(alt1min * formatstr);

            int dec = (int)(alt1max - alt1min) % MAXYLINENUM;
            if (dec != 0)
            {
                int loop = MAXYLINENUM - dec;
                for (int i = 0; i < loop; i++)
                {
                    if ((i % 2) == 0)
                    {
                        alt1max += 1;
                    }
                    else
                    {
                        alt1min -= 1;
                    }
                }
            }
            alt1max /= formatstr;
            alt1min /= formatstr;

            formatstr = (int)Math.Pow(10, decpos2);
            alt2max = (int)Math.Ceiling(alt2max * formatstr);
            alt2min = (int)Math.Floor(alt2min * formatstr);

            dec = (int)(alt2max - alt2min) % MAXYLINENUM;
            if (dec != 0)
            {
                int loop = MAXYLINENUM - dec;
                for (int i = 0; i < loop; i++)
                {
                    if ((i % 2) == 0)
                    {
                        alt2max += 1;
                    }
                    else
                    {
                        alt2min -= 1;
                    }
                }
            }
            alt2max /= formatstr;
            alt2min /= formatstr;

            // The grid line count is chosen from axis 1 when its new range is non-empty, otherwise
            // from axis 2.
            if (alt1max != alt1min)
            {
                YLineJudge(alt1max, alt1min, decpos1);
            }
            else
            {
                YLineJudge(alt2max, alt2min, decpos2);
            }
            // The axis 2 minimum is lowered to make its span a multiple of the grid count in its
            // steps. For example, with 5 lines and no decimals, span 12 gives mod 2 and lowers the
            // minimum by 3. A span that already divides is lowered by a full 5.
            decimal dec1 = m_ylinenum / (decimal)Math.Pow(10, decpos2);
            decimal mod = ((decimal)alt2max - (decimal)alt2min) % dec1;
            alt2min = alt2min - (float)(dec1 - mod);


            // When both axes have collapsed to single values, the method returns without changing
            // the view.
            if (m_graph.Measurement1 != "設定無し" || m_graph.Measurement2 != "設定無し")
            {
                if (alt1min == alt1max && alt2min == alt2max)
                {
                    return;
                }
            }

            // An axis that had no range (0/0) keeps 0/0 instead of the computed values.
            if (m_ymin1 == 0 && m_ymax1 == 0)
            {
                alt1min = 0;
                alt1max = 0;
            }
            if (m_ymin2 == 0 && m_ymax2 == 0)
            {
                alt2min = 0;
                alt2max = 0;
            }

            m_graphExpansion.StartDate = altstart;
            m_graphExpansion.EndDate = altend;
            m_graphExpansion.Min1 = alt1min;
            m_graphExpansion.Max1 = alt1max;
            m_graphExpansion.Min2 = alt2min;
            m_graphExpansion.Max2 = alt2max;

            GraphDataSet(m_graphExpansion);
        }

        /// <summary>
        /// Chooses the horizontal grid line count from a range. It tries step sizes 5, 4, 3, 2 and
        /// 1 in units of 10^-decimal. A span larger than the first step always gives 5. A span
        /// equal to a step size gives that count; for example, with no decimals a span of 3 gives
        /// 3. If no step fits, the count is left unchanged.
        /// </summary>
        private void YLineJudge(float max, float min, short _decimal)        {            int diff;            decimal mod = 0;            decimal dec = 0;            decimal graphmin = (decimal)min;            for (int i = 0; i < 5; i++)            {                decimal step = ((decimal)5 - i) / (decimal)Math.Pow(10, _decimal);                diff = (int)(max - min);                dec = ((decimal)max - (decimal)min);                mod = dec % step;                if (dec > step)                {                    graphmin -= mod;                    mod = 0;                }                if (mod == 0)                {                    m_ylinenum = 5 - i;                    return;                }            }        }

        /// <summary>
        /// データグリッドから抜き出したデータをカウントして、表示させる
        /// </summary>
        private void CalcDataDisplay()
        {
            int num1 = 0;
            int num2 = 0;

            for (int i = 0; i < m_transmitter.Length; i++)
            {
                CHData[] ch = m_transmitter[i].GetChs();

                for (int j = 0; j < ch.Length; j++)
                {
                    if (ch[j].Enabled)
                    {
                        bool isOverNum = false;
                        // Decimal places and out-of-range counting come from the axis whose
                        // measurement equals the channel unit.
                        if (ch[j].Unit == m_graph.Measurement1)
                        {
                            num2 = m_graph.Point1;
                            isOverNum = m_graph.IsOverNum1;
                        }
                        else if (ch[j].Unit == m_graph.Measurement2)
                        {
                            num2 = m_graph.Point2;
                            isOverNum = m_graph.IsOverNum2;
                        }

                        string strDecPoint = "0";

                        for (int l = 0; l < num2; l++)
                        {
                            if (l == 0)
                            {
                                strDecPoint += ".";
                            }
                            strDecPoint += "0";
                        }

                        dgvgraph.Rows[2].Cells[num1].Value = ch[j].LogDataNum;
                        dgvgraph.Rows[3].Cells[num1].Value = ch[j].LogErrorNum;

                        if (ch[j].LogDataNum > 0)
                        {
                            // A minimum of 32771 or more (the 32771 no-value mark, or the 99999
                            // start left when a slice set had no ordinary values) shows "---" in
                            // every statistic row.
                            if (ch[j].Graph.LogMinValue < 32771)
                            {
                                dgvgraph.Rows[5].Cells[num1].Value = ch[j].Graph.LogMaxValue.ToString(strDecPoint);
                                dgvgraph.Rows[6].Cells[num1].Value = ch[j].Graph.LogMinValue.ToString(strDecPoint);
                                dgvgraph.Rows[7].Cells[num1].Value = ch[j].Graph.LogAveValue.ToString(strDecPoint);
                                if (isOverNum)
                                {
                                    dgvgraph.Rows[8].Cells[num1].Value = ch[j].Graph.OverCount.ToString();
                                }
                                else
                                {
                                    dgvgraph.Rows[8].Cells[num1].Value = "---";
                                }
                            }
                            else
                            {
                                dgvgraph.Rows[5].Cells[num1].Value = "---";
                                dgvgraph.Rows[6].Cells[num1].Value = "---";
                                dgvgraph.Rows[7].Cells[num1].Value = "---";
                                dgvgraph.Rows[8].Cells[num1].Value = "---";
                            }
                        }
                        else
                        {
                            dgvgraph.Rows[5].Cells[num1].Value = "---";
                            dgvgraph.Rows[6].Cells[num1].Value = "---";
                            dgvgraph.Rows[7].Cells[num1].Value = "---";
                            dgvgraph.Rows[8].Cells[num1].Value = "---";
                        }
                    }
                    num1++;
                }
            }
        }

       
    }
}
