/*
 * Receiver stand-in: a console program that stands in for the wireless data-logger receiver the
 * recorder talks to over Ethernet through ComMDTCPIP. It is not a rebuild of the device. It answers
 * ComMDTCPIP's Modbus/TCP requests from registers held in memory (RegisterMap), so that what is
 * written reads back, and the UDP search "MD8LAN DEVICE SEARCH" (DiscoveryResponder).
 *
 *   mono ReceiverStandIn.exe [--port 5020] [--id 1234] [--udp-port 60499]
 *                            [--address 127.0.0.1] [--udp-address <--address>]
 *
 * --id is the receiver ID in hexadecimal as the program shows it. Its low 16 bits are taken and
 * the receiver byte FE is put in front (1234 -> FE1234). Both sockets bind only to the given
 * addresses. A UDP socket bound to a unicast address gets no broadcasts, so the search by
 * broadcast needs --udp-address 0.0.0.0, and that only inside a network namespace made for the run.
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
                    default:
                        Console.Error.WriteLine("usage: ReceiverStandIn.exe [--port 5020] [--id 1234] [--udp-port 60499] [--address 127.0.0.1] [--udp-address ADDRESS]");
                        return 2;
                }
            }
            udpAddress = udpAddress ?? address;

            var map = new RegisterMap(0xFE0000 | (id & 0xFFFF), address, port);
            new ModbusServer(address, port, map).Start();
            new DiscoveryResponder(udpAddress, udpPort, map).Start();
            Console.WriteLine("receiver stand-in FE{0:X4}: Modbus/TCP on {1}:{2}, UDP search on {3}:{4}",
                id & 0xFFFF, address, port, udpAddress, udpPort);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
