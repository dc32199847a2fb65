/*
 * Part of the main menu form. It reads per-transmitter log tables and evaluates, clears and sends
 * data-loss warnings. It also runs the scheduled daily CSV export, serialises communication, loads
 * or restores data at start-up, formats measured values for display, applies changed PC settings
 * to the tree and routing list, and checks free disk space. Data-loss handling runs in stages:
 * LogDataLossWarningAll or LogDataLossWarning extract loss data through m_dbthread,
 * LogDataLossWarningAlarm turns it into per-transmitter flags via DataLossCheck, and
 * DataLossComLAN later emits and resets the counters those steps leave on each receiver. Shared
 * state lives in m_data (PC settings, receivers, transmitters) and in form fields such as the CSV
 * flags, lockObj and the restore flags that the start-up loops poll. Several methods reach
 * controls through BeginInvoke so they can be called from worker or timer threads.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using AnalysisMD.ctl;
using System.IO;
using Microsoft.VisualBasic;
using System.Diagnostics;
using AnalysisMD.ds;

namespace AnalysisMD
{
    public partial class frmMenu : BaseForm
    {
        /// <summary>
        /// Fetches one table per transmitter from the MAIN log database for the given period, in
        /// the same order as terminals. The instance name is applied only when non-empty; otherwise
        /// m_dbthread keeps whatever it had. The DB timeout is refreshed from the PC settings on
        /// each call. The loop stops at the first non-empty error message, so entries after the
        /// failing transmitter stay null and the caller must check strErrMsg before using the
        /// array.
        /// </summary>
        public DataTable[] LogDataTableAll(DateTime startdate, DateTime enddate, TransmitterData[] terminals, ref string strErrMsg, string InstanceName)
        {
            if (InstanceName != string.Empty)
            {
                m_dbthread.InstanceName = InstanceName;
            }
            m_dbthread.DBTimeOut = m_data.PC.DBTimeOut;
            DataTable[] dt = new DataTable[terminals.Length];
            for (int i = 0; i < terminals.Length; i++)
            {
                dt[i] = m_dbthread.LogDataPeriodThread(startdate, enddate, terminals[i], LogDataDb.DATABASETYPE.MAIN, ref strErrMsg);
                if (strErrMsg != string.Empty)
                {
                    break;
                }
            }
            return dt;
        }

        /// <summary>
        /// Clears data-loss state when loss monitoring is disabled (DataLoss setting 0); with any
        /// other setting it does nothing. Each transmitter still flagged as in loss gets a one-shot
        /// exit: the mail flag is raised, the loss flag dropped, a history row with false written,
        /// and the receiver's Warningrecount increased so DataLossComLAN will report it. Always
        /// returns true.
        /// </summary>
        private bool LogDataLossRelease(ReceiverData[] receivers)
        {
            if (m_data.PC.DataLoss == 0)
            {
                // 受信器単位でのデータロス確認
                if (receivers.Length > 0)
                {
                    for (int i = 0; i < receivers.Length; i++)
                    {
                        TransmitterData[] terminal = receivers[i].Transmitter;
                        for (int j = 0; j < terminal.Length; j++)
                        {
                            if (terminal[j].Status.IsLossLogData)
                            {
                                terminal[j].Status.IsLossLogDataMail = true;
                                terminal[j].Status.IsLossLogData = false;
                                using (LogDataDb db = new LogDataDb())
                                {
                                    // The last argument is false here, as on every exit from loss;
                                    // DataLossCheck passes true only when a transmitter enters
                                    // loss.
                                    db.InsertDataLossHistory(m_data.PC.TbTrn, DateTime.Now, receivers[i], terminal[j], false);
                                }
                                receivers[i].Warningrecount++;
                            }
                            else
                            {
                                terminal[j].Status.IsLossLogDataMail = false;
                            }
                            // OR-accumulates, so a receiver's flashing flag can only be raised
                            // here, never cleared.
                            receivers[i].p_TotalStatus.IsWarningFlusing |= terminal[j].Status.IsLossLogDataMail;
                        }
                        //１フレーム全体でのデータロス確認
                        receivers[i].p_TotalStatus.IsLossLogData = false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Extracts loss data for all given transmitters through m_dbthread, then re-evaluates
        /// warnings for every receiver in m_data. The result comes from LogDataLossWarningAlarm,
        /// which always returns true.
        /// </summary>
        public bool LogDataLossWarningAll(TransmitterData[] terminals, PCData pc)
        {
            m_dbthread.LogDataDataLossAllExtractThread(terminals, pc);
            return LogDataLossWarningAlarm();
        }

        /// <summary>
        /// Single-transmitter counterpart of LogDataLossWarningAll; the alarm pass that follows
        /// still walks every receiver in m_data, not only this transmitter's.
        /// </summary>
        private bool LogDataLossWarning(TransmitterData _transmitter, PCData pc)
        {
            m_dbthread.LogDataDataLossExtractThread(_transmitter, pc);
            return LogDataLossWarningAlarm();
        }

        /// <summary>
        /// Turns extracted loss data into flags for every receiver in m_data. For each transmitter
        /// it reads the previous date and, when one exists, the loss info. It then picks a
        /// reference time (loss start, else last date) and lets DataLossCheck decide whether the
        /// transmitter is in loss. A receiver's overall loss flag is set when any of its
        /// transmitters is in loss, and its flashing flag is OR-accumulated. Exceptions are only
        /// logged; the refresh is queued and db disposed in every case.
        /// </summary>
        private bool LogDataLossWarningAlarm()
        {
            LogDataDb db = new LogDataDb();
            ReceiverData[] rcv = m_data.Receiver;
            try
            {
                for (int i = 0; i < rcv.Length; i++)
                {
                    ReceiverData receiver = rcv[i];
                    // Works on a copy of the array; Array.Clone copies the array itself, not the
                    // objects its elements refer to.
                    TransmitterData[] terminal = (TransmitterData[])receiver.Transmitter.Clone();
                    for (int j = 0; j < terminal.Length; j++)
                    {
                        db.GetBeforeDate(terminal[j].LogData, m_data.PC);
                        DateTime dtstart = new DateTime();
                        // A default DateTime (DateTime.MinValue) means no earlier date was found,
                        // so loss info is not read for this transmitter; it still takes part in
                        // the status loop below.
                        if (dtstart.CompareTo(terminal[j].LogData.BeforeDate) == 0)
                        {
                            continue;
                        }
                        db.GetDataLossInfo(terminal[j]);
                    }

                    // With loss monitoring off this returns from the whole method, so only the
                    // first receiver's flag is cleared and later receivers are not visited; the
                    // finally block still runs.
                    if (m_data.PC.DataLoss == 0)
                    {
                        rcv[i].p_TotalStatus.IsLossLogData = false;
                        
                        return true;
                    }
                    //１フレーム全ての送信機に異常が存在するか？
                    bool allFlag = false;
                    bool IsWarningFlusings = false;
                    DateTime dt = new DateTime();
                    // Chooses the reference time per transmitter: the loss start date if set, else
                    // the last date. With neither, a transmitter still flagged as in loss gets the
                    // same one-shot exit as in LogDataLossRelease; otherwise its mail flag is
                    // cleared.
                    for (int s = 0; s < terminal.Length; s++)
                    {
                        if (dt.CompareTo(terminal[s].LogData.LossStartDate) != 0)
                        {
                            terminal[s].Status.IsLossLogData = (DataLossCheck(receiver, terminal[s], terminal[s].LogData.LossStartDate));
                        }
                        else if (dt.CompareTo(terminal[s].LogData.LastDate) != 0)
                        {
                            terminal[s].Status.IsLossLogData = (DataLossCheck(receiver, terminal[s], terminal[s].LogData.LastDate));
                        }
                        else if (terminal[s].Status.IsLossLogData)
                        {
                            terminal[s].Status.IsLossLogDataMail = true;
                            terminal[s].Status.IsLossLogData = false;
                            db.InsertDataLossHistory(m_data.PC.TbTrn, DateTime.Now, receiver, terminal[s], false);
                            receiver.Warningrecount++;
                        }
                        else
                        {
                            terminal[s].Status.IsLossLogDataMail = false;
                        }
                        allFlag = allFlag || terminal[s].Status.IsLossLogData;
                        IsWarningFlusings = IsWarningFlusings || (terminal[s].Status.IsLossLogDataMail);
                    }
                    rcv[i].p_TotalStatus.IsLossLogData = allFlag;
                    rcv[i].p_TotalStatus.IsWarningFlusing |= IsWarningFlusings;
                    terminal = new TransmitterData[0];
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(ex);
            }
            finally
            {
                // BeginInvoke queues the refresh on the UI thread, so it runs after this method
                // returns, whichever thread called it.
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    this.Refresh();
                }));
                db.Dispose();
            }
            return true;
        }

        /// <summary>
        /// Decides whether one transmitter lies in the loss window and records transitions. The
        /// samplings elapsed since dt are (BaseTime - dt) in seconds divided by the transmitter's
        /// sampling interval, rounded by Convert.ToInt32. The window is above 16000 minus the
        /// DataLoss setting and below 16001. Entering it writes a history row with true, bumps
        /// AlarmUpdateCnt and WarningCount. Leaving it, or any case where the count cannot be
        /// computed, writes a row with false and bumps Warningrecount. Returns whether the
        /// transmitter is in loss now.
        /// </summary>
        private bool DataLossCheck(ReceiverData receiver, TransmitterData transmitter, DateTime dt)
        {
            using (LogDataDb db = new LogDataDb())
            {
            DateTime basetime = m_data.PC.BaseTime;
            //ロスのスレッド開始時間をLogDataから取得してシステム時間から１００的になっているのかを確認する
            TimeSpan ts = basetime - dt;
            int loggingtime = transmitter.LogData.LastSampling.TotalSec;
            // The count is only computed when a sampling interval is known, dt lies no more than
            // about a second after BaseTime, and Terminal is true; otherwise control falls to the
            // exit handling at the end of the method.
            if ((loggingtime != 0) && (ts.TotalSeconds > -1) && transmitter.Terminal)
            {
                transmitter.Status.LogDataElapsedNum = Convert.ToInt32(ts.TotalSeconds / loggingtime);
                // Example: with DataLoss 100 and a 60 s interval, a dt 957000 s before BaseTime
                // gives 15950 samplings, which lies above 15900 and below 16001, so the
                // transmitter is in loss.
                if ((transmitter.Status.LogDataElapsedNum > (16000 - m_data.PC.DataLoss)) &&
                    (transmitter.Status.LogDataElapsedNum < 16001))
                {
                    // Only the transition into loss raises the mail flag and writes a row. While
                    // the transmitter stays in the window the mail flag is reset, so the warning
                    // is not sent again.
                    if (!transmitter.Status.IsLossLogData)
                    {
                        transmitter.Status.IsLossLogDataMail = true;
                        db.InsertDataLossHistory(m_data.PC.TbTrn, DateTime.Now, receiver, transmitter, true);
                        // AlarmUpdateCnt is a short. Resetting it at 32767 before adding one makes
                        // the next value 1, instead of letting the cast wrap to -32768.
                        if (m_data.PC.AlarmUpdateCnt >= 32767)
                        {
                            m_data.PC.AlarmUpdateCnt = 0;
                        }
                        m_data.PC.AlarmUpdateCnt = (short)(m_data.PC.AlarmUpdateCnt + 1);
                        db.UpdateAlarmCount(m_data.PC.AlarmUpdateCnt);
                        receiver.WarningCount++;
                    }
                    else
                    {
                        transmitter.Status.IsLossLogDataMail = false;
                    }
                    return true;
                }
                else
                {
                    // Outside the window, a transmitter that was in loss gets a one-shot exit (row
                    // with false, Warningrecount incremented); otherwise its mail flag is cleared.
                    if (transmitter.Status.IsLossLogData)
                    {
                        transmitter.Status.IsLossLogDataMail = true;
                        db.InsertDataLossHistory(m_data.PC.TbTrn, DateTime.Now, receiver, transmitter, false);
                        receiver.Warningrecount++;
                    }
                    else
                    {
                        transmitter.Status.IsLossLogDataMail = false;
                    }
                    return false;
                }
            }
            // Same exit handling as the out-of-window branch, reached when the elapsed count could
            // not be computed.
            if (transmitter.Status.IsLossLogData)
            {
                transmitter.Status.IsLossLogDataMail = true;
                db.InsertDataLossHistory(m_data.PC.TbTrn, DateTime.Now, receiver, transmitter, false);
                receiver.Warningrecount++;
            }
            else
            {
                transmitter.Status.IsLossLogDataMail = false;
            }
            return false;
            }
        }

        /// <summary>
        /// Sends one receiver's accumulated data-loss counters over the given TCP link and through
        /// m_alarmoutput, then zeroes them. An occurrence output (true) is written when
        /// WarningCount is positive. An exit output (false) is written only when Warningrecount is
        /// positive and the receiver as a whole is no longer in loss. A write error is returned at
        /// once and leaves both counters as they are for the next call. Exceptions are logged and,
        /// like success, yield an empty string.
        /// </summary>
        private string DataLossComLAN(ComMDTCPIP commdtcp, ReceiverData receiver)
        {
            string errmsg = string.Empty;
            try
            {
                if (receiver.WarningCount > 0)
                {
                    errmsg = commdtcp.WarningAbnormalityOutputWrite(true);
                    if (errmsg != string.Empty)
                    {
                        return errmsg;
                    }
                }

                if ((receiver.Warningrecount > 0) && (receiver.p_TotalStatus.IsLossLogData == false))
                {
                    errmsg = commdtcp.WarningAbnormalityOutputWrite(false);
                    if (errmsg != string.Empty)
                    {
                        return errmsg;
                    }
                }

                if (receiver.WarningCount > 0 || receiver.Warningrecount > 0)
                {
                    m_alarmoutput.DbThread = m_dbthread;
                    m_alarmoutput.SendDataLoss(m_data.PC, receiver, m_frm.Warning, this);
                }
                // Counters are reset only when no write error returned early and nothing threw
                // above.
                receiver.WarningCount = 0;
                receiver.Warningrecount = 0;
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(ex);
            }
            return string.Empty;
        }

        //現在時間と設定時間を　HH:MM:00　までを比較し開始
        //送信器が一つ以上に設定されているか？
        //情報メッセージを表示
        //ログ収集開始
        private bool CSVAutoSave()
        {
            // m_isonecsv works as a once-per-day latch. During the minute matching
            // CSVAutoSaveTime, an armed latch requests the export through m_isautocsvstart. The
            // latch is re-armed only after that minute has passed and the export has consumed it.
            // Times are compared using BaseTime.
            DateTime dt = m_data.PC.BaseTime;
            if ((dt.Hour == m_data.PC.CSVAutoSaveTime.Hour) && (dt.Minute == m_data.PC.CSVAutoSaveTime.Minute))
            {
                if (m_isonecsv == true)
                {
                    m_isautocsvstart = true;
                }
            }
            else
            {
                if (m_isonecsv == false)
                {
                    m_isautocsvstart = false;
                    m_isonecsv = true;
                }
            }
            if (m_isautocsvstart)
            {
                // The request stays pending while an import or export is running or any
                // transmitter's log save is active. Returning here leaves both flags set, so later
                // calls retry even after the scheduled minute has passed, because the else branch
                // above only re-arms a consumed latch.
                if (m_isonecsv == true)
                {
                    if (p_IsImport || p_IsExport)
                    {
                        return true;
                    }

                    //一つの送信機でも確認処理中かを調べる
                    bool isLogSave = false;
                    for (int i = 0; i < m_data.Transmitter.Length; i++)
                    {
                        isLogSave = isLogSave || m_data.Transmitter[i].LogData.IsLogSave;
                    }
                    if (isLogSave)
                    {
                        return true;
                    }

                    // Both flags are cleared before the export itself, so an empty result or a
                    // failed write below is not repeated until the next scheduled minute.
                    m_isautocsvstart = false;
                    m_isonecsv = false;
                    TransmitterData[] transmitter = m_data.Transmitter;

                    if (transmitter.Length <= 0)
                    {
                        return true;
                    }
                    PCData pc = m_data.PC;
                    // The exported period is the 24 hours ending at the dtCSVEnd time of day on
                    // BaseTime's date. For example, with dtCSVEnd at 08:00 it runs from 08:00 the
                    // previous day to 08:00 on that date. Tables are read for a copy of the
                    // transmitter array.
                    DateTime dtEnd = dt.Date + (pc.dtCSVEnd).TimeOfDay;
                    string strErrMsg = string.Empty;
                    int renum = 0;
                    DataTable[] objDataTables = LogDataTableAll(dtEnd.AddDays(-1), dtEnd, (TransmitterData[])transmitter.Clone(), ref strErrMsg);
                    if (objDataTables != null)
                    {
                        for (int i = 0; i < objDataTables.Length; i++)
                        {
                            renum += objDataTables[i].Rows.Count;
                        }
                    }
                    //CSV出力処理
                    if (renum != 0)
                    {
                        // Something is written only when at least one row was read; the status bar
                        // shows the in-progress text until CSVAutoStatus(true). If CsvAutoPath
                        // does not exist, no file is written and no message is shown.
                        CSVAutoStatus(false);
                        if (System.IO.Directory.Exists(pc.CsvAutoPath))
                        {
                            MethodInvoker methoderr = null;
                            {
                                m_frm.CsvExport.p_data = m_data;
                                m_frm.CsvExport.p_MenuForm = this;
                                // The file is named by the current local time in yyyyMMddHHmmss
                                // form under CsvAutoPath. A non-empty message from WriteCSV is
                                // shown as a warning through BeginInvoke, so the dialog opens on
                                // the UI thread.
                                string message = m_frm.CsvExport.WriteCSV(m_data.PC.CsvAutoPath + "/" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv", objDataTables, transmitter, pc, false);
                                if (message != string.Empty)
                                {
                                    if (methoderr == null)
                                    {
                                        methoderr = delegate
                                        {
                                            m_msg.MessageShowDefault1(null,
                                            message,
                                            "自動CSV出力",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
                                        };
                                    }
                                    this.BeginInvoke(methoderr);
                                }
                            }
                        }
                        CSVAutoStatus(true);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Marshals to the UI thread with BeginInvoke, so it can be called from the export path:
        /// true clears statuslabel4, false shows the in-progress text.
        /// </summary>
        private void CSVAutoStatus(bool enable)
        {
            BeginInvoke(new MethodInvoker(delegate
            {
                string strstatus = "CSV自動出力中";
                if (enable)
                {
                    statuslabel4.Text = string.Empty;
                    return;
                }
                statuslabel4.Text = strstatus;
            }));
        }

        //通信状態を確認し同時に通信させないようにする（８０秒の制限付き）
        public void ThreadingMonitorEnter()
        {
            // Waits at most 80000 ms (80 s) for lockObj, then sets m_counter.isWatch in either
            // case.
            System.Threading.Monitor.TryEnter(lockObj, 80000);
            m_counter.isWatch = true;
        }

        public void ThreadingMonitorExit()
        {
            // Must run on the thread that entered. Monitor.Exit throws when the calling thread
            // does not hold lockObj, and that exception is swallowed here. isWatch is cleared in
            // every case.
            try
            {
                System.Threading.Monitor.Exit(lockObj);
            }
            catch(Exception)
            { }
            finally
            {
                m_counter.isWatch = false;
            }
            
        }

        /// <summary>
        /// Per-receiver busy flag. While another operation holds the receiver's IsWatch, this waits
        /// and pumps messages with DoEvents so the UI keeps responding; then it claims the flag and
        /// returns true. It returns false without claiming the flag when the receiver is cancelled,
        /// the system is shutting down, or 80 s pass. A true result must be paired with ComEnd.
        /// </summary>
        public bool ComWait(ReceiverData receiver)
        {
            // Clears any earlier cancel request, so only a cancel raised during this wait aborts
            // it.
            receiver.IsCancel = false;
            DateTime dtlimit = DateTime.Now.AddMilliseconds(80000);
            while (receiver.IsWatch)
            {
                if ((receiver.IsCancel) || m_systemShutdown)
                {
                    receiver.IsCancel = false;
                    return false;
                }
                if (DateTime.Now > dtlimit)
                {
                    return false;
                }
                dtUserTimeOut = System.DateTime.Now;
                Application.DoEvents();
                Thread.Sleep(1);
            }
            receiver.IsWatch = true;
            return true;
        }

        public void ComEnd(ReceiverData receiver)
        {
            receiver.IsWatch = false;
        }

        #region "アプリケーションの開始時処理　DB,送信器などを読み込む"

        //SQLServerDB/Accessデータベースのチェック
        private bool InitTableCheck()
        {
            // Runs the SQL Server table creation on a background thread and pumps UI messages
            // until that work clears IsDBTableCreate. The flag is set before the thread starts, so
            // the loop cannot end early. Always returns true.
            LogDataDb db = new LogDataDb();
            db.IsDBTableCreate = true;
            Thread sqlthread = new Thread(new ThreadStart(db.NewSqlServerDBCreate));
            sqlthread.IsBackground = true;
            sqlthread.Start();
            while (db.IsDBTableCreate)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            db.Dispose();
            return true;
        }

        //データベースの情報取得
        private bool InitGetDBData()
        {
            // Records the start-up in the operation history, loads all settings, and copies the
            // FTP extract times, PC settings, security and groups into m_data. The DB timeout for
            // m_dbthread comes from the freshly loaded PC settings. Any failure is logged, shown
            // with its stack trace, and returns false.
            try
            {
                using (LogDataDb db = new LogDataDb())
                {
                    db.InsertOperationHistory("N/A", "N/A", "アプリケーションの起動/終了", "アプリケーションの起動", "");
                    db.GetALLSettingData();
                    this.m_data.DtFTPOpExtractTime = db.Data.DtFTPOpExtractTime;
                    this.m_data.DtFTPAlarmExtractTime = db.Data.DtFTPAlarmExtractTime;
                    this.m_data.PC = db.Data.PC;
                    this.m_data.Security = db.Data.Security;
                    this.m_data.Group = db.Data.Group;
                    m_dbthread.DBTimeOut = m_data.PC.DBTimeOut;
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("InitGetDBData", ex);
                m_msg.MessageShowDefault1(this,
                    "起動時エラー\r\n" + ex.Message + "\r\n\r\n" + ex.StackTrace,
                    m_title,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
        
        //起動時処理（LANの通信設定、受信器・送信器の設定を作成）
        private bool InitProcess(frmStartWait _frmstart, STARTMODE startmode, string restorefilepath)
        {
            // Prepares the data store for the chosen start mode. Normal resets the settings via
            // InitWizard and writes them to the database on a background thread; Restore decrypts
            // and restores a backup on another thread. In both cases the UI thread pumps messages
            // until the worker clears its flag, while the start-up form's message shows the
            // current step. Any other mode, a failed wizard, a failed restore or an exception
            // returns false. The finally block disposes db on every path.
            LogDataDb db = new LogDataDb();
            bool result;
            try
            {
                m_data.PC.IsWizard = true;

                m_data.CreateFolder(m_data.PC);
                switch (startmode)
                {
                    case STARTMODE.Normal:
                        db.IsMDBExist = false;
                        result = InitWizard(m_data);
                        if (!result)
                        {
                            return false;
                        }
                        // The reset settings are handed to db before the thread starts, and
                        // IsUpdateStartStop is raised first, so the wait loop below does not end
                        // before the worker clears it.
                        db.Data = m_data;
                        db.IsUpdateStartStop = true;
                        Thread dbthread = new Thread(new ThreadStart(db.InsertDataBase));
                        dbthread.IsBackground = true;
                        dbthread.Start();
                        while (db.IsUpdateStartStop)
                        {
                            Application.DoEvents();
                            Thread.Sleep(10);
                        }
                        _frmstart.p_Message = "アプリケーションソフトを起動しています";
                        break;
                    case STARTMODE.Restore:
                        // m_IsRestore is raised before the thread starts and cleared by
                        // SystemRestoreDB in its finally block; m_IsRestoreOK, written by that
                        // method, decides success.
                        Thread restore = new Thread(new ParameterizedThreadStart(SystemRestoreDB));
                        m_IsRestore = true;
                        restore.Start(restorefilepath);
                        _frmstart.p_Message = "バックアップファイルから復元しています";
                        while (m_IsRestore)
                        {
                            Application.DoEvents();
                            Thread.Sleep(10);
                        }
                        if (m_IsRestoreOK == false)
                        {
                            MessageBox.Show("選択されたバックアップファイルは復元できません。\r\n他のファイルを選択して下さい。", "バックアップファイルからの復元", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            return false;
                        }
                        _frmstart.p_Message = "アプリケーションソフトを起動しています";
                        break;
                    default:
                        return false;
                }
            }
            catch (Exception ex)
            {
                m_msg.MessageShowDefault1(this,
                    "起動時エラー\r\n" + ex.Message + "\r\n\r\n" + ex.StackTrace,
                   m_title,
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Warning);
                return false;
            }
            finally
            {
                db.Dispose();
            }
            return true;
        }

        /// <summary>
        /// システムのリストア処理
        /// </summary>
        /// <param name="restorefilepath"></param>
        private void SystemRestoreDB(object restorefilepath)
        {
            // Runs on the restore thread started by InitProcess. The backup is decrypted into a
            // temporary .bak file under DEFAULT_SETTINGPATH, named by the current time, and the
            // database is restored from that file. m_IsRestoreOK is set false when either step
            // reports failure and true when both succeed. Exceptions are only logged. The finally
            // block deletes the temporary file and clears m_IsRestore last, releasing
            // InitProcess's wait loop only after the steps above have finished.
            clsCommonKey cs = new clsCommonKey();
            String tempfilepath = m_data.PC.DEFAULT_SETTINGPATH + "/" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak";
            try
            {
                using (LogDataDb db = new LogDataDb())
                {
                    String backuppass = string.Empty;
                    backuppass = "BACKUP_PASSWORD_PLACEHOLDER";

                    bool isComp = cs.DecryptFile(restorefilepath.ToString(), tempfilepath, backuppass);
                    if (!isComp)
                    {
                        m_IsRestoreOK = false;
                        return;
                    }

                    isComp = db.RestoreDB(tempfilepath, 1);
                    if (!isComp)
                    {
                        m_IsRestoreOK = false;
                        return;
                    }
                    m_IsRestoreOK = true;
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("SystemRestoreDB", ex);
            }
            finally
            {
                if (File.Exists(tempfilepath))
                {
                    FileInfo fi = new FileInfo(tempfilepath);
                    fi.Delete();
                }
                m_IsRestore = false;
            }
        }

        private bool InitWizard(GlobalData data)
        {
            try
            {
                // Builds a fresh PCData with default logging, mail, clock-sync and monitor
                // settings, keeping only TransmitterName from the current settings.
                // Properties.Settings.Default.Reset also returns the application's saved settings
                // to their defaults. data.PC is replaced only after all of this has been set; any
                // exception returns false.
                PCData pc = new PCData();
                pc.LogCycle = "収集なし";
                pc.LogDay = 1;
                pc.LogTime = DateTime.Parse("1900/01/01 00:00:00");
                pc.IsWarningFlush = true;
                pc.IsWarningMail = false;
                pc.ClockSync = true;
                pc.SntpPrimary = "time.nist.gov";
                pc.SntpSecondary = "time.windows.com";
                pc.SmtpServer = string.Empty;
                pc.SmtpPort = 25;
                pc.IsPopbeforeSmtp = false;
                pc.PopServer = string.Empty;
                pc.PopUserID = string.Empty;
                pc.PopPassword = string.Empty;
                pc.PopPort = 110;
                pc.TransmitterName = data.PC.TransmitterName;
                pc.dtLogAutoTime = DateTime.Now.AddDays(-1);
                pc.MonitorMail = "送信しない";

                Properties.Settings.Default.Reset();
                data.PC = pc;
                data.CreateFolder(data.PC);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region "画面表示"
        public void Title()
        {
            // Builds the window caption from m_title and m_strversion. Engineering mode adds a
            // caption suffix and pink menu and status bars. Colours are reset first, so a later
            // call outside engineering mode restores them.
            string strdlltitle = "";
            m_title = "MD8srアプリケーションソフト Ethernet版";
            Text = m_title + strdlltitle + m_strversion;
            menuStrip1.BackColor = SystemColors.Control;
            statusStrip1.BackColor = SystemColors.Control;
            if (m_data.PC.IsEngineering)
            {
                Text = Text + " エンジニアリングモード";
                menuStrip1.BackColor = Color.Pink;
                statusStrip1.BackColor = Color.Pink;
            }
        }

        public void StartSystem()
        {
            // System.Threading.Timer calls tmrWatchLan_Tick on a thread-pool thread immediately
            // and then every 100 ms. Callbacks are not serialised, so a tick that takes longer
            // than 100 ms can overlap the next one.
            TimerCallback tmr = new TimerCallback(tmrWatchLan_Tick);
            m_tmrWatch = new System.Threading.Timer(tmr, null, 0, 100);
        }

        public void StopSystem()
        {
            // Closes the child forms, then disposes the watch timer so no new ticks are scheduled.
            AllFormClose();
            m_tmrWatch.Dispose();
        }

        public string ParametersChangeAdd(float value, short dec, string unit)
        {
            // Formats an accumulated value with a per-day unit. The overflow check compares the
            // value's digits with the decimal point removed (12.5 becomes 125) against
            // ModbusCommand.AddOverflow; a match shows OR. Otherwise dec selects 1 to 3 decimal
            // places, and any other dec uses default general formatting. For example, 3.14159 with
            // dec 2 and unit m gives 3.14m・Day.
            long lng = Convert.ToInt64(value.ToString().Replace(".", ""));
            string strLong = string.Empty;
            if (lng == ModbusCommand.AddOverflow)
            {
                strLong = "OR";
            }
            else
            {
                string strmodel = string.Empty;
                switch (dec)
                {
                    case 1:
                        strmodel = "0.0";
                        break;
                    case 2:
                        strmodel = "0.00";
                        break;
                    case 3:
                        strmodel = "0.000";
                        break;
                    default:
                        strmodel = string.Empty;
                        break;
                }
                strLong = value.ToString(strmodel) + unit + "・Day";
            }
            return strLong;
        }

        public string ParametersChange(float value, string unit)
        {
            // Maps the device's sentinel codes to display symbols and otherwise shows the value
            // with its unit. Convert.ToInt32 rounds the value to the nearest integer before
            // matching, so 32766.6 is treated as 32767 and shown as ↑↑↑. The codes 32764 to 32766
            // all map to ERR.
            int irtn = Convert.ToInt32(value);
            string strLong = string.Empty;
            switch (irtn)
            {
                case 32767:// "E7FF"
                    strLong = "↑↑↑";
                    break;
                case 32769:// "E801"
                    strLong = "↓↓↓";
                    break;
                case 32764:// "E7FC"
                case 32765://"E7FD"
                    strLong = "ERR";
                    break;
                case 32766:// "E7FE"
                    strLong = "ERR";
                    break;
                case 32771:// "E803"
                    strLong = "---";
                    break;
                case 32763:// "E7FB"
                case 65536:// "FFFF"
                    strLong = "***";
                    break;
                default:
                    strLong = value.ToString() + unit;
                    break;
            }
            return strLong;
        }

        public string ParametersChange(float value, short dec, string unit)
        {
            string strRet = string.Empty;
            try
            {
                // Like the two-argument overload, but sentinels are matched on the digits with the
                // decimal point removed, so a scaled reading is compared as its raw integer: with
                // dec 1, 3276.7 becomes 32767 and shows ↑↑↑. Here 65536 is not a sentinel. A
                // conversion failure is logged and an empty string returned.
                int irtn = Convert.ToInt32(value.ToString().Replace(".", ""));
                switch (irtn)
                {
                    case 32767:// "E7FF"
                        strRet = "↑↑↑";
                        break;
                    case 32769:// "E801"
                        strRet = "↓↓↓";
                        break;
                    case 32764:// "E7FC"
                    case 32765:// "E7FD"
                        strRet = "ERR";
                        break;
                    case 32766:// "E7FE"
                        strRet = "ERR";
                        break;
                    case 32771:// "E803"
                        strRet = "---";
                        break;
                    case 32763:// "E7FB"
                        strRet = "***";
                        break;
                    default:
                        string strmodel = string.Empty;
                        switch (dec)
                        {
                            case 1:
                                strmodel = "0.0";
                                break;
                            case 2:
                                strmodel = "0.00";
                                break;
                            case 3:
                                strmodel = "0.000";
                                break;
                            default:
                                strmodel = string.Empty;
                                break;
                        }
                        strRet = value.ToString(strmodel) + unit;
                        break;
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(ex);
            }
            return strRet;
        }

        public bool RootDenpaCheck(ExTreeNode terminal)
        {
            // Walks up from the node's parent, never the node itself, to the first ancestor whose
            // ImageIndex is 1, and returns that node's receiver connection state. Returns false
            // when no such ancestor exists.
            ExTreeNode pNode = terminal;
            while (pNode != null)
            {
                pNode = (ExTreeNode)pNode.Parent;
                if (pNode != null && (pNode.ImageIndex == 1))
                {
                    return pNode.Receiver.IsConn;
                }
            }
            return false;
        }

        /// <summary>
        ///　Form移行前の確認
        /// </summary>
        /// <param name="frm"></param>
        /// <returns></returns>
        public string CommentForm(Form frm)
        {
            // Returns an empty string for any form; frm is not read.
            return string.Empty;
        }
        #endregion

        #region echildformからのイベント
        public void PCSettingComplete(GlobalData data)
        {
            // Applies settings saved by a child form. The new PC settings and groups replace the
            // current ones. Every receiver node, every transmitter node below it and every
            // lstRooting item take their names and group numbers from the PC's receiver and
            // transmitter tables. The updated receivers and transmitters are then copied back into
            // data, data loss is re-evaluated or cleared, and the tree, list, data-read, CSV and
            // communication-count views are refreshed.
            m_nodPC.PC = data.PC;
            m_data.PC = data.PC;
            m_data.Group = data.Group;
            ReceiverData[] receivers = m_data.Receiver;
            ArrayList all = new ArrayList();
            for (int i = 0; i < receivers.Length; i++)
            {
                ReceiverData receiver = receivers[i];
                ExTreeNode node = ReceiverNodeSearch(receiver);

                // Rows are found by ID through a DataTable.Select filter. A node's Tag holds the
                // hex ID, a newline and the name: ID 255 named A gives FF\nA. A missing row leaves
                // the name empty.
                AnalysisMD.ds.dsLogData.受信器設定Row[] drrcv = (AnalysisMD.ds.dsLogData.受信器設定Row[])m_nodPC.PC.TbRcv.Select("受信器ID = '" + receiver.ID.ToString() + "'");
                if (drrcv.Length > 0)
                {
                    node.Tag = receiver.ID.ToString("X") + "\n" + drrcv[0].受信器名称;
                    node.Receiver.Name = drrcv[0].受信器名称;
                }
                else
                {
                    node.Tag = receiver.ID.ToString("X") + "\n" + string.Empty;
                    node.Receiver.Name = string.Empty;
                }
                all = m_data.GetAllNodes(node.Nodes);

                for (int j = 0; j < all.Count; j++)
                {
                    ExTreeNode trn = all[j] as ExTreeNode;

                    string strtrmname = string.Empty;

                    // A transmitter without a row in TbTrn falls back to an empty name and group
                    // 1.
                    int grpnum = 1;

                    AnalysisMD.ds.dsLogData.送信器設定Row[] drterminal = (AnalysisMD.ds.dsLogData.送信器設定Row[])m_nodPC.PC.TbTrn.Select("送信器ID = '" + trn.Transmitter.ID.ToString() + "'");
                    if (drterminal.Length > 0)
                    {
                        strtrmname = drterminal[0]["送信器名称"].ToString();
                        grpnum = Convert.ToInt32(drterminal[0]["グループ番号"]);
                    }
                    trn.Transmitter.Name = strtrmname;
                    trn.Transmitter.GroupNo = grpnum;
                    trn.Tag = trn.Transmitter.ID.ToString("X") + "\n" + strtrmname;
                    // TerminalNo is 1-based, so terminal 1 goes into slot 0 of the receiver's
                    // array, replacing that entry with the node's transmitter object.
                    node.Receiver.Transmitter[trn.Transmitter.TerminalNo - 1] = trn.Transmitter;
                }
                GlobalTerminalsDataUpdate(node.Receiver);
            }
            for (int i = 0; i < lstRooting.Items.Count; i++)
            {
                string strterminalname = string.Empty;
                int grpnum = 1;
                ExListViewItem lvitem = (ExListViewItem)lstRooting.Items[i];
                AnalysisMD.ds.dsLogData.送信器設定Row[] drterminal = (AnalysisMD.ds.dsLogData.送信器設定Row[])m_nodPC.PC.TbTrn.Select("送信器ID = '" + lvitem.Terminal.Transmitter.ID.ToString() + "'");
                if (drterminal.Length > 0)
                {
                    strterminalname = drterminal[0]["送信器名称"].ToString();
                    grpnum = Convert.ToInt32(drterminal[0]["グループ番号"]);
                }
                if (strterminalname != string.Empty)
                {
                    lvitem.Text = strterminalname;
                    lvitem.Terminal.Transmitter.Name = strterminalname;
                }
                else
                {
                    // An item without a name shows ID: followed by the hex ID, for example ID:FF.
                    lvitem.Text = "ID:" + lvitem.Terminal.Transmitter.ID.ToString("X");
                    lvitem.Terminal.Transmitter.Name = string.Empty;
                }
                lvitem.Terminal.Transmitter.GroupNo = grpnum;
                lvitem.Terminal.Tag = lvitem.Terminal.Transmitter.ID.ToString("X") + "\n" + strterminalname;
            }

            m_data.PC = m_nodPC.PC;
            m_tree.p_data = m_data;

            data.Transmitter = m_data.Transmitter;
            data.Receiver = m_data.Receiver;

            btnWarning.Sound = m_data.PC.IsWarningSound;

            //データロス設定を確認
            if ((m_data.PC.DataLoss > 0) && (data.Transmitter.Length > 0))
            {
                // Recomputes loss flags from data already extracted, without starting a new
                // extraction.
                LogDataLossWarningAlarm();
            }
            else
            {
                // LogDataLossRelease acts only when DataLoss is 0, so with monitoring on but no
                // transmitters nothing is cleared here.
                LogDataLossRelease(m_data.Receiver);
            }

            treeNetwork.Refresh();
            UpdateItiran(false);
            UpdateDataRead(false);
            UpdateCSV(false);
            UpdateWirelessComCount();
        }
        #endregion

        #region 追加
        public string GetGroupName(int groupnum)
        {
            string GroupName = string.Empty;
            // groupnum is 1-based: group 1 reads m_data.Group[0]. A value of 0 or one beyond the
            // groups present is out of range.
            GroupName = m_data.Group[groupnum - 1].GroupName;
            return GroupName;
        }

        public void TreeViewUpdate()
        {
            // Queues the tree refresh with BeginInvoke, so it can be requested from any thread.
            BeginInvoke(new MethodInvoker(treeNetwork.Refresh));
        }
        #endregion 追加

        #region 現場ログ関係

        #region ハードディスク容量関連
        /// <summary>
        /// ドライブ空き容量確認
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool IsSavePathCheck(string path)
        {
            // The default threshold of 10485760 bytes is 10 MiB (10 × 1024 × 1024).
            return IsSavePathCheck(path, 10485760);
        }

        /// <summary>
        /// ドライブ空き容量確認
        /// </summary>
        /// <param name="path"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        public bool IsSavePathCheck(string path, long size)
        {
            // Returns false only when a local drive is ready and has at most size bytes free. A
            // missing drive, a UNC path or a drive that is not ready all count as enough space.
            // Example: with the 10 MiB default, exactly 10485760 free bytes already returns false.
            string drive = Path.GetPathRoot(path);
            drive = Directory.GetDirectoryRoot(drive);
            if (System.IO.Directory.Exists(drive))
            {
                // The full path is checked as a URI, so network share paths skip the DriveInfo
                // query.
                Uri isunc = new Uri(Path.GetFullPath(path));

                if (!isunc.IsUnc)
                {
                    DriveInfo dInfo = new System.IO.DriveInfo(drive);
                    if (dInfo.IsReady)
                    {
                        if (dInfo.TotalFreeSpace <= size)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// ドライブ空き容量（Data保存）確認
        /// </summary>
        public bool HardDiskCheck()
        {
            // Checks the drive holding a freshly constructed PCData's DEFAULT_SETTINGPATH rather
            // than the loaded settings. Returns false when that drive is ready and has 104857600
            // bytes (100 MiB) or less free, and true in every other case.
            PCData pc = new PCData();
            string drive = Path.GetPathRoot(pc.DEFAULT_SETTINGPATH);
            if (Directory.Exists(drive))
            {
                DriveInfo dInfo = new System.IO.DriveInfo(drive);
                if (dInfo.IsReady)
                {
                    if (dInfo.TotalFreeSpace <= 104857600)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// ドライブ空き容量（Data保存）確認
        /// </summary>
        public bool HardDiskCheckMessage(Form frm, bool isModal)
        {
            // Same check with no extra text placed before the critical message.
            return HardDiskCheckMessage(frm, isModal, string.Empty);
        }

        /// <summary>
        /// ドライブ空き容量（Data保存）確認
        /// </summary>
        public bool HardDiskCheckMessage(Form frm, bool isModal, string addmsg)
        {
            // Warns about low space on the DEFAULT_SETTINGPATH drive at two levels. At 100 MiB or
            // less it is critical: the message is prefixed by addmsg and the method returns false.
            // At 314572800 bytes (300 MiB) or less it shows a low-space notice and returns true.
            // Modal mode blocks in ShowDialog on a new dialog; modeless mode focuses an already
            // visible m_frm.HardDidskSizeDialog or replaces it with a new one shown over frm.
            // Exceptions are swallowed and give true.
            PCData pc = new PCData();
            try
            {
                string drive = Path.GetPathRoot(pc.DEFAULT_SETTINGPATH);
                if (System.IO.Directory.Exists(drive))
                {

                    MessageBoxDelegate d = new MessageBoxDelegate(MessageBox.Show);
                    DriveInfo dInfo = new System.IO.DriveInfo(drive);
                    if (dInfo.IsReady)
                    {
                        if (dInfo.TotalFreeSpace <= 104857600)
                        {
                            // A modeless call while the dialog is open only brings it forward, so
                            // repeated checks do not stack dialogs; the return still reflects the
                            // critical level.
                            if (!isModal && m_frm.HardDidskSizeDialog.Visible)
                            {
                                m_frm.HardDidskSizeDialog.Focus();
                                return false;
                            }

                            if (isModal)
                            {

                                frmMessageDialog childForm = new frmMessageDialog();
                                childForm.Title = this.m_title;
                                childForm.DBThread = this.m_dbthread;
                                childForm.User = this.m_data.User;
                                childForm.Class = "データ容量制限";
                                childForm.DetailMsg = "ハードディスク容量：" + GetFormatSizeString(dInfo.TotalFreeSpace, 1024, "#,##0.##");
                                childForm.ContentMsg = "ハードディスク容量警告ダイアログ確認";
                                childForm.Message = addmsg + "ハードディスクの空き容量が100MB以下になりました。\r\nハードディスクの空き容量を確保して下さい。";


                                childForm.ShowDialog(frm);
                            }
                            else
                            {
                                // The new dialog replaces the reference in m_frm, so later
                                // modeless calls find and focus it instead of opening another.
                                m_frm.HardDidskSizeDialog = new frmMessageDialog();
                                m_frm.HardDidskSizeDialog.Title = this.m_title;
                                m_frm.HardDidskSizeDialog.DBThread = this.m_dbthread;
                                m_frm.HardDidskSizeDialog.User = this.m_data.User;
                                m_frm.HardDidskSizeDialog.Class = "データ容量制限";
                                m_frm.HardDidskSizeDialog.DetailMsg = "ハードディスク容量：" + GetFormatSizeString(dInfo.TotalFreeSpace, 1024, "#,##0.##");
                                m_frm.HardDidskSizeDialog.ContentMsg = "ハードディスク容量警告ダイアログ確認";
                                m_frm.HardDidskSizeDialog.Message = addmsg + "ハードディスクの空き容量が100MB以下になりました。\r\nハードディスクの空き容量を確保して下さい。";


                                m_frm.HardDidskSizeDialog.Show(frm);
                            }
                            return false;
                        }
                        else if (dInfo.TotalFreeSpace <= 314572800)
                        {
                            // At the low-space level the same shortcut applies but returns true.
                            if (!isModal && m_frm.HardDidskSizeDialog.Visible)
                            {
                                m_frm.HardDidskSizeDialog.Focus();
                                return true;
                            }

                            if (isModal)
                            {
                                frmMessageDialog childForm = new frmMessageDialog();
                                childForm.Title = this.m_title;
                                childForm.DBThread = this.m_dbthread;
                                childForm.User = this.m_data.User;
                                childForm.Class = "データ容量制限";
                                childForm.DetailMsg = "ハードディスク容量：" + GetFormatSizeString(dInfo.TotalFreeSpace, 1024, "#,##0.##");
                                childForm.ContentMsg = "ハードディスク容量警告ダイアログ確認";
                                childForm.Message = "ハードディスクの空き容量が少なくなっています。\r\nハードディスクの空き容量を確保して下さい。";

                                childForm.ShowDialog(frm);
                            }
                            else
                            {
                                m_frm.HardDidskSizeDialog = new frmMessageDialog();
                                m_frm.HardDidskSizeDialog.Title = this.m_title;
                                m_frm.HardDidskSizeDialog.DBThread = this.m_dbthread;
                                m_frm.HardDidskSizeDialog.User = this.m_data.User;
                                m_frm.HardDidskSizeDialog.Class = "データ容量制限";
                                m_frm.HardDidskSizeDialog.DetailMsg = "ハードディスク容量：" + GetFormatSizeString(dInfo.TotalFreeSpace, 1024, "#,##0.##");
                                m_frm.HardDidskSizeDialog.ContentMsg = "ハードディスク容量警告ダイアログ確認";
                                m_frm.HardDidskSizeDialog.Message = "ハードディスクの空き容量が少なくなっています。\r\nハードディスクの空き容量を確保して下さい。";

                                m_frm.HardDidskSizeDialog.Show(frm);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return true;
        }
        #endregion
        #endregion
    }
}
