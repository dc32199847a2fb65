/*
 * Code for the network route tree of a main menu form: it builds a tree of LAN-connected receivers
 * and their routed transmitters, keeps a list of spare (unregistered) transmitters, and writes an
 * edited tree back to a receiver. At startup, RootingTreeInitLAN builds the spare list and then,
 * for each registered receiver, CreateTreeNodeLAN opens a TCP session and runs
 * ComReceiverReconnection (route, relay and status reads, then a tree rebuild on the UI thread)
 * and ReceiverParamSetting (clock, event times, status, warnings, current values). SaveTreeLAN
 * writes routes back to one receiver, polls until the save completes, rebuilds its transmitter
 * array and records added and removed transmitters in the operation history. Each device step
 * returns an empty string on success or an error text, and callers stop at the first non-empty
 * result. Sessions opened inside a method are closed in its finally block, and methods with an
 * isConn flag of false reuse a session their caller already opened.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AnalysisMD.ctl;
using System.Collections.Generic;
using AnalysisMD.ds;
using System.Net.NetworkInformation;

namespace AnalysisMD {
    public partial class frmMenu : BaseForm {
        #region 初期表示

        /// <summary>
        /// ツリー追加保存LAN
        /// </summary>
        /// <param name="receiver"></param>
        /// <returns></returns>
        private string SaveTreeLAN(ReceiverData receiver) {
            // Returns an empty string on success or the first error text from the device. Any
            // early error return skips the history logging at the end, though the TCP session is
            // still closed in the finally block.
            var _ret = string.Empty;
            var _nod = ReceiverNodeSearch(receiver);
            var _root = m_data.GetPcRootNode(_nod);
            var _status = _nod.Receiver.p_TotalStatus;
            var _tcnt1 = _status.TerminalCount;
            var _tcnt2 = 0;
            // The count sent with the route write is the larger of the edited route count and the
            // receiver's last known terminal count. For example, 3 routes and a stored count of 5
            // give 5, and 6 routes and a count of 4 give 6.
            if (_root.Count > _tcnt1)
                _tcnt2 = _root.Count;
            else
                _tcnt2 = _tcnt1;
            // Starts empty so that the comparison after the finally block sees no earlier
            // transmitters unless the device steps get far enough to copy the old array.
            TransmitterData[] _cpyrcv = new TransmitterData[0];

            // Retry count, timeout and ID come from the PC settings and the tree node's receiver
            // before any call on the connection is made.
            var comdatalan = receiver.GetTcpIpConnect();
            comdatalan.pRetryCount = m_data.PC.TcpRetry;
            comdatalan.pTimeOut = m_data.PC.TcpTimeOut;
            comdatalan.ID = _nod.Receiver.ID;
            try {
                //接続
                _ret = comdatalan.TcpPortOpen();
                if (_ret != string.Empty)
                    return _ret;
                //ID読み出し
                _ret = comdatalan.ReceiverIDCheck(receiver.ID);
                if (_ret != string.Empty)
                    return _ret;

                // The allotment data is read from the receiver before the routes are written, and
                // it is written back later with ReceiverDataAllomentWrite after the transmitter
                // arrays are rebuilt.
                _ret = comdatalan.ReceiverDataAllotmentRead(receiver);
                if (_ret != string.Empty)
                    return _ret;
                //ツリー書き込み
                _ret = comdatalan.RootingAllWrite(_tcnt2, _root);
                if (_ret != string.Empty)
                    return _ret;

                // Builds one transmitter per route, taken from the first node of each ExTreeNode
                // path, so _tr has exactly _root.Count entries in route order.
                TransmitterData[] _tr = new TransmitterData[_root.Count];

                for (int i = 0; i < _root.Count; i++) {
                    ExTreeNode[] _item = _root[i];
                    _tr[i] = _item[0].Transmitter;
                }
                // Relay data goes out after the routes and before the save command, which is
                // started with SendRouteSaveRun and then polled.
                _ret = comdatalan.SendRelayWrite(_tr);
                if (_ret != string.Empty)
                    return _ret;

                _ret = comdatalan.SendRouteSaveRun();
                if (_ret != string.Empty)
                    return _ret;
                // SendRouteSaveRead clears _brun through its ref argument when the receiver
                // reports the save finished; the 180 second limit stops the polling if that never
                // happens.
                bool _brun = true;
                DateTime ds = DateTime.Now;
                int delayT = 180;//タイムアウト時間
                DateTime de = ds.AddSeconds(delayT);

                // If the limit is reached the loop breaks and the method goes on to the steps
                // below, just as it does when _brun turns false.
                while (_brun) {

                    _ret = comdatalan.SendRouteSaveRead(ref _brun);
                    if (_ret != string.Empty)
                        return _ret;
                    // Works out the seconds elapsed since ds: de is ds plus 180 s, ts is the time
                    // left until de, and 180 minus ts gives the elapsed time. At 181 s, ts is
                    // about -1 s, so iIndTime is 181 and the loop breaks.
                    de = ds.AddSeconds(delayT);
                    var ts = de - DateTime.Now;
                    var iIndTime = Convert.ToInt32((delayT) - ts.TotalSeconds);
                    if (iIndTime > delayT)
                        break;
                    // DoEvents lets the form repaint and handle input during each 500 ms wait,
                    // because the polling runs on the calling thread.
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(500);

                }
                // Copies the point, monitor and mail flags from the receiver's current transmitter
                // with the same ID. A transmitter that was not present before (notFound) gets
                // every one of those flags set to true.
                for (int i = 0; i < _tr.Length; i++) {
                    bool notFound = true;
                    for (int j = 0; j < receiver.Transmitter.Length; j++) {
                        if (_tr[i].ID == receiver.Transmitter[j].ID) {
                            _tr[i].Point1 = receiver.Transmitter[j].Point1;
                            _tr[i].Point2 = receiver.Transmitter[j].Point2;
                            _tr[i].IsMonitor = receiver.Transmitter[j].IsMonitor;
                            _tr[i].IsMail1 = receiver.Transmitter[j].IsMail1;
                            _tr[i].IsMail2 = receiver.Transmitter[j].IsMail2;
                            _tr[i].IsMail3 = receiver.Transmitter[j].IsMail3;
                            _tr[i].IsMail4 = receiver.Transmitter[j].IsMail4;
                            _tr[i].IsMail5 = receiver.Transmitter[j].IsMail5;
                            notFound = false;
                            break;
                        }
                    }
                    if (notFound) {
                        _tr[i].Point1 = true;
                        _tr[i].Point2 = true;
                        _tr[i].IsMail1 = true;
                        _tr[i].IsMail2 = true;
                        _tr[i].IsMail3 = true;
                        _tr[i].IsMail4 = true;
                        _tr[i].IsMail5 = true;
                        _tr[i].IsMonitor = true;

                    }
                    // Info, monitor, warning and status data are replaced with fresh objects for
                    // every transmitter, so values read before the tree change do not carry over.
                    _tr[i].Info = new TransmitterInfo();
                    _tr[i].Monitor = new BufferData.MonitorData();
                    _tr[i].Warning = new BufferData.WarningData();
                    _tr[i].Status = new Status();
                }
                // Keeps the transmitter array as it was before the change, for the added and
                // removed comparison after the session closes.
                _cpyrcv = (TransmitterData[])receiver.Transmitter.Clone();
                receiver.Transmitter = _tr;

                //ツリー作成
                m_tree.CompleteSetting();

                // Runs after the new transmitter array is in place and the tree is completed, so
                // the global terminal data is refreshed from the new set.
                GlobalTerminalsDataUpdate(receiver);


                // TransmitterName and GroupNo are rebuilt as arrays parallel to Transmitter, index
                // for index, before the allotment data is written back.
                receiver.TransmitterName =
                new string[receiver.Transmitter.Length];
                receiver.GroupNo =
                new int[receiver.Transmitter.Length];
                for (int i = 0; i < receiver.Transmitter.Length; i++) {
                    receiver.TransmitterName[i] =
                    receiver.Transmitter[i].Name;
                    receiver.GroupNo[i] =
                    receiver.Transmitter[i].GroupNo;
                }
                // A new Status is created before EventDateRead fills it and before the start flags
                // below are set on it.
                receiver.p_TotalStatus = new Status();
                _ret = comdatalan.ReceiverDataAllomentWrite(receiver);
                if (_ret != string.Empty)
                    return _ret;
                _ret = comdatalan.EventDateRead(
                    receiver.p_TotalStatus);
                if (_ret != string.Empty)
                    return _ret;
                //受信器情報更新
                receiver.p_TotalStatus.IsLogCollectStart = true;
                // Setting these flags, with IsWarningUpdate, on the new total status marks each
                // kind of receiver data to be fetched again.
                receiver.p_TotalStatus.IsSettingReadStart = true;
                receiver.p_TotalStatus.IsSettingWriteStart = true;
                receiver.p_TotalStatus.IsMonitorStart = true;
                receiver.p_TotalStatus.IsWarningUpdate = true;
                //送信期ステータス読み出し
                _ret = comdatalan.TerminalAllStatus(receiver);
                if (_ret != string.Empty)
                    return _ret;
                _ret = comdatalan.ReceiverErrorRead(receiver);
                if (_ret != string.Empty) {
                    return _ret;
                }
                // The node is expanded and the tree control focused only after every device step
                // has succeeded.
                _nod.ExpandAll();
                treeNetwork.Select();
            } finally {
                // Closes the session on success and on every early return.
                comdatalan.TcpPortClose();
            }
            // entCpyrcv is the array after the change; bFlag[j] becomes true when entry j also
            // appeared in the old array, so every entry still false at the end counts as added.
            var entCpyrcv = (TransmitterData[])receiver.Transmitter.Clone();
            var strDel = String.Empty;
            bool[] bFlag = new bool[entCpyrcv.Length];
            for (int i = 0; i < bFlag.Length; i++) {
                bFlag[i] = false;
            }
            // Old IDs missing from the new array are listed as removed. For example, old IDs {1,2}
            // and new IDs {2,3} list 1 as removed here and 3 as added below.
            for (int i = 0; i < _cpyrcv.Length; i++) {
                bool bDel = false;
                for (int j = 0; j < entCpyrcv.Length; j++) {
                    if (_cpyrcv[i].ID == entCpyrcv[j].ID) {
                        bDel = true;
                        bFlag[j] = true;
                        break;

                    }
                }
                // Each line holds the ID in upper-case hexadecimal padded to 8 characters,
                // followed by the transmitter name.
                if (bDel == false) {
                    strDel += "送信器ID：" + _cpyrcv[i].ID.ToString("X").PadRight(8) + "　送信器名称：" + _cpyrcv[i].Name + "\r\n";
                }
            }
            // The event time update and the completion entry are written on every path that
            // reaches this point; the removed and added entries are written only when their lists
            // are not empty.
            using (LogDataDb logdb = new LogDataDb()) {
                logdb.UpdateEventTime(receiver);
                if (strDel != string.Empty) {
                    logdb.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "無線経路ツリーの変更", receiver.ID, receiver.Name, "無線経路ツリーから送信器を削除", string.Empty, "[削除した送信器]\r\n" + strDel);
                }
                // strDel is cleared so the same buffer can collect the added transmitters from
                // bFlag.
                strDel = string.Empty;
                for (int i = 0; i < bFlag.Length; i++) {
                    if (bFlag[i] == false) {
                        strDel += "送信器ID：" + entCpyrcv[i].ID.ToString("X").PadRight(8) + "　送信器名称：" + entCpyrcv[i].Name + "\r\n";
                    }
                }
                if (strDel != string.Empty) {
                    logdb.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "無線経路ツリーの変更", receiver.ID, receiver.Name, "無線経路ツリーに送信器を追加", string.Empty, "[追加した送信器]\r\n" + strDel);
                }
                logdb.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "無線経路ツリーの変更", receiver.ID, receiver.Name, "無線経路の保存完了", string.Empty, string.Empty);
            }
            // Empty means the save, the reload of receiver state and the logging all ran.
            return string.Empty;
        }
        /// <summary>
        /// Rewrites the spare transmitter table from the current spare list: rows are numbered from
        /// 1 in list order, the old rows are deleted and the new table is stored. Any exception is
        /// written to the debug log and not rethrown.
        /// </summary>
        private void SaveUnRegTransmitterLAN() {
            AnalysisMD.ds.dsLogData.予備送信器DataTable _unregtr = new dsLogData.予備送信器DataTable();
            TransmitterData[] _unreceiver = new TransmitterData[lstRooting.Items.Count];
            // The spare node array is replaced by the list items' own terminal nodes, so it
            // mirrors the list from this call on.
            m_nodNoneTransmitter = new ExTreeNode[lstRooting.Items.Count];
            try {
                //ツリーへ追加されたものを消去
                for (short i = 0; i < lstRooting.Items.Count; i++) {
                    var item = (ExListViewItem)lstRooting.Items[i];
                    TransmitterData tr = item.Terminal.Transmitter;
                    item.ImageIndex = 2;
                    item.StateImageIndex = 2;
                    _unreceiver[i] = item.Terminal.Transmitter;
                    m_nodNoneTransmitter[i] = item.Terminal;
                    // Transmitter info is reset on each spare node while the table row holding
                    // only its number and ID is built.
                    m_nodNoneTransmitter[i].Transmitter.Info = new TransmitterInfo();
                    dsLogData.予備送信器Row row = null;
                    row = _unregtr.New予備送信器Row();
                    row.No = (i + 1);
                    row.送信器ID = tr.ID;
                    _unregtr.Add予備送信器Row(row);
                }
                using (LogDataDb logdb = new LogDataDb()) {
                    logdb.DeleteUnRegTransmitter();
                    logdb.UpdateUnRegTransmitterData(_unregtr);
                }
            } catch (Exception ex) {
                m_debug.DebugLog("予備送信器追加", ex);
            }
        }
        /// <summary>
        /// Undoes the pending tree edits of every receiver, then refreshes the list and data read
        /// views. The form stays disabled and m_isListEnable stays false until everything has run.
        /// </summary>
        private void ReturnTree() {
            this.Enabled = false;
            m_isListEnable = false;
            var recs = m_data.Receiver;
            for (int i = 0; i < recs.Length; i++) {
                ExTreeNode nodRoot = ReceiverNodeSearch(recs[i]);
                UndoReceiverTree(nodRoot);
            }
            UpdateItiran(false);
            UpdateDataRead(false);
            Status2Clear();
            m_isListEnable = true;
            this.Enabled = true;
        }
        /// <summary>
        /// Same as ReturnTree for a single receiver node, without the list and data read refresh.
        /// </summary>
        private void ReturnTreeLAN(ExTreeNode nodreceiver) {
            this.Enabled = false;
            m_isListEnable = false;
            UndoReceiverTree(nodreceiver);
            Status2Clear();
            m_isListEnable = true;
            this.Enabled = true;
        }
        /// <summary>
        /// ExpandAll is posted with BeginInvoke, so it runs after the current message finishes.
        /// m_nodPC is then taken from m_tree, because undoing the setting may have given the tree a
        /// different PC node.
        /// </summary>
        private void UndoReceiverTree(ExTreeNode nodreceiver) {
            m_tree.UndoReceiverSetting(nodreceiver);
            m_tree.CompleteSetting();
            treeNetwork.BeginInvoke((MethodInvoker)(() => {
                nodreceiver.ExpandAll();
            }));
            m_nodPC = m_tree.p_PCNode;
            nodreceiver.Receiver.IsRootChange = false;
        }
        /// <summary>
        /// Only updates the status bar text while a route change is in progress.
        /// </summary>
        void tree_ChangeRooting(object sender, ReceiverEventArgs e) {
            statuslabel2.Text = "無線経路変更中";
        }
        /// <summary>
        /// The spare list and the tree are built while the monitor taken by ThreadingMonitorEnter
        /// is held, and the finally block releases it even on an early return. If either step
        /// returns false, the database checks, view updates and log collection restart below are
        /// skipped.
        /// </summary>
        private void RootingTreeInitLAN(frmStartWait _frmStartWait) {
            MenuListAdd();
            CreatePCNode();

            ThreadingMonitorEnter();
            try {
                bool bRet = CreateNoneTransmitterListLAN();
                if (!bRet)
                    return;
                bRet = CreateTreeNodeLAN(_frmStartWait);
                if (!bRet)
                    return;
            } finally {
                ThreadingMonitorExit();
            }
            //消失受信器の更新
            TransmitterData[] _tr = m_data.Transmitter;
            using (LogDataDb _logdb = new LogDataDb()) {
                _logdb.Data = m_data;
                _logdb.CheckTransmitterData(_tr);
                //異常履歴の更新
                LogDataLossWarningAll(_tr, m_data.PC);
                //保存データの表示
                _logdb.DeleteItiranData();
            }
            //一覧 表示更新
            UpdateItiran(false);
            //データ読み出し 表示更新
            UpdateDataRead(false);
            //ロス自動解除
            LogDataLossRelease(m_data.Receiver);

            // Restarts automatic log collection with the PC settings; the two flags are passed by
            // ref, so the call may change them.
            m_logdatacollection.LogAutoCollectionRestart(
                   m_data.PC,
                   ref m_islogDataAuto,
                   ref m_islogOneCollect);
            FlushWarning(true);
        }
        /// <summary>
        /// Rebuilds both Add menus so each holds one item per spare list entry, carrying the
        /// entry's Text and Name. The Name is what AddListMenu_Click later uses to find the entry
        /// again.
        /// </summary>
        private void MenuListAdd() {
            追加ToolStripMenuItem.DropDownItems.Clear();
            追加toolStripMenuItem1.DropDownItems.Clear();
            for (int i = 0; i < lstRooting.Items.Count; i++) {
                System.Windows.Forms.ToolStripMenuItem tmpMenu = new System.
                    Windows.Forms.ToolStripMenuItem();
                tmpMenu.Text = lstRooting.Items[i].Text;
                tmpMenu.Name = lstRooting.Items[i].Name;
                tmpMenu.Click += new System.EventHandler(
                    this.AddListMenu_Click);
                追加ToolStripMenuItem.DropDownItems.Add(tmpMenu);
                System.Windows.Forms.ToolStripMenuItem _tmpMenu = new System.
                    Windows.Forms.ToolStripMenuItem();
                _tmpMenu.Text = lstRooting.Items[i].Text;
                _tmpMenu.Name = lstRooting.Items[i].Name;
                _tmpMenu.Click += new System.EventHandler(
                    this.AddListMenu_Click);
                追加toolStripMenuItem1.DropDownItems.Add(_tmpMenu);
            }
        }
        /// <summary>
        /// Moves the first list entry whose Name matches the clicked menu item into the tree under
        /// the selected node, removes it from the list and rebuilds the menus. Only the first match
        /// is moved.
        /// </summary>
        private void AddListMenu_Click(object sender, EventArgs e) {
            System.Windows.Forms.ToolStripMenuItem _menu =
                (System.Windows.Forms.ToolStripMenuItem)sender;
            for (int i = 0; i < lstRooting.Items.Count; i++) {
                if (lstRooting.Items[i].Name == _menu.Name) {
                    m_tree.ListToNodeAdd(
                        treeNetwork,
                        (ExListViewItem)lstRooting.Items[i],
                        (ExTreeNode)treeNetwork.SelectedNode);
                    lstRooting.Items[i].Remove();
                    MenuListAdd();
                    return;
                }
            }
        }
        /// <summary>
        /// Replaces m_nodPC with a new node whose Name and Tag are both "PC" and which holds the PC
        /// settings. Text is set to a fixed 28-character string, and image index 0 is the PC icon.
        /// </summary>
        private void CreatePCNode() {
            m_nodPC = new ExTreeNode();
            m_nodPC.Name = "PC";
            m_nodPC.Tag = "PC";
            m_nodPC.Text = "0123456789012345678901234567";
            m_nodPC.ImageIndex = 0;
            m_nodPC.SelectedImageIndex = 0;
            m_nodPC.PC = m_data.PC;
        }
        /// <summary>
        /// Creates one spare node per row of the spare transmitter table, sorted by No. A
        /// transmitter with no row in the transmitter table keeps an empty name and group 1. Always
        /// returns true.
        /// </summary>
        private bool CreateNoneTransmitterListLAN() {

            AnalysisMD.ds.dsLogData.予備送信器Row[] _drsUnTr = 
                (AnalysisMD.ds.dsLogData.予備送信器Row[])m_data.PC.TbUnRegtrn.Select("", "No");
            m_nodNoneTransmitter = new ExTreeNode[_drsUnTr.Length];
            for (int i = 0; i < _drsUnTr.Length; i++) {
                int _id = _drsUnTr[i].送信器ID;
                m_nodNoneTransmitter[i] = new ExTreeNode();
                m_nodNoneTransmitter[i].Transmitter.Terminal = true;
                m_nodNoneTransmitter[i].Text = "0123456789012345678901234567";
                string _name = string.Empty;
                int _group = 1;
                // The ID is compared as a quoted string here, while TreeAddReceiver compares the
                // receiver ID as a number.
                DataRow[] drsTr = m_data.PC.TbTrn.Select(
                    "送信器ID = '" + _id.ToString() + "'");
                if (drsTr.Length > 0) {
                    _name = drsTr[0]["送信器名称"].ToString();
                    _group = Convert.ToInt32(drsTr[0]["グループ番号"].ToString());
                }
                m_nodNoneTransmitter[i].Transmitter.GroupNo = _group;
                m_nodNoneTransmitter[i].Transmitter.Name = _name.ToString();
                // Tag holds the ID in upper-case hexadecimal, a newline and the name. For example,
                // ID 0x1A2B and name "A" give "1A2B\nA".
                m_nodNoneTransmitter[i].Tag = _id.ToString("X") + "\n" + _name.ToString();
                // Type is bits 16 to 23 of the ID. For example, ID 0x00A31234 shifted right 16
                // bits is 0xA3, and masking with 0xff keeps 0xA3.
                m_nodNoneTransmitter[i].Transmitter.Type =
                    Convert.ToByte((_id >> 16) & 0xff);
                m_nodNoneTransmitter[i].Transmitter.ID = _id;
                m_nodNoneTransmitter[i].SelectedImageIndex = 2;
                m_nodNoneTransmitter[i].ImageIndex = 2;
            }
            return true;
        }
        /// <summary>
        /// ツリーを更新
        /// </summary>
        /// <returns></returns>
        private bool CreateTreeNodeLAN(frmStartWait _frmStartWait) {
            // Builds a fresh PC node even though RootingTreeInitLAN has already built one, so the
            // node created here is the one handed to m_tree below.
            CreatePCNode();
            ComMDTCPIP comdatalan;
            var strErr = string.Empty;
            AnalysisMD.ds.dsLogData.受信器登録情報Row[] _rows = (AnalysisMD.ds.dsLogData.受信器登録情報Row[])m_data.PC.TbRcvReg.Select();
            try {
                for (int i = 0; i < _rows.Length; i++) {
                    ExTreeNode _nod = new ExTreeNode();
                    ReceiverData receiver = new ReceiverData();
                    //テーブルからＩＤ、ＩＰアドレス、ＭＡＣアドレス、シリアル番
                    //ポートを取得しstructを作成
                    string _ip = string.Empty;
                    string _mac = string.Empty;
                    int _port = _rows[i].ポート;
                    // A DBNull IP or MAC column becomes an empty string. A receiver with both
                    // empty is only added as an unconnected node, without any TCP attempt.
                    if (_rows[i]["IPアドレス"] != System.DBNull.Value)
                        _ip = _rows[i].IPアドレス;
                    if (_rows[i]["MACアドレス"] != System.DBNull.Value)
                        _mac = _rows[i].MACアドレス;
                    receiver.IP = _ip;
                    receiver.MAC = _mac;
                    receiver.TCPPort = _port;
                    receiver.ReceiverNo = _rows[i].No;
                    _nod.Receiver = receiver;
                    if (_ip != string.Empty || _mac != string.Empty) {
                        comdatalan = new ComMDTCPIP(_ip, _port);
                        comdatalan.pRetryCount = m_data.PC.TcpRetry;
                        comdatalan.pTimeOut = m_data.PC.TcpTimeOut;
                        comdatalan.ID = _rows[i].受信器ID;
                        _frmStartWait.p_Message = "受信器：" + _rows[i].受信器ID.ToString("X") + " 接続中";

                        //ＴＣＰ接続
                        strErr = TreeAddReceiver(comdatalan, _nod, receiver, _rows[i].受信器ID);
                        if (strErr != string.Empty) {
                            //エラーコードが入っているタイトルをチェック
                            //接続しないというユーザーの選択ならエラー処理しない。
                            if (strErr.IndexOf("エラーコード") >= 0 || strErr.IndexOf("受信器IDが") >= 0) {
                                WatchComErrorLAN(receiver, strErr);
                                //データ未接続
                            }
                            else {
                                receiver.IsComFail = true;
                                if (m_data.PC.IsBloadCast) {
                                    //ブロードキャストして未接続のもの取り出して再に接続
                                    m_data.Receiver = new ReceiverData[1];
                                    m_data.Receiver[0] = receiver;
                                    bool bret = WatchReceiverReconnection(receiver, _nod, false);
                                    if (!bret) {
                                        WatchComErrorLAN(receiver, strErr);

                                    }
                                }
                                else {
                                    WatchComErrorLAN(receiver, strErr);

                                }
                            }
                        }
                        else {
                            //受信器時計の調整等
                            strErr = ReceiverParamSetting(comdatalan, receiver);
                            if (strErr != string.Empty) {
                                WatchComErrorLAN(receiver, strErr);
                            }
                        }
                    }
                    else {
                        //未接続として表示
                        AddReceiverNode(_nod, _rows[i].受信器ID);
                    }
                }
                // After every row is handled, m_tree gets the PC node, the spare nodes and a clone
                // of m_data before it draws the tree. Any exception in the loop returns false and
                // skips this step.
                GlobalDataUpdate();
                m_tree.p_PCNode = m_nodPC;
                m_tree.p_nodNoneTransmitter = m_nodNoneTransmitter;
                m_tree.p_data = m_data.Clone();
                m_tree.RootingTreeView();
            } catch (Exception) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Calls the main overload with isConn true, so the reconnection opens and closes its own
        /// TCP session.
        /// </summary>
        public string TreeAddReceiver(
            ComMDTCPIP commdtcp,
            ExTreeNode nodReceiver,
            ReceiverData receiver,
            int id) {
            return TreeAddReceiver(
                commdtcp,
                nodReceiver,
                receiver,
                id,
                true);
        }
        /// <summary>
        /// Looks up the receiver name by numeric ID, adds the node to the tree and runs the full
        /// reconnection. Whatever the result, the receiver is then inserted into the database,
        /// TbRcv is reloaded and InsertData runs. The returned text is empty on success.
        /// </summary>
        public string TreeAddReceiver(
            ComMDTCPIP commdtcp,
            ExTreeNode nodReceiver,
            ReceiverData receiver,
            int id,
            bool isConn) {
            System.Data.DataRow[] _drs =
                m_data.PC.TbRcv.Select("受信器ID = " + id.ToString());
            if (_drs.Length > 0) {
                nodReceiver.Receiver.Name = _drs[0]["受信器名称"].ToString();
                receiver.Name = _drs[0]["受信器名称"].ToString();
            }
            nodReceiver.Receiver = receiver;
            AddReceiverNode(nodReceiver, id);
            // isReturn is false here, so the reconnection also refreshes the list and data read
            // views.
            string diagstr = ComReceiverReconnection(commdtcp, receiver, nodReceiver, false, isConn);
            //エラーが発生していても一度端末状態を把握しているので、その状態で更新をかける
            if(diagstr != string.Empty)
                GlobalTerminalsDataUpdate(receiver);
            using (LogDataDb db = new LogDataDb()) {
                db.InsertReceiverData(id);
                m_data.PC.TbRcv = db.ReadReciverData();
            }
            InsertData();
            return diagstr;
        }
        /// <summary>
        /// Sets the receiver node's ID, Tag (hexadecimal ID, newline, name) and image index 1. It
        /// then adds the node under the PC node through Invoke, which waits for the UI thread, so
        /// the node is in the tree before the reconnection fills its children.
        /// </summary>
        private void AddReceiverNode(ExTreeNode nodReceiver, int id) {
            #region
            ReceiverData receiver = nodReceiver.Receiver;
            nodReceiver.Name = "Receiver";
            nodReceiver.Receiver.ID = id;
            string _name = receiver.Name;
            nodReceiver.Tag = id.ToString("X") + "\n" + _name;
            nodReceiver.Text = "0123456789012345678901234567";
            nodReceiver.SelectedImageIndex = 1;
            nodReceiver.ImageIndex = 1;
            nodReceiver.Receiver.Name = _name;

            treeNetwork.Invoke((MethodInvoker)(() => {
                treeNetwork.SuspendLayout();
                m_nodPC.Nodes.Add(nodReceiver);
                nodReceiver.EnsureVisible();
                treeNetwork.ResumeLayout(false);
            }));
            #endregion
        }
        /// <summary>
        ///  接続状態確認
        /// </summary>
        /// <param name="commdtcp"></param>
        /// <param name="receiver"></param>
        /// <returns></returns>
        public string ComReceiverConnCheck(ComMDTCPIP commdtcp, ReceiverData receiver) {
            // Forces a single retry for the open and ID check. If both pass, the reconnection and
            // parameter steps run over the same session with isConn false and the session is
            // closed once in the outer finally block.
            string _ret = string.Empty;
            commdtcp.pRetryCount = 1;
            commdtcp.pTimeOut = m_data.PC.TcpTimeOut;
            try {
                //接続
                _ret = commdtcp.TcpPortOpen();
                if (_ret != string.Empty) {
                    return _ret;
                }
                //ID読み出し
                _ret = commdtcp.ReceiverIDCheck(receiver.ID);
                if (_ret != string.Empty) {
                    return _ret;
                }

                //接続出来ていれば状態を取り続ける
                if (_ret == string.Empty) {
                    //系統の再接続
                    MethodInvoker del = null;
                    {
                        frmWaitForm _frm = new frmWaitForm();
                        // The wait form is shown and the tree and help menu are disabled through
                        // BeginInvoke, so this runs on the UI thread without blocking the device
                        // reads that follow.
                        this.BeginInvoke(
                            (MethodInvoker)(() => {                                    
                                treeNetwork.Enabled = false;
                                ヘルプToolStripMenuItem.Enabled = false;
                                _frm.Show();
                                _frm.TopMost = true;
                                _frm.Message = "受信器接続中";
                            }));
                        try {
                            var nod = ReceiverNodeSearch(receiver);
                            nod.Receiver = receiver;
                            _ret = ComReceiverReconnection(commdtcp, receiver, nod, true,false);
                            // A failure in either step is reported through WatchComErrorLAN and
                            // the method returns an empty string. Because that return happens
                            // inside the try, IsConn is not set and WatchComUsualLAN is not called
                            // below.
                            if (_ret != string.Empty) {
                                WatchComErrorLAN(receiver, _ret);
                                return string.Empty;
                            }
                            _ret = ReceiverParamSetting(commdtcp, receiver, false);
                            if (_ret != string.Empty) {
                                WatchComErrorLAN(receiver, _ret);
                                return string.Empty;
                            }
                        } finally {
                            // The inner finally always posts the close of the wait form and
                            // re-enables the tree and help menu, whether the steps succeeded or
                            // failed.
                            if (del == null) {
                                del = () => {
                                    _frm.Close();
                                    treeNetwork.Enabled = true;
                                    ヘルプToolStripMenuItem.Enabled = true;
                                };
                            }
                            this.BeginInvoke(del);
                        }
                    }
                }
            } finally {
                commdtcp.TcpPortClose();
            }
            // Reached only when no return happened inside the try, so the receiver is marked
            // connected and its normal state is reported.
            if (_ret == string.Empty) {
                receiver.IsConn = true;
                WatchComUsualLAN(receiver);
            }
            return _ret;
        }
        /// <summary>
        /// 4G対応変更
        /// </summary>
        /// <param name="commdtcp"></param>
        /// <param name="receiver"></param>
        /// <param name="nodReceiver"></param>
        /// <returns></returns>
        public string ComReceiverReconnection(
            ComMDTCPIP commdtcp,
            ReceiverData receiver,
            ExTreeNode nodReceiver,
            bool isReturn) {
            // Calls the main overload with isConn true, so the TCP session is opened and closed
            // inside it.
            return ComReceiverReconnection(commdtcp, receiver, nodReceiver, isReturn, true);
        }
        public string ComReceiverReconnection(
            ComMDTCPIP commdtcp,
            ReceiverData receiver,
            ExTreeNode nodReceiver,
            bool isReturn,bool isConn) {
            // Runs the ID check, version read, terminal count, route and relay reads, and terminal
            // status reads in that order, stopping at the first error text. The open and ID check
            // use one retry, and the later reads use the PC retry setting. The tree nodes change
            // only at the end, on the UI thread.
            string _ret;
            ComData comdata = null;
            try {
                _ret = string.Empty;
                commdtcp.pRetryCount = 1;
                if (isConn) {
                    //接続
                    _ret = commdtcp.TcpPortOpen();
                    if (_ret != string.Empty) {
                        return _ret;
                    }
                }
                //ID読み出し
                _ret = commdtcp.ReceiverIDCheck(receiver.ID);
                if (_ret != string.Empty) {
                    return _ret;
                }

                //受信器の型番を取得する
                receiver.Transmitter = new TransmitterData[0];
                commdtcp.pRetryCount = m_data.PC.TcpRetry;
                _ret = commdtcp.ReceiverVersion(receiver);
                if (_ret != string.Empty) {
                    return _ret;
                }

                //送信器数読み出し
                _ret = commdtcp.TerminalCountRead(receiver.p_TotalStatus);
                if (_ret != string.Empty) {
                    return _ret;
                }
                //経路
                List<TransmitterData[]> _lstroot = new List<TransmitterData[]>();
                _ret = CreateRootingNode(commdtcp, receiver, _lstroot);
                if (_ret != string.Empty) {
                    return _ret;
                }
                //送信器状態等
                comdata = new ComData();
                // The status reads use the terminal count just read, and _infos is later applied
                // to the rebuilt nodes in the same order.
                int _terminalcount = receiver.p_TotalStatus.TerminalCount;
                List<TransmitterInfo[]> _infos = new List<TransmitterInfo[]>();
                _ret = comdata.ComStatusLANAll(commdtcp, _terminalcount, _infos);
                if (_ret != string.Empty) {
                    return _ret;
                }

                //消失受信器の更新
                m_dbthread.LogDataDataLossAllExtractThread(receiver.Transmitter, m_data.PC);

                //異常履歴の更新
                LogDataLossWarningAlarm();

                // When isReturn is true, as in ComReceiverConnCheck, the list and data read views
                // are not refreshed here.
                if (!isReturn) {
                    //一覧 表示更新
                    UpdateItiran(true);
                    //データ読み出し 表示更新
                    UpdateDataRead(true);
                }
                //消失データの更新
                _ret = DataLossComLAN(commdtcp, receiver);
                if (_ret != string.Empty) {
                    return _ret;
                }

                //接続している送信器のツリー作成
                bool _ret2 = false;
                // Invoke waits for the UI thread: the receiver's child nodes are cleared and
                // rebuilt from the route list and transmitters, terminal info is applied, and both
                // receiver references are marked connected.
                treeNetwork.Invoke(
                    (MethodInvoker)(() => {
                        nodReceiver.Nodes.Clear();
                        treeNetwork.SuspendLayout();
                        _ret2 = AllRootingTreeCreate(nodReceiver, _lstroot, receiver.Transmitter);
                        UpdateTransmitterInfoAll(
                            nodReceiver,
                            _terminalcount,
                            _infos);
                        nodReceiver.ExpandAll();
                        receiver.IsConn = true;
                        nodReceiver.Receiver.IsConn = true;
                        treeNetwork.Refresh();
                        treeNetwork.ResumeLayout(false);
                    }));
            } finally {
                // The session is closed here only if this call opened it.
                if (isConn) {
                    commdtcp.TcpPortClose();
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// 監視対象が何もしない更新
        /// </summary>
        /// <param name="commdtcp"></param>
        /// <param name="receiver"></param>
        /// <returns></returns>
        public string ReceiverParamSetting(
            ComMDTCPIP commdtcp,
            ReceiverData receiver) {
            // Calls the main overload with isConn true, so this call opens and closes its own
            // session.
            return ReceiverParamSetting(
                commdtcp,
                receiver,
                true);
        }
        /// <summary>
        /// 監視対処リスナーの更新
        /// </summary>
        /// <param name="commdtcp"></param>
        /// <param name="receiver"></param>
        /// <param name="isConn"></param>
        /// <returns></returns>
        public string ReceiverParamSetting(
            ComMDTCPIP commdtcp,
            ReceiverData receiver,
            bool isConn) {
            // Clock adjustment, event times, status reads, change checks, warnings and current
            // values run in that order, and each device step stops at the first error text.
            string _ret = string.Empty;
            ComData comdata = new ComData();
            try {
                if (isConn) {
                    //接続
                    _ret = commdtcp.TcpPortOpen();
                    if (_ret != string.Empty) {
                        return _ret;
                    }
                }
                //受信器を時計合わせと交換時刻調整
                _ret = ClockAdjustLAN(commdtcp, m_data.PC, receiver);
                if (_ret != string.Empty) {
                    return _ret;
                }
                using (LogDataDb _logdb = new LogDataDb()) {
                    _logdb.ReadEventTime(receiver);
                }
                // m_copyrecevier is a clone of the receiver taken before the new device reads, for
                // UpdateDateCheckReceiver. m_copytrn is the same array object as
                // receiver.Transmitter, and _newtr holds clones of its elements.
                ReceiverData m_copyrecevier = receiver.Clone();
                TransmitterData[] m_copytrn = receiver.Transmitter;
                TransmitterData[] _newtr = new TransmitterData[m_copytrn.Length];
                // The total status is replaced with a deep copy, so EventDateRead writes into a
                // new Status object rather than the one the receiver held before.
                receiver.p_TotalStatus = clsClone.CloneDeep<Status>(receiver.p_TotalStatus);
                for (int i = 0; i < m_copytrn.Length; i++) {
                    _newtr[i] = m_copytrn[i].Clone();
                }

                //ログ時刻 交換時刻取得
                _ret = commdtcp.EventDateRead(receiver.p_TotalStatus);
                if (_ret != string.Empty) {
                    return _ret;
                }
                //受信器更新確認
                UpdateDateCheckReceiver(commdtcp, receiver, m_copyrecevier);
                //受信器各状態取得必要確認
                receiver.p_TotalStatus.IsLogCollectStart = true;
                receiver.p_TotalStatus.IsSettingReadStart = true;
                receiver.p_TotalStatus.IsSettingWriteStart = true;
                receiver.p_TotalStatus.IsMonitorStart = true;
                //送信期ステータス読み出し
                _ret = commdtcp.TerminalAllStatus(receiver);
                if (_ret != string.Empty) {
                    return _ret;
                }
                //送信器更新確認
                UpdateDateCheckTransmitter(commdtcp, receiver, m_copyrecevier, m_copytrn, _newtr);
                // Clears the per-transmitter start flags on the array captured before the status
                // read, before warnings and current values are fetched.
                for (int i = 0; i < m_copytrn.Length; i++) {
                    m_copytrn[i].Status.IsLogCollectStart = false;
                    m_copytrn[i].Status.IsSettingReadStart = false;
                    m_copytrn[i].Status.IsSettingWriteStart = false;
                    m_copytrn[i].Status.IsMonitorStart = false;
                }
                //警報状態取得
                _ret = WarningWatchLAN(commdtcp, receiver);
                if (_ret != string.Empty) {
                    return _ret;
                }
                //現在値の取得
                _ret = comdata.ComLANAllMonitorData(
                    commdtcp,
                    m_data.PC, m_data.Group,
                    receiver,
                    m_copytrn);
                if (_ret != string.Empty) {
                    return _ret;
                }
            } finally {
                // The session is closed only if this call opened it.
                if (isConn) {
                    commdtcp.TcpPortClose();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Fills _lstroot with one transmitter path per route and sets receiver.Transmitter to the
        /// last element of each path, in route order. With a terminal count of zero or less it
        /// returns at once and reads nothing.
        /// </summary>
        private string CreateRootingNode(
            ComMDTCPIP commdtcp,
            ReceiverData receiver,
            List<TransmitterData[]> _lstroot) {
            string _ret;
            int _terminalcount;
            _ret = string.Empty;
            _terminalcount = receiver.p_TotalStatus.TerminalCount;
            if (_terminalcount <= 0) {
                return _ret;
            }
            //経路取得
            MethodInvoker del = null;          
            try {
                _ret = commdtcp.RootingAllRead(_terminalcount, _lstroot);
                if (_ret != string.Empty) {
                    return _ret;
                }
                TransmitterData[] _tr = new TransmitterData[_lstroot.Count];
                for (int i = 0; i < _lstroot.Count; i++) {
                    TransmitterData[] _part;
                    _part = _lstroot[i];
                    // Here each route's transmitter is taken from the end of its path, while
                    // SaveTreeLAN takes the first node of each path.
                    _tr[i] = _part[_part.Length-1];
                }
                //中継器を取得
                _ret = commdtcp.SendRelayRead(1,_tr);
                if (_ret != string.Empty) {
                    return _ret;
                }
                receiver.Transmitter = _tr;
            } catch (Exception) {
                // An exception in the reads shows a warning on the UI thread through Invoke, which
                // waits until the box is closed, and then returns a fixed error text.
                // receiver.Transmitter keeps its previous value.
                if (del == null) {
                    del = () => {
                        m_msg.MessageShowDefault1(
                        null,
                        "受信器のデータが正しくありません。" + "\n" +
                        "受信器をリセットし、ソフトを再起動して下さい。",
                        "受信器エラー",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    };
                }                    
                this.Invoke(del);
                return "受信器エラー";
            }
            return string.Empty;
        }
        /// <summary>
        /// Closes and disposes each settings form that is currently visible; hidden forms are left
        /// as they are. The transmitter form has p_isTreeupdate cleared before it is closed.
        /// </summary>
        private void CloseSettingForm() {
            //受信器設定フォームを閉じる
            if (m_frmReceiverSetting.Visible) {
                m_frmReceiverSetting.Close();
                m_frmReceiverSetting.Dispose();
            }
            //送信器設定フォームを閉じる
            if (m_frmTransmitter.Visible) {
                m_frmTransmitter.p_isTreeupdate = false;
                m_frmTransmitter.Close();
                m_frmTransmitter.Dispose();
            }
            if (m_frmTransmitterAll.Visible) {
                m_frmTransmitterAll.Close();
                m_frmTransmitterAll.Dispose();
            }
            if (m_frmTransmitterManualReg.Visible) {
                m_frmTransmitterManualReg.Close();
                m_frmTransmitterManualReg.Dispose();
            }
        }
        #endregion
    }
}
