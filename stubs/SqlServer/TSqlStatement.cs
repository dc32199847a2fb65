/*
 * Part of the SQL Server stand-in (System.Data.SqlClient classes handing on to SQLite): one statement
 * of a T-SQL batch after TSqlRewriter, either SQLite text or a file operation with its arguments.
 */
using System.Collections.Generic;

namespace System.Data.SqlClient
{
    internal sealed class TSqlStatement
    {
        internal TSqlKind Kind;
        /// <summary>SQLite の SQL (Kind = Sql)</summary>
        internal string Text;
        /// <summary>データベース名またはテーブル名</summary>
        internal string Name;
        /// <summary>バックアップファイルのパス、または主キーの列</summary>
        internal string Path;
        /// <summary>WITH STATS があるか</summary>
        internal bool Stats;
        /// <summary>OPENROWSET(BULK ...) で読んだファイル (パラメーター名 → 内容)</summary>
        internal Dictionary<string, byte[]> Blobs = new Dictionary<string, byte[]>();

        internal TSqlStatement(TSqlKind kind)
        {
            Kind = kind;
        }
    }
}
