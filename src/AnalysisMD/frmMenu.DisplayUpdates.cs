/*
 * Keeps the main menu form's network tree and the shared data in m_data in step with the receivers
 * and transmitters. Route lists read from a receiver become chains of tree nodes that are merged
 * under that receiver's node, and every node is then labelled from the transmitter master table.
 * Broadcast events collect receivers, which are opened over TCP, ID-checked and registered on the
 * UI thread, while WatchStatus polls each receiver in turn and retries, broadcasts or reports
 * after a communication failure. GlobalDataUpdate and GlobalTerminalsDataUpdate rebuild the flat
 * receiver and transmitter arrays from the tree, and the Update methods hand m_data to open child
 * forms and post refreshes onto their UI threads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using AnalysisMD.ctl;

namespace AnalysisMD
{
    public partial class frmMenu : BaseForm
    {
        #region 経路表示イベント

        /// <summary>
        /// Builds the routing subtree under nodReceiver from lstroot, where each array is one route
        /// ordered from the receiver outward. It works in three phases: chain each route into
        /// nodes, merge the chains so shared prefixes are not duplicated, then label every node. It
        /// returns false when the first or any later route yields no head node; otherwise it
        /// returns true, even after an exception was only logged.
        /// </summary>
        private bool AllRootingTreeCreate(ExTreeNode nodReceiver, List<TransmitterData[]> lstroot,TransmitterData[] transmitter)
        {
            int i, j, n;
            // Holds the head node of each route by index; a route with zero transmitters leaves
            // its slot null, which the merge phase treats as a failure.
            ExTreeNode[] lst = new ExTreeNode[lstroot.Count];

            try
            {
                //ロードした経路情報をツリーを作る
                try
                {
                    // Phase one: for route i, one node per transmitter, all with image index 2 and
                    // the fixed wide placeholder text.
                    for (i = 0; i < lstroot.Count; i++)
                    {
                        var lstWork = new ExTreeNode[lstroot[i].Length];

                        for (j = 0; j < lstroot[i].Length; j++)
                        {
                            var node = new ExTreeNode();
                            //横に少し広げる
                            node.Text = "0123456789012345678901234567";
                            node.SelectedImageIndex = 2;
                            node.ImageIndex = 2;
                            node.Transmitter = lstroot[i][j];
                            lstWork[j] = node;
                        }

                        // Links the route into a single chain, each node becoming the only child
                        // of the one before it, so lstWork[0] carries the whole route.
                        for (j = 0; j < lstWork.Length - 1; j++)
                        {
                            var nod = lstWork[j];
                            nod.Nodes.Add(lstWork[j + 1]);
                        }

                        if (lstWork.Length > 0)
                            lst[i] = lstWork[0];
                    }

                }
                catch (Exception ex)
                {
                    m_debug.DebugLog("AllRootingTreeCreate 1", ex);
                }

                // With an empty lstroot the merge is skipped entirely and the method goes straight
                // to labelling whatever nodReceiver already holds.
                if (lst.Length > 0)
                {
                    if (lst[0] == null)
                        return false;

                    // The first route is added as a clone, so later merges work on the tree copy
                    // under nodReceiver rather than on the chain held in lst.
                    nodReceiver.Nodes.Add((ExTreeNode)lst[0].Clone());

                    try
                    {
                        // Each later route is merged into the tree. For example, with 1→2→3
                        // already present and a new route 1→2→5, if tree node 2 is reached before
                        // tree node 1, new node 5 has a parent with ID 2, so a clone of 5 is hung
                        // under tree node 2.
                        for (i = 0; i < lst.Length - 1; i++)
                        {
                            // A fresh GlobalData is created per route and only used for its
                            // GetAllNodes flattening.
                            var globalData = new GlobalData();

                            if (lst[i + 1] != null)
                            {
                                // cur is a temporary parent, so the route's head node also has a
                                // Parent whose Transmitter ID can be compared in the search below.
                                var cur = new ExTreeNode();
                                cur.Nodes.Add(lst[i + 1]);

                                var treeNodes = globalData.GetAllNodes(nodReceiver.Nodes);

                                var newNodes = globalData.GetAllNodes(cur.Nodes);

                                var flg = 0;

                                // Both flattened lists are walked from their last element
                                // backwards; the first tree node that matches the parent ID of any
                                // new node gets a clone of that new node with its subtree, and the
                                // search stops.
                                for (j = 0; j < treeNodes.Count; j++)
                                {
                                    var treeNode = (ExTreeNode)treeNodes[treeNodes.Count - j - 1];
                                    for (n = 0; n < newNodes.Count; n++)
                                    {
                                        var newNode = (ExTreeNode)newNodes[newNodes.Count - n - 1];
                                        if (newNode.Parent != null && treeNode.Transmitter.ID == ((ExTreeNode)newNode.Parent).Transmitter.ID)
                                        {
                                            treeNode.Nodes.Add((ExTreeNode)newNode.Clone());
                                            flg++;
                                            break;
                                        }
                                    }
                                    // flg counts attachments; after one attachment the outer scan
                                    // ends, so each route is attached at a single point.
                                    if (flg > 0) break;

                                    // Only after the last tree node fails to match is the whole
                                    // route added as a separate branch directly under the
                                    // receiver.
                                    if (j == treeNodes.Count - 1 && flg <= 0)
                                        nodReceiver.Nodes.Add((ExTreeNode)cur.Nodes[0].Clone());
                                }
                            }
                            else
                                return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        m_debug.DebugLog("AllRootingTreeCreate 2", ex);
                    }
                    finally
                    {
                        // Resumes treeNetwork layout without forcing an immediate layout pass,
                        // whether the merge finished, returned false or threw.
                        treeNetwork.ResumeLayout(false);
                    }
                }

                //経路ツリーの末端にそれぞれIDと端末の名前を与える
                try
                {
                    // Phase three: every node now under the receiver is given its receiver number,
                    // master-table name, group and terminal, and a tooltip-style Tag.
                    var cnd = m_data.GetAllNodes(nodReceiver.Nodes);

                    for (i = 0; i < cnd.Count; i++)
                    {
                        var nd = cnd[i] as ExTreeNode;

                        String nm = string.Empty;
                        // When the transmitter has no row in the master table, the name stays
                        // empty and the group defaults to 1.
                        int gpn = 1;

                        // ToString("") on the integer ID gives its plain decimal text, which is
                        // compared as a quoted string in the DataTable filter.
                        DataRow[] dr = m_data.PC.TbTrn.Select("送信器ID = '" + nd.Transmitter.ID.ToString("") + "'");  //送信器マスタに送信器のレコードがあるか検索

                        if (dr.Length > 0)      //送信器データが登録されている場合
                        {
                            nm = dr[0]["送信器名称"].ToString();
                            gpn = Convert.ToInt32(dr[0]["グループ番号"]);
                        }

                        nd.Transmitter.ReceiverNo = nodReceiver.Receiver.ReceiverNo;
                        nd.Transmitter.Name = nm;
                        nd.Transmitter.GroupNo = gpn;
                        // The terminal is copied by position, so transmitter must list entries in
                        // the same order GetAllNodes returns the nodes; an index outside it throws
                        // and ends labelling through the catch below.
                        nd.Transmitter.Terminal = transmitter[i].Terminal;
                        // Tag holds the hex ID and the name on two lines, e.g. ID 255 named "A"
                        // gives "FF\nA".
                        nd.Tag = nd.Transmitter.ID.ToString("X") + "\n" + nm;
                    }
                }
                catch (Exception ex)
                {
                    m_debug.DebugLog("AllRootingTreeCreate 3", ex);
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("AllRootingTreeCreate 4", ex);
            }

            return true;
        }

        /// <summary>
        /// Chains one route's nodes in array order and adds a clone of the head under _nodReceiver.
        /// An empty array still adds a clone of a blank node, because lstWork starts as a new
        /// ExTreeNode.
        /// </summary>
        private void OneRootingTreeAdd(ExTreeNode _nodReceiver, ExTreeNode[] _lstroot)
        {
            int i = 0;
            var lstWork = new ExTreeNode();

            // Each node gets the next one as its child, mutating the nodes passed in, not copies.
            for (i = 0; i < _lstroot.Length - 1; i++)
            {
                var nod = _lstroot[i];
                nod.Nodes.Add(_lstroot[i + 1]);
            }

            if (_lstroot.Length > 0)
                lstWork = _lstroot[0];

            _nodReceiver.Nodes.Add((ExTreeNode)lstWork.Clone());
        }

        #endregion

        #region Receiver_BloadCastReConnイベント
        /// <summary>
        /// Handles a broadcast reply during reconnection: any receiver marked as failed whose ID
        /// matches the reply takes over the reply's IP, TCP port and MAC and has its failure flag
        /// cleared. Receivers not in the failed state are left unchanged even when the ID matches.
        /// </summary>
        private void ReceiverBloadCastReConn(object sender, ComMDTCPIP.ReceiverUdpEventArgs e)
        {
            var receiver = m_data.Receiver;
            var new_rcv = e.Receiver;

            for (int i = 0; i < receiver.Length; i++)
            {
                if (receiver[i].IsComFail && receiver[i].ID == new_rcv.ID)
                {
                    receiver[i].IP = new_rcv.IP;
                    receiver[i].TCPPort = new_rcv.TCPPort;
                    receiver[i].MAC = new_rcv.MAC;
                    receiver[i].IsComFail = false;
                }
            }
        }
        #endregion
        #region BloadCastAutoReConnEndイベント
        /// <summary>
        /// Marks the end of broadcast reconnection by setting m_isrBloadCastReConnEnd, the flag
        /// other code reads to tell that the reconnection pass finished.
        /// </summary>
        private void BloadCastAutoReConnEnd(object sender, EventArgs e)
        {
            m_isrBloadCastReConnEnd = true;
        }
        #endregion

        #region Receiver_BloadCastAutoRegイベント
        /// <summary>
        /// Each broadcast reply during auto-registration is appended to _arReceiver; registration
        /// itself waits until BloadCastAutoRegEnd runs.
        /// </summary>
        private void ReceiverBloadCastAutoReg(object sender, ComMDTCPIP.ReceiverUdpEventArgs e)
        {
            var rcv = e.Receiver;
            _arReceiver.Add(rcv);
        }
        #endregion
        #region BloadCastAutoRegEndイベント
        /// <summary>
        /// Registers the receivers collected in _arReceiver once the broadcast ends. The work runs
        /// synchronously on the UI thread through Invoke while the threading monitor is held, and
        /// the monitor is released only after Invoke returns.
        /// </summary>
        private void BloadCastAutoRegEnd(object sender, EventArgs e)
        {
            try
            {
                ThreadingMonitorEnter();

                LogDataDb _logdb = new LogDataDb();
                Invoke(new MethodInvoker(() =>
                {
                    try
                    {
                        bool isreg = false;
                        // Snapshot of the collected replies as a typed array, in the order they
                        // arrived.
                        ReceiverData[] arclnt = (ReceiverData[])_arReceiver.ToArray(typeof(ReceiverData));
                        for (int i = 0; i < arclnt.Length; i++)
                        {
                            //登録数が6台に達したら登録ボタン
                            if (m_data.PC.TbRcvReg.Rows.Count >= 6)
                            {
                                // Registration stops at six rows in the registration table,
                                // counting rows already present before this run.
                                break;
                            }

                            DataRow[] dr = m_data.PC.TbRcvReg.Select("受信器ID = '" + arclnt[i].ID.ToString("") + "'");
                            // Only IDs absent from the registration table are processed, so
                            // duplicate replies for the same receiver are skipped once it has been
                            // registered in this loop.
                            if (dr.Length <= 0)
                            {
                                var rcv = new ReceiverData();
                                // rcv ends up referring to the collected object itself, and its
                                // ReceiverNo is set to one past the current receiver count.
                                rcv = arclnt[i];
                                rcv.ReceiverNo = m_data.Receiver.Length + 1;
                                rcv.IsNewReg = true;

                                var newnod = new ExTreeNode();
                                newnod.Receiver = rcv;

                                var errmsg = string.Empty;
                                // TCP timeout and retry count come from the PC settings, and the
                                // connection ID is set so the receiver's identity can be checked
                                // after opening.
                                var tcp = newnod.Receiver.GetTcpIpConnect();
                                tcp.pTimeOut = m_data.PC.TcpTimeOut;
                                tcp.pRetryCount = m_data.PC.TcpRetry;
                                tcp.ID = newnod.Receiver.ID;

                                try
                                {
                                    // An empty string means success for both the port open and the
                                    // ID check; any other text is an error and skips registration
                                    // for this receiver.
                                    errmsg = tcp.TcpPortOpen();

                                    if (errmsg == string.Empty)
                                    {
                                        //ポートのオープンが成功したら
                                        errmsg = tcp.ReceiverIDCheck(newnod.Receiver.ID);

                                        if (errmsg == string.Empty)
                                        {
                                            //IDが一致したら
                                            //登録テーブルに記録、上半分のグリッドを更新
                                            _logdb.InsertReceiverRegData(arclnt[i].ID, arclnt[i].MAC, arclnt[i].IP, arclnt[i].TCPPort,
                                                m_data.PC.TbRcvReg.Count);
                                            //受信器登録情報テーブル再読み込み
                                            m_data.PC.TbRcvReg = _logdb.ReadReceiverRegData();

                                            isreg = true;

                                            // The receiver is added to the tree; a failure here is
                                            // reported through WatchComErrorLAN but registration
                                            // carries on.
                                            errmsg = TreeAddReceiver(tcp, newnod, rcv, arclnt[i].ID, false);
                                            if (errmsg != string.Empty)
                                            {
                                                WatchComErrorLAN(newnod.Receiver, errmsg);
                                            }

                                            _logdb.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName,
                                                                          "受信器設定",
                                                                          newnod.Receiver.ID, newnod.Receiver.Name,
                                                                          "受信器登録", string.Empty, string.Empty);

                                            //受信器の時刻調整
                                            errmsg = ReceiverParamSetting(tcp, rcv, false);
                                            if (errmsg != string.Empty)
                                            {
                                                WatchComErrorLAN(rcv, errmsg);
                                            }

                                            //秒合わせフラグ
                                            isreg = true;
                                            newnod.Receiver.Transmitter = rcv.Transmitter;
                                            newnod.Receiver.IsNewReg = false;
                                            // Rebuilds m_data's receiver and transmitter arrays
                                            // from the tree so the new receiver is included before
                                            // the next collected entry is examined.
                                            GlobalDataUpdate();
                                        }
                                    }
                                }
                                finally
                                {
                                    // The port is closed whether the open, the check or
                                    // registration succeeded or threw.
                                    tcp.TcpPortClose();
                                }
                            }
                        }

                        // Returning here still runs the finally block, so menu items are
                        // re-enabled even when nothing was registered.
                        if (!isreg) return;

                        //秒合わせしたのでここで変更データをDBに落とす
                        for (int i = 0; i < m_data.Receiver.Length; i++)
                            _logdb.UpdateEventTime(m_data.Receiver[i]);

                        // After registration the event times of all receivers are saved, then the
                        // list and data-read views are refreshed with terminal counts.
                        UpdateItiran(true);
                        UpdateDataRead(true);
                    }
                    finally
                    {
                        // Re-enables both registration menu items, clears the status text and
                        // resets m_isrBloadCastAutoReg so another auto-registration can start.
                        受信器自動登録ToolStripMenuItem.Enabled = true;
                        受信器手動登録ToolStripMenuItem.Enabled = true;
                        statuslabel4.Text = string.Empty;

                        m_isrBloadCastAutoReg = false;
                    }
                }));
            }
            finally
            {
                ThreadingMonitorExit();
            }
        }
        #endregion

        #region ID変更メッセージ取得
        /// <summary>
        /// Returns the receiver's name from the receiver table, or "ID:" plus the hex ID when no
        /// row exists or the name is empty. A DBNull value is not null, but its ToString is empty,
        /// so it also gives the ID form; e.g. ID 26 gives "ID:1A".
        /// </summary>
        public string ReceiverIDMessage(PCData pc, ReceiverData receiver)
        {
            var name = string.Empty;
            DataRow[] dr = pc.TbRcv.Select("受信器ID = '" + receiver.ID.ToString() + "'");

            if (dr.Length > 0)
            {
                var cols = dr[0]["受信器名称"];
                if (cols != null)
                {
                    if (cols.ToString() != string.Empty)
                        name = cols.ToString();
                    else
                        name = "ID:" + receiver.ID.ToString("X");
                }
                else
                {
                    name = "ID:" + receiver.ID.ToString("X");
                }
            }
            else
            {
                name = "ID:" + receiver.ID.ToString("X");
            }

            return name;
        }

        /// <summary>
        /// 送信器のID変更に伴うメッセージの取得
        /// </summary>
        /// <param name="transmitter">変更済み送信器データ</param>
        /// <returns></returns>
        public string TransmitterIDMessage(TransmitterData transmitter)
        {
            //変更後のメッセージ表示
            var name = string.Empty;
            try
            {
                // A non-empty name is used as is; otherwise the hex ID form is returned, and any
                // exception yields an empty string after logging.
                if(transmitter.Name != string.Empty)
                {
                    name = transmitter.Name;
                }
                else
                {
                    name = "ID:" + transmitter.ID.ToString("X");
                }
            }
            catch(Exception ex)
            {
                name = string.Empty;
                m_debug.DebugLog("TransmitterIDMessage",ex);
            }
            return name;
        }
        #endregion

        /// <summary>
        ///  データの初期化
        ///  フォーム関連、フラグ関連初期化
        ///  イベント登録
        /// </summary>
        private void InitData()
        {
            // Creates the polling counter, the routing tree wrapper bound to the tree view, route
            // list and image list, and connects its context menus and route-change handler.
            m_counter = new Counter();

            m_tree = new RoutingTree(treeNetwork, lstRooting, imgList);
            m_tree.p_cmsPC = cmsPC;
            m_tree.p_cmsReceiverMenu = cmsReceiverMenu;
            m_tree.p_cmsTransmitterMenu = cmsTransmitterMenu;
            m_tree.p_cmsList = cmsTransmitterMenu;
            m_tree.p_cmsList = cmsList;
            m_tree.ChangeRooting += tree_ChangeRooting;
            
            m_msg = new Message();
            m_msg.p_Ownerform = this;
            m_isWatchError = false;

            // Every child form is created up front and stored in m_frm, so the Update methods can
            // test Visible and IsHandleCreated without null checks.
            m_frm = new ChildForm();
            m_frm.IsClose = false;
            m_frm.Itiran = new frmItiran();
            m_frm.AlarmSummary = new frmAlarmSummary();
            m_frm.OperationSummary = new frmOpSummary();
            m_frm.ReceiverSummaryMail = new frmReceiverSummaryMail();
            m_frm.ReceiverSummaryClock = new frmReceiverSummaryClock();
            
            m_frm.TrendGraph = new frmGraph();
            m_frm.DataRead = new frmDataRead();
            m_frm.File = new frmFileDialog();
            m_frm.UserAccount = new frmUserAccount();
            m_frm.Security = new frmSecurity();
            m_frm.Version = new frmVersion();
            m_frm.DBBackUp = new frmDBBackUp();
            m_frm.DBRetore = new frmDBRestore();
            m_frm.File = new frmFileDialog();
            m_frm.CsvExport = new frmCsvExport();
            m_frm.Export = new frmExport();
            m_frm.Import = new frmImport();
            m_frm.Esignature = new frmEsignature();
            m_frm.Login = new frmLogin();
            m_frm.ElectricWaveRetry = new frmElectricWaveRetry();
            m_frm.HardDidskSizeDialog = new frmMessageDialog();
            m_frm.SQLSizeDialog = new frmMessageDialog();
            m_frm.HTMLErrorMessageDialog = new frmMessageDialog();
            m_frm.CSVErrorMessageDialog = new frmMessageDialog();
            m_frm.Warning = new frmWarning();

            // Clears all six status labels so no text from design time shows before the first
            // update.
            Status1Clear();
            Status2Clear();

            statuslabel3.Text = string.Empty;
            statuslabel4.Text = string.Empty;
            statuslabel5.Text = string.Empty;
            statuslabel6.Text = string.Empty;
            
            m_islogmanualcollected = false;
            m_islogautocollected = false;

            // The log data collector shares m_dbthread and reports through LogDataCollect.
            m_logdatacollection.p_DBThread = m_dbthread;
            m_logdatacollection.LogDataCollect += LogDataCollect;
        }

        /// <summary>
        /// ステータスメッセージ1の削除
        /// </summary>
        public void Status1Clear()
        {
            statuslabel1.Text = string.Empty;
        }    

        /// <summary>
        /// ステータスメッセージ2の削除
        /// </summary>
        private void Status2Clear()
        {
            statuslabel2.Text = string.Empty;
        }

        /// <summary>
        /// DateTimePicker(警報、操作一覧、受信器集計)の値を更新
        /// </summary>
        public void UpdateItiranFlag()
        {
            // Updates the list form only while it is visible, and posts UpdateDateFlag
            // asynchronously, and only when the form's handle already exists.
            if (m_frm.Itiran.Visible)
            {
                m_frm.Itiran.p_data = m_data;

                if (m_frm.Itiran.IsHandleCreated)
                {
                    m_frm.Itiran.BeginInvoke(new MethodInvoker(() =>
                        {
                            m_frm.Itiran.UpdateDateFlag();
                        })
                    );
                }
            }
        }

        /// <summary>
        /// 一覧表、各種一覧表示のFormControlクラスの更新メソッド
        /// </summary>
        public void UpdateItiran(bool isterminalcount)
        {        
            //一覧表の更新
            if (m_frm.Itiran.Visible)
            {
                m_frm.Itiran.p_data = m_data;

                // The update is posted once, on the first pass that finds the handle created; the
                // loop does not wait between passes.
                for (var i = 0; i < 100; i++)
                {
                    if (m_frm.Itiran.IsHandleCreated)
                    {
                        m_frm.Itiran.BeginInvoke(new MethodInvoker(() =>
                            {
                                m_frm.Itiran.UpdateDateData(isterminalcount);
                            })
                        );
                        break;
                    }
                }
            }

            // HTML and CSV export run later on this form's UI thread through BeginInvoke, so the
            // caller is not held up by file writing.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                //一覧表HTML自動出力
                if (m_data.PC.IsHTML && !m_isItiranHtml)
                {
                    var path = m_data.PC.HTMLPath;

                    //一覧表作成
                    if (Directory.Exists(path) && m_data.PC.HTMLFileName != string.Empty)
                    {
                        m_isItiranHtml = true;
                        var errmsg = WriteItiranHtmlCSV(path, true);
                        m_isItiranHtml = false;

                        if (errmsg != string.Empty)
                        {
                            // A new error dialog is created only when none is showing; otherwise
                            // the existing one is brought to the front so errors do not stack up.
                            if (!m_frm.HTMLErrorMessageDialog.Visible)
                            {
                                m_frm.HTMLErrorMessageDialog = new frmMessageDialog();
                                m_frm.HTMLErrorMessageDialog.Height = 200;
                                m_frm.HTMLErrorMessageDialog.Title = m_title;
                                m_frm.HTMLErrorMessageDialog.DBThread = m_dbthread;
                                m_frm.HTMLErrorMessageDialog.User = m_data.User;
                                m_frm.HTMLErrorMessageDialog.IsHistory = false;
                                m_frm.HTMLErrorMessageDialog.Class = "HTMLファイル出力";
                                m_frm.HTMLErrorMessageDialog.DetailMsg = "[エラー内容]\r\n" + errmsg;
                                m_frm.HTMLErrorMessageDialog.ContentMsg = "HTMLファイル作成エラー確認";
                                m_frm.HTMLErrorMessageDialog.Message = "HTMLファイル作成時にエラーが発生しました";
                                m_frm.HTMLErrorMessageDialog.Show(this);
                                m_frm.HTMLErrorMessageDialog.Refresh();
                            }
                            else
                            {
                                m_frm.HTMLErrorMessageDialog.Focus();
                            }
                        }
                    }
                }

                //一覧表CSVデータ自動出力
                string path2;
                // CSV goes to the automatic export path when enabled, otherwise to the default
                // save path, and is written only if that directory exists.
                if (m_data.PC.IsCSVAuto)
                {
                    path2 = m_data.PC.CsvAutoPath;
                }
                else
                {
                    path2 = m_data.PC.DEFAULT_SAVEPATH;
                }

                if (Directory.Exists(path2) && !m_isItiranCSV)
                {
                    //一覧表CSVの作成
                    m_isItiranCSV = true;
                    var errmsg = WriteItiranHtmlCSV(path2, false);
                    m_isItiranCSV = false;
                    
                    if (errmsg != string.Empty)
                    {
                        if (!m_frm.CSVErrorMessageDialog.Visible)
                        {
                            m_frm.CSVErrorMessageDialog = new frmMessageDialog();
                            m_frm.CSVErrorMessageDialog.Height = 200;
                            m_frm.CSVErrorMessageDialog.Title = m_title;
                            m_frm.CSVErrorMessageDialog.DBThread = m_dbthread;
                            m_frm.CSVErrorMessageDialog.User = m_data.User;
                            m_frm.CSVErrorMessageDialog.IsHistory = false;
                            m_frm.CSVErrorMessageDialog.Class = "一覧CSVファイルの出力";
                            m_frm.CSVErrorMessageDialog.DetailMsg = "[エラー内容]\r\n" + errmsg;
                            m_frm.CSVErrorMessageDialog.ContentMsg = "一覧CSVファイル作成エラー確認";
                            m_frm.CSVErrorMessageDialog.Message = "一覧CSVファイル作成時にエラーが発生しました";
                            m_frm.CSVErrorMessageDialog.Show(this);
                            m_frm.CSVErrorMessageDialog.Refresh();
                        }
                        else
                        {
                            m_frm.CSVErrorMessageDialog.Focus();
                        }
                    }
                    
                }

                var _data = m_data.Transmitter;

                // The current transmitter array is passed to ThreadDB for the list data update.
                var t = new ThreadDB();
                t.ItiranDataUpdateThread(_data);
            }));
        }

        /// <summary>
        /// 無線通信リトライ状況ダイアログの値を更新
        /// </summary>
        public void UpdateWirelessComCount()
        {
            //無線通信リトライ状況の更新
            if (m_frm.ElectricWaveRetry.Visible)
            {
                // Same pattern as the list form: refresh the wireless retry dialog with m_data
                // only while it is visible and its handle exists.
                m_frm.ElectricWaveRetry.p_data = m_data;
                for (var i = 0; i < 100; i++)
                {
                    if (m_frm.ElectricWaveRetry.IsHandleCreated)
                    {
                        m_frm.ElectricWaveRetry.BeginInvoke(new MethodInvoker(() =>
                            {
                                m_frm.ElectricWaveRetry.UpdateWirelessComCount();
                            }));
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// DataRead関連の更新メソッド DateTimePicker(開始日、終了日)の値を更新
        /// </summary>
        public void UpdateDataReadFlag()
        {
            //DataReadの更新
            if (m_frm.DataRead.Visible)
            {
                // Passes m_data to the data-read form and posts its date-picker update without
                // waiting.
                m_frm.DataRead.p_data = m_data;

                for (var i = 0; i < 100; i++)
                {
                    if (m_frm.DataRead.IsHandleCreated)
                    {
                        m_frm.DataRead.BeginInvoke(new MethodInvoker(m_frm.DataRead.UpdateDateFlag));
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// DataRead関連の更新メソッド
        /// </summary>
        public void UpdateDataRead(bool isterminalcount)
        {
            //DataReadの更新
            if (m_frm.DataRead.Visible)
            {
                m_frm.DataRead.p_data = m_data;

                for (var i = 0; i < 100; i++)
                {
                    if (m_frm.DataRead.IsHandleCreated)
                    {
                        // With isterminalcount true the grid update runs synchronously through
                        // Invoke, so the caller waits for it; otherwise it is only posted.
                        if (isterminalcount)
                        {
                            m_frm.DataRead.Invoke(new MethodInvoker(() =>
                            {
                                m_frm.DataRead.UpdateDataGridView(isterminalcount);
                            }));
                        }
                        else
                        {
                            m_frm.DataRead.BeginInvoke(new MethodInvoker(() =>
                            {
                                m_frm.DataRead.UpdateDataGridView(isterminalcount);
                            }));
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// CSV関連更新メソッド
        /// </summary>
        public void UpdateCSV(bool isperiod)
        {
            if (m_frm.CsvExport.Visible)
            {
                // Passes m_data and the transmitter table to the CSV export form, posting the
                // refresh onto that form's UI thread.
                m_frm.CsvExport.p_data = m_data;

                if (m_frm.CsvExport.IsHandleCreated)
                {
                    m_frm.CsvExport.BeginInvoke(new MethodInvoker(() =>
                        {
                            m_frm.CsvExport.TransmitterInfoSetting(m_data.PC.TbTrn, isperiod);
                        })
                    );                    
                }
            }
        }     

        #region 送信器経路更新イベント
        /// <summary>
        /// 受信器配下の配下に存在するすべての送信器の計測値を更新する
        /// </summary>
        /// <param name="nodreceiver">更新したい送信器の親ノード</param>
        public void UpdateTransmitterInfoAll(ExTreeNode nodreceiver, int terminalcount, List<TransmitterInfo[]> infos)
        {
            // Nothing is updated when the PC node has no receivers.
            if (m_nodPC.Nodes.Count <= 0) return;
            // lstroot holds one node array per route under nodreceiver, and infos must hold an
            // array of the same shape, since entry infos[i][j] is paired with node lstroot[i][j].
            var lstroot = m_data.GetPcRootNode(nodreceiver);

            try
            {
                for (int i = 0; i < lstroot.Count; i++)
                {
                    ExTreeNode[] trn = lstroot[i];
                    TransmitterInfo[] info = infos[i];

                    for (int j = 0; j < trn.Length; j++)
                    {
                        // Each node receives its own clone of the measurement info; a shorter
                        // infos array throws and ends the update through the catch below.
                        trn[j].Transmitter.Info = info[j].Clone();
                    }
                    lstroot[i] = (ExTreeNode[])trn.Clone();
                }
                // After the nodes change, the flat transmitter arrays are rebuilt for this
                // receiver.
                GlobalTerminalsDataUpdate(nodreceiver.Receiver);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UpdateTransmitterInfoAll", ex);
            }

            // The tree is redrawn on the UI thread whichever thread calls this.
            if (this.InvokeRequired)
                BeginInvoke(new MethodInvoker(treeNetwork.Refresh));
            else
                treeNetwork.Refresh();
        }
        #endregion
        #region 送信器数の検索

        /// <summary>
        ///  引数に与えた受信器番号のノードをツリーから検索するメソッド
        /// </summary>
        /// <param name="receiver">必要な受信器</param>
        /// <returns>受信器番号が一致するノード</returns>
        public ExTreeNode ReceiverNodeSearch(ReceiverData receiver)
        {
            // Returns the direct child of the PC node whose ReceiverNo matches; when none matches,
            // a new empty node is returned rather than null.
            var nod = new ExTreeNode();

            if (treeNetwork.Nodes.Count > 0)
            {
                for (int i = 0; i < treeNetwork.Nodes[0].Nodes.Count; i++)
                {
                    var pnd = (ExTreeNode)treeNetwork.Nodes[0].Nodes[i];

                    if (pnd.Receiver.ReceiverNo == receiver.ReceiverNo)
                    {
                        nod = pnd;
                        break;
                    }
                }
            }
            return nod;
        }
        #endregion

        /// <summary>
        /// Finds a transmitter's node by first locating the receiver with the same ReceiverNo, then
        /// matching the transmitter ID among its nodes. Like ReceiverNodeSearch it returns a blank
        /// node when not found, and exceptions are logged.
        /// </summary>
        public ExTreeNode TransmitterNodeSearch(TransmitterData _transmitter)
        {
            var nod = new ExTreeNode();
            try
            {
                if (treeNetwork.Nodes.Count > 0)
                {
                    //ツリーにある全ての受信器を走査して受信器の番号が一致したら
                    for (int i = 0; i < treeNetwork.Nodes[0].Nodes.Count; i++)
                    {
                        var pnd = (ExTreeNode)treeNetwork.Nodes[0].Nodes[i];
                        var idx = pnd.Receiver.ReceiverNo;

                        if (idx == _transmitter.ReceiverNo)
                        {
                            var arnods = new ArrayList();
                            //もし置換えが行われていたら送信器のノードを管理するクラスに置き換え前のノードが格納されているのでそれを使用する
                            if (pnd.Receiver.IsRootChange)
                            {
                                // When the receiver's routing has been changed, its nodes are
                                // taken from the backup copy at position ReceiverNo - 1, so
                                // ReceiverNo must be one-based and fit in p_nodReceiverBackUp.
                                arnods = m_data.GetAllNodes(m_tree.p_nodReceiverBackUp[idx - 1].Nodes);
                            }
                            else
                            {
                                arnods = m_data.GetAllNodes(pnd.Nodes);
                            }

                            //送信器のノードを管理するクラスから送信器の情報が一致するかを検索する
                            for (int j = 0; j < arnods.Count; j++)
                            {
                                var trnnode = (ExTreeNode)arnods[j];
                                if (trnnode.Transmitter.ID == _transmitter.ID)
                                {
                                    nod = trnnode;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(ex);
            }
            
            return nod;
        }

        /// <summary>
        /// 指定された、端末1台の遠隔無線送信器の計測値のみ更新する
        /// </summary>
        /// <param name="terminal">更新したい送信器の親ノード(端末)</param>
        public void UpdateTransmitterInfoOne(ExTreeNode terminal, List<TransmitterInfo[]> infos)
        {
            try
            {
                // Only the first route returned for the terminal is updated, pairing infos[0][i]
                // with node i.
                var lstroot = m_data.GetTerminalRootNode(terminal);

                ExTreeNode[] nods = lstroot[0];
                TransmitterInfo[] infs = infos[0];

                for (int i = 0; i < nods.Length; i++)
                {
                    ExTreeNode nod = nods[i];
                    nod.Transmitter.Info = infs[i].Clone();
                }
                
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UpdateTransmitterInfoOne", ex);
            }

            // The redraw is always posted with BeginInvoke, so it runs later on the UI thread even
            // when called there.
            this.BeginInvoke(new MethodInvoker(treeNetwork.Refresh));
        }

        #region グローバルデータの更新
        /// <summary>
        /// グローバルデータの更新
        /// </summary>
        public void GlobalDataUpdate()
        {
            // PC, user, security and group data are cloned before m_data is disposed and then put
            // back, so only receiver and transmitter data are rebuilt from the tree.
            var pc = m_data.PC.Clone();
            var user = m_data.User.Clone();
            var sec = m_data.Security.Clone();
            var grp = m_data.Group.Clone() as GroupData[];

            m_data.Dispose();
            
            m_data.PC = pc;
            m_data.User = user;
            m_data.Security = sec;
            m_data.Group = grp;

            // Receivers are collected from the PC node's children, and their ReceiverData objects
            // are shared with the tree nodes rather than copied.
            ExTreeNode[] rcvs = m_data.AllReceiver(m_nodPC.Nodes);
            m_data.Receiver = new ReceiverData[rcvs.Length];

            for (int i = 0; i < rcvs.Length; i++)
            {
                m_data.Receiver[i] = rcvs[i].Receiver;
            }

            //送信器の集計でArrayを再作成してコピーを行っていたが、AddRange限定の高速配列コピーが使えるということで修正
            m_data.Transmitter = new TransmitterData[0];
            
            //子ノード(受信器)が接続されていたらそれを走査する
            if (m_nodPC.Nodes.Count > 0)
            {
                var lsttrn = new ArrayList();
                for (int i = 0; i < m_data.Receiver.Length; i++)
                {
                    // Receivers are renumbered 1, 2, 3 and so on; index i is used for both
                    // m_data.Receiver and m_nodPC.Nodes, so the two must be in the same order,
                    // which GlobalTerminalsDataUpdate relies on.
                    m_data.Receiver[i].ReceiverNo = i+1;
                    m_data.Receiver[i].Transmitter = new TransmitterData[0];
                    m_data.Receiver[i].Transmitter = m_data.AllTerminal(m_nodPC.Nodes[i] as ExTreeNode,1);

                    //送信器のコピー
                    lsttrn.AddRange(m_data.Receiver[i].Transmitter);
                }
                // The flat transmitter array lists all of receiver 1's transmitters, then receiver
                // 2's, and so on.
                m_data.Transmitter = (TransmitterData[])lsttrn.ToArray(typeof(TransmitterData));
            }
        }

        //トリガー情報問い合わせ終了後に送信器データのみを
        public void GlobalTerminalsDataUpdate(ReceiverData receiver)
        {
            try
            {
                // Re-reads only this receiver's transmitters from its tree node at ReceiverNo - 1,
                // then rebuilds the flat array from every receiver's list.
                receiver.Transmitter = m_data.AllTerminal(m_nodPC.Nodes[receiver.ReceiverNo - 1] as ExTreeNode, 1);

                var cpytrn = new ArrayList();

                for (int i = 0; i < m_data.Receiver.Length; i++)
                {
                    cpytrn.AddRange(m_data.Receiver[i].Transmitter);
                }

                m_data.Transmitter = (TransmitterData[])cpytrn.ToArray(typeof(TransmitterData));
            }
            catch(Exception ex)
            {
                m_debug.DebugLog("GlobalTerminalsDataUpdate",ex);
            }
        }
        #endregion

        #region 時刻調整
        private string ClockAdjustLAN(ComMDTCPIP commdtcp, PCData pc, ReceiverData receiver)
        {
            var errmsg = string.Empty;

            // The clock is adjusted only when clock sync is enabled; otherwise an empty string is
            // returned at once.
            if (pc.ClockSync)
            {
                //通信クラス
                var com = new ComData();
                com.DbThread = m_dbthread;
                try
                {
                    // The receiver's clock settings are read first; a receiver using SNTP keeps
                    // its own time and only the read is done.
                    errmsg = commdtcp.ClockSettingRead(receiver);
                    if (errmsg != string.Empty)
                        return errmsg;

                    if (!receiver.IsSntp)
                    {
                        errmsg = com.ComClockLAN(commdtcp, true, receiver);
                        if (errmsg != string.Empty)
                        {
                            return errmsg;
                        }
                        // After a successful write, the local time is recorded as both the
                        // receiver's clock and the PC base time.
                        receiver.Clock = DateTime.Now;
                        pc.BaseTime = receiver.Clock;
                    }
                }
                catch (Exception ex)
                {
                    m_debug.DebugLog(ex);
                    errmsg = ex.Message;
                }
            }

            return errmsg;
        }
        #endregion

        /// <summary>
        /// Polls each receiver once its counter reaches PolingTime * 10 ticks; for example,
        /// PolingTime 6 means a count of 60. A poll runs only when no other watch is active, the
        /// receiver is not already being watched and it is not marked as failed, and it then
        /// handles any failure by broadcast reconnection or retry counting.
        /// </summary>
        private void WatchStatus()
        {
            var count = m_data.PC.PolingTime * 10;

            // The whole pass is skipped while a deletion is in progress.
            if (m_counter.isDelete) return;

            var errmsg = string.Empty;

            for (var i = 0; i < m_data.Receiver.Length; i++)
            {
                var rcv = m_data.Receiver[i];
                System.DateTime _currentTime = System.DateTime.Now;

                if (!m_counter.isWatch && !rcv.IsWatch && m_counter.Count[i] >= count && !rcv.IsComFail)
                {
                    m_counter.Count[i] = 0;
                    // ComWait runs before the monitor is taken, and the finally block undoes both
                    // with ComEnd and ThreadingMonitorExit.
                    ComWait(rcv);
                    ThreadingMonitorEnter();
                    //コールバック礼法が実行されているかのフラグ
                    rcv.IsWatch = true;

                    ComMDTCPIP tcp = null;
                    try
                    {
                        tcp = rcv.GetTcpIpConnect();
                        tcp.ID = rcv.ID;
                        tcp.pRetryCount = m_data.PC.TcpRetry;
                        tcp.pTimeOut = m_data.PC.TcpTimeOut;

                        // At minutes divisible by 15, a receiver with IsClockWriteOne set gets
                        // IsClockWriteStart. At any other minute, when neither flag is set,
                        // IsClockWriteOne is set: e.g. both false at 10:14 gives One true, and at
                        // 10:15 Start becomes true.
                        if (_currentTime.Minute % 15 == 0)
                        {
                            if (rcv.IsClockWriteOne)
                            {
                                rcv.IsClockWriteStart = true;
                            }
                        }
                        else
                        {
                            if (!rcv.IsClockWriteStart && !rcv.IsClockWriteOne)
                            {
                                rcv.IsClockWriteStart = false;
                                rcv.IsClockWriteOne = true;
                            }
                        }

                        //現在の通信状況が接続中ですか
                        if (rcv.IsConn)
                        {
                            //ポーリングを行う
                            errmsg = WatchStatusReceiver(tcp, rcv);

                            //ポーリング時に取れてきた情報でリトライ処理をする
                            if (errmsg != string.Empty)
                            {
                                // Errors carrying an error code are reported at once, followed by
                                // a 3-second pause; other errors mark the receiver as failed,
                                // which the block at the end of this iteration handles.
                                if (errmsg.IndexOf("エラーコード") >= 0)
                                {
                                    WatchComErrorLAN(rcv, errmsg);
                                    System.Threading.Thread.Sleep(3000);
                                    m_counter.Count[i] = 0;
                                }
                                else
                                {
                                    rcv.ErrMsg = errmsg;
                                    rcv.IsComFail = true;
                                }
                            }
                            //現在の通信状況がポートオープンの時
                            else
                            {
                                rcv.ErrRetryCount = 0;
                            }
                        }
                        else
                        {
                            // A receiver being deleted ends the whole loop; the finally block
                            // still closes the port and releases the monitor, and later receivers
                            // wait for the next pass.
                            if (rcv.IsDelete)
                            {
                                tcp.TcpPortClose();
                                //ポーリングカウンターを初期化して抜ける
                                m_counter.Count[i] = 0;
                                break;
                            }

                            //通信状況がTCPサーバに未接続ならば接続確認を行う。
                            errmsg = ComReceiverConnCheck(tcp, rcv);

                            // A communication-error mail is sent only when a mail interval is set,
                            // the receiver's mail flag allows it, and more minutes than the
                            // interval have passed since the last error time; sending clears the
                            // flag and restarts the time.
                            if (errmsg != string.Empty &&
                                m_data.PC.RecieverErrMail > 0 && rcv.IsErrComMail) //異常通信発生メール
                            {
                                if (
                                    (System.DateTime.Now - rcv.dtErrTime).
                                            TotalMinutes >
                                    m_data.PC.RecieverErrMail)
                                {
                                    rcv.dtErrTime = System.DateTime.Now;
                                    rcv.IsErrComMail = false;
                                    m_alarmoutput.SendReceiverComError(m_data.PC, rcv, this, m_frm.Warning);
                                }
                            }
                        }

                        // Pending warnings are flushed, the counter restarts, and a 300 ms pause
                        // follows before the port is closed.
                        FlushWarning(false);

                        //ポーリング間隔のカウンターを初期化する
                        m_counter.Count[i] = 0;
                        System.Threading.Thread.Sleep(300);
                    }
                    catch (System.Exception ex)
                    {
                        m_debug.DebugLog(ex);
                    }
                    finally
                    {
                        if (tcp != null)
                            tcp.TcpPortClose();
                        ComEnd(rcv);
                        ThreadingMonitorExit();
                    }
                }

                // Runs in the same iteration as the poll, so a failure set above is handled right
                // away; IsBloadCast blocks re-entry while the handling runs.
                if (rcv.IsComFail && !rcv.IsBloadCast)
                {
                    rcv.IsBloadCast = true;
                    if (m_data.PC.IsBloadCast)
                    {
                        m_debug.LogWrite("ポーリング", "ブロードキャスト再接続");

                        //ブロードキャスト再接続
                        ExTreeNode errnod = ReceiverNodeSearch(rcv);
                        // When broadcast reconnection is enabled the receiver's node is looked up
                        // and reconnection is attempted; each failed attempt counts toward the
                        // limit.
                        bool isconnok = WatchReceiverReconnection(rcv, errnod, rcv.IsConn);
                        if (!isconnok)
                        {
                            rcv.ErrRetryCount++;
                            // On the third consecutive failed attempt the count resets and the
                            // stored error message is reported.
                            if (rcv.ErrRetryCount >= 3)
                            {
                                rcv.ErrRetryCount = 0;
                                WatchComErrorLAN(rcv, rcv.ErrMsg);
                            }
                        }
                    }
                    else
                    {
                        rcv.ErrRetryCount++;
                        if (rcv.ErrRetryCount >= 3)
                        {
                            rcv.ErrRetryCount = 0;
                            WatchComErrorLAN(rcv, rcv.ErrMsg);
                        }
                    }
                    
                    // The failure flag is cleared and the counter restarts, so the receiver is
                    // polled again after a full interval.
                    rcv.IsBloadCast = false;
                    rcv.IsComFail = false;
                    m_counter.Count[i] = 0;
                }
            }
        }
    }
}
