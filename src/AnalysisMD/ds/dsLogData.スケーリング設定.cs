/*
 * Typed DataTable and row of dsLogData for スケーリング設定: scaling factors x1, x2 per transmitter.
 */
using System;
using System.Data;

namespace AnalysisMD.ds
{
    public partial class dsLogData
    {
        /// <summary>
        /// Builds the in-memory スケーリング設定 table, one row per 送信器ID key with two float factors, plus
        /// a typed row whose properties cast each value. Rows come from Newスケーリング設定Row and are
        /// added with Addスケーリング設定Row.
        /// </summary>
        public class スケーリング設定DataTable : TypedTableBase<スケーリング設定Row>
        {
            public スケーリング設定DataTable()
            {
                TableName = "スケーリング設定";
                Columns.Add("送信器ID", typeof(int));
                Columns.Add("x1", typeof(float));
                Columns.Add("x2", typeof(float));
                // The key makes 送信器ID non-null and unique; a second row for the same ID throws
                // ConstraintException.
                PrimaryKey = new[] { Columns["送信器ID"] };
            }

            public スケーリング設定Row this[int index] => (スケーリング設定Row)Rows[index];

            public int Count => Rows.Count;

            public スケーリング設定Row Newスケーリング設定Row() => (スケーリング設定Row)NewRow();

            public void Addスケーリング設定Row(スケーリング設定Row row) => Rows.Add(row);

            protected override Type GetRowType() => typeof(スケーリング設定Row);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new スケーリング設定Row(builder);
        }

        public class スケーリング設定Row : DataRow
        {
            internal スケーリング設定Row(DataRowBuilder builder) : base(builder) { }

            public int 送信器ID { get => (int)this["送信器ID"]; set => this["送信器ID"] = value; }
            /// <summary>
            /// A DBNull factor throws InvalidCastException here, so test IsNull("x1") first where a
            /// value may be missing.
            /// </summary>
            public float x1 { get => (float)this["x1"]; set => this["x1"] = value; }
            public float x2 { get => (float)this["x2"]; set => this["x2"] = value; }
        }
    }
}
