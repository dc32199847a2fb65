/*
 * Debug window that shows the Modbus traffic text sent by ComMDTCPIP and can save or clear it. It
 * restores its position and size from the XML user settings and switches
 * Utility.isWriteOperationLog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using clsSODataset.Database;
using System.Xml.Serialization;
using System.IO;
using ccUtility.XmlUtility;

namespace AnalysisMD {
    public partial class frmCommand : Form {

        WDB.dB3 dB;

        public frmCommand() {
            InitializeComponent();
        }

        delegate void dlg_WrieLine(string text);

        /// <summary>
        /// Drops the text while the debug checkbox is unchecked; otherwise appends a line and
        /// scrolls to the end. ComMDTCPIP reaches it through BeginInvoke, so it runs on the UI
        /// thread.
        /// </summary>
        public void WrieLine(string text) {
            if (!chkWriteDebugWindow.Checked) return;

            lock (rtbMemo) {
                try {

                    rtbMemo.Text += text + "\r\n";
                    rtbMemo.Select(rtbMemo.TextLength, 0);
                    rtbMemo.ScrollToCaret();
                }
                catch (System.Exception e) {
                    MessageBox.Show(e.Message);
                }
            }

        }

        /// <summary>
        /// Writes the whole text to filename, overwriting any existing file, then empties the
        /// window.
        /// </summary>
        public void SaveText(string filename) {
            StreamWriter sw = new System.IO.StreamWriter(filename);
            sw.Write(rtbMemo.Text);
            sw.Close();
            rtbMemo.Text = "";
        }

        public void ClearText() {

            rtbMemo.Text = "";
        }

        private void frmDebug_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
        }

        XmlUtility xmlUtility = new XmlUtility(Utility.XML_FILE_PATH);
        UserSetting us = null;

        /// <summary>
        /// r covers the top 30 pixels from x = 0 with width Right − X, so only clicks left of the
        /// middle hit it. With a 400-pixel client, a click at X = 150 moves the checkbox so its
        /// right edge sits at 150; a click at X = 250 does nothing.
        /// </summary>
        private void frmDebugWindow_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            Rectangle r = this.ClientRectangle;

            r.Height = 30;
            r.Width = this.ClientRectangle.Right - e.X;
            if (r.Contains(e.X, e.Y)) {
                this.chkWriteDebugWindow.Location = new Point(e.X - this.chkWriteDebugWindow.Width, this.chkWriteDebugWindow.Top);
            }
        }

        private void frmOpeLog_Load(object sender, EventArgs e) {
            // ライブラリのみではフォルダパスを取得出来ないから引数に（プロジェクトパスを渡す）
            dB = new WDB.dB3(MD8_Viewer_Eth7.Properties.Resources.LibraryProjectPath);

            // Passing false sets Utility.isWriteOperationLog to true.
            this.isWriteOperationLog(false);

            us = xmlUtility.GetSettingInfo();
            this.Location = us.frmComLocation;
            this.Size = us.frmComSize;

            dB.SetupConnect();
        }

        /// <summary>
        /// Saves location and size back to the settings file, turns operation logging back on and
        /// clears Utility.m_frmCommand.
        /// </summary>
        private void frmOpeLog_FormClosing(object sender, FormClosingEventArgs e) {

            us.frmComLocation = this.Location;
            us.frmComSize = this.Size;

            xmlUtility.SaveSettingInfo<UserSetting>(us);

            Utility.isWriteOperationLog = true;
            Utility.m_frmCommand = null;
        }

        /// <summary>
        /// 無線チャンネル設定のコマンド履歴を記録するか
        /// </summary>
        /// <param name="isvisible">ワッチャン処理中はコマンド履歴をデータベースに書き込まない</param>
        public void isWriteOperationLog(bool isvisible) {
            // The mapping is inverted: true turns logging off, false turns it on.
            if (isvisible) {
                Utility.isWriteOperationLog = false;
            } else {
                Utility.isWriteOperationLog = true;
            }
        }

    }
}
