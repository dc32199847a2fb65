/*
 * TableAdapter of 送信器FTP抽出時間: FTP extraction time per transmitter.
 */
namespace AnalysisMD.ds.dsLogDataTableAdapters
{
    public class 送信器FTP抽出時間TableAdapter : TableAdapterBase<dsLogData.送信器FTP抽出時間DataTable>
    {
        public 送信器FTP抽出時間TableAdapter() : base("送信器FTP抽出時間") { }

        public dsLogData.送信器FTP抽出時間DataTable GetDataByID(int id)
        {
            // Returns only the rows whose 送信器ID equals id.
            return GetDataBy(SelectSql + " WHERE 送信器ID = @送信器ID", P("@送信器ID", id));
        }

        public int DeleteQuery(int id)
        {
            // Deletes every row for that 送信器ID, leaving rows of other transmitters in place.
            return Execute("DELETE FROM 送信器FTP抽出時間 WHERE 送信器ID = @送信器ID", P("@送信器ID", id));
        }
    }
}
