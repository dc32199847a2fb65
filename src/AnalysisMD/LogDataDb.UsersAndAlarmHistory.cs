/*
 * Handles user accounts, the user-ID and password history lists, and read-only queries on the 警報履歴
 * table in SQL Server, as one part of LogDataDb. Most methods create their own typed TableAdapter
 * or SqlConnection, take the connection string from ConnectionSQLServer, run one operation, and
 * close the connection in finally. Write methods report any failure by logging through m_debug and
 * returning false; read methods return an empty table or array instead. The single-field update
 * methods fill one UserData property and pass a bit flag to UpdateUserData, which copies only the
 * flagged fields onto the stored row. History inserts trim the oldest entry and renumber No from 1
 * before appending.
 */
using System;
using System.Linq;
using System.Xml.XPath;
using AnalysisMD.ds;
using AnalysisMD.ds.dsLogDataTableAdapters;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace AnalysisMD
{
    public partial class LogDataDb : IDisposable
    {
        /// <summary>
        /// ユーザ情報テーブルに、追加する
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public bool InsertUserData(UserData user)
        {
            // Adds the user only when GetDataByUserData finds no row for user.UserID. If the ID
            // already exists, nothing is written and the method still returns true, so true does
            // not show that a row was added; UserIDCheck answers that separately.
            ユーザ一覧TableAdapter da = new ユーザ一覧TableAdapter();
            dsLogData.ユーザ一覧DataTable dtuser = new dsLogData.ユーザ一覧DataTable();

            try
            {
                // The adapter is new on each call, so its connection string must be set before its
                // first query.
                da.Connection.ConnectionString = ConnectionSQLServer();
                dtuser = da.GetDataByUserData(user.UserID);

                if (dtuser.Rows.Count <= 0)
                {
                    dsLogData.ユーザ一覧Row row = dtuser.Newユーザ一覧Row();
                    row.ユーザID = user.UserID;
                    row.フルネーム = user.FullName;
                    row.パスワード = user.Passward;
                    // Every new user starts with 画像番号 1 and 入力失敗回数 0, and パスワード作成日時 is stamped
                    // with the local time of the insert.
                    row.画像番号 = 1;
                    row.権限 = user.Auth;
                    row.入力失敗回数 = 0;
                    row.パスワード作成日時 = DateTime.Now;

                    // Packs four booleans into one byte: IsHighLevel is bit 3 (8), IsMiddleLevel
                    // is bit 2 (4), IsLowLevel is bit 1 (2) and IsAuthor is bit 0 (1). Each
                    // Convert.ToByte(bool) gives 0 or 1, so the sum stays between 0 and 15. For
                    // example, high and author true with the others false gives 8 + 0 + 0 + 1 = 9.
                    // Flag 256 in UpdateUserData builds the byte with the same layout.
                    byte authSign = Convert.ToByte(Convert.ToByte(Convert.ToByte(user.IsHighLevel) << 3) +
                                                            Convert.ToByte(Convert.ToByte(user.IsMiddleLevel) << 2) +
                                                            Convert.ToByte(Convert.ToByte(user.IsLowLevel) << 1) +
                                                            Convert.ToByte(user.IsAuthor));
                    row.電子署名権限 = authSign;

                    dtuser.Addユーザ一覧Row(row);
                    // The new row is in the Added state, so Update writes it through the adapter's
                    // insert command.
                    da.Update(dtuser);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the lookup or the insert ends here and is reported only as
                // false.
                m_debug.DebugLog("InsertUserData", ex);
                return false;
            }
            finally
            {
                // This runs on every exit, including the returns inside try and catch.
                if (da.Connection.State == ConnectionState.Open)
                    da.Connection.Close();
            }

            return true;
        }
        /// <summary>
        /// IDをチェックする。重複する場合はFalseを返す
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public bool UserIDCheck(string userid)
        {
            // Returns true only when no row exists for userid. A database error also returns
            // false, so a failed lookup looks the same as an ID that is already taken.
            ユーザ一覧TableAdapter da = new ユーザ一覧TableAdapter();
            dsLogData.ユーザ一覧DataTable dtuser = new dsLogData.ユーザ一覧DataTable();

            try
            {
                da.Connection.ConnectionString = ConnectionSQLServer();
                dtuser = da.GetDataByUserData(userid);

                if (dtuser.Rows.Count > 0) return false;
            }
            catch (System.Exception ex)
            {
                m_debug.DebugLog("UserIDCheck", ex);
                return false;
            }
            finally
            {
                if (da.Connection.State == ConnectionState.Open)
                    da.Connection.Close();
            }

            return true;
        }
        /// <summary>
        /// ユーザIDを更新する
        /// </summary>
        /// <param name="chuserid">ユーザID</param>
        /// <param name="userid">元々のUserID</param>
        /// <returns></returns>
        public bool UpdateUserDataID(string chuserid, string userid)
        {
            // Only UserID is filled in, and flag 1 makes UpdateUserData copy just that field. The
            // row found under the old userid is renamed, and the other empty properties are
            // ignored.
            UserData userdata = new UserData();
            userdata.UserID = chuserid;
            return UpdateUserData(userdata, userid, 1, 0);
        }
        /// <summary>
        /// ユーザパスワードを更新する
        /// </summary>
        /// <param name="passward"></param>
        /// <param name="userid"></param>
        /// <returns></returns>
        public bool UpdateUserDataPassward(string passward, string userid)
        {
            // Flag 2 copies only Passward onto the stored row.
            UserData userdata = new UserData();
            userdata.Passward = passward;
            return UpdateUserData(userdata, userid, 2, 0);
        }
        /// <summary>
        /// ユーザ名を更新する
        /// </summary>
        /// <param name="fullname">フルネーム</param>
        /// <param name="userid">元々のid</param>
        /// <returns></returns>
        public bool UpdateUserDataFullName(string fullname, string userid)
        {
            // Flag 4 copies only FullName.
            UserData userdata = new UserData();
            userdata.FullName = fullname;
            return UpdateUserData(userdata, userid, 4, 0);
        }
        
        /// <summary>
        /// ユーザ画像番号を更新する
        /// </summary>
        /// <param name="picture"></param>
        /// <param name="userid"></param>
        /// <returns></returns>
        public bool UpdateUserDataPicture(byte picture, string userid)
        {
            // Flag 8 copies only Picture into 画像番号.
            UserData userdata = new UserData();
            userdata.Picture = picture;
            return UpdateUserData(userdata, userid, 8, 0);
        }

        /// <summary>
        /// ユーザ権限を更新する
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="userid"></param>
        /// <returns></returns>
        public bool UpdateUserDataAuth(string auth, string userid)
        {
            // Flag 16 copies only Auth into 権限.
            UserData userdata = new UserData();
            userdata.Auth = auth;
            return UpdateUserData(userdata, userid, 16, 0);
        }

        /// <summary>
        /// パスワードロックを行う
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="num">ロックするままでの規定値</param>
        /// <returns></returns>
        public bool UpdateUserDataLock(string userid, int num)
        {
            // Flag 32 adds one to 入力失敗回数 and stamps ロックアウト日時 once the count reaches num. With num
            // = 3, the first two calls only count, and the third makes 3 >= 3 and sets the lockout
            // time. Each later call stamps the time again. If num is 0 or less, the first call
            // already locks.
            UserData userdata = new UserData();
            return UpdateUserData(userdata, userid, 32, num);
        }

        /// <summary>
        /// パスワードロック解除を行う
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public bool UpdateUserDataLockRelease(string userid)
        {
            // Flag 64 sets the failure count back to 0 and clears ロックアウト日時.
            UserData userdata = new UserData();
            return UpdateUserData(userdata, userid, 64, 0);
        }

        /// <summary>
        /// ユーザ情報を全員更新する
        /// </summary>
        /// <returns></returns>
        public bool UpdateUserDataALLLockRelease()
        {
            // Calls the adapter's UpdateLockNum query with 0. No user ID is passed, unlike the
            // per-user lock release.
            ユーザ一覧TableAdapter da = new ユーザ一覧TableAdapter();

            try
            {
                da.Connection.ConnectionString = ConnectionSQLServer();
                // Makes up to five attempts. A SqlException on attempts one to four waits 500 ms
                // and writes its number and message to the console. The fifth rethrows to the
                // outer catch, which logs and returns false. Other exception types skip the
                // retries, and at most 4 × 500 = 2000 ms of waiting is added.
                for (int aa = 0; aa < 5; aa++)
                {
                    try
                    {
                        da.UpdateLockNum(0);
                        break;
                    }
                    catch (SqlException ex)
                    {
                        if (aa >= 4) throw;
                        System.Threading.Thread.Sleep(500);
                        Console.WriteLine("[{0}] {1}", ex.Number, ex.Message);
                    }
                }
            }
            catch (System.Exception ex)
            {
                m_debug.DebugLog("UpdateUserDataALLLockRelease", ex);
                return false;
            }
            finally
            {
                if (da.Connection.State == ConnectionState.Open)
                    da.Connection.Close();
            }

            return true;
        }

        /// <summary>
        /// ユーザ情報を更新する
        /// </summary>
        /// <param name="user"></param>
        /// <param name="username"></param>
        /// <returns></returns>
        public bool UpdateUserData(UserData user, string username, int updateno, int locknum)
        {
            // updateno is a bit mask, and each set bit copies one field from user onto the row
            // found for username. Bits can be combined; for example, 6 = 2 | 4 updates the
            // password and full name in one write. locknum is read only under flag 32. An unknown
            // username changes nothing and still returns true.
            ユーザ一覧TableAdapter da = new ユーザ一覧TableAdapter();
            dsLogData.ユーザ一覧DataTable dtuser = new dsLogData.ユーザ一覧DataTable();
            try
            {
                da.Connection.ConnectionString = ConnectionSQLServer();

                dtuser = da.GetDataByUserData(username);
                if (dtuser.Rows.Count > 0)
                {
                    dsLogData.ユーザ一覧Row[] rows;
                    // Select() with no filter returns every loaded row. Only rows[0] is edited, so
                    // only the first row found for the name receives changes.
                    rows = (dsLogData.ユーザ一覧Row[])dtuser.Select();
                    if ((updateno & 1) == 1)
                    {
                        rows[0].ユーザID = user.UserID;
                    }
                    if ((updateno & 2) == 2)
                    {
                        rows[0].パスワード = user.Passward;
                    }
                    if ((updateno & 4) == 4)
                    {
                        rows[0].フルネーム = user.FullName;
                    }
                    if ((updateno & 8) == 8)
                    {
                        rows[0].画像番号 = user.Picture;
                    }
                    if ((updateno & 16) == 16)
                    {
                        rows[0].権限 = user.Auth;
                    }
                    if ((updateno & 32) == 32)
                    {
                        // If 32 and 64 are both set, the count is raised here and then reset by
                        // the flag 64 block, which runs later. The result is a count of 0 and no
                        // lockout time.
                        rows[0].入力失敗回数 += 1;
                        if (rows[0].入力失敗回数 >= locknum)
                            rows[0].ロックアウト日時 = DateTime.Now;
                    }
                    if ((updateno & 64) == 64)
                    {
                        rows[0].入力失敗回数 = 0;
                        // The typed property takes only a DateTime, so the column is cleared
                        // through the string indexer with DBNull.Value.
                        rows[0]["ロックアウト日時"] = DBNull.Value;
                    }

                    if ((updateno & 128) == 128)
                    {
                        // None of the single-field wrappers above passes 128 or 256. Those fields
                        // change only when a caller calls UpdateUserData directly with those bits.
                        rows[0].パスワード作成日時 = user.DtCreatePass;
                    }

                    if ((updateno & 256) == 256)
                    {
                        // Uses the same four-bit layout as InsertUserData. The values come from
                        // user, so every flag must be filled in, not just the changed one.
                        byte authSign = Convert.ToByte(Convert.ToByte(Convert.ToByte(user.IsHighLevel) << 3) +
                                                                Convert.ToByte(Convert.ToByte(user.IsMiddleLevel) << 2) +
                                                                Convert.ToByte(Convert.ToByte(user.IsLowLevel) << 1) +
                                                                Convert.ToByte(user.IsAuthor));
                        rows[0].電子署名権限 = authSign;
                    }

                    // Uses the same five-try, 500 ms retry pattern as
                    // UpdateUserDataALLLockRelease. Any rethrown exception ends in the catch
                    // below.
                    for (int cnt = 0; cnt < 5; cnt++)
                    {
                        try
                        {
                            da.Update(dtuser);
                            break;
                        }
                        catch (SqlException ex)
                        {
                            if (cnt >= 4) throw;
                            System.Threading.Thread.Sleep(500);
                            Console.WriteLine("[{0}] {1}", ex.Number, ex.Message);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UpdateUserData", ex);
                return false;
            }
            finally
            {
                if (da.Connection.State == ConnectionState.Open)
                    da.Connection.Close();
            }
            return true;
        }

        /// <summary>
        /// ユーザ情報を削除する
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public bool DeleteUserData(string userid)
        {
            // Returns false without touching password history when DeleteUserID reports zero
            // affected rows. Otherwise it closes this connection and then calls
            // DeletePasswardHistory, whose result becomes the return value.
            ユーザ一覧TableAdapter da = new ユーザ一覧TableAdapter();
            try
            {
                da.Connection.ConnectionString = ConnectionSQLServer();

                int i = da.DeleteUserID(userid);
                if (i == 0) return false;

            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UserIDCheck", ex);
                return false;
            }
            finally
            {
                if (da.Connection.State == ConnectionState.Open)
                    da.Connection.Close();
            }
            // The user row is already deleted by this point, so a false result here means the
            // account is gone but its password history may remain.
            if (!DeletePasswardHistory(userid))
                return false;

            return true;
        }

        /// <summary>
        /// ユーザ一覧に電子署名権限の列がなければ追加する
        /// </summary>
        private void UserEsignatureColumun()
        {
            // Checks whether ユーザ一覧 has a 電子署名権限 column and adds it as a tinyint when it is
            // missing. There is no catch block, so any SQL error goes up to the caller.
            SqlCommand fcmd = new SqlCommand();
            string strsql = string.Empty;

            SqlConnection sqlCon = new SqlConnection();
            sqlCon.ConnectionString = ConnectionSQLServer();
            SqlDataReader sqlRead = null;
            try
            {
                sqlCon.Open();

                strsql = @"SELECT * FROM ユーザ一覧";
                fcmd = new SqlCommand(strsql, sqlCon);
                sqlRead = fcmd.ExecuteReader();
                // GetSchemaTable returns one row per result column, and each row's ColumnName
                // holds that column's name.
                DataTable columns = sqlRead.GetSchemaTable();
                DataRow[] selectrows;
                selectrows = columns.Select("ColumnName = '電子署名権限'");
                if (selectrows.Length <= 0)
                {
                    if (sqlCon.State == ConnectionState.Open)
                        sqlCon.Close();

                    sqlCon.Open();

                    // The default 15 is binary 1111, which sets all four bits of the layout packed
                    // in InsertUserData.
                    strsql = @"ALTER TABLE ユーザ一覧 add 電子署名権限 tinyint DEFAULT '15'";
                    fcmd = new SqlCommand(strsql, sqlCon);
                    fcmd.ExecuteNonQuery();

                    if (sqlCon.State == ConnectionState.Open)
                        sqlCon.Close();

                }
                sqlRead.Close();

                if (sqlCon.State == ConnectionState.Open)
                    sqlCon.Close();
            }
            finally
            {
                // Runs even when an exception escapes. It closes the reader if one was opened and
                // always disposes the connection.
                if (sqlRead != null)
                    sqlRead.Close();
                sqlCon.Dispose();
            }
        }


        /// <summary>
        /// ユーザID履歴をチェックする
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public bool UserIDHistoryCheck(string userid)
        {
            // Returns false when userid appears in the ID history or when the lookup fails; only
            // true means the ID was not found.
            ユーザID履歴TableAdapter da = new ユーザID履歴TableAdapter();
            dsLogData.ユーザID履歴DataTable dtuser = new dsLogData.ユーザID履歴DataTable();

            try
            {
                da.Connection.ConnectionString = ConnectionSQLServer();

                dtuser = da.GetDataByUserHistory(userid);
                if (dtuser.Rows.Count > 0)
                    return false;
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UserIDHistoryCheck", ex);
                return false;
            }
            finally
            {
                if (da.Connection.State == ConnectionState.Open)
                    da.Connection.Close();
            }

            return true;
        }

        /// <summary>
        /// ユーザID履歴テーブルに、追加する
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="savenum"></param>
        /// <returns></returns>
        public bool InsertUserIDHistory(string userID, int savenum)
        {
            // A savenum of 0 turns off ID history, so the method returns true without touching the
            // database.
            if (savenum == 0) return true;

            ユーザID履歴TableAdapter da = new ユーザID履歴TableAdapter();
            dsLogData.ユーザID履歴DataTable dtuser = new dsLogData.ユーザID履歴DataTable();

            try
            {
                da.Connection.ConnectionString = ConnectionSQLServer();

                // GetData loads the whole ID history with no user filter, so the limit applies to
                // one shared list rather than to each user.
                dtuser = da.GetData();

                // Removes at most one entry per call. With savenum 3 and rows numbered 1 to 4,
                // entry 1 is deleted, the remaining three are renumbered 1 to 3, and the new row
                // gets 4, leaving savenum + 1 rows. DeleteBeginNumUserIDHistory makes larger cuts.
                if (dtuser.Rows.Count > savenum)
                {
                    // 古い履歴は削除する
                    da.DeleteNo(1);

                    // 削除後に番号を並びかえる
                    dtuser = da.GetDataByOrder();
                    // The new numbers exist only in memory until the Update call that also inserts
                    // the new row.
                    for (int aa = 0; aa < dtuser.Rows.Count; aa++)
                    {
                        dtuser[aa].No = aa + 1;
                    }
                }

                // ユーザ履歴を保存する
                dsLogData.ユーザID履歴Row row = dtuser.NewユーザID履歴Row();
                // Count + 1 puts the new entry directly after the last existing number, whether or
                // not a trim happened.
                row.No = dtuser.Rows.Count + 1;
                row.ユーザID = userID;
                dtuser.AddユーザID履歴Row(row);
                da.Update(dtuser);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("InsertUserIDHistory", ex);
                return false;
            }
            finally
            {
                if (da.Connection.State == ConnectionState.Open)
                    da.Connection.Close();
            }

            return true;
        }

        /// <summary>
        /// 現在指定した数までのIDの履歴を削除する
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public bool DeleteBeginNumUserIDHistory(int num)
        {
            // Trims the shared ID history to num + 1 entries. The argument to DeleteNo is the
            // number of surplus rows; for example, 10 rows with num 3 gives 10 - 4 = 6. After the
            // delete, the remaining rows are reloaded in order, renumbered from 1 and saved.
            ユーザID履歴TableAdapter da = new ユーザID履歴TableAdapter();

            try
            {
                da.Connection.ConnectionString = ConnectionSQLServer();
                dsLogData.ユーザID履歴DataTable dttable = da.GetDataByOrder();
                // When the history already holds num + 1 or fewer entries, nothing is deleted or
                // renumbered.
                if (dttable.Rows.Count > num+1)
                {
                    // 古い履歴は削除する
                    da.DeleteNo(dttable.Rows.Count - (num+1));

                    // 削除後に番号を並びかえる
                    dttable = da.GetDataByOrder();
                    for (int aa = 0; aa < dttable.Rows.Count; aa++)
                    {
                        dttable[aa].No = aa + 1;
                    }
                    da.Update(dttable);

                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("DeleteBeginNumUserIDHistory", ex);
                return false;
            }
            finally
            {
                if (da.Connection.State == ConnectionState.Open)
                    da.Connection.Close();
            }
            return true;
        }
        /// <summary>
        /// ユーザID履歴を削除する
        /// </summary>
        /// <returns></returns>
        public bool DeleteAllUserIDHistory()
        {
            // Runs the adapter's Delete query, which takes no arguments, to clear the ID history.
            ユーザID履歴TableAdapter da = new ユーザID履歴TableAdapter();
            try
            {
                da.Connection.ConnectionString = ConnectionSQLServer();

                da.Delete();
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("DeleteUserIDHistory", ex);
                return false;
            }
            finally
            {
                if (da.Connection.State == ConnectionState.Open)
                    da.Connection.Close();
            }

            return true;
        }
        /// <summary>
        /// パスワードがすでに履歴にないか調査する。重複する場合はFalseを返す
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="passward"></param>
        /// <returns></returns>
        public bool PasswardHistoryCheck(string userid,string passward)
        {
            // Looks up the exact userid and password pair. A match or a failed lookup both return
            // false, so only true allows the password.
            パスワード履歴TableAdapter da = new パスワード履歴TableAdapter();
            dsLogData.パスワード履歴DataTable dtuser = new dsLogData.パスワード履歴DataTable();

            try
            {
                da.Connection.ConnectionString = ConnectionSQLServer();

                dtuser = da.GetDataByPassward(userid, passward);
                if (dtuser.Rows.Count > 0)
                    return false;

            }
            catch (Exception ex)
            {
                m_debug.DebugLog("PasswardHistoryCheck", ex);
                return false;
            }
            finally
            {
                if (da.Connection.State == ConnectionState.Open)
                    da.Connection.Close();
            }

            return true;
        }

        /// <summary>
        /// 指定のパスワード履歴のを追加する
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="passward"></param>
        /// <param name="savenum"></param>
        /// <returns></returns>
        public bool InsertPasswardHistory(string userID, string passward, int savenum)
        {
            // This is the per-user version of InsertUserIDHistory, and a savenum of 0 turns it
            // off. Each user's list is read with GetDataByOrderBy(userID). With savenum 2 and rows
            // 1 to 3 for that user, entry 1 is removed, the rest are renumbered 1 and 2, and the
            // new password gets 3.
            if (savenum == 0) return true;

            パスワード履歴TableAdapter da = new パスワード履歴TableAdapter();
            dsLogData.パスワード履歴DataTable dtuser = new dsLogData.パスワード履歴DataTable();

            try
            {
                da.Connection.ConnectionString = ConnectionSQLServer();

                dtuser = da.GetDataByOrderBy(userID);

                // Only the given user's rows are counted and trimmed, and at most one entry is
                // removed per call.
                if (dtuser.Rows.Count > savenum)
                {
                    // 古い履歴は削除する
                    da.DeleteUserNo(userID, 1);

                    // 削除後に番号を並びかえる
                    dtuser = da.GetDataByOrderBy(userID);
                    for (int aa = 0; aa < dtuser.Rows.Count; aa++)
                    {
                        dtuser[aa].No = aa + 1;
                    }
                }

                dsLogData.パスワード履歴Row row = dtuser.Newパスワード履歴Row();
                row.ユーザID = userID;
                // Setting ユーザID and No together gives the new entry the next number within this
                // user's own list.
                row.No = dtuser.Rows.Count + 1;
                row.パスワード = passward;
                dtuser.Addパスワード履歴Row(row);
                da.Update(dtuser);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("InsertPasswardHistory", ex);
                return false;
            }
            finally
            {
                if (da.Connection.State == ConnectionState.Open)
                    da.Connection.Close();
            }

            return true;
        }

        /// <summary>
        /// 現在指定した数までのパスワード履歴を削除する
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public bool DeleteBeginNumPasswardHistory(int num)
        {
            // Loops over the rows of GetDataByUseIDGroup and uses each row's ユーザID to trim that
            // user's list to num + 1 entries, with the same excess-count rule as
            // DeleteBeginNumUserIDHistory. An exception stops the loop; users already handled stay
            // trimmed, and the method returns false.
            パスワード履歴TableAdapter da = new パスワード履歴TableAdapter();

            try
            {
                da.Connection.ConnectionString = ConnectionSQLServer();
                dsLogData.パスワード履歴DataTable dtuseidgroup = da.GetDataByUseIDGroup();

                for (int cnt = 0; cnt < dtuseidgroup.Rows.Count; cnt++)
                {
                    // Each user's rows are read fresh, so the count and the later renumbering
                    // never mix entries from different users.
                    dsLogData.パスワード履歴DataTable dttable = da.GetDataByOrderBy(dtuseidgroup[cnt].ユーザID);
                    if (dttable.Rows.Count > num + 1)
                    {
                        // 古い履歴は削除する
                        da.DeleteNo(dtuseidgroup[cnt].ユーザID, dttable.Rows.Count - (num + 1));

                        // 削除後に番号を並びかえる
                        dttable = da.GetDataByOrderBy(dtuseidgroup[cnt].ユーザID);
                        for (int aa = 0; aa < dttable.Rows.Count; aa++)
                        {
                            dttable[aa].No = aa + 1;
                        }
                        da.Update(dttable);
                    }
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("DeleteBeginNumPasswardHistory", ex);
                return false;
            }
            finally
            {
                if (da.Connection.State == ConnectionState.Open)
                    da.Connection.Close();
            }

            return true;
        }
        /// <summary>
        /// 指定のパスワード履歴の削除
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public bool DeletePasswardHistory(string userid)
        {
            // Removes every password history row for userid; DeleteUserData calls it after
            // deleting the account. The affected row count is not checked, so a user with no
            // history still gives true.
            パスワード履歴TableAdapter da = new パスワード履歴TableAdapter();
            da.Connection.ConnectionString = ConnectionSQLServer();
            try
            {
                da.DeleteUserID(userid);

            }
            catch (Exception ex)
            {
                m_debug.DebugLog("DeletePasswardHistory", ex);
                return false;
            }
            finally
            {
                if (da.Connection.State == ConnectionState.Open)
                    da.Connection.Close();
            }

            return true;
        }

        /// <summary>
        /// 全てのパスワード履歴の削除
        /// </summary>
        /// <returns></returns>
        public bool DeleteAllPasswardHistory()
        {
            // Clears the password history for all users with the adapter's parameterless Delete
            // query.
            パスワード履歴TableAdapter da = new パスワード履歴TableAdapter();
            da.Connection.ConnectionString = ConnectionSQLServer();
            try
            {
                da.Delete();

            }
            catch (Exception ex)
            {
                m_debug.DebugLog("DeleteAllPasswardHistory", ex);
                return false;
            }
            finally
            {
                if (da.Connection.State == ConnectionState.Open)
                    da.Connection.Close();
            }

            return true;
        }


        /// <summary>
        /// 警報履歴の送信器ＩＤ読み込み。
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2100:SQL クエリのセキュリティを確認します", Justification = "<保留中>")]
        public int[] ReadWarningHistoryGroupTransmitterID(ref string strerr)
        {
            // Collects each distinct 送信器ID in 警報履歴 using GROUP BY. The result is empty when there
            // are no rows or when an error occurs. strerr is written only on error, so a value set
            // before the call stays after a successful call.
            int[] ret = new int[0];
            SqlCommand command = new SqlCommand();//SQL文の保管

            SqlConnection sqlCon = new SqlConnection();
            // The same summary timeout goes into the connection string and, below, into the
            // command's CommandTimeout.
            sqlCon.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);

            try
            {
                //SQLのオープン
                sqlCon.Open();

                //SQL文を作る
                string strSql = "SELECT 送信器ID FROM 警報履歴 GROUP BY 送信器ID";

                //送信器ＩＤリストを作る
                command = new SqlCommand(strSql, sqlCon);
                command.CommandTimeout = m_dbtimeout.ndbSummaryTimeOut;

                SqlDataReader reader = command.ExecuteReader();
                System.Collections.ArrayList buf = new System.Collections.ArrayList();

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // If the column holds NULL, GROUP BY returns a NULL group and GetInt32
                        // throws. The method then returns the empty array, with the message in
                        // strerr.
                        buf.Add(reader.GetInt32(0)); //送信器ＩＤ
                    }
                }
                reader.Close();

                if (buf.Count > 0)
                {
                    // ToArray(typeof(int)) turns the boxed values into an int array. When nothing
                    // was read, the empty array set at the start is returned.
                    ret = (int[])buf.ToArray(typeof(int));
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ReadWarningHistoryGroupTransmitterID", ex);
                strerr = ex.Message;
            }
            finally
            {
                //SQLのクローズ
                if (sqlCon.State == ConnectionState.Open)
                {
                    sqlCon.Close();
                }
                sqlCon.Dispose();
            }


            //リスト化した送信器システムＩＤ配列の生成
            return ret;
        }

        /// <summary>
        /// 警報履歴を受信器ＩＤでグループ化して、受信器ＩＤを得る。
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2100:SQL クエリのセキュリティを確認します", Justification = "<保留中>")]
        public int[] ReadWarningHistoryGroupReceiverID(ref string strerr)
        {
            // Works the same way as the transmitter version, grouping on 受信器ID instead.
            int[] ret = new int[0];
            SqlCommand command = new SqlCommand();//SQL文の保管

            SqlConnection sqlCon = new SqlConnection();
            sqlCon.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);

            try
            {
                //SQLのオープン
                sqlCon.Open();

                //SQL文を作る
                string strSql = "SELECT 受信器ID FROM 警報履歴 GROUP BY 受信器ID";

                //受信器ＩＤリストを作る
                command = new SqlCommand(strSql, sqlCon);
                command.CommandTimeout = m_dbtimeout.ndbSummaryTimeOut;

                SqlDataReader reader = command.ExecuteReader();
                System.Collections.ArrayList buf = new System.Collections.ArrayList();

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        buf.Add(reader.GetInt32(0)); //受信器ＩＤ
                    }
                }
                reader.Close();

                if (buf.Count > 0)
                {
                    ret = (int[])buf.ToArray(typeof(int));
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ReadWarningHistoryGroupReceiverID", ex);
                strerr = ex.Message;
            }
            finally
            {
                //SQLのクローズ
                if (sqlCon.State == ConnectionState.Open)
                {
                    sqlCon.Close();
                }
                sqlCon.Dispose();
            }


            //リスト化した受信器システムＩＤ配列の生成
            return ret;
        }

        /// <summary>
        /// 警報履歴DataTable
        /// </summary>
        public dsLogData.警報履歴DataTable ReadWarningHistory()
        {
            // Gives the adapter a new SqlConnection built with the summary timeout and calls
            // ChangeTimeout before querying. If the query throws, the empty table created first is
            // returned, so callers cannot tell an error from a table with no rows.
            dsLogData.警報履歴DataTable dtret = new dsLogData.警報履歴DataTable();

            警報履歴TableAdapter da = new 警報履歴TableAdapter();

            SqlConnection sqlCon = new SqlConnection();
            sqlCon.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);

            try
            {
                da.Connection = sqlCon;
                da.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);

                dtret = da.GetDataBy2000();
                dsLogData.警報履歴Row[] row = (dsLogData.警報履歴Row[])dtret.Select();

            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ReadWarningHistory", ex);
            }
            finally
            {
                //SQLのクローズ
                if (da.Connection.State == ConnectionState.Open)
                {
                    da.Connection.Close();
                }
                // Disposes the connection that was handed to the adapter, which this method
                // created and owns.
                sqlCon.Dispose();
            }
            return dtret;
        }

        /// <summary>
        /// 警報履歴の送信器ＩＤの指定で読み込み。
        /// </summary>
        public dsLogData.警報履歴DataTable ReadWarningHistoryTransmitterID(int transmitterid)
        {
            // Uses the same connection, timeout and error handling as ReadWarningHistory, filtered
            // by transmitter ID through GetDataByTransmitterID.
            dsLogData.警報履歴DataTable dtret = new dsLogData.警報履歴DataTable();

            警報履歴TableAdapter da = new 警報履歴TableAdapter();

            SqlConnection sqlCon = new SqlConnection();
            sqlCon.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);

            try
            {
                da.Connection = sqlCon;
                da.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);

                dtret = da.GetDataByTransmitterID(transmitterid);
                dsLogData.警報履歴Row[] row = (dsLogData.警報履歴Row[])dtret.Select();

            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ReadWarningHistoryTransmitterID", ex);
            }
            finally
            {
                //SQLのクローズ
                if (da.Connection.State == ConnectionState.Open)
                {
                    da.Connection.Close();
                }
                sqlCon.Dispose();
            }

            return dtret;
        }
        /// <summary>
        /// 警報履歴の受信器ＩＤの指定で読み込み。
        /// </summary>
        public dsLogData.警報履歴DataTable ReadWarningHistoryReceiverID(int receiverid)
        {
            // Uses the same pattern, filtered by receiver ID through GetDataByReceiverID. An error
            // returns an empty table.
            dsLogData.警報履歴DataTable dtret = new dsLogData.警報履歴DataTable();

            警報履歴TableAdapter da = new 警報履歴TableAdapter();

            SqlConnection sqlCon = new SqlConnection();
            sqlCon.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);


            try
            {
                da.Connection = sqlCon;
                da.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);

                dtret = da.GetDataByReceiverID(receiverid);
                dsLogData.警報履歴Row[] row = (dsLogData.警報履歴Row[])dtret.Select();

            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ReadWarningHistoryReceiverID", ex);
            }
            finally
            {
                //SQLのクローズ
                if (da.Connection.State == ConnectionState.Open)
                {
                    da.Connection.Close();
                }
                sqlCon.Dispose();
            }

            return dtret;
        }

        /// <summary>
        /// 警報履歴の受信器、送信器ＩＤの指定で読み込み。
        /// </summary>
        public dsLogData.警報履歴DataTable ReadWarningHistoryReceiverTransmitterID(int receiverID,int transmitterID)
        {
            // Uses the same pattern and passes both IDs, receiver first, to
            // GetDataByReceiverIDTransmitterID.
            dsLogData.警報履歴DataTable dtret = new dsLogData.警報履歴DataTable();

            警報履歴TableAdapter da = new 警報履歴TableAdapter();

            SqlConnection sqlCon = new SqlConnection();
            sqlCon.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);


            try
            {
                da.Connection = sqlCon;
                da.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);

                dtret = da.GetDataByReceiverIDTransmitterID(receiverID, transmitterID);
                dsLogData.警報履歴Row[] row = (dsLogData.警報履歴Row[])dtret.Select();

            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ReadWarningHistoryReceiverTransmitterID", ex);
            }
            finally
            {
                //SQLのクローズ
                if (da.Connection.State == ConnectionState.Open)
                {
                    da.Connection.Close();
                }
                sqlCon.Dispose();
            }

            return dtret;
        }

        /// <summary>
        /// 警報履歴の期間読み込み。
        /// </summary>
        public dsLogData.警報履歴DataTable ReadWarningHistoryPeriod(DateTime startdate,DateTime enddate)
        {
            // Passes startdate and enddate unchanged to GetDataByPeriod. The adapter's query
            // decides how the range bounds are treated.
            dsLogData.警報履歴DataTable dtret = new dsLogData.警報履歴DataTable();

            警報履歴TableAdapter da = new 警報履歴TableAdapter();

            SqlConnection sqlCon = new SqlConnection();
            sqlCon.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);

            try
            {
                da.Connection = sqlCon;
                da.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);

                dtret = da.GetDataByPeriod(startdate,enddate);
                dsLogData.警報履歴Row[] row = (dsLogData.警報履歴Row[])dtret.Select();

            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ReadWarningHistoryPeriod", ex);
            }
            finally
            {
                //SQLのクローズ
                if (da.Connection.State == ConnectionState.Open)
                {
                    da.Connection.Close();
                }
                sqlCon.Dispose();
            }

            return dtret;
        }

        /// <summary>
        /// 警報履歴の送信器ＩＤの指定の期間読み込み。
        /// </summary>
        public dsLogData.警報履歴DataTable ReadWarningHistoryTIDPeriod(int transmitterid,DateTime startdate, DateTime enddate)
        {
            // Uses the same pattern and combines a transmitter ID with the date range in
            // GetDataByTransmitterIDPeriod.
            dsLogData.警報履歴DataTable dtret = new dsLogData.警報履歴DataTable();

            警報履歴TableAdapter da = new 警報履歴TableAdapter();

            SqlConnection sqlCon = new SqlConnection();
            sqlCon.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);

            try
            {
                da.Connection = sqlCon;
                da.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);

                dtret = da.GetDataByTransmitterIDPeriod(transmitterid, startdate, enddate);
                dsLogData.警報履歴Row[] row = (dsLogData.警報履歴Row[])dtret.Select();

            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ReadWarningHistoryTIDPeriod", ex);
            }
            finally
            {
                //SQLのクローズ
                if (da.Connection.State == ConnectionState.Open)
                {
                    da.Connection.Close();
                }
                sqlCon.Dispose();
            }

            return dtret;
        }

        /// <summary>
        /// 警報履歴の受信器ＩＤの指定の期間読み込み。
        /// </summary>
        public dsLogData.警報履歴DataTable ReadWarningHistoryRIDPeriod(int receiverid, DateTime startdate, DateTime enddate)
        {
            // Uses the same pattern and combines a receiver ID with the date range in
            // GetDataByReceiverIDPeriod. An error returns the empty table.
            dsLogData.警報履歴DataTable dtret = new dsLogData.警報履歴DataTable();

            警報履歴TableAdapter da = new 警報履歴TableAdapter();

            SqlConnection sqlCon = new SqlConnection();
            sqlCon.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);

            try
            {
                da.Connection = sqlCon;
                da.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);

                dtret = da.GetDataByReceiverIDPeriod(receiverid, startdate, enddate);
                dsLogData.警報履歴Row[] row = (dsLogData.警報履歴Row[])dtret.Select();

            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ReadWarningHistoryRIDPeriod", ex);
            }
            finally
            {
                //SQLのクローズ
                if (da.Connection.State == ConnectionState.Open)
                {
                    da.Connection.Close();
                }
                sqlCon.Dispose();
            }

            return dtret;
        }
    }
}
