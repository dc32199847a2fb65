/*
 * Designer part of frmSound: the sound list, frequency and length boxes, OK and cancel.
 */
namespace AnalysisMD
{
    partial class frmSound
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
            this.lblSound = new System.Windows.Forms.Label();
            this.cmbSound = new System.Windows.Forms.ComboBox();
            this.lblFrequency = new System.Windows.Forms.Label();
            this.nudFrequency = new System.Windows.Forms.NumericUpDown();
            this.lblTime = new System.Windows.Forms.Label();
            this.nudTime = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudFrequency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTime)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSound
            // 
            this.lblSound.AutoSize = true;
            this.lblSound.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.lblSound.Location = new System.Drawing.Point(16, 23);
            this.lblSound.Name = "lblSound";
            this.lblSound.TabIndex = 0;
            this.lblSound.Text = "警報音";
            // 
            // cmbSound
            // 
            this.cmbSound.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSound.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.cmbSound.FormattingEnabled = true;
            this.cmbSound.Items.AddRange(new object[] {
            "ビープ音",
            "システム音：情報",
            "システム音：一般の警告音",
            "システム音：警告",
            "システム音：エラー",
            "システム音：問い合わせ"});
            this.cmbSound.Location = new System.Drawing.Point(130, 20);
            this.cmbSound.Name = "cmbSound";
            this.cmbSound.Size = new System.Drawing.Size(230, 24);
            this.cmbSound.TabIndex = 1;
            this.cmbSound.SelectedIndexChanged += new System.EventHandler(this.cmbSound_SelectedIndexChanged);
            // 
            // lblFrequency
            // 
            this.lblFrequency.AutoSize = true;
            this.lblFrequency.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.lblFrequency.Location = new System.Drawing.Point(16, 61);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.TabIndex = 2;
            this.lblFrequency.Text = "周波数（Hz）";
            // 
            // nudFrequency
            // 
            this.nudFrequency.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.nudFrequency.Location = new System.Drawing.Point(130, 58);
            this.nudFrequency.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.nudFrequency.Minimum = new decimal(new int[] {
            37,
            0,
            0,
            0});
            this.nudFrequency.Name = "nudFrequency";
            this.nudFrequency.Size = new System.Drawing.Size(90, 23);
            this.nudFrequency.TabIndex = 3;
            this.nudFrequency.Value = new decimal(new int[] {
            2500,
            0,
            0,
            0});
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.lblTime.Location = new System.Drawing.Point(16, 97);
            this.lblTime.Name = "lblTime";
            this.lblTime.TabIndex = 4;
            this.lblTime.Text = "長さ（ミリ秒）";
            // 
            // nudTime
            // 
            this.nudTime.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.nudTime.Location = new System.Drawing.Point(130, 94);
            this.nudTime.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudTime.Name = "nudTime";
            this.nudTime.Size = new System.Drawing.Size(90, 23);
            this.nudTime.TabIndex = 5;
            this.nudTime.Value = new decimal(new int[] {
            400,
            0,
            0,
            0});
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.btnOK.Location = new System.Drawing.Point(112, 138);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(116, 30);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.btnCancel.Location = new System.Drawing.Point(244, 138);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(116, 30);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSound
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(376, 182);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.nudTime);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.nudFrequency);
            this.Controls.Add(this.lblFrequency);
            this.Controls.Add(this.cmbSound);
            this.Controls.Add(this.lblSound);
            this.Name = "frmSound";
            this.ShowInTaskbar = false;
            this.Text = "ブザー設定";
            this.Load += new System.EventHandler(this.frmSound_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudFrequency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblSound;
        private System.Windows.Forms.ComboBox cmbSound;
        private System.Windows.Forms.Label lblFrequency;
        private System.Windows.Forms.NumericUpDown nudFrequency;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.NumericUpDown nudTime;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
