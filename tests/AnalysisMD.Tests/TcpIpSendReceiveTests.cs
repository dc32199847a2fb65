/*
 * Tests of the TCP transport that ComMDTCPIP uses for its Modbus/TCP requests to a receiver: a
 * request is written to the receiver and its answer comes back through onTcpReceive.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using TCPIP;
using Xunit;

namespace AnalysisMD.Tests
{
    public class TcpIpSendReceiveTests
    {
        [Fact]
        public void SendandReceive_DeliversTheReceiversAnswer()
        {
            // Port 0 lets the system pick a free port, which is read back for the client.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            byte[] request = { 0x00, 0x01, 0x00, 0x00, 0x00, 0x06, 0x01, 0x04, 0x00, 0x00, 0x00, 0x01 };
            byte[] seen = null;
            // Read can return fewer bytes than asked for, so the thread loops until the whole
            // request has arrived. It then answers and sleeps half a second before closing, giving
            // the client time to take the answer.
            Thread receiver = new Thread(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream ns = client.GetStream();
                    byte[] buf = new byte[request.Length];
                    int read = 0;
                    while (read < buf.Length)
                        read += ns.Read(buf, read, buf.Length - read);
                    seen = buf;
                    byte[] answer = { 0x00, 0x01, 0x00, 0x00, 0x00, 0x05, 0x01, 0x04, 0x02, 0x12, 0x34 };
                    ns.Write(answer, 0, answer.Length);
                    Thread.Sleep(500);
                }
            });
            receiver.Start();

            byte[] received = null;
            // onTcpReceive fires on another thread, so the test waits on this event for up to 5
            // seconds.
            ManualResetEvent done = new ManualResetEvent(false);
            TcpIpSendReceive tcp = new TcpIpSendReceive("127.0.0.1", port);
            tcp.onTcpReceive += buf => { received = buf; done.Set(); };

            Assert.Equal(string.Empty, tcp.TCPConect());
            Assert.Equal(string.Empty, tcp.SendandReceive(request, false));
            Assert.True(done.WaitOne(5000));
            // The receiving is stopped and the thread joined before the listener stops; after
            // Join, seen can be read safely.
            tcp.StopReceive();
            receiver.Join();
            listener.Stop();

            Assert.Equal(request, seen);
            Assert.Equal(new byte[] { 0x00, 0x01, 0x00, 0x00, 0x00, 0x05, 0x01, 0x04, 0x02, 0x12, 0x34 }, received);
        }

        [Fact]
        public void SendandReceive_WithoutConnection_ReportsNotConnected()
        {
            // No TCPConect call is made, so nothing listening on port 1 matters; the send reports
            // "TCP未接続" at once.
            TcpIpSendReceive tcp = new TcpIpSendReceive("127.0.0.1", 1);
            Assert.Equal("TCP未接続", tcp.SendandReceive(new byte[] { 1 }, false));
        }
    }
}
