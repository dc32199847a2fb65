/*
 * Stands in for SQL Server's client class SqlTransaction (System.Data.SqlClient) and hands on to a
 * SQLite transaction (Mono.Data.Sqlite SqliteTransaction) on the connection's SQLite file.
 */
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public sealed class SqlTransaction : DbTransaction
    {
        private readonly SqlConnection m_connection;
        private readonly SqliteTransaction m_transaction;

        internal SqlTransaction(SqlConnection connection, SqliteTransaction transaction)
        {
            m_connection = connection;
            m_transaction = transaction;
        }

        internal SqliteTransaction p_Sqlite
        {
            get { return m_transaction; }
        }

        public new SqlConnection Connection
        {
            get { return m_connection; }
        }

        protected override DbConnection DbConnection
        {
            get { return m_connection; }
        }

        public override IsolationLevel IsolationLevel
        {
            get { return m_transaction.IsolationLevel; }
        }

        public override void Commit()
        {
            m_transaction.Commit();
        }

        public override void Rollback()
        {
            m_transaction.Rollback();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_transaction.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
