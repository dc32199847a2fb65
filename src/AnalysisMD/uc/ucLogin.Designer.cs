/*
 * Designer part of ucLogin: the rows ユーザID (list), フルネーム (label) and パスワード (masked text
 * box).
 */
namespace AnalysisMD.uc
{
    partial class ucLogin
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblUserIDTitle = new System.Windows.Forms.Label();
            this.cmbUserID = new AnalysisMD.ctl.ExComboBox();
            this.lblFullNameTitle = new System.Windows.Forms.Label();
            this.lblFullName = new System.Windows.Forms.Label();
            this.lblPasswardTitle = new System.Windows.Forms.Label();
            this.txtPassward = new ExTextBox();
            this.SuspendLayout();
            // 
            // lblUserIDTitle
            // 
            this.lblUserIDTitle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUserIDTitle.Location = new System.Drawing.Point(8, 12);
            this.lblUserIDTitle.Name = "lblUserIDTitle";
            this.lblUserIDTitle.Size = new System.Drawing.Size(90, 22);
            this.lblUserIDTitle.TabIndex = 0;
            this.lblUserIDTitle.Text = "ユーザID";
            this.lblUserIDTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbUserID
            // 
            this.cmbUserID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUserID.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbUserID.FormattingEnabled = true;
            this.cmbUserID.Location = new System.Drawing.Point(104, 12);
            this.cmbUserID.Name = "cmbUserID";
            this.cmbUserID.Size = new System.Drawing.Size(260, 21);
            this.cmbUserID.TabIndex = 1;
            this.cmbUserID.SelectedIndexChanged += new System.EventHandler(this.cmbUserID_SelectedIndexChanged);
            // 
            // lblFullNameTitle
            // 
            this.lblFullNameTitle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFullNameTitle.Location = new System.Drawing.Point(8, 46);
            this.lblFullNameTitle.Name = "lblFullNameTitle";
            this.lblFullNameTitle.Size = new System.Drawing.Size(90, 22);
            this.lblFullNameTitle.TabIndex = 2;
            this.lblFullNameTitle.Text = "フルネーム";
            this.lblFullNameTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFullName
            // 
            this.lblFullName.BackColor = System.Drawing.Color.White;
            this.lblFullName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFullName.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFullName.Location = new System.Drawing.Point(104, 46);
            this.lblFullName.Name = "lblFullName";
            this.lblFullName.Size = new System.Drawing.Size(260, 22);
            this.lblFullName.TabIndex = 3;
            this.lblFullName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFullName.UseMnemonic = false;
            // 
            // lblPasswardTitle
            // 
            this.lblPasswardTitle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPasswardTitle.Location = new System.Drawing.Point(8, 80);
            this.lblPasswardTitle.Name = "lblPasswardTitle";
            this.lblPasswardTitle.Size = new System.Drawing.Size(90, 22);
            this.lblPasswardTitle.TabIndex = 4;
            this.lblPasswardTitle.Text = "パスワード";
            this.lblPasswardTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPassward
            // 
            this.txtPassward.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtPassward.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPassward.Location = new System.Drawing.Point(104, 80);
            this.txtPassward.MaxLength = 16;
            this.txtPassward.Name = "txtPassward";
            this.txtPassward.PasswordChar = '*';
            this.txtPassward.pIsComma = false;
            this.txtPassward.pIsSpace = false;
            this.txtPassward.pMaxByteLength = 16;
            this.txtPassward.Size = new System.Drawing.Size(260, 20);
            this.txtPassward.TabIndex = 5;
            // 
            // ucLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblUserIDTitle);
            this.Controls.Add(this.cmbUserID);
            this.Controls.Add(this.lblFullNameTitle);
            this.Controls.Add(this.lblFullName);
            this.Controls.Add(this.lblPasswardTitle);
            this.Controls.Add(this.txtPassward);
            this.Name = "ucLogin";
            this.Size = new System.Drawing.Size(380, 117);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblUserIDTitle;
        public AnalysisMD.ctl.ExComboBox cmbUserID;
        private System.Windows.Forms.Label lblFullNameTitle;
        public System.Windows.Forms.Label lblFullName;
        private System.Windows.Forms.Label lblPasswardTitle;
        public ExTextBox txtPassward;
    }
}
