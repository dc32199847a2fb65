/*
 * Main menu window of the application: it runs startup, the background watch cycle, login and
 * logout, child-window launching and an orderly shutdown around one shared data object, m_data.
 * Loading runs table checks, initialisation and database reads, picking the steps by STARTMODE;
 * any failure clears m_isCloseCheck and closes without asking the user. After the form is shown,
 * StartSystem starts the watch, and tmrWatchLan_Tick then runs the monitoring steps in a fixed
 * order. Child windows are handed m_data, m_dbthread and this form, so they read and change the
 * same state. Closing stops log collection, waits for it to end, then saves receiver event times
 * and records the exit.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Security.Permissions;
using System.IO;
using System.Threading;


namespace AnalysisMD
{
    public partial class frmMenu : AnalysisMD.ctl.BaseForm
    {
        /// <summary>
        /// Start point for the idle-logout check; LoginForm resets it to the current time before
        /// and after each login.
        /// </summary>
        private DateTime m_dtUserTimeOut = DateTime.Now;
        /// <summary>
        /// Backing field for IsItiranOneMail; it starts as true.
        /// </summary>
        private bool m_isitiranonemail = true;

        /// <summary>
        /// The setter also copies the value into m_tree.p_isAutoLogging, so the tree and this form
        /// agree on whether automatic collection is running. FormClosing waits on the backing field
        /// m_islogautocollected.
        /// </summary>
        public bool p_IsLogAutoCollected
        {
            get
            {
                return m_islogautocollected;
            }
            set
            {
                m_islogautocollected = value;
                m_tree.p_isAutoLogging = m_islogautocollected;
            }

        }

        /// <summary>
        /// Like p_IsLogAutoCollected, the setter copies the value into m_tree.p_isManualLogging.
        /// </summary>
        public bool p_IsLogManualCollected
        {

            get
            {
                return m_islogmanualcollected;
            }
            set
            {
                m_islogmanualcollected = value;
                m_tree.p_isManualLogging = m_islogmanualcollected;
            }

        }

        public bool p_IsCSVWrite
        {

            get
            {
                return m_iscsvwrite;
            }
            set
            {
                m_iscsvwrite = value;
            }

        }

        public bool p_IsBackUpAuto
        {
            get
            {
                return m_isBackUpAuto;
            }
            set
            {
                m_isBackUpAuto = value;
            }
        }

        public bool p_IsDBSize
        {
            get
            {
                return m_isDBSize;
            }
            set
            {
                m_isDBSize = value;
            }
        }

        public bool p_IsGraphPrint
        {
            get
            {
                return m_isgraphprint;
            }
            set
            {
                m_isgraphprint = value;
            }
        }


        public bool p_IsImport
        {
            get
            {
                return m_isimport;
            }
            set
            {
                m_isimport = value;
            }
        }

        public bool p_IsExport
        {

            get
            {
                return m_isexport;
            }
            set
            {
                m_isexport = value;
            }
        }

        /// <summary>
        /// Only reads and writes m_logcancel; FormClosing cancels collection through
        /// m_logdatacollection.p_IsLogCancel, not through this property.
        /// </summary>
        public bool p_IsLogCancel
        {
            get
            {
                return m_logcancel;
            }
            set
            {
                m_logcancel = value;
            }
        }

        /// <summary>
        /// 監視用Timerのオン/オフフラグアクセサメソッド
        /// </summary>
        public bool p_IsWatch
        {
            // Holds no field of its own; it reads and writes m_counter.isWatch directly.
            get
            {
                return m_counter.isWatch;
            }
            set
            {
                m_counter.isWatch = value;
            }
        }

        /// <summary>
        /// When true, tmrWatchLan_Tick returns at once, which pauses every watch step without
        /// stopping the timer.
        /// </summary>
        public bool p_IsWatchStop
        {
            get
            {
                return m_isWatchStop;
            }
            set
            {
                m_isWatchStop = value;
            }
        }

        /// <summary>
        /// Read-only here; this form only exposes m_isWatchError, and nothing in this class assigns
        /// it.
        /// </summary>
        public bool p_IsWatchError
        {
            get
            {
                return m_isWatchError;
            }
        }


        public bool p_IsTerminalFlagRead
        {
            get
            {
                return m_isTerminalFlagRead;
            }
            set
            {
                m_isTerminalFlagRead = value;
            }
        }


        /// <summary>
        /// ユーザログアウト時間経過チェック用
        /// アクセサメソッド
        /// </summary>
        public DateTime dtUserTimeOut
        {
            get
            {
                return m_dtUserTimeOut;
            }
            set
            {
                m_dtUserTimeOut = value;
            }
        }

        public bool IsItiranOneMail
        {
            get
            {
                return m_isitiranonemail;
            }
            set
            {
                m_isitiranonemail = value;
            }

        }

        /// <summary>
        /// When true, FormClosing skips the "exit application?" prompt. The restore path sets it
        /// before calling Close.
        /// </summary>
        public bool IsRestart
        {
            get
            {
                return m_isRestart;
            }
            set
            {
                m_isRestart = value;
            }
        }

        #region private

        /// <summary>
        /// A single instance shared with child windows through their p_DBThread, so they record
        /// operation history through the same object.
        /// </summary>
        private ThreadDB m_dbthread = new ThreadDB();
        //PC用子孫
        private ExTreeNode m_nodPC = new ExTreeNode();

        private bool m_isCloseCheck = true;
        private string m_strversion = string.Empty;

        private string m_title = string.Empty;

        /// <summary>
        /// Registered as an application message filter in frmMenu_Load, with this form as its
        /// MenuForm.
        /// </summary>
        private MessageFilter m_messageFiletr = new MessageFilter();
        /// <summary>
        /// Chooses which startup steps frmMenu_Load runs: Restore skips the table check, and Exist
        /// skips InitProcess.
        /// </summary>
        private STARTMODE m_startmode = STARTMODE.Normal;
        private string m_restorepath = string.Empty;



        //--------------------------
        //各画面インスタンス
        private frmPCSetting m_frmPCSetting = new frmPCSetting();
        private frmReceiverSetting m_frmReceiverSetting = new frmReceiverSetting();
        private frmTransmitterSettingAll m_frmTransmitterAll = new frmTransmitterSettingAll();
        private frmTransmitterSetting m_frmTransmitter = new frmTransmitterSetting();
        private frmManualCom m_frmManual = new frmManualCom();
        /// <summary>
        /// Backing field for switching the list window; nothing in the code shown here reads it.
        /// </summary>
        private bool m_isListEnable = true; //一覧画面表示切替用
        //接続を解除したトランスミッター設定用インスタンス
        private frmTransmitterManualReg m_frmTransmitterManualReg = new frmTransmitterManualReg();
        //接続を解除したレシーバ設定用インスタンス
        private ArrayList _arReceiver = new ArrayList();

        //--------------------------
        private AlarmOutput m_alarmoutput = new AlarmOutput();
        /// <summary>
        /// The same collector is given to frmDataRead, so a collection started there can be
        /// cancelled here on close through p_IsLogCancel.
        /// </summary>
        private LogDataCollection m_logdatacollection = new LogDataCollection();


        private bool m_isonecsv = true;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// Stores the data and start mode for frmMenu_Load, hooks OS session and power events, and
        /// adds the version to the title.
        /// </summary>
        public frmMenu(GlobalData data, STARTMODE startmode, string restorepath)
        {
            InitializeComponent();

            m_data = data;
            m_startmode = startmode;
            m_restorepath = restorepath;

            //システム終了、ユーザ変更イベント
            Microsoft.Win32.SystemEvents.SessionEnding += new Microsoft.Win32.SessionEndingEventHandler(SystemEvents_SessionEnding);

            //システム電源状態変更
            Microsoft.Win32.SystemEvents.PowerModeChanged += new Microsoft.Win32.PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);

            string[] strver = System.Windows.Forms.Application.ProductVersion.Split('.');
            m_strversion = string.Format(" {0}.{1}{2}", strver[0], strver[1], strver[2]);
            this.Text += m_strversion;

            // These menu items start hidden; this constructor never makes them visible again.
            デバッグToolStripMenuItem.Visible = false;
            自動システムバックアップファイルの出力ToolStripMenuItem.Visible = false;
            管理ToolStripMenuItem.Visible = false;
            バックアップファイルの確認と復元ToolStripMenuItem.Visible = false;
            電子記録署名ToolStripMenuItem.Visible = false;

            lblTimeOut.Visible = false;

            Title();

            //強制落ち対策用
            AppDomain thisDomain = AppDomain.CurrentDomain;
            // Unhandled exceptions are hooked twice, each with its own log label, so one failure
            // may produce two log entries.
            thisDomain.UnhandledException += new UnhandledExceptionEventHandler(LogUnhandledException);

            // Application.ThreadException fires on the UI thread, so it logs directly with no
            // marshalling.
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
        }

        private void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            m_debug.DebugLog("ThreadException", e.Exception);
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // AppDomain.UnhandledException can be raised on any thread, so the log call is posted
            // to the form's thread with BeginInvoke.
            this.BeginInvoke(new MethodInvoker(() => {
                System.Exception ex = (System.Exception)e.ExceptionObject;
                m_debug.DebugLog("UnhandledException", ex);
            }));
        }

        private void LogUnhandledException(object sender, UnhandledExceptionEventArgs args)
        {
            // Uses the same marshalling as CurrentDomain_UnhandledException, under the label
            // "MyHandler caught".
            this.BeginInvoke(new MethodInvoker(() => {
                System.Exception ex = (System.Exception)args.ExceptionObject;
                m_debug.DebugLog("MyHandler caught", ex);
            }));
        }


        #endregion

        /// <summary>
        /// Only Logoff and SystemShutdown are recorded. Other reasons leave str1 empty, and nothing
        /// is logged for them.
        /// </summary>
        private void SystemEvents_SessionEnding(object sender, Microsoft.Win32.SessionEndingEventArgs e)
        {
            string strdilog = string.Empty;
            string str1 = string.Empty;

            switch (e.Reason)
            {
                case Microsoft.Win32.SessionEndReasons.Logoff:
                    str1 = "PCユーザログオフ";
                    break;
                case Microsoft.Win32.SessionEndReasons.SystemShutdown:
                    str1 = "PCシャットダウン";
                    break;
                default:
                    str1 = string.Empty;
                    break;
            }

            if (str1 != string.Empty)
            {
                m_debug.LogWrite("OS動作", str1);
                string str3 = string.Empty;
                string str4 = string.Empty;

                // The user ID and name are passed as empty strings, so the history entry is for
                // the OS, not a logged-in user.
                m_dbthread.OperationHistoryThread(str3, str4, "OS動作", str1, string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// Suspend and resume go into operation history. StatusChange only prints to the console.
        /// </summary>
        private void SystemEvents_PowerModeChanged(object sender, Microsoft.Win32.PowerModeChangedEventArgs e)
        {
            string str1 = string.Empty;

            switch (e.Mode)
            {
                case Microsoft.Win32.PowerModes.StatusChange:
                    Console.WriteLine("電源の状態が変化しました。");
                    break;
                case Microsoft.Win32.PowerModes.Suspend:
                    str1 = "PCが中断状態";
                    break;
                case Microsoft.Win32.PowerModes.Resume:
                    str1 = "PCが中断状態から復帰";
                    break;
            }

            if (str1 != string.Empty)
            {
                string str3 = string.Empty;
                string str4 = string.Empty;

                m_dbthread.OperationHistoryThread(str3, str4, "OS動作", str1, string.Empty, string.Empty);
            }
        }

        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            try
            {
                string strdilog = string.Empty;

                switch (m.Msg)
                {
                    // Sets m_systemShutdown so that the FormClosing that follows skips the prompt
                    // and returns at once, letting the OS end the session.
                    case 0x0011: // WM_QUERYENDSESSION
                        // シャットダウン、シャットダウンからの復帰
                        m_systemShutdown = true;
                        break;
                    default:
                        break;
                }

                // Runs for every message; the switch only notes the shutdown query and does not
                // consume anything.
                base.WndProc(ref m);
            }
            catch (System.ObjectDisposedException e)
            {
                // Exceptions are logged and not rethrown, so a failing message does not end the
                // message loop.
                m_debug.DebugLog("WndProc", e);
            }
            catch (System.Exception e)
            {
                m_debug.DebugLog("WndProc", e);
            }
        }



        #region メインフォーム内イベントn

        /// <summary>
        /// Startup order matters: tables are checked or created first, then the mode-specific
        /// setup, then columns are added, then settings are read, then the DB version is raised and
        /// the rest is initialised. Any failing step sets m_isCloseCheck false and closes.
        /// </summary>
        private void frmMenu_Load(object sender, EventArgs e)
        {
            LogDataDb logdatadb = new LogDataDb();
            m_messageFiletr.MenuForm = this;
            Application.AddMessageFilter(m_messageFiletr);
            // The form stays disabled during startup; frmMenu_Shown enables it again on both the
            // success and the failure path.
            this.Enabled = false;

            frmStartWait fsw = new frmStartWait();
            // The wait window is topmost and hidden from the taskbar, and every exit path below
            // closes it.
            fsw.TopMost = true;
            fsw.ShowInTaskbar = false;
            fsw.Show();

            // Restore mode skips both ItiranTableCheck and InitTableCheck.
            if (m_startmode != STARTMODE.Restore)
            {
                logdatadb.ItiranTableCheck();

                //テーブルチェック、テーブル初期化
                if (!InitTableCheck())
                {
                    // Clearing m_isCloseCheck makes FormClosing allow the close without a prompt,
                    // and makes frmMenu_Shown skip StartSystem.
                    m_isCloseCheck = false;
                    fsw.Close();
                    this.Visible = false;
                    this.Close();
                    return;
                }
            }

            //起動モードによる処理
            if (m_startmode != STARTMODE.Exist)
            {
                // Runs for Normal and Restore starts and gets the wait form and the restore path.
                if (!InitProcess(fsw, m_startmode, m_restorepath))
                {
                    m_isCloseCheck = false;
                    fsw.Close();
                    this.Close();
                    return;
                }
            }

            //DB追加(2016/07/16)
            logdatadb.TransmitterSettingColumnAdd();
            logdatadb.GraphColumnAdd();

            //Security.Eth.mdpのテーブルからデータを読み込む
            if (!InitGetDBData())
            {
                m_isCloseCheck = false;
                fsw.Close();
                this.Close();
                return;
            }

            //追加(2018/07/25)
            if (m_data.PC.DBVersion < 272)
            {
                logdatadb.UpdateDBVersion(272);
            }

            //外部から取得できないデータの初期化
            InitData();

            // Starts after m_data has been filled by InitGetDBData and InitData, so it reads the
            // loaded PC settings.
            m_dbthread.ReadIDThread(m_data.PC);

            m_data.PC.BaseTime = System.DateTime.Now;

            //警報LED書き込みスレット起動
            WarningState(Alarm.Start);

            //イーサネットアダプターのチェック
            RootingTreeInitLAN(fsw);

            fsw.Close();
            // The short pause after closing the wait window comes before Activate brings this form
            // to the front.
            Thread.Sleep(200);
            Activate();
        }

        /// <summary>
        /// Runs after Load. If startup failed, it only enables the form; otherwise it starts the
        /// system threads and checks the SQL database.
        /// </summary>
        private void frmMenu_Shown(object sender, EventArgs e)
        {
            if (!m_isCloseCheck)
            {
                this.Enabled = true;
                return;
            }

            // Resets the counter and turns watching off before StartSystem runs.
            m_counter.CountZero();
            m_counter.isWatch = false;

            //システム起動(スレッド起動)
            StartSystem();

            Thread.Sleep(200);
            this.Focus();

            SQLDBCheck(this, false);

            this.Enabled = true;

            // Clears the user, so the application starts with no one logged in.
            m_data.User.UserID = string.Empty;
            m_data.User.FullName = string.Empty;
        }

        /// <summary>
        /// The checks run in this order: OS shutdown, failed startup, exit disabled (no one logged
        /// in), then the user's confirmation. Only after all of them does the shutdown work run.
        /// </summary>
        private void frmMenu_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_systemShutdown)
            {
                // Resets the flag and returns without cancelling, so the session can end without
                // the prompt or the save steps.
                m_systemShutdown = false;
                return;
            }

            if (!m_isCloseCheck)
            {
                e.Cancel = false;
                return;
            }

            // LoginForm disables this menu item after a failed or cancelled login. Closing is then
            // refused until someone logs in.
            if (!終了ToolStripMenuItem.Enabled)
            {
                e.Cancel = true;
                return;
            }

            if (!m_isRestart)
            {
                DialogResult rs;
                // A centred dummy form owned by this window is the parent of the message box, so
                // the prompt appears in the middle of the screen.
                m_frm.Dummy = new Form();
                m_frm.Dummy.StartPosition = FormStartPosition.CenterScreen;
                m_frm.Dummy.Owner = this;
                rs = m_msg.MessageShowDefault1(m_frm.Dummy, "アプリケーションソフトを終了してよろしいですか？", m_title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (rs == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }

            m_isrBloadCastReConnEnd = true;

            // Asks any running collection to stop before the wait loop below.
            m_logdatacollection.p_IsLogCancel = true;

            this.Enabled = false;

            m_frm.IsClose = true;

            DateTime startime = DateTime.Now;

            if (m_islogautocollected)
            {
                m_data.PC.IsLogCollectStop = true;
                m_logdatacollection.p_IsLogCancel = true;
            }

            startime = DateTime.Now;

            // Polls every 100 ms for at most 180 s, about 1800 passes, until m_islogautocollected
            // becomes false. DoEvents keeps the message loop running during the wait.
            while (m_islogautocollected)
            {
                if ((DateTime.Now - startime).TotalSeconds > 180)
                {
                    break;
                }
                Application.DoEvents();
                Thread.Sleep(100);
            }

            try
            {
                try
                {
                    // The finally block runs the save steps even if disposing the watch timer
                    // fails.
                    m_tmrWatch.Dispose();
                }
                catch (System.Exception ex)
                {
                    m_debug.DebugLog(ex);
                }
            }
            finally
            {
                m_counter.isWatch = false;

                SaveUnRegTransmitterLAN();

                using (LogDataDb logdata = new LogDataDb())
                {
                    // Writes the event time of each receiver in m_data.Receiver before the exit is
                    // recorded.
                    for (int i = 0; i < m_data.Receiver.Length; i++)
                    {
                        logdata.UpdateEventTime(m_data.Receiver[i]);
                    }
                    logdata.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "アプリケーションの起動/終了", "アプリケーションの終了", "");
                }
            }
        }

        private void frmMenu_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only SessionEnding is removed here.
            Microsoft.Win32.SystemEvents.SessionEnding -= new Microsoft.Win32.SessionEndingEventHandler(SystemEvents_SessionEnding);
        }

        private void btnWarning_Click(object sender, EventArgs e)
        {
            // Acts only while the button shows the alarm text. In any other state a click does
            // nothing.
            if (btnWarning.Text == "警報発生")
            {
                DialogResult rs;
                rs = m_msg.MessageShowDefault2(this, "警報フラッシングを停止しますか？", "警報フラッシング", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (rs == DialogResult.Yes)
                {
                    //警報のLEDフラッシング中
                    WarningState(Alarm.Release);

                    AlarmOutput _alarmoutput = new AlarmOutput();
                    _alarmoutput.CallBatchExe(false);
                    m_oneflush = false;
                    LogDataDb logdata = new LogDataDb();
                    logdata.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "PC設定", "警報フラッシングの停止", string.Empty, string.Empty);
                }
            }
        }

        /// <summary>
        /// The watch cycle. Each step runs in this order every tick, and the tick does nothing once
        /// the form is closing or m_isWatchStop is set.
        /// </summary>
        private void tmrWatchLan_Tick(System.Object StateObj)
        {
            try
            {
                if (m_frm.IsClose)
                {
                    return;
                }

                if (m_isWatchStop)
                {
                    return;
                }

                // Updates BaseTime at the start of each cycle, before the watch steps run.
                m_data.PC.BaseTime = System.DateTime.Now;

                WatchStatus();
                WatchAutoLogCollect();
                LogDataLossWarningWatch();
                WatchFTPSend();
                WriteMonitorDataMail();
                WatchCSVAutoSave();

                // Runs only if every step above succeeded. An exception skips the remaining steps
                // and this count for that tick, and the next tick starts again.
                m_counter.CountUp(m_data.Receiver.Length);
            }
            catch (System.Exception ex)
            {
                m_debug.DebugLog(ex);
            }
            finally
            {
                Application.DoEvents();
                Thread.Sleep(1);
            }
        }

        private void menuStrip1_MenuDeactivate(object sender, EventArgs e)
        {
            Status1Clear();
        }

        /// <summary>
        /// Updates the status bar when the item is painted while selected, matching the item by
        /// Name. Items with no match leave the text unchanged.
        /// </summary>
        private void ToolStripMenuItem_Paint(object sender, PaintEventArgs e)
        {
            ToolStripMenuItem tmi = (ToolStripMenuItem)sender;

            if (tmi.Selected == true)
            {
                if (tmi.Name == 一覧ToolStripMenuItem.Name)
                {
                    statuslabel1.Text = "一覧画面を表示する";
                }
                else if (tmi.Name == CSV出力ToolStripMenuItem.Name)
                {
                    statuslabel1.Text = "収録データのCSV出力を行う";
                }
                else if (tmi.Name == トレンドグラフToolStripMenuItem.Name)
                {
                    statuslabel1.Text = "トレンドグラフを表示する";
                }
                else if (tmi.Name == 電子記録署名ToolStripMenuItem.Name)
                {
                    statuslabel1.Text = "電子記録に署名を追加する";
                }
                else if (tmi.Name == 収録データ収集DToolStripMenuItem.Name)
                {
                    // The text depends on whether the collection window is already open, because
                    // clicking then focuses it instead of starting a new one.
                    if (!m_frm.DataRead.Visible)
                    {
                        statuslabel1.Text = "収録データの収集を手動で行う";
                    }
                    else
                    {
                        statuslabel1.Text = "収録データ収集画面を表示する";
                    }
                }
                else if (tmi.Name == 収録データファイルの分割ToolStripMenuItem.Name)
                {
                    statuslabel1.Text = "収録データファイルの分割を行う";
                }
                else if (tmi.Name == 収録データファイルの結合ToolStripMenuItem.Name)
                {
                    statuslabel1.Text = "収録データファイルの結合を行う";
                }
                else if (tmi.Name == 自動システムバックアップファイルの出力ToolStripMenuItem.Name)
                {
                    statuslabel1.Text = "自動システムバックアップファイルを出力する";
                }
                else if (tmi.Name == システムバックアップToolStripMenuItem.Name)
                {
                    statuslabel1.Text = "システムバックアップを行う";
                }
                else if (tmi.Name == バックアップファイルの確認と復元ToolStripMenuItem.Name)
                {
                    statuslabel1.Text = "バックアップファイルの確認と復元を行う";
                }
                else if (tmi.Name == 終了ToolStripMenuItem.Name)
                {
                    statuslabel1.Text = "アプリケーションを終了する";
                }
                else if (tmi.Name == 操作履歴ToolStripMenuItem.Name)
                {
                    statuslabel1.Text = "操作履歴を表示する";
                }
                else if (tmi.Name == 警報履歴ToolStripMenuItem.Name)
                {
                    statuslabel1.Text = "警報履歴を表示する";
                }
                else if (tmi.Name == ログインアウトToolStripMenuItem.Name)
                {
                    string sts;

                    // The hint follows the item's current caption, which LoginForm switches
                    // between login and logout.
                    if (ログインアウトToolStripMenuItem.Text == "ログイン")
                    {
                        sts = "ログインを行う";
                    }
                    else
                    {
                        sts = "現在のユーザをログアウトする";
                    }

                    statuslabel1.Text = sts;
                }
                else if (tmi.Name == ユーザ管理ToolStripMenuItem.Name)
                {
                    statuslabel1.Text = "ユーザの設定を行う";
                }
                else if (tmi.Name == セキュリティToolStripMenuItem.Name)
                {
                    statuslabel1.Text = "セキュリティ設定を行う";
                }
                else if (tmi.Name == 取扱説明書の表示ToolStripMenuItem.Name)
                {
                    statuslabel1.Text = "取扱説明書(pdf形式)を開く";
                }
                else if (tmi.Name == バージョン情報ToolStripMenuItem.Name)
                {
                    statuslabel1.Text = "アプリケーションソフトのバージョンを表示する";
                }
            }
        }

        #endregion

        #region メニュー内一覧

        /// <summary>
        /// 一覧画面表示メソッド
        /// </summary>
        private void 一覧ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The usual pattern for a menu window: an open window is restored and focused;
            // otherwise a new one is created and given this form, the shared data and the DB
            // thread.
            if (m_frm.Itiran.Visible)
            {
                m_frm.Itiran.WindowState = FormWindowState.Normal;
                m_frm.Itiran.Focus();
                return;
            }

            m_frm.Itiran = new frmItiran();

            m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "画面表示", "一覧画面を表示", string.Empty, string.Empty);
            m_frm.Itiran.p_MenuForm = this;
            m_frm.Itiran.p_DBThread = m_dbthread;
            m_frm.Itiran.p_data = m_data;
            m_frm.Itiran.Show();
        }


        /// <summary>
        /// Public so that other forms can turn the list menu item on or off.
        /// </summary>
        public void ItiranEnable(bool isenable)
        {
            this.一覧ToolStripMenuItem.Enabled = isenable;
        }


        /// <summary>
        /// 収録データ収集D画面表示メソッド
        /// </summary>
        private void 収録データ収集ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_frm.DataRead.Visible)
            {
                m_frm.DataRead.Focus();
                m_frm.DataRead.WindowState = FormWindowState.Normal;
                return;
            }

            m_frm.DataRead = new frmDataRead();
            m_frm.DataRead.p_MenuForm = this;

            // The shared collector and tree are also passed in, so collection from this window
            // uses the same state that FormClosing later cancels.
            m_frm.DataRead.p_logdatacollection = m_logdatacollection;
            m_frm.DataRead.p_Tree = m_tree;
            m_frm.DataRead.p_data = m_data;
            m_frm.DataRead.p_DBThread = m_dbthread;
            m_frm.DataRead.Show();

        }


        /// <summary>
        /// CSV出力画面表示メソッド
        /// </summary>
        private void CSV出力ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_frm.CsvExport.Visible)
            {
                m_frm.CsvExport.Focus();
                m_frm.CsvExport.WindowState = FormWindowState.Normal;
                return;
            }
            m_frm.CsvExport = new frmCsvExport();

            m_frm.CsvExport.p_data = m_data;
            m_frm.CsvExport.p_MenuForm = this;
            m_frm.CsvExport.Show();
        }



        /// <summary>
        /// Public so that other forms can turn the CSV export menu item on or off.
        /// </summary>
        public void CSVMenuEnable(bool isenable)
        {
            this.CSV出力ToolStripMenuItem.Enabled = isenable;
        }


        /// <summary>
        /// トレンドグラフ画面表示メソッド
        /// </summary>
        private void トレンドグラフToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_frm.TrendGraph.Visible)
            {
                m_frm.TrendGraph.Focus();
                m_frm.TrendGraph.WindowState = FormWindowState.Normal;
                return;
            }

            //クローズ直後にインスタンス作ると、でかいウインドウが表示されちゃう。。
            //実際でかいウインドウは見えないけど、でかいウインドウを消すコードが全国地図の複数ウインドウの考慮をしていない為
            //(グラフウインドウの数が変わったら画面が抜ける。）元の電子記録状態まで戻せない。
            m_frm.TrendGraph.Dispose();

            m_frm.TrendGraph = new frmGraph();
            // The graph opens in NORMAL view and receives the current signature window as its
            // EsignatureForm.
            m_frm.TrendGraph.p_IsViewMode = ucGraph.ViewMode.NORMAL;


            m_frm.TrendGraph.p_data = m_data;
            m_frm.TrendGraph.p_DBThread = m_dbthread;
            m_frm.TrendGraph.EsignatureForm = m_frm.Esignature;
            m_frm.TrendGraph.p_MenuForm = this;
            m_frm.TrendGraph.Show();
        }


        /// <summary>
        /// 電子記録署名画面表示メソッド
        /// </summary>
        private void 電子記録署名ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_frm.Esignature.Visible)
            {
                m_frm.Esignature.Focus();
                m_frm.Esignature.WindowState = FormWindowState.Normal;
                return;
            }

            m_frm.Esignature = new frmEsignature();
            m_frm.Esignature.p_data = m_data;
            m_frm.Esignature.p_DBThread = m_dbthread;
            m_frm.Esignature.p_MenuForm = this;
            m_frm.Esignature.Show();
        }


        /// <summary>
        /// 収録データファイル分割メソッド
        /// </summary>
        private void 収録データファイルの分割ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the non-modal windows, this opens with ShowDialog and is only focused, not
            // restored, if it is already visible.
            if (m_frm.Export.Visible)
            {
                m_frm.Export.Focus();
                return;
            }
            m_frm.Export = new frmExport();
            m_frm.Export.p_MenuForm = this;
            m_frm.Export.p_data = m_data;
            m_frm.Export.p_DBThread = m_dbthread;
            m_frm.Export.ShowDialog();
        }

        /// <summary>
        /// 収録データファイル結合メソッド
        /// </summary>
        private void 収録データファイルの結合IToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Free disk space and the SQL database are both checked before the modal merge window
            // opens, and it is always created new.
            if (!HardDiskCheckMessage(this, true, "収録データファイルの結合ができません。\r\n\r\n"))
            {
                return;
            }

            //DB存在チェック
            if (!SQLDBCheck(this, true))
            {
                return;
            }

            m_frm.Import = new frmImport();
            m_frm.Import.p_MenuForm = this;
            m_frm.Import.p_data = m_data;
            m_frm.Import.p_DBThread = m_dbthread;
            m_frm.Import.ShowDialog();
        }


        /// <summary>
        /// 自動システムバックアップファイル作成メソッド
        /// (バックアップ用ファイル＋システム設定数＋数多のINSERT INTO文字列コンバート
        /// システムバックアップ(システム設定用＋端末Settng.Eth)、システムリストア処理
        /// を組み合わせた機能作成)
        /// </summary>
        private void 自動システムバックアップファイルの出力ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //存在チェック
            string path = m_data.PC.BackUpPath + "\\MD8SecurityEth.bak";
            // The output needs the file MD8SecurityEth.bak to exist in BackUpPath.
            if (!System.IO.File.Exists(path))
            {
                m_msg.MessageShowDefault1(this, "自動システムバックアップ出力ファイルが存在しません。",
                    "自動システムバックアップファイルの出力", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //容量チェック
            if (!HardDiskCheckMessage(this, true, "自動システムバックアップ出力ファイルができません。\r\n\r\n"))
            {
                return;
            }

            // Blocked while an automatic backup is running, using the p_IsBackUpAuto flag.
            if (p_IsBackUpAuto)
            {
                m_msg.MessageShowDefault1(this, "自動システムバックアップ中のため出力できません。",
                    "自動システムバックアップファイルの出力", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //処理開始
            m_frm.DBBackUp = new frmDBBackUp();
            m_frm.DBBackUp.p_MenuForm = this;
            m_frm.DBBackUp.p_DBThread = m_dbthread;
            m_frm.DBBackUp.p_data = m_data;
            // This output path sets p_isAutoManual to false; the manual backup menu below sets it
            // to true.
            m_frm.DBBackUp.p_isAutoManual = false;
            m_frm.DBBackUp.ShowDialog();
        }


        /// <summary>
        /// システムバックアップ出力
        /// </summary>
        private void システムバックアップToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!HardDiskCheckMessage(this, true, "システムバックアップができません。\r\n\r\n"))
            {
                return;
            }

            m_frm.DBBackUp = new frmDBBackUp();
            m_frm.DBBackUp.p_MenuForm = this;
            m_frm.DBBackUp.p_data = m_data;
            m_frm.DBBackUp.p_isAutoManual = true;
            m_frm.DBBackUp.p_DBThread = m_dbthread;
            m_frm.DBBackUp.ShowDialog();
        }


        private void バックアップファイルの確認と復元ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Returns silently unless the user's Auth is exactly the administrator value.
            if (m_data.User.Auth != "管理者")
            {
                return;
            }

            //容量チェック
            if (!HardDiskCheckMessage(this, true, "バックアップファイルの確認と復元ができません。\r\n\r\n"))
            {
                return;
            }

            //動作チェック
            if (p_IsBackUpAuto)
            {
                m_msg.MessageShowDefault1(this, "自動システムバックアップ中のためバックアップファイルの確認と復元ができません。",
                    "バックアップファイルの確認と復元", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }


            //ファイルの選択
            string ffn = string.Empty;

            m_frm.File = new frmFileDialog();
            m_frm.File.IsReadWrite = true;
            m_frm.File.Title = "ファイルの選択";
            m_frm.File.Message = "MD8srアプリケーションソフトバックアップファイルの選択";
            m_frm.File.FileTypeMessage = "バックアップファイル";
            m_frm.File.Extention = ".md8pebak";
            m_frm.File.ShowDialog();
            ffn = m_frm.File.FilePath;
            // An empty path means the dialog was cancelled.
            if (ffn == string.Empty)
            {
                return;
            }

            //ディスク容量チェック
            long fileSize = 0;
            FileInfo fl = new System.IO.FileInfo(ffn);

            // Needs twice the file size free. For example, a 50 MB backup needs 100 MB free on the
            // settings drive.
            fileSize = fl.Length * 2;
            if (!IsSavePathCheck(m_data.PC.DEFAULT_SETTINGPATH, fileSize))
            {
                string size = GetFormatSizeString(fileSize, 1024, "#,##0.##");
                string msg = "システムドライブの空き容量が足りません。\r\n" + size + "の空き容量が必要です。";
                m_msg.MessageShowDefault1(this, msg,
                    "バックアップファイルの確認と復元", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            m_frm.DBRetore = new frmDBRestore();
            m_frm.DBRetore.p_DBThread = m_dbthread;
            m_frm.DBRetore.p_Path = ffn;
            m_frm.DBRetore.p_data = m_data;
            m_frm.DBRetore.p_MenuForm = this;


            // A successful restore sets m_isRestart and closes, which skips the exit prompt in
            // FormClosing.
            DialogResult rs = m_frm.DBRetore.ShowDialog();
            ////設定が変更される為、アプリケーション再起動
            if (rs == DialogResult.OK)
            {
                m_isRestart = true;
                this.Close();
            }
        }

        #endregion


        #region 終了メソッドメニュー内

        /// <summary>
        /// 終了メソッド(画面右上の×と同じ動作)
        /// </summary>
        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Goes through FormClosing with all its checks, the same as the window close button.
            Close();
        }

        #endregion

        #region メニュー内操作メソッド

        /// <summary>
        /// 操作履歴クリック
        /// 操作履歴画面表示分岐メソッド
        /// </summary>
        private void 操作履歴ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Open history window: restore and focus it. Otherwise create a new one with the
            // shared data.
            if (m_frm.OperationSummary.Visible)
            {
                m_frm.OperationSummary.WindowState = FormWindowState.Normal;
                m_frm.OperationSummary.Focus();
                return;
            }
            m_frm.OperationSummary = new frmOpSummary();
            m_frm.OperationSummary.p_MenuForm = this;
            m_frm.OperationSummary.p_data = m_data;
            m_frm.OperationSummary.Show();
        }

        /// <summary>
        /// 操作へマウスポインタ侵入
        /// </summary>
        private void 操作履歴ToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            statuslabel1.Text = "操作履歴を表示する";
        }

        /// <summary>
        /// 操作からマウスポインタ退出
        /// </summary>
        private void 操作履歴ToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            Status1Clear();
        }

        /// <summary>
        /// 警報履歴クリック
        /// 警報履歴画面表示分岐メソッド
        /// </summary>
        private void 警報履歴ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_frm.AlarmSummary.Visible)
            {
                m_frm.AlarmSummary.WindowState = FormWindowState.Normal;
                m_frm.AlarmSummary.Focus();
                return;
            }
            m_frm.AlarmSummary = new frmAlarmSummary();
            m_frm.AlarmSummary.p_data = m_data;
            m_frm.AlarmSummary.p_MenuForm = this;
            m_frm.AlarmSummary.Show();
        }

        /// <summary>
        /// 警報履歴へマウスポインタ侵入
        /// </summary>
        private void 警報履歴ToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            statuslabel1.Text = "警報履歴を表示する";
        }

        /// <summary>
        /// 警報履歴からマウスポインタ退出
        /// </summary>
        private void 警報履歴ToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            Status1Clear();
        }

        /// <summary>
        /// ログアウト操作
        /// </summary>
        private void ログインアウトToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool ckeck = false;
            // Checks every receiver, and ReturnTree runs once if any of them has IsRootChange set.
            for (int i = 0; i < m_data.Receiver.Length; i++)
            {
                if (m_data.Receiver[i].IsRootChange)
                {
                    ckeck = true;
                }
            }

            if (ckeck)
            {
                ReturnTree();
            }

            // Engineering mode is turned off and the title is refreshed before logging out.
            m_data.PC.IsEngineering = false;

            Title();

            //ログアウト操作履歴書込み
            if (m_data.User.UserID != string.Empty)
            {
                using (LogDataDb logdata = new LogDataDb())
                {
                    logdata.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "ログイン/ログアウト", "ログアウト", "");
                }
            }

            LoginForm(false);
        }

        /// <summary>
        /// Closes all child windows, reloads the user table and shows the modal login. Its result
        /// decides whether the menus unlock or stay locked.
        /// </summary>
        public void LoginForm(bool islockout)
        {
            AllFormClose();

            //ログイン画面のユーザ一覧(起動時には読み込まれていない)
            using (LogDataDb db = new LogDataDb())
            {
                m_data.PC.TbUser = db.ReadUserData();
            }

            m_frm.Login = new frmLogin();
            m_frm.Login.p_data = m_data;
            m_frm.Login.p_MenuForm = this;
            m_frm.Login.IsLockOut = islockout;
            DialogResult rs = m_frm.Login.ShowDialog();

            m_dtUserTimeOut = System.DateTime.Now;
            // Takes the login window's p_data back into m_data, so later code uses whatever object
            // the login left there.
            m_data = m_frm.Login.p_data;
            m_frm.Login.Dispose();

            // On a failed or cancelled login, everything stays locked and the exit item is
            // disabled, so FormClosing refuses to close until someone logs in.
            if (rs != DialogResult.OK)
            {
                UserALLLockorUnlock(false);
                終了ToolStripMenuItem.Enabled = false;
                操作ToolStripMenuItem.Enabled = false;
                ログインアウトToolStripMenuItem.Text = "ログイン";
                this.Text = "MD8srセキュリティ機能付きアプリケーションソフト Ethernet版" + m_strversion;
            }
            else
            {
                UserAuthLock();
                操作ToolStripMenuItem.Enabled = true;
                ログインアウトToolStripMenuItem.Text = "ログアウト";
                this.Text = "MD8srセキュリティ機能付きアプリケーションソフト Ethernet版" + m_strversion + "  " + "『" + m_data.User.UserID + "』";
                // The tree is given the data returned by the login, and the timeout start is set
                // again after activation.
                m_tree.p_data = m_data;
                Application.DoEvents();
                Activate();
                m_dtUserTimeOut = System.DateTime.Now;
            }
        }

        #endregion

    }
}
