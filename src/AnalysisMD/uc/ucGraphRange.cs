/*
 * Axis range panel of the trend graph settings: an upper and a lower NumTextBox, each followed by a
 * unit label, in a group box whose caption the host sets. Ticking 自動 (automatic range) disables
 * both fields and unticking enables them again; their text is kept either way.
 */
using System;
using System.Windows.Forms;

namespace AnalysisMD.uc
{
    public partial class ucGraphRange : UserControl
    {
        public ucGraphRange()
        {
            InitializeComponent();
        }

        private void chkAuto_CheckedChanged(object sender, EventArgs e)
        {
            txtUp.Enabled = !chkAuto.Checked;
            txtLower.Enabled = !chkAuto.Checked;
        }
    }
}
