/*
 * TableAdapter of ユーザID履歴: user IDs used before. No runs 1 (oldest) .. n; DeleteNo(n) removes the
 * n oldest, the caller then renumbers.
 */
namespace AnalysisMD.ds.dsLogDataTableAdapters
{
    public class ユーザID履歴TableAdapter : TableAdapterBase<dsLogData.ユーザID履歴DataTable>
    {
        public ユーザID履歴TableAdapter() : base("ユーザID履歴") { }

        /// <summary>
        /// 履歴を古い順(No順)に返す
        /// </summary>
        public dsLogData.ユーザID履歴DataTable GetDataByOrder()
        {
            return GetDataBy(SelectSql + " ORDER BY No");
        }

        public dsLogData.ユーザID履歴DataTable GetDataByUserHistory(string userid)
        {
            return GetDataBy(SelectSql + " WHERE ユーザID = @ユーザID", P("@ユーザID", userid));
        }

        /// <summary>
        /// Noがno以下(古いものからno件)を削除する
        /// </summary>
        public int DeleteNo(int no)
        {
            return Execute("DELETE FROM ユーザID履歴 WHERE No <= @No", P("@No", no));
        }

        /// <summary>
        /// 履歴を全て削除する
        /// </summary>
        public int Delete()
        {
            return Execute("DELETE FROM ユーザID履歴");
        }
    }
}
