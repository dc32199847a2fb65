/*
 * Typed DataTable and row of dsLogData for 警報履歴: the alarm history.
 */
using System;
using System.Data;

namespace AnalysisMD.ds
{
    public partial class dsLogData
    {
        /// <summary>
        /// Each row is one alarm record carrying the receiver and transmitter IDs and names, the
        /// measured time and both channel values with their units.
        /// </summary>
        public class 警報履歴DataTable : TypedTableBase<警報履歴Row>
        {
            public 警報履歴DataTable()
            {
                TableName = "警報履歴";
                Columns.Add("発生日時", typeof(DateTime));
                Columns.Add("受信器ID", typeof(int));
                Columns.Add("受信器名", typeof(string));
                Columns.Add("送信器ID", typeof(int));
                Columns.Add("送信器名", typeof(string));
                // 測定日時 is separate from 発生日時 and is not part of the key, so it may repeat or
                // differ from the occurrence time.
                Columns.Add("測定日時", typeof(DateTime));
                Columns.Add("警報内容", typeof(string));
                // The four alarm columns are int, not bool, so each can hold any integer, and
                // TableAdapterBase passes them as SQL INT.
                Columns.Add("機器異常警報", typeof(int));
                Columns.Add("データ欠損警報", typeof(int));
                Columns.Add("CH1測定警報", typeof(int));
                // CH1 and CH2 are float values (SQL REAL), each paired with its own unit text in
                // 単位1 and 単位2.
                Columns.Add("CH1", typeof(float));
                Columns.Add("単位1", typeof(string));
                Columns.Add("CH2測定警報", typeof(int));
                Columns.Add("CH2", typeof(float));
                Columns.Add("単位2", typeof(string));
                // The key is the triple (発生日時, 受信器ID, 送信器ID), so the table holds at most one row
                // per receiver and transmitter at one moment. A repeat throws ConstraintException
                // on add and is merged on Fill.
                PrimaryKey = new[] { Columns["発生日時"], Columns["受信器ID"], Columns["送信器ID"] };
            }

            public 警報履歴Row this[int index] => (警報履歴Row)Rows[index];

            public int Count => Rows.Count;

            public 警報履歴Row New警報履歴Row() => (警報履歴Row)NewRow();

            public void Add警報履歴Row(警報履歴Row row) => Rows.Add(row);

            protected override Type GetRowType() => typeof(警報履歴Row);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new 警報履歴Row(builder);
        }

        public class 警報履歴Row : DataRow
        {
            internal 警報履歴Row(DataRowBuilder builder) : base(builder) { }

            public DateTime 発生日時 { get => (DateTime)this["発生日時"]; set => this["発生日時"] = value; }
            public int 受信器ID { get => (int)this["受信器ID"]; set => this["受信器ID"] = value; }
            public string 受信器名 { get => (string)this["受信器名"]; set => this["受信器名"] = value; }
            public int 送信器ID { get => (int)this["送信器ID"]; set => this["送信器ID"] = value; }
            public string 送信器名 { get => (string)this["送信器名"]; set => this["送信器名"] = value; }
            public DateTime 測定日時 { get => (DateTime)this["測定日時"]; set => this["測定日時"] = value; }
            public string 警報内容 { get => (string)this["警報内容"]; set => this["警報内容"] = value; }
            /// <summary>
            /// Alarm getters unbox to int, so a field left DBNull throws InvalidCastException.
            /// </summary>
            public int 機器異常警報 { get => (int)this["機器異常警報"]; set => this["機器異常警報"] = value; }
            public int データ欠損警報 { get => (int)this["データ欠損警報"]; set => this["データ欠損警報"] = value; }
            public int CH1測定警報 { get => (int)this["CH1測定警報"]; set => this["CH1測定警報"] = value; }
            /// <summary>
            /// A DBNull CH1 makes this getter throw InvalidCastException; check IsNull("CH1")
            /// before reading.
            /// </summary>
            public float CH1 { get => (float)this["CH1"]; set => this["CH1"] = value; }
            public string 単位1 { get => (string)this["単位1"]; set => this["単位1"] = value; }
            public int CH2測定警報 { get => (int)this["CH2測定警報"]; set => this["CH2測定警報"] = value; }
            public float CH2 { get => (float)this["CH2"]; set => this["CH2"] = value; }
            public string 単位2 { get => (string)this["単位2"]; set => this["単位2"] = value; }
        }
    }
}
