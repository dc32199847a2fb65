/*
 * Receiver stand-in: the receiver's Modbus/TCP side. It takes the frames ComMDTCPIP builds
 * (MBAP header: transaction 0, protocol 0, length, unit 1; then function code, start address,
 * count or value, and for function 16 the byte count and the values) and answers each one from
 * the RegisterMap. It echoes the header with the answer's length. A read answer is the function
 * code, the byte count and the registers. A write answer is the function code, the address and the
 * count or value. An exception answer is the function code + 80h and the exception code, which
 * ComMDTCPIP.ErrorMessage turns into its message. Each connection is served on its own thread until
 * the program closes it.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ReceiverStandIn
{
    public class ModbusServer
    {
        private readonly TcpListener m_listener;
        private readonly RegisterMap m_map;

        public ModbusServer(IPAddress address, int port, RegisterMap map)
        {
            m_listener = new TcpListener(address, port);
            m_map = map;
        }

        public void Start()
        {
            m_listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client = m_listener.AcceptTcpClient();
                new Thread(Serve) { IsBackground = true }.Start(client);
            }
        }

        private void Serve(object state)
        {
            using (var client = (TcpClient)state)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    var header = new byte[7];
                    while (ReadFull(stream, header))
                    {
                        var pdu = new byte[((header[4] << 8) | header[5]) - 1];
                        if (!ReadFull(stream, pdu))
                            break;
                        byte[] answer = Answer(pdu);
                        var frame = new byte[7 + answer.Length];
                        Array.Copy(header, frame, 4);
                        frame[4] = (byte)((answer.Length + 1) >> 8);
                        frame[5] = (byte)(answer.Length + 1);
                        frame[6] = header[6];
                        Array.Copy(answer, 0, frame, 7, answer.Length);
                        stream.Write(frame, 0, frame.Length);
                    }
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("connection closed: " + ex.Message);
                }
            }
        }

        private static bool ReadFull(NetworkStream stream, byte[] buffer)
        {
            for (int done = 0; done < buffer.Length; )
            {
                int n = stream.Read(buffer, done, buffer.Length - done);
                if (n == 0)
                    return false;
                done += n;
            }
            return true;
        }

        private byte[] Answer(byte[] pdu)
        {
            byte function = pdu[0];
            int address = (pdu[1] << 8) | pdu[2];
            int countOrValue = (pdu[3] << 8) | pdu[4];
            byte error;
            if (function == 5 || function == 6 || function == 16)
            {
                ushort[] values;
                if (function == 16)
                {
                    values = new ushort[countOrValue];
                    for (int i = 0; i < values.Length; i++)
                        values[i] = (ushort)((pdu[6 + i * 2] << 8) | pdu[7 + i * 2]);
                }
                else
                {
                    values = new[] { (ushort)countOrValue };
                }
                error = m_map.Write(function, address, values);
                if (error == 0)
                    return new[] { function, pdu[1], pdu[2], pdu[3], pdu[4] };
            }
            else
            {
                ushort[] registers;
                error = m_map.Read(function, address, countOrValue, out registers);
                if (error == 0)
                {
                    var answer = new byte[2 + registers.Length * 2];
                    answer[0] = function;
                    answer[1] = (byte)(registers.Length * 2);
                    for (int i = 0; i < registers.Length; i++)
                    {
                        answer[2 + i * 2] = (byte)(registers[i] >> 8);
                        answer[3 + i * 2] = (byte)registers[i];
                    }
                    return answer;
                }
            }
            return new[] { (byte)(function | 0x80), error };
        }
    }
}
