/*
 * Typed DataTable and row of dsLogData for 収録データ_SQLServer: log data of the table 収録データ plus the
 * per-transmitter totals that GetDataByTotalDataNum adds (最古日付, 総データ数).
 */
using System;
using System.Data;

namespace AnalysisMD.ds
{
    public partial class dsLogData
    {
        public class 収録データ_SQLServerDataTable : TypedTableBase<収録データ_SQLServerRow>
        {
            public 収録データ_SQLServerDataTable()
            {
                TableName = "収録データ_SQLServer";
                // The first eight columns match 結合データ in name, type and order. 最古日付 and 総データ数 come
                // after them, so column order alone lines the two tables up.
                Columns.Add("日付", typeof(DateTime));
                Columns.Add("送信器ID", typeof(int));
                Columns.Add("CH1", typeof(float));
                Columns.Add("単位1", typeof(string));
                Columns.Add("CH2", typeof(float));
                Columns.Add("単位2", typeof(string));
                Columns.Add("収録間隔", typeof(int));
                Columns.Add("警報", typeof(bool));
                Columns.Add("最古日付", typeof(DateTime));
                Columns.Add("総データ数", typeof(int));
                // Keyed by (日付, 送信器ID). When Fill returns two rows with the same pair, it
                // refreshes the existing row instead of adding a second one, so the table holds
                // one row per transmitter per instant.
                PrimaryKey = new[] { Columns["日付"], Columns["送信器ID"] };
            }

            public 収録データ_SQLServerRow this[int index] => (収録データ_SQLServerRow)Rows[index];

            public int Count => Rows.Count;

            public 収録データ_SQLServerRow New収録データ_SQLServerRow() => (収録データ_SQLServerRow)NewRow();

            public void Add収録データ_SQLServerRow(収録データ_SQLServerRow row) => Rows.Add(row);

            protected override Type GetRowType() => typeof(収録データ_SQLServerRow);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new 収録データ_SQLServerRow(builder);
        }

        public class 収録データ_SQLServerRow : DataRow
        {
            internal 収録データ_SQLServerRow(DataRowBuilder builder) : base(builder) { }

            public DateTime 日付 { get => (DateTime)this["日付"]; set => this["日付"] = value; }
            /// <summary>
            /// Only 日付 and 送信器ID have typed properties. The other columns are reached through the
            /// row indexer, for example row["CH1"], which returns DBNull.Value for an empty field
            /// instead of throwing.
            /// </summary>
            public int 送信器ID { get => (int)this["送信器ID"]; set => this["送信器ID"] = value; }
        }
    }
}
