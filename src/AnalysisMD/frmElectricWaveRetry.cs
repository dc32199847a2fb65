/*
 * Fills a read-only grid with one row per transmitter from m_data.Transmitter: its name from
 * p_MenuForm.TransmitterIDMessage, its group's colour as the row background, and its communication
 * count. Load calls UpdateWirelessComCount when transmitters exist. The button handler rewrites
 * only the count column, so it relies on rows already built in the same order. Cell clicks drop
 * any selection.
 */
using System;
using System.Windows.Forms;

using AnalysisMD.ctl;
using System.IO.Ports;

namespace AnalysisMD
{
    public partial class frmElectricWaveRetry : ChildForm
    {
        // 最大通信回数(200回)
        private const int MAXRETRYCOUNT = 200;
        public frmElectricWaveRetry()
        {
            InitializeComponent();
        }

        private void frmElectricWaveRetry_Load(object sender, EventArgs e)
        {
            if (m_data.Transmitter.Length <= 0)
            {
                btnWirelessComCountUpdate.Enabled = false;
                return;
            }
            if (m_data.Transmitter.Length <= 0)
            {
                btnWirelessComCountUpdate.Enabled = false;
                return;
            }
            TransmitterData[] txData = m_data.Transmitter;

            UpdateWirelessComCount();

        }

        public void UpdateWirelessComCount()
        {
            TransmitterData[] txData = m_data.Transmitter;

            bool rowInit = false;
            // Rows are rebuilt only when their number differs from the transmitter count.
            // Otherwise the existing rows are reused and overwritten, which keeps row i tied to
            // transmitter i.
            if (dgvRetry.Rows.Count != txData.Length)
            {
                rowInit = true;
                dgvRetry.Rows.Clear();
            }

            if (txData.Length <= 0)
            {
                btnWirelessComCountUpdate.Enabled = false;
            }
            else
            {
                btnWirelessComCountUpdate.Enabled = true;
            }

            for (int i = 0; i < txData.Length; i++)
            {
                if (rowInit)
                {
                    dgvRetry.Rows.Add();
                }

                dgvRetry.Rows[i].Cells[0].Value = p_MenuForm.TransmitterIDMessage(txData[i]);
                int grNo = txData[i].GroupNo;
                // GroupNo is 1-based: group 1 reads m_data.Group[0], so a GroupNo of 0 would index
                // out of range.
                dgvRetry.Rows[i].DefaultCellStyle.BackColor =
                        m_data.Group[grNo - 1].GroupColor;
                // Counts up to 200 inclusive are shown as numbers, so 200 shows "200" while 201
                // shows "---".
                if (txData[i].ComCount <= MAXRETRYCOUNT)
                {
                    dgvRetry.Rows[i].Cells[1].Value = txData[i].ComCount;
                }
                else
                {
                    dgvRetry.Rows[i].Cells[1].Value = "---";
                }
            }
            dgvRetry.ClearSelection();
        }

        private void dgvRetry_CellClick(object sender,
                DataGridViewCellEventArgs e)
        {
            if (dgvRetry.CurrentCell != null)
            {
                // Clearing CurrentCell as well as the selection removes the focus cell, so a click
                // leaves no row marked.
                dgvRetry.CurrentCell = null;
            }
            dgvRetry.ClearSelection();
        }

        private void btnWirelessComCountUpdate_Click(object sender, EventArgs e)
        {
            TransmitterData[] txData = m_data.Transmitter;
            if (txData.Length <= 0)
            {
                return;
            }
            btnWirelessComCountUpdate.Enabled = false;
            for (int i = 0; i < txData.Length; i++)
            {

                // Indexes dgvRetry.Rows by transmitter position, so the grid must already hold at
                // least txData.Length rows.
                if (txData[i].ComCount <= MAXRETRYCOUNT)
                {
                    dgvRetry.Rows[i].Cells[1].Value =
                            txData[i].ComCount;
                }
                else
                {
                    dgvRetry.Rows[i].Cells[1].Value = "---";
                }
            }

            btnWirelessComCountUpdate.Enabled = true;


        }

    }
}
