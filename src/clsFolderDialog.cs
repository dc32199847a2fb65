/*
 * Wraps FolderBrowserDialog. A caller sets the title, start folder and new-folder button through
 * properties, then calls fnc_OpenFolder. That method shows the dialog modally and returns the
 * chosen path, or an empty string when nothing is chosen.
 */
using System;
using System.Windows.Forms;

public class clsFolderDialog
{
    #region メンバー
    //-----------------------------------------------------------
    // Purpose   : プロパティ値
    //-----------------------------------------------------------
    string m_title = "フォルダを指定してください。";
    /// <summary>
    /// The start folder, handed to the dialog as its initial selection.
    /// </summary>
    string m_selectedPath = @"C:\";
    bool m_showNewFolderButton = true;
    #endregion

    #region コンストラクタ
    //-----------------------------------------------------------
    // Arguments : 無し
    //-----------------------------------------------------------
    public clsFolderDialog()
    {

    }
    #endregion

    #region パブリック関数
    //-----------------------------------------------------------
    // Purpose   : フォルダ一覧を表示
    // Arguments : 無し(プロパティ値で指定)
    // Returns   : 文字列
    // Notes     : フォルダ名が戻される
    //-----------------------------------------------------------
    public string fnc_OpenFolder()
    {
        string p_ret = string.Empty;
        FolderBrowserDialog oFolderBrowserDialog = new FolderBrowserDialog();
        oFolderBrowserDialog.Description = m_title;
        // A Desktop root lets the user browse the whole folder tree rather than a subtree.
        oFolderBrowserDialog.RootFolder = Environment.SpecialFolder.Desktop;
        oFolderBrowserDialog.SelectedPath = m_selectedPath;
        oFolderBrowserDialog.ShowNewFolderButton = m_showNewFolderButton;
        // Any result other than OK, such as Cancel or closing the dialog, yields an empty string.
        if (oFolderBrowserDialog.ShowDialog() == DialogResult.OK)
        {
            Console.WriteLine(oFolderBrowserDialog.SelectedPath);
            // The pick is only returned. m_selectedPath is not updated, so p_SelectedPath still
            // holds the start folder afterwards.
            p_ret = oFolderBrowserDialog.SelectedPath;
        }
        else
        {
            p_ret = string.Empty;
        }
        oFolderBrowserDialog.Dispose();
        return p_ret;
    }
    #endregion

    #region プロパティ
    //-----------------------------------------------------------
    // Purpose   : タイトル表示
    //-----------------------------------------------------------
    public string p_Title
    {
        get { return m_title; }
        set { m_title = value; }
    }
    //-----------------------------------------------------------
    // Purpose   : 選択されたフォルダ名
    //-----------------------------------------------------------
    public string p_SelectedPath
    {
        get { return m_selectedPath; }
        set { m_selectedPath = value; }
    }
    //-----------------------------------------------------------
    // Purpose   : フォルダー作成ボタン表示/非表示
    //-----------------------------------------------------------
    public bool p_ShowNewFolderButton
    {
        get { return m_showNewFolderButton; }
        set { m_showNewFolderButton = value; }
    }
    #endregion
}
