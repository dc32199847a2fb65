/*
 * Small "please wait" window shown while the caller works on the UI thread (sending a test mail,
 * connecting a receiver, saving the wireless route, reading data). An ExLabel shows Message
 * followed by a growing row of dots (at most ProgressNum of them); the dots run from Show until
 * the window closes. Message may also be changed while the window is shown.
 */
using System.Windows.Forms;

namespace AnalysisMD
{
    public partial class frmWaitForm : ctl.BaseForm
    {
        public frmWaitForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表示メッセージ（後ろに「.」が付く）
        /// </summary>
        public string Message
        {
            get { return lblWait.ProgressText; }
            set
            {
                lblWait.ProgressText = value;
                lblWait.Text = value;
            }
        }

        /// <summary>
        /// 「.」の最大数
        /// </summary>
        public int ProgressNum
        {
            get { return lblWait.ProgressNum; }
            set { lblWait.ProgressNum = value; }
        }

        /// <summary>
        /// Callers block the UI thread right after Show. Under Mono the window is mapped only
        /// when its events are handled, so they are handled once here and the window painted;
        /// the dots then move whenever the caller lets messages through (e.g. ThreadDB's wait).
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(value);
            if (value)
            {
                lblWait.StartWatch(500);
                Application.DoEvents();
                Refresh();
            }
        }

        private void frmWaitForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            lblWait.StopWatch();
        }
    }
}
