/*
 * TableAdapter of 収録データ_SQLServer: the table 収録データ (log data of all transmitters).
 * GetDataByTotalDataNum gives one row per transmitter: its newest record (日付 = newest date, with
 * that record's units and interval), 最古日付 (oldest date) and 総データ数 (record count).
 */
namespace AnalysisMD.ds.dsLogDataTableAdapters
{
    public class 収録データ_SQLServerTableAdapter : TableAdapterBase<dsLogData.収録データ_SQLServerDataTable>
    {
        public 収録データ_SQLServerTableAdapter()
            : base("収録データ", columns: new[] { "日付", "送信器ID", "CH1", "単位1", "CH2", "単位2", "収録間隔", "警報" })
        {
        }

        /// <summary>
        /// 送信器ごとの最新データ・最古日付・総データ数
        /// </summary>
        public dsLogData.収録データ_SQLServerDataTable GetDataByTotalDataNum()
        {
            return GetDataBy("SELECT d.日付, d.送信器ID, d.CH1, d.単位1, d.CH2, d.単位2, d.収録間隔, d.警報, t.最古日付, t.総データ数 " +
                "FROM (SELECT 送信器ID, MAX(日付) AS 最新日付, MIN(日付) AS 最古日付, COUNT(*) AS 総データ数 FROM 収録データ GROUP BY 送信器ID) AS t " +
                "INNER JOIN 収録データ AS d ON d.送信器ID = t.送信器ID AND d.日付 = t.最新日付 ORDER BY d.送信器ID");
        }
    }
}
