/*
 * Writes timestamped text entries, Shift_JIS encoded, to two files. LogWrite targets LogFile.txt
 * in PCData.DEFAULT_SETTINGPATH and creates that folder if needed. ErrorWrite targets
 * ErrorFile.txt in the process's current directory. Both append until a file exceeds 10 MB; the
 * next write then overwrites it, so the file restarts with a single entry. All exceptions are
 * swallowed, so logging never throws to the caller.
 */
using System;
using System.Text;
using System.IO;

namespace AnalysisMD
{
    public class clsLogFile
    {
        public clsLogFile ()
        {
        }

        public void LogWrite(string title, string content)
        {
            // Any failure, for example an I/O error or a file locked by another writer, is caught
            // and ignored, and the entry is lost.
            try
            {
                // 処理開始
                PCData clcPcData = new PCData();

                string filePath = clcPcData.DEFAULT_SETTINGPATH + "/LogFile.txt";
                bool isAppend = true;

                // フォルダがない場合は作る
                if (Directory.Exists(clcPcData.DEFAULT_SETTINGPATH) == false)
                {
                    Directory.CreateDirectory(clcPcData.DEFAULT_SETTINGPATH);
                }

                //ファイルの存在チェック
                if (File.Exists(filePath))
                {
                    //ファイルの情報を取得
                    FileInfo fi = new FileInfo(filePath);

                    //ファイルサイズはByte単位で取得される
                    long bs = fi.Length;

                    //追記モードで書き込むかを指定する
                    if (bs <= 1024*1024*10)
                    {
                        // The limit is 10,485,760 bytes. A file of exactly that size is still
                        // appended to; one byte more and the write replaces the whole file.
                        isAppend = true;
                    }
                    else
                    {
                        isAppend = false;
                    }

                }

                // Entry layout: the local time in DateTime.Now.ToString() format, then ":[title]",
                // CRLF, the content and CRLF.
                using (StreamWriter sw = new StreamWriter(filePath,
                    isAppend, System.Text.Encoding.GetEncoding("shift_jis")))
                {
                    //ファイルに書き込む
                    sw.Write(DateTime.Now.ToString() + ":[" + title + "]\r\n" + content + "\r\n");

                    //閉じる
                    sw.Close();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Writes to ErrorFile.txt relative to the current directory, not DEFAULT_SETTINGPATH, and
        /// uses the same 10 MB restart rule as LogWrite.
        /// </summary>
        public void ErrorWrite(string transmittername, string ch, string value, string unit, string content)
        {
            try
            {
                // 処理開始

                string filePath = "./ErrorFile.txt";
                bool isAppend = true;

                //ファイルの存在チェック
                if (File.Exists(filePath))
                {
                    //ファイルの情報を取得
                    FileInfo fi = new FileInfo(filePath);

                    //ファイルサイズはByte単位で取得される
                    long bs = fi.Length;

                    //追記モードで書き込むかを指定する
                    if (bs <= 1024 * 1024 * 10)
                    {
                        isAppend = true;
                    }
                    else
                    {
                        isAppend = false;
                    }

                }

                // Fields are colon-separated and the line ends with LF only, unlike LogWrite's
                // CRLF, so a colon inside any argument blurs the field boundaries.
                using (StreamWriter sw = new StreamWriter(filePath,
                    isAppend, System.Text.Encoding.GetEncoding("shift_jis")))
                {
                    //ファイルに書き込む
                    sw.Write(DateTime.Now.ToString() + ":" + transmittername + ":" + ch + ":" + value + ":" + unit + ":" + content + "\n");

                    //閉じる
                    sw.Close();
                }
            }
            catch
            {

            }
        }

    }
}
