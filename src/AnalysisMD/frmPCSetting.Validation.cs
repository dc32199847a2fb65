/*
 * Holds frmPCSetting helpers that turn a re-notification interval in minutes into its display
 * text, refuse names in the receiver, transmitter and group grids that fail the Shift JIS check,
 * and test a mail address against a regular expression, along with the form's Dispose. Both checks
 * return false on the first failure. IsNameCheck also shows its own message through m_msg, so a
 * caller only needs to stop when it gets false.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AnalysisMD.ctl;

namespace AnalysisMD
{
    /// <summary>
    /// 再通知PC設定画面クラス
    /// </summary>
    public partial class frmPCSetting : ChildForm
    {
        #region " 固有メソッド "

        /// <summary>
        /// 再通知間隔表示用の文字列(省略表記なし)を取得します。
        /// </summary>
        /// <param name="value"></param>
        /// <returns>再通知間隔表示用の文字列(省略表記なし)</returns>
        private string FTPIntervalString(int value)
        {
            string strText = string.Empty;

            // Only the ten listed minute counts have their own text; counts of 60 and above are
            // shown in hours, e.g. 180 gives 3時間 and 1440 gives 24時間.
            switch (value)
            {
                case 5:
                    strText = "5分";
                    break;
                case 10:
                    strText = "10分";
                    break;
                case 15:
                    strText = "15分";
                    break;
                case 20:
                    strText = "20分";
                    break;
                case 30:
                    strText = "30分";
                    break;
                case 60:
                    strText = "1時間";
                    break;
                case 180:
                    strText = "3時間";
                    break;
                case 360:
                    strText = "6時間";
                    break;
                case 720:
                    strText = "12時間";
                    break;
                case 1440:
                    strText = "24時間";
                    break;
                // Any other value, such as 0 or 45, falls back to the 10分 text, so the result is
                // never empty.
                default:
                    strText = "10分";
                    break;
            }

            return strText;
        }

        /// <summary>
        /// パラメータチェック
        /// </summary>
        /// <returns>入力チェック結果</returns>
        private bool IsNameCheck()
        {
            clsString cString = new clsString();

            // 受信器名称のShift JISコードチェック
            for (int i = 0; i < this.dgvReceiver.Rows.Count; i++)
            {
                // A hidden row or a row with an empty cell is checked as an empty string rather
                // than skipped.
                string str受信器名称 = string.Empty;

                if (this.dgvReceiver.Rows[i].Visible && this.dgvReceiver.Rows[i].Cells["col受信器名称"].Value != null)
                {
                    str受信器名称 = this.dgvReceiver.Rows[i].Cells["col受信器名称"].Value.ToString();
                }
                // The first failing row stops the whole check with its message, so later rows and
                // grids are not examined.
                if (cString.IsNotShiftJis(str受信器名称))
                {
                    this.m_msg.MessageShowDefault1(this, "受信器名称はShift JISコードで入力してください。", "受信器名称", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            // 送信器名称のShift JISコードチェック
            for (int i = 0; i < this.dgvTransmitter.Rows.Count; i++)
            {
                string str送信器名称 = string.Empty;

                if (this.dgvTransmitter.Rows[i].Visible && this.dgvTransmitter.Rows[i].Cells["col送信器名称"].Value != null)
                {
                    str送信器名称 = this.dgvTransmitter.Rows[i].Cells["col送信器名称"].Value.ToString();
                }
                if (cString.IsNotShiftJis(str送信器名称))
                {
                    this.m_msg.MessageShowDefault1(this, "送信器名称はShift JISコードで入力してください。", "送信器名称", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            // グループ名称のShift JISコードチェック
            for (int i = 0; i < this.dgvGroup.Rows.Count; i++)
            {
                string strグループ名称 = string.Empty;

                // Unlike the two grids above, group rows are read whether or not they are visible.
                if (this.dgvGroup.Rows[i].Cells["colグループ名称"].Value != null)
                {
                    strグループ名称 = this.dgvGroup.Rows[i].Cells["colグループ名称"].Value.ToString();
                }
                if (cString.IsNotShiftJis(strグループ名称))
                {
                    this.m_msg.MessageShowDefault1(this, "グループ名称はShift JISコードで入力してください。", "グループ名称", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// メールアドレスのアドレスの妥当性チェック
        /// </summary>
        /// <param name="strmail"></param>
        /// <returns>入力されているAddressmailがメールアドレスフォーマットに合致しているか確認する</returns>
        private bool IsMailFormatCheck(string strmail)
        {
            // 正規表現による、メールアドレスフォーマットチェック
            Regex cls = new Regex(@"^\w+([-+.']+\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*\z");

            try
            {
                System.Text.RegularExpressions.Match m = cls.Match(strmail);
                if (m.Success == false)
                {
                    // フォーマットが正規表現に合っていない場合Falseを返す
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            // それ以外の場合はTrueを返す
            return true;
        }
        #endregion

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing components is skipped when it was never created, but base.Dispose runs in
            // either case so the form's own resources are released.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
