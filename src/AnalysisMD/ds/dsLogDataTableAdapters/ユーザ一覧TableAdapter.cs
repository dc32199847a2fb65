/*
 * TableAdapter of ユーザ一覧: the users.
 */
namespace AnalysisMD.ds.dsLogDataTableAdapters
{
    public class ユーザ一覧TableAdapter : TableAdapterBase<dsLogData.ユーザ一覧DataTable>
    {
        public ユーザ一覧TableAdapter() : base("ユーザ一覧") { }

        public dsLogData.ユーザ一覧DataTable GetDataByUserData(string userid)
        {
            // Filters on ユーザID; an empty table means no such user.
            return GetDataBy(SelectSql + " WHERE ユーザID = @ユーザID", P("@ユーザID", userid));
        }

        public int DeleteUserID(string userid)
        {
            // Deletes the user row only; this statement does not touch パスワード履歴.
            return Execute("DELETE FROM ユーザ一覧 WHERE ユーザID = @ユーザID", P("@ユーザID", userid));
        }

        /// <summary>
        /// 全ユーザの入力失敗回数をnumにしてロックアウト日時を消す(ロックの一括解除)
        /// </summary>
        public int UpdateLockNum(int num)
        {
            // Has no WHERE clause, so every user row gets the same count and a cleared ロックアウト日時.
            return Execute("UPDATE ユーザ一覧 SET 入力失敗回数 = @入力失敗回数, ロックアウト日時 = NULL", P("@入力失敗回数", num));
        }
    }
}
