/*
 * Receiver stand-in: a console program that stands in for the wireless data-logger receiver the
 * recorder talks to over Ethernet through ComMDTCPIP. It is not a rebuild of the device. It answers
 * ComMDTCPIP's Modbus/TCP requests from registers held in memory (RegisterMap), so that what is
 * written reads back, and the UDP search "MD8LAN DEVICE SEARCH" (DiscoveryResponder).
 *
 *   mono ReceiverStandIn.exe [--port 5020] [--id 1234] [--udp-port 60499]
 *                            [--address 127.0.0.1] [--udp-address <--address>] [--sampling 6]
 *                            [--type3 06]
 *
 * --id is the receiver ID in hexadecimal as the program shows it. Its low 16 bits are taken and
 * the receiver byte FE is put in front (1234 -> FE1234). Both sockets bind only to the given
 * addresses. A UDP socket bound to a unicast address gets no broadcasts, so the search by
 * broadcast needs --udp-address 0.0.0.0, and that only inside a network namespace made for the run.
 * --sampling is the transmitters' sampling code as ComMDTCPIP reads it (1 5 s, 2 10 s, 3 30 s,
 * 4 1 min, 5 5 min, 6 10 min …): their logs gain a record at that interval.
 * --type3 is the type code (hexadecimal) of transmitter 3, 06h (temperature/humidity) by default;
 * 05 or 15 makes it a voltage transmitter with scaling (ID 051003 or 151003; see RegisterMap).
 * Lines on standard input control the transmitters (n = 1-3):
 *   alarm n   transmitter n goes into alarm (CH1 reads 85.0 %RH, above its upper limit 80.0 %RH)
 *   clear n   transmitter n leaves the alarm
 */
using System;
using System.Net;
using System.Threading;

namespace ReceiverStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            IPAddress address = IPAddress.Loopback;
            IPAddress udpAddress = null;
            int port = 5020;
            int udpPort = 60499;
            int id = 0x1234;
            int sampling = 6;
            int type3 = 0x06;
            for (int i = 0; i < args.Length; i += 2)
            {
                string value = i + 1 < args.Length ? args[i + 1] : string.Empty;
                switch (args[i])
                {
                    case "--address": address = IPAddress.Parse(value); break;
                    case "--udp-address": udpAddress = IPAddress.Parse(value); break;
                    case "--port": port = int.Parse(value); break;
                    case "--udp-port": udpPort = int.Parse(value); break;
                    case "--id": id = Convert.ToInt32(value, 16); break;
                    case "--sampling": sampling = int.Parse(value); break;
                    case "--type3": type3 = Convert.ToInt32(value, 16); break;
                    default:
                        Console.Error.WriteLine("usage: ReceiverStandIn.exe [--port 5020] [--id 1234] [--udp-port 60499] [--address 127.0.0.1] [--udp-address ADDRESS] [--sampling 6] [--type3 06]");
                        return 2;
                }
            }
            udpAddress = udpAddress ?? address;

            var map = new RegisterMap(0xFE0000 | (id & 0xFFFF), port, sampling, type3);
            new ModbusServer(address, port, map).Start();
            new DiscoveryResponder(udpAddress, udpPort, map).Start();
            Console.WriteLine("receiver stand-in FE{0:X4}: Modbus/TCP on {1}:{2}, UDP search on {3}:{4}",
                id & 0xFFFF, address, port, udpAddress, udpPort);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Split(' ');
                int n;
                if (words.Length == 2 && (words[0] == "alarm" || words[0] == "clear") && int.TryParse(words[1], out n) && n >= 1 && n <= 3)
                {
                    map.Alarm(n - 1, words[0] == "alarm");
                    Console.WriteLine("transmitter {0}: {1}", n, words[0]);
                }
                else
                    Console.Error.WriteLine("commands: alarm n, clear n (n = 1-3)");
            }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
