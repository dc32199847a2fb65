/*
 * Test of the 一覧's refresh through ComMDTCPIP as the recorder's watch reads it
 * (TerminalAllStatus, WatchMonitorDataLAN), against a receiver stand-in sampling every 5 s
 * (stubs/Receiver, --sampling 1): a transmitter's monitoring event time moves with its new reading,
 * and its monitoring data then end at a later record.
 */
using System;
using System.Threading;
using Xunit;

namespace AnalysisMD.Tests
{
    public class MonitorRefreshTests : IClassFixture<MonitorRefreshTests.SamplingStandIn>
    {
        /// <summary>The receiver stand-in with a reading every 5 s.</summary>
        public sealed class SamplingStandIn : ComMDTCPIPTests.ReceiverStandIn
        {
            public SamplingStandIn() : base("--sampling 1")
            {
            }
        }

        private const int Transmitter1 = 0x061001;
        private readonly ComMDTCPIP m_com;

        public MonitorRefreshTests(SamplingStandIn standIn)
        {
            m_com = new ComMDTCPIP("127.0.0.1", standIn.p_Port);
        }

        [Fact]
        public void NewReading_MovesTheMonitoringEventTimeAndData()
        {
            Status[] before = { new Status() }, after = { new Status() };
            BufferData.MonitorData first = new BufferData.MonitorData(), next = new BufferData.MonitorData();
            Assert.Equal(string.Empty, m_com.TcpPortOpen());
            // the data first: a reading between the two reads then still moves the event time later
            Assert.Equal(string.Empty, new ComData().ComLANMonitorData(m_com, 1, Transmitter1, first));
            Assert.Equal(string.Empty, m_com.EventDateMonitorRead(before, 1));
            for (DateTime end = DateTime.Now.AddSeconds(10); after[0].dtMonitor <= before[0].dtMonitor; Thread.Sleep(200))
            {
                Assert.True(DateTime.Now < end, "the monitoring event time did not move");
                Assert.Equal(string.Empty, m_com.EventDateMonitorRead(after, 1));
            }
            Assert.Equal(string.Empty, new ComData().ComLANMonitorData(m_com, 1, Transmitter1, next));
            m_com.TcpPortClose();

            Assert.True(next.EndDate > first.EndDate);
        }
    }
}
