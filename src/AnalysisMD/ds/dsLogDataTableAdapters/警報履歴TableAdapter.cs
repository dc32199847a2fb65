/*
 * TableAdapter of 警報履歴: the alarm history. Searches return rows in 発生日時 order, GetDataBy2000
 * the newest 2000; a period (on 発生日時) includes both ends.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace AnalysisMD.ds.dsLogDataTableAdapters
{
    public class 警報履歴TableAdapter : TableAdapterBase<dsLogData.警報履歴DataTable>
    {
        public 警報履歴TableAdapter() : base("警報履歴") { }

        /// <summary>
        /// 新しいものから2000件
        /// </summary>
        public dsLogData.警報履歴DataTable GetDataBy2000()
        {
            // SelectSql must start with "SELECT " for TOP 2000 to be spliced in; ordering by 発生日時
            // DESC gives the 2000 most recent alarms, newest first.
            return GetDataBy("SELECT TOP 2000 " + SelectSql.Substring("SELECT ".Length) + " ORDER BY 発生日時 DESC");
        }

        /// <summary>
        /// 主キー(発生日時・受信器ID・送信器ID)の1行
        /// </summary>
        public dsLogData.警報履歴DataTable GetDataByKey(DateTime date, int receiverid, int transmitterid)
        {
            // 発生日時 is compared for exact equality, so date must equal the stored value including
            // its time part, or no row comes back.
            return Where("発生日時 = @発生日時 AND 受信器ID = @受信器ID AND 送信器ID = @送信器ID",
                P("@発生日時", date), P("@受信器ID", receiverid), P("@送信器ID", transmitterid));
        }

        public dsLogData.警報履歴DataTable GetDataByPeriod(DateTime start, DateTime end)
        {
            return Where("発生日時 BETWEEN @開始日時 AND @終了日時", P("@開始日時", start), P("@終了日時", end));
        }

        public dsLogData.警報履歴DataTable GetDataByReceiverID(int receiverid)
        {
            return Where("受信器ID = @受信器ID", P("@受信器ID", receiverid));
        }

        public dsLogData.警報履歴DataTable GetDataByReceiverIDPeriod(int receiverid, DateTime start, DateTime end)
        {
            return Where("受信器ID = @受信器ID AND 発生日時 BETWEEN @開始日時 AND @終了日時",
                P("@受信器ID", receiverid), P("@開始日時", start), P("@終了日時", end));
        }

        public dsLogData.警報履歴DataTable GetDataByTransmitterID(int transmitterid)
        {
            // Filters on 送信器ID alone, so that transmitter's alarms under any receiver are
            // included.
            return Where("送信器ID = @送信器ID", P("@送信器ID", transmitterid));
        }

        public dsLogData.警報履歴DataTable GetDataByTransmitterIDPeriod(int transmitterid, DateTime start, DateTime end)
        {
            return Where("送信器ID = @送信器ID AND 発生日時 BETWEEN @開始日時 AND @終了日時",
                P("@送信器ID", transmitterid), P("@開始日時", start), P("@終了日時", end));
        }

        public dsLogData.警報履歴DataTable GetDataByReceiverIDTransmitterID(int receiverid, int transmitterid)
        {
            // Both IDs must match, so a transmitter's alarms under a different receiver are left
            // out.
            return Where("受信器ID = @受信器ID AND 送信器ID = @送信器ID", P("@受信器ID", receiverid), P("@送信器ID", transmitterid));
        }

        public dsLogData.警報履歴DataTable GetDataByReceiverIDTransmitterIDPeriod(int receiverid, int transmitterid,
            DateTime start, DateTime end)
        {
            return Where("受信器ID = @受信器ID AND 送信器ID = @送信器ID AND 発生日時 BETWEEN @開始日時 AND @終了日時",
                P("@受信器ID", receiverid), P("@送信器ID", transmitterid), P("@開始日時", start), P("@終了日時", end));
        }

        /// <summary>
        /// 1行だけ書き込む
        /// </summary>
        public int Update(DataRow row)
        {
            // Hands Adapter.Update a one-element array holding just this row, so other changed
            // rows of the same table are not written by this call.
            return Adapter.Update(new[] { row });
        }

        private dsLogData.警報履歴DataTable Where(string condition, params SqlParameter[] parameters)
        {
            // All filtered searches come back ascending by 発生日時, oldest first, the reverse of
            // GetDataBy2000.
            return GetDataBy(SelectSql + " WHERE " + condition + " ORDER BY 発生日時", parameters);
        }
    }
}
