/*
 * Typed DataTable and row of dsLogData for パスワード履歴: past passwords per user, No 1 = oldest.
 */
using System;
using System.Data;

namespace AnalysisMD.ds
{
    public partial class dsLogData
    {
        /// <summary>
        /// Each row is one past password of one user; the key is the pair (ユーザID, No), so one user
        /// can have many rows and No only has to be unique within one user.
        /// </summary>
        public class パスワード履歴DataTable : TypedTableBase<パスワード履歴Row>
        {
            public パスワード履歴DataTable()
            {
                TableName = "パスワード履歴";
                Columns.Add("ユーザID", typeof(string));
                Columns.Add("No", typeof(int));
                Columns.Add("パスワード", typeof(string));
                // Setting the key makes both columns non-null and unique as a pair, so
                // Addパスワード履歴Row throws ConstraintException for a pair that is already present.
                PrimaryKey = new[] { Columns["ユーザID"], Columns["No"] };
            }

            public パスワード履歴Row this[int index] => (パスワード履歴Row)Rows[index];

            public int Count => Rows.Count;

            public パスワード履歴Row Newパスワード履歴Row() => (パスワード履歴Row)NewRow();

            public void Addパスワード履歴Row(パスワード履歴Row row) => Rows.Add(row);

            protected override Type GetRowType() => typeof(パスワード履歴Row);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new パスワード履歴Row(builder);
        }

        public class パスワード履歴Row : DataRow
        {
            internal パスワード履歴Row(DataRowBuilder builder) : base(builder) { }

            public string ユーザID { get => (string)this["ユーザID"]; set => this["ユーザID"] = value; }
            public int No { get => (int)this["No"]; set => this["No"] = value; }
            /// <summary>
            /// Getters cast the stored object, so a field left DBNull throws InvalidCastException
            /// when it is read.
            /// </summary>
            public string パスワード { get => (string)this["パスワード"]; set => this["パスワード"] = value; }
        }
    }
}
