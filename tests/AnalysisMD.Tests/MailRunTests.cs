/*
 * Tests of the recorder's mail (MailRun → clsMailClient) against an SMTP server on 127.0.0.1:
 * Debian's python3-aiosmtpd, started here with its Mailbox handler (each message kept as a file)
 * and a user md8/pass for SMTP AUTH: a message with a Japanese subject, a body of many lines joined
 * by Environment.NewLine as the alarm texts are ("\n" under Mono) and an attached file arrives, and
 * a wrong SMTP AUTH password gives the server's refusal.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace AnalysisMD.Tests
{
    /// <summary>
    /// xUnit builds one SmtpServer for the whole class and disposes it after the last test, so both
    /// tests share one server process and one maildir.
    /// </summary>
    public class MailRunTests : IClassFixture<MailRunTests.SmtpServer>
    {
        /// <summary>aiosmtpd on a free 127.0.0.1 port, keeping what it receives in a maildir.</summary>
        public sealed class SmtpServer : IDisposable
        {
            /// <summary>
            /// The script reaches Python through -c inside double quotes, so it may hold only
            /// single quotes; argv[1] is the port, argv[2] the maildir, AUTH passes only for the
            /// one login and password pair even without TLS, and the closing stdin read blocks so
            /// the server runs until Dispose kills the process.
            /// </summary>
            private const string SCRIPT =
                "import sys\n" +
                "from aiosmtpd.controller import Controller\n" +
                "from aiosmtpd.handlers import Mailbox\n" +
                "from aiosmtpd.smtp import AuthResult\n" +
                "def auth(server, session, envelope, mechanism, data):\n" +
                "    return AuthResult(success=(data.login, data.password) == (b'md8', b'pass'), handled=False)\n" +
                "c = Controller(Mailbox(sys.argv[2]), hostname='127.0.0.1', port=int(sys.argv[1]),\n" +
                "               authenticator=auth, auth_require_tls=False)\n" +
                "c.start()\n" +
                "sys.stdin.read()\n";

            private readonly Process m_process;
            public int p_Port { get; }
            /// <summary>
            /// A GUID makes the folder unique per fixture, so messages from another run cannot land
            /// in it.
            /// </summary>
            public string p_MailDir { get; } = Path.Combine(Path.GetTempPath(), "md8mail" + Guid.NewGuid().ToString("N"));

            public SmtpServer()
            {
                // Port 0 lets the OS pick a free port; the listener is stopped at once so Python
                // can bind that port.
                var tcp = new TcpListener(IPAddress.Loopback, 0);
                tcp.Start();
                p_Port = ((IPEndPoint)tcp.LocalEndpoint).Port;
                tcp.Stop();
                // Redirecting stdin gives the script an open pipe for its blocking read.
                m_process = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                    $"-c \"{SCRIPT}\" {p_Port} {p_MailDir}")
                    { UseShellExecute = false, RedirectStandardInput = true });
                // Polls every 100 ms until a TCP connect succeeds; the filter swallows a refusal
                // only within 20 s and while Python still runs, after which the SocketException
                // escapes and the fixture, and so every test in the class, fails.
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

            public void Dispose()
            {
                // Waiting for the exit before the recursive delete keeps the server from writing
                // into a folder being removed.
                m_process.Kill();
                m_process.WaitForExit();
                m_process.Dispose();
                Directory.Delete(p_MailDir, true);
            }
        }

        private readonly SmtpServer m_server;

        public MailRunTests(SmtpServer server)
        {
            m_server = server;
        }

        /// <summary>
        /// Only the password differs between the tests; AUTH is on, so the server checks it.
        /// </summary>
        private PCData Pc(string password)
        {
            return new PCData
            {
                SmtpServer = "127.0.0.1", SmtpPort = m_server.p_Port,
                IsSmtpAuth = true, IsSmtpPop = true, SmtpUserID = "md8", SmtpPassword = password,
            };
        }

        [Fact]
        public void DeliversJapaneseSubjectLinesAndAttachmentWithSmtpAuth()
        {
            string body = string.Join(Environment.NewLine, Enumerable.Repeat("「上限:30.0℃」", 80));
            string file = Path.Combine(Path.GetTempPath(), "Monitor_Data.csv");
            File.WriteAllText(file, "ID,温度\r\n61001,23.5\r\n", Encoding.GetEncoding("Shift_JIS"));

            // SendMailData gives an empty string on success; on failure the second test sees the
            // server's reply.
            string ret = new MailRun().SendMailData(Pc("pass"), "md8@example.com",
                new[] { "a@example.com" }, "MD8srテストメール", body, file);

            Assert.Equal(string.Empty, ret);
            // Single() holds because the shared server stores nothing for the refused login; ASCII
            // suffices for the 7-bit message.
            string mail = File.ReadAllText(Directory.GetFiles(Path.Combine(m_server.p_MailDir, "new")).Single(), Encoding.ASCII);
            Func<string, string> jis = b => Encoding.GetEncoding("ISO-2022-JP").GetString(Convert.FromBase64String(b));
            // The lazy group stops at the first "?=", so the whole subject must sit in that one
            // encoded word.
            Assert.Equal("MD8srテストメール", jis(Regex.Match(mail, @"Subject: ?=\?ISO-2022-JP\?B\?(.+?)\?=").Groups[1].Value));
            Assert.Contains("filename = \"Monitor_Data.csv\"", mail);
            // The file is 21 bytes in Shift_JIS, 28 base64 characters, short enough to appear
            // unbroken in the message.
            Assert.Contains(Convert.ToBase64String(File.ReadAllBytes(file)), mail);
        }

        [Fact]
        public void WrongSmtpAuthPasswordGivesTheServersRefusal()
        {
            string ret = new MailRun().SendMailData(Pc("wrong"), "md8@example.com",
                new[] { "a@example.com" }, "件名", "本文");

            // 535 is the SMTP reply code for failed authentication.
            Assert.StartsWith("535", ret);
        }
    }
}
