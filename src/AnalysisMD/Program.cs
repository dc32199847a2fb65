/*
 * Starts the viewer. It stops at once for members of the Windows Guest role, then sets up visual
 * styles and a last-resort UI exception handler and loads the saved settings. It asks for a
 * database server only when no saved name comes back. The chosen server name is written back to
 * settings and passed to the main menu form, which runs until closed and is then disposed.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Security.Principal;

namespace AnalysisMD
{
    static class Program
    {
        /// <summary>
        /// 指定したメインウィンドウでメッセージ ループを実行します
        /// </summary>
        [STAThread]
        static void Main()
        {
            string objMAIN32_NAME = string.Empty;
            objMAIN32_NAME = "MD8srアプリケーションソフト Ethernet版ビューアー";
            //----------------------------------------------------------
            // 現在の操作ユーザーを取得
            //----------------------------------------------------------
            using (WindowsIdentity wi = WindowsIdentity.GetCurrent())
            {
                //----------------------------------------------------------
                // 現在のユーザーの操作グループ情報を取得
                //----------------------------------------------------------
                WindowsPrincipal wp = new WindowsPrincipal(wi);

                //Guestユーザーかどうか
                if (wp.IsInRole(WindowsBuiltInRole.Guest))
                {
                    //----------------------------------------------------------
                    // Guestユーザーの場合は終了
                    //----------------------------------------------------------
                    MessageBox.Show("このアプリケーションはGuestユーザーで実行できません。",
                        objMAIN32_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Exits before any other setup, so nothing is read or written for a guest.
                    return;
                }
            }

            Application.EnableVisualStyles();
            // Must run before any form is created; Windows Forms throws if a window already
            // exists.
            Application.SetCompatibleTextRenderingDefault(false);

            // Catches unhandled exceptions on the UI thread only. It shows the message and stack
            // trace, then exits the application.
            Application.ThreadException += delegate(object o, ThreadExceptionEventArgs e)
            {
                MessageBox.Show("予期せぬ例外が発生しました。\r\n" + e.Exception.Message + "\r\n" + e.Exception.StackTrace);
                Application.Exit();
                return;
            };

            string p_sqlServer = string.Empty;

            string p_rtn = string.Empty;

            PCData pc = new PCData();

            SettingData settingdata = new SettingData();

            Sound sound = new Sound();

            // 前回設定したサーバー名の取得
            p_rtn = settingdata.ReadSettingData();

            pc = settingdata.ReadAlarmSetting();

            // DataBase接続タイムアウトの読込み
            pc.DBTimeOut = settingdata.ReadDBTimeOut();

            pc.TbScreenSetting = settingdata.ReadScreen();

            // 音楽設定情報
            sound = settingdata.ReadSound();
            
            // An empty saved name means no server is known, so the search form is shown; a
            // non-empty name skips it.
            if (p_rtn == string.Empty)
            {
                // SQLServer選択画面呼出し
                frmSQLServerSearch frm = new frmSQLServerSearch();
                frm.ShowDialog();
                
                // 接続中止時
                if (frm.DialogResult != DialogResult.OK)
                {
                    // Cancelling the search ends the program before any folder check or settings
                    // write.
                    return;
                }

                p_sqlServer = frm.pInstanceName;
            }
            else
            {
                p_sqlServer = p_rtn;
            }

            settingdata.FolderCheck();
            // Saves the server in use before the menu opens, whether it came from settings or from
            // the search form.
            settingdata.WriteSettingData(p_sqlServer);

            // frmMenuの表示
            frmMenuViwer mf = new frmMenuViwer(p_sqlServer);

            // frmMenuに警報アラーム情報を渡す
            mf.PC = pc;

            mf.Sound = sound;

            // 画面の高さを作業領域に収める
            if (mf.Height > System.Windows.Forms.SystemInformation.WorkingArea.Height)
                mf.Height = System.Windows.Forms.SystemInformation.WorkingArea.Height;

            // Run blocks until the menu closes, and Dispose then releases the form before Main
            // returns. Not ShowDialog: under Mono a modal menu keeps the keyboard from the windows
            // it opens and its wait windows' Close() does nothing.
            Application.Run(mf);

            mf.Dispose();
        }
    }
}
