/*
 * Typed DataTable and row of dsLogData for 受信器登録情報: registered LAN receivers: list order No,
 * address and port.
 */
using System;
using System.Data;

namespace AnalysisMD.ds
{
    public partial class dsLogData
    {
        public class 受信器登録情報DataTable : TypedTableBase<受信器登録情報Row>
        {
            public 受信器登録情報DataTable()
            {
                TableName = "受信器登録情報";
                Columns.Add("No", typeof(int));
                Columns.Add("受信器ID", typeof(int));
                // IPアドレス and MACアドレス are plain text, so this table applies no format check. ポート is
                // an int with no range limit here.
                Columns.Add("IPアドレス", typeof(string));
                Columns.Add("MACアドレス", typeof(string));
                Columns.Add("ポート", typeof(int));
                // Keyed by the pair (No, 受信器ID), so one receiver may sit under two No values. By
                // default TableAdapterBase uses this pair to order SELECT results and to find rows
                // for UPDATE and DELETE.
                PrimaryKey = new[] { Columns["No"], Columns["受信器ID"] };
            }

            public 受信器登録情報Row this[int index] => (受信器登録情報Row)Rows[index];

            public int Count => Rows.Count;

            public 受信器登録情報Row New受信器登録情報Row() => (受信器登録情報Row)NewRow();

            public void Add受信器登録情報Row(受信器登録情報Row row) => Rows.Add(row);

            protected override Type GetRowType() => typeof(受信器登録情報Row);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new 受信器登録情報Row(builder);
        }

        public class 受信器登録情報Row : DataRow
        {
            internal 受信器登録情報Row(DataRowBuilder builder) : base(builder) { }

            public int No { get => (int)this["No"]; set => this["No"] = value; }
            public int 受信器ID { get => (int)this["受信器ID"]; set => this["受信器ID"] = value; }
            public string IPアドレス { get => (string)this["IPアドレス"]; set => this["IPアドレス"] = value; }
            public string MACアドレス { get => (string)this["MACアドレス"]; set => this["MACアドレス"] = value; }
            /// <summary>
            /// Reading ポート when the field is DBNull throws InvalidCastException.
            /// </summary>
            public int ポート { get => (int)this["ポート"]; set => this["ポート"] = value; }
        }
    }
}
