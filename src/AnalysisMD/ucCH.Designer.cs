#pragma warning disable 1591

namespace AnalysisMD
{
    partial class ucCH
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
            this.chkDownDev = new System.Windows.Forms.CheckBox();
            this.lblunit6 = new System.Windows.Forms.Label();
            this.lblunit1 = new System.Windows.Forms.Label();
            this.chkHiHi = new System.Windows.Forms.CheckBox();
            this.lblOffsetunit = new System.Windows.Forms.Label();
            this.lblOffset = new System.Windows.Forms.Label();
            this.lblAdditionRefUnit = new System.Windows.Forms.Label();
            this.lblAdditionRef = new System.Windows.Forms.Label();
            this.lblAddition = new System.Windows.Forms.Label();
            this.chkAdditionAlarm = new System.Windows.Forms.CheckBox();
            this.cmbAdditionAlarm = new System.Windows.Forms.ComboBox();
            this.lblunit4 = new System.Windows.Forms.Label();
            this.chkLow = new System.Windows.Forms.CheckBox();
            this.lblunit2 = new System.Windows.Forms.Label();
            this.chkHi = new System.Windows.Forms.CheckBox();
            this.lblunit5 = new System.Windows.Forms.Label();
            this.chkUpDev = new System.Windows.Forms.CheckBox();
            this.lblUpDownNum = new System.Windows.Forms.Label();
            this.lblUpDownUnit = new System.Windows.Forms.Label();
            this.chkLowLow = new System.Windows.Forms.CheckBox();
            this.lblunit3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.numWarningNum = new AnalysisMD.ExNumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.txtLow = new NumTextBox();
            this.txtHi = new NumTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtUpDev = new NumTextBox();
            this.txtDownDev = new NumTextBox();
            this.numUpDown = new AnalysisMD.ExNumericUpDown();
            this.txtLowLow = new NumTextBox();
            this.txtAdditionAlarm = new NumTextBox();
            this.txtAdditionRef = new NumTextBox();
            this.txtOffset = new NumTextBox();
            this.txtHiHi = new NumTextBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWarningNum)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // chkDownDev
            // 
            this.chkDownDev.AutoSize = true;
            this.chkDownDev.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkDownDev.Location = new System.Drawing.Point(9, 40);
            this.chkDownDev.Name = "chkDownDev";
            this.chkDownDev.Size = new System.Drawing.Size(91, 17);
            this.chkDownDev.TabIndex = 10;
            this.chkDownDev.Text = "下降変化率";
            this.chkDownDev.UseVisualStyleBackColor = true;
            this.chkDownDev.CheckedChanged += new System.EventHandler(this.chkDownDev_CheckedChanged);
            // 
            // lblunit6
            // 
            this.lblunit6.AutoSize = true;
            this.lblunit6.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblunit6.Location = new System.Drawing.Point(244, 41);
            this.lblunit6.Name = "lblunit6";
            this.lblunit6.Size = new System.Drawing.Size(20, 13);
            this.lblunit6.TabIndex = 165;
            this.lblunit6.Text = "℃";
            this.lblunit6.UseMnemonic = false;
            // 
            // lblunit1
            // 
            this.lblunit1.AutoSize = true;
            this.lblunit1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblunit1.Location = new System.Drawing.Point(245, 10);
            this.lblunit1.Name = "lblunit1";
            this.lblunit1.Size = new System.Drawing.Size(20, 13);
            this.lblunit1.TabIndex = 152;
            this.lblunit1.Text = "℃";
            this.lblunit1.UseMnemonic = false;
            // 
            // chkHiHi
            // 
            this.chkHiHi.AutoSize = true;
            this.chkHiHi.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkHiHi.Location = new System.Drawing.Point(10, 5);
            this.chkHiHi.Name = "chkHiHi";
            this.chkHiHi.Size = new System.Drawing.Size(91, 17);
            this.chkHiHi.TabIndex = 0;
            this.chkHiHi.Text = "上上限警報";
            this.chkHiHi.UseVisualStyleBackColor = true;
            this.chkHiHi.CheckedChanged += new System.EventHandler(this.chkHiHi_CheckedChanged);
            // 
            // lblOffsetunit
            // 
            this.lblOffsetunit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOffsetunit.AutoSize = true;
            this.lblOffsetunit.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblOffsetunit.Location = new System.Drawing.Point(513, 213);
            this.lblOffsetunit.Name = "lblOffsetunit";
            this.lblOffsetunit.Size = new System.Drawing.Size(20, 13);
            this.lblOffsetunit.TabIndex = 225;
            this.lblOffsetunit.Text = "℃";
            this.lblOffsetunit.UseMnemonic = false;
            // 
            // lblOffset
            // 
            this.lblOffset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOffset.AutoSize = true;
            this.lblOffset.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblOffset.Location = new System.Drawing.Point(373, 212);
            this.lblOffset.Name = "lblOffset";
            this.lblOffset.Size = new System.Drawing.Size(54, 13);
            this.lblOffset.TabIndex = 224;
            this.lblOffset.Text = "オフセット";
            // 
            // lblAdditionRefUnit
            // 
            this.lblAdditionRefUnit.AutoSize = true;
            this.lblAdditionRefUnit.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAdditionRefUnit.Location = new System.Drawing.Point(245, 243);
            this.lblAdditionRefUnit.Name = "lblAdditionRefUnit";
            this.lblAdditionRefUnit.Size = new System.Drawing.Size(20, 13);
            this.lblAdditionRefUnit.TabIndex = 247;
            this.lblAdditionRefUnit.Text = "℃";
            this.lblAdditionRefUnit.UseMnemonic = false;
            // 
            // lblAdditionRef
            // 
            this.lblAdditionRef.AutoSize = true;
            this.lblAdditionRef.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAdditionRef.Location = new System.Drawing.Point(26, 241);
            this.lblAdditionRef.Name = "lblAdditionRef";
            this.lblAdditionRef.Size = new System.Drawing.Size(72, 13);
            this.lblAdditionRef.TabIndex = 253;
            this.lblAdditionRef.Text = "積算基準値";
            // 
            // lblAddition
            // 
            this.lblAddition.AutoSize = true;
            this.lblAddition.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAddition.Location = new System.Drawing.Point(245, 210);
            this.lblAddition.Name = "lblAddition";
            this.lblAddition.Size = new System.Drawing.Size(20, 13);
            this.lblAddition.TabIndex = 255;
            this.lblAddition.Text = "℃";
            this.lblAddition.UseMnemonic = false;
            // 
            // chkAdditionAlarm
            // 
            this.chkAdditionAlarm.AutoSize = true;
            this.chkAdditionAlarm.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkAdditionAlarm.Location = new System.Drawing.Point(10, 209);
            this.chkAdditionAlarm.Name = "chkAdditionAlarm";
            this.chkAdditionAlarm.Size = new System.Drawing.Size(91, 17);
            this.chkAdditionAlarm.TabIndex = 12;
            this.chkAdditionAlarm.Text = "積算警報値";
            this.chkAdditionAlarm.UseVisualStyleBackColor = true;
            this.chkAdditionAlarm.CheckedChanged += new System.EventHandler(this.chkAddition_CheckedChanged);
            // 
            // cmbAdditionAlarm
            // 
            this.cmbAdditionAlarm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdditionAlarm.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbAdditionAlarm.FormattingEnabled = true;
            this.cmbAdditionAlarm.Items.AddRange(new object[] {
            "Lo",
            "Hi"});
            this.cmbAdditionAlarm.Location = new System.Drawing.Point(116, 207);
            this.cmbAdditionAlarm.Name = "cmbAdditionAlarm";
            this.cmbAdditionAlarm.Size = new System.Drawing.Size(48, 21);
            this.cmbAdditionAlarm.TabIndex = 13;
            // 
            // lblunit4
            // 
            this.lblunit4.AutoSize = true;
            this.lblunit4.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblunit4.Location = new System.Drawing.Point(243, 41);
            this.lblunit4.Name = "lblunit4";
            this.lblunit4.Size = new System.Drawing.Size(20, 13);
            this.lblunit4.TabIndex = 161;
            this.lblunit4.Text = "℃";
            this.lblunit4.UseMnemonic = false;
            // 
            // chkLow
            // 
            this.chkLow.AutoSize = true;
            this.chkLow.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkLow.Location = new System.Drawing.Point(8, 40);
            this.chkLow.Name = "chkLow";
            this.chkLow.Size = new System.Drawing.Size(78, 17);
            this.chkLow.TabIndex = 4;
            this.chkLow.Text = "下限警報";
            this.chkLow.UseVisualStyleBackColor = true;
            this.chkLow.CheckedChanged += new System.EventHandler(this.chkLow_CheckedChanged);
            // 
            // lblunit2
            // 
            this.lblunit2.AutoSize = true;
            this.lblunit2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblunit2.Location = new System.Drawing.Point(243, 12);
            this.lblunit2.Name = "lblunit2";
            this.lblunit2.Size = new System.Drawing.Size(20, 13);
            this.lblunit2.TabIndex = 155;
            this.lblunit2.Text = "℃";
            this.lblunit2.UseMnemonic = false;
            // 
            // chkHi
            // 
            this.chkHi.AutoSize = true;
            this.chkHi.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkHi.Location = new System.Drawing.Point(8, 7);
            this.chkHi.Name = "chkHi";
            this.chkHi.Size = new System.Drawing.Size(78, 17);
            this.chkHi.TabIndex = 2;
            this.chkHi.Text = "上限警報";
            this.chkHi.UseVisualStyleBackColor = true;
            this.chkHi.CheckedChanged += new System.EventHandler(this.chkHi_CheckedChanged);
            // 
            // lblunit5
            // 
            this.lblunit5.AutoSize = true;
            this.lblunit5.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblunit5.Location = new System.Drawing.Point(244, 12);
            this.lblunit5.Name = "lblunit5";
            this.lblunit5.Size = new System.Drawing.Size(20, 13);
            this.lblunit5.TabIndex = 251;
            this.lblunit5.Text = "℃";
            this.lblunit5.UseMnemonic = false;
            // 
            // chkUpDev
            // 
            this.chkUpDev.AutoSize = true;
            this.chkUpDev.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkUpDev.Location = new System.Drawing.Point(9, 7);
            this.chkUpDev.Name = "chkUpDev";
            this.chkUpDev.Size = new System.Drawing.Size(91, 17);
            this.chkUpDev.TabIndex = 8;
            this.chkUpDev.Text = "上昇変化率";
            this.chkUpDev.UseVisualStyleBackColor = true;
            this.chkUpDev.CheckedChanged += new System.EventHandler(this.chkUpDev_CheckedChanged);
            // 
            // lblUpDownNum
            // 
            this.lblUpDownNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUpDownNum.AutoSize = true;
            this.lblUpDownNum.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUpDownNum.Location = new System.Drawing.Point(302, 23);
            this.lblUpDownNum.Name = "lblUpDownNum";
            this.lblUpDownNum.Size = new System.Drawing.Size(124, 13);
            this.lblUpDownNum.TabIndex = 253;
            this.lblUpDownNum.Text = "変化率警報成立条件";
            // 
            // lblUpDownUnit
            // 
            this.lblUpDownUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUpDownUnit.AutoSize = true;
            this.lblUpDownUnit.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUpDownUnit.Location = new System.Drawing.Point(513, 23);
            this.lblUpDownUnit.Name = "lblUpDownUnit";
            this.lblUpDownUnit.Size = new System.Drawing.Size(20, 13);
            this.lblUpDownUnit.TabIndex = 254;
            this.lblUpDownUnit.Text = "回";
            this.lblUpDownUnit.UseMnemonic = false;
            // 
            // chkLowLow
            // 
            this.chkLowLow.AutoSize = true;
            this.chkLowLow.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkLowLow.Location = new System.Drawing.Point(10, 107);
            this.chkLowLow.Name = "chkLowLow";
            this.chkLowLow.Size = new System.Drawing.Size(91, 17);
            this.chkLowLow.TabIndex = 6;
            this.chkLowLow.Text = "下下限警報";
            this.chkLowLow.UseVisualStyleBackColor = true;
            this.chkLowLow.CheckedChanged += new System.EventHandler(this.chkLowLow_CheckedChanged);
            // 
            // lblunit3
            // 
            this.lblunit3.AutoSize = true;
            this.lblunit3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblunit3.Location = new System.Drawing.Point(245, 110);
            this.lblunit3.Name = "lblunit3";
            this.lblunit3.Size = new System.Drawing.Size(20, 13);
            this.lblunit3.TabIndex = 250;
            this.lblunit3.Text = "℃";
            this.lblunit3.UseMnemonic = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.numWarningNum);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.chkHi);
            this.panel1.Controls.Add(this.txtLow);
            this.panel1.Controls.Add(this.chkLow);
            this.panel1.Controls.Add(this.txtHi);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.lblunit4);
            this.panel1.Controls.Add(this.lblunit2);
            this.panel1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.panel1.Location = new System.Drawing.Point(1, 31);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(547, 68);
            this.panel1.TabIndex = 263;
            // 
            // numWarningNum
            // 
            this.numWarningNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numWarningNum.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numWarningNum.Location = new System.Drawing.Point(437, 21);
            this.numWarningNum.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numWarningNum.Name = "numWarningNum";
            this.numWarningNum.Size = new System.Drawing.Size(73, 20);
            this.numWarningNum.TabIndex = 16;
            this.numWarningNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(340, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(85, 13);
            this.label7.TabIndex = 234;
            this.label7.Text = "警報遅延回数";
            // 
            // txtLow
            // 
            this.txtLow.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtLow.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtLow.Location = new System.Drawing.Point(168, 38);
            this.txtLow.MaxLength = 7;
            this.txtLow.Name = "txtLow";
            this.txtLow.pDecimal = true;
            this.txtLow.pMaxNum = 30000D;
            this.txtLow.pMinNum = -30000D;
            this.txtLow.pMinus = true;
            this.txtLow.Size = new System.Drawing.Size(73, 20);
            this.txtLow.TabIndex = 5;
            this.txtLow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtHi
            // 
            this.txtHi.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtHi.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtHi.Location = new System.Drawing.Point(168, 5);
            this.txtHi.MaxLength = 7;
            this.txtHi.Name = "txtHi";
            this.txtHi.pDecimal = true;
            this.txtHi.pMaxNum = 30000D;
            this.txtHi.pMinNum = -30000D;
            this.txtHi.pMinus = true;
            this.txtHi.ShortcutsEnabled = false;
            this.txtHi.Size = new System.Drawing.Size(73, 20);
            this.txtHi.TabIndex = 3;
            this.txtHi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.Location = new System.Drawing.Point(512, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(20, 13);
            this.label9.TabIndex = 235;
            this.label9.Text = "回";
            this.label9.UseMnemonic = false;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.txtUpDev);
            this.panel2.Controls.Add(this.chkUpDev);
            this.panel2.Controls.Add(this.txtDownDev);
            this.panel2.Controls.Add(this.lblUpDownNum);
            this.panel2.Controls.Add(this.chkDownDev);
            this.panel2.Controls.Add(this.lblUpDownUnit);
            this.panel2.Controls.Add(this.numUpDown);
            this.panel2.Controls.Add(this.lblunit5);
            this.panel2.Controls.Add(this.lblunit6);
            this.panel2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.panel2.Location = new System.Drawing.Point(0, 133);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(547, 68);
            this.panel2.TabIndex = 264;
            // 
            // txtUpDev
            // 
            this.txtUpDev.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtUpDev.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtUpDev.Location = new System.Drawing.Point(169, 6);
            this.txtUpDev.MaxLength = 7;
            this.txtUpDev.Name = "txtUpDev";
            this.txtUpDev.pDecimal = true;
            this.txtUpDev.pMaxNum = 30000D;
            this.txtUpDev.pMinNum = 0D;
            this.txtUpDev.Size = new System.Drawing.Size(73, 20);
            this.txtUpDev.TabIndex = 9;
            this.txtUpDev.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtDownDev
            // 
            this.txtDownDev.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtDownDev.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtDownDev.Location = new System.Drawing.Point(169, 38);
            this.txtDownDev.MaxLength = 7;
            this.txtDownDev.Name = "txtDownDev";
            this.txtDownDev.pDecimal = true;
            this.txtDownDev.pMaxNum = 0D;
            this.txtDownDev.pMinNum = -30000D;
            this.txtDownDev.pMinus = true;
            this.txtDownDev.Size = new System.Drawing.Size(73, 20);
            this.txtDownDev.TabIndex = 11;
            this.txtDownDev.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numUpDown
            // 
            this.numUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numUpDown.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numUpDown.Location = new System.Drawing.Point(439, 19);
            this.numUpDown.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numUpDown.Name = "numUpDown";
            this.numUpDown.Size = new System.Drawing.Size(73, 20);
            this.numUpDown.TabIndex = 17;
            this.numUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtLowLow
            // 
            this.txtLowLow.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtLowLow.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtLowLow.Location = new System.Drawing.Point(170, 105);
            this.txtLowLow.MaxLength = 7;
            this.txtLowLow.Name = "txtLowLow";
            this.txtLowLow.pDecimal = true;
            this.txtLowLow.pMaxNum = 30000D;
            this.txtLowLow.pMinNum = -30000D;
            this.txtLowLow.pMinus = true;
            this.txtLowLow.Size = new System.Drawing.Size(73, 20);
            this.txtLowLow.TabIndex = 7;
            this.txtLowLow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtAdditionAlarm
            // 
            this.txtAdditionAlarm.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtAdditionAlarm.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtAdditionAlarm.Location = new System.Drawing.Point(170, 207);
            this.txtAdditionAlarm.MaxLength = 7;
            this.txtAdditionAlarm.Name = "txtAdditionAlarm";
            this.txtAdditionAlarm.pDecimal = true;
            this.txtAdditionAlarm.pMaxNum = 5000D;
            this.txtAdditionAlarm.pMinNum = 0D;
            this.txtAdditionAlarm.pMinus = true;
            this.txtAdditionAlarm.Size = new System.Drawing.Size(73, 20);
            this.txtAdditionAlarm.TabIndex = 14;
            this.txtAdditionAlarm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtAdditionRef
            // 
            this.txtAdditionRef.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtAdditionRef.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtAdditionRef.Location = new System.Drawing.Point(170, 238);
            this.txtAdditionRef.MaxLength = 7;
            this.txtAdditionRef.Name = "txtAdditionRef";
            this.txtAdditionRef.pDecimal = true;
            this.txtAdditionRef.pMaxNum = 0D;
            this.txtAdditionRef.pMinNum = -30000D;
            this.txtAdditionRef.pMinus = true;
            this.txtAdditionRef.Size = new System.Drawing.Size(73, 20);
            this.txtAdditionRef.TabIndex = 15;
            this.txtAdditionRef.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtOffset
            // 
            this.txtOffset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOffset.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtOffset.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtOffset.Location = new System.Drawing.Point(439, 209);
            this.txtOffset.MaxLength = 7;
            this.txtOffset.Name = "txtOffset";
            this.txtOffset.pDecimal = true;
            this.txtOffset.pMaxNum = 10D;
            this.txtOffset.pMinNum = -10D;
            this.txtOffset.pMinus = true;
            this.txtOffset.Size = new System.Drawing.Size(72, 20);
            this.txtOffset.TabIndex = 18;
            this.txtOffset.Text = "0";
            this.txtOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtHiHi
            // 
            this.txtHiHi.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtHiHi.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtHiHi.Location = new System.Drawing.Point(170, 3);
            this.txtHiHi.MaxLength = 7;
            this.txtHiHi.Name = "txtHiHi";
            this.txtHiHi.pDecimal = true;
            this.txtHiHi.pMaxNum = 30000D;
            this.txtHiHi.pMinNum = -30000D;
            this.txtHiHi.pMinus = true;
            this.txtHiHi.Size = new System.Drawing.Size(73, 20);
            this.txtHiHi.TabIndex = 1;
            this.txtHiHi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ucCH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtLowLow);
            this.Controls.Add(this.chkLowLow);
            this.Controls.Add(this.cmbAdditionAlarm);
            this.Controls.Add(this.txtAdditionAlarm);
            this.Controls.Add(this.chkAdditionAlarm);
            this.Controls.Add(this.lblAdditionRef);
            this.Controls.Add(this.txtAdditionRef);
            this.Controls.Add(this.txtOffset);
            this.Controls.Add(this.lblOffset);
            this.Controls.Add(this.txtHiHi);
            this.Controls.Add(this.chkHiHi);
            this.Controls.Add(this.lblOffsetunit);
            this.Controls.Add(this.lblunit3);
            this.Controls.Add(this.lblAddition);
            this.Controls.Add(this.lblAdditionRefUnit);
            this.Controls.Add(this.lblunit1);
            this.Name = "ucCH";
            this.Size = new System.Drawing.Size(551, 270);
            this.Load += new System.EventHandler(this.ucCH_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWarningNum)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.CheckBox chkHiHi;
        public NumTextBox txtHiHi;
        public System.Windows.Forms.Label lblunit1;
        public System.Windows.Forms.CheckBox chkHi;
        public NumTextBox txtHi;
        public System.Windows.Forms.Label lblunit2;
        public System.Windows.Forms.CheckBox chkLow;
        public NumTextBox txtLow;
        public System.Windows.Forms.Label lblunit4;
        public System.Windows.Forms.CheckBox chkLowLow;
        public NumTextBox txtLowLow;
        public System.Windows.Forms.Label lblunit3;
        public System.Windows.Forms.CheckBox chkUpDev;
        public NumTextBox txtUpDev;
        public System.Windows.Forms.Label lblunit5;
        public System.Windows.Forms.CheckBox chkDownDev;
        public System.Windows.Forms.Label lblunit6;
        public NumTextBox txtDownDev;
        public System.Windows.Forms.Label lblOffset;
        public NumTextBox txtOffset;
        public System.Windows.Forms.Label lblOffsetunit;
        public System.Windows.Forms.CheckBox chkAdditionAlarm;
        public NumTextBox txtAdditionAlarm;
        public System.Windows.Forms.Label lblAddition;
        public System.Windows.Forms.ComboBox cmbAdditionAlarm;
        public System.Windows.Forms.Label lblAdditionRef;
        public NumTextBox txtAdditionRef;
        public System.Windows.Forms.Label lblAdditionRefUnit;
        public ExNumericUpDown numWarningNum;
        public System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.Label lblUpDownNum;
        public ExNumericUpDown numUpDown;
        public System.Windows.Forms.Label lblUpDownUnit;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
    }
}

#pragma warning restore 1591
