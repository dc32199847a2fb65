/*
 * TableAdapter of トレンドグラフ単位一覧: the trend graph unit list.
 */
namespace AnalysisMD.ds.dsLogDataTableAdapters
{
    public class トレンドグラフ単位一覧TableAdapter : TableAdapterBase<dsLogData.トレンドグラフ単位一覧DataTable>
    {
        public トレンドグラフ単位一覧TableAdapter() : base("トレンドグラフ単位一覧") { }

        /// <summary>
        /// Selects rows whose 単位 equals unit; an empty result means the unit is not in the list
        /// yet.
        /// </summary>
        public dsLogData.トレンドグラフ単位一覧DataTable GetDataByUnit(string unit)
        {
            return GetDataBy(SelectSql + " WHERE 単位 = @単位", P("@単位", unit));
        }

        /// <summary>
        /// IDの単位を削除する
        /// </summary>
        public int DeleteQuery(int id)
        {
            // Deletes by the row's ID, not by the unit text.
            return Execute("DELETE FROM トレンドグラフ単位一覧 WHERE ID = @ID", P("@ID", id));
        }
    }
}
