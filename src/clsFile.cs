/*
 * Reads and writes one Shift_JIS text file at FilePath and sums file sizes under a folder. Each
 * file operation is retried up to five times with a one-second pause, so a file briefly held by
 * another process does not fail at once. FilePath must be set before any read or write call. The
 * size helpers take a DirectoryInfo directly and do not use FilePath; exceptions from listing a
 * folder are not caught.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Threading;

public class clsFile
{
    #region 定義
    /// <summary>
    /// ファイルパス
    /// </summary>
    private string m_filepath;
    #endregion

    #region プロパティ

    /// <summary>
    /// ファイルパス
    /// </summary>
    public string FilePath
    {
        get { return m_filepath; }
        set { m_filepath = value; }
    }
    #endregion

    #region メソッド

    /// <summary>
    /// ファイルに書き込む
    /// </summary>
    /// <param name="strdata">データ</param>
    /// <returns>true:成功、false:失敗</returns>
    public bool FileWrite(string strdata)
    {
        int retry = 5;
        for (int i = 0; i < retry;i++ )
        {
            try
            {
                // The false argument truncates the file, so each successful call replaces the
                // whole content.
                using (StreamWriter writer = new StreamWriter(m_filepath, false, Encoding.GetEncoding("shift_jis")))
                {
                    writer.Write(strdata);
                    writer.Close();
                }
            }
            catch
            {
                // On the fifth failure (i == 4) the method gives up and returns false after four
                // one-second waits; earlier failures wait and retry the whole write.
                if (i == 4)
                {
                    return false;
                }
                Thread.Sleep(1000);
                continue;
            }
            // Reached only after a write that threw no exception.
            break;
        }

        return true;
    }

    /// <summary>
    /// ファイルに追加する
    /// </summary>
    /// <param name="strdata">データ</param>
    public void FileAddWrite(string strdata)
    {
        int retry = 5;
        for (int i = 0; i < retry;i++ )
        {
            try
            {
                // The true argument appends to the end and creates the file if it does not exist.
                using (StreamWriter writer = new StreamWriter(m_filepath, true, Encoding.GetEncoding("shift_jis")))
                {
                    writer.Write(strdata);
                    writer.Close();
                }
            }
            catch
            {
                // Failures are not reported to the caller. After five failed attempts, each
                // followed by a one-second wait, the loop simply ends.
                Thread.Sleep(1000);
                continue;
            }
            break;
        }
    }

    /// <summary>
    /// ファイルを改行ごとに読み込む
    /// </summary>
    /// <returns>１行ごとのデータ</returns>
    public string[] FileLineRead()
    {
        System.Collections.Generic.List<string> lstLine = new System.Collections.Generic.List<string>();

        int retry = 5;
        for (int i = 0; i < retry; i++)
        {
            try
            {
                // Cleared at the start of each attempt so lines from a read that failed partway
                // are not kept.
                lstLine.Clear();
                using (StreamReader reader = new StreamReader(m_filepath, Encoding.GetEncoding("shift_jis")))
                {
                    // Reads until Peek reports the end of the stream; an empty file gives an empty
                    // array, not null.
                    while (reader.Peek() > -1)
                    {
                        lstLine.Add(reader.ReadLine());
                    }
                    reader.Close();
                }
            }
            catch
            {
                if (i == retry - 1)
                {
                    // null, as distinct from an empty array, means all five attempts failed.
                    return null;
                }
                Thread.Sleep(1000);
                continue;
            }
            break;
        }

        return lstLine.ToArray();
    }

    /// <summary>
    /// フォルダリ内の指定した拡張子の合計バイトを取得する
    /// </summary>
    /// <param name="dirInfo">フォルダ情報</param>
    /// <returns>バイト</returns>
    public long GetFileSize(DirectoryInfo dirInfo)
    {
        // Pattern "*" with no exclusion sums every file directly in the folder.
        return GetFileSize(dirInfo, "*", string.Empty);
    }

    /// <summary>
    /// フォルダリ内の指定した拡張子の合計バイトを取得する
    /// </summary>
    /// <param name="dirInfo">フォルダ情報</param>
    /// <returns>バイト</returns>
    public long GetFileSize(DirectoryInfo dirInfo, string patten)
    {
        return GetFileSize(dirInfo, patten, string.Empty);
    }

    /// <summary>
    /// フォルダリ内の指定した拡張子の合計バイトを取得する
    /// </summary>
    /// <param name="dirInfo">フォルダ情報</param>
    /// <param name="str">除外するファイル名の文字列</param>
    /// <returns>バイト</returns>
    public long GetFileSize(DirectoryInfo dirInfo, string patten, string str)
    {
        long num = 0;

        // Only files directly in dirInfo are counted; unlike GetDirectorySize, subfolders are not
        // visited.
        foreach (FileInfo fi in dirInfo.GetFiles(patten))
        {
            // A non-empty str excludes any file whose name contains it. With pattern "*.log" and
            // str "_bak", files a.log (100 bytes) and a_bak.log (50 bytes) give a total of 100.
            if (str != string.Empty)
            {
                if (fi.Name.IndexOf(str) < 0)
                {
                    num += fi.Length;
                }
            }
            else
            {
                num += fi.Length;
            }
        }

        return num;
    }

    /// <summary>
    /// フォルダリ内の合計バイトを取得する
    /// </summary>
    /// <param name="dirInfo">フォルダ情報</param>
    /// <returns>バイト</returns>
    public long GetDirectorySize(DirectoryInfo dirInfo)
    {
        return GetDirectorySize(dirInfo, "*");
    }

    /// <summary>
    /// フォルダリ内の合計バイトを取得する
    /// </summary>
    /// <param name="dirInfo">フォルダ情報</param>
    /// <returns>バイト</returns>
    public long GetDirectorySize(DirectoryInfo dirInfo,string patten)
    {
        long num = 0;

        //フォルダ内のファイルのサイズを合計する
        foreach (FileInfo fi in dirInfo.GetFiles(patten))
        {
            num += fi.Length;
        }

        //サブフォルダ内のサイズも再帰的に合計する
        foreach (DirectoryInfo di in dirInfo.GetDirectories())
        {
            num += GetDirectorySize(di, patten);
        }

        return num;
    }
    #endregion
}
