/*
 * TableAdapter of グループ設定: group names and colours.
 * The shared base (TableAdapterBase) does all of it.
 */
namespace AnalysisMD.ds.dsLogDataTableAdapters
{
    public class グループ設定TableAdapter : TableAdapterBase<dsLogData.グループ設定DataTable>
    {
        public グループ設定TableAdapter() : base("グループ設定") { }
    }
}
