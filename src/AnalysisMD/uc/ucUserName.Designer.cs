namespace AnalysisMD.uc
{
    partial class ucUserName
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナによって生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblAuth = new System.Windows.Forms.Label();
            this.lblUserID = new System.Windows.Forms.Label();
            this.gpUser = new System.Windows.Forms.GroupBox();
            this.lblAuthTitle = new System.Windows.Forms.Label();
            this.lblFullNameTitle = new System.Windows.Forms.Label();
            this.lblUserIDTitle = new System.Windows.Forms.Label();
            this.lblFullName = new System.Windows.Forms.Label();
            this.gpUser.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAuth
            // 
            this.lblAuth.BackColor = System.Drawing.Color.White;
            this.lblAuth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAuth.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAuth.ForeColor = System.Drawing.Color.Maroon;
            this.lblAuth.Location = new System.Drawing.Point(96, 72);
            this.lblAuth.Name = "lblAuth";
            this.lblAuth.Size = new System.Drawing.Size(244, 22);
            this.lblAuth.TabIndex = 20;
            this.lblAuth.Text = "管理者";
            this.lblAuth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUserID
            // 
            this.lblUserID.BackColor = System.Drawing.Color.White;
            this.lblUserID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblUserID.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUserID.Location = new System.Drawing.Point(96, 45);
            this.lblUserID.Name = "lblUserID";
            this.lblUserID.Size = new System.Drawing.Size(244, 22);
            this.lblUserID.TabIndex = 19;
            this.lblUserID.Text = "TEST";
            this.lblUserID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUserID.UseMnemonic = false;
            // 
            // gpUser
            // 
            this.gpUser.Controls.Add(this.lblAuthTitle);
            this.gpUser.Controls.Add(this.lblFullNameTitle);
            this.gpUser.Controls.Add(this.lblUserIDTitle);
            this.gpUser.Controls.Add(this.lblFullName);
            this.gpUser.Controls.Add(this.lblAuth);
            this.gpUser.Controls.Add(this.lblUserID);
            this.gpUser.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpUser.Location = new System.Drawing.Point(9, 3);
            this.gpUser.Name = "gpUser";
            this.gpUser.Size = new System.Drawing.Size(362, 102);
            this.gpUser.TabIndex = 21;
            this.gpUser.TabStop = false;
            this.gpUser.Text = "ユーザ";
            // 
            // lblAuthTitle
            // 
            this.lblAuthTitle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAuthTitle.Location = new System.Drawing.Point(8, 73);
            this.lblAuthTitle.Name = "lblAuthTitle";
            this.lblAuthTitle.Size = new System.Drawing.Size(82, 20);
            this.lblAuthTitle.TabIndex = 25;
            this.lblAuthTitle.Text = "権限";
            this.lblAuthTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFullNameTitle
            // 
            this.lblFullNameTitle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFullNameTitle.Location = new System.Drawing.Point(8, 18);
            this.lblFullNameTitle.Name = "lblFullNameTitle";
            this.lblFullNameTitle.Size = new System.Drawing.Size(82, 20);
            this.lblFullNameTitle.TabIndex = 24;
            this.lblFullNameTitle.Text = "フルネーム";
            this.lblFullNameTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUserIDTitle
            // 
            this.lblUserIDTitle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUserIDTitle.Location = new System.Drawing.Point(11, 46);
            this.lblUserIDTitle.Name = "lblUserIDTitle";
            this.lblUserIDTitle.Size = new System.Drawing.Size(79, 20);
            this.lblUserIDTitle.TabIndex = 23;
            this.lblUserIDTitle.Text = "ユーザID";
            this.lblUserIDTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFullName
            // 
            this.lblFullName.BackColor = System.Drawing.Color.White;
            this.lblFullName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFullName.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFullName.Location = new System.Drawing.Point(96, 17);
            this.lblFullName.Name = "lblFullName";
            this.lblFullName.Size = new System.Drawing.Size(244, 22);
            this.lblFullName.TabIndex = 22;
            this.lblFullName.Text = "Fullname";
            this.lblFullName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFullName.UseMnemonic = false;
            // 
            // ucUserName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gpUser);
            this.Name = "ucUserName";
            this.Size = new System.Drawing.Size(381, 108);
            this.Load += new System.EventHandler(this.ucUserName_Load);
            this.gpUser.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblUserIDTitle;
        public System.Windows.Forms.Label lblUserID;
        private System.Windows.Forms.Label lblAuthTitle;
        public System.Windows.Forms.Label lblAuth;
        private System.Windows.Forms.Label lblFullNameTitle;
        public System.Windows.Forms.Label lblFullName;
        private System.Windows.Forms.GroupBox gpUser;
    }
}
