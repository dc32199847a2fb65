/*
 * Typed DataTable and row of dsLogData for 受信器設定: receiver names.
 */
using System;
using System.Data;

namespace AnalysisMD.ds
{
    public partial class dsLogData
    {
        public class 受信器設定DataTable : TypedTableBase<受信器設定Row>
        {
            public 受信器設定DataTable()
            {
                TableName = "受信器設定";
                Columns.Add("受信器ID", typeof(int));
                Columns.Add("受信器名称", typeof(string));
                // 受信器ID alone is the key, so each receiver has one name. A second row with the
                // same ID throws ConstraintException on add, and Fill merges it into the existing
                // row.
                PrimaryKey = new[] { Columns["受信器ID"] };
            }

            public 受信器設定Row this[int index] => (受信器設定Row)Rows[index];

            public int Count => Rows.Count;

            public 受信器設定Row New受信器設定Row() => (受信器設定Row)NewRow();

            public void Add受信器設定Row(受信器設定Row row) => Rows.Add(row);

            protected override Type GetRowType() => typeof(受信器設定Row);

            /// <summary>
            /// DataTable.NewRow calls this override, which is why New受信器設定Row can cast its result.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new 受信器設定Row(builder);
        }

        public class 受信器設定Row : DataRow
        {
            internal 受信器設定Row(DataRowBuilder builder) : base(builder) { }

            public int 受信器ID { get => (int)this["受信器ID"]; set => this["受信器ID"] = value; }
            /// <summary>
            /// Only the key column refuses nulls, so 受信器名称 may be DBNull, and the getter then
            /// throws InvalidCastException.
            /// </summary>
            public string 受信器名称 { get => (string)this["受信器名称"]; set => this["受信器名称"] = value; }
        }
    }
}
