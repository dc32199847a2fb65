/*
 * TableAdapter of トレンドグラフ設定: the trend graph settings.
 * The shared base (TableAdapterBase) does all of it.
 */
namespace AnalysisMD.ds.dsLogDataTableAdapters
{
    public class トレンドグラフ設定TableAdapter : TableAdapterBase<dsLogData.トレンドグラフ設定DataTable>
    {
        public トレンドグラフ設定TableAdapter() : base("トレンドグラフ設定") { }
    }
}
