/*
 * Runs the right-click commands for the network tree and the spare-transmitter list on the main
 * menu form. These cover clearing a receiver's contact alarm, opening the mail, clock, batch and
 * single transmitter dialogs, exporting and importing wireless routes, deleting receivers, and
 * cutting, pasting, moving and toggling transmitter nodes. Each command that talks to a receiver
 * first builds a ComMDTCPIP from that receiver and copies the PC's retry count and timeout into
 * it. Exchanges run here sit between ComWait and ComEnd, and where a TCP port is opened it is
 * closed in finally. Errors travel as strings, with an empty string meaning success. Route files
 * pass through a temporary route.csv under the PC's default setting path, which is encrypted into
 * or decrypted from a .routemd8 file.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

using AnalysisMD.ctl;

namespace AnalysisMD {
    public partial class frmMenu : BaseForm {
        #region 受信器接点警報クリアTToolStripMenuItem_Click(処理)
        /// <summary>
        /// 受信器接点警報クリアコンテキストメニュークリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 受信器接点警報クリアToolStripMenuItem_Click(object sender, EventArgs e) {
            DialogResult Result;
            // The selected node is cast to ExTreeNode. Only nodes with ImageIndex 1 carry the
            // Receiver this handler uses, so any other node ends the handler at once.
            ExTreeNode nod = (ExTreeNode)treeNetwork.SelectedNode;
            if (nod.ImageIndex != 1) { return; }
            // Confirmation is asked only when the receiver's total status reports a contact
            // warning; without a warning the click does nothing.
            if (nod.Receiver.p_TotalStatus.IsReceiverWarning) {
                Result = m_msg.MessageShowDefault2(this, "受信器接点警報をクリアしてよろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (Result == DialogResult.Yes) {
                    // The clear item is disabled before any communication starts, and this handler
                    // does not enable it again.
                    受信器接点警報クリアRToolStripMenuItem.Enabled = false;
                    // The connection object gets the receiver's ID plus the PC-wide retry count
                    // and timeout before the port is opened, so every later call uses these
                    // limits.
                    ComMDTCPIP com = nod.Receiver.GetTcpIpConnect();
                    com.ID = nod.Receiver.ID;
                    com.pRetryCount = m_data.PC.TcpRetry;
                    com.pTimeOut = m_data.PC.TcpTimeOut;
                    string errRst = string.Empty;
                    // ComWait has to succeed before the try block. If it fails, the handler
                    // returns before the finally is entered, so neither TcpPortClose nor ComEnd
                    // runs for this receiver.
                    if (!ComWait(nod.Receiver)) { return; };
                    try {
                        // Each step reports failure as a non-empty message. Returning from inside
                        // try still runs the finally block, which closes the port and shows the
                        // message.
                        errRst = com.TcpPortOpen();
                        if (errRst != string.Empty) { return; }
                        errRst = AlarmLEDClearLAN(com, nod.Receiver);
                        if (errRst != string.Empty) { return; }
                    } finally {
                        com.TcpPortClose();
                        // The finally block runs in a fixed order: the port is closed, any error
                        // is recorded against the receiver with WatchComErrorLAN, ComEnd releases
                        // the receiver, and only then is the message box shown.
                        if (errRst != string.Empty) { WatchComErrorLAN(nod.Receiver, errRst); }
                        ComEnd(nod.Receiver);
                        if (errRst != string.Empty) {
                            m_msg.MessageShowDefault1(this, errRst, "受信器接点警報", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 受信器接点警報クリア処理
        /// </summary>
        /// <param name="_commdtcp"></param>
        /// <param name="receiver"></param>
        /// <returns></returns>
        public string AlarmLEDClearLAN(ComMDTCPIP _commdtcp, ReceiverData receiver) {
            // Three steps run in order, and the first non-empty error stops the chain and is
            // returned. The abnormal alarm output is written as false, the alarm output release is
            // written, and the terminal count is read back into the receiver's total status.
            string err = _commdtcp.AlarmAbnormalOutputWrite(false);
            if (err != string.Empty) {
                return err;
            }
            err = _commdtcp.AlarmOutpuReleaseWrite();
            if (err != string.Empty) {
                return err;
            }
            err = _commdtcp.TerminalCountRead(receiver.p_TotalStatus);
            if (err != string.Empty) {
                return err;
            }
            // The operation history entry is written only after all three steps succeed, so a
            // failed clear leaves no history record.
            m_dbthread.OperationHistoryThread(
            m_data.User.UserID, m_data.User.FullName,
            "受信器設定", receiver.ID, receiver.Name,
            "受信器接点警報クリア",
            string.Empty, string.Empty);
            // An empty string tells the caller that the clear succeeded.
            return string.Empty;
        }
        #endregion

        #region 警報解除TToolStripMenuItem_MouseEnter(処理)
        /// <summary>
        /// 受信器接点警報クリアコンテキストメニューマウスEnter処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 警報解除ToolStripMenuItem_MouseEnter(object sender, EventArgs e) {
            // Shows a hint in the status bar while the pointer is over the item. The MouseLeave
            // handler below removes it again through Status1Clear.
            statuslabel1.Text = "受信器の警報を解除する";
        }
        #endregion

        #region 警報解除TToolStripMenuItem_MouseLeave(処理)
        /// <summary>
        /// 受信器接点警報クリアコンテキストメニューマウスLeave処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 警報解除ToolStripMenuItem_MouseLeave(object sender, EventArgs e) {
            Status1Clear();
        }
        #endregion

        #region pRToolStripMenuItem_Click(処理)
        /// <summary>
        /// 貼り付けPコンテキストメニュークリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 貼り付けPToolStripMenuItem_Click(object sender, EventArgs e) {
            // Passes the same sender and arguments to the paste handler below, so both menu
            // entries paste in the same way.
            貼り付けToolStripMenuItem_Click(sender, e);
        }
        #endregion

        #region メール履歴表示ToolStripMenuItem_Click(処理)
        /// <summary>
        /// メール履歴表示コンテキストメニュークリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void メール履歴表示ToolStripMenuItem_Click(object sender, EventArgs e) {
            ExTreeNode treeNode = (ExTreeNode)treeNetwork.SelectedNode;
            // Only receiver nodes open the mail history. The dialog receives a connection that is
            // configured but not opened here.
            if (treeNode.ImageIndex != 1) { return; }

            ComMDTCPIP com = treeNode.Receiver.GetTcpIpConnect();
            com.ID = treeNode.Receiver.ID;
            com.pRetryCount = m_data.PC.TcpRetry;
            com.pTimeOut = m_data.PC.TcpTimeOut;

            // メール履歴表示
            m_frm.ReceiverSummaryMail = new frmReceiverSummaryMail();
            // The dialog is kept in m_frm and gets this form, the connection, the receiver and the
            // shared data. ShowDialog blocks this handler until the user closes it.
            m_frm.ReceiverSummaryMail.p_MenuForm = this;
            m_frm.ReceiverSummaryMail.p_ComMdTCPIP = com;
            m_frm.ReceiverSummaryMail.Receiver = treeNode.Receiver;
            m_frm.ReceiverSummaryMail.p_data = m_data;
            m_frm.ReceiverSummaryMail.ShowDialog();
        }
        #endregion

        #region 時計履歴表示chToolStripMenuItem_Click(処理)
        /// <summary>
        /// 時計履歴表示コンテキストメニュークリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 時計履歴ToolStripMenuItem_Click(object sender, EventArgs e) {
            ExTreeNode treeNode = (ExTreeNode)treeNetwork.SelectedNode;
            // Works the same way as the mail history handler above, but opens the clock history
            // dialog for the selected receiver node.
            if (treeNode.ImageIndex != 1) { return; }
            ComMDTCPIP com = treeNode.Receiver.GetTcpIpConnect();

            com.ID = treeNode.Receiver.ID;
            com.pRetryCount = m_data.PC.TcpRetry;
            com.pTimeOut = m_data.PC.TcpTimeOut;

            // 時計履歴表示
            m_frm.ReceiverSummaryClock = new frmReceiverSummaryClock();
            // The clock dialog gets the same four inputs as the mail dialog: this form, the
            // connection, the receiver and the shared data.
            m_frm.ReceiverSummaryClock.p_MenuForm = this;
            m_frm.ReceiverSummaryClock.p_ComMdTCPIP = com;
            m_frm.ReceiverSummaryClock.Receiver = treeNode.Receiver;
            m_frm.ReceiverSummaryClock.p_data = m_data;
            m_frm.ReceiverSummaryClock.ShowDialog();
        }
        #endregion

        #region 送信器一括設定ToolStripMenuItem_Click(処理)
        /// <summary>
        /// 送信器一括設定コンテキストメニュークリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 送信器一括設定ToolStripMenuItem_Click(object sender, EventArgs e) {
            ExTreeNode treeNode = (ExTreeNode)treeNetwork.SelectedNode;
            // Batch transmitter settings are available only from a receiver node.
            if (treeNode.ImageIndex != 1) { return; }
            m_frmReceiverSetting = new frmReceiverSetting();
            ComMDTCPIP com = treeNode.Receiver.GetTcpIpConnect();
            com.ID = treeNode.Receiver.ID;
            com.pRetryCount = m_data.PC.TcpRetry;
            com.pTimeOut = m_data.PC.TcpTimeOut;

            // 送信器一括設定画面
            m_frmTransmitterAll = new frmTransmitterSettingAll();
            // The batch dialog receives the receiver, the receiver's Transmitter array and the
            // configured connection, then runs modally.
            m_frmTransmitterAll.p_data = m_data;
            m_frmTransmitterAll.Receiver = treeNode.Receiver;
            m_frmTransmitterAll.Transmitters = treeNode.Receiver.Transmitter;
            m_frmTransmitterAll.p_ComMdTCPIP = com;
            m_frmTransmitterAll.p_MenuForm = this;
            m_frmTransmitterAll.ShowDialog();
            // The dialog is disposed as soon as ShowDialog returns, because a form shown modally
            // is not disposed when it closes.
            m_frmTransmitterAll.Dispose();
        }
        #endregion

        #region 無線経路をファイルに保存ToolStripMenuItem_Click(処理)
        /// <summary>
        /// 無線経路をファイルに保存コンテキストメニュークリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 無線経路をファイルに保存ToolStripMenuItem_Click(object sender, EventArgs e) {
            ExTreeNode treeNode = (ExTreeNode)treeNetwork.SelectedNode;
            string fileName = string.Empty;
            // Route export works only from a receiver node. The node is read first, so the check
            // comes after the cast.
            if (treeNode.ImageIndex != 1) { return; }
            ReceiverData receiver = treeNode.Receiver;
            
            clsFileDialog fileDialog = new clsFileDialog();
            PCData pc = new PCData();

            // The suggested file name is the receiver ID in uppercase hex plus .routemd8. For
            // example, ID 0x1A2B suggests 1A2B.routemd8.
            fileDialog.p_FileName = receiver.ID.ToString("X") + ".routemd8";
            fileDialog.p_Filter = "無線経路ファイル|*.routemd8";
            fileDialog.p_CheckFileExists = false;
            fileName = fileDialog.fnc_strSaveFile();
            // An empty name from the save dialog means the user cancelled, and nothing is written.
            if (fileName == string.Empty) { 
                return; 
            } else if (!fileName.EndsWith(".routemd8", StringComparison.OrdinalIgnoreCase)) {
                // The extension is added when the typed name lacks it. The check ignores case, so
                // a name ending in .ROUTEMD8 is kept as it is.
                fileName = fileName + ".routemd8";
            }

            // The plain CSV is written to a fixed route.csv under the default setting path first
            // and encrypted into the chosen file afterwards. The import handler uses the same
            // temporary path.
            string csvFileName = m_data.PC.DEFAULT_SETTINGPATH + "\\route.csv";

            // GetPcRootNode returns a list of node arrays for the selected receiver node, and each
            // array becomes one line of the CSV.
            List<ExTreeNode[]> treeNodes = m_data.GetPcRootNode(treeNode);

            // ファイルの保存先のチェック
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            List<DataRow[]> transLst = new List<DataRow[]>();
            string errorRst = string.Empty;
            StreamWriter sr;

            #region 保存先のディレクトリが存在チェック処理

            // Opening the writer also checks that the setting folder exists and can be written.
            // Each of the three exception types returns before anything is written.
            try {
                sr = new StreamWriter(csvFileName, false, enc);
            } catch (FileNotFoundException err) {
                errorRst = "フォルダが見つかりませんでした。\r\n\r\n" + err.Message;
                return;
            } catch (IOException err) {
                errorRst = "ファイルがロックされている可能性があります。\r\n\r\n" + err.Message;
                return;
            } catch (UnauthorizedAccessException err) {
                errorRst = "必要なアクセス許可がありません。\r\n\r\n" + err.Message;
                return;
            }
            #endregion

            // 保存先のドライブの空き容量確認処理
            bool saveFlg = IsSavePathCheck(csvFileName);
            // When IsSavePathCheck returns false, the user is warned that the drive holding
            // route.csv lacks free space, and the handler stops.
            if (!saveFlg) {
                m_msg.MessageShowDefault1(this,"保存先の空き容量が足りません", "無線経路をファイルに保存", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // 保存先がなかったら何もせずに帰る
            if (csvFileName == string.Empty) { return; }

            try {
                // ファイル保存
                for (int i = 0; i < treeNodes.Count; i++) {
                    // Each array becomes one line: the transmitter IDs in uppercase hex joined by
                    // commas, with CRLF after the last one.
                    ExTreeNode[] treearr = treeNodes[i];
                    for (int j = 0; j < treearr.Length; j++) {
                        int id = treearr[j].Transmitter.ID;
                        string vl = string.Empty;
                        // A transmitter whose Terminal flag is false gets a leading asterisk. For
                        // example, node IDs 0x10203 (Terminal false) then 0x10204 (Terminal true)
                        // write the line *10203,10204.
                        if (treearr[j].Transmitter.Terminal == false) {
                            vl = "*";
                        }
                        if (j != treearr.Length - 1) {
                            sr.Write(vl + id.ToString("X") + ",");
                        } else {
                            sr.Write(vl + id.ToString("X") + "\r\n");
                        }
                    }
                }

                // The writer is closed before encryption, so EncryptFile reads a complete, flushed
                // CSV.
                sr.Close();

                // ファイルを暗号化する
                clsCommonKey key = new clsCommonKey();
                // EncryptFile reads route.csv and writes the result to the chosen .routemd8 path.
                // The import handler passes the same key string to DecryptFile, so the two must
                // stay equal for saved files to load.
                key.EncryptFile(csvFileName, fileName, "<route-file-key>");

                // The history entry records the saved file path in its detail text.
                m_dbthread.OperationHistoryThread(
                m_data.User.UserID, m_data.User.FullName,
                "無線経路ツリーの変更", receiver.ID, receiver.Name,
                "無線経路をファイルに保存",
                string.Empty, "[保存したファイルパス]\r\n" + fileName);

                m_msg.MessageShowDefault1(this, "ファイルに保存しました。", "無線経路をファイルに保存", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            } catch (Exception err) {
                // A failure while writing, encrypting or logging goes only to the debug log; no
                // message is shown to the user.
                m_debug.DebugLog("無線経路をファイルに保存ToolStripMenuItem_Click", err);
                return;
            }
        }
        #endregion

        #region 無線経路をファイルから取り込むToolStripMenuItem_Click(処理)
        /// <summary>
        /// 無線経路をファイルから取り込むコンテキストメニュークリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 無線経路をファイルから取り込むToolStripMenuItem_Click(object sender, EventArgs e) {
            ExTreeNode treeNode = (ExTreeNode)treeNetwork.SelectedNode;
            // Import also requires a receiver node, because the rebuilt routes are placed under
            // it.
            if (treeNode.ImageIndex != 1) { return; }
            clsFileDialog fileDialog = new clsFileDialog();
            string fileName = string.Empty;
            ReceiverData receiver = treeNode.Receiver;
            fileDialog.p_Filter = "無線経路ファイル|*.routemd8";
            fileDialog.p_CheckFileExists = false;
            fileDialog.p_Title = "無線経路ファイルを選択してください";
            // An empty result means no file was chosen.
            fileName = fileDialog.fnc_strOpenFile(this);

            if (fileName == string.Empty) { return; }

            clsCommonKey cry = new clsCommonKey();
            string csvFileName = m_data.PC.DEFAULT_SETTINGPATH + "\\route.csv";

            // DecryptFile writes plain text to the same route.csv used by export. On failure, any
            // leftover route.csv is deleted and the user is told the file may be damaged.
            if (cry.DecryptFile(fileName, csvFileName, "<route-file-key>") == false) {
                // 失敗したら後片付けをして帰る
                if (File.Exists(csvFileName)) {
                    FileInfo fi = new FileInfo(csvFileName);
                    fi.Delete();
                }
                m_msg.MessageShowDefault1(this, "無線経路データを読み込めませんでした。\r\nファイルが破損している可能性があります。", "無線経路をファイルから読み込み", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The CSV is read as Shift_JIS, the encoding used when saving.
            StreamReader sr = new StreamReader(csvFileName, Encoding.GetEncoding("Shift_JIS"));
            List<TransmitterData[]> TransmitterArr = new List<TransmitterData[]>();
            ArrayList terminals = new ArrayList();
            ArrayList transmitters = new ArrayList();

            // 無線経路読み込み
            try {
                // Each line is read into one TransmitterData array.
                while (sr.EndOfStream != true) {
                    string strLine = sr.ReadLine();

                    string[] stArray = strLine.Split(',');
                    // Fields are walked from last to first, so each array is reversed compared
                    // with the file. For the line *10203,10204 the array holds 10204 first and
                    // 10203 second.
                    for (int i = 0; i < stArray.Length; i++) {
                        TransmitterData trans = new TransmitterData();
                        string item = stArray[stArray.Length - i - 1];
                        // Empty fields, such as one left by a trailing comma, are skipped without
                        // adding an entry.
                        if (item == string.Empty) { continue; }
                        // 終端器かどうかを判定
                        if (item.IndexOf("*") > -1) {
                            trans.Terminal = false;
                            item = item.Replace("*", "");
                        } else {
                            trans.Terminal = true;
                        }
                        // The rest of the field is parsed as hexadecimal. A non-hex field throws;
                        // the catch below only logs it, and the tree is left as it was because
                        // rebuilding comes later.
                        int id = Convert.ToInt32(item, 16);
                        // 送信器IDから送信器タイプを求める
                        byte type = Convert.ToByte((id >> 16) & 0x000000FF);
                        // 送信器クラスに受信器用のデータ（型式タイプ、ID）を設定
                        trans.Type = type;
                        // The type was taken from bits 16 to 23 of the ID just above, so ID
                        // 0x0A1234 gives type 0x0A. The full ID is stored unchanged.
                        trans.ID = id;
                        trans.GroupNo = 1;  // 予備送信器はグループに設定しない するなら1固定
                        transmitters.Add(trans);
                    }
                    // Because of the reversed walk, the last entry collected is the first field of
                    // the line, and it is added to terminals.
                    terminals.Add((TransmitterData)transmitters[transmitters.Count - 1]);
                    // The line's entries are copied into a typed array and the work list is
                    // cleared, so the next line starts empty.
                    TransmitterArr.Add((TransmitterData[])transmitters.ToArray(typeof(TransmitterData)));
                    transmitters.Clear();
                }

                // ツリー変更作業
                if (m_tree.IsChangeRooting(treeNode)) {
                    // The tree changes only if IsChangeRooting allows it for this receiver node.
                    // Terminals takes the last element of each array, which is again the first
                    // field of its line.
                    TransmitterData[] Terminals = new TransmitterData[TransmitterArr.Count];
                    for (int i = 0; i < TransmitterArr.Count; i++) {
                        TransmitterData[] arr = TransmitterArr[i];
                        Terminals[i] = arr[arr.Length - 1];
                    }
                    // The existing child nodes are removed and AllRootingTreeCreate rebuilds them
                    // from the parsed arrays. Layout is suspended during the rebuild and resumed
                    // without forcing a layout pass.
                    treeNode.Nodes.Clear();
                    treeNetwork.SuspendLayout();
                    AllRootingTreeCreate(treeNode, TransmitterArr, Terminals);
                    treeNode.ExpandAll();
                    treeNetwork.Refresh();
                    treeNetwork.ResumeLayout(false);
                }
            } catch (Exception err) {
                m_debug.DebugLog(err);
            } finally {
                // The reader is closed before route.csv is deleted. The history entry is written
                // in finally, so it is recorded whether parsing and rebuilding succeeded or not.
                sr.Close();
                // 最後のファイル整理をして帰る
                if (File.Exists(csvFileName)) {
                    FileInfo fi = new FileInfo(csvFileName);
                    fi.Delete();
                }

                m_dbthread.OperationHistoryThread(
                m_data.User.UserID, m_data.User.FullName,
                "無線経路ツリーの変更", receiver.ID, receiver.Name,
                "無線経路をファイルから読み込み",
                string.Empty, "[読み込んだファイルパス]\r\n" + fileName);
            }
        }
        #endregion

        #region 受信器削除ToolStripMenuItem_Click(処理)
        /// <summary>
        /// 受信器削除コンテキストメニュークリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 受信器削除ToolStripMenuItem_Click(object sender, EventArgs e) {
            if (treeNetwork.SelectedNode != null) {
                ExTreeNode treeNode = (ExTreeNode)treeNetwork.SelectedNode;
                // This check uses SelectedImageIndex, and the value 1 marks a receiver node.
                if (treeNode.SelectedImageIndex == 1) {
                    // Cancel is the default button, so pressing Enter alone does not delete.
                    DialogResult result = MessageBox.Show("登録している受信器を削除しますがよろしいですか？\r\n受信器を削除すると登録されている送信器の監視を停止します。",
                                                "受信器削除確認",
                                                MessageBoxButtons.OKCancel,
                                                MessageBoxIcon.Question,
                                                MessageBoxDefaultButton.Button2);

                    if (result == DialogResult.OK) {
                        // The whole deletion runs between ThreadingMonitorEnter and
                        // ThreadingMonitorExit. The finally block makes sure the exit happens even
                        // when a step throws.
                        ThreadingMonitorEnter();
                        try {
                            // Both delete flags are raised before any data is removed. The finally
                            // block resets every m_counter count to zero and lowers
                            // m_counter.isDelete again.
                            m_counter.isDelete = true;
                            treeNode.Receiver.IsDelete = true;
                            LogDataDb dbControl = new LogDataDb();    // ログデータクラス
                            // The registration row is deleted by receiver number and ID. The
                            // registration table is then read again into m_data.PC.TbRcvReg, so
                            // later steps see the remaining receivers.
                            dbControl.DeleteReceiverRegData(treeNode.Receiver.ReceiverNo, treeNode.Receiver.ID);
                            m_dbthread.OperationHistoryThread(
                            m_data.User.UserID, m_data.User.FullName,
                            "受信器設定", treeNode.Receiver.ID, treeNode.Receiver.Name,
                            "受信器登録データ削除", string.Empty, string.Empty);
                            m_data.PC.TbRcvReg = dbControl.ReadReceiverRegData();
                            // After the node is removed, the refresh steps run in order: the spare
                            // list takes focus, the tree completes its settings, then the global
                            // data, warnings, list view and collection progress are updated.
                            m_tree.DeleteReceiverNode(treeNode);
                            lstRooting.Select();
                            m_tree.CompleteSetting();
                            GlobalDataUpdate();                 // 管理データの更新
                            FlushWarning(true);                 // 警報リストの更新
                            dbControl.DeleteItiranData();       // 受信器・送信器一覧情報から受信器情報を削除
                            UpdateItiran(true);
                            UpdateDataRead(true);               // 判定データ収集進捗率の更新
                            bool isChange = false;
                            // isChange becomes true if any remaining receiver has IsRootChange
                            // set. Status2Clear runs only when none of them does.
                            for (int i = 0; i < m_data.Receiver.Length; i++) {
                                isChange |= m_data.Receiver[i].IsRootChange;
                            }
                            if (!isChange) {
                                Status2Clear();
                            }
                        } catch (Exception err) {
                            // Exceptions are only logged. The finally block still resets the
                            // counters and releases the monitor.
                            m_debug.DebugLog(err);
                        } finally {
                            for (int i = 0; i < m_counter.Count.Length; i++) {
                                m_counter.Count[i] = 0;
                            }
                            m_counter.isDelete = false;
                            ThreadingMonitorExit();
                        }
                    }
                }
            }
        }
        #endregion

        #region cmsTransmitterMenu_Opening(処理)
        /// <summary>
        /// 送信器設定コンテキストメニュー表示時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmsTransmitterMenu_Opening(object sender, CancelEventArgs e) {
            ExTreeNode treeNode = (ExTreeNode)treeNetwork.SelectedNode;
            // Only transmitter nodes adjust the menu. For any other node the items keep whatever
            // enabled state they had before.
            if (treeNode.ImageIndex != 2) {
                return;
            }

            // Receiverクラスの数よりターゲットのnoが大きい場合、
            // ツリーが作り直されている。
            if (m_data.Receiver.Length < treeNode.Transmitter.ReceiverNo ||
                m_isrBloadCastAutoReg) {
                // ReceiverNo is one-based. When it is greater than the receiver count, or
                // broadcast auto-registration is running, all four items are disabled and the
                // handler stops.
                送信器設定ToolStripMenuItem.Enabled = false;
                無線テスト通信ToolStripMenuItem1.Enabled = false;
                中継器に設定ToolStripMenuItem.Enabled = false;
                削除ToolStripMenuItem1.Enabled = false;
                return;
            }
            // ReceiverNo 1 maps to m_data.Receiver[0].
            ReceiverData receiver = m_data.Receiver[treeNode.Transmitter.ReceiverNo - 1];

            // Settings need a connected receiver with no pending route change. The wireless test
            // item is enabled in exactly the opposite case.
            if (receiver.IsConn && !receiver.IsRootChange) {
                送信器設定ToolStripMenuItem.Enabled = true;
                無線テスト通信ToolStripMenuItem1.Enabled = false;
            } else {
                送信器設定ToolStripMenuItem.Enabled = false;
                無線テスト通信ToolStripMenuItem1.Enabled = true;
            }

            // Delete is blocked while log data is being collected, whether manually or
            // automatically.
            if (m_islogmanualcollected ||
                m_islogautocollected) {
                削除ToolStripMenuItem1.Enabled = false;
            } else {
                削除ToolStripMenuItem1.Enabled = true;
            }
        }
        #endregion

        #region 送信器設定ToolStripMenuItem(処理)
        /// <summary>
        /// 送信器設定コンテキストメニュークリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 送信器設定ToolStripMenuItem_Click(object sender, EventArgs e) {
            ExTreeNode treeNode = (ExTreeNode)treeNetwork.SelectedNode;
            // Transmitter settings act only on transmitter nodes.
            if (treeNode.ImageIndex != 2) {
                return;
            }

            // The receiver is looked up from the node's one-based ReceiverNo.
            ReceiverData receiver = m_data.Receiver[treeNode.Transmitter.ReceiverNo - 1];

            // ターゲットの送信器を捜す
            TransmitterData transmit = new TransmitterData();
            int i;
            // The search looks in the receiver's own transmitters for the node's ID. If none
            // matches, transmit stays the empty instance created just above.
            for (i = 0; i < receiver.Transmitter.Length; i++) {
                if (receiver.Transmitter[i].ID == treeNode.Transmitter.ID) {
                    transmit = receiver.Transmitter[i];
                    break;
                }
            }
            ComMDTCPIP com = receiver.GetTcpIpConnect();
            com.ID = receiver.ID;
            com.pRetryCount = m_data.PC.TcpRetry;
            com.pTimeOut = m_data.PC.TcpTimeOut;

            // 送信器設定画面
            m_frmTransmitter = new frmTransmitterSetting();
            m_frmTransmitter.p_DBThread = m_dbthread;
            m_frmTransmitter.Transmitter = transmit;
            m_frmTransmitter.Receiver = receiver;
            m_frmTransmitter.PC = m_data.PC;
            m_frmTransmitter.User = m_data.User;
            m_frmTransmitter.Group = m_data.Group;

            // TerminalLevel is the node depth minus one. For example, a node at Level 3 passes 2.
            m_frmTransmitter.TerminalLevel = treeNode.Level - 1;

            m_frmTransmitter.p_MenuForm = this;
            m_frmTransmitter.p_ComMdTCPIP = com;
            // The dialog runs modally and is disposed afterwards. The refresh below runs whatever
            // result the dialog returned.
            m_frmTransmitter.ShowDialog();
            m_frmTransmitter.Dispose();

            // Without a live connection nothing is read back, so the handler stops after the
            // dialog.
            if (receiver.IsConn == false) { return; }

            // 以下、更新
            if (!ComWait(receiver)) { return; }
            string errRst = string.Empty;

            List<TransmitterInfo[]> transmitInfos = new List<TransmitterInfo[]>();

            try {
                ComData comData = new ComData();
                // Both context menus are disabled during the exchange and enabled again in
                // finally, even after an early return.
                cmsReceiverMenu.Enabled = false;

                cmsTransmitterMenu.Enabled = false;
                // The steps run in order: open the port, confirm the receiver ID, write the
                // monitor and warning settings for the transmitter's terminal number, then read
                // its status. Any non-empty error returns at once.
                errRst = com.TcpPortOpen();
                if (errRst != string.Empty) {
                    return;
                }

                errRst = com.ReceiverIDCheck(receiver.ID);
                if (errRst != string.Empty) {
                    return;
                }

                errRst = comData.ComLANMonitorData(com, transmit.TerminalNo, treeNode.Transmitter.ID, transmit.Monitor);
                if (errRst != string.Empty) {
                    return;
                }

                errRst = comData.ComLANTerminalWarningData(com, transmit.TerminalNo, treeNode.Transmitter.ID, transmit.Warning);
                if (errRst != string.Empty) {
                    return;
                }

                errRst = comData.ComStatusLANOne(com, transmit.TerminalNo, transmit, this, transmitInfos);
                if (errRst != string.Empty) {
                    return;
                }

                // The node is given the receiver's own TransmitterData, and the status read into
                // transmitInfos is applied to this one node before UpdateItiran(false) runs.
                treeNode.Transmitter = transmit;
                UpdateTransmitterInfoOne(treeNode, transmitInfos);
                UpdateItiran(false);

            } catch (Exception err) {
                m_debug.DebugLog("送信器設定", err);
            } finally {
                com.TcpPortClose();
                cmsTransmitterMenu.Enabled = true;
                cmsReceiverMenu.Enabled = true;
                // As in the alarm clear, any error is reported before ComEnd releases the
                // receiver.
                if (errRst != string.Empty) { WatchComErrorLAN(receiver, errRst); }
                ComEnd(receiver);
            }
        }
        #endregion

        #region 中継器に設定ToolStripMenuItem_Click(処理)
        /// <summary>
        /// 中継器に設定送信器右クリックメニュー押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 中継器に設定ToolStripMenuItem_Click(object sender, EventArgs e) {
            ExTreeNode ndc = (ExTreeNode)treeNetwork.SelectedNode;

            // Route changes are refused while log data is being collected, whether manually or
            // automatically.
            if (p_IsLogManualCollected || p_IsLogAutoCollected) {
                System.Windows.Forms.MessageBox.Show("収録データ収集中は無線経路変更できません。", "無線経路変更", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The Terminal flag is toggled only when IsChangeRooting allows a change for this
            // node.
            if (m_tree.IsChangeRooting(ndc)) {
                // ターゲットの送信器を捜す
                ReceiverData receiver = m_data.Receiver[ndc.Transmitter.ReceiverNo - 1];
                // The receiver's own TransmitterData with the node's ID is used first. When it is
                // found, its flag is toggled and the node is pointed at it.
                TransmitterData trans = new TransmitterData();
                for (int i = 0; i < receiver.Transmitter.Length; i++) {
                    if (receiver.Transmitter[i].ID == ndc.Transmitter.ID) {
                        trans = receiver.Transmitter[i];
                        break;
                    }
                }
                // An ID of 0 is taken to mean no match, and the node's own Transmitter is toggled
                // instead.
                if (trans.ID != 0) {
                    trans.Terminal = !trans.Terminal;
                    ndc.Transmitter = trans;
                } else {
                    ndc.Transmitter.Terminal = !ndc.Transmitter.Terminal;
                }
                // The tree is repainted after the flag changes.
                treeNetwork.Refresh();
            }
        }
        #endregion

        #region 無線テスト通信ToolStripMenuItem1_Click(処理)
        /// <summary>
        /// 無線テスト通信コンテキストメニュークリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 無線テスト通信ToolStripMenuItem1_Click(object sender, EventArgs e) {
            ExTreeNode treeNode = (ExTreeNode)treeNetwork.SelectedNode;
            // The wireless test works only on transmitter nodes.
            if (treeNode.ImageIndex != 2) {
                return;
            }

            ReceiverData receiver = m_data.Receiver[treeNode.Transmitter.ReceiverNo - 1];

            ComMDTCPIP com = receiver.GetTcpIpConnect();
            com.ID = receiver.ID;
            com.pRetryCount = m_data.PC.TcpRetry;
            com.pTimeOut = m_data.PC.TcpTimeOut;

            m_frmManual = new frmManualCom();
            m_frmManual.Terminal = treeNode;
            m_frmManual.Receiver = receiver;
            m_frmManual.p_MenuForm = this;
            m_frmManual.p_ComMdTCPIP = com;
            m_frmManual.p_data = m_data;
            // TerminalLevel is computed as in the settings handler: node depth minus one.
            m_frmManual.TerminalLevel = treeNode.Level - 1;
            // The dialog result is kept because Cancel sends a cancel request to the receiver
            // below; any other result ends the handler.
            DialogResult result = m_frmManual.ShowDialog();
            m_frmManual.Dispose();

            if (result == DialogResult.Cancel) {

                #region /// 受信機無線テストキャンセル ///

                string errRst = string.Empty;
                // The cancel sequence is: wait for the receiver, open the port, check the receiver
                // ID, then send CancelTrigger(0x40). The first failure returns, and finally closes
                // the port, records the error and releases the receiver.
                if (!ComWait(receiver)) { return; };
                try {
                    errRst = com.TcpPortOpen();
                    if (errRst != string.Empty) { return; }

                    errRst = com.ReceiverIDCheck(receiver.ID);
                    if (errRst != string.Empty) { return; }

                    errRst = com.CancelTrigger(0x40);
                    if (errRst != string.Empty) { return; }
                } finally {
                    com.TcpPortClose();
                    if (errRst != string.Empty) { WatchComErrorLAN(receiver, errRst); }
                    ComEnd(receiver);
                }
                #endregion
            }
        }
        #endregion

        #region 切り取りToolStripMenuItem_Click(処理)
        /// <summary>
        /// 切り取りコンテキストメニュークリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 切り取りToolStripMenuItem_Click(object sender, EventArgs e) {
            // Both branches store a clone of the selected node, so an earlier cut that was never
            // pasted is replaced.
            if (m_nodeCopy == null) {
                m_nodeCopy = (ExTreeNode)treeNetwork.SelectedNode.Clone();
            } else {
                m_nodeCopy = (ExTreeNode)treeNetwork.SelectedNode.Clone();
            }
            // IsChangeRooting is asked about the clone. If it allows the change, the original node
            // is removed from the tree and the clone waits in m_nodeCopy for the paste handler.
            if (m_tree.IsChangeRooting(m_nodeCopy)) {
                m_tree.DeleteTransmitterNode((ExTreeNode)treeNetwork.SelectedNode);
            }
        }
        #endregion

        #region 貼り付けToolStripMenuItem_Click(処理)
        /// <summary>
        /// 貼り付けコンテキストメニュークリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 貼り付けToolStripMenuItem_Click(object sender, EventArgs e) {
            // Paste needs a pending cut and a target whose ImageIndex is not 0. The clone is added
            // as a child of the selected node, the node is expanded, and m_nodeCopy is cleared so
            // the same node cannot be pasted twice.
            if (m_nodeCopy != null && treeNetwork.SelectedNode.ImageIndex != 0) {
                treeNetwork.SelectedNode.Nodes.Add(m_nodeCopy);
                treeNetwork.SelectedNode.Expand();
                m_nodeCopy = null;
            }
        }
        #endregion

        #region 削除ToolStripMenuItem_Click(処理)
        /// <summary>
        /// 削除コンテキストメニュークリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 削除ToolStripMenuItem_Click(object sender, EventArgs e) {
            if (treeNetwork.SelectedNode != null) {
                ExTreeNode treeNode = (ExTreeNode)treeNetwork.SelectedNode;
                if (treeNode.SelectedImageIndex == 2) {
                    // The spare list holds at most 100 entries, counting the node itself, the
                    // nodes collected from its children, and the items already listed. For
                    // example, 95 listed plus 4 collected plus 1 makes 100 and is accepted; 5
                    // collected would make 101 and is refused.
                    ArrayList trans = m_data.GetAllNodes(treeNode.Nodes);
                    if (lstRooting.Items.Count + trans.Count + 1 > 100) {
                        System.Windows.Forms.MessageBox.Show(
                            "予備器エリアに登録できる送信器は100台までです。\r\n100台を超える送信器は予備器エリアに追加できません。",
                            "予備器エリア", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // If rerouting is allowed, the node leaves the tree and goes into lstRooting
                    // through AddNoRegList, then MenuListAdd runs and the list takes focus.
                    if (m_tree.IsChangeRooting(treeNode)) {
                        m_tree.DeleteTransmitterNode(treeNode);
                        m_tree.AddNoRegList(this.lstRooting, treeNode);
                        MenuListAdd();
                        lstRooting.Select();
                    }
                }
            }
        }
        #endregion

        #region lstRooting_MouseClick(処理)
        /// <summary>
        /// 予備送信器一覧クリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstRooting_MouseClick(object sender, MouseEventArgs e) {
            // 右クリック時の処理
            if (e.Button == MouseButtons.Right) {
                // On right click the list menu is attached only when the list has items.
                // cmsList_Closed detaches it again.
                if (lstRooting.Items.Count > 0) {
                    lstRooting.ContextMenuStrip = cmsList;
                } else {
                    lstRooting.ContextMenuStrip = null;
                }
            }
        }
        #endregion

        #region 削除ToolStripMenuItem2_Click(処理)
        /// <summary>
        /// 予備送信器右クリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 削除ToolStripMenuItem2_Click(object sender, EventArgs e) {
            try {
                if (lstRooting.SelectedItems.Count > 0) {
                    ExListViewItem item = (ExListViewItem)lstRooting.SelectedItems[0];
                    // The history text is built before the item is removed. The ID is uppercase
                    // hex padded to 8 characters, followed by an ideographic space and the
                    // transmitter name.
                    string trans = "送信器ID：" + item.Terminal.Transmitter.ID.ToString("X").PadRight(8)
                        + "\u3000送信器名称：" + item.Terminal.Transmitter.Name + "\r\n";
                    // Only the first selected item is removed.
                    item.Remove();
                    // This history entry takes no receiver ID or name, unlike the receiver-level
                    // entries in this file.
                    m_dbthread.OperationHistoryThread(
                    m_data.User.UserID, m_data.User.FullName,
                    "予備送信器", "予備送信器を削除",
                    string.Empty,
                    "[削除した送信器]\r\n" + trans);
                    lstRooting.Select();
                }
            } catch (Exception err) {
                m_debug.DebugLog("削除コンテキストメニュー", err);
            }
        }
        #endregion

        #region lstRooting_ItemSelectionChanged(処理)
        /// <summary>
        /// 選択状態処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstRooting_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e) {
            if (!m_isListEnable) {
                // While m_isListEnable is false, any item the user selects is deselected at once,
                // so the list stays without a selection.
                if (e.IsSelected) {
                    e.Item.Selected = false;
                }
            }
        }
        #endregion

        #region cmsList_Opened(処理)
        /// <summary>
        /// 予備送信器コンテキストメニューOpened時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmsList_Opened(object sender, EventArgs e) {
            // Only manual log collection blocks deleting spare entries here; automatic collection
            // does not.
            if (m_islogmanualcollected) {
                削除ToolStripMenuItem2.Enabled = false;
            } else {
                削除ToolStripMenuItem2.Enabled = true;
            }
        }
        #endregion

        #region cmsList_Closed(処理)
        /// <summary>
        /// 予備送信器コンテキストメニューClosed時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmsList_Closed(object sender, ToolStripDropDownClosedEventArgs e) {
            // Because the menu is detached on close, it appears again only through the next right
            // click, which first checks that the list is not empty.
            lstRooting.ContextMenuStrip = null;
        }
        #endregion

        #region cmsTransmitterMenu_Opened(処理)
        /// <summary>
        /// 送信器設定コンテキストメニューOpened時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmsTransmitterMenu_Opened(object sender, EventArgs e) {
            // Opened fires after Opening, so this state replaces the one set there. It adds
            // broadcast auto-registration to the two log-collection flags.
            if (m_islogmanualcollected || m_islogautocollected || m_isrBloadCastAutoReg) {
                削除ToolStripMenuItem1.Enabled = false;
            } else {
                削除ToolStripMenuItem1.Enabled = true;
            }
        }
        #endregion

        #region 送信器登録NToolStripMenuItem_Click(処理)
        /// <summary>
        /// 送信器登録コンテキストメニュー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 送信器登録NToolStripMenuItem_Click(object sender, EventArgs e) {
            // Opens manual registration without a connection or receiver, unlike the receiver-node
            // variant below. Only the shared data, this form and m_nodNoneTransmitter are passed.
            m_frmTransmitterManualReg = new frmTransmitterManualReg();
            m_frmTransmitterManualReg.p_data = m_data;
            m_frmTransmitterManualReg.p_MenuForm = this;
            m_frmTransmitterManualReg.p_NoTransmitterNode = m_nodNoneTransmitter;
            m_frmTransmitterManualReg.ShowDialog();
        }
        #endregion

        #region 送信器登録NToolStripMenuItem_MouseEnter(処理)
        /// <summary>
        /// 送信器登録コンテキストメニューマウスEnter処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 送信器登録NToolStripMenuItem_MouseEnter(object sender, EventArgs e) {
            // Status-bar hint for the item. Status1Clear removes it on MouseLeave.
            statuslabel1.Text = "送信器を手動登録する";
        }
        #endregion

        #region 送信器登録NToolStripMenuItem_MouseLeave(処理)
        /// <summary>
        /// 送信器登録コンテキストメニューマウスLeave処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 送信器登録NToolStripMenuItem_MouseLeave(object sender, EventArgs e) {
            Status1Clear();
        }
        #endregion

        #region 送信器登録ToolStripMenuItem_Click(処理)
        /// <summary>
        /// 送信器登録コンテキストメニュー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 送信器登録ToolStripMenuItem_Click(object sender, EventArgs e) {
            ExTreeNode treeNode = (ExTreeNode)treeNetwork.SelectedNode;
            // Only a receiver node opens the dialog. It gets a configured connection, the receiver
            // and IsDebug set to false, on top of what the variant above passes.
            if (treeNode.ImageIndex == 1) {

                ComMDTCPIP com = treeNode.Receiver.GetTcpIpConnect();
                com.pRetryCount = m_data.PC.TcpRetry;
                com.pTimeOut = m_data.PC.TcpTimeOut;
                com.ID = treeNode.Receiver.ID;

                m_frmTransmitterManualReg = new frmTransmitterManualReg();
                m_frmTransmitterManualReg.p_data = m_data;
                m_frmTransmitterManualReg.p_ComMdTCPIP = com;
                m_frmTransmitterManualReg.p_MenuForm = this;
                m_frmTransmitterManualReg.p_NoTransmitterNode = m_nodNoneTransmitter;
                m_frmTransmitterManualReg.Receiver = treeNode.Receiver;
                m_frmTransmitterManualReg.IsDebug = false;
                m_frmTransmitterManualReg.ShowDialog();
            }
        }
        #endregion

        #region テストメール送信ToolStripMenuItem_Click(処理)
        /// <summary>
        /// テストメール送信処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void テストメール送信ToolStripMenuItem_Click(object sender, EventArgs e) {
            ExTreeNode treeNode = (ExTreeNode)treeNetwork.SelectedNode;
            // A test mail request is sent only for a receiver node.
            if (treeNode.ImageIndex == 1) {

                ComMDTCPIP com = treeNode.Receiver.GetTcpIpConnect();
                com.pRetryCount = m_data.PC.TcpRetry;
                com.pTimeOut = m_data.PC.TcpTimeOut;
                com.ID = treeNode.Receiver.ID;

                // If ComWait fails, the return happens before the try block, so neither ComEnd nor
                // the menu re-enabling in finally runs.
                if (!ComWait(treeNode.Receiver)) { return; }

                string errRst = string.Empty;
                try {
                    cmsReceiverMenu.Enabled = false;
                    cmsTransmitterMenu.Enabled = false;

                    // On failure the user sees the error and WatchComErrorLAN records it. The
                    // return still runs finally, which releases the receiver and enables both
                    // menus again.
                    errRst = com.TestMailWrite(treeNode.Receiver);
                    if (errRst != string.Empty) {
                        m_msg.MessageShowDefault1(this, "受信器テストメール送信要求に失敗しました\r\n" + errRst, "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        WatchComErrorLAN(treeNode.Receiver, errRst);
                        return;
                    }
                    // The history entry carries the current user's comment.
                    m_dbthread.OperationHistoryThread(
                    m_data.User.UserID, m_data.User.FullName,
                    "受信器設定", treeNode.Receiver.ID, treeNode.Receiver.Name,
                    "受信器テストメール要求送信", m_data.User.Comment, string.Empty);
                    // The success message confirms only that the request was sent.
                    m_msg.MessageShowDefault1(this, "テストメール要求を送信しました。", "受信器テストメール", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                } catch (Exception err) {
                    m_debug.DebugLog(err);
                } finally {
                    ComEnd(treeNode.Receiver);
                    cmsReceiverMenu.Enabled = true;
                    cmsTransmitterMenu.Enabled = true;
                }
            }
        }
        #endregion

        #region UpdateList(処理)
        /// <summary>
        /// ツリーリストリストビュー更新処理
        /// </summary>
        private void UpdateList() {
            // The spare list view is filled from m_nodNoneTransmitter.
            m_tree.ListViewAdd(m_nodNoneTransmitter);
        }
        #endregion

        #region UpdateTree(処理)
        /// <summary>
        /// ツリーリスト更新処理
        /// </summary>
        private void UpdateTree() {
            // 高速で大量にノードを追加すると、画面がちらついてしまうので
            // イベントの発生を中断して、再描画をOFFにして、再描画をONにして...。
            treeNetwork.BeginUpdate();
            // The tree is cleared and rebuilt from m_nodPC alone, fully expanded, and its first
            // node is selected. All of this runs between BeginUpdate and EndUpdate, and
            // CompleteSetting runs after the repaint.
            treeNetwork.Nodes.Clear();
            treeNetwork.Nodes.Add(m_nodPC);
            treeNetwork.TopNode.ExpandAll();
            treeNetwork.SelectedNode = treeNetwork.Nodes[0];
            treeNetwork.EndUpdate();
            treeNetwork.Refresh();
            m_tree.CompleteSetting();
        }
        #endregion

    }
}
