/*
 * Offers the PC-clock sync choice through two public radio buttons that the host reads directly;
 * the load and radio handlers return at once, and a time-server check change is relayed to
 * subscribers.
 */
using System;
using System.Windows.Forms;

namespace AnalysisMD.uc
{
    public partial class ucClockSetup : UserControl
    {
        public ucClockSetup()
        {
            InitializeComponent();
        }

        private void ucWatchSetting_Load(object sender, EventArgs e)
        {
            return;
        }
        private void rdoSync_CheckedChanged(object sender, EventArgs e)
        {
            return;
        }

        private void rdoNotSynchro_CheckedChanged(object sender, EventArgs e)
        {
            return;
        }

        public event EventHandler usClockSntpCheckedChanged;
        private void rdoClockSntp_CheckedChanged(object sender, EventArgs e)
        {
            // The null test skips raising when nothing is subscribed; subscribers get the original
            // sender.
            if (usClockSntpCheckedChanged != null) usClockSntpCheckedChanged(sender, e);
        }

    }
}
