/*
 * Writes application settings into the 設定データ table, which holds one row per setting keyed by 項目名称,
 * with a separate 設定値 column for each value type. Each public method creates a 設定データTableAdapter
 * on a new SqlConnection and loads the whole table with GetData. It then changes rows in memory
 * through the typed SettingUpdateData overloads and sends every change back with a single Update
 * call. SettingUpdateData finds a row by name and either overwrites it or appends one, so the name
 * literals are the only link between a value and its stored row. Failures are logged through
 * m_debug, and most methods then return false.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Globalization; //CultureInfo
using AnalysisMD.ds;
using dsLogDataTableAdapters = AnalysisMD.ds.dsLogDataTableAdapters;

namespace AnalysisMD
{
    public partial class LogDataDb:IDisposable
    {
        #region "設定関連"
        /// <summary>
        /// 設定データを再登録します。
        /// </summary>
        /// <param name="tbsetting">設定データテーブル</param>
        /// <param name="name">項目名称</param>
        /// <param name="data">項目内容</param>
        private void SettingInsertData(dsLogData.設定データDataTable tbsetting, String name, Boolean data)
        {
            // Unlike SettingUpdateData, this does no lookup by name and always appends a new row.
            // Calling it for a name that already has a row leaves two rows with that 項目名称, and
            // later SettingUpdateData calls change only the first row Select returns. Only 設定値bool
            // is assigned; the new row's other value columns keep whatever a new row starts with.
            dsLogData.設定データRow row = null;

            row = tbsetting.New設定データRow();
            row.項目名称 = name;
            row.設定値bool = data;

            // The row enters the in-memory table in Added state only; nothing reaches the database
            // until a TableAdapter Update call is made on this table.
            tbsetting.Add設定データRow(row);
        }

        /// <summary>
        /// 設定データを再登録します。
        /// </summary>
        /// <param name="tbsetting">設定データテーブル</param>
        /// <param name="name">項目名称</param>
        /// <param name="data">項目内容</param>
        private void SettingInsertData(dsLogData.設定データDataTable tbsetting, String name, DateTime data)
        {
            // Same append-only behaviour as the Boolean overload, with the value stored in
            // 設定値DateTime instead.
            dsLogData.設定データRow row = null;

            row = tbsetting.New設定データRow();
            row.項目名称 = name;
            row.設定値DateTime = data;

            tbsetting.Add設定データRow(row);
        }

        /// <summary>
        /// 設定データを更新します。
        /// </summary>
        public void UpdateSettingData(PCData pc)
        {
            // Saves the fields of pc in one round trip: the whole table is read, each setting is
            // upserted in memory, and a single Update writes the modified and added rows.
            dsLogDataTableAdapters.設定データTableAdapter setAdapter = new dsLogDataTableAdapters.設定データTableAdapter();
            dsLogData.設定データDataTable tbsetting = new dsLogData.設定データDataTable();;


            // Exceptions from any step, including building the connection string, are caught below
            // and only logged, so callers get no sign that the save failed.
            try
            {
                //092_20180111
                SqlConnection connection = new SqlConnection();

                //060_20150302
                connection.ConnectionString = this.ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);

                //060_20150302
                setAdapter.ChangeTimeout(m_dbtimeout.ndbSettingTimeOut);

                // The timeout from m_dbtimeout goes both into the connection string built by
                // ConnectionSQLServer and into the adapter's command timeout through
                // ChangeTimeout. The connection is not opened here, because the adapter opens and
                // closes a closed connection itself for GetData and Update.
                setAdapter.Connection = connection;
                // GetData returns a fresh table filled with every stored setting, all in Unchanged
                // state, so only rows touched by SettingUpdateData are marked Modified and sent
                // back.
                tbsetting = setAdapter.GetData();

                // Each call picks the overload from the compile-time type of the pc property, and
                // that decides which 設定値 column (string, int, bool or DateTime) receives the
                // value. Changing a property's type in PCData therefore moves where it is stored.
                // The name literal is the row key: changing its spelling makes the next save
                // append a new row instead of updating the old one.
                this.SettingUpdateData(tbsetting, "警報フラッシング", pc.IsWarningFlush);
                this.SettingUpdateData(tbsetting, "警報サウンド", pc.IsWarningSound);
                this.SettingUpdateData(tbsetting, "警報メール", pc.IsWarningMail);
                this.SettingUpdateData(tbsetting, "収録データ欠損警報数", pc.DataLoss);
                this.SettingUpdateData(tbsetting, "受信器通信エラーメール", pc.RecieverErrMail);
                this.SettingUpdateData(tbsetting, "収録データ収集周期", pc.LogCycle);
                this.SettingUpdateData(tbsetting, "収録データ収集日付", pc.LogDay);
                this.SettingUpdateData(tbsetting, "収録データ収集時間", pc.LogTime);
                this.SettingUpdateData(tbsetting, "時計同期設定", pc.ClockSync);

                // Mail server and authentication settings follow, each under its own fixed key;
                // keys not listed in this method keep their stored values.
                this.SettingUpdateData(tbsetting, "SMTP認証有無", pc.IsSmtpPop);
                this.SettingUpdateData(tbsetting, "SMTPサーバー名", pc.SmtpServer);
                this.SettingUpdateData(tbsetting, "SMTPポート番号", pc.SmtpPort);
                this.SettingUpdateData(tbsetting, "SMTP送信時認証", pc.IsSmtpAuth);
                this.SettingUpdateData(tbsetting, "SMTP認証ユーザID", pc.SmtpUserID);
                this.SettingUpdateData(tbsetting, "SMTP認証パスワード", pc.SmtpPassword);
                this.SettingUpdateData(tbsetting, "POP beore SMTP有無", pc.IsPopbeforeSmtp);
                this.SettingUpdateData(tbsetting, "POPサーバー名", pc.PopServer);
                this.SettingUpdateData(tbsetting, "POPユーザID", pc.PopUserID);
                this.SettingUpdateData(tbsetting, "POPパスワード", pc.PopPassword);
                this.SettingUpdateData(tbsetting, "POPポート番号", pc.PopPort);
                this.SettingUpdateData(tbsetting, "SSL/TSL", pc.SSLTSL);
                this.SettingUpdateData(tbsetting, "送信電子メールアドレス", pc.FromAddress);
                this.SettingUpdateData(tbsetting, "CSV自動保存の可否", pc.IsCSVAuto);
                this.SettingUpdateData(tbsetting, "CSV自動保存パス", pc.CsvAutoPath);
                this.SettingUpdateData(tbsetting, "CSV自動保存時間", pc.CSVAutoSaveTime);
                this.SettingUpdateData(tbsetting, "CSV自動保存範囲時間", pc.dtCSVEnd);
                this.SettingUpdateData(tbsetting, "収録データ自動収集時間", pc.dtLogAutoTime);
                this.SettingUpdateData(tbsetting, "モニタリングデータメール送信", pc.MonitorMail);
                this.SettingUpdateData(tbsetting, "モニタリングデータメール送信周期", pc.MonitorMailTime);
                this.SettingUpdateData(tbsetting, "モニタリングデータメール送信時間", pc.dtMonitorMailTime);
                this.SettingUpdateData(tbsetting, "モニタリングデータメール送信期間有効無効", pc.IsMonitorPeriod);
                this.SettingUpdateData(tbsetting, "モニタリングデータメール送信開始時間", pc.dtMonitorMailStartTime);
                this.SettingUpdateData(tbsetting, "モニタリングデータメール送信終了時間", pc.dtMonitorMailEndTime);
                this.SettingUpdateData(tbsetting, "自動バックアップ", pc.BackUp);
                this.SettingUpdateData(tbsetting, "自動バックアップ送信日付", pc.BackUpDay);
                this.SettingUpdateData(tbsetting, "自動バックアップ送信時間", pc.dtBackUpTime);
                this.SettingUpdateData(tbsetting, "収録データ収集リトライ回数", pc.DataReadRetry);
                this.SettingUpdateData(tbsetting, "自動バックアップフォルダ", pc.BackUpPath);
                this.SettingUpdateData(tbsetting, "自動バックアップ暗号化ファイル出力", pc.IsBackUpEncryption);
                //074_20160808
                this.SettingUpdateData(tbsetting, "バックアップ世代数", pc.BackupGeneration);


                // FTP and HTML output settings; as with the other keys, a first-time key is
                // appended as a new row on this save.
                this.SettingUpdateData(tbsetting, "FTP送信の可否", pc.IsFTP);
                //060_20150302
                this.SettingUpdateData(tbsetting, "FTPクライアントパス", pc.FTPPath);
                this.SettingUpdateData(tbsetting, "FTPサーバー", pc.FTPServer);
                this.SettingUpdateData(tbsetting, "FTPユーザID", pc.FTPUserId);
                this.SettingUpdateData(tbsetting, "FTPパスワード", pc.FTPPassword);
                this.SettingUpdateData(tbsetting, "FTPポート", pc.FTPPort);
                this.SettingUpdateData(tbsetting, "FTPサーバーフォルダ", pc.FTPServerFolder);
                this.SettingUpdateData(tbsetting, "FTP履歴送信間隔", pc.FTPInterval);

                this.SettingUpdateData(tbsetting, "HTMLファイル送信の可否", pc.IsHTML);
                this.SettingUpdateData(tbsetting, "HTMLファイル名", pc.HTMLFileName);
                this.SettingUpdateData(tbsetting, "HTML保存フォルダパス", pc.HTMLPath);

                this.SettingUpdateData(tbsetting, "SMTP-AUTH LOGIN", pc.IsSmtpAuthLogin);
                this.SettingUpdateData(tbsetting, "SMTP-AUTH PLAIN", pc.IsSmtpAuthPlain);
                this.SettingUpdateData(tbsetting, "SMTP-AUTH CRAM-MD5", pc.IsSmtpAuthCramMd5);
                this.SettingUpdateData(tbsetting, "SMTPWaitTime", pc.SmtpWaitTime);
                this.SettingUpdateData(tbsetting, "SMTPTimeOut", pc.SmtpTimeOut);
                this.SettingUpdateData(tbsetting, "SMTPSSLPermit", pc.IsSSLPermit);
                this.SettingUpdateData(tbsetting, "SMTPAllLine", pc.IsAllLine);

                // These six values come from pc.DBTimeOut, while this call's own connection and
                // adapter were set up from m_dbtimeout. The values saved here therefore do not
                // change the timeout of the Update below.
                this.SettingUpdateData(tbsetting, "設定データDBタイムアウト", pc.DBTimeOut.ndbSettingTimeOut);
                this.SettingUpdateData(tbsetting, "収録データ読み込みDBタイムアウト", pc.DBTimeOut.ndbLogReadTimeOut);
                this.SettingUpdateData(tbsetting, "収録データ書き込みDBタイムアウト", pc.DBTimeOut.ndbLogWriteTimeOut);
                this.SettingUpdateData(tbsetting, "収録データ抽出DBタイムアウト", pc.DBTimeOut.ndbLogExtractionTimeOut);
                this.SettingUpdateData(tbsetting, "履歴DBタイムアウト", pc.DBTimeOut.ndbSummaryTimeOut);
                this.SettingUpdateData(tbsetting, "イベントDBタイムアウト", pc.DBTimeOut.ndbEventTimeOut);

                // Index maintenance, FILLFACTOR and backup method settings are stored like the
                // others, one row per key.
                this.SettingUpdateData(tbsetting, "インデックス再構成/再構築", pc.IsIndex);
                this.SettingUpdateData(tbsetting, "FILLFACTOR", pc.FillFactor);
                this.SettingUpdateData(tbsetting, "バックアップ方法", pc.IsFullBackUp);

                // Receiver polling, TCP and broadcast settings; each goes through the overload
                // matching its property type.
                this.SettingUpdateData(tbsetting, "受信器監視時間", pc.PolingTime);
                this.SettingUpdateData(tbsetting, "TCPリトライ回数", pc.TcpRetry);
                this.SettingUpdateData(tbsetting, "TCPタイムアウト時間", pc.TcpTimeOut);
                //060_20150302
                this.SettingUpdateData(tbsetting, "HTMLファイルJavaScript", pc.IsJavaScript);
                this.SettingUpdateData(tbsetting, "ブロードキャスト", pc.IsBloadCast);
                this.SettingUpdateData(tbsetting, "使用するブロードキャストアドレス", pc.IsBloadCastDirected);
                //062_20150406
                this.SettingUpdateData(tbsetting, "ブロードキャスト待ち時間", pc.BloadCastWaitTime);
                this.SettingUpdateData(tbsetting, "IP自動設定変更時待ち時間", pc.IPWait);
                //064_20151116
                this.SettingUpdateData(tbsetting, "収録データ収集トリガ数", pc.LogTriggerNum);
                this.SettingUpdateData(tbsetting, "モニタリングキャンセル", pc.IsMonitorCancel);
                this.SettingUpdateData(tbsetting, "モニタリングキャンセルウェイト", pc.MonitorWait);


                // One Update sends an UPDATE for each modified row and an INSERT for each appended
                // row. No transaction wraps the call, so rows written before a failing row stay
                // written.
                setAdapter.Update(tbsetting);
            }
            catch (Exception ex)
            {
                // The failure is only logged and the method returns normally, so a caller cannot
                // tell a failed save from a successful one.
                m_debug.DebugLog("UpdateSettingData", ex);
            }
            finally
            {
                // The adapter closes a connection it opened itself, so this check only acts when
                // the connection was left open.
                if (setAdapter.Connection.State == ConnectionState.Open)
                {
                    setAdapter.Connection.Close();
                }
            }
        }

        /// <summary>
        /// セキュリティ情報を更新します。
        /// </summary>
        /// <param name="security">セキュリティ情報</param>
        /// <returns>真：正常　偽：エラー</returns>
        public Boolean UpdateSecurityData(Security security)
        {
            // Uses the same read, upsert and Update sequence as UpdateSettingData, limited to the
            // password, user-lock, level and author settings from security. It returns false when
            // any step throws and true otherwise.
            dsLogDataTableAdapters.設定データTableAdapter setAdapter = new dsLogDataTableAdapters.設定データTableAdapter();
            dsLogData.設定データDataTable tbsetting = new dsLogData.設定データDataTable();
            SqlConnection connection = new SqlConnection();

            try
            {
                connection.ConnectionString = this.ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);

                setAdapter.ChangeTimeout(m_dbtimeout.ndbSettingTimeOut);

                setAdapter.Connection = connection;
                // The full table is loaded so that SettingUpdateData can find existing rows by
                // name before deciding between update and append.
                tbsetting = setAdapter.GetData();

                // Level names and their matching 有無 flags are stored as separate rows, each
                // written through the overload that matches its property's type.
                this.SettingUpdateData(tbsetting, "パスワード有効期間", security.PassPeriod);
                this.SettingUpdateData(tbsetting, "パスワード履歴", security.PassHistory);
                this.SettingUpdateData(tbsetting, "操作タイムアウト", security.TimeOut);
                this.SettingUpdateData(tbsetting, "ユーザロック回数", security.UserLockNum);
                this.SettingUpdateData(tbsetting, "ユーザロック期間", security.UserLockPeriod);
                this.SettingUpdateData(tbsetting, "ユーザ履歴", security.UserHistory);
                this.SettingUpdateData(tbsetting, "電子署名の表示", security.IsUserIDView);
                this.SettingUpdateData(tbsetting, "レベル高名称", security.HighLevel);
                this.SettingUpdateData(tbsetting, "レベル高有無", security.IsHighLevel);
                this.SettingUpdateData(tbsetting, "レベル中名称", security.MiddleLevel);
                this.SettingUpdateData(tbsetting, "レベル中有無", security.IsMiddleLevel);
                this.SettingUpdateData(tbsetting, "レベル低名称", security.LowLevel);
                this.SettingUpdateData(tbsetting, "レベル低有無", security.IsLowLevel);
                this.SettingUpdateData(tbsetting, "作成者名称", security.Author);
                this.SettingUpdateData(tbsetting, "作成者有無", security.IsAuthor);
                // Only rows changed or appended above are sent, so settings outside this list are
                // not affected.
                setAdapter.Update(tbsetting);
            }
            catch (Exception ex)
            {
                // There is no finally block here; the connection is left to the adapter, which
                // closes it after GetData and Update when it opened it itself.
                m_debug.DebugLog("UpdateSecurityData", ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// データベースのバージョンを更新します。
        /// </summary>
        /// <param name="version">データベースのバージョンデータ</param>
        /// <returns>True:更新OK False:更新NG</returns>
        public Boolean UpdateDBVersion(int version)
        {
            // Records the given version under the データベースバージョン key through the int overload.
            dsLogDataTableAdapters.設定データTableAdapter setAdapter = new dsLogDataTableAdapters.設定データTableAdapter();
            dsLogData.設定データDataTable tbsetting = new dsLogData.設定データDataTable();
            SqlConnection connection = new SqlConnection();
            // The connection string is built before the try block, so an exception thrown by
            // ConnectionSQLServer reaches the caller rather than producing false. No ChangeTimeout
            // call is made here; m_dbtimeout.ndbSettingTimeOut is passed only to
            // ConnectionSQLServer.
            connection.ConnectionString = this.ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);

            try
            {
                setAdapter.Connection = connection;
                tbsetting = setAdapter.GetData();
                this.SettingUpdateData(tbsetting, "データベースバージョン", version);
                // Only the single version row is modified or added, so this Update sends one
                // statement.
                setAdapter.Update(tbsetting);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UpdateDBVersion", ex);
                return false;
            }


            return true;
        }

        /// <summary>
        /// 設定データの自動収集時間を更新します。
        /// </summary>
        /// <param name="dtLogAutoTime">自動収集時間</param>
        /// <returns>True:更新OK False:更新NG</returns>
        public Boolean UpdateAutoTime(DateTime dtLogAutoTime)
        {
            // Stores one DateTime under 収録データ自動収集時間 and retries both the read and the write when
            // SQL Server raises SqlException.
            dsLogDataTableAdapters.設定データTableAdapter setAdapter = new dsLogDataTableAdapters.設定データTableAdapter();
            dsLogData.設定データDataTable tbsetting = new dsLogData.設定データDataTable();


            try
            {
                SqlConnection connection = new SqlConnection();
                connection.ConnectionString = this.ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);

                //060_20150302
                setAdapter.ChangeTimeout(m_dbtimeout.ndbSettingTimeOut);

                setAdapter.Connection = connection;

                // Makes up to five GetData attempts, pausing 500 ms after each failure. On the
                // fifth failure (i == 4) the exception is rethrown to the outer catch, which logs
                // it and returns false. In the worst case that is five attempts and four pauses,
                // about two seconds of sleeping. Only SqlException is retried; any other exception
                // goes straight to the outer catch.
                for (int i = 0; i < 5; i++)
                {
                    try
                    {
                        tbsetting = setAdapter.GetData();
                        break;
                    }
                    catch (SqlException ex)
                    {
                        if (i == 4) throw;
                        System.Threading.Thread.Sleep(500);
                        // Each retried error's number and message go only to the console; m_debug
                        // logs just the final failure.
                        Console.WriteLine("[{0}] {1}", ex.Number, ex.Message);
                    }

                }

                // This runs only after a successful read, because a rethrow on the last attempt
                // skips it.
                this.SettingUpdateData(tbsetting, "収録データ自動収集時間", dtLogAutoTime);

                // The write is retried the same way: five attempts, 500 ms apart. Rows an earlier
                // attempt wrote successfully are accepted by the adapter, so a retried Update
                // resends only rows still marked as changed.
                for (int i = 0; i < 5; i++)
                {
                    try
                    {
                        setAdapter.Update(tbsetting);
                        break;
                    }
                    catch (SqlException ex)
                    {
                        if (i == 4) throw;
                        System.Threading.Thread.Sleep(500);
                        Console.WriteLine("[{0}] {1}", ex.Number, ex.Message);
                    }
                }

            }
            catch (Exception ex)
            {
                // This catch also receives any SqlException rethrown on the fifth attempt of
                // either loop.
                m_debug.DebugLog("UpdateAutoTime", ex);
                return false;
            }

            return true;
        }

        //072_20160722
        /// <summary>
        /// 設定データのFTP送信抽出日時_操作履歴時間を更新します。
        /// </summary>
        /// <param name="dtFtpOpExtractTime">FTP送信抽出日時_操作履歴時間</param>
        /// <returns>True:更新OK False:更新NG</returns>
        public Boolean UpdateFtpOpExtractTime(DateTime dtFtpOpExtractTime)
        {
            // Uses the same retrying read, upsert and write as UpdateAutoTime, for the
            // FTP送信抽出日時_操作履歴 key.
            dsLogDataTableAdapters.設定データTableAdapter setAdapter = new dsLogDataTableAdapters.設定データTableAdapter();
            dsLogData.設定データDataTable tbsetting = new dsLogData.設定データDataTable();

            try
            {
                SqlConnection connection = new SqlConnection();
                connection.ConnectionString = this.ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);

                setAdapter.ChangeTimeout(m_dbtimeout.ndbSettingTimeOut);

                setAdapter.Connection = connection;

                for (int i = 0; i < 5; i++)
                {
                    try
                    {
                        tbsetting = setAdapter.GetData();
                        break;
                    }
                    catch (SqlException ex)
                    {
                        if (i == 4) throw;
                        System.Threading.Thread.Sleep(500);
                        Console.WriteLine("[{0}] {1}", ex.Number, ex.Message);
                    }

                }

                // This key is independent of FTP送信抽出日時_警報履歴; updating one row leaves the other
                // unchanged.
                this.SettingUpdateData(tbsetting, "FTP送信抽出日時_操作履歴", dtFtpOpExtractTime);

                for (int i = 0; i < 5; i++)
                {
                    try
                    {
                        setAdapter.Update(tbsetting);
                        break;
                    }
                    catch (SqlException ex)
                    {
                        if (i == 4) throw;
                        System.Threading.Thread.Sleep(500);
                        Console.WriteLine("[{0}] {1}", ex.Number, ex.Message);
                    }
                }

            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UpdateFtpOpExtractTime", ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 設定データのFTP送信抽出日時_警報履歴時間を更新します。
        /// </summary>
        /// <param name="dtFtpAlarmExtractTime">FTP送信抽出日時_警報履歴時間</param>
        /// <returns>True:更新OK False:更新NG</returns>
        public Boolean UpdateFtpAlarmExtractTime(DateTime dtFtpAlarmExtractTime)
        {
            // Uses the same retrying pattern for the FTP送信抽出日時_警報履歴 key, with the same
            // five-attempt limit and 500 ms pause on both the read and the write.
            dsLogDataTableAdapters.設定データTableAdapter setAdapter = new dsLogDataTableAdapters.設定データTableAdapter();
            dsLogData.設定データDataTable tbsetting = new dsLogData.設定データDataTable();

            try
            {
                SqlConnection connection = new SqlConnection();
                connection.ConnectionString = this.ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);

                //060_20150302
                setAdapter.ChangeTimeout(m_dbtimeout.ndbSettingTimeOut);

                setAdapter.Connection = connection;

                for (int i = 0; i < 5; i++)
                {
                    try
                    {
                        tbsetting = setAdapter.GetData();
                        break;
                    }
                    catch (SqlException ex)
                    {
                        if (i == 4) throw;
                        System.Threading.Thread.Sleep(500);
                        Console.WriteLine("[{0}] {1}", ex.Number, ex.Message);
                    }
                }

                this.SettingUpdateData(tbsetting, "FTP送信抽出日時_警報履歴", dtFtpAlarmExtractTime);

                for (int i = 0; i < 5; i++)
                {
                    try
                    {
                        setAdapter.Update(tbsetting);
                        break;
                    }
                    catch (SqlException ex)
                    {
                        if (i == 4) throw;
                        System.Threading.Thread.Sleep(500);
                        Console.WriteLine("[{0}] {1}", ex.Number, ex.Message);
                    }
                }

            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UpdateFtpAlarmExtractTime", ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// パスワード制限を更新します。
        /// </summary>
        /// <param name="security">セキュリティ情報</param>
        /// <returns>真：正常　偽：エラー</returns>
        public Boolean UpdatePasswardLimitData(Security security)
        {
            // Writes the password length and complexity rules. It uses the parameterless
            // ConnectionSQLServer overload and makes no ChangeTimeout call, so m_dbtimeout is not
            // consulted for this save.
            dsLogDataTableAdapters.設定データTableAdapter setAdapter = new dsLogDataTableAdapters.設定データTableAdapter();
            dsLogData.設定データDataTable tbsetting = new dsLogData.設定データDataTable();

            SqlConnection connection = new SqlConnection();
            // The connection string is set outside the try block, so an exception here propagates
            // to the caller instead of producing false.
            connection.ConnectionString = ConnectionSQLServer();

            try
            {
                setAdapter.Connection = connection;
                tbsetting = setAdapter.GetData();

                // Both values go through the overloads chosen by the types of PassNum and
                // PassComplexity.
                this.SettingUpdateData(tbsetting, "パスワードの長さ", security.PassNum);
                this.SettingUpdateData(tbsetting, "パスワードの複雑さ", security.PassComplexity);

                setAdapter.Update(tbsetting);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UpdatePasswardLimitData", ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 警報更新カウントを更新します。
        /// </summary>
        /// <param name="AlarmNum">警報更新カウント</param>
        /// <returns>True:正常、False:不正</returns>
        public Boolean UpdateAlarmCount(int AlarmNum)
        {
            // Stores AlarmNum under 警報更新カウント through the int overload and returns false when
            // reading or writing throws.
            dsLogDataTableAdapters.設定データTableAdapter setAdapter = new dsLogDataTableAdapters.設定データTableAdapter();
            dsLogData.設定データDataTable tbsetting = new dsLogData.設定データDataTable();
            SqlConnection connection = new SqlConnection();

            // This is also set before the try block, so a failure while building the connection
            // string is not turned into false.
            connection.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);

            try
            {
                setAdapter.Connection = connection;
                tbsetting = setAdapter.GetData();

                this.SettingUpdateData(tbsetting, "警報更新カウント", AlarmNum);

                setAdapter.Update(tbsetting);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UpdateAlarmCount", ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 設定データをアップデートします。
        /// </summary>
        /// <param name="tbsetting">設定データテーブル</param>
        /// <param name="name">項目名称</param>
        /// <param name="data">項目内容</param>
        private void SettingUpdateData(dsLogData.設定データDataTable tbsetting, String name, String data)
        {
            // Upserts a string setting. Select filters on 項目名称 with the name quoted inside the
            // filter expression. When rows match, only the first one returned gets the new value
            // and becomes Modified; otherwise a new Added row is appended with only 項目名称 and
            // 設定値string set. For example, "SMTPサーバー名" with an existing row changes that row, while
            // a key never stored before adds one row.
            dsLogData.設定データRow[] rows = null;

            rows = (dsLogData.設定データRow[])tbsetting.Select("項目名称 = '"
                                            + name + "'");

            // On a match, the other 設定値 columns of the row are left as they are, so a key written
            // once as a string and later as an int keeps both values.
            if (rows.Length > 0)
            {
                rows[0].設定値string = data;
            }
            else
            {
                dsLogData.設定データRow row = null;

                row = tbsetting.New設定データRow();
                row.項目名称 = name;
                row.設定値string = data;
                tbsetting.Add設定データRow(row);
            }
        }

        /// <summary>
        /// 設定データをアップデートします。
        /// </summary>
        /// <param name="tbsetting">設定データテーブル</param>
        /// <param name="name">項目名称</param>
        /// <param name="data">項目内容</param>
        private void SettingUpdateData(dsLogData.設定データDataTable tbsetting, String name, int data)
        {
            // Same upsert for int values, writing 設定値int.
            dsLogData.設定データRow[] rows = null;

            rows = (dsLogData.設定データRow[])tbsetting.Select("項目名称 = '"
                                            + name + "'");

            if (rows.Length > 0)
            {
                rows[0].設定値int = data;
            }
            else
            {
                dsLogData.設定データRow row = null;

                row = tbsetting.New設定データRow();
                row.項目名称 = name;
                row.設定値int = data;

                tbsetting.Add設定データRow(row);
            }
        }

        /// <summary>
        /// 設定データをアップデートします。
        /// </summary>
        /// <param name="tbsetting">設定データテーブル</param>
        /// <param name="name">項目名称</param>
        /// <param name="data">項目内容</param>
        private void SettingUpdateData(dsLogData.設定データDataTable tbsetting, String name, Boolean data)
        {
            // Same upsert for Boolean values, writing 設定値bool.
            dsLogData.設定データRow[] rows = null;

            rows = (dsLogData.設定データRow[])tbsetting.Select("項目名称 = '"
                                            + name + "'");

            if (rows.Length > 0)
            {
                rows[0].設定値bool = data;
            }
            else
            {
                dsLogData.設定データRow row = null;

                row = tbsetting.New設定データRow();
                row.項目名称 = name;
                row.設定値bool = data;

                tbsetting.Add設定データRow(row);
            }
        }

        /// <summary>
        /// 設定データをアップデートします。
        /// </summary>
        /// <param name="tbsetting">設定データテーブル</param>
        /// <param name="name">項目名称</param>
        /// <param name="data">項目内容</param>
        private void SettingUpdateData(dsLogData.設定データDataTable tbsetting, String name, DateTime data)
        {
            // Same upsert for DateTime values. UpdateAutoTime and UpdateSettingData both write
            // 収録データ自動収集時間 through this overload, so both paths reach the same row.
            dsLogData.設定データRow[] rows = null;

            rows = (dsLogData.設定データRow[])tbsetting.Select("項目名称 = '"
                                            + name + "'");

            if (rows.Length > 0)
            {
                rows[0].設定値DateTime = data;
            }
            else
            {
                dsLogData.設定データRow row = null;

                row = tbsetting.New設定データRow();
                row.項目名称 = name;
                row.設定値DateTime = data;

                tbsetting.Add設定データRow(row);
            }
        }
        #endregion
    }
}
