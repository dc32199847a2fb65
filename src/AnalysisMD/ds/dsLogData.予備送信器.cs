/*
 * Typed DataTable and row of dsLogData for 予備送信器: transmitters not yet placed in the routing tree,
 * in list order No.
 */
using System;
using System.Data;

namespace AnalysisMD.ds
{
    public partial class dsLogData
    {
        public class 予備送信器DataTable : TypedTableBase<予備送信器Row>
        {
            public 予備送信器DataTable()
            {
                TableName = "予備送信器";
                Columns.Add("No", typeof(int));
                Columns.Add("送信器ID", typeof(int));
                // The key is the pair (No, 送信器ID), so one No can hold several transmitters and one
                // transmitter can appear under several No values. Only an identical pair is
                // refused on add.
                PrimaryKey = new[] { Columns["No"], Columns["送信器ID"] };
            }

            public 予備送信器Row this[int index] => (予備送信器Row)Rows[index];

            public int Count => Rows.Count;

            public 予備送信器Row New予備送信器Row() => (予備送信器Row)NewRow();

            public void Add予備送信器Row(予備送信器Row row) => Rows.Add(row);

            protected override Type GetRowType() => typeof(予備送信器Row);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new 予備送信器Row(builder);
        }

        public class 予備送信器Row : DataRow
        {
            internal 予備送信器Row(DataRowBuilder builder) : base(builder) { }

            public int No { get => (int)this["No"]; set => this["No"] = value; }
            /// <summary>
            /// Both properties unbox to int, so reading a DBNull field throws InvalidCastException.
            /// Once the row is added, neither key column can hold DBNull.
            /// </summary>
            public int 送信器ID { get => (int)this["送信器ID"]; set => this["送信器ID"] = value; }
        }
    }
}
