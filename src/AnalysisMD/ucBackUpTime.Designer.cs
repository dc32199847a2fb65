namespace AnalysisMD
{
    partial class ucBackUpTime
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

        #region コンポーネント デザイナ で生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMin = new System.Windows.Forms.Label();
            this.cmbMin = new AnalysisMD.ctl.ExComboBox();
            this.lblHour = new System.Windows.Forms.Label();
            this.cmbHour = new AnalysisMD.ctl.ExComboBox();
            this.rdoDay = new System.Windows.Forms.RadioButton();
            this.rdoNone = new System.Windows.Forms.RadioButton();
            this.lblDays = new System.Windows.Forms.Label();
            this.cmbDay = new AnalysisMD.ctl.ExComboBox();
            this.rdoMonth = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // lblMin
            // 
            this.lblMin.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.lblMin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMin.Location = new System.Drawing.Point(213, 31);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(24, 21);
            this.lblMin.TabIndex = 95;
            this.lblMin.Text = "分";
            this.lblMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbMin
            // 
            this.cmbMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMin.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.cmbMin.FormattingEnabled = true;
            this.cmbMin.Location = new System.Drawing.Point(158, 28);
            this.cmbMin.Name = "cmbMin";
            this.cmbMin.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbMin.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbMin.pCheckValue = null;
            this.cmbMin.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbMin.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbMin.Size = new System.Drawing.Size(48, 21);
            this.cmbMin.TabIndex = 94;
            // 
            // lblHour
            // 
            this.lblHour.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.lblHour.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblHour.Location = new System.Drawing.Point(131, 31);
            this.lblHour.Name = "lblHour";
            this.lblHour.Size = new System.Drawing.Size(27, 21);
            this.lblHour.TabIndex = 93;
            this.lblHour.Text = "時";
            this.lblHour.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbHour
            // 
            this.cmbHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHour.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.cmbHour.FormattingEnabled = true;
            this.cmbHour.Location = new System.Drawing.Point(79, 28);
            this.cmbHour.Name = "cmbHour";
            this.cmbHour.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbHour.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbHour.pCheckValue = null;
            this.cmbHour.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbHour.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbHour.Size = new System.Drawing.Size(48, 21);
            this.cmbHour.TabIndex = 92;
            // 
            // rdoDay
            // 
            this.rdoDay.AutoSize = true;
            this.rdoDay.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.rdoDay.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdoDay.Location = new System.Drawing.Point(82, 3);
            this.rdoDay.Name = "rdoDay";
            this.rdoDay.Size = new System.Drawing.Size(46, 18);
            this.rdoDay.TabIndex = 91;
            this.rdoDay.Text = "1日";
            this.rdoDay.UseVisualStyleBackColor = true;
            this.rdoDay.CheckedChanged += new System.EventHandler(this.rdoDay_CheckedChanged);
            // 
            // rdoNone
            // 
            this.rdoNone.AutoSize = true;
            this.rdoNone.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.rdoNone.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdoNone.Location = new System.Drawing.Point(3, 3);
            this.rdoNone.Name = "rdoNone";
            this.rdoNone.Size = new System.Drawing.Size(53, 18);
            this.rdoNone.TabIndex = 97;
            this.rdoNone.Text = "無効";
            this.rdoNone.UseVisualStyleBackColor = true;
            this.rdoNone.CheckedChanged += new System.EventHandler(this.rdoNone_CheckedChanged);
            // 
            // lblDays
            // 
            this.lblDays.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.lblDays.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDays.Location = new System.Drawing.Point(53, 31);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(21, 19);
            this.lblDays.TabIndex = 99;
            this.lblDays.Text = "日";
            this.lblDays.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbDay
            // 
            this.cmbDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDay.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.cmbDay.FormattingEnabled = true;
            this.cmbDay.Location = new System.Drawing.Point(6, 28);
            this.cmbDay.Name = "cmbDay";
            this.cmbDay.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbDay.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbDay.pCheckValue = null;
            this.cmbDay.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbDay.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbDay.Size = new System.Drawing.Size(42, 21);
            this.cmbDay.TabIndex = 98;
            // 
            // rdoMonth
            // 
            this.rdoMonth.AutoSize = true;
            this.rdoMonth.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.rdoMonth.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdoMonth.Location = new System.Drawing.Point(161, 3);
            this.rdoMonth.Name = "rdoMonth";
            this.rdoMonth.Size = new System.Drawing.Size(55, 18);
            this.rdoMonth.TabIndex = 100;
            this.rdoMonth.Text = "1ヶ月";
            this.rdoMonth.UseVisualStyleBackColor = true;
            this.rdoMonth.CheckedChanged += new System.EventHandler(this.rdoMonth_CheckedChanged);
            // 
            // ucBackUpTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rdoMonth);
            this.Controls.Add(this.lblDays);
            this.Controls.Add(this.cmbDay);
            this.Controls.Add(this.rdoNone);
            this.Controls.Add(this.lblMin);
            this.Controls.Add(this.cmbMin);
            this.Controls.Add(this.lblHour);
            this.Controls.Add(this.cmbHour);
            this.Controls.Add(this.rdoDay);
            this.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.Name = "ucBackUpTime";
            this.Size = new System.Drawing.Size(250, 57);
            this.Load += new System.EventHandler(this.ucBackUpTime_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public System.Windows.Forms.Label lblDays;
        public ctl.ExComboBox cmbDay;
        public System.Windows.Forms.Label lblHour;
        public ctl.ExComboBox cmbHour;
        public System.Windows.Forms.Label lblMin;
        public ctl.ExComboBox cmbMin;
        public System.Windows.Forms.RadioButton rdoNone;
        public System.Windows.Forms.RadioButton rdoDay;
        public System.Windows.Forms.RadioButton rdoMonth;
    }
}
