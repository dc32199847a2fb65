/*
 * Typed DataTable and row of dsLogData for メールアドレス設定: mail destinations (No 1..n) and the groups
 * each one receives.
 */
using System;
using System.Data;

namespace AnalysisMD.ds
{
    public partial class dsLogData
    {
        public class メールアドレス設定DataTable : TypedTableBase<メールアドレス設定Row>
        {
            public メールアドレス設定DataTable()
            {
                TableName = "メールアドレス設定";
                // No numbers itself, so new rows get -1, -2, -3 and so on in memory.
                // TableAdapterBase leaves this column out of INSERT and copies the server's
                // IDENTITY value back into it after the insert.
                DataColumn identity = Columns.Add("No", typeof(int));
                identity.AutoIncrement = true;
                identity.AutoIncrementSeed = -1;
                identity.AutoIncrementStep = -1;
                Columns.Add("送信先アドレス送信可否", typeof(bool));
                Columns.Add("送信先アドレス", typeof(string));
                // Adds twelve bool columns named 送信先グループ1 to 送信先グループ12, in that order. The row
                // properties below read them by those exact names, so changing the loop's range
                // means changing the properties too.
                for (int i = 1; i <= 12; i++)
                {
                    Columns.Add("送信先グループ" + i, typeof(bool));
                }
                // This column comes after the twelve group columns, so TableAdapterBase's column
                // list and INSERT parameters also place it last, because both follow column order.
                Columns.Add("収録データ欠損時", typeof(bool));
                PrimaryKey = new[] { Columns["No"] };
            }

            public メールアドレス設定Row this[int index] => (メールアドレス設定Row)Rows[index];

            public int Count => Rows.Count;

            public メールアドレス設定Row Newメールアドレス設定Row() => (メールアドレス設定Row)NewRow();

            public void Addメールアドレス設定Row(メールアドレス設定Row row) => Rows.Add(row);

            protected override Type GetRowType() => typeof(メールアドレス設定Row);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new メールアドレス設定Row(builder);
        }

        public class メールアドレス設定Row : DataRow
        {
            /// <summary>
            /// Rows are created only through NewRowFromBuilder, that is by Newメールアドレス設定Row, so each
            /// one carries this table's columns.
            /// </summary>
            internal メールアドレス設定Row(DataRowBuilder builder) : base(builder) { }

            public int No { get => (int)this["No"]; set => this["No"] = value; }
            /// <summary>
            /// Bool getters cast the stored object, so a column left DBNull throws
            /// InvalidCastException instead of reading as false.
            /// </summary>
            public bool 送信先アドレス送信可否 { get => (bool)this["送信先アドレス送信可否"]; set => this["送信先アドレス送信可否"] = value; }
            public string 送信先アドレス { get => (string)this["送信先アドレス"]; set => this["送信先アドレス"] = value; }
            public bool 送信先グループ1 { get => (bool)this["送信先グループ1"]; set => this["送信先グループ1"] = value; }
            public bool 送信先グループ2 { get => (bool)this["送信先グループ2"]; set => this["送信先グループ2"] = value; }
            public bool 送信先グループ3 { get => (bool)this["送信先グループ3"]; set => this["送信先グループ3"] = value; }
            public bool 送信先グループ4 { get => (bool)this["送信先グループ4"]; set => this["送信先グループ4"] = value; }
            public bool 送信先グループ5 { get => (bool)this["送信先グループ5"]; set => this["送信先グループ5"] = value; }
            public bool 送信先グループ6 { get => (bool)this["送信先グループ6"]; set => this["送信先グループ6"] = value; }
            public bool 送信先グループ7 { get => (bool)this["送信先グループ7"]; set => this["送信先グループ7"] = value; }
            public bool 送信先グループ8 { get => (bool)this["送信先グループ8"]; set => this["送信先グループ8"] = value; }
            public bool 送信先グループ9 { get => (bool)this["送信先グループ9"]; set => this["送信先グループ9"] = value; }
            public bool 送信先グループ10 { get => (bool)this["送信先グループ10"]; set => this["送信先グループ10"] = value; }
            public bool 送信先グループ11 { get => (bool)this["送信先グループ11"]; set => this["送信先グループ11"] = value; }
            public bool 送信先グループ12 { get => (bool)this["送信先グループ12"]; set => this["送信先グループ12"] = value; }
            public bool 収録データ欠損時 { get => (bool)this["収録データ欠損時"]; set => this["収録データ欠損時"] = value; }
        }
    }
}
