/*
 * Part of the SQL Server stand-in (System.Data.SqlClient classes handing on to SQLite): carries out the
 * statements of a batch that TSqlRewriter turned into file operations:
 *   CREATE DATABASE / DROP DATABASE   create / delete <instance>/<db>.mdf.sqlite
 *   BACKUP DATABASE d TO DISK = 'p'   a consistent copy of the SQLite file (VACUUM INTO) written to p;
 *                                     FORMAT, INIT and DIFFERENTIAL all write one full copy
 *   RESTORE DATABASE d FROM DISK='p'  copies p back as d's file (MOVE, FILE = n, RECOVERY ignored)
 *   RESTORE HEADERONLY                one backup set: Position = 1
 *   RESTORE FILELISTONLY              LogicalName (the backup file's name, and that + "_log"), Type D / L
 *   USE d                             switches the connection to d
 *   sys.database_files                name / physical_name of the current database's file and its WAL
 *   ALTER TABLE t add primary key     rebuilds t with that PRIMARY KEY (kept as in SQL Server, so that
 *                                     GetSchemaTable gives IsKey and duplicates give 2627)
 * With STATS the message "100 パーセント処理されました。" is sent to InfoMessage when the copy is done.
 */
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    internal static class SqlServerStandInAdmin
    {
        private const string STATS_DONE = "100 パーセント処理されました。";

        /// <summary>文を実行する。結果のあるものは DataTable を返す</summary>
        internal static DataTable Run(SqlConnection conn, TSqlStatement st)
        {
            string folder = conn.p_InstanceFolder;
            switch (st.Kind)
            {
                case TSqlKind.EmptyResult:
                    return new DataTable();
                case TSqlKind.Use:
                    conn.ChangeDatabase(st.Name);
                    return null;
                case TSqlKind.CreateDatabase:
                    CreateDatabase(folder, st.Name);
                    return null;
                case TSqlKind.DropDatabase:
                    DropDatabase(conn, st.Name);
                    return null;
                case TSqlKind.BackupDatabase:
                    Backup(folder, st.Name, st.Path);
                    break;
                case TSqlKind.RestoreDatabase:
                    Restore(conn, st.Name, st.Path);
                    break;
                case TSqlKind.RestoreHeaderOnly:
                    return HeaderOnly(st.Path);
                case TSqlKind.RestoreFileListOnly:
                    return FileListOnly(st.Path);
                case TSqlKind.DatabaseFiles:
                    return DatabaseFiles(conn);
                case TSqlKind.AddPrimaryKey:
                    AddPrimaryKey(conn.p_Sqlite, st.Name, st.Path);
                    return null;
                default:
                    return null;
            }
            if (st.Stats)
            {
                conn.OnInfoMessage(STATS_DONE);
            }
            return null;
        }

        private static void CreateDatabase(string folder, string name)
        {
            if (SqlServerStandInFiles.IsMaster(name) || SqlServerStandInFiles.DatabaseFile(folder, name) != null)
            {
                throw new SqlException(1801, 16, "データベース '" + name + "' は既に存在します。別のデータベース名を選択してください。", null);
            }
            SqlConnection.OpenFile(SqlServerStandInFiles.NewDatabaseFile(folder, name)).Dispose();
        }

        private static void DropDatabase(SqlConnection conn, string name)
        {
            string file = SqlServerStandInFiles.DatabaseFile(conn.p_InstanceFolder, name);
            if (file == null)
            {
                throw new SqlException(3701, 11, "データベース '" + name + "' を削除できません。このデータベースは存在しないか、削除する権限がありません。", null);
            }
            // Only this connection's current database counts as in use; SQL Server refuses with
            // 3702 while any session is using the database.
            if (string.Equals(name, conn.Database, StringComparison.OrdinalIgnoreCase))
            {
                throw new SqlException(3702, 16, "データベース '" + name + "' は現在使用中なので削除できません。", null);
            }
            DeleteDatabaseFile(file);
        }

        private static void DeleteDatabaseFile(string file)
        {
            foreach (string f in new string[] { file + "-wal", file + "-shm", file })
            {
                if (File.Exists(f))
                {
                    File.Delete(f);
                }
            }
        }

        private static void Backup(string folder, string name, string path)
        {
            string file = SqlServerStandInFiles.IsMaster(name) ? null : SqlServerStandInFiles.DatabaseFile(folder, name);
            if (file == null)
            {
                throw new SqlException(911, 16, "データベース '" + name + "' が存在しません。名前が正しく入力されていることを確認してください。", null);
            }
            string temp = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".bak.tmp");
            try
            {
                using (SqliteConnection sqlite = SqlConnection.OpenFile(file))
                using (SqliteCommand cmd = sqlite.CreateCommand())
                {
                    cmd.CommandText = "VACUUM INTO @file";
                    cmd.Parameters.Add(new SqliteParameter("@file", temp));
                    cmd.ExecuteNonQuery();
                }
                File.Copy(temp, path, true);
            }
            catch (SqliteException e)
            {
                throw SqlException.FromSqlite(e);
            }
            catch (Exception e) when (!(e is SqlException))
            {
                throw DeviceError(path, e);
            }
            finally
            {
                if (File.Exists(temp))
                {
                    File.Delete(temp);
                }
            }
        }

        private static void Restore(SqlConnection conn, string name, string path)
        {
            CheckBackupFile(path);
            // As with DROP, only this connection's current database is refused; SQL Server gives
            // 3101 when any session holds the database.
            if (string.Equals(name, conn.Database, StringComparison.OrdinalIgnoreCase))
            {
                throw new SqlException(3101, 16, "データベースは使用中なので、排他アクセスを取得できませんでした。", null);
            }
            string file = SqlServerStandInFiles.DatabaseFile(conn.p_InstanceFolder, name) ?? SqlServerStandInFiles.NewDatabaseFile(conn.p_InstanceFolder, name);
            string temp = file + ".restore.tmp";
            try
            {
                File.Copy(path, temp, true);
                DeleteDatabaseFile(file);
                File.Move(temp, file);
            }
            catch (Exception e)
            {
                throw DeviceError(path, e);
            }
        }

        private static DataTable HeaderOnly(string path)
        {
            CheckBackupFile(path);
            DataTable dt = new DataTable();
            // The result has only the Position column, where SQL Server's RESTORE HEADERONLY
            // returns many columns for each backup set.
            dt.Columns.Add("Position", typeof(short));
            dt.Rows.Add((short)1);
            return dt;
        }

        private static DataTable FileListOnly(string path)
        {
            CheckBackupFile(path);
            // Logical names come from the backup file's name, not from the database the backup was
            // taken of as in SQL Server, and only two of its columns are given; for example,
            // C:\bk\Sales.bak gives Sales and Sales_log.
            string name = path.Substring(path.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
            int dot = name.LastIndexOf('.');
            if (dot > 0)
            {
                name = name.Substring(0, dot);
            }
            DataTable dt = new DataTable();
            dt.Columns.Add("LogicalName", typeof(string));
            dt.Columns.Add("Type", typeof(string));
            dt.Rows.Add(name, "D");
            dt.Rows.Add(name + "_log", "L");
            return dt;
        }

        private static DataTable DatabaseFiles(SqlConnection conn)
        {
            DataTable dt = new DataTable();
            // Only four of the columns of SQL Server's sys.database_files are given.
            dt.Columns.Add("name", typeof(string));
            dt.Columns.Add("physical_name", typeof(string));
            dt.Columns.Add("type", typeof(byte));
            dt.Columns.Add("size", typeof(int));
            string file = conn.p_DatabaseFile;
            if (file != null)
            {
                // type 0 data, 1 log; size in 8 KB pages, as SQL Server gives them. The data size is the
                // database's page count, which includes the pages still in the WAL
                dt.Rows.Add(conn.Database, file, (byte)0, DataPages(conn));
                dt.Rows.Add(conn.Database + "_log", file + "-wal", (byte)1, Pages(file + "-wal"));
            }
            return dt;
        }

        private static int DataPages(SqlConnection conn)
        {
            using (SqliteCommand cmd = conn.p_Sqlite.CreateCommand())
            {
                cmd.CommandText = "PRAGMA page_count";
                long pages = Convert.ToInt64(cmd.ExecuteScalar());
                cmd.CommandText = "PRAGMA page_size";
                return (int)((pages * Convert.ToInt64(cmd.ExecuteScalar()) + 8191) / 8192);
            }
        }

        private static int Pages(string file)
        {
            return File.Exists(file) ? (int)((new FileInfo(file).Length + 8191) / 8192) : 0;
        }

        private static void CheckBackupFile(string path)
        {
            if (!File.Exists(path))
            {
                throw DeviceError(path, null);
            }
        }

        private static SqlException DeviceError(string path, Exception e)
        {
            return new SqlException(3201, 16, "バックアップ デバイス '" + path + "' を開けません。" + (e == null ? string.Empty : e.Message), e);
        }

        /// <summary>ALTER TABLE t add primary key (cols): 主キー付きで作り直す (主キーがあれば何もしない)</summary>
        private static void AddPrimaryKey(SqliteConnection sqlite, string table, string columns)
        {
            string name = null;
            string sql = null;
            using (SqliteCommand cmd = sqlite.CreateCommand())
            {
                cmd.CommandText = "SELECT name, sql FROM sqlite_master WHERE type = 'table' AND name = @name COLLATE NOCASE";
                cmd.Parameters.Add(new SqliteParameter("@name", table));
                using (SqliteDataReader dr = cmd.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        name = dr.GetString(0);
                        sql = dr.GetString(1);
                    }
                }
                if (name == null)
                {
                    throw new SqlException(4902, 16, "オブジェクト \"" + table + "\" が存在しないか、権限がないため見つかりません。", null);
                }
                cmd.CommandText = "SELECT COUNT(*) FROM pragma_table_info(@name) WHERE pk > 0";
                // An existing key makes this a silent no-op, where SQL Server fails because the
                // table already has a primary key.
                if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                {
                    return;
                }
            }
            string quoted = "\"" + name.Replace("\"", "\"\"") + "\"";
            string old = "\"" + (name + "__old").Replace("\"", "\"\"") + "\"";
            using (SqliteTransaction tx = sqlite.BeginTransaction())
            using (SqliteCommand cmd = sqlite.CreateCommand())
            {
                cmd.Transaction = tx;
                cmd.CommandText = "ALTER TABLE " + quoted + " RENAME TO " + old + ";" +
                    sql.Substring(0, sql.LastIndexOf(')')) + ", PRIMARY KEY (" + columns + "));" +
                    "INSERT INTO " + quoted + " SELECT * FROM " + old + ";" +
                    "DROP TABLE " + old + ";";
                cmd.ExecuteNonQuery();
                tx.Commit();
            }
        }
    }
}
