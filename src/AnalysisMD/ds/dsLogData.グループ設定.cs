/*
 * Typed DataTable and row of dsLogData for グループ設定: name and colour of the 12 transmitter groups.
 */
using System;
using System.Data;

namespace AnalysisMD.ds
{
    public partial class dsLogData
    {
        /// <summary>
        /// Builds the in-memory グループ設定 table, keyed on a byte group number, plus a typed row whose
        /// properties cast each column value. Rows come from Newグループ設定Row and are added with
        /// Addグループ設定Row.
        /// </summary>
        public class グループ設定DataTable : TypedTableBase<グループ設定Row>
        {
            public グループ設定DataTable()
            {
                TableName = "グループ設定";
                Columns.Add("グループ番号", typeof(byte));
                Columns.Add("グループ名称", typeof(string));
                Columns.Add("グループColor", typeof(int));
                // The key makes グループ番号 non-null and unique, so adding a second row with the same
                // number throws ConstraintException.
                PrimaryKey = new[] { Columns["グループ番号"] };
            }

            public グループ設定Row this[int index] => (グループ設定Row)Rows[index];

            public int Count => Rows.Count;

            public グループ設定Row Newグループ設定Row() => (グループ設定Row)NewRow();

            public void Addグループ設定Row(グループ設定Row row) => Rows.Add(row);

            protected override Type GetRowType() => typeof(グループ設定Row);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new グループ設定Row(builder);
        }

        public class グループ設定Row : DataRow
        {
            internal グループ設定Row(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// The column stores byte, so the cast holds and only 0 to 255 can be stored.
            /// </summary>
            public byte グループ番号 { get => (byte)this["グループ番号"]; set => this["グループ番号"] = value; }
            public string グループ名称 { get => (string)this["グループ名称"]; set => this["グループ名称"] = value; }
            /// <summary>
            /// The int is cast straight, so a DBNull colour throws InvalidCastException on read.
            /// </summary>
            public int グループColor { get => (int)this["グループColor"]; set => this["グループColor"] = value; }
        }
    }
}
