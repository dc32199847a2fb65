/*
 * File or folder picker used by the alarm history save, the electronic-record archive and open,
 * and the backup restore. The caller sets the title, the message, whether a file (IsFile) is to be
 * read (IsReadWrite true) or written (false), the file type text and extension, then reads
 * FilePath after ShowDialog: the chosen path, or an empty string when the user cancelled.
 * 参照 opens the system Open/Save file dialog (clsFileDialog) or the folder dialog
 * (clsFolderDialog); OK checks the path before closing.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace AnalysisMD
{
    public partial class frmFileDialog : AnalysisMD.ctl.BaseForm
    {
        private string m_title = string.Empty;
        private string m_message = string.Empty;
        /// <summary>
        /// Only consulted when m_isFile is true: in folder mode both 参照 and OK ignore it.
        /// </summary>
        private bool m_isReadWrite = true;
        private bool m_isFile = true;
        private string m_fileTypeMessage = string.Empty;
        /// <summary>
        /// Empty means no extension: the filter then lists all files, and OK adds nothing to a path
        /// being saved.
        /// </summary>
        private string m_extention = string.Empty;
        /// <summary>
        /// Used only while the path box is empty; otherwise 参照 starts from the typed path.
        /// </summary>
        private string m_initialDirectory = string.Empty;
        /// <summary>
        /// Set only by a successful OK, so it stays empty whenever the window closes any other way,
        /// including by its close box.
        /// </summary>
        private string m_filePath = string.Empty;

        /// <summary>
        /// 画面タイトル
        /// </summary>
        public string Title
        {
            get { return m_title; }
            set { m_title = value; }
        }

        /// <summary>
        /// 画面に表示するメッセージ
        /// </summary>
        public string Message
        {
            get { return m_message; }
            set { m_message = value; }
        }

        /// <summary>
        /// true:ファイルを開く(読み込み) false:ファイルを保存する(書き込み)
        /// </summary>
        public bool IsReadWrite
        {
            get { return m_isReadWrite; }
            set { m_isReadWrite = value; }
        }

        /// <summary>
        /// true:ファイルを選択する false:フォルダを選択する
        /// </summary>
        public bool IsFile
        {
            get { return m_isFile; }
            set { m_isFile = value; }
        }

        /// <summary>
        /// ファイルの種類の表示名
        /// </summary>
        public string FileTypeMessage
        {
            get { return m_fileTypeMessage; }
            set { m_fileTypeMessage = value; }
        }

        /// <summary>
        /// 拡張子(".csv"など、空なら指定なし)
        /// </summary>
        public string Extention
        {
            get { return m_extention; }
            set { m_extention = value; }
        }

        /// <summary>
        /// 参照ダイアログの初期フォルダ
        /// </summary>
        public string p_InitialDirectory
        {
            get { return m_initialDirectory; }
            set { m_initialDirectory = value; }
        }

        /// <summary>
        /// 選択されたパス(キャンセル時は空文字)
        /// </summary>
        public string FilePath
        {
            // Read-only: callers learn the result only here, and an empty string means nothing was
            // chosen.
            get { return m_filePath; }
        }

        public frmFileDialog()
        {
            InitializeComponent();
        }

        private void frmFileDialog_Load(object sender, EventArgs e)
        {
            // Cleared on load so that FilePath reads empty unless btnOK_Click gets to the end of
            // its checks.
            m_filePath = string.Empty;
            // The title also becomes the caption of every warning box and the title of the
            // Open/Save dialog.
            this.Text = m_title;
            lblMessage.Text = m_message;
            lblPath.Text = m_isFile ? "ファイル" : "フォルダ";
        }

        /// <summary>
        /// 参照ボタン
        /// </summary>
        private void btnRef_Click(object sender, EventArgs e)
        {
            string path = string.Empty;
            // A typed path takes precedence over p_InitialDirectory; for a file its folder part is
            // used, e.g. "C:\data\a.csv" gives "C:\data", and for a folder the text itself.
            string initDir = m_initialDirectory;
            if (txtPath.Text != string.Empty)
            {
                initDir = m_isFile ? Path.GetDirectoryName(txtPath.Text) : txtPath.Text;
            }

            if (m_isFile)
            {
                clsFileDialog fd = new clsFileDialog();
                fd.p_Title = m_title;
                fd.p_InitialDirectory = initDir;
                fd.p_Filter = GetFilter();
                if (m_isReadWrite)
                {
                    path = fd.fnc_strOpenFile(this);
                }
                else
                {
                    // In save mode the file need not exist yet, and the name part of any typed
                    // path is offered again, e.g. "C:\data\a.csv" gives "a.csv".
                    fd.p_CheckFileExists = false;
                    fd.p_FileName = txtPath.Text == string.Empty ? string.Empty : Path.GetFileName(txtPath.Text);
                    path = fd.fnc_strSaveFile(this);
                }
            }
            else
            {
                clsFolderDialog fd = new clsFolderDialog();
                // The folder dialog shows the message rather than the title.
                fd.p_Title = m_message;
                fd.p_SelectedPath = initDir;
                path = fd.fnc_OpenFolder();
            }

            // An empty result leaves the box as it was, so cancelling 参照 never erases a typed
            // path.
            if (path != string.Empty)
            {
                txtPath.Text = path;
            }
        }

        /// <summary>
        /// OKボタン：パスを確認して閉じる
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The checks that follow depend on the mode; any failure shows a warning and returns,
            // which leaves the window open.
            string path = txtPath.Text.Trim();
            if (path == string.Empty)
            {
                MessageBox.Show(this, (m_isFile ? "ファイル" : "フォルダ") + "を選択して下さい。", m_title,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // In folder mode the folder must already exist.
            if (!m_isFile)
            {
                if (!Directory.Exists(path))
                {
                    MessageBox.Show(this, "フォルダが存在しません。", m_title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else if (m_isReadWrite)
            {
                // In read mode the file must already exist.
                if (!File.Exists(path))
                {
                    MessageBox.Show(this, "ファイルが存在しません。", m_title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else
            {
                // In write mode the extension is added unless already there, ignoring case: "out"
                // becomes "out.csv", while "OUT.CSV" is kept as it is.
                if (m_extention != string.Empty && !path.EndsWith(m_extention, StringComparison.OrdinalIgnoreCase))
                {
                    path += m_extention;
                }
                // A bare name such as "out.csv" has an empty folder part and is rejected, so the
                // saved path always names an existing folder.
                string dir = Path.GetDirectoryName(path);
                if (string.IsNullOrEmpty(dir) || !Directory.Exists(dir))
                {
                    MessageBox.Show(this, "保存先のフォルダが存在しません。", m_title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Asks before overwriting, with No as the default button; any answer other than
                // Yes keeps the dialog open.
                if (File.Exists(path))
                {
                    DialogResult ret = MessageBox.Show(this, Path.GetFileName(path) + " は既に存在します。\r\n上書きしますか？",
                        m_title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (ret != DialogResult.Yes)
                    {
                        return;
                    }
                }
            }

            // The checked path, including any extension added above, becomes the result.
            m_filePath = path;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel and Esc (CancelButton) both end here with an empty result.
            m_filePath = string.Empty;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// ファイルの種類のフィルタ文字列
        /// </summary>
        private string GetFilter()
        {
            // With no extension the filter lists all files. Otherwise, ".csv" with type text "CSV"
            // gives "CSV(*.csv)|*.csv", and with empty type text ".csv(*.csv)|*.csv".
            if (m_extention == string.Empty)
            {
                return "すべてのファイル|*.*";
            }
            string name = m_fileTypeMessage == string.Empty ? m_extention : m_fileTypeMessage;
            return name + "(*" + m_extention + ")|*" + m_extention;
        }
    }
}
