/*
 * Receiver stand-in: the receiver's answer to the UDP search that ComMDTCPIP.ReceiverBloadCastSearch
 * sends ("MD8LAN DEVICE SEARCH" to port 60499). It answers the sender with the 12 bytes that
 * ComMDTCPIP.BloadCastData reads: the MAC address (6 bytes, beginning 00-04-99, the type it
 * accepts), one byte it skips, the receiver ID (3 bytes) and the TCP port (2 bytes). The values
 * come from the RegisterMap: MAC input 50-52, ID input 8-9, port holding 6150. The program takes the
 * IP address from the answer's sender.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ReceiverStandIn
{
    public class DiscoveryResponder
    {
        private const string Search = "MD8LAN DEVICE SEARCH";
        private readonly UdpClient m_udp;
        private readonly RegisterMap m_map;

        public DiscoveryResponder(IPAddress address, int port, RegisterMap map)
        {
            m_udp = new UdpClient(new IPEndPoint(address, port));
            m_map = map;
        }

        public void Start()
        {
            new Thread(Run) { IsBackground = true }.Start();
        }

        private void Run()
        {
            while (true)
            {
                try
                {
                    var sender = new IPEndPoint(IPAddress.Any, 0);
                    byte[] data = m_udp.Receive(ref sender);
                    if (Encoding.UTF8.GetString(data) != Search)
                        continue;
                    ushort[] mac, id, port;
                    m_map.Read(4, 50, 3, out mac);
                    m_map.Read(4, 8, 2, out id);
                    m_map.Read(3, 6150, 1, out port);
                    byte[] answer =
                    {
                        (byte)(mac[0] >> 8), (byte)mac[0], (byte)(mac[1] >> 8), (byte)mac[1], (byte)(mac[2] >> 8), (byte)mac[2],
                        0, (byte)id[0], (byte)(id[1] >> 8), (byte)id[1], (byte)(port[0] >> 8), (byte)port[0],
                    };
                    m_udp.Send(answer, answer.Length, sender);
                }
                catch (SocketException ex)
                {
                    Console.Error.WriteLine("UDP: " + ex.Message);
                }
            }
        }
    }
}
