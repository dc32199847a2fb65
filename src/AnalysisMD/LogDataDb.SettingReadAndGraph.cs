/*
 * Copies the rows of the 設定データ key/value table into fields of m_data.PC, m_data.Security and
 * m_data. It also reads and writes one trend-graph settings row and inserts receiver rows, all
 * through typed table adapters. Every setting lookup goes through ReadSettingData, which finds a
 * row by its 項目名称 value, and the caller then picks the typed value column that matches the target
 * field. The graph methods here only touch the row with No = 1: UpdateGraphData creates it when
 * absent, UpdateColorData changes it only when present, and ReadGraphData maps it back into a
 * GraphData. GraphColumnAdd makes sure the 左軸逸脱数 and 右軸逸脱数 columns that those graph methods use
 * exist in the database table.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Drawing;

namespace AnalysisMD
{
    public partial class LogDataDb:IDisposable
    {
        /// <summary>
        /// 設定データを読み込む
        /// </summary>
        public void ReadSettingAllData()
        {
            // The whole table is fetched once and each item below is then searched in memory, so
            // one database query serves all settings.
            AnalysisMD.ds.dsLogDataTableAdapters.設定データTableAdapter tbsetting = new ds.dsLogDataTableAdapters.設定データTableAdapter();
            AnalysisMD.ds.dsLogData.設定データDataTable tb = new ds.dsLogData.設定データDataTable();
            AnalysisMD.ds.dsLogData.設定データRow Row = null;

            try
            {
                SqlConnection con = new SqlConnection();
                // The connection string and the adapter's command timeout both use
                // m_dbtimeout.ndbSettingTimeOut. The timeouts read further down go into
                // m_data.PC.DBTimeOut and have no effect on this query.
                con.ConnectionString = ConnectionSQLServer( m_dbtimeout.ndbSettingTimeOut );

                tbsetting.ChangeTimeout(m_dbtimeout.ndbSettingTimeOut);
                tbsetting.Connection = con;
                // GetData returns a new table holding every setting row, which replaces the empty
                // table created above.
                tb = tbsetting.GetData();

                // Each item follows the same pattern. When no row has the given 項目名称, the target
                // field keeps the value it already had, so a table missing some items still
                // updates the ones it has. The column read (設定値bool, 設定値int, 設定値string or
                // 設定値DateTime) decides which typed value of the row is used.
                Row = ReadSettingData( tb,"警報フラッシング" );
                if (Row != null) m_data.PC.IsWarningFlush = Row.設定値bool;

                Row = ReadSettingData( tb,"警報サウンド" );
                if (Row != null) m_data.PC.IsWarningSound = Row.設定値bool;

                Row = ReadSettingData( tb,"警報メール" );
                if (Row != null) m_data.PC.IsWarningMail = Row.設定値bool;

                Row = ReadSettingData( tb,"収録データ欠損警報数" );
                if (Row != null) m_data.PC.DataLoss = Row.設定値int;

                Row = ReadSettingData( tb,"受信器通信エラーメール" );
                if (Row != null) m_data.PC.RecieverErrMail = Row.設定値int;

                Row = ReadSettingData( tb,"収録データ収集周期" );
                if (Row != null) m_data.PC.LogCycle = Row.設定値string;

                Row = ReadSettingData( tb,"収録データ収集日付" );
                if (Row != null) m_data.PC.LogDay = Row.設定値int;

                Row = ReadSettingData( tb,"収録データ収集時間" );
                if (Row != null) m_data.PC.LogTime = Row.設定値DateTime;

                Row = ReadSettingData( tb,"時計同期設定" );
                if (Row != null) m_data.PC.ClockSync = Row.設定値bool;

                Row = ReadSettingData( tb,"SMTPサーバー名" );
                if (Row != null) m_data.PC.SmtpServer = Row.設定値string;

                Row = ReadSettingData( tb,"SMTPポート番号" );
                if (Row != null) m_data.PC.SmtpPort = Row.設定値int;

                Row = ReadSettingData( tb,"SMTP認証有無" );
                if (Row != null) m_data.PC.IsSmtpPop = Row.設定値bool;

                Row = ReadSettingData( tb,"SMTP送信時認証" );
                if (Row != null) m_data.PC.IsSmtpAuth = Row.設定値bool;

                Row = ReadSettingData( tb,"SMTP認証ユーザID" );
                if (Row != null) m_data.PC.SmtpUserID = Row.設定値string;

                Row = ReadSettingData( tb,"SMTP認証パスワード" );
                if (Row != null) m_data.PC.SmtpPassword = Row.設定値string;

                Row = ReadSettingData( tb,"POP beore SMTP有無" );
                if (Row != null) m_data.PC.IsPopbeforeSmtp = Row.設定値bool;

                Row = ReadSettingData( tb,"POPサーバー名" );
                if (Row != null) m_data.PC.PopServer = Row.設定値string;

                Row = ReadSettingData( tb,"POPユーザID" );
                if (Row != null) m_data.PC.PopUserID = Row.設定値string;

                Row = ReadSettingData( tb,"POPパスワード" );
                if (Row != null) m_data.PC.PopPassword = Row.設定値string;

                Row = ReadSettingData( tb,"POPポート番号" );
                if (Row != null) m_data.PC.PopPort = Row.設定値int;

                Row = ReadSettingData( tb,"SSL/TSL" );
                if (Row != null) m_data.PC.SSLTSL = Row.設定値int;

                Row = ReadSettingData( tb,"送信電子メールアドレス" );
                if (Row != null) m_data.PC.FromAddress = Row.設定値string;

                Row = ReadSettingData( tb,"CSV自動保存の可否" );
                if (Row != null) m_data.PC.IsCSVAuto = Row.設定値bool;

                Row = ReadSettingData( tb,"CSV自動保存パス" );
                if (Row != null) m_data.PC.CsvAutoPath = Row.設定値string;

                Row = ReadSettingData( tb,"CSV自動保存時間" );
                if (Row != null) m_data.PC.CSVAutoSaveTime = Row.設定値DateTime;

                Row = ReadSettingData( tb, "CSV自動保存範囲時間" );
                if (Row != null) m_data.PC.dtCSVEnd = Row.設定値DateTime;

                Row = ReadSettingData( tb,"収録データ自動収集時間" );
                if (Row != null) m_data.PC.dtLogAutoTime = Row.設定値DateTime;

                Row = ReadSettingData( tb,"モニタリングデータメール送信" );
                if (Row != null) m_data.PC.MonitorMail = Row.設定値string;

                Row = ReadSettingData( tb,"モニタリングデータメール送信周期" );
                if (Row != null) m_data.PC.MonitorMailTime = Row.設定値int;

                Row = ReadSettingData( tb,"モニタリングデータメール送信時間" );
                if (Row != null) m_data.PC.dtMonitorMailTime = Row.設定値DateTime;

                Row = ReadSettingData( tb, "モニタリングデータメール送信期間有効無効" );
                if (Row != null) m_data.PC.IsMonitorPeriod = Row.設定値bool;

                Row = ReadSettingData(tb, "モニタリングデータメール送信開始時間");
                if (Row != null) m_data.PC.dtMonitorMailStartTime = Row.設定値DateTime;

                Row = ReadSettingData(tb, "モニタリングデータメール送信終了時間");
                if (Row != null) m_data.PC.dtMonitorMailEndTime = Row.設定値DateTime;

                Row = ReadSettingData( tb,"自動バックアップ" );
                if (Row != null) m_data.PC.BackUp = Row.設定値string;

                Row = ReadSettingData( tb,"自動バックアップ送信日付" );
                if (Row != null) m_data.PC.BackUpDay = Row.設定値int;

                Row = ReadSettingData( tb,"自動バックアップ送信時間" );
                if (Row != null) m_data.PC.dtBackUpTime = Row.設定値DateTime;

                Row = ReadSettingData( tb,"データベースバージョン" );
                if (Row != null) m_data.PC.DBVersion = Row.設定値int;

                Row = ReadSettingData( tb,"SQLデータ量管理" );
                if (Row != null) m_data.PC.IsSqlCheck = Row.設定値bool;

                Row = ReadSettingData( tb,"パスワード有効期間" );
                // From here the security items are stored in m_data.Security instead of m_data.PC,
                // though later items switch back to m_data.PC.
                if (Row != null) m_data.Security.PassPeriod = Row.設定値int;

                Row = ReadSettingData( tb,"パスワード履歴" );
                if (Row != null) m_data.Security.PassHistory = Row.設定値int;

                Row = ReadSettingData( tb,"操作タイムアウト" );
                if (Row != null) m_data.Security.TimeOut = Row.設定値int;

                Row = ReadSettingData( tb,"ユーザロック回数" );
                if (Row != null) m_data.Security.UserLockNum = Row.設定値int;

                Row = ReadSettingData( tb,"ユーザロック期間" );
                if (Row != null) m_data.Security.UserLockPeriod = Row.設定値int;

                Row = ReadSettingData( tb,"ユーザ履歴" );
                if (Row != null) m_data.Security.UserHistory = Row.設定値int;

                Row = ReadSettingData( tb,"パスワードの長さ" );
                if (Row != null) m_data.Security.PassNum = Row.設定値int;

                Row = ReadSettingData( tb,"パスワードの複雑さ" );
                if (Row != null) m_data.Security.PassComplexity = Row.設定値int;

                Row = ReadSettingData( tb, "電子署名の表示" );
                if (Row != null) m_data.Security.IsUserIDView = Row.設定値bool;

                Row = ReadSettingData( tb,"レベル高名称" );
                if (Row != null) m_data.Security.HighLevel = Row.設定値string;

                Row = ReadSettingData( tb,"レベル高有無" );
                if (Row != null) m_data.Security.IsHighLevel = Row.設定値bool;

                Row = ReadSettingData( tb,"レベル中名称" );
                if (Row != null) m_data.Security.MiddleLevel = Row.設定値string;

                Row = ReadSettingData( tb,"レベル中有無" );
                if (Row != null) m_data.Security.IsMiddleLevel = Row.設定値bool;

                Row = ReadSettingData( tb,"レベル低名称" );
                if (Row != null) m_data.Security.LowLevel = Row.設定値string;

                Row = ReadSettingData( tb,"レベル低有無" );
                if (Row != null) m_data.Security.IsLowLevel = Row.設定値bool;

                Row = ReadSettingData( tb,"作成者名称" );
                if (Row != null) m_data.Security.Author = Row.設定値string;

                Row = ReadSettingData( tb,"作成者有無" );
                if (Row != null) m_data.Security.IsAuthor = Row.設定値bool;

                Row = ReadSettingData( tb,"収録データ収集リトライ回数" );
                if (Row != null) m_data.PC.DataReadRetry = Row.設定値int;

                Row = ReadSettingData( tb,"自動バックアップフォルダ" );
                if (Row != null) m_data.PC.BackUpPath = Row.設定値string;

                Row = ReadSettingData( tb,"自動バックアップ暗号化ファイル出力" );
                if (Row != null) m_data.PC.IsBackUpEncryption = Row.設定値bool;

                Row = ReadSettingData( tb,"FTP送信の可否" );
                if (Row != null) m_data.PC.IsFTP = Row.設定値bool;

                Row = ReadSettingData( tb,"FTPクライアントパス" );
                if (Row != null) m_data.PC.FTPPath = Row.設定値string;

                Row = ReadSettingData( tb,"FTPサーバー" );
                if (Row != null) m_data.PC.FTPServer = Row.設定値string;

                Row = ReadSettingData( tb,"FTPユーザID" );
                if (Row != null) m_data.PC.FTPUserId = Row.設定値string;

                Row = ReadSettingData( tb,"FTPパスワード" );
                if (Row != null) m_data.PC.FTPPassword = Row.設定値string;

                Row = ReadSettingData( tb,"FTPポート" );
                if (Row != null) m_data.PC.FTPPort = Row.設定値int;

                Row = ReadSettingData( tb,"FTPサーバーフォルダ" );
                if (Row != null) m_data.PC.FTPServerFolder = Row.設定値string;

                Row = ReadSettingData( tb,"FTP履歴送信間隔" );
                if (Row != null) m_data.PC.FTPInterval = Row.設定値int;

                Row = ReadSettingData( tb,"FTP送信抽出日時_操作履歴" );
                // These two extraction timestamps are stored on m_data itself rather than on
                // m_data.PC.
                if (Row != null) m_data.DtFTPOpExtractTime = Row.設定値DateTime;

                Row = ReadSettingData( tb,"FTP送信抽出日時_警報履歴" );
                if (Row != null) m_data.DtFTPAlarmExtractTime = Row.設定値DateTime;

                Row = ReadSettingData( tb,"HTMLファイル送信の可否" );
                if (Row != null) m_data.PC.IsHTML = Row.設定値bool;

                Row = ReadSettingData( tb,"HTMLファイル名" );
                if (Row != null) m_data.PC.HTMLFileName = Row.設定値string;

                Row = ReadSettingData( tb,"HTML保存フォルダパス" );
                if (Row != null) m_data.PC.HTMLPath = Row.設定値string;


                // 2007/12/25 Smtp認証方式 追加
                Row = ReadSettingData(tb, "SMTP-AUTH LOGIN");
                // Each of the three SMTP-AUTH flags is read on its own; this method does not check
                // how many of them are set.
                if (Row != null) m_data.PC.IsSmtpAuthLogin = Row.設定値bool;

                Row = ReadSettingData(tb, "SMTP-AUTH PLAIN");
                if (Row != null) m_data.PC.IsSmtpAuthPlain = Row.設定値bool;

                Row = ReadSettingData(tb, "SMTP-AUTH CRAM-MD5");
                if (Row != null) m_data.PC.IsSmtpAuthCramMd5 = Row.設定値bool;

                //-----------------------------------------------------------------
                // 2007/12/25 Smtp 応答確認時間追加
                Row = ReadSettingData(tb, "SMTPWaitTime");
                if (Row != null) m_data.PC.SmtpWaitTime = Row.設定値int;

                // 2007/12/25 Smtp タイムアウト値追加
                Row = ReadSettingData(tb, "SMTPTimeOut");
                if (Row != null) m_data.PC.SmtpTimeOut = Row.設定値int;

                // 2007/12/25 SSL.TLS時の証明書の検証不可能を拒否しない設定
                Row = ReadSettingData(tb, "SMTPSSLPermit");
                if (Row != null) m_data.PC.IsSSLPermit = Row.設定値bool;

                //-----------------------------------------------------------------
                // 2007/12/25 メールを全行出力する
                Row = ReadSettingData(tb, "SMTPAllLine");
                if (Row != null) m_data.PC.IsAllLine = Row.設定値bool;

                //--------------------------------------------------------------------
                
                Row = ReadSettingData( tb,"設定データDBタイムアウト" );
                // The values loaded here are kept in m_data.PC.DBTimeOut; this method and the
                // others in this file pass m_dbtimeout to ConnectionSQLServer instead.
                if (Row != null) m_data.PC.DBTimeOut.ndbSettingTimeOut = Row.設定値int;

                Row = ReadSettingData( tb,"収録データ読み込みDBタイムアウト" );
                if (Row != null) m_data.PC.DBTimeOut.ndbLogReadTimeOut = Row.設定値int;

                Row = ReadSettingData( tb,"収録データ書き込みDBタイムアウト" );
                if (Row != null) m_data.PC.DBTimeOut.ndbLogWriteTimeOut = Row.設定値int;

                Row = ReadSettingData( tb,"収録データ抽出DBタイムアウト" );
                if (Row != null) m_data.PC.DBTimeOut.ndbLogExtractionTimeOut = Row.設定値int;

                Row = ReadSettingData( tb,"履歴DBタイムアウト" );
                if (Row != null) m_data.PC.DBTimeOut.ndbSummaryTimeOut = Row.設定値int;

                Row = ReadSettingData( tb,"イベントDBタイムアウト" );
                if (Row != null) m_data.PC.DBTimeOut.ndbEventTimeOut = Row.設定値int;

                Row = ReadSettingData( tb,"インデックス再構成/再構築" );
                if (Row != null) m_data.PC.IsIndex = Row.設定値bool;

                Row = ReadSettingData( tb,"FILLFACTOR" );
                // Convert.ToByte checks the range. A stored 80 becomes byte 80, but a value above
                // 255 or below 0 throws OverflowException, which lands in the catch below and
                // leaves every later item unread.
                if (Row != null) m_data.PC.FillFactor = Convert.ToByte( Row.設定値int );

                Row = ReadSettingData( tb,"バックアップ方法" );
                if (Row != null) m_data.PC.IsFullBackUp = Row.設定値bool;

                Row = ReadSettingData( tb,"バックアップ世代数" );
                if (Row != null) m_data.PC.BackupGeneration = Row.設定値int;

                Row = ReadSettingData( tb,"受信器監視時間" );
                if (Row != null) m_data.PC.PolingTime = Row.設定値int;

                Row = ReadSettingData( tb,"TCPリトライ回数" );
                if (Row != null) m_data.PC.TcpRetry = Row.設定値int;

                Row = ReadSettingData( tb,"TCPタイムアウト時間" );
                if (Row != null) m_data.PC.TcpTimeOut = Row.設定値int;

                Row = ReadSettingData( tb,"HTMLファイルJavaScript" );
                if (Row != null) m_data.PC.IsJavaScript = Row.設定値bool;

                Row = ReadSettingData( tb,"ブロードキャスト" );
                if (Row != null) m_data.PC.IsBloadCast = Row.設定値bool;

                Row = ReadSettingData( tb,"使用するブロードキャストアドレス" );
                if (Row != null) m_data.PC.IsBloadCastDirected = Row.設定値bool;

                Row = ReadSettingData( tb,"ブロードキャスト待ち時間" );
                if (Row != null) m_data.PC.BloadCastWaitTime = Row.設定値int;

                Row = ReadSettingData( tb,"IP自動設定変更時待ち時間" );
                if (Row != null) m_data.PC.IPWait = Row.設定値int;

                Row = ReadSettingData( tb,"収録データ収集トリガ数" );
                if (Row != null) m_data.PC.LogTriggerNum = Row.設定値int;

                Row = ReadSettingData( tb, "モニタリングキャンセル" );
                if (Row != null) m_data.PC.IsMonitorCancel = Row.設定値bool;

                Row = ReadSettingData( tb,"モニタリングキャンセルウェイト" );
                if (Row != null) m_data.PC.MonitorWait = Row.設定値int;

                Row = ReadSettingData( tb,"警報更新カウント" );
                if (Row != null) m_data.PC.AlarmUpdateCnt = Row.設定値int;
            }
            catch (System.Exception e)
            {
                // An exception stops the loading at the item where it happened. Fields assigned
                // before it keep their new values and later fields keep their old ones; apart from
                // the debug log, the caller gets no sign of the failure.
                m_debug.DebugLog("ReadSettingData", e);
            }
            finally
            {
                // Runs on both success and failure, and closes the connection only when the
                // adapter left it open.
                if (tbsetting.Connection.State == ConnectionState.Open) tbsetting.Connection.Close();

            }
        }

        /// <summary>
        /// Refreshes only the 警報更新カウント item, using the same full-table fetch as ReadSettingAllData.
        /// AlarmUpdateCnt keeps the value passed in when the item is missing or the read fails. The
        /// return value is string.Empty on success and the exception message otherwise.
        /// </summary>
        public string ReadSettingAlarmUpdateCnt(ref int AlarmUpdateCnt) {

            AnalysisMD.ds.dsLogDataTableAdapters.設定データTableAdapter tbsetting = new ds.dsLogDataTableAdapters.設定データTableAdapter();
            AnalysisMD.ds.dsLogData.設定データDataTable tb = new ds.dsLogData.設定データDataTable();
            AnalysisMD.ds.dsLogData.設定データRow Row = null;

            try {
                SqlConnection con = new SqlConnection();
                con.ConnectionString = ConnectionSQLServer( m_dbtimeout.ndbSettingTimeOut );

                tbsetting.ChangeTimeout(m_dbtimeout.ndbSettingTimeOut);
                tbsetting.Connection = con;
                tb = tbsetting.GetData();

                // Only this one item is looked up even though the whole table was fetched, so the
                // rest of m_data is left as it was.
                Row = ReadSettingData(tb, "警報更新カウント");
                if (Row != null) AlarmUpdateCnt = Row.設定値int;
            }
            catch (System.Exception e) {
                m_debug.DebugLog("ReadSettingAlarmUpdateCnt", e);
                return e.Message;
            }
            finally {
                if (tbsetting.Connection.State == ConnectionState.Open) tbsetting.Connection.Close();
            }

            return string.Empty;
        }



        /// <summary>
        /// 引数TBに該当するタグのデータ項目を返す
        /// </summary>
        private AnalysisMD.ds.dsLogData.設定データRow ReadSettingData( AnalysisMD.ds.dsLogData.設定データDataTable tbsetting, string filter )
        {
            AnalysisMD.ds.dsLogData.設定データRow[] RowList = null;
            // Builds a DataTable.Select expression of the form 項目名称 = 'value' and evaluates it
            // against the rows already in memory, not against the database.
            RowList = (AnalysisMD.ds.dsLogData.設定データRow[])(tbsetting.Select("項目名称 = '" + filter + "'"));

            // When several rows share the name, only the first one Select returns is used. No
            // match returns null, and every caller in this file checks for null before reading a
            // value.
            if (RowList.Length > 0)
                return RowList[0];

            return null;
        }

        /// <summary>
        /// トレンドグラフ設定に逸脱数の項目が無ければ追加する処理
        /// </summary>
        public string GraphColumnAdd()
        {
            // On success this returns the last SQL text run, not an empty string. A caller sees
            // "SELECT * FROM トレンドグラフ設定" when the column already existed and the ALTER statement
            // when it was just added; on failure it sees the exception message.
            string sSql = string.Empty;

            SqlCommand cmd = new SqlCommand();
            SqlConnection con = new SqlConnection();
            con.ConnectionString = ConnectionSQLServer();

            try {
                con.Open();

                sSql = "SELECT * FROM トレンドグラフ設定";
                cmd = new SqlCommand(sSql, con);
                // The reader is used only for its schema; no data rows are read from it.
                SqlDataReader dr = cmd.ExecuteReader();
                // GetSchemaTable returns one row per result column, with the column's name in
                // ColumnName, so the Select below tests whether the table has that column.
                DataTable dtSchema = dr.GetSchemaTable();
                // Only 左軸逸脱数 is tested. The ALTER below adds it together with 右軸逸脱数, so the two
                // are treated as present or absent together.
                DataRow[] rows = dtSchema.Select("ColumnName = '左軸逸脱数'");

                if (rows.Length <= 0) {

                    // The reader from the SELECT is still open on this connection. Closing and
                    // reopening the connection frees it so the ALTER command can run.
                    if (con.State == ConnectionState.Open) con.Close();

                    con.Open();

                    // Both new columns are bit with DEFAULT 0, so rows inserted later without a
                    // value for them get 0.
                    sSql = "ALTER TABLE トレンドグラフ設定 add 左軸逸脱数 bit DEFAULT 0, 右軸逸脱数 bit DEFAULT 0";

                    cmd = new SqlCommand(sSql, con);
                    cmd.ExecuteNonQuery();

                    if (con.State == ConnectionState.Open) con.Close();
                }

                dr.Close();
            }
            catch (System.Exception e) {
                sSql = e.Message;
            }
            finally {
                // The connection is closed here whether the ALTER ran, was not needed, or an
                // exception occurred.
                if (con.State == ConnectionState.Open) con.Close();
            }
            return sSql;
        }

        /// <summary>
        /// グラフ設定を更新する
        /// </summary>
        public string UpdateGraphData( GraphData graph )
        {
            // Reads all graph rows, edits or creates the No = 1 row in memory, and writes it back
            // with one adapter Update. That Update issues an UPDATE for an edited row or an INSERT
            // for a new one. Returns string.Empty on success and the exception message on failure;
            // a failure before Update leaves the database table unchanged.
            AnalysisMD.ds.dsLogDataTableAdapters.トレンドグラフ設定TableAdapter tbsetting = new ds.dsLogDataTableAdapters.トレンドグラフ設定TableAdapter();

            AnalysisMD.ds.dsLogData.トレンドグラフ設定DataTable dt = new ds.dsLogData.トレンドグラフ設定DataTable();

            SqlConnection con2 = new SqlConnection();
            con2.ConnectionString = ConnectionSQLServer( m_dbtimeout.ndbSettingTimeOut );

            try{
                tbsetting.Connection = con2;
                dt = tbsetting.GetData();
                // Select filters in memory, and the cast gives the typed rows so the named
                // properties below can be set.
                AnalysisMD.ds.dsLogData.トレンドグラフ設定Row[] dr = (AnalysisMD.ds.dsLogData.トレンドグラフ設定Row[])(dt.Select( "No = 1" ));

                AnalysisMD.ds.dsLogData.トレンドグラフ設定Row Row;

                if (dr.Length > 0)
                {
                    Row = dr[0];
                }
                else
                {
                    // The first save creates the row with No = 1, so later Select("No = 1") calls
                    // in this file find it.
                    Row = dt.Newトレンドグラフ設定Row();
                    Row.No = 1;
                    dt.Addトレンドグラフ設定Row(Row);
                }

                Row.開始日付 = graph.StartDate;
                Row.終了日付 = graph.EndDate;
                Row.期間範囲の初期値 = graph.Range;
                Row.プロット表示 = graph.IsPlot;

                Row.左軸単位 = graph.Measurement1;
                Row.左軸自動範囲 = graph.AutoRange1;
                // The double values are narrowed to float for storage. For example, 0.1 is kept as
                // the nearest float, about 0.100000001, and ReadGraphData turns it back into 0.1
                // by going through its string form.
                Row.左軸上限 = Convert.ToSingle(graph.Max1);
                Row.左軸下限 = Convert.ToSingle(graph.Min1);
                Row.左軸基準線表示 = graph.IsStandardLineStart1;
                Row.左軸基準線1 = Convert.ToSingle(graph.StandardLineStart1_1);
                Row.左軸基準線2 = Convert.ToSingle(graph.StandardLineStart1_2);

                Row.右軸単位 = graph.Measurement2;
                Row.右軸自動範囲 = graph.AutoRange2;
                Row.右軸上限 = Convert.ToSingle(graph.Max2);
                Row.右軸下限 = Convert.ToSingle(graph.Min2);
                Row.右軸基準線表示 = graph.IsStandardLineStart2;
                Row.右軸基準線1 = Convert.ToSingle(graph.StandardLineStart2_1);
                Row.右軸基準線2 = Convert.ToSingle(graph.StandardLineStart2_2);

                // The database table must have these two columns, which GraphColumnAdd creates
                // when they are missing.
                Row.左軸逸脱数 = graph.IsOverNum1; // 2008/01/04　逸脱数追加
                Row.右軸逸脱数 = graph.IsOverNum2;

                for (int i=0;i<graph.GraphColor.Length;i++)
                {
                    // Colours are stored as packed ARGB integers in columns named ラインColor1,
                    // ラインColor2 and so on; GraphColor[0] goes to ラインColor1. If the array is longer
                    // than the number of such columns, the indexer throws and the catch returns
                    // the exception message without saving anything.
                    Row["ラインColor" + (i + 1).ToString()] = graph.GraphColor[i].ToArgb();  
                }
            
                // Update sends only rows with pending changes, so other rows in the table are not
                // rewritten.
                tbsetting.Update(dt);
            }
            catch (System.Exception e) {
                m_debug.DebugLog("UpdateGraphData", e);
                return e.Message;
            }

            return string.Empty;
        }

        /// <summary>
        /// グラフカラーを更新する
        /// </summary>
        /// <param name="graph"></param>
        public string UpdateColorData( GraphData graph )
        {
            // Changes only the ラインColor columns of the No = 1 row. Unlike UpdateGraphData it does
            // not create that row; when the row is missing, the loop is skipped and Update has no
            // changes to send. Returns string.Empty on success and the exception message on
            // failure.
            SqlConnection con = new SqlConnection();
            con.ConnectionString = ConnectionSQLServer( m_dbtimeout.ndbSettingTimeOut );
            AnalysisMD.ds.dsLogDataTableAdapters.トレンドグラフ設定TableAdapter tbsetting = new ds.dsLogDataTableAdapters.トレンドグラフ設定TableAdapter();
            AnalysisMD.ds.dsLogData.トレンドグラフ設定DataTable dt = new ds.dsLogData.トレンドグラフ設定DataTable();

            try {
                tbsetting.Connection = con;
                dt = tbsetting.GetData();

                AnalysisMD.ds.dsLogData.トレンドグラフ設定Row[] dr = (AnalysisMD.ds.dsLogData.トレンドグラフ設定Row[])(dt.Select("No = 1"));

                if (dr.Length > 0)
                {
                    for (int i = 0; i < graph.GraphColor.Length; i++)
                    {
                        // The same column naming as in UpdateGraphData applies: index i is written
                        // to ラインColor(i + 1) as its ToArgb integer.
                        dr[0]["ラインColor" + (i + 1).ToString()] = graph.GraphColor[i].ToArgb();
                    }
                }

                tbsetting.Update(dt);
            }
            catch (System.Exception e) {
                m_debug.DebugLog("UpdateColorData", e);
                return e.Message;
            }
            finally {
                if (tbsetting.Connection.State == ConnectionState.Open) tbsetting.Connection.Close();
            }

            return string.Empty;
        }


        /// <summary>
        /// グラフ表示設定を読み取り返す
        /// </summary>
        public GraphData ReadGraphData()
        {
            // Always returns a GraphData. IsData is true when the No = 1 row exists and false when
            // it does not. After an exception, the object is returned with the fields set before
            // the failure, and IsData keeps whatever value GraphData starts with.
            AnalysisMD.ds.dsLogDataTableAdapters.トレンドグラフ設定TableAdapter tbsetting = new ds.dsLogDataTableAdapters.トレンドグラフ設定TableAdapter();

            AnalysisMD.ds.dsLogData.トレンドグラフ設定DataTable dt = new ds.dsLogData.トレンドグラフ設定DataTable();
            AnalysisMD.ds.dsLogData.トレンドグラフ設定Row[] dr = null;
            GraphData graph = new GraphData();

            try
            {
                SqlConnection con = new SqlConnection();
                con.ConnectionString = ConnectionSQLServer( m_dbtimeout.ndbSettingTimeOut );

                tbsetting.Connection = con;
                dt = tbsetting.GetData();

                // Only the No = 1 row is read; any other rows in the table are ignored.
                dr = (AnalysisMD.ds.dsLogData.トレンドグラフ設定Row[])(dt.Select("No = 1"));

                if (dr.Length > 0)
                {
                    // Each column is copied only when it is not DBNull. A NULL column, such as an
                    // unset 逸脱数 column, leaves the GraphData default in place.
                    if (dr[0]["開始日付"] != DBNull.Value) graph.StartDate = dr[0].開始日付;
                    if (dr[0]["終了日付"] != DBNull.Value) graph.EndDate = dr[0].終了日付;
                    if (dr[0]["期間範囲の初期値"] != DBNull.Value) graph.Range = dr[0].期間範囲の初期値;
                    if (dr[0]["プロット表示"] != DBNull.Value) graph.IsPlot = dr[0].プロット表示;

                    if (dr[0]["左軸単位"] != DBNull.Value) graph.Measurement1 = dr[0].左軸単位;
                    if (dr[0]["左軸自動範囲"] != DBNull.Value) graph.AutoRange1 = dr[0].左軸自動範囲;
                    // Going through ToString keeps the value the float displays. A stored 0.1f
                    // formats as "0.1" and parses to 0.1, whereas a direct widening would give
                    // 0.100000001490116.
                    if (dr[0]["左軸上限"] != DBNull.Value) graph.Max1 = Convert.ToDouble(dr[0]["左軸上限"].ToString());
                    if (dr[0]["左軸下限"] != DBNull.Value) graph.Min1 = Convert.ToDouble(dr[0]["左軸下限"].ToString());
                    if (dr[0]["左軸基準線表示"] != DBNull.Value) graph.IsStandardLineStart1 = dr[0].左軸基準線表示;
                    if (dr[0]["左軸基準線1"] != DBNull.Value) graph.StandardLineStart1_1 = dr[0].左軸基準線1;
                    if (dr[0]["左軸基準線2"] != DBNull.Value) graph.StandardLineStart1_2 = dr[0].左軸基準線2;

                    if (dr[0]["右軸単位"] != DBNull.Value) graph.Measurement2 = dr[0].右軸単位;
                    if (dr[0]["右軸自動範囲"] != DBNull.Value) graph.AutoRange2 = dr[0].右軸自動範囲;
                    if (dr[0]["右軸上限"] != DBNull.Value) graph.Max2 = Convert.ToDouble(dr[0]["右軸上限"].ToString());
                    if (dr[0]["右軸下限"] != DBNull.Value) graph.Min2 = Convert.ToDouble(dr[0]["右軸下限"].ToString());
                    if (dr[0]["右軸基準線表示"] != DBNull.Value) graph.IsStandardLineStart2 = dr[0].右軸基準線表示;
                    if (dr[0]["右軸基準線1"] != DBNull.Value) graph.StandardLineStart2_1 = dr[0].右軸基準線1;
                    if (dr[0]["右軸基準線2"] != DBNull.Value) graph.StandardLineStart2_2 = dr[0].右軸基準線2;

                    if (dr[0]["左軸逸脱数"] != DBNull.Value) graph.IsOverNum1 = dr[0].左軸逸脱数; // 2008/01/04 逸脱数追加
                    if (dr[0]["右軸逸脱数"] != DBNull.Value) graph.IsOverNum2 = dr[0].右軸逸脱数;

                    for (int i = 0; i < graph.GraphColor.Length; i++)
                    {
                        if (dr[0]["ラインColor" + (i + 1).ToString()] != DBNull.Value)
                        {
                            // The stored integer is the ToArgb value written by UpdateGraphData or
                            // UpdateColorData, so Color.FromArgb restores the same alpha, red,
                            // green and blue components.
                            Int32 argb = Convert.ToInt32(dr[0]["ラインColor" + (i + 1).ToString()]);
                            graph.GraphColor[i] = Color.FromArgb(argb);  
                        }
                    }

                    // IsData tells callers that the fields came from the database and not from
                    // GraphData's defaults.
                    graph.IsData = true;
                }
                else
                {
                    graph.IsData = false;
                }
            }
            catch (System.Exception e)
            {
                m_debug.DebugLog("ReadGraphData", e);
            }
            finally
            {
                // Closes the connection only if the adapter left it open, on both success and
                // failure.
                if (tbsetting.Connection.State == ConnectionState.Open) tbsetting.Connection.Close();
            }

            return graph;
        }

        /// <summary>
        /// 受信器設定に挿入する
        /// </summary>
        public void InsertReciverData()
        {
            // Adds one 受信器設定 row per entry of m_data.PC.ReceiverName to the shared m_data.PC.TbRcv
            // table and saves it. The key becomes 受信器ID and the trimmed value becomes 受信器名称. The
            // rows stay in TbRcv after saving, and the adapter's Update sends only rows with
            // pending changes.
            AnalysisMD.ds.dsLogDataTableAdapters.受信器設定TableAdapter tbSetting = new ds.dsLogDataTableAdapters.受信器設定TableAdapter();
            AnalysisMD.ds.dsLogData.受信器設定Row Row = null;

            SqlConnection con = new SqlConnection();
            con.ConnectionString = ConnectionSQLServer();

            try {
                tbSetting.Connection = con;

                string sName = string.Empty;

                foreach (string key in m_data.PC.ReceiverName.Keys) {
                    // Convert.ToString turns a null entry into an empty string, so the Trim below
                    // still has a string to work on.
                    sName = Convert.ToString(m_data.PC.ReceiverName[key]);

                    Row = m_data.PC.TbRcv.New受信器設定Row();
                    // Convert.ToInt32 parses the key text, so "3" gives 受信器ID 3. A key that is not
                    // a whole number throws FormatException, which is logged and stops the loop
                    // before Update; the rows added so far stay in TbRcv unsaved.
                    Row.受信器ID = Convert.ToInt32(key);
                    Row.受信器名称 = sName.Trim();

                    m_data.PC.TbRcv.Add受信器設定Row(Row);
                }

                // One Update call saves every row added in the loop.
                tbSetting.Update(m_data.PC.TbRcv);
            }
            catch (System.Exception e) {
                m_debug.DebugLog("InsertReciverData", e);
            }
            finally {
                if (tbSetting.Connection.State == ConnectionState.Open) tbSetting.Connection.Close();
            }
        }

        /// <summary>
        /// 受信器設定に挿入する
        /// </summary>
        public void InsertReceiverData(int id)
        {
            // Makes sure a 受信器設定 row exists for id. When GetDataByID returns no row, one with an
            // empty name is inserted; otherwise the local table stays empty and no Update is
            // issued. For example, id 5 with no row inserts (5, empty name), and calling again
            // with 5 does nothing. This works on a local table, so m_data.PC.TbRcv is not changed.
            AnalysisMD.ds.dsLogDataTableAdapters.受信器設定TableAdapter tbSetting = new ds.dsLogDataTableAdapters.受信器設定TableAdapter();
            ds.dsLogData.受信器設定DataTable tb = new ds.dsLogData.受信器設定DataTable();

            try{
                SqlConnection con = new SqlConnection();
                con.ConnectionString = ConnectionSQLServer();

                tbSetting.Connection = con;
                // The existence check queries the database for this id alone instead of loading
                // the whole table.
                ds.dsLogData.受信器設定DataTable tbCheck = tbSetting.GetDataByID( id );

                if (tbCheck.Rows.Count <= 0)
                {
                    AnalysisMD.ds.dsLogData.受信器設定Row Row = tb.New受信器設定Row();
                    Row.受信器ID = id;
                    Row.受信器名称 = string.Empty;
                    tb.Add受信器設定Row(Row);
                }

                // tb holds a row only when the check above found none, so Update runs only when
                // there is something to insert.
                if (tb.Rows.Count > 0)
                    tbSetting.Update(tb);
            }
            catch (System.Exception e) {
                m_debug.DebugLog("InsertReciverData", e);
            }
            finally {
                if (tbSetting.Connection.State == ConnectionState.Open) tbSetting.Connection.Close();
            }
        }
    }
}
