/*
 * Typed DataTable and row of dsLogData for 操作履歴: the operation history (audit trail).
 */
using System;
using System.Data;

namespace AnalysisMD.ds
{
    public partial class dsLogData
    {
        public class 操作履歴DataTable : TypedTableBase<操作履歴Row>
        {
            public 操作履歴DataTable()
            {
                TableName = "操作履歴";
                // No counts downward from -1 in memory, so rows added before saving hold -1, -2
                // and so on. On insert, TableAdapterBase leaves No out and replaces it with the
                // IDENTITY value read back through SCOPE_IDENTITY().
                DataColumn identity = Columns.Add("No", typeof(int));
                identity.AutoIncrement = true;
                identity.AutoIncrementSeed = -1;
                identity.AutoIncrementStep = -1;
                Columns.Add("日時", typeof(DateTime));
                // ユーザID, フルネーム, 分類 and 詳細情報 have no typed properties, so they are read and written
                // through the row indexer by column name.
                Columns.Add("ユーザID", typeof(string));
                Columns.Add("フルネーム", typeof(string));
                // 受信器ID is an int column, so an absent value can only be DBNull, and the typed
                // getter throws InvalidCastException on it.
                Columns.Add("受信器ID", typeof(int));
                Columns.Add("受信器名", typeof(string));
                Columns.Add("分類", typeof(string));
                Columns.Add("操作内容", typeof(string));
                Columns.Add("コメント", typeof(string));
                Columns.Add("詳細情報", typeof(string));
                PrimaryKey = new[] { Columns["No"] };
            }

            public 操作履歴Row this[int index] => (操作履歴Row)Rows[index];

            public int Count => Rows.Count;

            public 操作履歴Row New操作履歴Row() => (操作履歴Row)NewRow();

            public void Add操作履歴Row(操作履歴Row row) => Rows.Add(row);

            protected override Type GetRowType() => typeof(操作履歴Row);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new 操作履歴Row(builder);
        }

        public class 操作履歴Row : DataRow
        {
            internal 操作履歴Row(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// 日時 is not part of the key, so rows with equal times are allowed; only No must be
            /// unique.
            /// </summary>
            public DateTime 日時 { get => (DateTime)this["日時"]; set => this["日時"] = value; }
            public int 受信器ID { get => (int)this["受信器ID"]; set => this["受信器ID"] = value; }
            public string 受信器名 { get => (string)this["受信器名"]; set => this["受信器名"] = value; }
            public string 操作内容 { get => (string)this["操作内容"]; set => this["操作内容"] = value; }
            public string コメント { get => (string)this["コメント"]; set => this["コメント"] = value; }
        }
    }
}
