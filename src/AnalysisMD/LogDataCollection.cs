/*
 * Runs collection of recorded data from transmitters behind LAN receivers: it decides when an
 * automatic collection is due, resets per-transmitter state, and runs a polling loop that hands
 * out collection triggers per receiver until every selected transmitter has finished, or until the
 * run is cancelled or times out. LogDataAutoReadLAN, or another caller that has set LogTotalCount,
 * calls LogDataReadStartLAN, which initializes each receiver through LogDataReadInit and then only
 * sets and reads flags. LogTriggerProcessLAN sends the triggers for transmitters flagged
 * IsLogTriggerStart. LogCollectWatchLAN reads finished buffers, passes them through
 * LogDataAnalysis and raises LogDataCollect. The methods share state only through status flags and
 * counters on TransmitterData and ReceiverData and through this object's fields, so the loop
 * advances only as other calls change those flags.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// Holds the state of one collection run: the cancel and stop flags polled by the loop, the
    /// count of data points still expected, the stopwatch timing the run, and the report of
    /// transmitters still triggered when a run was aborted.
    /// </summary>
    public class LogDataCollection
    {
        // 終了処理判定用
        private Stopwatch m_logsw = new Stopwatch();

        private Message m_msg = new Message();

        private clsDebugLog m_debug = new clsDebugLog();

        private ProgressBar m_prog = new ProgressBar();

        /// <summary>
        /// When true, the polling loop aborts with the cancel result. LogDataReadInit clears it for
        /// each transmitter it initializes, so a cancel that is set before a run starts is
        /// discarded.
        /// </summary>
        private bool m_logcancel;   //収録データ取得中の中止

        /// <summary>
        /// Read by the polling loop only when it runs in automatic mode. Nothing in this class
        /// clears it.
        /// </summary>
        private bool m_logstop;

        public bool p_IsLogCancel
        {
            get { return m_logcancel; }
            set { m_logcancel = value; }
        }

        public bool p_IsLogStop
        {
            get { return m_logstop; }
            set { m_logstop = value; }
        }

        /// <summary>
        /// Sum of the data points still expected across all collecting transmitters.
        /// LogDataAutoReadLAN adds 16000 per reachable transmitter and LogDataAnalysis subtracts
        /// what each block consumes. In manual mode the progress bar's Maximum is set from it and
        /// its Value becomes Maximum minus the current count.
        /// </summary>
        private int m_logtotalcount;    // 取得中の総数

        public int LogTotalCount
        {
            get { return m_logtotalcount; }
            set { m_logtotalcount = value; }
        }

        private int m_logtriggercnt;

        public int LogTriggerCnt
        {
            get { return m_logtriggercnt; }
            set { m_logtriggercnt = value; }
        }

        public Stopwatch Logsw
        {
            get { return m_logsw; }
            set { m_logsw = value; }
        }

        /// <summary>
        /// Queues database work on a background thread: operation-history entries, log event time
        /// updates and the saving of collected data.
        /// </summary>
        private ThreadDB m_dbthread = new ThreadDB();
        public ThreadDB p_DBThread
        {
            get { return m_dbthread; }
            set { m_dbthread = value; }
        }

        //トリガ履歴取得
        private string m_logtrigger = string.Empty;
        /// <summary>
        /// m_logtrigger is cleared when a loop starts. On abort it gains one entry with ID and
        /// trigger time for each transmitter still in IsLogTrigger, and LogDataAutoReadLAN appends
        /// it to the history entry when the result is neither empty nor a cancel.
        /// </summary>
        public string LogTrigger
        {
            get { return m_logtrigger; }
            set { m_logtrigger = value; }
        }

        /// <summary>
        /// Calls to these Conditional methods, argument expressions included, are left out of
        /// builds without the DEBUG symbol, and their bodies are empty, so they have no effect in
        /// any build.
        /// </summary>
        [Conditional("DEBUG")]
        public void DebugLogData(BufferData.LogData log, PCData pc)
        {
        }

        [Conditional("DEBUG")]
        public void DebugTextData(string text)
        {
        }

        [Conditional("DEBUG")]
        private void DebugTrigger(string text, string strdatetime)
        {
        }

        /// <summary>
        /// Sets both ref flags to true when an automatic collection was missed, either because a
        /// whole cycle passed with no run or because this cycle's scheduled time has passed and is
        /// later than the last recorded run (pc.dtLogAutoTime). It only ever sets the flags to
        /// true, so the caller's values stand otherwise, and cycles other than one day or one month
        /// leave them untouched.
        /// </summary>
        public void LogAutoCollectionRestart(PCData pc, ref bool islogDataAuto, ref bool islogOneCollect)
        {
            DateTime dtnow = pc.BaseTime;
            DateTime dtlogautotime = new DateTime();
            DateTime dtlogautotime1;
            DateTime dtbasetime;

            // The scheduled time for today is built as text (today's date plus LogTime's hour,
            // minute and second) and parsed back with Convert.ToDateTime, which parses with the
            // current culture.
            if (pc.LogCycle == "1日")
            {
                //設定日付時分秒
                dtlogautotime = Convert.ToDateTime(dtnow.Date.ToString("yyyy/MM/dd ") + pc.LogTime.Hour.ToString("00") + ":" + pc.LogTime.Minute.ToString("00") + ":" + pc.LogTime.Second.ToString("00"));
                //システム日付
                dtlogautotime1 = new DateTime(dtnow.Year,dtnow.Month,dtnow.Day);
                // dtbasetime is the calendar date of the day after the last automatic run. The
                // first test fires when today's date is later than that, which means at least two
                // days after the last run: last run on day D, today D+2, and D+2 > D+1 sets both
                // flags.
                DateTime dtNextLogAutoTime = pc.dtLogAutoTime.AddDays(1);
                dtbasetime = new DateTime(dtNextLogAutoTime.Year, pc.dtLogAutoTime.AddDays(1).Month, pc.dtLogAutoTime.AddDays(1).Day);

                if (dtlogautotime1 > dtbasetime)
                {
                    islogDataAuto = true;
                    islogOneCollect = true;
                }
                // Example: LogTime 08:00, last run on day D at 08:00, BaseTime day D+1 at 09:00.
                // Today's schedule is D+1 08:00, which is before 09:00 and after the last run, so
                // both flags are set. At 07:00 the first condition fails and nothing is set.
                if ((dtnow > dtlogautotime)&&(dtlogautotime > pc.dtLogAutoTime))
                {
                    islogDataAuto = true;
                    islogOneCollect = true;
                }
            }
            else if (pc.LogCycle == "1ヶ月")
            {
                // The configured day is clamped to the length of the current month. The month is
                // read from the system clock and the leap-year test uses BaseTime's year. With
                // LogDay 31 or 30, April, June, September and November give 30, February gives 29
                // or 28, and every other month keeps the configured value.
                int logday = pc.LogDay;
                if ((logday == 31) || (logday == 30))
                {
                    switch (System.DateTime.Now.Month) // 現在の月を調べる
                    {
                        case 4:
                        case 6:
                        case 9:
                        case 11:
                            logday = 30; // 月の日数が30日
                            break;
                        case 3:
                        case 5:
                        case 10:
                            break;
                        case 2:
                            if (System.DateTime.IsLeapYear(dtnow.Year))
                                logday = 29; //うるう年
                            else
                                logday = 28;
                            break;
                    }
                }
                else if (logday == 29)
                {
                    // LogDay 29 changes only in February of a non-leap year, where it becomes 28.
                    if ((System.DateTime.Now.Month == 2) && (!System.DateTime.IsLeapYear(dtnow.Year)))
                    {
                        logday = 28;
                    }
                }

                //設定日付時分秒
                dtlogautotime = Convert.ToDateTime(dtnow.Date.ToString("yyyy/MM") + "/" + logday.ToString("00") + " " + pc.LogTime.Hour.ToString("00") + ":" + pc.LogTime.Minute.ToString("00") + ":" + pc.LogTime.Second.ToString("00"));
                //システム日付
                dtlogautotime1 = new DateTime(dtnow.Year, dtnow.Month, dtnow.Day);
                // Monthly counterpart of the daily check: dtbasetime is the date one month after
                // the last run. DateTime.AddMonths moves the day back to the last valid day, so a
                // last run on the 31st followed by a 30-day month gives the 30th.
                DateTime dtNextLogAutoTime = pc.dtLogAutoTime.AddMonths(1);
                dtbasetime = new DateTime(dtNextLogAutoTime.Year, pc.dtLogAutoTime.AddMonths(1).Month, pc.dtLogAutoTime.AddMonths(1).Day);

                if (dtlogautotime1 > dtbasetime)
                {
                    islogDataAuto = true;
                    islogOneCollect = true;
                }
                if ((dtnow > dtlogautotime)&&(dtlogautotime > pc.dtLogAutoTime))
                {
                    islogDataAuto = true;
                    islogOneCollect = true;
                }
            }
        }

        /// <summary>
        /// Returns true only while BaseTime falls in the scheduled minute. Seconds are not
        /// compared, so every call within that minute returns true. The no-collection setting and
        /// any cycle string not handled here return false.
        /// </summary>
        public bool LogAutoCollectionTrigger(PCData pc)
        {
            DateTime dtbasetime = pc.BaseTime;
            bool islogOneCollect = false;

            if (pc.LogCycle == "収集無し")
            {
                islogOneCollect = false;
            }
            else if (pc.LogCycle == "3時間")
            {
                // The three-hour cycle matches minute 0 of hours 0, 3, 6, up to 21.
                if ((dtbasetime.Hour % 3 == 0) && (dtbasetime.Minute == 0))
                    islogOneCollect = true;
            }
            else if (pc.LogCycle == "1日")
            {
                if (dtbasetime.Hour == pc.LogTime.Hour)
                {
                    if (dtbasetime.Minute == pc.LogTime.Minute)
                    {
                        islogOneCollect = true;
                    }
                }
            }
            else if (pc.LogCycle == "1ヶ月")
            {
                // Same month-length clamping as in LogAutoCollectionRestart. Example: LogDay 31 in
                // June becomes 30, so collection fires on the 30th at LogTime's hour and minute.
                int logday = pc.LogDay;
                if ((logday == 31) || (logday == 30))
                {
                    switch (System.DateTime.Now.Month) // 現在の月を調べる
                    {
                        case 4:
                        case 6:
                        case 9:
                        case 11:
                            logday = 30; // 月の日数が30日
                            break;
                        case 3:
                        case 5:
                        case 10:
                            break;
                        case 2:
                            if (System.DateTime.IsLeapYear(dtbasetime.Year))
                                logday = 29; //うるう年
                            else
                                logday = 28;
                            break;
                    }
                }
                else if (logday == 29)
                {
                    if ((System.DateTime.Now.Month == 2) && (!System.DateTime.IsLeapYear(dtbasetime.Year)))
                    {
                        logday = 28;
                    }
                }
                if (dtbasetime.Day == logday)
                {
                    if (dtbasetime.Hour == pc.LogTime.Hour)
                    {
                        if (dtbasetime.Minute == pc.LogTime.Minute)
                        {
                            islogOneCollect = true;
                        }
                    }
                }
            }
            else
            {
                islogOneCollect = false;
            }

            return islogOneCollect;
        }

        /// <summary>
        /// Sends one cancel-trigger command, then six rounds of buffer delete followed by a
        /// collection-request change. It stops at the first non-empty string a command returns and
        /// passes it back, and it returns an empty string only when every command succeeded.
        /// </summary>
        public string LogBufferAllClear(ComMDTCPIP comtcpip, BufferData.LogData log)
        {
            string str = String.Empty;

            // 全送信器に対してトリガキャンセル
            str = comtcpip.CancelTrigger(16);
            if (str != String.Empty)
                return str;

            for (int i = 0; i < 6; i++)
            {
                str = comtcpip.LogDataBufferDelete();
                if (str != String.Empty)
                    return str;

                // 取得要求設定
                str = comtcpip.LogDataBufferChange(log);
                if (str != String.Empty)
                    return str;
            }
            return String.Empty;
        }

        /// <summary>
        /// For each transmitter that the polling loop flagged IsLogTriggerStart, this sends one
        /// collection trigger. The first error string returned stops the scan: transmitters later
        /// in the array keep their start flag for a later call, and the failing one has already
        /// moved to IsLogTrigger.
        /// </summary>
        public string LogTriggerProcessLAN(ComMDTCPIP comtcpip, TransmitterData[] transmitter, PCData pc, frmMenu owner)
        {
            string str = String.Empty;

            for (int i = 0; i < transmitter.Length; i++)
            {
                // トリガー開始
                //送信器がトリガ非実行中で、リトライ中か新規で取得に入る
                if (transmitter[i].Status.IsLogTriggerStart)
                {
                    // The transmitter is moved from "start requested" to "in flight" before any
                    // command is sent, so the loop's scheduling test, which requires both flags
                    // false, cannot pick it again.
                    transmitter[i].Status.IsLogTrigger = true;
                    transmitter[i].Status.IsLogTriggerStart = false;

                    // 送受信確認
                    m_logsw.Restart();

                    // モニタ中止
                    if (pc.IsMonitorCancel)
                    {
                        str = comtcpip.CancelTrigger(8);
                        if (str != String.Empty)
                            return str;
                        // When monitoring is to be cancelled first, the calling thread blocks for
                        // pc.MonitorWait milliseconds for each transmitter it triggers.
                        Thread.Sleep(pc.MonitorWait);
                    }

                    str = LogTriggerLAN(comtcpip, transmitter[i]);
                    if (str != String.Empty)
                    {
                        return str;
                    }

                }
            }

            return String.Empty;
        }

        /// <summary>
        /// Sends the trigger for one transmitter and returns the command's error string, which is
        /// empty on success. A negative requested count is logged and replaced by 1. TriggertDate
        /// is stamped so an aborted run can report when the trigger went out.
        /// </summary>
        private string LogTriggerLAN(ComMDTCPIP comtcpip, TransmitterData transmitter)
        {
            string str = String.Empty;

            if (transmitter.LogData.Num < 0)
            {
                m_debug.DebugLog("トリガ", "要求データ数がマイナス：" + transmitter.LogData.Num.ToString());
                transmitter.LogData.Num = 1;
            }

            transmitter.LogData.TriggertDate = DateTime.Now;

            string strTriggerdate = transmitter.LogData.TriggertDate.ToString("yyyy/MM/dd HH:mm:ss");
            // IsData00 selects the begin-date trigger, which takes no start date. Otherwise the
            // request starts at LogData.StartDate, which LogDataAnalysis advances after each
            // block.
            if (transmitter.LogData.IsData00)
                DebugTrigger("受信器ID：" + comtcpip.ID.ToString("X") +
                             "[先頭収録データ収集トリガ]\r\nID:" + transmitter.ID.ToString("X") + "\r\n要求データ数:" + transmitter.LogData.Num.ToString(), strTriggerdate);
            else
                DebugTrigger("受信器ID：" + comtcpip.ID.ToString("X") +
                             "[収録データ収集トリガ]\r\nID:" + transmitter.ID.ToString("X") + "\r\n要求開始日時:" + transmitter.LogData.StartDate.ToString() + "\r\n要求データ数:" + transmitter.LogData.Num.ToString(),
                             strTriggerdate);

            // トリガー
            if (transmitter.LogData.IsData00)
                str = comtcpip.LogCollectionBeginDateTrigger(transmitter.ID, transmitter.LogData.Num);
            else
                str = comtcpip.LogCollectionTrigger(transmitter.ID, transmitter.LogData.StartDate, transmitter.LogData.Num);

            return str;
        }

        /// <summary>
        /// If neither the auto-collected nor the manual-collected flag is set, every transmitter is
        /// marked ended and untriggered and nothing is read. Otherwise each transmitter that
        /// qualifies has its buffer read, analyzed, saved and announced, or goes through TimeOut if
        /// IsLogTimeout is set. It returns at the first communication error, or after the first
        /// timeout, so transmitters later in the array wait for the next call.
        /// </summary>
        public string LogCollectWatchLAN(ComMDTCPIP commdtcpip, ReceiverData receiver, PCData pc, bool isautologcollected, bool ismanuallogcollected, frmMenu ownerform)
        {
            TransmitterData[] transmitter = receiver.Transmitter;
            string str = String.Empty;

            if (!isautologcollected && !ismanuallogcollected)
            {
                for (int i = 0; i < transmitter.Length; i++)
                {
                    transmitter[i].Status.IsLogEnd = true;
                    transmitter[i].Status.IsLogTrigger = false;
                    transmitter[i].Status.IsLogCollectStart = false;
                }
                return String.Empty;
            }

            // 取得失敗・成功は取得終了として判定する
            for (int i = 0; i < transmitter.Length; i++)
            {
                if (transmitter[i].Status.IsLogCollectStart)
                {
                    // A transmitter flagged to start collecting whose data is already marked saved
                    // is only logged here, and the condition below skips it.
                    if(transmitter[i].LogData.IsLogSave)
                    {
                        m_debug.DebugLog("収録データ収集", "イベント時刻が更新されているが、収録データ取得していない");
                        commdtcpip.DebugText("\r\n送信器ID：" + transmitter[i].ID.ToString("X") + "：IsCollect = " + 
                                            transmitter[i].LogData.IsCollect.ToString() + "/IsLogSave = " + transmitter[i].LogData.IsLogSave.ToString() + "\r\n"); 
                    }
                }

                // A block is processed only once: collect-start is cleared straight away, and
                // IsLogSave, once set, excludes it on later calls. A transmitter with TotalNum 0
                // has nothing left to request and is skipped.
                if (transmitter[i].Status.IsLogCollectStart && transmitter[i].LogData.IsCollect && !transmitter[i].LogData.IsLogSave && (transmitter[i].LogData.TotalNum > 0))
                {
                    transmitter[i].Status.IsLogCollectStart = false;
                    if (!transmitter[i].Status.IsLogTimeout)
                    {
                        BufferData.LogData log = transmitter[i].LogData;
                        // Per-read fields (channel count, ID, data count, deficit flag, record
                        // dates and two fresh channel objects) are reset before the buffer is read
                        // into templog.
                        log.ChNum = 0;
                        log.ID = 0;
                        log.DataNum = 0;
                        log.IsEnableDeficit = false;
                        log.LogRecordDate.Clear();
                        CHData[] chs = new CHData[2]{new CHData(),new CHData()};
                        log.SetChs(chs);
                        log.IsLogIDMiss = false;
                        BufferData.LogData templog = new BufferData.LogData();
                        LogDataDb logdb = new LogDataDb();
                        
                        //　送信器IDとNAT通信の送信器ID一致判定するには、Read要求の送信器IDが必要なので
                        string ids = string.Empty;
                        str = commdtcpip.LogDataReadProcess(transmitter[i].LogData, templog, transmitter[i].ID, ref ids);
                        // On each communication error in this branch, TimeOut uses up a retry or
                        // ends the transmitter. The communication error string is returned to the
                        // caller and TimeOut's own result is discarded.
                        if (str != String.Empty)
                        {
                            TimeOut(receiver, transmitter[i]);
                            return str;
                        }

                        ComData comdata = new ComData();
                        List<TransmitterInfo[]> infos = new List<TransmitterInfo[]>();
                        str = comdata.ComStatusLANOne(commdtcpip, transmitter[i].TerminalNo, transmitter[i], ownerform, infos);                            
                        if (str != String.Empty)
                        {
                            TimeOut(receiver, transmitter[i]);
                            return str;
                        }
                        // Refreshes the transmitter's tree node with the status information that
                        // ComStatusLANOne filled into infos.
                        ExTreeNode trenode = ownerform.TransmitterNodeSearch(transmitter[i]);
                        ownerform.UpdateTransmitterInfoOne(trenode, infos);
                        
                        // 送信器のモニタを再開する
                        str = commdtcpip.MonitoringData(transmitter[i].TerminalNo, transmitter[i].ID, transmitter[i].Monitor);
                        if (str != String.Empty)
                        {
                            TimeOut(receiver, transmitter[i]);
                            return str;
                        }
                        // After monitoring restarts, the overview list is refreshed before the
                        // block is analyzed.
                        ownerform.UpdateItiran(false);

                        // 収録ﾃﾞｰﾀ判定・格納
                        LogDataAnalysis(commdtcpip, log, templog, transmitter[i].ID, pc, ids, ownerform);

                        // IsLogSave is set before the save is queued, which keeps the condition
                        // above from reading this transmitter again while the background save
                        // runs. A block whose IDs did not match is not saved.
                        m_dbthread.UpdateLogEventTimeThread(receiver);
                        if (!transmitter[i].LogData.IsLogIDMiss)
                        {
                            transmitter[i].LogData.IsLogSave = true;
                            // スレッドの間にデータを消さないように
                            m_dbthread.LogDataSaveThread(transmitter[i], pc);
                        }
                        // The collection-end event is raised for every block that did not time
                        // out, including blocks rejected for an ID mismatch.
                        LogCollectEventArgs args = new LogCollectEventArgs();
                        args.transmitter = transmitter[i];
                        OnLogDataCollectEnd(args);
                    }
                    else
                    { 
                        // Timeout path: the event time is written synchronously, and TimeOut's
                        // result ("リトライ" or empty) is returned directly.
                        LogDataDb logdb = new LogDataDb();
                        logdb.UpdateLogEventTime(receiver);
                        return TimeOut(receiver, transmitter[i]);
                    }
                }
            }

            return String.Empty;
        }

        /// <summary>
        /// With retries left, this consumes one retry and frees the receiver's trigger slot, then
        /// clears IsLogTrigger so the polling loop schedules the transmitter again, and returns the
        /// retry marker. With none left, the transmitter ends: Failure if no block has been
        /// analyzed yet (IsFirstData), otherwise Deficit, and TotalNum 0 plus IsLogEnd let the loop
        /// count it finished. Example: Retry 3 gives three retries, and the fourth timeout ends it.
        /// </summary>
        private string TimeOut(ReceiverData receiver, TransmitterData transmitter)
        {
            if (transmitter.LogData.Retry > 0)
            {
                transmitter.LogData.Retry--;
                receiver.LogTriggerCnt--;
                transmitter.Status.IsLogTrigger = false;
                return "リトライ";
            }

            if (transmitter.LogData.IsFirstData)
            {
                transmitter.LogData.LogStatus = BufferData.LogData.LogStatusIndex.Failure;
            }
            else
            {
                transmitter.LogData.LogStatus = BufferData.LogData.LogStatusIndex.Deficit;
            }
            transmitter.Status.IsLogTrigger = false;
            transmitter.LogData.TotalNum = 0;
            transmitter.Status.IsLogEnd = true;
            return String.Empty;
        }

        /// <summary>
        /// Handles a block whose transmitter ID did not match. Marking IsLogIDMiss and zeroing
        /// templog's counts makes LogDataAnalysis treat the read as empty and keeps it from being
        /// saved. With retries left, one is consumed and the same range is requested again. With
        /// none left, the result is Failure for a first block, otherwise the deficit flag is set.
        /// Exceptions are only logged.
        /// </summary>
        private void IDdiff(ComMDTCPIP commdtcp, BufferData.LogData log, BufferData.LogData templog, int id, string ids, frmMenu ownerform)
        {
            try
            {
                string loss = string.Empty;
                if (log.IsData00)
                    loss += "「先頭データ」";
                else
                    loss += log.StartDate.ToString();
                log.IsLogIDMiss = true;
                templog.DataNum = 0;
                templog.LossStartNum = 0;
                if (log.Retry <= 0)
                {
                    if (log.IsFirstData)
                    {
                        log.LogStatus = BufferData.LogData.LogStatusIndex.Failure;
                    }
                    else
                    {
                        log.IsEnableDeficit = true;
                    }
                }
                else
                {
                    log.Retry--;
                    return;
                }
            }
            catch (Exception exc)
            {
                m_debug.DebugLog("IDdiff", exc);
            }
        }

        /// <summary>
        /// Identical handling for a mismatched or out-of-range buffer unique ID. LogDataAnalysis
        /// chooses this before the plain ID check.
        /// </summary>
        private void UniqueIDdiff(ComMDTCPIP commdtcp, BufferData.LogData log, BufferData.LogData templog, int id, frmMenu ownerform)
        {
            string loss = string.Empty;
            try
            {
                if (log.IsData00)
                    loss += "「先頭データ」";
                else
                    loss += log.StartDate.ToString();
                log.IsLogIDMiss = true;
                templog.DataNum = 0;
                templog.LossStartNum = 0;
                if (log.Retry <= 0)
                {
                    if (log.IsFirstData)
                    {
                        log.LogStatus = BufferData.LogData.LogStatusIndex.Failure;
                    }
                    else
                    {
                        log.IsEnableDeficit = true;
                    }
                 }
                else
                {
                    log.Retry--;
                    return;
                }
            }
            catch (Exception exc)
            {
                m_debug.DebugLog("UniqueIDdiff", exc);
            }
        }

        /// <summary>
        /// Carries the transmitter whose block has just been processed.
        /// </summary>
        public class LogCollectEventArgs : EventArgs
        {
            public TransmitterData transmitter;
        }

        public delegate void LogDataCollectEventHandler(object sender, LogCollectEventArgs e);
        public event LogDataCollectEventHandler LogDataCollect;
        /// <summary>
        /// Raises LogDataCollect synchronously on the thread that called LogCollectWatchLAN, so
        /// handlers run before that method continues.
        /// </summary>
        protected virtual void OnLogDataCollectEnd(LogCollectEventArgs e)
        {
            if (LogDataCollect != null)
            {
                LogDataCollect(this, e);
            }
        }

        /// <summary>
        /// Validates a block read into templog and then advances the transmitter's counters. A
        /// unique-ID mismatch, or a read unique ID above 100, is checked first. A matching unique
        /// ID with a different transmitter ID goes to IDdiff. Example: both unique IDs are 5 but
        /// templog.ID differs from id, so IDdiff runs.
        /// </summary>
        private void LogDataAnalysis(ComMDTCPIP commdtcp, BufferData.LogData log, BufferData.LogData templog, int id, PCData pc, string idds, frmMenu ownerform)
        {
            if (log.BufferUniqueID != templog.BufferUniqueID || templog.BufferUniqueID > 100)
                UniqueIDdiff(commdtcp, log, templog, id, ownerform);
            else if (templog.ID != id)//WifiかつBufferUniqueIDが同じでも送信器IDが違うことあり
                IDdiff(commdtcp, log, templog, id, idds, ownerform);

            // When a mismatch still has a retry left, the method returns before changing TotalNum
            // or StartDate, so the next trigger asks for the same range.
            if (log.IsLogIDMiss && log.Retry > 0)
                return;

            // 取得成功
            if (!log.IsLogIDMiss)
            {
                // Without a mismatch the block counts as Success, or as Deficit if any earlier or
                // current step set IsEnableDeficit.
                if (log.IsEnableDeficit)
                    log.LogStatus = BufferData.LogData.LogStatusIndex.Deficit;
                else
                    log.LogStatus = BufferData.LogData.LogStatusIndex.Success;
            }

            // 不足
            if (templog.DataNum > 0)
            {
                // A read shorter than a full 2000-point block means the transmitter has no more
                // data, so the whole remainder is dropped. Example: TotalNum 16000 with 1500
                // points read ends the transmitter and subtracts 16000. A full block subtracts
                // only Num, so 16000 becomes 14000.
                int num = 0;
                if (templog.DataNum < 2000)
                {//不足する数を残りデータ数とする
                    num = log.TotalNum;
                    log.TotalNum = 0;
                }
                else
                {//最後の2000データを取得する場合
                    num = log.Num;
                    log.TotalNum -= num;
                }
                LogTotalCount -= num;
            }
            else
            {
                // 不足　残りデータ消す。
                LogTotalCount -= log.TotalNum;
                // An empty read, including one zeroed by an ID mismatch, also drops the remaining
                // count, which ends the transmitter's collection.
                log.TotalNum = 0;

            }

            TimeSpan ts;

            // StartDate moves forward by the span the block covered. When timestamps were lost
            // partway and retries remain, it moves only up to the last good point so the next
            // request resumes there. Example: LossStartNum 501 at 60 s sampling gives 500 × 60 =
            // 30000 s. Otherwise Num × sampling is used, so 2000 points at 60 s gives 120000 s.
            if (templog.LossStartNum > 0)
            {
                // 収録日時が取得できなかった分。(再開時は明らかにデータが違う)
                if (!log.IsEnableDeficit)
                {
                    log.IsEnableDeficit = true;
                }

                // 収録データ終了時刻が取得されていない事を避ける。
                if (log.Retry > 0)
                {
                    ts = new TimeSpan(0, 0, Convert.ToInt32((templog.LossStartNum - 1) * log.Sampling.TotalSec));
                }
                else
                {
                    ts = new TimeSpan(0, 0, Convert.ToInt32(log.Num * log.Sampling.TotalSec));
                }
            }
            else
            {
                ts = new TimeSpan(0, 0, Convert.ToInt32(log.Num * log.Sampling.TotalSec));
            }

            log.StartDate = log.StartDate.Add(ts);
            if ((log.TotalNum > 0) && (log.StartDate > DateTime.Now))
            {
                log.StartDate = log.StartDate;
            }

            // ファーストデータ代入時のときに必要なので、ループ終了、収録データ取得終了でfalse
            if (log.IsFirstData) log.IsFirstData = false;
            // Both first-block flags are cleared only after a block gets this far, so a block
            // retried after a mismatch keeps them. Later blocks use LogCollectionTrigger with the
            // advanced StartDate, and a later timeout ends in Deficit rather than Failure.
            if (log.IsData00) log.IsData00 = false;
        }

        /// <summary>
        /// Automatic run: only transmitters with Terminal set take part, each expecting 16000
        /// points, so three reachable transmitters give LogTotalCount 48000. The others are marked
        /// not collecting. The loop runs in automatic mode with a detached progress bar and no read
        /// form, and start and result history entries are written unless the cycle is the repeat
        /// setting.
        /// </summary>
        public void LogDataAutoReadLAN(ReceiverData[] receivers, TransmitterData[] transmitter, frmMenu owner, ToolStripLabel statuslabel, RoutingTree tree, PCData pc, UserData user, bool autologcollect)
        {
            LogTotalCount = 0;
    
            ArrayList al = new ArrayList();
            for (int i = 0; i < transmitter.Length; i++)
            {
                //送受信ができている送信器のみ取得する
                if (transmitter[i].Terminal)
                {
                    transmitter[i].LogData.TotalNum = 16000;
                    transmitter[i].Status.IsLogTrigger = false;
                    transmitter[i].Status.IsLogEnd = false;
                    transmitter[i].Status.LogStep = 0;
                    transmitter[i].LogData.IsCollect = true;
                    transmitter[i].LogData.IsLogSave = false;
                    al.Add(transmitter[i]);
                    LogTotalCount += 16000;
                }
                else
                {
                    transmitter[i].LogData.IsCollect = false;
                }
            }
            TransmitterData[] logtransmitter = (TransmitterData[])al.ToArray(typeof(TransmitterData));

            DateTime sourceDate = new DateTime();
            ProgressBar prog = new ProgressBar();
            if (pc.LogCycle != "リピート")
            {
                m_dbthread.OperationHistoryThread("自動動作", String.Empty, "収録データ収集", "収録データ自動収集開始", String.Empty, string.Empty);
            }
            Label lblLogTON = new Label();
            // Passing null for the read form works because each use of logform in the loop is
            // guarded by !autologcollect, and in automatic mode LogDataReadInit ignores the
            // default start date.
            string logcancel = LogDataReadStartLAN(receivers, logtransmitter, sourceDate, prog, owner, null, statuslabel, tree, pc, user, true);
            // An empty result is recorded as a normal end, "キャンセル" as a cancel, and any other
            // result (the loop's timeout) together with the list of transmitters still in flight.
            if (pc.LogCycle != "リピート")
            {
                if (logcancel == string.Empty)
                    m_dbthread.OperationHistoryThread("自動動作", string.Empty, "収録データ収集", "収録データ自動収集終了", String.Empty,string.Empty);
                else if (logcancel == "キャンセル")
                    m_dbthread.OperationHistoryThread("自動動作", string.Empty, "収録データ収集", "収録データ自動収集" + logcancel,
                                                       String.Empty,string.Empty);
                else
                    m_dbthread.OperationHistoryThread("自動動作", string.Empty, "収録データ収集", "収録データ自動収集" + logcancel,
                                                       String.Empty, "[タイムアウトした送信器]" + m_logtrigger);
            }
        }

        /// <summary>
        /// Polling loop for one run. Each pass checks the abort conditions, then for each connected
        /// receiver handles transmitters that signalled IsLogEnd and schedules new triggers up to
        /// pc.LogTriggerNum in flight per receiver. Transmitters of a disconnected receiver are
        /// marked Deficit and counted as done. It returns an empty string once the count of
        /// finished transmitters reaches logtransmitter.Length, "キャンセル" on cancel or stop, and
        /// "タイムアウト" after more than 3600 s.
        /// </summary>
        public string LogDataReadStartLAN(ReceiverData[] receivers, TransmitterData[] logtransmitter, DateTime startdate, ProgressBar _prog, frmMenu ownerform, frmDataRead logform, ToolStripLabel statuslabel, RoutingTree tree, PCData pc, UserData user, bool autologcollect)
        {
            int cnt = 0;
            long time = 0;
            int remainder;
            bool IsAutostop;
         
            // BeginInvoke queues this on the form's UI thread and returns at once, so the progress
            // bar is set later and reads LogTotalCount at that time.
            ownerform.BeginInvoke(new MethodInvoker(delegate
            {
                _prog.Maximum = LogTotalCount;
                _prog.Value = 0;
            }));
            

            for (int recnt = 0; recnt < receivers.Length; recnt++)
            {
                TransmitterData[] trans = receivers[recnt].Transmitter;
                receivers[recnt].LogTriggerCnt = 0;
                receivers[recnt].p_TotalStatus.IsLogCollectStart = false;

                LogDataReadInit(receivers[recnt], trans, startdate, statuslabel, autologcollect, pc.DataReadRetry);
            }

            // Manual runs also update the status label and the read form, but only while that form
            // is visible.
            if ((!autologcollect) && (logform.Visible))
            {
                ownerform.BeginInvoke(new MethodInvoker(delegate { statuslabel.Text = "収録データ収集中"; }));
                logform.ComStatus(frmDataRead.DataReadStatus.DATAREADSTART);
            }

            string logcancel = string.Empty;

            // Reset followed by Start zeroes the timer and starts it. Clearing the report here
            // keeps transmitters from an earlier run out of it.
            m_logsw.Reset();
            m_logsw.Start();
            m_logtrigger = String.Empty;
            try
            {
                while (true)
                {
                    // Whole seconds since the stopwatch was last reset or restarted. 3601 s or
                    // more means timeout. When a timeout and a cancel occur together, the timeout
                    // label is used.
                    remainder = Convert.ToInt32(m_logsw.ElapsedMilliseconds) / 1000;
                    IsAutostop = false;
                    if (autologcollect) IsAutostop = m_logstop;

                    // ユーザー操作によるキャンセルorロボット再開後にSTOP
                    if (m_logcancel || IsAutostop || remainder > 3600)
                    {
                        // 取得終了
                        m_logsw.Stop();
                        if (remainder > 3600)
                        {
                            logcancel = "タイムアウト";
                        }
                        else
                        {
                            logcancel = "キャンセル";
                        }

                        ownerform.BeginInvoke(new MethodInvoker(delegate { statuslabel.Text = String.Empty; }));

                        // Abort path: connected receivers get their cancel flag, every transmitter
                        // stops collecting and returns to Default, and each one still in flight is
                        // added to the report. Results are then sent and the views refreshed as on
                        // a normal end, but the method returns before the final reset loop.
                        for (int recnt = 0; recnt < receivers.Length; recnt++)
                        {
                            if (receivers[recnt].IsConn)
                            {
                                receivers[recnt].IsLogCancel = true;
                            }

                            TransmitterData[] tra = receivers[recnt].Transmitter;
                            for (int trcnt = 0; trcnt < tra.Length; trcnt++)
                            {
                                tra[trcnt].LogData.IsCollect = false;
                                tra[trcnt].LogData.LogStatus = BufferData.LogData.LogStatusIndex.Default;
                                if (tra[trcnt].Status.IsLogTrigger)
                                {
                                    m_logtrigger += "\r\n送信器ID:" + tra[trcnt].ID.ToString("X") +
                                               "\r\n要求開始日時:" +
                                               tra[trcnt].LogData.TriggertDate.ToString();
                                }
                            }
                        }

                        if (pc.IsFTP)
                            ownerform.FTPLogDataSend(logtransmitter);

                        //収録結果画面更新
                        ownerform.UpdateDataRead(false);

                        // CSV表示画面更新
                        ownerform.UpdateCSV(false);

                        return logcancel;
                    }

                    for (int recnt = 0; recnt < receivers.Length; recnt++)
                    {
                        TransmitterData[] trans = receivers[recnt].Transmitter;
                        // 受信器・送信器登録系（送受信エラーが出たまま）
                        if (receivers[recnt].IsConn)
                        {
                            for (int trcnt = 0; trcnt < trans.Length; trcnt++)
                            {
                                if (trans[trcnt].LogData.IsCollect)
                                {
                                    // Each end signal is consumed once by clearing it here.
                                    // prov_cnt copies the count now, so the queued delegate uses
                                    // this value: Maximum 48000 with 32000 remaining gives Value
                                    // 16000.
                                    if (trans[trcnt].Status.IsLogEnd)
                                    {
                                        trans[trcnt].Status.IsLogEnd = false;

                                        if (!autologcollect)
                                        {
                                            //進行状況グラフの表示
                                            int prov_cnt = LogTotalCount;                                            
                                            ownerform.BeginInvoke(new MethodInvoker(delegate
                                            {
                                                _prog.Value = _prog.Maximum - prov_cnt;
                                            }));
                                        }

                                        // Frees the receiver's trigger slot that was taken when
                                        // this transmitter was scheduled.
                                        receivers[recnt].LogTriggerCnt--;

                                        // A transmitter is counted as finished only once, when its
                                        // remaining count has reached zero. IsTotalEnd keeps it
                                        // from being counted again or rescheduled. An end signal
                                        // with data still remaining just frees the slot so the
                                        // check below can trigger the next block.
                                        if (trans[trcnt].LogData.TotalNum == 0 && !trans[trcnt].LogData.IsTotalEnd)
                                        {
                                            trans[trcnt].LogData.IsTotalEnd = true;
                                            time += trans[trcnt].LogData.TimeOut;
                                            if (trans[trcnt].LogData.IsEnableDeficit)
                                            {
                                                trans[trcnt].LogData.LogStatus = BufferData.LogData.LogStatusIndex.Deficit;
                                            }
                                            // 取得失敗（　エラー）画面のステータス更新
                                            if ((!autologcollect) && (logform.Visible))                                                 
                                            {
                                                // The 1-based TerminalNo is converted to the read
                                                // form's row index.
                                                logform.UpdateStatus(trans[trcnt].LogData.TerminalNo - 1, trans[trcnt]);
                                            }
                                            cnt++;
                                        }
                                    }

                                    // 受信器単位ステータス判定
                                    if ((!trans[trcnt].Status.IsLogTrigger)
                                         && (!trans[trcnt].Status.IsLogTriggerStart)
                                         && (!trans[trcnt].LogData.IsTotalEnd)
                                         && (receivers[recnt].LogTriggerCnt < pc.LogTriggerNum))
                                    {
                                        // A transmitter is scheduled only when it is idle, not
                                        // finished and the receiver is below its limit. Example:
                                        // LogTriggerNum 2 with three idle transmitters flags two
                                        // this pass, and the third waits for a slot. Each request
                                        // covers at most 2000 points: TotalNum 16000 requests
                                        // 2000, and 1500 requests 1500.
                                        receivers[recnt].LogTriggerCnt++;
                                        trans[trcnt].Status.IsLogTriggerStart = true;
                                        trans[trcnt].LogData.LogStatus = BufferData.LogData.LogStatusIndex.Com;

                                        if (trans[trcnt].LogData.TotalNum > 2000)
                                        {
                                            trans[trcnt].LogData.Num = 2000;
                                        }
                                        else
                                        {
                                            trans[trcnt].LogData.Num = trans[trcnt].LogData.TotalNum;
                                        }
                                    }
                                }
                            }
                        }
                        // 受信器・送信器登録系（送受信エラーが出た段階）
                        else
                        {
                            // For a disconnected receiver, every pending transmitter in this run
                            // that belongs to it (matched by ReceiverNo) is ended as Deficit and
                            // counted. The TotalNum > 0 test keeps later passes from counting it
                            // again.
                            receivers[recnt].LogTriggerCnt = 0;
                            try
                            {
                                for (int i = 0; i < logtransmitter.Length; i++)
                                {
                                    int termno = logtransmitter[i].ReceiverNo;
                                    if(receivers[recnt].ReceiverNo == termno)
                                    {
                                        if(logtransmitter[i].LogData.TotalNum > 0)
                                        {
                                            logtransmitter[i].LogData.TotalNum = 0;
                                            logtransmitter[i].LogData.IsTotalEnd = true;
                                            logtransmitter[i].Status.IsLogEnd = true;
                                            logtransmitter[i].LogData.LogStatus = BufferData.LogData.LogStatusIndex.Deficit;
                                            cnt++;
                                        }
                                    }
                                }
                            }
                            catch (Exception exc)
                            {
                                m_debug.DebugLog("LogDataReadStartLAN 1", exc);
                            }
                        }
                    }

                    // cnt is kept across passes, and the guards above count each transmitter at
                    // most once, so this ends the loop exactly when all selected transmitters are
                    // finished.
                    if (cnt >= logtransmitter.Length)
                    {
                        m_logsw.Stop();
                        break;
                    }

                    // The 10 ms sleep keeps the loop from spinning. DoEvents processes pending
                    // window messages on the calling thread between passes.
                    Thread.Sleep(10);
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop without setting logcancel, so the method carries on
                // through the normal completion steps and returns an empty string.
                m_debug.DebugLog("LogDataReadStartLAN 2", ex);
            }
            // 収録結果保存
            if (pc.IsFTP)
                ownerform.FTPLogDataSend(logtransmitter);

            //収録結果画面更新
            ownerform.UpdateDataRead(false);

            // CSV表示画面更新
            ownerform.UpdateCSV(false);

            ownerform.BeginInvoke(new MethodInvoker(delegate { statuslabel.Text = string.Empty; }));

            // After the run every transmitter on every receiver, whether it took part or not, is
            // set to not collecting with Default status.
            for (int recnt = 0; recnt < receivers.Length; recnt++)
            {
                TransmitterData[] trans = receivers[recnt].Transmitter;
                for (int trcnt = 0; trcnt < trans.Length; trcnt++)
                {
                    trans[trcnt].LogData.IsCollect = false;
                    trans[trcnt].LogData.LogStatus = BufferData.LogData.LogStatusIndex.Default;
                }
            }

            return logcancel;
        }

        /// <summary>
        /// Prepares each transmitter of a receiver for a run. Manual runs use the configured retry
        /// count and the chosen start date, or the default DateTime when reading from the oldest
        /// data. Automatic runs use 3 retries and resume from LossStartDate when one is stored.
        /// Otherwise they estimate the points since LastDate as elapsed ÷ sampling + 1 and read
        /// from the oldest data when that exceeds 16000.
        /// </summary>
        private void LogDataReadInit(ReceiverData receiver, TransmitterData[] logtransmitter, DateTime startdate, ToolStripLabel statuslabel, bool autologcollect, int retry)
        {
            for (int i = 0; i < logtransmitter.Length; i++)
            {
                if (!autologcollect)
                {
                    // 手動収録・リトライ
                    logtransmitter[i].LogData.Retry = retry;

                    // 先頭データ掲示オプション対策
                    if (!logtransmitter[i].LogData.IsData00)
                        logtransmitter[i].LogData.StartDate = startdate;
                    else
                        logtransmitter[i].LogData.StartDate = new DateTime();
                }
                // 自動収録のバッチ送信
                else if (autologcollect)
                {
                    // 自動収録・ケーブル抜けリトライ（取得失敗判定に関わるので調整必須
                    logtransmitter[i].LogData.Retry = 3;
                    
                    // 取得失敗した場合、失敗データ部分から取得する
                    DateTime sourcedate = new DateTime();
                    // The default DateTime serves as "no value": with no LastDate, or a zero
                    // sampling interval, collection starts from the oldest data.
                    if ((sourcedate.CompareTo(logtransmitter[i].LogData.LastDate) != 0) &&
                        (logtransmitter[i].LogData.LastSampling.TotalSec != 0))
                    {
                        if (sourcedate.CompareTo(logtransmitter[i].LogData.LossStartDate) != 0)
                        {
                            logtransmitter[i].LogData.IsData00 = false;
                            logtransmitter[i].LogData.StartDate = logtransmitter[i].LogData.LossStartDate;
                        }
                        else
                        {
                            TimeSpan ts = DateTime.Now - logtransmitter[i].LogData.LastDate;
                            double cnt = ts.TotalSeconds / logtransmitter[i].LogData.LastSampling.TotalSec;
                            // Example: LastDate 10 hours ago at 60 s sampling gives 600 + 1 = 601
                            // points, so reading starts at LastDate. At 1 s sampling, 5 hours
                            // gives 18001, which is more than 16000, so reading switches to the
                            // oldest data.
                            long total = Convert.ToInt64(cnt) + 1;
                            if (total > 16000)
                            {
                                logtransmitter[i].LogData.IsData00 = true;
                            }
                            else
                            {
                                logtransmitter[i].LogData.IsData00 = false;
                                logtransmitter[i].LogData.StartDate = logtransmitter[i].LogData.LastDate;  
                            }
                        }
                    }
                    else
                    {
                        logtransmitter[i].LogData.IsData00 = true;
                    }
                }

                // The cancel flag is cleared once per transmitter initialized, so a receiver with
                // no transmitters leaves it unchanged. A receiver gets IsLogBufferClear when any
                // of its transmitters is marked collecting.
                m_logcancel = false;

                //収録中の送信器が存在したらバッファー消去指定
                if(logtransmitter[i].LogData.IsCollect)
                    receiver.IsLogBufferClear = true;

                // Per-run reset: status Com, no ID miss, IsFirstData true (so a failure before the
                // first analyzed block becomes Failure), step 0, and all trigger, end and
                // collect-start flags cleared so the loop can schedule the transmitter from
                // scratch.
                BufferData.LogData log = logtransmitter[i].LogData;
                log.ChNum = 0;
                log.ID = 0;
                log.DataNum = 0;
                log.IsEnableDeficit = false;
                log.LogRecordDate.Clear();
                logtransmitter[i].Status.IsLogTriggerStart = false;
                logtransmitter[i].LogData.IsTotalEnd = false;
                logtransmitter[i].Status.IsLogEnd = false;

                CHData[] chs = new CHData[2] { new CHData(), new CHData() };
                log.SetChs(chs);

                logtransmitter[i].Status.LogStep = 0;
                //トランスミッターのステータスを初期化
                logtransmitter[i].LogData.LogStatus = BufferData.LogData.LogStatusIndex.Com;
                logtransmitter[i].LogData.IsLogIDMiss = false;
                logtransmitter[i].LogData.IsFirstData = true;

                logtransmitter[i].Status.IsLogTrigger = false;
                logtransmitter[i].Status.IsLogCollectStart = false;
            }
        }

    }
}
