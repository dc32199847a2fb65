namespace AnalysisMD
{
    partial class frmTransmitterAllotment
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle point1Style = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle point2Style = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle monitorStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dgvTransmitterAllotment = new ExDataGridView();
            this.col送信器名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col送信器ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPoint1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colPoint2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colMonitor = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colMail1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colMail2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colMail3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colMail4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colMail5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnGroup = new System.Windows.Forms.Panel();
            this.btnGroup9 = new System.Windows.Forms.Button();
            this.btnGroup12 = new System.Windows.Forms.Button();
            this.btnGroup11 = new System.Windows.Forms.Button();
            this.btnGroup10 = new System.Windows.Forms.Button();
            this.btnGroup8 = new System.Windows.Forms.Button();
            this.btnGroup7 = new System.Windows.Forms.Button();
            this.btnGroup3 = new System.Windows.Forms.Button();
            this.btnGroup6 = new System.Windows.Forms.Button();
            this.btnGroup5 = new System.Windows.Forms.Button();
            this.btnGroup4 = new System.Windows.Forms.Button();
            this.btnGroup2 = new System.Windows.Forms.Button();
            this.btnGroup1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransmitterAllotment)).BeginInit();
            this.pnGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOk.Location = new System.Drawing.Point(411, 466);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(119, 33);
            this.btnOk.TabIndex = 194;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(549, 466);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 33);
            this.btnCancel.TabIndex = 195;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dgvTransmitterAllotment
            // 
            this.dgvTransmitterAllotment.AllowUserToAddRows = false;
            this.dgvTransmitterAllotment.AllowUserToDeleteRows = false;
            this.dgvTransmitterAllotment.AllowUserToResizeColumns = false;
            this.dgvTransmitterAllotment.AllowUserToResizeRows = false;
            this.dgvTransmitterAllotment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvTransmitterAllotment.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.Color.LightSteelBlue;
            headerStyle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTransmitterAllotment.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvTransmitterAllotment.ColumnHeadersHeight = 30;
            this.dgvTransmitterAllotment.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTransmitterAllotment.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col送信器名,
            this.col送信器ID,
            this.colPoint1,
            this.colPoint2,
            this.colMonitor,
            this.colMail1,
            this.colMail2,
            this.colMail3,
            this.colMail4,
            this.colMail5,
            this.colGroup});
            defaultStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultStyle.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            defaultStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultStyle.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            defaultStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTransmitterAllotment.DefaultCellStyle = defaultStyle;
            this.dgvTransmitterAllotment.EnableHeadersVisualStyles = false;
            this.dgvTransmitterAllotment.IsCursor = false;
            this.dgvTransmitterAllotment.IsHeaderCheck = true;
            this.dgvTransmitterAllotment.Location = new System.Drawing.Point(1, 1);
            this.dgvTransmitterAllotment.Name = "dgvTransmitterAllotment";
            this.dgvTransmitterAllotment.RowHeadersVisible = false;
            this.dgvTransmitterAllotment.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            rowsStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            rowsStyle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvTransmitterAllotment.RowsDefaultCellStyle = rowsStyle;
            this.dgvTransmitterAllotment.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvTransmitterAllotment.RowTemplate.Height = 18;
            this.dgvTransmitterAllotment.Size = new System.Drawing.Size(685, 369);
            this.dgvTransmitterAllotment.TabIndex = 193;
            // 
            // col送信器名
            // 
            this.col送信器名.HeaderText = "送信器名";
            this.col送信器名.Name = "col送信器名";
            this.col送信器名.ReadOnly = true;
            this.col送信器名.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col送信器名.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col送信器名.Width = 165;
            // 
            // col送信器ID
            // 
            this.col送信器ID.HeaderText = "送信器ID";
            this.col送信器ID.Name = "col送信器ID";
            this.col送信器ID.ReadOnly = true;
            this.col送信器ID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col送信器ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colPoint1
            // 
            point1Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            point1Style.NullValue = false;
            this.colPoint1.DefaultCellStyle = point1Style;
            this.colPoint1.HeaderText = "接点1";
            this.colPoint1.Name = "colPoint1";
            this.colPoint1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colPoint1.Width = 80;
            // 
            // colPoint2
            // 
            point2Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            point2Style.NullValue = false;
            this.colPoint2.DefaultCellStyle = point2Style;
            this.colPoint2.HeaderText = "接点2";
            this.colPoint2.Name = "colPoint2";
            this.colPoint2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colPoint2.Width = 80;
            // 
            // colMonitor
            // 
            monitorStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            monitorStyle.NullValue = false;
            this.colMonitor.DefaultCellStyle = monitorStyle;
            this.colMonitor.HeaderText = "モニタリング";
            this.colMonitor.Name = "colMonitor";
            this.colMonitor.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colMonitor.Width = 110;
            // 
            // colMail1
            // 
            this.colMail1.HeaderText = "送信先1";
            this.colMail1.Name = "colMail1";
            this.colMail1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colMail1.Width = 80;
            // 
            // colMail2
            // 
            this.colMail2.HeaderText = "送信先2";
            this.colMail2.Name = "colMail2";
            this.colMail2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colMail2.Width = 80;
            // 
            // colMail3
            // 
            this.colMail3.HeaderText = "送信先3";
            this.colMail3.Name = "colMail3";
            this.colMail3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colMail3.Width = 80;
            // 
            // colMail4
            // 
            this.colMail4.HeaderText = "送信先4";
            this.colMail4.Name = "colMail4";
            this.colMail4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colMail4.Width = 80;
            // 
            // colMail5
            // 
            this.colMail5.HeaderText = "送信先5";
            this.colMail5.Name = "colMail5";
            this.colMail5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colMail5.Width = 80;
            // 
            // colGroup
            // 
            this.colGroup.HeaderText = "グループ";
            this.colGroup.Name = "colGroup";
            this.colGroup.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colGroup.Visible = false;
            // 
            // pnGroup
            // 
            this.pnGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnGroup.BackColor = System.Drawing.Color.LightSkyBlue;
            this.pnGroup.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnGroup.Controls.Add(this.btnGroup9);
            this.pnGroup.Controls.Add(this.btnGroup12);
            this.pnGroup.Controls.Add(this.btnGroup11);
            this.pnGroup.Controls.Add(this.btnGroup10);
            this.pnGroup.Controls.Add(this.btnGroup8);
            this.pnGroup.Controls.Add(this.btnGroup7);
            this.pnGroup.Controls.Add(this.btnGroup3);
            this.pnGroup.Controls.Add(this.btnGroup6);
            this.pnGroup.Controls.Add(this.btnGroup5);
            this.pnGroup.Controls.Add(this.btnGroup4);
            this.pnGroup.Controls.Add(this.btnGroup2);
            this.pnGroup.Controls.Add(this.btnGroup1);
            this.pnGroup.Location = new System.Drawing.Point(25, 380);
            this.pnGroup.Name = "pnGroup";
            this.pnGroup.Size = new System.Drawing.Size(637, 70);
            this.pnGroup.TabIndex = 196;
            // 
            // btnGroup9
            // 
            this.btnGroup9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.btnGroup9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup9.Location = new System.Drawing.Point(215, 33);
            this.btnGroup9.Name = "btnGroup9";
            this.btnGroup9.Size = new System.Drawing.Size(100, 32);
            this.btnGroup9.TabIndex = 12;
            this.btnGroup9.Text = "グループ9";
            this.btnGroup9.UseVisualStyleBackColor = false;
            this.btnGroup9.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnGroup12
            // 
            this.btnGroup12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnGroup12.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup12.Location = new System.Drawing.Point(529, 33);
            this.btnGroup12.Name = "btnGroup12";
            this.btnGroup12.Size = new System.Drawing.Size(100, 32);
            this.btnGroup12.TabIndex = 15;
            this.btnGroup12.Text = "グループ12";
            this.btnGroup12.UseVisualStyleBackColor = false;
            this.btnGroup12.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnGroup11
            // 
            this.btnGroup11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnGroup11.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup11.Location = new System.Drawing.Point(425, 33);
            this.btnGroup11.Name = "btnGroup11";
            this.btnGroup11.Size = new System.Drawing.Size(100, 32);
            this.btnGroup11.TabIndex = 14;
            this.btnGroup11.Text = "グループ11";
            this.btnGroup11.UseVisualStyleBackColor = false;
            this.btnGroup11.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnGroup10
            // 
            this.btnGroup10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnGroup10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup10.Location = new System.Drawing.Point(320, 33);
            this.btnGroup10.Name = "btnGroup10";
            this.btnGroup10.Size = new System.Drawing.Size(100, 32);
            this.btnGroup10.TabIndex = 13;
            this.btnGroup10.Text = "グループ10";
            this.btnGroup10.UseVisualStyleBackColor = false;
            this.btnGroup10.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnGroup8
            // 
            this.btnGroup8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.btnGroup8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup8.Location = new System.Drawing.Point(109, 33);
            this.btnGroup8.Name = "btnGroup8";
            this.btnGroup8.Size = new System.Drawing.Size(100, 32);
            this.btnGroup8.TabIndex = 11;
            this.btnGroup8.Text = "グループ8";
            this.btnGroup8.UseVisualStyleBackColor = false;
            this.btnGroup8.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnGroup7
            // 
            this.btnGroup7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnGroup7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup7.Location = new System.Drawing.Point(3, 33);
            this.btnGroup7.Name = "btnGroup7";
            this.btnGroup7.Size = new System.Drawing.Size(100, 32);
            this.btnGroup7.TabIndex = 10;
            this.btnGroup7.Text = "グループ7";
            this.btnGroup7.UseVisualStyleBackColor = false;
            this.btnGroup7.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnGroup3
            // 
            this.btnGroup3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnGroup3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup3.Location = new System.Drawing.Point(215, 1);
            this.btnGroup3.Name = "btnGroup3";
            this.btnGroup3.Size = new System.Drawing.Size(100, 32);
            this.btnGroup3.TabIndex = 6;
            this.btnGroup3.Text = "グループ3";
            this.btnGroup3.UseVisualStyleBackColor = false;
            this.btnGroup3.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnGroup6
            // 
            this.btnGroup6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnGroup6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup6.Location = new System.Drawing.Point(529, 1);
            this.btnGroup6.Name = "btnGroup6";
            this.btnGroup6.Size = new System.Drawing.Size(100, 32);
            this.btnGroup6.TabIndex = 9;
            this.btnGroup6.Text = "グループ6";
            this.btnGroup6.UseVisualStyleBackColor = false;
            this.btnGroup6.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnGroup5
            // 
            this.btnGroup5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnGroup5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup5.Location = new System.Drawing.Point(425, 1);
            this.btnGroup5.Name = "btnGroup5";
            this.btnGroup5.Size = new System.Drawing.Size(100, 32);
            this.btnGroup5.TabIndex = 8;
            this.btnGroup5.Text = "グループ5";
            this.btnGroup5.UseVisualStyleBackColor = false;
            this.btnGroup5.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnGroup4
            // 
            this.btnGroup4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnGroup4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup4.Location = new System.Drawing.Point(320, 1);
            this.btnGroup4.Name = "btnGroup4";
            this.btnGroup4.Size = new System.Drawing.Size(100, 32);
            this.btnGroup4.TabIndex = 7;
            this.btnGroup4.Text = "グループ4";
            this.btnGroup4.UseVisualStyleBackColor = false;
            this.btnGroup4.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnGroup2
            // 
            this.btnGroup2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnGroup2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup2.Location = new System.Drawing.Point(109, 1);
            this.btnGroup2.Name = "btnGroup2";
            this.btnGroup2.Size = new System.Drawing.Size(100, 32);
            this.btnGroup2.TabIndex = 5;
            this.btnGroup2.Text = "グループ2";
            this.btnGroup2.UseVisualStyleBackColor = false;
            this.btnGroup2.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnGroup1
            // 
            this.btnGroup1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnGroup1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup1.Location = new System.Drawing.Point(3, 1);
            this.btnGroup1.Name = "btnGroup1";
            this.btnGroup1.Size = new System.Drawing.Size(100, 32);
            this.btnGroup1.TabIndex = 4;
            this.btnGroup1.Text = "グループ1";
            this.btnGroup1.UseVisualStyleBackColor = false;
            this.btnGroup1.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // frmTransmitterAllotment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(687, 515);
            this.Controls.Add(this.pnGroup);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.dgvTransmitterAllotment);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTransmitterAllotment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "送信器割当";
            this.Load += new System.EventHandler(this.frmTransmitterAssignment_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransmitterAllotment)).EndInit();
            this.pnGroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn col送信器名;
        private System.Windows.Forms.DataGridViewTextBoxColumn col送信器ID;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colPoint1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colPoint2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colMonitor;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colMail1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colMail2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colMail3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colMail4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colMail5;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroup;
        private System.Windows.Forms.Button btnGroup9;
        private System.Windows.Forms.Button btnGroup12;
        private System.Windows.Forms.Button btnGroup11;
        private System.Windows.Forms.Button btnGroup10;
        private System.Windows.Forms.Button btnGroup8;
        private System.Windows.Forms.Button btnGroup7;
        private System.Windows.Forms.Button btnGroup3;
        private System.Windows.Forms.Button btnGroup6;
        private System.Windows.Forms.Button btnGroup5;
        private System.Windows.Forms.Button btnGroup4;
        private System.Windows.Forms.Button btnGroup2;
        private System.Windows.Forms.Button btnGroup1;
        private ExDataGridView dgvTransmitterAllotment;
        private System.Windows.Forms.Panel pnGroup;
    }
}
