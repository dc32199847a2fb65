namespace AnalysisMD
{
    partial class frmElectricWaveRetry
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
private DispDataGridView dgvRetry;
private System.Windows.Forms.DataGridViewTextBoxColumn col送信器名;
private System.Windows.Forms.DataGridViewTextBoxColumn colWirelessComCount;
        private System.Windows.Forms.Button btnWirelessComCountUpdate;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvRetry = new DispDataGridView();
            this.col送信器名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWirelessComCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnWirelessComCountUpdate = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRetry)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvRetry
            // 
            this.dgvRetry.AllowUserToAddRows = false;
            this.dgvRetry.AllowUserToDeleteRows = false;
            this.dgvRetry.AllowUserToResizeColumns = false;
            this.dgvRetry.AllowUserToResizeRows = false;
            this.dgvRetry.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvRetry.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dgvRetry.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle37.BackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle37.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle37.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle37.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle37.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle37.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRetry.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle37;
            this.dgvRetry.ColumnHeadersHeight = 30;
            this.dgvRetry.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvRetry.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col送信器名,
            this.colWirelessComCount});
            dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle38.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle38.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle38.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle38.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle38.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle38.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvRetry.DefaultCellStyle = dataGridViewCellStyle38;
            this.dgvRetry.EnableHeadersVisualStyles = false;
            this.dgvRetry.Location = new System.Drawing.Point(0, 0);
            this.dgvRetry.MultiSelect = false;
            this.dgvRetry.Name = "dgvRetry";
            this.dgvRetry.ReadOnly = true;
            this.dgvRetry.RowHeadersVisible = false;
            dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvRetry.RowsDefaultCellStyle = dataGridViewCellStyle39;
            this.dgvRetry.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvRetry.RowTemplate.Height = 30;
            this.dgvRetry.Size = new System.Drawing.Size(397, 405);
            this.dgvRetry.TabIndex = 14;
            this.dgvRetry.TabStop = false;
            this.dgvRetry.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRetry_CellClick);
            // 
            // col送信器名
            // 
            this.col送信器名.HeaderText = "送信器名";
            this.col送信器名.Name = "col送信器名";
            this.col送信器名.ReadOnly = true;
            this.col送信器名.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col送信器名.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col送信器名.Width = 240;
            // 
            // colWirelessComCount
            // 
            this.colWirelessComCount.HeaderText = "無線通信回数";
            this.colWirelessComCount.Name = "colWirelessComCount";
            this.colWirelessComCount.ReadOnly = true;
            this.colWirelessComCount.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colWirelessComCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colWirelessComCount.Width = 130;
            // 
            // btnWirelessComCountUpdate
            // 
            this.btnWirelessComCountUpdate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnWirelessComCountUpdate.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnWirelessComCountUpdate.Location = new System.Drawing.Point(12, 302);
            this.btnWirelessComCountUpdate.Name = "btnWirelessComCountUpdate";
            this.btnWirelessComCountUpdate.Size = new System.Drawing.Size(148, 45);
            this.btnWirelessComCountUpdate.TabIndex = 0;
            this.btnWirelessComCountUpdate.Text = "無線通信回数更新";
            this.btnWirelessComCountUpdate.UseVisualStyleBackColor = false;
            this.btnWirelessComCountUpdate.Visible = false;
            this.btnWirelessComCountUpdate.Click += new System.EventHandler(this.btnWirelessComCountUpdate_Click);
            // 
            // frmElectricWaveRetry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.ClientSize = new System.Drawing.Size(398, 406);
            this.Controls.Add(this.btnWirelessComCountUpdate);
            this.Controls.Add(this.dgvRetry);
            this.Name = "frmElectricWaveRetry";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "無線通信回数";
            this.Load += new System.EventHandler(this.frmElectricWaveRetry_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRetry)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
