/*
 * Designer part of frmFTPExtraction: the extraction times of the operation and alarm history
 * files, a grid of transmitters with the extraction time of their log data, and 更新 / 閉じる.
 */
namespace AnalysisMD
{
    partial class frmFTPExtraction
    {
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.gpHistory = new System.Windows.Forms.GroupBox();
            this.lblOpExtract = new System.Windows.Forms.Label();
            this.dtpOpExtract = new System.Windows.Forms.DateTimePicker();
            this.lblAlarmExtract = new System.Windows.Forms.Label();
            this.dtpAlarmExtract = new System.Windows.Forms.DateTimePicker();
            this.lblTransmitter = new System.Windows.Forms.Label();
            this.dgvTransmitter = new System.Windows.Forms.DataGridView();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExtractTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblNote = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gpHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransmitter)).BeginInit();
            this.SuspendLayout();
            // 
            // gpHistory
            // 
            this.gpHistory.Controls.Add(this.lblOpExtract);
            this.gpHistory.Controls.Add(this.dtpOpExtract);
            this.gpHistory.Controls.Add(this.lblAlarmExtract);
            this.gpHistory.Controls.Add(this.dtpAlarmExtract);
            this.gpHistory.Location = new System.Drawing.Point(12, 12);
            this.gpHistory.Name = "gpHistory";
            this.gpHistory.Size = new System.Drawing.Size(456, 84);
            this.gpHistory.TabIndex = 0;
            this.gpHistory.TabStop = false;
            this.gpHistory.Text = "操作履歴・警報履歴のFTP送信";
            // 
            // lblOpExtract
            // 
            this.lblOpExtract.AutoSize = true;
            this.lblOpExtract.Location = new System.Drawing.Point(16, 26);
            this.lblOpExtract.Name = "lblOpExtract";
            this.lblOpExtract.TabIndex = 0;
            this.lblOpExtract.Text = "操作履歴の抽出日時";
            // 
            // dtpOpExtract
            // 
            this.dtpOpExtract.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.dtpOpExtract.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpOpExtract.Location = new System.Drawing.Point(170, 22);
            this.dtpOpExtract.Name = "dtpOpExtract";
            this.dtpOpExtract.Size = new System.Drawing.Size(170, 19);
            this.dtpOpExtract.TabIndex = 1;
            // 
            // lblAlarmExtract
            // 
            this.lblAlarmExtract.AutoSize = true;
            this.lblAlarmExtract.Location = new System.Drawing.Point(16, 54);
            this.lblAlarmExtract.Name = "lblAlarmExtract";
            this.lblAlarmExtract.TabIndex = 2;
            this.lblAlarmExtract.Text = "警報履歴の抽出日時";
            // 
            // dtpAlarmExtract
            // 
            this.dtpAlarmExtract.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.dtpAlarmExtract.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAlarmExtract.Location = new System.Drawing.Point(170, 50);
            this.dtpAlarmExtract.Name = "dtpAlarmExtract";
            this.dtpAlarmExtract.Size = new System.Drawing.Size(170, 19);
            this.dtpAlarmExtract.TabIndex = 3;
            // 
            // lblTransmitter
            // 
            this.lblTransmitter.AutoSize = true;
            this.lblTransmitter.Location = new System.Drawing.Point(12, 108);
            this.lblTransmitter.Name = "lblTransmitter";
            this.lblTransmitter.TabIndex = 1;
            this.lblTransmitter.Text = "収録データのFTP送信（送信器ごとの抽出日時）";
            // 
            // dgvTransmitter
            // 
            this.dgvTransmitter.AllowUserToAddRows = false;
            this.dgvTransmitter.AllowUserToDeleteRows = false;
            this.dgvTransmitter.AllowUserToResizeRows = false;
            this.dgvTransmitter.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvTransmitter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTransmitter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colID,
            this.colName,
            this.colExtractTime});
            this.dgvTransmitter.Location = new System.Drawing.Point(12, 126);
            this.dgvTransmitter.MultiSelect = false;
            this.dgvTransmitter.Name = "dgvTransmitter";
            this.dgvTransmitter.RowHeadersVisible = false;
            this.dgvTransmitter.RowTemplate.Height = 21;
            this.dgvTransmitter.Size = new System.Drawing.Size(456, 220);
            this.dgvTransmitter.TabIndex = 2;
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(12, 354);
            this.lblNote.Name = "lblNote";
            this.lblNote.TabIndex = 3;
            this.lblNote.Text = "※ 次回のFTP送信では、抽出日時より後のデータを送信します。";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(272, 378);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(95, 30);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "更新";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(373, 378);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "閉じる";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // colID
            // 
            this.colID.HeaderText = "送信器ID";
            this.colID.Name = "colID";
            this.colID.ReadOnly = true;
            this.colID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colID.Width = 80;
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.HeaderText = "送信器名称";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colExtractTime
            // 
            this.colExtractTime.HeaderText = "抽出日時";
            this.colExtractTime.MaxInputLength = 19;
            this.colExtractTime.Name = "colExtractTime";
            this.colExtractTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colExtractTime.Width = 150;
            // 
            // frmFTPExtraction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 420);
            this.Controls.Add(this.gpHistory);
            this.Controls.Add(this.lblTransmitter);
            this.Controls.Add(this.dgvTransmitter);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.CancelButton = this.btnCancel;
            this.Name = "frmFTPExtraction";
            this.ShowInTaskbar = false;
            this.Text = "FTP抽出日時";
            this.Load += new System.EventHandler(this.frmFTPExtraction_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransmitter)).EndInit();
            this.gpHistory.ResumeLayout(false);
            this.gpHistory.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox gpHistory;
        private System.Windows.Forms.Label lblOpExtract;
        private System.Windows.Forms.DateTimePicker dtpOpExtract;
        private System.Windows.Forms.Label lblAlarmExtract;
        private System.Windows.Forms.DateTimePicker dtpAlarmExtract;
        private System.Windows.Forms.Label lblTransmitter;
        private System.Windows.Forms.DataGridView dgvTransmitter;
        private System.Windows.Forms.DataGridViewTextBoxColumn colID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExtractTime;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
