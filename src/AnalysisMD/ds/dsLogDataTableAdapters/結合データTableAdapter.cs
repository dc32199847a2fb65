/*
 * TableAdapter of 結合データ: imported log data.
 * The shared base (TableAdapterBase) does all of it.
 */
namespace AnalysisMD.ds.dsLogDataTableAdapters
{
    public class 結合データTableAdapter : TableAdapterBase<dsLogData.結合データDataTable>
    {
        public 結合データTableAdapter() : base("結合データ") { }
    }
}
