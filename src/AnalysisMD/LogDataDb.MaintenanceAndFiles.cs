/*
 * Handles SQL Server upkeep and record-file storage for the partial LogDataDb class. It
 * defragments indexes, checks for or attaches the file database, creates its file table, and
 * stores, reads, renames and deletes files as varbinary rows keyed by file name. Each method
 * builds its own SqlConnection from a connection-string helper elsewhere in the class and closes
 * it in finally, so no connection is shared between calls. The write methods first look the row up
 * with a parameterised SELECT, then close and reopen the connection before they change anything,
 * which gives the second command a session with no open reader. Most failures are logged through
 * m_debug and turned into false, an error message or an empty result instead of an exception.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Text;

namespace AnalysisMD
{
    /// <summary>
    /// データベース操作クラス
    /// </summary>
    public partial class LogDataDb : IDisposable
    {
        /// <summary>
        /// Signature for handlers that receive a server SqlInfoMessageEventArgs together with an
        /// int percent value.
        /// </summary>
        public delegate void SqlConnectInfoMassageEventHandler(object sender, SqlInfoMessageEventArgs e, int percent);

        public enum DATABASETYPE
        {
            MAIN,
            BACKUP,
            FILE,
            MD8,
        }

        /// <summary>
        /// インデックスを再構築/再生する
        /// </summary>
        /// <returns></returns>
        public bool IndexRebuildReorganize(byte fillfactor)
        {
            SqlConnection conn = new SqlConnection();

            try
            {
                conn.ConnectionString = ConnectionSQLServer();
                conn.Open();
                // The query selects every non-heap index (index_id > 0) in the connected database
                // whose fragmentation is 10% or more, using the LIMITED scan mode of
                // sys.dm_db_index_physical_stats. The names come back already bracketed by
                // QUOTENAME, so they can be concatenated straight into ALTER INDEX text.
                string cmdtext = "SELECT QUOTENAME(S.name) AS SchemaName, QUOTENAME(O.name) AS ObjectName, QUOTENAME(I.name) AS IndexName, PS.avg_fragmentation_in_percent AS flag FROM sys.dm_db_index_physical_stats (DB_ID(), NULL, NULL, NULL, 'LIMITED') AS PS INNER JOIN sys.objects AS O ON PS.object_id = O.object_id INNER JOIN sys.schemas AS S ON O.schema_id = S.schema_id INNER JOIN sys.indexes AS I ON PS.object_id = I.object_id AND PS.index_id = I.index_id WHERE avg_fragmentation_in_percent >= 10.0 AND PS.index_id > 0";
                SqlCommand cmd = new SqlCommand(cmdtext, conn);
                // CommandTimeout is in seconds, so the fragmentation scan may run for up to an
                // hour.
                cmd.CommandTimeout = 3600;
                SqlDataReader dr = cmd.ExecuteReader();
                ArrayList schemaname = new ArrayList();
                ArrayList objectname = new ArrayList();
                ArrayList indexname = new ArrayList();
                ArrayList flag = new ArrayList();

                // The rows are buffered into four parallel lists that share the index i. This lets
                // the reader be closed before the ALTER INDEX commands run on the same connection,
                // because a connection without MARS allows only one open reader.
                while (dr.Read())
                {
                    schemaname.Add(dr["SchemaName"].ToString());
                    objectname.Add(dr["ObjectName"].ToString());
                    indexname.Add(dr["IndexName"].ToString());
                    flag.Add(dr["flag"].ToString());
                }
                dr.Close();
                cmd.Dispose();

                for (int i = 0; i < objectname.Count; i++)
                {
                    // The fragmentation percentage was stored as a string and is parsed back to
                    // float here for the threshold test.
                    float fflag = Convert.ToSingle(flag[i]);
                    string schema = schemaname[i].ToString();
                    string objname = objectname[i].ToString();
                    string iname = indexname[i].ToString();

                    // Indexes below 30% fragmentation are reorganized. Indexes at 30% or more are
                    // rebuilt, and only tables whose bracketed name contains 収録データ get the
                    // caller's FILLFACTOR. For example, 18.5 gives REORGANIZE, and 42.0 on
                    // [dbo].[収録データA] with fillfactor 80 gives "ALTER INDEX [IX] ON [dbo].[収録データA]
                    // REBUILD WITH(FILLFACTOR = 80)". The caller must pass a FILLFACTOR that SQL
                    // Server accepts, from 0 to 100.
                    if (fflag < 30) cmdtext = "ALTER INDEX " + iname + " ON " + schema + "." + objname + " REORGANIZE";
                    else if (objname.IndexOf("収録データ") > -1) cmdtext = "ALTER INDEX " + iname + " ON " + schema + "." + objname + " REBUILD WITH(FILLFACTOR = " + fillfactor + ")";
                    else cmdtext = "ALTER INDEX " + iname + " ON " + schema + "." + objname + " REBUILD";

                    cmd = new SqlCommand(cmdtext, conn);
                    cmd.CommandTimeout = 3600;
                    // The statements run one at a time. An exception from any of them stops the
                    // loop and leaves the earlier ones applied, and the method then returns false.
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (conn.State == ConnectionState.Open) conn.Close();
                // Because this runs in finally, SqlServerCompressionLogFile is called after every
                // attempt, successful or not, and only after the connection has been closed.
                SqlServerCompressionLogFile();
            }
            // The result is true only when the scan and every ALTER INDEX statement completed.
            return true;
        }

        /// <summary>
        /// SQLファイルデータベース作成確認
        /// </summary>
        /// <returns>true:データベース作成済み false:未作成</returns>
        public bool SqlFIleDBCreateCheck()
        {
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = ConnectionInstance(5);

            bool bRet = false;
            try
            {
                // SqlServerDBCheck is asked first whether the file database exists. Only if it
                // does not is SqlDataBaseAttach tried, and true from either call means the
                // database is available.
                bRet = SqlServerDBCheck(SQLSERVERFILEDATABASE);
                if (bRet)
                {
                    return true;
                }
                bRet = SqlDataBaseAttach(SQLSERVERFILEDATABASE);
                if (bRet)
                {
                    return true;
                }

            }
            catch (Exception)
            {
                //データベース未作成に例外が発生しないようにする
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            // The result is false when neither the check nor the attach succeeded, or when either
            // of them threw.
            return false;
        }

        /// <summary>
        /// SQLファイルデータベースを作成
        /// </summary>
        /// <returns></returns>
        public string CreateSqlFIleDataBase()
        {
            // Passes the file database name to CreateSqlDataBase and returns that method's string
            // unchanged.
            return this.CreateSqlDataBase(SQLSERVERFILEDATABASE);
        }

        /// <summary>
        /// SQLファイルテーブルを作成
        /// </summary>
        /// <returns></returns>
        public bool CreateSqlFileTable()
        {
            string cmdtext = string.Empty;
            SqlConnection conn = new SqlConnection();
            SqlCommand cmd = new SqlCommand();

            try
            {
                conn.ConnectionString = ConnectionSQLServer(SQLSERVERFILEDATABASE);

                // The table is created only when SqlServerTableCreateCheck reports it absent, so
                // calling this again on an existing table changes nothing.
                bool bret = SqlServerTableCreateCheck("電子記録ファイルテーブル");
                if (!bret)
                {
                    conn.Open();

                    //テーブル作成
                    cmdtext = "CREATE TABLE 電子記録ファイルテーブル (ファイル名 varchar(256) NOT NULL, " +
                              "サイズ int, 作成日時 datetime2, 更新日時 datetime2, データ varbinary(MAX))";
                    // ファイル名 is limited to 256 characters. データ holds the whole file as
                    // varbinary(MAX), and the other columns are metadata supplied by
                    // FileBinaryUpdate.
                    cmd = new SqlCommand(cmdtext, conn);
                    cmd.ExecuteNonQuery();

                    //プライマリキー作成
                    cmdtext = "ALTER TABLE 電子記録ファイルテーブル add primary key (ファイル名)";
                    // The primary key is added in a second statement after the CREATE. It keeps
                    // file names unique, so every lookup by ファイル名 below matches at most one row.
                    cmd = new SqlCommand(cmdtext, conn);
                    cmd.ExecuteNonQuery();

                    conn.Close();
                }
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }

            // This value is true on every path that completes without an exception.
            return true;
        }

        /// <summary>
        /// Returns the sum of サイズ over all stored files. The result is 0 when the table is empty,
        /// because SUM then yields NULL, which the DBNull check filters out. It is also 0 when the
        /// query fails, in which case the error is logged. For example, stored sizes of 1200 and
        /// 800 give 2000.
        /// </summary>
        public long FileSizeRead()
        {
            string cmdtext = string.Empty;
            SqlCommand cmd = new SqlCommand();
            SqlConnection conn = new SqlConnection();
            DataTable dataset = new DataTable();
            SqlDataAdapter adapter = new SqlDataAdapter();
            long totalSize = 0;
            conn.ConnectionString = ConnectionSQLServer(SQLSERVERFILEDATABASE);

            try
            {
                conn.Open();
                cmdtext = "SELECT SUM(サイズ) as TotalSize FROM dbo.電子記録ファイルテーブル";
                cmd = new SqlCommand(cmdtext, conn);

                // FillDataAdapter, defined elsewhere in the class, runs the query with the
                // ndbLogReadTimeOut timeout and returns the filled table.
                dataset = FillDataAdapter(ref adapter, cmdtext, conn, m_dbtimeout.ndbLogReadTimeOut);
                if (dataset.Rows.Count > 0 && dataset.Rows[0]["TotalSize"] != DBNull.Value)
                {
                    totalSize = Convert.ToInt64(dataset.Rows[0]["TotalSize"]);
                }
            }
            catch (Exception e)
            {
                m_debug.DebugLog("FileSizeRead", e);
            }
            finally
            {
                cmd.Dispose();
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return totalSize;
        }

        /// <summary>
        /// Returns the name, size and creation and update times of every stored file, leaving out
        /// the データ column so that a listing does not transfer the file bytes. On failure the error
        /// is logged and an empty DataTable is returned.
        /// </summary>
        public DataTable FileInfoRead()
        {
            string cmdtext = string.Empty;
            SqlCommand cmd = new SqlCommand();
            SqlConnection conn = new SqlConnection();
            DataTable dataset = new DataTable();
            SqlDataAdapter adapter = new SqlDataAdapter();
            conn.ConnectionString = ConnectionSQLServer(SQLSERVERFILEDATABASE);

            try
            {
                conn.Open();

                cmdtext = "SELECT ファイル名, サイズ, 作成日時, 更新日時 FROM dbo.電子記録ファイルテーブル ";
                cmd = new SqlCommand(cmdtext, conn);

                dataset = FillDataAdapter(ref adapter, cmdtext, conn, m_dbtimeout.ndbLogReadTimeOut);
            }
            catch (Exception e)
            {
                m_debug.DebugLog("FileInfoRead", e);
            }
            finally
            {
                cmd.Dispose();
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return dataset;
        }

        /// <summary>
        /// Loads one stored file's bytes into filedata. It returns an empty string on success or
        /// the exception message on failure. When no row matches, filedata becomes a zero-length
        /// array and the result is still empty, so callers detect a missing file by its length. A
        /// null filename is queried as an empty string.
        /// </summary>
        public string FileRead(string filename, ref byte[] filedata)
        {
            string cmdtext = string.Empty;
            SqlCommand cmd = new SqlCommand();
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = ConnectionSQLServer(SQLSERVERFILEDATABASE);

            try
            {
                conn.Open();

                cmdtext = "SELECT * FROM dbo.電子記録ファイルテーブル " +
                          " WHERE ファイル名 = @filename";

                cmd = new SqlCommand(cmdtext, conn);
                cmd.Parameters.AddWithValue("@filename", filename ?? string.Empty);
                SqlDataReader da = cmd.ExecuteReader();

                Byte[] data = new Byte[] { };
                // Only the first row is read; the primary key allows no more. A NULL データ value
                // cannot be cast to byte[], so that case ends in the catch and its message is
                // returned.
                if (da.Read())
                {
                    //並びは、[ファイル名][サイズ][作成日時][更新日時][データ]
                    data = (Byte[])da["データ"];
                }
                // If an exception occurs before this assignment, filedata keeps whatever array the
                // caller passed in.
                filedata = data;
            }
            catch (Exception e)
            {
                m_debug.DebugLog("FileRead", e);
                return e.Message;
            }
            finally
            {
                cmd.Dispose();
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Stores the file at filepath under filename. The file is read by the SQL Server process
        /// itself through OPENROWSET(BULK ..., SINGLE_BLOB), so filepath must be reachable from the
        /// server machine and not only from this client. A missing row is inserted and an existing
        /// row is replaced. The method returns true on success and false after logging a failure.
        /// </summary>
        public bool FileBinaryUpdate(string filename, long size, DateTime dt, string filepath)
        {
            string cmdtext = string.Empty;
            SqlCommand cmd = new SqlCommand();
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = ConnectionSQLServer(SQLSERVERFILEDATABASE);

            try
            {
                conn.Open();
                // OPENROWSET BULK accepts only a literal file name, not a parameter, so the path
                // is embedded as N'...' with each single quote doubled. For example, C:\a'b.bin
                // becomes N'C:\a''b.bin'.
                string safepath = (filepath ?? string.Empty).Replace("'", "''");
                StringBuilder cmdtext1 = new StringBuilder();
                cmdtext1.AppendFormat("SELECT");
                cmdtext1.AppendFormat(" *");
                cmdtext1.AppendFormat(" FROM");
                cmdtext1.AppendFormat(" dbo.電子記録ファイルテーブル");
                cmdtext1.AppendFormat(" WHERE ファイル名 = @filename");
                cmd = new SqlCommand(cmdtext1.ToString(), conn);
                cmd.Parameters.AddWithValue("@filename", filename ?? string.Empty);

                SqlDataReader da = cmd.ExecuteReader();

                StringBuilder cmdtext2 = new StringBuilder();

                // A new row gets dt as both 作成日時 and 更新日時. For an existing row the UPDATE changes
                // サイズ, 更新日時 and データ and keeps the original 作成日時.
                if (!da.Read())
                {
                    cmdtext2.AppendFormat("INSERT INTO");
                    cmdtext2.AppendFormat(" dbo.電子記録ファイルテーブル(ファイル名, サイズ, 作成日時, 更新日時, データ)");
                    cmdtext2.AppendFormat(" SELECT");
                    // size and dt are written into the text as quoted literals, and the server
                    // converts them to int and datetime2. A size beyond the int range therefore
                    // makes the statement fail and the method return false.
                    cmdtext2.AppendFormat(" @filename, '{0}', '{1}', '{2}', t1.*", size, dt.ToString("yyyy/MM/dd HH:mm:ss"), dt.ToString("yyyy/MM/dd HH:mm:ss"));
                    cmdtext2.AppendFormat(" FROM");
                    cmdtext2.AppendFormat(" OPENROWSET(BULK N'{0}', SINGLE_BLOB) AS t1", safepath);
                }
                else
                {
                    cmdtext2.AppendFormat("UPDATE");
                    cmdtext2.AppendFormat(" dbo.電子記録ファイルテーブル");
                    cmdtext2.AppendFormat(" SET サイズ = '{0}',", size);
                    cmdtext2.AppendFormat(" 更新日時 = '{0}',", dt.ToString("yyyy/MM/dd HH:mm:ss"));
                    cmdtext2.AppendFormat(" データ =");
                    cmdtext2.AppendFormat(" (SELECT");
                    cmdtext2.AppendFormat(" t1.*");
                    cmdtext2.AppendFormat(" FROM");
                    cmdtext2.AppendFormat(" OPENROWSET(BULK N'{0}', SINGLE_BLOB) AS t1)", safepath);
                    cmdtext2.AppendFormat(" WHERE");
                    cmdtext2.AppendFormat(" ファイル名 = @filename");
                }
                //[NEW] session:mutiple resultsエラー回避 試行
                conn.Close();
                // Reopening gives the INSERT or UPDATE a session free of the lookup's still-open
                // reader.
                conn.Open();
                cmd = new SqlCommand(cmdtext2.ToString(), conn);
                // The @filename parameter is added again because this is a new SqlCommand with an
                // empty parameter collection.
                cmd.Parameters.AddWithValue("@filename", filename ?? string.Empty);
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                m_debug.DebugLog("FileBinaryUpdate", e);
                return false;
            }
            finally
            {
                cmd.Dispose();
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// Renames a stored file. Nothing happens when no row has the name filename. Errors are
        /// only logged, so the caller gets no indication of the outcome. Renaming to a name that
        /// already exists violates the primary key, and the row stays unchanged.
        /// </summary>
        public void FileNameUpdate(string filename, string filenameUpdate)
        {
            string cmdtext = string.Empty;
            SqlCommand cmd = new SqlCommand();
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = ConnectionSQLServer(SQLSERVERFILEDATABASE);

            try
            {
                conn.Open();
                StringBuilder cmdtext1 = new StringBuilder();
                cmdtext1.AppendFormat("SELECT");
                cmdtext1.AppendFormat(" *");
                cmdtext1.AppendFormat(" FROM");
                cmdtext1.AppendFormat(" dbo.電子記録ファイルテーブル");
                cmdtext1.AppendFormat(" WHERE ファイル名 = @filename");
                cmd = new SqlCommand(cmdtext1.ToString(), conn);
                cmd.Parameters.AddWithValue("@filename", filename ?? string.Empty);

                SqlDataReader da = cmd.ExecuteReader();

                StringBuilder cmdtext2 = new StringBuilder();

                if (da.Read())
                {
                    cmdtext2.AppendFormat("UPDATE");
                    cmdtext2.AppendFormat(" dbo.電子記録ファイルテーブル");
                    cmdtext2.AppendFormat(" SET ファイル名 = @filenameUpdate");
                    cmdtext2.AppendFormat(" WHERE");
                    cmdtext2.AppendFormat(" ファイル名 = @filename");
                }
                else
                {
                    // An early return still runs finally, which disposes the command and closes
                    // the connection together with its open reader.
                    return;
                }
                //[NEW] session:mutiple resultsエラー回避 試行
                conn.Close();
                conn.Open();
                cmd = new SqlCommand(cmdtext2.ToString(), conn);
                cmd.Parameters.AddWithValue("@filenameUpdate", filenameUpdate ?? string.Empty);
                cmd.Parameters.AddWithValue("@filename", filename ?? string.Empty);
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                m_debug.DebugLog("FileNameUpdate", e);
            }
            finally
            {
                cmd.Dispose();

                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
        }

        public void FileInsertSQLServer(string filepath)
        {
            string cmdtext = string.Empty;
            SqlCommand cmd = new SqlCommand();
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = ConnectionSQLServer();

            try
            {
                conn.Open();

                //カラムを作る
                cmdtext = "INSERT INTO dbo.収録データファイル VALUES (newid(), 'test', CAST ('' as varbinary(max)))";
                cmd = new SqlCommand(cmdtext, conn);
                cmd.ExecuteNonQuery();

                //トランザクション開始
                cmd.CommandText = "SELECT Chart.PathName() FROM dbo.収録データファイル WHERE filename = 'test'";
                object pathObj = cmd.ExecuteScalar();

                string sPathName;

                if (pathObj != DBNull.Value)
                {
                    sPathName = (string)pathObj;
                }
                else
                {
                    throw new System.Exception("Chart.PathName() failed to read the path name  for the Chart column.");
                }

                SqlTransaction transaction = conn.BeginTransaction("mainTranaction");
                cmd.Transaction = transaction;
                cmd.CommandText = "SELECT GET_FILESTREAM_TRANSACTION_CONTEXT()";

            }
            catch (Exception e)
            {
                m_debug.DebugLog("FileInsertSQLServer", e);
            }
            finally
            {
                //使い終わったコマンドを破棄する
                cmd.Dispose();

                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// ファイル削除
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public string FileDelete(string filename)
        {
            string cmdtext = string.Empty;
            SqlCommand cmd = new SqlCommand();
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = ConnectionSQLServer(SQLSERVERFILEDATABASE);

            try
            {
                conn.Open();
                StringBuilder cmdtext1 = new StringBuilder();
                cmdtext1.AppendFormat("SELECT");
                cmdtext1.AppendFormat(" *");
                cmdtext1.AppendFormat(" FROM");
                cmdtext1.AppendFormat(" dbo.電子記録ファイルテーブル");
                cmdtext1.AppendFormat(" WHERE ファイル名 = @filename");
                cmd = new SqlCommand(cmdtext1.ToString(), conn);
                cmd.Parameters.AddWithValue("@filename", filename ?? string.Empty);

                SqlDataReader da = cmd.ExecuteReader();

                StringBuilder cmdtext2 = new StringBuilder();

                // A missing row is reported with the fixed message "ファイルが存在しません。" instead of an
                // empty string, so the caller can tell it apart from a successful delete.
                if (da.Read())
                {
                    cmdtext2.AppendFormat("DELETE");
                    cmdtext2.AppendFormat(" dbo.電子記録ファイルテーブル");
                    cmdtext2.AppendFormat(" WHERE ファイル名 = @filename");
                }
                else
                {
                    return "ファイルが存在しません。";
                }
                //[NEW] session:mutiple resultsエラー回避 試行
                conn.Close();
                conn.Open();
                cmd = new SqlCommand(cmdtext2.ToString(), conn);
                cmd.Parameters.AddWithValue("@filename", filename ?? string.Empty);
                // After the DELETE succeeds, the method falls through and returns an empty string.
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                m_debug.DebugLog("FileNameUpdate", e);
                return e.Message;
            }
            finally
            {
                cmd.Dispose();
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 指定されたDB削除
        /// </summary>
        /// <param name="_dbname"></param>
        public void DeleteDB(string _dbname)
        {
            SqlCommand cmd = new SqlCommand();
            SqlConnection conn = new SqlConnection();

            try
            {
                // The connection is built from _dbname, but the DROP below uses the m_DataBaseName
                // field, so that field must name the target database when the statement runs.
                conn.ConnectionString = ConnectionInstance(_dbname);
                conn.Open();
                // KillUser, defined elsewhere, is called on this connection before the DROP
                // because DROP DATABASE fails while other sessions are using the database.
                KillUser(conn);

                string cmdtext = "DROP DATABASE " + m_DataBaseName;

                cmd = new SqlCommand(cmdtext, conn);

                cmd.ExecuteNonQuery();
                // Clearing every pool discards pooled connections that still refer to the dropped
                // database, so that later opens do not pick one up.
                SqlConnection.ClearAllPools();
            }
            catch (Exception e)
            {
                m_debug.DebugLog("DeleteDB", e);
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// テーブル削除
        /// </summary>
        /// <param name="tablename"></param>
        public void DeleteTable(string tablename)
        {
            // Uses the MD8Eth database as the fixed target for the two-argument overload.
            DeleteTable("MD8Eth", tablename);
        }

        /// <summary>
        /// Drops tablename from dbname. The name is inserted verbatim, so names that need brackets
        /// or a schema must be passed in that form. Failures are only logged. The close inside try
        /// and the one in finally do not overlap, because the second check finds the connection
        /// already closed.
        /// </summary>
        public void DeleteTable(string dbname, string tablename)
        {
            SqlCommand cmd = new SqlCommand();
            SqlConnection conn = new SqlConnection();

            try
            {
                conn.ConnectionString = ConnectionSQLServer(dbname);
                conn.Open();

                string cmdtext = "DROP TABLE " + tablename;

                cmd = new SqlCommand(cmdtext, conn);
                cmd.ExecuteNonQuery();

                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            catch (Exception e)
            {
                m_debug.DebugLog("DeleteTabale", e);
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// テーブルのデータを削除
        /// </summary>
        /// <param name="tablename">データを削除するテーブル名</param>
        public void TruncateTable(string tablename)
        {
            // Uses the MD8Eth database as the fixed target for the two-argument overload.
            TruncateTable("MD8Eth", tablename);
        }

        /// <summary>
        /// テーブルのデータを削除
        /// </summary>
        /// <param name="dbname">DB名</param>
        /// <param name="tablename">データを削除するテーブル名</param>
        public void TruncateTable(string dbname, string tablename)
        {
            SqlCommand cmd = new SqlCommand();
            SqlConnection conn = new SqlConnection();

            try
            {
                conn.ConnectionString = ConnectionSQLServer(dbname);
                conn.Open();
                // TRUNCATE removes every row but keeps the table and its definition. The table
                // name is inserted verbatim, and SQL Server refuses the statement for a table
                // referenced by a foreign key.
                string cmdtext = "TRUNCATE TABLE " + tablename;

                cmd = new SqlCommand(cmdtext, conn);
                cmd.ExecuteNonQuery();

                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            catch (Exception e)
            {
                m_debug.DebugLog("TruncateTable", e);
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// 物理DB名取得
        /// </summary>
        /// <param name="DbName">DB名</param>
        /// <returns></returns>
        public string[] GetPhysicalDatabaseName(string DbName)
        {

            SqlCommand cmd = new SqlCommand();
            SqlConnection conn = new SqlConnection();
            SqlDataReader dr = null;
            string strSql = "";
            // The result has room for two entries: the physical_name values of the first two rows
            // of sys.database_files, in the order they are returned. With fewer files the later
            // slot stays null. With more than two, the third write throws, the error is logged and
            // the two filled entries are returned.
            string[] Propertys = new string[2];

            try
            {
                conn.ConnectionString = ConnectionInstance(DbName);
                conn.Open();

                // USE switches the batch to m_DataBaseName, so sys.database_files describes that
                // database regardless of which database the connection opened on.
                strSql = "USE " + m_DataBaseName + " \r\n";
                strSql += "select name, physical_name from sys.database_files\r\n";

                cmd.Connection = conn;
                cmd.CommandText = strSql;

                dr = cmd.ExecuteReader();
                int index1 = 0;
                while (dr.Read())
                {
                    string data = dr["name"].ToString();
                    Propertys[index1] = dr["physical_name"].ToString();
                    index1++;
                }
                dr.Close();

            }
            catch (Exception e)
            {
                m_debug.DebugLog("GetPhysicalDatabaseName", e);
                return Propertys;
            }
            finally
            {
                cmd.Connection = null;
                if (conn.State == ConnectionState.Open) conn.Close();
            }
            return Propertys;
        }

        /// <summary>
        /// バックアップデータベースをリネームする。
        /// </summary>
        public void RenameDB()
        {
            SqlCommand cmd = new SqlCommand();
            SqlConnection conn = new SqlConnection();

            try
            {
                // Renames the database named by SQLSERVERDATABASE_BACKUP to MD8Eth. SQL Server
                // rejects the rename while a database called MD8Eth exists, so that database must
                // already be gone, for example after DeleteDB.
                string preDbName = SQLSERVERDATABASE_BACKUP;
                conn.ConnectionString = ConnectionInstance(preDbName);
                conn.Open();
                // Other sessions are removed first because the rename needs exclusive access to
                // the database.
                KillUser(conn);

                string cmdtext = string.Empty;
                cmdtext = "ALTER DATABASE " + preDbName + " Modify Name = MD8Eth;";

                cmd = new SqlCommand(cmdtext, conn);
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                m_debug.DebugLog("RenameDB", e);
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// オートナンバー再採番
        ///  AutoNumReNumbered("XXテーブル名")
        /// </summary>
        /// <param name="tablename">テーブル名</param>
        private void AutoNumReNumbered(string tablename)
        {
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = ConnectionSQLServer();
            try
            {
                SqlCommand cmd = new SqlCommand();
                string cmdtext = string.Empty;
                conn.Open();

                // RESEED with 0 sets the table's current identity value to 0. On a table that has
                // held rows, the next insert then gets 0 plus the increment; with an increment of
                // 1, that is 1. On a table that has never held rows, the first insert gets 0
                // itself.
                cmdtext = "DBCC CHECKIDENT (" + tablename + ",RESEED ,0)";
                cmd = new SqlCommand(cmdtext, conn);
                cmd.ExecuteNonQuery();

                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            catch (Exception e)
            {
                m_debug.DebugLog("AutoNumReNumbered", e);
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// SQL Serverデータソース検索
        /// </summary>
        public string[] InstanceSearch()
        {
            // A separate LogDataDb instance runs SqlServerInstanceCheck. An empty result is taken
            // to mean that the local MD8ETH instance is present, and it is listed first as
            // MachineName\MD8ETH.
            LogDataDb db = new LogDataDb();
            ArrayList dataSource = new ArrayList();
            string resultCheck = db.SqlServerInstanceCheck();

            //ローカルにインストールしているか確認
            if (resultCheck == string.Empty)
            {
                dataSource.Add(System.Environment.MachineName + "\\MD8ETH");
            }

            //ネットワーク上にあるデータソースを検索する
            SqlDataSourceEnumerator instance = SqlDataSourceEnumerator.Instance;
            // GetDataSources broadcasts on the network. It lists only servers that answer, can
            // take several seconds, and returns columns in the order ServerName, InstanceName,
            // IsClustered, Version.
            DataTable sqlSources = instance.GetDataSources();

            //取得したデータから不要文字列の除外
            DataRow[] tmpRow = sqlSources.Select("InstanceName = 'MD8ETH'");
            // Column 0 is the server name and column 1 is the instance name. Rows for this machine
            // are skipped so that the local instance is never listed twice. As a result, the local
            // instance appears only when the local check succeeded. For example, on machine PC01
            // with rows PC01/MD8ETH and SRV2/MD8ETH, a successful check gives PC01\MD8ETH and
            // SRV2\MD8ETH.
            for (int i = 0; i < tmpRow.Length; i++)
            {
                if (tmpRow[i][0].ToString() != System.Environment.MachineName)
                {
                    dataSource.Add(tmpRow[i][0].ToString() + "\\" + tmpRow[i][1].ToString());
                }
            }
            return (string[])dataSource.ToArray(typeof(string));
        }
    }
}
