/*
 * Shared base of the TableAdapters in dsLogDataTableAdapters. It holds the connection (a new empty
 * SqlConnection until one is set) and a SqlDataAdapter whose SELECT/INSERT/UPDATE/DELETE are built
 * from the typed table: all its columns, its primary key (row order and the row's identity in
 * UPDATE/DELETE, by original values) and its AutoIncrement column (the IDENTITY column: left out
 * of INSERT/UPDATE, read back after INSERT). Derived adapters add their own queries through
 * GetDataBy and Execute.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace AnalysisMD.ds.dsLogDataTableAdapters
{
    /// <summary>
    /// TTable needs a parameterless constructor, because the constructor builds one instance to
    /// read the schema and GetData and GetDataBy build fresh ones.
    /// </summary>
    public abstract class TableAdapterBase<TTable> : Component where TTable : DataTable, new()
    {
        /// <summary>
        /// Maps the column types used by the typed tables to SQL parameter types. A column of any
        /// other type makes AddRowParameters throw KeyNotFoundException while the adapter is
        /// constructed.
        /// </summary>
        private static readonly Dictionary<Type, SqlDbType> s_types = new Dictionary<Type, SqlDbType>
        {
            { typeof(int), SqlDbType.Int }, { typeof(string), SqlDbType.NVarChar },
            { typeof(DateTime), SqlDbType.DateTime2 }, { typeof(float), SqlDbType.Real },
            { typeof(bool), SqlDbType.Bit }, { typeof(byte), SqlDbType.TinyInt },
            { typeof(short), SqlDbType.SmallInt },
        };

        private readonly SqlDataAdapter m_adapter = new SqlDataAdapter();
        private SqlConnection m_connection;
        /// <summary>
        /// Timeout in seconds; 30 is also SqlCommand's own default. NewCommand applies it to each
        /// command it builds.
        /// </summary>
        private int m_timeout = 30;
        private readonly string m_table;
        private readonly string[] m_columns;
        /// <summary>
        /// m_columns without the IDENTITY column, in the same order; InsertValues takes its
        /// arguments in this order.
        /// </summary>
        private readonly string[] m_inserts;
        private readonly string m_insertSql;

        /// <param name="table">SQL Server table name</param>
        /// <param name="keys">columns that find a row in UPDATE/DELETE when the typed table has no primary key</param>
        /// <param name="columns">SQL columns when they are not all of the typed table's columns</param>
        protected TableAdapterBase(string table, string[] keys = null, string[] columns = null)
        {
            TTable schema = new TTable();
            DataColumnCollection cols = schema.Columns;
            string[] pk = schema.PrimaryKey.Select(c => c.ColumnName).ToArray();
            // Only the first AutoIncrement column counts as the IDENTITY. Without one, identity
            // stays null and the INSERT reads nothing back.
            string identity = cols.Cast<DataColumn>().Where(c => c.AutoIncrement)
                .Select(c => c.ColumnName).FirstOrDefault();
            keys = keys ?? pk;
            m_table = table;
            m_columns = columns ?? cols.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
            // For example, with no column list passed, 操作履歴 keeps every column but No, so INSERT
            // and SET each name nine columns.
            m_inserts = m_columns.Where(c => c != identity).ToArray();

            // Rows come back sorted by the primary key; with no key there is no ORDER BY and SQL
            // Server chooses the order.
            m_adapter.SelectCommand = new SqlCommand(SelectSql + (pk.Length > 0 ? " ORDER BY " + string.Join(", ", pk) : ""));

            m_insertSql = "INSERT INTO " + table + " (" + string.Join(", ", m_inserts) + ") VALUES (" +
                string.Join(", ", m_inserts.Select(c => "@" + c)) + ")";
            // With an IDENTITY column, the INSERT is followed by a SELECT of the new row. Because
            // the insert command keeps its default UpdatedRowSource, the adapter copies that row,
            // including the server's value, over the local -1, -2 and so on.
            m_adapter.InsertCommand = new SqlCommand(m_insertSql +
                (identity != null ? "; " + SelectSql + " WHERE " + identity + " = SCOPE_IDENTITY()" : ""));
            AddRowParameters(m_adapter.InsertCommand, cols, m_inserts, "@", DataRowVersion.Current);

            // The WHERE clause matches on the Original values of the key columns, so a row whose
            // key changed in memory is still found. For example, when ユーザID changes from "a" to
            // "b", the row is found by "a" and "b" is written through SET.
            string where = " WHERE " + string.Join(" AND ", keys.Select(c => c + " = @Original_" + c));
            m_adapter.UpdateCommand = new SqlCommand("UPDATE " + table + " SET " +
                string.Join(", ", m_inserts.Select(c => c + " = @" + c)) + where);
            // UPDATE and DELETE read nothing back into the row.
            m_adapter.UpdateCommand.UpdatedRowSource = UpdateRowSource.None;
            AddRowParameters(m_adapter.UpdateCommand, cols, m_inserts, "@", DataRowVersion.Current);
            AddRowParameters(m_adapter.UpdateCommand, cols, keys, "@Original_", DataRowVersion.Original);

            m_adapter.DeleteCommand = new SqlCommand("DELETE FROM " + table + where);
            m_adapter.DeleteCommand.UpdatedRowSource = UpdateRowSource.None;
            AddRowParameters(m_adapter.DeleteCommand, cols, keys, "@Original_", DataRowVersion.Original);
        }

        private static void AddRowParameters(SqlCommand cmd, DataColumnCollection cols, string[] names, string prefix,
            DataRowVersion version)
        {
            foreach (string c in names)
            {
                // Size 0 lets the size follow each value, and the source column tells the adapter
                // which row field to read.
                SqlParameter p = new SqlParameter(prefix + c, s_types[cols[c].DataType], 0, c);
                p.SourceVersion = version;
                cmd.Parameters.Add(p);
            }
        }

        /// <summary>"SELECT (all columns) FROM (table)"</summary>
        protected string SelectSql
        {
            get { return "SELECT " + string.Join(", ", m_columns) + " FROM " + m_table; }
        }

        protected SqlDataAdapter Adapter
        {
            get { return m_adapter; }
        }

        public SqlConnection Connection
        {
            get
            {
                // The first read creates an empty SqlConnection and assigns it through the setter,
                // so all four adapter commands share it. It still needs a connection string before
                // use.
                if (m_connection == null)
                {
                    Connection = new SqlConnection();
                }
                return m_connection;
            }
            set
            {
                m_connection = value;
                m_adapter.SelectCommand.Connection = value;
                m_adapter.InsertCommand.Connection = value;
                m_adapter.UpdateCommand.Connection = value;
                m_adapter.DeleteCommand.Connection = value;
            }
        }

        /// <summary>
        /// コマンドのタイムアウト(秒)を変更する
        /// </summary>
        public void ChangeTimeout(int timeout)
        {
            // NewCommand reads this value, so later GetDataBy and Execute calls use the new
            // timeout as well.
            m_timeout = timeout;
            m_adapter.SelectCommand.CommandTimeout = timeout;
            m_adapter.InsertCommand.CommandTimeout = timeout;
            m_adapter.UpdateCommand.CommandTimeout = timeout;
            m_adapter.DeleteCommand.CommandTimeout = timeout;
        }

        public int Fill(TTable table)
        {
            // Clearing first leaves only this query's rows in the table. The return value is the
            // number of rows added or refreshed.
            table.Clear();
            return m_adapter.Fill(table);
        }

        public TTable GetData()
        {
            TTable table = new TTable();
            Fill(table);
            return table;
        }

        public int Update(TTable table)
        {
            // Sends Added, Modified and Deleted rows through the matching command and returns the
            // number of rows changed. An UPDATE or DELETE that affects no row makes SqlDataAdapter
            // throw DBConcurrencyException.
            return m_adapter.Update(table);
        }

        /// <summary>
        /// パラメータを作る(DateTimeはdatetime2として渡す)
        /// </summary>
        protected static SqlParameter P(string name, object value)
        {
            SqlParameter p = new SqlParameter(name, value);
            if (value is DateTime)
            {
                // Without this, SqlParameter infers a DateTime as SQL DATETIME, which is less
                // precise than DATETIME2.
                p.SqlDbType = SqlDbType.DateTime2;
            }
            return p;
        }

        /// <summary>
        /// SELECT文を実行して型付きテーブルで返す
        /// </summary>
        protected TTable GetDataBy(string sql, params SqlParameter[] parameters)
        {
            TTable table = new TTable();
            using (SqlDataAdapter da = new SqlDataAdapter(NewCommand(sql, parameters)))
            {
                // Fill opens a closed connection itself and closes it again afterwards.
                da.Fill(table);
            }
            return table;
        }

        /// <summary>
        /// 行を返さない文を実行して影響行数を返す
        /// </summary>
        protected int Execute(string sql, params SqlParameter[] parameters)
        {
            SqlCommand cmd = NewCommand(sql, parameters);
            // Opens the connection only when it was closed and closes it only in that case, so a
            // connection the caller opened stays open, even when ExecuteNonQuery throws.
            bool wasClosed = Connection.State == ConnectionState.Closed;
            if (wasClosed)
            {
                Connection.Open();
            }
            try
            {
                return cmd.ExecuteNonQuery();
            }
            finally
            {
                if (wasClosed)
                {
                    Connection.Close();
                }
            }
        }

        /// <summary>
        /// IDENTITY以外の全列の値を列の順に受け取って1行挿入する
        /// </summary>
        protected int InsertValues(params object[] values)
        {
            // values must follow m_inserts order, one per non-IDENTITY column, and null becomes
            // DBNull.Value. Passing fewer values than columns throws IndexOutOfRangeException. For
            // 操作履歴 the first value goes to 日時 and the ninth to 詳細情報.
            return Execute(m_insertSql, m_inserts.Select((c, i) => P("@" + c, values[i] ?? DBNull.Value)).ToArray());
        }

        private SqlCommand NewCommand(string sql, SqlParameter[] parameters)
        {
            SqlCommand cmd = new SqlCommand(sql, Connection);
            cmd.CommandTimeout = m_timeout;
            foreach (SqlParameter p in parameters)
            {
                cmd.Parameters.Add(p);
            }
            return cmd;
        }
    }
}
