/*
 * Reads, writes and summarizes per-transmitter recording tables on SQL Server, each named 収録データ_
 * plus the transmitter ID in uppercase hex, so ID 26 maps to 収録データ_1A. InsertImportTable parses a
 * Shift_JIS CSV into an in-memory joined table, groups its rows by transmitter and hands each
 * group to LogDataAllUpdateAndInsert. LogDataTableCheck creates a missing table with 日付 as primary
 * key, which the command builder in LogDataAdapterCreate needs for the update and delete commands
 * that LogDataUpdateData runs. Each query helper opens its own connection from ConnectionSQLServer
 * and runs its SELECT through a FillDataAdapter overload. Most helpers return an empty DataTable
 * when SqlServerTableCreateCheck reports false.
 */
using AnalysisMD.ds;
using AnalysisMD.ds.dsLogDataTableAdapters;
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace AnalysisMD
{
    /// <summary>
    /// 収録データのServerを処理する基本クラス
    /// </summary>
    public partial class LogDataDb : IDisposable
    {
        #region LogDataTable照会

        /// <summary>
        /// データをTransmitterDataに挿入
        /// </summary>
        /// <param name="ImportExportpath"></param>
        /// <param name="pc"></param>
        /// <returns></returns>
        public int InsertImportTable(string ImportExportpath, PCData pc)
        {
            // Imports temp.csv for every transmitter it contains and returns the number of rows
            // handed on, or 0 when the truncate, the grouping or any transmitter's write fails.
            // command and con are built first so that both finally blocks can test con.State;
            // tableAdapter1 later shares the same con.
            SqlCommand command = new SqlCommand();
            SqlConnection con = new SqlConnection();
            // The source file is always temp.csv directly under ImportExportpath, joined with a
            // forward slash.
            string fileimportpath = ImportExportpath + "/temp.csv";

            結合データTableAdapter tableAdapter1 = new 結合データTableAdapter();
            dsLogData.結合データDataTable dataTable1 = new dsLogData.結合データDataTable();

            dsLogData.結合データRow rowData = null;
            // The reader is opened before any database work, so every exit has to close it. The
            // truncate's error path closes it explicitly, and the parse loop closes it in its own
            // finally.
            System.IO.StreamReader reader = new System.IO.StreamReader(fileimportpath, System.Text.Encoding.GetEncoding("Shift_JIS"));
            // nImportNum adds up the rows of each transmitter group and is the return value; nNum
            // counts parsed CSV rows and is not returned.
            int nImportNum = 0;
            int nNum = 0;

            // The write timeout is passed both to the connection string and, below, to the
            // truncate's command timeout.
            con.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogWriteTimeOut);

            // Empties the 結合データ table on the server before reading. If this fails, the method logs
            // the error, closes the reader and returns 0 without touching the CSV.
            string sqlDelete = "TRUNCATE TABLE 結合データ";
            try
            {
                command = new SqlCommand(sqlDelete, con);

                command.CommandTimeout = m_dbtimeout.ndbLogWriteTimeOut;
                con.Open();
                command.ExecuteNonQuery();
            }
            catch (Exception excp)
            {
                m_debug.DebugLog("InsertImportTable", excp);
                reader.Close();
                return 0;
            }
            finally
            {
                if (con.State == ConnectionState.Open)
                    con.Close();
            }

            tableAdapter1.Connection = con;
            bool isReadHeader = true;
            // ids holds each distinct 送信器ID once, in order of first appearance in the CSV, and
            // drives the per-transmitter loop below.
            ArrayList ids;
            try
            {
                ids = new ArrayList();

                //csvファイルの中身を読み込む
                //読み込んだ結果をdataTable1に格納する
                try
                {
                    // Parsing stops at the first line that throws, such as a bad date, a bad
                    // number or too few fields. The exception is logged, rows added before it stay
                    // in dataTable1, and the grouping below still runs on them.
                    while (reader.EndOfStream == false)
                    {
                        //line に csvファイルを1行読み込む。
                        string line = reader.ReadLine();
                        //分割したデータを、配列 Data に格納する
                        string[] Data = line.Split(',');

                        //最初の行はヘッダーなので、読み込まない。
                        if (isReadHeader == false)
                        {
                            rowData = dataTable1.New結合データRow();

                            // Column layout is 0 date, 1 ID, 2 CH1 value, 3 unit 1, 4 CH2 value, 5
                            // unit 2, 6 interval and an optional 7 alarm. An empty field leaves
                            // its typed column DBNull, which the grouping loop tests through the
                            // string indexer.
                            rowData.日付 = System.Convert.ToDateTime(Data[0]);
                            rowData.送信器ID = Convert.ToInt32(Data[1]);
                            if (!ids.Contains(rowData.送信器ID))
                                ids.Add(rowData.送信器ID);

                            if (Data[2] != string.Empty)
                                rowData.CH1 = Convert.ToSingle(Data[2]);

                            // Double quotes are removed and surrounding spaces trimmed, so a field
                            // written as "V" stores V.
                            if (Data[3] != string.Empty)
                                rowData.単位1 = Data[3].Replace("\"", "").Trim();

                            if (Data[4] != string.Empty)
                                rowData.CH2 = Convert.ToSingle(Data[4]);

                            if (Data[5] != string.Empty)
                                rowData.単位2 = Data[5].Replace("\"", "").Trim();

                            if (Data[6] != string.Empty)
                                rowData.収録間隔 = Convert.ToInt32(Data[6]);

                            // A line with exactly seven fields leaves 警報 unset. An eighth field
                            // that is empty sets it to false; any other text goes through
                            // Convert.ToBoolean, which accepts True or False in any case.
                            if (Data.Length > 7)
                            {
                                if (Data[7] != string.Empty)
                                    rowData.警報 = Convert.ToBoolean(Data[7]);
                                else
                                    rowData.警報 = false;
                            }

                            //結合データインサート 
                            dataTable1.Add結合データRow(rowData);
                            nNum++;
                        }
                        // Cleared after the first pass, so only the very first line of the file is
                        // skipped as the header.
                        isReadHeader = false;
                    }
                }
                catch (Exception excp)
                {
                    m_debug.DebugLog(excp);
                }
                finally
                {
                    reader.Close();
                }

                //送信器数分の詳細データのインサート
                TransmitterData[] td = new TransmitterData[1];
                // Each transmitter gets a fresh TransmitterData in td[0], passed to
                // LogDataAllUpdateAndInsert as a one-element array, so no buffers carry over from
                // the previous ID.
                for (int i = 0; i < ids.Count; i++)
                {
                    td[0] = new TransmitterData();
                    // The filter compares the integer column with a quoted literal, for example
                    // 送信器ID = '5', and returns that transmitter's rows from the parsed table.
                    dsLogData.結合データRow[] rows = ( dsLogData.結合データRow[])dataTable1.Select("送信器ID = '" + ids[i].ToString() + "'");
                    BufferData.LogData ld = td[0].LogData;
                    // os holds the channel objects of this LogData. Index 0 receives CH1 and unit
                    // 1, and index 1 receives CH2 and unit 2.
                    var os = td[0].LogData.GetChs();

                    // ID and the base sampling interval come from the group's first row, and
                    // DataNum is the group's row count; IsCollection is set false for imported
                    // data.
                    if (rows.Length > 0)
                    {
                        nImportNum += rows.Length;
                        td[0].LogData.DataNum = rows.Length;
                        td[0].ID = rows[0].送信器ID;
                        td[0].LogData.ID = rows[0].送信器ID;
                        // TotalSec takes only the first row's 収録間隔, while every row's own interval
                        // is also appended to LogSamplings below.
                        td[0].LogData.Sampling.TotalSec = rows[0].収録間隔;
                        td[0].IsCollection = false;
                    }

                    // Declared outside the row loop. Once any row of this transmitter has unit 1
                    // equal to V, every later row with an empty unit 2 adds an empty CH2 unit and
                    // enables CH2.
                    bool isVLargeResistanceCh1 = false;
                    for (int j = 0; j < rows.Length; j++)
                    {
                        // isLarge marks a row whose CH1 is exactly 65536.0. Such a row adds an
                        // empty unit-1 entry when unit 1 is DBNull, and an empty unit-2 entry when
                        // unit 2 is DBNull and CH2 is already enabled.
                        bool isLarge = false;
                        td[0].LogData.LogRecordDate.Add(rows[j].日付);
                        td[0].LogData.LogSamplings.Add(rows[j].収録間隔);
                        if (rows[j]["CH1"] != DBNull.Value)
                        {
                            os[0].Data.Add(rows[j].CH1);
                            if (rows[j].CH1 == 65536.0)
                                isLarge = true;
                        }
                        if (rows[j]["CH2"] != DBNull.Value)
                            os[1].Data.Add(rows[j].CH2);

                        // A channel becomes Enabled when a row carries its unit, and Unit keeps
                        // the last non-empty value seen. Example: row A has CH1 1.5, unit V and no
                        // CH2 data; row B has CH1 65536 and nothing else. Row A adds V to unit 1
                        // and, through the V flag, an empty CH2 unit. Row B adds an empty unit 1
                        // and another empty CH2 unit.
                        if (rows[j]["単位1"] != DBNull.Value )
                        {
                            os[0].UnitList.Add(rows[j].単位1);
                            os[0].Unit = rows[j].単位1;
                            os[0].Enabled = true;
                            if (rows[j].単位1 == "V")
                                isVLargeResistanceCh1 = true;
                        }
                        else if (isLarge)
                            os[0].UnitList.Add(string.Empty);

                        if (rows[j]["単位2"] != DBNull.Value)
                        {
                            os[1].UnitList.Add(rows[j].単位2);
                            os[1].Unit = rows[j].単位2;
                            os[1].Enabled = true;
                        }
                        else if (isVLargeResistanceCh1 == true)
                        {
                            os[1].UnitList.Add(string.Empty);
                            os[1].Enabled = true;
                        }
                        else if (isLarge == true && os[1].Enabled == true)
                        {
                            os[1].UnitList.Add(string.Empty);
                        }
                    }
                        //収録データインサート
                    string result = LogDataAllUpdateAndInsert(td, pc);
                    // A non-empty result string from LogDataAllUpdateAndInsert ends the whole
                    // import with 0, even when transmitters earlier in ids were already written.
                    if (result != string.Empty)
                        return 0;
                }
            }
            catch (Exception excp)
            {
                // Any failure while grouping or writing is logged and returns 0. The finally below
                // still closes con and disposes dataTable1.
                m_debug.DebugLog("InsertImportTable", excp);
                return 0;
            }
            finally
            {
                if (con.State == ConnectionState.Open)
                    con.Close();

                con.Close();
                // dataTable1 is cleared and disposed on every exit after a successful truncate,
                // including the 0 returns.
                dataTable1.Clear();
                dataTable1.Dispose();
            }

            // Equals the number of parsed data lines when every transmitter's write succeeds.
            return nImportNum;

        }


        /// <summary>
        /// Appends one row to the given in-memory table. The channel, unit and interval arguments
        /// are objects set through the string indexer, so callers can pass DBNull.Value where typed
        /// property setters would not take it.
        /// </summary>
        void CreateAddRowSQLServer( dsLogData.収録データ_SQLServerDataTable tb, DateTime dt, int id, object ch1, object unit1, object ch2, object unit2,object sampling)
        {
            dsLogData.収録データ_SQLServerRow rw = null;
            rw = tb.New収録データ_SQLServerRow();
            rw.日付 = dt;
            rw.送信器ID = id;
            rw["CH1"] = ch1;
            rw["単位1"] = unit1;
            rw["CH2"] = ch2;
            rw["単位2"] = unit2;
            rw["収録間隔"] = sampling;
            tb.Add収録データ_SQLServerRow(rw);
        }

        /// <summary>
        /// Overwrites every column of an existing row in place, with the same DBNull handling as
        /// CreateAddRowSQLServer. A row that was Unchanged becomes Modified, so a later adapter
        /// Update sends it as an UPDATE.
        /// </summary>
        void CreateUpdateRowSQLServer(dsLogData.収録データ_SQLServerRow _rowLog, DateTime dt, int id, object ch1, object unit1, object ch2, object unit2, object sampling)
        {
            _rowLog.日付 = dt;
            _rowLog.送信器ID = id;
            _rowLog["CH1"] = ch1;
            _rowLog["単位1"] = unit1;
            _rowLog["CH2"] = ch2;
            _rowLog["単位2"] = unit2;
            _rowLog["収録間隔"] = sampling;
        }

        /// <summary>
        /// テーブル有無チェック
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool LogDataTableCheck(int id)
        {
            // Makes sure the transmitter's table exists. It counts matching sys.objects entries
            // and, when there are none, creates the table and its primary key. Returns true when
            // the table already existed or was created, and false on any exception, including a
            // failed create.
            SqlConnection con = new SqlConnection();
            SqlDataAdapter da = new SqlDataAdapter();
            DataTable dt = new DataTable();
            con.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogWriteTimeOut);

            // X formats the ID as uppercase hex without padding, so 255 gives 収録データ_FF.
            string table = "収録データ_" + id.ToString("X");
            try
            {
                con.Open();
                string sql = "SELECT COUNT(*) FROM sys.objects WHERE object_id = OBJECT_ID('" + table + "')";
                SqlCommand cmCheck = new SqlCommand(sql, con);

                SqlDataReader dr = cmCheck.ExecuteReader();

                int num = 0;
                // COUNT(*) yields exactly one row, so num is 0 when no object of that name exists.
                if (   dr.Read())
                    num = Convert.ToInt32(dr[0].ToString());
                con.Close();

                if( num <= 0)
                {
                    con.Open();
                    // The per-transmitter table has no 送信器ID column; the table name alone
                    // identifies the transmitter. 警報 defaults to 0 for inserts that omit it.
                    sql = "CREATE TABLE " + table + " (日付 datetime2 NOT NULL,  CH1 real, 単位1 varchar(4), CH2 real, 単位2 varchar(4), 収録間隔 int, 警報 bit DEFAULT 0)";
                    cmCheck = new SqlCommand(sql, con);
                    cmCheck.ExecuteNonQuery();

                    // The primary key on 日付 allows only one row per timestamp for each
                    // transmitter. It also supplies the key that SqlCommandBuilder needs to build
                    // UPDATE and DELETE commands.
                    sql = "ALTER TABLE " + table + " add primary key (日付)";
                    cmCheck = new SqlCommand(sql, con);
                    cmCheck.ExecuteNonQuery();

                    con.Close();
                }
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (con.State == ConnectionState.Open)
                    con.Close();
            }

            return true;
        }
        /// <summary>
        /// 収録データのAdapter作成
        /// </summary>
        /// <returns></returns>
        private SqlDataAdapter LogDataAdapterCreate(int id)
        {
            // Returns an adapter whose connection is left open with InfoMessage hooked. The caller
            // must close it through SelectCommand.Connection, as LogDataUpdateData does.
            SqlConnection cn = new SqlConnection();
            SqlDataAdapter DA = new SqlDataAdapter();

            cn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogWriteTimeOut);
            cn.Open();


            // With FireInfoMessageEventOnUserErrors set, server errors of severity 16 or lower
            // reach SqlConnectInfoMassage as info messages instead of surfacing as exceptions from
            // the adapter.
            cn.FireInfoMessageEventOnUserErrors = true;
            cn.InfoMessage += new SqlInfoMessageEventHandler(SqlConnectInfoMassage);

            // m_addpercent is reset to 0 each time an adapter is created here.
            m_addpercent = 0;            
            

            string sql = "収録データ_" + id.ToString("X");
            DA = new SqlDataAdapter("select * from " + sql , cn);
            // The builder is not referenced again. Creating it is enough, because it registers
            // with DA and derives INSERT, UPDATE and DELETE commands from the select * when Update
            // runs.
            SqlCommandBuilder cb = new SqlCommandBuilder(DA);

            return DA;
        }

        /// <summary>
        /// SQLServerデータの読み込み
        /// </summary>
        /// <param name="da"></param>
        /// <param name="strsql"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        private DataTable FillDataAdapter(ref SqlDataAdapter da, string strsql, SqlConnection conn)
        {
            // Uses a 300-second command timeout and discards the row count from Fill.
            int num = 0;
            return FillDataAdapter(ref da, strsql, conn, ref num, 300);
        }

        /// <summary>
        /// SQLServerデータの読み込み
        /// </summary>
        /// <param name="da"></param>
        /// <param name="strsql"></param>
        /// <param name="conn"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        private DataTable FillDataAdapter(ref SqlDataAdapter da ,string strsql,SqlConnection conn , int timeout )
        {
            // Same as the full overload with the row count discarded.
            int num = 0;
            return FillDataAdapter(ref da, strsql, conn, ref num, timeout);
        }

        /// <summary>
        /// SQLServerデータの読み込み
        /// </summary>
        /// <param name="da"></param>
        /// <param name="strsql"></param>
        /// <param name="conn"></param>
        /// <param name="num"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        private DataTable FillDataAdapter(ref SqlDataAdapter da, string strsql, SqlConnection conn,ref int num, int timeout)
        {
            // da is replaced by a new adapter on conn, so afterwards the caller's variable holds
            // the adapter that ran this query. Fill opens a closed conn itself and closes it
            // again, but leaves an already open connection open. num receives the number of rows
            // loaded.
            DataTable dt = new DataTable();
            da = new SqlDataAdapter(strsql, conn);
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandTimeout = timeout;
            num =da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// LogData収録データの取得
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable LogDataID(int id)
        {
            // Returns at most the 100000 oldest rows in ascending date order. It returns an empty
            // table when the two-argument SqlServerTableCreateCheck, given the database name,
            // reports false.
            SqlConnection cn = new SqlConnection();
            SqlDataAdapter da = new SqlDataAdapter();
            DataTable outputData = new DataTable();

            string db = DataBaseName();
            string table = "収録データ_" + id.ToString("X");

            bool result = SqlServerTableCreateCheck(db, table);

            if (! result)
            {
                return outputData;
            }

            cn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogReadTimeOut);

            cn.Open();

              string sql = "SELECT TOP 100000 日付, CH1, CH2, 単位1, 単位2, 収録間隔, 警報 FROM " + table + " ORDER BY 日付 ASC";

            outputData = FillDataAdapter(ref da, sql, cn, m_dbtimeout.ndbLogReadTimeOut);

            cn.Close();

            return outputData;
        }

        /// <summary>
        /// LogData収録データの取得 //
        /// 期間指定で　簡易的ソート
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable LogDataPeriod(int id, DateTime dt1, DateTime dt2)
        {
            // BETWEEN includes both bounds. The dates are formatted to whole seconds with m_ci, so
            // any fraction on dt1 or dt2 is dropped before the comparison. Returns up to 1000000
            // rows, oldest first.
            SqlConnection cn = new SqlConnection();
            SqlDataAdapter da = new SqlDataAdapter();
            DataTable outputData = new DataTable();

            string table = "収録データ_" + id.ToString("X");

            // The connection string is built with the write timeout, while the command gets the
            // read timeout through FillDataAdapter.
            cn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogWriteTimeOut); 
            

            bool result = SqlServerTableCreateCheck(table);
            if (!result)
            {
                return outputData;
            }

            cn.Open();

            string sql = "SELECT TOP 1000000 日付, CH1, CH2, 単位1, 単位2, 収録間隔, 警報 FROM " + table + " WHERE 日付 BETWEEN '" + dt1.ToString("yyyy-MM-dd HH:mm:ss", m_ci) + "' AND '" + dt2.ToString("yyyy-MM-dd HH:mm:ss", m_ci) + "' ORDER BY 日付 ASC";

            outputData = FillDataAdapter(ref da, sql, cn, m_dbtimeout.ndbLogReadTimeOut);

            cn.Close();

            return outputData;
        }

        /// <summary>
        /// LogData収録データの取得 
        /// 日付時間までを抽出
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable LogDataExport( int id, DateTime _enddt)
        {
            // Selects every column of each row dated at or before _enddt, oldest first, capped at
            // 1000000 rows.
            SqlConnection cn = new SqlConnection();
            SqlDataAdapter da = new SqlDataAdapter();
            DataTable outputData = new DataTable();

            string table = "収録データ_" + id.ToString("X");

            cn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogReadTimeOut); 


            bool result = SqlServerTableCreateCheck(table);
            if (!result)
            {
                return outputData;
            }

            cn.Open();

            string sql = "SELECT TOP 1000000 * FROM " + table
                + " WHERE 日付 <= '" + _enddt.ToString("yyyy-MM-dd HH:mm:ss",m_ci) + "'"
                + " ORDER BY 日付 ASC";

            outputData = FillDataAdapter(ref da, sql, cn, m_dbtimeout.ndbLogReadTimeOut);

            cn.Close();

            return outputData;
        }

        /// <summary>
        /// LogData収録データの取得 //
        /// 期間指定で　簡易的ソート
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable LogDataPeriodExport(int id, DateTime _startdt, DateTime _enddt)
        {
            // The range is half-open, after _startdt and up to _enddt inclusive, so back-to-back
            // calls whose end equals the next start return no row twice. The / in the format
            // pattern stands for the date separator of m_ci.
            SqlConnection cn = new SqlConnection();
            SqlDataAdapter da = new SqlDataAdapter();
            DataTable outputData = new DataTable();

            string table = "収録データ_" + id.ToString("X");

            cn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogReadTimeOut); 


            bool result = SqlServerTableCreateCheck( table);
            if (!result)
            {
                return outputData;
            }

            cn.Open();

            string sql = "SELECT TOP 1000000 * FROM " + table
                + " WHERE (日付 <= '" + _enddt.ToString("yyyy/MM/dd HH:mm:ss",m_ci) + "')"
                + " AND (日付 > '" + _startdt.ToString("yyyy/MM/dd HH:mm:ss",m_ci) + "')"
                + " ORDER BY 日付 ASC";

            outputData = FillDataAdapter(ref da, sql, cn,m_dbtimeout.ndbLogReadTimeOut);

            cn.Close();

            return outputData;
        }

        /// <summary>
        /// Logdataテーブルのdt1になるまでの最前の日付データを取ってくる
        /// </summary>
        /// <param name="id"></param>
        /// <param name="dt1"></param>
        /// <returns></returns>
        private DataTable LogDataBeforeDate(int id, DateTime dt1)
        {
            // Returns the row with the greatest date strictly before dt1. When no earlier row
            // exists, MAX yields NULL, IN matches nothing and the table comes back empty. The 日付
            // key limits a match to one row.
            SqlConnection cn = new SqlConnection();
            SqlDataAdapter da = new SqlDataAdapter();
            DataTable outputData = new DataTable();
            cn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogReadTimeOut); 

            string table = "収録データ_" + id.ToString("X");

            bool result = SqlServerTableCreateCheck(table);
            if (!result)
            {
                return outputData;
            }

            cn.Open();

            string sql = "SELECT 日付, CH1, CH2, 単位1, 単位2, 収録間隔, 警報 FROM " + table + " WHERE (日付 IN (SELECT MAX(日付) AS m日付 FROM " + table + " WHERE (日付 < '" + dt1.ToString("yyyy-MM-dd HH:mm:ss",m_ci) + "')))";

            outputData = FillDataAdapter(ref da, sql, cn, m_dbtimeout.ndbLogReadTimeOut);

            cn.Close();

            return outputData;

        }

        /// <summary>
        /// Logdataデータベースのdt1より後の変化している次の時間を取ってくる
        /// </summary>
        /// <param name="id"></param>
        /// <param name="dt1"></param>
        /// <returns></returns>
        private DataTable LogDataAfterDate(int id, DateTime dt1)
        {
            // Counterpart of LogDataBeforeDate: returns the row with the smallest date strictly
            // after dt1, or no row. The t1 and t2 aliases only label the outer and inner scans.
            SqlConnection cn = new SqlConnection();
            SqlDataAdapter da = new SqlDataAdapter();
            DataTable outputData = new DataTable();

            cn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogWriteTimeOut); 

            string table = "収録データ_" + id.ToString("X");

            bool result = SqlServerTableCreateCheck(table);
            if (!result)
            {
                return outputData;
            }

            cn.Open();

            string sql = "SELECT 日付, CH1, CH2, 単位1, 単位2, 収録間隔, 警報 " +
                            " FROM " + table + " AS t1" +
                            " WHERE (日付 = (SELECT MIN(日付) AS 日付" +
                                              " FROM " + table + " AS t2 " +
                                              " WHERE (日付 > '" + dt1.ToString("yyyy-MM-dd HH:mm:ss", m_ci) + "')))";

            outputData = FillDataAdapter(ref da, sql, cn, m_dbtimeout.ndbLogReadTimeOut);

            cn.Close();

            return outputData;
        }
        /// <summary>
        /// Logデータベースを更新する
        /// </summary>
        /// <param name="id"></param>
        /// <param name="dt"></param>
        private void LogDataUpdateData(int id, DataTable dt)
        {
            // Sends the pending changes in dt through the command-builder adapter: Added rows are
            // inserted, Modified rows updated and Deleted rows removed by their 日付 key. The
            // adapter's open connection is closed whether or not Update throws.
            SqlDataAdapter DA = new SqlDataAdapter();
            DA = LogDataAdapterCreate(id);
            try
            {
                DA.Update(dt);
            }
            finally
            {
                DA.SelectCommand.Connection.Close();
            }
        }

        /// <summary>
        /// 指定の日付以下のデータを削除する
        /// </summary>
        /// <param name="id"></param>
        /// <param name="dt"></param>
        private void LogDataDelete(int id, DateTime dt)
        {
            // Deletes every row dated at or before dt, inclusive, using the write timeout for both
            // the connection and the command.
            string table = "収録データ_" + id.ToString("X");

            string sqldel = "DELETE FROM " + table + " WHERE (日付 <= '" + dt.ToString("yyyy/MM/dd HH:mm:ss", m_ci) + "')";

            SqlConnection cn = new SqlConnection();
            cn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogWriteTimeOut);
            cn.Open();

            SqlCommand cm = new SqlCommand(sqldel, cn);
            cm.CommandTimeout = m_dbtimeout.ndbLogWriteTimeOut;
            try
            {
                cm.ExecuteNonQuery();
            }
            finally
            {
                cn.Close();
            }
            
            cn.Close();
        }
        
        /// <summary>
        /// 指定の日付のデータを削除する ロスト用
        /// </summary>
        /// <param name="id"></param>
        /// <param name="dt"></param>
        /// <param name="ch1"></param>
        /// <param name="ch2"></param>
        private int LogDataDeleteLoss(int id, DateTime dt,int ch1,int ch2)
        {
            string table = "収録データ_" + id.ToString("X");

            // AND binds tighter than OR, so the condition reads (date = dt AND CH1 = ch1) OR (date
            // = dt AND CH2 = ch2). With ch1 = 5 and ch2 = 7, the row at dt is deleted if either
            // channel matches. Returns the number of rows deleted, which the 日付 key limits to 0 or
            // 1.
            string sqldel = "DELETE FROM " + table + " WHERE (日付 = '" + dt.ToString("yyyy/MM/dd HH:mm:ss", m_ci) + "') AND (CH1 = "+ch1.ToString()+") "
                 + "OR (日付 = '" + dt.ToString("yyyy/MM/dd HH:mm:ss", m_ci) + "') AND (CH2 = " + ch2.ToString() + ")";

            SqlConnection cn = new SqlConnection();
            cn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogWriteTimeOut);
            cn.Open();

            SqlCommand cm = new SqlCommand(sqldel, cn);
            cm.CommandTimeout = m_dbtimeout.ndbLogReadTimeOut;
            int num = cm.ExecuteNonQuery();

            cn.Close();

            return num;
        }
        
        /// <summary>
        /// 指定した日付と同じ日付データが存在するかを確認する。
        /// </summary>
        /// <param name="id"></param>
        /// <param name="lastdate"></param>
        /// <returns></returns>
        private DataTable LogDataKeySameData(int id,DateTime lastdate)
        {
            // The connection is opened before the existence check and closed again on the early
            // return. Yields the row at exactly lastdate, at most one because of the 日付 key, or an
            // empty table.
            SqlConnection cn = new SqlConnection();
            SqlDataAdapter da = new SqlDataAdapter();
            DataTable outputData = new DataTable();

            cn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogReadTimeOut); 
            cn.Open();

            string table = "収録データ_" + id.ToString("X");

            bool result = SqlServerTableCreateCheck(table);
            if (!result)
            {
                cn.Close();
                return outputData;
            }

            string sql = "SELECT 日付, CH1, 単位1, CH2, 単位2, 収録間隔, 警報" +
                        " FROM " + table +
                        " WHERE 日付 = '" + lastdate.ToString("yyyy/MM/dd HH:mm:ss",m_ci) + "'";

            outputData = FillDataAdapter(ref da, sql, cn, m_dbtimeout.ndbLogReadTimeOut);

            cn.Close();

            return outputData;
        }

        /// <summary>
        /// Returns the rows after lossdate and up to dtnow inclusive whose CH1 equals 65536 or
        /// 32763, in no specified order. Returns an empty table when the table check fails.
        /// </summary>
        private DataTable LogDataTopMinLossDate(int id, DateTime dtnow, DateTime lossdate)
        {
            SqlConnection cn = new SqlConnection();
            SqlDataAdapter da = new SqlDataAdapter();
            DataTable outputData = new DataTable();


            cn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogReadTimeOut); 
            cn.Open();

            string table = "収録データ_" + id.ToString("X");

            bool result = SqlServerTableCreateCheck(table);
            if (!result)
            {
                cn.Close();
                return outputData;
            }

            string sql = "SELECT 日付, CH1, 単位1, CH2, 単位2, 収録間隔, 警報" +
                        " FROM " + table +
                        " WHERE (日付 <= '" + dtnow.ToString("yyyy/MM/dd HH:mm:ss",m_ci) + "')" +
                        " AND (日付 > '" + lossdate.ToString("yyyy/MM/dd HH:mm:ss",m_ci) + "')" +
                        " AND (CH1 = 65536 OR CH1 = 32763)";
            
            outputData = FillDataAdapter(ref da, sql, cn, m_dbtimeout.ndbLogReadTimeOut);

            cn.Close();

            return outputData;
        }

        /// <summary>
        /// 最古と最新のデータ日付と総データ数を取得する。
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private DataTable LogDataMinMaxCountData(int id)
        {
            SqlConnection cn = new SqlConnection();
            SqlDataAdapter da = new SqlDataAdapter();
            DataTable outputData = new DataTable();

            cn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogReadTimeOut);
            cn.Open();

            string table = "収録データ_" + id.ToString("X");

            bool result = SqlServerTableCreateCheck(table);
            if (!result)
            {
                cn.Close();
                return outputData;
            }

            // The newest date comes back under the column name 日付, and the oldest under 最古日付.
            string sql = "SELECT MAX(日付) AS 日付, MIN(日付) AS 最古日付," +
                        " COUNT(*) AS 総データ数 FROM " + table;

            outputData = FillDataAdapter(ref da, sql, cn, m_dbtimeout.ndbLogReadTimeOut);

            cn.Close();

            int num = 0;
            // An aggregate without GROUP BY returns one row even for an empty table, with NULL
            // dates and a count of 0. Clearing that row lets callers test Rows.Count instead of
            // checking for DBNull.
            if( outputData.Rows.Count > 0 )
            {
                 num = Convert.ToInt32(outputData.Rows[0]["総データ数"]);
                 if (num <= 0)
                    outputData.Rows.Clear();
            }

            return outputData;
        }

        /// <summary>
        /// 対象のデータ数を取得する。
        /// </summary>
        /// <param name="id"></param>
        /// <param name="_enddt"></param>
        /// <returns></returns>
        private DataTable LogDataGroupBeforeDaysCount(int id, DateTime _enddt)
        {
            // Returns one row whose データ数 column holds the number of rows dated at or before
            // _enddt, or 0 when there are none.
            SqlConnection cn = new SqlConnection();
            SqlDataAdapter da = new SqlDataAdapter();
            DataTable outputData = new DataTable();

            cn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogReadTimeOut);
            cn.Open();

            string table = "収録データ_" + id.ToString("X");

            bool result = SqlServerTableCreateCheck(table);
            if (!result)
            {
                cn.Close();
                return outputData;
            }

            string sql = "SELECT COUNT(日付) AS データ数 FROM " + table +
                " WHERE (日付 <= '" + _enddt.ToString("yyyy/MM/dd HH:mm:ss",m_ci) + "')";

            outputData = FillDataAdapter(ref da, sql, cn, m_dbtimeout.ndbLogReadTimeOut);

            cn.Close();

            return outputData;
        }


        /// <summary>
        /// 対象のデータ数を日付けで取得する。
        /// </summary>
        /// <param name="id"></param>
        /// <param name="_startdt"></param>
        /// <param name="_enddt"></param>
        /// <returns></returns>
        private DataTable LogDataGroupBetweenDaysCount(int id, DateTime _startdt, DateTime _enddt)
        {
            // Counts rows with both bounds included. If start and end are the same second, only a
            // row at that exact second is counted.
            SqlConnection cn = new SqlConnection();
            SqlDataAdapter da = new SqlDataAdapter();
            DataTable outputData = new DataTable();

            cn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogReadTimeOut); 
            cn.Open();

            string table = "収録データ_" + id.ToString("X");

            bool result = SqlServerTableCreateCheck(table);
            if (!result)
            {
                cn.Close();
                return outputData;
            }

            string sql = "SELECT COUNT(日付) AS データ数 FROM " + table +
                " WHERE 日付 BETWEEN '" + _startdt.ToString("yyyy-MM-dd HH:mm:ss",m_ci) + "' AND '" + _enddt.ToString("yyyy-MM-dd HH:mm:ss",m_ci) + "';";

            outputData = FillDataAdapter(ref da, sql, cn, m_dbtimeout.ndbLogReadTimeOut);

            cn.Close();

            return outputData;
        }

        /// <summary>
        /// Builds one summary row for a transmitter, using the same seven columns as
        /// LogDataAllTotalDataNum. When the table check fails, the added row has every column
        /// DBNull.
        /// </summary>
        private DataTable LogDataTotalDataNum(int id)
        {
            SqlConnection cn = new SqlConnection();
            SqlDataAdapter da = new SqlDataAdapter();
            DataTable outputData = new DataTable();
            DataTable outputData1 = new DataTable();
            string sql = string.Empty;

            cn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogReadTimeOut);

            outputData1.Columns.Add("日付", typeof(DateTime));
            outputData1.Columns.Add("送信器ID", typeof(Int32));
            outputData1.Columns.Add("単位1", typeof(string));
            outputData1.Columns.Add("単位2", typeof(string));
            outputData1.Columns.Add("収録間隔", typeof(int));
            outputData1.Columns.Add("最古日付", typeof(DateTime));
            outputData1.Columns.Add("総データ数", typeof(int));

            string table = "収録データ_" + id.ToString("X");
            bool result = SqlServerTableCreateCheck(table);
            if (!result)
            {
                outputData1.Rows.Add();
                return outputData1;
            }

            DataRow rtemp = outputData1.NewRow();

            cn.Open();

            sql = "SELECT MAX(日付) AS 最新日付, MIN(日付) AS 最古日付 FROM " + table;

            DataTable dt1 = FillDataAdapter(ref da, sql, cn, m_dbtimeout.ndbLogReadTimeOut);

            cn.Close();

            // On an empty table MAX is NULL, so the units and interval stay DBNull; otherwise they
            // are read from the newest row. The connection is already closed here, so
            // FillDataAdapter opens and closes it for this query.
            if (dt1.Rows[0]["最新日付"] != DBNull.Value)
            {
                DateTime dt = Convert.ToDateTime(dt1.Rows[0]["最新日付"]);


                sql = "SELECT 単位1, 単位2, 収録間隔 FROM " + table + " WHERE 日付 = '" + dt.ToString("yyyy/MM/dd HH:mm:ss",m_ci) + "'";
                DataTable dt2 = FillDataAdapter(ref da, sql, cn, m_dbtimeout.ndbLogReadTimeOut);

                rtemp["単位1"] = dt2.Rows[0]["単位1"];
                rtemp["単位2"] = dt2.Rows[0]["単位2"];
                rtemp["収録間隔"] = dt2.Rows[0]["収録間隔"];
            }

            cn.Open();
            // The total comes from the rows column of sp_spaceused rather than COUNT(*). The
            // connection is left closed, so Fill opens it for the call.
            sql = "EXEC sp_spaceused '" + table + "'";
            cn.Close();

            DataTable Count = FillDataAdapter(ref da, sql, cn,m_dbtimeout.ndbLogReadTimeOut);

            if (Count.Rows[0]["rows"] != DBNull.Value)
            {
                rtemp["総データ数"] = Count.Rows[0]["rows"];
            }

            rtemp["日付"] = dt1.Rows[0]["最新日付"];
            // The ID is read back from the hex suffix of the table name, so 収録データ_1A gives 26.
            rtemp["送信器ID"] = Convert.ToInt32(table.Replace("収録データ_", ""), 16);
            rtemp["最古日付"] = dt1.Rows[0]["最古日付"];
            outputData1.Rows.Add(rtemp);

            return outputData1;
        }

        /// <summary>
        /// Produces the same summary as LogDataTotalDataNum for every user table whose name
        /// contains 収録データ_, one row per table in the order sysobjects returns them.
        /// </summary>
        private DataTable LogDataAllTotalDataNum()
        {
            SqlConnection cn = new SqlConnection();
            SqlDataAdapter da = new SqlDataAdapter();
            DataTable dt = new DataTable();
            DataTable outputData = new DataTable();

            cn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogReadTimeOut);
            cn.Open();

            // xtype 'u' limits the list to user tables; this listing uses the 300-second default
            // timeout.
            string sql = "SELECT * FROM sysobjects WHERE xtype = 'u'";

            dt = FillDataAdapter(ref da, sql, cn);

            cn.Close();

            outputData.Columns.Add("日付", typeof(DateTime));
            outputData.Columns.Add("送信器ID", typeof(Int32));
            outputData.Columns.Add("単位1", typeof(string));
            outputData.Columns.Add("単位2", typeof(string));
            outputData.Columns.Add("収録間隔", typeof(int));
            outputData.Columns.Add("最古日付", typeof(DateTime));
            outputData.Columns.Add("総データ数", typeof(int));

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string rowName = dt.Rows[i]["name"].ToString();
                if (rowName.Contains("収録データ_"))
                {
                    DataRow rtemp = outputData.NewRow();

                    cn.Open();
                    sql = "SELECT MAX(日付) AS 最新日付, MIN(日付) AS 最古日付 FROM " + rowName;
                    DataTable dt1 = FillDataAdapter(ref da, sql, cn, m_dbtimeout.ndbLogReadTimeOut);
                    cn.Close();

                    // A table with no rows leaves the units and interval DBNull; otherwise they
                    // come from its newest row.
                    if (dt1.Rows[0]["最新日付"] != DBNull.Value)
                    {
                        DateTime dt2 = Convert.ToDateTime(dt1.Rows[0]["最新日付"]);

                        sql = "SELECT 単位1, 単位2, 収録間隔 FROM " + rowName + " WHERE 日付 = '" + dt2.ToString("yyyy/MM/dd HH:mm:ss",m_ci) + "'";
                        DataTable dt3 = FillDataAdapter(ref da, sql, cn, m_dbtimeout.ndbLogReadTimeOut);

                        rtemp["単位1"] = dt3.Rows[0]["単位1"];
                        rtemp["単位2"] = dt3.Rows[0]["単位2"];
                        rtemp["収録間隔"] = dt3.Rows[0]["収録間隔"];
                    }

                    cn.Open();
                    // As in LogDataTotalDataNum, the row count comes from sp_spaceused, and Fill
                    // opens the closed connection itself.
                    sql = "EXEC sp_spaceused '" + rowName + "'";
                    cn.Close();

                    DataTable Count = FillDataAdapter(ref da, sql, cn, m_dbtimeout.ndbLogReadTimeOut);



                    if (Count.Rows[0]["rows"] != DBNull.Value)
                    {
                        rtemp["総データ数"] = Count.Rows[0]["rows"];
                    }

                    rtemp["日付"] = dt1.Rows[0]["最新日付"];
                    // The hex suffix of the table name is converted back to the integer
                    // transmitter ID.
                    rtemp["送信器ID"] = Convert.ToInt32(rowName.Replace("収録データ_", ""), 16);
                    rtemp["最古日付"] = dt1.Rows[0]["最古日付"];
                    outputData.Rows.Add(rtemp);
                }
            }
            return outputData;
        }

        /// <summary>
        /// Does the same single-date lookup as LogDataKeySameData without calling
        /// SqlServerTableCreateCheck, so a missing table makes Fill throw instead of returning an
        /// empty table.
        /// </summary>
        private DataTable LogDataGetDataByOneData(int id, DateTime dt)
        {
            SqlConnection cn = new SqlConnection();
            SqlDataAdapter da = new SqlDataAdapter();

            DataTable outputData = new DataTable();
            DataTable outputData1 = new DataTable();

            string table = "収録データ_" + id.ToString("X");

            cn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogReadTimeOut);

            cn.Open();

            string sql = "SELECT 日付, CH1, 単位1, CH2, 単位2, 収録間隔, 警報" +
                                " FROM " + table +
                                " WHERE 日付 = '" + dt.ToString("yyyy/MM/dd HH:mm:ss",m_ci) + "'";

            outputData = FillDataAdapter(ref da, sql, cn, m_dbtimeout.ndbLogReadTimeOut);

            cn.Close();

            return outputData;

        }
        #endregion
    }
}
