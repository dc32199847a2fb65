/*
 * Designer part of frmReceiverSetting (受信器設定): the controls the pieces use, on one tab per
 * group of receiver settings (警報, モニタリング, キーロック, 時計, ネットワーク, メール, エンジニアリング),
 * the status label, 設定適用 and 閉じる, and the event hookups of the pieces' handlers.
 */
namespace AnalysisMD
{
    partial class frmReceiverSetting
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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnALL = new System.Windows.Forms.Panel();
            this.lblIDTitle = new System.Windows.Forms.Label();
            this.lblID = new System.Windows.Forms.Label();
            this.lblNameTitle = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.btnFileOpen = new System.Windows.Forms.Button();
            this.btnFileSave = new System.Windows.Forms.Button();
            this.lblStatus = new ExLabel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tabAlarm = new System.Windows.Forms.TabPage();
            this.lblPoint1 = new System.Windows.Forms.Label();
            this.cmbPoint1 = new System.Windows.Forms.ComboBox();
            this.lblPoint2 = new System.Windows.Forms.Label();
            this.cmbPoint2 = new System.Windows.Forms.ComboBox();
            this.lblPointAction = new System.Windows.Forms.Label();
            this.cmbPointAction = new System.Windows.Forms.ComboBox();
            this.lblPolarity = new System.Windows.Forms.Label();
            this.cmbPolarity = new System.Windows.Forms.ComboBox();
            this.chkWarningMail = new System.Windows.Forms.CheckBox();
            this.lblRetryCount = new System.Windows.Forms.Label();
            this.nudRetryCount = new System.Windows.Forms.NumericUpDown();
            this.lblRetryUnit = new System.Windows.Forms.Label();
            this.btnPointAllotment = new System.Windows.Forms.Button();
            this.tabMonitor = new System.Windows.Forms.TabPage();
            this.lblMonitor = new System.Windows.Forms.Label();
            this.cmbMonitorValue = new System.Windows.Forms.ComboBox();
            this.btnMonitorAllotment = new System.Windows.Forms.Button();
            this.colNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPolingID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPolingName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colグループ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPoling = new System.Windows.Forms.DataGridView();
            this.tabKeyLock = new System.Windows.Forms.TabPage();
            this.chkKeyLockConnect = new System.Windows.Forms.CheckBox();
            this.chkKeyLockAlarmClear = new System.Windows.Forms.CheckBox();
            this.chkKeyLockMail = new System.Windows.Forms.CheckBox();
            this.chkKeyLockReset = new System.Windows.Forms.CheckBox();
            this.chkKeyLockNetwork = new System.Windows.Forms.CheckBox();
            this.chkKeyLockInit = new System.Windows.Forms.CheckBox();
            this.tabClock = new System.Windows.Forms.TabPage();
            this.gpSntp = new System.Windows.Forms.GroupBox();
            this.rdoSntpON = new System.Windows.Forms.RadioButton();
            this.rdoSntpOff = new System.Windows.Forms.RadioButton();
            this.ucSntpServer1 = new AnalysisMD.uc.ucSntpServer();
            this.gpClock = new System.Windows.Forms.GroupBox();
            this.dtWriteTime = new System.Windows.Forms.DateTimePicker();
            this.btnWriteTime = new System.Windows.Forms.Button();
            this.tabNetwork1 = new System.Windows.Forms.TabPage();
            this.gpIP = new System.Windows.Forms.GroupBox();
            this.rdoDHCP = new System.Windows.Forms.RadioButton();
            this.rdoIP = new System.Windows.Forms.RadioButton();
            this.lblIP = new System.Windows.Forms.Label();
            this.ucIPText = new AnalysisMD.ucIPText();
            this.lblSubnet = new System.Windows.Forms.Label();
            this.ucSubnetIP = new AnalysisMD.ucIPText();
            this.lblGateway = new System.Windows.Forms.Label();
            this.ucGatewayIP = new AnalysisMD.ucIPText();
            this.gpDns = new System.Windows.Forms.GroupBox();
            this.rdoDnsAuto = new System.Windows.Forms.RadioButton();
            this.rdoDnsManual = new System.Windows.Forms.RadioButton();
            this.lblDnsPrimary = new System.Windows.Forms.Label();
            this.ucDNSPrimary = new AnalysisMD.ucIPText();
            this.lblDnsSecondary = new System.Windows.Forms.Label();
            this.ucDNSSecondary = new AnalysisMD.ucIPText();
            this.lblHostName = new System.Windows.Forms.Label();
            this.txtHostName = new System.Windows.Forms.TextBox();
            this.tabNetwork2 = new System.Windows.Forms.TabPage();
            this.gpIpAllow = new System.Windows.Forms.GroupBox();
            this.chkIpAllow1 = new System.Windows.Forms.CheckBox();
            this.ucIPAllow1 = new AnalysisMD.ucIPText();
            this.chkIpAllow2 = new System.Windows.Forms.CheckBox();
            this.ucIPAllow2 = new AnalysisMD.ucIPText();
            this.chkIpAllow3 = new System.Windows.Forms.CheckBox();
            this.ucIPAllow3 = new AnalysisMD.ucIPText();
            this.chkIpAllow4 = new System.Windows.Forms.CheckBox();
            this.ucIPAllow4 = new AnalysisMD.ucIPText();
            this.chkIpAllow5 = new System.Windows.Forms.CheckBox();
            this.ucIPAllow5 = new AnalysisMD.ucIPText();
            this.gpMacAllow = new System.Windows.Forms.GroupBox();
            this.ucMACText1 = new AnalysisMD.ucMACText();
            this.ucMACText2 = new AnalysisMD.ucMACText();
            this.ucMACText3 = new AnalysisMD.ucMACText();
            this.ucMACText4 = new AnalysisMD.ucMACText();
            this.ucMACText5 = new AnalysisMD.ucMACText();
            this.tabMail1 = new System.Windows.Forms.TabPage();
            this.pnMail1 = new System.Windows.Forms.Panel();
            this.lblSmtpServer = new System.Windows.Forms.Label();
            this.txtSmtpServer = new System.Windows.Forms.TextBox();
            this.lblSmtpPort = new System.Windows.Forms.Label();
            this.txtSmtpPort = new NumTextBox();
            this.lblSenderAddress = new System.Windows.Forms.Label();
            this.txtSenderAddress = new System.Windows.Forms.TextBox();
            this.chkSMTPAuth = new System.Windows.Forms.CheckBox();
            this.rdoSmtp = new System.Windows.Forms.RadioButton();
            this.rdoPop = new System.Windows.Forms.RadioButton();
            this.gpsmtp = new System.Windows.Forms.GroupBox();
            this.lblSmtpUser = new System.Windows.Forms.Label();
            this.txtSmtpUser = new System.Windows.Forms.TextBox();
            this.lblSmtpPassword = new System.Windows.Forms.Label();
            this.txtSmtpPassword = new System.Windows.Forms.TextBox();
            this.lblSSLTLS = new System.Windows.Forms.Label();
            this.cmbSSLTLS = new System.Windows.Forms.ComboBox();
            this.gpPop = new System.Windows.Forms.GroupBox();
            this.lblPopServer = new System.Windows.Forms.Label();
            this.txtPopServer = new System.Windows.Forms.TextBox();
            this.lblPopPort = new System.Windows.Forms.Label();
            this.txtPopPort = new NumTextBox();
            this.lblPopUser = new System.Windows.Forms.Label();
            this.txtPopUser = new System.Windows.Forms.TextBox();
            this.lblPopPassword = new System.Windows.Forms.Label();
            this.txtPopPassword = new System.Windows.Forms.TextBox();
            this.tabMail2 = new System.Windows.Forms.TabPage();
            this.pnMail2 = new System.Windows.Forms.Panel();
            this.lblMailTo = new System.Windows.Forms.Label();
            this.chkEnable1 = new System.Windows.Forms.CheckBox();
            this.txtaddress1 = new ExTextBox();
            this.chkEnable2 = new System.Windows.Forms.CheckBox();
            this.txtaddress2 = new ExTextBox();
            this.chkEnable3 = new System.Windows.Forms.CheckBox();
            this.txtaddress3 = new ExTextBox();
            this.chkEnable4 = new System.Windows.Forms.CheckBox();
            this.txtaddress4 = new ExTextBox();
            this.chkEnable5 = new System.Windows.Forms.CheckBox();
            this.txtaddress5 = new ExTextBox();
            this.btnMailAllotment = new System.Windows.Forms.Button();
            this.tabMail3 = new System.Windows.Forms.TabPage();
            this.lblMailReceiverNameTitle = new System.Windows.Forms.Label();
            this.lblMailReceiverName = new System.Windows.Forms.Label();
            this.col送信器ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col送信器名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvTransmitterName = new System.Windows.Forms.DataGridView();
            this.colグループ番号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colグループ名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvGroupName = new System.Windows.Forms.DataGridView();
            this.tabEngineering = new System.Windows.Forms.TabPage();
            this.pnEngineering = new System.Windows.Forms.Panel();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtPort = new NumTextBox();
            this.lblSntpTime = new System.Windows.Forms.Label();
            this.dtpSntpTime = new System.Windows.Forms.DateTimePicker();
            this.lblMacLockTime = new System.Windows.Forms.Label();
            this.cmbMacLockTime = new System.Windows.Forms.ComboBox();
            this.pnALL.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabAlarm.SuspendLayout();
            this.tabMonitor.SuspendLayout();
            this.tabKeyLock.SuspendLayout();
            this.tabClock.SuspendLayout();
            this.gpSntp.SuspendLayout();
            this.gpClock.SuspendLayout();
            this.tabNetwork1.SuspendLayout();
            this.gpIP.SuspendLayout();
            this.gpDns.SuspendLayout();
            this.tabNetwork2.SuspendLayout();
            this.gpIpAllow.SuspendLayout();
            this.gpMacAllow.SuspendLayout();
            this.tabMail1.SuspendLayout();
            this.pnMail1.SuspendLayout();
            this.gpsmtp.SuspendLayout();
            this.gpPop.SuspendLayout();
            this.tabMail2.SuspendLayout();
            this.pnMail2.SuspendLayout();
            this.tabMail3.SuspendLayout();
            this.tabEngineering.SuspendLayout();
            this.pnEngineering.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRetryCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPoling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransmitterName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroupName)).BeginInit();
            this.SuspendLayout();
            // 
            // pnALL
            // 
            this.pnALL.Controls.Add(this.lblIDTitle);
            this.pnALL.Controls.Add(this.lblID);
            this.pnALL.Controls.Add(this.lblNameTitle);
            this.pnALL.Controls.Add(this.lblName);
            this.pnALL.Controls.Add(this.tabControl1);
            this.pnALL.Controls.Add(this.btnFileOpen);
            this.pnALL.Controls.Add(this.btnFileSave);
            this.pnALL.Location = new System.Drawing.Point(0, 0);
            this.pnALL.Name = "pnALL";
            this.pnALL.Size = new System.Drawing.Size(780, 548);
            this.pnALL.TabIndex = 0;
            // 
            // lblIDTitle
            // 
            this.lblIDTitle.AutoSize = true;
            this.lblIDTitle.Location = new System.Drawing.Point(12, 14);
            this.lblIDTitle.Name = "lblIDTitle";
            this.lblIDTitle.Text = "受信器ID";
            this.lblIDTitle.TabIndex = 0;
            // 
            // lblID
            // 
            this.lblID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblID.Location = new System.Drawing.Point(80, 10);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(70, 22);
            this.lblID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblID.TabIndex = 1;
            // 
            // lblNameTitle
            // 
            this.lblNameTitle.AutoSize = true;
            this.lblNameTitle.Location = new System.Drawing.Point(170, 14);
            this.lblNameTitle.Name = "lblNameTitle";
            this.lblNameTitle.Text = "受信器名称";
            this.lblNameTitle.TabIndex = 2;
            // 
            // lblName
            // 
            this.lblName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblName.Location = new System.Drawing.Point(250, 10);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(320, 22);
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblName.TabIndex = 3;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabAlarm);
            this.tabControl1.Controls.Add(this.tabMonitor);
            this.tabControl1.Controls.Add(this.tabKeyLock);
            this.tabControl1.Controls.Add(this.tabClock);
            this.tabControl1.Controls.Add(this.tabNetwork1);
            this.tabControl1.Controls.Add(this.tabNetwork2);
            this.tabControl1.Controls.Add(this.tabMail1);
            this.tabControl1.Controls.Add(this.tabMail2);
            this.tabControl1.Controls.Add(this.tabMail3);
            this.tabControl1.Controls.Add(this.tabEngineering);
            this.tabControl1.Location = new System.Drawing.Point(8, 40);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(764, 460);
            this.tabControl1.TabIndex = 4;
            // 
            // btnFileOpen
            // 
            this.btnFileOpen.Location = new System.Drawing.Point(8, 508);
            this.btnFileOpen.Name = "btnFileOpen";
            this.btnFileOpen.Size = new System.Drawing.Size(160, 30);
            this.btnFileOpen.Text = "ファイルから読み込み";
            this.btnFileOpen.UseVisualStyleBackColor = true;
            this.btnFileOpen.TabIndex = 5;
            this.btnFileOpen.Click += new System.EventHandler(this.btnFileOpen_Click);
            // 
            // btnFileSave
            // 
            this.btnFileSave.Location = new System.Drawing.Point(176, 508);
            this.btnFileSave.Name = "btnFileSave";
            this.btnFileSave.Size = new System.Drawing.Size(160, 30);
            this.btnFileSave.Text = "ファイルに保存";
            this.btnFileSave.UseVisualStyleBackColor = true;
            this.btnFileSave.TabIndex = 6;
            this.btnFileSave.Click += new System.EventHandler(this.btnFileSave_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.White;
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblStatus.Location = new System.Drawing.Point(8, 556);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(250, 32);
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblStatus.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(520, 556);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(120, 32);
            this.btnOk.Text = "設定適用";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.TabIndex = 2;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(652, 556);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(120, 32);
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.TabIndex = 3;
            // 
            // tabAlarm
            // 
            this.tabAlarm.Controls.Add(this.lblPoint1);
            this.tabAlarm.Controls.Add(this.cmbPoint1);
            this.tabAlarm.Controls.Add(this.lblPoint2);
            this.tabAlarm.Controls.Add(this.cmbPoint2);
            this.tabAlarm.Controls.Add(this.lblPointAction);
            this.tabAlarm.Controls.Add(this.cmbPointAction);
            this.tabAlarm.Controls.Add(this.lblPolarity);
            this.tabAlarm.Controls.Add(this.cmbPolarity);
            this.tabAlarm.Controls.Add(this.chkWarningMail);
            this.tabAlarm.Controls.Add(this.lblRetryCount);
            this.tabAlarm.Controls.Add(this.nudRetryCount);
            this.tabAlarm.Controls.Add(this.lblRetryUnit);
            this.tabAlarm.Controls.Add(this.btnPointAllotment);
            this.tabAlarm.Location = new System.Drawing.Point(4, 22);
            this.tabAlarm.Name = "tabAlarm";
            this.tabAlarm.Padding = new System.Windows.Forms.Padding(3);
            this.tabAlarm.Size = new System.Drawing.Size(756, 434);
            this.tabAlarm.Text = "警報設定";
            this.tabAlarm.UseVisualStyleBackColor = true;
            this.tabAlarm.TabIndex = 0;
            // 
            // lblPoint1
            // 
            this.lblPoint1.AutoSize = true;
            this.lblPoint1.Location = new System.Drawing.Point(20, 24);
            this.lblPoint1.Name = "lblPoint1";
            this.lblPoint1.Text = "接点1";
            this.lblPoint1.TabIndex = 0;
            // 
            // cmbPoint1
            // 
            this.cmbPoint1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPoint1.FormattingEnabled = true;
            this.cmbPoint1.Items.AddRange(new object[] {
            "出力無し",
            "上限",
            "下限",
            "上上限",
            "下下限",
            "上昇変化率",
            "下降変化率",
            "積算警報",
            "上限または下限",
            "上上限または下下限",
            "いずれかの警報"});
            this.cmbPoint1.Location = new System.Drawing.Point(220, 20);
            this.cmbPoint1.Name = "cmbPoint1";
            this.cmbPoint1.Size = new System.Drawing.Size(200, 20);
            this.cmbPoint1.TabIndex = 1;
            // 
            // lblPoint2
            // 
            this.lblPoint2.AutoSize = true;
            this.lblPoint2.Location = new System.Drawing.Point(20, 60);
            this.lblPoint2.Name = "lblPoint2";
            this.lblPoint2.Text = "接点2";
            this.lblPoint2.TabIndex = 2;
            // 
            // cmbPoint2
            // 
            this.cmbPoint2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPoint2.FormattingEnabled = true;
            this.cmbPoint2.Items.AddRange(new object[] {
            "出力無し",
            "上限",
            "下限",
            "上上限",
            "下下限",
            "上昇変化率",
            "下降変化率",
            "積算警報",
            "上限または下限",
            "上上限または下下限",
            "いずれかの警報"});
            this.cmbPoint2.Location = new System.Drawing.Point(220, 56);
            this.cmbPoint2.Name = "cmbPoint2";
            this.cmbPoint2.Size = new System.Drawing.Size(200, 20);
            this.cmbPoint2.TabIndex = 3;
            // 
            // lblPointAction
            // 
            this.lblPointAction.AutoSize = true;
            this.lblPointAction.Location = new System.Drawing.Point(20, 96);
            this.lblPointAction.Name = "lblPointAction";
            this.lblPointAction.Text = "接点動作";
            this.lblPointAction.TabIndex = 4;
            // 
            // cmbPointAction
            // 
            this.cmbPointAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPointAction.FormattingEnabled = true;
            this.cmbPointAction.Items.AddRange(new object[] {
            "自動復帰",
            "ワンショット",
            "保持"});
            this.cmbPointAction.Location = new System.Drawing.Point(220, 92);
            this.cmbPointAction.Name = "cmbPointAction";
            this.cmbPointAction.Size = new System.Drawing.Size(200, 20);
            this.cmbPointAction.TabIndex = 5;
            // 
            // lblPolarity
            // 
            this.lblPolarity.AutoSize = true;
            this.lblPolarity.Location = new System.Drawing.Point(20, 132);
            this.lblPolarity.Name = "lblPolarity";
            this.lblPolarity.Text = "通常時出力論理設定";
            this.lblPolarity.TabIndex = 6;
            // 
            // cmbPolarity
            // 
            this.cmbPolarity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPolarity.FormattingEnabled = true;
            this.cmbPolarity.Items.AddRange(new object[] {
            "短絡",
            "開放"});
            this.cmbPolarity.Location = new System.Drawing.Point(220, 128);
            this.cmbPolarity.Name = "cmbPolarity";
            this.cmbPolarity.Size = new System.Drawing.Size(200, 20);
            this.cmbPolarity.TabIndex = 7;
            // 
            // chkWarningMail
            // 
            this.chkWarningMail.AutoSize = true;
            this.chkWarningMail.Location = new System.Drawing.Point(20, 170);
            this.chkWarningMail.Name = "chkWarningMail";
            this.chkWarningMail.Text = "警報メールを送信する";
            this.chkWarningMail.UseVisualStyleBackColor = true;
            this.chkWarningMail.TabIndex = 8;
            // 
            // lblRetryCount
            // 
            this.lblRetryCount.AutoSize = true;
            this.lblRetryCount.Location = new System.Drawing.Point(20, 208);
            this.lblRetryCount.Name = "lblRetryCount";
            this.lblRetryCount.Text = "無線通信失敗による警報出力";
            this.lblRetryCount.TabIndex = 9;
            // 
            // nudRetryCount
            // 
            this.nudRetryCount.Location = new System.Drawing.Point(220, 204);
            this.nudRetryCount.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudRetryCount.Name = "nudRetryCount";
            this.nudRetryCount.Size = new System.Drawing.Size(70, 19);
            this.nudRetryCount.TabIndex = 10;
            // 
            // lblRetryUnit
            // 
            this.lblRetryUnit.AutoSize = true;
            this.lblRetryUnit.Location = new System.Drawing.Point(296, 208);
            this.lblRetryUnit.Name = "lblRetryUnit";
            this.lblRetryUnit.Text = "回失敗で出力 (0: 警報出力しない)";
            this.lblRetryUnit.TabIndex = 11;
            // 
            // btnPointAllotment
            // 
            this.btnPointAllotment.Location = new System.Drawing.Point(20, 250);
            this.btnPointAllotment.Name = "btnPointAllotment";
            this.btnPointAllotment.Size = new System.Drawing.Size(160, 30);
            this.btnPointAllotment.Text = "接点割当";
            this.btnPointAllotment.UseVisualStyleBackColor = true;
            this.btnPointAllotment.TabIndex = 12;
            this.btnPointAllotment.Click += new System.EventHandler(this.btnAllotment_Click);
            // 
            // tabMonitor
            // 
            this.tabMonitor.Controls.Add(this.lblMonitor);
            this.tabMonitor.Controls.Add(this.cmbMonitorValue);
            this.tabMonitor.Controls.Add(this.btnMonitorAllotment);
            this.tabMonitor.Controls.Add(this.dgvPoling);
            this.tabMonitor.Location = new System.Drawing.Point(4, 22);
            this.tabMonitor.Name = "tabMonitor";
            this.tabMonitor.Padding = new System.Windows.Forms.Padding(3);
            this.tabMonitor.Size = new System.Drawing.Size(756, 434);
            this.tabMonitor.Text = "モニタリング";
            this.tabMonitor.UseVisualStyleBackColor = true;
            this.tabMonitor.TabIndex = 1;
            // 
            // lblMonitor
            // 
            this.lblMonitor.AutoSize = true;
            this.lblMonitor.Location = new System.Drawing.Point(20, 24);
            this.lblMonitor.Name = "lblMonitor";
            this.lblMonitor.Text = "モニタリング周期";
            this.lblMonitor.TabIndex = 0;
            // 
            // cmbMonitorValue
            // 
            this.cmbMonitorValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMonitorValue.FormattingEnabled = true;
            this.cmbMonitorValue.Location = new System.Drawing.Point(220, 20);
            this.cmbMonitorValue.Name = "cmbMonitorValue";
            this.cmbMonitorValue.Size = new System.Drawing.Size(120, 20);
            this.cmbMonitorValue.TabIndex = 1;
            // 
            // btnMonitorAllotment
            // 
            this.btnMonitorAllotment.Location = new System.Drawing.Point(360, 16);
            this.btnMonitorAllotment.Name = "btnMonitorAllotment";
            this.btnMonitorAllotment.Size = new System.Drawing.Size(160, 28);
            this.btnMonitorAllotment.Text = "モニタリング割当";
            this.btnMonitorAllotment.UseVisualStyleBackColor = true;
            this.btnMonitorAllotment.TabIndex = 2;
            this.btnMonitorAllotment.Click += new System.EventHandler(this.btnAllotment_Click);
            // 
            // colNo
            // 
            this.colNo.FillWeight = 60F;
            this.colNo.HeaderText = "順番";
            this.colNo.Name = "colNo";
            this.colNo.ReadOnly = true;
            this.colNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colNo.Width = 60;
            // 
            // colPolingID
            // 
            this.colPolingID.FillWeight = 90F;
            this.colPolingID.HeaderText = "送信器ID";
            this.colPolingID.Name = "colPolingID";
            this.colPolingID.ReadOnly = true;
            this.colPolingID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPolingID.Width = 90;
            // 
            // colPolingName
            // 
            this.colPolingName.FillWeight = 300F;
            this.colPolingName.HeaderText = "送信器名称";
            this.colPolingName.Name = "colPolingName";
            this.colPolingName.ReadOnly = true;
            this.colPolingName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPolingName.Width = 300;
            // 
            // colグループ
            // 
            this.colグループ.FillWeight = 80F;
            this.colグループ.HeaderText = "グループ";
            this.colグループ.Name = "colグループ";
            this.colグループ.ReadOnly = true;
            this.colグループ.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colグループ.Width = 80;
            // 
            // dgvPoling
            // 
            this.dgvPoling.AllowUserToAddRows = false;
            this.dgvPoling.AllowUserToDeleteRows = false;
            this.dgvPoling.AllowUserToResizeRows = false;
            this.dgvPoling.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPoling.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvPoling.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPoling.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNo,
            this.colPolingID,
            this.colPolingName,
            this.colグループ});
            this.dgvPoling.Location = new System.Drawing.Point(20, 56);
            this.dgvPoling.MultiSelect = false;
            this.dgvPoling.Name = "dgvPoling";
            this.dgvPoling.ReadOnly = true;
            this.dgvPoling.RowHeadersVisible = false;
            this.dgvPoling.RowTemplate.Height = 21;
            this.dgvPoling.Size = new System.Drawing.Size(600, 360);
            this.dgvPoling.TabIndex = 3;
            // 
            // tabKeyLock
            // 
            this.tabKeyLock.Controls.Add(this.chkKeyLockConnect);
            this.tabKeyLock.Controls.Add(this.chkKeyLockAlarmClear);
            this.tabKeyLock.Controls.Add(this.chkKeyLockMail);
            this.tabKeyLock.Controls.Add(this.chkKeyLockReset);
            this.tabKeyLock.Controls.Add(this.chkKeyLockNetwork);
            this.tabKeyLock.Controls.Add(this.chkKeyLockInit);
            this.tabKeyLock.Location = new System.Drawing.Point(4, 22);
            this.tabKeyLock.Name = "tabKeyLock";
            this.tabKeyLock.Padding = new System.Windows.Forms.Padding(3);
            this.tabKeyLock.Size = new System.Drawing.Size(756, 434);
            this.tabKeyLock.Text = "キーロック";
            this.tabKeyLock.UseVisualStyleBackColor = true;
            this.tabKeyLock.TabIndex = 2;
            // 
            // chkKeyLockConnect
            // 
            this.chkKeyLockConnect.AutoSize = true;
            this.chkKeyLockConnect.Location = new System.Drawing.Point(20, 24);
            this.chkKeyLockConnect.Name = "chkKeyLockConnect";
            this.chkKeyLockConnect.Text = "CONNECTキーのロック";
            this.chkKeyLockConnect.UseVisualStyleBackColor = true;
            this.chkKeyLockConnect.TabIndex = 0;
            // 
            // chkKeyLockAlarmClear
            // 
            this.chkKeyLockAlarmClear.AutoSize = true;
            this.chkKeyLockAlarmClear.Location = new System.Drawing.Point(20, 60);
            this.chkKeyLockAlarmClear.Name = "chkKeyLockAlarmClear";
            this.chkKeyLockAlarmClear.Text = "ALARM CLEARキーのロック";
            this.chkKeyLockAlarmClear.UseVisualStyleBackColor = true;
            this.chkKeyLockAlarmClear.TabIndex = 1;
            // 
            // chkKeyLockMail
            // 
            this.chkKeyLockMail.AutoSize = true;
            this.chkKeyLockMail.Location = new System.Drawing.Point(20, 96);
            this.chkKeyLockMail.Name = "chkKeyLockMail";
            this.chkKeyLockMail.Text = "TEST MAILキーのロック";
            this.chkKeyLockMail.UseVisualStyleBackColor = true;
            this.chkKeyLockMail.TabIndex = 2;
            // 
            // chkKeyLockReset
            // 
            this.chkKeyLockReset.AutoSize = true;
            this.chkKeyLockReset.Location = new System.Drawing.Point(20, 132);
            this.chkKeyLockReset.Name = "chkKeyLockReset";
            this.chkKeyLockReset.Text = "RESETのロック";
            this.chkKeyLockReset.UseVisualStyleBackColor = true;
            this.chkKeyLockReset.TabIndex = 3;
            // 
            // chkKeyLockNetwork
            // 
            this.chkKeyLockNetwork.AutoSize = true;
            this.chkKeyLockNetwork.Location = new System.Drawing.Point(20, 168);
            this.chkKeyLockNetwork.Name = "chkKeyLockNetwork";
            this.chkKeyLockNetwork.Text = "ネットワーク初期化のロック";
            this.chkKeyLockNetwork.UseVisualStyleBackColor = true;
            this.chkKeyLockNetwork.TabIndex = 4;
            // 
            // chkKeyLockInit
            // 
            this.chkKeyLockInit.AutoSize = true;
            this.chkKeyLockInit.Location = new System.Drawing.Point(20, 204);
            this.chkKeyLockInit.Name = "chkKeyLockInit";
            this.chkKeyLockInit.Text = "工場出荷初期化のロック";
            this.chkKeyLockInit.UseVisualStyleBackColor = true;
            this.chkKeyLockInit.TabIndex = 5;
            // 
            // tabClock
            // 
            this.tabClock.Controls.Add(this.gpSntp);
            this.tabClock.Controls.Add(this.gpClock);
            this.tabClock.Location = new System.Drawing.Point(4, 22);
            this.tabClock.Name = "tabClock";
            this.tabClock.Padding = new System.Windows.Forms.Padding(3);
            this.tabClock.Size = new System.Drawing.Size(756, 434);
            this.tabClock.Text = "時計";
            this.tabClock.UseVisualStyleBackColor = true;
            this.tabClock.TabIndex = 3;
            // 
            // gpSntp
            // 
            this.gpSntp.Controls.Add(this.rdoSntpON);
            this.gpSntp.Controls.Add(this.rdoSntpOff);
            this.gpSntp.Controls.Add(this.ucSntpServer1);
            this.gpSntp.Location = new System.Drawing.Point(12, 12);
            this.gpSntp.Name = "gpSntp";
            this.gpSntp.Size = new System.Drawing.Size(720, 150);
            this.gpSntp.Text = "SNTPサーバ";
            this.gpSntp.TabIndex = 0;
            // 
            // rdoSntpON
            // 
            this.rdoSntpON.AutoSize = true;
            this.rdoSntpON.Location = new System.Drawing.Point(16, 24);
            this.rdoSntpON.Name = "rdoSntpON";
            this.rdoSntpON.Text = "SNTPサーバと同期する";
            this.rdoSntpON.UseVisualStyleBackColor = true;
            this.rdoSntpON.TabIndex = 0;
            // 
            // rdoSntpOff
            // 
            this.rdoSntpOff.AutoSize = true;
            this.rdoSntpOff.Location = new System.Drawing.Point(240, 24);
            this.rdoSntpOff.Name = "rdoSntpOff";
            this.rdoSntpOff.Text = "同期しない";
            this.rdoSntpOff.UseVisualStyleBackColor = true;
            this.rdoSntpOff.TabIndex = 1;
            // 
            // ucSntpServer1
            // 
            this.ucSntpServer1.Location = new System.Drawing.Point(16, 56);
            this.ucSntpServer1.Name = "ucSntpServer1";
            this.ucSntpServer1.Size = new System.Drawing.Size(371, 68);
            this.ucSntpServer1.TabIndex = 2;
            // 
            // gpClock
            // 
            this.gpClock.Controls.Add(this.dtWriteTime);
            this.gpClock.Controls.Add(this.btnWriteTime);
            this.gpClock.Location = new System.Drawing.Point(12, 176);
            this.gpClock.Name = "gpClock";
            this.gpClock.Size = new System.Drawing.Size(720, 80);
            this.gpClock.Text = "時計の書き込み";
            this.gpClock.TabIndex = 1;
            // 
            // dtWriteTime
            // 
            this.dtWriteTime.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.dtWriteTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtWriteTime.Location = new System.Drawing.Point(16, 32);
            this.dtWriteTime.Name = "dtWriteTime";
            this.dtWriteTime.Size = new System.Drawing.Size(200, 19);
            this.dtWriteTime.TabIndex = 0;
            // 
            // btnWriteTime
            // 
            this.btnWriteTime.Location = new System.Drawing.Point(232, 28);
            this.btnWriteTime.Name = "btnWriteTime";
            this.btnWriteTime.Size = new System.Drawing.Size(140, 28);
            this.btnWriteTime.Text = "時計書き込み";
            this.btnWriteTime.UseVisualStyleBackColor = true;
            this.btnWriteTime.TabIndex = 1;
            this.btnWriteTime.Click += new System.EventHandler(this.btnWriteTime_Click);
            // 
            // tabNetwork1
            // 
            this.tabNetwork1.Controls.Add(this.gpIP);
            this.tabNetwork1.Controls.Add(this.gpDns);
            this.tabNetwork1.Controls.Add(this.lblHostName);
            this.tabNetwork1.Controls.Add(this.txtHostName);
            this.tabNetwork1.Location = new System.Drawing.Point(4, 22);
            this.tabNetwork1.Name = "tabNetwork1";
            this.tabNetwork1.Padding = new System.Windows.Forms.Padding(3);
            this.tabNetwork1.Size = new System.Drawing.Size(756, 434);
            this.tabNetwork1.Text = "ネットワーク設定1";
            this.tabNetwork1.UseVisualStyleBackColor = true;
            this.tabNetwork1.TabIndex = 4;
            // 
            // gpIP
            // 
            this.gpIP.Controls.Add(this.rdoDHCP);
            this.gpIP.Controls.Add(this.rdoIP);
            this.gpIP.Controls.Add(this.lblIP);
            this.gpIP.Controls.Add(this.ucIPText);
            this.gpIP.Controls.Add(this.lblSubnet);
            this.gpIP.Controls.Add(this.ucSubnetIP);
            this.gpIP.Controls.Add(this.lblGateway);
            this.gpIP.Controls.Add(this.ucGatewayIP);
            this.gpIP.Location = new System.Drawing.Point(12, 12);
            this.gpIP.Name = "gpIP";
            this.gpIP.Size = new System.Drawing.Size(720, 170);
            this.gpIP.Text = "IPアドレス";
            this.gpIP.TabIndex = 0;
            // 
            // rdoDHCP
            // 
            this.rdoDHCP.AutoSize = true;
            this.rdoDHCP.Location = new System.Drawing.Point(16, 24);
            this.rdoDHCP.Name = "rdoDHCP";
            this.rdoDHCP.Text = "DHCPサーバからIPアドレスを自動的に取得する";
            this.rdoDHCP.UseVisualStyleBackColor = true;
            this.rdoDHCP.TabIndex = 0;
            // 
            // rdoIP
            // 
            this.rdoIP.AutoSize = true;
            this.rdoIP.Location = new System.Drawing.Point(16, 50);
            this.rdoIP.Name = "rdoIP";
            this.rdoIP.Text = "次のIPアドレスを使う";
            this.rdoIP.UseVisualStyleBackColor = true;
            this.rdoIP.TabIndex = 1;
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Location = new System.Drawing.Point(40, 84);
            this.lblIP.Name = "lblIP";
            this.lblIP.Text = "IPアドレス";
            this.lblIP.TabIndex = 2;
            // 
            // ucIPText
            // 
            this.ucIPText.Location = new System.Drawing.Point(240, 80);
            this.ucIPText.MaxOctet1 = 223;
            this.ucIPText.MinOctet1 = 1;
            this.ucIPText.Name = "ucIPText";
            this.ucIPText.Size = new System.Drawing.Size(143, 20);
            this.ucIPText.SpacePermit = true;
            this.ucIPText.TabIndex = 3;
            // 
            // lblSubnet
            // 
            this.lblSubnet.AutoSize = true;
            this.lblSubnet.Location = new System.Drawing.Point(40, 112);
            this.lblSubnet.Name = "lblSubnet";
            this.lblSubnet.Text = "サブネットマスク";
            this.lblSubnet.TabIndex = 4;
            // 
            // ucSubnetIP
            // 
            this.ucSubnetIP.Location = new System.Drawing.Point(240, 108);
            this.ucSubnetIP.Name = "ucSubnetIP";
            this.ucSubnetIP.Size = new System.Drawing.Size(143, 20);
            this.ucSubnetIP.SpacePermit = true;
            this.ucSubnetIP.TabIndex = 5;
            // 
            // lblGateway
            // 
            this.lblGateway.AutoSize = true;
            this.lblGateway.Location = new System.Drawing.Point(40, 140);
            this.lblGateway.Name = "lblGateway";
            this.lblGateway.Text = "デフォルトゲートウェイ";
            this.lblGateway.TabIndex = 6;
            // 
            // ucGatewayIP
            // 
            this.ucGatewayIP.Location = new System.Drawing.Point(240, 136);
            this.ucGatewayIP.MaxOctet1 = 223;
            this.ucGatewayIP.MinOctet1 = 1;
            this.ucGatewayIP.Name = "ucGatewayIP";
            this.ucGatewayIP.Size = new System.Drawing.Size(143, 20);
            this.ucGatewayIP.SpacePermit = true;
            this.ucGatewayIP.TabIndex = 7;
            // 
            // gpDns
            // 
            this.gpDns.Controls.Add(this.rdoDnsAuto);
            this.gpDns.Controls.Add(this.rdoDnsManual);
            this.gpDns.Controls.Add(this.lblDnsPrimary);
            this.gpDns.Controls.Add(this.ucDNSPrimary);
            this.gpDns.Controls.Add(this.lblDnsSecondary);
            this.gpDns.Controls.Add(this.ucDNSSecondary);
            this.gpDns.Location = new System.Drawing.Point(12, 190);
            this.gpDns.Name = "gpDns";
            this.gpDns.Size = new System.Drawing.Size(720, 140);
            this.gpDns.Text = "DNSサーバ";
            this.gpDns.TabIndex = 1;
            // 
            // rdoDnsAuto
            // 
            this.rdoDnsAuto.AutoSize = true;
            this.rdoDnsAuto.Location = new System.Drawing.Point(16, 24);
            this.rdoDnsAuto.Name = "rdoDnsAuto";
            this.rdoDnsAuto.Text = "DNSサーバのアドレスを自動的に取得する";
            this.rdoDnsAuto.UseVisualStyleBackColor = true;
            this.rdoDnsAuto.TabIndex = 0;
            // 
            // rdoDnsManual
            // 
            this.rdoDnsManual.AutoSize = true;
            this.rdoDnsManual.Location = new System.Drawing.Point(16, 50);
            this.rdoDnsManual.Name = "rdoDnsManual";
            this.rdoDnsManual.Text = "次のDNSサーバのアドレスを使う";
            this.rdoDnsManual.UseVisualStyleBackColor = true;
            this.rdoDnsManual.TabIndex = 1;
            // 
            // lblDnsPrimary
            // 
            this.lblDnsPrimary.AutoSize = true;
            this.lblDnsPrimary.Location = new System.Drawing.Point(40, 84);
            this.lblDnsPrimary.Name = "lblDnsPrimary";
            this.lblDnsPrimary.Text = "DNSサーバアドレス(優先)";
            this.lblDnsPrimary.TabIndex = 2;
            // 
            // ucDNSPrimary
            // 
            this.ucDNSPrimary.Location = new System.Drawing.Point(240, 80);
            this.ucDNSPrimary.MaxOctet1 = 223;
            this.ucDNSPrimary.MinOctet1 = 1;
            this.ucDNSPrimary.Name = "ucDNSPrimary";
            this.ucDNSPrimary.Size = new System.Drawing.Size(143, 20);
            this.ucDNSPrimary.SpacePermit = true;
            this.ucDNSPrimary.TabIndex = 3;
            // 
            // lblDnsSecondary
            // 
            this.lblDnsSecondary.AutoSize = true;
            this.lblDnsSecondary.Location = new System.Drawing.Point(40, 112);
            this.lblDnsSecondary.Name = "lblDnsSecondary";
            this.lblDnsSecondary.Text = "DNSサーバアドレス(代替)";
            this.lblDnsSecondary.TabIndex = 4;
            // 
            // ucDNSSecondary
            // 
            this.ucDNSSecondary.Location = new System.Drawing.Point(240, 108);
            this.ucDNSSecondary.MaxOctet1 = 223;
            this.ucDNSSecondary.MinOctet1 = 1;
            this.ucDNSSecondary.Name = "ucDNSSecondary";
            this.ucDNSSecondary.Size = new System.Drawing.Size(143, 20);
            this.ucDNSSecondary.SpacePermit = true;
            this.ucDNSSecondary.TabIndex = 5;
            // 
            // lblHostName
            // 
            this.lblHostName.AutoSize = true;
            this.lblHostName.Location = new System.Drawing.Point(28, 348);
            this.lblHostName.Name = "lblHostName";
            this.lblHostName.Text = "ホスト名";
            this.lblHostName.TabIndex = 2;
            // 
            // txtHostName
            // 
            this.txtHostName.Location = new System.Drawing.Point(252, 344);
            this.txtHostName.MaxLength = 32;
            this.txtHostName.Name = "txtHostName";
            this.txtHostName.Size = new System.Drawing.Size(250, 19);
            this.txtHostName.TabIndex = 3;
            // 
            // tabNetwork2
            // 
            this.tabNetwork2.Controls.Add(this.gpIpAllow);
            this.tabNetwork2.Controls.Add(this.gpMacAllow);
            this.tabNetwork2.Location = new System.Drawing.Point(4, 22);
            this.tabNetwork2.Name = "tabNetwork2";
            this.tabNetwork2.Padding = new System.Windows.Forms.Padding(3);
            this.tabNetwork2.Size = new System.Drawing.Size(756, 434);
            this.tabNetwork2.Text = "ネットワーク設定2";
            this.tabNetwork2.UseVisualStyleBackColor = true;
            this.tabNetwork2.TabIndex = 5;
            // 
            // gpIpAllow
            // 
            this.gpIpAllow.Controls.Add(this.chkIpAllow1);
            this.gpIpAllow.Controls.Add(this.ucIPAllow1);
            this.gpIpAllow.Controls.Add(this.chkIpAllow2);
            this.gpIpAllow.Controls.Add(this.ucIPAllow2);
            this.gpIpAllow.Controls.Add(this.chkIpAllow3);
            this.gpIpAllow.Controls.Add(this.ucIPAllow3);
            this.gpIpAllow.Controls.Add(this.chkIpAllow4);
            this.gpIpAllow.Controls.Add(this.ucIPAllow4);
            this.gpIpAllow.Controls.Add(this.chkIpAllow5);
            this.gpIpAllow.Controls.Add(this.ucIPAllow5);
            this.gpIpAllow.Location = new System.Drawing.Point(12, 12);
            this.gpIpAllow.Name = "gpIpAllow";
            this.gpIpAllow.Size = new System.Drawing.Size(720, 190);
            this.gpIpAllow.Text = "許可IPアドレス";
            this.gpIpAllow.TabIndex = 0;
            // 
            // chkIpAllow1
            // 
            this.chkIpAllow1.AutoSize = true;
            this.chkIpAllow1.Location = new System.Drawing.Point(16, 26);
            this.chkIpAllow1.Name = "chkIpAllow1";
            this.chkIpAllow1.Text = "許可IPアドレス1";
            this.chkIpAllow1.UseVisualStyleBackColor = true;
            this.chkIpAllow1.TabIndex = 0;
            this.chkIpAllow1.CheckedChanged += new System.EventHandler(this.chkIpAllow_CheckedChanged);
            // 
            // ucIPAllow1
            // 
            this.ucIPAllow1.Enabled = false;
            this.ucIPAllow1.Location = new System.Drawing.Point(180, 24);
            this.ucIPAllow1.Name = "ucIPAllow1";
            this.ucIPAllow1.Size = new System.Drawing.Size(143, 20);
            this.ucIPAllow1.SpacePermit = true;
            this.ucIPAllow1.TabIndex = 1;
            // 
            // chkIpAllow2
            // 
            this.chkIpAllow2.AutoSize = true;
            this.chkIpAllow2.Location = new System.Drawing.Point(16, 58);
            this.chkIpAllow2.Name = "chkIpAllow2";
            this.chkIpAllow2.Text = "許可IPアドレス2";
            this.chkIpAllow2.UseVisualStyleBackColor = true;
            this.chkIpAllow2.TabIndex = 2;
            this.chkIpAllow2.CheckedChanged += new System.EventHandler(this.chkIpAllow_CheckedChanged);
            // 
            // ucIPAllow2
            // 
            this.ucIPAllow2.Enabled = false;
            this.ucIPAllow2.Location = new System.Drawing.Point(180, 56);
            this.ucIPAllow2.Name = "ucIPAllow2";
            this.ucIPAllow2.Size = new System.Drawing.Size(143, 20);
            this.ucIPAllow2.SpacePermit = true;
            this.ucIPAllow2.TabIndex = 3;
            // 
            // chkIpAllow3
            // 
            this.chkIpAllow3.AutoSize = true;
            this.chkIpAllow3.Location = new System.Drawing.Point(16, 90);
            this.chkIpAllow3.Name = "chkIpAllow3";
            this.chkIpAllow3.Text = "許可IPアドレス3";
            this.chkIpAllow3.UseVisualStyleBackColor = true;
            this.chkIpAllow3.TabIndex = 4;
            this.chkIpAllow3.CheckedChanged += new System.EventHandler(this.chkIpAllow_CheckedChanged);
            // 
            // ucIPAllow3
            // 
            this.ucIPAllow3.Enabled = false;
            this.ucIPAllow3.Location = new System.Drawing.Point(180, 88);
            this.ucIPAllow3.Name = "ucIPAllow3";
            this.ucIPAllow3.Size = new System.Drawing.Size(143, 20);
            this.ucIPAllow3.SpacePermit = true;
            this.ucIPAllow3.TabIndex = 5;
            // 
            // chkIpAllow4
            // 
            this.chkIpAllow4.AutoSize = true;
            this.chkIpAllow4.Location = new System.Drawing.Point(16, 122);
            this.chkIpAllow4.Name = "chkIpAllow4";
            this.chkIpAllow4.Text = "許可IPアドレス4";
            this.chkIpAllow4.UseVisualStyleBackColor = true;
            this.chkIpAllow4.TabIndex = 6;
            this.chkIpAllow4.CheckedChanged += new System.EventHandler(this.chkIpAllow_CheckedChanged);
            // 
            // ucIPAllow4
            // 
            this.ucIPAllow4.Enabled = false;
            this.ucIPAllow4.Location = new System.Drawing.Point(180, 120);
            this.ucIPAllow4.Name = "ucIPAllow4";
            this.ucIPAllow4.Size = new System.Drawing.Size(143, 20);
            this.ucIPAllow4.SpacePermit = true;
            this.ucIPAllow4.TabIndex = 7;
            // 
            // chkIpAllow5
            // 
            this.chkIpAllow5.AutoSize = true;
            this.chkIpAllow5.Location = new System.Drawing.Point(16, 154);
            this.chkIpAllow5.Name = "chkIpAllow5";
            this.chkIpAllow5.Text = "許可IPアドレス5";
            this.chkIpAllow5.UseVisualStyleBackColor = true;
            this.chkIpAllow5.TabIndex = 8;
            this.chkIpAllow5.CheckedChanged += new System.EventHandler(this.chkIpAllow_CheckedChanged);
            // 
            // ucIPAllow5
            // 
            this.ucIPAllow5.Enabled = false;
            this.ucIPAllow5.Location = new System.Drawing.Point(180, 152);
            this.ucIPAllow5.Name = "ucIPAllow5";
            this.ucIPAllow5.Size = new System.Drawing.Size(143, 20);
            this.ucIPAllow5.SpacePermit = true;
            this.ucIPAllow5.TabIndex = 9;
            // 
            // gpMacAllow
            // 
            this.gpMacAllow.Controls.Add(this.ucMACText1);
            this.gpMacAllow.Controls.Add(this.ucMACText2);
            this.gpMacAllow.Controls.Add(this.ucMACText3);
            this.gpMacAllow.Controls.Add(this.ucMACText4);
            this.gpMacAllow.Controls.Add(this.ucMACText5);
            this.gpMacAllow.Location = new System.Drawing.Point(12, 210);
            this.gpMacAllow.Name = "gpMacAllow";
            this.gpMacAllow.Size = new System.Drawing.Size(720, 190);
            this.gpMacAllow.Text = "許可MACアドレス";
            this.gpMacAllow.TabIndex = 1;
            // 
            // ucMACText1
            // 
            this.ucMACText1.Location = new System.Drawing.Point(8, 26);
            this.ucMACText1.Name = "ucMACText1";
            this.ucMACText1.Size = new System.Drawing.Size(462, 20);
            this.ucMACText1.StartGroupName = "許可MACアドレス1";
            this.ucMACText1.TabIndex = 0;
            // 
            // ucMACText2
            // 
            this.ucMACText2.Location = new System.Drawing.Point(8, 58);
            this.ucMACText2.Name = "ucMACText2";
            this.ucMACText2.Size = new System.Drawing.Size(462, 20);
            this.ucMACText2.StartGroupName = "許可MACアドレス2";
            this.ucMACText2.TabIndex = 1;
            // 
            // ucMACText3
            // 
            this.ucMACText3.Location = new System.Drawing.Point(8, 90);
            this.ucMACText3.Name = "ucMACText3";
            this.ucMACText3.Size = new System.Drawing.Size(462, 20);
            this.ucMACText3.StartGroupName = "許可MACアドレス3";
            this.ucMACText3.TabIndex = 2;
            // 
            // ucMACText4
            // 
            this.ucMACText4.Location = new System.Drawing.Point(8, 122);
            this.ucMACText4.Name = "ucMACText4";
            this.ucMACText4.Size = new System.Drawing.Size(462, 20);
            this.ucMACText4.StartGroupName = "許可MACアドレス4";
            this.ucMACText4.TabIndex = 3;
            // 
            // ucMACText5
            // 
            this.ucMACText5.Location = new System.Drawing.Point(8, 154);
            this.ucMACText5.Name = "ucMACText5";
            this.ucMACText5.Size = new System.Drawing.Size(462, 20);
            this.ucMACText5.StartGroupName = "許可MACアドレス5";
            this.ucMACText5.TabIndex = 4;
            // 
            // tabMail1
            // 
            this.tabMail1.Controls.Add(this.pnMail1);
            this.tabMail1.Location = new System.Drawing.Point(4, 22);
            this.tabMail1.Name = "tabMail1";
            this.tabMail1.Padding = new System.Windows.Forms.Padding(3);
            this.tabMail1.Size = new System.Drawing.Size(756, 434);
            this.tabMail1.Text = "メール設定1";
            this.tabMail1.UseVisualStyleBackColor = true;
            this.tabMail1.TabIndex = 6;
            // 
            // pnMail1
            // 
            this.pnMail1.Controls.Add(this.lblSmtpServer);
            this.pnMail1.Controls.Add(this.txtSmtpServer);
            this.pnMail1.Controls.Add(this.lblSmtpPort);
            this.pnMail1.Controls.Add(this.txtSmtpPort);
            this.pnMail1.Controls.Add(this.lblSenderAddress);
            this.pnMail1.Controls.Add(this.txtSenderAddress);
            this.pnMail1.Controls.Add(this.chkSMTPAuth);
            this.pnMail1.Controls.Add(this.rdoSmtp);
            this.pnMail1.Controls.Add(this.rdoPop);
            this.pnMail1.Controls.Add(this.gpsmtp);
            this.pnMail1.Controls.Add(this.gpPop);
            this.pnMail1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnMail1.Location = new System.Drawing.Point(3, 3);
            this.pnMail1.Name = "pnMail1";
            this.pnMail1.Size = new System.Drawing.Size(750, 428);
            this.pnMail1.TabIndex = 0;
            // 
            // lblSmtpServer
            // 
            this.lblSmtpServer.AutoSize = true;
            this.lblSmtpServer.Location = new System.Drawing.Point(20, 20);
            this.lblSmtpServer.Name = "lblSmtpServer";
            this.lblSmtpServer.Text = "SMTPサーバ";
            this.lblSmtpServer.TabIndex = 0;
            // 
            // txtSmtpServer
            // 
            this.txtSmtpServer.Location = new System.Drawing.Point(200, 16);
            this.txtSmtpServer.MaxLength = 64;
            this.txtSmtpServer.Name = "txtSmtpServer";
            this.txtSmtpServer.Size = new System.Drawing.Size(300, 19);
            this.txtSmtpServer.TabIndex = 1;
            // 
            // lblSmtpPort
            // 
            this.lblSmtpPort.AutoSize = true;
            this.lblSmtpPort.Location = new System.Drawing.Point(20, 52);
            this.lblSmtpPort.Name = "lblSmtpPort";
            this.lblSmtpPort.Text = "SMTPポート番号";
            this.lblSmtpPort.TabIndex = 2;
            // 
            // txtSmtpPort
            // 
            this.txtSmtpPort.Location = new System.Drawing.Point(200, 48);
            this.txtSmtpPort.Name = "txtSmtpPort";
            this.txtSmtpPort.Size = new System.Drawing.Size(80, 19);
            this.txtSmtpPort.pMaxNum = 65535D;
            this.txtSmtpPort.TabIndex = 3;
            // 
            // lblSenderAddress
            // 
            this.lblSenderAddress.AutoSize = true;
            this.lblSenderAddress.Location = new System.Drawing.Point(20, 84);
            this.lblSenderAddress.Name = "lblSenderAddress";
            this.lblSenderAddress.Text = "電子メールアドレス";
            this.lblSenderAddress.TabIndex = 4;
            // 
            // txtSenderAddress
            // 
            this.txtSenderAddress.Location = new System.Drawing.Point(200, 80);
            this.txtSenderAddress.MaxLength = 64;
            this.txtSenderAddress.Name = "txtSenderAddress";
            this.txtSenderAddress.Size = new System.Drawing.Size(300, 19);
            this.txtSenderAddress.TabIndex = 5;
            // 
            // chkSMTPAuth
            // 
            this.chkSMTPAuth.AutoSize = true;
            this.chkSMTPAuth.Location = new System.Drawing.Point(20, 120);
            this.chkSMTPAuth.Name = "chkSMTPAuth";
            this.chkSMTPAuth.Text = "SMTPサーバは認証が必要";
            this.chkSMTPAuth.UseVisualStyleBackColor = true;
            this.chkSMTPAuth.TabIndex = 6;
            this.chkSMTPAuth.CheckedChanged += new System.EventHandler(this.MailControl_Changed);
            // 
            // rdoSmtp
            // 
            this.rdoSmtp.AutoSize = true;
            this.rdoSmtp.Checked = true;
            this.rdoSmtp.Enabled = false;
            this.rdoSmtp.Location = new System.Drawing.Point(40, 150);
            this.rdoSmtp.Name = "rdoSmtp";
            this.rdoSmtp.Text = "SMTP送信時認証";
            this.rdoSmtp.UseVisualStyleBackColor = true;
            this.rdoSmtp.TabIndex = 7;
            this.rdoSmtp.CheckedChanged += new System.EventHandler(this.MailControl_Changed);
            // 
            // rdoPop
            // 
            this.rdoPop.AutoSize = true;
            this.rdoPop.Enabled = false;
            this.rdoPop.Location = new System.Drawing.Point(390, 150);
            this.rdoPop.Name = "rdoPop";
            this.rdoPop.Text = "POP before SMTP";
            this.rdoPop.UseVisualStyleBackColor = true;
            this.rdoPop.TabIndex = 8;
            // 
            // gpsmtp
            // 
            this.gpsmtp.Controls.Add(this.lblSmtpUser);
            this.gpsmtp.Controls.Add(this.txtSmtpUser);
            this.gpsmtp.Controls.Add(this.lblSmtpPassword);
            this.gpsmtp.Controls.Add(this.txtSmtpPassword);
            this.gpsmtp.Controls.Add(this.lblSSLTLS);
            this.gpsmtp.Controls.Add(this.cmbSSLTLS);
            this.gpsmtp.Enabled = false;
            this.gpsmtp.Location = new System.Drawing.Point(40, 176);
            this.gpsmtp.Name = "gpsmtp";
            this.gpsmtp.Size = new System.Drawing.Size(330, 130);
            this.gpsmtp.Text = "SMTP送信時認証";
            this.gpsmtp.TabIndex = 9;
            // 
            // lblSmtpUser
            // 
            this.lblSmtpUser.AutoSize = true;
            this.lblSmtpUser.Location = new System.Drawing.Point(12, 28);
            this.lblSmtpUser.Name = "lblSmtpUser";
            this.lblSmtpUser.Text = "ユーザID";
            this.lblSmtpUser.TabIndex = 0;
            // 
            // txtSmtpUser
            // 
            this.txtSmtpUser.Location = new System.Drawing.Point(110, 24);
            this.txtSmtpUser.MaxLength = 64;
            this.txtSmtpUser.Name = "txtSmtpUser";
            this.txtSmtpUser.Size = new System.Drawing.Size(200, 19);
            this.txtSmtpUser.TabIndex = 1;
            // 
            // lblSmtpPassword
            // 
            this.lblSmtpPassword.AutoSize = true;
            this.lblSmtpPassword.Location = new System.Drawing.Point(12, 60);
            this.lblSmtpPassword.Name = "lblSmtpPassword";
            this.lblSmtpPassword.Text = "パスワード";
            this.lblSmtpPassword.TabIndex = 2;
            // 
            // txtSmtpPassword
            // 
            this.txtSmtpPassword.Location = new System.Drawing.Point(110, 56);
            this.txtSmtpPassword.MaxLength = 64;
            this.txtSmtpPassword.Name = "txtSmtpPassword";
            this.txtSmtpPassword.PasswordChar = '*';
            this.txtSmtpPassword.Size = new System.Drawing.Size(200, 19);
            this.txtSmtpPassword.TabIndex = 3;
            // 
            // lblSSLTLS
            // 
            this.lblSSLTLS.AutoSize = true;
            this.lblSSLTLS.Location = new System.Drawing.Point(12, 92);
            this.lblSSLTLS.Name = "lblSSLTLS";
            this.lblSSLTLS.Text = "接続の保護";
            this.lblSSLTLS.TabIndex = 4;
            // 
            // cmbSSLTLS
            // 
            this.cmbSSLTLS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSSLTLS.FormattingEnabled = true;
            this.cmbSSLTLS.Items.AddRange(new object[] {
            "無し",
            "SSL/TLS",
            "STARTTLS"});
            this.cmbSSLTLS.Location = new System.Drawing.Point(110, 88);
            this.cmbSSLTLS.Name = "cmbSSLTLS";
            this.cmbSSLTLS.Size = new System.Drawing.Size(120, 20);
            this.cmbSSLTLS.TabIndex = 5;
            this.cmbSSLTLS.SelectedIndexChanged += new System.EventHandler(this.MailControl_Changed);
            // 
            // gpPop
            // 
            this.gpPop.Controls.Add(this.lblPopServer);
            this.gpPop.Controls.Add(this.txtPopServer);
            this.gpPop.Controls.Add(this.lblPopPort);
            this.gpPop.Controls.Add(this.txtPopPort);
            this.gpPop.Controls.Add(this.lblPopUser);
            this.gpPop.Controls.Add(this.txtPopUser);
            this.gpPop.Controls.Add(this.lblPopPassword);
            this.gpPop.Controls.Add(this.txtPopPassword);
            this.gpPop.Enabled = false;
            this.gpPop.Location = new System.Drawing.Point(390, 176);
            this.gpPop.Name = "gpPop";
            this.gpPop.Size = new System.Drawing.Size(340, 160);
            this.gpPop.Text = "POP before SMTP";
            this.gpPop.TabIndex = 10;
            // 
            // lblPopServer
            // 
            this.lblPopServer.AutoSize = true;
            this.lblPopServer.Location = new System.Drawing.Point(12, 28);
            this.lblPopServer.Name = "lblPopServer";
            this.lblPopServer.Text = "POPサーバ";
            this.lblPopServer.TabIndex = 0;
            // 
            // txtPopServer
            // 
            this.txtPopServer.Location = new System.Drawing.Point(120, 24);
            this.txtPopServer.MaxLength = 64;
            this.txtPopServer.Name = "txtPopServer";
            this.txtPopServer.Size = new System.Drawing.Size(200, 19);
            this.txtPopServer.TabIndex = 1;
            // 
            // lblPopPort
            // 
            this.lblPopPort.AutoSize = true;
            this.lblPopPort.Location = new System.Drawing.Point(12, 60);
            this.lblPopPort.Name = "lblPopPort";
            this.lblPopPort.Text = "POPポート番号";
            this.lblPopPort.TabIndex = 2;
            // 
            // txtPopPort
            // 
            this.txtPopPort.Location = new System.Drawing.Point(120, 56);
            this.txtPopPort.Name = "txtPopPort";
            this.txtPopPort.Size = new System.Drawing.Size(80, 19);
            this.txtPopPort.pMaxNum = 65535D;
            this.txtPopPort.TabIndex = 3;
            // 
            // lblPopUser
            // 
            this.lblPopUser.AutoSize = true;
            this.lblPopUser.Location = new System.Drawing.Point(12, 92);
            this.lblPopUser.Name = "lblPopUser";
            this.lblPopUser.Text = "ユーザID";
            this.lblPopUser.TabIndex = 4;
            // 
            // txtPopUser
            // 
            this.txtPopUser.Location = new System.Drawing.Point(120, 88);
            this.txtPopUser.MaxLength = 64;
            this.txtPopUser.Name = "txtPopUser";
            this.txtPopUser.Size = new System.Drawing.Size(200, 19);
            this.txtPopUser.TabIndex = 5;
            // 
            // lblPopPassword
            // 
            this.lblPopPassword.AutoSize = true;
            this.lblPopPassword.Location = new System.Drawing.Point(12, 124);
            this.lblPopPassword.Name = "lblPopPassword";
            this.lblPopPassword.Text = "パスワード";
            this.lblPopPassword.TabIndex = 6;
            // 
            // txtPopPassword
            // 
            this.txtPopPassword.Location = new System.Drawing.Point(120, 120);
            this.txtPopPassword.MaxLength = 64;
            this.txtPopPassword.Name = "txtPopPassword";
            this.txtPopPassword.PasswordChar = '*';
            this.txtPopPassword.Size = new System.Drawing.Size(200, 19);
            this.txtPopPassword.TabIndex = 7;
            // 
            // tabMail2
            // 
            this.tabMail2.Controls.Add(this.pnMail2);
            this.tabMail2.Location = new System.Drawing.Point(4, 22);
            this.tabMail2.Name = "tabMail2";
            this.tabMail2.Padding = new System.Windows.Forms.Padding(3);
            this.tabMail2.Size = new System.Drawing.Size(756, 434);
            this.tabMail2.Text = "メール設定2";
            this.tabMail2.UseVisualStyleBackColor = true;
            this.tabMail2.TabIndex = 7;
            // 
            // pnMail2
            // 
            this.pnMail2.Controls.Add(this.lblMailTo);
            this.pnMail2.Controls.Add(this.chkEnable1);
            this.pnMail2.Controls.Add(this.txtaddress1);
            this.pnMail2.Controls.Add(this.chkEnable2);
            this.pnMail2.Controls.Add(this.txtaddress2);
            this.pnMail2.Controls.Add(this.chkEnable3);
            this.pnMail2.Controls.Add(this.txtaddress3);
            this.pnMail2.Controls.Add(this.chkEnable4);
            this.pnMail2.Controls.Add(this.txtaddress4);
            this.pnMail2.Controls.Add(this.chkEnable5);
            this.pnMail2.Controls.Add(this.txtaddress5);
            this.pnMail2.Controls.Add(this.btnMailAllotment);
            this.pnMail2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnMail2.Location = new System.Drawing.Point(3, 3);
            this.pnMail2.Name = "pnMail2";
            this.pnMail2.Size = new System.Drawing.Size(750, 428);
            this.pnMail2.TabIndex = 0;
            // 
            // lblMailTo
            // 
            this.lblMailTo.AutoSize = true;
            this.lblMailTo.Location = new System.Drawing.Point(20, 16);
            this.lblMailTo.Name = "lblMailTo";
            this.lblMailTo.Text = "送信先メールアドレス";
            this.lblMailTo.TabIndex = 0;
            // 
            // chkEnable1
            // 
            this.chkEnable1.AutoSize = true;
            this.chkEnable1.Location = new System.Drawing.Point(20, 48);
            this.chkEnable1.Name = "chkEnable1";
            this.chkEnable1.Text = "送信先1";
            this.chkEnable1.UseVisualStyleBackColor = true;
            this.chkEnable1.TabIndex = 1;
            // 
            // txtaddress1
            // 
            this.txtaddress1.Location = new System.Drawing.Point(130, 46);
            this.txtaddress1.Name = "txtaddress1";
            this.txtaddress1.Size = new System.Drawing.Size(450, 19);
            this.txtaddress1.pMaxByteLength = 64;
            this.txtaddress1.TabIndex = 2;
            // 
            // chkEnable2
            // 
            this.chkEnable2.AutoSize = true;
            this.chkEnable2.Location = new System.Drawing.Point(20, 84);
            this.chkEnable2.Name = "chkEnable2";
            this.chkEnable2.Text = "送信先2";
            this.chkEnable2.UseVisualStyleBackColor = true;
            this.chkEnable2.TabIndex = 3;
            // 
            // txtaddress2
            // 
            this.txtaddress2.Location = new System.Drawing.Point(130, 82);
            this.txtaddress2.Name = "txtaddress2";
            this.txtaddress2.Size = new System.Drawing.Size(450, 19);
            this.txtaddress2.pMaxByteLength = 64;
            this.txtaddress2.TabIndex = 4;
            // 
            // chkEnable3
            // 
            this.chkEnable3.AutoSize = true;
            this.chkEnable3.Location = new System.Drawing.Point(20, 120);
            this.chkEnable3.Name = "chkEnable3";
            this.chkEnable3.Text = "送信先3";
            this.chkEnable3.UseVisualStyleBackColor = true;
            this.chkEnable3.TabIndex = 5;
            // 
            // txtaddress3
            // 
            this.txtaddress3.Location = new System.Drawing.Point(130, 118);
            this.txtaddress3.Name = "txtaddress3";
            this.txtaddress3.Size = new System.Drawing.Size(450, 19);
            this.txtaddress3.pMaxByteLength = 64;
            this.txtaddress3.TabIndex = 6;
            // 
            // chkEnable4
            // 
            this.chkEnable4.AutoSize = true;
            this.chkEnable4.Location = new System.Drawing.Point(20, 156);
            this.chkEnable4.Name = "chkEnable4";
            this.chkEnable4.Text = "送信先4";
            this.chkEnable4.UseVisualStyleBackColor = true;
            this.chkEnable4.TabIndex = 7;
            // 
            // txtaddress4
            // 
            this.txtaddress4.Location = new System.Drawing.Point(130, 154);
            this.txtaddress4.Name = "txtaddress4";
            this.txtaddress4.Size = new System.Drawing.Size(450, 19);
            this.txtaddress4.pMaxByteLength = 64;
            this.txtaddress4.TabIndex = 8;
            // 
            // chkEnable5
            // 
            this.chkEnable5.AutoSize = true;
            this.chkEnable5.Location = new System.Drawing.Point(20, 192);
            this.chkEnable5.Name = "chkEnable5";
            this.chkEnable5.Text = "送信先5";
            this.chkEnable5.UseVisualStyleBackColor = true;
            this.chkEnable5.TabIndex = 9;
            // 
            // txtaddress5
            // 
            this.txtaddress5.Location = new System.Drawing.Point(130, 190);
            this.txtaddress5.Name = "txtaddress5";
            this.txtaddress5.Size = new System.Drawing.Size(450, 19);
            this.txtaddress5.pMaxByteLength = 64;
            this.txtaddress5.TabIndex = 10;
            // 
            // btnMailAllotment
            // 
            this.btnMailAllotment.Location = new System.Drawing.Point(20, 240);
            this.btnMailAllotment.Name = "btnMailAllotment";
            this.btnMailAllotment.Size = new System.Drawing.Size(160, 30);
            this.btnMailAllotment.Text = "送信先割当";
            this.btnMailAllotment.UseVisualStyleBackColor = true;
            this.btnMailAllotment.TabIndex = 11;
            this.btnMailAllotment.Click += new System.EventHandler(this.btnAllotment_Click);
            // 
            // tabMail3
            // 
            this.tabMail3.Controls.Add(this.lblMailReceiverNameTitle);
            this.tabMail3.Controls.Add(this.lblMailReceiverName);
            this.tabMail3.Controls.Add(this.dgvTransmitterName);
            this.tabMail3.Controls.Add(this.dgvGroupName);
            this.tabMail3.Location = new System.Drawing.Point(4, 22);
            this.tabMail3.Name = "tabMail3";
            this.tabMail3.Padding = new System.Windows.Forms.Padding(3);
            this.tabMail3.Size = new System.Drawing.Size(756, 434);
            this.tabMail3.Text = "メール設定3";
            this.tabMail3.UseVisualStyleBackColor = true;
            this.tabMail3.TabIndex = 8;
            // 
            // lblMailReceiverNameTitle
            // 
            this.lblMailReceiverNameTitle.AutoSize = true;
            this.lblMailReceiverNameTitle.Location = new System.Drawing.Point(20, 20);
            this.lblMailReceiverNameTitle.Name = "lblMailReceiverNameTitle";
            this.lblMailReceiverNameTitle.Text = "受信器名称";
            this.lblMailReceiverNameTitle.TabIndex = 0;
            // 
            // lblMailReceiverName
            // 
            this.lblMailReceiverName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMailReceiverName.Location = new System.Drawing.Point(130, 16);
            this.lblMailReceiverName.Name = "lblMailReceiverName";
            this.lblMailReceiverName.Size = new System.Drawing.Size(300, 22);
            this.lblMailReceiverName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMailReceiverName.TabIndex = 1;
            // 
            // col送信器ID
            // 
            this.col送信器ID.FillWeight = 80F;
            this.col送信器ID.HeaderText = "送信器ID";
            this.col送信器ID.Name = "col送信器ID";
            this.col送信器ID.ReadOnly = true;
            this.col送信器ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col送信器ID.Width = 80;
            // 
            // col送信器名称
            // 
            this.col送信器名称.FillWeight = 230F;
            this.col送信器名称.HeaderText = "送信器名称";
            this.col送信器名称.Name = "col送信器名称";
            this.col送信器名称.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col送信器名称.Width = 230;
            // 
            // colGroup
            // 
            this.colGroup.FillWeight = 70F;
            this.colGroup.HeaderText = "グループ";
            this.colGroup.Name = "colGroup";
            this.colGroup.ReadOnly = true;
            this.colGroup.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colGroup.Width = 70;
            // 
            // dgvTransmitterName
            // 
            this.dgvTransmitterName.AllowUserToAddRows = false;
            this.dgvTransmitterName.AllowUserToDeleteRows = false;
            this.dgvTransmitterName.AllowUserToResizeRows = false;
            this.dgvTransmitterName.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTransmitterName.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvTransmitterName.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTransmitterName.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col送信器ID,
            this.col送信器名称,
            this.colGroup});
            this.dgvTransmitterName.Location = new System.Drawing.Point(20, 52);
            this.dgvTransmitterName.MultiSelect = false;
            this.dgvTransmitterName.Name = "dgvTransmitterName";
            this.dgvTransmitterName.RowHeadersVisible = false;
            this.dgvTransmitterName.RowTemplate.Height = 21;
            this.dgvTransmitterName.Size = new System.Drawing.Size(400, 364);
            this.dgvTransmitterName.TabIndex = 2;
            // 
            // colグループ番号
            // 
            this.colグループ番号.FillWeight = 50F;
            this.colグループ番号.HeaderText = "番号";
            this.colグループ番号.Name = "colグループ番号";
            this.colグループ番号.ReadOnly = true;
            this.colグループ番号.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colグループ番号.Width = 50;
            // 
            // colグループ名称
            // 
            this.colグループ名称.FillWeight = 220F;
            this.colグループ名称.HeaderText = "グループ名称";
            this.colグループ名称.Name = "colグループ名称";
            this.colグループ名称.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colグループ名称.Width = 220;
            // 
            // dgvGroupName
            // 
            this.dgvGroupName.AllowUserToAddRows = false;
            this.dgvGroupName.AllowUserToDeleteRows = false;
            this.dgvGroupName.AllowUserToResizeRows = false;
            this.dgvGroupName.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvGroupName.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvGroupName.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGroupName.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colグループ番号,
            this.colグループ名称});
            this.dgvGroupName.Location = new System.Drawing.Point(440, 52);
            this.dgvGroupName.MultiSelect = false;
            this.dgvGroupName.Name = "dgvGroupName";
            this.dgvGroupName.RowHeadersVisible = false;
            this.dgvGroupName.RowTemplate.Height = 21;
            this.dgvGroupName.Size = new System.Drawing.Size(292, 364);
            this.dgvGroupName.TabIndex = 3;
            // 
            // tabEngineering
            // 
            this.tabEngineering.Controls.Add(this.pnEngineering);
            this.tabEngineering.Location = new System.Drawing.Point(4, 22);
            this.tabEngineering.Name = "tabEngineering";
            this.tabEngineering.Padding = new System.Windows.Forms.Padding(3);
            this.tabEngineering.Size = new System.Drawing.Size(756, 434);
            this.tabEngineering.Text = "エンジニアリング";
            this.tabEngineering.UseVisualStyleBackColor = true;
            this.tabEngineering.TabIndex = 9;
            // 
            // pnEngineering
            // 
            this.pnEngineering.Controls.Add(this.lblPort);
            this.pnEngineering.Controls.Add(this.txtPort);
            this.pnEngineering.Controls.Add(this.lblSntpTime);
            this.pnEngineering.Controls.Add(this.dtpSntpTime);
            this.pnEngineering.Controls.Add(this.lblMacLockTime);
            this.pnEngineering.Controls.Add(this.cmbMacLockTime);
            this.pnEngineering.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnEngineering.Location = new System.Drawing.Point(3, 3);
            this.pnEngineering.Name = "pnEngineering";
            this.pnEngineering.Size = new System.Drawing.Size(750, 428);
            this.pnEngineering.TabIndex = 0;
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(20, 20);
            this.lblPort.Name = "lblPort";
            this.lblPort.Text = "受信器通信ポート";
            this.lblPort.TabIndex = 0;
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(260, 16);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(80, 19);
            this.txtPort.pMaxNum = 65535D;
            this.txtPort.TabIndex = 1;
            // 
            // lblSntpTime
            // 
            this.lblSntpTime.AutoSize = true;
            this.lblSntpTime.Location = new System.Drawing.Point(20, 52);
            this.lblSntpTime.Name = "lblSntpTime";
            this.lblSntpTime.Text = "SNTP問い合わせ時刻";
            this.lblSntpTime.TabIndex = 2;
            // 
            // dtpSntpTime
            // 
            this.dtpSntpTime.CustomFormat = "HH:mm:ss";
            this.dtpSntpTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpSntpTime.Location = new System.Drawing.Point(260, 48);
            this.dtpSntpTime.Name = "dtpSntpTime";
            this.dtpSntpTime.ShowUpDown = true;
            this.dtpSntpTime.Size = new System.Drawing.Size(100, 19);
            this.dtpSntpTime.TabIndex = 3;
            // 
            // lblMacLockTime
            // 
            this.lblMacLockTime.AutoSize = true;
            this.lblMacLockTime.Location = new System.Drawing.Point(20, 84);
            this.lblMacLockTime.Name = "lblMacLockTime";
            this.lblMacLockTime.Text = "MACアドレスによるロック時間";
            this.lblMacLockTime.TabIndex = 4;
            // 
            // cmbMacLockTime
            // 
            this.cmbMacLockTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMacLockTime.FormattingEnabled = true;
            this.cmbMacLockTime.Items.AddRange(new object[] {
            "無し",
            "1分",
            "5分",
            "10分",
            "30分",
            "60分"});
            this.cmbMacLockTime.Location = new System.Drawing.Point(260, 80);
            this.cmbMacLockTime.Name = "cmbMacLockTime";
            this.cmbMacLockTime.Size = new System.Drawing.Size(120, 20);
            this.cmbMacLockTime.TabIndex = 5;
            // 
            // frmReceiverSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(780, 596);
            this.Controls.Add(this.pnALL);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReceiverSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "受信器設定";
            this.Load += new System.EventHandler(this.frmReceiverSetting_Load);
            this.Shown += new System.EventHandler(this.frmReceiverSetting_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReceiverSetting_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroupName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransmitterName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPoling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRetryCount)).EndInit();
            this.pnEngineering.ResumeLayout(false);
            this.pnEngineering.PerformLayout();
            this.tabEngineering.ResumeLayout(false);
            this.tabEngineering.PerformLayout();
            this.tabMail3.ResumeLayout(false);
            this.tabMail3.PerformLayout();
            this.pnMail2.ResumeLayout(false);
            this.pnMail2.PerformLayout();
            this.tabMail2.ResumeLayout(false);
            this.tabMail2.PerformLayout();
            this.gpPop.ResumeLayout(false);
            this.gpPop.PerformLayout();
            this.gpsmtp.ResumeLayout(false);
            this.gpsmtp.PerformLayout();
            this.pnMail1.ResumeLayout(false);
            this.pnMail1.PerformLayout();
            this.tabMail1.ResumeLayout(false);
            this.tabMail1.PerformLayout();
            this.gpMacAllow.ResumeLayout(false);
            this.gpMacAllow.PerformLayout();
            this.gpIpAllow.ResumeLayout(false);
            this.gpIpAllow.PerformLayout();
            this.tabNetwork2.ResumeLayout(false);
            this.tabNetwork2.PerformLayout();
            this.gpDns.ResumeLayout(false);
            this.gpDns.PerformLayout();
            this.gpIP.ResumeLayout(false);
            this.gpIP.PerformLayout();
            this.tabNetwork1.ResumeLayout(false);
            this.tabNetwork1.PerformLayout();
            this.gpClock.ResumeLayout(false);
            this.gpClock.PerformLayout();
            this.gpSntp.ResumeLayout(false);
            this.gpSntp.PerformLayout();
            this.tabClock.ResumeLayout(false);
            this.tabClock.PerformLayout();
            this.tabKeyLock.ResumeLayout(false);
            this.tabKeyLock.PerformLayout();
            this.tabMonitor.ResumeLayout(false);
            this.tabMonitor.PerformLayout();
            this.tabAlarm.ResumeLayout(false);
            this.tabAlarm.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.pnALL.ResumeLayout(false);
            this.pnALL.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnALL;
        private System.Windows.Forms.Label lblIDTitle;
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.Label lblNameTitle;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Button btnFileOpen;
        private System.Windows.Forms.Button btnFileSave;
        private ExLabel lblStatus;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TabPage tabAlarm;
        private System.Windows.Forms.Label lblPoint1;
        private System.Windows.Forms.ComboBox cmbPoint1;
        private System.Windows.Forms.Label lblPoint2;
        private System.Windows.Forms.ComboBox cmbPoint2;
        private System.Windows.Forms.Label lblPointAction;
        private System.Windows.Forms.ComboBox cmbPointAction;
        private System.Windows.Forms.Label lblPolarity;
        private System.Windows.Forms.ComboBox cmbPolarity;
        private System.Windows.Forms.CheckBox chkWarningMail;
        private System.Windows.Forms.Label lblRetryCount;
        private System.Windows.Forms.NumericUpDown nudRetryCount;
        private System.Windows.Forms.Label lblRetryUnit;
        private System.Windows.Forms.Button btnPointAllotment;
        private System.Windows.Forms.TabPage tabMonitor;
        private System.Windows.Forms.Label lblMonitor;
        private System.Windows.Forms.ComboBox cmbMonitorValue;
        private System.Windows.Forms.Button btnMonitorAllotment;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPolingID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPolingName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colグループ;
        private System.Windows.Forms.DataGridView dgvPoling;
        private System.Windows.Forms.TabPage tabKeyLock;
        private System.Windows.Forms.CheckBox chkKeyLockConnect;
        private System.Windows.Forms.CheckBox chkKeyLockAlarmClear;
        private System.Windows.Forms.CheckBox chkKeyLockMail;
        private System.Windows.Forms.CheckBox chkKeyLockReset;
        private System.Windows.Forms.CheckBox chkKeyLockNetwork;
        private System.Windows.Forms.CheckBox chkKeyLockInit;
        private System.Windows.Forms.TabPage tabClock;
        private System.Windows.Forms.GroupBox gpSntp;
        private System.Windows.Forms.RadioButton rdoSntpON;
        private System.Windows.Forms.RadioButton rdoSntpOff;
        private AnalysisMD.uc.ucSntpServer ucSntpServer1;
        private System.Windows.Forms.GroupBox gpClock;
        private System.Windows.Forms.DateTimePicker dtWriteTime;
        private System.Windows.Forms.Button btnWriteTime;
        private System.Windows.Forms.TabPage tabNetwork1;
        private System.Windows.Forms.GroupBox gpIP;
        private System.Windows.Forms.RadioButton rdoDHCP;
        private System.Windows.Forms.RadioButton rdoIP;
        private System.Windows.Forms.Label lblIP;
        private AnalysisMD.ucIPText ucIPText;
        private System.Windows.Forms.Label lblSubnet;
        private AnalysisMD.ucIPText ucSubnetIP;
        private System.Windows.Forms.Label lblGateway;
        private AnalysisMD.ucIPText ucGatewayIP;
        private System.Windows.Forms.GroupBox gpDns;
        private System.Windows.Forms.RadioButton rdoDnsAuto;
        private System.Windows.Forms.RadioButton rdoDnsManual;
        private System.Windows.Forms.Label lblDnsPrimary;
        private AnalysisMD.ucIPText ucDNSPrimary;
        private System.Windows.Forms.Label lblDnsSecondary;
        private AnalysisMD.ucIPText ucDNSSecondary;
        private System.Windows.Forms.Label lblHostName;
        private System.Windows.Forms.TextBox txtHostName;
        private System.Windows.Forms.TabPage tabNetwork2;
        private System.Windows.Forms.GroupBox gpIpAllow;
        private System.Windows.Forms.CheckBox chkIpAllow1;
        private AnalysisMD.ucIPText ucIPAllow1;
        private System.Windows.Forms.CheckBox chkIpAllow2;
        private AnalysisMD.ucIPText ucIPAllow2;
        private System.Windows.Forms.CheckBox chkIpAllow3;
        private AnalysisMD.ucIPText ucIPAllow3;
        private System.Windows.Forms.CheckBox chkIpAllow4;
        private AnalysisMD.ucIPText ucIPAllow4;
        private System.Windows.Forms.CheckBox chkIpAllow5;
        private AnalysisMD.ucIPText ucIPAllow5;
        private System.Windows.Forms.GroupBox gpMacAllow;
        private AnalysisMD.ucMACText ucMACText1;
        private AnalysisMD.ucMACText ucMACText2;
        private AnalysisMD.ucMACText ucMACText3;
        private AnalysisMD.ucMACText ucMACText4;
        private AnalysisMD.ucMACText ucMACText5;
        private System.Windows.Forms.TabPage tabMail1;
        private System.Windows.Forms.Panel pnMail1;
        private System.Windows.Forms.Label lblSmtpServer;
        private System.Windows.Forms.TextBox txtSmtpServer;
        private System.Windows.Forms.Label lblSmtpPort;
        private NumTextBox txtSmtpPort;
        private System.Windows.Forms.Label lblSenderAddress;
        private System.Windows.Forms.TextBox txtSenderAddress;
        private System.Windows.Forms.CheckBox chkSMTPAuth;
        private System.Windows.Forms.RadioButton rdoSmtp;
        private System.Windows.Forms.RadioButton rdoPop;
        private System.Windows.Forms.GroupBox gpsmtp;
        private System.Windows.Forms.Label lblSmtpUser;
        private System.Windows.Forms.TextBox txtSmtpUser;
        private System.Windows.Forms.Label lblSmtpPassword;
        private System.Windows.Forms.TextBox txtSmtpPassword;
        private System.Windows.Forms.Label lblSSLTLS;
        private System.Windows.Forms.ComboBox cmbSSLTLS;
        private System.Windows.Forms.GroupBox gpPop;
        private System.Windows.Forms.Label lblPopServer;
        private System.Windows.Forms.TextBox txtPopServer;
        private System.Windows.Forms.Label lblPopPort;
        private NumTextBox txtPopPort;
        private System.Windows.Forms.Label lblPopUser;
        private System.Windows.Forms.TextBox txtPopUser;
        private System.Windows.Forms.Label lblPopPassword;
        private System.Windows.Forms.TextBox txtPopPassword;
        private System.Windows.Forms.TabPage tabMail2;
        private System.Windows.Forms.Panel pnMail2;
        private System.Windows.Forms.Label lblMailTo;
        private System.Windows.Forms.CheckBox chkEnable1;
        private ExTextBox txtaddress1;
        private System.Windows.Forms.CheckBox chkEnable2;
        private ExTextBox txtaddress2;
        private System.Windows.Forms.CheckBox chkEnable3;
        private ExTextBox txtaddress3;
        private System.Windows.Forms.CheckBox chkEnable4;
        private ExTextBox txtaddress4;
        private System.Windows.Forms.CheckBox chkEnable5;
        private ExTextBox txtaddress5;
        private System.Windows.Forms.Button btnMailAllotment;
        private System.Windows.Forms.TabPage tabMail3;
        private System.Windows.Forms.Label lblMailReceiverNameTitle;
        private System.Windows.Forms.Label lblMailReceiverName;
        private System.Windows.Forms.DataGridViewTextBoxColumn col送信器ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col送信器名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroup;
        private System.Windows.Forms.DataGridView dgvTransmitterName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colグループ番号;
        private System.Windows.Forms.DataGridViewTextBoxColumn colグループ名称;
        private System.Windows.Forms.DataGridView dgvGroupName;
        private System.Windows.Forms.TabPage tabEngineering;
        private System.Windows.Forms.Panel pnEngineering;
        private System.Windows.Forms.Label lblPort;
        private NumTextBox txtPort;
        private System.Windows.Forms.Label lblSntpTime;
        private System.Windows.Forms.DateTimePicker dtpSntpTime;
        private System.Windows.Forms.Label lblMacLockTime;
        private System.Windows.Forms.ComboBox cmbMacLockTime;
    }
}
