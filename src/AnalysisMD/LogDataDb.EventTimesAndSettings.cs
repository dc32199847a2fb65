/*
 * Stores per-device event timestamps and the application settings in the database that DbType
 * selects. Each event-time update loads the whole event-time table through its TableAdapter and
 * finds the receiver's row (transmitter ID 0). Except in UpdateReceiverErrEventTime, it then finds
 * each transmitter's row. It overwrites one category of timestamps (several in UpdateEventTime),
 * or adds a row filled from the device status, and writes the table back with one Update.
 * UpdateALLSettingData chains the setting, receiver, transmitter and mail-address writers;
 * GetALLSettingData loads the setting tables into m_data.PC and derives transmitter units from
 * them; InsertSettingData saves the values held in m_data.PC and m_data.Security as name/value
 * rows. Errors are logged through m_debug, and UpdateALLSettingData is the only method here that
 * reports failure, by returning false.
 */
using System;
using System.Windows.Forms;
using System.Collections;

using System.Data;
using System.Data.SqlClient;
using AnalysisMD.ds;
using AnalysisMD.ds.dsLogDataTableAdapters;



namespace AnalysisMD
{
    public partial class LogDataDb : IDisposable
    {

        /// <summary>
        /// イベントDB更新（警報）
        /// </summary>
        /// <param name="receiver">受信器</param>
        public void UpdateWarningEventTime(ReceiverData receiver)
        {
            // Created before the try so that the finally block can reach its Connection. The
            // DataTable assigned here is replaced by the one that GetData returns.
            イベント時刻TableAdapter adp = new イベント時刻TableAdapter();
            dsLogData.イベント時刻DataTable tblEvent = new dsLogData.イベント時刻DataTable();
            try
            {
                // A fresh connection for every call, pointed at the DbType database with the event
                // timeout as its connect timeout.
                SqlConnection cn = new SqlConnection();
                cn.ConnectionString = 
                    ConnectionSQLServer(m_dbtimeout.ndbEventTimeOut);
                
                adp.ChangeTimeout(m_dbtimeout.ndbEventTimeOut);
                adp.Connection = cn;

                // GetData returns every row of the event-time table, and the lookups below filter
                // it in memory. Each call therefore reads the whole table, whichever receiver is
                // passed.
                tblEvent = adp.GetData();
                // The receiver's own row is the one whose transmitter ID is 0; for receiver 5 the
                // filter reads 受信器ID = '5' and 送信器ID = '0'. If several rows match, only the first
                // one is changed.
                dsLogData.イベント時刻Row[] reg
                    = (dsLogData.イベント時刻Row[])tblEvent.Select("受信器ID = '" + receiver.ID.ToString() + "' and 送信器ID = '0'");
                if (reg.Length > 0)
                {
                    // An existing row gets only its alarm time overwritten; its other timestamps
                    // keep their stored values.
                    reg[0].警報イベント時刻 = receiver.p_TotalStatus.dtWarning;
                }
                else
                {
                    // A missing receiver row is created with all seven timestamps taken from
                    // p_TotalStatus, not only the alarm time.
                    dsLogData.イベント時刻Row newRow;
                    newRow = tblEvent.Newイベント時刻Row();
                    newRow.受信器ID = receiver.ID;
                    // Transmitter ID 0 marks this as the receiver's row, so the next call finds it
                    // with the filter above instead of adding another.
                    newRow.送信器ID = 0;
                    newRow.受信器異常イベント時刻 = receiver.p_TotalStatus.dtError;
                    newRow.マニュアル通信イベント時刻 = receiver.p_TotalStatus.dtManual;
                    newRow.送信器設定読み込みイベント時刻 = receiver.p_TotalStatus.dtSetteingRead;
                    newRow.送信器設定書き込みイベント時刻 = receiver.p_TotalStatus.dtSetteingWrite;
                    newRow.モニタリングイベント時刻 = receiver.p_TotalStatus.dtMonitor;
                    newRow.警報イベント時刻 = receiver.p_TotalStatus.dtWarning;
                    newRow.収録データイベント時刻 = receiver.p_TotalStatus.dtLog;

                    // Added rows exist only in tblEvent until the Update at the end of the method.
                    tblEvent.Addイベント時刻Row(newRow);
                }
                // Each transmitter gets the same find-or-add treatment, keyed by its own ID; with
                // an empty Transmitter array only the receiver row is handled. Transmitter rows
                // never receive the receiver-error or manual-communication times, even when newly
                // added.
                for (int i = 0; i < receiver.Transmitter.Length; i++)
                {
                    TransmitterData trn = receiver.Transmitter[i];
                    // For transmitter 3 of receiver 5 the filter reads 受信器ID = '5' and 送信器ID =
                    // '3'; both IDs are written into the expression as quoted values.
                    reg = (dsLogData.イベント時刻Row[])tblEvent.Select("受信器ID = '" + receiver.ID.ToString() + "' and 送信器ID = '" + trn.ID.ToString() + "'");
                    if (reg.Length > 0)
                    {
                        reg[0].警報イベント時刻 = trn.Status.dtWarning;
                    }
                    else
                    {
                        dsLogData.イベント時刻Row newRow;
                        newRow = tblEvent.Newイベント時刻Row();
                        newRow.受信器ID = receiver.ID;
                        // A new transmitter row is keyed by the pair of receiver ID and
                        // transmitter ID, the same pair the filter searches by.
                        newRow.送信器ID = trn.ID;
                        newRow.送信器設定読み込みイベント時刻 = trn.Status.dtSetteingRead;
                        newRow.送信器設定書き込みイベント時刻 = trn.Status.dtSetteingWrite;
                        newRow.モニタリングイベント時刻 = trn.Status.dtMonitor;
                        newRow.警報イベント時刻 = trn.Status.dtWarning;
                        newRow.収録データイベント時刻 = trn.Status.dtLog;

                        tblEvent.Addイベント時刻Row(newRow);
                    }
                }
                // The table came straight from GetData, so only rows changed or added above are
                // sent. The single Update covers the receiver row and every transmitter row
                // together.
                adp.Update(tblEvent);
            }
            catch (Exception e)
            {
                // Any failure, in reading, matching or updating, is logged and swallowed, so the
                // caller gets no sign of it.
                m_debug.DebugLog("UpdateWarningEventTime", e);
            }
            finally
            {
                if (adp.Connection.State == ConnectionState.Open)
                {
                    adp.Connection.Close();
                }
            }
        }

        /// <summary>
        /// イベントDB更新（収録データ）
        /// </summary>
        /// <param name="receiver">受信器</param>
        public void UpdateLogEventTime(ReceiverData receiver)
        {
            イベント時刻TableAdapter adp = new イベント時刻TableAdapter();
            dsLogData.イベント時刻DataTable tblEvent = new dsLogData.イベント時刻DataTable();
            try
            {
                SqlConnection cn = new SqlConnection();
                cn.ConnectionString =
                    ConnectionSQLServer(m_dbtimeout.ndbEventTimeOut);

                adp.ChangeTimeout(m_dbtimeout.ndbEventTimeOut);
                adp.Connection = cn;

                tblEvent = adp.GetData();
                dsLogData.イベント時刻Row[] reg
                    = (dsLogData.イベント時刻Row[])tblEvent.Select("受信器ID = '" + receiver.ID.ToString() + "' and 送信器ID = '0'");
                if (reg.Length > 0)
                {
                    // Same find-or-add pattern as UpdateWarningEventTime, except that an existing
                    // receiver row gets only its recorded-data time.
                    reg[0].収録データイベント時刻 = receiver.p_TotalStatus.dtLog;
                }
                else
                {
                    // A new row is still filled with every receiver timestamp, not just the
                    // recorded-data one.
                    dsLogData.イベント時刻Row newRow;
                    newRow = tblEvent.Newイベント時刻Row();
                    newRow.受信器ID = receiver.ID;
                    newRow.送信器ID = 0;
                    newRow.受信器異常イベント時刻 = receiver.p_TotalStatus.dtError;
                    newRow.マニュアル通信イベント時刻 = receiver.p_TotalStatus.dtManual;
                    newRow.送信器設定読み込みイベント時刻 = receiver.p_TotalStatus.dtSetteingRead;
                    newRow.送信器設定書き込みイベント時刻 = receiver.p_TotalStatus.dtSetteingWrite;
                    newRow.モニタリングイベント時刻 = receiver.p_TotalStatus.dtMonitor;
                    newRow.警報イベント時刻 = receiver.p_TotalStatus.dtWarning;
                    newRow.収録データイベント時刻 = receiver.p_TotalStatus.dtLog;

                    tblEvent.Addイベント時刻Row(newRow);
                }
                for (int i = 0; i < receiver.Transmitter.Length; i++)
                {
                    TransmitterData trn = receiver.Transmitter[i];
                    reg = (dsLogData.イベント時刻Row[])tblEvent.Select("受信器ID = '" + receiver.ID.ToString() + "' and 送信器ID = '" + trn.ID.ToString() + "'");
                    if (reg.Length > 0)
                    {
                        // Existing transmitter rows get only the transmitter's recorded-data time.
                        reg[0].収録データイベント時刻 = trn.Status.dtLog;
                    }
                    else
                    {
                        dsLogData.イベント時刻Row newRow;
                        newRow = tblEvent.Newイベント時刻Row();
                        newRow.受信器ID = receiver.ID;
                        newRow.送信器ID = trn.ID;
                        newRow.送信器設定読み込みイベント時刻 = trn.Status.dtSetteingRead;
                        newRow.送信器設定書き込みイベント時刻 = trn.Status.dtSetteingWrite;
                        newRow.モニタリングイベント時刻 = trn.Status.dtMonitor;
                        newRow.警報イベント時刻 = trn.Status.dtWarning;
                        newRow.収録データイベント時刻 = trn.Status.dtLog;

                        tblEvent.Addイベント時刻Row(newRow);
                    }
                }
                adp.Update(tblEvent);
            }
            catch (Exception e)
            {
                m_debug.DebugLog("UpdateLogEventTime", e);
            }
            finally
            {
                if (adp.Connection.State == ConnectionState.Open)
                {
                    adp.Connection.Close();
                }
            }
        }

        /// <summary>
        /// イベントDB更新（機器設定読み込み）
        /// </summary>
        /// <param name="receiver">受信器</param>
        public void UpdateSettingReadEventTime(ReceiverData receiver)
        {
            イベント時刻TableAdapter adp = new イベント時刻TableAdapter();
            dsLogData.イベント時刻DataTable tblEvent = new dsLogData.イベント時刻DataTable();
            try
            {
                SqlConnection cn = new SqlConnection();
                cn.ConnectionString =
                    ConnectionSQLServer(m_dbtimeout.ndbEventTimeOut);

                adp.ChangeTimeout(m_dbtimeout.ndbEventTimeOut);
                adp.Connection = cn;

                tblEvent = adp.GetData();
                dsLogData.イベント時刻Row[] reg
                    = (dsLogData.イベント時刻Row[])tblEvent.Select("受信器ID = '" + receiver.ID.ToString() + "' and 送信器ID = '0'");
                if (reg.Length > 0)
                {
                    // Here an existing receiver row gets only the setting-read time from
                    // p_TotalStatus; new rows are filled in full, as in the other updates.
                    reg[0].送信器設定読み込みイベント時刻 = receiver.p_TotalStatus.dtSetteingRead;
                }
                else
                {
                    dsLogData.イベント時刻Row newRow;
                    newRow = tblEvent.Newイベント時刻Row();
                    newRow.受信器ID = receiver.ID;
                    newRow.送信器ID = 0;
                    newRow.受信器異常イベント時刻 = receiver.p_TotalStatus.dtError;
                    newRow.マニュアル通信イベント時刻 = receiver.p_TotalStatus.dtManual;
                    newRow.送信器設定読み込みイベント時刻 = receiver.p_TotalStatus.dtSetteingRead;
                    newRow.送信器設定書き込みイベント時刻 = receiver.p_TotalStatus.dtSetteingWrite;
                    newRow.モニタリングイベント時刻 = receiver.p_TotalStatus.dtMonitor;
                    newRow.警報イベント時刻 = receiver.p_TotalStatus.dtWarning;
                    newRow.収録データイベント時刻 = receiver.p_TotalStatus.dtLog;

                    tblEvent.Addイベント時刻Row(newRow);
                }
                for (int i = 0; i < receiver.Transmitter.Length; i++)
                {
                    TransmitterData trn = receiver.Transmitter[i];
                    reg = (dsLogData.イベント時刻Row[])tblEvent.Select("受信器ID = '" + receiver.ID.ToString() + "' and 送信器ID = '" + trn.ID.ToString() + "'");
                    if (reg.Length > 0)
                    {
                        // Existing transmitter rows change only in their setting-read time.
                        reg[0].送信器設定読み込みイベント時刻 = trn.Status.dtSetteingRead;
                    }
                    else
                    {
                        dsLogData.イベント時刻Row newRow;
                        newRow = tblEvent.Newイベント時刻Row();
                        newRow.受信器ID = receiver.ID;
                        newRow.送信器ID = trn.ID;
                        newRow.送信器設定読み込みイベント時刻 = trn.Status.dtSetteingRead;
                        newRow.送信器設定書き込みイベント時刻 = trn.Status.dtSetteingWrite;
                        newRow.モニタリングイベント時刻 = trn.Status.dtMonitor;
                        newRow.警報イベント時刻 = trn.Status.dtWarning;
                        newRow.収録データイベント時刻 = trn.Status.dtLog;

                        tblEvent.Addイベント時刻Row(newRow);
                    }
                }
                adp.Update(tblEvent);
            }
            catch (Exception e)
            {
                m_debug.DebugLog("UpdateSettingReadEventTime", e);
            }
            finally
            {
                if (adp.Connection.State == ConnectionState.Open)
                {
                    adp.Connection.Close();
                }
            }
        }

        /// <summary>
        /// イベントDB更新（機器設定書き込み）
        /// </summary>
        /// <param name="receiver">受信器</param>
        public void UpdateSettingWriteEventTime(ReceiverData receiver)
        {
            イベント時刻TableAdapter adp = new イベント時刻TableAdapter();
            dsLogData.イベント時刻DataTable tblEvent = new dsLogData.イベント時刻DataTable();
            try
            {
                SqlConnection cn = new SqlConnection();
                cn.ConnectionString =
                    ConnectionSQLServer(m_dbtimeout.ndbEventTimeOut);

                adp.ChangeTimeout(m_dbtimeout.ndbEventTimeOut);
                adp.Connection = cn;

                tblEvent = adp.GetData();
                dsLogData.イベント時刻Row[] reg
                    = (dsLogData.イベント時刻Row[])tblEvent.Select("受信器ID = '" + receiver.ID.ToString() + "' and 送信器ID = '0'");
                if (reg.Length > 0)
                {
                    // An existing receiver row gets only the setting-write time; the rest of the
                    // method matches UpdateSettingReadEventTime.
                    reg[0].送信器設定書き込みイベント時刻 = receiver.p_TotalStatus.dtSetteingWrite;
                }
                else
                {
                    dsLogData.イベント時刻Row newRow;
                    newRow = tblEvent.Newイベント時刻Row();
                    newRow.受信器ID = receiver.ID;
                    newRow.送信器ID = 0;
                    newRow.受信器異常イベント時刻 = receiver.p_TotalStatus.dtError;
                    newRow.マニュアル通信イベント時刻 = receiver.p_TotalStatus.dtManual;
                    newRow.送信器設定読み込みイベント時刻 = receiver.p_TotalStatus.dtSetteingRead;
                    newRow.送信器設定書き込みイベント時刻 = receiver.p_TotalStatus.dtSetteingWrite;
                    newRow.モニタリングイベント時刻 = receiver.p_TotalStatus.dtMonitor;
                    newRow.警報イベント時刻 = receiver.p_TotalStatus.dtWarning;
                    newRow.収録データイベント時刻 = receiver.p_TotalStatus.dtLog;

                    tblEvent.Addイベント時刻Row(newRow);
                }
                for (int i = 0; i < receiver.Transmitter.Length; i++)
                {
                    TransmitterData trn = receiver.Transmitter[i];
                    reg = (dsLogData.イベント時刻Row[])tblEvent.Select("受信器ID = '" + receiver.ID.ToString() + "' and 送信器ID = '" + trn.ID.ToString() + "'");
                    if (reg.Length > 0)
                    {
                        // Existing transmitter rows change only in their setting-write time.
                        reg[0].送信器設定書き込みイベント時刻 = trn.Status.dtSetteingWrite;
                    }
                    else
                    {
                        dsLogData.イベント時刻Row newRow;
                        newRow = tblEvent.Newイベント時刻Row();
                        newRow.受信器ID = receiver.ID;
                        newRow.送信器ID = trn.ID;
                        newRow.送信器設定読み込みイベント時刻 = trn.Status.dtSetteingRead;
                        newRow.送信器設定書き込みイベント時刻 = trn.Status.dtSetteingWrite;
                        newRow.モニタリングイベント時刻 = trn.Status.dtMonitor;
                        newRow.警報イベント時刻 = trn.Status.dtWarning;
                        newRow.収録データイベント時刻 = trn.Status.dtLog;

                        tblEvent.Addイベント時刻Row(newRow);
                    }
                }
                adp.Update(tblEvent);
            }
            catch (Exception e)
            {
                m_debug.DebugLog("UpdateSettingWriteEventTime", e);
            }
            finally
            {
                if (adp.Connection.State == ConnectionState.Open)
                {
                    adp.Connection.Close();
                }
            }
        }

        /// <summary>
        /// イベントDB更新（受信器通信異常）
        /// </summary>
        /// <param name="receiver">受信器</param>
        public void UpdateReceiverErrEventTime(ReceiverData receiver)
        {
            イベント時刻TableAdapter adp = new イベント時刻TableAdapter();
            dsLogData.イベント時刻DataTable tblEvent = new dsLogData.イベント時刻DataTable();
            try
            {
                SqlConnection cn = new SqlConnection();
                cn.ConnectionString =
                    ConnectionSQLServer(m_dbtimeout.ndbEventTimeOut);

                adp.ChangeTimeout(m_dbtimeout.ndbEventTimeOut);
                adp.Connection = cn;

                tblEvent = adp.GetData();
                dsLogData.イベント時刻Row[] reg
                    = (dsLogData.イベント時刻Row[])tblEvent.Select("受信器ID = '" + receiver.ID.ToString() + "' and 送信器ID = '0'");
                if (reg.Length > 0)
                {
                    // Only the receiver row is touched in this method. There is no transmitter
                    // loop, so transmitter rows keep whatever they hold.
                    reg[0].受信器異常イベント時刻 = receiver.p_TotalStatus.dtError;
                }
                else
                {
                    // A new row gets only the receiver-error and manual-communication times; its
                    // other timestamp columns keep the defaults of a new DataTable row.
                    dsLogData.イベント時刻Row newRow;
                    newRow = tblEvent.Newイベント時刻Row();
                    newRow.受信器ID = receiver.ID;
                    newRow.送信器ID = 0;
                    newRow.受信器異常イベント時刻 = receiver.p_TotalStatus.dtError;
                    newRow.マニュアル通信イベント時刻 = receiver.p_TotalStatus.dtManual;
                    tblEvent.Addイベント時刻Row(newRow);
                }
                // Writes the single changed or added receiver row back to the database.
                adp.Update(tblEvent);
            }
            catch (Exception e)
            {
                m_debug.DebugLog("UpdateReceiverErrEventTime", e);
            }
            finally
            {
                if (adp.Connection.State == ConnectionState.Open)
                {
                    adp.Connection.Close();
                }
            }
        }

        /// <summary>
        /// イベントDB更新（受信器と全送信器）
        /// </summary>
        /// <param name="receiver">受信器</param>
        public void UpdateEventTime(ReceiverData receiver)
        {

            イベント時刻TableAdapter adp = new イベント時刻TableAdapter();
            dsLogData.イベント時刻DataTable tblEvent = new dsLogData.イベント時刻DataTable();
            try
            {
                SqlConnection cn = new SqlConnection();
                cn.ConnectionString = 
                    ConnectionSQLServer(m_dbtimeout.ndbEventTimeOut);
                
                adp.ChangeTimeout(m_dbtimeout.ndbEventTimeOut);
                adp.Connection = cn;

                tblEvent = adp.GetData();
                dsLogData.イベント時刻Row[] reg
                    = (dsLogData.イベント時刻Row[])tblEvent.Select("受信器ID = '" + receiver.ID.ToString() + "' and 送信器ID = '0'");
                if (reg.Length > 0)
                {
                    // An existing receiver row gets its error and manual-communication times
                    // refreshed; its alarm, recorded-data and setting times stay as stored.
                    reg[0].受信器異常イベント時刻 = receiver.p_TotalStatus.dtError;
                    reg[0].マニュアル通信イベント時刻 = receiver.p_TotalStatus.dtManual;
                }
                else
                {
                    // A new receiver row also gets the recorded-data time, but none of the
                    // setting, monitoring or alarm times.
                    dsLogData.イベント時刻Row newRow;
                    newRow = tblEvent.Newイベント時刻Row();
                    newRow.受信器ID = receiver.ID;
                    newRow.送信器ID = 0;
                    newRow.受信器異常イベント時刻 = receiver.p_TotalStatus.dtError;
                    newRow.マニュアル通信イベント時刻 = receiver.p_TotalStatus.dtManual;
                    newRow.収録データイベント時刻 = receiver.p_TotalStatus.dtLog;

                    tblEvent.Addイベント時刻Row(newRow);
                }
                for (int i = 0; i < receiver.Transmitter.Length; i++)
                {
                    TransmitterData trn = receiver.Transmitter[i];
                    reg = (dsLogData.イベント時刻Row[])tblEvent.Select("受信器ID = '" + receiver.ID.ToString() + "' and 送信器ID = '" + trn.ID.ToString() + "'");
                    if (reg.Length > 0)
                    {
                        // Unlike the single-column updates, an existing transmitter row has all
                        // five transmitter timestamps overwritten. This call therefore brings
                        // every transmitter row fully in line with trn.Status.
                        reg[0].送信器設定読み込みイベント時刻 = trn.Status.dtSetteingRead;
                        reg[0].送信器設定書き込みイベント時刻 = trn.Status.dtSetteingWrite;
                        reg[0].モニタリングイベント時刻 = trn.Status.dtMonitor;
                        reg[0].警報イベント時刻 = trn.Status.dtWarning;
                        reg[0].収録データイベント時刻 = trn.Status.dtLog;
                    }
                    else
                    {
                        dsLogData.イベント時刻Row newRow;
                        newRow = tblEvent.Newイベント時刻Row();
                        newRow.受信器ID = receiver.ID;
                        newRow.送信器ID = trn.ID;
                        newRow.送信器設定読み込みイベント時刻 = trn.Status.dtSetteingRead;
                        newRow.送信器設定書き込みイベント時刻 = trn.Status.dtSetteingWrite;
                        newRow.モニタリングイベント時刻 = trn.Status.dtMonitor;
                        newRow.警報イベント時刻 = trn.Status.dtWarning;
                        newRow.収録データイベント時刻 = trn.Status.dtLog;
                        tblEvent.Addイベント時刻Row(newRow);
                    }
                }

                adp.Update(tblEvent);

            }
            catch (Exception e)
            {
                m_debug.DebugLog("UpdateEventTime", e);
            }
            finally
            {
                if (adp.Connection.State == ConnectionState.Open)
                {
                    adp.Connection.Close();
                }
            }
        }


        /// <summary>
        /// 通信設定からの書き込みで使う
        /// </summary>
        /// <param name="pc">PCの１つ前の設定</param>
        /// <param name="tbrcv">受信器設定テーブル</param>
        /// <param name="tbtrn">送信器設定テーブル</param>
        /// <param name="delid">削除した送信器設定テーブルのIDを格納したArrayListのクラス</param>
        public bool UpdateALLSettingData(PCData pc, dsLogData.受信器設定DataTable tbrcv,
            dsLogData.送信器設定DataTable tbtrn, ArrayList delid)
        {

            // Starts true and becomes false only through UpdateTransmitterData's result or through
            // an exception in the try block. UpdateSettingData runs before the try, so an
            // exception from it reaches the caller instead of turning into false.
            bool returnValue = true;
            
            // SQL Server接続
            ConnectionSQLServer();
            // 設定値があったら、書き込む
            UpdateSettingData(pc);
            try
            {
                // The order decides what a failure leaves behind. If the receiver update throws,
                // the transmitter and mail-address updates are skipped and false is returned.
                UpdateReciverData(tbrcv);           // 受信器設定DBの書き込み(更新)

                // The boolean from UpdateTransmitterData becomes the method's result unless a
                // later exception overrides it; delid is passed straight through. A false here
                // does not stop UpdateMailAddress.
                returnValue = UpdateTransmitterData(tbtrn, delid);    //送信器設定DBの書き込み(更新)

                // The mail-address update reads from pc, the same object that was passed to
                // UpdateSettingData.
                UpdateMailAddress(pc);
            }
            catch (Exception)
            {
                // The exception is dropped here without being logged, so the caller sees only
                // false.
                return false;
            }
            return returnValue;

        }

        /// <summary>
        /// グループの書き込みで使う
        /// </summary>
        /// <param name="group">グループデータ</param>
        /// <param name="tbtrn">送信器設定テーブル</param>
        public void UpdateALLGroupData(GroupData[] group, dsLogData.送信器設定DataTable tbtrn)
        {

            // SQL Server接続
            ConnectionSQLServer();

            UpdateGroupData(group);     //グループデータの書き込み(初回インストール、起動時に全部消去)

        }

        /// <summary>
        /// 初回インストール、起動時に設定データを読み込む
        /// </summary>
        public void GetALLSettingData()
        {
            // The settings, receiver, registered-receiver, transmitter, unregistered-transmitter
            // and screen tables are read first, each stored in m_data.PC. The unit step below
            // walks m_data.PC.TbTrn, so the transmitter table must already be loaded.
            ReadSettingAllData();      // 設定データDBの読み込み
            m_data.PC.TbRcv = ReadReciverData();          // 受信器設定DBの読み込み
            m_data.PC.TbRcvReg = ReadReceiverRegData();

            // 送信器
            m_data.PC.TbTrn = ReadTransmitterData();      // 送信器設定DBの読み込み

            // 未登録送信器
            m_data.PC.TbUnRegtrn = 
                ReadUnRegTransmitterData();            // 未登録送信器設定DBの読み込み

            // 表示画面設定
            m_data.PC.TbScreenSetting = ReadScreenSetting();    //表示設定DBの読み込み

            // 設定データから単位を見つけ、グループのテーブルに挿入する

            dsLogData.送信器設定Row[] rows = (dsLogData.送信器設定Row[])m_data.PC.TbTrn.Select();
            // Only rows with 収録データ数 above 0 and a non-null 単位1 count, and a non-empty 単位1 is
            // inserted. When 単位1 is not "V", 単位2 is inserted only if non-null and non-empty; when
            // it is "V", 単位2 is inserted whenever it is non-null, even if empty. So 単位1 "V" with
            // 単位2 "" calls InsertUnit with "V" and then with "".
            for (int i = 0; i < rows.Length; i++)
            {
                // The columns are first tested through the untyped indexer, because reading a null
                // column through a typed DataSet property throws. 単位1 and 単位2 are read through the
                // typed properties only after that test.
                if (rows[i].収録データ数 > 0 && rows[i]["単位1"] != DBNull.Value)
                {
                    if (rows[i].単位1 != String.Empty)
                    {
                        InsertUnit(rows[i].送信器ID, rows[i].単位1);
                    }
                    if (rows[i].単位1 != "V")
                    {
                        if (rows[i]["単位2"] != DBNull.Value)
                        {
                            if (rows[i].単位2 != String.Empty)
                            {
                                InsertUnit(rows[i].送信器ID, rows[i].単位2);
                            }
                        }
                    }
                    else
                    {
                        if (rows[i]["単位2"] != DBNull.Value)
                        {
                            InsertUnit(rows[i].送信器ID, rows[i].単位2);
                        }
                    }
                }
            }

            // データベースから単位読み込み
            m_data.PC.TbTrUnit = ReadUnit();

            //　単位のみ読み込み
            m_data.PC.TbUnit = ReadUnitListData();

            // ReadUnit and ReadUnitListData run only after the InsertUnit loop, so they follow
            // every insert it made; groups and mail addresses are read last.
            ReadGroupData();            // グループデータの読み込み
            ReadMailAddress();          // メールアドレスの読み込み
        }


        /// <summary>
        /// 設定データの追加
        /// </summary>
        public void InsertSettingData()
        {
            // Unlike the event-time methods, the adapter gets no timeout change, and the
            // connection uses the setting timeout.
            設定データTableAdapter adp = new 設定データTableAdapter();
            // The table starts empty and is never loaded from the database. Every item added below
            // is therefore an Added row, and Update issues an insert for each one.
            dsLogData.設定データDataTable tbsetting = new dsLogData.設定データDataTable();
            try
            {
                SqlConnection cn = new SqlConnection();
                cn.ConnectionString =
                    ConnectionSQLServer();
                // The connection is handed to the adapter unopened, and the adapter uses it for
                // the Update below.
                adp.Connection = cn;

                //----テーブルの作成
                SettingInsertData(tbsetting, "警報フラッシング", m_data.PC.IsWarningFlush);
                // Each call appends one row holding the item name and its value. The overload,
                // chosen at compile time from the value's type, decides whether 設定値string or
                // 設定値int is filled; the other value column is not set.
                SettingInsertData(tbsetting, "警報サウンド", m_data.PC.IsWarningSound);
                SettingInsertData(tbsetting, "警報メール", m_data.PC.IsWarningMail);
                SettingInsertData(tbsetting, "収録データ欠損警報数", m_data.PC.DataLoss);
                SettingInsertData(tbsetting, "受信器通信エラーメール", m_data.PC.RecieverErrMail);
                SettingInsertData(tbsetting, "収録データ収集周期", m_data.PC.LogCycle);
                SettingInsertData(tbsetting, "収録データ収集日付", m_data.PC.LogDay);
                SettingInsertData(tbsetting, "収録データ収集時間", m_data.PC.LogTime);
                SettingInsertData(tbsetting, "時計同期設定", m_data.PC.ClockSync);
                SettingInsertData(tbsetting, "SMTPサーバー名", m_data.PC.SmtpServer);
                SettingInsertData(tbsetting, "SMTPポート番号", m_data.PC.SmtpPort);
                SettingInsertData(tbsetting, "SMTP送信時認証", m_data.PC.IsSmtpAuth);
                SettingInsertData(tbsetting, "SMTP認証ユーザID", m_data.PC.SmtpUserID);
                SettingInsertData(tbsetting, "SMTP認証パスワード", m_data.PC.SmtpPassword);
                SettingInsertData(tbsetting, "POP beore SMTP有無", m_data.PC.IsPopbeforeSmtp);
                SettingInsertData(tbsetting, "POPサーバー名", m_data.PC.PopServer);
                SettingInsertData(tbsetting, "POPユーザID", m_data.PC.PopUserID);
                SettingInsertData(tbsetting, "POPパスワード", m_data.PC.PopPassword);
                SettingInsertData(tbsetting, "POPポート番号", m_data.PC.PopPort);
                SettingInsertData(tbsetting, "SSL/TSL", m_data.PC.SSLTSL);
                SettingInsertData(tbsetting, "SMTPSSLPermit", m_data.PC.IsSSLPermit);
                SettingInsertData(tbsetting, "SMTPAllLine", m_data.PC.IsAllLine);
                SettingInsertData(tbsetting, "送信電子メールアドレス", m_data.PC.FromAddress);
                SettingInsertData(tbsetting, "CSV自動保存の可否", m_data.PC.IsCSVAuto);
                SettingInsertData(tbsetting, "CSV自動保存パス", m_data.PC.CsvAutoPath);
                SettingInsertData(tbsetting, "CSV自動保存時間", m_data.PC.CSVAutoSaveTime);
                SettingInsertData(tbsetting, "CSV自動保存範囲時間", m_data.PC.dtCSVEnd);
                SettingInsertData(tbsetting, "収録データ自動収集時間", m_data.PC.dtLogAutoTime);
                SettingInsertData(tbsetting, "モニタリングデータメール送信", m_data.PC.MonitorMail);
                SettingInsertData(tbsetting, "モニタリングデータメール送信周期", m_data.PC.MonitorMailTime);
                SettingInsertData(tbsetting, "モニタリングデータメール送信時間", m_data.PC.dtMonitorMailTime);
                SettingInsertData(tbsetting, "モニタリングデータメール送信期間有効無効", m_data.PC.IsMonitorPeriod);
                SettingInsertData(tbsetting, "モニタリングデータメール送信開始時間", m_data.PC.dtMonitorMailStartTime);
                SettingInsertData(tbsetting, "モニタリングデータメール送信終了時間", m_data.PC.dtMonitorMailEndTime);
                SettingInsertData(tbsetting, "自動バックアップ", m_data.PC.BackUp);
                SettingInsertData(tbsetting, "自動バックアップ送信日付", m_data.PC.BackUpDay);
                SettingInsertData(tbsetting, "自動バックアップ送信時間", m_data.PC.dtBackUpTime);
                SettingInsertData(tbsetting, "パスワード有効期間", m_data.Security.PassPeriod);
                SettingInsertData(tbsetting, "パスワード履歴", m_data.Security.PassHistory);
                SettingInsertData(tbsetting, "操作タイムアウト", m_data.Security.TimeOut);
                SettingInsertData(tbsetting, "ユーザロック回数", m_data.Security.UserLockNum);
                SettingInsertData(tbsetting, "ユーザロック期間", m_data.Security.UserLockPeriod);
                SettingInsertData(tbsetting, "パスワードの長さ", m_data.Security.PassNum);
                SettingInsertData(tbsetting, "パスワードの複雑さ", m_data.Security.PassComplexity);
                SettingInsertData(tbsetting, "ユーザ履歴", m_data.Security.UserHistory);
                SettingInsertData(tbsetting, "電子署名の表示", m_data.Security.IsUserIDView);
                SettingInsertData(tbsetting, "レベル高名称", m_data.Security.HighLevel);
                SettingInsertData(tbsetting, "レベル高有無", m_data.Security.IsHighLevel);
                SettingInsertData(tbsetting, "レベル中名称", m_data.Security.MiddleLevel);
                SettingInsertData(tbsetting, "レベル中有無", m_data.Security.IsMiddleLevel);
                SettingInsertData(tbsetting, "レベル低名称", m_data.Security.LowLevel);
                SettingInsertData(tbsetting, "レベル低有無", m_data.Security.IsLowLevel);
                SettingInsertData(tbsetting, "作成者名称", m_data.Security.Author);
                SettingInsertData(tbsetting, "作成者有無", m_data.Security.IsAuthor);
                SettingInsertData(tbsetting, "収録データ収集リトライ回数", m_data.PC.DataReadRetry);
                SettingInsertData(tbsetting, "自動バックアップフォルダ", m_data.PC.BackUpPath);
                SettingInsertData(tbsetting, "自動バックアップ暗号化ファイル出力", m_data.PC.IsBackUpEncryption);
                SettingInsertData(tbsetting, "バックアップ世代数", m_data.PC.BackupGeneration);
                SettingInsertData(tbsetting, "FTP送信の可否", m_data.PC.IsFTP);
                SettingInsertData(tbsetting, "FTPクライアントパス", m_data.PC.FTPPath);
                SettingInsertData(tbsetting, "FTPサーバー", m_data.PC.FTPServer);
                SettingInsertData(tbsetting, "FTPユーザID", m_data.PC.FTPUserId);
                SettingInsertData(tbsetting, "FTPパスワード", m_data.PC.FTPPassword);
                SettingInsertData(tbsetting, "FTPポート", m_data.PC.FTPPort);
                SettingInsertData(tbsetting, "FTPサーバーフォルダ", m_data.PC.FTPServerFolder);
                SettingInsertData(tbsetting, "FTP履歴送信間隔", m_data.PC.FTPInterval);
                SettingInsertData(tbsetting, "HTML保存フォルダ", m_data.PC.HTMLPath);
                SettingInsertData(tbsetting, "SMTP-AUTH LOGIN", m_data.PC.IsSmtpAuthLogin);
                SettingInsertData(tbsetting, "SMTP-AUTH PLAIN", m_data.PC.IsSmtpAuthPlain);
                SettingInsertData(tbsetting, "SMTP-AUTH CRAM-MD5", m_data.PC.IsSmtpAuthCramMd5);
                SettingInsertData(tbsetting, "SMTPWaitTime", m_data.PC.SmtpWaitTime);
                SettingInsertData(tbsetting, "SMTPTimeOut", m_data.PC.SmtpTimeOut);
                // The six database timeouts are saved from m_data.PC.DBTimeOut, not from this
                // object's own m_dbtimeout, so the two can differ.
                SettingInsertData(tbsetting, "設定データDBタイムアウト", m_data.PC.DBTimeOut.ndbSettingTimeOut);
                SettingInsertData(tbsetting, "収録データ読み込みDBタイムアウト", m_data.PC.DBTimeOut.ndbLogReadTimeOut);
                SettingInsertData(tbsetting, "収録データ書き込みDBタイムアウト", m_data.PC.DBTimeOut.ndbLogWriteTimeOut);
                SettingInsertData(tbsetting, "収録データ抽出DBタイムアウト", m_data.PC.DBTimeOut.ndbLogExtractionTimeOut);
                SettingInsertData(tbsetting, "履歴DBタイムアウト", m_data.PC.DBTimeOut.ndbSummaryTimeOut);
                SettingInsertData(tbsetting, "イベントDBタイムアウト", m_data.PC.DBTimeOut.ndbEventTimeOut);
                SettingInsertData(tbsetting, "インデックス再構成/再構築",m_data.PC.IsIndex);
                SettingInsertData(tbsetting, "FILLFACTOR", m_data.PC.FillFactor);
                SettingInsertData(tbsetting, "バックアップ方法", m_data.PC.IsFullBackUp);
                SettingInsertData(tbsetting, "受信器監視時間", m_data.PC.PolingTime);
                SettingInsertData(tbsetting, "TCPリトライ回数",  m_data.PC.TcpRetry);
                SettingInsertData(tbsetting, "TCPタイムアウト時間", m_data.PC.TcpTimeOut);
                SettingInsertData(tbsetting, "HTMLファイルJavaScript", m_data.PC.IsJavaScript);
                SettingInsertData(tbsetting, "ブロードキャスト", m_data.PC.IsBloadCast);
                SettingInsertData(tbsetting, "使用するブロードキャストアドレス", m_data.PC.IsBloadCastDirected);
                SettingInsertData(tbsetting, "ブロードキャスト待ち時間", m_data.PC.BloadCastWaitTime);
                SettingInsertData(tbsetting, "IP自動設定変更時待ち時間", m_data.PC.IPWait);
                SettingInsertData(tbsetting, "収録データ収集トリガ数", m_data.PC.LogTriggerNum);
                SettingInsertData(tbsetting, "モニタリングキャンセル", m_data.PC.IsMonitorCancel);
                SettingInsertData(tbsetting, "モニタリングキャンセルウェイト", m_data.PC.MonitorWait);
                // A single Update writes all the rows built above. An exception while building
                // them means Update never runs and nothing is saved.
                adp.Update(tbsetting);


            }
            catch (Exception e)
            {
                // Failures are logged and swallowed, so the caller cannot learn whether the
                // settings were stored.
                m_debug.DebugLog("InsertSettingData", e);
            }
            finally
            {
                if (adp.Connection.State == ConnectionState.Open)
                {
                    adp.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Fills only the name and the string value column of the new row before adding it to
        /// tbsetting.
        /// </summary>
        private void SettingInsertData(dsLogData.設定データDataTable tbsetting, string name, string data)
        {
            dsLogData.設定データRow newRow = null;
            newRow = tbsetting.New設定データRow();
            newRow.項目名称 = name;
            newRow.設定値string = data;
            tbsetting.Add設定データRow(newRow);
        }

        /// <summary>
        /// Same as the string overload, but stores the number in the integer value column.
        /// </summary>
        private void SettingInsertData(dsLogData.設定データDataTable tbsetting, string name, int data)
        {
            dsLogData.設定データRow newRow = null;
            newRow = tbsetting.New設定データRow();
            newRow.項目名称 = name;
            newRow.設定値int = data;
            tbsetting.Add設定データRow(newRow);
        }

    }
}
