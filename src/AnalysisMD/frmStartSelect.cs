/*
 * Shows the first-launch choice between a normal start and a restore from a backup file, and
 * reports that choice through p_StartMode and RestoreFilepath once the dialog closes with OK. Load
 * selects the normal option, which disables the path controls. Choosing restore enables them, and
 * the browse button can fill the path box. OK checks a restore path before setting the result, and
 * a failed check leaves the dialog open.
 */
using System;
using System.Windows.Forms;
using System.IO;

using AnalysisMD.ctl;

namespace AnalysisMD
{
    /// <summary>
    /// 初回起動時に表示する画面です。
    /// </summary>
    public partial class frmStartSelect : ChildForm
    {
        public frmStartSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Defaults to Normal, so a caller reading it after Cancel sees Normal unless it was set
        /// beforehand.
        /// </summary>
        private STARTMODE m_startMode = STARTMODE.Normal;
        public STARTMODE p_StartMode
        {
            get { return m_startMode; }
            set { m_startMode = value; }
        }
        /// <summary>
        /// Stays empty unless OK accepts a restore path.
        /// </summary>
        private string m_RestoreFilepath = string.Empty;
        /// <summary>
        /// 復元ファイルフルパス
        /// </summary>
        public string RestoreFilepath
        {
            get { return m_RestoreFilepath; }
            set { m_RestoreFilepath = value; }
        }
        private string m_extension = string.Empty;

        private void frmStartSelect_Load(object sender, EventArgs e)
        {
            // Checking the normal option here raises its CheckedChanged handler, which disables
            // the path label, the path box and the browse button.
            rdoNormal.Checked = true;
            m_extension = ".md8ebak";
        }

        private void btnSansyou_Click(object sender, EventArgs e)
        {
            string FileName = string.Empty;

            clsFileDialog fileDlg = new clsFileDialog();

            //////////////// データを取得(復元ファイルの存在するフォルダ) ////////////////
            fileDlg.p_Title = "ファイルを選択して下さい。";
            // Starts browsing from whatever is typed in the path box.
            fileDlg.p_InitialDirectory = txtSavePath.Text;

            fileDlg.p_Filter = "バックアップファイル|*" + m_extension;
            fileDlg.p_CheckFileExists = false;
            fileDlg.p_Title = "復元するファイルを選択してください";

            //パスを取得
            FileName = fileDlg.fnc_strOpenFile(this);

            // An empty result leaves the typed path unchanged.
            if (FileName != string.Empty) 
            { txtSavePath.Text = FileName; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (rdoNormal.Checked)
            {
                m_startMode = STARTMODE.Normal;
            }
            else if (rdoRestore.Checked)
            {
                // For example, a path whose text lacks the backup extension anywhere stops here
                // with a warning, and the dialog stays open.
                if (!txtSavePath.Text.Contains(m_extension))
                {
                    m_msg.MessageShowDefault2(this, "バックアップファイルのパスを入力して下さい。", "復元",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return;
                }
                if (!File.Exists(txtSavePath.Text))
                {
                    m_msg.MessageShowDefault2(this, "ファイルが存在しません。", "復元",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return;
                }

                // The path is stored only after both checks pass.
                m_RestoreFilepath = txtSavePath.Text;

                m_startMode = STARTMODE.Restore;
            }
            else
            {
                m_startMode = STARTMODE.Exist;
            }
            // Setting DialogResult closes the modal dialog, and each early return above skips it.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void rdoNormal_CheckedChanged(object sender, EventArgs e)
        {
            lblpath.Enabled = false;
            txtSavePath.Enabled = false;
            btnSansyou.Enabled = false;
        }

        private void rdoUpdate_CheckedChanged(object sender, EventArgs e)
        {
            lblpath.Enabled = false;
            txtSavePath.Enabled = false;
            btnSansyou.Enabled = false;
        }

        private void rdoRestore_CheckedChanged(object sender, EventArgs e)
        {
            lblpath.Enabled = true;
            txtSavePath.Enabled = true;
            btnSansyou.Enabled = true;
        }
    }
}
