namespace AnalysisMD
{
    partial class frmDataRead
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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvTransmitter = new System.Windows.Forms.DataGridView();
            this.colSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colReceiverID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTransmitterID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLastDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemain = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gpStart = new System.Windows.Forms.GroupBox();
            this.rdoFirstData = new System.Windows.Forms.RadioButton();
            this.rdoDate = new System.Windows.Forms.RadioButton();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.prgDataRead = new System.Windows.Forms.ProgressBar();
            this.lblErr = new System.Windows.Forms.Label();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransmitter)).BeginInit();
            this.gpStart.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvTransmitter
            // 
            this.dgvTransmitter.AllowUserToAddRows = false;
            this.dgvTransmitter.AllowUserToDeleteRows = false;
            this.dgvTransmitter.AllowUserToResizeRows = false;
            this.dgvTransmitter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvTransmitter.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvTransmitter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTransmitter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelect,
            this.colReceiverID,
            this.colTransmitterID,
            this.colName,
            this.colLastDate,
            this.colStatus,
            this.colRemain});
            this.dgvTransmitter.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.dgvTransmitter.Location = new System.Drawing.Point(12, 12);
            this.dgvTransmitter.MultiSelect = false;
            this.dgvTransmitter.Name = "dgvTransmitter";
            this.dgvTransmitter.RowHeadersVisible = false;
            this.dgvTransmitter.RowTemplate.Height = 21;
            this.dgvTransmitter.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTransmitter.Size = new System.Drawing.Size(660, 300);
            this.dgvTransmitter.TabIndex = 0;
            // 
            // colSelect
            // 
            this.colSelect.HeaderText = "収集";
            this.colSelect.Name = "colSelect";
            this.colSelect.Width = 44;
            // 
            // colReceiverID
            // 
            this.colReceiverID.HeaderText = "受信器ID";
            this.colReceiverID.Name = "colReceiverID";
            this.colReceiverID.ReadOnly = true;
            this.colReceiverID.Width = 80;
            // 
            // colTransmitterID
            // 
            this.colTransmitterID.HeaderText = "送信器ID";
            this.colTransmitterID.Name = "colTransmitterID";
            this.colTransmitterID.ReadOnly = true;
            this.colTransmitterID.Width = 80;
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.HeaderText = "送信器名称";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // colLastDate
            // 
            this.colLastDate.HeaderText = "最終収録日時";
            this.colLastDate.Name = "colLastDate";
            this.colLastDate.ReadOnly = true;
            this.colLastDate.Width = 150;
            // 
            // colStatus
            // 
            this.colStatus.HeaderText = "状態";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.Width = 90;
            // 
            // colRemain
            // 
            this.colRemain.HeaderText = "残りデータ数";
            this.colRemain.Name = "colRemain";
            this.colRemain.ReadOnly = true;
            this.colRemain.Visible = false;
            this.colRemain.Width = 90;
            // 
            // gpStart
            // 
            this.gpStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gpStart.Controls.Add(this.rdoFirstData);
            this.gpStart.Controls.Add(this.rdoDate);
            this.gpStart.Controls.Add(this.dtpStart);
            this.gpStart.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.gpStart.Location = new System.Drawing.Point(12, 320);
            this.gpStart.Name = "gpStart";
            this.gpStart.Size = new System.Drawing.Size(400, 76);
            this.gpStart.TabIndex = 1;
            this.gpStart.TabStop = false;
            this.gpStart.Text = "収集開始日時";
            // 
            // rdoFirstData
            // 
            this.rdoFirstData.AutoSize = true;
            this.rdoFirstData.Checked = true;
            this.rdoFirstData.Location = new System.Drawing.Point(12, 22);
            this.rdoFirstData.Name = "rdoFirstData";
            this.rdoFirstData.Size = new System.Drawing.Size(123, 18);
            this.rdoFirstData.TabIndex = 0;
            this.rdoFirstData.TabStop = true;
            this.rdoFirstData.Text = "先頭データから";
            this.rdoFirstData.UseVisualStyleBackColor = true;
            // 
            // rdoDate
            // 
            this.rdoDate.AutoSize = true;
            this.rdoDate.Location = new System.Drawing.Point(12, 48);
            this.rdoDate.Name = "rdoDate";
            this.rdoDate.Size = new System.Drawing.Size(95, 18);
            this.rdoDate.TabIndex = 1;
            this.rdoDate.Text = "日時指定";
            this.rdoDate.UseVisualStyleBackColor = true;
            this.rdoDate.CheckedChanged += new System.EventHandler(this.rdoDate_CheckedChanged);
            // 
            // dtpStart
            // 
            this.dtpStart.CustomFormat = "yyyy/MM/dd HH:mm";
            this.dtpStart.Enabled = false;
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(150, 46);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(170, 21);
            this.dtpStart.TabIndex = 2;
            // 
            // prgDataRead
            // 
            this.prgDataRead.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.prgDataRead.Location = new System.Drawing.Point(12, 404);
            this.prgDataRead.Name = "prgDataRead";
            this.prgDataRead.Size = new System.Drawing.Size(660, 20);
            this.prgDataRead.TabIndex = 2;
            // 
            // lblErr
            // 
            this.lblErr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblErr.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.lblErr.ForeColor = System.Drawing.Color.Red;
            this.lblErr.Location = new System.Drawing.Point(12, 430);
            this.lblErr.Name = "lblErr";
            this.lblErr.Size = new System.Drawing.Size(360, 28);
            this.lblErr.TabIndex = 3;
            this.lblErr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnStart
            // 
            this.btnStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStart.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.btnStart.Location = new System.Drawing.Point(384, 430);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(90, 28);
            this.btnStart.TabIndex = 4;
            this.btnStart.Text = "収集開始";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.btnCancel.Location = new System.Drawing.Point(483, 430);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "収集中止";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.btnClose.Location = new System.Drawing.Point(582, 430);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 468);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(684, 22);
            this.statusStrip1.TabIndex = 7;
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 17);
            // 
            // frmDataRead
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 490);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.lblErr);
            this.Controls.Add(this.prgDataRead);
            this.Controls.Add(this.gpStart);
            this.Controls.Add(this.dgvTransmitter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimizeBox = true;
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "frmDataRead";
            this.Text = "収録データ収集";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDataRead_FormClosing);
            this.Load += new System.EventHandler(this.frmDataRead_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransmitter)).EndInit();
            this.gpStart.ResumeLayout(false);
            this.gpStart.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgvTransmitter;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReceiverID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTransmitterID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLastDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRemain;
        private System.Windows.Forms.GroupBox gpStart;
        private System.Windows.Forms.RadioButton rdoFirstData;
        private System.Windows.Forms.RadioButton rdoDate;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.ProgressBar prgDataRead;
        private System.Windows.Forms.Label lblErr;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
    }
}
