/*
 * Typed DataSet of the log database (namespace AnalysisMD.ds). Each table's typed DataTable and
 * row are in dsLogData.<table>.cs; the TableAdapters that read and write them are in
 * dsLogDataTableAdapters/. The code uses only the nested types, never a dsLogData instance.
 */
using System.Data;

namespace AnalysisMD.ds
{
    public partial class dsLogData : DataSet
    {
    }
}
