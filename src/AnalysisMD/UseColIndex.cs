/*
 * Column indexes of the server list grid of frmSQLServerSearch (colUserID, then colSelect).
 */
namespace AnalysisMD
{
    public enum UseColIndex
    {
        COLM_USERID = 0,
        COLM_SELECT = 1,
    }
}
