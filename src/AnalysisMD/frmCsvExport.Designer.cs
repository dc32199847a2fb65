namespace AnalysisMD
{
    partial class frmCsvExport
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gpPeriod = new System.Windows.Forms.GroupBox();
            this.ucPeriod = new AnalysisMD.uc.ucPeriod2();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.Prog = new System.Windows.Forms.ProgressBar();
            this.dgvTransmitterItiran = new ExDataGridView();
            this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col送信器名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col送信器ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col最新データ時刻 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col収録データ数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colグループ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col登録 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col受信器ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblStatus = new ExLabel();
            this.menuStrip2 = new System.Windows.Forms.MenuStrip();
            this.グループ表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gpPeriod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransmitterItiran)).BeginInit();
            this.menuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpPeriod
            // 
            this.gpPeriod.Controls.Add(this.ucPeriod);
            this.gpPeriod.Location = new System.Drawing.Point(6, 37);
            this.gpPeriod.Name = "gpPeriod";
            this.gpPeriod.Size = new System.Drawing.Size(464, 95);
            this.gpPeriod.TabIndex = 22;
            this.gpPeriod.TabStop = false;
            this.gpPeriod.Text = "期間指定";
            // 
            // ucPeriod
            // 
            this.ucPeriod.EndGroupName = "出力終了日時";
            this.ucPeriod.EndGroupNameSize = 9F;
            this.ucPeriod.Location = new System.Drawing.Point(9, 13);
            this.ucPeriod.Name = "ucPeriod";
            this.ucPeriod.Size = new System.Drawing.Size(456, 76);
            this.ucPeriod.StartGroupName = "出力開始日時";
            this.ucPeriod.StartGroupNameSize = 9F;
            this.ucPeriod.TabIndex = 65;
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClose.Location = new System.Drawing.Point(629, 99);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(91, 39);
            this.btnClose.TabIndex = 19;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnExport
            // 
            this.btnExport.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnExport.Location = new System.Drawing.Point(477, 99);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(91, 39);
            this.btnExport.TabIndex = 18;
            this.btnExport.Text = "出力";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // Prog
            // 
            this.Prog.Location = new System.Drawing.Point(477, 68);
            this.Prog.Name = "Prog";
            this.Prog.Size = new System.Drawing.Size(243, 25);
            this.Prog.TabIndex = 17;
            // 
            // dgvTransmitterItiran
            // 
            this.dgvTransmitterItiran.AllowUserToAddRows = false;
            this.dgvTransmitterItiran.AllowUserToDeleteRows = false;
            this.dgvTransmitterItiran.AllowUserToResizeColumns = false;
            this.dgvTransmitterItiran.AllowUserToResizeRows = false;
            this.dgvTransmitterItiran.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvTransmitterItiran.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTransmitterItiran.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTransmitterItiran.ColumnHeadersHeight = 30;
            this.dgvTransmitterItiran.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTransmitterItiran.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheck,
            this.col送信器名,
            this.col送信器ID,
            this.col最新データ時刻,
            this.col収録データ数,
            this.colグループ,
            this.col登録,
            this.col受信器ID});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTransmitterItiran.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvTransmitterItiran.EnableHeadersVisualStyles = false;
            this.dgvTransmitterItiran.IsHeaderCheck = true;
            this.dgvTransmitterItiran.Location = new System.Drawing.Point(1, 149);
            this.dgvTransmitterItiran.MaxCheck = 360;
            this.dgvTransmitterItiran.Name = "dgvTransmitterItiran";
            this.dgvTransmitterItiran.RowHeadersVisible = false;
            this.dgvTransmitterItiran.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvTransmitterItiran.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvTransmitterItiran.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvTransmitterItiran.RowTemplate.Height = 21;
            this.dgvTransmitterItiran.Size = new System.Drawing.Size(730, 548);
            this.dgvTransmitterItiran.TabIndex = 23;
            this.dgvTransmitterItiran.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTransmitterItiran_CellContentClick);
            this.dgvTransmitterItiran.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTransmitterItiran_CellMouseClick);
            this.dgvTransmitterItiran.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvTransmitterItiran_CurrentCellDirtyStateChanged);
            // 
            // colCheck
            // 
            this.colCheck.HeaderText = "";
            this.colCheck.Name = "colCheck";
            this.colCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colCheck.Width = 30;
            // 
            // col送信器名
            // 
            this.col送信器名.HeaderText = "送信器名";
            this.col送信器名.Name = "col送信器名";
            this.col送信器名.ReadOnly = true;
            this.col送信器名.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col送信器名.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col送信器名.Width = 165;
            // 
            // col送信器ID
            // 
            this.col送信器ID.HeaderText = "送信器ID";
            this.col送信器ID.Name = "col送信器ID";
            this.col送信器ID.ReadOnly = true;
            this.col送信器ID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col送信器ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col最新データ時刻
            // 
            this.col最新データ時刻.HeaderText = "最新データ時刻";
            this.col最新データ時刻.Name = "col最新データ時刻";
            this.col最新データ時刻.ReadOnly = true;
            this.col最新データ時刻.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col最新データ時刻.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col最新データ時刻.Width = 150;
            // 
            // col収録データ数
            // 
            this.col収録データ数.HeaderText = "収録データ数";
            this.col収録データ数.Name = "col収録データ数";
            this.col収録データ数.ReadOnly = true;
            this.col収録データ数.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colグループ
            // 
            this.colグループ.HeaderText = "グループ";
            this.colグループ.Name = "colグループ";
            this.colグループ.ReadOnly = true;
            this.colグループ.Visible = false;
            // 
            // col登録
            // 
            this.col登録.HeaderText = "登録";
            this.col登録.Name = "col登録";
            this.col登録.ReadOnly = true;
            this.col登録.Visible = false;
            // 
            // col受信器ID
            // 
            this.col受信器ID.HeaderText = "受信器ID";
            this.col受信器ID.Name = "col受信器ID";
            this.col受信器ID.ReadOnly = true;
            this.col受信器ID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col受信器ID.Visible = false;
            this.col受信器ID.Width = 160;
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.White;
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStatus.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStatus.Location = new System.Drawing.Point(477, 37);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.ProgressNum = 10;
            this.lblStatus.ProgressText = "データ読み込み中";
            this.lblStatus.Size = new System.Drawing.Size(243, 28);
            this.lblStatus.TabIndex = 61;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // menuStrip2
            // 
            this.menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.グループ表示ToolStripMenuItem});
            this.menuStrip2.Location = new System.Drawing.Point(0, 0);
            this.menuStrip2.Name = "menuStrip2";
            this.menuStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menuStrip2.Size = new System.Drawing.Size(732, 26);
            this.menuStrip2.TabIndex = 190;
            this.menuStrip2.Text = "menuStrip2";
            // 
            // グループ表示ToolStripMenuItem
            // 
            this.グループ表示ToolStripMenuItem.Name = "グループ表示ToolStripMenuItem";
            this.グループ表示ToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.グループ表示ToolStripMenuItem.Text = "グループ表示設定";
            this.グループ表示ToolStripMenuItem.Click += new System.EventHandler(this.グループ表示設定ToolStripMenuItem_Click);
            // 
            // frmCsvExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(732, 698);
            this.Controls.Add(this.menuStrip2);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.dgvTransmitterItiran);
            this.Controls.Add(this.gpPeriod);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.Prog);
            this.MinimumSize = new System.Drawing.Size(530, 300);
            this.Name = "frmCsvExport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CSV出力";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCsvExport_FormClosing);
            this.Load += new System.EventHandler(this.frmCsvExport_Load);
            this.gpPeriod.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransmitterItiran)).EndInit();
            this.menuStrip2.ResumeLayout(false);
            this.menuStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gpPeriod;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.ProgressBar Prog;
        private AnalysisMD.uc.ucPeriod2 ucPeriod;
        private ExLabel lblStatus;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn col送信器名;
        private System.Windows.Forms.DataGridViewTextBoxColumn col送信器ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col最新データ時刻;
        private System.Windows.Forms.DataGridViewTextBoxColumn col収録データ数;
        private System.Windows.Forms.DataGridViewTextBoxColumn colグループ;
        private System.Windows.Forms.DataGridViewTextBoxColumn col登録;
        private System.Windows.Forms.DataGridViewTextBoxColumn col受信器ID;
        private ExDataGridView dgvTransmitterItiran;
        private System.Windows.Forms.MenuStrip menuStrip2;
        private System.Windows.Forms.ToolStripMenuItem グループ表示ToolStripMenuItem;
    }
}
