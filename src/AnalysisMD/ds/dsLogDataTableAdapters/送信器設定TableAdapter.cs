/*
 * TableAdapter of 送信器設定: transmitter settings.
 */
namespace AnalysisMD.ds.dsLogDataTableAdapters
{
    public class 送信器設定TableAdapter : TableAdapterBase<dsLogData.送信器設定DataTable>
    {
        public 送信器設定TableAdapter() : base("送信器設定") { }

        public dsLogData.送信器設定DataTable GetDataByID(int id)
        {
            // Returns the settings rows whose 送信器ID equals id, by appending a WHERE clause to the
            // base SELECT.
            return GetDataBy(SelectSql + " WHERE 送信器ID = @送信器ID", P("@送信器ID", id));
        }
    }
}
