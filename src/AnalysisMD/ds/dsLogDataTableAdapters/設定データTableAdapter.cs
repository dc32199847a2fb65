/*
 * TableAdapter of 設定データ: the name/value settings. The table has no primary key; rows are
 * updated and deleted by 項目名称.
 * The shared base (TableAdapterBase) does all of it.
 */
namespace AnalysisMD.ds.dsLogDataTableAdapters
{
    public class 設定データTableAdapter : TableAdapterBase<dsLogData.設定データDataTable>
    {
        public 設定データTableAdapter() : base("設定データ", keys: new[] { "項目名称" }) { }
    }
}
