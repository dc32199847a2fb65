/*
 * Runs LogDataDb calls on short-lived worker threads while the calling thread waits in a polling
 * loop that keeps the Windows Forms message pump running. Each public ...Thread method packs its
 * arguments into an object array, raises that operation's bool flag, starts a private worker and
 * then calls WaitDB until the worker clears the flag or a timeout expires. The default timeout is
 * 300 s, 3600 s for long jobs such as export, import and backup, and 60 s for reading a backup
 * header. Results come back through shared fields such as m_tb, m_strerr, m_pc and the counters,
 * or through slots of the argument array that the worker overwrites. Before raising their own
 * flag, several operations first wait for related flags, so that event-time updates or
 * transmitter, group and settings writes normally do not run at the same time.
 */
using AnalysisMD.ds;
using System;
using System.Collections;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// データベースアクセス用のスレッド
    /// </summary>
    public class ThreadDB
    {
        /// <summary>
        /// Shared PC data used by the workers. The log-save and transmitter-update methods replace
        /// it with the caller's object before starting their worker, and ReadIDThread and
        /// GetLogUnitThread return their tables through it.
        /// </summary>
        private PCData m_pc = new PCData();

        /// <summary>
        /// Holds the table array produced by the period extraction for all transmitters. The worker
        /// writes it and LogDataPeriodAllThread returns it once the wait ends.
        /// </summary>
        private DataTable[] m_tbs;
        /// <summary>
        /// Single-table result slot shared by the list read, ID read, earlier-data read,
        /// transmitter and receiver reads and the backup-header read. Each public read returns
        /// whatever this field holds when its wait ends.
        /// </summary>
        private DataTable m_tb = new DataTable();

        /// <summary>
        /// Group result with twelve slots. ReadGroupDataThread resets it to twelve empty slots, and
        /// its worker replaces the whole array with the one LogDataDb holds.
        /// </summary>
        private GroupData[] m_group = new GroupData[12];
        /// <summary>
        /// Shared error text. Some public methods clear it before starting their worker, and
        /// workers overwrite it or receive it by ref. Callers read it back directly or through
        /// ErrString.
        /// </summary>
        private string m_strerr = string.Empty;

        //フラグ
        private bool m_isDataBase;
        /// <summary>
        /// Each flag in this block is true from just before its worker starts until that worker
        /// sets it back to false. WaitDB and the pre-wait loops poll these flags to decide when an
        /// operation has finished.
        /// </summary>
        private bool m_isOperationHistory;
        private bool m_isItiranDataUpdate;
        private bool m_isItiranDataRead;
        private bool m_isUpdateLogEventTime;
        private bool m_isUpdateWarningEventTime;
        private bool m_isUpdateSettingReadEventTime;
        private bool m_isUpdateSettingWriteEventTime;
        private bool m_isUpdateReceiverErrEventTime;
        private bool m_isLogDataSave;
        private bool m_isLogDataSaveAll;
        private bool m_isLogDataPeriodAll;
        private bool m_isLogDataPeriod;
        private bool m_isLogDataPeriodLess;
        private bool m_isLogDataID;
        private bool m_isLogDataBefore;
        private bool m_isLogDataDelete;
        private bool m_isLogDataExport;
        /// <summary>
        /// Record count written by the export worker and the export-check worker. The public
        /// methods zero it before starting, so a timed-out wait returns 0.
        /// </summary>
        private int m_exportcount = 0;
        private bool m_isLogDataExportNumCheck;
        /// <summary>
        /// Id that ExportDataNumCheckSQLServer fills through ref. LogDataExportNumCheckThread
        /// copies it into its caller's ref argument.
        /// </summary>
        private int m_id;
        private bool m_isLogDataImport;
        /// <summary>
        /// Imported record count. It is zeroed before each import, so a timed-out wait returns 0.
        /// </summary>
        private int m_importcount = 0;
        private bool m_isDataLoss;
        private bool m_isDataLossAll;
        private bool m_isInsertTransmitterData;
        private bool m_isUpdateAllTransmitterData;
        private bool m_isUpdateTransmitterData;
        private bool m_isReadTransmitterData;
        private bool m_isReadReceiverRegDataa;
        private bool m_isReadGroupData;
        private bool m_isReadID;
        private bool m_isSettingData;
        private bool m_isGroupData;
        private bool m_isGetLogUnit;
        private bool m_isBackUp;
        private bool m_isFileEncryption;
        private bool m_isBackUpCertificate;
        private bool m_isReadHeaderbackUpFile;
        private bool m_isIndex;
        private bool m_isDBSize;
        private bool m_isTotalFileSize;
        private bool m_isSQLServerConnect;
        private bool m_isSQLServerSearch;

        /// <summary>
        /// Text returned by SqlServerInstanceCheck, which SQLServerConnectThread hands back to its
        /// caller.
        /// </summary>
        private string m_SQLServerConnectErr = string.Empty;

        /// <summary>
        /// データベース処理中状態の取得・設定
        /// </summary>
        public bool IsDataBase
        {
            // WaitDB sets this to true on every polling pass and back to false when it returns,
            // whether the worker finished or the wait timed out.
            get { return m_isDataBase; }
            set { m_isDataBase = value; }
        }

        /// <summary>
        /// データベースタイムアウトクラスの取得・設定
        /// </summary>
        public DBTimeOut DBTimeOut
        {
            // The event-time, log-save, extraction and export-delete workers copy this onto their
            // LogDataDb. The other workers leave LogDataDb with its own timeout setting.
            get { return m_dbtimeout; }
            set { m_dbtimeout = value; }
        }
        private DBTimeOut m_dbtimeout = new DBTimeOut();

        /// <summary>
        /// Copied onto LogDataDb only by the list read, the period extraction, the transmitter,
        /// receiver and group reads, and the log-unit read. SQLServerConnect uses its own argument
        /// instead.
        /// </summary>
        private string m_InstanceName = @".\MD8ETH";
        /// <summary>
        /// インスタンス名の取得・設定
        /// </summary>
        public string InstanceName
        {
            get { return m_InstanceName; }
            set { m_InstanceName = value; }
        }

        /// <summary>
        /// エラー文字取得
        /// </summary>
        public string ErrString
        {
            get { return m_strerr; }
            set { m_strerr = value; }
        }

        /// <summary>
        /// Sets the same instance name that the field initializer already assigns.
        /// </summary>
        public ThreadDB()
        {
            m_InstanceName = @".\MD8ETH";
        }

        #region 操作履歴登録
        /// <summary>
        /// 操作履歴登録スレッド
        /// </summary>
        /// <param name="userid">ユーザーID</param>
        /// <param name="fullname">氏名</param>
        /// <param name="classification">分類</param>
        /// <param name="content">操作内容</param>
        /// <param name="comment">コメント</param>
        /// <param name="detail">操作詳細</param>
        public void OperationHistoryThread(string userid, string fullname, string classification, string content, string comment, string detail)
        {
            // Overload for history entries that have no receiver: it forwards receiver id 0 and an
            // empty receiver name.
            OperationHistoryThread(userid, fullname, classification, 0, string.Empty, content, comment, detail);
        }

        /// <summary>
        /// 操作履歴登録スレッド
        /// </summary>
        /// <param name="userid">ユーザーID</param>
        /// <param name="fullname">氏名</param>
        /// <param name="classification">分類</param>
        /// <param name="receiverid">受信器ID</param>
        /// <param name="receivername">受信器名</param>
        /// <param name="content">操作内容</param>
        /// <param name="comment">コメント</param>
        /// <param name="detail">操作詳細</param>
        public void OperationHistoryThread(string userid, string fullname, string classification,
            int receiverid, string receivername, string content, string comment, string detail)
        {
            // The arguments are packed into one array because a thread started this way receives a
            // single object argument.
            object[] parameter = { userid, fullname, classification, receiverid,
                                     receivername, content, comment, detail };

            // Waits for a previous history insert to clear the flag, up to 300 s, so a new insert
            // normally starts only after the earlier one has finished.
            WaitDB(ref m_isOperationHistory);
            // The flag is raised before Start. If it were raised later, the worker could clear it
            // first, and the following wait would then run until its timeout.
            m_isOperationHistory = true;

            Thread thrsub = new Thread(OperationHistory);
            thrsub.Start(parameter);

            // Blocks the caller, while still pumping UI messages inside TimeOut, until
            // OperationHistory clears the flag or 300 s pass.
            WaitDB(ref m_isOperationHistory);
        }

        /// <summary>
        /// 操作履歴を登録する
        /// </summary>
        /// <param name="obj">ユーザーID、氏名、分類</param>
        private void OperationHistory(object obj)
        {
            // Unpacks the arguments in the order the public overload built them. Text fields go
            // through ToString, and the receiver id goes through Convert.ToInt32.
            object[] parameter = (object[])obj;
            string userid = parameter[0].ToString();
            string fullname = parameter[1].ToString();
            string classification = parameter[2].ToString();
            int receiverid = Convert.ToInt32(parameter[3]);
            string receivername = parameter[4].ToString();
            string content = parameter[5].ToString();
            string comment = parameter[6].ToString();
            string detail = parameter[7].ToString();

            LogDataDb logdb = new LogDataDb();
            logdb.InsertOperationHistory(userid, fullname, classification, receiverid, receivername, content, comment, detail);

            // Clearing the flag is the signal that releases the caller waiting in WaitDB.
            m_isOperationHistory = false;
        }
        #endregion

        #region 一覧データ更新
        /// <summary>
        /// 一覧データ更新スレッド
        /// </summary>
        /// <param name="transmitters">送信器情報</param>
        public void ItiranDataUpdateThread(TransmitterData[] transmitters)
        {
            // The transmitter array is wrapped in a one-element object array, which the worker
            // unwraps at index 0.
            object[] parameter = { transmitters };

            // Unlike the history insert, no earlier wait comes before the flag is raised here.
            m_isItiranDataUpdate = true;

            Thread thrsub = new Thread(ItiranDataUpdate);
            thrsub.Start(parameter);

            WaitDB(ref m_isItiranDataUpdate);
        }

        /// <summary>
        /// 一覧データの更新処理
        /// </summary>
        /// <param name="obj">送信器情報</param>
        private void ItiranDataUpdate(object obj)
        {
            object[] parameter = (object[])obj;
            TransmitterData[] transmitter = (TransmitterData[])parameter[0];

            LogDataDb logdb = new LogDataDb();
            logdb.UpdateItiranData(transmitter);

            m_isItiranDataUpdate = false;
        }
        #endregion

        #region 一覧データ読み込み
        /// <summary>
        /// 一覧データ読み込みスレッド
        /// </summary>
        /// <returns></returns>
        public DataTable ReadItiranDataThread()
        {
            // A fresh empty table is stored first, so a timeout or a failed table check returns an
            // empty table instead of an older result.
            m_tb = new DataTable();

            m_isItiranDataRead = true;
            Thread thrsub = new Thread(ReadItiranData);
            thrsub.Start();

            WaitDB(ref m_isItiranDataRead);
            return m_tb;
        }

        /// <summary>
        /// 一覧データの読み込み
        /// </summary>
        private void ReadItiranData()
        {
            LogDataDb logdb = new LogDataDb();
            logdb.InstanceName = m_InstanceName;

            string strerr = string.Empty;

            // ItiranTableCheck reports problems through strerr. Any non-empty text ends the read
            // early and leaves the empty table in m_tb.
            logdb.ItiranTableCheck(ref strerr);
            if(strerr != string.Empty)
            {
                m_isItiranDataRead = false;
                return;
            }

            // On success, the list table replaces the empty placeholder that the caller will
            // return.
            m_tb = logdb.ReadItiranData();

            // Clearing the flag ends the caller's wait.
            m_isItiranDataRead = false;
        }
        #endregion

        #region ログ送信器イベント時刻の更新
        /// <summary>
        /// ログ送信器イベント時刻の更新スレッド
        /// </summary>
        /// <param name="receiver"></param>
        public void UpdateLogEventTimeThread(ReceiverData receiver)
        {
            object[] parameter = { receiver };

            // Waits up to 60 s for the warning, setting-read and setting-write updates to finish.
            // After 60 s it continues anyway and starts its own update.
            DateTime dt = DateTime.Now;
            while (m_isUpdateWarningEventTime == true || m_isUpdateSettingReadEventTime == true || m_isUpdateSettingWriteEventTime == true)
            {
                if (TimeOut(dt, 60) == true)
                {
                    break;
                }
                // DoEvents keeps the UI responsive during this pre-wait. With TimeOut's own
                // DoEvents and 1 ms sleep, each pass yields twice.
                Application.DoEvents();
                Thread.Sleep(1);
            }

            // The flag is raised only after the pre-wait, so the other three update methods see
            // this update as running from here on.
            m_isUpdateLogEventTime = true;

            Thread thrsub = new Thread(UpdateLogEventTime);
            thrsub.Start(parameter);

            WaitDB(ref m_isUpdateLogEventTime);
        }

        /// <summary>
        /// ログ送信器イベント時刻の更新
        /// </summary>
        /// <param name="obj">受信器情報</param>
        private void UpdateLogEventTime(object obj)
        {
            object[] parameter = (object[])obj;
            ReceiverData receiver = (ReceiverData)parameter[0];

            // Each call creates its own LogDataDb, so no database object is shared between worker
            // threads.
            LogDataDb logdb = new LogDataDb();

            string strerr = string.Empty;
            // Applies the shared timeout setting before the update runs.
            logdb.DBTimeOut = m_dbtimeout;
            logdb.UpdateLogEventTime(receiver);

            // Clearing the flag releases this call's WaitDB and any pre-wait loop in the other
            // event-time update methods.
            m_isUpdateLogEventTime = false;
        }
        #endregion

        #region 警報送信器イベント時刻の更新
        /// <summary>
        /// 警報送信器イベント時刻の更新スレッド
        /// </summary>
        /// <param name="receiver"></param>
        public void UpdateWarningEventTimeThread(ReceiverData receiver)
        {
            object[] parameter = { receiver };

            // Waits up to 60 s for the setting-read, setting-write and log updates, then proceeds
            // even if one of them is still running.
            DateTime dt = DateTime.Now;
            while (m_isUpdateSettingReadEventTime == true || m_isUpdateSettingWriteEventTime == true || m_isUpdateLogEventTime == true)
            {
                if (TimeOut(dt, 60) == true)
                {
                    break;
                }
                Application.DoEvents();
                Thread.Sleep(1);
            }

            // Raising this flag makes the log, setting-read, setting-write and receiver-ERR update
            // methods wait before they start.
            m_isUpdateWarningEventTime = true;

            Thread thrsub = new Thread(UpdateWarningEventTime);
            thrsub.Start(parameter);

            // Waits up to 300 s for UpdateWarningEventTime to clear the flag.
            WaitDB(ref m_isUpdateWarningEventTime);
        }

        /// <summary>
        /// 警報送信器イベント時刻の更新
        /// </summary>
        /// <param name="obj">受信器情報</param>
        private void UpdateWarningEventTime(object obj)
        {
            object[] parameter = (object[])obj;
            ReceiverData receiver = (ReceiverData)parameter[0];

            LogDataDb logdb = new LogDataDb();

            string strerr = string.Empty;
            // Uses the shared timeout setting.
            logdb.DBTimeOut = m_dbtimeout;
            logdb.UpdateWarningEventTime(receiver);

            // Releases this wait and any other event-time update that is waiting on this flag.
            m_isUpdateWarningEventTime = false;
        }
        #endregion

        #region 設定読み込み送信器イベント時刻の更新
        /// <summary>
        /// 設定読み込み送信器イベント時刻の更新スレッド
        /// </summary>
        /// <param name="receiver"></param>
        public void UpdateSettingReadEventTimeThread(ReceiverData receiver)
        {
            object[] parameter = { receiver };

            // Waits up to 60 s for the warning, setting-write and log updates before starting.
            DateTime dt = DateTime.Now;
            while (m_isUpdateWarningEventTime == true || m_isUpdateSettingWriteEventTime == true || m_isUpdateLogEventTime == true)
            {
                if (TimeOut(dt, 60) == true)
                {
                    break;
                }
                Application.DoEvents();
                Thread.Sleep(1);
            }

            // Raising this flag makes the other event-time update methods wait before they start.
            m_isUpdateSettingReadEventTime = true;

            Thread thrsub = new Thread(UpdateSettingReadEventTime);
            thrsub.Start(parameter);

            WaitDB(ref m_isUpdateSettingReadEventTime);
        }

        /// <summary>
        /// 設定読み込み送信器イベント時刻の更新
        /// </summary>
        /// <param name="obj">受信器情報</param>
        private void UpdateSettingReadEventTime(object obj)
        {
            object[] parameter = (object[])obj;
            ReceiverData receiver = (ReceiverData)parameter[0];

            LogDataDb logdb = new LogDataDb();

            string strerr = string.Empty;
            // Uses the shared timeout setting.
            logdb.DBTimeOut = m_dbtimeout;
            logdb.UpdateSettingReadEventTime(receiver);

            // Releases this wait and any other event-time update that is waiting on this flag.
            m_isUpdateSettingReadEventTime = false;
        }
        #endregion

        #region 設定書込み送信器イベント時刻の更新
        /// <summary>
        /// 設定書込み送信器イベント時刻の更新スレッド
        /// </summary>
        /// <param name="receiver"></param>
        public void UpdateSettingWriteEventTimeThread(ReceiverData receiver)
        {
            object[] parameter = { receiver };

            // Waits up to 60 s for the warning, setting-read and log updates before starting.
            DateTime dt = DateTime.Now;
            while (m_isUpdateWarningEventTime == true || m_isUpdateSettingReadEventTime == true || m_isUpdateLogEventTime == true)
            {
                if (TimeOut(dt, 60) == true)
                {
                    break;
                }
                Application.DoEvents();
                Thread.Sleep(1);
            }

            // Raising this flag makes the log, warning and setting-read update methods wait before
            // they start.
            m_isUpdateSettingWriteEventTime = true;

            Thread thrsub = new Thread(UpdateSettingWriteEventTime);
            thrsub.Start(parameter);

            WaitDB(ref m_isUpdateSettingWriteEventTime);
        }

        /// <summary>
        /// 設定書込み送信器イベント時刻の更新
        /// </summary>
        /// <param name="obj">受信器情報</param>
        private void UpdateSettingWriteEventTime(object obj)
        {
            object[] parameter = (object[])obj;
            ReceiverData receiver = (ReceiverData)parameter[0];

            LogDataDb logdb = new LogDataDb();

            string strerr = string.Empty;
            // Uses the shared timeout setting.
            logdb.DBTimeOut = m_dbtimeout;
            logdb.UpdateSettingWriteEventTime(receiver);

            // Releases this wait and any other event-time update that is waiting on this flag.
            m_isUpdateSettingWriteEventTime = false;
        }
        #endregion

        #region 受信器ERR表示送信器イベント時刻の更新
        /// <summary>
        /// 受信器ERR表示送信器イベント時刻の更新スレッド
        /// </summary>
        /// <param name="receiver"></param>
        public void UpdateReceiverErrEventTimeThread(ReceiverData receiver)
        {
            object[] parameter = { receiver };

            DateTime dt = DateTime.Now;
            // Checks the warning, setting-read and log flags. The timeout here comes from
            // TimeOut's one-argument form, so it is 300 s instead of the 60 s used by the other
            // event-time updates.
            while (m_isUpdateWarningEventTime == true || m_isUpdateSettingReadEventTime == true || m_isUpdateLogEventTime == true)
            {
                if (TimeOut(dt) == true)
                {
                    break;
                }
                Application.DoEvents();
                Thread.Sleep(1);
            }

            // None of the other event-time update methods polls this flag, so their pre-waits do
            // not wait for this update.
            m_isUpdateReceiverErrEventTime = true;

            Thread thrsub = new Thread(UpdateReceiverErrEventTime);
            thrsub.Start(parameter);

            WaitDB(ref m_isUpdateReceiverErrEventTime);
        }

        /// <summary>
        /// 受信器ERR表示送信器イベント時刻の更新
        /// </summary>
        /// <param name="obj">受信器情報</param>
        private void UpdateReceiverErrEventTime(object obj)
        {
            object[] parameter = (object[])obj;
            ReceiverData receiver = (ReceiverData)parameter[0];

            LogDataDb logdb = new LogDataDb();

            string strerr = string.Empty;
            // Uses the shared timeout setting.
            logdb.DBTimeOut = m_dbtimeout;
            logdb.UpdateReceiverErrEventTime(receiver);

            // Releases the caller waiting in WaitDB.
            m_isUpdateReceiverErrEventTime = false;
        }
        #endregion

        #region ログデータの保存
        /// <summary>
        /// ログデータの保存(送信器送信取込み時)スレッド
        /// </summary>
        /// <param name="_transmitter">送信器</param>
        /// <param name="pc">PCデータ</param>
        public void LogDataSaveThread(TransmitterData _transmitter, PCData pc)
        {
            // Stores the caller's PC data in the shared field that LogDataSave reads. A later call
            // replaces it.
            m_pc = pc;

            DateTime d = DateTime.Now;
            // Waits up to 300 s for a previous single-transmitter save to finish. TimeOut pumps
            // messages and sleeps 1 ms on each pass.
            while (m_isLogDataSave == true)
            {
                if (TimeOut(d) == true)
                {
                    break;
                }
            }

            m_isLogDataSave = true;
            // Marks this transmitter's log as being saved. The worker clears the mark in its
            // finally block whether or not the save succeeds.
            _transmitter.LogData.IsLogSave = true;

            Thread thrsub = new Thread(LogDataSave);
            thrsub.Start(_transmitter);

            WaitDB(ref m_isLogDataSave);
        }

        /// <summary>
        /// ログデータを更新・追加する(送信器送信取込み時)
        /// </summary>
        /// <param name="obj">送信器情報</param>
        private void LogDataSave(object obj)
        {
            TransmitterData _transmitter = (TransmitterData)(obj);

            LogDataDb logdb = new LogDataDb();

            try
            {
                logdb.DBTimeOut = m_dbtimeout;
                // Updates existing rows and inserts new log rows for the transmitter, using the PC
                // data stored in m_pc.
                logdb.LogDataUpdateAndInsert(_transmitter, m_pc);
            }
            catch (Exception)
            {
            }
            finally
            {
                // The finally block clears both the per-transmitter mark and the flag, even when
                // the save threw and the exception was discarded.
                _transmitter.LogData.IsLogSave = false;
                m_isLogDataSave = false;
            }
        }
        #endregion

        #region 全送信器ログデータの保存
        /// <summary>
        /// 全送信器ログデータの保存(送信器送信取込み時)スレッド
        /// </summary>
        /// <param name="transmitter">送信器</param>
        /// <param name="pc">PCデータ</param>
        public void LogDataSaveAllTerminalThread(TransmitterData[] transmitter, PCData pc)
        {
            // Stores the caller's PC data in the shared field that the worker reads.
            m_pc = pc;

            m_isLogDataSaveAll = true;
            // Cleared before the save so that ErrString afterwards shows only this save's error.
            m_strerr = string.Empty;

            Thread thrsub = new Thread(LogDataSaveAllTerminal);
            thrsub.Start(transmitter);

            // This method returns nothing itself. Callers learn the outcome through ErrString.
            WaitDB(ref m_isLogDataSaveAll);
        }

        /// <summary>
        /// 全送信器ログデータを更新・追加する(送信器送信取込み時)
        /// </summary>
        /// <param name="obj">送信器</param>
        private void LogDataSaveAllTerminal(object obj)
        {
            TransmitterData[] transmitters = (TransmitterData[])obj;

            LogDataDb logdb = new LogDataDb();

            try
            {
                logdb.DBTimeOut = m_dbtimeout;
                // A non-empty return value from the bulk save is kept as the error text. An
                // exception's message is kept in the catch block instead.
                string strerr = logdb.LogDataAllUpdateAndInsert(transmitters, m_pc);
                if (strerr != string.Empty)
                {
                    m_strerr = strerr;
                }
            }
            catch (Exception ex)
            {
                m_strerr = ex.Message;
            }
            finally
            {
                // Clears the flag whether the save succeeded, reported an error or threw.
                m_isLogDataSaveAll = false;
            }
        }
        #endregion

        #region 全送信器指定期間ログデータの抽出
        /// <summary>
        /// 全送信器指定期間ログデータの抽出スレッド
        /// </summary>
        /// <param name="dtstart">開始時間</param>
        /// <param name="dtend">終了時間</param>
        /// <param name="transmitter">送信器</param>
        /// <param name="dbtype">DBType</param>
        public DataTable[] LogDataPeriodAllThread(DateTime dtstart, DateTime dtend, TransmitterData[] transmitter, LogDataDb.DATABASETYPE dbtype)
        {
            // Packs the start time, end time, transmitter array and database type for the worker.
            object[] parameter = { dtstart, dtend, transmitter, dbtype };

            m_isLogDataPeriodAll = true;

            Thread thrsub = new Thread(LogDataPeriodAll);
            thrsub.Start(parameter);

            WaitDB(ref m_isLogDataPeriodAll);

            // Returns the shared table array. If the wait timed out, this is whatever the field
            // held before the call.
            return m_tbs;
        }

        /// <summary>
        /// 送信器指定期間ログデータの抽出
        /// </summary>
        /// <param name="obj">開始時間、終了時間、送信器、DBType</param>
        private void LogDataPeriodAll(object obj)
        {
            object[] parameter = (object[])obj;
            DateTime dtstart = Convert.ToDateTime(parameter[0]);
            DateTime dtend = Convert.ToDateTime(parameter[1]);
            TransmitterData[] transmitter = (TransmitterData[])parameter[2];
            LogDataDb.DATABASETYPE dbtype = (LogDataDb.DATABASETYPE)parameter[3];

            LogDataDb logdb = new LogDataDb();
            // The caller chooses which database the extraction reads from.
            logdb.DbType = dbtype;

            string strerr = string.Empty;
            logdb.DBTimeOut = m_dbtimeout;
            // The extraction returns one table per transmitter into m_tbs. Its error text stays in
            // a local variable and is not passed back.
            m_tbs = logdb.LogDataPeriodAllExtractEx(dtstart, dtend, transmitter, ref strerr);

            m_isLogDataPeriodAll = false;
        }
        #endregion

        #region 送信器指定期間ログデータの抽出
        /// <summary>
        /// 送信器指定期間ログデータの抽出スレッド
        /// </summary>
        /// <param name="dtstart">開始時間</param>
        /// <param name="dtend">終了時間</param>
        /// <param name="terminal">送信器</param>
        /// <param name="dbtype">DBType</param>
        /// <param name="strerr"></param>
        public DataTable LogDataPeriodThread(DateTime dtstart, DateTime dtend, TransmitterData terminal, LogDataDb.DATABASETYPE dbtype, ref string strerr)
        {
            // The fifth slot starts as an empty table. The worker overwrites it and the caller
            // returns that slot, so a timeout yields the empty table.
            object[] parameter = { dtstart, dtend, terminal, dbtype, new DataTable() };

            m_isLogDataPeriod = true;

            Thread thrsub = new Thread(LogDataPeriod);
            thrsub.Start(parameter);

            WaitDB(ref m_isLogDataPeriod);

            // The error text comes from the shared m_strerr, which the worker passed by ref to the
            // extraction.
            strerr = m_strerr;
            return (DataTable)parameter[4];
        }

        /// <summary>
        /// 送信器指定期間ログデータの抽出
        /// </summary>
        /// <param name="obj">開始時間、終了時間、送信器ID</param>
        private void LogDataPeriod(object obj)
        {
            object[] parameter = (object[])obj;
            DateTime dtstart = Convert.ToDateTime(parameter[0]);
            DateTime dtend = Convert.ToDateTime(parameter[1]);
            TransmitterData terminal = (TransmitterData)parameter[2];
            LogDataDb.DATABASETYPE dbtype = (LogDataDb.DATABASETYPE)parameter[3];

            LogDataDb logdb = new LogDataDb();

            // Copies the configured instance name onto this LogDataDb, which the shorter
            // extraction does not do.
            logdb.InstanceName = m_InstanceName;
            logdb.DbType = dbtype;
            logdb.DBTimeOut = m_dbtimeout;
            // The result goes into the argument array's fifth slot, which the public method reads
            // back after the wait.
            parameter[4] = logdb.LogDataPeriodExtractEx(dtstart, dtend, terminal, ref m_strerr);

            m_isLogDataPeriod = false;
        }
        #endregion

        #region 送信器指定期間ログデータの抽出
        /// <summary>
        /// 送信器指定期間ログデータの抽出スレッド
        /// </summary>
        /// <param name="dtstart">開始時間</param>
        /// <param name="dtend">終了時間</param>
        /// <param name="transmitter">送信器</param>
        public DataTable LogDataPeriodLessThread(DateTime dtstart, DateTime dtend, TransmitterData transmitter)
        {
            // Same layout as LogDataPeriodThread, except that the database type is fixed to MAIN
            // and no error text is returned.
            object[] parameter = { dtstart, dtend, transmitter, LogDataDb.DATABASETYPE.MAIN, new DataTable() };

            m_isLogDataPeriodLess = true;

            Thread thrsub = new Thread(LogDataPeriodLess);
            thrsub.Start(parameter);

            WaitDB(ref m_isLogDataPeriodLess);

            // Returns the worker's table, or the preset empty table if 300 s passed first.
            return (DataTable)parameter[4];
        }

        /// <summary>
        /// 送信器指定期間ログデータの抽出
        /// </summary>
        /// <param name="obj">開始時間、終了時間、送信器ID</param>
        private void LogDataPeriodLess(object obj)
        {
            object[] parameter = (object[])obj;
            DateTime dtstart = Convert.ToDateTime(parameter[0]);
            DateTime dtend = Convert.ToDateTime(parameter[1]);
            TransmitterData transmitter = (TransmitterData)parameter[2];
            LogDataDb.DATABASETYPE dbtype = (LogDataDb.DATABASETYPE)parameter[3];

            LogDataDb logdb = new LogDataDb();

            logdb.DbType = dbtype;
            logdb.DBTimeOut = m_dbtimeout;
            // LogDataPeriodExtractLess writes its error text into the shared m_strerr, which this
            // path does not return.
            parameter[4] = logdb.LogDataPeriodExtractLess(dtstart, dtend, transmitter, ref m_strerr);

            m_isLogDataPeriodLess = false;
        }
        #endregion

        #region ログデータの抽出
        /// <summary>
        /// ログデータの抽出スレッド
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="dbtype">DBType</param>
        public DataTable LogDataIDThread(int id, LogDataDb.DATABASETYPE dbtype)
        {
            // Packs the id and the database type for the worker.
            object[] parameter = { id, dbtype };

            m_isLogDataID = true;

            Thread thrsub = new Thread(LogDataID);
            thrsub.Start(parameter);

            WaitDB(ref m_isLogDataID);

            // m_tb is not reset before this read, so after a timeout the caller gets whatever
            // table the field already held.
            return m_tb;
        }

        /// <summary>
        /// ログデータの抽出
        /// </summary>
        /// <param name="obj">ID、DBType</param>
        private void LogDataID(object obj)
        {
            object[] parameter = (object[])obj;
            int id = Convert.ToInt32(parameter[0]);
            LogDataDb.DATABASETYPE dbtype = (LogDataDb.DATABASETYPE)parameter[1];

            LogDataDb logdb = new LogDataDb();

            logdb.DbType = dbtype;
            logdb.DBTimeOut = m_dbtimeout;
            // Replaces the shared result table with the rows for this id.
            m_tb = logdb.LogDataID(id);

            m_isLogDataID = false;
        }
        #endregion

        #region 測定時刻より前のログデータの抽出
        /// <summary>
        /// 測定時刻より前のログデータの抽出スレッド
        /// </summary>
        /// <param name="id">送信器ID</param>
        /// <param name="dtstart">測定開始時刻</param>
        public DataTable LogDataBeforeDataThread(int id, DateTime dtstart)
        {
            // Packs the transmitter id and the measurement start time for the worker.
            object[] parameter = { id, dtstart };

            m_isLogDataBefore = true;

            Thread thrsub = new Thread(LogDataBeforeData);
            thrsub.Start(parameter);

            WaitDB(ref m_isLogDataBefore);

            // m_tb is not reset before this read, so after a timeout the caller gets whatever
            // table the field already held.
            return m_tb;
        }

        /// <summary>
        /// 測定時刻より前のログデータの抽出
        /// </summary>
        /// <param name="obj">送信器ID、測定開始時刻</param>
        private void LogDataBeforeData(object obj)
        {
            object[] parameter = (object[])obj;
            int id = Convert.ToInt32(parameter[0]);
            DateTime dtstart = Convert.ToDateTime(parameter[1]);

            string strerr = string.Empty;

            LogDataDb logdb = new LogDataDb();
            // Always reads from the MAIN database.
            logdb.DbType = LogDataDb.DATABASETYPE.MAIN;
            logdb.DBTimeOut = m_dbtimeout;
            // Stores the log rows from before dtstart for this transmitter in the shared table.
            m_tb = logdb.LogDataBeforeData(id, dtstart);

            m_isLogDataBefore = false;
        }
        #endregion

        #region エクスポートしたデータを削除
        /// <summary>
        /// エクスポートしたデータを削除スレッド
        /// </summary>
        /// <param name="enddt">エクスポートデータの終了時刻</param>
        /// <param name="transmitter">送信器</param>
        /// <param name="pc">PCデータ</param>
        public void LogDataDeleteThread(DateTime enddt,TransmitterData transmitter, PCData pc)
        {
            // Packs the export end time, transmitter and PC data for the worker.
            object[] parameter = { enddt, transmitter, pc };

            m_isLogDataDelete = true;

            Thread thrsub = new Thread(LogDataDelete);
            thrsub.Start(parameter);

            WaitDB(ref m_isLogDataDelete);
        }

        /// <summary>
        /// エクスポートしたデータを削除
        /// </summary>
        /// <param name="obj">エクスポートデータの終了時刻,送信器,PCデータ</param>
        private void LogDataDelete(object obj)
        {
            object[] parameter = (object[])obj;
            DateTime enddt = (DateTime)parameter[0];
            TransmitterData transmitter = (TransmitterData)parameter[1];
            PCData pc = (PCData)parameter[2];
            string strerr = string.Empty;

            LogDataDb logdb = new LogDataDb();
            logdb.DBTimeOut = m_dbtimeout;
            // Deletes exported data using the export end time, the transmitter and the PC data.
            logdb.DeleteExportData(enddt, transmitter, pc);

            m_isLogDataDelete = false;
        }
        #endregion

        #region エクスポート
        /// <summary>
        /// エクスポートテーブル登録・エクスポートスレッド
        /// </summary>
        /// <param name="exportpath">エクスポートパス</param>
        /// <param name="enddt">エクスポートデータの終了時刻</param>
        /// <param name="terminals">送信器一覧</param>
        /// <returns>エクスポートレコード数</returns>
        public int LogDataInsertExportThread(string exportpath, DateTime enddt, ExTreeNode[] terminals)
        {
            object[] parameter = { exportpath, enddt, terminals };

            // Zeroed first, so a wait that times out returns 0 records.
            m_exportcount = 0;
            m_isLogDataExport = true;

            Thread thrsub = new Thread(LogDataInsertExport);
            thrsub.Start(parameter);

            // Export gets a 3600 s wait instead of the 300 s default.
            WaitDB(ref m_isLogDataExport, 3600);

            // Returns the record count that ExportData reported.
            return m_exportcount;
        }

        /// <summary>
        /// エクスポートテーブル登録・エクスポート
        /// </summary>
        /// <param name="obj">エクスポートパス、エクスポートデータの終了時刻、送信器一覧</param>
        private void LogDataInsertExport(object obj)
        {
            object[] parameter = (object[])obj;
            string exportpath = parameter[0].ToString();
            DateTime enddt = (DateTime)parameter[1];
            ExTreeNode[] terminals = (ExTreeNode[])parameter[2];
            string strerr = string.Empty;

            LogDataDb logdb = new LogDataDb();

            logdb.DbType = LogDataDb.DATABASETYPE.MAIN;

            // Runs the export against the MAIN database and stores the record count it returns.
            m_exportcount = logdb.ExportData(exportpath, enddt, terminals);

            m_isLogDataExport = false;
        }
        #endregion

        #region エクスポートテーブルの最終データが、そのターミナルの一番最後であるかを判定  SQLServer
        /// <summary>
        /// エクスポートテーブルの最終データが、そのターミナルの一番最後であるかを判定スレッド
        /// </summary>
        /// <param name="dt">機器時刻</param>
        /// <param name="transmitter">送信器ID</param>
        /// <param name="id">id</param>
        /// <returns>エクスポートレコード数</returns>
        public int LogDataExportNumCheckThread(DateTime dt,TransmitterData transmitter, ref int id)
        {
            // Packs the device time and the transmitter for the worker.
            object[] parameter = { dt, transmitter };

            m_exportcount = 0;
            m_isLogDataExportNumCheck = true;

            Thread thrsub = new Thread(LogDataExportNumCheckExport);
            thrsub.Start(parameter);

            // Waits up to 3600 s for the check to finish.
            WaitDB(ref m_isLogDataExportNumCheck, 3600);

            // Copies the id that the worker received by ref into the caller's ref argument before
            // returning the count.
            id = m_id;

            return m_exportcount;
        }

        /// <summary>
        /// エクスポートテーブルの最終データが、そのターミナルの一番最後であるかを判定
        /// </summary>
        /// <param name="obj">送信時刻、送信器ID</param>
        private void LogDataExportNumCheckExport(object obj)
        {
            object[] parameter = (object[])obj;
            DateTime dt = (DateTime)parameter[0];
            TransmitterData transmitter = (TransmitterData)parameter[1];
            string id = parameter[0].ToString();
            string strerr = string.Empty;

            LogDataDb logdb = new LogDataDb();

            logdb.DbType = LogDataDb.DATABASETYPE.MAIN;

            // Stores the check's count in the shared counter and its id in m_id through ref.
            m_exportcount = logdb.ExportDataNumCheckSQLServer(transmitter, dt, ref m_id);

            m_isLogDataExportNumCheck = false;
        }
        #endregion

        #region インポートテーブル登録
        /// <summary>
        /// インポートテーブル登録スレッド
        /// </summary>
        /// <param name="ImportExportpath">エクスポートパス</param>
        /// <param name="pc">PCデータ</param>
        /// <returns>インポートレコード数</returns>
        public int LogDataInsertImportThread(string ImportExportpath, PCData pc)
        {
            object[] parameter = { ImportExportpath, pc };

            // Zeroed first, so a wait that times out returns 0 records.
            m_importcount = 0;
            m_isLogDataImport = true;

            Thread thrsub = new Thread(LogDataInsertImport);
            thrsub.Start(parameter);

            // Import gets a 3600 s wait.
            WaitDB(ref m_isLogDataImport, 3600);

            return m_importcount;
        }

        /// <summary>
        /// インポートテーブル登録
        /// </summary>
        /// <param name="obj">エクスポートパス、PCデータ</param>
        private void LogDataInsertImport(object obj)
        {
            object[] parameter = (object[])obj;
            string ImportExportpath = parameter[0].ToString();
            PCData pc = (PCData)parameter[1];
            string strerr = string.Empty;

            LogDataDb logdb = new LogDataDb();

            logdb.DbType = LogDataDb.DATABASETYPE.MAIN;

            // Fills the import table from the given path and keeps the record count it returns.
            m_importcount = logdb.InsertImportTable(ImportExportpath, pc);

            m_isLogDataImport = false;
        }
        #endregion

        #region ログデータ欠損抽出
        /// <summary>
        /// ログデータ欠損抽出スレッド
        /// </summary>
        /// <param name="transmitter">送信器</param>
        /// <param name="pc">PCデータ</param>
        public void LogDataDataLossExtractThread(TransmitterData transmitter, PCData pc)
        {
            object[] parameter = { transmitter, pc };

            m_exportcount = 0;
            m_isDataLoss = true;

            Thread thrsub = new Thread(LogDataDataLossExtract);
            thrsub.Start(parameter);

            // The outcome of the extraction is not returned to the caller.
            WaitDB(ref m_isDataLoss);
        }

        /// <summary>
        /// ログデータ欠損抽出
        /// </summary>
        /// <param name="obj">送信器</param>
        private void LogDataDataLossExtract(object obj)
        {
            object[] parameter = (object[])obj;
            TransmitterData transmitter = (TransmitterData)parameter[0];
            PCData pc = (PCData)parameter[1];

            LogDataDb logdb = new LogDataDb();
            logdb.DbType = LogDataDb.DATABASETYPE.MAIN;

            // Runs the data-loss extraction for one transmitter against the MAIN database.
            logdb.DataLossExtract(transmitter, pc);

            m_isDataLoss = false;
        }
        #endregion

        #region 全送信器ログデータ欠損抽出
        /// <summary>
        /// 全送信器ログデータ欠損抽出スレッド
        /// </summary>
        /// <param name="terminals">送信器</param>
        /// <param name="pc">PCデータ</param>
        public void LogDataDataLossAllExtractThread(TransmitterData[] terminals, PCData pc)
        {
            object[] parameter = { terminals, pc };

            // Unlike the single-transmitter extraction, no counter is reset here.
            m_isDataLossAll = true;

            Thread thrsub = new Thread(LogDataDataLossAllExtract);
            thrsub.Start(parameter);

            WaitDB(ref m_isDataLossAll);
        }

        /// <summary>
        /// 全送信器ログデータ欠損抽出
        /// </summary>
        /// <param name="obj">送信器</param>
        private void LogDataDataLossAllExtract(object obj)
        {
            object[] parameter = (object[])obj;
            TransmitterData[] terminals = (TransmitterData[])parameter[0];
            PCData pc = (PCData)parameter[1];

            LogDataDb logdb = new LogDataDb();
            logdb.DbType = LogDataDb.DATABASETYPE.MAIN;

            // Runs the data-loss extraction for every transmitter in the array against the MAIN
            // database.
            logdb.DataLossAllExtract(terminals, pc);

            m_isDataLossAll = false;
        }
        #endregion

        #region 送信器データテーブルに送信器ごとのデータが登録されているか確認し、未登録なら登録　　新規に受信器が追加された時
        /// <summary>
        /// 送信器データテーブルに送信器ごとのデータが登録されているか確認し、未登録なら登録スレッド
        /// </summary>
        /// <param name="id">送信器ID</param>
        public void InsertTransmitterDataThread(int[] id)
        {
            // Waits up to 300 s for a previous transmitter-data insert to finish before starting a
            // new one.
            DateTime d = DateTime.Now;
            while (m_isInsertTransmitterData == true)
            {
                if (TimeOut(d) == true)
                {
                    break;
                }
            }
            // Raising this flag also makes the transmitter-table update methods wait in their
            // pre-waits.
            m_isInsertTransmitterData = true;

            Thread thrsub = new Thread(InsertTransmitterData);
            thrsub.Start(id);

            WaitDB(ref m_isInsertTransmitterData);
        }

        /// <summary>
        /// 送信器データテーブルに送信器ごとのデータが登録されているか確認し、未登録なら登録
        /// </summary>
        /// <param name="obj">送信器ID</param>
        private void InsertTransmitterData(object obj)
        {
            int[] id = (int[])obj;

            LogDataDb logdb = new LogDataDb();

            // Inserts rows for any of the given transmitter ids that are not yet registered.
            logdb.InsertTransmitterData(id);

            m_isInsertTransmitterData = false;
        }
        #endregion

        #region 送信器データテーブルの全件更新スレッド
        /// <summary>
        /// 送信器データテーブルの全件更新スレッド
        /// </summary>
        /// <param name="pc">PCデータ</param>
        /// <returns></returns>
        public void UpdateAllTransmitterNumUnitThread(PCData pc)
        {
            // Stores the caller's PC data. The worker reads its transmitter table from here and
            // writes the reloaded unit tables back here.
            m_pc = pc;

            DateTime d = DateTime.Now;
            // Waits up to 300 s while any full or single transmitter update, transmitter insert,
            // group update or settings update is still running.
            while (m_isUpdateAllTransmitterData == true ||
                m_isUpdateTransmitterData == true ||
                m_isInsertTransmitterData == true ||
                m_isGroupData == true || m_isSettingData == true)
            {
                if (TimeOut(d) == true)
                {
                    break;
                }
            }
            m_isUpdateAllTransmitterData = true;

            Thread thrsub = new Thread(UpdateAllTransmitterNumUnit);
            // The worker ignores this argument and reads m_pc, which was set just above.
            thrsub.Start(pc);

            WaitDB(ref m_isUpdateAllTransmitterData);
        }

        /// <summary>
        /// 送信器データテーブルの全件更新
        /// </summary>
        /// <param name="obj">PCデータ</param>
        private void UpdateAllTransmitterNumUnit(object obj)
        {
            LogDataDb logdb = new LogDataDb();

            try
            {
                // Writes the transmitter table to the database, then reloads both unit tables into
                // m_pc so that they match the new settings.
                logdb.UpdateAllTransmitterDataNumUnit(m_pc.TbTrn);
                m_pc.TbTrUnit = logdb.ReadUnit();
                m_pc.TbUnit = logdb.ReadUnitListData();
            }
            finally
            {
                // The finally block clears the flag even if one of the calls throws.
                m_isUpdateAllTransmitterData = false;
            }
        }
        #endregion

        #region 送信器データテーブルの更新スレッド
        /// <summary>
        /// 送信器データテーブルの更新スレッド
        /// </summary>
        /// <param name="pc">PCデータ</param>
        /// <param name="id">送信器ID</param>
        /// <param name="decimal1">基本小数点桁数</param>
        /// <param name="decimal2">平均小数点桁数</param>
        /// <returns></returns>
        public void UpdateTransmitterNumUnitThread(PCData pc, int id, int decimal1, int decimal2)
        {
            // Stores the caller's PC data for the worker.
            m_pc = pc;

            DateTime d = DateTime.Now;
            // Uses the same five-flag pre-wait as the full update, up to 300 s.
            while (m_isUpdateAllTransmitterData == true ||
                m_isUpdateTransmitterData == true ||
                m_isInsertTransmitterData == true ||
                m_isGroupData == true || m_isSettingData == true)
            {
                if (TimeOut(d) == true)
                {
                    break;
                }
            }

            // Packs the transmitter id and the two decimal-place counts for the worker.
            object[] parameter = { id, decimal1, decimal2 };
            m_isUpdateTransmitterData = true;

            Thread thrsub = new Thread(UpdateTransmitterNumUnit);
            thrsub.Start(parameter);

            WaitDB(ref m_isUpdateTransmitterData);
        }

        /// <summary>
        /// 送信器データテーブルの更新
        /// </summary>
        /// <param name="obj">送信器ID</param>
        private void UpdateTransmitterNumUnit(object obj)
        {
            LogDataDb logdb = new LogDataDb();

            object[] parameter = (object[])obj;

            try
            {
                // Unboxing with an int cast requires these slots to hold int values, which the
                // public method always packs.
                int id = (int)parameter[0];
                int decimal1 = (int)parameter[1];
                int decimal2 = (int)parameter[2];
                // Updates one transmitter's row from m_pc.TbTrn, then reloads the unit tables into
                // m_pc.
                logdb.UpdateTransmitterData(m_pc.TbTrn, id, decimal1, decimal2);
                m_pc.TbTrUnit = logdb.ReadUnit();
                m_pc.TbUnit = logdb.ReadUnitListData();
            }
            finally
            {
                m_isUpdateTransmitterData = false;
            }
        }
        #endregion

        #region 送信器データテーブル取得スレッド
        /// <summary>
        /// 送信器データテーブル取得スレッド
        /// </summary>
        /// <returns>送信器データテーブル</returns>
        public dsLogData.送信器設定DataTable ReadTransmitterDataThread()
        {
            string strerr = string.Empty;
            // Overload that discards the error text.
            return ReadTransmitterDataThread(ref strerr);
        }

        /// <summary>
        /// 送信器データテーブル取得スレッド
        /// </summary>
        /// <param name="strerr"></param>
        /// <returns>送信器データテーブル</returns>
        public dsLogData.送信器設定DataTable ReadTransmitterDataThread(ref string strerr)
        {
            // Waits up to 300 s for any full transmitter update, group update or settings update
            // to finish before reading.
            DateTime d = DateTime.Now;
            while (m_isUpdateAllTransmitterData == true ||
                m_isGroupData == true || m_isSettingData == true)
            {
                if (TimeOut(d) == true)
                {
                    break;
                }
            }
            
            // Storing an empty typed table first makes the cast at the end work when the wait
            // times out before the worker replaces it.
            m_tb = new dsLogData.送信器設定DataTable();

            m_isReadTransmitterData = true;
            Thread thrsub = new Thread(ReadTransmitterData);
            thrsub.Start();

            WaitDB(ref m_isReadTransmitterData);

            strerr = m_strerr;
            // The cast expects the worker's result to be this typed table.
            return (dsLogData.送信器設定DataTable)m_tb;
        }

        /// <summary>
        /// 送信器データテーブル取得
        /// </summary>
        private void ReadTransmitterData()
        {
            LogDataDb logdb = new LogDataDb();
            logdb.InstanceName = m_InstanceName;
            // The read replaces the shared table and writes its error text into m_strerr through
            // ref.
            m_tb = logdb.ReadTransmitterData(ref m_strerr);

            m_isReadTransmitterData = false;
        }
        #endregion

        #region 受信器登録情報テーブル取得スレッド
        /// <summary>
        /// 受信器登録情報テーブル取得スレッド
        /// </summary>
        /// <param name="strerr"></param>
        /// <returns>受信器登録情報テーブル</returns>
        public dsLogData.受信器登録情報DataTable ReadReceiverRegDataThread(ref string strerr)
        {            
            // An empty typed table is stored first, for the same reason as in the transmitter
            // read. This read has no pre-wait.
            m_tb = new dsLogData.受信器登録情報DataTable();

            m_isReadReceiverRegDataa = true;
            Thread thrsub = new Thread(ReadReceiverRegData);
            thrsub.Start();

            WaitDB(ref m_isReadReceiverRegDataa);

            strerr = m_strerr;
            return (dsLogData.受信器登録情報DataTable)m_tb;
        }

        /// <summary>
        /// 受信器登録情報テーブル取得
        /// </summary>
        private void ReadReceiverRegData()
        {
            LogDataDb logdb = new LogDataDb();
            logdb.InstanceName = m_InstanceName;
            // The read replaces the shared table and writes its error text into m_strerr through
            // ref.
            m_tb = logdb.ReadReceiverRegData(ref m_strerr);

            m_isReadReceiverRegDataa = false;
        }
        #endregion

        #region グループ情報テーブル取得スレッド
        /// <summary>
        /// グループ情報テーブル取得スレッド
        /// </summary>
        /// <param name="strerr"></param>
        /// <returns>グループ情報テーブル</returns>
        public GroupData[] ReadGroupDataThread(ref string strerr)
        {
            // Resets the result to twelve empty slots before the pre-wait.
            m_group = new GroupData[12];

            DateTime d = DateTime.Now;
            // Waits up to 300 s for any full transmitter update, group update or settings update
            // to finish.
            while (m_isUpdateAllTransmitterData == true ||
                m_isGroupData == true || m_isSettingData == true)
            {
                if (TimeOut(d) == true)
                {
                    break;
                }
            }

            m_isReadGroupData = true;
            Thread thrsub = new Thread(ReadGroupData);
            thrsub.Start();

            WaitDB(ref m_isReadGroupData);

            strerr = m_strerr;
            // Returns whatever array the worker left in m_group. After a timeout this is the array
            // of twelve empty slots.
            return m_group;
        }

        /// <summary>
        /// グループ情報テーブル取得
        /// </summary>
        private void ReadGroupData()
        {
            LogDataDb logdb = new LogDataDb();

            logdb.InstanceName = m_InstanceName;

            // Fills every slot with a new GroupData first. After ReadGroupData, the whole array is
            // replaced by the one LogDataDb holds.
            for (int i = 0; i < m_group.Length; i++)
            {
                m_group[i] = new GroupData();
            }

            // Error text goes into the shared m_strerr through ref.
            logdb.ReadGroupData(ref m_strerr);

            m_group = logdb.Data.Group;

            m_isReadGroupData = false;
        }
        #endregion

        #region UID・MUIDを取得
        /// <summary>
        /// UID・MUIDを取得スレッド
        /// </summary>
        /// <param name="pc">PCデータ</param>
        /// <returns></returns>
        public void ReadIDThread(PCData pc)
        {
            // There is no pre-wait here, and m_pc is not replaced. The worker fills the shared
            // m_pc.
            m_isReadID = true;
            Thread thrsub = new Thread(ReadID);
            thrsub.Start();

            WaitDB(ref m_isReadID);

            // Copies the two id tables from the shared m_pc into the caller's PC data.
            pc.TbTrn = m_pc.TbTrn;
            pc.TbRcv = m_pc.TbRcv;
        }

        /// <summary>
        /// UIDを取得
        /// </summary>
        private void ReadID()
        {
            LogDataDb logdb = new LogDataDb();

            // Reads the receiver ids and the transmitter ids into the shared PC data.
            m_pc.TbRcv = logdb.RecieverIdExtract();
            m_pc.TbTrn = logdb.TransmitteridIdExtractSQLServer();
            
            m_isReadID = false;
        }
        #endregion

        #region ID設定を更新
        /// <summary>
        /// ID設定を更新スレッド
        /// </summary>
        /// <param name="pc">PCデータ</param>
        /// <param name="tbrcv">受信器設定テーブル</param>
        /// <param name="tbtrn">送信器設定テーブル</param>
        /// <param name="delid">削除UID</param>
        /// <returns>エラー文字</returns>
        public string UpdateSettingDataThread(PCData pc,
            dsLogData.受信器設定DataTable tbrcv,
            dsLogData.送信器設定DataTable tbtrn,
            ArrayList delid)
        {
            // Packs the PC data, both settings tables and the list of ids to delete for the
            // worker.
            object[] parameter = { pc, tbrcv, tbtrn, delid };

            DateTime d = DateTime.Now;
            // Waits up to 300 s for any full transmitter update, group update or settings update
            // to finish.
            while (m_isUpdateAllTransmitterData == true ||
                m_isGroupData == true || m_isSettingData == true)
            {
                if (TimeOut(d) == true)
                {
                    break;
                }
            }

            // Cleared so that an empty return value means the update succeeded.
            m_strerr = string.Empty;

            m_isSettingData = true;

            Thread thrsub = new Thread(UpdateSettingData);
            thrsub.Start(parameter);

            WaitDB(ref m_isSettingData);

            return m_strerr;
        }

        /// <summary>
        /// ID設定を更新
        /// </summary>
        /// <param name="obj">PCデータ、受信器設定テーブル、送信器設定テーブル、削除UID</param>
        private void UpdateSettingData(object obj)
        {
            object[] parameter = (object[])obj;
            PCData pc = (PCData)parameter[0];
            dsLogData.受信器設定DataTable tbrcv = (dsLogData.受信器設定DataTable)parameter[1];
            dsLogData.送信器設定DataTable tbtrn = (dsLogData.送信器設定DataTable)parameter[2];
            ArrayList delid = (ArrayList)parameter[3];

            LogDataDb logdb = new LogDataDb();
            logdb.DbType = LogDataDb.DATABASETYPE.MAIN;
            // UpdateALLSettingData reports success as true. Any other result sets the error text
            // to "Err", which the public method returns.
            bool bl = logdb.UpdateALLSettingData(pc, tbrcv, tbtrn, delid);
            if (bl != true)
            {
                m_strerr = "Err";

                m_isSettingData = false;
                return;
            }

            m_isSettingData = false;
        }
        #endregion

        #region グループ一覧を更新
        /// <summary>
        /// グループ一覧を更新
        /// </summary>
        /// <param name="group">グループ情報</param>
        /// <param name="tbtrn">送信器設定テーブル</param>
        public void UpdateALLGroupDataThread(GroupData[] group, dsLogData.送信器設定DataTable tbtrn)
        {
            object[] parameter = { group, tbtrn };

            // Waits up to 300 s for any full transmitter update, group update or settings update
            // to finish.
            DateTime d = DateTime.Now;
            while (m_isUpdateAllTransmitterData == true ||
                m_isGroupData == true || m_isSettingData == true)
            {
                if (TimeOut(d) == true)
                {
                    break;
                }
                // Pumps messages and sleeps 1 ms in addition to the same steps inside TimeOut.
                Application.DoEvents();
                Thread.Sleep(1);
            }

            m_isGroupData = true;

            Thread thrsub = new Thread(UpdateALLGroupData);
            thrsub.Start(parameter);

            WaitDB(ref m_isGroupData);
        }

        /// <summary>
        /// グループ一覧を更新
        /// </summary>
        /// <param name="obj">グループ情報、送信器設定テーブル</param>
        private void UpdateALLGroupData(object obj)
        {
            object[] parameter = (object[])obj;
            GroupData[] group = (GroupData[])parameter[0];
            dsLogData.送信器設定DataTable tbmtr = (dsLogData.送信器設定DataTable)parameter[1];

            LogDataDb logdb = new LogDataDb();
            logdb.DbType = LogDataDb.DATABASETYPE.MAIN;
            // Writes the group list together with the transmitter settings table to the MAIN
            // database.
            logdb.UpdateALLGroupData(group, tbmtr);

            m_isGroupData = false; 
        }
        #endregion

        #region ログの保存に使用するテーブルの取得
        /// <summary>
        /// ログの保存に使用するテーブルの取得スレッド
        /// </summary>
        /// <param name="dbtimeout">データベースタイムアウトクラス</param>
        /// <param name="strerr"></param>
        public PCData GetLogUnitThread(DBTimeOut dbtimeout, ref string strerr)
        {
            // The timeout is set on the shared PC data before the worker starts, because the
            // worker copies it from there.
            m_isGetLogUnit = true;
            m_pc.DBTimeOut = dbtimeout;
            Thread thrsub = new Thread(GetLogUnit);
            thrsub.Start();

            // Waits up to 300 s and then returns the shared PC data with the error text.
            WaitDB(ref m_isGetLogUnit, 300);

            strerr = m_strerr;
            return m_pc;
        }

        /// <summary>
        /// ログの保存に使用するテーブルの取得
        /// </summary>
        private void GetLogUnit()
        {
            LogDataDb logdb = new LogDataDb();

            logdb.InstanceName = m_InstanceName;
            logdb.DBTimeOut = m_pc.DBTimeOut;

            // Cleared so that the first step's error check only sees errors from this run.
            m_strerr = string.Empty;

            try
            {
                // Each read reports errors through m_strerr. The first non-empty error text stops
                // the worker before it reads the next table.
                m_pc.TbTrUnit = logdb.ReadUnit(ref m_strerr);
                if (m_strerr != string.Empty)
                {
                    return;
                }

                m_pc.TbUnit = logdb.ReadUnitListData(ref m_strerr);
                if (m_strerr != string.Empty)
                {
                    return;
                }
            }
            finally
            {
                // The finally block clears the flag on the early returns as well as at the normal
                // end.
                m_isGetLogUnit = false;
            }
        }
        #endregion

        #region データベースのバックアップ
        /// <summary>
        /// データベースのバックアップスレッド
        /// </summary>
        /// <param name="filepath">バックアップパス</param>
        /// <param name="isFullbackup">フルバックアップ保存はtrue、差分バックアップはfalse</param>
        /// <param name="isEncryption">暗号化する場合true</param>
        /// <returns>エラー文字</returns>
        public string BackUpDataBaseThread(string filepath, bool isFullbackup, bool isEncryption)
        {
            LogDataDb logdb = new LogDataDb();

            // Slot 1 starts as an empty string and receives the backup's result text. Slot 2
            // carries the encryption choice.
            object[] parameter = { filepath, "", isEncryption };
            m_isBackUp = true;
            // True selects the full-backup worker, and false selects the differential-backup
            // worker.
            if (isFullbackup == true)
            {
                Thread thrsub = new Thread(BackUpFullDataBase);
                thrsub.Start(parameter);
            }
            else
            {
                Thread thrsub = new Thread(BackUpDiffDataBase);
                thrsub.Start(parameter);
            }

            // If 3600 s pass before the worker clears the flag, the caller gets the text "TimeOut"
            // instead of the backup result.
            if (WaitDB(ref m_isBackUp, 3600) == false)
            {
                return "TimeOut";
            }

            // Otherwise it returns the text that the worker stored in slot 1.
            return parameter[1].ToString();
        }

        /// <summary>
        /// フルバックアップ処理
        /// </summary>
        /// <param name="obj">バックアップパス</param>
        private void BackUpFullDataBase(object obj)
        {
            object[] parameter = (object[])obj;
            string filepath = parameter[0].ToString();
            // Converts the boxed bool to text and back, so slot 2 must hold a value whose text
            // parses as a bool.
            bool isEncryption = Convert.ToBoolean(parameter[2].ToString());
            LogDataDb logdb = new LogDataDb();

            if (isEncryption == true)
            {
                // Uses the encrypting backup when requested and the plain backup otherwise,
                // storing the returned text in slot 1.
                parameter[1] = logdb.BackupDBEncryption(filepath);
            }
            else
            {
                parameter[1] = logdb.BackupDB(filepath);
            }
            
            // Releases the caller, which then reads slot 1.
            m_isBackUp = false;
        }

        /// <summary>
        /// 差分バックアップ処理
        /// </summary>
        /// <param name="obj">バックアップパス</param>
        private void BackUpDiffDataBase(object obj)
        {
            object[] parameter = (object[])obj;
            string filepath = parameter[0].ToString();
            bool isEncryption = Convert.ToBoolean(parameter[2].ToString());
            LogDataDb logdb = new LogDataDb();

            // Before a differential backup, waits up to 300 s for any running size query to
            // finish. The full backup does not do this.
            WaitDB(ref m_isDBSize);

            if (isEncryption == true)
            {
                // Same calls as the full backup, with false passed as an extra second argument.
                parameter[1] = logdb.BackupDBEncryption(filepath, false);
            }
            else
            {
                parameter[1] = logdb.BackupDB(filepath, false);
            }

            m_isBackUp = false;
        }
        #endregion

        #region ファイル暗号化
        /// <summary>
        /// ファイル暗号化スレッド
        /// </summary>
        /// <param name="filepath">バックアップパス</param>
        /// <param name="savepath">暗号化ファイル保存先パス</param>
        /// <returns>エラー文字</returns>
        public string FileEncryptionThread(string filepath, string savepath)
        {
            m_isFileEncryption = true;
            // Cleared so that an empty return value means the encryption did not throw.
            m_strerr = string.Empty;

            object[] parameter = { filepath, savepath };
            Thread thrsub = new Thread(FileEncryption);
            thrsub.Start(parameter);

            // Waits up to 3600 s for the encryption to finish.
            WaitDB(ref m_isFileEncryption, 3600);

            return m_strerr;
        }

        /// <summary>
        /// ファイル暗号化
        /// </summary>
        /// <param name="obj">バックアップパス、暗号化ファイル保存先パス</param>
        private void FileEncryption(object obj)
        {
            object[] parameter = (object[])obj;
            string filepath = parameter[0].ToString();
            string savepath = parameter[1].ToString();

            try
            {
                clsCommonKey crypt = new clsCommonKey();
                string pass = "FILE_ENCRYPTION_PASSWORD_PLACEHOLDER";

                // Encrypts the file at filepath, with savepath as the save location. Any
                // exception's message becomes the returned error text.
                crypt.EncryptFile(filepath, savepath, pass);
            }
            catch (Exception ex)
            {
                m_strerr = ex.Message;
            }
            finally
            {
                // The finally block clears the flag whether or not the encryption threw.
                m_isFileEncryption = false;
            }
        }
        #endregion

        #region 証明書データのバックアップ
        /// <summary>
        /// 証明書データのバックアップスレッド
        /// </summary>
        /// <param name="filepath">バックアップパス</param>
        /// <returns>エラー文字</returns>
        public string BackUpCertificateThread(string filepath)
        {
            m_isBackUpCertificate = true;
            m_strerr = string.Empty;

            object[] parameter = { filepath };
            Thread thrsub = new Thread(BackUpCertificate);
            thrsub.Start(parameter);

            // Waits up to 3600 s for the certificate backup to finish.
            WaitDB(ref m_isBackUpCertificate, 3600);

            return m_strerr;
        }

        /// <summary>
        /// 証明書データのバックアップ
        /// </summary>
        /// <param name="obj">バックアップパス</param>
        private void BackUpCertificate(object obj)
        {
            object[] parameter = (object[])obj;
            string filepath = parameter[0].ToString();
            
            LogDataDb logdb = new LogDataDb();

            // The backup's returned text replaces the shared error text that the public method
            // returns.
            m_strerr = logdb.BackupCertificate(filepath);
            
            m_isBackUpCertificate = false;
        }
        #endregion

        #region バックアップファイルのヘッダを読み込む
        /// <summary>
        /// バックアップファイルのヘッダを読み込むスレッド
        /// </summary>
        /// <param name="filepath">指定ファイル</param>
        /// <param name="tb">データテーブル</param>
        /// <returns>エラー文字</returns>
        public string ReadHeaderbackUpFileThread(string filepath, ref DataTable tb)
        {
            m_isReadHeaderbackUpFile = true;
            m_strerr = string.Empty;

            object[] parameter = { filepath };
            Thread thrsub = new Thread(ReadHeaderbackUpFile);
            thrsub.Start(parameter);

            // Reading a backup header gets only a 60 s wait.
            WaitDB(ref m_isReadHeaderbackUpFile, 60);

            // Hands back the table that the worker filled through ref into m_tb.
            tb = m_tb;
            return m_strerr;
        }

        /// <summary>
        /// バックアップファイルのヘッダを読み込む
        /// </summary>
        /// <param name="obj">指定ファイル</param>
        private void ReadHeaderbackUpFile(object obj)
        {
            object[] parameter = (object[])obj;
            string filepath = parameter[0].ToString();

            LogDataDb logdb = new LogDataDb();

            // Returns error text and fills the shared m_tb through ref.
            m_strerr = logdb.ReadHeaderbackUpFile(filepath, ref m_tb);

            m_isReadHeaderbackUpFile = false;
        }
        #endregion

        #region データベースの最適化を行う
        /// <summary>
        /// 救急時データベースの最適化を行うスレッド
        /// </summary>
        /// <param name="fillfactor">断片化率</param>
        public void IndexDataBaseThread(int fillfactor)
        {
            LogDataDb logdb = new LogDataDb();

            m_isIndex = true;

            Thread thrsub = new Thread(IndexDataBase);
            // The int argument is boxed and converted to byte in the worker.
            thrsub.Start(fillfactor);

            // Waits up to 3600 s for the index work to finish.
            WaitDB(ref m_isIndex, 3600);
        }

        /// <summary>
        /// 救急時データベースの最適化を行う
        /// </summary>
        /// <param name="obj">断片化率</param>
        private void IndexDataBase(object obj)
        {
            // Convert.ToByte throws OverflowException for values outside 0 to 255, such as 300, so
            // the caller must pass a value in that range.
            byte fillfactor = Convert.ToByte(obj);

            LogDataDb logdb = new LogDataDb();
            // Rebuilds or reorganizes the indexes using the given fill factor.
            logdb.IndexRebuildReorganize(fillfactor);

            m_isIndex = false;
        }
        #endregion

        #region データベースサイズの取得
        /// <summary>
        /// データベースサイズの取得
        /// </summary>
        public float DBSizeThread()
        {
            float totalsize = 0f;
            // Overload that uses database type 0 (MAIN) and discards the total size.
            return DBSizeThread(ref totalsize, 0);
        }

        /// <summary>
        /// データベースサイズの取得
        /// </summary>
        public float DBSizeThread(int dbtype)
        {
            float totalsize = 0f;
            // Overload that keeps the given database type and discards the total size.
            return DBSizeThread(ref totalsize, dbtype);
        }

        /// <summary>
        /// データベースサイズの取得
        /// </summary>
        /// <returns>データベースサイズ</returns>
        public float DBSizeThread(ref float totalsize)
        {
            // Overload that uses database type 0 (MAIN) and returns the total size through ref.
            return DBSizeThread(ref totalsize, 0);
        }

        /// <summary>
        /// データベースサイズの取得
        /// </summary>
        /// <returns>データベースサイズ</returns>
        public float DBSizeThread(ref float totalsize, int dbtype)
        {
            LogDataDb logdb = new LogDataDb();

            // Slots 0 and 1 start as 0f, so a failed or timed-out query returns 0 for both sizes.
            // Slot 2 carries the database type.
            object[] parameter = { (float)0, (float)0, dbtype };
            m_strerr = string.Empty;

            // The differential-backup worker waits on this flag, so a size query delays that
            // backup until the query finishes.
            m_isDBSize = true;

            Thread thrsub = new Thread(DBSize);
            thrsub.Start(parameter);

            WaitDB(ref m_isDBSize);

            // Slot 1 holds the total size and slot 0 the database size, both stored by the worker.
            totalsize = Convert.ToSingle(parameter[1]);
            return Convert.ToSingle(parameter[0]);
        }

        /// <summary>
        /// データベースサイズの取得
        /// </summary>
        /// <param name="obj">データベースサイズ格納変数、
        /// 合計サイズ格納変数、DB種別</param>
        private void DBSize(object obj)
        {
            object[] parameter = (object[])obj;

            LogDataDb logdb = new LogDataDb();

            try
            {
                int dbtype = Convert.ToInt32(parameter[2]);
                // 0 selects MAIN and 1 selects FILE. Any other value leaves LogDataDb's default
                // type.
                if (dbtype == 0)
                {
                    logdb.DbType = LogDataDb.DATABASETYPE.MAIN;
                }
                else if (dbtype == 1)
                {
                    logdb.DbType = LogDataDb.DATABASETYPE.FILE;
                }

                float totalsize = 0f;
                // The database size is returned and the total size comes back through ref. Both
                // are written into the argument slots.
                float dbsize = logdb.SqlGetDBSize(ref totalsize);
                parameter[0] = dbsize;
                parameter[1] =  totalsize;
            }
            catch (Exception ex)
            {
                // An exception's message becomes the shared error text, and both slots keep their
                // 0f values.
                m_strerr = ex.Message;
            }
            finally
            {
                m_isDBSize = false;
            }
        }
        #endregion

        #region ログファイルデータベースのファイルサイズの合計値を取得
        /// <summary>
        /// ログファイルデータベースのファイルサイズの合計値を取得
        /// </summary>
        public long TotalFileSizeThread()
        {
            LogDataDb logdb = new LogDataDb();

            // The slot starts as a float 0 and the worker stores a long. Convert.ToInt64 accepts
            // either, so a failure returns 0.
            object[] parameter = { (float)0 };
            m_strerr = string.Empty;

            m_isTotalFileSize = true;

            Thread thrsub = new Thread(TotalFileSize);
            thrsub.Start(parameter);

            WaitDB(ref m_isTotalFileSize);

            // Returns the file-size total in the unit that FileSizeRead uses.
            return Convert.ToInt64(parameter[0]);
        }

        /// <summary>
        /// ログファイルデータベースのファイルサイズの合計値取得
        /// </summary>
        /// <param name="obj">ファイルサイズ合計値格納変数</param>
        private void TotalFileSize(object obj)
        {
            object[] parameter = (object[])obj;

            LogDataDb logdb = new LogDataDb();

            try
            {
                long totalsize = logdb.FileSizeRead();
                // Only a successful read replaces the initial 0.
                parameter[0] = totalsize;
            }
            catch (Exception ex)
            {
                m_strerr = ex.Message;
            }
            finally
            {
                m_isTotalFileSize = false;
            }
        }
        #endregion

        #region SQLServerサーバ接続確認 SQLServerではWindows認証を使用しているので接続確認を行う
        /// <summary>
        /// SQLServerサーバ接続確認 SQLServerではWindows認証を使用しているので接続確認を行うスレッド
        /// </summary>
        /// <param name="instance">インスタンス名</param>
        public string SQLServerConnectThread(string instance)
        {
            // Packs the instance name to check.
            object[] parameter = { instance };

            m_isSQLServerConnect = true;

            Thread thrsub = new Thread(SQLServerConnect);
            thrsub.Start(parameter);

            // Waits up to 3600 s for the connection check.
            WaitDB(ref m_isSQLServerConnect, 3600);

            return m_SQLServerConnectErr;
        }

        /// <summary>
        /// SQLServerサーバ接続確認 SQLServerではWindows認証を使用しているので接続確認を行う
        /// </summary>
        /// <param name="obj">インスタンス名格納変数</param>
        private void SQLServerConnect(object obj)
        {
            object[] parameter = (object[])obj;
            string strerr = string.Empty;

            LogDataDb logdb = new LogDataDb();

            logdb.DbType = LogDataDb.DATABASETYPE.MAIN;
            // Checks the instance given as the argument, not the InstanceName property.
            logdb.InstanceName = parameter[0].ToString();
            // The check's returned text is what SQLServerConnectThread gives back.
            m_SQLServerConnectErr = logdb.SqlServerInstanceCheck();

            m_isSQLServerConnect = false;
        }
        #endregion

        #region インスタンス検索
        /// <summary>
        /// インスタンス検索スレッド
        /// </summary>
        /// <returns>インスタンスの一覧</returns>
        public string[] SQLServerSearchThread()
        {
            // An empty array is passed only to satisfy the thread's single-argument form. The
            // worker does not read it.
            object[] parameter = { };

            m_isSQLServerSearch = true;

            Thread thrsub = new Thread(SQLServerSearch);
            thrsub.Start(parameter);

            WaitDB(ref m_isSQLServerSearch, 3600);

            // Returns the list found by the search, or the empty array if nothing has been stored
            // yet.
            return m_Instans;
        }

        /// <summary>
        /// Starts empty, and the worker resets it to empty before each search.
        /// </summary>
        string[] m_Instans = new string[0];
        /// <summary>
        /// インスタンス検索
        /// </summary>
        /// <param name="obj">インスタンス名格納変数</param>
        private void SQLServerSearch(object obj)
        {
            object[] parameter = (object[])obj;
            string strerr = string.Empty;

            LogDataDb logdb = new LogDataDb();

            m_Instans = new string[0];

            logdb.DbType = LogDataDb.DATABASETYPE.MAIN;
            // Replaces the empty list with the instance names that InstanceSearch returned.
            m_Instans = logdb.InstanceSearch();

            m_isSQLServerSearch = false;
        }
        #endregion

        #region 内部処理
        /// <summary>
        /// 待ち状態
        /// </summary>
        /// <param name="isflag">フラグ</param>
        /// <returns></returns>
        private bool WaitDB(ref bool isflag)
        {
            // Uses a 300 s default timeout.
            return WaitDB(ref isflag, 300);
        }

        /// <summary>
        /// 待ち状態
        /// </summary>
        /// <param name="isflag">フラグ</param>
        /// <param name="timeout">待ち状態時もカウントダウンするためのタイムアウト</param>
        /// <returns></returns>
        private bool WaitDB(ref bool isflag, int timeout)
        {            
            DateTime d = DateTime.Now;
            // isflag refers to the operation's field, so each pass reads the value that the worker
            // thread sets back to false.
            while (isflag == true)
            {
                // Raised on every pass, so IsDataBase reads true for as long as any wait is
                // polling.
                m_isDataBase = true;
                // Returns false as soon as the timeout passes, even though the worker may still be
                // running. Most callers ignore this result.
                if (TimeOut(d, timeout) == true)
                {
                    m_isDataBase = false;
                    return false;
                }
                // Together with the 1 ms sleep inside TimeOut, each pass pauses about 2 ms and
                // pumps the message queue once.
                Thread.Sleep(1);
            }

            // Returns true only after the flag has been seen as false.
            m_isDataBase = false;
            return true;
        }

        /// <summary>
        /// TimeOut判定
        /// </summary>
        /// <param name="dtnow">経過時刻</param>
        /// <returns></returns>
        private bool TimeOut(DateTime dtnow)
        {
            // Default timeout of 300 s, used by the pre-wait loops and the one-argument WaitDB.
            int timeout = 300;

            return TimeOut(dtnow, timeout);
        }

        /// <summary>
        /// TimeOut判定
        /// </summary>
        /// <param name="dtnow">経過時刻</param>
        /// <param name="timeout">タイムアウト</param>
        /// <returns></returns>
        private bool TimeOut(DateTime dtnow, int timeout)
        {
            // ts is the time left until dtnow plus the timeout. It turns negative once that moment
            // has passed.
            DateTime dt = dtnow.AddSeconds(timeout);
            TimeSpan ts = dt - DateTime.Now;
            // diffsec is the number of seconds since dtnow, rounded. With a timeout of 300 and a
            // start 300.6 s ago, ts is -0.6 and diffsec is 301, so the method returns true. With a
            // start 299.4 s ago, diffsec is 299 and it returns false.
            int diffsec = Convert.ToInt32(timeout - ts.TotalSeconds);
            if (diffsec > timeout)
            {
                return true;
            }
            // When not timed out, it pumps UI messages and sleeps 1 ms, so every polling loop that
            // calls this keeps the form responsive.
            Application.DoEvents();
            Thread.Sleep(1);

            return false;
        }
        #endregion
    }
}
