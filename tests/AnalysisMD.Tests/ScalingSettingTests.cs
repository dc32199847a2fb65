/*
 * Test of 送信器設定's scaling through ComMDTCPIP as frmTransmitterSetting reads and writes
 * it, against a receiver stand-in whose transmitter 3 is a voltage transmitter of type 15h
 * (stubs/Receiver, --type3 15): the coefficients, the scaling unit and its decimal places written and
 * read back, and the scaled value the monitoring data then carries.
 */
using System.Linq;
using Xunit;

namespace AnalysisMD.Tests
{
    public class ScalingSettingTests : IClassFixture<ScalingSettingTests.VoltageStandIn>
    {
        /// <summary>The receiver stand-in with transmitter 3 of type 15h (ID 151003).</summary>
        public sealed class VoltageStandIn : ComMDTCPIPTests.ReceiverStandIn
        {
            public VoltageStandIn() : base("--type3 15")
            {
            }
        }

        private const int Id = 0x151003;
        private readonly ComMDTCPIP m_com;

        public ScalingSettingTests(VoltageStandIn standIn)
        {
            m_com = new ComMDTCPIP("127.0.0.1", standIn.p_Port);
        }

        [Fact]
        public void ScalingWritten_ReadsBackAndScalesTheReadings()
        {
            TransmitterData transmitter = Read();
            CHData[] chs = transmitter.GetChs();
            Assert.Equal(new object[] { "V", 32771f }, new object[] { chs[0].Unit, chs[1].CoefficientA });

            // SetTransmitter (frmTransmitterSetting.InputChecks.cs) with スケーリング機能を使用する: A 2.5, B -1.25, kPa, 2 places
            foreach (CHData ch in chs)
            {
                ch.CoefficientA = 2.5f;
                ch.CoefficientADecimal = 1;
                ch.CoefficientB = -1.25f;
                ch.CoefficientBDecimal = 2;
            }
            chs[1].Unit = "kPa";
            chs[1].Decimal = 2;
            Assert.Equal(string.Empty, m_com.TcpPortOpen());
            Assert.Equal(string.Empty, m_com.TransmitterDataWrite(transmitter));
            Assert.Equal(string.Empty, m_com.SettingWriteTrigger(Id));
            var monitor = new BufferData.MonitorData();
            Assert.Equal(string.Empty, new ComData().ComLANMonitorData(m_com, 3, Id, monitor));
            m_com.TcpPortClose();

            CHData[] read = Read().GetChs();
            Assert.Equal(new object[] { "V", "kPa", (short)2, 2.5f, -1.25f },
                new object[] { read[0].Unit, read[1].Unit, read[1].Decimal, read[1].CoefficientA, read[1].CoefficientB });
            CHData[] shown = monitor.GetChs();
            Assert.Equal("kPa", shown[1].Unit);
            Assert.All(shown[0].Data.Cast<float>().Zip(shown[1].Data.Cast<float>(), (v, y) => y - (2.5 * v - 1.25)),
                d => Assert.InRange(d, -0.006, 0.006));
        }

        // frmTransmitterSetting's read: read trigger (the stand-in does it at once), then TransmitterDataRead
        private TransmitterData Read()
        {
            var transmitter = new TransmitterData { ID = Id, Type = 0x15 };
            Assert.Equal(string.Empty, m_com.TcpPortOpen());
            Assert.Equal(string.Empty, m_com.SettingReadTrigger(Id));
            m_com.TcpPortClose();
            Assert.Equal(string.Empty, m_com.TransmitterDataRead(new PCData(), transmitter));
            return transmitter;
        }
    }

    /// <summary>送信器設定's alarm limits (ucCH): a NumTextBox with one decimal place.</summary>
    [Collection("Windows Forms")]
    public class AlarmLimitBoxTests
    {
        private sealed class Box : NumTextBox
        {
            public bool Press(char c)
            {
                var e = new System.Windows.Forms.KeyPressEventArgs(c);
                OnKeyPress(e);
                return e.Handled;
            }
        }

        [Fact]
        public void LeadingPoint_KeepsTheValue()
        {
            using (var box = new Box { pDecimal = true, pDecimalLength = 1, Text = ".5" })
            {
                box.FormatMaxMin();
                Assert.Equal(0.5, box.dValue);
            }
        }

        [Fact]
        public void DecimalPlacesFull_TakesDigitsInTheWholePartOnly()
        {
            using (var box = new Box { pDecimal = true, pDecimalLength = 1, Text = "12.5" })
            {
                box.Select(0, 0);
                Assert.False(box.Press('3'));
                box.Select(4, 0);
                Assert.True(box.Press('6'));
            }
        }
    }
}
