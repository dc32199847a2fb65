/*
 * Lays out labelled boxes for user ID, full name, password and password confirmation, and filters
 * keystrokes typed into all four through one shared handler. Caption properties let a host form
 * change the label wording without reaching the private labels.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace AnalysisMD.uc
{
    /// <summary>
    /// MD-8ユーザー認証制御
    /// </summary>
    public partial class ucUser : UserControl
    {

        private string m_UserID = string.Empty;
        private string m_Passward = string.Empty;
        private string m_PasswardRe = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ucUser()
        {
            InitializeComponent();
        }

        private void ucPassward_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The designer wires all four text boxes to this handler, so the same filter applies to
        /// every field, the password boxes included.
        /// </summary>
        private void txtUser_KeyPress(object sender, KeyPressEventArgs e)
        {

            //Shift-JISに変化できない文字列を撥ねる
            clsString str = new clsString();

            // The keystroke is discarded whenever IsNotShiftJis returns true for the single typed
            // character and reaches the box otherwise; a new clsString is created on every key
            // press.
            if (str.IsNotShiftJis(e.KeyChar.ToString ()) == true)
            {
                e.Handled = true;
            }


        }

        /// <summary>
        /// ユーザID表示テキスト
        /// </summary>
        /// <returns></returns>
        [DefaultValue("ユーザID")]
        [Category("オリジナル"), Description("1テキスト")]
        public string Text1
        {
            // Reads and writes the ID label's caption directly; because DefaultValue matches the
            // designer's initial caption, the designer serialises the caption only when it has
            // been changed.
            get
            {
                return this.lbluserid.Text;
            }
            set
            {
                this.lbluserid.Text = value;
            }
        }

        /// <summary>
        /// パスワード表示テキスト
        /// </summary>
        /// <returns></returns>
        [DefaultValue("パスワード")]
        [Category("オリジナル"), Description("2テキスト")]
        public string Text2
        {
            // Works like Text1, but for the password label's caption.
            get
            {
                return this.lblPassward1.Text;
            }
            set
            {
                this.lblPassward1.Text = value;
            }
        }

        /// <summary>
        /// パスワード再入力表示テキスト
        /// </summary>
        /// <returns></returns>
        [DefaultValue("パスワード再入力")]
        [Category("オリジナル"), Description("2テキスト")]
        public string Text3
        {
            // Works like Text1, but for the confirmation label's caption.
            get
            {
                return this.lblPassward2.Text;
            }
            set
            {
                this.lblPassward2.Text = value;
            }
        }


    }
}
