/*
 * A form that generates synthetic log records for one or more transmitters with consecutive IDs
 * and saves them to the database through m_dbthread. On a button click, btnSaveDB_Click reads the
 * start ID, transmitter count, start date and time, sampling interval, record count and data kind
 * from the controls. For each transmitter it fills its channel data and timestamps and saves them
 * in batches of at most 400,000 records. It then refreshes p_MenuForm, and SaveStatus reports
 * progress in lblStatus. HexadecimalIDLabel keeps lblID showing the start ID in hexadecimal
 * whenever the form loads or txtID is validated.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AnalysisMD.ctl;
using System.Drawing;


namespace AnalysisMD
{
    /// <summary>
    /// Child form for manually saving generated log data; its behaviour depends on the shared
    /// members m_dbthread, m_data, m_msg, m_debug and p_MenuForm, which are used here but not
    /// declared in this class.
    /// </summary>
    public class frmManualSaveDB : ChildForm
    {
        #region//コンポーネントクラス
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnSaveMdb;
        private System.Windows.Forms.GroupBox gpDB;
        private ExComboBox cmbSampling;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Decimal start ID, limited by the designer to 33 through 10,000,000 with no decimals;
        /// transmitter k gets this value plus k.
        /// </summary>
        private NumTextBox txtID;
        private System.Windows.Forms.NumericUpDown numDataNum;
        /// <summary>
        /// Progress display; SaveStatus switches its text and colour and starts or stops its watch.
        /// </summary>
        private ExLabel lblStatus;
        /// <summary>
        /// Shows txtID in hexadecimal, for example 33 as "0x21"; it is left blank when the text is
        /// not numeric.
        /// </summary>
        private System.Windows.Forms.Label lblID;
        private Label label4;
        private RadioButton rdoDummy;
        private RadioButton rdoDataLoss;
        private RadioButton rdoBurnOut;
        private RadioButton rdoLower;
        private RadioButton rdoUpper;
        private RadioButton rdoRJ;
        private RadioButton rdoMea;
        private uc.ucTime ucStartTime;
        private DateTimePicker dtStart;
        /// <summary>
        /// Number of transmitters to generate, at most three characters, default 1.
        /// </summary>
        private NumTextBox16 txtnum;
        private Label label6;
        #endregion //コンポーネントクラス

        /// <summary>
        /// Releases the designer container's components before the base form disposes itself.
        /// </summary>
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
        /// デザイナ サポートに必要なメソッドです - このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSaveMdb = new System.Windows.Forms.Button();
            this.gpDB = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtnum = new AnalysisMD.NumTextBox16();
            this.rdoMea = new System.Windows.Forms.RadioButton();
            this.rdoRJ = new System.Windows.Forms.RadioButton();
            this.rdoBurnOut = new System.Windows.Forms.RadioButton();
            this.rdoLower = new System.Windows.Forms.RadioButton();
            this.rdoUpper = new System.Windows.Forms.RadioButton();
            this.rdoDataLoss = new System.Windows.Forms.RadioButton();
            this.rdoDummy = new System.Windows.Forms.RadioButton();
            this.lblID = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.numDataNum = new System.Windows.Forms.NumericUpDown();
            this.cmbSampling = new AnalysisMD.ctl.ExComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ucStartTime = new AnalysisMD.uc.ucTime();
            this.dtStart = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtID = new NumTextBox();
            this.lblStatus = new ExLabel();
            this.gpDB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDataNum)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSaveMdb
            // 
            this.btnSaveMdb.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSaveMdb.Location = new System.Drawing.Point(323, 383);
            this.btnSaveMdb.Name = "btnSaveMdb";
            this.btnSaveMdb.Size = new System.Drawing.Size(145, 41);
            this.btnSaveMdb.TabIndex = 0;
            this.btnSaveMdb.Text = "収録データ保存";
            this.btnSaveMdb.UseVisualStyleBackColor = true;
            this.btnSaveMdb.Click += new System.EventHandler(this.btnSaveDB_Click);
            // 
            // gpDB
            // 
            this.gpDB.Controls.Add(this.label6);
            this.gpDB.Controls.Add(this.txtnum);
            this.gpDB.Controls.Add(this.rdoMea);
            this.gpDB.Controls.Add(this.rdoRJ);
            this.gpDB.Controls.Add(this.rdoBurnOut);
            this.gpDB.Controls.Add(this.rdoLower);
            this.gpDB.Controls.Add(this.rdoUpper);
            this.gpDB.Controls.Add(this.rdoDataLoss);
            this.gpDB.Controls.Add(this.rdoDummy);
            this.gpDB.Controls.Add(this.lblID);
            this.gpDB.Controls.Add(this.label4);
            this.gpDB.Controls.Add(this.numDataNum);
            this.gpDB.Controls.Add(this.cmbSampling);
            this.gpDB.Controls.Add(this.label7);
            this.gpDB.Controls.Add(this.label5);
            this.gpDB.Controls.Add(this.label3);
            this.gpDB.Controls.Add(this.ucStartTime);
            this.gpDB.Controls.Add(this.dtStart);
            this.gpDB.Controls.Add(this.label2);
            this.gpDB.Controls.Add(this.label1);
            this.gpDB.Controls.Add(this.txtID);
            this.gpDB.Location = new System.Drawing.Point(25, 12);
            this.gpDB.Name = "gpDB";
            this.gpDB.Size = new System.Drawing.Size(539, 336);
            this.gpDB.TabIndex = 94;
            this.gpDB.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(446, 31);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 13);
            this.label6.TabIndex = 117;
            this.label6.Text = "送信器数";
            // 
            // txtnum
            // 
            this.txtnum.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtnum.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtnum.Location = new System.Drawing.Point(445, 47);
            this.txtnum.MaxLength = 3;
            this.txtnum.Name = "txtnum";
            this.txtnum.Size = new System.Drawing.Size(60, 20);
            this.txtnum.TabIndex = 116;
            this.txtnum.Text = "1";
            // 
            // rdoMea
            // 
            this.rdoMea.AutoSize = true;
            this.rdoMea.Checked = true;
            this.rdoMea.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoMea.Location = new System.Drawing.Point(333, 129);
            this.rdoMea.Name = "rdoMea";
            this.rdoMea.Size = new System.Drawing.Size(82, 17);
            this.rdoMea.TabIndex = 115;
            this.rdoMea.TabStop = true;
            this.rdoMea.Text = "測定データ";
            this.rdoMea.UseVisualStyleBackColor = true;
            // 
            // rdoRJ
            // 
            this.rdoRJ.AutoSize = true;
            this.rdoRJ.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoRJ.Location = new System.Drawing.Point(333, 245);
            this.rdoRJ.Name = "rdoRJ";
            this.rdoRJ.Size = new System.Drawing.Size(70, 17);
            this.rdoRJ.TabIndex = 114;
            this.rdoRJ.Text = "RJエラー";
            this.rdoRJ.UseVisualStyleBackColor = true;
            // 
            // rdoBurnOut
            // 
            this.rdoBurnOut.AutoSize = true;
            this.rdoBurnOut.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoBurnOut.Location = new System.Drawing.Point(333, 214);
            this.rdoBurnOut.Name = "rdoBurnOut";
            this.rdoBurnOut.Size = new System.Drawing.Size(86, 17);
            this.rdoBurnOut.TabIndex = 113;
            this.rdoBurnOut.Text = "バーンアウト";
            this.rdoBurnOut.UseVisualStyleBackColor = true;
            // 
            // rdoLower
            // 
            this.rdoLower.AutoSize = true;
            this.rdoLower.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoLower.Location = new System.Drawing.Point(333, 185);
            this.rdoLower.Name = "rdoLower";
            this.rdoLower.Size = new System.Drawing.Size(136, 17);
            this.rdoLower.TabIndex = 112;
            this.rdoLower.Text = "下限値オーバーフロー";
            this.rdoLower.UseVisualStyleBackColor = true;
            // 
            // rdoUpper
            // 
            this.rdoUpper.AutoSize = true;
            this.rdoUpper.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoUpper.Location = new System.Drawing.Point(333, 155);
            this.rdoUpper.Name = "rdoUpper";
            this.rdoUpper.Size = new System.Drawing.Size(136, 17);
            this.rdoUpper.TabIndex = 111;
            this.rdoUpper.Text = "上限値オーバーフロー";
            this.rdoUpper.UseVisualStyleBackColor = true;
            // 
            // rdoDataLoss
            // 
            this.rdoDataLoss.AutoSize = true;
            this.rdoDataLoss.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoDataLoss.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.rdoDataLoss.Location = new System.Drawing.Point(333, 301);
            this.rdoDataLoss.Name = "rdoDataLoss";
            this.rdoDataLoss.Size = new System.Drawing.Size(82, 17);
            this.rdoDataLoss.TabIndex = 110;
            this.rdoDataLoss.Text = "欠損データ";
            this.rdoDataLoss.UseVisualStyleBackColor = true;
            // 
            // rdoDummy
            // 
            this.rdoDummy.AutoSize = true;
            this.rdoDummy.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoDummy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.rdoDummy.Location = new System.Drawing.Point(333, 271);
            this.rdoDummy.Name = "rdoDummy";
            this.rdoDummy.Size = new System.Drawing.Size(84, 17);
            this.rdoDummy.TabIndex = 109;
            this.rdoDummy.Text = "ダミーデータ";
            this.rdoDummy.UseVisualStyleBackColor = true;
            // 
            // lblID
            // 
            this.lblID.BackColor = System.Drawing.Color.White;
            this.lblID.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblID.Location = new System.Drawing.Point(252, 47);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(167, 20);
            this.lblID.TabIndex = 108;
            this.lblID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(290, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 13);
            this.label4.TabIndex = 107;
            this.label4.Text = "16進数表記";
            // 
            // numDataNum
            // 
            this.numDataNum.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numDataNum.Location = new System.Drawing.Point(145, 232);
            this.numDataNum.Maximum = new decimal(new int[] {
            30000000,
            0,
            0,
            0});
            this.numDataNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numDataNum.Name = "numDataNum";
            this.numDataNum.Size = new System.Drawing.Size(129, 20);
            this.numDataNum.TabIndex = 106;
            this.numDataNum.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            // 
            // cmbSampling
            // 
            this.cmbSampling.AutoCompleteCustomSource.AddRange(new string[] {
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
            this.cmbSampling.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSampling.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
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
            this.cmbSampling.Location = new System.Drawing.Point(145, 184);
            this.cmbSampling.Name = "cmbSampling";
            this.cmbSampling.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbSampling.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbSampling.pCheckValue = null;
            this.cmbSampling.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbSampling.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbSampling.Size = new System.Drawing.Size(69, 21);
            this.cmbSampling.TabIndex = 105;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(102, 31);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(73, 13);
            this.label7.TabIndex = 104;
            this.label7.Text = "10進数表記";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(17, 234);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 13);
            this.label5.TabIndex = 103;
            this.label5.Text = "保存データ数";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(45, 187);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 99;
            this.label3.Text = "収録間隔";
            // 
            // ucStartTime
            // 
            this.ucStartTime.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucStartTime.Location = new System.Drawing.Point(132, 129);
            this.ucStartTime.Margin = new System.Windows.Forms.Padding(4);
            this.ucStartTime.Name = "ucStartTime";
            this.ucStartTime.Size = new System.Drawing.Size(205, 36);
            this.ucStartTime.TabIndex = 98;
            // 
            // dtStart
            // 
            this.dtStart.CalendarFont = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dtStart.CustomFormat = "yyyy年MM月dd日";
            this.dtStart.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStart.Location = new System.Drawing.Point(145, 96);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(192, 20);
            this.dtStart.TabIndex = 97;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(45, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 96;
            this.label2.Text = "開始日時";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(32, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(18, 13);
            this.label1.TabIndex = 95;
            this.label1.Text = "ID";
            // 
            // txtID
            // 
            this.txtID.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtID.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtID.Location = new System.Drawing.Point(67, 47);
            this.txtID.Name = "txtID";
            this.txtID.pDecimalLength = 0;
            this.txtID.pMaxNum = 10000000D;
            this.txtID.pMinNum = 33D;
            this.txtID.Size = new System.Drawing.Size(167, 20);
            this.txtID.TabIndex = 94;
            this.txtID.Text = "33";
            this.txtID.Validating += new System.ComponentModel.CancelEventHandler(this.txtID_Validating);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblStatus.BackColor = System.Drawing.Color.White;
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStatus.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStatus.Location = new System.Drawing.Point(25, 381);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.ProgressNum = ((byte)(6));
            this.lblStatus.ProgressText = "収録データ保存中";
            this.lblStatus.Size = new System.Drawing.Size(249, 44);
            this.lblStatus.TabIndex = 95;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmManualSaveDB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.ClientSize = new System.Drawing.Size(586, 446);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnSaveMdb);
            this.Controls.Add(this.gpDB);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmManualSaveDB";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SQLServerDB手動保存(収録データ)";
            this.Load += new System.EventHandler(this.frmManualSaveDB_Load);
            this.gpDB.ResumeLayout(false);
            this.gpDB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDataNum)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


        /// <summary>
        /// All controls and event hookups come from InitializeComponent; no other state is prepared
        /// here.
        /// </summary>
        public frmManualSaveDB()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Selecting index 0 makes "5sec" the starting interval, and the hex label is filled once
        /// for the default ID of 33.
        /// </summary>
        private void frmManualSaveDB_Load(object sender, EventArgs e)
        {
            //情報の初期化
            cmbSampling.SelectedIndex = 0;
            HexadecimalIDLabel();
        }

        /// <summary>
        /// Runs the whole generation and save on the UI thread, so the form stays unresponsive
        /// until every batch of every transmitter is written.
        /// </summary>
        private void btnSaveDB_Click(object sender, EventArgs e)
        {
            // Disabled first so a second click cannot start an overlapping save; the finally block
            // re-enables it on both success and failure.
            btnSaveMdb.Enabled = false;
            // Becomes true only after every save and every menu refresh has succeeded, and it
            // chooses the final message and status.
            bool saved = false;
            try
            {
                // Non-numeric text throws here, before gpDB is disabled, and lands in the catch
                // block. A count of 0 saves nothing but still counts as success.
                int transiver = Convert.ToInt32(txtnum.Text);
                TransmitterData[] transmitters = new TransmitterData[transiver];

                gpDB.Enabled = false;
                SaveStatus(1);
                //入力データを取得
                for (int k = 0; k < transiver; k++)
                {
                    transmitters[k] = new TransmitterData();
                    // IDs run consecutively from txtID, for example start 33 with count 3 gives
                    // 33, 34 and 35.
                    transmitters[k].LogData.ID = Convert.ToInt32(txtID.Text) + k;
                    transmitters[k].ID = Convert.ToInt32(txtID.Text) + k;
                    // The type is bits 16 to 23 of the ID, for example ID 0x050001 gives type 5;
                    // small IDs such as 33 give type 0.
                    int Type = (transmitters[k].LogData.ID >> 16) & 0xFF;
                    transmitters[k].Type = (byte)Type;
                    switch (Type)
                    {
                        case (int)Transmitter.TRANSMITTER_TYPE.FUTEKI_THP30_20CH:
                        case (int)Transmitter.TRANSMITTER_TYPE.HELIO_THP30_20CH_DELTA:
                        case (int)Transmitter.TRANSMITTER_TYPE.FUTEKI_NOISE_HELIO_THP30_20CH:
                        case (int)Transmitter.TRANSMITTER_TYPE.FUTEKI_TRG_FUNC_MODEL_HELIO_THP30_20CH:
                        case (int)Transmitter.TRANSMITTER_TYPE.FUTEKI_TRG_SNSR_EMISSION_HELIO_THP30_20CH:
                        case (int)Transmitter.TRANSMITTER_TYPE.FUTEKI_TRG_FUNC_MODEL_SNSR_EMISSION_HELIO_THP30_20CH:
                        case (int)Transmitter.TRANSMITTER_TYPE.FUTEKI_CALIB:
                        case (int)Transmitter.TRANSMITTER_TYPE.FUTEKI_NOISE_CALIB:

                            // The types listed above get two channels, and every other type gets
                            // one.
                            transmitters[k].LogData.ChNum = 2;

                            break;
                        default:

                            transmitters[k].LogData.ChNum = 1;

                            break;
                    }
                    // Combines the picked date with the hour and minute combo texts and zero
                    // seconds; text that cannot be parsed throws into the catch block.
                    transmitters[k].LogData.StartDate = DateTime.Parse(dtStart.Value.Date.ToString("yyyy/MM/dd ") + ucStartTime.cmbHour.Text + ":" + ucStartTime.cmbMin.Text + ":00");
                    transmitters[k].LogData.Sampling.Text = cmbSampling.Text;
                    //データ分取得
                    int DataNum = Convert.ToInt32(numDataNum.Text);
                    transmitters[k].LogData.DataNum = DataNum;
                    //間隔時間を取得
                    if (cmbSampling.Text.IndexOf("sec") != -1)
                    {
                        // Strips the unit and scales it to seconds: "5sec" gives 5, "15min" gives
                        // 900, and "2hour" gives 7200.
                        transmitters[k].LogData.Sampling.TotalSec =
                            Convert.ToInt32(cmbSampling.Text.Replace("sec", ""));
                    }
                    else if (cmbSampling.Text.IndexOf("min") != -1)
                    {
                        transmitters[k].LogData.Sampling.TotalSec =
                            Convert.ToInt32(cmbSampling.Text.Replace("min", "")) * 60;
                    }
                    else if (cmbSampling.Text.IndexOf("hour") != -1)
                    {
                        transmitters[k].LogData.Sampling.TotalSec =
                            Convert.ToInt32(cmbSampling.Text.Replace("hour", "")) * 3600;
                    }
                    else
                    {
                        // Any text without a known unit gives 0 seconds, so every timestamp in the
                        // run would be the same.
                        transmitters[k].LogData.Sampling.TotalSec = 0;
                    }
                    //データを作成して送信器データを作成↓
                    CHData[] chs = transmitters[k].LogData.GetChs();
                    //日付
                    DateTime dt = transmitters[k].LogData.StartDate;
                    // The counter is declared outside the batch loop, but it is reset to 0 each
                    // time the channel loop starts.
                    int i;
                    // Splits the total into batches of at most 400,000. For example, 1,000,000
                    // records are saved as 400,000, then 400,000, then 200,000. Because dt is
                    // declared outside this loop, timestamps continue from one batch to the next.
                    while (DataNum > 0)
                    {
                        if (DataNum > (400 * 1000))
                        {
                            // LogData.DataNum is overwritten with the size of the current batch,
                            // so the save call only sees this batch.
                            transmitters[k].LogData.DataNum = (400 * 1000);
                            DataNum = DataNum - (400 * 1000);
                        }
                        else
                        {
                            transmitters[k].LogData.DataNum = DataNum;
                            DataNum = 0;
                        }
                        //データのみ削除
                        transmitters[k].LogData.LogRecordDate.Clear();
                        for (i = 0; i < chs.Length; i++)
                        {
                            // Channels at or above ChNum are left as GetChs returned them; they
                            // are not enabled, cleared or filled.
                            if (i < transmitters[k].LogData.ChNum)
                            {
                                int data = 0;
                                //単位
                                if (i == 0)
                                {
                                    // On channel 0, a one-channel transmitter gets ℃ and a
                                    // two-channel transmitter gets %RH, and both calibration types
                                    // then override the unit with V.
                                    if (transmitters[k].LogData.ChNum == 1)
                                    {
                                        chs[i].Unit = "℃";
                                    }
                                    else
                                    {
                                        chs[i].Unit = "%RH";
                                    }
                                    if ((transmitters[k].Type == (int)Transmitter.TRANSMITTER_TYPE.FUTEKI_CALIB) ||
                                        (transmitters[k].Type == (int)Transmitter.TRANSMITTER_TYPE.FUTEKI_NOISE_CALIB))
                                    {
                                        chs[i].Unit = "V";
                                    }
                                    // The counter is incremented before use, so channel 0 runs 1,
                                    // 2, … 100, then 0, 1, …, and channel 1, starting at -10, runs
                                    // -9 … 150, then 0, 1, ….
                                    data = 0;
                                }
                                else
                                {
                                    // The second channel has an empty unit for the calibration
                                    // types and ℃ for the others.
                                    if (((transmitters[k].Type == (int)Transmitter.TRANSMITTER_TYPE.FUTEKI_CALIB) ||
                                        (transmitters[k].Type == (int)Transmitter.TRANSMITTER_TYPE.FUTEKI_NOISE_CALIB)))
                                    {
                                        chs[i].Unit = "";
                                    }
                                    else
                                    {
                                        chs[i].Unit = "℃";
                                    }
                                    data = -10;
                                }
                                chs[i].Enabled = true;
                                // Each channel's data is cleared per batch, so only the current
                                // batch's values are saved.
                                chs[i].Data.Clear();
                                for (int j = 0; j < transmitters[k].LogData.DataNum; j++)
                                {
                                    data = data + 1;
                                    float setData = 0;
                                    // The measured-data choice produces the repeating ramp, and
                                    // each other radio button produces its own fixed code for
                                    // every record.
                                    if (rdoMea.Checked == true)
                                    {
                                        //数値データを格納
                                        if (i == 0)
                                        {
                                            if (data > 100)
                                            {
                                                data = 0;
                                            }
                                        }
                                        else
                                        {
                                            if (data > 150)
                                            {
                                                data = 0;
                                            }
                                        }
                                        setData = data;
                                    }
                                    //エラーデータ
                                    else if (rdoUpper.Checked == true)
                                    {
                                        setData = 32767;
                                    }
                                    else if (rdoLower.Checked == true)
                                    {
                                        setData = 32769;
                                    }
                                    else if (rdoBurnOut.Checked == true)
                                    {
                                        setData = 32766;
                                    }
                                    else if (rdoRJ.Checked == true)
                                    {
                                        setData = 32765;
                                    }
                                    else if (rdoDummy.Checked == true)
                                    {
                                        setData = 32771;
                                    }
                                    else if (rdoDataLoss.Checked == true)
                                    {
                                        setData = 32763;
                                    }
                                    chs[i].Data.Add(setData);
                                    // Timestamps are recorded only while filling channel 0, and dt
                                    // advances by the sampling interval after each one. Because
                                    // ChNum is always at least 1, every batch gets one date per
                                    // record.
                                    if (i == 0)
                                    {
                                        //日付はチャンネル0にある(チャンネル数分必要無いので)
                                        transmitters[k].LogData.LogRecordDate.Add(dt);
                                        TimeSpan ts = new TimeSpan(0, 0, transmitters[k].LogData.Sampling.TotalSec);
                                        dt = dt.Add(ts);
                                    }
                                }

                            }
                        }

                        // Each batch is saved separately. The unit update that follows reads
                        // chs[1] even for one-channel transmitters, so GetChs must return at least
                        // two entries.
                        m_dbthread.LogDataSaveThread(transmitters[k], m_data.PC);
                        //送信器データ変更(数値+単位)
                        m_dbthread.UpdateTransmitterNumUnitThread(m_data.PC, transmitters[k].ID, chs[0].Decimal, chs[1].Decimal);
                    }
                }

                // The menu form is refreshed once, after all transmitters and batches are saved;
                // an exception here also counts as a failure.
                p_MenuForm.UpdateTerminalsData(m_data.Transmitter);
                p_MenuForm.UpdateItiran(true);
                p_MenuForm.UpdateDataRead(true);
                saved = true;

            }
            catch (Exception ex)
            {
                // Logs the exception and shows a failure message; saved stays false, so the status
                // becomes the cancelled text.
                m_debug.DebugLog("SQLServerDB手動保存", ex);
                m_msg.MessageShow(this, "保存に失敗しました。", "SQLServerDB手動保存",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error,
                                    MessageBoxDefaultButton.Button1);
            }
            finally
            {
                if (saved)
                {
                    m_msg.MessageShow(this, "保存しました。", "SQLServerDB手動保存",
                                        MessageBoxButtons.OK, MessageBoxIcon.Information,
                                        MessageBoxDefaultButton.Button1);
                }
                btnSaveMdb.Enabled = true;
                gpDB.Enabled = true;
                // Index 2 marks completion and index 3 marks the cancelled or failed state, and
                // either one stops the watch started by index 1.
                SaveStatus(saved ? 2 : 3);
            }

        }

        /// <summary>
        /// Index 1 sets the in-progress state, 2 completion and 3 cancellation, and any other value
        /// changes nothing. Only index 1 sets MiddleLeft alignment, and the later states keep it.
        /// </summary>
        private void SaveStatus(int index)
        {
            switch (index)
            {
                case 1:
                    lblStatus.Text = "収録データ保存中";
                    lblStatus.TextAlign = ContentAlignment.MiddleLeft;
                    lblStatus.BackColor = Color.Orange;
                    lblStatus.StartWatch(500);
                    break;
                case 2:
                    lblStatus.Text = "収録データの保存を完了しました";
                    lblStatus.BackColor = Color.DodgerBlue;
                    lblStatus.StopWatch();
                    break;
                case 3:
                    lblStatus.Text = "収録データ保存をキャンセルしました";
                    lblStatus.BackColor = Color.Yellow;
                    lblStatus.StopWatch();
                    break;
            }
        }

        /// <summary>
        /// Refreshes the hex label when the ID field is left and never cancels validation.
        /// </summary>
        private void txtID_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            HexadecimalIDLabel();
        }

        private void HexadecimalIDLabel()
        {

            // Non-numeric text clears the label instead of throwing; numeric text is converted to
            // hexadecimal without a fixed width.
            clsCulc c = new clsCulc();

            if (c.IsNumeric(txtID.Text))
            {

                lblID.Text = "0x" + (Convert.ToInt32(txtID.Text)).ToString("X");

            }
            else
            {

                lblID.Text = string.Empty;

            }
        }

    }
}
