/*
 * Typed DataTable and row of dsLogData for ユーザ一覧: the users: password, rights, lockout state.
 */
using System;
using System.Data;

namespace AnalysisMD.ds
{
    public partial class dsLogData
    {
        /// <summary>
        /// One row per user, keyed by ユーザID alone, so adding a second row with the same ID throws
        /// ConstraintException. The key compares strings by the table's CaseSensitive setting,
        /// which is false unless changed, so IDs that differ only in letter case collide.
        /// </summary>
        public class ユーザ一覧DataTable : TypedTableBase<ユーザ一覧Row>
        {
            public ユーザ一覧DataTable()
            {
                TableName = "ユーザ一覧";
                Columns.Add("ユーザID", typeof(string));
                Columns.Add("フルネーム", typeof(string));
                Columns.Add("パスワード", typeof(string));
                Columns.Add("権限", typeof(string));
                // 画像番号, 電子署名権限 and 入力失敗回数 are byte columns holding 0 to 255, and TableAdapterBase
                // maps them to TINYINT. Incrementing 入力失敗回数 when it is 255 wraps it to 0.
                Columns.Add("画像番号", typeof(byte));
                Columns.Add("電子署名権限", typeof(byte));
                Columns.Add("入力失敗回数", typeof(byte));
                // A new row leaves these DateTime columns as DBNull, and its property then throws
                // InvalidCastException, so check IsNull("ロックアウト日時") before reading.
                Columns.Add("パスワード作成日時", typeof(DateTime));
                Columns.Add("ロックアウト日時", typeof(DateTime));
                PrimaryKey = new[] { Columns["ユーザID"] };
            }

            public ユーザ一覧Row this[int index] => (ユーザ一覧Row)Rows[index];

            public int Count => Rows.Count;

            public ユーザ一覧Row Newユーザ一覧Row() => (ユーザ一覧Row)NewRow();

            public void Addユーザ一覧Row(ユーザ一覧Row row) => Rows.Add(row);

            protected override Type GetRowType() => typeof(ユーザ一覧Row);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ユーザ一覧Row(builder);
        }

        public class ユーザ一覧Row : DataRow
        {
            internal ユーザ一覧Row(DataRowBuilder builder) : base(builder) { }

            public string ユーザID { get => (string)this["ユーザID"]; set => this["ユーザID"] = value; }
            public string フルネーム { get => (string)this["フルネーム"]; set => this["フルネーム"] = value; }
            public string パスワード { get => (string)this["パスワード"]; set => this["パスワード"] = value; }
            public string 権限 { get => (string)this["権限"]; set => this["権限"] = value; }
            /// <summary>
            /// Byte getters unbox exactly, so the field must hold a byte and not DBNull.
            /// </summary>
            public byte 画像番号 { get => (byte)this["画像番号"]; set => this["画像番号"] = value; }
            public byte 電子署名権限 { get => (byte)this["電子署名権限"]; set => this["電子署名権限"] = value; }
            public byte 入力失敗回数 { get => (byte)this["入力失敗回数"]; set => this["入力失敗回数"] = value; }
            public DateTime パスワード作成日時 { get => (DateTime)this["パスワード作成日時"]; set => this["パスワード作成日時"] = value; }
            public DateTime ロックアウト日時 { get => (DateTime)this["ロックアウト日時"]; set => this["ロックアウト日時"] = value; }
        }
    }
}
