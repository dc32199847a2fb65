/*
 * Sends mail over SMTP from a Windows Forms program, optionally after a POP-before-SMTP login,
 * over plain TCP, TLS from the start or STARTTLS, with LOGIN, PLAIN or CRAM-MD5 authentication. A
 * caller sets the server, credential and option properties, then calls SmtpConnect, SendMail and
 * SmtpClose in that order on one instance, since the open stream lives in m_smtpstream between
 * calls. Commands go out through SendCommand, and each reply comes back through ReceiveData, which
 * hands the read to a worker thread or callback and polls shared flags while pumping UI messages.
 * CheckResponse and CheckResponsePop reduce each reply to an empty string on success or to error
 * text.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Diagnostics;
using System.Resources;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

/// <summary>
/// State for a single SMTP session. ReceiveData starts reader threads that write m_bytReceiveBuff,
/// m_isread and m_iserror while the calling thread polls them, so only one reply can be awaited at
/// a time.
/// </summary>
public class clsMailClient
{

    /// <summary>
    /// Mechanism codes that AuthCheck returns and SmtpAuthCheck dispatches on. SmtpConnect also
    /// compares IsSsl against the same values: 0 means a plain stream, 1 means TLS from the first
    /// byte, and 2 means STARTTLS after EHLO.
    /// </summary>
    private const int LOGIN = 0;
    private const int PLAIN = 1;
    private const int CRAM_MD5 = 2;
    /// <summary>
    /// Size of the reply buffer for the BeginRead path; the line-reading threads replace the array
    /// with one sized to the reply instead.
    /// </summary>
    private const int RECEVIE_BUFFER_SIZE = 2048; //受信データのバッファサイズ
    /// <summary>
    /// Standard SMTP and POP3 ports as defaults; SmtpPort and PopPort override them before
    /// SmtpConnect or PopBeforeSmtpCheck opens a connection.
    /// </summary>
    private int m_smtpport = 25;
    private int m_popport = 110;

    private string m_fqdn;
    public string FQDN
    {
        get
        {
            // When no name has been set, the local host name is returned, and that is the name
            // EHLO and HELO announce.
            if (m_fqdn == null)
            {
                return System.Net.Dns.GetHostName();
            }
            return m_fqdn;
        }
        set { m_fqdn = value; }
    }

    private string m_smtpserver;
    /// <summary>
    /// SMTPサーバーのアドレスを設定・取得する
    /// </summary>
    public string SmtpServer
    {
        get { return m_smtpserver; }
        set { m_smtpserver = value; }
    }

    /// <summary>
    /// SMTPサーバーのポート番号を設定・取得する
    /// </summary>
    public int SmtpPort
    {
        get { return m_smtpport; }
        set { m_smtpport = value; }
    }

    private string m_smtpuserid;
    /// <summary>
    /// SMTPのユーザ認証時のユーザー名を設定・
    /// </summary>
    public string SmtpUserID
    {
        get { return m_smtpuserid; }
        set { m_smtpuserid = value; }
    }

    private string m_smtppassward;
    /// <summary>
    /// SMTPのユーザ認証時のパスワードを設定・
    /// </summary>
    public string SmtpPassward
    {
        get { return m_smtppassward; }
        set { m_smtppassward = value; }
    }

    private string m_popserver;
    /// <summary>
    /// POPサーバーのアドレスを設定・取得する
    /// </summary>
    public string PopServer
    {
        get { return m_popserver; }
        set { m_popserver = value; }
    }


    /// <summary>
    /// POPサーバーのポート番号を設定・取得する
    /// </summary>
    public int PopPort
    {
        get { return m_popport; }
        set { m_popport = value; }
    }

    private string m_popuserid;
    /// <summary>
    /// POPのユーザ認証時のユーザー名を設定・
    /// </summary>
    public string PopUserID
    {
        get { return m_popuserid; }
        set
        {
            m_popuserid = value;
        }
    }

    private string m_poppassward;
    /// <summary>
    /// POPのユーザ認証時のパスワードを設定・
    /// </summary>
    public string PopPassward
    {
        get { return m_poppassward; }
        set { m_poppassward = value; }
    }

    /// <summary>
    /// Transport mode compared with LOGIN, PLAIN and CRAM_MD5 in SmtpConnect. It is only consulted
    /// when SmtpConnect is called with issmtpauth true; POP-before-SMTP and HELO-only sessions use
    /// an unencrypted stream.
    /// </summary>
    private int m_ssl;
    /// <summary>
    /// SSLで接続するかを表す値を設定・
    /// </summary>
    public int IsSsl
    {
        get { return m_ssl; }
        set { m_ssl = value; }
    }

    /// <summary>
    /// These three flags choose which advertised mechanisms AuthCheck may pick; when all three are
    /// false, AuthCheck still falls back to LOGIN if the server offers it.
    /// </summary>
    private bool m_isLogin = true;
    /// <summary>
    /// ログイン認証を使用するかを表すフラグを設定・取得する
    /// </summary>
    public bool IsLogin
    {
        get { return m_isLogin; }
        set { m_isLogin = value; }
    }

    private bool m_isPlain = true;
    /// <summary>
    ///　PLAIN認証を使用するかを表すフラグを設定・取得する
    /// </summary>
    public bool IsPlain
    {
        get { return m_isPlain; }
        set { m_isPlain = value; }
    }

    private bool m_isCramMd5 = true;
    /// <summary>
    /// CRAM-MD5認証を使用するかを表すフラグを設定・取得する
    /// </summary>
    public bool IsCramMd5
    {
        get { return m_isCramMd5; }
        set { m_isCramMd5 = value; }
    }

    /// <summary>
    /// Milliseconds ReceiveData waits, in 10 ms steps, for data to become available on an
    /// unencrypted stream before starting the read. With 300 that is at most 30 checks, and the
    /// read starts even if nothing has arrived.
    /// </summary>
    private int m_smtpwaittime = 300;
    /// <summary>
    /// SMTP送信を判定する待ち時間を設定・取得する
    /// </summary>
    public int SmtpWaitTime
    {
        get { return m_smtpwaittime; }
        set { m_smtpwaittime = value; }
    }

    /// <summary>
    /// Milliseconds used as the connect wait in SmtpConnect and as the read timeout and poll limit
    /// for every SMTP reply; the default of 10000 gives up to 1000 connect checks of 10 ms each.
    /// </summary>
    private int m_smtptimeout = 10000;
    /// <summary>
    /// SMTP送信のタイムアウト時間を設定・取得する
    /// </summary>
    public int SmtpTimeOut
    {
        get { return m_smtptimeout; }
        set { m_smtptimeout = value; }
    }

    /// <summary>
    /// When true, SmtpConnect passes OnRemoteCertificateValidationCallback to every SslStream it
    /// builds; when false, the SslStream constructor without a callback is used.
    /// </summary>
    private bool m_isSSLPermit=true;
    /// <summary>
    /// SSLの証明書の検証を設定・取得する
    /// </summary>
    public bool IsSSLPermit
    {
        get { return m_isSSLPermit; }
        set { m_isSSLPermit = value; }
    }

    /// <summary>
    /// Charset name used by the encoding overload of SendCommand for the envelope commands and the
    /// message, and written into the Subject encoded-word and the Content-Type headers.
    /// </summary>
    private string m_enc = "ISO-2022-JP";
    
    //変数宣言
    private TcpClient m_tcpClient = new TcpClient(); //tcpClient
    /// <summary>
    /// Shared between the calling thread and the reader thread or callback. ReceiveData clears it,
    /// the reader fills or replaces it, and on failure ReceiveData swaps in the marker ERR1 or
    /// ERR2, which the check methods translate.
    /// </summary>
    private byte[] m_bytReceiveBuff = new byte[RECEVIE_BUFFER_SIZE]; //レスポンス受信用バッファ
    /// <summary>
    /// Holds either a NetworkStream or an SslStream. SendCommand, ReceiveData and SmtpClose
    /// dispatch on its exact runtime type, and SmtpConnect replaces it when TLS is started.
    /// </summary>
    private object m_smtpstream; //SMTPのデータストリーム

    /// <summary>
    /// Set by a reader thread or ReadCallback once a reply is in m_bytReceiveBuff; ReceiveData
    /// polls it and clears it again before returning.
    /// </summary>
    private bool m_isread;
    /// <summary>
    /// Set by a reader thread or ReadCallback when reading throws; ReceiveData clears it before
    /// each read and turns it into ERR1.
    /// </summary>
    private bool m_iserror;
    /// <summary>
    /// Marks that the connect attempt on the worker thread has finished, whether or not it
    /// succeeded; m_errconnect tells which.
    /// </summary>
    private bool m_isconnect;
    /// <summary>
    /// Empty after a successful connect; otherwise it holds the exception message or the timeout
    /// text that SmtpConnect returns.
    /// </summary>
    private string m_errconnect=string.Empty;

    /// <summary>
    /// When true, each reply is read line by line on a worker thread until the protocol's last
    /// line; when false, a single BeginRead takes whatever one read returns, at most
    /// RECEVIE_BUFFER_SIZE bytes.
    /// </summary>
    private bool m_isAllLine = true;
    /// <summary>
    /// 応答を行単位で最後まで読み込むかを設定・取得する
    /// </summary>
    public bool IsAllLine
    {
        get { return m_isAllLine; }
        set { m_isAllLine = value; }
    }

    /// <summary>
    /// Runs on the thread SmtpConnect starts. It replaces m_tcpClient, records any connect
    /// exception as text in m_errconnect, and sets m_isconnect last in both cases so that the
    /// polling loop stops.
    /// </summary>
    private void ConnectTcpClient()
    {
        try
        {
            m_tcpClient = new TcpClient();
            m_tcpClient.Connect(m_smtpserver, m_smtpport);
        }
        catch (Exception ex)
        {
            m_errconnect=ex.Message;
        }
        m_isconnect = true;
    }

    /// <summary>
    /// Opens the SMTP session and leaves m_smtpstream ready for SendMail, returning an empty string
    /// on success or error text. With issmtp false it only greets with HELO on a plain stream. With
    /// issmtp true and issmtpauth false it first logs in to POP, then sends EHLO with HELO as
    /// fallback. With both true it picks the transport from IsSsl, sends EHLO and authenticates. On
    /// the issmtp path, strref receives the greeting command line followed by the server's reply.
    /// </summary>
    public string SmtpConnect(bool issmtp, bool issmtpauth, ref string strref)
    {
        string responce = string.Empty;
        string echostr = string.Empty;
        string helostr = string.Empty;
        // Cleared first so that the finally block only closes a stream opened by this call.
        m_smtpstream = null;

        try
        {
            m_isconnect = false;
            m_errconnect = string.Empty;
            // The connect runs on its own thread so this thread can keep the form responsive and
            // give up after SmtpTimeOut. With 10000 ms the loop checks m_isconnect up to 1000
            // times, sleeping 10 ms between checks plus whatever time Application.DoEvents takes.
            Thread connectThread= new Thread(new ThreadStart(ConnectTcpClient));
            connectThread.Start();
            for (int i = 0; i < m_smtptimeout / 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
                if (m_isconnect)
                {
                    break;
                }
            }
            // If the thread has not finished in time, the timeout text is used; a thread that
            // ended with an exception has already put its message in m_errconnect.
            if (!m_isconnect)
            {
                m_errconnect = "SMTPサーバー接続タイムアウト\r\n";
            }
            if (m_errconnect != string.Empty)
            {
                return m_errconnect;
            }

            if (issmtp)
            {
                if (issmtpauth)
                {
                    // Values 0 and 2 start on the raw network stream, and 2 upgrades it with
                    // STARTTLS below. Value 1 wraps the stream in TLS before the server greeting
                    // is read; AuthenticateAsClient uses the server address as the expected
                    // certificate name.
                    switch (m_ssl)
                    {
                        case LOGIN:
                        case CRAM_MD5:
                            m_smtpstream = m_tcpClient.GetStream();
                            break;
                        case PLAIN:
                            SslStream sslstream;
                            if (m_isSSLPermit)
                            {
                                sslstream= new SslStream(m_tcpClient.GetStream(), false, new RemoteCertificateValidationCallback(OnRemoteCertificateValidationCallback), null);
                            }
                            else
                            {
                                sslstream = new SslStream(m_tcpClient.GetStream());
                            }
                            sslstream.AuthenticateAsClient(m_smtpserver);
                            m_smtpstream = sslstream;
                            break;
                    }
                }
                else
                {
                    //POPbeforeSMTP
                    responce = PopBeforeSmtpCheck(m_popuserid, m_poppassward);
                    // A POP login failure ends the attempt before any SMTP byte is read, and the
                    // finally block then closes the TCP client.
                    if (responce != string.Empty)
                    {
                        return responce;
                    }
                    m_smtpstream = m_tcpClient.GetStream();
                }
                // Reads the server greeting; any reply starting with 2 or 3 passes.
                responce = CheckResponse(ReceiveDataSmtp(m_smtpstream, m_smtptimeout));

                if (responce != string.Empty)
                {
                    return responce;
                }

                // EHLO is tried first because its reply lists the AUTH mechanisms; echostr keeps
                // that full reply for CheckSmtpAuth.
                SendCommand(m_smtpstream, "EHLO " + FQDN, m_enc);
                responce = CheckResponse(ReceiveDataSmtp(m_smtpstream,m_smtptimeout),ref echostr);

                // A 4xx or 5xx reply to EHLO, or a read failure, falls back to HELO on the same
                // stream, and the EHLO error text is dropped.
                if (responce != string.Empty)
                {

                    SendCommand(m_smtpstream, "HELO " + FQDN, m_enc);
                    responce = CheckResponse(ReceiveDataSmtp(m_smtpstream, m_smtptimeout), ref helostr);
                    if (responce != string.Empty)
                    {
                        return responce;
                    }
                    strref = "HELO " + FQDN + "\r\n"+helostr;
                }
                else
                {
                    strref = "EHLO " + FQDN + "\r\n" + echostr;
                }

                if (issmtpauth)
                {
                    // For mode 2 the plain session is upgraded. After the server accepts STARTTLS,
                    // the existing NetworkStream is wrapped in an SslStream, and EHLO is sent
                    // again because SMTP requires the greeting to be repeated inside TLS; echostr
                    // is overwritten with that second reply.
                    if (m_ssl == CRAM_MD5)
                    {
                        SendCommand(m_smtpstream, "STARTTLS", m_enc);
                        responce = CheckResponse(ReceiveDataSmtp(m_smtpstream, m_smtptimeout));

                        if (responce != string.Empty)
                        {
                            return responce;
                        }
                        SslStream sslstream;
                        if (m_isSSLPermit)
                        {
                            sslstream=new SslStream((NetworkStream)m_smtpstream, false, new RemoteCertificateValidationCallback(OnRemoteCertificateValidationCallback), null);
                        }
                        else
                        {
                            sslstream =new SslStream((NetworkStream)m_smtpstream);
                        }
                        sslstream.AuthenticateAsClient(m_smtpserver);
                        m_smtpstream = sslstream;

                        SendCommand(m_smtpstream, "EHLO " + FQDN, m_enc);
                        responce = CheckResponse(ReceiveDataSmtp(m_smtpstream, m_smtptimeout), ref echostr);
                        if (responce != string.Empty)
                        {
                            return responce;
                        }
                    }
                }
                int auth;
                if (issmtpauth)
                {
                    // The mechanism is chosen from the latest EHLO reply, and the exchange runs on
                    // the current stream, which is TLS in modes 1 and 2.
                    auth = CheckSmtpAuth(echostr);
                    responce = SmtpAuthCheck(m_smtpstream, auth, this.m_smtpuserid, SmtpPassward, m_smtptimeout);
                    if (responce != string.Empty)
                    {
                        return responce;
                    }
                }
            }
            else
            {
                // Without issmtp, no EHLO, TLS or authentication is attempted, and strref is left
                // as passed in.
                m_smtpstream = m_tcpClient.GetStream();
                responce = CheckResponse(ReceiveDataSmtp(m_smtpstream, m_smtptimeout));

                if (responce != string.Empty)
                {
                    return responce;
                }
                SendCommand(m_smtpstream, "HELO " + FQDN, m_enc);
                responce = CheckResponse(ReceiveDataSmtp(m_smtpstream, m_smtptimeout), ref helostr);

                if (responce != string.Empty)
                {
                    return responce;
                }
            }

        }
        catch (Exception ex)
        {
            // Exceptions such as a failed TLS handshake become the returned text, so callers only
            // ever see strings.
            responce = ex.Message;
        }
        finally
        {
            // Any failure closes both the stream and the TCP client, leaving m_smtpstream null.
            if (responce != string.Empty)
            {
                if (m_smtpstream != null)
                {
                    ((Stream)m_smtpstream).Close();
                    m_smtpstream = null;
                }
                m_tcpClient.Close();
            }
        }
        return responce;

    }

    /// <summary>
    /// サーバー証明書を検証
    /// </summary>
    private bool OnRemoteCertificateValidationCallback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
    {
        // Accepts the certificate only when the platform reports no name mismatch, chain error or
        // missing certificate, so a self-signed server certificate fails the handshake.
        return sslPolicyErrors == SslPolicyErrors.None;
    }

    /// <summary>
    /// Sends QUIT on the open session and closes the stream by its exact type. If the reply check
    /// fails, the stream is closed anyway and the error text is returned.
    /// </summary>
    public string SmtpClose()
    {
        string responce = string.Empty;

        SendCommand(m_smtpstream, "QUIT",m_enc);
        responce = CheckResponse(ReceiveDataSmtp(m_smtpstream, m_smtptimeout));

        if (responce != string.Empty)
        {
            if (m_smtpstream != null)
            {
                ((Stream)m_smtpstream).Close();
            }
            return responce;
        }
        if (m_smtpstream != null)
        {
            NetworkStream networkstream = null;
            SslStream sslstream = null;
            if (m_smtpstream.GetType() == typeof(NetworkStream))
            {
                networkstream = (NetworkStream)m_smtpstream;
                networkstream.Close();
                networkstream.Dispose();

            }
            else if (m_smtpstream.GetType() == typeof(SslStream))
            {
                sslstream = (SslStream)m_smtpstream;
                sslstream.Close();
                sslstream.Dispose();
            }
        }

        return responce;
    }



    /// <summary>
    /// Forwards to the full overload with smtpauth false and a throwaway strref.
    /// </summary>
    public string SendMail(string senderaddr,string[] recipientaddr, string subject, string body, string filename, string filedata)
    {
        string responce=string.Empty;
        return SendMail(senderaddr, recipientaddr, subject, body, filename, filedata, false, ref responce);
    }

    /// <summary>
    /// Runs one SMTP transaction on the session SmtpConnect opened: MAIL FROM, one RCPT TO per
    /// recipient, DATA, then the whole message as a single write ending in the lone dot. The first
    /// reply not starting with 2 or 3 stops the sequence and is returned. The 500 ms pause after
    /// each accepted step adds up, for example to about 2.5 s for two recipients.
    /// </summary>
    public string SendMail(string senderaddr, string[] recipientaddr, string subject, string body, string filename, string filedata,bool smtpauth,ref string strref)
    {
        string from_mailaddr = string.Empty;  //送信元のメールアドレス
        string mailbody = null;　//メール本文
        string responce = string.Empty;

        from_mailaddr = senderaddr; 

        SendCommand(m_smtpstream, "MAIL FROM:<" + from_mailaddr + ">", m_enc);
        responce = CheckResponse(ReceiveDataSmtp(m_smtpstream, m_smtptimeout));
        if (responce != string.Empty)
        {
            return responce;
        }
        Thread.Sleep(500);

        // Recipients are sent one at a time; the first refusal returns without sending DATA.
        for (int i = 0; i < recipientaddr.Length; i++)
        {
            SendCommand(m_smtpstream, "RCPT TO:<" + recipientaddr[i] + ">", m_enc);
            responce = CheckResponse(ReceiveDataSmtp(m_smtpstream, m_smtptimeout));
            if (responce != string.Empty)
            {
                return responce;
            }
            Thread.Sleep(500);
        }
        SendCommand(m_smtpstream, "DATA", m_enc);
        // DATA expects a 354 reply, which passes because CheckResponse counts 3xx as success.
        responce = CheckResponse(ReceiveDataSmtp(m_smtpstream, m_smtptimeout));
        if (responce != string.Empty)
        {
            return responce;
        }
        Thread.Sleep(500);

        //メール本文作成
        mailbody = "From:<" + from_mailaddr + ">\r\n";
        // Each recipient gets its own To header line in the form To:<address>.
        for (int i = 0; i < recipientaddr.Length; i++)
        {
            mailbody += "To:<" + recipientaddr[i] + ">\r\n";
        }
        // The r pattern formats the local time without converting it and ends in GMT. That suffix
        // is replaced with +0900, so the header states that offset whatever the machine's zone.
        string strdate=System.DateTime.Now.ToString("r").Replace("GMT","+0900");
        mailbody += "Date: "+strdate+"\r\n";
        // The subject becomes one MIME encoded-word in the configured charset, such as
        // =?ISO-2022-JP?B?...?=; an empty subject gives an empty Subject header.
        mailbody += "Subject:" + Enc_Base64_2(subject, m_enc) + "\r\n";
        mailbody += "MIME-Version: 1.0\r\n";
        // A non-empty filename switches the message to multipart/mixed with the fixed boundary
        // boundary_str and opens the text part with the first delimiter.
        if (filename != string.Empty)
        {
            mailbody += "Content-Type: multipart/mixed; boundary=\"boundary_str\"\r\n\r\n";
            mailbody += "--boundary_str\r\n";
        }
        mailbody += "Content-Type: text/plain; charset=\"" + m_enc + "\"\r\n";
        mailbody += "Content-Transfer-Encoding: 7bit\r\n\r\n";
        // SMTP lines end in CRLF; the alarm texts join lines with Environment.NewLine, only "\n" under Mono
        body = body.Replace("\r\n", "\n").Replace("\n", "\r\n");
        // Dot-stuffing: after CRLF normalisation, any line starting with a dot gets a second dot
        // so the server does not read it as the end of data. For example, a\n.b becomes a\r\n..b,
        // and a body starting with a dot also gets a leading dot below.
        body = body.Replace("\r\n.", "\r\n..");
        if (body.StartsWith("."))
        {
            body = "." + body;
        }
        mailbody += body+"\r\n";
        // The attachment part declares Base64 transfer encoding, so filedata is expected to be
        // Base64 text already; SmtpFileBody only breaks it into lines.
        if (filename != string.Empty)
        {
            mailbody += "--boundary_str\r\n";
            mailbody += "Content-Type: application/octet-stream; name=\"" + filename + "\"";
            mailbody += "; charset=\"" + m_enc+ "\"\r\n";
            mailbody += "Content-Disposition: attachment; filename = \"" + filename + "\"\r\n";
            mailbody += "Content-Transfer-Encoding: Base64\r\n\r\n";
            mailbody += SmtpFileBody(filedata) + "\r\n";
            mailbody += "--boundary_str--\r\n";
        }
        // SendCommand appends CRLF, so together with the CRLF after the last part the data ends in
        // CRLF.CRLF, the end-of-data marker.
        mailbody += ".";

        // The whole message, headers included, is encoded with m_enc in one write, and a single
        // reply check covers the server's acceptance.
        SendCommand(m_smtpstream, mailbody, m_enc);
        responce = CheckResponse(ReceiveDataSmtp(m_smtpstream, m_smtptimeout));

        if (responce != string.Empty)
        {
            return responce;
        }
        Thread.Sleep(500);

        return string.Empty;
    }



    /// <summary>
    /// Reads the AUTH capability from an EHLO reply and returns a mechanism code or -1. Only a
    /// reply whose first character is 2 or 3 is scanned. The line beginning 250-AUTH or 250 AUTH is
    /// split on spaces after its nine-character prefix, so 250-AUTH LOGIN PLAIN gives LOGIN and
    /// PLAIN. With no such line, the empty list reaches AuthCheck, which returns -1.
    /// </summary>
    private int CheckSmtpAuth(string strres)
    {
        string[] strauth=new string[0];
        // An empty reply makes Substring throw; the catch in SmtpConnect turns that into the
        // returned text.
        string strcode=strres.Substring(0,1);
        string[] strbuff;
        switch (strcode)
        {
            case "2":
            case "3":
                strbuff = strres.Split('\n');
                foreach (string str in strbuff)
                {
                    string str2 = str.Replace("\r", string.Empty);
                    if (str2.StartsWith("250-AUTH "))
                    {
                        strauth = str2.Substring(9).Split(' ');
                        break;
                    }else if (str2.StartsWith("250 AUTH "))
                    {
                        strauth = str2.Substring(9).Split(' ');
                        break;
                    }
                }
                return AuthCheck(strauth);
            case "4":
            case "5":
                return -1;
        }
        return -1;
    }
    /// <summary>
    /// Picks one mechanism from the advertised list, preferring LOGIN, then PLAIN, then CRAM-MD5
    /// among those enabled by IsLogin, IsPlain and IsCramMd5, whatever order the server lists them
    /// in. For CRAM-MD5 PLAIN LOGIN with all flags set, auth goes CRAM_MD5, then PLAIN, then LOGIN.
    /// Names are compared exactly and case-sensitively.
    /// </summary>
    private int AuthCheck(string[] strbuf)
    {
        int auth=-1;
        foreach (string str in strbuf)
        {
            if (str == "LOGIN" && m_isLogin)
            {
                auth = LOGIN;
            }
            else if (str == "PLAIN" && m_isPlain)
            {
                if (auth != LOGIN)
                {
                    auth = PLAIN;
                }
            }
            else if (str == "CRAM-MD5" && m_isCramMd5)
            {
                if (auth != LOGIN && auth != PLAIN)
                {
                    auth = CRAM_MD5;
                }
            }
            else
            {
                // Reached for names that are disabled or unknown; only when every flag is off is
                // an offered LOGIN still chosen here.
                bool istype = m_isLogin || m_isPlain || m_isCramMd5;
                if (str == "LOGIN" && istype == false)
                {
                    auth = LOGIN;
                }
            }
        }
        return auth;
    }

    /// <summary>
    /// Runs the exchange for the chosen mechanism and returns an empty string on success or error
    /// text. Each step waits for a reply that CheckResponse accepts, and both the 334 prompts and
    /// the final 235 start with 2 or 3. An auth value outside 0 to 2 matches no case, so nothing is
    /// sent and an empty string is returned.
    /// </summary>
    private string SmtpAuthCheck(object stream, int auth, string userid, string passward, int timeout)
    {
        string request = string.Empty;
        string responce = string.Empty;
        string strres=string.Empty;
        try
        {
            switch (auth)
            {
                case LOGIN:
                    SendCommand(stream, "AUTH LOGIN");
                    responce = CheckResponse(ReceiveDataSmtp(stream,timeout));
                    if (responce != string.Empty)
                    {
                        return responce;
                    }
                    // LOGIN sends the user name and the password as two separate Base64 lines,
                    // each after a prompt. Encoding.ASCII turns non-ASCII characters into question
                    // marks before encoding.
                    request = Convert.ToBase64String(Encoding.ASCII.GetBytes(userid));
                    SendCommand(stream, request);
                    responce = CheckResponse(ReceiveDataSmtp(stream, timeout));

                    if (responce != string.Empty)
                    {
                        return responce;
                    }
                    request = Convert.ToBase64String(Encoding.ASCII.GetBytes(passward));
                    SendCommand(stream, request);
                    responce = CheckResponse(ReceiveDataSmtp(stream, timeout));

                    if (responce != string.Empty)
                    {
                        return responce;
                    }
                    break;
                case PLAIN:
                    SendCommand(stream, "AUTH PLAIN");
                    responce = CheckResponse(ReceiveDataSmtp(stream, timeout));
                    if (responce != string.Empty)
                    {
                        return responce;
                    }
                    // The PLAIN credential is authorization identity, NUL, authentication
                    // identity, NUL, password, with the user ID used for both identities. User u
                    // with password p gives u\0u\0p, which is sent as dQB1AHA=.
                    request = userid + '\0' + userid + '\0' + passward;
                    request = Convert.ToBase64String(Encoding.ASCII.GetBytes(request));
                    SendCommand(stream, request);
                    responce = CheckResponse(ReceiveDataSmtp(stream, timeout));
                    if (responce != string.Empty)
                    {
                        return responce;
                    }
                    break;
                case CRAM_MD5:
                    SendCommand(stream,"AUTH CRAM-MD5");
                    // The 334 reply carries the Base64 challenge after the first space; strres
                    // keeps the full reply text so that the challenge can be taken from it.
                    responce = CheckResponse(ReceiveDataSmtp(stream, timeout), ref strres);
                    if (responce != string.Empty)
                    {
                        return responce;
                    }

                    string strbuf=null;
                    // The token after the first space still ends in CRLF, which
                    // Convert.FromBase64String skips as whitespace.
                    strbuf = strres.Split(new char[]{' '})[1];
                    // The response is the user ID, a space and the lowercase hex HMAC-MD5 of the
                    // decoded challenge keyed with the password, all Base64-encoded for sending.
                    string userpass = String.Format("{0} {1}", userid, GetAsciiToHMACMD5(Base64ToAscii(strbuf), passward));
                    request = AsciiToBase64(userpass);
                    SendCommand(stream, request);
                    responce = CheckResponse(ReceiveDataSmtp(stream, timeout));
                    if (responce != string.Empty)
                    {
                        return responce;
                    }
                    break;
            }
        }
        catch (Exception ex)
        {
            return ex.Message;
        }
        return string.Empty;
    }


    /// <summary>
    /// Logs in to the POP server ahead of the SMTP session and returns an empty string on success
    /// or error text. It opens its own plain connection, reads the greeting, sends USER, PASS, STAT
    /// and QUIT, and requires +OK after each. The finally block closes the connection on every
    /// path. Each reply is read with a fixed 5000 ms limit, not SmtpTimeOut.
    /// </summary>
    public string PopBeforeSmtpCheck(string user, string pass)
    {
        object stream=null;
        TcpClient tcpClient=null;
        string responce = string.Empty;

        try
        {
            tcpClient = new TcpClient();
            tcpClient.Connect(m_popserver, m_popport);
            stream = tcpClient.GetStream();

            // Writing an empty string without CRLF sends no bytes; the call only comes before
            // reading the greeting the server sends on connect.
            SendCommand(stream, string.Empty,false);
            responce = CheckResponsePop(ReceiveDataPop(stream));
            if (responce != string.Empty)
            {
                return "POPサーバー接続エラー\r\n"+responce;
            }
            SendCommand(stream, "USER " + user);
            responce = CheckResponsePop(ReceiveDataPop(stream));
            if (responce != string.Empty)
            {
                // Texts that CheckResponsePop produces for a wait failure contain this phrase and
                // are returned unchanged; any other refusal is reported as a wrong user name or
                // password, followed by the server's reply.
                if (responce.IndexOf("POPサーバーからの応答") >= 0)
                {
                    return responce;
                }
                else
                {
                    return "POPサーバーのユーザ名またはパスワードが違います。\r\n"+responce;
                }
            }

            SendCommand(stream, "PASS " + pass);
            responce = CheckResponsePop(ReceiveDataPop(stream));
            if (responce != string.Empty)
            {
                if (responce.IndexOf("POPサーバーからの応答") >= 0)
                {
                    return responce;
                }
                else
                {
                    return "POPサーバーのユーザ名またはパスワードが違います。\r\n"+responce;
                }
            }

            SendCommand(stream, "STAT");
            responce = CheckResponsePop(ReceiveDataPop(stream));
            if (responce != string.Empty)
            {
                return responce;
            }

            SendCommand(stream, "QUIT");
            responce = CheckResponsePop(ReceiveDataPop(stream));
            if (responce != string.Empty)
            {
                return responce;
            }
        }
        catch (System.Net.Sockets.SocketException ex)
        {
            // Socket failures are mapped by error code: timeout and unknown host get fixed
            // messages, and other codes return the exception text.
            switch (ex.SocketErrorCode)
            {
                case System.Net.Sockets.SocketError.TimedOut:
                    return "POPサーバーへの接続がタイムアウトしました。";
                case System.Net.Sockets.SocketError.HostNotFound:
                    return "POPサーバーが見つかりません。";
                default:
                    return ex.Message;
            }
        }
        catch (Exception ex)
        {
            return ex.Message;
        }
        finally
        {
            if (stream != null)
            {
                NetworkStream networkstream = (NetworkStream)stream;
                networkstream.Close();
                networkstream.Dispose();
            }
            if (tcpClient != null)
            {
                tcpClient.Close();
            }
            
        }
        return string.Empty;
        }


    /// <summary>
    /// ASCII overload used for authentication and POP commands; it always appends CRLF.
    /// </summary>
    private void SendCommand(object obj,string command)
    {
        SendCommand(obj, command,true);
    }

    /// <summary>
    /// サーバーにコマンドを送る
    /// </summary>
    /// <param name="command">コマンド</param>
    private void SendCommand(object obj,string command,bool iskaigyou)
    {
        byte[] bytbuff = null;
        if (iskaigyou)
        {
            bytbuff = System.Text.Encoding.ASCII.GetBytes(command + "\r\n");
        }
        else
        {
            bytbuff = System.Text.Encoding.ASCII.GetBytes(command);
        }

        NetworkStream networkstream=null;
        SslStream sslstream=null;
        if (obj != null)
        {
            if (obj.GetType() == typeof(NetworkStream))
            {
                networkstream = (NetworkStream)obj;
            }
            else if (obj.GetType() == typeof(SslStream))
            {
                sslstream = (SslStream)obj;
            }
        }

        if (networkstream != null)
        {
            networkstream.Write(bytbuff, 0, bytbuff.Length);
            networkstream.Flush();
        }
        else
        {
            sslstream.Write(bytbuff, 0, bytbuff.Length);
            sslstream.Flush();
        }
    }

    /// <summary>
    /// Same dispatch as the ASCII overload, but it encodes with the named charset, always appends
    /// CRLF and does not flush; when obj is null or of another type, nothing is written.
    /// </summary>
    private void SendCommand(object obj, string command,string encoding)
    {
        byte[] bytbuff = null;
        Encoding enc = System.Text.Encoding.GetEncoding(encoding);
        bytbuff = enc.GetBytes(command + "\r\n");

        NetworkStream networkstream = null;
        SslStream sslstream = null;
        if (obj != null)
        {
            if (obj.GetType() == typeof(NetworkStream))
            {
                networkstream = (NetworkStream)obj;
            }
            else if (obj.GetType() == typeof(SslStream))
            {
                sslstream = (SslStream)obj;
            }
        }

        if (networkstream != null)
        {
            networkstream.Write(bytbuff, 0, bytbuff.Length);
        }
        else if (sslstream != null)
        {
            sslstream.Write(bytbuff, 0, bytbuff.Length);
        }
    }

    /// <summary>
    /// POPサーバからのデータを受信する
    /// </summary>
    /// <returns>受信データ</returns>
    private byte[] ReceiveDataPop(object stream)
    {
        // POP replies are read with a fixed 5000 ms limit and the POP line reader.
        return ReceiveData(stream,5000,false);
    }
    private byte[] ReceiveDataPop(object stream,int timeout)
    {
        return ReceiveData(stream, timeout, true);
    }
    private byte[] ReceiveDataSmtp(object stream)
    {
        // Fixed 5000 ms variant of the SMTP read.
        return ReceiveData(stream,5000,true);
    }
    private byte[] ReceiveDataSmtp(object stream, int timeout)
    {
        return ReceiveData(stream, timeout, true);
    }

    /// <summary>
    /// Waits for one reply on stream and returns its bytes: the reply text, or the marker ERR1
    /// after a reader exception or ERR2 after the timeout. For a NetworkStream it first waits up to
    /// SmtpWaitTime for data. The read runs on a worker thread or as an asynchronous callback, and
    /// this thread spins on m_isread, pumping UI messages. When stream is neither type, no read
    /// happens and the cleared buffer comes back, which the check methods treat as empty.
    /// </summary>
    private byte[] ReceiveData(object stream,int timeout,bool issmtp)
    {
        NetworkStream networkstream=null;
        SslStream sslstream = null;
        if (stream != null)
        {
            if (stream.GetType() == typeof(NetworkStream))
            {
                networkstream = (NetworkStream)stream;
            }
            else if (stream.GetType() == typeof(SslStream))
            {
                sslstream = (SslStream)stream;
            }
        }
        // Clearing matters for the BeginRead path, which writes into this array in place; trailing
        // zeros after a short read are stripped by the check methods.
        Array.Clear(m_bytReceiveBuff, 0, m_bytReceiveBuff.Length);
        if (networkstream != null)
        {
            for (int i = 0; i < m_smtpwaittime / 10; i++)
            {
                if (networkstream.DataAvailable)
                {
                    break;
                }
                System.Threading.Thread.Sleep(10);
            }
            m_iserror = false;
            // ReadTimeout makes a blocked ReadLine on the worker throw after the same limit, and
            // the reader turns that into m_iserror.
            networkstream.ReadTimeout = timeout;
            if(this.m_isAllLine ){
                if (issmtp)
                {
                    Thread readthread = new Thread(new ParameterizedThreadStart(ReadMessageSmtp));
                    readthread.Start(networkstream);
                }
                else
                {
                    Thread readthread = new Thread(new ParameterizedThreadStart(ReadMessagePop));
                    readthread.Start(networkstream);
                }
            }
            else
            {
                networkstream.BeginRead(m_bytReceiveBuff, 0, m_bytReceiveBuff.Length, new AsyncCallback(ReadCallback), networkstream);
            }

            //メッセージ受取り終了まで待つ
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            // The error flag is checked before the elapsed time, so a reader exception reports
            // ERR1. On timeout the stream itself is closed, and the session cannot be used
            // further.
            while (m_isread==false)
            {
                int milliTime = (int)stopwatch.ElapsedMilliseconds;
                if (m_iserror)
                {
                    m_bytReceiveBuff = System.Text.Encoding.ASCII.GetBytes("ERR1");
                    break;
                }
                if (milliTime > timeout)
                {
                    m_bytReceiveBuff = System.Text.Encoding.ASCII.GetBytes("ERR2");
                    networkstream.Close();
                    break;
                }
                Application.DoEvents();
                Thread.Sleep(0);
            }
            stopwatch.Stop();
            // Cleared so that the next call starts waiting afresh.
            m_isread = false;
        }
        else if (sslstream != null)
        {
            // The SslStream branch skips the SmtpWaitTime pre-wait because DataAvailable exists
            // only on NetworkStream; otherwise it mirrors the branch above.
            m_iserror = false;
            sslstream.ReadTimeout = timeout;
            if (this.m_isAllLine)
            {
                if (issmtp)
                {
                    Thread readthread = new Thread(new ParameterizedThreadStart(ReadMessageSmtpSSL));
                    readthread.Start(sslstream);
                }
                else
                {
                    Thread readthread = new Thread(new ParameterizedThreadStart(ReadMessagePopSSL));
                    readthread.Start(sslstream);
                }
            }
            else
            {
                sslstream.BeginRead(m_bytReceiveBuff, 0, m_bytReceiveBuff.Length, new AsyncCallback(ReadCallback), sslstream);
            }

            //メッセージ受取り終了まで待つ
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            while (m_isread == false)
            {
                int milliTime = (int)stopwatch.ElapsedMilliseconds;
                if (m_iserror)
                {
                    m_bytReceiveBuff = System.Text.Encoding.ASCII.GetBytes("ERR1");
                    break;
                }
                if (milliTime > timeout)
                {
                    m_bytReceiveBuff = System.Text.Encoding.ASCII.GetBytes("ERR2");
                    sslstream.Close();
                    break;
                }
                Application.DoEvents();
                Thread.Sleep(0);
            }
            stopwatch.Stop();
            m_isread = false;
        }
        return m_bytReceiveBuff;
    }

    /// <summary>
    /// Reads one SMTP reply line by line and stops at the line whose fourth character is a space:
    /// in a multi-line EHLO reply, 250-SIZE continues and 250 OK ends it. The lines are rejoined
    /// with CRLF into a new buffer before m_isread is set, so the caller never sees a half-built
    /// reply. A line shorter than four characters or not starting with three digits throws and sets
    /// m_iserror.
    /// </summary>
    private void ReadMessageSmtp(object obj)
    {
        NetworkStream networkstream = null;
        StringBuilder strbuilder = new StringBuilder();

        try
        {
            networkstream = (NetworkStream)obj;
            string strres;
            int irescode;
             StreamReader sr = new StreamReader(networkstream, System.Text.Encoding.ASCII);
            while ((strres = sr.ReadLine()) != null)
            {
                irescode = int.Parse(strres.Substring(0, 3));
                strbuilder.Append(strres+"\r\n");
                if (strres.Substring(3,1).Equals(" "))
                {
                    break;
                }
            }
            m_bytReceiveBuff = Encoding.ASCII.GetBytes(strbuilder.ToString());
            m_isread = true;
        }
        catch (Exception)
        {
            m_iserror = true;
        }
    }
    /// <summary>
    /// Same reply reading as ReadMessageSmtp, over a TLS stream.
    /// </summary>
    private void ReadMessageSmtpSSL(object obj)
    {
        SslStream sslstream = null;
        StringBuilder strbuilder = new StringBuilder();

        try
        {
            sslstream = (SslStream)obj;
            string strres;
            int irescode;
            StreamReader sr = new StreamReader(sslstream, System.Text.Encoding.ASCII);
            while ((strres = sr.ReadLine()) != null)
            {
                irescode = int.Parse(strres.Substring(0, 3));
                strbuilder.Append(strres + "\r\n");
                if (strres.Substring(3, 1).Equals(" "))
                {
                    break;
                }
            }
            m_bytReceiveBuff = Encoding.ASCII.GetBytes(strbuilder.ToString());
            m_isread = true;
        }
        catch (Exception)
        {
            m_iserror = true;
        }
    }

    /// <summary>
    /// Reads one POP reply, collecting lines until one begins with +OK or -ERR, and keeps that
    /// status line as the last one. If the stream ends first, the loop stops with what was
    /// collected, and the result is still marked as read.
    /// </summary>
    private void ReadMessagePop(object obj)
    {
        NetworkStream networkstream = null;
        StringBuilder strbuilder = new StringBuilder();

        try
        {
            networkstream = (NetworkStream)obj;
            string strres;
            StreamReader sr = new StreamReader(networkstream, System.Text.Encoding.ASCII);
            while ((strres = sr.ReadLine()) != null)
            {
                strbuilder.Append(strres + "\r\n");
                if (strres.StartsWith("+OK") || strres.StartsWith("-ERR"))
                {
                    break;
                }
            }
            m_bytReceiveBuff = Encoding.ASCII.GetBytes(strbuilder.ToString());
            m_isread = true;
        }
        catch (Exception)
        {
            m_iserror = true;
        }
    }

    /// <summary>
    /// TLS counterpart of ReadMessagePop; ReceiveData starts it when a POP read is made on an
    /// SslStream.
    /// </summary>
    private void ReadMessagePopSSL(object obj)
    {
        SslStream sslstream = null;
        StringBuilder strbuilder = new StringBuilder();

        try
        {
            sslstream = (SslStream)obj;
            string strres;
            StreamReader sr = new StreamReader(sslstream, System.Text.Encoding.ASCII);
            while ((strres = sr.ReadLine()) != null)
            {
                strbuilder.Append(strres + "\r\n");
                if (strres.StartsWith("+OK") || strres.StartsWith("-ERR"))
                {
                    break;
                }
            }
            m_bytReceiveBuff = Encoding.ASCII.GetBytes(strbuilder.ToString());
            m_isread = true;
        }
        catch (Exception)
        {
            m_iserror = true;
        }
    }
    /// <summary>
    /// Completion of the single BeginRead used when IsAllLine is false. It finishes the read on
    /// whichever stream was passed as state and sets m_isread only when at least one byte arrived.
    /// A zero-byte read, meaning the peer closed, leaves the caller waiting until its timeout
    /// produces ERR2. The buffer holds at most RECEVIE_BUFFER_SIZE bytes from this one read.
    /// </summary>
    private void ReadCallback(IAsyncResult ar)
    {
            NetworkStream networkstream = null;
            SslStream sslstream = null;
            int iReceiveSize = -1;
            try
            {
            if (ar.AsyncState != null)
            {
                if (ar.AsyncState.GetType() == typeof(NetworkStream))
                {
                    networkstream = (NetworkStream)ar.AsyncState;
                }
                else if (ar.AsyncState.GetType() == typeof(SslStream))
                {
                    sslstream = (SslStream)ar.AsyncState;
                }
            }
            
            if (networkstream != null)
            {
                if (networkstream == null)
                {
                    m_isread = true;
                    return;
                }
                //受け取ったデータのサイズをはかる
                iReceiveSize = networkstream.EndRead(ar);
                if (iReceiveSize > 0)
                {
                    m_isread = true;
                }
            }
            else if (sslstream != null)
            {
                if (sslstream == null)
                {
                    m_isread = true;
                    return;
                }
                //受け取ったデータのサイズをはかる
                iReceiveSize = sslstream.EndRead(ar);
                if (iReceiveSize > 0)
                {
                    m_isread = true;
                }
            }

        }
        catch (Exception)
        {
            m_iserror = true;
        }
    }

    
    private string CheckResponse(byte[] receivedbytes)
    {
        string strres=string.Empty;
        return CheckResponse(receivedbytes,ref strres);
    }
    /// <summary>
    /// Turns a raw SMTP reply into an empty string on success or text on failure, and always
    /// returns the decoded reply through strres. A first character of 2 or 3 passes; 4, 5 or E
    /// fails, with the ERR1 and ERR2 markers replaced by readable messages; any other first
    /// character returns the text as the error. An empty reply, after NULs are removed, counts as
    /// success.
    /// </summary>
    private string CheckResponse(byte[] receivedbytes,ref string strres)
    {
        string errresponce = Encoding.ASCII.GetString(receivedbytes).Replace("\0", string.Empty);
        strres = errresponce;
        if (errresponce == string.Empty)
        {
            return errresponce;
        }
        switch (errresponce.Substring(0, 1))
        {
            case "2":
            case "3":
                return string.Empty;
            case "4":
            case "5":
            case "E":
                if (errresponce.IndexOf("ERR1") >= 0)
                {
                    errresponce = "SMTPサーバーからの応答を待機中に例外エラーが発生しました。";
                }
                else if (errresponce.IndexOf("ERR2") >= 0)
                {
                    errresponce = "SMTPサーバーからの応答を待機中に操作がタイムアウトになりました。";
                }
                return errresponce;
            default:
                return errresponce;

        }
    }

    /// <summary>
    /// POP counterpart of CheckResponse: only a reply starting with +OK passes, and everything
    /// else, -ERR lines included, is returned as error text after ERR1 and ERR2 are translated. An
    /// empty reply counts as success.
    /// </summary>
    private string CheckResponsePop(byte[] receivedbytes)
    {
        string errresponce = Encoding.ASCII.GetString(receivedbytes).Replace("\0", string.Empty);
        if (errresponce == string.Empty)
        {
            return errresponce;
        }
        else if (errresponce != string.Empty)
        {
            if (errresponce.IndexOf("+OK") == 0)
            {
                return string.Empty;
            }
            else
            {
                if (errresponce.IndexOf("ERR1") >= 0)
                {
                    errresponce = "POPサーバーからの応答を待機中に例外エラーが発生しました。";
                }
                else if (errresponce.IndexOf("ERR2") >= 0)
                {
                    errresponce = "POPサーバーからの応答を待機中に操作がタイムアウトになりました。";
                }
                return errresponce;
            }
        }
        return string.Empty;
    }



    /// <summary>
    /// Used for CRAM-MD5: the HMAC-MD5 of value keyed with key, both taken as ASCII, rendered as 32
    /// lowercase hex digits by removing the dashes from BitConverter's uppercase pairs.
    /// </summary>
    private static string GetAsciiToHMACMD5(string value, string key)
    {
        HMACMD5 cryptr = new HMACMD5(Encoding.ASCII.GetBytes(key));
        byte[] result = cryptr.ComputeHash(Encoding.ASCII.GetBytes(value));
        return BitConverter.ToString(result).Replace("-", string.Empty).ToLower();

    }

    private static string Base64ToAscii(string base64)
    {
        byte[] resbyte = System.Convert.FromBase64String(base64);
        return System.Text.Encoding.ASCII.GetString(resbyte);
    }

    private static string AsciiToBase64(string s)
    {
        byte[] bs = System.Text.Encoding.ASCII.GetBytes(s);
        return Convert.ToBase64String(bs);
    }

    /// <summary>
    /// Builds a MIME B encoded-word from the subject's bytes in the given encoding, with the whole
    /// subject in a single word.
    /// </summary>
    private string Enc_Base64_2(string subject,string encoding)
    {
        string strsubject = string.Empty;
        Encoding enc = System.Text.Encoding.GetEncoding(encoding);
        if (subject == string.Empty)
        {
            return string.Empty;
        }
        strsubject ="=?" + m_enc + "?B?" + System.Convert.ToBase64String(enc.GetBytes(subject)) + "?=";
        return strsubject;
    }

    private string SmtpAuthBody(string body,string encoding)
    {
        string strmainbody = string.Empty;
        Encoding enc = System.Text.Encoding.GetEncoding(m_enc);
        byte[] bbody = enc.GetBytes(body);
        strmainbody = System.Text.Encoding.Default.GetString(bbody, 0, bbody.Length);
        return strmainbody;
    }

    /// <summary>
    /// Breaks Base64 text into lines of 72 characters, each ending in CRLF. For 150 characters, cnt
    /// 0 and 72 each take 72, and at 144 the check 216 &lt; 150 fails, so the last 6 are taken.
    /// Exactly 72 characters give one line, since 72 &lt; 72 is false and the rest is taken at
    /// once. Empty input still yields one empty CRLF line because the loop body runs once.
    /// </summary>
    private string SmtpFileBody(string filedata)
    {
        string strfilebody = string.Empty;
        int cnt = 0;
        int bytes = 72;
        do
        {
            if (cnt + bytes < filedata.Length)
            {
                strfilebody += filedata.Substring(cnt, bytes) + "\r\n";
            }
            else
            {
                strfilebody += filedata.Substring(cnt) + "\r\n";
            }
            cnt += bytes;
        } while (cnt < filedata.Length);
        return strfilebody;
    }
}
