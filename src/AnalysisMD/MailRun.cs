/*
 * Sends one mail through clsMailClient, configured from the SMTP and POP settings held in a
 * PCData. The three shorter SendMailData overloads supply an empty attachment path and/or a
 * throwaway echo string, then forward to the full overload. The full overload connects, sends and
 * closes in that order and stops at the first step that reports an error. Every overload returns
 * an empty string on success; otherwise it returns the error text from the client or from a caught
 * exception.
 */
using System.IO;

namespace AnalysisMD
{
    /// <summary>
    /// メール送信クラス
    /// </summary>
    public class MailRun
    {
        #region メール送信メソド
        /// <summary>
        /// メールを送信する
        /// </summary>
        /// <param name="pc">PCデータ</param>
        /// <param name="senderaddr">送信者</param>
        /// <param name="recipientaddr">受取者</param>
        /// <param name="subject">タイトル</param>
        /// <param name="body">内容</param>
        public string SendMailData(PCData pc, string senderaddr,
                                string[] recipientaddr, string subject,
                                string body)
        {
            // The echo text is collected into this local and then dropped, so callers of this
            // overload see only the returned error string.
            string m_strEcho = string.Empty;
            return SendMailData(pc, senderaddr, recipientaddr, subject, body, string.Empty, ref m_strEcho);
        }

        /// <summary>
        /// メールを送信する
        /// </summary>
        /// <param name="pc">PCデータ</param>
        /// <param name="senderaddr">送信者</param>
        /// <param name="recipientaddr">受取者</param>
        /// <param name="subject">タイトル</param>
        /// <param name="body">内容</param>
        /// <param name="filepath">添付ファイル</param>
        public string SendMailData(PCData pc, string senderaddr,
                                string[] recipientaddr, string subject,
                                string body, string filepath)
        {
            // Same as the overload above, but the attachment path is passed through; an empty path
            // means no attachment.
            string m_strEcho = string.Empty;
            return SendMailData(pc, senderaddr, recipientaddr, subject, body, filepath, ref m_strEcho);
        }

        /// <summary>
        /// メールを送信する
        /// </summary>
        /// <param name="pc">PCデータ</param>
        /// <param name="senderaddr">送信者</param>
        /// <param name="recipientaddr">受取者</param>
        /// <param name="subject">タイトル</param>
        /// <param name="body">内容</param>
        /// <param name="m_strEcho">エラー文など(直接格納)</param>
        public string SendMailData(PCData pc, string senderaddr,
                                string[] recipientaddr, string subject,
                                string body, ref string m_strEcho)
        {
            // An empty filepath tells the full overload to skip the attachment step.
            return SendMailData(pc, senderaddr, recipientaddr, subject, body, string.Empty, ref m_strEcho);
        }

        /// <summary>
        /// メールを送信する
        /// </summary>
        /// <param name="pc">PCデータ</param>
        /// <param name="senderaddr">送信者</param>
        /// <param name="recipientaddr">受取者</param>
        /// <param name="subject">タイトル</param>
        /// <param name="body">内容</param>
        /// <param name="filepath">添付ファイル</param>
        /// <param name="m_strEcho">エラー文など(直接格納)</param>
        public string SendMailData(PCData pc, string senderaddr,
                                string[] recipientaddr, string subject,
                                string body, string filepath, ref string m_strEcho)
        {
            // A new client is made on each call, so no connection state is shared between sends.
            // Every server, credential, authentication-mode and timeout setting is copied from pc
            // before any network step.
            clsMailClient mailclient = new clsMailClient();
            string str = string.Empty;

            mailclient.SmtpUserID = pc.SmtpUserID;
            mailclient.SmtpPassward = pc.SmtpPassword;
            mailclient.PopUserID = pc.PopUserID;
            mailclient.PopPassward = pc.PopPassword;
            mailclient.SmtpServer = pc.SmtpServer;
            mailclient.SmtpPort = pc.SmtpPort;
            mailclient.IsSsl = pc.SSLTSL;
            mailclient.IsLogin = pc.IsSmtpAuthLogin;
            mailclient.IsPlain = pc.IsSmtpAuthPlain;
            mailclient.IsCramMd5 = pc.IsSmtpAuthCramMd5;
            mailclient.SmtpWaitTime = pc.SmtpWaitTime;
            mailclient.SmtpTimeOut = pc.SmtpTimeOut;
            mailclient.IsSSLPermit = pc.IsSSLPermit;

            mailclient.PopServer = pc.PopServer;
            mailclient.PopPort = pc.PopPort;

            try
            {
                string str_naifuName = string.Empty;
                string filedata = string.Empty;

                // The attachment is read whole into memory and Base64-encoded before connecting. A
                // missing or unreadable file therefore raises an exception, which the catch below
                // turns into the returned message without the server ever being contacted.
                if (filepath != string.Empty)
                {
                    str_naifuName = Path.GetFileName(filepath);

                    FileStream fsFile = new FileStream(filepath, FileMode.Open, FileAccess.Read);
                    byte[] files = new byte[fsFile.Length];
                    fsFile.Read(files, 0, files.Length);
                    fsFile.Close();

                    filedata = System.Convert.ToBase64String(files);
                }

                // Cleared so the echo text reflects only this send, even if the caller passed in
                // leftover text by ref.
                m_strEcho = string.Empty;
                int i = 0;
                // Tries to connect up to three times, pausing 200 ms before each try. The loop
                // ends early when SmtpConnect returns an empty string (connected) or text
                // containing the POP user-name-or-password message; that message is not retried.
                // Any other error text is retried until i reaches 3.
                do
                {
                    System.Threading.Thread.Sleep(200);
                    ++i;
                    str = string.Empty;
                    str = mailclient.SmtpConnect(pc.IsSmtpAuth, pc.IsSmtpPop, ref m_strEcho);
                }
                while (str.IndexOf("POPサーバーのユーザ名またはパスワード") <= -1 && str != string.Empty && i < 3);

                // Any text left after the loop, whether the POP credential message or the third
                // failure, is returned as is and the later steps are skipped.
                if (str != string.Empty)
                {
                    return str;
                }

                // Sends with the attachment name and Base64 content, both empty when no file was
                // given.
                str = mailclient.SendMail(senderaddr, recipientaddr, subject, body, str_naifuName, filedata, pc.IsSmtpAuth, ref m_strEcho);
                if (str != string.Empty)
                {
                    return str;
                }

                // The close step is reached only when the send returned no error; its own error
                // text is returned the same way.
                str = mailclient.SmtpClose();
                if (str != string.Empty)
                {
                    return str;
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions from file access or from the client come back as plain message text,
                // so callers cannot tell them apart by type from errors the client reports.
                return ex.Message;
            }

            return str;
        }
        #endregion
    }
}
