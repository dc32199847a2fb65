/*
 * Stands in for SQL Server's client delegate SqlInfoMessageEventHandler (System.Data.SqlClient), used
 * by SqlConnection.InfoMessage of the SQLite stand-in.
 */
namespace System.Data.SqlClient
{
    public delegate void SqlInfoMessageEventHandler(object sender, SqlInfoMessageEventArgs e);
}
