/*
 * Lists the electronic records stored in the database and lets the user open one as a graph,
 * archive every listed record to a chosen folder, or delete an archived one. FileListView fills
 * lsvFile from LogDataDb. Opening writes the selected record's bytes to a file, and ReadGraphData
 * decrypts that file into a temporary CSV and parses it into a GraphData and the shared
 * m_Security, which are then handed to a modal frmGraph. Archive and delete each ask for a
 * comment, keep it on m_data.User.Comment and write an operation history entry. A record counts as
 * archived when its name contains "&2": archiving renames the others in the database that way, and
 * only such names can be deleted, and only by "管理者".
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using AnalysisMD.ctl;

namespace AnalysisMD
{
    public partial class frmEsignature : ChildForm
    {
        /// <summary>バックアップファイルを保存するフォルダのパス</summary>
        private string m_path;

        /// <summary>セキュリティ設定情報</summary>
        private Security m_Security = new Security();

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmEsignature()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// フォームロード（初期化処理）
        /// </summary>
        private void frmEsignature_Load(object sender, EventArgs e)
        {
            // The list is filled first, so a row is already selected (which runs
            // lsvFile_SelectedIndexChanged) before the permission check below overrides the delete
            // item.
            FileListView();

            // Users at the three listed levels can neither archive nor delete. Any other Auth
            // value keeps both available, subject to the per-selection rule in
            // lsvFile_SelectedIndexChanged.
            if (m_data.User.Auth == "ユーザレベル3" || m_data.User.Auth == "ユーザレベル2" 
                || m_data.User.Auth == "ユーザレベル1")
            {
                btnBackUp.Enabled = false;
                toolStripDelete.Enabled = false;
                // Removing the Delete shortcut as well means the key is no longer bound to this
                // item at all.
                toolStripDelete.ShortcutKeys = Keys.None;
            }
        }

        /// <summary>
        /// 「開く」クリック時
        /// </summary>
        private void toolStripOpen_Click(object sender, EventArgs e)
        {
            OpenGraphDataFile();
        }

        /// <summary>
        /// Deletes the selected record from the database after a confirmation and a comment. The
        /// history entry is written only when the deletion reports success, and the list is
        /// reloaded either way.
        /// </summary>
        private void toolStripDelete_Click(object sender, EventArgs e)
        {          
            // MultiSelect is off, so at most one item is selected; with none, nothing happens.
            if (lsvFile.SelectedItems.Count <= 0)
            {
                return;
            }

            DialogResult dres = m_msg.MessageShowDefault1(this, "このファイルを削除してよろしいですか？", 
                "ファイルの削除", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dres != DialogResult.Yes)
            {
                return;
            }

            string input = string.Empty;
            // A null result from CommentForm is treated as the user cancelling; an empty string is
            // still accepted as a comment.
            input = p_MenuForm.CommentForm(this);
            if (input == null)
            {
                return;
            }

            // The comment is kept on the shared user object and read back from there for the
            // history entry.
            m_data.User.Comment = input;

            string deleteName = lsvFile.SelectedItems[0].Text;
            using (LogDataDb log = new LogDataDb())
            {
                // FileDelete reports success as an empty string; any other text is shown to the
                // user as the failure reason.
                string result = log.FileDelete(deleteName);
                if (result == string.Empty)
                {     
                    // The detail text is a fixed header line followed by the deleted name, joined
                    // with CRLF.
                    log.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "電子記録・署名", "電子記録の削除",
                        m_data.User.Comment, "[削除したファイル名]\r\n" + deleteName);
                }
                else
                {
                    m_msg.MessageShowDefault1(this, "電子署名ファイルの削除に失敗しました。"
                        + "\r\n" + result, "電子記録・署名", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // Reloading re-reads the database, so the deleted row disappears and the selection
            // returns to the same index, or to the first row if the list became shorter.
            FileListView();
        }

        /// <summary>
        /// ファイルリストビューダブルクリック時
        /// </summary>
        private void lsvFile_DoubleClick(object sender, EventArgs e)
        {
            OpenGraphDataFile();
        }

        /// <summary>
        /// トリビューアフターセレクト時
        /// </summary>
        private void treePath_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Fills the list from a folder on disk instead of the database. The node's FullPath is
            // resolved against the parent of m_path, and only *.mdes names are added, with one
            // column each.
            if (e.Node == null)
            {
                lsvFile.Items.Clear();
                return;
            }

            //クリックしたパスのフルパスを取得する
            string fillPath = Directory.GetParent(m_path).ToString() + "/" + e.Node.FullPath;

            // The root node is named after the m_path folder itself (see TreeViewCreate), so
            // parent + "/" + FullPath rebuilds the real folder path. For example, m_path
            // C:\Data\Rec and node path Rec\Sub give C:\Data/Rec\Sub.
            DirectoryInfo dir = new DirectoryInfo(fillPath);
            //指定した条件と一致するファイル名を取得する
            FileInfo[] files = dir.GetFiles("*.mdes");

            //既に表示されているファイル名を削除する
            lsvFile.Items.Clear();

            //ファイルを抽出する
            foreach (FileInfo file in files)
            {
                lsvFile.Items.Add(file.Name);
            }
        }

        /// <summary>
        /// バックアップボタンクリック時
        /// </summary>
        private void btnBackUp_Click(object sender, EventArgs e)
        {          
            // Archiving works on every listed row, not on the selection, so an empty list stops
            // here with a message.
            if (lsvFile.Items.Count <= 0)
            {
                m_msg.MessageShowDefault1(this, "電子記録ファイルがありません。", 
                    "電子記録・署名", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //フォルダダイアログを開く
            string savePath = string.Empty;
            // frmFileDialog is used in folder mode (IsFile false). An empty FilePath after it
            // closes means no folder was chosen.
            using(frmFileDialog fDialog = new frmFileDialog())
            {
                fDialog.IsFile = false;
                fDialog.Title = "電子記録のバックアップ";
                fDialog.Message = "保存フォルダを選択して下さい";
                fDialog.Extention = string.Empty;
                fDialog.ShowDialog();

                savePath = fDialog.FilePath;
                if (savePath == string.Empty)
                {
                    return;
                }

            }

            // When IsSavePathCheck returns false, this is reported as too little free space at the
            // chosen folder, and nothing is written.
            bool check = p_MenuForm.IsSavePathCheck(savePath);
            if (!check)
            {
                string errorMsg = "保存先の空き容量が足りません。" + "\r\n\r\n";
                m_msg.MessageShowDefault1(this, errorMsg, "電子記録のバックアップ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string input = string.Empty;
            // The comment is asked for only after the folder and space checks pass; null cancels
            // the whole archive.
            input = p_MenuForm.CommentForm(this);
            if (input == null)
            {
                return;
            }

            m_data.User.Comment = input;

            string backUpName = string.Empty;
            string backUpList = string.Empty;
            bool isWriteError = false;
            //フルパスにして、ファイルをコピー
            for (int i = 0; i < lsvFile.Items.Count; i++)
            {
                // Each record's bytes are fetched from the database by the name in the first
                // column and written to the chosen folder under that same name.
                backUpName = lsvFile.Items[i].Text;

                //DBから元ファイルを取得
                LogDataDb log = new LogDataDb();
                byte[] readData = new byte[0];
                // FileRead fills readData through ref; the empty array is only its starting value.
                log.FileRead(backUpName, ref readData);

                try
                {
                    File.WriteAllBytes(savePath + "/" + backUpName, readData);
                }
                catch (Exception ex)
                {
                    // A failed write is logged and the record is skipped, so it is neither
                    // renamed below nor named in the history list.
                    m_debug.DebugLog("データベースからファイル復元", ex);
                    log.Dispose();
                    isWriteError = true;
                    continue;
                }

                //既にバックアップされているかチェック
                if (backUpName.IndexOf("&2") < 0)
                {
                    // Names without "&2" are marked archived in the database by removing "&1" and
                    // ".mdes" and appending "&2.mdes". Both "rec&1.mdes" and "rec.mdes" become
                    // "rec&2.mdes". Names already containing "&2" are copied again but not
                    // renamed.
                    log.FileNameUpdate(backUpName, backUpName.Replace("&1", "").Replace(".mdes", "") + "&2.mdes");
                }
                log.Dispose();

                // The list keeps the names as they were before renaming, one per CRLF-terminated
                // line.
                backUpList += backUpName + "\r\n";
            }

            // Reloading shows the renamed "&2" records, and their size and time columns, as now
            // stored in the database.
            FileListView();
            
            // A single history entry covers the whole batch and is written only after every row
            // has been processed.
            m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "電子記録・署名", "電子記録のアーカイブ", 
                m_data.User.Comment, "[アーカイブしたファイル名]\r\n" + backUpList);

            if (isWriteError)
            {
                m_msg.MessageShowDefault1(this, "電子記録のアーカイブに失敗したファイルがあります", 
                    "電子記録・署名", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            m_msg.MessageShowDefault1(this, "電子記録のアーカイブを完了しました", 
                "電子記録・署名", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// ファイルを開くボタンクリック時
        /// </summary>
        private void btnBackUpOpen_Click(object sender, EventArgs e)
        {
            //オープンダイアログを開く
            string openFile = string.Empty;

            // Opens an archive file straight from disk, starting the dialog at the desktop and
            // filtering on .mdes. The database is not involved.
            using (frmFileDialog fDialog = new frmFileDialog())
            {
                fDialog.IsReadWrite = true;
                fDialog.p_InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                fDialog.IsFile = true;
                fDialog.Title = "電子記録バックアップファイルの選択";
                fDialog.Message = "バックアップファイルを選択して下さい";
                fDialog.FileTypeMessage = "電子記録ファイル";
                fDialog.Extention = ".mdes";
                fDialog.ShowDialog();

                openFile = fDialog.FilePath;
                if (openFile == string.Empty)
                {
                    return;
                }

            }

            // A new instance is used per open. ReadGraphData fills it, and the same call
            // overwrites fields of m_Security.
            GraphData graph = new GraphData();

            //ファイルを開く前に暗号化を解除して復元する
            bool result = ReadGraphData(graph, openFile);
            // False means the decrypted text could not be opened or parsed. The error has already
            // been logged, and no graph is shown.
            if (!result)
            {
                return;
            }

            //グラフ画面表示
            frmGraph frmGraph = new frmGraph();
            frmGraph.p_data = m_data;
            // The only difference from the hand-off in OpenGraphDataFile is this mode value:
            // ESIGNATUREBACKUP instead of ESIGNATURE.
            frmGraph.p_IsViewMode = ucGraph.ViewMode.ESIGNATUREBACKUP;
            frmGraph.p_Graph = graph;

            // m_Security holds the security values just read from this same file, so it must be
            // passed after ReadGraphData.
            frmGraph.p_Security = m_Security;
            frmGraph.p_MenuForm = p_MenuForm;
            frmGraph.EsignatureForm = this;
            // The graph is shown modally, with this form as owner.
            frmGraph.ShowDialog(this);
        }

        /// <summary>
        /// リストビューで項目が選択された時
        /// </summary>
        private void lsvFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the delete item in step with the selection. It is enabled for "&2" names only
            // when the user is "管理者", disabled for any name without "&2", and left unchanged for
            // an "&2" name under other users.
            if (lsvFile.SelectedItems.Count <= 0)
            {
                return;
            }

            string selectFile = lsvFile.SelectedItems[0].Text;
            // IndexOf > -1 is a plain substring test, so "&2" anywhere in the name counts.
            if (selectFile.IndexOf("&2") > -1)
            {
                if (m_data.User.Auth != "管理者")
                {
                    //バックアップファイルの場合はなにもしない
                    //管理者でログインしている場合は削除できる
                }                
                else
                {
                    toolStripDelete.Enabled = true;
                }
            }
            else
            {
                toolStripDelete.Enabled = false;
            }

            return;
        }

        /// <summary>
        /// 右クリックメニューOpen時に呼出し
        /// </summary>
        private void contextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Applies the same rule as lsvFile_SelectedIndexChanged just before the menu appears.
            // The menu is never cancelled here, and with no selection the delete item keeps its
            // previous state.
            if (lsvFile.SelectedItems.Count <= 0)
            {
                return;
            }

            string selectFile = lsvFile.SelectedItems[0].Text;
            if (selectFile.IndexOf("&2") > -1)
            {
                if (m_data.User.Auth != "管理者")
                {
                    //バックアップファイルの場合はなにもしない
                    //管理者以外でログインしている場合は削除できない
                }
                else
                {
                    toolStripDelete.Enabled = true;
                }
            }
            else
            {
                toolStripDelete.Enabled = false;
            }

            return;
        }

        /// <summary>
        /// 出力ファイルをリストビューに表示
        /// </summary>
        public void FileListView()
        {
            // Rebuilds the list from FileInfoRead, which must supply the columns ファイル名, サイズ, 作成日時
            // and 更新日時. Size is formatted by GetFormatSizeString, and both times as yyyy/MM/dd
            // HH:mm:ss.
            LogDataDb log = new LogDataDb();
            DataTable dt = new DataTable();
            dt = log.FileInfoRead();
            log.Dispose();

            if (dt.Rows.Count > 0)
            {
                // The focused index is remembered before clearing, so the same position can be
                // selected again after the reload.
                int position = 0;

                //フォーカスのあたっている項目位置を取得する
                if (lsvFile.FocusedItem != null)
                {
                    position = lsvFile.FocusedItem.Index;
                }

                //既に表示されているファイル名を削除する
                lsvFile.Items.Clear();

                //ファイルを指定している
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string[] colnames = { dt.Rows[i]["ファイル名"].ToString(),
                              GetFormatSizeString(Convert.ToSingle(dt.Rows[i]["サイズ"]), 1024, "#,##0.##"),
                              Convert.ToDateTime(dt.Rows[i]["作成日時"]).ToString("yyyy/MM/dd HH:mm:ss"),
                              Convert.ToDateTime(dt.Rows[i]["更新日時"]).ToString("yyyy/MM/dd HH:mm:ss")};

                    lsvFile.Items.Add(new ListViewItem(colnames));
                }

                //フォーカスの指定
                lsvFile.Focus();
                // If the old index is now past the end, the first row is selected instead. For
                // example, focus at index 5 with 3 rows now selects row 0.
                if ((lsvFile.Items.Count - 1) >= position)
                {
                    // Selecting a row raises SelectedIndexChanged, which sets the delete item for
                    // the new selection.
                    lsvFile.Items[position].Selected = true;
                }
                else
                {
                    lsvFile.Items[0].Selected = true;
                }

                // The context menu is re-attached here because the empty branch below removes it.
                lsvFile.ContextMenuStrip = contextMenu;
                lsvFile.Enabled = true;
            }
            else
            {
                // An empty table clears the rows, detaches the context menu and disables the list,
                // so neither open nor delete can be reached.
                lsvFile.Items.Clear();
                lsvFile.ContextMenuStrip = null;
                lsvFile.Enabled = false;
            }

            return;
        }

        /// <summary>
        /// リストビューで選択されたファイルを開く
        /// </summary>
        private void OpenGraphDataFile()
        {
            // Opens the selected database record. Its bytes are written under DEFAULT_SETTINGPATH
            // with the record's name, decrypted and parsed by ReadGraphData, and shown modally.
            // That file is then deleted after the graph dialog closes.
            GraphData graph = new GraphData();

            string fileName = string.Empty;

            if (lsvFile.SelectedItems.Count <= 0)
            {
                return;
            }

            fileName = lsvFile.SelectedItems[0].Text;

            //フォルダにファイルを一時的に保存
            string path = m_data.PC.DEFAULT_SETTINGPATH + "/" + fileName;

            //DBから元ファイルを取得
            LogDataDb log = new LogDataDb();
            byte[] readData = new byte[0];
            log.FileRead(fileName, ref readData);
            log.Dispose();

            try
            {
                File.WriteAllBytes(path, readData);
            }
            catch (Exception ex)
            {
                // A failed write is only logged; ReadGraphData still runs on the same path.
                m_debug.DebugLog("データベースからファイル復元", ex);
            }

            //ファイルを開く前に暗号化を解除して復元する
            bool result = ReadGraphData(graph, path);
            if (!result)
            {
                return;
            }

            //グラフ画面表示
            frmGraph frmGraph = new frmGraph();
            frmGraph.p_data = m_data;
            frmGraph.p_IsViewMode = ucGraph.ViewMode.ESIGNATURE;
            frmGraph.p_Graph = graph;

            frmGraph.p_Security = m_Security;
            frmGraph.p_MenuForm = p_MenuForm;
            frmGraph.EsignatureForm = this;
            frmGraph.ShowDialog(this);
            frmGraph.Dispose();

            //復元したファイルを削除
            FileInfo file = new FileInfo(path);
            // The restored file is removed only after the modal graph dialog has returned.
            if (file.Exists)
            {
                file.Delete();
            }
        }

        /// <summary>
        /// グラフ情報を一時的に保存し内容をGraphDataに書き込む
        /// </summary>
        private bool ReadGraphData(GraphData graph, string sourcefilepath)
        {
            //暗号化を解除して、一時フォルダを作成して読み込む
            clsCommonKey mydes = new clsCommonKey();

            // Decrypts sourcefilepath into temp.csv under m_data.FileDirectry and reads it as
            // Shift_JIS text. Lines come in pairs: a label line whose first field is known tells
            // how to read the next line. So each iteration tests the previous line's first field
            // (preSplit[0]) and takes its values from the current line. Returns false on an open
            // or parse error; on success it fills graph.
            Encoding sjisEnc = Encoding.GetEncoding("Shift_JIS");
            StreamReader inFile;

            // The file name is fixed, so every call writes, reads and then deletes the same
            // temp.csv.
            string folderPath = m_data.FileDirectry;
            //ファイルを削除してよいフォルダを指定
            string decFileName = folderPath + "/temp.csv";

            //親ファイル名を取得
            string parentFileName = Path.GetFileName(sourcefilepath);

            //ファイルを削除してよいフォルダが無い場合の対応
            if (!Directory.Exists(folderPath))
            {
                // The folder is created on demand because the decrypted file is written into it.
                Directory.CreateDirectory(folderPath);
            }

            //暗号化を解除して読み込む
            mydes.DecryptFile(sourcefilepath, decFileName, "<FILE_ENCRYPTION_KEY>");

            // If the decrypted file cannot be opened, false is returned before any parsing.
            try
            {
                // ファイル読み込みのオープン
                inFile = new StreamReader(decFileName, sjisEnc);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(ex);
                return false;
            }

            string readtext = string.Empty;
            string elementText = string.Empty;
            string[] split = new string[0];
            string[] preSplit = new string[0];

            ArrayList allData = new ArrayList();
            TransmitterData transmitterData = new TransmitterData();
            // Slot 0 is CH1 and slot 1 is CH2. Each slot is replaced when its header line is seen,
            // and the array is copied into the current transmitter at each End line.
            CHData[] chData = new CHData[2];
            // True from the row after a 日時 label until the next End line; while set, every line is
            // read as a log row.
            bool isLogData = false;
            ArrayList ch1data = new ArrayList();
            ArrayList ch2data = new ArrayList();

            //電子署名情報
            string[] esignature = new string[4];
            // All four signature entries stay empty when the file lacks the matching labels.
            for (int i = 0; i < esignature.Length; i++)
            {
                esignature[i] = string.Empty;
            }

            try
            {
                // The name kept on the graph is that of the source file, not temp.csv.
                graph.FileName = parentFileName;

                while ((readtext = inFile.ReadLine()) != null)
                {
                    // A plain comma split with no quoting, so no field can itself contain a comma.
                    split = readtext.Split(',');

                    // The first line is never interpreted on its own, because it has no previous
                    // line.
                    if (split.Length > 0 && preSplit.Length > 0)
                    {
                        elementText = preSplit[0];

                        if (elementText == "ユーザID表記")
                        {
                            m_Security.IsUserIDView = Convert.ToBoolean(split[0]);
                        }

                        if (elementText == "レベル高有無")
                        {
                            // Eight fields in this order: a flag and a name for the high, middle
                            // and low levels, then a flag and a name for the author.
                            m_Security.IsHighLevel = Convert.ToBoolean(split[0]);
                            m_Security.HighLevel = split[1];
                            m_Security.IsMiddleLevel = Convert.ToBoolean(split[2]);
                            m_Security.MiddleLevel = split[3];
                            m_Security.IsLowLevel = Convert.ToBoolean(split[4]);
                            m_Security.LowLevel = split[5];
                            m_Security.IsAuthor = Convert.ToBoolean(split[6]);
                            m_Security.Author = split[7];
                        }

                        if (elementText == "開始日時")
                        {
                            // The two dates and IsPlot are required. From field 5 onward, an empty
                            // field leaves that graph property unchanged.
                            graph.StartDate = Convert.ToDateTime(split[0]);
                            graph.EndDate = Convert.ToDateTime(split[1]);
                            graph.IsPlot = Convert.ToBoolean(split[2]);
                            graph.Measurement1 = split[3];
                            graph.Measurement2 = split[4];
                            if (split[5] != string.Empty)
                            {
                                graph.Point1 = Convert.ToInt32(split[5]);
                            }
                            if (split[6] != string.Empty)
                            {
                                graph.Point2 = Convert.ToInt32(split[6]);
                            }
                            if (split[7] != string.Empty)
                            {
                                graph.Max1 = Convert.ToDouble(split[7]);
                            }
                            if (split[8] != string.Empty)
                            {
                                graph.Min1 = Convert.ToDouble(split[8]);
                            }
                            if (split[9] != string.Empty)
                            {
                                graph.Max2 = Convert.ToDouble(split[9]);
                            }
                            if (split[10] != string.Empty)
                            {
                                graph.Min2 = Convert.ToDouble(split[10]);
                            }

                            //基準線表示対応
                            if (split[11] != string.Empty)
                            {
                                // Fields 11 to 16 are two groups of three, one per reference line:
                                // a flag followed by two values.
                                graph.IsStandardLineStart1 = Convert.ToBoolean(split[11]);
                            }
                            if (split[12] != string.Empty)
                            {
                                graph.StandardLineStart1_1 = Convert.ToDouble(split[12]);
                            }
                            if (split[13] != string.Empty)
                            {
                                graph.StandardLineStart1_2 = Convert.ToDouble(split[13]);
                            }

                            if (split[14] != string.Empty)
                            {
                                graph.IsStandardLineStart2 = Convert.ToBoolean(split[14]);
                            }
                            if (split[15] != string.Empty)
                            {
                                graph.StandardLineStart2_1 = Convert.ToDouble(split[15]);
                            }
                            if (split[16] != string.Empty)
                            {
                                graph.StandardLineStart2_2 = Convert.ToDouble(split[16]);
                            }                          

                            elementText = string.Empty;
                        }

                        if (elementText == "送信器ID")
                        {
                            // A fresh TransmitterData starts each transmitter section; the ID must
                            // parse as an integer.
                            transmitterData = new TransmitterData();
                            transmitterData.ID = Convert.ToInt32(split[0]);
                            transmitterData.Name = split[1];
                            elementText = string.Empty;
                        }

                        if (elementText == "ラインColor")
                        {
                            // One ARGB integer per field, stored at the same index, so the number
                            // of fields sets how many colours are written.
                            for (int i = 0; i < split.Length; i++)
                            {
                                int argb = Convert.ToInt32(split[i]);
                                graph.GraphColor[i] = Color.FromArgb(argb);
                            }
                            elementText = string.Empty;
                        }

                        if (elementText == "CH1計測値")
                        {
                            chData[0] = new CHData();
                            // An empty count field (index 2) leaves the channel as a fresh,
                            // disabled CHData. Otherwise fields 1 to 8 give unit, data count,
                            // error count, sampling interval as TimeSpan text, max, min, average
                            // and decimals.
                            if (split[2] != string.Empty)
                            {
                                chData[0].Enabled = true;
                                chData[0].Unit = split[1];
                                chData[0].LogDataNum = Convert.ToInt32(split[2]);
                                chData[0].LogErrorNum = Convert.ToInt32(split[3]);
                                chData[0].Graph.LogSamplingInterval = TimeSpan.Parse(split[4]);
                                //ログ最大値
                                chData[0].Graph.LogMaxValue = Convert.ToDouble(split[5]);
                                //ログ最小値
                                chData[0].Graph.LogMinValue = Convert.ToDouble(split[6]);
                                //ログ平均値
                                chData[0].Graph.LogAveValue = Convert.ToDouble(split[7]);
                                //ログ小数点
                                if (split[8] != string.Empty)
                                {
                                    chData[0].Decimal = Convert.ToInt16(split[8]);
                                }
                                else
                                {
                                    // -1 marks that the file stored no decimal count for this
                                    // channel.
                                    chData[0].Decimal = -1;
                                }
                            }
                            elementText = string.Empty;
                        }

                        if (elementText == "CH2計測値")
                        {
                            // Same layout as CH1, stored in slot 1.
                            chData[1] = new CHData();
                            if (split[2] != string.Empty)
                            {
                                chData[1].Enabled = true;
                                chData[1].Unit = split[1];
                                chData[1].LogDataNum = Convert.ToInt32(split[2]);
                                chData[1].LogErrorNum = Convert.ToInt32(split[3]);
                                chData[1].Graph.LogSamplingInterval = TimeSpan.Parse(split[4]);
                                //ログ最大値
                                chData[1].Graph.LogMaxValue = Convert.ToDouble(split[5]);
                                //ログ最小値
                                chData[1].Graph.LogMinValue = Convert.ToDouble(split[6]);
                                //ログ平均値
                                chData[1].Graph.LogAveValue = Convert.ToDouble(split[7]);
                                //ログ小数点
                                if (split[8] != string.Empty)
                                {
                                    chData[1].Decimal = Convert.ToInt16(split[8]);
                                }
                                else
                                {
                                    chData[1].Decimal = -1;
                                }
                            }
                            elementText = string.Empty;
                        }

                        if (elementText == "日時")
                        {
                            // The 日時 line is a column header. Because the label is tested on the
                            // previous line, the first data row is read as a log row in this same
                            // iteration.
                            isLogData = true;

                            //ログデータ初期化（ログだけが空の場合もあるのでデータがあるかはヘッターの情報が無いとわからない）
                            ch1data = new ArrayList();
                            // Both lists are reset for each section, so rows from an earlier
                            // transmitter are not carried over. A section with no rows leaves them
                            // empty.
                            ch2data = new ArrayList();
                        }

                        // End is tested on the current line, not the previous one. It clears
                        // isLogData first, so the End line itself is never read as a log row.
                        if (split[0] == "End")
                        {
                            isLogData = false;
                            if (ch1data.Count > 0)
                            {
                                // Only a channel that received rows gets SetLogData.
                                chData[0].Graph.SetLogData((GraphData.LogValue[])ch1data.ToArray(typeof(GraphData.LogValue)));
                            }
                            if (ch2data.Count > 0)
                            {
                                chData[1].Graph.SetLogData((GraphData.LogValue[])ch2data.ToArray(typeof(GraphData.LogValue)));
                            }
                            
                            // Clone copies the two-slot array, so later header lines that put new
                            // CHData objects into chData do not change this transmitter's array.
                            transmitterData.SetChs((CHData[])chData.Clone());
                            // A copy is stored because transmitterData is reused until the next
                            // 送信器ID line replaces it.
                            allData.Add(transmitterData.Clone());
                            elementText = string.Empty;
                        }
                        if (isLogData)
                        {
                            GraphData.LogValue lv1 = new GraphData.LogValue();
                            GraphData.LogValue lv2 = new GraphData.LogValue();
                            // Row layout is date, CH1 value, CH2 value. An empty value skips that
                            // channel for the row, so the two channels can end up with different
                            // row counts. Unit and decimals come from the channel header read
                            // earlier.
                            if (split[1] != string.Empty)
                            {
                                lv1.LogDate = Convert.ToDateTime(split[0]);
                                lv1.LogData = Convert.ToDouble(split[1]);
                                lv1.Unit = chData[0].Unit;
                                lv1.Point = chData[0].Decimal;

                                ch1data.Add(lv1.Clone());
                            }
                            if (split[2] != string.Empty)
                            {
                                lv2.LogDate = Convert.ToDateTime(split[0]);
                                lv2.LogData = Convert.ToDouble(split[2]);
                                lv2.Unit = chData[1].Unit;
                                lv2.Point = chData[1].Decimal;

                                ch2data.Add(lv2.Clone());
                            }                         
                        }

                        //電子署名情報を保存
                        if (elementText == "作成者")
                        {
                            // Signature lines are stored whole, commas included: index 0 author, 1
                            // low, 2 middle, 3 high.
                            esignature[0] = readtext;
                            elementText = string.Empty;
                        }

                        if (elementText == "レベル低")
                        {
                            esignature[1] = readtext;
                            elementText = string.Empty;
                        }

                        if (elementText == "レベル中")
                        {
                            esignature[2] = readtext;
                            elementText = string.Empty;
                        }

                        if (elementText == "レベル高")
                        {
                            esignature[3] = readtext;
                            elementText = string.Empty;
                        }
                    }

                    // The current line becomes the label tested in the next iteration.
                    preSplit = split;
                }

                inFile.Close();
            }
            catch (Exception ex)
            {
                // Any conversion or index error in the loop ends the read with false. By then
                // graph and m_Security may already hold some of the parsed values.
                m_debug.DebugLog(ex);
                inFile.Close();
                return false;
            }       
            finally
            {
                //一時的に作成したファイルの削除
                if (File.Exists(decFileName))
                {
                    // Runs after both a completed parse and a parse error, removing the decrypted
                    // text.
                    File.Delete(decFileName);
                }     
            }

            // Transmitters are handed to graph in the order their End lines appeared.
            TransmitterData[] td = (TransmitterData[])allData.ToArray(typeof(TransmitterData));

            graph.SetTransmitterData(td);
            graph.IsData = true;
            graph.Esignature = esignature;

            return true;
        }
              
        /// <summary>
        /// ファイルサイズを単位付きの文字列にフォーマットする
        /// </summary>
        /// <param name="size">ファイルサイズ（バイト）</param>
        /// <param name="p">単位間の値（1024）</param>
        /// <param name="specifier">数値フォーマット文字列（"#,##0.##"）</param>
        private string GetFormatSizeString(float size, int p, string specifier)
        {
            // Divides by p until the value is below p and picks the unit by the number of
            // divisions. With p = 1024, 1536 gives "1.5KB", 500 gives "500B", and a count past the
            // table gives "-" as the unit.
            string[] dataUnit = { "", "K", "M", "G", "T", "P", "E", "Z", "Y" };

            int i = 0;
            while (size >= p)
            {
                size = size / p;
                i++;
            }

            string result =
            string.Format("{0}{1}B", size.ToString(specifier), (i < dataUnit.Length) ? dataUnit[i] : "-");

            return result;
        }

        /// <summary>
        /// 電子記録を格納しているフォルダを表示する
        /// </summary>
        private void TreeViewCreate()
        {
            //パスを固定にする
            m_path = m_data.PC.DEFAULT_SAVEPATH;

            // Sets m_path to DEFAULT_SAVEPATH and builds a tree with that folder as the only root
            // (image 0) and all of its subfolders below, then expands the root.
            treePath.ShowNodeToolTips = true;

            DirectoryInfo dir = new DirectoryInfo(m_path);

            //指定されたフォルダをノードに追加
            TreeNode node = new TreeNode(dir.Name, 0, 0);
            // The root is named dir.Name so every FullPath starts with the folder's own name;
            // treePath_AfterSelect and TreeNodeAdd rely on this to rebuild paths.
            treePath.Nodes.Add(node);

            //すべてのフォルダを取得
            TreeNodeAdd(node);

            //最上位ノードを展開する
            if (treePath.Nodes.Count > 0)
            {
                treePath.Nodes[0].Expand();
            }

            return;
        }

        /// <summary>
        /// フォルダを取得してツリービューに追加する
        /// </summary>
        private void TreeNodeAdd(TreeNode tn)
        {
            //クリックしたパスのフルパスを取得する
            string fillPath = Directory.GetParent(m_path).ToString() + "/" + tn.FullPath;

            // Walks every subfolder depth-first, building its path the same way as
            // treePath_AfterSelect. Child nodes use image 1 when unselected and 2 when selected.
            DirectoryInfo dir = new DirectoryInfo(fillPath);
            //ディレクトリを取得する
            DirectoryInfo[] dirs = dir.GetDirectories();

            //ディレクトリの数だけツリービューに追加
            foreach (DirectoryInfo item in dirs)
            {
                TreeNode node = new TreeNode(item.Name, 1, 2);
                tn.Nodes.Add(node);

                //サブディレクトリのツリービュー追加するメソッドを呼び出す
                TreeNodeAdd(node);
            }
        }
    }
}
