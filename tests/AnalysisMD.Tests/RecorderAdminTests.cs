/*
 * Tests of the recorder's data and administration jobs through LogDataDb, ThreadDB and the
 * forms' own helpers as the recorder joins them, on the SQL Server stand-in with its data root and
 * the program's settings folder in a temp folder per test: system backup and restore, 収録データ
 * ファイルの分割 and 結合, electronic records, the login lock and user management.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Xunit;

namespace AnalysisMD.Tests
{
    [Collection("SQL Server stand-in")]
    public class RecorderAdminTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance per test, so each test gets its own temp root, removed in
        /// Dispose.
        /// </summary>
        private readonly TempDataRoot m_temp = new TempDataRoot("RecorderAdminTests");
        private readonly string m_root;
        private readonly GlobalData m_data = new GlobalData();

        /// <summary>
        /// Runs before every test: the database is created, filled with its first data through an
        /// object holding m_data, and the data folders are made.
        /// </summary>
        public RecorderAdminTests()
        {
            m_root = m_temp.p_Path;

            // the recorder's first start (InitTableCheck, InsertDataBase)
            LogDataDb db = new LogDataDb();
            db.NewSqlServerDBCreate();
            db.Data = m_data;
            db.InsertDataBase();
            m_data.CreateFolder(m_data.PC);
        }

        public void Dispose()
        {
            m_temp.Dispose();
        }

        /// <summary>
        /// Takes object so results of any static type can be passed; anything but a DataTable
        /// throws InvalidCastException.
        /// </summary>
        private static DataRow[] Rows(object table)
        {
            return ((DataTable)table).Rows.Cast<DataRow>().ToArray();
        }

        private static string[] Contents()
        {
            // The cast to string throws if a row holds DBNull in that column.
            return Rows(new LogDataDb().ReadOpHistory()).Select(r => (string)r["操作内容"]).ToArray();
        }

        [Fact]
        public void Backup_ThenRestore_BringsBackTheBackedUpRows()
        {
            LogDataDb db = new LogDataDb();
            db.InsertOperationHistory("user1", "利用者1", "分類", "バックアップ前");
            string sqlbak = Path.Combine(m_root, "db.bak"), file = Path.Combine(m_root, "x.md8pebak");

            // frmDBBackUp: SQL backup, then encrypted into the .md8pebak file
            Assert.Equal(string.Empty, new ThreadDB().BackUpDataBaseThread(sqlbak, true, false));
            // The same BACKUPPASS constant encrypts here and decrypts below, so the round trip
            // yields the SQL backup again.
            Assert.True(new clsCommonKey().EncryptFile(sqlbak, file, frmDBBackUp.BACKUPPASS));
            db.InsertOperationHistory("user1", "利用者1", "分類", "バックアップ後");

            // frmDBRestore: decrypted, the header read, then restored
            string restored = Path.Combine(m_root, "restore.bak");
            Assert.True(new clsCommonKey().DecryptFile(file, restored, frmDBBackUp.BACKUPPASS));
            DataTable header = new DataTable();
            // The header is read before the restore, in the order the restore window uses.
            Assert.Equal(string.Empty, new ThreadDB().ReadHeaderbackUpFileThread(restored, ref header));
            Assert.True(new LogDataDb().RestoreDB(restored, 1));

            // The row written before the backup comes back and the one written after it is gone,
            // which shows the restore replaced the data.
            Assert.Contains("バックアップ前", Contents());
            Assert.DoesNotContain("バックアップ後", Contents());
        }

        /// <summary>
        /// Points the backup path at the temp root, makes its MD8Backup folder and calls a private
        /// frmMenu method by reflection; a wrong name makes GetMethod return null, and an exception
        /// inside the method arrives wrapped in TargetInvocationException.
        /// </summary>
        private void AutoBackup(string method, params object[] args)
        {
            m_data.PC.BackUpPath = m_root;
            Directory.CreateDirectory(Path.Combine(m_root, "MD8Backup"));
            typeof(frmMenu).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(new frmMenu(m_data, STARTMODE.Normal, string.Empty), args);
        }

        [Fact]
        public void AutoFullBackup_OverTheGenerations_DeletesTheOldestFiles()
        {
            // 自動システムバックアップ (full), 2 generations kept: two older files, then the new one
            m_data.PC.BackupGeneration = 2;
            string dir = Path.Combine(m_root, "MD8Backup");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "20240101000000.md8ebak"), "old");
            // The pauses put more than a second between the files, so their times follow the same
            // order as their names.
            System.Threading.Thread.Sleep(1100);
            File.WriteAllText(Path.Combine(dir, "20240102000000.md8ebak"), "older but one");
            System.Threading.Thread.Sleep(1100);
            AutoBackup("BackUpFullAuto", Path.Combine(dir, "20240103000000.md8ebak"), ".md8ebak");

            // Sorted because GetFiles guarantees no order; of three files with two generations
            // kept, the first one is expected gone.
            Assert.Equal(new[] { "20240102000000.md8ebak", "20240103000000.md8ebak" },
                Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(f => f));
        }

        [Fact]
        public void AutoDifferentialBackup_AtTheDefaultGeneration_GoesOnBackingUp()
        {
            // 自動システムバックアップ (differential) with the default 1 generation, taken twice
            m_data.PC.IsFullBackUp = false;
            AutoBackup("BackUpDiffAuto");
            // The second run is where an earlier backup already exists at the one default
            // generation.
            AutoBackup("BackUpDiffAuto");

            Assert.True(File.Exists(Path.Combine(m_root, "MD8SecurityEth2.bak")));
        }

        [Fact]
        public void SplitFile_DeletedRows_ComeBackWhenTheFileIsJoined()
        {
            const int id = 0x61001;
            // The CSV sits in the settings folder, which LogDataInsertImportThread reads.
            string csv = m_data.PC.DEFAULT_SETTINGPATH + "/" + frmExport.CSVFILE_NAME;
            File.WriteAllText(csv, "日付,送信器ID,CH1,単位1,CH2,単位2,収録間隔\r\n" +
                "2024/01/01 10:00:00," + id + ",21.5,℃,,,600\r\n2024/01/01 10:10:00," + id + ",22.0,℃,,,600\r\n",
                Encoding.GetEncoding("Shift_JIS"));
            ThreadDB thread = new ThreadDB();
            // 2 is the number of rows imported: readings at 10:00 and 10:10, 600 s apart.
            Assert.Equal(2, thread.LogDataInsertImportThread(m_data.PC.DEFAULT_SETTINGPATH, m_data.PC));

            // 分割: the period is read, written as frmExport writes it, and deleted
            DateTime end = new DateTime(2024, 1, 1, 12, 0, 0);
            // The 12:00 end lies after both readings, so both rows are in the period.
            DataTable rows = new LogDataDb().LogDataExport(id, end);
            Assert.Equal(2, rows.Rows.Count);
            frmExport export = new frmExport();
            ExTreeNode node = new ExTreeNode();
            node.Transmitter.ID = id;
            // The outer array is Invoke's argument list, so LogDataExport gets one object[]
            // holding path, rows and node, and rewrites the same CSV.
            typeof(frmExport).GetMethod("LogDataExport", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(export, new object[] { new object[] { csv, rows, node } });
            // After the delete the period reads back empty, so the rows that return must come from
            // the file.
            thread.LogDataDeleteThread(end, node.Transmitter, m_data.PC);
            Assert.Equal(0, new LogDataDb().LogDataExport(id, end).Rows.Count);

            // 結合 (frmImport) of that file
            Assert.Equal(2, thread.LogDataInsertImportThread(m_data.PC.DEFAULT_SETTINGPATH, m_data.PC));
            DataTable back = new LogDataDb().LogDataExport(id, end);
            Assert.Equal(new[] { 21.5, 22.0 }, back.Rows.Cast<DataRow>().Select(r => Math.Round(Convert.ToDouble(r["CH1"]), 1)));
        }

        [Fact]
        public void JoinWindow_Closed_KeepsNoMessageBoxItShowed()
        {
            // shown as the main window shows it; 結合 with no file chosen, its warning box closed, then the window
            frmImport import = new frmImport();
            // A Forms timer ticks inside the message box's own message loop, so it closes the box
            // while the click handler is blocked in it.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) => Array.ForEach(import.OwnedForms, f => f.Close());
            import.Shown += (s, e) =>
            {
                timer.Start();
                typeof(frmImport).GetMethod("btnImport_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(import, new object[] { null, EventArgs.Empty });
                // Stopped once the handler returns, before the window closes.
                timer.Stop();
                import.Close();
            };
            import.ShowDialog();

            // a box left owned (Mono) is finalized at the end with the window and lays it out after its fonts
            Assert.Empty(import.OwnedForms);
        }

        [Fact]
        public void ElectronicRecord_IsStoredListedReadAndDeleted()
        {
            string path = Path.Combine(m_root, "a.mdes");
            File.WriteAllBytes(path, new byte[] { 1, 2, 3, 4 });
            LogDataDb db = new LogDataDb();

            // 4 is the byte length of the file written above.
            Assert.True(db.FileBinaryUpdate("a.mdes", 4, DateTime.Now, path));
            Assert.Equal(new[] { "a.mdes" }, Rows(db.FileInfoRead()).Select(r => (string)r["ファイル名"]));
            byte[] data = new byte[0];
            // The ref array starts empty and is replaced by the stored bytes.
            db.FileRead("a.mdes", ref data);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, data);
            db.FileDelete("a.mdes");
            Assert.Empty(db.FileInfoRead().Rows);
        }

        [Fact]
        public void Login_LocksTheUserAfterTheSetNumberOfWrongPasswords_AndALoginReleasesIt()
        {
            LogDataDb db = new LogDataDb();
            db.InsertUserData(new UserData { UserID = "user2", FullName = "B", Passward = "right", Auth = "ユーザレベル3" });
            // Three wrong passwords lock the user; 60 is stored as the lock period.
            Assert.True(db.UpdateSecurityData(new Security { UserLockNum = 3, UserLockPeriod = 60 }));
            // A fresh object reads the settings back, so the count in use is the one stored in the
            // database.
            LogDataDb start = new LogDataDb();
            start.GetALLSettingData();
            int locknum = start.Data.Security.UserLockNum;

            // frmLogin: each wrong password counts; at UserLockNum the user is locked
            for (int i = 0; i < locknum; i++)
            {
                // Each call stands for one wrong password.
                db.UpdateUserDataLock("user2", locknum);
            }
            DataRow user = Rows(db.ReadUserData())[0];
            // At least the lock number, with a lockout time set, marks the user locked.
            Assert.True(Convert.ToInt32(user["入力失敗回数"]) >= locknum);
            Assert.NotEqual(DBNull.Value, user["ロックアウト日時"]);

            db.UpdateUserDataLockRelease("user2");
            // Releasing sets the failure count back to 0.
            Assert.Equal(0, Convert.ToInt32(Rows(db.ReadUserData())[0]["入力失敗回数"]));
        }

        [Fact]
        public void UserAccount_AddChangePasswordDelete()
        {
            LogDataDb db = new LogDataDb();
            Assert.True(db.InsertUserData(new UserData { UserID = "admin1", FullName = "A", Passward = "pass1234", Auth = "管理者" }));
            Assert.True(db.InsertUserData(new UserData { UserID = "user3", FullName = "C", Passward = "zzzz1111", Auth = "ユーザレベル1" }));
            Assert.True(db.UpdateUserDataPassward("newp9999", "user3"));
            // ReadUserData returns the password as it was set.
            Assert.Equal("newp9999", Rows(db.ReadUserData()).Single(r => (string)r["ユーザID"] == "user3")["パスワード"]);

            Assert.True(db.DeleteUserData("user3"));
            // The setup leaves no other user row that ReadUserData returns, so after the delete
            // only admin1 remains.
            Assert.Equal(new[] { "admin1" }, Rows(db.ReadUserData()).Select(r => (string)r["ユーザID"]));
        }
    }
}
