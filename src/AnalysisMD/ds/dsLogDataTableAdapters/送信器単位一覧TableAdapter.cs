/*
 * TableAdapter of 送信器単位一覧: units per transmitter.
 */
namespace AnalysisMD.ds.dsLogDataTableAdapters
{
    public class 送信器単位一覧TableAdapter : TableAdapterBase<dsLogData.送信器単位一覧DataTable>
    {
        public 送信器単位一覧TableAdapter() : base("送信器単位一覧") { }

        public dsLogData.送信器単位一覧DataTable GetDataByUnit(int id, string unit)
        {
            // Both conditions must hold, so the same unit under another transmitter does not
            // match; an empty result means this transmitter lacks that unit.
            return GetDataBy(SelectSql + " WHERE 送信器ID = @送信器ID AND 単位 = @単位", P("@送信器ID", id), P("@単位", unit));
        }

        /// <summary>
        /// 送信器の単位を全て削除する
        /// </summary>
        public int DeleteQuery(int id)
        {
            return Execute("DELETE FROM 送信器単位一覧 WHERE 送信器ID = @送信器ID", P("@送信器ID", id));
        }
    }
}
