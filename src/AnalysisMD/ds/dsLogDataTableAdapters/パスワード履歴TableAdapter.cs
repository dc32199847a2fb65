/*
 * TableAdapter of パスワード履歴: past passwords per user. No runs 1 (oldest) .. n; DeleteNo(user, n)
 * removes that user's n oldest, the caller then renumbers.
 */
namespace AnalysisMD.ds.dsLogDataTableAdapters
{
    public class パスワード履歴TableAdapter : TableAdapterBase<dsLogData.パスワード履歴DataTable>
    {
        public パスワード履歴TableAdapter() : base("パスワード履歴") { }

        /// <summary>
        /// ユーザの履歴を古い順(No順)に返す
        /// </summary>
        public dsLogData.パスワード履歴DataTable GetDataByOrderBy(string userid)
        {
            // Filtering by user keeps other users' histories out; with No ascending, row 0 is that
            // user's oldest entry.
            return GetDataBy(SelectSql + " WHERE ユーザID = @ユーザID ORDER BY No", P("@ユーザID", userid));
        }

        public dsLogData.パスワード履歴DataTable GetDataByPassward(string userid, string passward)
        {
            // Matches on both the user and the stored password text; a non-empty result means this
            // password already appears in that user's history.
            return GetDataBy(SelectSql + " WHERE ユーザID = @ユーザID AND パスワード = @パスワード",
                P("@ユーザID", userid), P("@パスワード", passward));
        }

        /// <summary>
        /// 履歴のあるユーザIDを1行ずつ返す(Noはそのユーザの最大No)
        /// </summary>
        public dsLogData.パスワード履歴DataTable GetDataByUseIDGroup()
        {
            // Selects only ユーザID and the aggregate aliased as No, so each row carries the newest
            // No per user, e.g. a user with entries 1..5 yields one row with No 5.
            return GetDataBy("SELECT ユーザID, MAX(No) AS No FROM パスワード履歴 GROUP BY ユーザID ORDER BY ユーザID");
        }

        /// <summary>
        /// ユーザの履歴のうちNoがno以下(古いものからno件)を削除する
        /// </summary>
        public int DeleteNo(string userid, int no)
        {
            // With history numbered 1..5, DeleteNo(user, 2) removes 1 and 2 and leaves 3..5; a no
            // of 0 or less deletes nothing.
            return Execute("DELETE FROM パスワード履歴 WHERE ユーザID = @ユーザID AND No <= @No", P("@ユーザID", userid), P("@No", no));
        }

        /// <summary>
        /// ユーザの履歴のうちNoがnoの1件を削除する
        /// </summary>
        public int DeleteUserNo(string userid, int no)
        {
            return Execute("DELETE FROM パスワード履歴 WHERE ユーザID = @ユーザID AND No = @No", P("@ユーザID", userid), P("@No", no));
        }

        public int DeleteUserID(string userid)
        {
            // Removes every history row of that one user, whatever its No.
            return Execute("DELETE FROM パスワード履歴 WHERE ユーザID = @ユーザID", P("@ユーザID", userid));
        }

        /// <summary>
        /// 全ユーザの履歴を削除する
        /// </summary>
        public int Delete()
        {
            return Execute("DELETE FROM パスワード履歴");
        }
    }
}
