namespace AnalysisMD.uc
{
    partial class ucLogCycle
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucLogCycle));
            this.rdo3Hour = new System.Windows.Forms.RadioButton();
            this.rdoNone = new System.Windows.Forms.RadioButton();
            this.rdoMonth = new System.Windows.Forms.RadioButton();
            this.rdoDay = new System.Windows.Forms.RadioButton();
            this.lblDays = new System.Windows.Forms.Label();
            this.lblMin = new System.Windows.Forms.Label();
            this.lblHour = new System.Windows.Forms.Label();
            this.rdoRepeat = new System.Windows.Forms.RadioButton();
            this.cmbMin = new AnalysisMD.ctl.ExComboBox();
            this.cmbHour = new AnalysisMD.ctl.ExComboBox();
            this.cmbDay = new AnalysisMD.ctl.ExComboBox();
            this.SuspendLayout();
            // 
            // rdo3Hour
            // 
            resources.ApplyResources(this.rdo3Hour, "rdo3Hour");
            this.rdo3Hour.Name = "rdo3Hour";
            this.rdo3Hour.UseVisualStyleBackColor = true;
            this.rdo3Hour.CheckedChanged += new System.EventHandler(this.rdo1Hour_CheckedChanged);
            // 
            // rdoNone
            // 
            resources.ApplyResources(this.rdoNone, "rdoNone");
            this.rdoNone.Name = "rdoNone";
            this.rdoNone.UseVisualStyleBackColor = true;
            this.rdoNone.CheckedChanged += new System.EventHandler(this.rdo1Hour_CheckedChanged);
            // 
            // rdoMonth
            // 
            resources.ApplyResources(this.rdoMonth, "rdoMonth");
            this.rdoMonth.Name = "rdoMonth";
            this.rdoMonth.UseVisualStyleBackColor = true;
            this.rdoMonth.CheckedChanged += new System.EventHandler(this.rdoMonth_CheckedChanged);
            // 
            // rdoDay
            // 
            resources.ApplyResources(this.rdoDay, "rdoDay");
            this.rdoDay.Name = "rdoDay";
            this.rdoDay.UseVisualStyleBackColor = true;
            this.rdoDay.CheckedChanged += new System.EventHandler(this.rdoDay_CheckedChanged);
            // 
            // lblDays
            // 
            resources.ApplyResources(this.lblDays, "lblDays");
            this.lblDays.Name = "lblDays";
            // 
            // lblMin
            // 
            resources.ApplyResources(this.lblMin, "lblMin");
            this.lblMin.Name = "lblMin";
            // 
            // lblHour
            // 
            resources.ApplyResources(this.lblHour, "lblHour");
            this.lblHour.Name = "lblHour";
            // 
            // rdoRepeat
            // 
            resources.ApplyResources(this.rdoRepeat, "rdoRepeat");
            this.rdoRepeat.Name = "rdoRepeat";
            this.rdoRepeat.UseVisualStyleBackColor = true;
            this.rdoRepeat.CheckedChanged += new System.EventHandler(this.rdo1Hour_CheckedChanged);
            // 
            // cmbMin
            // 
            this.cmbMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbMin, "cmbMin");
            this.cmbMin.FormattingEnabled = true;
            this.cmbMin.Name = "cmbMin";
            this.cmbMin.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbMin.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbMin.pCheckValue = null;
            this.cmbMin.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbMin.pDefaultForeColor = System.Drawing.Color.Empty;
            // 
            // cmbHour
            // 
            this.cmbHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbHour, "cmbHour");
            this.cmbHour.FormattingEnabled = true;
            this.cmbHour.Name = "cmbHour";
            this.cmbHour.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbHour.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbHour.pCheckValue = null;
            this.cmbHour.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbHour.pDefaultForeColor = System.Drawing.Color.Empty;
            // 
            // cmbDay
            // 
            this.cmbDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbDay, "cmbDay");
            this.cmbDay.FormattingEnabled = true;
            this.cmbDay.Name = "cmbDay";
            this.cmbDay.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbDay.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbDay.pCheckValue = null;
            this.cmbDay.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbDay.pDefaultForeColor = System.Drawing.Color.Empty;
            // 
            // ucLogCycle
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rdoRepeat);
            this.Controls.Add(this.lblMin);
            this.Controls.Add(this.cmbMin);
            this.Controls.Add(this.lblHour);
            this.Controls.Add(this.cmbHour);
            this.Controls.Add(this.lblDays);
            this.Controls.Add(this.cmbDay);
            this.Controls.Add(this.rdo3Hour);
            this.Controls.Add(this.rdoNone);
            this.Controls.Add(this.rdoMonth);
            this.Controls.Add(this.rdoDay);
            this.Name = "ucLogCycle";
            this.Load += new System.EventHandler(this.ucLogCycle_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.RadioButton rdoNone;
        public System.Windows.Forms.RadioButton rdo3Hour;
        public System.Windows.Forms.RadioButton rdoDay;
        public System.Windows.Forms.RadioButton rdoMonth;
        public System.Windows.Forms.RadioButton rdoRepeat;
        public AnalysisMD.ctl.ExComboBox cmbDay;
        public AnalysisMD.ctl.ExComboBox cmbMin;
        public AnalysisMD.ctl.ExComboBox cmbHour;
        private System.Windows.Forms.Label lblDays;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.Label lblHour;
    }
}
