/*
 * Typed DataTable and row of dsLogData for 送信器FTP抽出時間: per transmitter, the time up to which log
 * data was sent by FTP.
 */
using System;
using System.Data;

namespace AnalysisMD.ds
{
    public partial class dsLogData
    {
        public class 送信器FTP抽出時間DataTable : TypedTableBase<送信器FTP抽出時間Row>
        {
            public 送信器FTP抽出時間DataTable()
            {
                TableName = "送信器FTP抽出時間";
                Columns.Add("送信器ID", typeof(int));
                // FTP抽出時間 maps to DATETIME2 in TableAdapterBase, which keeps DateTime's
                // 100-nanosecond precision.
                Columns.Add("FTP抽出時間", typeof(DateTime));
                // 送信器ID alone is the key, so a later time must replace the value in the existing
                // row. Adding a second row for the same ID throws ConstraintException.
                PrimaryKey = new[] { Columns["送信器ID"] };
            }

            public 送信器FTP抽出時間Row this[int index] => (送信器FTP抽出時間Row)Rows[index];

            public int Count => Rows.Count;

            public 送信器FTP抽出時間Row New送信器FTP抽出時間Row() => (送信器FTP抽出時間Row)NewRow();

            public void Add送信器FTP抽出時間Row(送信器FTP抽出時間Row row) => Rows.Add(row);

            protected override Type GetRowType() => typeof(送信器FTP抽出時間Row);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new 送信器FTP抽出時間Row(builder);
        }

        public class 送信器FTP抽出時間Row : DataRow
        {
            internal 送信器FTP抽出時間Row(DataRowBuilder builder) : base(builder) { }

            public int 送信器ID { get => (int)this["送信器ID"]; set => this["送信器ID"] = value; }
            /// <summary>
            /// Reading a DBNull FTP抽出時間 throws InvalidCastException.
            /// </summary>
            public DateTime FTP抽出時間 { get => (DateTime)this["FTP抽出時間"]; set => this["FTP抽出時間"] = value; }
        }
    }
}
