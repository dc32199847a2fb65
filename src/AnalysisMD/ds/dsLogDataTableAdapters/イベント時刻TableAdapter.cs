/*
 * TableAdapter of イベント時刻: last event times per receiver and transmitter.
 */
namespace AnalysisMD.ds.dsLogDataTableAdapters
{
    public class イベント時刻TableAdapter : TableAdapterBase<dsLogData.イベント時刻DataTable>
    {
        public イベント時刻TableAdapter() : base("イベント時刻") { }

        /// <summary>
        /// 受信器とその送信器のイベント時刻を削除する
        /// </summary>
        public int DeleteReceiverID(int id)
        {
            return Execute("DELETE FROM イベント時刻 WHERE 受信器ID = @受信器ID", P("@受信器ID", id));
        }
    }
}
