/*
 * Stands in for SQL Server's client class SqlParameterCollection (System.Data.SqlClient): the
 * parameters of a SqlCommand of the SQLite stand-in, looked up by name without case.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace System.Data.SqlClient
{
    public sealed class SqlParameterCollection : DbParameterCollection
    {
        private readonly List<SqlParameter> m_items = new List<SqlParameter>();

        internal SqlParameterCollection()
        {
        }

        public new SqlParameter this[int index]
        {
            get { return m_items[index]; }
            set { m_items[index] = value; }
        }

        public new SqlParameter this[string parameterName]
        {
            get { return m_items[IndexOfChecked(parameterName)]; }
            set { m_items[IndexOfChecked(parameterName)] = value; }
        }

        /// <summary>
        /// Unlike the SqlClient collection, which throws ArgumentException when the parameter
        /// already belongs to another collection, this stub adds it without that check.
        /// </summary>
        public SqlParameter Add(SqlParameter value)
        {
            m_items.Add(value);
            return value;
        }

        public SqlParameter Add(string parameterName, SqlDbType sqlDbType)
        {
            return Add(new SqlParameter(parameterName, sqlDbType, 0, string.Empty));
        }

        public SqlParameter Add(string parameterName, SqlDbType sqlDbType, int size, string sourceColumn)
        {
            return Add(new SqlParameter(parameterName, sqlDbType, size, sourceColumn));
        }

        public SqlParameter AddWithValue(string parameterName, object value)
        {
            return Add(new SqlParameter(parameterName, value));
        }

        public override int Count
        {
            get { return m_items.Count; }
        }

        public override object SyncRoot
        {
            get { return ((ICollection)m_items).SyncRoot; }
        }

        public override int Add(object value)
        {
            m_items.Add((SqlParameter)value);
            return m_items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values)
            {
                Add(value);
            }
        }

        public override void Clear()
        {
            m_items.Clear();
        }

        public override bool Contains(object value)
        {
            return m_items.Contains(value as SqlParameter);
        }

        public override bool Contains(string value)
        {
            return IndexOf(value) >= 0;
        }

        public override void CopyTo(Array array, int index)
        {
            ((ICollection)m_items).CopyTo(array, index);
        }

        public override IEnumerator GetEnumerator()
        {
            return m_items.GetEnumerator();
        }

        public override int IndexOf(object value)
        {
            return m_items.IndexOf(value as SqlParameter);
        }

        public override int IndexOf(string parameterName)
        {
            // A leading '@' is stripped from both names before the case-insensitive compare, so
            // "id" finds "@id"; SqlClient's IndexOf does not strip it and gives -1 for such a
            // lookup.
            string name = (parameterName ?? string.Empty).TrimStart('@');
            for (int i = 0; i < m_items.Count; i++)
            {
                if (string.Equals(m_items[i].ParameterName.TrimStart('@'), name, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        public override void Insert(int index, object value)
        {
            m_items.Insert(index, (SqlParameter)value);
        }

        public override void Remove(object value)
        {
            // A parameter that is not in the list is silently ignored here, where SqlClient throws
            // ArgumentException.
            m_items.Remove((SqlParameter)value);
        }

        public override void RemoveAt(int index)
        {
            m_items.RemoveAt(index);
        }

        public override void RemoveAt(string parameterName)
        {
            m_items.RemoveAt(IndexOfChecked(parameterName));
        }

        protected override DbParameter GetParameter(int index)
        {
            return m_items[index];
        }

        protected override DbParameter GetParameter(string parameterName)
        {
            return m_items[IndexOfChecked(parameterName)];
        }

        protected override void SetParameter(int index, DbParameter value)
        {
            m_items[index] = (SqlParameter)value;
        }

        protected override void SetParameter(string parameterName, DbParameter value)
        {
            m_items[IndexOfChecked(parameterName)] = (SqlParameter)value;
        }

        private int IndexOfChecked(string parameterName)
        {
            int index = IndexOf(parameterName);
            if (index < 0)
            {
                throw new IndexOutOfRangeException("パラメーター '" + parameterName + "' はこのコレクションにありません。");
            }
            return index;
        }
    }
}
