/*
 * Fills the preferred and alternate time-server combo boxes with the same four public server names
 * when the control loads, and exposes both boxes as public fields for the hosting screen to read.
 */
using System;
using System.Windows.Forms;

using AnalysisMD.ctl;

namespace AnalysisMD.uc
{
    public partial class ucSntpServer : UserControl
    {
        public ucSntpServer()
        {
            InitializeComponent();
        }

        private void ucSntpServer_Load(object sender, EventArgs e)
        {
            // Both boxes get the identical list in the same order, so either one can offer any of
            // the four servers.
            cmbSntpPrimary.Items.Add("ntp.nict.jp");
            cmbSntpPrimary.Items.Add("ntp.jst.mfeed.ad.jp");
            cmbSntpPrimary.Items.Add("time.windows.com");
            cmbSntpPrimary.Items.Add("time.nist.gov");

            cmbSntpSecondary.Items.Add("ntp.nict.jp");
            cmbSntpSecondary.Items.Add("ntp.jst.mfeed.ad.jp");
            cmbSntpSecondary.Items.Add("time.windows.com");
            cmbSntpSecondary.Items.Add("time.nist.gov");
        }
    }
}
