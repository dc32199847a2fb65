/*
 * Test of clsFTPClient, the recorder's FTP upload of history CSVs and logs, against an FTP server
 * on 127.0.0.1: Debian's python3-pyftpdlib, started here with a user md8/pass writing into a
 * temporary folder. A file uploaded lands there; a wrong password gives FtpWebRequest's error.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace AnalysisMD.Tests
{
    public class FtpClientTests
    {
        [Fact]
        public void UploadsAFileAndReportsAWrongPassword()
        {
            string dir = Path.Combine(Path.GetTempPath(), "md8ftp" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var tcp = new TcpListener(IPAddress.Loopback, 0);
            tcp.Start();
            int port = ((IPEndPoint)tcp.LocalEndpoint).Port;
            tcp.Stop();
            Process server = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                $"-m pyftpdlib -i 127.0.0.1 -p {port} -w -d {dir} -u md8 -P pass") { UseShellExecute = false });
            try
            {
                for (DateTime end = DateTime.Now.AddSeconds(20); ; Thread.Sleep(100))
                {
                    try
                    {
                        using (new TcpClient("127.0.0.1", port))
                            break;
                    }
                    catch (SocketException) when (DateTime.Now < end && !server.HasExited)
                    {
                    }
                }
                string file = Path.GetTempFileName();
                File.WriteAllText(file, "日時,操作\n");
                var ftp = new clsFTPClient();

                Assert.Equal(string.Empty, ftp.FTPUpload(file, $"ftp://127.0.0.1:{port}/操作履歴.csv", "md8", "pass"));
                Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(Path.Combine(dir, "操作履歴.csv")));
                Assert.Contains("530", ftp.FTPUpload(file, $"ftp://127.0.0.1:{port}/b.csv", "md8", "wrong"));

                // A CSV with the program's CRLF line ends arrives byte for byte.
                File.WriteAllText(file, "日時,操作\r\n2026/12/18 15:08:40,ログイン\r\n");
                Assert.Equal(string.Empty, ftp.FTPUpload(file, $"ftp://127.0.0.1:{port}/crlf.csv", "md8", "pass"));
                Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(Path.Combine(dir, "crlf.csv")));
            }
            finally
            {
                server.Kill();
                server.WaitForExit();
                Directory.Delete(dir, true);
            }
        }
    }
}
