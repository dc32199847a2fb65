/*
 * Stands in for SQL Server's client class SqlException (System.Data.SqlClient) and hands on to SQLite:
 * SQLite errors from Mono.Data.Sqlite become SqlException with the SQL Server error numbers that the
 * program tests: 2627 duplicate key (UNIQUE / PRIMARY KEY), 515 NULL into NOT NULL, 208 unknown table,
 * 207 unknown column, 102 syntax error, 1105 disk full, 1205 busy / locked (retry). Class is the
 * severity, used for FireInfoMessageEventOnUserErrors (16 and below go to InfoMessage).
 */
using System;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    [Serializable]
    public sealed class SqlException : DbException
    {
        private readonly int m_number;
        private readonly byte m_class;

        internal SqlException(int number, byte severity, string message, Exception inner)
            : base(message, inner)
        {
            m_number = number;
            m_class = severity;
        }

        /// <summary>SQL Server のエラー番号</summary>
        public int Number
        {
            get { return m_number; }
        }

        /// <summary>重大度</summary>
        internal byte Class
        {
            get { return m_class; }
        }

        /// <summary>SQLite のエラーを SQL Server の番号に置き換える</summary>
        internal static SqlException FromSqlite(SqliteException e)
        {
            string msg = e.Message;
            switch (e.ErrorCode)
            {
                case SQLiteErrorCode.Busy:
                case SQLiteErrorCode.Locked:
                    return new SqlException(1205, 13, msg, e);
                case SQLiteErrorCode.Full:
                    return new SqlException(1105, 17, msg, e);
                case SQLiteErrorCode.Constraint:
                    if (msg.Contains("UNIQUE") || msg.Contains("PRIMARY KEY"))
                        return new SqlException(2627, 14, msg, e);
                    if (msg.Contains("NOT NULL"))
                        return new SqlException(515, 16, msg, e);
                    return new SqlException(547, 16, msg, e);
            }
            if (msg.Contains("no such table"))
                return new SqlException(208, 16, msg, e);
            if (msg.Contains("no such column"))
                return new SqlException(207, 16, msg, e);
            if (msg.Contains("syntax error"))
                return new SqlException(102, 15, msg, e);
            return new SqlException(50000, 16, msg, e);
        }
    }
}
