/*
 * Fills the day, hour and minute lists with two-digit values on load, selects the first entry of
 * each, then enables only the lists the checked radio button needs.
 */
using System;
using System.Windows.Forms;


namespace AnalysisMD.uc
{
    public partial class ucLogCycle : UserControl
    {
        public ucLogCycle()
        {
            InitializeComponent();
        }

        //---------------------------------------------------------------
        // 이벤트
        //---------------------------------------------------------------
        private void ucLogCycle_Load(object sender, EventArgs e)
        {
            int loop;
            // Days always run 01 to 31 whatever the month, so index 0 is day 01, while hours and
            // minutes start at 00.
            for (loop = 0; loop < 31; loop++)
                cmbDay.Items.Add((loop + 1).ToString("00"));

            for (loop = 0; loop < 24; loop++)
                cmbHour.Items.Add((loop).ToString("00"));

            for (loop = 0; loop < 60; loop++)
                cmbMin.Items.Add((loop).ToString("00"));

            // Runs after the lists are filled, since selecting index 0 in an empty list would
            // throw.
            cmbDay.SelectedIndex = 0;
            cmbHour.SelectedIndex = 0;
            cmbMin.SelectedIndex = 0;
        }

        //---------------------------------------------------------------
        // 이벤트
        //---------------------------------------------------------------
        private void rdoDay_CheckedChanged(object sender, EventArgs e)
        {
            // Daily saving needs only an hour and minute, so the day list is disabled.
            cmbHour.Enabled = true;
            cmbMin.Enabled = true;
            cmbDay.Enabled = false;
        }

        private void rdoMonth_CheckedChanged(object sender, EventArgs e)
        {
            cmbHour.Enabled = true;
            cmbMin.Enabled = true;
            cmbDay.Enabled = true;
        }

        private void rdo1Hour_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by the three-hour, none and repeat buttons, none of which uses a time.
            cmbHour.Enabled = false;
            cmbMin.Enabled = false;
            cmbDay.Enabled = false;
        }
    }
}
