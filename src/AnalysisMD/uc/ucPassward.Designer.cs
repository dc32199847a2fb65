using System.Windows.Forms;
namespace AnalysisMD.uc {
    public class ucPassward : UserControl {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ucPassward()
        {
            InitializeComponent();
        }

        /// <summary>
        /// テキストボックスのクリア
        /// </summary>
        public void ClearText()
        {
            this.txtPassward.Clear();
            this.txtNewPassward.Clear();
            this.txtChkPassward.Clear();
        }

        /// <summary>
        /// 全角文字をテキストボックスに入力させない処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">キー入力情報</param>
        private void txtPassward_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 文字列チェック
            clsString clschk = new clsString();
            if (clschk.IsNotShiftJis(e.KeyChar.ToString()))
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナ (自動生成)

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.lblPassward2 = new System.Windows.Forms.Label();
            this.lblPassward1 = new System.Windows.Forms.Label();
            this.lblPassward = new System.Windows.Forms.Label();

            this.txtPassward = new ExTextBox();
            this.txtChkPassward = new ExTextBox();
            this.txtNewPassward = new ExTextBox();
            this.SuspendLayout();
            // 
            // lblPassward2
            // 
            this.lblPassward2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPassward2.Location = new System.Drawing.Point(3, 89);
            this.lblPassward2.Name = "lblPassward2";
            this.lblPassward2.Size = new System.Drawing.Size(165, 20);
            this.lblPassward2.TabIndex = 23;
            this.lblPassward2.Text = "新しいパスワードの確認";
            this.lblPassward2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPassward1
            // 
            this.lblPassward1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPassward1.Location = new System.Drawing.Point(47, 50);
            this.lblPassward1.Name = "lblPassward1";
            this.lblPassward1.Size = new System.Drawing.Size(121, 20);
            this.lblPassward1.TabIndex = 21;
            this.lblPassward1.Text = "新しいパスワード";
            this.lblPassward1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPassward
            // 
            this.lblPassward.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPassward.Location = new System.Drawing.Point(47, 15);
            this.lblPassward.Name = "lblPassward";
            this.lblPassward.Size = new System.Drawing.Size(121, 20);
            this.lblPassward.TabIndex = 20;
            this.lblPassward.Text = "現在のパスワード";
            this.lblPassward.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPassward
            //
            this.txtPassward.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtPassward.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPassward.Location = new System.Drawing.Point(174, 15);
            this.txtPassward.MaxLength = 16;
            this.txtPassward.Name = "txtPassward";
            this.txtPassward.PasswordChar = '*';
            this.txtPassward.pIsComma = false;
            this.txtPassward.pIsSpace = false;
            this.txtPassward.pMaxByteLength = 16;
            this.txtPassward.Size = new System.Drawing.Size(247, 20);
            this.txtPassward.TabIndex = 1;
            this.txtPassward.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPassward_KeyPress);
            //
            // txtChkPassward
            //
            this.txtChkPassward.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtChkPassward.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtChkPassward.Location = new System.Drawing.Point(174, 86);
            this.txtChkPassward.MaxLength = 16;
            this.txtChkPassward.Name = "txtChkPassward";
            this.txtChkPassward.PasswordChar = '*';
            this.txtChkPassward.pIsComma = false;
            this.txtChkPassward.pIsSpace = false;
            this.txtChkPassward.pMaxByteLength = 16;
            this.txtChkPassward.Size = new System.Drawing.Size(247, 20);
            this.txtChkPassward.TabIndex = 3;
            this.txtChkPassward.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPassward_KeyPress);
            //
            // txtNewPassward
            //
            this.txtNewPassward.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtNewPassward.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtNewPassward.Location = new System.Drawing.Point(174, 49);
            this.txtNewPassward.MaxLength = 16;
            this.txtNewPassward.Name = "txtNewPassward";
            this.txtNewPassward.PasswordChar = '*';
            this.txtNewPassward.pIsComma = false;
            this.txtNewPassward.pIsSpace = false;
            this.txtNewPassward.pMaxByteLength = 16;
            this.txtNewPassward.Size = new System.Drawing.Size(247, 20);
            this.txtNewPassward.TabIndex = 2;
            this.txtNewPassward.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPassward_KeyPress);
            // 
            // ucPassward
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtPassward);
            this.Controls.Add(this.lblPassward2);
            this.Controls.Add(this.txtChkPassward);
            this.Controls.Add(this.lblPassward1);
            this.Controls.Add(this.lblPassward);
            this.Controls.Add(this.txtNewPassward);
            this.Name = "ucPassward";
            this.Size = new System.Drawing.Size(433, 121);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.Label lblPassward2;
        private System.Windows.Forms.Label lblPassward1;
        private System.Windows.Forms.Label lblPassward;

        /// <summary>
        /// テキストボックス
        /// </summary>
        public ExTextBox txtPassward;

        /// <summary>
        /// テキストボックス
        /// </summary>
        public ExTextBox txtNewPassward;

        /// <summary>
        /// テキストボックス
        /// </summary>
        public ExTextBox txtChkPassward;
    }
}
