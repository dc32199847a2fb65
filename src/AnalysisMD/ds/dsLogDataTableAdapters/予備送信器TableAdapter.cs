/*
 * TableAdapter of 予備送信器: transmitters waiting outside the routing tree.
 */
namespace AnalysisMD.ds.dsLogDataTableAdapters
{
    public class 予備送信器TableAdapter : TableAdapterBase<dsLogData.予備送信器DataTable>
    {
        public 予備送信器TableAdapter() : base("予備送信器") { }

        public dsLogData.予備送信器DataTable GetDataByID(int id)
        {
            return GetDataBy(SelectSql + " WHERE 送信器ID = @送信器ID", P("@送信器ID", id));
        }

        /// <summary>
        /// 全て削除する
        /// </summary>
        public int DeleteQuery()
        {
            return Execute("DELETE FROM 予備送信器");
        }
    }
}
