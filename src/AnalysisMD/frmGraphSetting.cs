/*
 * Edits one trend-graph configuration: the time range, or the realtime period and refresh
 * interval, the transmitters to plot, and the unit, range and reference lines for the left and
 * right axes. The caller must set table, tbunit, tbtrunit, Graph, IsCheck and p_IsViewMode before
 * the form loads, because Load and the combo-box handlers read them right away. On load,
 * LogDataSet builds the transmitter grid from table through TransmitterInfoSetting, then
 * UpdateVisible hides rows by group. Load then copies the GraphData into the controls, and the
 * unit handlers set input limits and decimal places. btnOk validates the inputs, writes them back
 * into the same GraphData, the selected transmitters and IsCheck, saves the GraphData through
 * SettingData, and closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AnalysisMD.ds;


namespace AnalysisMD
{
    public partial class frmGraphSetting : AnalysisMD.ctl.ChildForm
    {
        #region ユーザー定義プロパティ
        /// <summary>
        /// トレンドグラフ設定データーテーブルを取得、設定する。（プロパティ）
        /// </summary>
        public DataTable table
        {
            set 
            {
                m_tb = value;
            }
            get { return m_tb; }
        }
        /// <summary>
        /// Source rows for the grid. TransmitterInfoSetting reads the 送信器ID, 送信器名称, 最新日付 and グループ番号
        /// columns from it. It must be non-null before Load, which reads Rows.Count.
        /// </summary>
        private DataTable m_tb;

        /// <summary>
        /// 測定単位データーを取得、設定する。
        /// </summary>
        public DataTable tbunit
        {
            set
            {
                m_tbunit=value;
            }
            get { return m_tbunit; }
        }
        /// <summary>
        /// Unit list. Its 単位 column fills both combo boxes in NO order, and the unit handlers cast
        /// its rows to トレンドグラフ単位一覧Row to read the decimal places. Load reads Rows.Count, so it must
        /// be set before the form loads.
        /// </summary>
        private DataTable m_tbunit;

        /// <summary>
        /// 送信器単位一覧テーブルを取得、設定する。
        /// </summary>
        public dsLogData.送信器単位一覧DataTable tbtrunit
        {
            set
            {
                m_tbtrunit = value;
            }
            get { return m_tbtrunit; }
        }
        /// <summary>
        /// Pairs of 送信器ID and 単位. Both unit handlers query it for every grid row, so it must be set
        /// before LogDataSet changes a combo's SelectedIndex.
        /// </summary>
        private dsLogData.送信器単位一覧DataTable m_tbtrunit;

        /// <summary>
        /// 選択されている位置データーを取得、設定する。
        /// </summary>
        public bool[] IsCheck
        {
            set
            {
                m_isCheck = value;
            }
            get { return m_isCheck; }
        }
        /// <summary>
        /// Indexed by each row's colNo value, which is the row's position in table, not its grid
        /// index after sorting. It starts empty, so Load restores no check marks unless the caller
        /// supplies an array.
        /// </summary>
        private bool[] m_isCheck = new bool[0];

        /// <summary>
        /// 選択している送信器を取得、設定する。
        /// </summary>
        public TransmitterData[] Transmitters()
        {
            // Returns the array that btnOk or TransmitterId last stored. It is null if neither has
            // run.
            return m_transmitters;
        }
        public void TransmitterId(TransmitterData[] transmitters)
        {
            m_transmitters = transmitters;
        }
        private TransmitterData[] m_transmitters;

        /// <summary>
        /// グラフ設定データーオブジェクトを取得、設定する。
        /// </summary>
        public GraphData Graph
        {
            set
            {
                m_graph = value;
            }
            get { return m_graph; }
        }
        /// <summary>
        /// The settings being edited, changed in place. Load restores the period and check marks
        /// only when IsData is true, and btnOk clears IsData after applying. The unit handlers also
        /// write Point1 and Point2 here as soon as a unit is chosen, without waiting for btnOk.
        /// </summary>
        private GraphData m_graph = new GraphData();

        /// <summary>
        /// 判定設定表示モード
        /// </summary>
        public ucGraph.ViewMode p_IsViewMode
        {
            set { m_isViewMode = value; }
            get { return m_isViewMode; }
        }
        /// <summary>
        /// When set to REALTIME, Load shows the period and interval panel instead of the date
        /// range, turns off automatic axis range, and TransmitterInfoSetting starts with every row
        /// hidden.
        /// </summary>
        private ucGraph.ViewMode m_isViewMode;
        #endregion
        #region ユーザー定義メソッド
        /// <summary>
        /// コンストラクター
        /// </summary>
        public frmGraphSetting()
        {
            InitializeComponent();
        }
        /// <summary>
        /// フォームロードの時の処理。
        /// </summary>
        private void frmGraphSetting_Load(object sender, EventArgs e)
        {
            // Clears any cell the grid selected while it was being created, so no row appears
            // highlighted.
            dgvGraph.CurrentCell = null;
            // Sets this form as the owner on m_msg before any of the handlers below show a message
            // through it.
            m_msg.p_Ownerform = this;
            //表示するサブパネルを表示の時、本パネルに入れる。
            Panel[] arrayPln = 
                {   pnTrendGraph, 
                    pnRealTimeGraph, 
                };
            // Both sub-panels are moved out of the tab pages into panel1 and hidden, and the tab
            // control itself is hidden. The form then switches between the trend panel and the
            // realtime panel only by setting Visible, and the tab headers never show.
            for (int i = 0; i < arrayPln.Length; i++)
            {
                arrayPln[i].Parent = panel1;
                arrayPln[i].Visible = false;
            }
            arrayPln[0].Visible = true;
            tabgraph.Visible = false;
            //送信器一覧を表示
            LogDataSet();
            // A ja-JP culture with the Gregorian calendar makes the "yyyy/MM/dd" text parse the
            // same way whatever the current culture is. The parsed value becomes the earliest date
            // both date pickers accept.
            System.Globalization.CultureInfo culture =
           System.Globalization.CultureInfo.CreateSpecificCulture("ja-JP");
            culture.DateTimeFormat.Calendar = new System.Globalization.GregorianCalendar();
            ucPeriod.dtStart.MinDate = DateTime.Parse("2000/01/01 00:00:00", culture);
            ucPeriod.dtEnd.MinDate = DateTime.Parse("2000/01/01 00:00:00", culture);
            //初期値を設定
            if (m_graph.IsData)
            {
                // The date part goes into the picker through a "yyyy/MM/dd" string, and the hour
                // and minute go into the two combos as two-digit text. For example, 07:05 becomes
                // "07" and "05".
                ucPeriod.dtStart.Value=DateTime.Parse(m_graph.StartDate.ToString("yyyy/MM/dd"));
                ucPeriod.ucStartTime.cmbHour.Text = m_graph.StartDate.Hour.ToString("00");
                ucPeriod.ucStartTime.cmbMin.Text = m_graph.StartDate.Minute.ToString("00");

                ucPeriod.dtEnd.Value = DateTime.Parse(m_graph.EndDate.ToString("yyyy/MM/dd"));
                ucPeriod.ucEndTime.cmbHour.Text = m_graph.EndDate.Hour.ToString("00");
                ucPeriod.ucEndTime.cmbMin.Text = m_graph.EndDate.Minute.ToString("00");
                //送信器選択チェック
                for (int i = 0; i < dgvGraph.Rows.Count; i++)
                {
                    // colNo maps the sorted grid row back to its position in table. The length
                    // check skips rows beyond the end of a saved array that is shorter than the
                    // current grid.
                    int j = Convert.ToInt32(dgvGraph.Rows[i].Cells["colNo"].Value);
                    if (m_isCheck.Length > j)
                    {
                        dgvGraph.Rows[i].Cells[0].Value = m_isCheck[j];
                    }
                }
            }
            //データベースの情報が空またはファイルの情報が空の場合
            else
            {

                // With no saved settings, the left axis defaults to ℃ if the unit list has it,
                // then %RH, otherwise 設定無し. Measurement2 keeps whatever value the GraphData
                // already has.
                if (m_tbunit.Rows.Count > 0)
                {
                    DataRow[] tempDR = m_tbunit.Select("単位 = '℃'");
                    if (tempDR.Length > 0)
                    {
                        m_graph.Measurement1 = "℃";
                    }
                    else
                    {
                        tempDR = m_tbunit.Select("単位 = '%RH'");
                        if (tempDR.Length > 0)
                        {
                            m_graph.Measurement1 = "%RH";
                        }
                        else
                        {
                            m_graph.Measurement1 = "設定無し";
                        }
                    }
                }
                else
                {
                    m_graph.Measurement1 = "設定無し";
                }
            }
            //プロット表示 
            rdoPlotOn.Checked = m_graph.IsPlot;
            rdoPlotOff.Checked = !m_graph.IsPlot;
            //測定単位
            cmbMeasurement1.Text = m_graph.Measurement1;
            cmbMeasurement2.Text = m_graph.Measurement2;
            ucGraphRange1.gpRange.Text = cmbMeasurement1.Text+"範囲";
            ucGraphRange2.gpRange.Text = cmbMeasurement2.Text+"範囲";
            
            //リアルタイムモードの時
            if (m_isViewMode == ucGraph.ViewMode.REALTIME)
            {
                // Realtime mode hides the date-range group and shows the period and interval
                // boxes. It also swaps which sub-panel is visible in panel1.
                gpRange.Visible = false;
                gpPeriod.Visible = true;
                gpIntertval.Visible = true;
                txtPeriod.Text = m_graph.Period.ToString();
                txtInterval.Text = m_graph.Interval.ToString();
                arrayPln[0].Visible = false;
                arrayPln[1].Visible = true;
            }

            // The handlers run here, before the saved values are restored, for two reasons. They
            // set the limits and decimal places that FormatMaxMin and FormatPrepares use below.
            // They also overwrite the range boxes with 5 and 0 and the reference lines with 0, so
            // running them after the restore would wipe out the saved values.
            cmbMeasurement1_SelectedIndexChanged(sender, e);
            cmbMeasurement2_SelectedIndexChanged(sender, e);
            //範囲(左)
            ucGraphRange1.chkAuto.Checked = m_graph.AutoRange1;
            if (!m_graph.AutoRange1)
            {
                // Saved limits are copied only for a manual range. With automatic range, the boxes
                // keep whatever the handler left in them.
                ucGraphRange1.txtUp.Text = m_graph.Max1.ToString();
                ucGraphRange1.txtUp.FormatMaxMin();
                ucGraphRange1.txtUp.FormatPrepares();
                ucGraphRange1.txtLower.Text = m_graph.Min1.ToString();
                ucGraphRange1.txtLower.FormatMaxMin();
                ucGraphRange1.txtLower.FormatPrepares();
            }
            //範囲(右)
            ucGraphRange2.chkAuto.Checked = m_graph.AutoRange2;
            if (!m_graph.AutoRange2)
            {
                ucGraphRange2.txtUp.Text = m_graph.Max2.ToString();
                ucGraphRange2.txtUp.FormatMaxMin();
                ucGraphRange2.txtUp.FormatPrepares();
                ucGraphRange2.txtLower.Text = m_graph.Min2.ToString();
                ucGraphRange2.txtLower.FormatMaxMin();
                ucGraphRange2.txtLower.FormatPrepares();
            }
            //リアルタイム表示の時、自動無効
            if (m_isViewMode == ucGraph.ViewMode.REALTIME)
            {
                // Realtime mode forces a manual range and locks the checkbox. This runs after the
                // restore, so a saved automatic range leaves the boxes with the handler's values
                // instead of saved limits.
                ucGraphRange1.chkAuto.Checked = false;
                ucGraphRange2.chkAuto.Checked = false;
                ucGraphRange1.chkAuto.Enabled = false;
                ucGraphRange2.chkAuto.Enabled = false;
                
            }
          
            //基準線（左線１）
            ucStandardLline1.txtLine1.Text = m_graph.StandardLineStart1_1.ToString();
            ucStandardLline1.txtLine1.FormatMaxMin();
            ucStandardLline1.txtLine1.FormatPrepares();
            //基準線（左線２）
            ucStandardLline1.txtLine2.Text = m_graph.StandardLineStart1_2.ToString();
            ucStandardLline1.txtLine2.FormatMaxMin();
            ucStandardLline1.txtLine2.FormatPrepares();
            // The unit label is "[unit]", or "[ ]" when no unit is chosen.
            if (m_graph.Measurement1 != "設定無し")
            {
                ucStandardLline1.lblLine1.Text = "[" + m_graph.Measurement1 + "]";
                ucStandardLline1.lblLine2.Text = "[" + m_graph.Measurement1 + "]";
            }
            else
            {
                ucStandardLline1.lblLine1.Text = "[ ]";
                ucStandardLline1.lblLine2.Text = "[ ]";
            }
            ucStandardLline1.chkLine.Checked= m_graph.IsStandardLineStart1;
            ucStandardLline1.chkOverNum.Checked = m_graph.IsOverNum1;
            //基準線（右線１）
            ucStandardLline2.txtLine1.Text = m_graph.StandardLineStart2_1.ToString();
            ucStandardLline2.txtLine1.FormatMaxMin();
            ucStandardLline2.txtLine1.FormatPrepares();
            //基準線（右線２）
            ucStandardLline2.txtLine2.Text = m_graph.StandardLineStart2_2.ToString();
            ucStandardLline2.txtLine2.FormatMaxMin();
            ucStandardLline2.txtLine2.FormatPrepares();
            if (m_graph.Measurement2 != "設定無し")
            {
                ucStandardLline2.lblLine1.Text = "[" + m_graph.Measurement2 + "]";
                ucStandardLline2.lblLine2.Text = "[" + m_graph.Measurement2 + "]";
            }
            else
            {
                ucStandardLline2.lblLine1.Text = "[ ]";
                ucStandardLline2.lblLine2.Text = "[ ]";
            }
            ucStandardLline2.chkLine.Checked = m_graph.IsStandardLineStart2;
            ucStandardLline2.chkOverNum.Checked = m_graph.IsOverNum2;

            //カレントセルを解除
            dgvGraph.CurrentCell = null;
        } 
        #endregion
        #region イベントメソッド
        private void dgvGraph_Leave(object sender, EventArgs e)
        {
            // Clears the current cell when focus leaves the grid, so no row stays highlighted.
            dgvGraph.CurrentCell = null;
        }
        /// <summary>
        /// 時刻（セルをクリックのイベント）
        /// </summary>
        private void dgvGraph_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Column 3 holds the latest-data time. Clicking it sets the end of the range to that
            // time, with any seconds rounded up to the next minute; for example, 14:20:10 shows as
            // 14:21.
            if (e.ColumnIndex == 3 && e.RowIndex >= 0)
            {
                object value = dgvGraph.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                if (value != null && value.ToString() != string.Empty)
                {
                    DateTime dtime = Convert.ToDateTime(value);
                    //時単位の値に変更（秒を切り上げ）
                    if (dtime.Second > 0)
                    {
                        dtime = dtime.AddMinutes(1);
                    }
                    // time2 combines the current start date with the clicked hour and minute. Only
                    // when that is at or after the clicked time is the start moved back to one day
                    // before it, and never earlier than the same floor Load sets on the pickers.
                    DateTime time2 = DateTime.Parse(ucPeriod.dtStart.Value.Date.ToString("yyyy/MM/dd ") + dtime.Hour.ToString("00") + ":" + dtime.Minute.ToString("00") + ":00");
                    if (time2 >= dtime)
                    {
                        DateTime dt=dtime.AddDays(-1);
                        if (dt < Convert.ToDateTime("2000/01/01 00:00:00"))
                        {
                            dt = Convert.ToDateTime("2000/01/01 00:00:00");
                        }
                        ucPeriod.dtStart.Value = DateTime.Parse(dt.ToString("yyyy/MM/dd"));
                        ucPeriod.ucStartTime.cmbHour.Text=dt.Hour.ToString("00");
                        ucPeriod.ucStartTime.cmbMin.Text=dt.Minute.ToString("00");
                    }
                    ucPeriod.dtEnd.Value = dtime;
                    ucPeriod.ucEndTime.cmbHour.Text=dtime.Hour.ToString("00");
                    ucPeriod.ucEndTime.cmbMin.Text=dtime.Minute.ToString("00");
                }
            }
        }
        /// <summary>
        /// セルをダブルクリックのイベント。
        /// </summary>
        private void dgvGraph_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }
        /// <summary>
        /// セルをクリック（判定設定が押されたのチェーック）のイベント。
        /// </summary>
        private void dgvGraph_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvGraph.IsCurrentCellDirty)
            {
                // Commits the checkbox edit immediately, so CellContentClick sees the new value.
                // Without this, Value would still hold the state from before the click.
                dgvGraph.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
        /// <summary>
        /// チェックイベント
        /// </summary>
        private void dgvGraph_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Counts checked rows, hidden ones included, and stops counting once the total passes
            // 60. If the row just checked makes 61, it is unchecked again and a message is shown;
            // this matches the grid's MaxCheck of 60.
            if (e.ColumnIndex == 0)
            {
                if (Convert.ToBoolean(dgvGraph[e.ColumnIndex, e.RowIndex].Value))
                {
                    int iCount = 0;
                    for (int i = 0; i < dgvGraph.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(dgvGraph.Rows[i].Cells[e.ColumnIndex].Value))
                        {
                            iCount++;
                        }
                        if (iCount > 60)
                        {
                            break;
                        }
                    }
                    if (iCount > 60)
                    {
                        dgvGraph.BeginEdit(false);
                        dgvGraph.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 0;
                        dgvGraph.EndEdit();
                        dgvGraph.Refresh();
                        m_msg.MessageShowDefault1(this, "グラフを表示できる送信器台数は60台までです。", "トレンドグラフ設定",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    } 
                }
            }
        }
        /// <summary>
        /// グループ表示設定
        /// </summary>
        private void グループ表示設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After the group dialog closes with OK, UpdateVisible reapplies the group mask. Rows
            // in groups that are now hidden also lose their check marks.
            frmDisplaySettingGroup fdsg = new frmDisplaySettingGroup();
            fdsg.p_data = m_data;
            fdsg.ScreenType = "トレンドグラフ設定";
            DialogResult dialogResult = fdsg.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                UpdateVisible();
            }
        }
        /// <summary>
        /// 設定適用ボタン
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            List<TransmitterData> tdata =new List<TransmitterData>();

            //日時
            DateTime dtStart =DateTime.Parse( ucPeriod.dtStart.Value.Date.ToString("yyyy/MM/dd ") + ucPeriod.ucStartTime.cmbHour.Text + ":" + ucPeriod.ucStartTime.cmbMin.Text + ":00");
            DateTime dtEnd =DateTime.Parse( ucPeriod.dtEnd.Value.Date.ToString("yyyy/MM/dd ") + ucPeriod.ucEndTime.cmbHour.Text + ":" + ucPeriod.ucEndTime.cmbMin.Text + ":00");
            DateTime dtYear = dtStart.AddYears(1);
            // An end more than one year after the start is rejected. An end exactly one year later
            // is allowed.
            if (dtEnd > dtYear)
            {
                m_msg.MessageShowDefault1(this, "範囲を１年以内で設定して下さい。", "トレンドグラフ設定",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Rebuilt at the grid's size and indexed by colNo. colNo runs from 0 to the row count
            // minus 1, so every index is in range. Hidden rows are skipped and stay false.
            m_isCheck = new bool[dgvGraph.RowCount];
            for (int i = 0; i < dgvGraph.RowCount; i++)
            {
                if (dgvGraph.Rows[i].Visible)
                {
                    int no = Convert.ToInt32(dgvGraph.Rows[i].Cells["colNo"].Value);
                    if (Convert.ToBoolean(dgvGraph.Rows[i].Cells[0].Value))
                    {
                        TransmitterData t = new TransmitterData();
                        // Column 2 holds the ID as hexadecimal text, so it is parsed back with
                        // base 16; for example, "1A" gives 26.
                        t.ID = Convert.ToInt32(dgvGraph.Rows[i].Cells[2].Value.ToString(), 16);
                        tdata.Add(t);
                        m_isCheck[no] = true;
                    }
                    else
                    {
                        m_isCheck[no] = false;
                    }
                }
            }
            
            if (tdata.Count == 0)
            {
                m_msg.MessageShowDefault1(this, "送信器が選択されていません。", "トレンドグラフ設定",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Rejects the same unit on both axes. Two 設定無し also count as the same, so at least one
            // axis must have a unit.
            if (cmbMeasurement1.Text == cmbMeasurement2.Text)
            {
                m_msg.MessageShowDefault1(this, "左軸と右軸は違う測定種を選択してください。", "トレンドグラフ設定",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Nothing in the GraphData, the transmitter list or IsCheck changes until every check
            // above has passed. A rejected click therefore leaves the caller's data as it was,
            // except for the IsCheck array rebuilt earlier.
            m_transmitters = tdata.ToArray();
            m_graph.IsData = false;
            m_graph.StartDate=dtStart;
            m_graph.EndDate = dtEnd;
            m_graph.IsPlot = rdoPlotOn.Checked;
            m_graph.Measurement1=cmbMeasurement1.Text;
            m_graph.Measurement2 = cmbMeasurement2.Text;
            //左軸
            m_graph.AutoRange1 = ucGraphRange1.chkAuto.Checked;
            // For an axis with a unit, a manual range reads Max and Min from the text boxes, and
            // an automatic range keeps the previous Max and Min. A switched-off reference line
            // sets its numbers to 0. An axis set to 設定無し has all its values reset to 0 or false.
            if (m_graph.Measurement1 != "設定無し")
            {
                if (!m_graph.AutoRange1)
                {
                    m_graph.Max1 = Convert.ToDouble(ucGraphRange1.txtUp.Text);
                    m_graph.Min1 = Convert.ToDouble(ucGraphRange1.txtLower.Text);
                }
                m_graph.IsStandardLineStart1 = ucStandardLline1.chkLine.Checked;
                if (m_graph.IsStandardLineStart1)
                {
                    m_graph.IsOverNum1 = ucStandardLline1.chkOverNum.Checked;
                    m_graph.StandardLineStart1_1 = Convert.ToDouble(ucStandardLline1.txtLine1.Text);
                    m_graph.StandardLineStart1_2 = Convert.ToDouble(ucStandardLline1.txtLine2.Text);
                }
                else
                {
                    m_graph.IsOverNum1 = false;
                    m_graph.StandardLineStart1_1 = 0;
                    m_graph.StandardLineStart1_2 = 0;
                }
            }
            else
            {
                m_graph.IsOverNum1 = false;
                m_graph.IsStandardLineStart1 = false;
                m_graph.StandardLineStart1_1 = 0;
                m_graph.StandardLineStart1_2 = 0;
                m_graph.Max1 = 0;
                m_graph.Min1 = 0;
            }

            //右軸
            m_graph.AutoRange2 = ucGraphRange2.chkAuto.Checked;
            // The right axis follows the same rules as the left.
            if (m_graph.Measurement2 != "設定無し")
            {
                if (!m_graph.AutoRange2)
                {
                    m_graph.Max2 = Convert.ToDouble(ucGraphRange2.txtUp.Text);
                    m_graph.Min2 = Convert.ToDouble(ucGraphRange2.txtLower.Text);
                }
                m_graph.IsStandardLineStart2 = ucStandardLline2.chkLine.Checked;
                if (m_graph.IsStandardLineStart2)
                {
                    m_graph.IsOverNum2 = ucStandardLline2.chkOverNum.Checked;
                    m_graph.StandardLineStart2_1 = Convert.ToDouble(ucStandardLline2.txtLine1.Text);
                    m_graph.StandardLineStart2_2 = Convert.ToDouble(ucStandardLline2.txtLine2.Text);
                }
                else
                {
                    m_graph.IsOverNum2 = false;
                    m_graph.StandardLineStart2_1 = 0;
                    m_graph.StandardLineStart2_2 = 0;
                }
            }
            else
            {
                m_graph.IsStandardLineStart2 = false;
                m_graph.IsOverNum2 = false;
                m_graph.StandardLineStart2_1 = 0;
                m_graph.StandardLineStart2_2 = 0;
                m_graph.Max2 = 0;
                m_graph.Min2 = 0;
            }
            //リアルタイムの時
            if (m_isViewMode == ucGraph.ViewMode.REALTIME)
            {
                m_graph.Period = Convert.ToInt32(txtPeriod.Text);
                m_graph.Interval = Convert.ToInt32(txtInterval.Text);
                // Realtime mode replaces the picker range with one that ends at the current time,
                // cut to whole minutes. Period is in days and is converted to minutes: a Period of
                // 3 gives 3 × 24 × 60 = 4320 minutes before now.
                DateTime dateNow = Convert.ToDateTime(DateTime.Now.ToString("yyyy/MM/dd HH:mm"));
                m_graph.StartDate = dateNow.AddMinutes(-m_graph.Period * 24 * 60);
                m_graph.EndDate = dateNow;
            }
            //IniFile
            SettingData st=new SettingData();
            // The settings are saved only on this success path, before the dialog returns OK.
            st.WriteGraphData(m_graph);
            
            // The caller reads the results from Graph, Transmitters() and IsCheck once the dialog
            // has returned OK.
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without touching the GraphData, the transmitter list or IsCheck.
            Close();
            return;
        }
        /// <summary>
        /// 測定種（左軸）コンボボックス
        /// </summary>
        private void cmbMeasurement1_SelectedIndexChanged(object sender, EventArgs e)
        {
            //送信器に設定されたトレンドグラフ単位を太字で表示
            for (Int32 i = 0; i < dgvGraph.Rows.Count; i++)
            {
                // Both unit handlers run this same loop, and both filter on both combos. A row is
                // shown in bold when its transmitter has either chosen unit, whichever combo
                // changed.
                int intTr = Convert.ToInt32(dgvGraph.Rows[i].Cells[2].Value.ToString(), 16);
                // Single quotes in the unit text are doubled so the text stays a valid literal in
                // the DataTable filter expression.
                DataRow[] trDR = m_tbtrunit.Select("送信器ID = " + intTr +
                        " and (単位 = '" + cmbMeasurement1.Text.Replace("'", "''") +
                        "' or 単位 = '" + cmbMeasurement2.Text.Replace("'", "''") + "')");

                // The new font keeps the row's current name and size and changes only the style.
                string fontname = dgvGraph.Rows[i].DefaultCellStyle.Font.Name;
                float fontsize = dgvGraph.Rows[i].DefaultCellStyle.Font.Size;
                if (trDR.Length > 0)
                {
                    dgvGraph.Rows[i].DefaultCellStyle.Font = new Font(fontname, fontsize, FontStyle.Bold);
                }
                else
                {
                    dgvGraph.Rows[i].DefaultCellStyle.Font = new Font(fontname, fontsize, FontStyle.Regular);
                }
            }
            if (cmbMeasurement1.Text != "設定無し")
            {
                ucGraphRange1.Enabled = true;
                ucStandardLline1.Enabled = true;
                ucGraphRange1.gpRange.Text = cmbMeasurement1.Text + "範囲";
                string str = "[" + cmbMeasurement1.Text + "]";
                ucGraphRange1.lblUp.Text = str;
                ucGraphRange1.lblLow.Text = str;
                ucStandardLline1.lblLine1.Text = str;
                ucStandardLline1.lblLine2.Text = str;

                Int32 intPoint = 0;
                // Looks for the unit row whose NO equals the combo's SelectedIndex and whose 単位
                // equals the chosen text. If there is none, the number of decimal places stays 0.
                Int32 i = cmbMeasurement1.SelectedIndex;
                DataRow[] dr = m_tbunit.Select("NO = '" + i + "' AND 単位 = '" + cmbMeasurement1.Text.Replace("'", "''") + "'");
                if (dr.Length > 0)
                {
                    intPoint = ((dsLogData.トレンドグラフ単位一覧Row)dr[0]).少数点位置;
                }
                m_graph.Point1 = intPoint;
                // pDecimal allows decimal input only when the unit has at least one decimal place.
                if (intPoint <= 0)
                {
                    ucGraphRange1.txtUp.pDecimal = false;
                    ucGraphRange1.txtLower.pDecimal = false;
                    ucStandardLline1.txtLine1.pDecimal = false;
                    ucStandardLline1.txtLine2.pDecimal = false;
                }
                else
                {
                    ucGraphRange1.txtUp.pDecimal = true;
                    ucGraphRange1.txtLower.pDecimal = true;
                    ucStandardLline1.txtLine1.pDecimal = true;
                    ucStandardLline1.txtLine2.pDecimal = true;
                }
                // dMin is half a step at the unit's precision: 5 for 0 places, 0.5 for 1 place,
                // 0.05 for 2. The upper bound's minimum and the lower bound's maximum are moved in
                // by dMin, so the two bounds cannot meet at an end of the range. For %RH with one
                // place, the upper bound must be at least 0.5 and the lower at most 99.5.
                Double dMin = 5 / Math.Pow(10, Convert.ToDouble(intPoint));
                if (cmbMeasurement1.Text == "%RH")
                {
                    ucGraphRange1.txtUp.pMaxNum = 100;
                    ucGraphRange1.txtUp.pMinNum = 0 + dMin;
                    ucGraphRange1.txtLower.pMaxNum = 100 - dMin;
                    ucGraphRange1.txtLower.pMinNum = 0;
                    ucStandardLline1.txtLine1.pMaxNum = 100;
                    ucStandardLline1.txtLine1.pMinNum = 0;
                    ucStandardLline1.txtLine2.pMaxNum = 100;
                    ucStandardLline1.txtLine2.pMinNum = 0;
                }
                else if (cmbMeasurement1.Text == "℃")
                {
                    // ℃ limits are −300 to 3000.
                    ucGraphRange1.txtUp.pMaxNum = 3000;
                    ucGraphRange1.txtUp.pMinNum = -300 + dMin;
                    ucGraphRange1.txtUp.FormatPrepares();
                    ucGraphRange1.txtLower.pMaxNum = 3000 - dMin;
                    ucGraphRange1.txtLower.pMinNum = -300;
                    ucGraphRange1.txtLower.FormatPrepares();
                    ucStandardLline1.txtLine1.pMaxNum = 3000;
                    ucStandardLline1.txtLine1.pMinNum = -300;
                    ucStandardLline1.txtLine2.pMaxNum = 3000;
                    ucStandardLline1.txtLine2.pMinNum = -300;
                }
                else if (cmbMeasurement1.Text == "V")
                {
                    // V limits are −20 to 20.
                    ucGraphRange1.txtUp.pMaxNum = 20;
                    ucGraphRange1.txtUp.pMinNum = -20 + dMin;
                    ucGraphRange1.txtUp.FormatPrepares();
                    ucGraphRange1.txtLower.pMaxNum = 20 - dMin;
                    ucGraphRange1.txtLower.pMinNum = -20;
                    ucGraphRange1.txtLower.FormatPrepares();
                    ucStandardLline1.txtLine1.pMaxNum = 20;
                    ucStandardLline1.txtLine1.pMinNum = -20;
                    ucStandardLline1.txtLine2.pMaxNum = 20;
                    ucStandardLline1.txtLine2.pMinNum = -20;
                }
                else
                {
                    // Any other unit gets ±51000 divided by 10 to the power of its decimal places;
                    // with 2 places the limits become ±510.
                    Double upperNum = 51000;
                    Double lowerNum = -51000;
                    upperNum = upperNum / Convert.ToDouble(Math.Pow(10, Convert.ToDouble(intPoint)));
                    lowerNum = lowerNum / Convert.ToDouble(Math.Pow(10, Convert.ToDouble(intPoint)));
                    ucGraphRange1.txtUp.pMaxNum = upperNum;
                    ucGraphRange1.txtUp.pMinNum = lowerNum + dMin;
                    ucGraphRange1.txtUp.FormatPrepares();
                    ucGraphRange1.txtLower.pMaxNum = upperNum - dMin;
                    ucGraphRange1.txtLower.pMinNum = lowerNum;
                    ucGraphRange1.txtLower.FormatPrepares();
                    ucStandardLline1.txtLine1.pMaxNum = upperNum;
                    ucStandardLline1.txtLine1.pMinNum = lowerNum;
                    ucStandardLline1.txtLine2.pMaxNum = upperNum;
                    ucStandardLline1.txtLine2.pMinNum = lowerNum;
                }
                // pDecimalLength is set after the limits, in both unit branches, so it matches the
                // chosen unit's precision.
                ucGraphRange1.txtUp.pDecimalLength = intPoint;
                ucGraphRange1.txtLower.pDecimalLength = intPoint;
                ucStandardLline1.txtLine1.pDecimalLength = intPoint;
                ucStandardLline1.txtLine2.pDecimalLength = intPoint;

                // Every unit change throws away what was typed. A manual range goes back to 5 and
                // 0, and a switched-on reference line goes back to 0.
                if (!ucGraphRange1.chkAuto.Checked)
                {
                    ucGraphRange1.txtUp.Text = "5";
                    ucGraphRange1.txtUp.FormatPrepares();
                    ucGraphRange1.txtLower.Text = "0";
                    ucGraphRange1.txtLower.FormatPrepares();
                }

                if (ucStandardLline1.chkLine.Checked)
                {
                    ucStandardLline1.txtLine1.Text = "0";
                    ucStandardLline1.txtLine1.FormatPrepares();
                    ucStandardLline1.txtLine2.Text = "0";
                    ucStandardLline1.txtLine2.FormatPrepares();
                }
            }
            else
            {
                // With no unit chosen, the range and reference-line controls are disabled and
                // cleared. btnOk then saves this axis as all zeros.
                ucGraphRange1.Enabled = false;
                ucStandardLline1.Enabled = false;
                ucGraphRange1.gpRange.Text = "範囲";
                
                string str = "[ ]";
                ucGraphRange1.lblUp.Text = str;
                ucGraphRange1.lblLow.Text = str;
                ucStandardLline1.lblLine1.Text = str;
                ucStandardLline1.lblLine2.Text = str;
                ucGraphRange1.txtUp.Text =string.Empty;
                ucGraphRange1.txtLower.Text=string.Empty;
                ucStandardLline1.txtLine1.Text = string.Empty;
                ucStandardLline1.txtLine2.Text = string.Empty;
            }
        }
        /// <summary>
        /// 測定種（右軸）コンボボックス
        /// </summary>
        private void cmbMeasurement2_SelectedIndexChanged(object sender, EventArgs e)
        {
            //送信器に設定されたトレンドグラフ単位を太字で表示
            for (Int32 i = 0; i < dgvGraph.Rows.Count; i++)
            {
                int intTr = Convert.ToInt32(dgvGraph.Rows[i].Cells[2].Value.ToString(), 16);
                DataRow[] trDR = m_tbtrunit.Select("送信器ID = " + intTr +
                        " and (単位 = '" + cmbMeasurement1.Text.Replace("'", "''") +
                        "' or 単位 = '" + cmbMeasurement2.Text.Replace("'", "''") + "')");

                string fontname = dgvGraph.Rows[i].DefaultCellStyle.Font.Name;
                float fontsize = dgvGraph.Rows[i].DefaultCellStyle.Font.Size;
                if (trDR.Length > 0)
                {
                    dgvGraph.Rows[i].DefaultCellStyle.Font = new Font(fontname, fontsize, FontStyle.Bold);
                }
                else
                {
                    dgvGraph.Rows[i].DefaultCellStyle.Font = new Font(fontname, fontsize, FontStyle.Regular);
                }

            }
            if (cmbMeasurement2.Text != "設定無し")
            {
                ucGraphRange2.Enabled = true;
                ucStandardLline2.Enabled = true;
                ucGraphRange2.gpRange.Text = cmbMeasurement2.Text+"範囲";
                string str = "[" + cmbMeasurement2.Text + "]";
                ucGraphRange2.lblUp.Text = str;
                ucGraphRange2.lblLow.Text = str;
                ucStandardLline2.lblLine1.Text = str;
                ucStandardLline2.lblLine2.Text = str;
                
                Int32 intPoint = 0;
                Int32 i = cmbMeasurement2.SelectedIndex;
                DataRow[] dr = m_tbunit.Select("NO = '" + i + "' AND 単位 = '" + cmbMeasurement2.Text.Replace("'", "''") + "'");
                if (dr.Length > 0)
                {
                    intPoint = ((dsLogData.トレンドグラフ単位一覧Row)dr[0]).少数点位置;
                }
                // Written into the GraphData straight away, as Point1 is.
                m_graph.Point2 = intPoint;
                if (intPoint <= 0)
                {
                    ucGraphRange2.txtUp.pDecimal = false;
                    ucGraphRange2.txtLower.pDecimal = false;
                    ucStandardLline2.txtLine1.pDecimal = false;
                    ucStandardLline2.txtLine2.pDecimal = false;
                }
                else
                {
                    ucGraphRange2.txtUp.pDecimal = true;
                    ucGraphRange2.txtLower.pDecimal = true;
                    ucStandardLline2.txtLine1.pDecimal = true;
                    ucStandardLline2.txtLine2.pDecimal = true;

                }
                // Same half-step offset as on the left axis; for example, 1 decimal place gives
                // 0.5.
                Double dMin = 5 / Math.Pow(10, Convert.ToDouble(intPoint));
                if (cmbMeasurement2.Text == "%RH")
                {
                    ucGraphRange2.txtUp.pMaxNum = 100;
                    ucGraphRange2.txtUp.pMinNum = 0 + dMin;
                    ucGraphRange2.txtLower.pMaxNum = 100 - dMin;
                    ucGraphRange2.txtLower.pMinNum = 0;
                    ucStandardLline2.txtLine1.pMaxNum = 100;
                    ucStandardLline2.txtLine1.pMinNum = 0;
                    ucStandardLline2.txtLine2.pMaxNum = 100;
                    ucStandardLline2.txtLine2.pMinNum = 0;
                }
                else if (cmbMeasurement2.Text == "℃")
                {
                    ucGraphRange2.txtUp.pMaxNum = 3000;
                    ucGraphRange2.txtUp.pMinNum = -300 + dMin;
                    ucGraphRange2.txtUp.FormatPrepares();
                    ucGraphRange2.txtLower.pMaxNum = 3000 - dMin;
                    ucGraphRange2.txtLower.pMinNum = -300;
                    ucGraphRange2.txtLower.FormatPrepares();
                    ucStandardLline2.txtLine1.pMaxNum = 3000;
                    ucStandardLline2.txtLine1.pMinNum = -300;
                    ucStandardLline2.txtLine2.pMaxNum = 3000;
                    ucStandardLline2.txtLine2.pMinNum = -300;
                }
                else if (cmbMeasurement2.Text == "V")
                {
                    ucGraphRange2.txtUp.pMaxNum = 20;
                    ucGraphRange2.txtUp.pMinNum = -20 + dMin;
                    ucGraphRange2.txtUp.FormatPrepares();
                    ucGraphRange2.txtLower.pMaxNum = 20 - dMin;
                    ucGraphRange2.txtLower.pMinNum = -20;
                    ucGraphRange2.txtLower.FormatPrepares();
                    ucStandardLline2.txtLine1.pMaxNum = 20;
                    ucStandardLline2.txtLine1.pMinNum = -20;
                    ucStandardLline2.txtLine2.pMaxNum = 20;
                    ucStandardLline2.txtLine2.pMinNum = -20;
                }
                else
                {
                    // Same scaling as on the left axis; for example, 1 decimal place gives ±5100.
                    Double upperNum = 51000;
                    Double lowerNum = -51000;
                    upperNum = upperNum / Convert.ToDouble(Math.Pow(10, Convert.ToDouble(intPoint)));
                    lowerNum = lowerNum / Convert.ToDouble(Math.Pow(10, Convert.ToDouble(intPoint)));
                    ucGraphRange2.txtUp.pMaxNum = upperNum;
                    ucGraphRange2.txtUp.pMinNum = lowerNum + dMin;
                    ucGraphRange2.txtUp.FormatPrepares();
                    ucGraphRange2.txtLower.pMaxNum = upperNum - dMin;
                    ucGraphRange2.txtLower.pMinNum = lowerNum;
                    ucGraphRange2.txtLower.FormatPrepares();
                    ucStandardLline2.txtLine1.pMaxNum = upperNum;
                    ucStandardLline2.txtLine1.pMinNum = lowerNum;
                    ucStandardLline2.txtLine2.pMaxNum = upperNum;
                    ucStandardLline2.txtLine2.pMinNum = lowerNum;
                }
                ucGraphRange2.txtUp.pDecimalLength = intPoint;
                ucGraphRange2.txtLower.pDecimalLength = intPoint;
                ucStandardLline2.txtLine1.pDecimalLength = intPoint;
                ucStandardLline2.txtLine2.pDecimalLength = intPoint;

                // A unit change resets the range to 5 and 0 and the reference lines to 0, as on
                // the left axis.
                if (!ucGraphRange2.chkAuto.Checked)
                {
                    ucGraphRange2.txtUp.Text = "5";
                    ucGraphRange2.txtUp.FormatPrepares();
                    ucGraphRange2.txtLower.Text = "0";
                    ucGraphRange2.txtLower.FormatPrepares();
                }
                if (ucStandardLline2.chkLine.Checked)
                {
                    ucStandardLline2.txtLine1.Text = "0";
                    ucStandardLline2.txtLine1.FormatPrepares();
                    ucStandardLline2.txtLine2.Text = "0";
                    ucStandardLline2.txtLine2.FormatPrepares();
                }
            }
            else
            {
                // With no unit chosen, the right-axis controls are disabled and cleared.
                ucGraphRange2.Enabled = false;
                ucStandardLline2.Enabled = false;
                ucGraphRange2.gpRange.Text = "範囲";

                string str = "[ ]";
                ucGraphRange2.lblUp.Text = str;
                ucGraphRange2.lblLow.Text = str;
                ucStandardLline2.lblLine1.Text = str;
                ucStandardLline2.lblLine2.Text = str;
                ucGraphRange2.txtUp.Text = string.Empty;
                ucGraphRange2.txtLower.Text = string.Empty;
                ucStandardLline2.txtLine1.Text = string.Empty;
                ucStandardLline2.txtLine2.Text = string.Empty;
            }
        }
        #endregion
        #region メソッド
        /// <summary>
        /// ダイアログを表示する時の遷移情報を送信器一覧表示にセットする。
        /// </summary>
        private void LogDataSet()
        {
            // With an empty table, the grid and both combo boxes are left without rows or items,
            // and Load carries on with them empty.
            if (m_tb.Rows.Count == 0)
            {
                return;
            }
            TransmitterInfoSetting();
            //送信器一覧を表示
            UpdateVisible();
        }
        /// <summary>
        /// グループに登録されたセルと行を可視化。
        /// </summary>
        private void UpdateVisible()
        {
            //表示するグループのビット
            int n = 0xFFF;
            DataRow[] drs1 = m_data.PC.TbScreenSetting.Select("画面名称 = 'トレンドグラフ設定'");
            if (drs1.Length > 0)
            {
                n = ((dsLogData.画面設定Row)drs1[0]).グループ;
            }
            for (int n1 = 0; n1 < dgvGraph.Rows.Count; n1++)
            {
                int iGroup = Convert.ToInt32(dgvGraph.Rows[n1].Cells["colグループ"].Value);
                if (Convert.ToBoolean(((n >> (iGroup - 1)) & 1)))
                {
                    dgvGraph.Rows[n1].Visible = true;
                }
                else
                {
                    // Rows that are hidden are also unchecked, so they do not count toward the 60
                    // limit and are not applied by btnOk.
                    dgvGraph.Rows[n1].Cells[0].Value = false;
                    dgvGraph.Rows[n1].Visible = false;
                }
            }
        }
        /// <summary>
        /// 送信器一覧の設定
        /// </summary>
        private void TransmitterInfoSetting()
        {
            //登録済みの送信器情報
            TransmitterData[] tRegists = m_data.Transmitter;
            //トレンドグラフ送信器情報
            DataRow[] drs = m_tb.Select("");
            // The first pass adds one row for each row in table, in table order. colNo records
            // that order, so IsCheck indexes stay correct after the sort below.
            dgvGraph.Rows.Clear();
            for(int i=0;i<drs.Length;i++)
            {
                dgvGraph.Rows.Add();
                dgvGraph.Rows[i].Cells[0].Value = false;
                string sID = drs[i]["送信器ID"].ToString().Trim();
                dgvGraph.Rows[i].Cells[1].Value = drs[i]["送信器名称"].ToString().Trim();
                // The ID is shown in hexadecimal; for example, 26 becomes "1A".
                dgvGraph.Rows[i].Cells[2].Value = Convert.ToInt32(sID).ToString("X");
                if (drs[i]["最新日付"] != DBNull.Value)
                {
                    dgvGraph.Rows[i].Cells[3].Value = Convert.ToDateTime(drs[i]["最新日付"]).ToString("yyyy/MM/dd HH:mm:ss");
                }
                else
                {
                    dgvGraph.Rows[i].Cells[3].Value = string.Empty;
                }
                //リアルタイム
                if (m_isViewMode == ucGraph.ViewMode.REALTIME)
                {
                    // In realtime mode each row starts hidden. The second pass shows only rows
                    // whose ID matches an entry in tRegists.
                    dgvGraph.Rows[i].Visible = false;
                }
                dgvGraph.Rows[i].Cells["colNo"].Value = i;
                // Handles pending window messages while the rows are filled one by one.
                Application.DoEvents();
            }

            for (int i = 0; i < drs.Length; i++)
            {
                // Group numbers start at 1, so group k takes its row color from m_data.Group[k −
                // 1].
                int iGroup = Convert.ToInt32(drs[i]["グループ番号"]);
                //グループ番号
                dgvGraph.Rows[i].Cells[4].Value = iGroup;
                dgvGraph.Rows[i].DefaultCellStyle.BackColor = m_data.Group[iGroup - 1].GroupColor;
                // Column 5 is a sort key. It is 0 for transmitters with no match, and
                // tRegists.Length − j for the first match at index j. With 3 entries, a match at j
                // = 0 gets 3 and a match at j = 2 gets 1. Matched rows also get an aqua checkbox
                // cell.
                dgvGraph.Rows[i].Cells[5].Value = 0;
                dgvGraph.Rows[i].Cells[0].Style.BackColor = Color.White;
                for (int j = 0; j < tRegists.Length; j++)
                {
                   
                    if (tRegists[j].ID == Convert.ToInt32(drs[i]["送信器ID"].ToString().Trim()))
                    { 
                        dgvGraph.Rows[i].Cells[0].Style.BackColor = Color.Aqua;
                        if (Convert.ToInt32(dgvGraph.Rows[i].Cells[5].Value) == 0)
                        {
                            dgvGraph.Rows[i].Cells[5].Value = tRegists.Length - j;
                        }
                        dgvGraph.Rows[i].Visible = true;
                    }
                }

            }
            // A descending sort on column 5 puts matched transmitters first, in their tRegists
            // order, and the rest after them.
            dgvGraph.Sort(dgvGraph.Columns[5], ListSortDirection.Descending);

            // Uses the row that comes first when sorted by 最新日付 descending. If that row has no
            // date, the current time is used.
            DataRow[] drUserID = m_tb.Select("", "最新日付 DESC");
            if (drUserID.Length != 0)
            {
                DateTime date = new DateTime();
                if (drUserID[0]["最新日付"] != DBNull.Value)
                {
                    date = DateTime.Parse(drUserID[0]["最新日付"].ToString());
                }
                else
                {
                    date = DateTime.Now;
                }
                // The start is one day before the latest time, taken before any rounding. The end
                // is rounded up to the next minute when it has seconds. For a latest time of
                // 14:20:10, the start combos show 14:20 on the day before and the end combos show
                // 14:21.
                DateTime dYesterday = date.AddDays(-1);
                //時単位の値に変更
                if (date.Second > 0)
                {
                    date = date.AddMinutes(1);
                }
                DateTime dt = Convert.ToDateTime("2050/12/31 00:00:00");
                // Both pickers are capped at the fixed date in dt, and the start is held at one
                // day before it.
                if (dYesterday < dt)
                {
                    ucPeriod.dtStart.Value = DateTime.Parse(dYesterday.ToString("yyyy/MM/dd"));
                }
                else
                {
                    ucPeriod.dtStart.Value = dt.AddDays(-1);
                }
                ucPeriod.ucStartTime.cmbHour.Text = dYesterday.Hour.ToString("00");
                ucPeriod.ucStartTime.cmbMin.Text = dYesterday.Minute.ToString("00");
                if (date < dt)
                {
                    ucPeriod.dtEnd.Value = date;
                }
                else
                {
                    ucPeriod.dtEnd.Value = dt;
                }
                ucPeriod.ucEndTime.cmbHour.Text = date.Hour.ToString("00");
                ucPeriod.ucEndTime.cmbMin.Text = date.Minute.ToString("00");
            }
            // Each combo starts with 設定無し at index 0, followed by the units in NO order. The left
            // combo selects index 2 if there are at least two units, otherwise index 1 or 0. The
            // right combo always starts at 設定無し. Each change of SelectedIndex runs that combo's
            // handler.
            cmbMeasurement1.Items.Clear();
            cmbMeasurement2.Items.Clear();
            //初期値
            cmbMeasurement1.Items.Add("設定無し");
            cmbMeasurement2.Items.Add("設定無し");

            DataRow[] drunit = m_tbunit.Select("", "NO ASC");
            foreach (DataRow dr in drunit)
            {
                cmbMeasurement1.Items.Add(dr["単位"].ToString()); 
                cmbMeasurement2.Items.Add(dr["単位"].ToString()); 
            }
            if (cmbMeasurement1.Items.Count > 2)
            {
                cmbMeasurement1.SelectedIndex = 2;
            }
            else if (cmbMeasurement1.Items.Count > 1)
            {
                cmbMeasurement1.SelectedIndex = 1;
            }
            else
            {
                cmbMeasurement1.SelectedIndex = 0;
            }
            cmbMeasurement2.SelectedIndex = 0;
        }
        /// <summary>
        /// 使用中のリソースを解放する。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, when one exists, before the base form
            // is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
