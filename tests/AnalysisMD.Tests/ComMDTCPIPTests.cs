/*
 * Tests of ComMDTCPIP, the recorder's Modbus/TCP talk to a receiver, against the receiver stand-in
 * (stubs/Receiver, copied next to the tests by the build and started here with mono on free
 * 127.0.0.1 ports): reading the receiver, a receiver setting and a transmitter setting written
 * and read back, ComData filling a transmitter's monitor data, and the errors ComMDTCPIP reports
 * for an exception answer and for an answer shorter than it says.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace AnalysisMD.Tests
{
    public class ComMDTCPIPTests : IClassFixture<ComMDTCPIPTests.ReceiverStandIn>
    {
        /// <summary>The receiver stand-in, running while the tests of this class run.</summary>
        public class ReceiverStandIn : IDisposable
        {
            private readonly Process m_process;

            public int p_Port { get; }

            public ReceiverStandIn() : this(string.Empty)
            {
            }

            /// <summary>Starts it with further options (e.g. --type3 15).</summary>
            protected ReceiverStandIn(string options)
            {
                var tcp = new TcpListener(IPAddress.Loopback, 0);
                var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
                tcp.Start();
                p_Port = ((IPEndPoint)tcp.LocalEndpoint).Port;
                int udpPort = ((IPEndPoint)udp.Client.LocalEndPoint).Port;
                tcp.Stop();
                udp.Close();

                string exe = Path.Combine(Path.GetDirectoryName(typeof(ComMDTCPIPTests).Assembly.Location), "ReceiverStandIn.exe");
                m_process = Process.Start(new ProcessStartInfo("mono",
                    $"\"{exe}\" --port {p_Port} --id 1234 --udp-port {udpPort} {options}")
                    { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true });
                for (DateTime end = DateTime.Now.AddSeconds(20); ; Thread.Sleep(100))
                {
                    try
                    {
                        using (new TcpClient("127.0.0.1", p_Port))
                            break;
                    }
                    catch (SocketException) when (DateTime.Now < end && !m_process.HasExited)
                    {
                    }
                }
            }

            /// <summary>Sends the stand-in a control line (alarm n, clear n) and waits until it has done it.</summary>
            public void Send(string line)
            {
                m_process.StandardInput.WriteLine(line);
                while (!m_process.StandardOutput.ReadLine().StartsWith("transmitter"))
                {
                }
            }

            public void Dispose()
            {
                m_process.Kill();
                m_process.WaitForExit();
                m_process.Dispose();
            }
        }

        private readonly ComMDTCPIP m_com;

        public ComMDTCPIPTests(ReceiverStandIn receiver)
        {
            m_com = new ComMDTCPIP("127.0.0.1", receiver.p_Port);
        }

        [Fact]
        public void ReadsTheReceiversIdAndTransmitterCount()
        {
            Assert.Equal(string.Empty, m_com.TcpPortOpen());
            Assert.Equal(string.Empty, m_com.ReceiverIDCheck(0xFE1234));
            Assert.Equal("受信器IDが一致しません。", m_com.ReceiverIDCheck(0xFE4321));
            var status = new Status();
            Assert.Equal(string.Empty, m_com.TerminalCountRead(status));
            Assert.Equal(3, status.TerminalCount);
            m_com.TcpPortClose();
        }

        [Fact]
        public void ReceiverNameWritten_ReadsBack()
        {
            Assert.Equal(string.Empty, m_com.TcpPortOpen());
            Assert.Equal(string.Empty, m_com.ReceiverNameWrite(new ReceiverData { Name = "第2倉庫" }));
            var read = new ReceiverData();
            Assert.Equal(string.Empty, m_com.ReceiverNameRead(read));
            Assert.Equal("第2倉庫", read.Name);
            m_com.TcpPortClose();
        }

        [Fact]
        public void TransmitterSettingWritten_ReadsBack()
        {
            const int id = 0x061001;   // the stand-in's first transmitter (terminal 1)
            TransmitterData transmitter = ReadSettings(id);
            Assert.Equal("10min", transmitter.Sampling.Text);
            Assert.Equal(80.0f, transmitter.GetChs()[0].HiValue);

            // as frmTransmitterSetting writes: data, write trigger, then wait for the setting-write event
            transmitter.Sampling = new Samplings { Text = "1min", TotalSec = 60 };
            transmitter.GetChs()[0].HiValue = 78.5f;
            Assert.Equal(string.Empty, m_com.TcpPortOpen());
            Assert.Equal(string.Empty, m_com.TransmitterDataWrite(transmitter));
            RunSettingJob(false, () => m_com.SettingWriteTrigger(id));
            m_com.TcpPortClose();

            TransmitterData read = ReadSettings(id);
            CHData[] chs = read.GetChs();
            Assert.Equal("1min", read.Sampling.Text);
            Assert.Equal(new[] { 78.5f, 20.0f, 30.0f, 10.0f }, new[] { chs[0].HiValue, chs[0].LowValue, chs[1].HiValue, chs[1].LowValue });
        }

        [Fact]
        public void ComData_FillsTheFirstTransmittersMonitorData()
        {
            var monitor = new BufferData.MonitorData();
            Assert.Equal(string.Empty, m_com.TcpPortOpen());
            Assert.Equal(string.Empty, new ComData().ComLANMonitorData(m_com, 1, 0x061001, monitor));
            m_com.TcpPortClose();

            Assert.Equal(0x061001, monitor.ID);
            Assert.Equal(2, monitor.ChNum);
            CHData[] chs = monitor.GetChs();
            // RegisterMap.Reading(0, ch, 6 + k), k = 0-5, in tenths; 7 + k once the stand-in's first new
            // reading (at the next 10-minute mark) came before the read
            float[] ch1 = { 48.8f, 48.1f, 48.4f, 48.7f, 48.0f, 48.3f, 48.6f }, ch2 = { 21.7f, 22.4f, 22.1f, 21.8f, 21.5f, 22.2f, 21.9f };
            int next = chs[0].Data.Cast<float>().First() == ch1[0] ? 0 : 1;
            Assert.Equal("%RH", chs[0].Unit);
            Assert.Equal(ch1.Skip(next).Take(6), chs[0].Data.Cast<float>());
            Assert.Equal("℃", chs[1].Unit);
            Assert.Equal(ch2.Skip(next).Take(6), chs[1].Data.Cast<float>());
        }

        // frmTransmitterSetting's read: read trigger, wait for the setting-read event, then TransmitterDataRead
        // (which opens and closes the port itself).
        private TransmitterData ReadSettings(int id)
        {
            var transmitter = new TransmitterData { ID = id, Type = 0x06 };
            Assert.Equal(string.Empty, m_com.TcpPortOpen());
            RunSettingJob(true, () => m_com.SettingReadTrigger(id));
            m_com.TcpPortClose();
            Assert.Equal(string.Empty, m_com.TransmitterDataRead(new PCData(), transmitter));
            Assert.Equal(id, transmitter.ID);
            return transmitter;
        }

        // Sends a settings trigger and polls terminal 1's setting-read (or -write) event time, as frmMenu's
        // watch does, until it moves.
        private void RunSettingJob(bool read, Func<string> trigger)
        {
            var status = new[] { new Status() };
            Func<DateTime> eventTime = () =>
            {
                Assert.Equal(string.Empty, read ? m_com.EventDateSetteingReadRead(status, 1) : m_com.EventDateSetteingWriteRead(status, 1));
                return read ? status[0].dtSetteingRead : status[0].dtSetteingWrite;
            };
            DateTime before = eventTime();
            Assert.Equal(string.Empty, trigger());
            for (DateTime end = DateTime.Now.AddSeconds(10); eventTime() == before; Thread.Sleep(100))
                Assert.True(DateTime.Now < end, "the setting event time did not move");
        }

        [Fact]
        public void ExceptionAnswer_GivesTheFunctionAndErrorCode()
        {
            Assert.Equal(string.Empty, m_com.TcpPortOpen());
            var infos = new List<TransmitterInfo[]>();
            string ret = m_com.ComInfoReadOne(148, infos);   // input registers 9087-9107, past the end
            Assert.EndsWith("[通信で得た機器情報]\r\nファンクションコード:4 \r\nエラーコード:2H リファレンス番号不良", ret);
            Assert.Empty(infos);
            m_com.TcpPortClose();
        }

        [Fact]
        public void AnswerShorterThanItsByteCount_TimesOut()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var device = new Thread(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream ns = client.GetStream();
                    ns.Read(new byte[12], 0, 12);
                    byte[] answer = { 0, 0, 0, 0, 0, 5, 1, 4, 4, 0x01, 0x00 };   // 4 bytes announced, 2 sent
                    ns.Write(answer, 0, answer.Length);
                    ns.Read(new byte[1], 0, 1);
                }
            });
            device.Start();
            var com = new ComMDTCPIP("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port) { pTimeOut = 3, pRetryCount = 1 };   // 3 s: a cold Mono start under parallel tests once took over 1 s to connect
            var receiver = new ReceiverData();

            Assert.Equal(string.Empty, com.TcpPortOpen());
            Assert.Equal("タイムアウト", com.ReceiverVersion(receiver));
            Assert.Equal(0, receiver.Version);
            com.TcpPortClose();
            listener.Stop();
            Assert.True(device.Join(5000));
        }
    }
}
