/*
 * Reads and writes SQL Server records for alarm history (警報履歴), operation history (操作履歴) and the
 * list table (一覧データ). Each method builds its own SqlConnection from ConnectionSQLServer with a
 * timeout taken from m_dbtimeout. It hands that connection to a typed TableAdapter or a SqlCommand
 * and closes it in a finally block, so no connection is shared between calls. Failures are written
 * through m_debug and reported to the caller as false, an error message string, or an empty table
 * or array. Most write paths retry up to five times on SqlException, pausing 500 ms between
 * attempts.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using AnalysisMD.ds.dsLogDataTableAdapters;
using System.Collections;

namespace AnalysisMD
{
    /// <summary>
    /// ログデータベース
    /// </summary>
    public partial class LogDataDb : IDisposable
    {
        /// <summary>
        /// 警報履歴を受信器ID・送信器ID・期間で読み込む
        /// </summary>
        public ds.dsLogData.警報履歴DataTable ReadWarningHistoryRIDTIDPeriod(int receiverid, int transmitterid, DateTime startdate, DateTime enddate)
        {
            // The result comes from the adapter's receiver/transmitter/period query. On any
            // exception the error is logged and the empty table created here is returned, so a
            // caller sees the same thing for a failed query and for a query with no matching rows.
            ds.dsLogData.警報履歴DataTable dt = new ds.dsLogData.警報履歴DataTable();
            警報履歴TableAdapter rd_trn = new 警報履歴TableAdapter();
            SqlConnection dbcn = new SqlConnection();

            // ndbSummaryTimeOut is used both when building the connection string and, through
            // ChangeTimeout below, as the command timeout.
            dbcn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);
            try
            {
                rd_trn.Connection = dbcn;
                rd_trn.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);
                // The adapter opens the connection itself when it is closed. The finally block
                // below therefore checks the state instead of assuming the connection is open.
                dt = rd_trn.GetDataByReceiverIDTransmitterIDPeriod(receiverid, transmitterid, startdate, enddate);
                ds.dsLogData.警報履歴Row[] rows = (ds.dsLogData.警報履歴Row[])dt.Select();
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ReadWarningHistoryRIDTIDPeriod", ex);
            }
            finally
            {
                // The connection is closed only if it was left open, and then disposed even when
                // the query threw.
                if (rd_trn.Connection.State == System.Data.ConnectionState.Open)
                {
                    rd_trn.Connection.Close();
                }
                dbcn.Dispose();
            }
            return dt;
        }

        /// <summary>
        /// データ欠損警報を警報履歴に書き込む
        /// </summary>
        public bool InsertDataLossHistory(ds.dsLogData.送信器設定DataTable tbtrn, DateTime _dt, ReceiverData receiver, TransmitterData transmitter, bool iswarning)
        {
            // Upserts the data-loss flag for one (occurrence time, receiver ID, transmitter ID)
            // key. If no row has that key, a new row is inserted. Otherwise only the flag on the
            // existing row is rewritten. Returns false after logging any exception, including the
            // one rethrown after the fifth failed insert attempt.
            ds.dsLogData.警報履歴DataTable dt = new ds.dsLogData.警報履歴DataTable();
            警報履歴TableAdapter wri_Warning = new 警報履歴TableAdapter();
            SqlConnection dbcn = new SqlConnection();
            dbcn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);

            try
            {
                wri_Warning.Connection = dbcn;
                wri_Warning.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);

                // The lookup uses the same three values that are written into the new row below,
                // so a second call with the same key takes the update branch instead of inserting
                // again.
                dt = wri_Warning.GetDataByKey(_dt, receiver.ID, transmitter.ID);
                if (dt.Rows.Count <= 0)
                { // 該当日付行がない場合

                    ds.dsLogData.警報履歴Row dr = dt.New警報履歴Row();
                    dr.発生日時 = _dt;
                    dr.受信器ID = receiver.ID;
                    dr.受信器名 = receiver.Name;
                    dr.送信器ID = transmitter.ID;
                    // 送信器名 
                    System.Data.DataRow[] drArr = tbtrn.Select("送信器ID = '" + transmitter.ID.ToString() + "'");
                    if (drArr.Length > 0)
                    {
                        // A settings row that exists but has a null name is treated like a missing
                        // row, and the hexadecimal fallback is used.
                        if (drArr[0]["送信器名称"] != DBNull.Value)
                        {
                            dr.送信器名 = drArr[0]["送信器名称"].ToString();
                        }
                        else
                        {
                            // Fallback display name in uppercase hexadecimal, for example ID 255
                            // becomes "ID:FF" and ID 4096 becomes "ID:1000".
                            dr.送信器名 = "ID:" + transmitter.ID.ToString("X");
                        }
                    }
                    else
                    {
                        dr.送信器名 = "ID:" + transmitter.ID.ToString("X");
                    }

                    // The boolean is stored as the integer 1 or 0 in the flag column.
                    if (iswarning)
                    {
                        dr.データ欠損警報 = 1;
                    }
                    else
                    {
                        dr.データ欠損警報 = 0;
                    }

                    // 行を追加
                    dt.Add警報履歴Row(dr);

                    // DBを更新
                    for (int i = 0; i < 5; i++)
                    {
                        try
                        {
                            wri_Warning.Update(dr);
                            break;
                        }
                        catch (System.Data.SqlClient.SqlException sqlerr)
                        {
                            System.Threading.Thread.Sleep(500);
                            Console.WriteLine("[{0}] {1}", sqlerr.Number, sqlerr.Message);
                            if (i == 4)
                            {
                                throw;
                            }
                        }
                    }
                }
                else
                { // 該当日付行がある場合
                    // When the key already exists, only the first matching row's flag is changed.
                    // Update then sends an UPDATE for that modified row. This path has no retry
                    // loop, so one SqlException makes the method return false.
                    ds.dsLogData.警報履歴Row[] dr = (ds.dsLogData.警報履歴Row[])dt.Select();
                    if (iswarning)
                    {
                        dr[0].データ欠損警報 = 1;
                    }
                    else
                    {
                        dr[0].データ欠損警報 = 0;
                    }
                    wri_Warning.Update(dr[0]);
                }
            }
            catch (Exception ex)
            {
                // The log entry is tagged "InsertWarningHistory", not this method's name, so
                // entries from both methods share one tag.
                m_debug.DebugLog("InsertWarningHistory", ex);
                return false;
            }
            finally
            {
                if (wri_Warning.Connection.State == System.Data.ConnectionState.Open)
                {
                    wri_Warning.Connection.Close();
                }
                dbcn.Dispose();
            }
            return true;
        }

        /// <summary>
        /// Writes a receiver-level alarm, keyed by time and receiver ID with transmitter ID -1. It
        /// inserts only when no row with that key exists. If one exists, nothing is written and the
        /// method still returns true.
        /// </summary>
        public bool InsertReciverWarningHistory(DateTime date, int id, string name, string message)
        {
            警報履歴TableAdapter wri_Warning = new 警報履歴TableAdapter();
            SqlConnection dbcn = new SqlConnection();
            dbcn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);
            AnalysisMD.ds.dsLogData.警報履歴DataTable dt = new AnalysisMD.ds.dsLogData.警報履歴DataTable();

            try
            {
                // Round-tripping through a formatted string drops the fractional seconds. For
                // example, 12:34:56.789 becomes 12:34:56, so the lookup and the stored value use
                // whole-second times.
                DateTime _dt = Convert.ToDateTime(date.ToString("yyyy/MM/dd HH:mm:ss"));
                wri_Warning.Connection = dbcn;
                wri_Warning.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);
                // -1 as the transmitter ID selects receiver-level rows, matching the value written
                // into 送信器ID below.
                dt = wri_Warning.GetDataByKey(_dt, id, -1);
                if (dt.Rows.Count <= 0)
                { // 該当行がない場合
                    AnalysisMD.ds.dsLogData.警報履歴Row dr = dt.New警報履歴Row();

                    dr.発生日時 = _dt;
                    dr.受信器ID = id;
                    dr.受信器名 = name;
                    // This must stay equal to the -1 used in the lookup above, or repeated calls
                    // with the same time and receiver would insert duplicates.
                    dr.送信器ID = -1;
                    dr.送信器名 = string.Empty;
                    dr.警報内容 = message;

                    // 行を追加
                    dt.Add警報履歴Row(dr);

                    // DBを更新
                    for (int i = 0; i < 5; i++)
                    {
                        try
                        {
                            wri_Warning.Update(dr);
                            break;
                        }
                        catch (System.Data.SqlClient.SqlException sqlerr)
                        {
                            System.Threading.Thread.Sleep(500);
                            Console.WriteLine("[{0}] {1}", sqlerr.Number, sqlerr.Message);
                            if (i == 4)
                            {
                                throw;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including the rethrown fifth retry, is logged and reported as
                // false. The connection here is not closed in a finally block.
                m_debug.DebugLog("InsertReciverWarningHistory", ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 警報履歴をDBに書き込む
        /// </summary>
        public bool InsertWarningHistory(ReceiverData receiver, BufferData.WarningData warning)
        {
            // Inserts one alarm row built from a receiver and a buffered warning, keyed by alarm
            // date, receiver ID and warning ID. When a row with that key already exists, it writes
            // a log message instead of changing the database.
            警報履歴TableAdapter wri_Warning = new 警報履歴TableAdapter();
            SqlConnection dbcn = new SqlConnection();
            dbcn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);

            try
            {
//v1.0.1.0↓
                ds.dsLogData.警報履歴DataTable dt = new ds.dsLogData.警報履歴DataTable();
//v1.0.1.0↑
                wri_Warning.Connection = dbcn;
                wri_Warning.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);

//v1.0.1.0↓
                for (int i = 0; i < 5; i++)
                {
                    try
                    {
                        dt = wri_Warning.GetDataByKey(warning.AlarmDate, receiver.ID, warning.ID);
                        break;
                    }
                    catch (System.Data.SqlClient.SqlException sqlerr)
                    {
                        System.Threading.Thread.Sleep(500);
                        Console.WriteLine("[{0}] {1}", sqlerr.Number, sqlerr.Message);
                    }
                }
//v1.0.1.0↑

                if (dt.Rows.Count <= 0)
                { // 該当日付行がない場合
                    ds.dsLogData.警報履歴Row dr = dt.New警報履歴Row();

                    // 発令時日付が不正な場合チェック
                    if (warning.AlarmDate.Year < 2000)
                    {
                        warning.AlarmDate = DateTime.Now;
                    }

                    dr.発生日時 = warning.AlarmDate;
                    dr.受信器ID = receiver.ID;
                    dr.受信器名 = receiver.Name;
                    dr.送信器ID = warning.ID;
                    dr.送信器名 = warning.Name;

                    // 加算だけならば時刻は同じになるはずだけど念のため該当しない場合は値を入れない
                    if (warning.EndDate.Year >= 2000)
                    {
                        dr.測定日時 = warning.EndDate;
                    }

                    // Index 0 fills the CH1 columns, and every other index fills the CH2 columns.
                    // If GetChs returns more than two entries, the later ones overwrite CH2 and
                    // the last entry wins.
                    CHData[] chs = warning.GetChs();
                    for (int i = 0; i < chs.Length; i++)
                    {
                        // CHごとに設定
                        if (i == 0)
                        {
                            // 機器異常のみの場合はCH1はNULLのまま
                            if (warning.ChNum != 32771)
                            {
                                // Warning.Mod_id=DOUT_eqp機器異常の発報はない
                                if (i < warning.ChNum)
                                {
                                    if (chs[i].Data.Count > 0)
                                    {
                                        // The stored reading is the last element of the channel's
                                        // Data list, converted to float. For a list holding 1.5,
                                        // 2.0 and 3.25, the value 3.25 is written.
                                        dr.CH1 = Convert.ToSingle(chs[i].Data[chs[i].Data.Count - 1]);
                                    }
                                    else
                                    {
                                        // An empty Data list still produces a numeric value,
                                        // 32771, instead of DBNull, and the unit and flag are
                                        // still written.
                                        dr.CH1 = 32771; // 32771はグラフ表示時には使われない
                                    }
                                    dr.単位1 = chs[i].Unit;
                                    dr.CH1測定警報 = chs[i].WarningMea;
                                }
                                else
                                {
                                    dr["CH1"] = DBNull.Value;
                                }
                            }
                            else
                            {
                                dr["CH1"] = DBNull.Value;
                            }
                        }
                        else // (i==1)
                        {
                            // 機器異常のみの場合はCH2はNULLのまま
                            if (warning.ChNum != 32771)
                            {
                                // Warning.Mod_id=DOUT_eqp機器異常の発報はない
                                if (i < warning.ChNum)
                                {
                                    if (chs[i].Data.Count > 0)
                                    {
                                        // Same latest-value rule as CH1: the last element of this
                                        // channel's Data list becomes the CH2 reading.
                                        dr.CH2 = Convert.ToSingle(chs[i].Data[chs[i].Data.Count - 1]);
                                    }
                                    else
                                    {
                                        dr.CH2 = 32771; // 32771はグラフ表示時には使われない
                                    }
                                    dr.単位2 = chs[i].Unit;
                                    dr.CH2測定警報 = chs[i].WarningMea;
                                }
                                else
                                {
                                    dr["CH2"] = DBNull.Value;
                                }
                            }
                            else
                            {
                                dr["CH1"] = DBNull.Value;
                            }
                        }
                    }
                    // The equipment-fault flag is copied for every inserted row, whatever the
                    // channel values are.
                    dr.機器異常警報 = warning.WarningEqu;

                    // 行を追加
                    dt.Add警報履歴Row(dr);

                    // DBを更新
                    for (int i = 0; i < 5; i++)
                    {
                        try
                        {
                            wri_Warning.Update(dr);
                            break;
                        }
                        catch (System.Data.SqlClient.SqlException sqlerr)
                        {
                            System.Threading.Thread.Sleep(500);
                            Console.WriteLine("[{0}] {1}", sqlerr.Number, sqlerr.Message);
                        }
                    }
                }
                else
                { // 該当日付行がある場合
                    // 原因がわからないのでログ出力
                    m_debug.LogWrite("InsertWarningHistory", "警報履歴日付がなぜか同じ\r\n送信器ID：" + warning.ID.ToString("X")
                        + "\r\n日付：" + warning.EndDate.ToString("yyyy/MM/dd HH:mm:ss"));
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("InsertWarningHistory", ex);
                return false;
            }
            finally 
            {
                if (wri_Warning.Connection.State == System.Data.ConnectionState.Open)
                {
                    wri_Warning.Connection.Close();
                }

                // The connection is disposed through the adapter's Connection property. This is
                // the same object as dbcn, because the adapter was assigned dbcn before the
                // lookup.
                wri_Warning.Connection.Dispose();
            }
            return true;
        }

        // 操作履歴

        /// <summary>
        /// 操作履歴からユーザIDのグループを取得
        /// </summary>
        /// <returns></returns>
        public string[] ReadOpHistoryGroupUserID(ref string strerr)
        {
            // Returns each distinct user ID found in the operation history, using GROUP BY. On
            // failure it returns an empty array and puts the exception message into strerr. strerr
            // is left untouched on success, so the caller should clear it before calling.
            string[] strArr = new string[0];
            SqlCommand rd_exe = new SqlCommand();

            SqlConnection dbcn = new SqlConnection();
            dbcn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);

            try
            {
                dbcn.Open();
                string sql = "SELECT ユーザID FROM 操作履歴 GROUP BY ユーザID";
                rd_exe = new SqlCommand(sql, dbcn);
                rd_exe.CommandTimeout = m_dbtimeout.ndbSummaryTimeOut;
                // The reader is opened on the connection opened above and closed explicitly before
                // the array is built. The connection itself is closed in finally.
                SqlDataReader dr = rd_exe.ExecuteReader();

                ArrayList arry = new ArrayList();
                if (dr.HasRows == true)
                {
                    while (dr.Read() == true)
                    {
                        // GetString throws on a NULL user ID. That ends the read, and the whole
                        // call returns the empty array with the error message.
                        arry.Add(dr.GetString(0));
                    }
                }
                dr.Close();
                if (arry.Count > 0)
                {
                    // ArrayList.ToArray with a type produces a typed string[]. When the list is
                    // empty, the preallocated zero-length array is returned instead.
                    strArr = (string[])arry.ToArray(typeof(string));
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ReadOpHistoryGroupName", ex);
                strerr = ex.Message;
            }
            finally
            {
                if (dbcn.State == System.Data.ConnectionState.Open)
                {
                    dbcn.Close();
                }
            }

            return strArr;
        }

        /// <summary>
        /// 操作履歴から受信器IDのグループを取得
        /// </summary>
        /// <returns></returns>
        public int[] ReadOpHistoryGroupReceiverID(ref string strerr)
        {
            // Same pattern as the user ID query, but for receiver IDs read as Int32. A NULL
            // receiver ID throws, and the call returns an empty array plus the message.
            int[] strArr = new int[0];
            SqlCommand rd_exe = new SqlCommand();

            SqlConnection dbcn = new SqlConnection();
            dbcn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);

            try
            {
                dbcn.Open();
                string sql = "SELECT 受信器ID FROM 操作履歴 GROUP BY 受信器ID";
                rd_exe = new SqlCommand(sql, dbcn);
                rd_exe.CommandTimeout = m_dbtimeout.ndbSummaryTimeOut;
                SqlDataReader dr = rd_exe.ExecuteReader();

                ArrayList arry = new ArrayList();
                if (dr.HasRows == true)
                {
                    while (dr.Read() == true)
                    {
                        arry.Add(dr.GetInt32(0));
                    }
                }
                dr.Close();
                if (arry.Count > 0)
                {
                    // The boxed Int32 values are copied into an int[]. For example, rows 3, 7 and
                    // 12 give {3, 7, 12} in reader order.
                    strArr = (int[])arry.ToArray(typeof(int));
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ReadOpHistoryGroupReceiverID", ex);
                strerr = ex.Message;
            }
            finally
            {
                if (dbcn.State == System.Data.ConnectionState.Open)
                {
                    dbcn.Close();
                }
            }

            return strArr;
        }


        /// <summary>
        /// 操作履歴を読み込みDataTableで返す
        /// </summary>
        public ds.dsLogData.操作履歴DataTable ReadOpHistory()
        {
            // Loads operation history through the adapter's GetDataBy2000 query. On error it logs
            // and returns the empty table created here.
            ds.dsLogData.操作履歴DataTable dt = new ds.dsLogData.操作履歴DataTable();
            操作履歴TableAdapter rd_trn = new 操作履歴TableAdapter();
            SqlConnection dbcn = new SqlConnection();
            dbcn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);
            // The timeout is applied before the connection is assigned. The adapter keeps it for
            // the query below either way.
            rd_trn.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);

            try
            {
                rd_trn.Connection = dbcn;
                dt = rd_trn.GetDataBy2000();
                ds.dsLogData.操作履歴Row[] rows = (ds.dsLogData.操作履歴Row[])dt.Select();
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ReadOpHistory", ex);
            }
            finally
            {
                if (rd_trn.Connection.State == System.Data.ConnectionState.Open)
                {
                    rd_trn.Connection.Close();
                }
            }
            return dt;
        }

        /// <summary>
        /// 操作履歴を読み込みDataTableで返す
        /// </summary>
        public ds.dsLogData.操作履歴DataTable ReadOpHistoryUserID(string userid)
        {
            ds.dsLogData.操作履歴DataTable dt = new ds.dsLogData.操作履歴DataTable();
            操作履歴TableAdapter rd_trn = new 操作履歴TableAdapter();
            SqlConnection dbcn = new SqlConnection();

            try
            {
                dbcn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);
                rd_trn.Connection = dbcn;
                rd_trn.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);
                // Filters operation history by user ID. The error and return behaviour is the same
                // as the other readers: log, then return an empty table.
                dt = rd_trn.GetDataByUserID(userid);
                ds.dsLogData.操作履歴Row[] rows = (ds.dsLogData.操作履歴Row[])dt.Select();
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ReadOpHistoryUserID", ex);
            }
            finally
            {
                if (rd_trn.Connection.State == System.Data.ConnectionState.Open)
                {
                    rd_trn.Connection.Close();
                }
            }
            return dt;
        }

        /// <summary>
        /// 操作履歴を読み込みDataTableで返す
        /// </summary>
        public ds.dsLogData.操作履歴DataTable ReadOpHistoryPeriod(DateTime startdate, DateTime enddate)
        {
            ds.dsLogData.操作履歴DataTable dt = new ds.dsLogData.操作履歴DataTable();
            操作履歴TableAdapter rd_trn = new 操作履歴TableAdapter();
            SqlConnection dbcn = new SqlConnection();

            try
            {
                dbcn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);
                rd_trn.Connection = dbcn;
                rd_trn.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);
                // Filters operation history by start and end date. Whether the bounds are
                // inclusive is decided by the adapter query, not here.
                dt = rd_trn.GetDataByPeriod(startdate, enddate);
                ds.dsLogData.操作履歴Row[] rows = (ds.dsLogData.操作履歴Row[])dt.Select();
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ReadOpHistoryPeriod", ex);
            }
            finally
            {
                if (rd_trn.Connection.State == System.Data.ConnectionState.Open)
                {
                    rd_trn.Connection.Close();
                }
            }
            return dt;
        }

        /// <summary>
        /// 操作履歴を読み込みDataTableで返す
        /// </summary>
        public ds.dsLogData.操作履歴DataTable ReadOpHistoryReceiverID(int receiverid)
        {
            ds.dsLogData.操作履歴DataTable dt = new ds.dsLogData.操作履歴DataTable();
            操作履歴TableAdapter rd_trn = new 操作履歴TableAdapter();
            SqlConnection dbcn = new SqlConnection();

            try
            {
                // This reader uses the ConnectionSQLServer overload without a timeout argument,
                // unlike the neighbouring methods. The command timeout is still set through
                // ChangeTimeout.
                dbcn.ConnectionString = ConnectionSQLServer();
                rd_trn.Connection = dbcn;
                rd_trn.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);
                // Filters operation history by receiver ID only.
                dt = rd_trn.GetDataByReceiverID(receiverid);
                ds.dsLogData.操作履歴Row[] rows = (ds.dsLogData.操作履歴Row[])dt.Select();
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ReadOpHistoryReceiverID", ex);
            }
            finally
            {
                if (rd_trn.Connection.State == System.Data.ConnectionState.Open)
                {
                    rd_trn.Connection.Close();
                }
            }
            return dt;
        }


        /// <summary>
        /// 操作履歴を読み込みDataTableで返す
        /// </summary>
        public ds.dsLogData.操作履歴DataTable ReadOpHistoryUserIDPeriod(string userid, DateTime startdate, DateTime enddate)
        {
            ds.dsLogData.操作履歴DataTable dt = new ds.dsLogData.操作履歴DataTable();
            操作履歴TableAdapter rd_trn = new 操作履歴TableAdapter();
            SqlConnection dbcn = new SqlConnection();

            try
            {
                dbcn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);
                rd_trn.Connection = dbcn;
                rd_trn.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);
                // Filters by user ID and period. Failures are logged under the tag
                // "ReadOpHistoryPeriod".
                dt = rd_trn.GetDataByUserIDPeriod(userid, startdate, enddate);
                ds.dsLogData.操作履歴Row[] rows = (ds.dsLogData.操作履歴Row[])dt.Select();
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ReadOpHistoryPeriod", ex);
            }
            finally
            {
                if (rd_trn.Connection.State == System.Data.ConnectionState.Open)
                {
                    rd_trn.Connection.Close();
                }
            }
            return dt;
        }

        /// <summary>
        /// 操作履歴を読み込みDataTableで返す
        /// </summary>
        public ds.dsLogData.操作履歴DataTable ReadOpHistoryReceiverIDPeriod(int receiverid, DateTime startdate, DateTime enddate)
        {
            ds.dsLogData.操作履歴DataTable dt = new ds.dsLogData.操作履歴DataTable();
            操作履歴TableAdapter rd_trn = new 操作履歴TableAdapter();
            SqlConnection dbcn = new SqlConnection();

            try
            {
                dbcn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);
                rd_trn.Connection = dbcn;
                rd_trn.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);
                // Filters by receiver ID and period.
                dt = rd_trn.GetDataByReceiverIDPeriod(receiverid, startdate, enddate);
                ds.dsLogData.操作履歴Row[] rows = (ds.dsLogData.操作履歴Row[])dt.Select();
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ReadOpHistoryReceiverIDPeriod", ex);
            }
            finally
            {
                if (rd_trn.Connection.State == System.Data.ConnectionState.Open)
                {
                    rd_trn.Connection.Close();
                }
            }
            return dt;
        }

        /// <summary>
        /// 操作履歴を読み込みDataTableで返す
        /// </summary>
        public ds.dsLogData.操作履歴DataTable ReadOpHistoryUserIDReceiverID(string userid, int receiverid)
        {
            ds.dsLogData.操作履歴DataTable dt = new ds.dsLogData.操作履歴DataTable();
            操作履歴TableAdapter rd_trn = new 操作履歴TableAdapter();
            SqlConnection dbcn = new SqlConnection();

            try
            {
                dbcn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);
                rd_trn.Connection = dbcn;
                rd_trn.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);

                // Filters by user ID and receiver ID. Failures are also logged under
                // "ReadOpHistoryPeriod".
                dt = rd_trn.GetDataByUserIDReceiverID(userid, receiverid);
                ds.dsLogData.操作履歴Row[] rows = (ds.dsLogData.操作履歴Row[])dt.Select();
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ReadOpHistoryPeriod", ex);
            }
            finally
            {
                if (rd_trn.Connection.State == System.Data.ConnectionState.Open)
                {
                    rd_trn.Connection.Close();
                }
            }
            return dt;
        }

        /// <summary>
        /// 操作履歴を読み込みDataTableで返す
        /// </summary>
        public ds.dsLogData.操作履歴DataTable ReadOpHistoryUserIDReceiverIDPeriod(string userid, int receiverid, DateTime startdate, DateTime enddate)
        {
            ds.dsLogData.操作履歴DataTable dt = new ds.dsLogData.操作履歴DataTable();
            操作履歴TableAdapter rd_trn = new 操作履歴TableAdapter();
            SqlConnection dbcn = new SqlConnection();

            try
            {
                dbcn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);
                rd_trn.Connection = dbcn;
                rd_trn.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);
                // Filters by user ID, receiver ID and period together.
                dt = rd_trn.GetDataByUserIDReceiverIDPeriod(userid, receiverid, startdate, enddate);
                ds.dsLogData.操作履歴Row[] rows = (ds.dsLogData.操作履歴Row[])dt.Select();
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ReadOpHistoryUserIDReceiverIDPeriod", ex);
            }
            finally
            {
                if (rd_trn.Connection.State == System.Data.ConnectionState.Open)
                {
                    rd_trn.Connection.Close();
                }
            }
            return dt;
        }

        /// <summary>
        /// 操作履歴テーブルに書き込む
        /// </summary>
        public bool InsertOperationHistory(string userid, string fullname, string classification,
                                            string content)
        {
            // Shorthand overload: receiver ID 0, an empty receiver name (stored as "N/A"), and
            // empty comment and detail.
            return InsertOperationHistory(userid, fullname, classification, 0, string.Empty, content, string.Empty, string.Empty);
        }

        /// <summary>
        /// 操作履歴テーブルに書き込む
        /// </summary>
        public bool InsertOperationHistory(string userid, string fullname, string classification,
                                            string content, string detail)
        {
            // Same defaults as above, but with a detail text.
            return InsertOperationHistory(userid, fullname, classification, 0, string.Empty, content, string.Empty, detail);
        }

        /// <summary>
        /// 操作履歴テーブルに書き込む
        /// </summary>
        public bool InsertOperationHistory(string userid, string fullname, string classification,
                                            string content, string comment, string detail)
        {
            // Same defaults as above, but with both a comment and a detail text.
            return InsertOperationHistory(userid, fullname, classification, 0, string.Empty, content, comment, detail);
        }

        /// <summary>
        /// 操作履歴テーブルに書き込む
        /// </summary>
        public bool InsertOperationHistory(string userid, string fullname, string classification, int receiverid, string receivername,
            string content, string comment, string detail)
        {
            new AnalysisMD.ds.dsLogData.操作履歴DataTable();
            操作履歴TableAdapter wri_op = new 操作履歴TableAdapter();
            SqlConnection dbcn = new SqlConnection();
            dbcn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);

            try
            {
                wri_op.Connection = dbcn;
                wri_op.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);

                // Inserts one operation-history row, retrying up to five times with 500 ms pauses.
                // The fifth SqlException is not rethrown, so the method returns true even when
                // every attempt failed.
                for (int i = 0; i < 5; i++)
                {
                    try
                    {
                        // Only empty strings are replaced by "N/A". A null user ID, name or
                        // receiver name is passed through unchanged.
                        if (userid == string.Empty)
                        {
                            userid = "N/A";
                        }
                        if (fullname == string.Empty)
                        {
                            fullname = "N/A";
                        }
                        if (receivername == string.Empty)
                        {
                            receivername = "N/A";
                        }
                        // The timestamp is cut to whole seconds, for example 09:15:30.482 becomes
                        // 09:15:30. Two operations within the same second therefore get the same
                        // time.
                        DateTime _now = Convert.ToDateTime(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
                        // Uses the adapter's direct Insert command, so no DataTable row is built
                        // or checked for duplicates.
                        wri_op.Insert(_now, userid, fullname, receiverid, receivername, classification, content, comment, detail);
                        break;
                    }
                    catch (System.Data.SqlClient.SqlException sqlerr)
                    {
                        System.Threading.Thread.Sleep(500);
                        Console.WriteLine("[{0}] {1}", sqlerr.Number, sqlerr.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("InsertOperationHistory", ex);
                return false;
            }
            finally
            {
                // The connection is only closed here, not disposed, unlike the alarm-history
                // writers.
                if (wri_op.Connection.State == System.Data.ConnectionState.Open)
                {
                    wri_op.Connection.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// 一覧データ・テーブルの有無を確認
        /// </summary>
        /// <returns></returns>
        public bool ItiranTableCheck(ref string strerror)
        {
            // Checks whether dbo.一覧データ exists by counting its entry in sys.objects. It uses the
            // settings timeout instead of the summary timeout.
            string strsql = string.Empty;
            bool IsExist = true;

            SqlConnection dbcn = new SqlConnection();
            dbcn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
            strerror = string.Empty;

            try
            {
                // OBJECT_ID yields NULL for a missing table, so the count is 0. An existing table
                // gives 1.
                strsql = "SELECT COUNT(*) FROM sys.objects WHERE object_id = OBJECT_ID('dbo.一覧データ')";

                dbcn.Open();

                // DBから読み込み
                SqlCommand rd_exe = new SqlCommand(strsql, dbcn);

                SqlDataReader dr = rd_exe.ExecuteReader();
                int ans = 0;
                if (dr.Read())
                {
                    ans = Convert.ToInt32(dr[0].ToString());
                }
                // A zero or missing count means the table does not exist.
                if (ans <= 0)
                {
                    IsExist = false;
                }
            }
            catch (Exception ex)
            {
                // IsExist starts as true and is not reset here, so a failed check returns true
                // with the error text in strerror.
                m_debug.DebugLog("ItiranTableCheck", ex);
                strerror = ex.Message;
            }
            finally 
            {
                if (dbcn.State == System.Data.ConnectionState.Open)
                {
                    dbcn.Close();
                }
                dbcn.Dispose();
            }
            return IsExist;
        }

        /// <summary>
        /// 一覧データを読み込み
        /// </summary>
        /// <returns></returns>
        public DataTable ReadItiranData()
        {
            // Returns every row of dbo.一覧データ. There is no try block, so connection or query
            // exceptions propagate to the caller.
            SqlConnection dbcn = new SqlConnection();
            SqlDataAdapter da = new SqlDataAdapter();
            DataTable dt = new DataTable();

            string strtable = "dbo.一覧データ";
            // テーブルが無ければ作成
            bool IsExist = SqlServerTableCreateCheck(strtable);
            // When the check reports false, an empty DataTable with no columns is returned and no
            // query is run.
            if (IsExist == false)
            {
                return dt;
            }

            // DB接続文字列作成
            dbcn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogWriteTimeOut);

            dbcn.Open();

            string strsql = "SELECT * FROM " + strtable;
            // FillDataAdapter receives the adapter by reference together with the open connection.
            // The connection is closed right after.
            dt = FillDataAdapter(ref da, strsql, dbcn, m_dbtimeout.ndbLogWriteTimeOut);

            dbcn.Close();

            return dt;
        }

        /// <summary>
        /// 一覧データを初期化
        /// </summary>
        /// <returns></returns>
        public string DeleteItiranData()
        {
            // Empties dbo.一覧データ with TRUNCATE. Returns an empty string on success, or the
            // exception message after logging it.
            SqlConnection dbcn = new SqlConnection();
            SqlDataAdapter da = new SqlDataAdapter();
            DataTable dt = new DataTable();

            // DB接続文字列作成
            dbcn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogWriteTimeOut);

            // TRUNCATE removes all rows in one statement, with no per-row filter.
            string strsql = "TRUNCATE TABLE dbo.一覧データ";

            try
            {
                SqlCommand rd_exe = new SqlCommand(strsql, dbcn);
                rd_exe.CommandTimeout = m_dbtimeout.ndbLogWriteTimeOut;
                dbcn.Open();
                rd_exe.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("DeleteItiranData", ex);
                return ex.Message;
            }
            finally
            {
                if (dbcn.State == System.Data.ConnectionState.Open)
                {
                    dbcn.Close();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Merges transmitters into the list table. Each transmitter either updates the row with
        /// the same transmitter ID and receiver number, or is added as a new row. The whole table
        /// is then written through ItiranUpdateData. Returns an empty string on success, or the
        /// exception message.
        /// </summary>
        public string UpdateItiranData(TransmitterData[] transmitters)
        {
            SqlConnection dbcn = new SqlConnection();
            DataTable dt = new DataTable();
            try
            {
                dt = ReadItiranData();

                for (int i = 0; i < transmitters.Length; i++)
                {
                    // データベースから送信器IDと受信器番号が同じ行を検索
                    DataRow[] drArr = dt.Select("送信器ID = '" + transmitters[i].ID.ToString() + "' and 受信器番号 = '" + transmitters[i].ReceiverNo.ToString() + "'");
                    DataRow dr = null;
                    // Only the first match is updated. Any further rows with the same pair keep
                    // their old values.
                    if (drArr.Length > 0)
                    {
                        ItiranDataRowSetting(drArr[0], transmitters[i]);
                    }
                    else
                    {
                        dr = dt.NewRow();
                        ItiranDataRowSetting(dr, transmitters[i]);
                        dt.Rows.Add(dr);
                    }
                }
                // The write-back happens only after every transmitter is merged, so a failure
                // while filling rows leaves the database unchanged.
                ItiranUpdateData(dt);
            }
            catch (Exception ex)
            {
                // This exception is returned to the caller without being written to the debug log.
                return ex.Message;
            }
            return string.Empty;
        }
    }
}
