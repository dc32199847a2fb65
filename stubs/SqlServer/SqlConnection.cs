/*
 * Stands in for SQL Server's client class SqlConnection (System.Data.SqlClient) and hands on to SQLite
 * through Mono.Data.Sqlite. The connection string is SQL Server's ("Data Source=<host>\<INSTANCE>;
 * Initial Catalog=<db>;Integrated Security=True;Connect Timeout=<s>"; Server, Database, User ID,
 * Password, Persist Security Info ... are accepted). Open finds the instance folder and the database
 * file (see SqlServerStandInFiles): no instance folder gives SqlException -1 (server not found), no
 * database file gives SqlException 4060; master (no Initial Catalog) is an in-memory SQLite database.
 * Each open database file is put in WAL mode with a busy timeout so that many short-lived connections
 * from several threads and processes can share it.
 */
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public sealed class SqlConnection : DbConnection
    {
        private string m_connectionString = string.Empty;
        private string m_dataSource = string.Empty;
        private string m_catalog = "master";
        private string m_database = "master";
        private string m_instanceFolder;
        private SqliteConnection m_sqlite;

        /// <summary>エラーを例外でなく InfoMessage で知らせる (重大度 16 以下)</summary>
        public bool FireInfoMessageEventOnUserErrors { get; set; }

        public event SqlInfoMessageEventHandler InfoMessage;

        public SqlConnection()
        {
        }

        public SqlConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return m_connectionString; }
            set
            {
                m_connectionString = value ?? string.Empty;
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = m_connectionString;
                m_dataSource = Lookup(builder, "Data Source", "Server") ?? string.Empty;
                m_catalog = Lookup(builder, "Initial Catalog", "Database") ?? "master";
                m_database = m_catalog;
            }
        }

        private static string Lookup(DbConnectionStringBuilder builder, params string[] keys)
        {
            object value;
            foreach (string key in keys)
            {
                if (builder.TryGetValue(key, out value))
                {
                    return Convert.ToString(value);
                }
            }
            return null;
        }

        public override string Database
        {
            get { return m_database; }
        }

        public override string DataSource
        {
            get { return m_dataSource; }
        }

        public override string ServerVersion
        {
            get { return m_sqlite == null ? string.Empty : m_sqlite.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return m_sqlite == null ? ConnectionState.Closed : ConnectionState.Open; }
        }

        internal SqliteConnection p_Sqlite
        {
            get { return m_sqlite; }
        }

        internal string p_InstanceFolder
        {
            get { return m_instanceFolder; }
        }

        /// <summary>今のデータベースのファイル (master は null)</summary>
        internal string p_DatabaseFile
        {
            get { return SqlServerStandInFiles.IsMaster(m_database) ? null : SqlServerStandInFiles.DatabaseFile(m_instanceFolder, m_database); }
        }

        public override void Open()
        {
            if (m_sqlite != null)
            {
                throw new InvalidOperationException("接続は既に開いています。");
            }
            m_instanceFolder = SqlServerStandInFiles.InstanceFolder(m_dataSource);
            if (m_instanceFolder == null)
            {
                throw new SqlException(-1, 20, "SQL Server への接続を確立しているときにネットワーク関連またはインスタンス固有のエラーが発生しました。サーバーが見つからないかアクセスできません。(" + m_dataSource + ")", null);
            }
            m_sqlite = OpenDatabase(m_instanceFolder, m_catalog);
            m_database = m_catalog;
        }

        /// <summary>インスタンスのデータベースを SQLite で開く</summary>
        internal static SqliteConnection OpenDatabase(string instanceFolder, string database)
        {
            string file = null;
            if (!SqlServerStandInFiles.IsMaster(database))
            {
                file = SqlServerStandInFiles.DatabaseFile(instanceFolder, database);
                if (file == null)
                {
                    throw new SqlException(4060, 11, "ログインで要求されたデータベース \"" + database + "\" を開けません。ログインに失敗しました。", null);
                }
            }
            return OpenFile(file ?? ":memory:");
        }

        /// <summary>SQLite ファイルを WAL とビジータイムアウト付きで開く</summary>
        internal static SqliteConnection OpenFile(string file)
        {
            // Mono.Data.Sqlite sets journal_mode and synchronous itself on Open (default: Delete, which
            // would need an exclusive lock on every open)
            SqliteConnection sqlite = new SqliteConnection("Data Source=" + file + ";Journal Mode=Wal;Synchronous=Normal");
            try
            {
                sqlite.Open();
                using (SqliteCommand cmd = sqlite.CreateCommand())
                {
                    cmd.CommandText = "PRAGMA busy_timeout = 5000";
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqliteException e)
            {
                sqlite.Dispose();
                throw SqlException.FromSqlite(e);
            }
            return sqlite;
        }

        public override void Close()
        {
            if (m_sqlite != null)
            {
                m_sqlite.Dispose();
                m_sqlite = null;
            }
        }

        public override void ChangeDatabase(string databaseName)
        {
            SqliteConnection sqlite = OpenDatabase(m_instanceFolder, databaseName);
            Close();
            m_sqlite = sqlite;
            m_database = databaseName;
        }

        public SqlTransaction BeginTransaction(string transactionName)
        {
            return (SqlTransaction)BeginDbTransaction(IsolationLevel.Unspecified);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new SqlTransaction(this, m_sqlite.BeginTransaction());
        }

        public new SqlCommand CreateCommand()
        {
            return new SqlCommand(null, this);
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        /// <summary>接続プール (スタンドインにはない)</summary>
        public static void ClearAllPools()
        {
        }

        internal void OnInfoMessage(string message)
        {
            SqlInfoMessageEventHandler handler = InfoMessage;
            if (handler != null)
            {
                handler(this, new SqlInfoMessageEventArgs(message));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }
            base.Dispose(disposing);
        }
    }
}
