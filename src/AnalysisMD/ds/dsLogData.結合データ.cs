/*
 * Typed DataTable and row of dsLogData for 結合データ: log data read from an import file before it is
 * stored.
 */
using System;
using System.Data;

namespace AnalysisMD.ds
{
    public partial class dsLogData
    {
        public class 結合データDataTable : TypedTableBase<結合データRow>
        {
            public 結合データDataTable()
            {
                TableName = "結合データ";
                // The eight columns have the same names, types and order as the first eight of
                // 収録データ_SQLServer, so values line up column by column.
                Columns.Add("日付", typeof(DateTime));
                Columns.Add("送信器ID", typeof(int));
                // CH1 and CH2 are float columns, mapped to SQL REAL by TableAdapterBase. A value
                // such as 0.1 is therefore kept to about seven significant digits.
                Columns.Add("CH1", typeof(float));
                Columns.Add("単位1", typeof(string));
                Columns.Add("CH2", typeof(float));
                Columns.Add("単位2", typeof(string));
                Columns.Add("収録間隔", typeof(int));
                Columns.Add("警報", typeof(bool));
                // Keyed by (日付, 送信器ID), so the table holds one reading per transmitter per time.
                // Adding a second row with the same pair throws ConstraintException.
                PrimaryKey = new[] { Columns["日付"], Columns["送信器ID"] };
            }

            public 結合データRow this[int index] => (結合データRow)Rows[index];

            public int Count => Rows.Count;

            public 結合データRow New結合データRow() => (結合データRow)NewRow();

            public void Add結合データRow(結合データRow row) => Rows.Add(row);

            protected override Type GetRowType() => typeof(結合データRow);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new 結合データRow(builder);
        }

        public class 結合データRow : DataRow
        {
            internal 結合データRow(DataRowBuilder builder) : base(builder) { }

            public DateTime 日付 { get => (DateTime)this["日付"]; set => this["日付"] = value; }
            public int 送信器ID { get => (int)this["送信器ID"]; set => this["送信器ID"] = value; }
            /// <summary>
            /// Each getter unboxes to its exact type, so a DBNull field such as an empty CH1 throws
            /// InvalidCastException. Test IsNull("CH1") first.
            /// </summary>
            public float CH1 { get => (float)this["CH1"]; set => this["CH1"] = value; }
            public string 単位1 { get => (string)this["単位1"]; set => this["単位1"] = value; }
            public float CH2 { get => (float)this["CH2"]; set => this["CH2"] = value; }
            public string 単位2 { get => (string)this["単位2"]; set => this["単位2"] = value; }
            public int 収録間隔 { get => (int)this["収録間隔"]; set => this["収録間隔"] = value; }
            public bool 警報 { get => (bool)this["警報"]; set => this["警報"] = value; }
        }
    }
}
