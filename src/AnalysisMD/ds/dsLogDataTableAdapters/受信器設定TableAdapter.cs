/*
 * TableAdapter of 受信器設定: receiver names.
 */
namespace AnalysisMD.ds.dsLogDataTableAdapters
{
    public class 受信器設定TableAdapter : TableAdapterBase<dsLogData.受信器設定DataTable>
    {
        public 受信器設定TableAdapter() : base("受信器設定") { }

        public dsLogData.受信器設定DataTable GetDataByID(int id)
        {
            // Returns the name rows whose 受信器ID equals id, by appending a WHERE clause to the base
            // SELECT.
            return GetDataBy(SelectSql + " WHERE 受信器ID = @受信器ID", P("@受信器ID", id));
        }
    }
}
