/*
 * Designer part of ucCSVMailCycle: one row per cycle, 送信周期 with its hours list, 期間指定 and the
 * from/to times, 1日 with hour and minute lists, and 送信しない.
 */
namespace AnalysisMD.uc
{
    partial class ucCSVMailCycle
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.rdoTime = new System.Windows.Forms.RadioButton();
            this.cmbTime = new AnalysisMD.ctl.ExComboBox();
            this.chkPeriod = new System.Windows.Forms.CheckBox();
            this.ucStartTime = new AnalysisMD.uc.ucTime();
            this.lblTo = new System.Windows.Forms.Label();
            this.ucEndTime = new AnalysisMD.uc.ucTime();
            this.rdoDay = new System.Windows.Forms.RadioButton();
            this.cmbHour = new AnalysisMD.ctl.ExComboBox();
            this.lblHour = new System.Windows.Forms.Label();
            this.cmbMin = new AnalysisMD.ctl.ExComboBox();
            this.lblMin = new System.Windows.Forms.Label();
            this.rdoNone = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // rdoTime
            // 
            this.rdoTime.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoTime.Location = new System.Drawing.Point(10, 8);
            this.rdoTime.Name = "rdoTime";
            this.rdoTime.Size = new System.Drawing.Size(88, 20);
            this.rdoTime.TabIndex = 0;
            this.rdoTime.Text = "送信周期";
            this.rdoTime.UseVisualStyleBackColor = true;
            this.rdoTime.CheckedChanged += new System.EventHandler(this.Cycle_CheckedChanged);
            // 
            // cmbTime
            // 
            this.cmbTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTime.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbTime.FormattingEnabled = true;
            this.cmbTime.Location = new System.Drawing.Point(104, 7);
            this.cmbTime.Name = "cmbTime";
            this.cmbTime.Size = new System.Drawing.Size(80, 21);
            this.cmbTime.TabIndex = 1;
            // 
            // chkPeriod
            // 
            this.chkPeriod.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkPeriod.Location = new System.Drawing.Point(200, 8);
            this.chkPeriod.Name = "chkPeriod";
            this.chkPeriod.Size = new System.Drawing.Size(88, 20);
            this.chkPeriod.TabIndex = 2;
            this.chkPeriod.Text = "期間指定";
            this.chkPeriod.UseVisualStyleBackColor = true;
            this.chkPeriod.CheckedChanged += new System.EventHandler(this.Cycle_CheckedChanged);
            // 
            // ucStartTime
            // 
            this.ucStartTime.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucStartTime.Location = new System.Drawing.Point(292, 5);
            this.ucStartTime.Margin = new System.Windows.Forms.Padding(4);
            this.ucStartTime.Name = "ucStartTime";
            this.ucStartTime.Size = new System.Drawing.Size(148, 24);
            this.ucStartTime.TabIndex = 3;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTo.Location = new System.Drawing.Point(442, 11);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(20, 13);
            this.lblTo.TabIndex = 4;
            this.lblTo.Text = "～";
            // 
            // ucEndTime
            // 
            this.ucEndTime.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucEndTime.Location = new System.Drawing.Point(464, 5);
            this.ucEndTime.Margin = new System.Windows.Forms.Padding(4);
            this.ucEndTime.Name = "ucEndTime";
            this.ucEndTime.Size = new System.Drawing.Size(148, 24);
            this.ucEndTime.TabIndex = 5;
            // 
            // rdoDay
            // 
            this.rdoDay.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoDay.Location = new System.Drawing.Point(10, 46);
            this.rdoDay.Name = "rdoDay";
            this.rdoDay.Size = new System.Drawing.Size(88, 20);
            this.rdoDay.TabIndex = 6;
            this.rdoDay.Text = "1日";
            this.rdoDay.UseVisualStyleBackColor = true;
            this.rdoDay.CheckedChanged += new System.EventHandler(this.Cycle_CheckedChanged);
            // 
            // cmbHour
            // 
            this.cmbHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHour.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbHour.FormattingEnabled = true;
            this.cmbHour.Location = new System.Drawing.Point(104, 45);
            this.cmbHour.Name = "cmbHour";
            this.cmbHour.Size = new System.Drawing.Size(42, 21);
            this.cmbHour.TabIndex = 7;
            // 
            // lblHour
            // 
            this.lblHour.AutoSize = true;
            this.lblHour.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHour.Location = new System.Drawing.Point(150, 49);
            this.lblHour.Name = "lblHour";
            this.lblHour.Size = new System.Drawing.Size(20, 13);
            this.lblHour.TabIndex = 8;
            this.lblHour.Text = "時";
            // 
            // cmbMin
            // 
            this.cmbMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMin.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbMin.FormattingEnabled = true;
            this.cmbMin.Location = new System.Drawing.Point(172, 45);
            this.cmbMin.Name = "cmbMin";
            this.cmbMin.Size = new System.Drawing.Size(42, 21);
            this.cmbMin.TabIndex = 9;
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMin.Location = new System.Drawing.Point(218, 49);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(20, 13);
            this.lblMin.TabIndex = 10;
            this.lblMin.Text = "分";
            // 
            // rdoNone
            // 
            this.rdoNone.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoNone.Location = new System.Drawing.Point(10, 84);
            this.rdoNone.Name = "rdoNone";
            this.rdoNone.Size = new System.Drawing.Size(100, 20);
            this.rdoNone.TabIndex = 11;
            this.rdoNone.Text = "送信しない";
            this.rdoNone.UseVisualStyleBackColor = true;
            this.rdoNone.CheckedChanged += new System.EventHandler(this.Cycle_CheckedChanged);
            // 
            // ucCSVMailCycle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rdoTime);
            this.Controls.Add(this.cmbTime);
            this.Controls.Add(this.chkPeriod);
            this.Controls.Add(this.ucStartTime);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.ucEndTime);
            this.Controls.Add(this.rdoDay);
            this.Controls.Add(this.cmbHour);
            this.Controls.Add(this.lblHour);
            this.Controls.Add(this.cmbMin);
            this.Controls.Add(this.lblMin);
            this.Controls.Add(this.rdoNone);
            this.Name = "ucCSVMailCycle";
            this.Size = new System.Drawing.Size(631, 113);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.RadioButton rdoTime;
        public AnalysisMD.ctl.ExComboBox cmbTime;
        public System.Windows.Forms.CheckBox chkPeriod;
        public ucTime ucStartTime;
        private System.Windows.Forms.Label lblTo;
        public ucTime ucEndTime;
        public System.Windows.Forms.RadioButton rdoDay;
        public AnalysisMD.ctl.ExComboBox cmbHour;
        private System.Windows.Forms.Label lblHour;
        public AnalysisMD.ctl.ExComboBox cmbMin;
        private System.Windows.Forms.Label lblMin;
        public System.Windows.Forms.RadioButton rdoNone;
    }
}
