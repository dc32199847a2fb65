/*
 * Sets up and maintains the SQL Server tables this program uses, and moves event times between the
 * イベント時刻 table and in-memory receiver and transmitter objects. CreateSqlTable creates whichever of
 * twenty listed tables are missing. It creates the 設定データ and グループ設定 tables only when none of the
 * twenty existed beforehand. TransmitterSettingColumnAdd and ItiranTableCheck bring an existing
 * 送信器設定 or 一覧データ table into the shape CreateSqlTable would give it, by adding columns or by
 * dropping the table. Apart from InsertDataBase, which only chains other routines, each method
 * opens its own connection built from ConnectionSQLServer, closes it in a finally block, and
 * catches its own exceptions. Caught exceptions are logged through m_debug, returned as a message,
 * or dropped. Event-time rows are keyed by receiver ID and transmitter ID, and the row with 送信器ID
 * 0 holds the receiver's own times.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using AnalysisMD;

namespace AnalysisMD
{
    public partial class LogDataDb : IDisposable
    {
        /// <summary>
        /// データテーブルがなかったら作成
        /// </summary>
        private bool CreateSqlTable()
        {
            // CreateSqlTable returns true only when the whole run succeeds on a database where
            // none of the twenty listed tables existed. It returns false both when at least one of
            // them was already present and when any statement throws, so a caller cannot tell
            // those two cases apart from the result.
            string strSql;
            SqlConnection conn = new SqlConnection();
            SqlCommand command = new SqlCommand();

            // Set once any listed table is found to exist. It is never cleared, so a single
            // existing table is enough to skip the trailing 設定データ and グループ設定 creation.
            bool flag;

            try
            {
                conn.ConnectionString = ConnectionSQLServer();
                flag = false;

                // The array index selects the matching case in the switch below, so adding,
                // removing or reordering a name here means renumbering the cases to match. The
                // names carry the dbo. prefix only for the existence check; the CREATE statements
                // use the bare names.
                string[] columnNames = new string[] { "dbo.収録データ", "dbo.受信器設定", "dbo.送信器設定", "dbo.トレンドグラフ設定", "dbo.警報履歴", "dbo.操作履歴", "dbo.結合データ", "dbo.スケーリング設定", "dbo.トレンドグラフ単位一覧", "dbo.送信器単位一覧", "dbo.メールアドレス設定", "dbo.ユーザ一覧", "dbo.パスワード履歴", "dbo.ユーザID履歴", "dbo.受信器登録情報", "dbo.予備送信器", "dbo.画面設定", "dbo.イベント時刻", "dbo.送信器FTP抽出時間", "dbo.一覧データ" };
                for (int i = 0; i < columnNames.Length; i++)
                {
                    // The connection is closed before each existence check and reopened only when
                    // a table has to be created, so it is never left open while
                    // SqlServerTableCreateCheck runs.
                    if (conn.State == ConnectionState.Open)
                    {
                        conn.Close();
                    }
                    // A false result is treated as "table missing" and leads to creation. A true
                    // result only sets flag.
                    bool flag1 = SqlServerTableCreateCheck(columnNames[i]);
                    if (!flag1)
                    {
                        conn.Open();
                        switch (i)
                        {
                            case 0:
                                // Each table is created in two statements: CREATE TABLE without a
                                // key, then ALTER TABLE to add the primary key. Both run on the
                                // same open connection, and a failure in either jumps to the
                                // catch. That can leave a table created without its key, which
                                // later runs will see as existing.
                                strSql = "CREATE TABLE 収録データ (日付 datetime2 NOT NULL, 送信器ID int NOT NULL, CH1 real, 単位1 varchar(4), CH2 real, 単位2 varchar(4), 収録間隔 int, 警報 bit DEFAULT 0)";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                // The composite key (日付, 送信器ID) allows one row per transmitter per
                                // timestamp. Inserting the same pair twice fails.
                                strSql = "ALTER TABLE 収録データ add primary key (日付, 送信器ID)";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                break;

                            case 1:
                                strSql = "CREATE TABLE 受信器設定 (受信器ID int NOT NULL, 受信器名称 varchar(256))";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                strSql = "ALTER TABLE 受信器設定 add primary key (受信器ID)";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                break;

                            case 2:
                                strSql = "CREATE TABLE 送信器設定 (送信器ID int NOT NULL, 送信器名称 varchar(256), グループ番号 tinyint DEFAULT 1,単位1 varchar(4), 単位2 varchar(4), 最新日付 datetime2, 最古日付 datetime2, 収録間隔 int,収録データ数 int DEFAULT 0,小数点位置1 tinyint DEFAULT 1, 小数点位置2 tinyint DEFAULT 1)";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                strSql = "ALTER TABLE 送信器設定 add primary key (送信器ID)";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                break;
                            case 3:
                                // The fixed columns end with ", " so that the colour columns
                                // appended by the loop below follow directly after them.
                                strSql = "CREATE TABLE トレンドグラフ設定 (No int IDENTITY(1,1), 開始日付 datetime2, 終了日付 datetime2, 期間範囲の初期値 int DEFAULT 1, " +
                                         "プロット表示 bit DEFAULT 0, 左軸単位 varchar(8), 左軸自動範囲 bit DEFAULT 0, 左軸上限 real, 左軸下限 real, " +
                                         "左軸基準線表示 bit DEFAULT 0, 左軸基準線1 real, 左軸基準線2 real, 右軸単位 varchar(8), 右軸自動範囲 bit DEFAULT 0, " +
                                         "右軸上限 real, 右軸下限 real, 右軸基準線表示 bit DEFAULT 0, 右軸基準線1 real, 右軸基準線2 real, ";
                                // Appends ラインColor1 through ラインColor20 as int columns. The comma
                                // is skipped only after the last one. For example, j = 0 adds
                                // "ラインColor1 int, " and j = 19 adds "ラインColor20 int", after which
                                // the closing parenthesis is appended.
                                for (int j = 0; j < 20; j++)
                                {
                                    strSql = strSql + "ラインColor" + (j + 1).ToString() + " int";
                                    if (j != 20 - 1)
                                    {
                                        strSql = strSql + ", ";
                                    }
                                }

                                strSql = strSql + ")";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                // No is an IDENTITY(1,1) column, so the key values are generated
                                // by the server starting at 1.
                                strSql = "ALTER TABLE トレンドグラフ設定 add primary key (No)";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                break;
                            case 4:
                                strSql = "CREATE TABLE 警報履歴 (発生日時 datetime2 NOT NULL, 受信器ID int NOT NULL, 受信器名 varchar(256),送信器ID int NOT NULL, 送信器名 varchar(256),測定日時 datetime2, 警報内容  varchar(256), 機器異常警報 int, データ欠損警報 int, CH1測定警報 int, CH1 real, 単位1 varchar(4), CH2測定警報 int, CH2 real, 単位2 varchar(4))";

                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                strSql = "ALTER TABLE 警報履歴 add primary key (発生日時, 受信器ID, 送信器ID)";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                break;
                            case 5:
                                strSql = "CREATE TABLE 操作履歴 (No int IDENTITY(1,1), 日時 datetime2, ユーザID varchar(256) COLLATE Japanese_CS_AS_KS_WS,フルネーム varchar(256), 受信器ID int, 受信器名 varchar(256), 分類  varchar(256), 操作内容 varchar(256),コメント nvarchar(256), 詳細情報 varchar(max))";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                strSql = "ALTER TABLE 操作履歴 add primary key (No)";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                break;
                            case 6:
                                strSql = "CREATE TABLE 結合データ (日付 datetime2 NOT NULL, 送信器ID int NOT NULL, CH1 real, 単位1 varchar(4), CH2 real, 単位2 varchar(4), 収録間隔 int, 警報 bit DEFAULT 0)";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                strSql = "ALTER TABLE 結合データ add primary key (日付, 送信器ID)";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                break;
                            case 7:
                                strSql = "CREATE TABLE スケーリング設定 (送信器ID int NOT NULL, x1 real DEFAULT 0, x2 real DEFAULT 1)";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                strSql = "ALTER TABLE スケーリング設定 add primary key (送信器ID)";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                break;
                            case 8:
                                // The single-column key on ID means each unit entry needs a
                                // distinct ID.
                                strSql = "CREATE TABLE トレンドグラフ単位一覧 (ID int NOT NULL, NO int DEFAULT 01, 単位 varchar(4), 少数点位置 int DEFAULT 0)";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                strSql = "ALTER TABLE トレンドグラフ単位一覧 add primary key (ID)";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                // Seeds the unit list right after the table is created, so these
                                // three entries exist only when this run created the table. Each
                                // unit is paired with a decimal-place count: ℃ gets 1, %RH gets 0
                                // and V gets 3. TransmitterSettingColumnAdd applies the same
                                // mapping.
                                InsertUnitList("℃", 1);
                                InsertUnitList("%RH", 0);
                                InsertUnitList("V", 3);
                                break;
                            case 9:
                                strSql = "CREATE TABLE 送信器単位一覧 (送信器ID int NOT NULL, 単位 varchar(4) NOT NULL)";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                strSql = "ALTER TABLE 送信器単位一覧 add primary key (送信器ID, 単位)";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                break;
                            case 10:
                                strSql = "CREATE TABLE メールアドレス設定 (No int IDENTITY(1,1), 送信先アドレス送信可否 bit, 送信先アドレス varchar(max)," +
                                         "送信先グループ1 bit DEFAULT 1, 送信先グループ2 bit DEFAULT 1,送信先グループ3 bit DEFAULT 1, 送信先グループ4 bit DEFAULT 1," +
                                         "送信先グループ5 bit DEFAULT 1, 送信先グループ6 bit DEFAULT 1,送信先グループ7 bit DEFAULT 1, 送信先グループ8 bit DEFAULT 1," +
                                         "送信先グループ9 bit DEFAULT 1, 送信先グループ10 bit DEFAULT 1,送信先グループ11 bit DEFAULT 1, 送信先グループ12 bit DEFAULT 1," +
                                         "収録データ欠損時 bit DEFAULT 0)";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                strSql = "ALTER TABLE メールアドレス設定 add primary key (No)";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                break;
                            case 11:
                                // ユーザID and パスワード use a case-, accent-, kana- and width-sensitive
                                // Japanese collation, so comparisons on these columns tell apart
                                // values that differ only in those respects.
                                strSql = "CREATE TABLE ユーザ一覧 (ユーザID varchar(256) COLLATE Japanese_CS_AS_KS_WS NOT NULL, " +
                                         "フルネーム varchar(256),パスワード varchar(256) COLLATE Japanese_CS_AS_KS_WS,権限 varchar(256) DEFAULT '管理者', " +
                                         "画像番号 tinyint DEFAULT 1, 電子署名権限 tinyint DEFAULT 15,入力失敗回数 tinyint DEFAULT 0, " +
                                         "パスワード作成日時 datetime2, ロックアウト日時 datetime2)";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                strSql = "ALTER TABLE ユーザ一覧 add primary key (ユーザID)";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                break;
                            case 12:
                                strSql = "CREATE TABLE パスワード履歴 (ユーザID varchar(256) COLLATE Japanese_CS_AS_KS_WS NOT NULL, No int NOT NULL,パスワード varchar(256))";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                strSql = "ALTER TABLE パスワード履歴 add primary key (ユーザID, No)";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                break;
                            case 13:
                                strSql = "CREATE TABLE ユーザID履歴 (No int NOT NULL, ユーザID varchar(256) COLLATE Japanese_CS_AS_KS_WS)";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                strSql = "ALTER TABLE ユーザID履歴 add primary key (No)";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                break;
                            case 14:
                                strSql = "CREATE TABLE 受信器登録情報 (No int NOT NULL, 受信器ID int NOT NULL, IPアドレス varchar(50) DEFAULT '192.168.1.254',MACアドレス varchar(12), ポート int DEFAULT '502')";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                strSql = "ALTER TABLE 受信器登録情報 add primary key (No, 受信器ID)";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                break;
                            case 15:
                                strSql = "CREATE TABLE 予備送信器 (No int NOT NULL, 送信器ID int NOT NULL)";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                strSql = "ALTER TABLE 予備送信器 add primary key (No, 送信器ID)";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                break;
                            case 16:
                                strSql = "CREATE TABLE 画面設定 (画面名称 varchar(256) NOT NULL, グループ int, 受信器 int)";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                strSql = "ALTER TABLE 画面設定 add primary key (画面名称)";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                break;
                            case 17:
                                strSql = "CREATE TABLE イベント時刻 (受信器ID int NOT NULL, 送信器ID int NOT NULL,モニタリングイベント時刻 datetime2, 警報イベント時刻 datetime2,収録データイベント時刻 datetime2,送信器設定読み込みイベント時刻 datetime2, 送信器設定書き込みイベント時刻 datetime2,マニュアル通信イベント時刻 datetime2,受信器異常イベント時刻 datetime2)";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                strSql = "ALTER TABLE イベント時刻 add primary key (受信器ID, 送信器ID)";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                break;
                            case 18:
                                strSql = "CREATE TABLE 送信器FTP抽出時間 (送信器ID int NOT NULL, FTP抽出時間 datetime2)";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                strSql = "ALTER TABLE 送信器FTP抽出時間 add primary key (送信器ID)";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                break;
                            case 19:
                                // This table is keyed by (送信器ID, 受信器番号). ItiranTableCheck drops an
                                // existing 一覧データ that lacks 受信器番号, so that a later run of this
                                // method can create it in this shape.
                                strSql = "CREATE TABLE 一覧データ (送信器ID int NOT NULL, 受信器番号 int NOT NULL, 日付 datetime2 NOT NULL, 端末番号 tinyint DEFAULT 0, " +
                                         "CH1 real, 単位1 varchar(4), CH1少数点位置 tinyint DEFAULT 0, CH2 real, 単位2 varchar(4), CH2少数点位置 tinyint DEFAULT 0, " +
                                         "CH1測定警報 varchar(256),  CH2測定警報 varchar(256), CH1積算データ real, CH2積算データ real, 機器異常警報 varchar(256), " +
                                         "データ欠損警報 smallint, 収録状態 smallint DEFAULT 0, 電波強度 smallint DEFAULT 0, 電池 smallint DEFAULT 0, " +
                                         "グループ tinyint DEFAULT 1, バージョン smallint DEFAULT 0)";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                strSql = "ALTER TABLE 一覧データ add primary key (送信器ID, 受信器番号)";
                                command = new SqlCommand(strSql, conn);
                                command.ExecuteNonQuery();
                                break;
                        }
                    }
                    else
                    {
                        // An existing table is left untouched; its columns are not compared with
                        // the CREATE statement above.
                        flag = true;
                    }
                }
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
                // The 設定データ and グループ設定 tables are created only on a database where none of the
                // twenty tables existed. They are not checked for existence, so running this part
                // against a database that already has them would throw and return false.
                if (flag)
                {
                    return(false);
                }
                conn.Open();
                // 設定データ gets no primary key. Each setting is stored as a name with one typed value
                // column per kind: string, int, bool and DateTime.
                strSql = "CREATE TABLE 設定データ (項目名称 varchar(max), 設定値string varchar(max), 設定値int int, 設定値bool bit, 設定値DateTime datetime2)";
                command = new SqlCommand(strSql, conn);
                command.ExecuteNonQuery();
                strSql = "CREATE TABLE グループ設定 (グループ番号 tinyint NOT NULL, グループ名称 varchar(256), グループColor int)";
                command = new SqlCommand(strSql, conn);
                command.ExecuteNonQuery();
                strSql = "ALTER TABLE グループ設定 add primary key (グループ番号)";
                command = new SqlCommand(strSql, conn);
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // The exception is logged rather than rethrown. Tables created before the failure
                // remain in place.
                m_debug.DebugLog("CreateSqlTable", ex);
                return false;
            }
            finally
            {
                // Only the command held in the variable at this point is disposed. The connection
                // is closed if it is still open.
                command.Dispose();
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return true;
        }
        /// <summary>
        /// 送信器設定テーブルに列を追加する
        /// </summary>
        /// <returns></returns>
        public string TransmitterSettingColumnAdd()
        {

            // TransmitterSettingColumnAdd adds the 小数点位置1 and 小数点位置2 columns to a 送信器設定 table that
            // lacks them, then fills them for each transmitter based on its units. It returns the
            // last statement text held in strSql. That is "SELECT * FROM 送信器設定" when the columns
            // already existed, the ALTER statement when they were added, or the exception message
            // if anything threw.
            string strSql = string.Empty;
            SqlCommand command = new SqlCommand();
            // データベースへ接続
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = ConnectionSQLServer();
            try
            {
                // データベースへ接続
                conn.Open();
                // SQLコマンドを作成

                strSql = "SELECT * FROM 送信器設定";
                command = new SqlCommand(strSql, conn);

                // コマンドを実行
                SqlDataReader reader = command.ExecuteReader();
                // The schema table has one row per result column. Filtering it on ColumnName is
                // how the method detects whether the column already exists, without changing any
                // data.
                DataTable schemaTable = reader.GetSchemaTable();

                DataRow[] rows = schemaTable.Select("ColumnName = '小数点位置1'");
                // 列名が見つからなかったら
                if (rows.Length <= 0)
                {
                    // データベースを切断
                    if (conn.State == ConnectionState.Open)
                    {
                        // Closing the connection also ends the open reader, which has to happen
                        // before another command can run on this connection.
                        conn.Close();
                    }

                    // 送信器設定テーブルに列を追加
                    conn.Open();

                    //SQLコマンドを作成
                    strSql = "ALTER TABLE 送信器設定 add 小数点位置1 tinyint DEFAULT 1, 小数点位置2 tinyint DEFAULT 1";
                    // Both columns are added in one statement. Existing rows are not given the
                    // DEFAULT by this ALTER, because the columns are nullable and no WITH VALUES
                    // is used, so the loop below sets each row explicitly.
                    command = new SqlCommand(strSql, conn);

                    // コマンドを実行
                    command.ExecuteNonQuery();

                    // データベースを切断
                    if (conn.State == ConnectionState.Open)
                    {
                        conn.Close();
                    }

                    int sensorid = 0;                      // 送信器
                    string unit1 = string.Empty;           // 送信器
                    string unit2 = string.Empty;           // 送信器


                    // SQLDadapterをDatatable化して送信器ユニットに格納
                    SqlDataAdapter sda = new SqlDataAdapter();

                    string strSQL = "SELECT * FROM 送信器設定";
                    // データベースへ接続
                    conn.Open();
                    // Loads every 送信器設定 row into a DataTable on a freshly opened connection,
                    // passing 300 to FillDataAdapter. The UPDATE commands in the loop reuse this
                    // same connection.
                    DataTable dtTransmitter = FillDataAdapter(ref sda, strSQL, conn, 300);

                    for (int i = 0; i < dtTransmitter.Rows.Count; i++)
                    {
                        // セルを変数に代入
                        sensorid = Convert.ToInt32(dtTransmitter.Rows[i]["送信器ID"]);
                        unit1 = dtTransmitter.Rows[i]["単位1"].ToString();
                        unit2 = dtTransmitter.Rows[i]["単位2"].ToString();

                        // Any unit other than the three listed keeps the default of 1 decimal
                        // place.
                        int unit1dp = 1;
                        int unit2dp = 1;
                        // The decimal count follows the unit text. For example, a transmitter with
                        // 単位1 = "%RH" and 単位2 = "V" gets 小数点位置1 = 0 and 小数点位置2 = 3. The values
                        // match the ones CreateSqlTable seeds into トレンドグラフ単位一覧.
                        if (unit1 == "℃")
                        {
                            unit1dp = 1;
                        }
                        else if (unit1 == "%RH")
                        {
                            unit1dp = 0;
                        }
                        else if (unit1 == "V")
                        {
                            unit1dp = 3;
                        }

                        if (unit2 == "℃")
                        {
                            unit2dp = 1;
                        }
                        else if (unit2 == "%RH")
                        {
                            unit2dp = 0;
                        }
                        else if (unit2 == "V")
                        {
                            unit2dp = 3;
                        }

                        // SQLコマンドを作成
                        strSQL = "UPDATE 送信器設定 SET 小数点位置1 = '" + unit1dp.ToString() + "', 小数点位置2 = '" + unit2dp.ToString() + "'"
                          + " WHERE 送信器ID = '" + sensorid.ToString() + "'";
                        // One UPDATE runs per transmitter, matched by 送信器ID. The numbers are
                        // written as quoted text and converted by SQL Server to the tinyint and
                        // int column types.
                        SqlCommand sqlComm = new SqlCommand(strSQL, conn);
                        sqlComm.ExecuteNonQuery();
                    }

                    // データベースを切断
                    conn.Close();

                }
                // Reached in both branches. On the column-added path, the reader was already ended
                // when its connection closed.
                reader.Close();

            }
            catch (Exception e)
            {
                // On failure, the message replaces the statement text, so the caller receives the
                // error through the same string return value.
                strSql = e.Message;

            }
            finally
            {
                // データベースを切断
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }


            return strSql;

        }

        /// <summary>
        /// 一覧データテーブルのチェック
        /// </summary>
        /// <returns></returns>
        public void ItiranTableCheck()
        {

            // ItiranTableCheck removes an existing 一覧データ table that lacks the 受信器番号 column, so
            // that CreateSqlTable can recreate it with that column as part of its key. The data in
            // a dropped table is lost.
            string strReturn = string.Empty;
            string strSql;
            SqlCommand command = new SqlCommand();
            // データベースへ接続
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = ConnectionSQLServer();
            try
            {
                // When the table does not exist there is nothing to check, and the method returns
                // before opening a connection.
                bool flag1 = SqlServerTableCreateCheck("一覧データ");
                if(flag1 == false)
                {
                    return;
                }
                // データベースへ接続
                conn.Open();
                // SQLコマンドを作成

                strSql = "SELECT * FROM 一覧データ";
                command = new SqlCommand(strSql, conn);

                // コマンドを実行
                SqlDataReader reader = command.ExecuteReader();
                DataTable schemaTable = reader.GetSchemaTable();

                // An empty result means the 受信器番号 column is missing. This is the only condition
                // that leads to the DROP below.
                DataRow[] rows = schemaTable.Select("ColumnName = '受信器番号'");
                // データベースを切断
                if (conn.State == ConnectionState.Open)
                {
                    // The connection is closed here, which also ends the reader, before deciding
                    // whether to drop, so the DROP runs on a fresh open.
                    conn.Close();
                }

                // 列名が見つからなかったら
                if (rows.Length <= 0)
                {

                    // 一覧データテーブルを削除
                    conn.Open();
                    //SQLコマンドを作成
                    strSql = "DROP TABLE 一覧データ";
                    command = new SqlCommand(strSql, conn);

                    // コマンドを実行
                    command.ExecuteNonQuery();

                    // データベースを切断
                    if (conn.State == ConnectionState.Open)
                    {
                        conn.Close();
                    }
                }

            }
            catch (Exception e)
            {
                // The exception message is kept only in a local variable. The caller gets no sign
                // that the check or the drop failed.
                strReturn = e.Message;

            }
            finally
            {
                // データベースを切断
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }

            return;

        }

        #region データベースの反映

        /// <summary>
        /// データベースの反映
        /// </summary>
        public void InsertDataBase()
        {
            // The connection string returned here is not stored. The five Insert routines below
            // run in this fixed order, and any exception they throw propagates out of this method.
            ConnectionSQLServer();

            InsertSettingData();
            InsertReciverData();
            InsertTransmitterData();
            InsertGroupData();
            InsertMailAddress();

            // Cleared only after all five Insert calls have returned normally. If one of them
            // throws, the flag keeps its previous value.
            m_isUpdateStartStop = false;

        }

        #endregion

        #region 読み込み

        /// <summary>
        /// イベント時刻を読み込み
        /// </summary>
        public AnalysisMD.ds.dsLogData.イベント時刻DataTable ReadEventTime(ReceiverData receiver)
        {
            // ReadEventTime copies every non-null event time stored for this receiver and its
            // transmitters onto the in-memory objects, and returns the whole イベント時刻 table for all
            // receivers. A null column leaves the matching in-memory time unchanged.
            AnalysisMD.ds.dsLogDataTableAdapters.イベント時刻TableAdapter eventTimeAdapter = new AnalysisMD.ds.dsLogDataTableAdapters.イベント時刻TableAdapter();
            AnalysisMD.ds.dsLogData.イベント時刻DataTable eventTime = new AnalysisMD.ds.dsLogData.イベント時刻DataTable();
            string strSql = string.Empty;
            try
            {
                // データベースの設定
                SqlConnection conn = new SqlConnection();
                // The connection string and the adapter's command timeout both use the same
                // ndbEventTimeOut value. The same setup appears in DeleteEventTime and
                // UpdateMonitorEventTime.
                conn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbEventTimeOut);


                // イベント時刻の読み込み
                eventTimeAdapter.ChangeTimeout(m_dbtimeout.ndbEventTimeOut);
                eventTimeAdapter.Connection = conn;
                // GetData loads every row of イベント時刻, and the rows are then filtered in memory with
                // DataTable.Select. For a receiver with ID 5, the receiver row filter is 受信器ID =
                // '5' and 送信器ID = '0'.
                eventTime = eventTimeAdapter.GetData();


                //　テーブルが空でなければ
                if (eventTime.Rows.Count > 0)
                {
                    //　受信器設定
                    AnalysisMD.ds.dsLogData.イベント時刻Row[] rows = (AnalysisMD.ds.dsLogData.イベント時刻Row[])eventTime.Select("受信器ID = '" + receiver.ID.ToString() +
                                                    "' and 送信器ID = '0'");
                    //　受信器設定テーブルがあれば
                    if (rows.Length > 0)
                    {
                        // Each column is checked against DBNull before the typed property is read.
                        // Reading the typed property of a null column in a typed DataSet throws,
                        // so the check keeps a single empty column from ending the whole read.
                        if (rows[0]["受信器異常イベント時刻"] != DBNull.Value)
                        {
                            receiver.p_TotalStatus.dtError = rows[0].受信器異常イベント時刻;
                        }
                        if (rows[0]["マニュアル通信イベント時刻"] != DBNull.Value)
                        {
                            receiver.p_TotalStatus.dtManual = rows[0].マニュアル通信イベント時刻;
                        }
                        if (rows[0]["送信器設定読み込みイベント時刻"] != DBNull.Value)
                        {
                            receiver.p_TotalStatus.dtSetteingRead = rows[0].送信器設定読み込みイベント時刻;
                        }
                        if (rows[0]["送信器設定書き込みイベント時刻"] != DBNull.Value)
                        {
                            receiver.p_TotalStatus.dtSetteingWrite = rows[0].送信器設定書き込みイベント時刻;
                        }
                        if (rows[0]["モニタリングイベント時刻"] != DBNull.Value)
                        {
                            receiver.p_TotalStatus.dtMonitor = rows[0].モニタリングイベント時刻;
                        }
                        if (rows[0]["警報イベント時刻"] != DBNull.Value)
                        {
                            receiver.p_TotalStatus.dtWarning = rows[0].警報イベント時刻;
                        }
                        if (rows[0]["収録データイベント時刻"] != DBNull.Value)
                        {
                            receiver.p_TotalStatus.dtLog = rows[0].収録データイベント時刻;
                        }

                    }
                    // 送信器設定
                    for (int index = 0; index < receiver.Transmitter.Length; ++index)
                    {
                        // Transmitter rows carry only five of the seven times. 受信器異常イベント時刻 and
                        // マニュアル通信イベント時刻 are read only from the receiver row. A transmitter with no
                        // stored row keeps all of its current times.
                        TransmitterData transmitter = receiver.Transmitter[index];

                        //　受信器IDと送信器IDで抽出
                        rows = (AnalysisMD.ds.dsLogData.イベント時刻Row[])eventTime.Select("受信器ID = '" + receiver.ID.ToString() +
                                                       "' and 送信器ID = '" + transmitter.ID.ToString() + "'");
                        if (rows.Length > 0)
                        {
                            if (rows[0]["送信器設定読み込みイベント時刻"] != DBNull.Value)
                            {
                                transmitter.Status.dtSetteingRead = rows[0].送信器設定読み込みイベント時刻;
                            }
                            if (rows[0]["送信器設定書き込みイベント時刻"] != DBNull.Value)
                            {
                                transmitter.Status.dtSetteingWrite = rows[0].送信器設定書き込みイベント時刻;
                            }
                            if (rows[0]["モニタリングイベント時刻"] != DBNull.Value)
                            {
                                transmitter.Status.dtMonitor = rows[0].モニタリングイベント時刻;
                            }
                            if (rows[0]["警報イベント時刻"] != DBNull.Value)
                            {
                                transmitter.Status.dtWarning = rows[0].警報イベント時刻;
                            }
                            if (rows[0]["収録データイベント時刻"] != DBNull.Value)
                            {
                                transmitter.Status.dtLog = rows[0].収録データイベント時刻;
                            }
                        }
                    }

                }
            }
            catch (Exception e)
            {
                // After a failure, the table is returned in whatever state it reached: empty if
                // GetData threw, or fully loaded if the failure came while copying values onto the
                // objects.
                m_debug.DebugLog("ReadEventTime", e);
                string mojiretsu = e.Message;

            }
            finally
            {
                // データベースを切断
                if (eventTimeAdapter.Connection.State == ConnectionState.Open)
                {
                    eventTimeAdapter.Connection.Close();
                }

            }

            // The returned table holds the rows of every receiver, not only the one passed in.
            return eventTime;
        }

        /// <summary>
        /// イベント時刻削除
        /// </summary>
        public void DeleteEventTime(int id)
        {
            // DeleteEventTime removes stored event times through the adapter's DeleteReceiverID
            // query, using the same timeout setup as ReadEventTime. Failures are logged and not
            // rethrown.
            AnalysisMD.ds.dsLogDataTableAdapters.イベント時刻TableAdapter eventTimeAdapter = new AnalysisMD.ds.dsLogDataTableAdapters.イベント時刻TableAdapter();
            AnalysisMD.ds.dsLogData.イベント時刻DataTable eventTime = new AnalysisMD.ds.dsLogData.イベント時刻DataTable();
            string strSql = string.Empty;
            try
            {
                // データベースの設定
                SqlConnection conn = new SqlConnection();
                conn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbEventTimeOut);


                // 受信器IDのイベント時刻を削除
                eventTimeAdapter.ChangeTimeout(m_dbtimeout.ndbEventTimeOut);
                eventTimeAdapter.Connection = conn;
                // The id is passed straight to the adapter query. Nothing in this method checks
                // whether any rows matched.
                eventTimeAdapter.DeleteReceiverID(id);

            }
            catch (Exception e)
            {
                // Only logged, so the caller cannot tell whether the delete took place.
                m_debug.DebugLog("DeleteEventTime", e);

            }
            finally
            {
                // データベースを切断
                if (eventTimeAdapter.Connection.State == ConnectionState.Open)
                {
                    eventTimeAdapter.Connection.Close();
                }

            }

        }
        #endregion

        #region 書き込み

        /// <summary>
        /// モニタリングイベント時刻を登録
        /// </summary>
        /// <param name="receiver"></param>
        public void UpdateMonitorEventTime(ReceiverData receiver)
        {

            // UpdateMonitorEventTime inserts or updates the event-time rows of one receiver and
            // all of its transmitters in memory, then saves them with a single Update call.
            // Existing rows get only their monitoring time changed. New rows are filled with every
            // time the objects currently hold.
            AnalysisMD.ds.dsLogDataTableAdapters.イベント時刻TableAdapter eventTimeAdapter = new AnalysisMD.ds.dsLogDataTableAdapters.イベント時刻TableAdapter();
            AnalysisMD.ds.dsLogData.イベント時刻DataTable eventTime = new AnalysisMD.ds.dsLogData.イベント時刻DataTable();
            try
            {

                // データベースの設定
                SqlConnection conn = new SqlConnection();
                conn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbEventTimeOut);

                // イベント時刻の読み込み
                eventTimeAdapter.ChangeTimeout(m_dbtimeout.ndbEventTimeOut);
                eventTimeAdapter.Connection = conn;
                // Every row is loaded so that the adapter's Update can later tell modified rows
                // from added ones by their row state.
                eventTime = eventTimeAdapter.GetData();

                // Rowデータ1行

                AnalysisMD.ds.dsLogData.イベント時刻Row[] rows = (AnalysisMD.ds.dsLogData.イベント時刻Row[])eventTime.Select("受信器ID = '" + receiver.ID.ToString() +
                                "' and 送信器ID = '0'");
                // 行があれば更新、なければ追加
                if (rows.Length > 0)
                {
                    // Only the monitoring time changes on an existing receiver row. The other six
                    // stored times are kept as they are.
                    rows[0].モニタリングイベント時刻 = receiver.p_TotalStatus.dtMonitor;

                }
                else
                {
                    //　新しく受信器設定の行作る
                    AnalysisMD.ds.dsLogData.イベント時刻Row newRecRow = eventTime.Newイベント時刻Row();
                    //　行にデータ追加
                    newRecRow.受信器ID = receiver.ID;
                    // 送信器ID 0 marks this as the receiver's own row. ReadEventTime looks for
                    // exactly this key when it reads the receiver times.
                    newRecRow.送信器ID = 0;
                    // A new receiver row stores all seven receiver times at once, so later calls
                    // only need to refresh the monitoring time.
                    newRecRow.受信器異常イベント時刻 = receiver.p_TotalStatus.dtError;
                    newRecRow.マニュアル通信イベント時刻 = receiver.p_TotalStatus.dtManual;
                    newRecRow.送信器設定読み込みイベント時刻 = receiver.p_TotalStatus.dtSetteingRead;
                    newRecRow.送信器設定書き込みイベント時刻 = receiver.p_TotalStatus.dtSetteingWrite;
                    newRecRow.モニタリングイベント時刻 = receiver.p_TotalStatus.dtMonitor;
                    newRecRow.警報イベント時刻 = receiver.p_TotalStatus.dtWarning;
                    newRecRow.収録データイベント時刻 = receiver.p_TotalStatus.dtLog;
                    //　テーブル行に追加
                    eventTime.Addイベント時刻Row(newRecRow);
                }

                // Select also sees rows added earlier in this loop. If two transmitters share an
                // ID, the second one updates the row added for the first instead of adding a
                // duplicate key.
                for (int index = 0; index < receiver.Transmitter.Length; ++index)
                {
                    TransmitterData transmitter = receiver.Transmitter[index];

                    // Rowデータ1行
                    rows = (AnalysisMD.ds.dsLogData.イベント時刻Row[])eventTime.Select("受信器ID = '" + receiver.ID.ToString() +
                                                            "' and 送信器ID = '" + transmitter.ID.ToString() + "'");
                    //　行があれば更新、なければ追加
                    if (rows.Length > 0)
                    {
                        // As with the receiver row, an existing transmitter row gets only its
                        // monitoring time replaced.
                        rows[0].モニタリングイベント時刻 = transmitter.Status.dtMonitor;

                    }
                    else
                    {
                        //　新しく送信器設定の行作る
                        AnalysisMD.ds.dsLogData.イベント時刻Row newTraRow = eventTime.Newイベント時刻Row();
                        //　行にデータ追加
                        newTraRow.受信器ID = receiver.ID;
                        // A new transmitter row leaves 受信器異常イベント時刻 and マニュアル通信イベント時刻 unset,
                        // because those two times are kept only on the receiver row.
                        newTraRow.送信器ID = transmitter.ID;
                        newTraRow.送信器設定読み込みイベント時刻 = transmitter.Status.dtSetteingRead;
                        newTraRow.送信器設定書き込みイベント時刻 = transmitter.Status.dtSetteingWrite;
                        newTraRow.モニタリングイベント時刻 = transmitter.Status.dtMonitor;
                        newTraRow.警報イベント時刻 = transmitter.Status.dtWarning;
                        newTraRow.収録データイベント時刻 = transmitter.Status.dtLog;
                        //　テーブル行に追加
                        eventTime.Addイベント時刻Row(newTraRow);

                    }

                }
                //　テーブル更新
                eventTimeAdapter.Update(eventTime);

            }
            catch (Exception e)
            {
                // If loading or row building throws, Update is not reached and none of this call's
                // changes are saved. A failure inside Update itself is also only logged.
                m_debug.DebugLog("UpdateMonitorEventTime", e);

            }
            finally
            {
                // データベースを切断
                if (eventTimeAdapter.Connection.State == ConnectionState.Open)
                {
                    eventTimeAdapter.Connection.Close();
                }

            }

        }

        #endregion
    }
}
