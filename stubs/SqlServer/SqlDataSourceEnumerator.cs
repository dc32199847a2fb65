/*
 * Stands in for SQL Server's client class System.Data.Sql.SqlDataSourceEnumerator for the SQLite
 * stand-in: instead of a network search it lists the instance folders under the data root (see
 * SqlServerStandInFiles), one row each: ServerName = this machine, InstanceName = folder name,
 * IsClustered = "No", Version = "".
 */
using System.Data.Common;
using System.Data.SqlClient;

namespace System.Data.Sql
{
    public sealed class SqlDataSourceEnumerator : DbDataSourceEnumerator
    {
        private static readonly SqlDataSourceEnumerator s_instance = new SqlDataSourceEnumerator();

        private SqlDataSourceEnumerator()
        {
        }

        public static SqlDataSourceEnumerator Instance
        {
            get { return s_instance; }
        }

        public override DataTable GetDataSources()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ServerName", typeof(string));
            dt.Columns.Add("InstanceName", typeof(string));
            dt.Columns.Add("IsClustered", typeof(string));
            dt.Columns.Add("Version", typeof(string));
            foreach (string name in SqlServerStandInFiles.InstanceNames())
            {
                dt.Rows.Add(Environment.MachineName, name, "No", string.Empty);
            }
            return dt;
        }
    }
}
