/*
 * Tests of the jobs of the route tree's receiver and transmitter menus through ComMDTCPIP
 * as frmMenu and its windows call it, against the receiver stand-in (stubs/Receiver): the test mail
 * read back from the mail history (テストメール送信, メール履歴), a clock set from the clock history
 * (時計履歴), the contact alarm cleared (受信器接点警報クリア), a transmitter registered by ID
 * (送信器手動登録), a route with a relay saved and read back (中継器に変更, 無線経路保存), a radio test
 * communication (無線テスト通信) and the radio retry counts (Ctrl+Alt+8).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xunit;

namespace AnalysisMD.Tests
{
    /// <summary>
    /// xUnit builds one fixture for the whole class and hands it to each test's new instance, so
    /// every test here talks to the same receiver; each test opens its own connection and closes it
    /// before its assertions.
    /// </summary>
    public class RouteTreeJobsTests : IClassFixture<ComMDTCPIPTests.ReceiverStandIn>
    {
        /// <summary>
        /// Kept so a test can send the receiver text commands such as "alarm 2" and "clear 2" that
        /// change what it reports.
        /// </summary>
        private readonly ComMDTCPIPTests.ReceiverStandIn m_standIn;
        private readonly ComMDTCPIP m_com;

        public RouteTreeJobsTests(ComMDTCPIPTests.ReceiverStandIn standIn)
        {
            m_standIn = standIn;
            // 0xFE1234 is the receiver ID that ReceiverID reads back from this receiver in
            // RecorderJobsTests.
            m_com = new ComMDTCPIP("127.0.0.1", standIn.p_Port) { ID = 0xFE1234 };
        }

        [Fact]
        public void TestMail_ReadsBackFromTheMailHistory()
        {
            // テストメール送信 (frmMenu.ReceiverTransmitterMenus.cs), then frmReceiverSummaryMail's read
            Assert.Equal(string.Empty, m_com.TcpPortOpen());
            Assert.Equal(string.Empty, m_com.TestMailWrite(new ReceiverData()));
            int head = 0;
            var list = new ArrayList();
            // The history count comes back through head; reading one entry at head - 1 takes the
            // last one written. For example, head 5 reads entry 4 only.
            Assert.Equal(string.Empty, m_com.ReceiverMailSummaryNumRead(ref head));
            Assert.Equal(string.Empty, m_com.ReceiverMailSummaryRead(list, head - 1, 1));
            m_com.TcpPortClose();

            // ArrayList holds plain objects, so the entry is cast; Single also proves the read
            // gave exactly one summary.
            var summary = (ReceiverSummary)list.Cast<object>().Single();
            Assert.Equal(new[] { "テストメール結果", "送信先1：送信成功" }, new[] { summary.ErrContent, summary.Detail });
        }

        [Fact]
        public void ClockSet_ReadsBackFromTheClockHistory()
        {
            // A fixed time lets the EndsWith check match its text exactly, as "2026/04/01
            // 09:30:00".
            var set = new DateTime(2026, 4, 1, 9, 30, 0);
            Assert.Equal(string.Empty, m_com.TcpPortOpen());
            Assert.Equal(string.Empty, m_com.ClockWrite(set));
            int head = 0;
            var list = new ArrayList();
            Assert.Equal(string.Empty, m_com.ReceiverClockSummaryNumRead(ref head));
            Assert.Equal(string.Empty, m_com.ReceiverClockSummaryRead(list, head - 1, 1));
            m_com.TcpPortClose();

            var summary = (ReceiverSummary)list.Cast<object>().Single();
            Assert.Equal("時計変更", summary.ErrContent);
            // Detail holds the means, then the old time, an arrow and the new time; only the new
            // time is checked, because the old one depends on the receiver's clock.
            Assert.StartsWith("変更手段：MODBUS\r\n", summary.Detail);
            Assert.EndsWith(" → 2026/04/01 09:30:00", summary.Detail);
        }

        [Fact]
        public void ContactAlarm_IsClearedAsAlarmLEDClearLANDoes()
        {
            // The alarm is raised before connecting, so the first TerminalCountRead already
            // reports the receiver warning.
            m_standIn.Send("alarm 2");
            var status = new Status();
            Assert.Equal(string.Empty, m_com.TcpPortOpen());
            Assert.Equal(string.Empty, m_com.TerminalCountRead(status));
            Assert.True(status.IsReceiverWarning);
            // Abnormal output is switched off first and the alarm output released second; the
            // second TerminalCountRead then shows whether the warning went away.
            Assert.Equal(string.Empty, m_com.AlarmAbnormalOutputWrite(false));
            Assert.Equal(string.Empty, m_com.AlarmOutpuReleaseWrite());
            Assert.Equal(string.Empty, m_com.TerminalCountRead(status));
            m_com.TcpPortClose();
            // Sent after the port is closed, so it cannot affect the status already read; it drops
            // the alarm so later tests in the class start without it.
            m_standIn.Send("clear 2");
            Assert.False(status.IsReceiverWarning);
        }

        [Fact]
        public void TransmitterRegisteredById_JoinsTheRoutes()
        {
            // frmTransmitterManualReg writes the ID; TreeRegProcessLAN sees the count grow and reads its route
            var before = new Status();
            var after = new Status();
            var routes = new List<TransmitterData[]>();
            Assert.Equal(string.Empty, m_com.TcpPortOpen());
            Assert.Equal(string.Empty, m_com.TerminalCountRead(before));
            Assert.Equal(string.Empty, m_com.TerminalRegWrite(new TransmitterData { ID = 0x061004 }));
            Assert.Equal(string.Empty, m_com.TerminalCountRead(after));
            // The route read uses the count taken after registration. Double Single requires one
            // route that holds only the new transmitter.
            Assert.Equal(string.Empty, m_com.RootingRead(after.TerminalCount, routes));
            m_com.TcpPortClose();

            Assert.Equal(before.TerminalCount + 1, after.TerminalCount);
            Assert.Equal(0x061004, routes.Single().Single().ID);
        }

        [Fact]
        public void RouteWithARelay_SavedReadsBack()
        {
            // SaveTreeLAN (frmMenu.RouteTree.cs): 61002 routed through 61001, which is made a relay
            Func<int, ExTreeNode> node = id => new ExTreeNode { Transmitter = new TransmitterData { ID = id, Type = 0x06, Terminal = id != 0x061001 } };
            // Each array is one route, and its first node is the transmitter the route reaches.
            // 61002 goes through 61001, which has Terminal false.
            var tree = new List<ExTreeNode[]> { new[] { node(0x061001) }, new[] { node(0x061002), node(0x061001) }, new[] { node(0x061003) } };
            var read = new List<TransmitterData[]>();
            var relays = new[] { new TransmitterData(), new TransmitterData(), new TransmitterData() };
            bool saving = true;
            Assert.Equal(string.Empty, m_com.TcpPortOpen());
            Assert.Equal(string.Empty, m_com.RootingAllWrite(3, tree));
            // The first node of each route goes to the relay write: 61001, 61002 and 61003, with
            // Terminal flags false, true and true.
            Assert.Equal(string.Empty, m_com.SendRelayWrite(tree.Select(r => r[0].Transmitter).ToArray()));
            Assert.Equal(string.Empty, m_com.SendRouteSaveRun());
            // saving is passed by ref and is expected to come back false once the save has been
            // read.
            Assert.Equal(string.Empty, m_com.SendRouteSaveRead(ref saving));
            // 無線経路を元に戻す reads them back
            Assert.Equal(string.Empty, m_com.RootingAllRead(3, read));
            Assert.Equal(string.Empty, m_com.SendRelayRead(1, relays));
            m_com.TcpPortClose();

            Assert.False(saving);
            // The order within a route is not checked, so the IDs are sorted before they are
            // compared.
            Assert.Equal(new[] { 0x061001, 0x061002 }, read[1].Select(t => t.ID).OrderBy(id => id));
            // The flags read back match those written at 282, so 61001 stays a relay.
            Assert.Equal(new[] { false, true, true }, relays.Select(t => t.Terminal));
        }

        [Fact]
        public void RadioTestCommunication_EndsAndReadsTheEquipmentInfo()
        {
            // frmManualCom: start, then the main window's watch sees the manual event time move
            var receiver = new ReceiverData { ID = 0xFE1234 };
            var terminal = new ExTreeNode { Transmitter = new TransmitterData { ID = 0x061003, Type = 0x06 } };
            var infos = new List<TransmitterInfo[]>();
            // The manual communication starts before this test opens its own port; dtManual is
            // captured right after, as the baseline the loop compares against.
            Assert.Equal(string.Empty, m_com.ManualCommStart(receiver, new[] { terminal }, terminal));
            DateTime started = receiver.p_TotalStatus.dtManual;
            Assert.Equal(string.Empty, m_com.TcpPortOpen());
            // Polls every 200 ms for up to 10 seconds until ManualStatusRead moves dtManual, and
            // fails on time-out.
            for (DateTime end = DateTime.Now.AddSeconds(10); receiver.p_TotalStatus.dtManual == started; Thread.Sleep(200))
            {
                Assert.True(DateTime.Now < end, "the manual event time did not move");
                Assert.Equal(string.Empty, m_com.ManualStatusRead(receiver));
            }
            Assert.Equal(string.Empty, m_com.ManualEquipmentInfoRead(3, infos));
            m_com.TcpPortClose();

            Assert.False(receiver.p_TotalStatus.IsManualCollect);
            Assert.NotEmpty(infos.Single());
        }

        [Fact]
        public void RadioRetryCounts_ReadIntoTheTransmitters()
        {
            var receiver = new ReceiverData { Transmitter = new[] { new TransmitterData(), new TransmitterData(), new TransmitterData() } };
            Assert.Equal(string.Empty, m_com.TcpPortOpen());
            // ReadWirelessComCount fills ComCount on each of the three transmitters; the receiver
            // gives 1, 4 and 7 in order.
            Assert.Equal(string.Empty, m_com.ReadWirelessComCount(1, receiver));
            m_com.TcpPortClose();
            Assert.Equal(new[] { 1, 4, 7 }, receiver.Transmitter.Select(t => t.ComCount));
        }
    }
}
