/*
 * Typed DataTable and row of dsLogData for イベント時刻: last event times per receiver (送信器ID 0) and per
 * transmitter.
 */
using System;
using System.Data;

namespace AnalysisMD.ds
{
    public partial class dsLogData
    {
        /// <summary>
        /// Builds the in-memory イベント時刻 table, keyed on two int ID columns and holding seven
        /// DateTime columns, plus a row type whose properties cast each column's value to its type.
        /// The NewRowFromBuilder override makes the table create イベント時刻Row objects, so a row is
        /// taken from Newイベント時刻Row, filled in, then added with Addイベント時刻Row.
        /// </summary>
        public class イベント時刻DataTable : TypedTableBase<イベント時刻Row>
        {
            public イベント時刻DataTable()
            {
                TableName = "イベント時刻";
                Columns.Add("受信器ID", typeof(int));
                Columns.Add("送信器ID", typeof(int));
                // The time columns accept DBNull, but their properties cast directly and throw
                // InvalidCastException on a null value, so check row.IsNull(column name) before
                // reading one.
                Columns.Add("モニタリングイベント時刻", typeof(DateTime));
                Columns.Add("警報イベント時刻", typeof(DateTime));
                Columns.Add("収録データイベント時刻", typeof(DateTime));
                Columns.Add("送信器設定読み込みイベント時刻", typeof(DateTime));
                Columns.Add("送信器設定書き込みイベント時刻", typeof(DateTime));
                Columns.Add("マニュアル通信イベント時刻", typeof(DateTime));
                Columns.Add("受信器異常イベント時刻", typeof(DateTime));
                // The key pair makes both ID columns non-null and unique only as a pair: rows (1,
                // 0) and (2, 0) can coexist, but adding a second (1, 0) row makes Rows.Add throw
                // ConstraintException.
                PrimaryKey = new[] { Columns["受信器ID"], Columns["送信器ID"] };
            }

            /// <summary>
            /// Indexes by position in Rows, not by key; a key lookup goes through Rows.Find with
            /// both IDs in key order.
            /// </summary>
            public イベント時刻Row this[int index] => (イベント時刻Row)Rows[index];

            public int Count => Rows.Count;

            public イベント時刻Row Newイベント時刻Row() => (イベント時刻Row)NewRow();

            public void Addイベント時刻Row(イベント時刻Row row) => Rows.Add(row);

            protected override Type GetRowType() => typeof(イベント時刻Row);

            /// <summary>
            /// NewRow calls this, so without it NewRow would build a plain DataRow and the cast in
            /// Newイベント時刻Row would fail.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new イベント時刻Row(builder);
        }

        public class イベント時刻Row : DataRow
        {
            internal イベント時刻Row(DataRowBuilder builder) : base(builder) { }

            public int 受信器ID { get => (int)this["受信器ID"]; set => this["受信器ID"] = value; }
            public int 送信器ID { get => (int)this["送信器ID"]; set => this["送信器ID"] = value; }
            public DateTime モニタリングイベント時刻 { get => (DateTime)this["モニタリングイベント時刻"]; set => this["モニタリングイベント時刻"] = value; }
            public DateTime 警報イベント時刻 { get => (DateTime)this["警報イベント時刻"]; set => this["警報イベント時刻"] = value; }
            public DateTime 収録データイベント時刻 { get => (DateTime)this["収録データイベント時刻"]; set => this["収録データイベント時刻"] = value; }
            public DateTime 送信器設定読み込みイベント時刻 { get => (DateTime)this["送信器設定読み込みイベント時刻"]; set => this["送信器設定読み込みイベント時刻"] = value; }
            public DateTime 送信器設定書き込みイベント時刻 { get => (DateTime)this["送信器設定書き込みイベント時刻"]; set => this["送信器設定書き込みイベント時刻"] = value; }
            public DateTime マニュアル通信イベント時刻 { get => (DateTime)this["マニュアル通信イベント時刻"]; set => this["マニュアル通信イベント時刻"] = value; }
            public DateTime 受信器異常イベント時刻 { get => (DateTime)this["受信器異常イベント時刻"]; set => this["受信器異常イベント時刻"] = value; }
        }
    }
}
