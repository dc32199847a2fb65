namespace AnalysisMD
{
    partial class frmAlarmSearch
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

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.ucPeriod1 = new AnalysisMD.uc.ucPeriod2();
            this.cmbTransmitterID = new AnalysisMD.ctl.ExComboBox();
            this.chkTransmitter = new System.Windows.Forms.CheckBox();
            this.chkPeriod = new System.Windows.Forms.CheckBox();
            this.gpPeriod = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbReceiverID = new AnalysisMD.ctl.ExComboBox();
            this.chkReceiverID = new System.Windows.Forms.CheckBox();
            this.gpPeriod.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSearch
            // 
            this.btnSearch.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.btnSearch.Location = new System.Drawing.Point(122, 276);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(108, 28);
            this.btnSearch.TabIndex = 65;
            this.btnSearch.Text = "検索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.btnClose.Location = new System.Drawing.Point(295, 276);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(108, 28);
            this.btnClose.TabIndex = 66;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ucPeriod1
            // 
            this.ucPeriod1.EndGroupNameSize = 10F;
            this.ucPeriod1.Location = new System.Drawing.Point(16, 18);
            this.ucPeriod1.Name = "ucPeriod1";
            this.ucPeriod1.Size = new System.Drawing.Size(454, 77);
            this.ucPeriod1.StartGroupNameSize = 10F;
            this.ucPeriod1.TabIndex = 67;
            // 
            // cmbTransmitterID
            // 
            this.cmbTransmitterID.BackColor = System.Drawing.Color.White;
            this.cmbTransmitterID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTransmitterID.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbTransmitterID.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.cmbTransmitterID.FormattingEnabled = true;
            this.cmbTransmitterID.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cmbTransmitterID.Location = new System.Drawing.Point(153, 172);
            this.cmbTransmitterID.Name = "cmbTransmitterID";
            this.cmbTransmitterID.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbTransmitterID.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbTransmitterID.pCheckValue = null;
            this.cmbTransmitterID.pDefaultBackColor = System.Drawing.Color.White;
            this.cmbTransmitterID.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbTransmitterID.Size = new System.Drawing.Size(155, 21);
            this.cmbTransmitterID.TabIndex = 68;
            // 
            // chkTransmitter
            // 
            this.chkTransmitter.AutoSize = true;
            this.chkTransmitter.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.chkTransmitter.Location = new System.Drawing.Point(12, 175);
            this.chkTransmitter.Name = "chkTransmitter";
            this.chkTransmitter.Size = new System.Drawing.Size(119, 18);
            this.chkTransmitter.TabIndex = 71;
            this.chkTransmitter.Text = "送信器IDで検索";
            this.chkTransmitter.UseVisualStyleBackColor = true;
            this.chkTransmitter.CheckedChanged += new System.EventHandler(this.chkTransmitter_CheckedChanged);
            // 
            // chkPeriod
            // 
            this.chkPeriod.AutoSize = true;
            this.chkPeriod.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.chkPeriod.Location = new System.Drawing.Point(12, 12);
            this.chkPeriod.Name = "chkPeriod";
            this.chkPeriod.Size = new System.Drawing.Size(93, 18);
            this.chkPeriod.TabIndex = 72;
            this.chkPeriod.Text = "日時で検索";
            this.chkPeriod.UseVisualStyleBackColor = true;
            this.chkPeriod.CheckedChanged += new System.EventHandler(this.chkPeriod_CheckedChanged);
            // 
            // gpPeriod
            // 
            this.gpPeriod.Controls.Add(this.ucPeriod1);
            this.gpPeriod.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.gpPeriod.Location = new System.Drawing.Point(6, 15);
            this.gpPeriod.Name = "gpPeriod";
            this.gpPeriod.Size = new System.Drawing.Size(482, 110);
            this.gpPeriod.TabIndex = 73;
            this.gpPeriod.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label1.Location = new System.Drawing.Point(58, 231);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(185, 14);
            this.label1.TabIndex = 81;
            this.label1.Text = "※最大表示件数は3,000件です";
            // 
            // cmbReceiverID
            // 
            this.cmbReceiverID.BackColor = System.Drawing.Color.White;
            this.cmbReceiverID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReceiverID.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbReceiverID.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.cmbReceiverID.FormattingEnabled = true;
            this.cmbReceiverID.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cmbReceiverID.Location = new System.Drawing.Point(153, 131);
            this.cmbReceiverID.Name = "cmbReceiverID";
            this.cmbReceiverID.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbReceiverID.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbReceiverID.pCheckValue = null;
            this.cmbReceiverID.pDefaultBackColor = System.Drawing.Color.White;
            this.cmbReceiverID.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbReceiverID.Size = new System.Drawing.Size(155, 21);
            this.cmbReceiverID.TabIndex = 82;
            // 
            // chkReceiverID
            // 
            this.chkReceiverID.AutoSize = true;
            this.chkReceiverID.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.chkReceiverID.Location = new System.Drawing.Point(12, 134);
            this.chkReceiverID.Name = "chkReceiverID";
            this.chkReceiverID.Size = new System.Drawing.Size(119, 18);
            this.chkReceiverID.TabIndex = 83;
            this.chkReceiverID.Text = "受信器IDで検索";
            this.chkReceiverID.UseVisualStyleBackColor = true;
            this.chkReceiverID.CheckedChanged += new System.EventHandler(this.chkReceiverID_CheckedChanged);
            // 
            // frmAlarmSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.ClientSize = new System.Drawing.Size(508, 331);
            this.Controls.Add(this.cmbReceiverID);
            this.Controls.Add(this.chkReceiverID);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbTransmitterID);
            this.Controls.Add(this.chkTransmitter);
            this.Controls.Add(this.chkPeriod);
            this.Controls.Add(this.gpPeriod);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSearch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAlarmSearch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "警報履歴検索";
            this.Load += new System.EventHandler(this.frmArarmSerach_Load);
            this.gpPeriod.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnClose;
        private AnalysisMD.uc.ucPeriod2 ucPeriod1;
        private AnalysisMD.ctl.ExComboBox cmbTransmitterID;
        private System.Windows.Forms.CheckBox chkTransmitter;
        private System.Windows.Forms.CheckBox chkPeriod;
        private System.Windows.Forms.GroupBox gpPeriod;
        private System.Windows.Forms.Label label1;
        private AnalysisMD.ctl.ExComboBox cmbReceiverID;
        private System.Windows.Forms.CheckBox chkReceiverID;
    }
}
