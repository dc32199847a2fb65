/*
 * Wraps the standard open and save file dialogs behind a set of stored options. Callers set the p_
 * properties first, then call fnc_strOpenFile or fnc_strSaveFile. Each call builds a new dialog,
 * copies the stored options that apply to it, shows it modally and disposes it once the user
 * answers. Both calls return the chosen path, or an empty string when the user cancels or an
 * exception occurs; in the exception case an error box also shows the exception message. The
 * stored options outlive each call, so one instance can show the same dialog setup repeatedly.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// This class is not a dialog itself and holds no dialog between calls; each call creates and
/// releases its own.
/// </summary>
public class clsFileDialog
{
    /// <summary>
    /// ダイアログボックスのタイトルバーに表示するテキストを取得または設定します．
    /// </summary>
    public string p_Title
    {
        get
        {
            return this.m_title;
        }
        set
        {
            this.m_title = value;
        }
    }
    /// <summary>
    /// ダイアログボックスの最初のディレクトリを表示するように設定します。
    /// </summary>
    public string p_InitialDirectory
    {
        get
        {
            return this.m_initialDirectory;
        }
        set
        {
            this.m_initialDirectory = value;
        }
    }
    /// <summary>
    /// ファイル名 を取得または設定する
    /// </summary>
    public string p_FileName
    {
        get
        {
            // Sets only the name pre-filled in the dialog; the name the user picks is returned by
            // the fnc_ methods and is not written back here.
            return this.m_fileName;
        }
        set
        {
            this.m_fileName = value;
        }
    }
    /// <summary>
    /// 現在選択されているファイルの種類のフィルタに記載されているファイル名 を表示するか、設定する
    /// </summary>
    public string p_Filter
    {
        get
        {
            return this.m_filter;
        }
        set
        {
            // Uses the standard dialog filter format of description and pattern pairs separated by
            // '|'.
            this.m_filter = value;
        }
    }
    //-------------------------------------------------------------------------------------
    // 現在選択されているファイルの種類のインデックスを取得または設定 する
    //-------------------------------------------------------------------------------------
    public int p_FilterIndex
    {
        get
        {
            return this.m_filterIndex;
        }
        set
        {
            // The index is 1-based, as in the standard dialog, so with a filter of
            // "CSV|*.csv|All|*.*" a value of 2 selects the second pair.
            this.m_filterIndex = value;
        }
    }
    /// <summary>
    /// ダイアログボックスを閉じる前に現在のディレクトリを復元するかどうかを表す値を取得または設定する
    /// </summary>
    public bool p_RestoreDirectory
    {
        get
        {
            return this.m_restoreDirectory;
        }
        set
        {
            this.m_restoreDirectory = value;
        }
    }
    /// <summary>
    /// ユーザーが複数のファイルを選択できるかどうかを表す値を取得または設定する
    /// </summary>
    public bool p_Multiselect
    {
        get
        {
            return this.m_multiselect;
        }
        set
        {
            this.m_multiselect = false;
        }
    }
    /// <summary>
    /// ダイアログボックスにヘルプボタンが表示されるかどうかを表す値を取得または設定する
    /// </summary>
    public bool p_ShowHelp
    {
        get
        {
            return this.m_showHelp;
        }
        set
        {
            this.m_showHelp = false;
        }
    }
    /// <summary>
    /// ダイアログ ボックスで読み取り専用チェック ボックスを表示するかどうかを示す値を取得または設定します。
    /// </summary>
    public bool p_ShowReadOnly
    {
        get
        {
            return this.m_showReadOnly;
        }
        set
        {
            this.m_showReadOnly = value;
        }
    }
    /// <summary>
    /// 読み取り専用チェック ボックスがオンまたはオフであるかどうかを示す値を取得または設定します。
    /// </summary>
    public bool p_ReadOnlyChecked
    {
        get
        {
            return this.m_readOnlyChecked;
        }
        set
        {
            this.m_readOnlyChecked = value;
        }
    }
    /// <summary>
    /// ユーザーがファイル名を入力したとき、にダイアログ ボックスにファイルが存在するかどうかを示す値を取得または設定します。
    /// </summary>
    public bool p_CheckFileExists
    {
        get
        {
            return this.m_checkFileExists;
        }
        set
        {
            // Only the open dialog uses this value; the save dialog always turns the check off.
            this.m_checkFileExists = value;
        }
    }
    /// <summary>
    /// ユーザーが存在しないパスを指定したときにダイアログ ボックスが警告を表示するかどうかを示す値を取得または設定します。
    /// </summary>
    public bool p_CheckPathExists
    {
        get
        {
            return this.m_checkPathExists;
        }
        set
        {
            this.m_checkPathExists = value;
        }
    }
    /// <summary>
    /// ファイルの拡張子をユーザーが省略したときに、ダイアログ ボックスが拡張子をファイル名に付加するかどうかを示す値を取得または設定します。
    /// </summary>
    public bool p_AddExtension
    {
        get
        {
            return this.m_addExtension;
        }
        set
        {
            this.m_addExtension = value;
        }
    }
    /// <summary>
    /// ダイアログボックスで長いファイル名を受け入れるかどうかを表す値を取得または設定します。
    /// </summary>
    public bool p_ValidateNames
    {
        get
        {
            return this.m_validateNames;
        }
        set
        {
            this.m_validateNames = value;
        }
    }
    /// <summary>
    /// ファイルを開くダイアログを表示する (オーナー指定なし) ,ファイル名を返します
    /// </summary>
    public string fnc_strOpenFile()
    {
        // Passes a null owner, so the dialog is shown without an explicit owner form.
        return fnc_strOpenFile(null);
    }

    /// <summary>
    ///ファイルを開くダイアログを表示します,ファイル名を返します
    /// </summary>
    public string fnc_strOpenFile(Form owner)
    {
        try
        {
            // A new dialog is built on every call, so changes to the stored options take effect on
            // the next call.
            OpenFileDialog ofDialog = new OpenFileDialog();
            ofDialog.Title = this.m_title;                      //[ファイルを開く]ダイアログボックスのタイトルパー
            ofDialog.InitialDirectory = this.m_initialDirectory;//対象ディレクトリ指定
            ofDialog.FileName = this.m_fileName;                //指定ファイル名指定
            ofDialog.Filter = this.m_filter;                    //指定拡張子指定
            ofDialog.FilterIndex = this.m_filterIndex;          //指定拡張子選択時初期位置指定
            ofDialog.RestoreDirectory = this.m_restoreDirectory;
            ofDialog.Multiselect = this.m_multiselect;
            ofDialog.ShowHelp = this.m_showHelp;
            // ReadOnlyChecked defaults to true, but the checkbox stays hidden unless
            // p_ShowReadOnly is set.
            ofDialog.ShowReadOnly = this.m_showReadOnly;
            ofDialog.ReadOnlyChecked = this.m_readOnlyChecked;
            // Here the stored value is applied as is; its default of true limits the choice to
            // existing files.
            ofDialog.CheckFileExists = this.m_checkFileExists;
            ofDialog.CheckPathExists = this.m_checkPathExists;
            ofDialog.AddExtension = this.m_addExtension;
            ofDialog.ValidateNames = this.m_validateNames;
            ofDialog.RestoreDirectory = this.m_restoreDirectory;
            // ShowDialog blocks until the user answers; only OK returns a path, and every other
            // result gives an empty string.
            if (ofDialog.ShowDialog(owner) == DialogResult.OK)
            {
                string fileName = ofDialog.FileName;
                // The path is read into a local before Dispose, so the returned value does not
                // depend on the disposed dialog.
                ofDialog.Dispose();
                return fileName;
            }
            else
            {
                ofDialog.Dispose();
                return string.Empty;
            }
        }
        catch (Exception ex)
        {
            // The error is reported to the user here and not rethrown, so callers get the same
            // empty string as for a cancel.
            MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return string.Empty;
        }
    }

    /// <summary>
    /// ファイルを保存するダイアログを表示する (オーナー指定なし)、ファイル名を返します
    /// </summary>
    public string fnc_strSaveFile()
    {
        return fnc_strSaveFile(null);
    }

    /// <summary>
    ///ファイルを保存するダイアログを表示します,ファイル名を返します
    /// </summary>
    public string fnc_strSaveFile(Form owner)
    {
        try
        {
            SaveFileDialog ofDialog = new SaveFileDialog();
            ofDialog.Title = this.m_title;                      //[ファイルを開く]ダイアログボックスのタイトルパー
            ofDialog.InitialDirectory = this.m_initialDirectory;//対象ディレクトリ指定
            ofDialog.FileName = this.m_fileName;                //指定ファイル名指定
            ofDialog.Filter = this.m_filter;                    //指定拡張子指定
            ofDialog.FilterIndex = this.m_filterIndex;          //指定拡張子選択時初期位置指定
            ofDialog.RestoreDirectory = this.m_restoreDirectory;
            // Multiselect, ShowReadOnly and ReadOnlyChecked are not copied, because SaveFileDialog
            // has no such settings.
            ofDialog.ShowHelp = this.m_showHelp;
            // Forced off regardless of p_CheckFileExists, so the user can name a file that does
            // not exist yet.
            ofDialog.CheckFileExists = false;
            ofDialog.CheckPathExists = this.m_checkPathExists;
            ofDialog.AddExtension = this.m_addExtension;
            ofDialog.ValidateNames = this.m_validateNames;
            ofDialog.RestoreDirectory = this.m_restoreDirectory;

            if (ofDialog.ShowDialog(owner) == DialogResult.OK)
            {
                string fileName = ofDialog.FileName;
                ofDialog.Dispose();
                return fileName;
            }
            else
            {
                ofDialog.Dispose();
                return string.Empty;
            }
        }
        catch (Exception ex)
        {
            // As in the open path, a failure shows the message and yields an empty string rather
            // than an exception.
            MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return string.Empty;
        }
    }


    /// <summary>
    /// ダイアログボックスのタイトルバーに表示するテキストを保持します．
    /// </summary>
    private string m_title = string.Empty;
    /// <summary>
    /// ダイアログボックスの最初のディレクトリを表示するように設定します．
    /// </summary>
    private string m_initialDirectory = string.Empty;
    /// <summary>
    /// ファイル名を保持する
    /// </summary>
    private string m_fileName = string.Empty;
    /// <summary>
    /// 現在選択されているファイルの種類のフィルタに記載されているファイル名を表手保持します．
    /// </summary>
    private string m_filter = string.Empty;
    /// <summary>
    /// 現在選択されているファイルの種類のインデックス番号を保持します．
    /// </summary>
    private int m_filterIndex = 1;
    /// <summary>
    /// ダイアログボックスを閉じる前に現在のディレクトリを復元するかどうかを表す値を保持します．
    /// </summary>
    private bool m_restoreDirectory = false;
    /// <summary>
    /// ユーザーが複数のファイルを選択できるかどうかを表す値を保持します．
    /// </summary>
    private bool m_multiselect = false;
    /// <summary>
    /// ダイアログボックスにヘルプボタンが表示されるかどうかを表す値を保持します．
    /// </summary>
    private bool m_showHelp = false;
    /// <summary>
    /// ダイアログ ボックスで読み取り専用チェック ボックスを表示するかどうかを示す値を保持します．
    /// </summary>
    private bool m_showReadOnly = false;
    /// <summary>
    /// 読み取り専用チェック ボックスがオンまたはオフであるかどうかを示す値を保持します．
    /// </summary>
    private bool m_readOnlyChecked = true;
    /// <summary>
    /// ユーザーがファイル名を入力したとき、にダイアログ ボックスにファイルが存在するかどうかを示す値を保持します．
    /// </summary>
    private bool m_checkFileExists = true;
    /// <summary>
    /// ユーザーが存在しないパスを指定したときにダイアログ ボックスが警告を表示するかどうかを示す値を保持します．
    /// </summary>
    private bool m_checkPathExists = true;
    /// <summary>
    /// ファイルの拡張子をユーザーが省略したときに、ダイアログ ボックスが拡張子をファイル名に付加するかどうかを示す値を保持します．
    /// </summary>
    private bool m_addExtension = true;
    /// <summary>
    /// ダイアログボックスで長いファイル名を受け入れるかどうかを表す値を保持します．
    /// </summary>
    private bool m_validateNames = true;
}
