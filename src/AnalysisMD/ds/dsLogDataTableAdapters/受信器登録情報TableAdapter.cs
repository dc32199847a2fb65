/*
 * TableAdapter of 受信器登録情報: registered LAN receivers. No is the list position (1 .. n): after
 * DeleteID the caller takes the rows behind the deleted one (GetDataByNo) and moves them up.
 */
namespace AnalysisMD.ds.dsLogDataTableAdapters
{
    public class 受信器登録情報TableAdapter : TableAdapterBase<dsLogData.受信器登録情報DataTable>
    {
        public 受信器登録情報TableAdapter() : base("受信器登録情報") { }

        public dsLogData.受信器登録情報DataTable GetDataByID(int id)
        {
            return GetDataBy(SelectSql + " WHERE 受信器ID = @受信器ID", P("@受信器ID", id));
        }

        /// <summary>
        /// Noがnoより後ろの行をNo順に返す
        /// </summary>
        public dsLogData.受信器登録情報DataTable GetDataByNo(int no)
        {
            return GetDataBy(SelectSql + " WHERE No > @No ORDER BY No", P("@No", no));
        }

        public int DeleteID(int id)
        {
            return Execute("DELETE FROM 受信器登録情報 WHERE 受信器ID = @受信器ID", P("@受信器ID", id));
        }
    }
}
