namespace AnalysisMD {
	partial class frmLogin {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.ucLogin = new AnalysisMD.uc.ucLogin();
			this.lblTitle = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.panel3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(162, 7);
			this.btnOk.Size = new System.Drawing.Size(120, 32);
			this.btnOk.Text = "ログイン";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Visible = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.ucLogin);
			this.panel2.Controls.Add(this.lblTitle);
			// 
			// panel1
			// 
			this.panel1.Size = new System.Drawing.Size(444, 46);
			// 
			// ucLogin
			// 
			this.ucLogin.Location = new System.Drawing.Point(4, 46);
			this.ucLogin.Name = "ucLogin";
			this.ucLogin.Size = new System.Drawing.Size(380, 117);
			this.ucLogin.TabIndex = 3;
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(77, 11);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(218, 32);
			this.lblTitle.TabIndex = 13;
			this.lblTitle.Text = "ログインするユーザIDを選択し、\r\nパスワードを入力してください";
			// 
			// toolTip
			// 
			this.toolTip.AutoPopDelay = 7000;
			this.toolTip.InitialDelay = 300;
			this.toolTip.IsBalloon = true;
			this.toolTip.ReshowDelay = 100;
			// 
			// frmLogin
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(533, 319);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLogin";
			this.p_IsClose = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ログイン";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLogin_FormClosing);
			this.Load += new System.EventHandler(this.frmLogin_Load);
			this.Shown += new System.EventHandler(this.frmLogin_Shown);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmLogin_Paint);
			this.panel3.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private AnalysisMD.uc.ucLogin ucLogin;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.ToolTip toolTip;
	}
}
