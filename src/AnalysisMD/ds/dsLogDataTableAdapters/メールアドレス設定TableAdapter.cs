/*
 * TableAdapter of メールアドレス設定: mail destinations.
 * The shared base (TableAdapterBase) does all of it.
 */
namespace AnalysisMD.ds.dsLogDataTableAdapters
{
    public class メールアドレス設定TableAdapter : TableAdapterBase<dsLogData.メールアドレス設定DataTable>
    {
        public メールアドレス設定TableAdapter() : base("メールアドレス設定") { }
    }
}
