/*
 * Test of 受信器設定 (frmReceiverSetting) against the receiver stand-in: the settings read with
 * ReceiverDataRead, changed as the form's SetReceiver does (network, mail, SNTP, transmitter name),
 * written with ReceiverDataWrite and read back from the receiver.
 */
using Xunit;

namespace AnalysisMD.Tests
{
    public class ReceiverSettingTests : IClassFixture<ComMDTCPIPTests.ReceiverStandIn>
    {
        private readonly int m_port;

        public ReceiverSettingTests(ComMDTCPIPTests.ReceiverStandIn receiver)
        {
            m_port = receiver.p_Port;
        }

        // A connection to the registered address, as each opening of 受信器設定 makes (ReceiverDataWrite
        // moves its own to the IP address written, which the stand-in only holds).
        private ComMDTCPIP Com()
        {
            return new ComMDTCPIP("127.0.0.1", m_port) { ID = 0xFE1234 };
        }

        private ReceiverData Read()
        {
            var receiver = new ReceiverData { Transmitter = new[] { new TransmitterData(), new TransmitterData(), new TransmitterData() } };
            Assert.Equal(string.Empty, Com().ReceiverDataRead(new PCData(), receiver));
            return receiver;
        }

        [Fact]
        public void SettingsWritten_ReadBack()
        {
            ReceiverData receiver = Read();
            // a device's network setting, which 設定適用 takes as it is (no loopback address)
            Assert.Equal(new[] { "192.168.1.254", "255.255.255.0", "192.168.1.1" }, new[] { receiver.IP, receiver.SubnetMask, receiver.DefaultGatewayIP });
            Assert.Equal("送信器1", receiver.TransmitterName[0]);

            receiver.IsDHCP = true;
            receiver.DnsPrimary = "192.168.10.1";
            receiver.SmtpServer = "smtp.example.jp";
            receiver.SmtpPort = 25;
            receiver.FromAddress = "rcv@example.jp";
            receiver.Mails[0].IsSendAddress = true;
            receiver.Mails[0].SendAddress = "admin@example.jp";
            receiver.IsSntp = true;
            receiver.SntpServerPrimary = "ntp.example.jp";
            receiver.TransmitterName[0] = "冷蔵庫A";
            Assert.Equal(string.Empty, Com().ReceiverDataWrite(receiver));

            ReceiverData read = Read();
            Assert.True(read.IsDHCP);
            Assert.Equal(new object[] { "192.168.10.1", "smtp.example.jp", 25, "rcv@example.jp", true, "admin@example.jp", true, "ntp.example.jp", "冷蔵庫A" },
                new object[] { read.DnsPrimary, read.SmtpServer, read.SmtpPort, read.FromAddress, read.Mails[0].IsSendAddress, read.Mails[0].SendAddress, read.IsSntp, read.SntpServerPrimary, read.TransmitterName[0] });
        }

        [Fact]
        public void SettingsReadTwice_AreNotDoubled()
        {
            // 受信器設定 opened a second time reads into a copy of the receiver that holds the first read
            ReceiverData receiver = Read();
            receiver.SmtpServer = "smtp.example.jp";
            receiver.FromAddress = "rcv@example.jp";
            receiver.Mails[1].SendAddress = "second@example.jp";
            receiver.SntpServerPrimary = "ntp.example.jp";
            Assert.Equal(string.Empty, Com().ReceiverDataWrite(receiver));

            Assert.Equal(string.Empty, Com().ReceiverDataRead(new PCData(), receiver));
            Assert.Equal(string.Empty, Com().ReceiverDataRead(new PCData(), receiver));
            Assert.Equal(new[] { "smtp.example.jp", "rcv@example.jp", "second@example.jp", "ntp.example.jp" },
                new[] { receiver.SmtpServer, receiver.FromAddress, receiver.Mails[1].SendAddress, receiver.SntpServerPrimary });
        }
    }
}
