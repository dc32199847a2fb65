/*
 * Base window for the app's dialogs: a fixed-size, centred dialog with no maximise or minimise
 * box. FormShowDialog lets a derived form hide itself while a child dialog runs modally. m_debug
 * is a logger that derived forms share.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AnalysisMD.ctl
{
    public class BaseForm : Form
    {
        private System.ComponentModel.IContainer components;

        // エラーメッセージ用変数
        protected clsDebugLog m_debug = new clsDebugLog();

        // 閉じるボタン
        private bool m_isClose = true;

        public BaseForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ShowDialog blocks until the child closes, so this form stays hidden the whole time and
        /// is shown and focused again only after the child returns.
        /// </summary>
        protected void FormShowDialog(Form _Form)
        {
            Visible = false;
            _Form.ShowDialog();

            Visible = true;
            Focus();
        }

        /// <summary>
        /// These attributes list the flag in the designer's property grid. The default of true
        /// matches the initial value of m_isClose.
        /// </summary>
        [System.ComponentModel.Category("オリジナル")]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Description("フォームを閉じることが可能")]
        [System.ComponentModel.Browsable(true)]
        public bool p_IsClose
        {
            get
            {
                return m_isClose;
            }
            set
            {
                m_isClose = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード 

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseForm));
            SuspendLayout();
            // 
            // BaseForm
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1018, 708);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)(resources.GetObject("$this.Icon"));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "BaseForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Title";
            ResumeLayout(false);

        }
        #endregion

    }
}
