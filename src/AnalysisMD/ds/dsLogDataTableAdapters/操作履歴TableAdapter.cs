/*
 * TableAdapter of 操作履歴: the operation history. Searches return rows in No order, GetDataBy2000
 * the newest 2000; a period includes both ends.
 */
using System;
using System.Data.SqlClient;

namespace AnalysisMD.ds.dsLogDataTableAdapters
{
    public class 操作履歴TableAdapter : TableAdapterBase<dsLogData.操作履歴DataTable>
    {
        public 操作履歴TableAdapter() : base("操作履歴") { }

        /// <summary>
        /// 新しいものから2000件
        /// </summary>
        public dsLogData.操作履歴DataTable GetDataBy2000()
        {
            // Strips the leading "SELECT " (7 characters) from SelectSql to insert TOP 2000, so
            // SelectSql must begin with exactly that text; ORDER BY No DESC picks the highest No
            // values and returns them newest first, unlike the ascending order of Where.
            return GetDataBy("SELECT TOP 2000 " + SelectSql.Substring("SELECT ".Length) + " ORDER BY No DESC");
        }

        public dsLogData.操作履歴DataTable GetDataByPeriod(DateTime start, DateTime end)
        {
            // BETWEEN includes both ends, so an end at 00:00 of a day keeps only records stamped
            // exactly then and drops the rest of that day.
            return Where("日時 BETWEEN @開始日時 AND @終了日時", P("@開始日時", start), P("@終了日時", end));
        }

        public dsLogData.操作履歴DataTable GetDataByUserID(string userid)
        {
            return Where("ユーザID = @ユーザID", P("@ユーザID", userid));
        }

        public dsLogData.操作履歴DataTable GetDataByUserIDPeriod(string userid, DateTime start, DateTime end)
        {
            return Where("ユーザID = @ユーザID AND 日時 BETWEEN @開始日時 AND @終了日時",
                P("@ユーザID", userid), P("@開始日時", start), P("@終了日時", end));
        }

        public dsLogData.操作履歴DataTable GetDataByReceiverID(int receiverid)
        {
            return Where("受信器ID = @受信器ID", P("@受信器ID", receiverid));
        }

        public dsLogData.操作履歴DataTable GetDataByReceiverIDPeriod(int receiverid, DateTime start, DateTime end)
        {
            return Where("受信器ID = @受信器ID AND 日時 BETWEEN @開始日時 AND @終了日時",
                P("@受信器ID", receiverid), P("@開始日時", start), P("@終了日時", end));
        }

        public dsLogData.操作履歴DataTable GetDataByUserIDReceiverID(string userid, int receiverid)
        {
            return Where("ユーザID = @ユーザID AND 受信器ID = @受信器ID", P("@ユーザID", userid), P("@受信器ID", receiverid));
        }

        public dsLogData.操作履歴DataTable GetDataByUserIDReceiverIDPeriod(string userid, int receiverid, DateTime start, DateTime end)
        {
            return Where("ユーザID = @ユーザID AND 受信器ID = @受信器ID AND 日時 BETWEEN @開始日時 AND @終了日時",
                P("@ユーザID", userid), P("@受信器ID", receiverid), P("@開始日時", start), P("@終了日時", end));
        }

        public int Insert(DateTime 日時, string ユーザID, string フルネーム, int 受信器ID, string 受信器名,
            string 分類, string 操作内容, string コメント, string 詳細情報)
        {
            // Passes the values to InsertValues by position, without column names, in the order of
            // this signature.
            return InsertValues(日時, ユーザID, フルネーム, 受信器ID, 受信器名, 分類, 操作内容, コメント, 詳細情報);
        }

        private dsLogData.操作履歴DataTable Where(string condition, params SqlParameter[] parameters)
        {
            // Every filtered search goes through here, so all of them come back in ascending No
            // order; condition is fixed text from this class, while the values go in as separate
            // parameters.
            return GetDataBy(SelectSql + " WHERE " + condition + " ORDER BY No", parameters);
        }
    }
}
