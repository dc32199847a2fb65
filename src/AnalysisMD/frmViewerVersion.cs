/*
 * Version window of the viewer (バージョン情報): the program name and the version of this
 * assembly, in the "major.minorbuild" form the start window uses.
 */
using System;
using System.Reflection;

namespace AnalysisMD
{
    /// <summary>
    /// バージョン情報画面
    /// </summary>
    public partial class frmViewerVersion : ctl.BaseForm
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmViewerVersion()
        {
            InitializeComponent();
        }

        private void frmViewerVersion_Load(object sender, EventArgs e)
        {
            Version ver = Assembly.GetExecutingAssembly().GetName().Version;
            lblVersion.Text = string.Format("バージョン：{0}.{1}{2}", ver.Major, ver.Minor, ver.Build);
        }

        /// <summary>
        /// OKボタン
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
