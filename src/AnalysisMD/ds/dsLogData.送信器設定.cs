/*
 * Typed DataTable and row of dsLogData for 送信器設定: transmitter settings and log totals (name,
 * group, units, dates, count).
 */
using System;
using System.Data;

namespace AnalysisMD.ds
{
    public partial class dsLogData
    {
        /// <summary>
        /// One row per transmitter, keyed by 送信器ID. Adding a duplicate ID throws
        /// ConstraintException, and Fill merges returned rows that have the same ID.
        /// </summary>
        public class 送信器設定DataTable : TypedTableBase<送信器設定Row>
        {
            public 送信器設定DataTable()
            {
                TableName = "送信器設定";
                Columns.Add("送信器ID", typeof(int));
                Columns.Add("送信器名称", typeof(string));
                // グループ番号 is a byte, so it holds 0 to 255 and is passed as SQL TINYINT.
                Columns.Add("グループ番号", typeof(byte));
                Columns.Add("単位1", typeof(string));
                Columns.Add("単位2", typeof(string));
                // 最新日付 and 最古日付 are independent DateTime columns, so nothing in this table keeps
                // 最古日付 at or before 最新日付.
                Columns.Add("最新日付", typeof(DateTime));
                Columns.Add("最古日付", typeof(DateTime));
                Columns.Add("収録間隔", typeof(int));
                // 収録データ数 is an int, so it counts up to 2,147,483,647.
                Columns.Add("収録データ数", typeof(int));
                // The decimal-place columns are bytes holding 0 to 255; incrementing one at 255
                // wraps it to 0.
                Columns.Add("小数点位置1", typeof(byte));
                Columns.Add("小数点位置2", typeof(byte));
                PrimaryKey = new[] { Columns["送信器ID"] };
            }

            public 送信器設定Row this[int index] => (送信器設定Row)Rows[index];

            public int Count => Rows.Count;

            public 送信器設定Row New送信器設定Row() => (送信器設定Row)NewRow();

            public void Add送信器設定Row(送信器設定Row row) => Rows.Add(row);

            protected override Type GetRowType() => typeof(送信器設定Row);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new 送信器設定Row(builder);
        }

        public class 送信器設定Row : DataRow
        {
            internal 送信器設定Row(DataRowBuilder builder) : base(builder) { }

            public int 送信器ID { get => (int)this["送信器ID"]; set => this["送信器ID"] = value; }
            public string 送信器名称 { get => (string)this["送信器名称"]; set => this["送信器名称"] = value; }
            public byte グループ番号 { get => (byte)this["グループ番号"]; set => this["グループ番号"] = value; }
            public string 単位1 { get => (string)this["単位1"]; set => this["単位1"] = value; }
            public string 単位2 { get => (string)this["単位2"]; set => this["単位2"] = value; }
            /// <summary>
            /// DateTime getters unbox the field, so a date left DBNull throws InvalidCastException;
            /// test IsNull first.
            /// </summary>
            public DateTime 最新日付 { get => (DateTime)this["最新日付"]; set => this["最新日付"] = value; }
            public DateTime 最古日付 { get => (DateTime)this["最古日付"]; set => this["最古日付"] = value; }
            public int 収録間隔 { get => (int)this["収録間隔"]; set => this["収録間隔"] = value; }
            public int 収録データ数 { get => (int)this["収録データ数"]; set => this["収録データ数"] = value; }
            public byte 小数点位置1 { get => (byte)this["小数点位置1"]; set => this["小数点位置1"] = value; }
            public byte 小数点位置2 { get => (byte)this["小数点位置2"]; set => this["小数点位置2"] = value; }
        }
    }
}
