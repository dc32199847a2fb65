/*
 * Stands in for SQL Server's client class SqlCommand (System.Data.SqlClient) and hands on to SQLite
 * through Mono.Data.Sqlite. The T-SQL text is rewritten by TSqlRewriter; runs of plain SQL statements
 * go to one SqliteCommand with the parameters (DateTime values as 'yyyy-MM-dd HH:mm:ss[.fffffff]'),
 * file operations to SqlServerStandInAdmin. A reader returns the result of the last SQL run of the
 * batch, or the first result of a file operation. CommandTimeout is how long a busy / locked database
 * is waited for. SQLite errors come out as SqlException (or as InfoMessage when the connection has
 * FireInfoMessageEventOnUserErrors and the severity is 16 or below).
 */
using System.Collections.Generic;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public sealed class SqlCommand : DbCommand
    {
        private string m_commandText = string.Empty;
        private int m_commandTimeout = 30;
        private CommandType m_commandType = CommandType.Text;
        private SqlConnection m_connection;
        private SqlTransaction m_transaction;
        private readonly SqlParameterCollection m_parameters = new SqlParameterCollection();
        private UpdateRowSource m_updatedRowSource = UpdateRowSource.Both;

        public SqlCommand()
        {
        }

        public SqlCommand(string cmdText)
        {
            CommandText = cmdText;
        }

        public SqlCommand(string cmdText, SqlConnection connection)
        {
            CommandText = cmdText;
            m_connection = connection;
        }

        public SqlCommand(string cmdText, SqlConnection connection, SqlTransaction transaction)
        {
            CommandText = cmdText;
            m_connection = connection;
            m_transaction = transaction;
        }

        public override string CommandText
        {
            get { return m_commandText; }
            set { m_commandText = value ?? string.Empty; }
        }

        public override int CommandTimeout
        {
            get { return m_commandTimeout; }
            // No range check here: a negative value is stored, while the real SqlCommand throws
            // ArgumentException for values below zero.
            set { m_commandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return m_commandType; }
            // Stored but never read when executing: the text always runs as a batch, while the
            // real SqlCommand calls a stored procedure when this is StoredProcedure.
            set { m_commandType = value; }
        }

        public new SqlConnection Connection
        {
            get { return m_connection; }
            set { m_connection = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return m_connection; }
            set { m_connection = (SqlConnection)value; }
        }

        public new SqlTransaction Transaction
        {
            get { return m_transaction; }
            set { m_transaction = value; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return m_transaction; }
            set { m_transaction = (SqlTransaction)value; }
        }

        public new SqlParameterCollection Parameters
        {
            get { return m_parameters; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return m_parameters; }
        }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource
        {
            get { return m_updatedRowSource; }
            set { m_updatedRowSource = value; }
        }

        /// <summary>
        /// Does nothing, so a running SQLite statement is not stopped; the real SqlCommand tries to
        /// cancel it on the server.
        /// </summary>
        public override void Cancel()
        {
        }

        /// <summary>
        /// Does nothing, where the real SqlCommand prepares the statement on the server.
        /// </summary>
        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new SqlParameter();
        }

        public override int ExecuteNonQuery()
        {
            int affected;
            Execute(false, CommandBehavior.Default, out affected);
            return affected;
        }

        public new SqlDataReader ExecuteReader()
        {
            return (SqlDataReader)ExecuteDbDataReader(CommandBehavior.Default);
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            int affected;
            return Execute(true, behavior, out affected);
        }

        public override object ExecuteScalar()
        {
            using (DbDataReader dr = ExecuteDbDataReader(CommandBehavior.Default))
            {
                return dr.Read() && dr.FieldCount > 0 ? dr.GetValue(0) : null;
            }
        }

        /// <summary>バッチを書き換えて順に実行する</summary>
        private SqlDataReader Execute(bool wantReader, CommandBehavior behavior, out int affected)
        {
            affected = -1;
            if (m_connection == null || m_connection.State != ConnectionState.Open)
            {
                throw new InvalidOperationException("コマンドの実行には開いている接続 (Connection) が必要です。");
            }
            SqlException error;
            try
            {
                List<TSqlStatement> statements = TSqlRewriter.Rewrite(m_commandText, m_connection.p_InstanceFolder);
                DataTable result = null;
                int i = 0;
                while (i < statements.Count)
                {
                    if (statements[i].Kind != TSqlKind.Sql)
                    {
                        DataTable dt = SqlServerStandInAdmin.Run(m_connection, statements[i]);
                        if (result == null)
                        {
                            result = dt;
                        }
                        i++;
                        continue;
                    }
                    SqliteCommand cmd = CreateSqliteCommand(statements, ref i);
                    try
                    {
                        if (wantReader && result == null && i == statements.Count)
                        {
                            // the reader disposes cmd when it is closed
                            return new SqlDataReader(cmd.ExecuteReader(behavior & ~CommandBehavior.CloseConnection), cmd,
                                (behavior & CommandBehavior.CloseConnection) != 0 ? m_connection : null);
                        }
                        affected = Math.Max(affected, 0) + Math.Max(cmd.ExecuteNonQuery(), 0);
                        cmd.Dispose();
                    }
                    catch
                    {
                        cmd.Dispose();
                        throw;
                    }
                }
                return wantReader ? new SqlDataReader((result ?? new DataTable()).CreateDataReader(), null, null) : null;
            }
            catch (SqliteException e)
            {
                error = SqlException.FromSqlite(e);
            }
            catch (SqlException e)
            {
                error = e;
            }
            if (m_connection.FireInfoMessageEventOnUserErrors && error.Class <= 16)
            {
                m_connection.OnInfoMessage(error.Message);
                return wantReader ? new SqlDataReader(new DataTable().CreateDataReader(), null, null) : null;
            }
            throw error;
        }

        /// <summary>続く SQL 文をまとめて一つの SqliteCommand にする</summary>
        private SqliteCommand CreateSqliteCommand(List<TSqlStatement> statements, ref int i)
        {
            SqliteCommand cmd = m_connection.p_Sqlite.CreateCommand();
            cmd.CommandTimeout = m_commandTimeout;
            // A null Transaction just runs outside any transaction; the real SqlCommand throws
            // InvalidOperationException when its connection has a pending local transaction and
            // none is set.
            if (m_transaction != null)
            {
                cmd.Transaction = m_transaction.p_Sqlite;
            }
            List<string> texts = new List<string>();
            for (; i < statements.Count && statements[i].Kind == TSqlKind.Sql; i++)
            {
                texts.Add(statements[i].Text);
                foreach (KeyValuePair<string, byte[]> blob in statements[i].Blobs)
                {
                    cmd.Parameters.Add(new SqliteParameter(blob.Key, blob.Value));
                }
            }
            cmd.CommandText = string.Join(";\n", texts);
            // Each parameter is bound by name and value alone: Direction, Size and SqlDbType are
            // not read, so output and return-value parameters never get a value back as they do in
            // the real SqlCommand.
            foreach (SqlParameter p in m_parameters)
            {
                object value = p.Value ?? DBNull.Value;
                if (value is DateTime)
                {
                    value = TSqlRewriter.CanonicalDate((DateTime)value);
                }
                string name = p.ParameterName.StartsWith("@") ? p.ParameterName : "@" + p.ParameterName;
                cmd.Parameters.Add(new SqliteParameter(name, value));
            }
            return cmd;
        }
    }
}
