/*
 * Typed DataTable and row of dsLogData for 設定データ: program settings as name/value rows (no primary
 * key).
 */
using System;
using System.Data;

namespace AnalysisMD.ds
{
    public partial class dsLogData
    {
        /// <summary>
        /// No primary key is set, so the same 項目名称 may appear on several rows and Fill appends rows
        /// instead of merging them. TableAdapterBase's SELECT then has no ORDER BY, and its UPDATE
        /// and DELETE find rows by the keys the derived adapter passes.
        /// </summary>
        public class 設定データDataTable : TypedTableBase<設定データRow>
        {
            public 設定データDataTable()
            {
                TableName = "設定データ";
                Columns.Add("項目名称", typeof(string));
                // Value columns that a row does not set stay DBNull, and their typed getters then
                // throw InvalidCastException.
                Columns.Add("設定値string", typeof(string));
                Columns.Add("設定値int", typeof(int));
                Columns.Add("設定値bool", typeof(bool));
                // 設定値DateTime maps to DATETIME2 in TableAdapterBase, and P also passes DateTime
                // values as DATETIME2.
                Columns.Add("設定値DateTime", typeof(DateTime));
            }

            public 設定データRow this[int index] => (設定データRow)Rows[index];

            public int Count => Rows.Count;

            public 設定データRow New設定データRow() => (設定データRow)NewRow();

            public void Add設定データRow(設定データRow row) => Rows.Add(row);

            protected override Type GetRowType() => typeof(設定データRow);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new 設定データRow(builder);
        }

        public class 設定データRow : DataRow
        {
            internal 設定データRow(DataRowBuilder builder) : base(builder) { }

            public string 項目名称 { get => (string)this["項目名称"]; set => this["項目名称"] = value; }
            public string 設定値string { get => (string)this["設定値string"]; set => this["設定値string"] = value; }
            public int 設定値int { get => (int)this["設定値int"]; set => this["設定値int"] = value; }
            public bool 設定値bool { get => (bool)this["設定値bool"]; set => this["設定値bool"] = value; }
            public DateTime 設定値DateTime { get => (DateTime)this["設定値DateTime"]; set => this["設定値DateTime"] = value; }
        }
    }
}
