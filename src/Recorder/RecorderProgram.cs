/*
 * Starts the recorder. On the first start, when the database does not exist yet, frmStartSelect
 * asks for a new start or a restore from a backup file; later starts use the existing database.
 * The main window frmMenu runs until closed, and runs again while it closes asking for a restart
 * (IsRestart, after a restore).
 */
using System;
using System.Windows.Forms;

namespace AnalysisMD
{
    static class RecorderProgram
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            STARTMODE startmode = STARTMODE.Exist;
            string restorepath = string.Empty;

            // 初回起動（データベースなし）
            if (!new LogDataDb().SqlServerDBCreateCheck())
            {
                frmStartSelect frm = new frmStartSelect();
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                startmode = frm.p_StartMode;
                restorepath = frm.RestoreFilepath;
            }

            bool restart;
            do
            {
                frmMenu menu = new frmMenu(new GlobalData(), startmode, restorepath);

                // Mono never enables the window of Application.Run's main form again once
                // frmMenu_Load has disabled it, so the loop runs without a main form and ends
                // when frmMenu closes.
                ApplicationContext context = new ApplicationContext();
                menu.FormClosed += (sender, e) => context.ExitThread();
                menu.Show();
                if (!menu.IsDisposed)
                {
                    Application.Run(context);
                }
                restart = menu.IsRestart;
                startmode = STARTMODE.Exist;
                restorepath = string.Empty;
            } while (restart);
        }
    }
}
