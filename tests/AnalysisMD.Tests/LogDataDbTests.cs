/*
 * Tests of the database through LogDataDb and ThreadDB as the recorder and the viewer use them, on the
 * SQL Server stand-in (stubs/SqlServer) with its data root and the program's log folder in a temp
 * folder per test. Creating the database and its tables, the instance and database checks,
 * the database size and the duplicate key error. What the tables carry, settings, operation
 * and alarm history, transmitter settings, and the newest-2000 and period searches. The
 * viewer's CSV export of a period.
 * The tests change process-wide environment variables, so their collection runs alone.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using AnalysisMD.ds.dsLogDataTableAdapters;
using Xunit;

namespace AnalysisMD.Tests
{
    /// <summary>
    /// DisableParallelization stops every other collection from running beside this one;
    /// Console.SetOut in the duplicate-key test also acts on the whole process.
    /// </summary>
    [CollectionDefinition("SQL Server stand-in", DisableParallelization = true)]
    [Collection("SQL Server stand-in")]
    public class LogDataDbTests : IDisposable
    {
        /// <summary>
        /// These are the 22 tables a new database must hold. Each one is checked under its dbo.
        /// name.
        /// </summary>
        private static readonly string[] s_tables =
        {
            "収録データ", "受信器設定", "送信器設定", "トレンドグラフ設定", "警報履歴", "操作履歴", "結合データ",
            "スケーリング設定", "トレンドグラフ単位一覧", "送信器単位一覧", "メールアドレス設定", "ユーザ一覧", "パスワード履歴",
            "ユーザID履歴", "受信器登録情報", "予備送信器", "画面設定", "イベント時刻", "送信器FTP抽出時間", "一覧データ",
            "設定データ", "グループ設定",
        };

        /// <summary>
        /// xUnit builds a new instance of this class for each test, so each test gets its own
        /// TempDataRoot, which Dispose releases after the test.
        /// </summary>
        private readonly TempDataRoot m_temp = new TempDataRoot("LogDataDbTests");
        private readonly string m_root;

        public LogDataDbTests()
        {
            // The root is kept for tests that write files into it: the CSV export's output and the
            // import's temp.csv.
            m_root = m_temp.p_Path;
        }

        public void Dispose()
        {
            // This runs after every test, including failed ones.
            m_temp.Dispose();
        }

        /// <summary>the recorder's first start: tables (InitTableCheck), then its settings (InsertDataBase)</summary>
        internal static LogDataDb CreateDatabase(GlobalData data)
        {
            // The order of steps matters. NewSqlServerDBCreate makes the database and its tables
            // before Data is set, and only then does InsertDataBase write that data's settings.
            LogDataDb db = new LogDataDb();
            db.InstanceName = @".\MD8ETH";
            db.NewSqlServerDBCreate();
            db.Data = data;
            db.InsertDataBase();
            return db;
        }

        /// <summary>
        /// a typed table's rows in the order read (the typed tables derive from TypedTableBase of
        /// System.Data.DataSetExtensions, which the test project does not reference)
        /// </summary>
        internal static DataRow[] Rows(object table)
        {
            // Going through DataTable.Rows gives the rows in the order the adapter filled them.
            return ((DataTable)table).Rows.Cast<DataRow>().ToArray();
        }

        // ---- the database and its tables ----

        [Fact]
        public void NewDatabase_GetsAllTables_AndASecondStartCreatesNothing()
        {
            LogDataDb db = new LogDataDb();
            db.InstanceName = Environment.MachineName + @"\MD8ETH";
            // In the fresh root the database does not exist yet, so the check is false before
            // creation and true after it.
            Assert.False(db.SqlServerDBCreateCheck());

            db.NewSqlServerDBCreate();
            Assert.True(db.SqlServerDBCreateCheck());
            Assert.All(s_tables, t => Assert.True(db.SqlServerTableCreateCheck("dbo." + t), t));
            // A new database starts with exactly three units, in this order.
            Assert.Equal(new[] { "℃", "%RH", "V" }, Rows(db.ReadUnitListData()).Select(r => r["単位"]));

            // the next start (InitTableCheck) finds the tables: what was written stays, nothing is added
            db.InsertOperationHistory("user1", "利用者1", "分類", "操作");
            // A second creation through a separate instance must find the existing tables. It
            // leaves the one history row written through db, and the three units, as they are.
            new LogDataDb().NewSqlServerDBCreate();
            Assert.Single(Rows(db.ReadOpHistory()));
            Assert.Equal(3, Rows(db.ReadUnitListData()).Length);
        }

        [Fact]
        public void InstanceAndDatabaseChecks_TellExistingFromMissing()
        {
            LogDataDb db = new LogDataDb();
            // With no InstanceName set, the instance check still returns empty, which means it
            // succeeded, but the database is not there yet.
            Assert.Equal(string.Empty, db.SqlServerInstanceCheck());
            Assert.False(db.SqlServerDBCreateCheck());

            db.InstanceName = Environment.MachineName + @"\MD8ETH";
            Assert.Equal(string.Empty, db.SqlServerInstanceCheckString());

            // An unknown instance gives a non-empty message and no database.
            db.InstanceName = @".\NOSUCH";
            Assert.NotEqual(string.Empty, db.SqlServerInstanceCheck());
            Assert.False(db.SqlServerDBCreateCheck());
        }

        [Fact]
        public void DBSize_GrowsWhenRowsAreWritten()
        {
            LogDataDb db = CreateDatabase(new GlobalData());
            float total = 0f;
            // SqlGetDBSize returns one size and writes a second size, at least as large, into
            // total.
            float before = db.SqlGetDBSize(ref total);
            Assert.True(before > 0f && total >= before);

            // Twenty rows with 4,000 extra characters each, 80,000 in all, must raise the returned
            // size by at least 0.05 in its own unit.
            for (int i = 0; i < 20; i++)
            {
                db.InsertOperationHistory("user1", "利用者1", "分類", "操作", new string('x', 4000));
            }
            Assert.True(db.SqlGetDBSize(ref total) >= before + 0.05f);
        }

        [Fact]
        public void DuplicateUserID_GivesSqlError2627_AndKeepsBothUsers()
        {
            LogDataDb db = CreateDatabase(new GlobalData());
            // Two users exist first, so renaming userB to userA collides with a key that is
            // already taken.
            Assert.True(db.InsertUserData(new UserData { UserID = "userA", FullName = "A", Passward = "a" }));
            Assert.True(db.InsertUserData(new UserData { UserID = "userB", FullName = "B", Passward = "b" }));

            // Console.Out is captured to catch the printed error number and restored in the
            // finally, so a failing rename cannot leave later output redirected.
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                db.UpdateUserDataID("userB", "userA");
            }
            finally
            {
                Console.SetOut(console);
            }
            // the rename fails on the key; UpdateUserData prints the number on each of its tries
            Assert.Contains("[2627]", output.ToString());
            // Neither user is lost or changed: the sorted IDs are still userA and userB.
            Assert.Equal(new[] { "userA", "userB" }, Rows(db.ReadUserData()).Select(r => (string)r["ユーザID"]).OrderBy(s => s));
        }

        // ---- what the tables carry ----

        [Fact]
        public void Settings_ComeBackThroughTheStartRead()
        {
            GlobalData data = new GlobalData();
            LogDataDb db = CreateDatabase(data);

            PCData pc = data.PC;
            pc.SmtpServer = "smtp.example.jp";
            pc.SmtpPort = 2525;
            pc.IsWarningSound = true;
            pc.dtBackUpTime = new DateTime(2024, 5, 6, 7, 8, 9);
            pc.IsSmtpPop = true;
            pc.HTMLFileName = "一覧.html";
            pc.DBTimeOut.ndbSummaryTimeOut = 123;
            // Each setting group is saved through its own call; the FTP extract time and the
            // security data report success as true.
            db.UpdateSettingData(pc);
            Assert.True(db.UpdateFtpOpExtractTime(new DateTime(2024, 2, 3, 4, 5, 6)));
            Assert.True(db.UpdateSecurityData(new Security { PassPeriod = 45 }));

            // A separate LogDataDb reads everything into its own Data, so the asserted values come
            // from the database and not from the object that was written.
            LogDataDb reader = new LogDataDb();
            reader.GetALLSettingData();
            PCData read = reader.Data.PC;
            Assert.Equal("smtp.example.jp", read.SmtpServer);
            Assert.Equal(2525, read.SmtpPort);
            Assert.True(read.IsWarningSound);
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), read.dtBackUpTime);
            Assert.True(read.IsSmtpPop);
            Assert.Equal("一覧.html", read.HTMLFileName);
            Assert.Equal(123, read.DBTimeOut.ndbSummaryTimeOut);
            Assert.Equal(new DateTime(2024, 2, 3, 4, 5, 6), reader.Data.DtFTPOpExtractTime);
            Assert.Equal(45, reader.Data.Security.PassPeriod);
        }

        [Fact]
        public void OperationHistory_IsFoundByUserAndByPeriod()
        {
            CreateDatabase(new GlobalData());
            // The window opens one second before the two writes and closes one second after them,
            // so neither row falls outside it.
            DateTime start = DateTime.Now.AddSeconds(-1);
            ThreadDB thread = new ThreadDB();
            // The eight-argument overload carries a receiver number, receiver name and comment;
            // the six-argument call for userB has none of these.
            thread.OperationHistoryThread("userA", "利用者A", "ログイン", 5, "受信器5", "ログイン", "コメント", "詳細");
            thread.OperationHistoryThread("userB", "利用者B", "ログイン", "ログイン", "", "");
            DateTime end = DateTime.Now.AddSeconds(1);

            LogDataDb db = new LogDataDb();
            DataRow[] byUser = Rows(db.ReadOpHistoryUserID("userA"));
            Assert.Single(byUser);
            Assert.Equal("受信器5", byUser[0]["受信器名"]);
            Assert.Equal("コメント", byUser[0]["コメント"]);
            // The user ID match is case-sensitive, so USERA finds nothing.
            Assert.Empty(Rows(db.ReadOpHistoryUserID("USERA")));
            // A period search returns rows in write order, userA then userB. A period two days
            // earlier returns nothing.
            Assert.Equal(new[] { "userA", "userB" }, Rows(db.ReadOpHistoryPeriod(start, end)).Select(r => r["ユーザID"]));
            Assert.Empty(Rows(db.ReadOpHistoryPeriod(start.AddDays(-2), start.AddDays(-1))));
        }

        [Fact]
        public void AlarmHistory_IsWrittenOncePerKey_AndReadNewestFirst()
        {
            CreateDatabase(new GlobalData());
            ReceiverData receiver = new ReceiverData { ID = 0x1234, Name = "受信器" };
            LogDataDb db = new LogDataDb();
            DateTime first = new DateTime(2024, 1, 2, 3, 4, 5);

            Assert.True(db.InsertWarningHistory(receiver, Warning(first, 23.5f)));
            // A second alarm at the same time with the value 99 still returns true but adds no
            // row; the oldest row keeps the first value, 23.5.
            Assert.True(db.InsertWarningHistory(receiver, Warning(first, 99f)));
            Assert.True(db.InsertWarningHistory(receiver, Warning(first.AddMinutes(1), 24.5f)));
            Assert.True(db.InsertWarningHistory(receiver, Warning(first.AddMinutes(2), 25.5f)));

            DataRow[] history = Rows(db.ReadWarningHistory());
            // Rows are read newest first: first+2, first+1, first. So history[2] is the first
            // write.
            Assert.Equal(new[] { first.AddMinutes(2), first.AddMinutes(1), first }, history.Select(r => (DateTime)r["発生日時"]));
            Assert.Equal(23.5f, history[2]["CH1"]);
            Assert.Equal("℃", history[2]["単位1"]);
            Assert.Equal("受信器", history[2]["受信器名"]);
            Assert.Equal("送信器", history[2]["送信器名"]);

            // Both ends of the period count: first+1 to first+2 returns 24.5 and 25.5, oldest
            // first. A period starting after the last alarm returns nothing.
            DataRow[] period = Rows(db.ReadWarningHistoryPeriod(first.AddMinutes(1), first.AddMinutes(2)));
            Assert.Equal(new[] { 24.5f, 25.5f }, period.Select(r => (float)r["CH1"]));
            Assert.Empty(Rows(db.ReadWarningHistoryPeriod(first.AddMinutes(3), first.AddDays(1))));
        }

        [Fact]
        public void DataLossAlarm_WrittenAgainForTheSameTime_IsUpdated()
        {
            CreateDatabase(new GlobalData());
            ReceiverData receiver = new ReceiverData { ID = 0x1234, Name = "受信器" };
            TransmitterData transmitter = new TransmitterData { ID = 0x5678 };
            LogDataDb db = new LogDataDb();
            DateTime now = new DateTime(2024, 1, 2, 3, 4, 5);

            Assert.True(db.InsertDataLossHistory(db.ReadTransmitterData(), now, receiver, transmitter, true));
            // The first call sets the data-loss flag and the second, for the same time, clears it.
            // One row remains, with the flag at 0.
            Assert.True(db.InsertDataLossHistory(db.ReadTransmitterData(), now, receiver, transmitter, false));

            DataRow[] history = Rows(db.ReadWarningHistory());
            Assert.Single(history);
            Assert.Equal(0, history[0]["データ欠損警報"]);
        }

        /// <summary>
        /// Builds a two-channel alarm for transmitter 0x5678 whose start and end are the same time.
        /// Only CH1 gets a value and a unit.
        /// </summary>
        private static BufferData.WarningData Warning(DateTime date, float ch1)
        {
            BufferData.WarningData warning = new BufferData.WarningData
            {
                ID = 0x5678, Name = "送信器", ChNum = 2, AlarmDate = date, EndDate = date,
            };
            CHData[] chs = warning.GetChs();
            chs[0].Data.Add(ch1);
            chs[0].Unit = "℃";
            return warning;
        }

        [Fact]
        public void TransmitterSettings_AreUpdatedAndReadBack()
        {
            GlobalData data = new GlobalData();
            // Names keyed by the decimal ID string become the rows of 送信器設定 when the database is
            // created, and are read back in the order 100, 200.
            data.PC.TransmitterName["100"] = "送信器100";
            data.PC.TransmitterName["200"] = "送信器200";
            LogDataDb db = CreateDatabase(data);

            var tbtrn = db.ReadTransmitterData();
            DataRow[] rows = Rows(tbtrn);
            Assert.Equal(new[] { "送信器100", "送信器200" }, rows.Select(r => r["送信器名称"]));
            // Row 0, transmitter 100, is renamed and moved to group 3 in the table that was read,
            // and that table is then saved.
            rows[0]["送信器名称"] = "冷蔵庫";
            rows[0]["グループ番号"] = (byte)3;
            // Afterwards only the renamed row is left; the row for 200, the ID in the list passed,
            // is gone.
            Assert.True(db.UpdateTransmitterData(tbtrn, new ArrayList { 200 }));

            DataRow[] read = Rows(db.ReadTransmitterData());
            Assert.Single(read);
            Assert.Equal("冷蔵庫", read[0]["送信器名称"]);
            Assert.Equal((byte)3, read[0]["グループ番号"]);
        }

        [Fact]
        public void OperationHistory_TopIsTheNewest2000()
        {
            CreateDatabase(new GlobalData());
            // Rows are written through the typed adapter on one connection, using the string from
            // ConnectionSQLServer and opened once for all 2005 inserts.
            操作履歴TableAdapter adapter = new 操作履歴TableAdapter();
            adapter.Connection.ConnectionString = new LogDataDb().ConnectionSQLServer();
            adapter.Connection.Open();
            for (int i = 0; i < 2005; i++)
            {
                // 操作内容 holds the loop number, so the rows can be told apart.
                adapter.Insert(DateTime.Now, "user1", "利用者1", 0, "N/A", "分類", i.ToString(), "", "");
            }
            adapter.Connection.Close();

            // ReadOpHistory keeps 2000 of the 2005 rows, newest first. top[0] is 2004 and
            // top[1999] is 2004 − 1999 = 5, so the rows for 0 to 4 are left out.
            DataRow[] top = Rows(new LogDataDb().ReadOpHistory());
            Assert.Equal(2000, top.Length);
            Assert.Equal("2004", top[0]["操作内容"]);
            Assert.Equal("5", top[1999]["操作内容"]);
        }
            // ---- the viewer's jobs ----

        /// <summary>
        /// V2 CSV出力: the viewer's frmCsvExport reads the period through frmMenu.LogDataTableAll and
        /// writes only that period's records, in Shift_JIS, under the transmitter's name
        /// </summary>
        [Fact]
        public void CsvExport_WritesThePeriodsRecords_InShiftJis()
        {
            GlobalData data = new GlobalData();
            // 0x060001 is 393217 in decimal; the name is stored under that string.
            data.PC.TransmitterName[0x060001.ToString()] = "冷蔵庫A";
            LogDataDb db = CreateDatabase(data);
            DateTime start = DateTime.Today.AddHours(-6);
            TransmitterData transmitter = new TransmitterData { ID = 0x060001, Name = "冷蔵庫A", IsCollection = true };
            BufferData.LogData log = transmitter.LogData;
            log.ID = transmitter.ID;
            log.ChNum = 2;
            log.Sampling = new Samplings { Text = "10分", TotalSec = 600 };
            CHData[] chs = log.GetChs();
            chs[0].Unit = "℃";
            chs[1].Unit = "%RH";
            // Twelve records ten minutes apart from start: CH1 runs from 20 to 31 and CH2 stays at
            // 50.
            for (int i = 0; i < 12; i++)
            {
                log.LogRecordDate.Add(start.AddMinutes(10 * i));
                log.LogSamplings.Add(600);
                chs[0].Data.Add(20f + i);
                chs[1].Data.Add(50f);
            }
            log.DataNum = 12;
            // The records are written to the database, and the transmitter rows are then read
            // again into TbTrn for the export.
            Assert.Equal(string.Empty, db.LogDataUpdateAndInsert(transmitter, data.PC));
            data.PC.TbTrn = db.ReadTransmitterData();

            frmMenu menu = new frmMenu(data, STARTMODE.Normal, string.Empty);
            frmCsvExport csv = new frmCsvExport { p_data = data, p_MenuForm = menu };
            csv.Show();
            string err = string.Empty;
            // The period start+20 to start+50 minutes covers records i = 2 to 5, which gives four
            // rows with CH1 values 22, 23, 24 and 25.
            DataTable[] tables = menu.LogDataTableAll(start.AddMinutes(20), start.AddMinutes(50), new[] { transmitter }, ref err, @".\MD8ETH");
            Assert.Equal(string.Empty, err);
            string path = Path.Combine(m_root, "export.csv");
            Assert.Equal(string.Empty, csv.WriteCSV(path, tables, new[] { transmitter }, data.PC, true));

            // lines[0] holds the name followed by two empty fields, and lines[2] holds the column
            // heads. From lines[3] on, each date is cut off at the first comma before the values
            // are compared.
            string[] lines = File.ReadAllLines(path, System.Text.Encoding.GetEncoding("Shift_JIS"));
            Assert.Equal("送信器名称,冷蔵庫A,,", lines[0]);
            Assert.Equal("日付, CH1 ℃,CH2 %RH", lines[2]);
            Assert.Equal(new[] { ",22,50", ",23,50", ",24,50", ",25,50" }, lines.Skip(3).Select(l => l.Substring(l.IndexOf(','))));
        }

        /// <summary>a unit given to a transmitter not yet in 送信器設定 (スケーリング設定) is kept, and the next start reads it</summary>
        [Fact]
        public void TransmitterUnit_OfANewTransmitter_IsStored()
        {
            LogDataDb db = CreateDatabase(new GlobalData());
            // 0x151003 has no row in 送信器設定 yet; this call creates one with 単位2 set to mA and
            // 収録データ数 set to 0.
            db.UpdateTransmitterUnit(0x151003, "mA");

            DataRow[] read = Rows(db.ReadTransmitterData());
            Assert.Single(read);
            Assert.Equal("mA", read[0]["単位2"]);
            Assert.Equal(0, read[0]["収録データ数"]);
            // A fresh start must read all settings without throwing on this partly filled row.
            new LogDataDb().GetALLSettingData();
        }

        /// <summary>an imported file (データ読み込み) of two transmitters gives each only its own records</summary>
        [Fact]
        public void Import_OfTwoTransmitters_KeepsEachTransmittersRecords()
        {
            GlobalData data = new GlobalData();
            LogDataDb db = CreateDatabase(data);
            // The header has eight columns but each record has seven fields, with 警報 left out.
            // 393217 is 0x060001 and 393218 is 0x060002.
            File.WriteAllText(Path.Combine(m_root, "temp.csv"),
                "日付,送信器ID,CH1,単位1,CH2,単位2,収録間隔,警報\r\n" +
                "2024-01-02 10:00:00,393217,20,℃,50,%RH,600\r\n" +
                "2024-01-02 10:10:00,393217,21,℃,51,%RH,600\r\n" +
                "2024-01-02 11:00:00,393218,30,℃,60,%RH,600\r\n",
                System.Text.Encoding.GetEncoding("Shift_JIS"));

            // The returned count is 3, one for each record in the file.
            Assert.Equal(3, db.InsertImportTable(m_root, data.PC));

            string err = string.Empty;
            // Extracting the whole day for 0x060002 returns only its 11:00 record with CH1 at 30,
            // and neither of 0x060001's two records.
            DataTable second = db.LogDataPeriodExtractEx(new DateTime(2024, 1, 2), new DateTime(2024, 1, 3),
                new TransmitterData { ID = 0x060002 }, ref err);
            Assert.Equal(string.Empty, err);
            Assert.Equal(new[] { new DateTime(2024, 1, 2, 11, 0, 0) }, second.Rows.Cast<DataRow>().Select(r => Convert.ToDateTime(r["日付"])));
            Assert.Equal(30f, Convert.ToSingle(second.Rows[0]["CH1"]));
        }
    }
}
