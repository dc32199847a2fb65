/*
 * Fills a checkbox grid from the transmitter array given through Ttransmitters, lets the user tick
 * contact points, monitoring and five mail recipients, and writes the ticks back into that array
 * when OK is pressed. The Point, Monitor and Mail flags must be set before the form loads, because
 * the Load handler reads them once to hide columns and, for Monitor, to hide non-terminal rows.
 * Each row keeps its group number in the hidden colGroup cell, and the twelve group buttons flip
 * m_ongroup and call GroupRowsVisible to show or hide the matching rows. After every fill or
 * filter, counts of ticked visible rows go to CheckStatus, which sets each header checkbox to
 * checked, unchecked or indeterminate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AnalysisMD
{
    public partial class frmTransmitterAllotment : AnalysisMD.ctl.ChildForm
    {
        /// <summary>
        /// Grid row i stands for element i, because Load adds rows in array order and users cannot
        /// add or delete rows; btnOk_Click relies on this when it writes back by index.
        /// </summary>
        private TransmitterData[] m_transmitters;
        /// <summary>
        /// Read only by the Load handler; false hides both contact columns.
        /// </summary>
        private bool m_isPoint = true;
        /// <summary>
        /// Read only by the Load handler: true hides rows whose transmitter is not a terminal and
        /// counts monitoring ticks, false hides the monitoring column.
        /// </summary>
        private bool m_isMonitor = true;
        /// <summary>
        /// Read only by the Load handler; false hides all five mail columns.
        /// </summary>
        private bool m_isMail = true;
        /// <summary>
        /// One shown/hidden flag per group button, at index group number minus 1; the array starts
        /// all false and Load sets every entry true, so the first click on a button hides its
        /// group.
        /// </summary>
        private bool[] m_ongroup = new bool[12];

        /// <summary>
        /// Load reads its Length, so it must be assigned before the form is shown.
        /// </summary>
        public TransmitterData[] Ttransmitters
        {
            get { return m_transmitters; }
            set { m_transmitters = value; }
        }

        public bool Point
        {
            get { return m_isPoint; }
            set { m_isPoint = value; }
        }

        public bool Monitor
        {
            get { return m_isMonitor; }
            set { m_isMonitor = value; }
        }

        public bool Mail
        {
            get { return m_isMail; }
            set { m_isMail = value; }
        }

        public frmTransmitterAllotment()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ロード
        /// </summary>
        private void frmTransmitterAssignment_Load(object sender, EventArgs e)
        {
            // Counters gather the ticks that decide the header checkbox states; visiblecount
            // starts as the total row count and drops by one for each row hidden below.
            int visiblecount1 = 0;
            int visiblecount2 = 0;
            int visiblecountM = 0;
            int[] visiblecountN = new int[5];
            for (int i = 0; i < visiblecountN.Length; i++)
            {
                visiblecountN[i] = 0;
            }
            int visiblecount = 0;
            for (int i = 0; i < m_transmitters.Length; i++)
            {
                dgvTransmitterAllotment.Rows.Add();
                // GroupNo is 1-based: a transmitter with GroupNo 3 takes the colour of
                // m_data.Group[2], matching btnGroup3.
                dgvTransmitterAllotment.Rows[i].Cells[0].Style.BackColor = m_data.Group[m_transmitters[i].GroupNo - 1].GroupColor;
                dgvTransmitterAllotment.Rows[i].Cells[0].Value = m_transmitters[i].Name.ToString();
                // The ID is shown in upper-case hex, so 255 displays as FF.
                dgvTransmitterAllotment.Rows[i].Cells[1].Value = m_transmitters[i].ID.ToString("X");
                dgvTransmitterAllotment.Rows[i].Cells["colPoint1"].Value = m_transmitters[i].Point1;
                dgvTransmitterAllotment.Rows[i].Cells["colPoint2"].Value = m_transmitters[i].Point2;
                dgvTransmitterAllotment.Rows[i].Cells["colMonitor"].Value = m_transmitters[i].IsMonitor;
                dgvTransmitterAllotment.Rows[i].Cells["colMail1"].Value = m_transmitters[i].IsMail1;
                dgvTransmitterAllotment.Rows[i].Cells["colMail2"].Value = m_transmitters[i].IsMail2;
                dgvTransmitterAllotment.Rows[i].Cells["colMail3"].Value = m_transmitters[i].IsMail3;
                dgvTransmitterAllotment.Rows[i].Cells["colMail4"].Value = m_transmitters[i].IsMail4;
                dgvTransmitterAllotment.Rows[i].Cells["colMail5"].Value = m_transmitters[i].IsMail5;
                // The group number is kept in the hidden column so that GroupRowsVisible can
                // filter rows without going back to the array.
                dgvTransmitterAllotment.Rows[i].Cells["colGroup"].Value = m_transmitters[i].GroupNo;

                visiblecount++;

                if (m_transmitters[i].Point1 && (!m_isMonitor || m_transmitters[i].Terminal))
                {
                    visiblecount1++;
                }
                if (m_transmitters[i].Point2 && (!m_isMonitor || m_transmitters[i].Terminal))
                {
                    visiblecount2++;
                }
                for (int k = 0; k < visiblecountN.Length; k++)
                {
                    // The cell is read back by name, "colMail" plus k+1, so k = 0 reads colMail1.
                    bool check = System.Convert.ToBoolean(dgvTransmitterAllotment.Rows[i].Cells["colMail" + (k+1).ToString()].Value);
                    if (check && (!m_isMonitor || m_transmitters[i].Terminal))
                    {
                        visiblecountN[k]++;
                    }
                }

                // The terminal test applies only when monitoring is enabled; otherwise every row
                // stays visible and visiblecountM stays 0.
                if (m_isMonitor)
                {
                    if (!m_transmitters[i].Terminal)
                    {
                        // Setting -1 marks the row as permanently hidden; GroupRowsVisible never
                        // shows a row with a negative group, whichever button is pressed.
                        dgvTransmitterAllotment.Rows[i].Cells["colGroup"].Value = -1;
                        dgvTransmitterAllotment.Rows[i].Visible = false;
                        visiblecount--;
                    }
                    else
                    {
                        bool check = System.Convert.ToBoolean(dgvTransmitterAllotment.Rows[i].Cells["colMonitor"].Value);
                        if (check)
                        {
                            visiblecountM++;
                        }
                    }
                }
            }

            // Header states are set from the full fill before any column is hidden, so hidden
            // columns still get a header state.
            CheckStatus(visiblecount1, visiblecount2, visiblecountM, visiblecountN, visiblecount);
            // All groups start shown, which matches the button colours set just below.
            for (int i = 0; i < m_ongroup.Length; i++)
            {
                m_ongroup[i] = true;
            }
            // Clears the selection the grid made while rows were added, so no row starts
            // highlighted.
            dgvTransmitterAllotment.ClearSelection();

            if(!m_isPoint)
            {
                dgvTransmitterAllotment.Columns["colPoint1"].Visible = false;
                dgvTransmitterAllotment.Columns["colPoint2"].Visible = false;
            }

            if (!m_isMonitor)
            {
                dgvTransmitterAllotment.Columns["colMonitor"].Visible = false;
            }

            if (!m_isMail)
            {
                dgvTransmitterAllotment.Columns["colMail1"].Visible = false;
                dgvTransmitterAllotment.Columns["colMail2"].Visible = false;
                dgvTransmitterAllotment.Columns["colMail3"].Visible = false;
                dgvTransmitterAllotment.Columns["colMail4"].Visible = false;
                dgvTransmitterAllotment.Columns["colMail5"].Visible = false;
            }

            // グループ名
            btnGroup1.Text = m_data.Group[0].GroupName;
            btnGroup2.Text = m_data.Group[1].GroupName;
            btnGroup3.Text = m_data.Group[2].GroupName;
            btnGroup4.Text = m_data.Group[3].GroupName;
            btnGroup5.Text = m_data.Group[4].GroupName;
            btnGroup6.Text = m_data.Group[5].GroupName;
            btnGroup7.Text = m_data.Group[6].GroupName;
            btnGroup8.Text = m_data.Group[7].GroupName;
            btnGroup9.Text = m_data.Group[8].GroupName;
            btnGroup10.Text = m_data.Group[9].GroupName;
            btnGroup11.Text = m_data.Group[10].GroupName;
            btnGroup12.Text = m_data.Group[11].GroupName;

            // グループ色
            btnGroup1.BackColor = m_data.Group[0].GroupColor;
            btnGroup2.BackColor = m_data.Group[1].GroupColor;
            btnGroup3.BackColor = m_data.Group[2].GroupColor;
            btnGroup4.BackColor = m_data.Group[3].GroupColor;
            btnGroup5.BackColor = m_data.Group[4].GroupColor;
            btnGroup6.BackColor = m_data.Group[5].GroupColor;
            btnGroup7.BackColor = m_data.Group[6].GroupColor;
            btnGroup8.BackColor = m_data.Group[7].GroupColor;
            btnGroup9.BackColor = m_data.Group[8].GroupColor;
            btnGroup10.BackColor = m_data.Group[9].GroupColor;
            btnGroup11.BackColor = m_data.Group[10].GroupColor;
            btnGroup12.BackColor = m_data.Group[11].GroupColor;
        }

        // OK
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Every row is written back, hidden ones included, so filtered-out transmitters keep
            // whatever ticks they had.
            for (int i = 0; i < dgvTransmitterAllotment.RowCount; i++)
            {
                m_transmitters[i].Point1 = System.Convert.ToBoolean(dgvTransmitterAllotment.Rows[i].Cells["colPoint1"].Value);
                m_transmitters[i].Point2 = System.Convert.ToBoolean(dgvTransmitterAllotment.Rows[i].Cells["colPoint2"].Value);
                m_transmitters[i].IsMail1 = System.Convert.ToBoolean(dgvTransmitterAllotment.Rows[i].Cells["colMail1"].Value);
                m_transmitters[i].IsMail2 = System.Convert.ToBoolean(dgvTransmitterAllotment.Rows[i].Cells["colMail2"].Value);
                m_transmitters[i].IsMail3 = System.Convert.ToBoolean(dgvTransmitterAllotment.Rows[i].Cells["colMail3"].Value);
                m_transmitters[i].IsMail4 = System.Convert.ToBoolean(dgvTransmitterAllotment.Rows[i].Cells["colMail4"].Value);
                m_transmitters[i].IsMail5 = System.Convert.ToBoolean(dgvTransmitterAllotment.Rows[i].Cells["colMail5"].Value);

                // Only terminal transmitters keep the monitoring tick from the grid; all others
                // are forced to false regardless of the cell.
                if (m_transmitters[i].Terminal)
                {
                    m_transmitters[i].IsMonitor = System.Convert.ToBoolean(dgvTransmitterAllotment.Rows[i].Cells["colMonitor"].Value);
                }
                else
                {
                    m_transmitters[i].IsMonitor = false;
                }
            }

            // Setting DialogResult closes the form when it was opened with ShowDialog and tells
            // the caller to use the updated array.
            this.DialogResult = DialogResult.OK;
        }

        // 閉じるクリック
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        // グループフィルタークリック
        private void btnGroup_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            // The group index comes from the button's name: btnGroup7 gives 7 - 1 = 6, so the
            // buttons must keep the btnGroupN naming.
            int num = System.Convert.ToInt16(button.Name.Replace("btnGroup", "")) - 1;
            m_ongroup[num] = !m_ongroup[num];
            if (m_ongroup[num])
            {
                button.BackColor = m_data.Group[num].GroupColor;
            }
            else
            {
                // A hidden group's button turns grey; turning it back on restores the colour from
                // m_data.Group.
                button.BackColor = SystemColors.Control;
            }

            // Passes the 1-based group number, which is the form colGroup cells use.
            GroupRowsVisible(m_ongroup[num], num + 1);
        }

        // グループによってRowの表示/非表示
        private void GroupRowsVisible(bool ongroup, int group)
        {
            // Only rows of the given group change visibility; rows of other groups keep their
            // state. The counts are then rebuilt over all rows that are visible afterwards.
            int visiblecount = 0;
            int visiblecount1 = 0;
            int visiblecount2 = 0;
            int visiblecountM = 0;
            int[] visiblecountN = new int[5];
            for (int i = 0; i < visiblecountN.Length; i++)
            {
                visiblecountN[i] = 0;
            }

            for (int i = 0; i < dgvTransmitterAllotment.RowCount; i++)
            {
                int rowgroup = System.Convert.ToInt32(dgvTransmitterAllotment.Rows[i].Cells["colGroup"].Value);
                // A negative value is the -1 mark Load gives non-terminal rows, so those rows are
                // always forced hidden.
                if (rowgroup > -1)
                {
                    if (rowgroup == group)
                    {
                        if (!ongroup)
                        {
                            dgvTransmitterAllotment.Rows[i].Visible = false;
                        }
                        else
                        {
                            dgvTransmitterAllotment.Rows[i].Visible = true;
                        }
                    }
                }
                else
                {
                    dgvTransmitterAllotment.Rows[i].Visible = false;
                }

                // Visibility is read back after the change, so the counts cover every visible row,
                // whichever group it is in.
                if (dgvTransmitterAllotment.Rows[i].Visible)
                {
                    visiblecount++;
                    bool check = System.Convert.ToBoolean(dgvTransmitterAllotment.Rows[i].Cells["colPoint1"].Value);
                    bool check2 = System.Convert.ToBoolean(dgvTransmitterAllotment.Rows[i].Cells["colPoint2"].Value);
                    if (check) visiblecount1++;
                    if (check2) visiblecount2++;
                    bool check1 = System.Convert.ToBoolean(dgvTransmitterAllotment.Rows[i].Cells["colMonitor"].Value);
                    if (check1) visiblecountM++;

                    for (int j = 0; j < visiblecountN.Length; j++)
                    {
                        bool check3 = System.Convert.ToBoolean(dgvTransmitterAllotment.Rows[i].Cells["colMail" + (j+1).ToString()].Value);
                        if (check3)
                        {
                            visiblecountN[j]++;
                        }
                    }
                }
            }

            // With no visible rows, only the two contact-point headers are reset to unchecked; the
            // monitoring and mail headers keep their last state.
            if (visiblecount == 0)
            {
                dgvTransmitterAllotment.CheckHeader(2, CheckState.Unchecked);
                dgvTransmitterAllotment.CheckHeader(3, CheckState.Unchecked);
                return;
            }

            CheckStatus(visiblecount1, visiblecount2, visiblecountM, visiblecountN, visiblecount);
        }

        /// <summary>
        /// Header indexes follow the designer's column order: 2 and 3 are the contact columns, 4 is
        /// monitoring, and 5 to 9 are mail 1 to 5. For each column, a count of 0 gives unchecked, a
        /// count equal to visiblecount gives checked, and anything between gives indeterminate. For
        /// example, with 10 visible rows and 4 ticked in contact 1, header 2 becomes indeterminate.
        /// </summary>
        private void CheckStatus(int checkpoint1, int checkpoint2, int checkmonitor, int[] checkMail, int visiblecount)
        {
            if (checkpoint1 == 0)
            {
                dgvTransmitterAllotment.CheckHeader(2, CheckState.Unchecked);
            }
            else if (checkpoint1 == visiblecount)
            {
                dgvTransmitterAllotment.CheckHeader(2, CheckState.Checked);
            }
            else
            {
                dgvTransmitterAllotment.CheckHeader(2, CheckState.Indeterminate);
            }

            if (checkpoint2 == 0)
            {
                dgvTransmitterAllotment.CheckHeader(3, CheckState.Unchecked);
            }
            else if (checkpoint2 == visiblecount)
            {
                dgvTransmitterAllotment.CheckHeader(3, CheckState.Checked);
            }
            else
            {
                dgvTransmitterAllotment.CheckHeader(3, CheckState.Indeterminate);
            }

            if (checkmonitor == 0)
            {
                dgvTransmitterAllotment.CheckHeader(4, CheckState.Unchecked);
            }
            else if (checkmonitor == visiblecount)
            {
                dgvTransmitterAllotment.CheckHeader(4, CheckState.Checked);
            }
            else
            {
                dgvTransmitterAllotment.CheckHeader(4, CheckState.Indeterminate);
            }

            // checkMail[i] belongs to colMail(i+1), which sits at grid column 5 + i.
            for (int i = 0; i < checkMail.Length; i++)
            {
                if (checkMail[i] == 0)
                {
                    dgvTransmitterAllotment.CheckHeader(5 + i, CheckState.Unchecked);
                }
                else if (checkMail[i] == visiblecount)
                {
                    dgvTransmitterAllotment.CheckHeader(5 + i, CheckState.Checked);
                }
                else
                {
                    dgvTransmitterAllotment.CheckHeader(5 + i, CheckState.Indeterminate);
                }
            }
        }
    }
}
