/*
 * Typed DataTable and row of dsLogData for 送信器単位一覧: units seen per transmitter.
 */
using System;
using System.Data;

namespace AnalysisMD.ds
{
    public partial class dsLogData
    {
        public class 送信器単位一覧DataTable : TypedTableBase<送信器単位一覧Row>
        {
            public 送信器単位一覧DataTable()
            {
                TableName = "送信器単位一覧";
                Columns.Add("送信器ID", typeof(int));
                // 単位 is part of the key, so it cannot be DBNull once the row is added. Key strings
                // compare by the table's CaseSensitive setting, which is false unless changed, so
                // units that differ only in letter case count as duplicates.
                Columns.Add("単位", typeof(string));
                // Keyed by the pair (送信器ID, 単位), so each transmitter can list any number of
                // distinct units but each unit at most once. Adding a pair that is already present
                // throws ConstraintException.
                PrimaryKey = new[] { Columns["送信器ID"], Columns["単位"] };
            }

            public 送信器単位一覧Row this[int index] => (送信器単位一覧Row)Rows[index];

            public int Count => Rows.Count;

            public 送信器単位一覧Row New送信器単位一覧Row() => (送信器単位一覧Row)NewRow();

            public void Add送信器単位一覧Row(送信器単位一覧Row row) => Rows.Add(row);

            protected override Type GetRowType() => typeof(送信器単位一覧Row);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new 送信器単位一覧Row(builder);
        }

        public class 送信器単位一覧Row : DataRow
        {
            internal 送信器単位一覧Row(DataRowBuilder builder) : base(builder) { }

            public int 送信器ID { get => (int)this["送信器ID"]; set => this["送信器ID"] = value; }
            public string 単位 { get => (string)this["単位"]; set => this["単位"] = value; }
        }
    }
}
