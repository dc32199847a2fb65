/*
 * TableAdapter of 画面設定: screen selections.
 * The shared base (TableAdapterBase) does all of it.
 */
namespace AnalysisMD.ds.dsLogDataTableAdapters
{
    public class 画面設定TableAdapter : TableAdapterBase<dsLogData.画面設定DataTable>
    {
        public 画面設定TableAdapter() : base("画面設定") { }
    }
}
