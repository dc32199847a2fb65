/*
 * Stands in for SQL Server's client class SqlDataAdapter (System.Data.SqlClient) on top of the SQLite
 * stand-in's SqlCommand. Fill and Update are the standard DbDataAdapter ones: Fill opens and closes a
 * closed connection itself and runs a statement without a result set (then fills nothing); Update binds
 * each command's parameters from the row by SourceColumn / SourceVersion. RowUpdating is raised for
 * SqlCommandBuilder.
 */
using System.Data.Common;

namespace System.Data.SqlClient
{
    public sealed class SqlDataAdapter : DbDataAdapter
    {
        /// <summary>SqlCommandBuilder がコマンドを作るためのイベント</summary>
        internal event EventHandler<RowUpdatingEventArgs> RowUpdating;

        public SqlDataAdapter()
        {
        }

        public SqlDataAdapter(SqlCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public SqlDataAdapter(string selectCommandText, SqlConnection selectConnection)
        {
            SelectCommand = new SqlCommand(selectCommandText, selectConnection);
        }

        public new SqlCommand SelectCommand
        {
            get { return (SqlCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }

        public new SqlCommand InsertCommand
        {
            get { return (SqlCommand)base.InsertCommand; }
            set { base.InsertCommand = value; }
        }

        public new SqlCommand UpdateCommand
        {
            get { return (SqlCommand)base.UpdateCommand; }
            set { base.UpdateCommand = value; }
        }

        public new SqlCommand DeleteCommand
        {
            get { return (SqlCommand)base.DeleteCommand; }
            set { base.DeleteCommand = value; }
        }

        protected override void OnRowUpdating(RowUpdatingEventArgs value)
        {
            EventHandler<RowUpdatingEventArgs> handler = RowUpdating;
            if (handler != null)
            {
                handler(this, value);
            }
        }
    }
}
