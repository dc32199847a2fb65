/*
 * Part of the SQL Server stand-in (System.Data.SqlClient classes handing on to SQLite through
 * Mono.Data.Sqlite). This helper finds the files that play the server:
 *   data root      = environment variable SQLSERVER_STANDIN_DIR, else
 *                    <LocalApplicationData>/SqlServerStandIn
 *   instance       = folder <data root>/<INSTANCE upper-cased>; it exists only if the folder exists
 *                    (create it with mkdir -p; default instance: MSSQLSERVER)
 *   database       = SQLite file <instance folder>/<database>.mdf.sqlite (names compared without case)
 *   master         = implicit; it has no file and knows the databases from the files
 * A Data Source host of ".", "(local)", "localhost", "127.0.0.1" or this machine's name is this machine;
 * any other host is a server that cannot be found.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace System.Data.SqlClient
{
    internal static class SqlServerStandInFiles
    {
        internal const string DATABASE_EXTENSION = ".mdf.sqlite";

        /// <summary>サーバーインスタンスのフォルダーを置くデータルート</summary>
        internal static string DataRoot()
        {
            string root = Environment.GetEnvironmentVariable("SQLSERVER_STANDIN_DIR");
            if (string.IsNullOrEmpty(root))
            {
                root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SqlServerStandIn");
            }
            return root;
        }

        /// <summary>Data Source (host\INSTANCE) のインスタンスフォルダー。見つからなければ null</summary>
        internal static string InstanceFolder(string dataSource)
        {
            string host = (dataSource ?? string.Empty).Trim();
            string instance = "MSSQLSERVER";
            int sep = host.IndexOf('\\');
            if (sep >= 0)
            {
                instance = host.Substring(sep + 1).Trim();
                host = host.Substring(0, sep).Trim();
            }
            bool local = host == "." || host == "" || string.Equals(host, "(local)", StringComparison.OrdinalIgnoreCase)
                || string.Equals(host, "localhost", StringComparison.OrdinalIgnoreCase) || host == "127.0.0.1"
                || string.Equals(host, Environment.MachineName, StringComparison.OrdinalIgnoreCase);
            if (!local || instance.Length == 0)
            {
                return null;
            }
            string folder = Path.Combine(DataRoot(), instance.ToUpperInvariant());
            return Directory.Exists(folder) ? folder : null;
        }

        /// <summary>データルートにあるインスタンスフォルダーの名前</summary>
        internal static List<string> InstanceNames()
        {
            List<string> names = new List<string>();
            if (Directory.Exists(DataRoot()))
            {
                foreach (string dir in Directory.GetDirectories(DataRoot()))
                {
                    names.Add(Path.GetFileName(dir));
                }
            }
            names.Sort(StringComparer.OrdinalIgnoreCase);
            return names;
        }

        /// <summary>インスタンスにあるデータベースの名前 (master を除く)</summary>
        internal static List<string> DatabaseNames(string instanceFolder)
        {
            List<string> names = new List<string>();
            foreach (string file in Directory.GetFiles(instanceFolder, "*" + DATABASE_EXTENSION))
            {
                string name = Path.GetFileName(file);
                names.Add(name.Substring(0, name.Length - DATABASE_EXTENSION.Length));
            }
            names.Sort(StringComparer.OrdinalIgnoreCase);
            return names;
        }

        /// <summary>データベースのファイル。なければ null</summary>
        internal static string DatabaseFile(string instanceFolder, string database)
        {
            foreach (string name in DatabaseNames(instanceFolder))
            {
                if (string.Equals(name, database, StringComparison.OrdinalIgnoreCase))
                {
                    return Path.Combine(instanceFolder, name + DATABASE_EXTENSION);
                }
            }
            return null;
        }

        /// <summary>新しく作るデータベースのファイル</summary>
        internal static string NewDatabaseFile(string instanceFolder, string database)
        {
            return Path.Combine(instanceFolder, database + DATABASE_EXTENSION);
        }

        internal static bool IsMaster(string database)
        {
            return string.IsNullOrEmpty(database) || string.Equals(database, "master", StringComparison.OrdinalIgnoreCase);
        }
    }
}
