namespace AnalysisMD
{
	partial class frmOpSearch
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

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			this.cmbUserID = new AnalysisMD.ctl.ExComboBox();
			this.chkUserID = new System.Windows.Forms.CheckBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnSearch = new System.Windows.Forms.Button();
			this.chkPeriod = new System.Windows.Forms.CheckBox();
			this.gpPeriod = new System.Windows.Forms.GroupBox();
			this.ucPeriod1 = new AnalysisMD.uc.ucPeriod2();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbReceiverID = new AnalysisMD.ctl.ExComboBox();
			this.chkReceiverID = new System.Windows.Forms.CheckBox();
			this.gpPeriod.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmbUserID
			// 
			this.cmbUserID.BackColor = System.Drawing.Color.White;
			this.cmbUserID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbUserID.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmbUserID.Font = new System.Drawing.Font("MS UI Gothic", 10F);
			this.cmbUserID.FormattingEnabled = true;
			this.cmbUserID.Location = new System.Drawing.Point(140, 133);
			this.cmbUserID.Name = "cmbUserID";
			this.cmbUserID.pCangingBackColor = System.Drawing.Color.Yellow;
			this.cmbUserID.pCangingForeColor = System.Drawing.Color.Black;
			this.cmbUserID.pCheckValue = null;
			this.cmbUserID.pDefaultBackColor = System.Drawing.Color.White;
			this.cmbUserID.pDefaultForeColor = System.Drawing.Color.Empty;
			this.cmbUserID.Size = new System.Drawing.Size(155, 21);
			this.cmbUserID.TabIndex = 76;
			// 
			// chkUserID
			// 
			this.chkUserID.AutoSize = true;
			this.chkUserID.Font = new System.Drawing.Font("MS UI Gothic", 10F);
			this.chkUserID.Location = new System.Drawing.Point(12, 134);
			this.chkUserID.Name = "chkUserID";
			this.chkUserID.Size = new System.Drawing.Size(111, 18);
			this.chkUserID.TabIndex = 77;
			this.chkUserID.Text = "ユーザIDで検索";
			this.chkUserID.UseVisualStyleBackColor = true;
			this.chkUserID.CheckedChanged += new System.EventHandler(this.chkUserID_CheckedChanged);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnClose.Font = new System.Drawing.Font("MS UI Gothic", 10F);
			this.btnClose.Location = new System.Drawing.Point(295, 276);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(108, 28);
			this.btnClose.TabIndex = 75;
			this.btnClose.Text = "閉じる";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnSearch
			// 
			this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSearch.Font = new System.Drawing.Font("MS UI Gothic", 10F);
			this.btnSearch.Location = new System.Drawing.Point(122, 276);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(108, 28);
			this.btnSearch.TabIndex = 74;
			this.btnSearch.Text = "検索";
			this.btnSearch.UseVisualStyleBackColor = true;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// chkPeriod
			// 
			this.chkPeriod.AutoSize = true;
			this.chkPeriod.Font = new System.Drawing.Font("MS UI Gothic", 10F);
			this.chkPeriod.Location = new System.Drawing.Point(12, 12);
			this.chkPeriod.Name = "chkPeriod";
			this.chkPeriod.Size = new System.Drawing.Size(93, 18);
			this.chkPeriod.TabIndex = 78;
			this.chkPeriod.Text = "日時で検索";
			this.chkPeriod.UseVisualStyleBackColor = true;
			this.chkPeriod.CheckedChanged += new System.EventHandler(this.chkPeriod_CheckedChanged);
			// 
			// gpPeriod
			// 
			this.gpPeriod.Controls.Add(this.ucPeriod1);
			this.gpPeriod.Location = new System.Drawing.Point(6, 15);
			this.gpPeriod.Name = "gpPeriod";
			this.gpPeriod.Size = new System.Drawing.Size(482, 102);
			this.gpPeriod.TabIndex = 79;
			this.gpPeriod.TabStop = false;
			// 
			// ucPeriod1
			// 
			this.ucPeriod1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ucPeriod1.EndGroupNameSize = 10F;
			this.ucPeriod1.Location = new System.Drawing.Point(16, 18);
			this.ucPeriod1.Name = "ucPeriod1";
			this.ucPeriod1.Size = new System.Drawing.Size(454, 77);
			this.ucPeriod1.StartGroupNameSize = 10F;
			this.ucPeriod1.TabIndex = 67;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 10F);
			this.label1.Location = new System.Drawing.Point(58, 231);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(185, 14);
			this.label1.TabIndex = 80;
			this.label1.Text = "※最大表示件数は5,000件です";
			// 
			// cmbReceiverID
			// 
			this.cmbReceiverID.BackColor = System.Drawing.Color.White;
			this.cmbReceiverID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbReceiverID.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmbReceiverID.Font = new System.Drawing.Font("MS UI Gothic", 10F);
			this.cmbReceiverID.FormattingEnabled = true;
			this.cmbReceiverID.Location = new System.Drawing.Point(140, 174);
			this.cmbReceiverID.Name = "cmbReceiverID";
			this.cmbReceiverID.pCangingBackColor = System.Drawing.Color.Yellow;
			this.cmbReceiverID.pCangingForeColor = System.Drawing.Color.Black;
			this.cmbReceiverID.pCheckValue = null;
			this.cmbReceiverID.pDefaultBackColor = System.Drawing.Color.White;
			this.cmbReceiverID.pDefaultForeColor = System.Drawing.Color.Empty;
			this.cmbReceiverID.Size = new System.Drawing.Size(155, 21);
			this.cmbReceiverID.TabIndex = 81;
			// 
			// chkReceiverID
			// 
			this.chkReceiverID.AutoSize = true;
			this.chkReceiverID.Font = new System.Drawing.Font("MS UI Gothic", 10F);
			this.chkReceiverID.Location = new System.Drawing.Point(12, 175);
			this.chkReceiverID.Name = "chkReceiverID";
			this.chkReceiverID.Size = new System.Drawing.Size(119, 18);
			this.chkReceiverID.TabIndex = 82;
			this.chkReceiverID.Text = "受信器IDで検索";
			this.chkReceiverID.UseVisualStyleBackColor = true;
			this.chkReceiverID.CheckedChanged += new System.EventHandler(this.chkReceiverID_CheckedChanged);
			// 
			// frmOpSearch
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.ClientSize = new System.Drawing.Size(508, 331);
			this.Controls.Add(this.cmbReceiverID);
			this.Controls.Add(this.chkReceiverID);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.chkPeriod);
			this.Controls.Add(this.gpPeriod);
			this.Controls.Add(this.cmbUserID);
			this.Controls.Add(this.chkUserID);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnSearch);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOpSearch";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "操作履歴検索";
			this.Load += new System.EventHandler(this.frmOpSearch_Load);
			this.gpPeriod.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private AnalysisMD.ctl.ExComboBox cmbUserID;
		private System.Windows.Forms.CheckBox chkUserID;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.CheckBox chkPeriod;
		private System.Windows.Forms.GroupBox gpPeriod;
		private AnalysisMD.uc.ucPeriod2 ucPeriod1;
		private System.Windows.Forms.Label label1;
		private AnalysisMD.ctl.ExComboBox cmbReceiverID;
		private System.Windows.Forms.CheckBox chkReceiverID;
	}
}
