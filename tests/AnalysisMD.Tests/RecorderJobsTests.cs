/*
 * Tests of the recorder's jobs with a receiver through the classes frmMenu joins, against
 * the receiver stand-in (stubs/Receiver) and the SQL Server stand-in in a temp folder: a receiver
 * registered by its IP address is read back from 受信器登録情報 (frmReceiverReg), with a new port
 * (受信器接続再設定) and deleted (受信器削除), a log collection stores the stand-in's
 * records in 収録データ (LogDataCollection), and an alarm on a transmitter writes one 警報履歴 row (AlarmOutput).
 */
using System;
using System.Data;
using System.Linq;
using Xunit;

namespace AnalysisMD.Tests
{
    [Collection("SQL Server stand-in")]
    public class RecorderJobsTests : IClassFixture<ComMDTCPIPTests.ReceiverStandIn>, IDisposable
    {
        private const int Transmitter1 = 0x061001;
        private readonly ComMDTCPIPTests.ReceiverStandIn m_standIn;
        private readonly ComMDTCPIP m_com;
        private readonly TempDataRoot m_temp = new TempDataRoot("RecorderJobsTests");
        private readonly LogDataDb m_db;

        public RecorderJobsTests(ComMDTCPIPTests.ReceiverStandIn standIn)
        {
            m_standIn = standIn;
            m_com = new ComMDTCPIP("127.0.0.1", standIn.p_Port);
            m_db = LogDataDbTests.CreateDatabase(new GlobalData());
        }

        public void Dispose()
        {
            m_temp.Dispose();
        }

        [Fact]
        public void ReceiverRegisteredByIp_ReadsBackFromTheRegistry()
        {
            // frmReceiverReg: 接続テスト reads the ID and MAC, 登録 writes the row
            var receiver = new ReceiverData();
            Assert.Equal(string.Empty, m_com.TcpPortOpen());
            Assert.Equal(string.Empty, m_com.ReceiverID(receiver, receiver.IsSecurityID));
            Assert.Equal(string.Empty, m_com.ReceiverMAC(receiver));
            m_com.TcpPortClose();
            m_db.InsertReceiverRegData(receiver.ID, receiver.MAC.Replace("-", ""), "127.0.0.1", m_standIn.p_Port, 0);

            DataRow row = LogDataDbTests.Rows(m_db.ReadReceiverRegData()).Single();
            Assert.Equal(new object[] { 0xFE1234, "127.0.0.1", "000499FE1234", m_standIn.p_Port },
                new[] { row["受信器ID"], row["IPアドレス"], row["MACアドレス"], row["ポート"] });
        }

        [Fact]
        public void ReceiverReconnected_ReadsBackWithItsNewPort()
        {
            // 受信器接続再設定 (frmReceiverReg.ReceiverEdit): the ID checked at the new address, then the row updated
            m_db.InsertReceiverRegData(0xFE1234, "000499FE1234", "127.0.0.1", 502, 0);
            Assert.Equal(string.Empty, m_com.TcpPortOpen());
            Assert.Equal(string.Empty, m_com.ReceiverIDCheck(0xFE1234));
            m_com.TcpPortClose();
            m_db.UpdateReceiverRegData(0xFE1234, "000499FE1234", "127.0.0.1", m_standIn.p_Port);

            DataRow row = LogDataDbTests.Rows(m_db.ReadReceiverRegData()).Single();
            Assert.Equal(m_standIn.p_Port, row["ポート"]);
        }

        [Fact]
        public void ReceiverDeleted_LeavesTheRegistryAndTheNextMovesUp()
        {
            // 受信器削除 (frmMenu.ReceiverTransmitterMenus.cs): the receiver's row goes and the rows after it are numbered down
            m_db.InsertReceiverRegData(0xFE1234, "000499FE1234", "127.0.0.1", m_standIn.p_Port, 0);
            m_db.InsertReceiverRegData(0xFE5678, "000499FE5678", "127.0.0.1", m_standIn.p_Port + 1, 0);
            m_db.DeleteReceiverRegData(1, 0xFE1234);

            DataRow row = LogDataDbTests.Rows(m_db.ReadReceiverRegData()).Single();
            Assert.Equal(new object[] { 1, 0xFE5678 }, new[] { row["No"], row["受信器ID"] });
        }

        [Fact]
        public void LogCollection_StoresTheStandInsRecords()
        {
            // LogDataCollection: trigger from the oldest record, read the buffer, save (ThreadDB.LogDataSave)
            var transmitter = new TransmitterData { ID = Transmitter1, IsCollection = true };
            var temp = new BufferData.LogData();
            string ids = string.Empty;
            Assert.Equal(string.Empty, m_com.TcpPortOpen());
            Assert.Equal(string.Empty, m_com.LogCollectionBeginDateTrigger(Transmitter1, 2000));
            Assert.Equal(string.Empty, m_com.LogDataReadProcess(transmitter.LogData, temp, Transmitter1, ref ids));
            m_com.TcpPortClose();
            Assert.Equal(string.Empty, m_db.LogDataUpdateAndInsert(transmitter, new PCData()));

            DataRow[] rows = LogDataDbTests.Rows(m_db.LogDataID(Transmitter1));
            Assert.True(rows.Length >= 12);
            Assert.Equal(transmitter.LogData.DataNum, rows.Length);
            Assert.Equal(transmitter.LogData.StartDate, (DateTime)rows[0]["日付"]);
            // RegisterMap.Reading(0, ch, 0) in tenths, 10 min apart
            Assert.Equal(new object[] { 48.0f, "%RH", 21.5f, "℃", 600 },
                new[] { rows[0]["CH1"], rows[0]["単位1"], rows[0]["CH2"], rows[0]["単位2"], rows[0]["収録間隔"] });
        }

        [Fact]
        public void AlarmOnATransmitter_WritesOneAlarmHistoryRow()
        {
            // AlarmOutput.ComWarningData: the receiver's clock, the transmitter's alarm data, then the history
            m_standIn.Send("alarm 1");
            var receiver = new ReceiverData { ID = 0xFE1234 };
            var clock = new ReceiverData();
            var warning = new BufferData.WarningData();
            Assert.Equal(string.Empty, m_com.TcpPortOpen());
            Assert.Equal(string.Empty, m_com.ClockRead(clock));
            warning.AlarmDate = clock.Clock;
            Assert.Equal(string.Empty, new ComData().ComLANTerminalWarningData(m_com, 1, Transmitter1, warning));
            m_com.TcpPortClose();
            m_standIn.Send("clear 1");

            Assert.True(m_db.InsertWarningHistory(receiver, warning));
            DataRow row = LogDataDbTests.Rows(m_db.ReadWarningHistory()).Single();
            Assert.Equal(new object[] { 0xFE1234, Transmitter1, 1, 85.0f, "%RH" },
                new[] { row["受信器ID"], row["送信器ID"], row["CH1測定警報"], row["CH1"], row["単位1"] });
        }
    }
}
