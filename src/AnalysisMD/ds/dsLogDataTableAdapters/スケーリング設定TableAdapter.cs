/*
 * TableAdapter of スケーリング設定: scaling per transmitter.
 */
namespace AnalysisMD.ds.dsLogDataTableAdapters
{
    public class スケーリング設定TableAdapter : TableAdapterBase<dsLogData.スケーリング設定DataTable>
    {
        public スケーリング設定TableAdapter() : base("スケーリング設定") { }

        /// <summary>
        /// Returns only the scaling rows whose 送信器ID equals id, built by appending a WHERE clause
        /// to the base SELECT.
        /// </summary>
        public dsLogData.スケーリング設定DataTable GetDataByID(int id)
        {
            return GetDataBy(SelectSql + " WHERE 送信器ID = @送信器ID", P("@送信器ID", id));
        }
    }
}
