/*
 * Presents a day/hour/minute picker with three radio modes. On Load it fills cmbDay with "01" to
 * "31", cmbHour with "00" to "23" and cmbMin with "00" to "59". Each radio button's CheckedChanged
 * handler enables only the combo boxes that mode uses: none for rdoNone, hour and minute for
 * rdoDay, and all three for rdoMonth.
 */
using System;
using System.Windows.Forms;
using AnalysisMD.ctl;

namespace AnalysisMD
{
    public partial class ucBackUpTime : UserControl
    {
        public ucBackUpTime()
        {
            InitializeComponent();
        }

        private void ucBackUpTime_Load(object sender, EventArgs e)
        {
            int i;
            for (i = 0; i < 31; i++ )
            {
                this.cmbDay.Items.Add((i + 1).ToString("00"));
            }
            for (i = 0; i < 24; i++)
            {
                this.cmbHour.Items.Add(i.ToString("00"));
            }
            for (i = 0; i < 60; i++)
            {
                this.cmbMin.Items.Add(i.ToString("00"));
            }

            this.cmbHour.SelectedIndex = 0;
            this.cmbMin.SelectedIndex = 0;
            // Checking rdoNone raises its CheckedChanged, which disables every combo box; cmbDay
            // is left with no selection.
            this.rdoNone.Checked = true;
        }

        /// <summary>
        /// The handlers do not test Checked, so each one also applies its enable pattern when its
        /// button is unchecked.
        /// </summary>
        private void rdoNone_CheckedChanged(object sender, EventArgs e)
        {
            this.cmbHour.Enabled = false;
            this.cmbMin.Enabled = false;
            this.cmbDay.Enabled = false;
        }

        private void rdoDay_CheckedChanged(object sender, EventArgs e)
        {
            this.cmbHour.Enabled = true;
            this.cmbMin.Enabled = true;
            this.cmbDay.Enabled = false;
        }

        private void rdoMonth_CheckedChanged(object sender, EventArgs e)
        {
            this.cmbHour.Enabled = true;
            this.cmbMin.Enabled = true;
            this.cmbDay.Enabled = true;
        }


    }

}
