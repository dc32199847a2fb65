/*
 * Part of the SQL Server stand-in (System.Data.SqlClient classes handing on to SQLite): what kind of
 * work one statement of a rewritten T-SQL batch is (see TSqlRewriter).
 */
namespace System.Data.SqlClient
{
    internal enum TSqlKind
    {
        /// <summary>SQLite の SQL として実行する</summary>
        Sql,
        /// <summary>SQLite に意味のない管理文。何もしない</summary>
        NoOp,
        /// <summary>管理情報の問い合わせ。空の結果を返す</summary>
        EmptyResult,
        Use,
        CreateDatabase,
        DropDatabase,
        BackupDatabase,
        RestoreDatabase,
        RestoreHeaderOnly,
        RestoreFileListOnly,
        DatabaseFiles,
        AddPrimaryKey
    }
}
