/*
 * Test of 無線経路保存 through ComMDTCPIP as frmMenu's SaveTreeLAN and frmTransmitterSetting call
 * it, against a receiver stand-in of its own (stubs/Receiver): after a route save that leaves out
 * transmitter 61002, 61003 is terminal 2, and its settings read completes there with its own ID.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Xunit;

namespace AnalysisMD.Tests
{
    public class RouteSaveTests : IClassFixture<ComMDTCPIPTests.ReceiverStandIn>
    {
        private readonly ComMDTCPIP m_com;

        public RouteSaveTests(ComMDTCPIPTests.ReceiverStandIn standIn)
        {
            m_com = new ComMDTCPIP("127.0.0.1", standIn.p_Port) { ID = 0xFE1234 };
        }

        [Fact]
        public void TransmitterLeftOut_NextOneReadsItsSettingsAtItsNewTerminal()
        {
            Func<int, ExTreeNode> node = id => new ExTreeNode { Transmitter = new TransmitterData { ID = id, Type = 0x06, Terminal = true } };
            var tree = new List<ExTreeNode[]> { new[] { node(0x061001) }, new[] { node(0x061003) } };
            Status[] before = { new Status() }, after = { new Status() };
            var transmitter = new TransmitterData { ID = 0x061003, Type = 0x06 };
            bool saving = true;
            Assert.Equal(string.Empty, m_com.TcpPortOpen());
            Assert.Equal(string.Empty, m_com.RootingAllWrite(3, tree));
            Assert.Equal(string.Empty, m_com.SendRelayWrite(new[] { tree[0][0].Transmitter, tree[1][0].Transmitter }));
            Assert.Equal(string.Empty, m_com.SendRouteSaveRun());
            Assert.Equal(string.Empty, m_com.SendRouteSaveRead(ref saving));
            // 送信器設定's read: the trigger, then the main window's watch of terminal 2's settings read event time
            Assert.Equal(string.Empty, m_com.EventDateSetteingReadRead(before, 2));
            Assert.Equal(string.Empty, m_com.SettingReadTrigger(transmitter.ID));
            for (DateTime end = DateTime.Now.AddSeconds(5); after[0].dtSetteingRead <= before[0].dtSetteingRead; Thread.Sleep(200))
            {
                Assert.True(DateTime.Now < end, "terminal 2's settings read event time did not move");
                Assert.Equal(string.Empty, m_com.EventDateSetteingReadRead(after, 2));
            }
            m_com.TcpPortClose();
            Assert.Equal(string.Empty, m_com.TransmitterDataRead(new PCData(), transmitter));

            Assert.False(saving);
            Assert.Equal(0x061003, transmitter.ID);
        }
    }
}
