namespace AnalysisMD
{
    partial class frmSecurity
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnMain = new System.Windows.Forms.Panel();
            this.dgvSelect = new System.Windows.Forms.DataGridView();
            this.colItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCancelCg = new System.Windows.Forms.Button();
            this.pnSetting = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pnUser = new System.Windows.Forms.Panel();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.txtUserHistory = new NumTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.rdoUserHistory = new ExRadioButtonx();
            this.rdoUserNoHistory = new ExRadioButtonx();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.gpLockPeriod = new System.Windows.Forms.GroupBox();
            this.txtLockReturn = new NumTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.rdoLockReturn = new ExRadioButtonx();
            this.rdoLockLimitless = new ExRadioButtonx();
            this.txtLockNum = new NumTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.rdoLock = new ExRadioButtonx();
            this.rdoNotLock = new ExRadioButtonx();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtTimeOut = new NumTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.rdoTimeOut = new ExRadioButtonx();
            this.rdoNotTimeOut = new ExRadioButtonx();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtPassHistory = new NumTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.rdoHistoryRec = new ExRadioButtonx();
            this.rdoHistoryNotRec = new ExRadioButtonx();
            this.gpPassPeriod = new System.Windows.Forms.GroupBox();
            this.txtPassPeriod = new NumTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.rdoPeriod = new ExRadioButtonx();
            this.rdoLimitless = new ExRadioButtonx();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pnSignature = new System.Windows.Forms.Panel();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.dgvEsignature = new System.Windows.Forms.DataGridView();
            this.col名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colchk = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdoUserIdView = new ExRadioButtonx();
            this.rdoFullNameView = new ExRadioButtonx();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.pnPassward = new System.Windows.Forms.Panel();
            this.gpPassLen = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtPassNum = new NumTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.rdoPass = new System.Windows.Forms.RadioButton();
            this.rdoPassNo = new System.Windows.Forms.RadioButton();
            this.gpPassLimit = new System.Windows.Forms.GroupBox();
            this.rdoPassLimit4 = new System.Windows.Forms.RadioButton();
            this.rdoPassLimit2 = new System.Windows.Forms.RadioButton();
            this.rdoPassLimit3 = new System.Windows.Forms.RadioButton();
            this.rdoPassLimit = new System.Windows.Forms.RadioButton();
            this.btnUserSecurity = new System.Windows.Forms.Button();
            this.pnMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelect)).BeginInit();
            this.pnSetting.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.pnUser.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.gpLockPeriod.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gpPassPeriod.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.pnSignature.SuspendLayout();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEsignature)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.pnPassward.SuspendLayout();
            this.gpPassLen.SuspendLayout();
            this.gpPassLimit.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnMain
            // 
            this.pnMain.BackColor = System.Drawing.Color.White;
            this.pnMain.Controls.Add(this.dgvSelect);
            this.pnMain.Controls.Add(this.btnCancelCg);
            this.pnMain.Controls.Add(this.pnSetting);
            this.pnMain.Controls.Add(this.btnUserSecurity);
            this.pnMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnMain.Location = new System.Drawing.Point(0, 0);
            this.pnMain.Name = "pnMain";
            this.pnMain.Size = new System.Drawing.Size(866, 578);
            this.pnMain.TabIndex = 0;
            // 
            // dgvSelect
            // 
            this.dgvSelect.AllowUserToAddRows = false;
            this.dgvSelect.AllowUserToDeleteRows = false;
            this.dgvSelect.AllowUserToResizeColumns = false;
            this.dgvSelect.AllowUserToResizeRows = false;
            this.dgvSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvSelect.BackgroundColor = System.Drawing.Color.White;
            this.dgvSelect.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSelect.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSelect.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSelect.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colItem});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSelect.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSelect.GridColor = System.Drawing.Color.White;
            this.dgvSelect.Location = new System.Drawing.Point(0, 0);
            this.dgvSelect.MultiSelect = false;
            this.dgvSelect.Name = "dgvSelect";
            this.dgvSelect.ReadOnly = true;
            this.dgvSelect.RowHeadersVisible = false;
            this.dgvSelect.RowTemplate.Height = 35;
            this.dgvSelect.Size = new System.Drawing.Size(185, 529);
            this.dgvSelect.TabIndex = 0;
            this.dgvSelect.SelectionChanged += new System.EventHandler(this.dgvSelect_SelectionChanged);
            // 
            // colItem
            // 
            this.colItem.HeaderText = "項目";
            this.colItem.Name = "colItem";
            this.colItem.ReadOnly = true;
            this.colItem.Width = 179;
            // 
            // btnCancelCg
            // 
            this.btnCancelCg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelCg.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancelCg.Location = new System.Drawing.Point(727, 536);
            this.btnCancelCg.Name = "btnCancelCg";
            this.btnCancelCg.Size = new System.Drawing.Size(119, 30);
            this.btnCancelCg.TabIndex = 29;
            this.btnCancelCg.Text = "キャンセル";
            this.btnCancelCg.UseVisualStyleBackColor = true;
            this.btnCancelCg.Click += new System.EventHandler(this.btnCancelCg_Click);
            // 
            // pnSetting
            // 
            this.pnSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnSetting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnSetting.Controls.Add(this.tabControl1);
            this.pnSetting.Location = new System.Drawing.Point(185, 0);
            this.pnSetting.Name = "pnSetting";
            this.pnSetting.Size = new System.Drawing.Size(683, 529);
            this.pnSetting.TabIndex = 143;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(681, 527);
            this.tabControl1.TabIndex = 80;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.pnUser);
            this.tabPage1.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(673, 500);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "ユーザの原則";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // pnUser
            // 
            this.pnUser.Controls.Add(this.groupBox6);
            this.pnUser.Controls.Add(this.groupBox1);
            this.pnUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnUser.Location = new System.Drawing.Point(3, 3);
            this.pnUser.Name = "pnUser";
            this.pnUser.Size = new System.Drawing.Size(667, 494);
            this.pnUser.TabIndex = 1;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.groupBox7);
            this.groupBox6.Controls.Add(this.groupBox5);
            this.groupBox6.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox6.Location = new System.Drawing.Point(9, 277);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(644, 215);
            this.groupBox6.TabIndex = 15;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "ユーザの制限";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.txtUserHistory);
            this.groupBox7.Controls.Add(this.label6);
            this.groupBox7.Controls.Add(this.rdoUserHistory);
            this.groupBox7.Controls.Add(this.rdoUserNoHistory);
            this.groupBox7.Location = new System.Drawing.Point(362, 15);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(266, 110);
            this.groupBox7.TabIndex = 24;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "ユーザの一意性";
            // 
            // txtUserHistory
            // 
            this.txtUserHistory.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtUserHistory.Location = new System.Drawing.Point(121, 63);
            this.txtUserHistory.MaxLength = 3;
            this.txtUserHistory.Name = "txtUserHistory";
            this.txtUserHistory.pMaxNum = 999D;
            this.txtUserHistory.pMinNum = 1D;
            this.txtUserHistory.Size = new System.Drawing.Size(75, 20);
            this.txtUserHistory.TabIndex = 27;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(202, 66);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(20, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "回";
            // 
            // rdoUserHistory
            // 
            this.rdoUserHistory.AutoSize = true;
            this.rdoUserHistory.Location = new System.Drawing.Point(16, 64);
            this.rdoUserHistory.Name = "rdoUserHistory";
            this.rdoUserHistory.Size = new System.Drawing.Size(72, 17);
            this.rdoUserHistory.TabIndex = 26;
            this.rdoUserHistory.TabStop = true;
            this.rdoUserHistory.Text = "記録する";
            this.rdoUserHistory.UseVisualStyleBackColor = true;
            // 
            // rdoUserNoHistory
            // 
            this.rdoUserNoHistory.AutoSize = true;
            this.rdoUserNoHistory.Location = new System.Drawing.Point(16, 28);
            this.rdoUserNoHistory.Name = "rdoUserNoHistory";
            this.rdoUserNoHistory.Size = new System.Drawing.Size(162, 17);
            this.rdoUserNoHistory.TabIndex = 25;
            this.rdoUserNoHistory.TabStop = true;
            this.rdoUserNoHistory.Text = "ユーザの履歴を記録しない\r\n";
            this.rdoUserNoHistory.UseVisualStyleBackColor = true;
            this.rdoUserNoHistory.CheckedChanged += new System.EventHandler(this.rdoUserNoHistory_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.gpLockPeriod);
            this.groupBox5.Controls.Add(this.txtLockNum);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Controls.Add(this.rdoLock);
            this.groupBox5.Controls.Add(this.rdoNotLock);
            this.groupBox5.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox5.Location = new System.Drawing.Point(15, 15);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(332, 193);
            this.groupBox5.TabIndex = 16;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "ユーザのロック設定";
            // 
            // gpLockPeriod
            // 
            this.gpLockPeriod.Controls.Add(this.txtLockReturn);
            this.gpLockPeriod.Controls.Add(this.label5);
            this.gpLockPeriod.Controls.Add(this.rdoLockReturn);
            this.gpLockPeriod.Controls.Add(this.rdoLockLimitless);
            this.gpLockPeriod.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpLockPeriod.Location = new System.Drawing.Point(16, 91);
            this.gpLockPeriod.Name = "gpLockPeriod";
            this.gpLockPeriod.Size = new System.Drawing.Size(277, 93);
            this.gpLockPeriod.TabIndex = 20;
            this.gpLockPeriod.TabStop = false;
            this.gpLockPeriod.Text = "ロック期間";
            // 
            // txtLockReturn
            // 
            this.txtLockReturn.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtLockReturn.Location = new System.Drawing.Point(121, 63);
            this.txtLockReturn.MaxLength = 3;
            this.txtLockReturn.Name = "txtLockReturn";
            this.txtLockReturn.pMaxNum = 99999D;
            this.txtLockReturn.pMinNum = 1D;
            this.txtLockReturn.Size = new System.Drawing.Size(75, 20);
            this.txtLockReturn.TabIndex = 23;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(202, 66);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(20, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "分";
            // 
            // rdoLockReturn
            // 
            this.rdoLockReturn.AutoSize = true;
            this.rdoLockReturn.Location = new System.Drawing.Point(16, 64);
            this.rdoLockReturn.Name = "rdoLockReturn";
            this.rdoLockReturn.Size = new System.Drawing.Size(77, 17);
            this.rdoLockReturn.TabIndex = 22;
            this.rdoLockReturn.TabStop = true;
            this.rdoLockReturn.Text = "復帰期間";
            this.rdoLockReturn.UseVisualStyleBackColor = true;
            // 
            // rdoLockLimitless
            // 
            this.rdoLockLimitless.AutoSize = true;
            this.rdoLockLimitless.Location = new System.Drawing.Point(16, 28);
            this.rdoLockLimitless.Name = "rdoLockLimitless";
            this.rdoLockLimitless.Size = new System.Drawing.Size(216, 17);
            this.rdoLockLimitless.TabIndex = 21;
            this.rdoLockLimitless.TabStop = true;
            this.rdoLockLimitless.Text = "無制限(管理者がロック解除するまで)";
            this.rdoLockLimitless.UseVisualStyleBackColor = true;
            this.rdoLockLimitless.CheckedChanged += new System.EventHandler(this.rdoLockLimitless_CheckedChanged);
            // 
            // txtLockNum
            // 
            this.txtLockNum.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtLockNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtLockNum.Location = new System.Drawing.Point(178, 63);
            this.txtLockNum.MaxLength = 2;
            this.txtLockNum.Name = "txtLockNum";
            this.txtLockNum.pMaxNum = 999D;
            this.txtLockNum.pMinNum = 1D;
            this.txtLockNum.Size = new System.Drawing.Size(47, 20);
            this.txtLockNum.TabIndex = 19;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(231, 65);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "回後ロックする";
            // 
            // rdoLock
            // 
            this.rdoLock.AutoSize = true;
            this.rdoLock.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoLock.Location = new System.Drawing.Point(16, 64);
            this.rdoLock.Name = "rdoLock";
            this.rdoLock.Size = new System.Drawing.Size(115, 17);
            this.rdoLock.TabIndex = 18;
            this.rdoLock.TabStop = true;
            this.rdoLock.Text = "ユーザをロックする";
            this.rdoLock.UseVisualStyleBackColor = true;
            // 
            // rdoNotLock
            // 
            this.rdoNotLock.AutoSize = true;
            this.rdoNotLock.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoNotLock.Location = new System.Drawing.Point(16, 28);
            this.rdoNotLock.Name = "rdoNotLock";
            this.rdoNotLock.Size = new System.Drawing.Size(125, 17);
            this.rdoNotLock.TabIndex = 17;
            this.rdoNotLock.TabStop = true;
            this.rdoNotLock.Text = "ユーザをロックしない";
            this.rdoNotLock.UseVisualStyleBackColor = true;
            this.rdoNotLock.CheckedChanged += new System.EventHandler(this.rdoNotLock_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.gpPassPeriod);
            this.groupBox1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox1.Location = new System.Drawing.Point(9, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(523, 260);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "パスワードの制限";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtTimeOut);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.rdoTimeOut);
            this.groupBox4.Controls.Add(this.rdoNotTimeOut);
            this.groupBox4.Location = new System.Drawing.Point(15, 149);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(374, 102);
            this.groupBox4.TabIndex = 11;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "操作タイムアウト";
            // 
            // txtTimeOut
            // 
            this.txtTimeOut.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtTimeOut.Location = new System.Drawing.Point(271, 63);
            this.txtTimeOut.MaxLength = 3;
            this.txtTimeOut.Name = "txtTimeOut";
            this.txtTimeOut.pMaxNum = 999D;
            this.txtTimeOut.pMinNum = 5D;
            this.txtTimeOut.Size = new System.Drawing.Size(58, 20);
            this.txtTimeOut.TabIndex = 14;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(332, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "分";
            // 
            // rdoTimeOut
            // 
            this.rdoTimeOut.AutoSize = true;
            this.rdoTimeOut.Location = new System.Drawing.Point(16, 64);
            this.rdoTimeOut.Name = "rdoTimeOut";
            this.rdoTimeOut.Size = new System.Drawing.Size(220, 17);
            this.rdoTimeOut.TabIndex = 13;
            this.rdoTimeOut.TabStop = true;
            this.rdoTimeOut.Text = "無操作でログアウト\u3000タイムアウト時間 ";
            this.rdoTimeOut.UseVisualStyleBackColor = true;
            // 
            // rdoNotTimeOut
            // 
            this.rdoNotTimeOut.AutoSize = true;
            this.rdoNotTimeOut.Location = new System.Drawing.Point(16, 28);
            this.rdoNotTimeOut.Name = "rdoNotTimeOut";
            this.rdoNotTimeOut.Size = new System.Drawing.Size(45, 17);
            this.rdoNotTimeOut.TabIndex = 12;
            this.rdoNotTimeOut.TabStop = true;
            this.rdoNotTimeOut.Text = "なし";
            this.rdoNotTimeOut.UseVisualStyleBackColor = true;
            this.rdoNotTimeOut.CheckedChanged += new System.EventHandler(this.rdoNotTimeOut_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtPassHistory);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.rdoHistoryRec);
            this.groupBox3.Controls.Add(this.rdoHistoryNotRec);
            this.groupBox3.Location = new System.Drawing.Point(253, 27);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(251, 110);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "パスワードの一意性";
            // 
            // txtPassHistory
            // 
            this.txtPassHistory.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPassHistory.Location = new System.Drawing.Point(121, 63);
            this.txtPassHistory.MaxLength = 3;
            this.txtPassHistory.Name = "txtPassHistory";
            this.txtPassHistory.pMaxNum = 999D;
            this.txtPassHistory.pMinNum = 1D;
            this.txtPassHistory.Size = new System.Drawing.Size(75, 20);
            this.txtPassHistory.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(202, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "回";
            // 
            // rdoHistoryRec
            // 
            this.rdoHistoryRec.AutoSize = true;
            this.rdoHistoryRec.Location = new System.Drawing.Point(16, 64);
            this.rdoHistoryRec.Name = "rdoHistoryRec";
            this.rdoHistoryRec.Size = new System.Drawing.Size(72, 17);
            this.rdoHistoryRec.TabIndex = 9;
            this.rdoHistoryRec.TabStop = true;
            this.rdoHistoryRec.Text = "記録する";
            this.rdoHistoryRec.UseVisualStyleBackColor = true;
            // 
            // rdoHistoryNotRec
            // 
            this.rdoHistoryNotRec.AutoSize = true;
            this.rdoHistoryNotRec.Location = new System.Drawing.Point(16, 28);
            this.rdoHistoryNotRec.Name = "rdoHistoryNotRec";
            this.rdoHistoryNotRec.Size = new System.Drawing.Size(180, 17);
            this.rdoHistoryNotRec.TabIndex = 8;
            this.rdoHistoryNotRec.TabStop = true;
            this.rdoHistoryNotRec.Text = "パスワードの履歴を記録しない";
            this.rdoHistoryNotRec.UseVisualStyleBackColor = true;
            this.rdoHistoryNotRec.CheckedChanged += new System.EventHandler(this.rdoHistoryNotRec_CheckedChanged);
            // 
            // gpPassPeriod
            // 
            this.gpPassPeriod.Controls.Add(this.txtPassPeriod);
            this.gpPassPeriod.Controls.Add(this.label1);
            this.gpPassPeriod.Controls.Add(this.rdoPeriod);
            this.gpPassPeriod.Controls.Add(this.rdoLimitless);
            this.gpPassPeriod.Location = new System.Drawing.Point(15, 27);
            this.gpPassPeriod.Name = "gpPassPeriod";
            this.gpPassPeriod.Size = new System.Drawing.Size(219, 110);
            this.gpPassPeriod.TabIndex = 3;
            this.gpPassPeriod.TabStop = false;
            this.gpPassPeriod.Text = "パスワードの有効期間";
            // 
            // txtPassPeriod
            // 
            this.txtPassPeriod.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPassPeriod.Location = new System.Drawing.Point(113, 63);
            this.txtPassPeriod.MaxLength = 3;
            this.txtPassPeriod.Name = "txtPassPeriod";
            this.txtPassPeriod.pMaxNum = 999D;
            this.txtPassPeriod.pMinNum = 7D;
            this.txtPassPeriod.Size = new System.Drawing.Size(60, 20);
            this.txtPassPeriod.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(179, 66);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "日";
            // 
            // rdoPeriod
            // 
            this.rdoPeriod.AutoSize = true;
            this.rdoPeriod.Location = new System.Drawing.Point(16, 64);
            this.rdoPeriod.Name = "rdoPeriod";
            this.rdoPeriod.Size = new System.Drawing.Size(77, 17);
            this.rdoPeriod.TabIndex = 5;
            this.rdoPeriod.TabStop = true;
            this.rdoPeriod.Text = "有効期間";
            this.rdoPeriod.UseVisualStyleBackColor = true;
            // 
            // rdoLimitless
            // 
            this.rdoLimitless.AutoSize = true;
            this.rdoLimitless.Location = new System.Drawing.Point(16, 28);
            this.rdoLimitless.Name = "rdoLimitless";
            this.rdoLimitless.Size = new System.Drawing.Size(64, 17);
            this.rdoLimitless.TabIndex = 4;
            this.rdoLimitless.TabStop = true;
            this.rdoLimitless.Text = "無制限";
            this.rdoLimitless.UseVisualStyleBackColor = true;
            this.rdoLimitless.CheckedChanged += new System.EventHandler(this.rdoLimitless_CheckedChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.pnSignature);
            this.tabPage2.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(673, 500);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "電子署名";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // pnSignature
            // 
            this.pnSignature.Controls.Add(this.groupBox8);
            this.pnSignature.Controls.Add(this.groupBox2);
            this.pnSignature.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnSignature.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnSignature.Location = new System.Drawing.Point(3, 3);
            this.pnSignature.Name = "pnSignature";
            this.pnSignature.Size = new System.Drawing.Size(667, 494);
            this.pnSignature.TabIndex = 0;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.dgvEsignature);
            this.groupBox8.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox8.Location = new System.Drawing.Point(26, 117);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(398, 189);
            this.groupBox8.TabIndex = 6;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "電子署名の名称";
            // 
            // dgvEsignature
            // 
            this.dgvEsignature.AllowUserToAddRows = false;
            this.dgvEsignature.AllowUserToDeleteRows = false;
            this.dgvEsignature.AllowUserToResizeColumns = false;
            this.dgvEsignature.AllowUserToResizeRows = false;
            this.dgvEsignature.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvEsignature.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvEsignature.ColumnHeadersHeight = 20;
            this.dgvEsignature.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvEsignature.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col名称,
            this.colchk});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvEsignature.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvEsignature.EnableHeadersVisualStyles = false;
            this.dgvEsignature.Location = new System.Drawing.Point(33, 33);
            this.dgvEsignature.MultiSelect = false;
            this.dgvEsignature.Name = "dgvEsignature";
            this.dgvEsignature.RowHeadersWidth = 100;
            this.dgvEsignature.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvEsignature.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvEsignature.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvEsignature.RowTemplate.Height = 23;
            this.dgvEsignature.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvEsignature.Size = new System.Drawing.Size(332, 129);
            this.dgvEsignature.TabIndex = 103;
            this.dgvEsignature.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvEsignature_EditingControlShowing);
            // 
            // col名称
            // 
            dataGridViewCellStyle6.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.col名称.DefaultCellStyle = dataGridViewCellStyle6;
            this.col名称.HeaderText = "名称";
            this.col名称.MaxInputLength = 2;
            this.col名称.Name = "col名称";
            this.col名称.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col名称.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col名称.Width = 200;
            // 
            // colchk
            // 
            this.colchk.HeaderText = "";
            this.colchk.Name = "colchk";
            this.colchk.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colchk.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colchk.Width = 30;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdoUserIdView);
            this.groupBox2.Controls.Add(this.rdoFullNameView);
            this.groupBox2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox2.Location = new System.Drawing.Point(26, 24);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(240, 57);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "電子署名の表示";
            // 
            // rdoUserIdView
            // 
            this.rdoUserIdView.AutoSize = true;
            this.rdoUserIdView.Location = new System.Drawing.Point(21, 25);
            this.rdoUserIdView.Name = "rdoUserIdView";
            this.rdoUserIdView.Size = new System.Drawing.Size(69, 17);
            this.rdoUserIdView.TabIndex = 4;
            this.rdoUserIdView.TabStop = true;
            this.rdoUserIdView.Text = "ユーザID";
            this.rdoUserIdView.UseVisualStyleBackColor = true;
            // 
            // rdoFullNameView
            // 
            this.rdoFullNameView.AutoSize = true;
            this.rdoFullNameView.Location = new System.Drawing.Point(138, 25);
            this.rdoFullNameView.Name = "rdoFullNameView";
            this.rdoFullNameView.Size = new System.Drawing.Size(78, 17);
            this.rdoFullNameView.TabIndex = 5;
            this.rdoFullNameView.TabStop = true;
            this.rdoFullNameView.Text = "フルネーム";
            this.rdoFullNameView.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.pnPassward);
            this.tabPage3.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabPage3.Location = new System.Drawing.Point(4, 23);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(673, 500);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "パスワードの規則性";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // pnPassward
            // 
            this.pnPassward.Controls.Add(this.gpPassLen);
            this.pnPassward.Controls.Add(this.gpPassLimit);
            this.pnPassward.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnPassward.Location = new System.Drawing.Point(0, 0);
            this.pnPassward.Name = "pnPassward";
            this.pnPassward.Size = new System.Drawing.Size(673, 500);
            this.pnPassward.TabIndex = 1;
            // 
            // gpPassLen
            // 
            this.gpPassLen.Controls.Add(this.label15);
            this.gpPassLen.Controls.Add(this.txtPassNum);
            this.gpPassLen.Controls.Add(this.label16);
            this.gpPassLen.Controls.Add(this.rdoPass);
            this.gpPassLen.Controls.Add(this.rdoPassNo);
            this.gpPassLen.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpPassLen.Location = new System.Drawing.Point(11, 74);
            this.gpPassLen.Name = "gpPassLen";
            this.gpPassLen.Size = new System.Drawing.Size(260, 131);
            this.gpPassLen.TabIndex = 37;
            this.gpPassLen.TabStop = false;
            this.gpPassLen.Text = "パスワードの長さ";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label15.Location = new System.Drawing.Point(15, 99);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(224, 13);
            this.label15.TabIndex = 45;
            this.label15.Text = "パスワードは最大16文字まで設定できます";
            // 
            // txtPassNum
            // 
            this.txtPassNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPassNum.Location = new System.Drawing.Point(78, 63);
            this.txtPassNum.MaxLength = 2;
            this.txtPassNum.Name = "txtPassNum";
            this.txtPassNum.pDecimalLength = 0;
            this.txtPassNum.pMaxNum = 16D;
            this.txtPassNum.pMinNum = 1D;
            this.txtPassNum.Size = new System.Drawing.Size(60, 20);
            this.txtPassNum.TabIndex = 36;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(144, 66);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(59, 13);
            this.label16.TabIndex = 3;
            this.label16.Text = "文字以上";
            // 
            // rdoPass
            // 
            this.rdoPass.AutoSize = true;
            this.rdoPass.Location = new System.Drawing.Point(16, 64);
            this.rdoPass.Name = "rdoPass";
            this.rdoPass.Size = new System.Drawing.Size(51, 17);
            this.rdoPass.TabIndex = 1;
            this.rdoPass.Text = "最低";
            this.rdoPass.UseVisualStyleBackColor = true;
            // 
            // rdoPassNo
            // 
            this.rdoPassNo.AutoSize = true;
            this.rdoPassNo.Checked = true;
            this.rdoPassNo.Location = new System.Drawing.Point(16, 28);
            this.rdoPassNo.Name = "rdoPassNo";
            this.rdoPassNo.Size = new System.Drawing.Size(132, 17);
            this.rdoPassNo.TabIndex = 0;
            this.rdoPassNo.TabStop = true;
            this.rdoPassNo.Text = "パスワードなしを許可";
            this.rdoPassNo.UseVisualStyleBackColor = true;
            // 
            // gpPassLimit
            // 
            this.gpPassLimit.Controls.Add(this.rdoPassLimit4);
            this.gpPassLimit.Controls.Add(this.rdoPassLimit2);
            this.gpPassLimit.Controls.Add(this.rdoPassLimit3);
            this.gpPassLimit.Controls.Add(this.rdoPassLimit);
            this.gpPassLimit.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpPassLimit.Location = new System.Drawing.Point(278, 74);
            this.gpPassLimit.Name = "gpPassLimit";
            this.gpPassLimit.Size = new System.Drawing.Size(387, 169);
            this.gpPassLimit.TabIndex = 38;
            this.gpPassLimit.TabStop = false;
            this.gpPassLimit.Text = "パスワードの複雑さ";
            // 
            // rdoPassLimit4
            // 
            this.rdoPassLimit4.AutoSize = true;
            this.rdoPassLimit4.Location = new System.Drawing.Point(15, 125);
            this.rdoPassLimit4.Name = "rdoPassLimit4";
            this.rdoPassLimit4.Size = new System.Drawing.Size(320, 30);
            this.rdoPassLimit4.TabIndex = 39;
            this.rdoPassLimit4.Text = "大文字英字(Ａ～Ｚ）、小文字英字(a～z）、数字(0～9)、\r\n記号(!、$、#、% など）の４つを組合わせる";
            this.rdoPassLimit4.UseVisualStyleBackColor = true;
            // 
            // rdoPassLimit2
            // 
            this.rdoPassLimit2.AutoSize = true;
            this.rdoPassLimit2.Location = new System.Drawing.Point(15, 54);
            this.rdoPassLimit2.Name = "rdoPassLimit2";
            this.rdoPassLimit2.Size = new System.Drawing.Size(320, 30);
            this.rdoPassLimit2.TabIndex = 38;
            this.rdoPassLimit2.Text = "大文字英字(Ａ～Ｚ）、小文字英字(a～z）、数字(0～9)、\r\n記号(!、$、#、% など）のうち２つ以上組合わせる";
            this.rdoPassLimit2.UseVisualStyleBackColor = true;
            // 
            // rdoPassLimit3
            // 
            this.rdoPassLimit3.AutoSize = true;
            this.rdoPassLimit3.Location = new System.Drawing.Point(15, 89);
            this.rdoPassLimit3.Name = "rdoPassLimit3";
            this.rdoPassLimit3.Size = new System.Drawing.Size(320, 30);
            this.rdoPassLimit3.TabIndex = 37;
            this.rdoPassLimit3.Text = "大文字英字(Ａ～Ｚ）、小文字英字(a～z）、数字(0～9)、\r\n記号(!、$、#、% など）のうち３つ以上組合わせる";
            this.rdoPassLimit3.UseVisualStyleBackColor = true;
            // 
            // rdoPassLimit
            // 
            this.rdoPassLimit.AutoSize = true;
            this.rdoPassLimit.Checked = true;
            this.rdoPassLimit.Location = new System.Drawing.Point(15, 28);
            this.rdoPassLimit.Name = "rdoPassLimit";
            this.rdoPassLimit.Size = new System.Drawing.Size(71, 17);
            this.rdoPassLimit.TabIndex = 0;
            this.rdoPassLimit.TabStop = true;
            this.rdoPassLimit.Text = "制限なし";
            this.rdoPassLimit.UseVisualStyleBackColor = true;
            // 
            // btnUserSecurity
            // 
            this.btnUserSecurity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUserSecurity.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnUserSecurity.Location = new System.Drawing.Point(587, 536);
            this.btnUserSecurity.Name = "btnUserSecurity";
            this.btnUserSecurity.Size = new System.Drawing.Size(119, 30);
            this.btnUserSecurity.TabIndex = 28;
            this.btnUserSecurity.Text = "設定適用";
            this.btnUserSecurity.UseVisualStyleBackColor = true;
            this.btnUserSecurity.Click += new System.EventHandler(this.btnUserSecurity_Click);
            // 
            // frmSecurity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(866, 578);
            this.Controls.Add(this.pnMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSecurity";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "セキュリティ";
            this.Load += new System.EventHandler(this.frmSecurity_Load);
            this.pnMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelect)).EndInit();
            this.pnSetting.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.pnUser.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.gpLockPeriod.ResumeLayout(false);
            this.gpLockPeriod.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gpPassPeriod.ResumeLayout(false);
            this.gpPassPeriod.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.pnSignature.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEsignature)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.pnPassward.ResumeLayout(false);
            this.gpPassLen.ResumeLayout(false);
            this.gpPassLen.PerformLayout();
            this.gpPassLimit.ResumeLayout(false);
            this.gpPassLimit.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnMain;
        private System.Windows.Forms.Panel pnSetting;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel pnUser;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel pnSignature;
        private System.Windows.Forms.DataGridView dgvSelect;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox gpPassPeriod;
        private ExRadioButtonx rdoLimitless;
        private ExRadioButtonx rdoPeriod;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItem;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label2;
        private ExRadioButtonx rdoHistoryRec;
        private ExRadioButtonx rdoHistoryNotRec;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label3;
        private ExRadioButtonx rdoTimeOut;
        private ExRadioButtonx rdoNotTimeOut;
        private System.Windows.Forms.GroupBox groupBox5;
        private ExRadioButtonx rdoLock;
        private ExRadioButtonx rdoNotLock;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnCancelCg;
        private System.Windows.Forms.Button btnUserSecurity;
        private NumTextBox txtPassPeriod;
        private NumTextBox txtTimeOut;
        private NumTextBox txtPassHistory;
        private NumTextBox txtLockNum;
        private System.Windows.Forms.GroupBox gpLockPeriod;
        private NumTextBox txtLockReturn;
        private System.Windows.Forms.Label label5;
        private ExRadioButtonx rdoLockReturn;
        private ExRadioButtonx rdoLockLimitless;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox7;
        private NumTextBox txtUserHistory;
        private System.Windows.Forms.Label label6;
        private ExRadioButtonx rdoUserHistory;
        private ExRadioButtonx rdoUserNoHistory;
        private System.Windows.Forms.GroupBox groupBox2;
        private ExRadioButtonx rdoUserIdView;
        private ExRadioButtonx rdoFullNameView;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel pnPassward;
        private System.Windows.Forms.GroupBox gpPassLimit;
        private System.Windows.Forms.RadioButton rdoPassLimit4;
        private System.Windows.Forms.RadioButton rdoPassLimit2;
        private System.Windows.Forms.RadioButton rdoPassLimit3;
        private System.Windows.Forms.RadioButton rdoPassLimit;
        private System.Windows.Forms.GroupBox gpPassLen;
        private System.Windows.Forms.Label label15;
        private NumTextBox txtPassNum;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.RadioButton rdoPass;
        private System.Windows.Forms.RadioButton rdoPassNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn col名称;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colchk;
        private System.Windows.Forms.DataGridView dgvEsignature;
    }
}
