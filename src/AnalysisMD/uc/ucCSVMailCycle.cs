/*
 * Send cycle of the monitoring-data CSV mail: 送信周期 (every cmbTime hours, optionally only between
 * ucStartTime and ucEndTime when chkPeriod is ticked), 1日 (once a day at cmbHour:cmbMin) or
 * 送信しない. The lists are filled in the constructor so the host can set their text before the
 * control is shown. Only the inputs of the chosen cycle are enabled.
 */
using System;
using System.Windows.Forms;

namespace AnalysisMD.uc
{
    public partial class ucCSVMailCycle : UserControl
    {
        public ucCSVMailCycle()
        {
            InitializeComponent();

            // Sending runs when the hour is a multiple of the cycle, so only divisors of 24 are
            // offered.
            foreach (int hour in new int[] { 1, 2, 3, 4, 6, 8, 12 })
            {
                cmbTime.Items.Add(hour.ToString() + "時間");
            }
            for (int i = 0; i < 24; i++)
            {
                cmbHour.Items.Add(i.ToString("00"));
            }
            for (int i = 0; i < 60; i++)
            {
                cmbMin.Items.Add(i.ToString("00"));
            }
            cmbTime.SelectedIndex = 0;
            cmbHour.SelectedIndex = 0;
            cmbMin.SelectedIndex = 0;

            rdoNone.Checked = true;
            UpdateEnabled();
        }

        private void Cycle_CheckedChanged(object sender, EventArgs e)
        {
            UpdateEnabled();
        }

        private void UpdateEnabled()
        {
            cmbTime.Enabled = rdoTime.Checked;
            chkPeriod.Enabled = rdoTime.Checked;
            ucStartTime.Enabled = rdoTime.Checked && chkPeriod.Checked;
            ucEndTime.Enabled = rdoTime.Checked && chkPeriod.Checked;
            cmbHour.Enabled = rdoDay.Checked;
            cmbMin.Enabled = rdoDay.Checked;
        }
    }
}
