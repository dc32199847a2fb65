/*
 * Typed DataTable and row of dsLogData for ユーザID履歴: user IDs used before, No 1 = oldest.
 */
using System;
using System.Data;

namespace AnalysisMD.ds
{
    public partial class dsLogData
    {
        /// <summary>
        /// Holds one sequence of user IDs keyed by No alone. The same No cannot appear twice even
        /// for different IDs, while one ID may appear under several No values.
        /// </summary>
        public class ユーザID履歴DataTable : TypedTableBase<ユーザID履歴Row>
        {
            public ユーザID履歴DataTable()
            {
                TableName = "ユーザID履歴";
                Columns.Add("No", typeof(int));
                Columns.Add("ユーザID", typeof(string));
                PrimaryKey = new[] { Columns["No"] };
            }

            public ユーザID履歴Row this[int index] => (ユーザID履歴Row)Rows[index];

            public int Count => Rows.Count;

            public ユーザID履歴Row NewユーザID履歴Row() => (ユーザID履歴Row)NewRow();

            /// <summary>
            /// The row must come from NewユーザID履歴Row of this table. A No that is already present
            /// throws ConstraintException, and a DBNull No throws NoNullAllowedException.
            /// </summary>
            public void AddユーザID履歴Row(ユーザID履歴Row row) => Rows.Add(row);

            protected override Type GetRowType() => typeof(ユーザID履歴Row);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ユーザID履歴Row(builder);
        }

        public class ユーザID履歴Row : DataRow
        {
            internal ユーザID履歴Row(DataRowBuilder builder) : base(builder) { }

            public int No { get => (int)this["No"]; set => this["No"] = value; }
            public string ユーザID { get => (string)this["ユーザID"]; set => this["ユーザID"] = value; }
        }
    }
}
