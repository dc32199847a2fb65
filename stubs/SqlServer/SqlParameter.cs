/*
 * Stands in for SQL Server's client class SqlParameter (System.Data.SqlClient). The SQLite stand-in
 * binds it by its value: SqlCommand hands it on to a Mono.Data.Sqlite SqliteParameter (a DateTime
 * goes in the canonical text form 'yyyy-MM-dd HH:mm:ss[.fffffff]').
 */
using System.Data.Common;

namespace System.Data.SqlClient
{
    public sealed class SqlParameter : DbParameter
    {
        private string m_name = string.Empty;
        private object m_value;
        private DbType m_dbType = DbType.String;
        private SqlDbType m_sqlDbType = SqlDbType.NVarChar;
        private string m_sourceColumn = string.Empty;
        private DataRowVersion m_sourceVersion = DataRowVersion.Current;
        private ParameterDirection m_direction = ParameterDirection.Input;

        public SqlParameter()
        {
        }

        public SqlParameter(string parameterName, object value)
        {
            m_name = parameterName;
            m_value = value;
        }

        public SqlParameter(string parameterName, SqlDbType dbType, int size, string sourceColumn)
        {
            m_name = parameterName;
            m_sqlDbType = dbType;
            Size = size;
            m_sourceColumn = sourceColumn;
        }

        public override string ParameterName
        {
            get { return m_name; }
            set { m_name = value ?? string.Empty; }
        }

        public override object Value
        {
            get { return m_value; }
            // Setting a value leaves DbType and SqlDbType as they are (String / NVarChar unless
            // set), while the real SqlParameter infers them from the value; nor are the two type
            // properties kept in step.
            set { m_value = value; }
        }

        public override DbType DbType
        {
            get { return m_dbType; }
            set { m_dbType = value; }
        }

        public SqlDbType SqlDbType
        {
            get { return m_sqlDbType; }
            set { m_sqlDbType = value; }
        }

        public override ParameterDirection Direction
        {
            get { return m_direction; }
            set { m_direction = value; }
        }

        public override bool IsNullable { get; set; }

        public override int Size { get; set; }

        public override string SourceColumn
        {
            get { return m_sourceColumn; }
            set { m_sourceColumn = value ?? string.Empty; }
        }

        public override bool SourceColumnNullMapping { get; set; }

        public override DataRowVersion SourceVersion
        {
            get { return m_sourceVersion; }
            set { m_sourceVersion = value; }
        }

        public override void ResetDbType()
        {
            m_dbType = DbType.String;
            m_sqlDbType = SqlDbType.NVarChar;
        }
    }
}
