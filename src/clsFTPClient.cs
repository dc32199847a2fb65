/*
 * FTPUpload sends one local file to an FTP URI with FtpWebRequest, streaming it in 1024-byte
 * chunks. It reports the result as a string: empty on success, or the exception message on any
 * failure, so callers should test for an empty string rather than catch exceptions.
 */
using System;
using System.Net;
using System.IO;

public class clsFTPClient
{
    /// <summary>
    /// FTPにファイルをアップロードする
    /// </summary>
    /// <param name="strfilepath">ローカルファイルの絶対パス</param>
    /// <param name="struri">サーバ上のファイルのURI(ftp://IPアドレス/ファイル名)</param>
    /// <param name="username">FTPログインのユーザ名</param>
    /// <param name="password">FTPログインのパスワード</param>
    public string FTPUpload(string strfilepath, string struri, string username, string password)
    {
        try
        {
            // A malformed URI string throws here, and the catch turns that into a returned
            // message.
            Uri uri = new Uri(struri);
            System.Net.FtpWebRequest fr = (System.Net.FtpWebRequest)System.Net.WebRequest.Create(uri);

            // Setting Proxy to null makes the request connect directly, ignoring the system proxy.
            fr.Proxy = null;
            fr.Credentials = new System.Net.NetworkCredential(username, password);
            fr.Method = System.Net.WebRequestMethods.Ftp.UploadFile;
            fr.KeepAlive = false;
            // UseBinary true selects binary transfer mode, and UsePassive false selects active
            // mode.
            fr.UseBinary = true;
            fr.UsePassive = false;

            System.IO.Stream stream = fr.GetRequestStream();

            System.IO.FileStream fs = null;
            byte[] buffer;

            try
            {
                fs = new System.IO.FileStream(strfilepath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                buffer = new byte[1024];
                // The loop reads up to 1024 bytes, writes only readSize bytes, and stops when Read
                // returns 0; for example, a 2500-byte file goes out as 1024, 1024 and 452.
                while (true)
                {
                    int readSize = fs.Read(buffer, 0, buffer.Length);

                    if (readSize == 0)
                        break;

                    stream.Write(buffer, 0, readSize);
                }
            }
            finally
            {
                // The request stream is closed before GetResponse, which finishes the upload so
                // the server's reply can be read.
                if (fs != null)
                    fs.Close();
                stream.Close();
            }

            System.Net.FtpWebResponse ftpWebResponse = (System.Net.FtpWebResponse)fr.GetResponse();

            // The status goes only to the console; the returned string does not carry it.
            Console.WriteLine("{0}: {1}", ftpWebResponse.StatusCode, ftpWebResponse.StatusDescription);
            ftpWebResponse.Close();
        }
        catch (Exception ex)
        {
            return ex.Message;
        }

        return string.Empty;
    }
}
