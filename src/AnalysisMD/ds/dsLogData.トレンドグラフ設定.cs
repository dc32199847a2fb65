/*
 * Typed DataTable and row of dsLogData for トレンドグラフ設定: the trend graph settings (one row, No = 1).
 */
using System;
using System.Data;

namespace AnalysisMD.ds
{
    public partial class dsLogData
    {
        /// <summary>
        /// Builds the in-memory トレンドグラフ設定 table, keyed on an auto-numbered No, with period, plot,
        /// left-axis and right-axis settings, twenty line colours and two per-axis flags, plus a
        /// typed row whose properties cast each value. Rows come from Newトレンドグラフ設定Row, which
        /// already fills No, and are added with Addトレンドグラフ設定Row. The line colours have no typed
        /// property and are read by column name.
        /// </summary>
        public class トレンドグラフ設定DataTable : TypedTableBase<トレンドグラフ設定Row>
        {
            public トレンドグラフ設定DataTable()
            {
                TableName = "トレンドグラフ設定";
                DataColumn identity = Columns.Add("No", typeof(int));
                // Rows made here get No -1, then -2 and so on, counting down, so a new row's key
                // does not meet the positive No of a row read from storage.
                identity.AutoIncrement = true;
                identity.AutoIncrementSeed = -1;
                identity.AutoIncrementStep = -1;
                Columns.Add("開始日付", typeof(DateTime));
                Columns.Add("終了日付", typeof(DateTime));
                Columns.Add("期間範囲の初期値", typeof(int));
                Columns.Add("プロット表示", typeof(bool));
                Columns.Add("左軸単位", typeof(string));
                Columns.Add("左軸自動範囲", typeof(bool));
                Columns.Add("左軸上限", typeof(float));
                Columns.Add("左軸下限", typeof(float));
                Columns.Add("左軸基準線表示", typeof(bool));
                Columns.Add("左軸基準線1", typeof(float));
                Columns.Add("左軸基準線2", typeof(float));
                Columns.Add("右軸単位", typeof(string));
                Columns.Add("右軸自動範囲", typeof(bool));
                Columns.Add("右軸上限", typeof(float));
                Columns.Add("右軸下限", typeof(float));
                Columns.Add("右軸基準線表示", typeof(bool));
                Columns.Add("右軸基準線1", typeof(float));
                Columns.Add("右軸基準線2", typeof(float));
                // Adds ラインColor1 to ラインColor20 after 右軸基準線2 (index 18), so ラインColor i sits at
                // column index 18 + i: ラインColor1 is 19 and ラインColor20 is 38. No typed property
                // exists for them, so callers use row["ラインColor" + i].
                for (int i = 1; i <= 20; i++)
                {
                    Columns.Add("ラインColor" + i, typeof(int));
                }
                // Added after the colour loop, so these two flags sit at indexes 39 and 40 of the
                // 41 columns.
                Columns.Add("左軸逸脱数", typeof(bool));
                Columns.Add("右軸逸脱数", typeof(bool));
                // The key makes No non-null and unique; adding another row with the same No throws
                // ConstraintException.
                PrimaryKey = new[] { Columns["No"] };
            }

            public トレンドグラフ設定Row this[int index] => (トレンドグラフ設定Row)Rows[index];

            public int Count => Rows.Count;

            public トレンドグラフ設定Row Newトレンドグラフ設定Row() => (トレンドグラフ設定Row)NewRow();

            public void Addトレンドグラフ設定Row(トレンドグラフ設定Row row) => Rows.Add(row);

            protected override Type GetRowType() => typeof(トレンドグラフ設定Row);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new トレンドグラフ設定Row(builder);
        }

        public class トレンドグラフ設定Row : DataRow
        {
            internal トレンドグラフ設定Row(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Reads the auto-numbered key; a row not yet saved has a negative No.
            /// </summary>
            public int No { get => (int)this["No"]; set => this["No"] = value; }
            public DateTime 開始日付 { get => (DateTime)this["開始日付"]; set => this["開始日付"] = value; }
            public DateTime 終了日付 { get => (DateTime)this["終了日付"]; set => this["終了日付"] = value; }
            public int 期間範囲の初期値 { get => (int)this["期間範囲の初期値"]; set => this["期間範囲の初期値"] = value; }
            public bool プロット表示 { get => (bool)this["プロット表示"]; set => this["プロット表示"] = value; }
            /// <summary>
            /// Like every property here, the getter casts straight, so a DBNull value throws
            /// InvalidCastException; check IsNull with the column name first.
            /// </summary>
            public string 左軸単位 { get => (string)this["左軸単位"]; set => this["左軸単位"] = value; }
            public bool 左軸自動範囲 { get => (bool)this["左軸自動範囲"]; set => this["左軸自動範囲"] = value; }
            public float 左軸上限 { get => (float)this["左軸上限"]; set => this["左軸上限"] = value; }
            public float 左軸下限 { get => (float)this["左軸下限"]; set => this["左軸下限"] = value; }
            public bool 左軸基準線表示 { get => (bool)this["左軸基準線表示"]; set => this["左軸基準線表示"] = value; }
            public float 左軸基準線1 { get => (float)this["左軸基準線1"]; set => this["左軸基準線1"] = value; }
            public float 左軸基準線2 { get => (float)this["左軸基準線2"]; set => this["左軸基準線2"] = value; }
            public string 右軸単位 { get => (string)this["右軸単位"]; set => this["右軸単位"] = value; }
            public bool 右軸自動範囲 { get => (bool)this["右軸自動範囲"]; set => this["右軸自動範囲"] = value; }
            public float 右軸上限 { get => (float)this["右軸上限"]; set => this["右軸上限"] = value; }
            public float 右軸下限 { get => (float)this["右軸下限"]; set => this["右軸下限"] = value; }
            public bool 右軸基準線表示 { get => (bool)this["右軸基準線表示"]; set => this["右軸基準線表示"] = value; }
            public float 右軸基準線1 { get => (float)this["右軸基準線1"]; set => this["右軸基準線1"] = value; }
            public float 右軸基準線2 { get => (float)this["右軸基準線2"]; set => this["右軸基準線2"] = value; }
            public bool 左軸逸脱数 { get => (bool)this["左軸逸脱数"]; set => this["左軸逸脱数"] = value; }
            public bool 右軸逸脱数 { get => (bool)this["右軸逸脱数"]; set => this["右軸逸脱数"] = value; }
        }
    }
}
