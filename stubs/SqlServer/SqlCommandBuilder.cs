/*
 * Stands in for SQL Server's client class SqlCommandBuilder (System.Data.SqlClient) for the SQLite
 * stand-in. The INSERT / UPDATE / DELETE texts are made by DbCommandBuilder from the select's
 * GetSchemaTable (Mono.Data.Sqlite gives BaseTableName and IsKey from the table's PRIMARY KEY, which the
 * stand-in makes from "ALTER TABLE t add primary key"). UPDATE and DELETE find the row by its key only
 * (ConflictOption.OverwriteChanges): SQLite keeps real values as 8-byte floats where SQL Server keeps
 * 4-byte ones, so comparing every column would miss rows that SQL Server finds.
 */
using System.Data.Common;

namespace System.Data.SqlClient
{
    public sealed class SqlCommandBuilder : DbCommandBuilder
    {
        public SqlCommandBuilder(SqlDataAdapter adapter)
        {
            QuotePrefix = "[";
            QuoteSuffix = "]";
            ConflictOption = ConflictOption.OverwriteChanges;
            DataAdapter = adapter;
        }

        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause)
        {
        }

        protected override string GetParameterName(int parameterOrdinal)
        {
            return "@p" + parameterOrdinal.ToString(Globalization.CultureInfo.InvariantCulture);
        }

        protected override string GetParameterName(string parameterName)
        {
            return "@" + parameterName;
        }

        protected override string GetParameterPlaceholder(int parameterOrdinal)
        {
            return GetParameterName(parameterOrdinal);
        }

        protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
        {
            SqlDataAdapter sqlAdapter = (SqlDataAdapter)adapter;
            if (adapter == DataAdapter)
            {
                sqlAdapter.RowUpdating -= OnRowUpdating;
            }
            else
            {
                sqlAdapter.RowUpdating += OnRowUpdating;
            }
        }

        private void OnRowUpdating(object sender, RowUpdatingEventArgs e)
        {
            RowUpdatingHandler(e);
        }
    }
}
