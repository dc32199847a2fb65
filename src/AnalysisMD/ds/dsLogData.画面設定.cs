/*
 * Typed DataTable and row of dsLogData for 画面設定: groups and receivers last chosen on a screen.
 */
using System;
using System.Data;

namespace AnalysisMD.ds
{
    public partial class dsLogData
    {
        public class 画面設定DataTable : TypedTableBase<画面設定Row>
        {
            public 画面設定DataTable()
            {
                TableName = "画面設定";
                Columns.Add("画面名称", typeof(string));
                // グループ and 受信器 are int columns, so a choice is stored as a number, not as a name.
                Columns.Add("グループ", typeof(int));
                Columns.Add("受信器", typeof(int));
                // 画面名称 alone is the key, so each screen keeps one row. A new choice has to change
                // that row, because adding another row with the same name throws
                // ConstraintException.
                PrimaryKey = new[] { Columns["画面名称"] };
            }

            public 画面設定Row this[int index] => (画面設定Row)Rows[index];

            public int Count => Rows.Count;

            public 画面設定Row New画面設定Row() => (画面設定Row)NewRow();

            public void Add画面設定Row(画面設定Row row) => Rows.Add(row);

            protected override Type GetRowType() => typeof(画面設定Row);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new 画面設定Row(builder);
        }

        public class 画面設定Row : DataRow
        {
            internal 画面設定Row(DataRowBuilder builder) : base(builder) { }

            public string 画面名称 { get => (string)this["画面名称"]; set => this["画面名称"] = value; }
            /// <summary>
            /// Both ints are read by unboxing, so a DBNull in either field throws
            /// InvalidCastException.
            /// </summary>
            public int グループ { get => (int)this["グループ"]; set => this["グループ"] = value; }
            public int 受信器 { get => (int)this["受信器"]; set => this["受信器"] = value; }
        }
    }
}
