/*
 * Stands in for SQL Server's client class SqlInfoMessageEventArgs (System.Data.SqlClient); the SQLite
 * stand-in raises it for BACKUP/RESTORE progress ("n パーセント処理されました。") and, with
 * FireInfoMessageEventOnUserErrors, for errors of severity 16 and below.
 */
using System;

namespace System.Data.SqlClient
{
    public sealed class SqlInfoMessageEventArgs : EventArgs
    {
        private readonly string m_message;

        internal SqlInfoMessageEventArgs(string message)
        {
            m_message = message;
        }

        /// <summary>サーバーからのメッセージ</summary>
        public string Message
        {
            get { return m_message; }
        }

        public override string ToString()
        {
            return m_message;
        }
    }
}
