/*
 * Designer part of frmTransmitterSetting (送信器設定): creates the controls that frmTransmitterSetting.cs
 * declares. The left list (dgvSelect) picks one settings page; each page is a panel that is kept in
 * a tab page here and moved into pnSetting by the Load handler, which also hides tabControl1.
 * Pages: 基本設定 (pnLog), スケーリング設定 (pnScaling), CH1/CH2 and 電圧/スケーリング値 alarm limits
 * (ucCH), その他設定 (pnWarning: alarm watch hours and weekdays) and エンジニアリング (pnHidden).
 * panel1 shows name, ID and group of one transmitter; panel2 replaces it in 一括設定 (IsAllMode).
 */
namespace AnalysisMD
{
    partial class frmTransmitterSetting
    {
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cmbSyuroku = new AnalysisMD.ctl.ExComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.cmbSampling = new AnalysisMD.ctl.ExComboBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.ucCH1 = new ucCH();
            this.progSetting = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.chkSunday = new System.Windows.Forms.CheckBox();
            this.chkMonday = new System.Windows.Forms.CheckBox();
            this.chkTuesday = new System.Windows.Forms.CheckBox();
            this.chkSaturday = new System.Windows.Forms.CheckBox();
            this.chkWednesday = new System.Windows.Forms.CheckBox();
            this.chkFriday = new System.Windows.Forms.CheckBox();
            this.chkThursday = new System.Windows.Forms.CheckBox();
            this.btnnowatch = new System.Windows.Forms.Button();
            this.btneveryday = new System.Windows.Forms.Button();
            this.dtKansiEnd = new System.Windows.Forms.DateTimePicker();
            this.dtKansiStart = new System.Windows.Forms.DateTimePicker();
            this.label23 = new System.Windows.Forms.Label();
            this.pnSetting = new System.Windows.Forms.Panel();
            this.btnRead = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabCH1 = new System.Windows.Forms.TabPage();
            this.tabCH2 = new System.Windows.Forms.TabPage();
            this.ucCH2 = new ucCH();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pnCH1 = new System.Windows.Forms.Panel();
            this.pnCH2 = new System.Windows.Forms.Panel();
            this.pnWarning = new System.Windows.Forms.Panel();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.pnLog = new System.Windows.Forms.Panel();
            this.pnALL = new System.Windows.Forms.Panel();
            this.gpWarningWeek = new System.Windows.Forms.GroupBox();
            this.gpWarningMonitor = new System.Windows.Forms.GroupBox();
            this.dgvSelect = new System.Windows.Forms.DataGridView();
            this.colItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbKeyLock = new AnalysisMD.ctl.ExComboBox();
            this.lblKeyLock = new System.Windows.Forms.Label();
            this.rdoWatchAlways = new System.Windows.Forms.RadioButton();
            this.rdoPeriod = new System.Windows.Forms.RadioButton();
            this.pnPeriod = new System.Windows.Forms.Panel();
            this.rdoOutWarning = new System.Windows.Forms.RadioButton();
            this.rdoTerminalBlock = new System.Windows.Forms.RadioButton();
            this.gpOutWrning = new System.Windows.Forms.GroupBox();
            this.lblTimeOut = new ExLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbStartStop = new AnalysisMD.ctl.ExComboBox();
            this.lblStartStop = new System.Windows.Forms.Label();
            this.cmbPreheat = new AnalysisMD.ctl.ExComboBox();
            this.tabScaling = new System.Windows.Forms.TabPage();
            this.pnScaling = new System.Windows.Forms.Panel();
            this.chkScaling = new System.Windows.Forms.CheckBox();
            this.gpScaling = new System.Windows.Forms.GroupBox();
            this.gpConversion = new System.Windows.Forms.GroupBox();
            this.gpScalingDirect = new System.Windows.Forms.GroupBox();
            this.chkDirect = new System.Windows.Forms.CheckBox();
            this.chkLowLimit = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtScalingUnit = new ExTextBox();
            this.cmbScalingDecimal = new AnalysisMD.ctl.ExComboBox();
            this.tabHidden = new System.Windows.Forms.TabPage();
            this.pnHidden = new System.Windows.Forms.Panel();
            this.cmbRetry = new AnalysisMD.ctl.ExComboBox();
            this.lblRetry = new System.Windows.Forms.Label();
            this.cmbSpeed = new AnalysisMD.ctl.ExComboBox();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.lblVersioTitle = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtB = new NumTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtA = new NumTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblGroup = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblID = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblPreheat = new System.Windows.Forms.Label();
            this.pnZeroSpan = new System.Windows.Forms.Panel();
            this.lblScalingUnit2 = new System.Windows.Forms.Label();
            this.lblScalingUnit1 = new System.Windows.Forms.Label();
            this.lblspanunit = new System.Windows.Forms.Label();
            this.lblzerounit = new System.Windows.Forms.Label();
            this.lblZero = new ExNumLabel();
            this.lblSpan = new ExNumLabel();
            this.pnScaling2 = new System.Windows.Forms.Panel();
            this.txty2 = new NumTextBox();
            this.txtx2 = new NumTextBox();
            this.txty1 = new NumTextBox();
            this.txtx1 = new NumTextBox();
            this.tabVolt1 = new System.Windows.Forms.TabPage();
            this.pnVolt1 = new System.Windows.Forms.Panel();
            this.ucCHVolt1 = new ucCH();
            this.tabVolt2 = new System.Windows.Forms.TabPage();
            this.pnVolt2 = new System.Windows.Forms.Panel();
            this.ucCHVolt2 = new ucCH();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblCaution = new System.Windows.Forms.Label();
            this.cmbDecimal = new AnalysisMD.ctl.ExComboBox();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.tabPage1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabCH1.SuspendLayout();
            this.tabCH2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.pnCH1.SuspendLayout();
            this.pnCH2.SuspendLayout();
            this.pnWarning.SuspendLayout();
            this.pnLog.SuspendLayout();
            this.pnALL.SuspendLayout();
            this.gpWarningWeek.SuspendLayout();
            this.gpWarningMonitor.SuspendLayout();
            this.pnPeriod.SuspendLayout();
            this.gpOutWrning.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabScaling.SuspendLayout();
            this.pnScaling.SuspendLayout();
            this.gpScaling.SuspendLayout();
            this.gpConversion.SuspendLayout();
            this.gpScalingDirect.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabHidden.SuspendLayout();
            this.pnHidden.SuspendLayout();
            this.pnZeroSpan.SuspendLayout();
            this.pnScaling2.SuspendLayout();
            this.tabVolt1.SuspendLayout();
            this.pnVolt1.SuspendLayout();
            this.tabVolt2.SuspendLayout();
            this.pnVolt2.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelect)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.lblID);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.lblGroup);
            this.panel1.Location = new System.Drawing.Point(12, 9);
            this.panel1.Size = new System.Drawing.Size(736, 34);
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 10);
            this.label4.Name = "label4";
            this.label4.TabIndex = 0;
            this.label4.Text = "送信器名称";
            // 
            // lblName
            // 
            this.lblName.BackColor = System.Drawing.Color.White;
            this.lblName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblName.Location = new System.Drawing.Point(80, 5);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(300, 24);
            this.lblName.TabIndex = 1;
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(400, 10);
            this.label5.Name = "label5";
            this.label5.TabIndex = 2;
            this.label5.Text = "送信器ID";
            // 
            // lblID
            // 
            this.lblID.BackColor = System.Drawing.Color.White;
            this.lblID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblID.Location = new System.Drawing.Point(460, 5);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(90, 24);
            this.lblID.TabIndex = 3;
            this.lblID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(570, 10);
            this.label6.Name = "label6";
            this.label6.TabIndex = 4;
            this.label6.Text = "グループ";
            // 
            // lblGroup
            // 
            this.lblGroup.BackColor = System.Drawing.Color.White;
            this.lblGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGroup.Location = new System.Drawing.Point(626, 5);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(104, 24);
            this.lblGroup.TabIndex = 5;
            this.lblGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblCaution);
            this.panel2.Location = new System.Drawing.Point(12, 9);
            this.panel2.Size = new System.Drawing.Size(736, 34);
            this.panel2.Visible = false;
            this.panel2.Name = "panel2";
            this.panel2.TabIndex = 1;
            // 
            // lblCaution
            // 
            this.lblCaution.AutoSize = true;
            this.lblCaution.Location = new System.Drawing.Point(6, 10);
            this.lblCaution.Name = "lblCaution";
            this.lblCaution.TabIndex = 0;
            this.lblCaution.Text = "※ 送信器一括設定：この画面の設定を、選択したすべての送信器に書き込みます。";
            this.lblCaution.ForeColor = System.Drawing.Color.Red;
            // 
            // pnALL
            // 
            this.pnALL.Controls.Add(this.dgvSelect);
            this.pnALL.Controls.Add(this.pnSetting);
            this.pnALL.Controls.Add(this.tabControl1);
            this.pnALL.Location = new System.Drawing.Point(12, 50);
            this.pnALL.Size = new System.Drawing.Size(736, 382);
            this.pnALL.Name = "pnALL";
            this.pnALL.TabIndex = 2;
            // 
            // dgvSelect
            // 
            this.dgvSelect.AllowUserToAddRows = false;
            this.dgvSelect.AllowUserToDeleteRows = false;
            this.dgvSelect.AllowUserToResizeColumns = false;
            this.dgvSelect.AllowUserToResizeRows = false;
            this.dgvSelect.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvSelect.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSelect.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colItem});
            this.dgvSelect.Location = new System.Drawing.Point(0, 0);
            this.dgvSelect.MultiSelect = false;
            this.dgvSelect.Name = "dgvSelect";
            this.dgvSelect.ReadOnly = true;
            this.dgvSelect.RowHeadersVisible = false;
            this.dgvSelect.RowTemplate.Height = 28;
            this.dgvSelect.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSelect.Size = new System.Drawing.Size(150, 382);
            this.dgvSelect.TabIndex = 0;
            this.dgvSelect.SelectionChanged += new System.EventHandler(this.dgvSelect_SelectionChanged);
            this.dgvSelect.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvSelect_CurrentCellDirtyStateChanged);
            // 
            // pnSetting
            // 
            this.pnSetting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnSetting.Location = new System.Drawing.Point(158, 0);
            this.pnSetting.Size = new System.Drawing.Size(578, 382);
            this.pnSetting.Name = "pnSetting";
            this.pnSetting.TabIndex = 1;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabScaling);
            this.tabControl1.Controls.Add(this.tabCH1);
            this.tabControl1.Controls.Add(this.tabCH2);
            this.tabControl1.Controls.Add(this.tabVolt1);
            this.tabControl1.Controls.Add(this.tabVolt2);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabHidden);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Location = new System.Drawing.Point(158, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(578, 382);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.pnLog);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(570, 356);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基本設定";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // pnLog
            // 
            this.pnLog.Controls.Add(this.groupBox3);
            this.pnLog.Controls.Add(this.lblKeyLock);
            this.pnLog.Controls.Add(this.cmbKeyLock);
            this.pnLog.Controls.Add(this.lblDecimal);
            this.pnLog.Controls.Add(this.cmbDecimal);
            this.pnLog.Controls.Add(this.gpOutWrning);
            this.pnLog.Controls.Add(this.lblVersioTitle);
            this.pnLog.Controls.Add(this.lblVersion);
            this.pnLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnLog.Location = new System.Drawing.Point(0, 0);
            this.pnLog.Size = new System.Drawing.Size(570, 356);
            this.pnLog.Name = "pnLog";
            this.pnLog.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.cmbSyuroku);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.cmbSampling);
            this.groupBox3.Controls.Add(this.lblStartStop);
            this.groupBox3.Controls.Add(this.cmbStartStop);
            this.groupBox3.Location = new System.Drawing.Point(12, 10);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(420, 124);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "収録設定";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(18, 28);
            this.label14.Name = "label14";
            this.label14.TabIndex = 0;
            this.label14.Text = "収録モード";
            // 
            // cmbSyuroku
            // 
            this.cmbSyuroku.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSyuroku.FormattingEnabled = true;
            this.cmbSyuroku.Items.AddRange(new object[] {
            "エンドレス収録",
            "ワンタイム収録"});
            this.cmbSyuroku.Location = new System.Drawing.Point(130, 24);
            this.cmbSyuroku.Name = "cmbSyuroku";
            this.cmbSyuroku.Size = new System.Drawing.Size(180, 20);
            this.cmbSyuroku.TabIndex = 1;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(18, 60);
            this.label17.Name = "label17";
            this.label17.TabIndex = 2;
            this.label17.Text = "収録間隔";
            // 
            // cmbSampling
            // 
            this.cmbSampling.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSampling.FormattingEnabled = true;
            this.cmbSampling.Items.AddRange(new object[] {
            "5sec",
            "10sec",
            "30sec",
            "1min",
            "5min",
            "10min",
            "15min",
            "30min",
            "1hour",
            "2hour",
            "3hour"});
            this.cmbSampling.Location = new System.Drawing.Point(130, 56);
            this.cmbSampling.Name = "cmbSampling";
            this.cmbSampling.Size = new System.Drawing.Size(180, 20);
            this.cmbSampling.TabIndex = 3;
            this.cmbSampling.SelectedIndexChanged += new System.EventHandler(this.cmbSampling_SelectedIndexChanged);
            // 
            // lblStartStop
            // 
            this.lblStartStop.AutoSize = true;
            this.lblStartStop.Location = new System.Drawing.Point(18, 92);
            this.lblStartStop.Name = "lblStartStop";
            this.lblStartStop.TabIndex = 4;
            this.lblStartStop.Text = "収録状態";
            // 
            // cmbStartStop
            // 
            this.cmbStartStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStartStop.FormattingEnabled = true;
            this.cmbStartStop.Items.AddRange(new object[] {
            "収録停止",
            "収録開始"});
            this.cmbStartStop.Location = new System.Drawing.Point(130, 88);
            this.cmbStartStop.Name = "cmbStartStop";
            this.cmbStartStop.Size = new System.Drawing.Size(180, 20);
            this.cmbStartStop.TabIndex = 5;
            // 
            // lblKeyLock
            // 
            this.lblKeyLock.AutoSize = true;
            this.lblKeyLock.Location = new System.Drawing.Point(30, 152);
            this.lblKeyLock.Name = "lblKeyLock";
            this.lblKeyLock.TabIndex = 1;
            this.lblKeyLock.Text = "キーロック";
            // 
            // cmbKeyLock
            // 
            this.cmbKeyLock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKeyLock.FormattingEnabled = true;
            this.cmbKeyLock.Items.AddRange(new object[] {
            "有効",
            "無効"});
            this.cmbKeyLock.Location = new System.Drawing.Point(142, 148);
            this.cmbKeyLock.Name = "cmbKeyLock";
            this.cmbKeyLock.Size = new System.Drawing.Size(180, 20);
            this.cmbKeyLock.TabIndex = 2;
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(30, 184);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.TabIndex = 3;
            this.lblDecimal.Text = "湿度小数点位置";
            // 
            // cmbDecimal
            // 
            this.cmbDecimal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDecimal.FormattingEnabled = true;
            this.cmbDecimal.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.cmbDecimal.Location = new System.Drawing.Point(142, 180);
            this.cmbDecimal.Name = "cmbDecimal";
            this.cmbDecimal.Size = new System.Drawing.Size(60, 20);
            this.cmbDecimal.TabIndex = 4;
            this.cmbDecimal.SelectedIndexChanged += new System.EventHandler(this.cmbDecimal_SelectedIndexChanged);
            // 
            // gpOutWrning
            // 
            this.gpOutWrning.Controls.Add(this.rdoTerminalBlock);
            this.gpOutWrning.Controls.Add(this.rdoOutWarning);
            this.gpOutWrning.Location = new System.Drawing.Point(12, 216);
            this.gpOutWrning.Name = "gpOutWrning";
            this.gpOutWrning.Size = new System.Drawing.Size(420, 84);
            this.gpOutWrning.TabIndex = 5;
            this.gpOutWrning.TabStop = false;
            this.gpOutWrning.Text = "警報時の端子出力";
            this.gpOutWrning.Visible = false;
            // 
            // rdoTerminalBlock
            // 
            this.rdoTerminalBlock.AutoSize = true;
            this.rdoTerminalBlock.Location = new System.Drawing.Point(18, 24);
            this.rdoTerminalBlock.Name = "rdoTerminalBlock";
            this.rdoTerminalBlock.TabIndex = 0;
            this.rdoTerminalBlock.Text = "端子台出力を優先する";
            this.rdoTerminalBlock.UseVisualStyleBackColor = true;
            // 
            // rdoOutWarning
            // 
            this.rdoOutWarning.AutoSize = true;
            this.rdoOutWarning.Location = new System.Drawing.Point(18, 52);
            this.rdoOutWarning.Name = "rdoOutWarning";
            this.rdoOutWarning.TabIndex = 1;
            this.rdoOutWarning.Text = "警報を出力する（上下限警報）";
            this.rdoOutWarning.UseVisualStyleBackColor = true;
            // 
            // lblVersioTitle
            // 
            this.lblVersioTitle.AutoSize = true;
            this.lblVersioTitle.Location = new System.Drawing.Point(30, 318);
            this.lblVersioTitle.Name = "lblVersioTitle";
            this.lblVersioTitle.TabIndex = 6;
            this.lblVersioTitle.Text = "送信器バージョン";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(142, 318);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.TabIndex = 7;
            this.lblVersion.Text = "-";
            // 
            // tabScaling
            // 
            this.tabScaling.Controls.Add(this.pnScaling);
            this.tabScaling.Location = new System.Drawing.Point(4, 22);
            this.tabScaling.Name = "tabScaling";
            this.tabScaling.Size = new System.Drawing.Size(570, 356);
            this.tabScaling.TabIndex = 1;
            this.tabScaling.Text = "スケーリング設定";
            this.tabScaling.UseVisualStyleBackColor = true;
            // 
            // pnScaling
            // 
            this.pnScaling.Controls.Add(this.chkScaling);
            this.pnScaling.Controls.Add(this.groupBox1);
            this.pnScaling.Controls.Add(this.lblPreheat);
            this.pnScaling.Controls.Add(this.cmbPreheat);
            this.pnScaling.Controls.Add(this.gpScaling);
            this.pnScaling.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnScaling.Location = new System.Drawing.Point(0, 0);
            this.pnScaling.Size = new System.Drawing.Size(570, 356);
            this.pnScaling.Name = "pnScaling";
            this.pnScaling.TabIndex = 0;
            // 
            // chkScaling
            // 
            this.chkScaling.AutoSize = true;
            this.chkScaling.Location = new System.Drawing.Point(14, 10);
            this.chkScaling.Name = "chkScaling";
            this.chkScaling.TabIndex = 0;
            this.chkScaling.Text = "スケーリング機能を使用する";
            this.chkScaling.UseVisualStyleBackColor = true;
            this.chkScaling.CheckedChanged += new System.EventHandler(this.chkScaling_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtScalingUnit);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cmbScalingDecimal);
            this.groupBox1.Controls.Add(this.chkLowLimit);
            this.groupBox1.Location = new System.Drawing.Point(12, 34);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(546, 54);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "スケーリング値の表示";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 24);
            this.label2.Name = "label2";
            this.label2.TabIndex = 0;
            this.label2.Text = "単位";
            // 
            // txtScalingUnit
            // 
            this.txtScalingUnit.Location = new System.Drawing.Point(56, 20);
            this.txtScalingUnit.MaxLength = 8;
            this.txtScalingUnit.Name = "txtScalingUnit";
            this.txtScalingUnit.Size = new System.Drawing.Size(90, 19);
            this.txtScalingUnit.TabIndex = 1;
            this.txtScalingUnit.TextChanged += new System.EventHandler(this.txtScalingUnit_TextChanged);
            this.txtScalingUnit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtScalingUnit_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(170, 24);
            this.label3.Name = "label3";
            this.label3.TabIndex = 2;
            this.label3.Text = "小数点以下桁数";
            // 
            // cmbScalingDecimal
            // 
            this.cmbScalingDecimal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScalingDecimal.FormattingEnabled = true;
            this.cmbScalingDecimal.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.cmbScalingDecimal.Location = new System.Drawing.Point(268, 20);
            this.cmbScalingDecimal.Name = "cmbScalingDecimal";
            this.cmbScalingDecimal.Size = new System.Drawing.Size(60, 20);
            this.cmbScalingDecimal.TabIndex = 3;
            this.cmbScalingDecimal.SelectedIndex = 0;
            this.cmbScalingDecimal.SelectedIndexChanged += new System.EventHandler(this.cmbScalingDecimal_SelectedIndexChanged);
            // 
            // chkLowLimit
            // 
            this.chkLowLimit.AutoSize = true;
            this.chkLowLimit.Location = new System.Drawing.Point(356, 22);
            this.chkLowLimit.Name = "chkLowLimit";
            this.chkLowLimit.TabIndex = 4;
            this.chkLowLimit.Text = "下限をゼロにする";
            this.chkLowLimit.UseVisualStyleBackColor = true;
            this.chkLowLimit.CheckedChanged += new System.EventHandler(this.chkLowLimit_CheckedChanged);
            // 
            // lblPreheat
            // 
            this.lblPreheat.AutoSize = true;
            this.lblPreheat.Location = new System.Drawing.Point(16, 100);
            this.lblPreheat.Name = "lblPreheat";
            this.lblPreheat.TabIndex = 2;
            this.lblPreheat.Text = "プリヒート";
            // 
            // cmbPreheat
            // 
            this.cmbPreheat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPreheat.FormattingEnabled = true;
            this.cmbPreheat.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
            this.cmbPreheat.Location = new System.Drawing.Point(100, 96);
            this.cmbPreheat.Name = "cmbPreheat";
            this.cmbPreheat.Size = new System.Drawing.Size(80, 20);
            this.cmbPreheat.TabIndex = 3;
            this.cmbPreheat.SelectedIndex = 0;
            // 
            // gpScaling
            // 
            this.gpScaling.Controls.Add(this.gpConversion);
            this.gpScaling.Controls.Add(this.gpScalingDirect);
            this.gpScaling.Location = new System.Drawing.Point(12, 126);
            this.gpScaling.Name = "gpScaling";
            this.gpScaling.Size = new System.Drawing.Size(546, 226);
            this.gpScaling.TabIndex = 4;
            this.gpScaling.TabStop = false;
            this.gpScaling.Text = "スケーリング設定値";
            // 
            // gpConversion
            // 
            this.gpConversion.Controls.Add(this.pnScaling2);
            this.gpConversion.Controls.Add(this.pnZeroSpan);
            this.gpConversion.Location = new System.Drawing.Point(10, 18);
            this.gpConversion.Name = "gpConversion";
            this.gpConversion.Size = new System.Drawing.Size(526, 120);
            this.gpConversion.TabIndex = 0;
            this.gpConversion.TabStop = false;
            this.gpConversion.Text = "2点指定による変換";
            // 
            // pnScaling2
            // 
            this.pnScaling2.Controls.Add(this.label7);
            this.pnScaling2.Controls.Add(this.label8);
            this.pnScaling2.Controls.Add(this.label11);
            this.pnScaling2.Controls.Add(this.txtx1);
            this.pnScaling2.Controls.Add(this.txty1);
            this.pnScaling2.Controls.Add(this.lblScalingUnit1);
            this.pnScaling2.Controls.Add(this.label12);
            this.pnScaling2.Controls.Add(this.txtx2);
            this.pnScaling2.Controls.Add(this.txty2);
            this.pnScaling2.Controls.Add(this.lblScalingUnit2);
            this.pnScaling2.Location = new System.Drawing.Point(6, 16);
            this.pnScaling2.Size = new System.Drawing.Size(330, 98);
            this.pnScaling2.Name = "pnScaling2";
            this.pnScaling2.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(84, 2);
            this.label7.Name = "label7";
            this.label7.TabIndex = 0;
            this.label7.Text = "入力電圧 (V)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(190, 2);
            this.label8.Name = "label8";
            this.label8.TabIndex = 1;
            this.label8.Text = "変換値";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 28);
            this.label11.Name = "label11";
            this.label11.TabIndex = 2;
            this.label11.Text = "点1";
            // 
            // txtx1
            // 
            this.txtx1.pDecimalLength = 3;
            this.txtx1.pDecimal = true;
            this.txtx1.pMinus = true;
            this.txtx1.pMaxNum = 9.999D;
            this.txtx1.pMinNum = -9.999D;
            this.txtx1.Text = "0.000";
            this.txtx1.Location = new System.Drawing.Point(84, 24);
            this.txtx1.Name = "txtx1";
            this.txtx1.Size = new System.Drawing.Size(90, 19);
            this.txtx1.TabIndex = 3;
            this.txtx1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtx1.Leave += new System.EventHandler(this.txtx1_Leave);
            // 
            // txty1
            // 
            this.txty1.pMinus = true;
            this.txty1.pMaxNum = 30000D;
            this.txty1.pMinNum = -30000D;
            this.txty1.Text = "0";
            this.txty1.Location = new System.Drawing.Point(190, 24);
            this.txty1.Name = "txty1";
            this.txty1.Size = new System.Drawing.Size(90, 19);
            this.txty1.TabIndex = 4;
            this.txty1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txty1.Validated += new System.EventHandler(this.txty1_Validated);
            // 
            // lblScalingUnit1
            // 
            this.lblScalingUnit1.AutoSize = true;
            this.lblScalingUnit1.Location = new System.Drawing.Point(284, 28);
            this.lblScalingUnit1.Name = "lblScalingUnit1";
            this.lblScalingUnit1.TabIndex = 5;
            this.lblScalingUnit1.Text = "";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 60);
            this.label12.Name = "label12";
            this.label12.TabIndex = 6;
            this.label12.Text = "点2";
            // 
            // txtx2
            // 
            this.txtx2.pDecimalLength = 3;
            this.txtx2.pDecimal = true;
            this.txtx2.pMinus = true;
            this.txtx2.pMaxNum = 9.999D;
            this.txtx2.pMinNum = -9.999D;
            this.txtx2.Text = "1.000";
            this.txtx2.Location = new System.Drawing.Point(84, 56);
            this.txtx2.Name = "txtx2";
            this.txtx2.Size = new System.Drawing.Size(90, 19);
            this.txtx2.TabIndex = 7;
            this.txtx2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtx2.Leave += new System.EventHandler(this.txtx2_Leave);
            // 
            // txty2
            // 
            this.txty2.pMinus = true;
            this.txty2.pMaxNum = 30000D;
            this.txty2.pMinNum = -30000D;
            this.txty2.Text = "1";
            this.txty2.Location = new System.Drawing.Point(190, 56);
            this.txty2.Name = "txty2";
            this.txty2.Size = new System.Drawing.Size(90, 19);
            this.txty2.TabIndex = 8;
            this.txty2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txty2.Validated += new System.EventHandler(this.txty2_Validated);
            // 
            // lblScalingUnit2
            // 
            this.lblScalingUnit2.AutoSize = true;
            this.lblScalingUnit2.Location = new System.Drawing.Point(284, 60);
            this.lblScalingUnit2.Name = "lblScalingUnit2";
            this.lblScalingUnit2.TabIndex = 9;
            this.lblScalingUnit2.Text = "";
            // 
            // pnZeroSpan
            // 
            this.pnZeroSpan.Controls.Add(this.label13);
            this.pnZeroSpan.Controls.Add(this.lblSpan);
            this.pnZeroSpan.Controls.Add(this.lblspanunit);
            this.pnZeroSpan.Controls.Add(this.label15);
            this.pnZeroSpan.Controls.Add(this.lblZero);
            this.pnZeroSpan.Controls.Add(this.lblzerounit);
            this.pnZeroSpan.Location = new System.Drawing.Point(340, 16);
            this.pnZeroSpan.Size = new System.Drawing.Size(180, 98);
            this.pnZeroSpan.Name = "pnZeroSpan";
            this.pnZeroSpan.TabIndex = 1;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(4, 2);
            this.label13.Name = "label13";
            this.label13.TabIndex = 0;
            this.label13.Text = "スパン（係数A）";
            // 
            // lblSpan
            // 
            this.lblSpan.BackColor = System.Drawing.Color.White;
            this.lblSpan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSpan.Location = new System.Drawing.Point(4, 18);
            this.lblSpan.Name = "lblSpan";
            this.lblSpan.pDecimalLength = 4;
            this.lblSpan.pDecimal = true;
            this.lblSpan.Size = new System.Drawing.Size(130, 20);
            this.lblSpan.TabIndex = 1;
            this.lblSpan.Text = "1";
            this.lblSpan.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblspanunit
            // 
            this.lblspanunit.AutoSize = true;
            this.lblspanunit.Location = new System.Drawing.Point(138, 22);
            this.lblspanunit.Name = "lblspanunit";
            this.lblspanunit.TabIndex = 2;
            this.lblspanunit.Text = "";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(4, 48);
            this.label15.Name = "label15";
            this.label15.TabIndex = 3;
            this.label15.Text = "ゼロ（係数B）";
            // 
            // lblZero
            // 
            this.lblZero.BackColor = System.Drawing.Color.White;
            this.lblZero.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblZero.Location = new System.Drawing.Point(4, 64);
            this.lblZero.Name = "lblZero";
            this.lblZero.pDecimalLength = 4;
            this.lblZero.pDecimal = true;
            this.lblZero.Size = new System.Drawing.Size(130, 20);
            this.lblZero.TabIndex = 4;
            this.lblZero.Text = "0";
            this.lblZero.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblzerounit
            // 
            this.lblzerounit.AutoSize = true;
            this.lblzerounit.Location = new System.Drawing.Point(138, 68);
            this.lblzerounit.Name = "lblzerounit";
            this.lblzerounit.TabIndex = 5;
            this.lblzerounit.Text = "";
            // 
            // gpScalingDirect
            // 
            this.gpScalingDirect.Controls.Add(this.label1);
            this.gpScalingDirect.Controls.Add(this.label20);
            this.gpScalingDirect.Controls.Add(this.label9);
            this.gpScalingDirect.Controls.Add(this.txtA);
            this.gpScalingDirect.Controls.Add(this.label10);
            this.gpScalingDirect.Controls.Add(this.txtB);
            this.gpScalingDirect.Controls.Add(this.chkDirect);
            this.gpScalingDirect.Location = new System.Drawing.Point(10, 144);
            this.gpScalingDirect.Name = "gpScalingDirect";
            this.gpScalingDirect.Size = new System.Drawing.Size(526, 74);
            this.gpScalingDirect.TabIndex = 1;
            this.gpScalingDirect.TabStop = false;
            this.gpScalingDirect.Text = "変換式";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 22);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "y = A × x + B";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(12, 46);
            this.label20.Name = "label20";
            this.label20.TabIndex = 1;
            this.label20.Text = "x：入力電圧 (V)　y：変換値";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(220, 22);
            this.label9.Name = "label9";
            this.label9.TabIndex = 2;
            this.label9.Text = "係数A";
            // 
            // txtA
            // 
            this.txtA.pDecimalLength = 4;
            this.txtA.pDecimal = true;
            this.txtA.pMinus = true;
            this.txtA.pMaxNum = 30000D;
            this.txtA.pMinNum = -30000D;
            this.txtA.ReadOnly = true;
            this.txtA.Text = "0";
            this.txtA.Location = new System.Drawing.Point(270, 18);
            this.txtA.Name = "txtA";
            this.txtA.Size = new System.Drawing.Size(100, 19);
            this.txtA.TabIndex = 3;
            this.txtA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtA.Validated += new System.EventHandler(this.txtA_Validated);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(220, 46);
            this.label10.Name = "label10";
            this.label10.TabIndex = 4;
            this.label10.Text = "係数B";
            // 
            // txtB
            // 
            this.txtB.pDecimalLength = 4;
            this.txtB.pDecimal = true;
            this.txtB.pMinus = true;
            this.txtB.pMaxNum = 30000D;
            this.txtB.pMinNum = -30000D;
            this.txtB.ReadOnly = true;
            this.txtB.Text = "0";
            this.txtB.Location = new System.Drawing.Point(270, 42);
            this.txtB.Name = "txtB";
            this.txtB.Size = new System.Drawing.Size(100, 19);
            this.txtB.TabIndex = 5;
            this.txtB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtB.Validated += new System.EventHandler(this.txtB_Validated);
            // 
            // chkDirect
            // 
            this.chkDirect.AutoSize = true;
            this.chkDirect.Visible = false;
            this.chkDirect.Location = new System.Drawing.Point(390, 20);
            this.chkDirect.Name = "chkDirect";
            this.chkDirect.TabIndex = 6;
            this.chkDirect.Text = "係数直接入力";
            this.chkDirect.UseVisualStyleBackColor = true;
            // 
            // tabCH1
            // 
            this.tabCH1.Controls.Add(this.pnCH1);
            this.tabCH1.Location = new System.Drawing.Point(4, 22);
            this.tabCH1.Name = "tabCH1";
            this.tabCH1.Size = new System.Drawing.Size(570, 356);
            this.tabCH1.TabIndex = 2;
            this.tabCH1.Text = "CH1";
            this.tabCH1.UseVisualStyleBackColor = true;
            // 
            // pnCH1
            // 
            this.pnCH1.Controls.Add(this.ucCH1);
            this.pnCH1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnCH1.Location = new System.Drawing.Point(0, 0);
            this.pnCH1.Size = new System.Drawing.Size(570, 356);
            this.pnCH1.Name = "pnCH1";
            this.pnCH1.TabIndex = 0;
            // 
            // ucCH1
            // 
            this.ucCH1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCH1.Location = new System.Drawing.Point(0, 0);
            this.ucCH1.Name = "ucCH1";
            this.ucCH1.Size = new System.Drawing.Size(570, 356);
            this.ucCH1.TabIndex = 0;
            // 
            // tabCH2
            // 
            this.tabCH2.Controls.Add(this.pnCH2);
            this.tabCH2.Location = new System.Drawing.Point(4, 22);
            this.tabCH2.Name = "tabCH2";
            this.tabCH2.Size = new System.Drawing.Size(570, 356);
            this.tabCH2.TabIndex = 3;
            this.tabCH2.Text = "CH2";
            this.tabCH2.UseVisualStyleBackColor = true;
            // 
            // pnCH2
            // 
            this.pnCH2.Controls.Add(this.ucCH2);
            this.pnCH2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnCH2.Location = new System.Drawing.Point(0, 0);
            this.pnCH2.Size = new System.Drawing.Size(570, 356);
            this.pnCH2.Name = "pnCH2";
            this.pnCH2.TabIndex = 0;
            // 
            // ucCH2
            // 
            this.ucCH2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCH2.Location = new System.Drawing.Point(0, 0);
            this.ucCH2.Name = "ucCH2";
            this.ucCH2.Size = new System.Drawing.Size(570, 356);
            this.ucCH2.TabIndex = 0;
            // 
            // tabVolt1
            // 
            this.tabVolt1.Controls.Add(this.pnVolt1);
            this.tabVolt1.Location = new System.Drawing.Point(4, 22);
            this.tabVolt1.Name = "tabVolt1";
            this.tabVolt1.Size = new System.Drawing.Size(570, 356);
            this.tabVolt1.TabIndex = 4;
            this.tabVolt1.Text = "電圧";
            this.tabVolt1.UseVisualStyleBackColor = true;
            // 
            // pnVolt1
            // 
            this.pnVolt1.Controls.Add(this.ucCHVolt1);
            this.pnVolt1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnVolt1.Location = new System.Drawing.Point(0, 0);
            this.pnVolt1.Size = new System.Drawing.Size(570, 356);
            this.pnVolt1.Name = "pnVolt1";
            this.pnVolt1.TabIndex = 0;
            // 
            // ucCHVolt1
            // 
            this.ucCHVolt1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCHVolt1.Location = new System.Drawing.Point(0, 0);
            this.ucCHVolt1.Name = "ucCHVolt1";
            this.ucCHVolt1.Size = new System.Drawing.Size(570, 356);
            this.ucCHVolt1.TabIndex = 0;
            // 
            // tabVolt2
            // 
            this.tabVolt2.Controls.Add(this.pnVolt2);
            this.tabVolt2.Location = new System.Drawing.Point(4, 22);
            this.tabVolt2.Name = "tabVolt2";
            this.tabVolt2.Size = new System.Drawing.Size(570, 356);
            this.tabVolt2.TabIndex = 5;
            this.tabVolt2.Text = "スケーリング値";
            this.tabVolt2.UseVisualStyleBackColor = true;
            // 
            // pnVolt2
            // 
            this.pnVolt2.Controls.Add(this.ucCHVolt2);
            this.pnVolt2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnVolt2.Location = new System.Drawing.Point(0, 0);
            this.pnVolt2.Size = new System.Drawing.Size(570, 356);
            this.pnVolt2.Name = "pnVolt2";
            this.pnVolt2.TabIndex = 0;
            // 
            // ucCHVolt2
            // 
            this.ucCHVolt2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCHVolt2.Location = new System.Drawing.Point(0, 0);
            this.ucCHVolt2.Name = "ucCHVolt2";
            this.ucCHVolt2.Size = new System.Drawing.Size(570, 356);
            this.ucCHVolt2.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.pnWarning);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(570, 356);
            this.tabPage2.TabIndex = 6;
            this.tabPage2.Text = "その他設定";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // pnWarning
            // 
            this.pnWarning.Controls.Add(this.gpWarningMonitor);
            this.pnWarning.Controls.Add(this.gpWarningWeek);
            this.pnWarning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnWarning.Location = new System.Drawing.Point(0, 0);
            this.pnWarning.Size = new System.Drawing.Size(570, 356);
            this.pnWarning.Name = "pnWarning";
            this.pnWarning.TabIndex = 0;
            // 
            // gpWarningMonitor
            // 
            this.gpWarningMonitor.Controls.Add(this.rdoWatchAlways);
            this.gpWarningMonitor.Controls.Add(this.rdoPeriod);
            this.gpWarningMonitor.Controls.Add(this.pnPeriod);
            this.gpWarningMonitor.Location = new System.Drawing.Point(12, 10);
            this.gpWarningMonitor.Name = "gpWarningMonitor";
            this.gpWarningMonitor.Size = new System.Drawing.Size(546, 100);
            this.gpWarningMonitor.TabIndex = 0;
            this.gpWarningMonitor.TabStop = false;
            this.gpWarningMonitor.Text = "警報監視時間帯";
            // 
            // rdoWatchAlways
            // 
            this.rdoWatchAlways.AutoSize = true;
            this.rdoWatchAlways.Checked = true;
            this.rdoWatchAlways.Location = new System.Drawing.Point(18, 26);
            this.rdoWatchAlways.Name = "rdoWatchAlways";
            this.rdoWatchAlways.TabIndex = 0;
            this.rdoWatchAlways.Text = "常時監視する";
            this.rdoWatchAlways.UseVisualStyleBackColor = true;
            this.rdoWatchAlways.CheckedChanged += new System.EventHandler(this.rdoWatchAlways_CheckedChanged);
            // 
            // rdoPeriod
            // 
            this.rdoPeriod.AutoSize = true;
            this.rdoPeriod.Location = new System.Drawing.Point(18, 60);
            this.rdoPeriod.Name = "rdoPeriod";
            this.rdoPeriod.TabIndex = 1;
            this.rdoPeriod.Text = "指定した時間帯のみ監視する";
            this.rdoPeriod.UseVisualStyleBackColor = true;
            this.rdoPeriod.CheckedChanged += new System.EventHandler(this.rdoPeriod_CheckedChanged);
            // 
            // pnPeriod
            // 
            this.pnPeriod.Controls.Add(this.dtKansiStart);
            this.pnPeriod.Controls.Add(this.label23);
            this.pnPeriod.Controls.Add(this.dtKansiEnd);
            this.pnPeriod.Enabled = false;
            this.pnPeriod.Location = new System.Drawing.Point(210, 54);
            this.pnPeriod.Size = new System.Drawing.Size(260, 30);
            this.pnPeriod.Name = "pnPeriod";
            this.pnPeriod.TabIndex = 2;
            // 
            // dtKansiStart
            // 
            this.dtKansiStart.CustomFormat = "HH:mm";
            this.dtKansiStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtKansiStart.Location = new System.Drawing.Point(4, 4);
            this.dtKansiStart.Name = "dtKansiStart";
            this.dtKansiStart.ShowUpDown = true;
            this.dtKansiStart.Size = new System.Drawing.Size(80, 19);
            this.dtKansiStart.TabIndex = 0;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(92, 8);
            this.label23.Name = "label23";
            this.label23.TabIndex = 1;
            this.label23.Text = "～";
            // 
            // dtKansiEnd
            // 
            this.dtKansiEnd.CustomFormat = "HH:mm";
            this.dtKansiEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtKansiEnd.Location = new System.Drawing.Point(116, 4);
            this.dtKansiEnd.Name = "dtKansiEnd";
            this.dtKansiEnd.ShowUpDown = true;
            this.dtKansiEnd.Size = new System.Drawing.Size(80, 19);
            this.dtKansiEnd.TabIndex = 2;
            // 
            // gpWarningWeek
            // 
            this.gpWarningWeek.Controls.Add(this.chkSunday);
            this.gpWarningWeek.Controls.Add(this.chkMonday);
            this.gpWarningWeek.Controls.Add(this.chkTuesday);
            this.gpWarningWeek.Controls.Add(this.chkWednesday);
            this.gpWarningWeek.Controls.Add(this.chkThursday);
            this.gpWarningWeek.Controls.Add(this.chkFriday);
            this.gpWarningWeek.Controls.Add(this.chkSaturday);
            this.gpWarningWeek.Controls.Add(this.btneveryday);
            this.gpWarningWeek.Controls.Add(this.btnnowatch);
            this.gpWarningWeek.Location = new System.Drawing.Point(12, 120);
            this.gpWarningWeek.Name = "gpWarningWeek";
            this.gpWarningWeek.Size = new System.Drawing.Size(546, 96);
            this.gpWarningWeek.TabIndex = 1;
            this.gpWarningWeek.TabStop = false;
            this.gpWarningWeek.Text = "監視する曜日";
            // 
            // chkSunday
            // 
            this.chkSunday.AutoSize = true;
            this.chkSunday.Location = new System.Drawing.Point(18, 28);
            this.chkSunday.Name = "chkSunday";
            this.chkSunday.TabIndex = 0;
            this.chkSunday.Text = "日曜";
            this.chkSunday.UseVisualStyleBackColor = true;
            // 
            // chkMonday
            // 
            this.chkMonday.AutoSize = true;
            this.chkMonday.Location = new System.Drawing.Point(82, 28);
            this.chkMonday.Name = "chkMonday";
            this.chkMonday.TabIndex = 1;
            this.chkMonday.Text = "月曜";
            this.chkMonday.UseVisualStyleBackColor = true;
            // 
            // chkTuesday
            // 
            this.chkTuesday.AutoSize = true;
            this.chkTuesday.Location = new System.Drawing.Point(146, 28);
            this.chkTuesday.Name = "chkTuesday";
            this.chkTuesday.TabIndex = 2;
            this.chkTuesday.Text = "火曜";
            this.chkTuesday.UseVisualStyleBackColor = true;
            // 
            // chkWednesday
            // 
            this.chkWednesday.AutoSize = true;
            this.chkWednesday.Location = new System.Drawing.Point(210, 28);
            this.chkWednesday.Name = "chkWednesday";
            this.chkWednesday.TabIndex = 3;
            this.chkWednesday.Text = "水曜";
            this.chkWednesday.UseVisualStyleBackColor = true;
            // 
            // chkThursday
            // 
            this.chkThursday.AutoSize = true;
            this.chkThursday.Location = new System.Drawing.Point(274, 28);
            this.chkThursday.Name = "chkThursday";
            this.chkThursday.TabIndex = 4;
            this.chkThursday.Text = "木曜";
            this.chkThursday.UseVisualStyleBackColor = true;
            // 
            // chkFriday
            // 
            this.chkFriday.AutoSize = true;
            this.chkFriday.Location = new System.Drawing.Point(338, 28);
            this.chkFriday.Name = "chkFriday";
            this.chkFriday.TabIndex = 5;
            this.chkFriday.Text = "金曜";
            this.chkFriday.UseVisualStyleBackColor = true;
            // 
            // chkSaturday
            // 
            this.chkSaturday.AutoSize = true;
            this.chkSaturday.Location = new System.Drawing.Point(402, 28);
            this.chkSaturday.Name = "chkSaturday";
            this.chkSaturday.TabIndex = 6;
            this.chkSaturday.Text = "土曜";
            this.chkSaturday.UseVisualStyleBackColor = true;
            // 
            // btneveryday
            // 
            this.btneveryday.Location = new System.Drawing.Point(18, 56);
            this.btneveryday.Name = "btneveryday";
            this.btneveryday.Size = new System.Drawing.Size(90, 26);
            this.btneveryday.TabIndex = 7;
            this.btneveryday.Text = "毎日";
            this.btneveryday.UseVisualStyleBackColor = true;
            this.btneveryday.Click += new System.EventHandler(this.btneveryday_Click);
            // 
            // btnnowatch
            // 
            this.btnnowatch.Location = new System.Drawing.Point(116, 56);
            this.btnnowatch.Name = "btnnowatch";
            this.btnnowatch.Size = new System.Drawing.Size(90, 26);
            this.btnnowatch.TabIndex = 8;
            this.btnnowatch.Text = "解除";
            this.btnnowatch.UseVisualStyleBackColor = true;
            this.btnnowatch.Click += new System.EventHandler(this.btnnowatch_Click);
            // 
            // tabHidden
            // 
            this.tabHidden.Controls.Add(this.pnHidden);
            this.tabHidden.Location = new System.Drawing.Point(4, 22);
            this.tabHidden.Name = "tabHidden";
            this.tabHidden.Size = new System.Drawing.Size(570, 356);
            this.tabHidden.TabIndex = 7;
            this.tabHidden.Text = "エンジニアリング";
            this.tabHidden.UseVisualStyleBackColor = true;
            // 
            // pnHidden
            // 
            this.pnHidden.Controls.Add(this.lblRetry);
            this.pnHidden.Controls.Add(this.cmbRetry);
            this.pnHidden.Controls.Add(this.lblSpeed);
            this.pnHidden.Controls.Add(this.cmbSpeed);
            this.pnHidden.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnHidden.Location = new System.Drawing.Point(0, 0);
            this.pnHidden.Size = new System.Drawing.Size(570, 356);
            this.pnHidden.Name = "pnHidden";
            this.pnHidden.TabIndex = 0;
            // 
            // lblRetry
            // 
            this.lblRetry.AutoSize = true;
            this.lblRetry.Location = new System.Drawing.Point(30, 28);
            this.lblRetry.Name = "lblRetry";
            this.lblRetry.TabIndex = 0;
            this.lblRetry.Text = "無線リトライ";
            // 
            // cmbRetry
            // 
            this.cmbRetry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRetry.FormattingEnabled = true;
            this.cmbRetry.Items.AddRange(new object[] {
            "しない",
            "する"});
            this.cmbRetry.Location = new System.Drawing.Point(142, 24);
            this.cmbRetry.Name = "cmbRetry";
            this.cmbRetry.Size = new System.Drawing.Size(120, 20);
            this.cmbRetry.TabIndex = 1;
            // 
            // lblSpeed
            // 
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.Location = new System.Drawing.Point(30, 60);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.TabIndex = 2;
            this.lblSpeed.Text = "高速移動";
            // 
            // cmbSpeed
            // 
            this.cmbSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpeed.FormattingEnabled = true;
            this.cmbSpeed.Items.AddRange(new object[] {
            "しない",
            "する"});
            this.cmbSpeed.Location = new System.Drawing.Point(142, 56);
            this.cmbSpeed.Name = "cmbSpeed";
            this.cmbSpeed.Size = new System.Drawing.Size(120, 20);
            this.cmbSpeed.TabIndex = 3;
            // 
            // tabPage4
            // 
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(570, 356);
            this.tabPage4.TabIndex = 8;
            this.tabPage4.Text = "予備";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.White;
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStatus.Location = new System.Drawing.Point(12, 442);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(130, 26);
            this.lblStatus.TabIndex = 3;
            this.lblStatus.Text = "通信待機中";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progSetting
            // 
            this.progSetting.Location = new System.Drawing.Point(150, 445);
            this.progSetting.Name = "progSetting";
            this.progSetting.Size = new System.Drawing.Size(360, 20);
            this.progSetting.TabIndex = 4;
            // 
            // lblTimeOut
            // 
            this.lblTimeOut.Location = new System.Drawing.Point(520, 447);
            this.lblTimeOut.Name = "lblTimeOut";
            this.lblTimeOut.Size = new System.Drawing.Size(228, 16);
            this.lblTimeOut.TabIndex = 5;
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(364, 476);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(120, 34);
            this.btnRead.TabIndex = 6;
            this.btnRead.Text = "設定読込";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(496, 476);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(120, 34);
            this.btnWrite.TabIndex = 7;
            this.btnWrite.Text = "設定書込";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(628, 476);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 34);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "ツリーに戻る";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // colItem
            // 
            this.colItem.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colItem.HeaderText = "設定項目";
            this.colItem.Name = "colItem";
            this.colItem.ReadOnly = true;
            this.colItem.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // frmTransmitterSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 522);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnALL);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.progSetting);
            this.Controls.Add(this.lblTimeOut);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnCancel);
            this.Name = "frmTransmitterSetting";
            this.Text = "送信器設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTransmitterSetting_FormClosing);
            this.Load += new System.EventHandler(this.frmTransmitterSetting_Load);
            this.Shown += new System.EventHandler(this.frmTransmitterSetting_Shown);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnVolt2.ResumeLayout(false);
            this.pnVolt2.PerformLayout();
            this.tabVolt2.ResumeLayout(false);
            this.tabVolt2.PerformLayout();
            this.pnVolt1.ResumeLayout(false);
            this.pnVolt1.PerformLayout();
            this.tabVolt1.ResumeLayout(false);
            this.tabVolt1.PerformLayout();
            this.pnScaling2.ResumeLayout(false);
            this.pnScaling2.PerformLayout();
            this.pnZeroSpan.ResumeLayout(false);
            this.pnZeroSpan.PerformLayout();
            this.pnHidden.ResumeLayout(false);
            this.pnHidden.PerformLayout();
            this.tabHidden.ResumeLayout(false);
            this.tabHidden.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gpScalingDirect.ResumeLayout(false);
            this.gpScalingDirect.PerformLayout();
            this.gpConversion.ResumeLayout(false);
            this.gpConversion.PerformLayout();
            this.gpScaling.ResumeLayout(false);
            this.gpScaling.PerformLayout();
            this.pnScaling.ResumeLayout(false);
            this.pnScaling.PerformLayout();
            this.tabScaling.ResumeLayout(false);
            this.tabScaling.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gpOutWrning.ResumeLayout(false);
            this.gpOutWrning.PerformLayout();
            this.pnPeriod.ResumeLayout(false);
            this.pnPeriod.PerformLayout();
            this.gpWarningMonitor.ResumeLayout(false);
            this.gpWarningMonitor.PerformLayout();
            this.gpWarningWeek.ResumeLayout(false);
            this.gpWarningWeek.PerformLayout();
            this.pnALL.ResumeLayout(false);
            this.pnALL.PerformLayout();
            this.pnLog.ResumeLayout(false);
            this.pnLog.PerformLayout();
            this.pnWarning.ResumeLayout(false);
            this.pnWarning.PerformLayout();
            this.pnCH2.ResumeLayout(false);
            this.pnCH2.PerformLayout();
            this.pnCH1.ResumeLayout(false);
            this.pnCH1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabCH2.ResumeLayout(false);
            this.tabCH2.PerformLayout();
            this.tabCH1.ResumeLayout(false);
            this.tabCH1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelect)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
