namespace AnalysisMD.uc
{
    partial class ucUser
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPassward1 = new System.Windows.Forms.Label();
            this.lbluserid = new System.Windows.Forms.Label();
            this.lblPassward2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txtFullName = new ExTextBox();
            this.txtUser = new ExTextBox();
            this.txtChkPassward = new ExTextBox();
            this.txtPassward = new ExTextBox();
            this.SuspendLayout();
            // 
            // lblPassward1
            // 
            this.lblPassward1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPassward1.Location = new System.Drawing.Point(6, 73);
            this.lblPassward1.Name = "lblPassward1";
            this.lblPassward1.Size = new System.Drawing.Size(184, 20);
            this.lblPassward1.TabIndex = 15;
            this.lblPassward1.Text = "パスワード";
            this.lblPassward1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbluserid
            // 
            this.lbluserid.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbluserid.Location = new System.Drawing.Point(9, 3);
            this.lbluserid.Name = "lbluserid";
            this.lbluserid.Size = new System.Drawing.Size(181, 20);
            this.lbluserid.TabIndex = 14;
            this.lbluserid.Text = "ユーザID";
            this.lbluserid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPassward2
            // 
            this.lblPassward2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPassward2.Location = new System.Drawing.Point(0, 110);
            this.lblPassward2.Name = "lblPassward2";
            this.lblPassward2.Size = new System.Drawing.Size(190, 20);
            this.lblPassward2.TabIndex = 17;
            this.lblPassward2.Text = "パスワード再入力";
            this.lblPassward2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(9, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(181, 20);
            this.label1.TabIndex = 19;
            this.label1.Text = "フルネーム";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label25.Location = new System.Drawing.Point(16, 142);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(413, 13);
            this.label25.TabIndex = 53;
            this.label25.Text = "※ユーザID、パスワードは半角英数16文字以内で入力して下さい";
            // 
            // txtFullName
            // 
            this.txtFullName.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtFullName.Location = new System.Drawing.Point(196, 36);
            this.txtFullName.MaxLength = 16;
            this.txtFullName.Name = "txtFullName";
            this.txtFullName.pIsComma = false;
            this.txtFullName.pIsPaste = true;
            this.txtFullName.pMaxByteLength = 32;
            this.txtFullName.Size = new System.Drawing.Size(247, 20);
            this.txtFullName.TabIndex = 2;
            this.txtFullName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUser_KeyPress);
            // 
            // txtUser
            // 
            this.txtUser.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtUser.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtUser.Location = new System.Drawing.Point(196, 3);
            this.txtUser.MaxLength = 16;
            this.txtUser.Name = "txtUser";
            this.txtUser.pIsComma = false;
            this.txtUser.pIsSpace = false;
            this.txtUser.pMaxByteLength = 16;
            this.txtUser.Size = new System.Drawing.Size(247, 20);
            this.txtUser.TabIndex = 1;
            this.txtUser.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUser_KeyPress);
            // 
            // txtChkPassward
            // 
            this.txtChkPassward.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtChkPassward.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtChkPassward.Location = new System.Drawing.Point(196, 108);
            this.txtChkPassward.MaxLength = 16;
            this.txtChkPassward.Name = "txtChkPassward";
            this.txtChkPassward.PasswordChar = '*';
            this.txtChkPassward.pIsComma = false;
            this.txtChkPassward.pIsSpace = false;
            this.txtChkPassward.pMaxByteLength = 16;
            this.txtChkPassward.Size = new System.Drawing.Size(247, 20);
            this.txtChkPassward.TabIndex = 4;
            this.txtChkPassward.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUser_KeyPress);
            // 
            // txtPassward
            // 
            this.txtPassward.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtPassward.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPassward.Location = new System.Drawing.Point(196, 71);
            this.txtPassward.MaxLength = 16;
            this.txtPassward.Name = "txtPassward";
            this.txtPassward.PasswordChar = '*';
            this.txtPassward.pIsComma = false;
            this.txtPassward.pIsSpace = false;
            this.txtPassward.pMaxByteLength = 16;
            this.txtPassward.Size = new System.Drawing.Size(247, 20);
            this.txtPassward.TabIndex = 3;
            this.txtPassward.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUser_KeyPress);
            // 
            // ucUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label25);
            this.Controls.Add(this.txtFullName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.lblPassward2);
            this.Controls.Add(this.txtChkPassward);
            this.Controls.Add(this.lblPassward1);
            this.Controls.Add(this.lbluserid);
            this.Controls.Add(this.txtPassward);
            this.Name = "ucUser";
            this.Size = new System.Drawing.Size(446, 163);
            this.Load += new System.EventHandler(this.ucPassward_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public ExTextBox txtUser;
        public ExTextBox txtFullName;
        public ExTextBox txtPassward;
        public ExTextBox txtChkPassward;
        private System.Windows.Forms.Label lblPassward1;
        private System.Windows.Forms.Label lbluserid;
        private System.Windows.Forms.Label lblPassward2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label25;
    }
}
