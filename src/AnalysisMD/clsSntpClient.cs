/*
 * SNTP client (RFC 4330) used to set the PC clock from the SNTP servers of the PC settings.
 * GetCurrentTime sends one 48-byte client request (version 4, mode 3) to UDP port 123 of Server,
 * waits a few seconds for the answer and returns its transmit timestamp as local time.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace AnalysisMD
{
    public class clsSntpClient
    {
        private const int SNTPPORT = 123;
        private const int TIMEOUT = 3000;

        private string m_server;

        public clsSntpClient(string server)
        {
            m_server = server;
        }

        /// <summary>
        /// SNTPサーバー(ホスト名またはIPアドレス)
        /// </summary>
        public string Server
        {
            get { return m_server; }
            set { m_server = value; }
        }

        /// <summary>
        /// サーバーから現在時刻(ローカル時刻)を取得する。取得できない時は false
        /// </summary>
        public bool GetCurrentTime(ref DateTime datetime)
        {
            try
            {
                byte[] data = new byte[48];
                data[0] = 0x23;     // LI 0, VN 4, Mode 3 (client)

                using (UdpClient udp = new UdpClient())
                {
                    udp.Client.ReceiveTimeout = TIMEOUT;
                    udp.Connect(m_server, SNTPPORT);
                    udp.Send(data, data.Length);
                    IPEndPoint remote = null;
                    data = udp.Receive(ref remote);
                }

                // 応答はサーバーモード(4)で、Transmit Timestamp(40～47バイト目)が 0 でないこと
                if (data.Length < 48 || (data[0] & 0x07) != 4)
                {
                    return false;
                }
                ulong seconds = ((ulong)data[40] << 24) | ((ulong)data[41] << 16) | ((ulong)data[42] << 8) | data[43];
                ulong fraction = ((ulong)data[44] << 24) | ((ulong)data[45] << 16) | ((ulong)data[46] << 8) | data[47];
                if (seconds == 0 && fraction == 0)
                {
                    return false;
                }
                // 最上位ビットが 0 の時は 2036年2月7日以降 (RFC 4330 3章)
                DateTime epoch = ((seconds & 0x80000000) != 0)
                    ? new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc)
                    : new DateTime(2036, 2, 7, 6, 28, 16, DateTimeKind.Utc);
                ulong ticks = seconds * TimeSpan.TicksPerSecond + (fraction * TimeSpan.TicksPerSecond >> 32);
                datetime = epoch.AddTicks((long)ticks).ToLocalTime();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
