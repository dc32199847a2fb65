/*
 * Wraps MessageBox.Show for the forms: two shortcuts fix the default button to the first or the
 * second button and forward to MessageShow, which does the work. Given an owner form, MessageShow
 * makes that form topmost while the modal box is open and returns the user's choice. Without an
 * owner, it starts the box asynchronously through a delegate and returns DialogResult.None at
 * once.
 */
using System.Windows.Forms;

namespace AnalysisMD
{
    public class Message
    {
        /// <summary>
        /// 画面リファレンス取得
        /// </summary>
        private System.Windows.Forms.Form m_ownerform;

        public System.Windows.Forms.Form p_Ownerform
        {
            get
            {
                return m_ownerform;
            }
            set
            {
                m_ownerform = value;
            }
        }

        /// <summary>
        /// 通常のメッセージを表示
        /// デフォルトボタンは１番左
        /// </summary>
        /// <param name="ownerform">呼び出し画面名</param>
        /// <param name="msg">メッセージ内容</param>
        /// <param name="title">メッセージタイトル</param>
        /// <param name="msgb">ボタンの表示パターン</param>
        /// <param name="msgi">アイコン表示</param>
        public DialogResult MessageShowDefault1(System.Windows.Forms.Form ownerform, string msg, string title,
           System.Windows.Forms.MessageBoxButtons msgb, System.Windows.Forms.MessageBoxIcon msgi)
        {
            // Button1 is the leftmost button, so pressing Enter chooses it.
            return MessageShow(ownerform, msg, title, msgb, msgi, System.Windows.Forms.MessageBoxDefaultButton.Button1);

        }


        /// <summary>
        /// 通常のメッセージを表示
        /// デフォルトボタンは2番目
        /// </summary>
        /// <param name="ownerform">呼び出し画面名</param>
        /// <param name="msg">メッセージ内容</param>
        /// <param name="title">メッセージタイトル</param>
        /// <param name="msgb">ボタンの表示パターン</param>
        /// <param name="msgi">アイコン表示</param>
        public DialogResult MessageShowDefault2(System.Windows.Forms.Form ownerform, string msg, string title,
           System.Windows.Forms.MessageBoxButtons msgb, System.Windows.Forms.MessageBoxIcon msgi)
        {
            // Button2 becomes the default, so pressing Enter picks the second button, for example
            // No in a Yes/No box.
            return MessageShow(ownerform, msg, title, msgb, msgi, System.Windows.Forms.MessageBoxDefaultButton.Button2);

        }

        /// <summary>
        /// 通常のメッセージを表示
        /// </summary>
        /// <param name="ownerform">呼び出し画面名</param>
        /// <param name="msg">メッセージ内容</param>
        /// <param name="title">メッセージタイトル</param>
        /// <param name="msgb">ボタンの表示パターン</param>
        /// <param name="msgi">アイコン表示</param>
        public System.Windows.Forms.DialogResult MessageShow(Form ownerform, string msg, string title,
           System.Windows.Forms.MessageBoxButtons msgb, System.Windows.Forms.MessageBoxIcon msgi,
            System.Windows.Forms.MessageBoxDefaultButton defbtn)
        {
            System.Windows.Forms.DialogResult isResult = System.Windows.Forms.DialogResult.None;

            if (ownerform != null)
            {
                // Raising TopMost keeps the owner, and with it the modal box, in front of other
                // windows while the box is open.
                ownerform.TopMost = true;
                isResult = System.Windows.Forms.MessageBox.Show(ownerform, msg, title, msgb, msgi, defbtn);
                // Runs only after Show returns, that is, after the user has answered.
                ownerform.TopMost = false;
            }
            else
            {
                MessageBoxDelegate mbd = new MessageBoxDelegate(System.Windows.Forms.MessageBox.Show);
                // BeginInvoke runs MessageBox.Show on a thread-pool thread with no owner, so this
                // call returns before the user answers and the chosen button is never collected.
                mbd.BeginInvoke(msg, title, msgb, msgi, defbtn, null, null);
            }


            // Returns None when ownerform was null, because the asynchronous branch never assigns
            // isResult.
            return isResult;

        }

        /// <summary>
        /// The signature matches the MessageBox.Show overload that takes text, caption, buttons,
        /// icon and default button, so Show can be bound to it directly.
        /// </summary>
        private delegate System.Windows.Forms.DialogResult MessageBoxDelegate(string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon, System.Windows.Forms.MessageBoxDefaultButton dfbtn);
    }

}
