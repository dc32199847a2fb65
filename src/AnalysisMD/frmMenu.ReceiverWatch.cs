/*
 * Runs one monitoring pass over a single receiver on a TCP link and keeps the menu form's wireless
 * route tree in step with what the receiver reports. WatchStatusReceiver first snapshots the
 * receiver and its transmitters. It then opens the port, checks the receiver ID and terminal
 * count, and works through a fixed order: route-length check, clock adjustment, event date reads,
 * change detection against the snapshot, warning and monitoring watches, then log buffer and
 * trigger work. TreeRegProcessLAN grows the terminal array one terminal at a time through
 * AddRootingTreeNodeLAN, or reconnects when terminals drop. UpdateDateCheckReceiver and
 * UpdateDateCheckTransmitter only raise Is...Start and update flags, which later steps such as
 * WatchMonitorDataLAN act on and clear. Most steps return an error string, and the first non-empty
 * one is returned at once; tree changes are marshalled onto the form's thread with Invoke or
 * BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Data;

using AnalysisMD.ds;
using AnalysisMD.ctl;

namespace AnalysisMD
{
    /// <summary>
    /// メニュー画面
    /// </summary>
    public partial class frmMenu : BaseForm
    {
        //------------------------------------------------------------------
        // イベント定義
        //------------------------------------------------------------------
        #region イベント定義

        /// <summary>
        /// 受信器状態監視プロシージャ
        /// </summary>
        /// <param name="comtcpip">送受信器データ迂回メソッド</param>
        /// <param name="receiver">受信器情報</param>
        private string WatchStatusReceiver(ComMDTCPIP comtcpip, ReceiverData receiver)
        {
            // 接続前の情報を保持
            ReceiverData beforeterreceiver = receiver.Clone();
            // This local keeps the array reference held before the pass. AddRootingTreeNodeLAN
            // replaces receiver.Transmitter with a longer array, so UpdateDateCheckTransmitter
            // only covers these entries and not terminals appended during this pass.
            TransmitterData[] transmitter = receiver.Transmitter;
            // The snapshot array has the same length as transmitter, so index term in one always
            // lines up with index term in the other during the date comparisons.
            TransmitterData[] beforetransmitter = new TransmitterData[transmitter.Length];
            // The total status is deep-copied on top of Clone. Later reads that fill
            // receiver.p_TotalStatus therefore leave the snapshot's dates as they were, and
            // UpdateDateCheckReceiver compares against those dates.
            beforeterreceiver.p_TotalStatus = clsClone.CloneDeep<Status>(receiver.p_TotalStatus);

            // Each terminal is cloned before any status read, so its old dates survive
            // TerminalAllStatus and can be compared afterwards.
            for (int term = 0; term < transmitter.Length; term++)
                beforetransmitter[term] = transmitter[term].Clone();

            // 変数定義
            string errmsg = string.Empty;    //エラーメッセージ

            // The port is opened first; every later step in the pass talks through this same
            // comtcpip object.
            errmsg = comtcpip.TcpPortOpen();
            if (errmsg != string.Empty)
                return errmsg;

            // The receiver's identity is checked before any status is read, so a wrong or missing
            // device ends the pass with its message.
            errmsg = comtcpip.ReceiverIDCheck(receiver.ID);
            if (errmsg != string.Empty)
                return errmsg;

            if (receiver.Transmitter.Length < 0)
                return string.Empty;

            // This fills p_TotalStatus.TerminalCount, which TreeRegProcessLAN compares with the
            // current array length to decide whether terminals were added or removed.
            errmsg = comtcpip.TerminalCountRead(receiver.p_TotalStatus);
            if (errmsg != string.Empty)
                return errmsg;

            //=====================================================================
            // ①無線経路長さチェック
            errmsg = TreeRegProcessLAN(comtcpip, receiver);
            // A failed route check stops the pass before clock, status or log work.
            if (errmsg != string.Empty)
                return errmsg;

            //=====================================================================
            // ②時計調整
            // 長さチェック後の端末配列数で処理する
            if (receiver.IsClockWriteStart && receiver.IsClockWriteOne)
            {
                // Both request flags are cleared before the adjustment runs, so a clock write is
                // attempted once per request even if ClockAdjustLAN returns an error.
                receiver.IsClockWriteStart = false;
                receiver.IsClockWriteOne = false;

                errmsg = ClockAdjustLAN(comtcpip, m_data.PC, receiver);
                if (errmsg != string.Empty)
                    return errmsg;
            }

            //=====================================================================
            // ※手動監視取得
            if (receiver.IsManual)
            {
                // The manual read runs only in manual mode; UpdateDateCheckReceiver then compares
                // the dtManual it fills against the snapshot.
                errmsg = comtcpip.ManualStatusRead(receiver);
                if (errmsg != string.Empty)
                    return errmsg;
            }

            //=====================================================================
            // ③イベント日時読み込み

            errmsg = comtcpip.EventDateRead(receiver.p_TotalStatus); //総合読み込み
            // The total event dates must be read before UpdateDateCheckReceiver, which compares
            // them with the snapshot taken at entry.
            if (errmsg != string.Empty)
                return errmsg;

            //=====================================================================
            // 各イベント日時比較
            UpdateDateCheckReceiver(comtcpip, receiver, beforeterreceiver);

            // A pending buffer clear forces the total log-collect flag on, the same result a
            // changed total log date would give.
            if (receiver.IsLogBufferClear)
                receiver.p_TotalStatus.IsLogCollectStart = true;

            // Per-terminal status is refreshed after the total read, so UpdateDateCheckTransmitter
            // sees this pass's terminal dates.
            errmsg = comtcpip.TerminalAllStatus(receiver); //端末読み込み
            if (errmsg != string.Empty)
                return errmsg;

            //=======================================================================
            //ここから各送信器各社グループ
            UpdateDateCheckTransmitter(comtcpip, receiver, beforeterreceiver, transmitter, beforetransmitter);

            UpdateItiranFlag();
            UpdateDataReadFlag();
            // Wireless retry counts are read only while that control is shown on the form, so no
            // extra request is sent otherwise.
            if (m_frm.ElectricWaveRetry.Visible)
            {
                errmsg = comtcpip.ReadWirelessComCount(1, receiver);
                if (errmsg != string.Empty)
                    return errmsg;
                UpdateWirelessComCount();
            }

            // ④警報監視
            errmsg = WarningWatchLAN(comtcpip, receiver);
            if (errmsg != string.Empty)
                return errmsg;

            // ⑤モニタリングデータ監視
            errmsg = WatchMonitorDataLAN(comtcpip, receiver);
            // WatchMonitorDataLAN acts on the IsMonitorStart flags that the date comparisons above
            // set.
            if (errmsg != string.Empty)
                return errmsg;

            // Data-loss handling runs every pass and also after each terminal added in
            // AddRootingTreeNodeLAN.
            errmsg = DataLossComLAN(comtcpip, receiver);
            if (errmsg != string.Empty)
                return errmsg;

            if (receiver.IsLogCancel)
            {
                // The cancel flag is cleared before CancelTrigger, so a failed cancel is not
                // repeated on the next pass unless the flag is set again.
                receiver.IsLogCancel = false;
                errmsg = comtcpip.CancelTrigger(16);
                if (errmsg != string.Empty)
                    return errmsg;
            }

            if (receiver.IsLogBufferClear)
            {
                // The clear request is consumed before the buffer is cleared, so an error from
                // LogBufferAllClear does not cause a second clear on the next pass.
                receiver.IsLogBufferClear = false;

                BufferData.LogData log = new BufferData.LogData();
                errmsg = m_logdatacollection.LogBufferAllClear(comtcpip, log);
                if (errmsg != string.Empty)
                    return errmsg;

                // After the clear, no terminal stays marked for log collection; the total
                // IsLogCollectStart forced on earlier is left as it is.
                for (int term = 0; term < receiver.Transmitter.Length; term++)
                    receiver.Transmitter[term].Status.IsLogCollectStart = false;

            }

            //======================================
            // ⑧ログデータ
            //======================================
            errmsg = m_logdatacollection.LogTriggerProcessLAN(comtcpip, receiver.Transmitter, m_data.PC, this);
            if (errmsg != string.Empty)
                return errmsg;

            errmsg =m_logdatacollection.LogCollectWatchLAN(comtcpip, receiver, m_data.PC, m_islogautocollected, m_islogmanualcollected, this);
            // A "リトライ" result from log collection counts as success; any other non-empty message
            // ends the pass as an error.
            if (errmsg != "リトライ" && errmsg != string.Empty)
                return errmsg;

            // An empty string tells the caller the whole pass finished without error.
            return string.Empty;
        }
        #endregion
        //------------------------------------------------------------------
        // プロシージャ定義
        //------------------------------------------------------------------
        #region プロシージャ定義
        /// <summary>
        /// 無線経路長さチェックプロシージャ処理
        /// </summary>
        /// <param name="commdtcp">送受信器データ迂回メソッド</param>
        /// <param name="receiver">受信器情報</param>
        private string TreeRegProcessLAN(ComMDTCPIP commdtcp, ReceiverData receiver)
        {
            string errmsg = string.Empty;

            //端末が増えた場合
            if (receiver.Transmitter.Length < receiver.p_TotalStatus.TerminalCount)
            {
                // While a registration is running for this receiver, a second pass skips the
                // growth and reports success instead of adding nodes twice.
                if (receiver.IsRegDuring)
                    return string.Empty;

                try
                {
                    // The flag is set inside try so the finally block always clears it, even on an
                    // early return with an error or an exception.
                    receiver.IsRegDuring = true;
                    int startcount = receiver.Transmitter.Length;                                 //現在の端末数
                    // Example: an array of 3 and TerminalCount 5 give startcount 3 and addcount 2,
                    // so AddRootingTreeNodeLAN is called with terminal numbers 4 and 5, which are
                    // 1-based.
                    int addcount = receiver.p_TotalStatus.TerminalCount - startcount;             //追加する端末数
                    ExTreeNode nodereceiver = ReceiverNodeSearch(receiver);

                    // IsRootChange is cleared in finally, so it is true here only if something
                    // else set it. In that case ReturnTreeLAN runs synchronously on the form's
                    // thread before any node is added.
                    if (receiver.IsRootChange)
                    {
                        this.Invoke((MethodInvoker)delegate()
                        {
                            ReturnTreeLAN(nodereceiver);
                        });
                    }

                    receiver.IsRootChange = true;

                    //追加された端末を無線経路ツリーに格納する
                    for (int term = 0; term < addcount; term++)
                    {
                        // Each successful call appends one terminal to receiver.Transmitter. The
                        // first error stops the loop and skips the tree refresh below, but finally
                        // still resets both flags.
                        errmsg = AddRootingTreeNodeLAN(commdtcp, receiver, startcount + term + 1);
                        if (errmsg != string.Empty)
                            return errmsg;
                    }

                    // Status is read again over the now-longer array so the new terminals have
                    // current values before the lists are rebuilt.
                    errmsg = commdtcp.StatusRead(receiver.Transmitter);
                    if (errmsg != string.Empty)
                        return errmsg;

                    LogDataDb db = new LogDataDb();
                    // The stored list data is deleted before UpdateItiran(true) runs, so the list
                    // is built again from the new terminal set.
                    db.DeleteItiranData();
                    UpdateItiran(true);
                    UpdateDataRead(true);
                    UpdateCSV(false);
                    UpdateWirelessComCount();
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and swallowed. Execution then reaches the tree refresh
                    // and the method returns an empty string, unlike an error string returned from
                    // inside the try.
                    m_debug.DebugLog("TreeRegProcessLAN", ex);
                }
                finally
                {
                    receiver.IsRootChange = false;
                    receiver.IsRegDuring = false;
                }

                // BeginInvoke queues the status clear and tree refresh without waiting for them.
                // It is reached only when the try block did not return an error.
                this.BeginInvoke((MethodInvoker)delegate()
                {
                    Status2Clear();
                    treeNetwork.Refresh();
                });
            }
            //端末が減った場合
            else if (receiver.Transmitter.Length > receiver.p_TotalStatus.TerminalCount)
            {
                // The receiver's tree node is given the current receiver object before
                // reconnecting, so the reconnection works against the same data this pass holds.
                ExTreeNode receivernode = ReceiverNodeSearch(receiver);
                receivernode.Receiver = receiver;
                ExTreeNode nodereceiver = ReceiverNodeSearch(receiver);

                if (receiver.IsRootChange)
                {
                    this.Invoke((MethodInvoker)delegate()
                    {
                        ReturnTreeLAN(nodereceiver);
                    });
                }

                //受信器に再接続する
                ComReceiverReconnection(commdtcp, receiver, receivernode, false, false);

                // Parameters are set again after the reconnection; an error here skips the list
                // updates and the tree refresh.
                errmsg = ReceiverParamSetting(commdtcp, receiver, false);
                if (errmsg != string.Empty)
                    return errmsg;

                UpdateItiran(true);
                UpdateDataRead(true);
                UpdateCSV(false);
                UpdateWirelessComCount();

                this.BeginInvoke((MethodInvoker)delegate()
                {
                    Status2Clear();
                    treeNetwork.Refresh();
                });
            }
            return string.Empty;
        }
        /// <summary>
        /// 折返し端末格納プロシージャ処理
        /// </summary>
        /// <param name="commdtcp">送受信器データ迂回メソッド</param>
        /// <param name="receiver">受信器情報</param>
        /// <param name="startterminal">開始端末ID</param>
        private string AddRootingTreeNodeLAN(ComMDTCPIP commdtcp, ReceiverData receiver, int startterminal)
        {
            string errmsg = string.Empty;
            // RootingRead fills this list. Only the first array is used, and only its element 0
            // joins receiver.Transmitter and the tree.
            List<TransmitterData[]> addTransmitter = new List<TransmitterData[]>();

            //=======================================================================
            //折返し端末データを読み出す
            errmsg = commdtcp.RootingRead(startterminal, addTransmitter);
            if (errmsg != string.Empty)
                return errmsg;
            // An empty list means nothing is waiting at this terminal number, which counts as
            // success with nothing added.
            if (addTransmitter.Count == 0)
                return string.Empty;

            //=======================================================================
            //折返し送信器中継出力情報取得
            errmsg = commdtcp.SendRelayRead(startterminal, addTransmitter[0]);
            if (errmsg != string.Empty)
                return errmsg;

            //次の端末あり
            if (addTransmitter.Count > 0)
            {
                try
                {
                    // Existing references are copied and the new terminal appended into a new
                    // array. The old array object is not changed, so holders of it, such as
                    // WatchStatusReceiver's local, keep the old length.
                    ArrayList aryTerminal = new ArrayList();                                //追加するターミナル

                    //元送信器設定
                    for (int i = 0; i < receiver.Transmitter.Length; i++)
                        aryTerminal.Add(receiver.Transmitter[i]);

                    aryTerminal.Add(addTransmitter[0][0]);            //設定する送信器

                    //送受信器コマンド管理クラスに追加する
                    if (aryTerminal.Count > 0)
                        receiver.Transmitter = (TransmitterData[])aryTerminal.ToArray(typeof(TransmitterData));

                    // A node is built for every returned entry, but only roots[0] is named,
                    // recorded and added to the tree below.
                    ExTreeNode[] roots = new ExTreeNode[addTransmitter[0].Length];

                    for (int i = 0; i < addTransmitter[0].Length; i++)
                    {
                        //root[i]を改めて作る
                        roots[i] = new ExTreeNode();
                        roots[i].Transmitter = addTransmitter[0][i];
                        roots[i].Text = "0123456789012345678901234567";
                        roots[i].SelectedImageIndex = 2;
                        roots[i].ImageIndex = 2;
                    }

                    string name = string.Empty;
                    // If the database has no row for this ID, the terminal gets an empty name and
                    // group 1.
                    int group = 1;

                    // DBより送信器名称取得
                    DataRow[] row = m_data.PC.TbTrn.Select("送信器ID = " + "'" + roots[0].Transmitter.ID + "'");

                    // When IDs repeat in the table, only the first matching row supplies the name
                    // and group.
                    if (row.Length > 0)
                    {
                        name = row[0]["送信器名称"].ToString();
                        group = Convert.ToInt32(row[0]["グループ番号"]);
                    }


                    roots[0].Transmitter.ReceiverNo = receiver.ReceiverNo;
                    roots[0].Transmitter.Name = name;                   //送信器名称
                    roots[0].Transmitter.GroupNo = group;               //グループ番号
                    // The tag holds the hexadecimal ID and the name on two lines; for example, ID
                    // 255 with name "A" gives "FF\nA".
                    roots[0].Tag = roots[0].Transmitter.ID.ToString("X") + "\n" + name;

                    // 操作履歴送信器情報
                    string TransmitterHistory = "送信器ID：" + roots[0].Transmitter.ID.ToString("X").PadRight(8)
                                              + "　送信器名称：" + name + "\r\n";

                    // An operation-history entry records the user, the receiver, and the added
                    // transmitter's hex ID padded to 8 characters with its name.
                    m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName,
                                      "無線経路ツリーの変更",
                                       receiver.ID, receiver.Name,              // 登録ユーザ情報
                                      "無線経路ツリーに送信器を追加",            // 作業内容
                                       String.Empty,                            // 受信器情報
                                      "[追加した送信器]\r\n" + TransmitterHistory); // 送信器情報

                    //=======================================================================
                    LogDataDb db = new LogDataDb();
                    // The new ID is inserted as a one-element array, and the table is then re-read
                    // so m_data.PC.TbTrn includes the new row.
                    int[] terID = new int[1];                                       //端末番号
                    terID[0] = roots[0].Transmitter.ID;
                    m_dbthread.InsertTransmitterDataThread(terID);

                    //-----------
                    m_data.PC.TbTrn = m_dbthread.ReadTransmitterDataThread();

                    ComData comdata = new ComData();
                    List<TransmitterInfo[]> infos = new List<TransmitterInfo[]>();
                    //-------------------------------------------------
                    //追加した送信器情報を受信する
                    errmsg = comdata.ComStatusLANOne(commdtcp, startterminal,
                                         roots[0].Transmitter,
                                         this, infos);
                    // Settings, warnings and units for the new terminal are read into infos, which
                    // the queued tree update uses later.
                    if (errmsg != string.Empty)
                        return errmsg;
                    //-------------------------
                    //総合
                    errmsg = commdtcp.EventDateRead(receiver.p_TotalStatus);

                    // Total event dates are read again after the terminal joins.
                    if (errmsg != string.Empty)
                        return errmsg;
                    //モニタリングデータ読み込み
                    errmsg = commdtcp.MonitoringData(startterminal, roots[0].Transmitter.ID, roots[0].Transmitter.Monitor);

                    // Monitoring data for the new terminal is read into its own Monitor object,
                    // addressed by the same 1-based terminal number.
                    if (errmsg != string.Empty)
                        return errmsg;
                    //データロス警報初期化
                    LogDataLossWarning(roots[0].Transmitter, m_data.PC);

                    // Data-loss warnings are set up for the new terminal, and the receiver-wide
                    // data-loss check then runs over the enlarged array.
                    errmsg = DataLossComLAN(commdtcp, receiver);
                    if (errmsg != string.Empty)
                        return errmsg;

                    // The tree change is queued onto the tree's thread. roots[0] and infos are
                    // read when the delegate runs, not at this point.
                    treeNetwork.BeginInvoke((MethodInvoker)delegate()
                    {
                        ExTreeNode root = new ExTreeNode();

                        treeNetwork.SuspendLayout();
                        root = ReceiverNodeSearch(receiver);
                        root.Nodes.Add(roots[0]);
                        root.ExpandAll();
                        treeNetwork.SelectedNode = roots[0];
                        roots[0].EnsureVisible();

                        UpdateTransmitterInfoOne(roots[0], infos);

                        // Layout resumes without an immediate pass; the explicit Refresh then
                        // redraws the tree with the new node selected and visible.
                        treeNetwork.ResumeLayout(false);
                        treeNetwork.Refresh();
                        GlobalTerminalsDataUpdate(receiver);
                    });

                    //-----------
                    for (int i = 0; i < 10000; i++)
                        Application.DoEvents();
                }
                catch (Exception ex)
                {
                    // Unlike TreeRegProcessLAN, this method returns the exception message as its
                    // error string, which stops the caller's loop.
                    m_debug.DebugLog("AddRootingTreeNodeLAN", ex);
                    return ex.Message;
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// 送受信器日時指定読み込みプロシージャ処理
        /// </summary>
        /// <param name="commdtcp">送受信器データ迂回メソッド</param>
        /// <param name="receiver">受信器情報</param>
        /// <param name="beforeterreceiver">更新前受信器情報</param>
        private void UpdateDateCheckReceiver(ComMDTCPIP commdtcp, ReceiverData receiver, ReceiverData beforeterreceiver)
        {
            //-------
            // 初期値
            //-------
            //総合更新開始
            receiver.p_TotalStatus.IsWarning = false;
            // The total warning flags are reset at the start of each comparison, so they reflect
            // only what this pass finds.
            receiver.p_TotalStatus.IsWarningUpdate = false;

            //-------------------
            // 監視開始を設定する
            //-------------------
            if (receiver.IsManual)
                if (receiver.p_TotalStatus.dtManual != beforeterreceiver.p_TotalStatus.dtManual)
                    receiver.p_TotalStatus.IsManualStart = true;    //手動時刻あり

            // Only an error date later than 2000/01/01 counts. A date at or before it, such as
            // DateTime.MinValue, never raises the error or flashing flags.
            if (receiver.p_TotalStatus.dtError != beforeterreceiver.p_TotalStatus.dtError
               && receiver.p_TotalStatus.dtError > DateTime.Parse("2000/01/01 00:00:00"))
            {
                receiver.p_TotalStatus.IsWarningErrUpdate = true;    //エラー時刻あり
                receiver.p_TotalStatus.IsWarningFlusing = true;
            }
            //-----------
            //モニタリング
            if (receiver.p_TotalStatus.dtMonitor != beforeterreceiver.p_TotalStatus.dtMonitor)
            {
                // This method only sets flags and never clears them; a flag set on an earlier pass
                // stays on until something else resets it.
                receiver.p_TotalStatus.IsMonitorStart = true;
                string history = "\r\n総合 モニタリングデータ読み込み更新前："
                               + beforeterreceiver.p_TotalStatus.dtMonitor.ToString()
                               + "\r\n総合 モニタリングデータ読み込み更新後："
                               + receiver.p_TotalStatus.dtMonitor.ToString() + "\r\n\r\n";
                // The before and after times go to the communication debug text, so each detected
                // change can be traced.
                commdtcp.DebugText(history);
            }
            //-----------
            //警報
            if (receiver.p_TotalStatus.dtWarning != beforeterreceiver.p_TotalStatus.dtWarning)
            {
                // A changed total warning date sets both the update flag and the flashing flag,
                // just as a new error date does above.
                receiver.p_TotalStatus.IsWarningUpdate = true;  //警報時刻更新あり
                receiver.p_TotalStatus.IsWarningFlusing = true; //警報緊急停止時刻あり
                string history = "\r\n総合 警報データ読み込み更新前："
                               + beforeterreceiver.p_TotalStatus.dtWarning.ToString()
                               + "\r\n総合 警報データ読み込み更新後："
                               + receiver.p_TotalStatus.dtWarning.ToString() + "\r\n\r\n";
                commdtcp.DebugText(history);
            }
            //------------
            //収録
            if (receiver.p_TotalStatus.dtLog != beforeterreceiver.p_TotalStatus.dtLog)
            {
                // A changed total log date starts log collection.
                receiver.p_TotalStatus.IsLogCollectStart = true;
                string history = "\r\n総合 収録データ読み込み更新前："
                               + beforeterreceiver.p_TotalStatus.dtLog.ToString()
                               + "\r\n総合 収録データ読み込み更新後："
                               + receiver.p_TotalStatus.dtLog.ToString() + "\r\n\r\n";

                commdtcp.DebugText(history);
            }
            //-------------
            //設定読み込み
            if (receiver.p_TotalStatus.dtSetteingRead != beforeterreceiver.p_TotalStatus.dtSetteingRead)
            {
                // A changed settings-read date marks settings for reading.
                receiver.p_TotalStatus.IsSettingReadStart = true;
                string history = "\r\n総合 送信器設定読み込み更新前："
                               + beforeterreceiver.p_TotalStatus.dtSetteingRead.ToString()
                               + "\r\n総合 送信器設定読み込み更新後："
                               + receiver.p_TotalStatus.dtSetteingRead.ToString() + "\r\n\r\n";
                commdtcp.DebugText(history);
            }
            //-------------
            //設定書き込み
            if (receiver.p_TotalStatus.dtSetteingWrite != beforeterreceiver.p_TotalStatus.dtSetteingWrite)
            {
                // A changed settings-write date marks the write side the same way.
                receiver.p_TotalStatus.IsSettingWriteStart = true;
                string history = "\r\n総合 送信器設定書き込み更新前："
                               + beforeterreceiver.p_TotalStatus.dtSetteingWrite.ToString()
                               + "\r\n総合 送信器設定書き込み更新後："
                               + receiver.p_TotalStatus.dtSetteingWrite.ToString() + "\r\n\r\n";

                commdtcp.DebugText(history);
            }
        }
        /// <summary>
        /// 送受信器時間指定読み込みプロシージャ処理
        /// </summary>
        /// <param name="commdtcp">送受信器データ迂回メソッド</param>
        /// <param name="receiver">受信器情報</param>
        /// <param name="beforeterreceiver">更新前受信器情報</param>
        /// <param name="transmitter">送信器情報</param>
        /// <param name="beforetransmitter">更新前送信器情報</param>
        private void UpdateDateCheckTransmitter(ComMDTCPIP commdtcp, ReceiverData receiver,
                                                ReceiverData beforeterreceiver,
                                                TransmitterData[] transmitter,
                                                TransmitterData[] beforetransmitter)
        {
            try
            {
                // 総合更新開始
                receiver.p_TotalStatus.IsWarning = false;
                // This runs after UpdateDateCheckReceiver, so this reset replaces any total
                // IsWarningUpdate that method set. Afterwards the total is true only if some
                // terminal's flag is.
                receiver.p_TotalStatus.IsUnusualEquipment = false;
                receiver.p_TotalStatus.IsWarningUpdate = false;

                //各送信器の監視開始
                for (int term = 0; term < transmitter.Length; term++)
                {
                    //-----------
                    //モニタリング
                    if (transmitter[term].Status.dtMonitor != beforetransmitter[term].Status.dtMonitor)
                    {
                        transmitter[term].Status.IsMonitorStart = true;
                        // The debug text uses the 0-based index, so the first terminal is logged
                        // as "端末0", while communication calls elsewhere number it 1.
                        string history = "\r\n端末" + term.ToString()
                                       + " 送信器ID："
                                       + transmitter[term].ID.ToString("X")
                                       + "モニタリング前："
                                       + beforetransmitter[term].Status.dtMonitor.ToString()
                                       + "\r\nモニタリング後："
                                       + transmitter[term].Status.dtMonitor.ToString() + "\r\n\r\n";
                        commdtcp.DebugText(history);
                    }
                    //-----------
                    //警報
                    if (transmitter[term].Status.dtWarning != beforetransmitter[term].Status.dtWarning)
                    {
                        // The terminal's update flag is set here but never reset in this method,
                        // so a value left from an earlier pass still feeds the total below.
                        transmitter[term].Status.IsWarningUpdate = true;
                        string history = "\r\n端末" + term.ToString()
                                       + " 送信器ID："
                                       + transmitter[term].ID.ToString("X")
                                       + "警報更新前："
                                       + beforetransmitter[term].Status.dtWarning.ToString()
                                       + "\r\n警報更新後："
                                       + transmitter[term].Status.dtWarning.ToString() + "\r\n\r\n";

                        commdtcp.DebugText(history);
                    }
                    //------------
                    //収録
                    if (transmitter[term].Status.dtLog != beforetransmitter[term].Status.dtLog)
                    {
                        // A changed terminal log date marks that terminal for log collection;
                        // WatchStatusReceiver resets these flags after a buffer clear.
                        transmitter[term].Status.IsLogCollectStart = true;
                        string history = "\r\n端末" + term.ToString()
                                       + " 送信器ID："
                                       + transmitter[term].ID.ToString("X")
                                       + "収録データ読み込み更新前："
                                       + beforetransmitter[term].Status.dtLog.ToString()
                                       + "\r\n収録データ読み込み更新後："
                                       + transmitter[term].Status.dtLog.ToString() + "\r\n\r\n";

                        commdtcp.DebugText(history);
                    }
                    //-------------
                    //設定読み込み
                    if (transmitter[term].Status.dtSetteingRead != beforetransmitter[term].Status.dtSetteingRead)
                    {
                        // A changed terminal settings-read date marks that terminal for settings
                        // reading.
                        transmitter[term].Status.IsSettingReadStart = true;
                        string history = "\r\n端末" + term.ToString()
                                       + " 送信器ID："
                                       + transmitter[term].ID.ToString("X")
                                       + "送信器設定読み込み更新前："
                                       + beforetransmitter[term].Status.dtSetteingRead.ToString()
                                       + "\r\n送信器設定読み込み更新後："
                                       + transmitter[term].Status.dtSetteingRead.ToString() + "\r\n\r\n";

                        commdtcp.DebugText(history);
                    }
                    //-------------
                    //設定書き込み
                    if (transmitter[term].Status.dtSetteingWrite != beforetransmitter[term].Status.dtSetteingWrite)
                    {
                        // A changed terminal settings-write date marks that terminal for settings
                        // writing.
                        transmitter[term].Status.IsSettingWriteStart = true;
                        string history = "\r\n端末" + term.ToString()
                                       + " 送信器ID："
                                       + transmitter[term].ID.ToString("X")
                                       + "送信器設定書き込み更新前："
                                       + beforetransmitter[term].Status.dtSetteingWrite.ToString()
                                       + "\r\n送信器設定書き込み更新後："
                                       + transmitter[term].Status.dtSetteingWrite.ToString() + "\r\n\r\n";

                        commdtcp.DebugText(history);
                    }

                    //総合の警報情報をor回路で更新
                    receiver.p_TotalStatus.IsWarning |= transmitter[term].Status.IsWarning;
                    // The totals are ORed terminal by terminal. For example, IsWarning values
                    // false, true and false leave the total true, and it stays false only when
                    // every terminal is false.
                    receiver.p_TotalStatus.IsUnusualEquipment |= transmitter[term].Status.IsUnusualEquipment;
                    receiver.p_TotalStatus.IsWarningUpdate |= transmitter[term].Status.IsWarningUpdate;
                }
            }
            catch (Exception ex)
            {
                // An exception is logged and swallowed. Flags already set remain, and the totals
                // then reflect only the terminals handled before the failure.
                m_debug.DebugLog("UpdateDateCheckTransmitter", ex);
            }
        }
        /// <summary>
        /// モニタリング監視プロシージャ
        /// <param name="comtcpip">送受信機データ迂回メソッド</param>
        /// <param name="receiver">受信器データ</param>
        /// </summary>
        private string WatchMonitorDataLAN(ComMDTCPIP comtcpip, ReceiverData receiver)
        {
            // The current array is read here, so terminals appended earlier in this pass are
            // included, unlike in UpdateDateCheckTransmitter.
            TransmitterData[] transmitter = receiver.Transmitter;
            ComData comdata = new ComData();

            string errmsg = string.Empty;    //エラーメッセージ

            for (int term = 0; term < transmitter.Length; term++)
            {
                if (transmitter[term].Status.IsMonitorStart)
                {
                    // The flag is cleared before any read, so a failed read is not retried until a
                    // later date change sets it again.
                    transmitter[term].Status.IsMonitorStart = false;
                    // On a monitoring timeout the data read is skipped, but the event-time update,
                    // status reload and tree update below still run.
                    if (!transmitter[term].Status.IsMonitorTimeout)
                    {
                        // Terminal numbers are 1-based on the link: index 0 is terminal 1.
                        errmsg = comdata.ComLANMonitorData(comtcpip, (term + 1), transmitter[term].ID, transmitter[term].Monitor);
                        if (errmsg != string.Empty)
                            return errmsg;
                    }

                    //モニタリングデータを再確認して、平均値警報を更新する
                    LogDataDb db = new LogDataDb();
                    // Event times are updated over the whole receiver once for each flagged
                    // terminal, so several flagged terminals repeat this update.
                    db.UpdateMonitorEventTime(receiver);

                    // 送受信器の設定値、警報発令、単位を更新する
                    List<TransmitterInfo[]> infos = new List<TransmitterInfo[]>();
                    // Settings, warnings and units are re-read for this terminal only; an error
                    // ends the loop and leaves later flagged terminals with their flags still set.
                    errmsg = comdata.ComStatusLANOne(comtcpip, (term + 1), 
                                                     transmitter[term], this, infos);

                    if (errmsg != string.Empty)
                        return errmsg;

                    ExTreeNode transmitterNode = TransmitterNodeSearch(transmitter[term]);
                    
                    // The terminal's tree node is refreshed from the infos just read, before the
                    // list is redrawn.
                    UpdateTransmitterInfoOne(transmitterNode, infos);

                    //誤報を一覧データから消すために０ｓｔｅｐからやり直す
                    UpdateItiran(false);
                }
            }
            // Success means every flagged terminal was read and its tree node updated.
            return string.Empty;
        }
        #endregion
    }
}
