namespace AnalysisMD {
	partial class frmDisplaySettingReceiver {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.chkReceiver6 = new System.Windows.Forms.CheckBox();
			this.chkReceiver5 = new System.Windows.Forms.CheckBox();
			this.chkReceiver4 = new System.Windows.Forms.CheckBox();
			this.chkReceiver3 = new System.Windows.Forms.CheckBox();
			this.chkReceiver2 = new System.Windows.Forms.CheckBox();
			this.chkReceiver1 = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// chkReceiver6
			// 
			this.chkReceiver6.BackColor = System.Drawing.Color.DarkOrange;
			this.chkReceiver6.Checked = true;
			this.chkReceiver6.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkReceiver6.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.chkReceiver6.Location = new System.Drawing.Point(12, 142);
			this.chkReceiver6.Name = "chkReceiver6";
			this.chkReceiver6.Size = new System.Drawing.Size(223, 17);
			this.chkReceiver6.TabIndex = 196;
			this.chkReceiver6.Text = "受信器６";
			this.chkReceiver6.UseVisualStyleBackColor = false;
			// 
			// chkReceiver5
			// 
			this.chkReceiver5.BackColor = System.Drawing.Color.DarkOrange;
			this.chkReceiver5.Checked = true;
			this.chkReceiver5.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkReceiver5.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.chkReceiver5.Location = new System.Drawing.Point(12, 115);
			this.chkReceiver5.Name = "chkReceiver5";
			this.chkReceiver5.Size = new System.Drawing.Size(223, 17);
			this.chkReceiver5.TabIndex = 195;
			this.chkReceiver5.Text = "受信器５";
			this.chkReceiver5.UseVisualStyleBackColor = false;
			// 
			// chkReceiver4
			// 
			this.chkReceiver4.BackColor = System.Drawing.Color.DarkOrange;
			this.chkReceiver4.Checked = true;
			this.chkReceiver4.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkReceiver4.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.chkReceiver4.Location = new System.Drawing.Point(12, 88);
			this.chkReceiver4.Name = "chkReceiver4";
			this.chkReceiver4.Size = new System.Drawing.Size(223, 17);
			this.chkReceiver4.TabIndex = 194;
			this.chkReceiver4.Text = "受信器４";
			this.chkReceiver4.UseVisualStyleBackColor = false;
			// 
			// chkReceiver3
			// 
			this.chkReceiver3.BackColor = System.Drawing.Color.DarkOrange;
			this.chkReceiver3.Checked = true;
			this.chkReceiver3.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkReceiver3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.chkReceiver3.Location = new System.Drawing.Point(12, 60);
			this.chkReceiver3.Name = "chkReceiver3";
			this.chkReceiver3.Size = new System.Drawing.Size(223, 17);
			this.chkReceiver3.TabIndex = 193;
			this.chkReceiver3.Text = "受信器３";
			this.chkReceiver3.UseVisualStyleBackColor = false;
			// 
			// chkReceiver2
			// 
			this.chkReceiver2.BackColor = System.Drawing.Color.DarkOrange;
			this.chkReceiver2.Checked = true;
			this.chkReceiver2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkReceiver2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.chkReceiver2.Location = new System.Drawing.Point(12, 33);
			this.chkReceiver2.Name = "chkReceiver2";
			this.chkReceiver2.Size = new System.Drawing.Size(223, 17);
			this.chkReceiver2.TabIndex = 192;
			this.chkReceiver2.Text = "受信器２";
			this.chkReceiver2.UseVisualStyleBackColor = false;
			// 
			// chkReceiver1
			// 
			this.chkReceiver1.BackColor = System.Drawing.Color.DarkOrange;
			this.chkReceiver1.Checked = true;
			this.chkReceiver1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkReceiver1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.chkReceiver1.Location = new System.Drawing.Point(12, 5);
			this.chkReceiver1.Name = "chkReceiver1";
			this.chkReceiver1.Size = new System.Drawing.Size(223, 17);
			this.chkReceiver1.TabIndex = 191;
			this.chkReceiver1.Text = "受信器１";
			this.chkReceiver1.UseVisualStyleBackColor = false;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnOK.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnOK.Location = new System.Drawing.Point(65, 192);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(91, 23);
			this.btnOK.TabIndex = 191;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnCancel.Location = new System.Drawing.Point(177, 192);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(91, 23);
			this.btnCancel.TabIndex = 192;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.chkReceiver1);
			this.panel1.Controls.Add(this.chkReceiver6);
			this.panel1.Controls.Add(this.chkReceiver2);
			this.panel1.Controls.Add(this.chkReceiver5);
			this.panel1.Controls.Add(this.chkReceiver3);
			this.panel1.Controls.Add(this.chkReceiver4);
			this.panel1.Location = new System.Drawing.Point(12, 12);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(256, 174);
			this.panel1.TabIndex = 193;
			// 
			// frmDisplaySettingReceiver
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.ClientSize = new System.Drawing.Size(288, 227);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDisplaySettingReceiver";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "受信器表示設定";
			this.Load += new System.EventHandler(this.frmDisplaySetting_Load);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.CheckBox chkReceiver6;
		private System.Windows.Forms.CheckBox chkReceiver5;
		private System.Windows.Forms.CheckBox chkReceiver4;
		private System.Windows.Forms.CheckBox chkReceiver3;
		private System.Windows.Forms.CheckBox chkReceiver2;
		private System.Windows.Forms.CheckBox chkReceiver1;
	}
}
