/*
 * Typed DataTable and row of dsLogData for トレンドグラフ単位一覧: units offered by the trend graph with
 * their decimal places.
 */
using System;
using System.Data;

namespace AnalysisMD.ds
{
    public partial class dsLogData
    {
        /// <summary>
        /// Builds the in-memory トレンドグラフ単位一覧 table, keyed on ID, with a unit string and its
        /// decimal-place count, plus a typed row whose properties cast each value. Rows come from
        /// Newトレンドグラフ単位一覧Row and are added with Addトレンドグラフ単位一覧Row.
        /// </summary>
        public class トレンドグラフ単位一覧DataTable : TypedTableBase<トレンドグラフ単位一覧Row>
        {
            public トレンドグラフ単位一覧DataTable()
            {
                TableName = "トレンドグラフ単位一覧";
                Columns.Add("ID", typeof(int));
                Columns.Add("NO", typeof(int));
                Columns.Add("単位", typeof(string));
                Columns.Add("少数点位置", typeof(int));
                // Only ID is the key, so two rows may share a NO value; ID alone must be unique
                // and non-null.
                PrimaryKey = new[] { Columns["ID"] };
            }

            public トレンドグラフ単位一覧Row this[int index] => (トレンドグラフ単位一覧Row)Rows[index];

            public int Count => Rows.Count;

            public トレンドグラフ単位一覧Row Newトレンドグラフ単位一覧Row() => (トレンドグラフ単位一覧Row)NewRow();

            public void Addトレンドグラフ単位一覧Row(トレンドグラフ単位一覧Row row) => Rows.Add(row);

            protected override Type GetRowType() => typeof(トレンドグラフ単位一覧Row);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new トレンドグラフ単位一覧Row(builder);
        }

        public class トレンドグラフ単位一覧Row : DataRow
        {
            internal トレンドグラフ単位一覧Row(DataRowBuilder builder) : base(builder) { }

            public int ID { get => (int)this["ID"]; set => this["ID"] = value; }
            public int NO { get => (int)this["NO"]; set => this["NO"] = value; }
            /// <summary>
            /// A DBNull unit makes the string cast throw InvalidCastException; it does not yield
            /// null.
            /// </summary>
            public string 単位 { get => (string)this["単位"]; set => this["単位"] = value; }
            public int 少数点位置 { get => (int)this["少数点位置"]; set => this["少数点位置"] = value; }
        }
    }
}
