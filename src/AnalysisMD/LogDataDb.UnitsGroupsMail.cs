/*
 * Reads and writes the smaller configuration tables (予備送信器, 画面設定, トレンドグラフ単位一覧, 送信器単位一覧,
 * 送信器FTP抽出時間, グループ設定, スケーリング設定, メールアドレス設定) and reads ユーザ一覧. Each method creates its own typed
 * TableAdapter on a new SqlConnection from ConnectionSQLServer, runs a GetData, query or Update,
 * and in most cases closes the connection in finally if it is still open. Reads either return a
 * typed DataTable or copy rows into the shared m_data model for groups and mails. Writes either
 * upsert by key or append rows. Errors are logged through m_debug; most methods swallow them, and
 * UpdateMailAddress rethrows.
 */
using System;
using System.Data;
using System.Data.SqlClient;


namespace AnalysisMD
{
        public partial class LogDataDb : IDisposable
    {
        #region 予備送信器データ更新

        /// <summary>
        /// 予備送信器のデータをデータベースで更新する
        /// </summary>
        /// <param name="tbtrn"></param>
        public void UpdateUnRegTransmitterData(ds.dsLogData.予備送信器DataTable tbtrn)
        {
            // Pushes whatever changes the caller made to tbtrn: Added rows become INSERTs,
            // Modified rows UPDATEs and Deleted rows DELETEs, according to each row's RowState.
            // Errors are logged and swallowed, so after a failure some rows in the caller's table
            // can still be marked as changed.
            ds.dsLogDataTableAdapters.予備送信器TableAdapter adptrn = new ds.dsLogDataTableAdapters.予備送信器TableAdapter();
            try
            {
                SqlConnection cnn = new SqlConnection();
                cnn.ConnectionString = ConnectionSQLServer();
                adptrn.Connection = cnn;

                adptrn.Update(tbtrn);
            }
            catch (Exception e)
            {
                m_debug.DebugLog("UpdateUnRegTransmitterData", e);
            }
            finally
            {
                // The adapter opens and closes a closed connection on its own during Update and
                // GetData, so this only acts if the connection was left open.
                if (adptrn.Connection.State == ConnectionState.Open)
                {
                    adptrn.Connection.Close();
                }
            }
        }

        #endregion

        #region 画面設定

        /// <summary>
        /// 画面設定の情報をデータベースから取得する
        /// </summary>
        /// <returns>画面設定のデータテーブル型</returns>
        public ds.dsLogData.画面設定DataTable ReadScreenSetting()
        {

            // Returns every 画面設定 row. On any error the empty table created here is returned
            // instead, so an empty result can mean either no rows or a failed read.
            ds.dsLogDataTableAdapters.画面設定TableAdapter adpscreen = new ds.dsLogDataTableAdapters.画面設定TableAdapter();
            ds.dsLogData.画面設定DataTable tbscreen = new ds.dsLogData.画面設定DataTable();
            try
            {
                SqlConnection cnn = new SqlConnection();
                cnn.ConnectionString = ConnectionSQLServer();
                adpscreen.Connection = cnn;

                tbscreen = adpscreen.GetData();
                
            }
            catch (Exception e)
            {
                m_debug.DebugLog("ReadScreenSetting", e);
            }
            finally
            {
                if (adpscreen.Connection.State == ConnectionState.Open)
                {
                    adpscreen.Connection.Close();
                }
            }

            return tbscreen;

        }

        /// <summary>
        /// 画面設定の情報をデータベースで更新する
        /// </summary>
        /// <param name="tbscreen">データベースから読み出された画面設定データ</param>
        public void UpdateScreenSetting(ds.dsLogData.画面設定DataTable tbscreen)
        {
            // Writes the caller's changes to 画面設定 by RowState; errors are logged and not reported
            // back.
            ds.dsLogDataTableAdapters.画面設定TableAdapter adpscreen = new ds.dsLogDataTableAdapters.画面設定TableAdapter();
            try
            {


                SqlConnection cnn = new SqlConnection();
                cnn.ConnectionString = ConnectionSQLServer();
                adpscreen.Connection = cnn;

                adpscreen.Update(tbscreen);
            }
            catch (Exception e)
            {
                m_debug.DebugLog("UpdateScreenSetting", e);
            }
            finally
            {
                if (adpscreen.Connection.State == ConnectionState.Open)
                {
                    adpscreen.Connection.Close();
                }
            }

        }
        #endregion

        #region 単位一覧

        /// <summary>
        /// 単位一覧のデータを取得する
        /// </summary>
        /// <returns>単位一覧データテーブル</returns>
        public ds.dsLogData.トレンドグラフ単位一覧DataTable ReadUnitListData()
        {
            // This overload discards the error text. Callers that must tell a failure from an
            // empty table use the ref overload.
            string strerror = string.Empty;

            return ReadUnitListData(ref  strerror);
        }

        /// <summary>
        /// ＤＢエラーの為、追加
        /// </summary>
        /// <param name="strerror"></param>
        /// <returns></returns>
        public ds.dsLogData.トレンドグラフ単位一覧DataTable ReadUnitListData(ref string strerror)
        {
            // On success, strerror is left as passed in and the filled table is returned. On
            // failure, strerror receives the exception message and the empty table created here is
            // returned.
            ds.dsLogDataTableAdapters.トレンドグラフ単位一覧TableAdapter adpunit = new ds.dsLogDataTableAdapters.トレンドグラフ単位一覧TableAdapter();
            ds.dsLogData.トレンドグラフ単位一覧DataTable tb = new ds.dsLogData.トレンドグラフ単位一覧DataTable();
            try
            {

                SqlConnection cnn = new SqlConnection();
                cnn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
                adpunit.Connection = cnn;

                tb = adpunit.GetData();
            }
            catch (Exception e)
            {
                m_debug.DebugLog("ReadUnitListData", e);
                strerror = e.Message ;
            }
            finally
            {
                if (adpunit.Connection.State == ConnectionState.Open)
                {
                    adpunit.Connection.Close();
                }
                // The adapter is disposed once the connection state has been checked, so it must
                // not be reused after this method.
                adpunit.Dispose();
            }

            return tb;

        }

        public bool UpdateALLUnitList(ds.dsLogData.トレンドグラフ単位一覧DataTable tb, System.Collections.ArrayList arunit)
        {
            // Saves tb first and then deletes each unit ID listed in arunit with DeleteQuery. It
            // returns false on the first exception and true otherwise.
            ds.dsLogDataTableAdapters.トレンドグラフ単位一覧TableAdapter adpunit = new ds.dsLogDataTableAdapters.トレンドグラフ単位一覧TableAdapter();

            SqlConnection cnn = new SqlConnection();
            cnn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
            // The connection is assigned outside the try block, so an exception from
            // ConnectionSQLServer reaches the caller instead of returning false.
            adpunit.Connection = cnn;

            try
            {
                adpunit.Update(tb);

                // Each ArrayList element goes through Convert.ToInt32, so elements must be numbers
                // or numeric strings. Because the deletes run after Update, an ID present both in
                // tb and in arunit ends up deleted. No transaction spans these statements, so a
                // failure part-way leaves the Update and the earlier deletes in the database.
                for (int i = 0; i < arunit.Count; i++)
                {
                    adpunit.DeleteQuery(Convert.ToInt32(arunit[i]));
                }
            }
            catch (Exception e)
            {
                m_debug.DebugLog("UpdateALLUnitList", e);
                return false;
            }
            finally
            {
                if (adpunit.Connection.State == ConnectionState.Open)
                {
                    adpunit.Connection.Close();
                }
            }

            return true;
        }
        /// <summary>
        /// グラフ単位一覧のデータを更新する
        /// </summary>
        /// <param name="_beforeunit">変更前の単位</param>
        /// <param name="_afterunit">変更後の単位</param>
        /// <param name="_decimal">少数部表示桁数</param>
        public void UpdateUnitList(string _beforeunit, string _afterunit, int _decimal)
        {
            // Looks up the unit row by its current name and renames it to _afterunit with the new
            // 少数点位置. When no row has _beforeunit, nothing changes and no error is reported.
            ds.dsLogDataTableAdapters.トレンドグラフ単位一覧TableAdapter adpunit = new ds.dsLogDataTableAdapters.トレンドグラフ単位一覧TableAdapter();
            ds.dsLogData.トレンドグラフ単位一覧Row[] rows = null;

            SqlConnection cnn = new SqlConnection();
            cnn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
            adpunit.Connection = cnn;

            try
            {
                 ds.dsLogData.トレンドグラフ単位一覧DataTable tb = adpunit.GetDataByUnit(_beforeunit);
                 rows = (ds.dsLogData.トレンドグラフ単位一覧Row[])tb.Select();
                
                // Only the first returned row is changed, even if several rows share the old unit
                // name.
                if (rows.Length > 0)
                {
                    rows[0].単位 = _afterunit;
                    rows[0].少数点位置 = _decimal;
                    adpunit.Update(tb);
                }

            }
            catch (Exception e)
            {
                m_debug.DebugLog("UpdateUnitList", e);
            }
            finally
            {
                if (adpunit.Connection.State == ConnectionState.Open)
                {
                    adpunit.Connection.Close();
                }
            }
        }

        public void UpdateUnitNO(string _unit, int no)
        {
            // Sets NO on the row whose unit equals _unit. Because 単位 is assigned the same value it
            // was looked up by, the name stays the same.
            ds.dsLogDataTableAdapters.トレンドグラフ単位一覧TableAdapter adpunit = new ds.dsLogDataTableAdapters.トレンドグラフ単位一覧TableAdapter();
            ds.dsLogData.トレンドグラフ単位一覧Row[] rows = null;

            SqlConnection cnn = new SqlConnection();
            cnn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
            adpunit.Connection = cnn;

            try
            {
                ds.dsLogData.トレンドグラフ単位一覧DataTable tb = adpunit.GetDataByUnit(_unit);
                rows = (ds.dsLogData.トレンドグラフ単位一覧Row[])tb.Select();

                if (rows.Length > 0)
                {
                    rows[0].単位 = _unit;
                    rows[0].NO = no;
                    adpunit.Update(tb);
                }

            }
            catch (Exception e)
            {
                // Errors here are logged under the UpdateUnitList tag, so log entries from both
                // methods share that label.
                m_debug.DebugLog("UpdateUnitList", e);
            }
            finally
            {
                if (adpunit.Connection.State == ConnectionState.Open)
                {
                    adpunit.Connection.Close();
                }
            }
        }

        /// <summary>
        /// グラフ単位一覧のデータを増加する
        /// </summary>
        /// <param name="unit">単位</param>
        /// <param name="decpoint">少数部表示桁数</param>
        public bool InsertUnitList(string unit, int decpoint)
        {
            // Adds a unit only when GetDataByUnit finds none with that name; an existing unit
            // returns true with no change. The new row gets the smallest unused ID from 0 to 29
            // and a NO one above the current maximum.
            ds.dsLogDataTableAdapters.トレンドグラフ単位一覧TableAdapter adpunit = new ds.dsLogDataTableAdapters.トレンドグラフ単位一覧TableAdapter();
            ds.dsLogData.トレンドグラフ単位一覧Row[] rows = null;

            SqlConnection cnn = new SqlConnection();
            cnn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
            adpunit.Connection = cnn;

            try
            {
                ds.dsLogData.トレンドグラフ単位一覧DataTable tb = adpunit.GetDataByUnit(unit);
                rows = (ds.dsLogData.トレンドグラフ単位一覧Row[])tb.Select();

                if (rows.Length <= 0)
                {
                    SqlCommand cm;
                    SqlDataReader rd;
                    string strsql = string.Empty;
                    // index starts at 30, which marks "no free ID". The loop probes IDs 0 to 29 in
                    // order, with one query and one open/close each, and stops at the first ID
                    // with no row. For example, with IDs 0, 1 and 3 in use, probes 0 and 1 find
                    // rows, probe 2 finds none, and index becomes 2.
                    int index = 30;
                    for (int i = 0; i < 30; i++)
                    {
                        // レコードＩＤ一覧の最小値取得
                        cnn.Open();
                        strsql = "SELECT ID FROM トレンドグラフ単位一覧 WHERE id = @id";
                        cm = new SqlCommand(strsql, cnn);
                        cm.Parameters.AddWithValue("@id", i);
                        rd = cm.ExecuteReader();
                        if (rd.Read() == false)
                        {
                            index = i;
                            cnn.Close();
                            break;
                        }
                        cnn.Close();
                    }

                    // When all 30 IDs are taken, nothing is inserted and false is returned; this
                    // is the only false result that does not come from an exception.
                    if (index >= 30)
                    {
                        return false;
                    }

                    if (index < 30)
                    {
                        int no = 0;

                        // ＮＯ一覧の最大値取得
                        cnn.Open();
                        // On an empty table MAX(NO) returns one row holding NULL, so no stays 0
                        // and the new unit gets NO 1. With a current maximum of 5, the new NO is
                        // 6.
                        strsql = "SELECT MAX(NO) AS NO FROM トレンドグラフ単位一覧";
                        cm = new SqlCommand(strsql, cnn);
                        rd = cm.ExecuteReader();
                        if (rd.Read())
                        {
                            if (rd.GetValue(0) != System.DBNull.Value)
                            {
                                no = Convert.ToInt32(rd.GetValue(0));
                            }
                        }
                        cnn.Close();

                        ds.dsLogData.トレンドグラフ単位一覧Row dr = null;
                        dr = tb.Newトレンドグラフ単位一覧Row();
                        dr.ID = index;
                        dr.単位 = unit;
                        dr.NO = no + 1;
                        dr.少数点位置 = decpoint;
                        tb.Addトレンドグラフ単位一覧Row(dr);

                        // Update inserts the single Added row; the adapter reopens the connection
                        // that was closed just above.
                        adpunit.Update(tb);

                    }

                }
            }
            catch (Exception e)
            {
                m_debug.DebugLog("InsertUnitList", e);
                return false;
            }
            finally
            {
                if (adpunit.Connection.State == ConnectionState.Open)
                {
                    adpunit.Connection.Close();
                }
            }


            return true;

        }

        /// <summary>
        /// グラフ単位一覧のデータを削除する
        /// </summary>
        /// <param name="id">ID</param>
        public bool DeleteUnitList(int id)
        {
            // Deletes the unit with the given ID. It returns false when DeleteQuery reports zero
            // affected rows (no such ID) or throws, and true when at least one row was removed.
            ds.dsLogDataTableAdapters.トレンドグラフ単位一覧TableAdapter adpunit = new ds.dsLogDataTableAdapters.トレンドグラフ単位一覧TableAdapter();

            try
            {
                SqlConnection cnn = new SqlConnection();
                cnn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
                adpunit.Connection = cnn;

                int count = adpunit.DeleteQuery(id);
                if (count == 0)
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                m_debug.DebugLog("DeleteUnitList", e);
                return false;
            }
            finally
            {
                if (adpunit.Connection.State == ConnectionState.Open)
                {
                    adpunit.Connection.Close();
                }
            }


            return true;

        }
        #endregion

        #region 送信器の単位

        /// <summary>
        /// 送信器の単位を取得する
        /// </summary>
        /// <returns>単位一覧データテーブル</returns>
        public ds.dsLogData.送信器単位一覧DataTable ReadUnit()
        {
            // This overload discards the error text, in the same way as ReadUnitListData.
            string strerror = string.Empty;

            return ReadUnit(ref strerror);
        }

        
        public ds.dsLogData.送信器単位一覧DataTable ReadUnit(ref string strerr)
        {
            // Same contract as the ref overload of ReadUnitListData: the error message goes to
            // strerr, the empty table is returned on failure, and the adapter is disposed at the
            // end.
            ds.dsLogDataTableAdapters.送信器単位一覧TableAdapter adpunit = new ds.dsLogDataTableAdapters.送信器単位一覧TableAdapter();
            ds.dsLogData.送信器単位一覧DataTable tb = new ds.dsLogData.送信器単位一覧DataTable();
            try
            {

                SqlConnection cnn = new SqlConnection();
                cnn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
                adpunit.Connection = cnn;

                tb = adpunit.GetData();
            }
            catch (Exception e)
            {
                m_debug.DebugLog("ReadUnit", e);
                strerr = e.Message;
            }
            finally
            {
                if (adpunit.Connection.State == ConnectionState.Open)
                {
                    adpunit.Connection.Close();
                }
                adpunit.Dispose();
            }

            return tb;

        }
#endregion

        #region 送信器単位

        /// <summary>
        /// 送信器単位のデータを挿入する
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="_unit">単位</param>
        public void InsertUnit(int id, string _unit)
        {
            // Adds the (id, _unit) pair to 送信器単位一覧 unless GetDataByUnit(id, _unit) already returns
            // a row, so repeated calls with the same pair insert it only once. The caller is not
            // told whether a row was added or skipped, or whether an error occurred.
            ds.dsLogDataTableAdapters.送信器単位一覧TableAdapter adpunit = new ds.dsLogDataTableAdapters.送信器単位一覧TableAdapter();
            ds.dsLogData.送信器単位一覧Row[] rows = null;

            SqlConnection cnn = new SqlConnection();
            cnn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
            adpunit.Connection = cnn;

            try
            {
                ds.dsLogData.送信器単位一覧DataTable tb = adpunit.GetDataByUnit(id, _unit);
                rows = (ds.dsLogData.送信器単位一覧Row[])tb.Select();

                if (rows.Length <= 0)
                {
                    ds.dsLogData.送信器単位一覧Row dr = null;
                    dr = tb.New送信器単位一覧Row();
                    dr.送信器ID = id;
                    dr.単位 = _unit;
                    tb.Add送信器単位一覧Row(dr);

                    adpunit.Update(tb);
                }
            }
            catch (Exception e)
            {
                m_debug.DebugLog("InsertUnit", e);
            }
            finally
            {
                if (adpunit.Connection.State == ConnectionState.Open)
                {
                    adpunit.Connection.Close();
                }
            }
        }
        #endregion

        #region FTP抽出時間

        /// <summary>
        /// 送信器のFTP抽出時間を取得する
        /// </summary>
        /// <param name="id">ID</param>
        public DateTime ReadFtpDateTime(int id)
        {
            // Returns the stored FTP抽出時間 for transmitter id. It returns default(DateTime), the
            // same as DateTime.MinValue, when there is no row, the column is null or the read
            // fails.
            ds.dsLogDataTableAdapters.送信器FTP抽出時間TableAdapter adpunit = new ds.dsLogDataTableAdapters.送信器FTP抽出時間TableAdapter();
            ds.dsLogData.送信器FTP抽出時間DataTable tb = new ds.dsLogData.送信器FTP抽出時間DataTable();
            DateTime dt;
            dt = new DateTime();

            try
            {
                SqlConnection cnn = new SqlConnection();
                cnn.ConnectionString = ConnectionSQLServer();
                adpunit.Connection = cnn;

                tb = adpunit.GetDataByID(id);

                if (tb.Rows.Count > 0)
                {
                    ds.dsLogData.送信器FTP抽出時間Row[] rows = null;
                    rows = (ds.dsLogData.送信器FTP抽出時間Row[])tb.Select();
                    if (rows.Length > 0)
                    {
                        // The DBNull check has to come before reading the typed property, because
                        // a typed row's property throws StrongTypingException on a null column.
                        if (rows[0]["FTP抽出時間"] != DBNull.Value)
                        {
                            dt = rows[0].FTP抽出時間;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                m_debug.DebugLog("ReadFtpDateTime", e);
            }
            finally
            {
                if (adpunit.Connection.State == ConnectionState.Open)
                {
                    adpunit.Connection.Close();
                }
            }


            return dt;
        }

        /// <summary>
        /// 送信器のFTP抽出時間を更新する
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="dt">FTP抽出時間</param>
        public void UpdateFtpDateTime(int id,DateTime dt)
        {
            // Upserts by 送信器ID: it updates the first row GetDataByID returns, or appends a new row
            // with that ID, then sets FTP抽出時間 and saves. Errors are only logged.
            ds.dsLogDataTableAdapters.送信器FTP抽出時間TableAdapter adpunit = new ds.dsLogDataTableAdapters.送信器FTP抽出時間TableAdapter();

            try
            {
                SqlConnection cnn = new SqlConnection();
                cnn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
                adpunit.Connection = cnn;

                ds.dsLogData.送信器FTP抽出時間DataTable tb = adpunit.GetDataByID(id);
                ds.dsLogData.送信器FTP抽出時間Row dr;

                if (tb.Rows.Count > 0)
                {
                    dr = (ds.dsLogData.送信器FTP抽出時間Row)tb.Rows[0];
                }
                else
                {
                    dr = tb.New送信器FTP抽出時間Row();
                    dr.送信器ID = id;
                    tb.Add送信器FTP抽出時間Row(dr);
                }
                // Assigned after the branch so that it applies to both the existing row and the
                // new one.
                dr.FTP抽出時間 = dt;
                adpunit.Update(tb);
            }
            catch (Exception e)
            {
                m_debug.DebugLog("UpdateFtpDateTime", e);
            }
            finally
            {
                if (adpunit.Connection.State == ConnectionState.Open)
                {
                    adpunit.Connection.Close();
                }
            }
        }
        #endregion

        #region グループ設定

        /// <summary>
        /// グループ設定情報をデータベースに登録する
        /// </summary>
        public void InsertGroupData()
        {
            // Appends twelve rows numbered 1 to 12 from m_data.Group, storing each color as its
            // ARGB int. Nothing is read first, so the rows are added whether or not groups are
            // already stored. m_data.Group needs at least twelve entries, or the indexer throws
            // and nothing is saved.
            ds.dsLogDataTableAdapters.グループ設定TableAdapter adpgroup = new ds.dsLogDataTableAdapters.グループ設定TableAdapter();
            ds.dsLogData.グループ設定DataTable tbgroup = new ds.dsLogData.グループ設定DataTable();
            ds.dsLogData.グループ設定Row siteNewRow = null;

            try
            {
                SqlConnection cnn = new SqlConnection();
                cnn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
                adpgroup.Connection = cnn;

    
                for (int i = 0; i< 12; i++)
                {
                    siteNewRow = tbgroup.Newグループ設定Row();
                    // Group numbers are 1-based while the array is 0-based, so index i is saved as
                    // number i + 1.
                    siteNewRow.グループ番号 = Convert.ToByte(i+1);
                    siteNewRow.グループ名称 = m_data.Group[i].GroupName ;
                    siteNewRow.グループColor = m_data.Group[i].GroupColor.ToArgb() ;
                    tbgroup.Addグループ設定Row(siteNewRow);
                }
                adpgroup.Update(tbgroup);
            }
            catch (Exception e)
            {
                m_debug.DebugLog("InsertGroupData", e);
            }
            finally
            {
                if (adpgroup.Connection.State == ConnectionState.Open)
                {
                    adpgroup.Connection.Close();
                }
            }
        }

        /// <summary>
        /// グループ設定情報をデータベースで更新する
        /// </summary>
        public void UpdateGroupData(GroupData[] group)
        {
            // Writes the caller's group array over the stored rows and appends rows for groups
            // beyond the stored count. It uses the parameterless ConnectionSQLServer overload.
            ds.dsLogDataTableAdapters.グループ設定TableAdapter adpgroup = new ds.dsLogDataTableAdapters.グループ設定TableAdapter();
            ds.dsLogData.グループ設定DataTable tbgroup = new ds.dsLogData.グループ設定DataTable();
            ds.dsLogData.グループ設定Row[] rows = null;

            try
            {
                SqlConnection cnn = new SqlConnection();
                cnn.ConnectionString = ConnectionSQLServer();
                adpgroup.Connection = cnn;

                tbgroup = adpgroup.GetData();

                rows = (ds.dsLogData.グループ設定Row[])tbgroup.Select();

                for (int i = 0; i < group.Length; i++)
                {
                    ds.dsLogData.グループ設定Row siteNewRow;
                    // Existing rows are matched by their own グループ番号, not by position, so rows[i]
                    // takes group[number - 1]. Indices at or past the stored row count append a
                    // row numbered i + 1 from group[i]. For example, with 10 stored rows numbered
                    // 1 to 10 and a 12-element array, all 10 are overwritten by number, then rows
                    // 11 and 12 are appended. Stored rows beyond group.Length are left untouched.
                    if (i < rows.Length)
                    {
                        rows[i].グループ名称 = group[rows[i].グループ番号 - 1].GroupName;
                        rows[i].グループColor = group[rows[i].グループ番号 - 1].GroupColor.ToArgb();
                    }
                    else
                    {
                        siteNewRow = (ds.dsLogData.グループ設定Row)tbgroup.NewRow();
                        siteNewRow.グループ番号 = Convert.ToByte(i + 1);
                        siteNewRow.グループ名称 = group[i].GroupName;
                        siteNewRow.グループColor = group[i].GroupColor.ToArgb();
                        tbgroup.Rows.Add(siteNewRow);
                    }

                }
                adpgroup.Update(tbgroup);
            }
            catch (Exception e)
            {
                m_debug.DebugLog("UpdateGroupData", e);
            }
            finally
            {
                if (adpgroup.Connection.State == ConnectionState.Open)
                {
                    adpgroup.Connection.Close();
                }
            }
        }
       
        /// <summary>
        /// グループ設定情報をデータベースから読み込む
        /// </summary>
        public void ReadGroupData()
        {
            // This overload discards the error text produced by the ref overload.
            string strerror = string.Empty;

            ReadGroupData(ref strerror);
        }
        public void ReadGroupData(ref string strerror)
        {
            // Copies every stored group into m_data.Group at index グループ番号 - 1, converting the ARGB
            // int back to a Color. Groups with no stored row keep their current in-memory values.
            ds.dsLogDataTableAdapters.グループ設定TableAdapter adpgroup = new ds.dsLogDataTableAdapters.グループ設定TableAdapter();
            ds.dsLogData.グループ設定DataTable tbgroup = new ds.dsLogData.グループ設定DataTable();
            ds.dsLogData.グループ設定Row[] rows = null;

            try
            {
                SqlConnection cnn = new SqlConnection();
                cnn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
                adpgroup.ChangeTimeout(m_dbtimeout.ndbSettingTimeOut);
                adpgroup.Connection = cnn;

                tbgroup = adpgroup.GetData();
                rows = (ds.dsLogData.グループ設定Row[])tbgroup.Select();

                // A stored number outside 1 to m_data.Group.Length throws, and the catch logs it
                // and reports it through strerror. Rows copied before that one stay applied.
                for (int i = 0; i < rows.Length; i++)
                {
                    int no = rows[i].グループ番号;
                    m_data.Group[no - 1].GroupName = rows[i].グループ名称;
                    m_data.Group[no - 1].GroupColor = System.Drawing.Color.FromArgb(rows[i].グループColor);
                }
            }
            catch (Exception e)
            {
                m_debug.DebugLog("ReadGroupData", e);
                strerror = e.Message;
            }
            finally
            {
                if (adpgroup.Connection.State == ConnectionState.Open)
                {
                    adpgroup.Connection.Close();
                }
            }
        }
        #endregion

        #region スケーリング設定

        /// <summary>
        /// 送信器のスケーリング情報をデータベースで更新する
        /// </summary>
        /// <param name="id">送信器ID</param>
        /// <param name="x1">x1</param>
        /// <param name="x2">x2</param>
        public void UpdateScaring(int id, float x1, float x2)
        {
            // Upserts the x1 and x2 scaling values for one transmitter ID, following the same
            // find-or-append pattern as UpdateFtpDateTime.
            ds.dsLogDataTableAdapters.スケーリング設定TableAdapter adpscaring = new ds.dsLogDataTableAdapters.スケーリング設定TableAdapter();
            try
            {
                SqlConnection cnn = new SqlConnection();
                cnn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
                adpscaring.Connection = cnn;

                 ds.dsLogData.スケーリング設定DataTable tb = adpscaring.GetDataByID(id);
                 ds.dsLogData.スケーリング設定Row dr;
                 if (tb.Rows.Count > 0)
                 {
                     dr=(ds.dsLogData.スケーリング設定Row)tb.Rows[0];

                     dr.x1 = x1;
                     dr.x2 = x2;
                }
                else
                {
                    dr = tb.Newスケーリング設定Row();
                    dr.送信器ID = id;
                    dr.x1 = x1;
                    dr.x2 = x2;
                    tb.Addスケーリング設定Row(dr);
                 }
                // A single Update sends either an UPDATE for the changed row or an INSERT for the
                // appended one.
                adpscaring.Update(tb);
            }
            catch (Exception e)
            {
                m_debug.DebugLog("UpdateScaring", e);
            }
            finally
            {
                if (adpscaring.Connection.State == ConnectionState.Open)
                {
                    adpscaring.Connection.Close();
                }
            }

        }

        /// <summary>
        /// 送信器のスケーリング情報をデータベースから読み出す
        /// </summary>
        /// <returns></returns>
        public ds.dsLogData.スケーリング設定DataTable ReadScaringData()
        {
            // Returns all スケーリング設定 rows, or the empty table on error; the caller receives no error
            // text.
            ds.dsLogDataTableAdapters.スケーリング設定TableAdapter adpscaring = new ds.dsLogDataTableAdapters.スケーリング設定TableAdapter();
            ds.dsLogData.スケーリング設定DataTable tb = new ds.dsLogData.スケーリング設定DataTable();
            try
            {

                SqlConnection cnn = new SqlConnection();
                cnn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
                adpscaring.Connection = cnn;

                tb = adpscaring.GetData();
            }
            catch (Exception e)
            {
                m_debug.DebugLog("ReadScaringData", e);
            }
            finally
            {
                if (adpscaring.Connection.State == ConnectionState.Open)
                {
                    adpscaring.Connection.Close();
                }
            }

            return tb;
        }


        #endregion

        #region メールアドレス設定

        /// <summary>
        /// メールアドレス設定情報をデータベースに登録する
        /// </summary>
        public void InsertMailAddress()
        {
            // Appends one row per entry of m_data.PC.Mails, copying the send flag, the address,
            // the twelve group flags and the data-loss flag. The No column is not assigned here,
            // and nothing is read first.
            ds.dsLogDataTableAdapters.メールアドレス設定TableAdapter adpmail = new ds.dsLogDataTableAdapters.メールアドレス設定TableAdapter();
            ds.dsLogData.メールアドレス設定DataTable tbmail = new ds.dsLogData.メールアドレス設定DataTable();
            ds.dsLogData.メールアドレス設定Row maliNewRow = null;

            try
            {
                SqlConnection cnn = new SqlConnection();
                cnn.ConnectionString = ConnectionSQLServer();
                adpmail.Connection = cnn;

                MailSetting[] mails = m_data.PC.Mails ;

                for (int j =0; j < mails.Length ; j ++)
                {
                    maliNewRow = tbmail.Newメールアドレス設定Row();
                    maliNewRow.送信先アドレス送信可否 = mails[j].IsSendAddress  ;
                    maliNewRow.送信先アドレス = mails[j].SendAddress ;
                    // IsGroup must have at least 12 elements; index k maps to column 送信先グループ(k +
                    // 1), so IsGroup[0] goes to 送信先グループ1.
                    maliNewRow.送信先グループ1 = mails[j].IsGroup [0];
                    maliNewRow.送信先グループ2 = mails[j].IsGroup[1];
                    maliNewRow.送信先グループ3 = mails[j].IsGroup[2];
                    maliNewRow.送信先グループ4 = mails[j].IsGroup[3];
                    maliNewRow.送信先グループ5 = mails[j].IsGroup[4];
                    maliNewRow.送信先グループ6 = mails[j].IsGroup[5];
                    maliNewRow.送信先グループ7 = mails[j].IsGroup[6];
                    maliNewRow.送信先グループ8 = mails[j].IsGroup[7];
                    maliNewRow.送信先グループ9 = mails[j].IsGroup[8];
                    maliNewRow.送信先グループ10 = mails[j].IsGroup[9];
                    maliNewRow.送信先グループ11 = mails[j].IsGroup[10];
                    maliNewRow.送信先グループ12 = mails[j].IsGroup[11];
                    maliNewRow.収録データ欠損時 = mails[j].IsLossLogDataMail ;


                    tbmail.Addメールアドレス設定Row(maliNewRow);
                }
                adpmail.Update(tbmail);
            }
            catch (Exception e)
            {
                m_debug.DebugLog("InsertMailAddress", e);
            }
            finally
            {
                if (adpmail.Connection.State == ConnectionState.Open)
                {
                    adpmail.Connection.Close();
                }
            }
        }

        /// <summary>
        /// メールアドレス設定情報をデータベースから読み出す
        /// </summary>
        public void ReadMailAddress()
        {
            // Loads the stored mail rows into m_data.PC.Mails, placing each row at index No - 1,
            // so the stored No chooses the array entry rather than row order. Entries with no
            // stored row keep their current values. A No outside 1 to Mails.Length throws, and the
            // copy stops at that row.
            ds.dsLogDataTableAdapters.メールアドレス設定TableAdapter adpmail = new ds.dsLogDataTableAdapters.メールアドレス設定TableAdapter();
            ds.dsLogData.メールアドレス設定DataTable tbmail = new ds.dsLogData.メールアドレス設定DataTable();
            ds.dsLogData.メールアドレス設定Row[] rows = null;

            try
            {


                SqlConnection cnn = new SqlConnection();
                cnn.ConnectionString = ConnectionSQLServer();
                adpmail.Connection = cnn;

                tbmail = adpmail.GetData();
                rows = (ds.dsLogData.メールアドレス設定Row[])tbmail.Select();

                MailSetting[] mails = m_data.PC.Mails ;

                for (int j = 0; j < rows.Length; j++)
                {
                    int no = rows[j].No - 1;

                    mails[no].IsSendAddress = rows[j].送信先アドレス送信可否 ;
                    mails[no].SendAddress = rows[j].送信先アドレス ;
                    mails[no].IsGroup [0] = rows[j].送信先グループ1 ;
                    mails[no].IsGroup[1] = rows[j].送信先グループ2 ;
                    mails[no].IsGroup[2] = rows[j].送信先グループ3 ;
                    mails[no].IsGroup[3] = rows[j].送信先グループ4 ;
                    mails[no].IsGroup[4] = rows[j].送信先グループ5 ;
                    mails[no].IsGroup[5] = rows[j].送信先グループ6 ;
                    mails[no].IsGroup[6] = rows[j].送信先グループ7 ;
                    mails[no].IsGroup[7] = rows[j].送信先グループ8 ;
                    mails[no].IsGroup[8] = rows[j].送信先グループ9 ;
                    mails[no].IsGroup[9] = rows[j].送信先グループ10 ;
                    mails[no].IsGroup[10] = rows[j].送信先グループ11 ;
                    mails[no].IsGroup[11] = rows[j].送信先グループ12 ;
                    mails[no].IsLossLogDataMail  = rows[j].収録データ欠損時 ;
                }

            }
            catch (Exception e)
            {
                m_debug.DebugLog("ReadMailAddress", e);
            }
            finally
            {
                if (adpmail.Connection.State == ConnectionState.Open)
                {
                    adpmail.Connection.Close();
                }
            }
        }

        /// <summary>
        /// メールアドレス設定情報をデータベースで更新する
        /// </summary>
        public void UpdateMailAddress(PCData pc)
        {
            // Overwrites the stored mail rows from pc.Mails and appends rows for any extra
            // entries.
            ds.dsLogDataTableAdapters.メールアドレス設定TableAdapter adpmail = new ds.dsLogDataTableAdapters.メールアドレス設定TableAdapter();
            ds.dsLogData.メールアドレス設定DataTable tbmail = new ds.dsLogData.メールアドレス設定DataTable();
            ds.dsLogData.メールアドレス設定Row[] rows = null;

            SqlConnection cnn = new SqlConnection();
            
            try
            {
                cnn.ConnectionString = ConnectionSQLServer();
                adpmail.Connection = cnn;

                tbmail = adpmail.GetData();
                
                MailSetting[] mails = pc.Mails  ;
                int no = 0;
                rows = (ds.dsLogData.メールアドレス設定Row[])tbmail.Select();

                for (int j = 0; j < mails.Length ; j++)
                {
                    ds.dsLogData.メールアドレス設定Row maliNewRow = null;
                    // Existing row j is filled from mails[No - 1], matched by its stored No, while
                    // entries from index rows.Length upward become new rows filled from mails[j].
                    // For example, with 3 stored rows numbered 1 to 3 and 5 mail entries, the rows
                    // are updated from mails[0] to mails[2], and mails[3] and mails[4] are
                    // appended. Stored rows beyond mails.Length are not changed.
                    if (j < rows.Length )
                    {
                        no = rows[j].No - 1;
                        rows[j].送信先アドレス送信可否 = mails[no].IsSendAddress;
                        rows[j].送信先アドレス = mails[no].SendAddress;
                        rows[j].送信先グループ1 = mails[no].IsGroup[0];
                        rows[j].送信先グループ2 = mails[no].IsGroup[1];
                        rows[j].送信先グループ3 = mails[no].IsGroup[2];
                        rows[j].送信先グループ4 = mails[no].IsGroup[3];
                        rows[j].送信先グループ5 = mails[no].IsGroup[4];
                        rows[j].送信先グループ6 = mails[no].IsGroup[5];
                        rows[j].送信先グループ7 = mails[no].IsGroup[6];
                        rows[j].送信先グループ8 = mails[no].IsGroup[7];
                        rows[j].送信先グループ9 = mails[no].IsGroup[8];
                        rows[j].送信先グループ10 = mails[no].IsGroup[9];
                        rows[j].送信先グループ11 = mails[no].IsGroup[10];
                        rows[j].送信先グループ12 = mails[no].IsGroup[11];
                        rows[j].収録データ欠損時 = mails[no].IsLossLogDataMail;
                    }
                    else
                    {
                        maliNewRow = tbmail.Newメールアドレス設定Row();
                        maliNewRow.送信先アドレス送信可否 = mails[j].IsSendAddress;
                        maliNewRow.送信先アドレス = mails[j].SendAddress;
                        maliNewRow.送信先グループ1 = mails[j].IsGroup[0];
                        maliNewRow.送信先グループ2 = mails[j].IsGroup[1];
                        maliNewRow.送信先グループ3 = mails[j].IsGroup[2];
                        maliNewRow.送信先グループ4 = mails[j].IsGroup[3];
                        maliNewRow.送信先グループ5 = mails[j].IsGroup[4];
                        maliNewRow.送信先グループ6 = mails[j].IsGroup[5];
                        maliNewRow.送信先グループ7 = mails[j].IsGroup[6];
                        maliNewRow.送信先グループ8 = mails[j].IsGroup[7];
                        maliNewRow.送信先グループ9 = mails[j].IsGroup[8];
                        maliNewRow.送信先グループ10 = mails[j].IsGroup[9];
                        maliNewRow.送信先グループ11 = mails[j].IsGroup[10];
                        maliNewRow.送信先グループ12 = mails[j].IsGroup[11];
                        maliNewRow.収録データ欠損時 = mails[j].IsLossLogDataMail ;


                        tbmail.Addメールアドレス設定Row(maliNewRow);
                    }
                }
                adpmail.Update(tbmail);
            }
            catch (Exception e)
            {
                m_debug.DebugLog("UpdateMailAddress", e);
                // Unlike the other methods in this file, the exception is rethrown after logging,
                // so the caller must handle it. throw; keeps the original stack trace, and the
                // finally block still closes the connection before the exception leaves.
                throw;
            }
            finally
            {
                if (adpmail.Connection.State == ConnectionState.Open)
                {
                    adpmail.Connection.Close();
                }
            }
        }
        /// <summary>
        /// ユーザー情報を取得する
        /// </summary>
        /// <returns></returns>
        public ds.dsLogData.ユーザ一覧DataTable ReadUserData()
        {
            // Returns all ユーザ一覧 rows, or an empty table when the read fails.
            ds.dsLogDataTableAdapters.ユーザ一覧TableAdapter adptrn = new ds.dsLogDataTableAdapters.ユーザ一覧TableAdapter();
            ds.dsLogData.ユーザ一覧DataTable tbuser = new ds.dsLogData.ユーザ一覧DataTable();

            SqlConnection cnn = new SqlConnection();
            // The connection string is built outside the try block, so an exception from
            // ConnectionSQLServer reaches the caller instead of producing an empty table.
            cnn.ConnectionString = ConnectionSQLServer();
            try
            {
                adptrn.Connection = cnn;

                tbuser = adptrn.GetData();
                ds.dsLogData.ユーザ一覧Row[] rows = null;
                rows = (ds.dsLogData.ユーザ一覧Row[])tbuser.Select();

            }
            catch (Exception e)
            {
                m_debug.DebugLog("ReadUserData", e);

            }
            finally
            {
                if (adptrn.Connection.State == ConnectionState.Open)
                {
                    adptrn.Connection.Close();
                }
            }

            // ユーザーには大文字と小文字がある
            tbuser.CaseSensitive = true;

            // CaseSensitive is set on both the filled table and the empty one, so Select and
            // filter comparisons on the returned table distinguish letter case.
            return tbuser;

        }

        #endregion
    }
}
