/*
 * Builds a headed text block from a message or an exception and passes it, with a title, to a new
 * clsLogFile on every call. The message overloads always write, and the three-argument DebugLog
 * hides any failure. The exception overloads add the stack trace and source, and write only when
 * there is enough free disk space.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace AnalysisMD
{
    //--------------------------------------------------------
    //  デバッグおよびログ管理クラス
    //  <History>
    //                  2019.04.12   新規作成
    //--------------------------------------------------------
    public class clsDebugLog
    {

        #region"ログ出力"

        /// <summary>
        /// logファイル出力処理
        /// </summary>
        /// <param name="message">出力メッセージ内容</param>
        public void LogWrite(string title, string message )
        {
            //ログ作成エラー文字出力エリア
            string strMessage = string.Empty;
            clsLogFile ErrLog = new clsLogFile();

            strMessage = "【エラー内容】\n" + message + "\r\n";
       

            ErrLog.LogWrite(title, strMessage);
        }

        /// <summary>
        /// デバッグログを表示
        /// </summary>
        /// <param name="title">表示タイトル</param>
        /// <param name="message">デバッグログに出力するメッセージ</param>
        public void DebugLog(string title, string message)
        {
            DebugLog(title, message, true);
        }

        /// <summary>
        /// デバッグログ出力
        /// </summary>
        /// <param name="title">ログのタイトル（null可）</param>
        /// <param name="message">ログの本文</param>
        /// <param name="isMsg">メッセージを表示するかどうか</param>
        public void DebugLog(string title, string message, bool isMsg)
        {
            string strMessage = string.Empty;
            clsLogFile ErrLog = new clsLogFile();

            try
            {
                //ログ作成エラー文字出力エリア
                strMessage = "【エラー内容】\n" + message + "\r\n";
                // Every exception raised while building or writing the text is caught and dropped,
                // so this overload never throws to its caller.
                ErrLog.LogWrite(title, strMessage);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 例外処理
        /// </summary>
        /// <param name="ex">例外情報</param>
        public void DebugLog(Exception ex)
        {
            // The title is the name of the method that TargetSite reports for the exception.
            DebugLog(ex.TargetSite.Name, ex);
        }

        /// <summary>
        /// 例外処理
        /// </summary>
        /// <param name="ex">例外情報</param>
        public void DebugLog(string title, Exception ex)
        {
            //ログ作成エラー文字出力エリア
            string strMessage = string.Empty;
            clsLogFile ErrLog = new clsLogFile();

            strMessage = "【エラー内容】\n" + ex.Message + "\r\n";
            strMessage += "【スタックトレース】\r\n" + ex.StackTrace + "\r\n";
            strMessage += "【ソース】\r\n" + ex.Source + "\r\n";

            PCData pcData = new PCData();
            // GetPathRoot reduces the settings path to its drive root, for example a path on drive
            // C gives C:\, which is the form DriveInfo accepts.
            string driveletter = Path.GetPathRoot(pcData.DEFAULT_SETTINGPATH);

            // When the root does not exist, nothing is written and no error is reported.
            if (Directory.Exists(driveletter))
            {
                DriveInfo dfree = new DriveInfo(driveletter);
                // IsReady is tested first so that free space is only read from a ready drive. More
                // than 5120 bytes must be free, so at exactly 5120 bytes the entry is skipped.
                if (dfree.IsReady && dfree.TotalFreeSpace > 5120L)
                {
                    ErrLog.LogWrite(title, strMessage);

                }
            }

        }

        #endregion
    }
}
