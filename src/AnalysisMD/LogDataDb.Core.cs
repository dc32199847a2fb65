/*
 * The core piece of the partial LogDataDb class: its fields, names and properties (all set by
 * their initializers, so new LogDataDb() needs no constructor; DbType starts as MD8, the main
 * database that backup and restore work on), and the SQL Server plumbing the other pieces build
 * on. Connection strings use Windows authentication, "Data Source=<InstanceName>;Initial
 * Catalog=<db>;Integrated Security=True;Connect Timeout=<s>". ConnectionSQLServer connects to the
 * database that DbType selects (MAIN and MD8 give MD8Eth, BACKUP the restored backup, FILE the
 * electronic-record file database); ConnectionInstance connects at server level (master) and
 * remembers the database named for KillUser, DROP and USE in m_DataBaseName. The check methods ask
 * the server whether the instance, a database or a table is there; NewSqlServerDBCreate attaches
 * or creates the main database on first start and creates its tables through CreateSqlTable, then
 * the electronic-record file database and its table (CreateSqlFIleDataBase, CreateSqlFileTable).
 * Failures are logged through m_debug and turned into false, 0 or an error message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace AnalysisMD
{
    public partial class LogDataDb : IDisposable
    {
        #region 定数

        /// <summary>既定のSQL Serverインスタンス</summary>
        private const string SQLSERVERINSTANCE = @".\MD8ETH";
        /// <summary>バックアップから復元したデータベース名</summary>
        private const string SQLSERVERDATABASE_BACKUP = "MD8EthBackup";
        /// <summary>電子記録ファイルを格納するデータベース名</summary>
        private const string SQLSERVERFILEDATABASE = "MD8EthFile";
        /// <summary>メインデータベース(MD8Eth)のログファイルの論理名</summary>
        private const string SQLSERVERLOGNAME = "MD8Eth_log";

        #endregion

        #region フィールド

        /// <summary>
        /// Shared data for every piece of this class. GetALLSettingData fills m_data.PC with the
        /// tables it reads, and InsertSettingData takes the values it saves from m_data.PC and
        /// m_data.Security. The Data property can replace the whole object, after which those
        /// methods work on the new one.
        /// </summary>
        private GlobalData m_data = new GlobalData();
        private clsDebugLog m_debug = new clsDebugLog();
        private CultureInfo m_ci = CultureInfo.CreateSpecificCulture("ja-JP");
        /// <summary>
        /// Source of every timeout, in seconds. ndbSettingTimeOut is the default for connection
        /// strings and commands that name no timeout, and ndbEventTimeOut is used by the event-time
        /// updates. Replacing the object through the DBTimeOut property changes the timeouts of all
        /// later calls.
        /// </summary>
        private DBTimeOut m_dbtimeout = new DBTimeOut();
        /// <summary>
        /// Used as the Data Source of every connection string. It starts at the local named
        /// instance in SQLSERVERINSTANCE and can be changed through InstanceName, which affects
        /// only strings built afterwards.
        /// </summary>
        private string m_InstanceName = SQLSERVERINSTANCE;
        /// <summary>
        /// Shared selector for DataBaseName and for the ConnectionSQLServer overloads that take no
        /// database name. The name is looked up on each call, so setting DbType to BACKUP before
        /// SqlGetDBSize, for example, measures the restored backup instead of the main database.
        /// </summary>
        private DATABASETYPE m_DbType = DATABASETYPE.MD8;
        /// <summary>
        /// Written only by ConnectionInstance(string) here. DataBaseName never reads it and works
        /// from m_DbType alone, so the two can name different databases at the same time.
        /// </summary>
        private string m_DataBaseName = "MD8Eth";
        private int m_percent = 0;
        private int m_addpercent = 0;
        private SqlConnectInfoMassageEventHandler cx;
        //フラグ
        private bool m_isDBTableCreate;
        private bool m_isMDBExist;
        private bool m_isUpdateStartStop;

        #endregion

        #region プロパティ

        /// <summary>
        /// インスタンス名の取得・設定
        /// </summary>
        public string InstanceName
        {
            get { return m_InstanceName; }
            set { m_InstanceName = value; }
        }

        /// <summary>
        /// データベースタイムアウトクラスの取得・設定
        /// </summary>
        public DBTimeOut DBTimeOut
        {
            get { return m_dbtimeout; }
            set { m_dbtimeout = value; }
        }

        /// <summary>
        /// データベース種別の取得・設定
        /// </summary>
        public DATABASETYPE DbType
        {
            get { return m_DbType; }
            set { m_DbType = value; }
        }

        /// <summary>
        /// 全データの取得・設定
        /// </summary>
        public GlobalData Data
        {
            get { return m_data; }
            set { m_data = value; }
        }

        /// <summary>
        /// データベース・テーブル作成中状態の取得・設定
        /// </summary>
        public bool IsDBTableCreate
        {
            // NewSqlServerDBCreate clears this flag in its finally block whether creation
            // succeeded or not, so a caller polling IsDBTableCreate sees false once that startup
            // work has ended, including after a failure.
            get { return m_isDBTableCreate; }
            set { m_isDBTableCreate = value; }
        }

        /// <summary>
        /// データベース既存状態の取得・設定
        /// </summary>
        public bool IsMDBExist
        {
            get { return m_isMDBExist; }
            set { m_isMDBExist = value; }
        }

        /// <summary>
        /// データベース反映中状態の取得・設定
        /// </summary>
        public bool IsUpdateStartStop
        {
            get { return m_isUpdateStartStop; }
            set { m_isUpdateStartStop = value; }
        }

        #endregion

        /// <summary>
        /// 解放処理（接続は各メソッドで閉じているので解放するものはない）
        /// </summary>
        public void Dispose()
        {
        }

        #region 接続文字列

        /// <summary>
        /// 接続文字列（Windows認証）
        /// </summary>
        private string ConnectionString(string dbname, int timeout)
        {
            // Concatenates the parts unchanged: with the default instance, dbname "MD8Eth" and
            // timeout 30 the result is "Data Source=.\MD8ETH;Initial Catalog=MD8Eth;Integrated
            // Security=True;Connect Timeout=30". Connect Timeout limits only the opening of the
            // connection, not how long a command may run.
            return "Data Source=" + m_InstanceName + ";Initial Catalog=" + dbname +
                   ";Integrated Security=True;Connect Timeout=" + timeout.ToString();
        }

        /// <summary>
        /// データベース種別のデータベースへの接続文字列
        /// </summary>
        public string ConnectionSQLServer()
        {
            // Every overload without a timeout argument uses the setting timeout, so connections
            // to the main, backup and file databases all share it unless a caller passes another
            // value.
            return ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
        }

        /// <summary>
        /// データベース種別のデータベースへの接続文字列（タイムアウト指定）
        /// </summary>
        /// <param name="timeout">接続タイムアウト(秒)</param>
        public string ConnectionSQLServer(int timeout)
        {
            // DataBaseName is called on each request, so the returned string follows DbType as it
            // is at the moment of the call, not as it was when the object was created.
            return ConnectionString(DataBaseName(), timeout);
        }

        /// <summary>
        /// 指定データベースへの接続文字列
        /// </summary>
        /// <param name="dbname">データベース名</param>
        public string ConnectionSQLServer(string dbname)
        {
            // Ignores DbType entirely; SqlServerTableCreateCheck uses this overload so it can look
            // into a database other than the selected one.
            return ConnectionString(dbname, m_dbtimeout.ndbSettingTimeOut);
        }

        /// <summary>
        /// インスタンス(master)への接続文字列
        /// </summary>
        public string ConnectionInstance()
        {
            return ConnectionInstance(m_dbtimeout.ndbSettingTimeOut);
        }

        /// <summary>
        /// インスタンス(master)への接続文字列（タイムアウト指定）
        /// </summary>
        /// <param name="timeout">接続タイムアウト(秒)</param>
        public string ConnectionInstance(int timeout)
        {
            // Connecting to master works even when the application databases are absent. That is
            // why the existence checks, CREATE DATABASE and the attach go through this string.
            return ConnectionString("master", timeout);
        }

        /// <summary>
        /// インスタンス(master)への接続文字列。操作対象のデータベース名を記憶する
        /// （KillUser、DROP DATABASE、USEが使う）
        /// </summary>
        /// <param name="dbname">操作対象のデータベース名</param>
        public string ConnectionInstance(string dbname)
        {
            // Side effect before the return: the name is stored in m_DataBaseName, while the
            // returned string still targets master, not dbname.
            m_DataBaseName = dbname;
            return ConnectionInstance();
        }

        /// <summary>
        /// データベース種別のデータベース名
        /// </summary>
        public string DataBaseName()
        {
            // Any value not listed, not only MAIN and MD8, falls to the default branch and yields
            // the main database name.
            switch (m_DbType)
            {
                case DATABASETYPE.BACKUP:
                    return SQLSERVERDATABASE_BACKUP;
                case DATABASETYPE.FILE:
                    return SQLSERVERFILEDATABASE;
                default:
                    return "MD8Eth";
            }
        }

        #endregion

        #region 確認

        /// <summary>
        /// SQL Serverインスタンス接続確認
        /// </summary>
        /// <returns>空文字:接続OK それ以外:エラー内容</returns>
        public string SqlServerInstanceCheck()
        {
            SqlConnection conn = new SqlConnection();
            try
            {
                // Opening a connection to master is the whole check. Success proves the instance
                // is reachable and accepts the Windows login, without touching any application
                // database.
                conn.ConnectionString = ConnectionInstance();
                conn.Open();
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("SqlServerInstanceCheck", ex);
                // The exception text is returned unchanged, so callers must treat any non-empty
                // string as failure; an empty string is the only success value.
                return ex.Message;
            }
            finally
            {
                // A failed Open leaves the connection closed, so Close runs only after a
                // successful open.
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// SQL Serverインスタンス接続確認
        /// </summary>
        /// <returns>空文字:接続OK それ以外:エラー内容</returns>
        public string SqlServerInstanceCheckString()
        {
            return SqlServerInstanceCheck();
        }

        /// <summary>
        /// SQLServerデータベース作成確認
        /// </summary>
        /// <returns>true:データベース作成済み false:未作成</returns>
        public bool SqlServerDBCreateCheck()
        {
            return SqlServerDBCheck(DataBaseName());
        }

        /// <summary>
        /// データベースの有無を確認
        /// </summary>
        /// <param name="dbname">データベース名</param>
        /// <returns>true:有り false:無し</returns>
        public bool SqlServerDBCheck(string dbname)
        {
            SqlConnection conn = new SqlConnection();
            SqlCommand cmd = new SqlCommand();
            bool exist = false;
            try
            {
                conn.ConnectionString = ConnectionInstance();
                conn.Open();

                // sys.databases lists every database on the instance. The name goes in as a
                // parameter, and any count above zero means the database is present.
                cmd = new SqlCommand("SELECT COUNT(*) FROM sys.databases WHERE name = @name", conn);
                cmd.Parameters.AddWithValue("@name", dbname);
                exist = Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
            catch (Exception ex)
            {
                // On any failure exist stays false, so an unreachable server reads as a missing
                // database; NewSqlServerDBCreate then goes on to its attach and create steps.
                m_debug.DebugLog("SqlServerDBCheck", ex);
            }
            finally
            {
                cmd.Dispose();
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return exist;
        }

        /// <summary>
        /// データベース種別のデータベースにテーブルがあるか確認
        /// </summary>
        /// <param name="tablename">テーブル名（dbo.付きも可）</param>
        /// <returns>true:有り false:無し</returns>
        public bool SqlServerTableCreateCheck(string tablename)
        {
            return SqlServerTableCreateCheck(DataBaseName(), tablename);
        }

        /// <summary>
        /// 指定データベースにテーブルがあるか確認
        /// </summary>
        /// <param name="dbname">データベース名</param>
        /// <param name="tablename">テーブル名（dbo.付きも可）</param>
        /// <returns>true:有り false:無し</returns>
        public bool SqlServerTableCreateCheck(string dbname, string tablename)
        {
            string errmsg = string.Empty;
            return SqlServerTableCreateCheck(dbname, tablename, ref errmsg);
        }

        /// <summary>
        /// 指定データベースにテーブルがあるか確認
        /// </summary>
        /// <param name="dbname">データベース名</param>
        /// <param name="tablename">テーブル名（dbo.付きも可）</param>
        /// <param name="errmsg">エラー内容（エラーが無ければ空文字）</param>
        /// <returns>true:有り false:無し</returns>
        public bool SqlServerTableCreateCheck(string dbname, string tablename, ref string errmsg)
        {
            SqlConnection conn = new SqlConnection();
            SqlCommand cmd = new SqlCommand();
            bool exist = false;
            // Cleared first so that an empty errmsg together with false means the table is absent,
            // while a non-empty errmsg means the check itself failed.
            errmsg = string.Empty;
            try
            {
                // Connects straight to dbname. When that database does not exist, Open throws and
                // the message ends up in errmsg rather than as a plain false.
                conn.ConnectionString = ConnectionSQLServer(dbname);
                conn.Open();

                // sys.objects の name はスキーマ名(dbo.)なし
                string name = tablename.StartsWith("dbo.") ? tablename.Substring(4) : tablename;
                // type 'U' limits the count to user tables, so a view of the same name does not
                // count. A tablename of "dbo.X" has been reduced to "X" above so that it matches
                // sys.objects.
                cmd = new SqlCommand("SELECT COUNT(*) FROM sys.objects WHERE name = @name AND type = 'U'", conn);
                cmd.Parameters.AddWithValue("@name", name);
                exist = Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("SqlServerTableCreateCheck", ex);
                errmsg = ex.Message;
            }
            finally
            {
                cmd.Dispose();
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return exist;
        }

        #endregion

        #region 作成

        /// <summary>
        /// SQLServerデータベース新規作成（起動時のスレッド）
        /// データベースが無ければアタッチし、アタッチできなければ作成してからテーブルを作成する
        /// 電子記録ファイル用のデータベースとテーブルも同様に作成する
        /// </summary>
        public void NewSqlServerDBCreate()
        {
            try
            {
                // dbname follows DbType, so with DbType set to BACKUP this block checks, attaches
                // or creates the backup database instead of the main one. By short-circuit, the
                // attach is tried only when the database is missing, and CREATE DATABASE runs only
                // when the attach also leaves it missing.
                string dbname = DataBaseName();
                if (!SqlServerDBCheck(dbname) && !SqlDataBaseAttach(dbname))
                {
                    CreateSqlDataBase(dbname);
                }
                // Runs whether the database already existed, was attached or was just created. The
                // file database below follows the same check-then-create pattern but has no attach
                // step.
                CreateSqlTable();
                if (!SqlFIleDBCreateCheck())
                {
                    CreateSqlFIleDataBase();
                }
                CreateSqlFileTable();
            }
            catch (Exception ex)
            {
                // An exception from any step is logged and the remaining steps are skipped;
                // nothing is reported to the caller.
                m_debug.DebugLog("NewSqlServerDBCreate", ex);
            }
            finally
            {
                m_isDBTableCreate = false;
            }
        }

        /// <summary>
        /// データベースを作成
        /// </summary>
        /// <param name="dbname">データベース名</param>
        /// <returns>空文字:作成OK それ以外:エラー内容</returns>
        public string CreateSqlDataBase(string dbname)
        {
            SqlConnection conn = new SqlConnection();
            SqlCommand cmd = new SqlCommand();
            try
            {
                conn.ConnectionString = ConnectionInstance();
                conn.Open();

                // データベース名は識別子なのでパラメータにできない（呼び出し元の定数のみ）
                cmd = new SqlCommand("CREATE DATABASE " + dbname, conn);
                // The command runs under the setting timeout. With no ON clause the database gets
                // the server's default file locations, and an empty return string means it was
                // created.
                cmd.CommandTimeout = m_dbtimeout.ndbSettingTimeOut;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("CreateSqlDataBase", ex);
                return ex.Message;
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
        /// データフォルダに残っているデータファイル（dbname.mdf）をアタッチする
        /// </summary>
        /// <param name="dbname">データベース名</param>
        /// <returns>true:アタッチ後データベース有り false:無し</returns>
        public bool SqlDataBaseAttach(string dbname)
        {
            SqlConnection conn = new SqlConnection();
            SqlCommand cmd = new SqlCommand();
            try
            {
                conn.ConnectionString = ConnectionInstance();
                conn.Open();

                // データフォルダはmasterのデータファイルと同じフォルダ
                cmd = new SqlCommand("SELECT physical_name FROM sys.master_files WHERE database_id = 1 AND file_id = 1", conn);
                // database_id 1 is master and file_id 1 is its primary data file; its physical
                // path supplies the folder in which the .mdf is looked for.
                string master = Convert.ToString(cmd.ExecuteScalar());
                // Keeps everything up to and including the last slash or backslash, then appends
                // the file name, so "D:\Data\master.mdf" with dbname "MD8Eth" becomes
                // "D:\Data\MD8Eth.mdf". With no separator, LastIndexOfAny returns -1, the prefix
                // is empty and only "MD8Eth.mdf" remains.
                string mdf = master.Substring(0, master.LastIndexOfAny(new char[] { '\\', '/' }) + 1) + dbname + ".mdf";

                // ログファイルは元の場所にあればそのまま使われる
                cmd = new SqlCommand("CREATE DATABASE " + dbname + " ON (FILENAME = N'" + EscapeSqlString(mdf) + "') FOR ATTACH", conn);
                cmd.CommandTimeout = m_dbtimeout.ndbSettingTimeOut;
                // FOR ATTACH reuses the existing data file instead of creating a new one. Any
                // error, such as a missing file, lands in the empty catch below.
                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                //データファイルが無い時（未作成時）は失敗するのでログを残さない
            }
            finally
            {
                cmd.Dispose();
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            // Success is decided by asking the server again, not by whether the attach threw. The
            // result is true whenever the database exists afterwards, however it came to exist.
            return SqlServerDBCheck(dbname);
        }

        #endregion

        #region サイズ

        /// <summary>
        /// データベース種別のデータベースのログファイルを圧縮する
        /// </summary>
        public void SqlServerCompressionLogFile()
        {
            SqlConnection conn = new SqlConnection();
            SqlCommand cmd = new SqlCommand();
            try
            {
                // Works on the database selected by DbType, using the setting timeout for
                // connecting.
                conn.ConnectionString = ConnectionSQLServer();
                conn.Open();

                // file_id 2 はCREATE DATABASEで作られたログファイル
                cmd = new SqlCommand("DBCC SHRINKFILE (2)", conn);
                // The shrink may run up to 3600 seconds, one hour, regardless of the configured
                // timeouts.
                cmd.CommandTimeout = 3600;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("SqlServerCompressionLogFile", ex);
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

        /// <summary>
        /// データベース種別のデータベースのサイズを取得
        /// </summary>
        /// <param name="totalsize">データファイルとログファイルの合計サイズ(MB)</param>
        /// <returns>データファイルのサイズ(MB)</returns>
        public float SqlGetDBSize(ref float totalsize)
        {
            SqlConnection conn = new SqlConnection();
            SqlCommand cmd = new SqlCommand();
            float datasize = 0f;
            // Both totals start at zero, so a failure returns 0 as the data size and leaves
            // totalsize at 0 or at the partial sum reached before the error.
            totalsize = 0f;
            try
            {
                conn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
                conn.Open();

                // type 0:データ 1:ログ、size は8KBページ数
                cmd = new SqlCommand("SELECT type, size FROM sys.database_files", conn);
                cmd.CommandTimeout = m_dbtimeout.ndbSettingTimeOut;
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // size counts 8 KB pages, so multiplying by 8 gives KB and dividing by 1024
                    // gives MB: 1280 pages become 10 MB. Files of type 0 go into the data size,
                    // and every file of any type goes into totalsize.
                    float size = Convert.ToInt64(dr["size"]) * 8f / 1024f;
                    if (Convert.ToInt32(dr["type"]) == 0)
                    {
                        datasize += size;
                    }
                    totalsize += size;
                }
                dr.Close();
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("SqlGetDBSize", ex);
            }
            finally
            {
                cmd.Dispose();
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return datasize;
        }

        #endregion
    }
}
