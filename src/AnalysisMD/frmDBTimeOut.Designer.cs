/*
 * Designer part of frmDBTimeOut: the five time-out boxes, OK and cancel.
 */
namespace AnalysisMD
{
    partial class frmDBTimeOut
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
            this.lblSetting = new System.Windows.Forms.Label();
            this.nudSetting = new System.Windows.Forms.NumericUpDown();
            this.lblLogRead = new System.Windows.Forms.Label();
            this.nudLogRead = new System.Windows.Forms.NumericUpDown();
            this.lblLogWrite = new System.Windows.Forms.Label();
            this.nudLogWrite = new System.Windows.Forms.NumericUpDown();
            this.lblLogExtraction = new System.Windows.Forms.Label();
            this.nudLogExtraction = new System.Windows.Forms.NumericUpDown();
            this.lblSummary = new System.Windows.Forms.Label();
            this.nudSummary = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLogRead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLogWrite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLogExtraction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSummary)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSetting
            // 
            this.lblSetting.AutoSize = true;
            this.lblSetting.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.lblSetting.Location = new System.Drawing.Point(16, 23);
            this.lblSetting.Name = "lblSetting";
            this.lblSetting.TabIndex = 0;
            this.lblSetting.Text = "設定データ（秒）";
            // 
            // nudSetting
            // 
            this.nudSetting.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.nudSetting.Location = new System.Drawing.Point(200, 20);
            this.nudSetting.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nudSetting.Name = "nudSetting";
            this.nudSetting.Size = new System.Drawing.Size(90, 23);
            this.nudSetting.TabIndex = 1;
            // 
            // lblLogRead
            // 
            this.lblLogRead.AutoSize = true;
            this.lblLogRead.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.lblLogRead.Location = new System.Drawing.Point(16, 59);
            this.lblLogRead.Name = "lblLogRead";
            this.lblLogRead.TabIndex = 2;
            this.lblLogRead.Text = "収録データ直読み（秒）";
            // 
            // nudLogRead
            // 
            this.nudLogRead.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.nudLogRead.Location = new System.Drawing.Point(200, 56);
            this.nudLogRead.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nudLogRead.Name = "nudLogRead";
            this.nudLogRead.Size = new System.Drawing.Size(90, 23);
            this.nudLogRead.TabIndex = 3;
            // 
            // lblLogWrite
            // 
            this.lblLogWrite.AutoSize = true;
            this.lblLogWrite.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.lblLogWrite.Location = new System.Drawing.Point(16, 95);
            this.lblLogWrite.Name = "lblLogWrite";
            this.lblLogWrite.TabIndex = 4;
            this.lblLogWrite.Text = "収録データ書込み（秒）";
            // 
            // nudLogWrite
            // 
            this.nudLogWrite.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.nudLogWrite.Location = new System.Drawing.Point(200, 92);
            this.nudLogWrite.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nudLogWrite.Name = "nudLogWrite";
            this.nudLogWrite.Size = new System.Drawing.Size(90, 23);
            this.nudLogWrite.TabIndex = 5;
            // 
            // lblLogExtraction
            // 
            this.lblLogExtraction.AutoSize = true;
            this.lblLogExtraction.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.lblLogExtraction.Location = new System.Drawing.Point(16, 131);
            this.lblLogExtraction.Name = "lblLogExtraction";
            this.lblLogExtraction.TabIndex = 6;
            this.lblLogExtraction.Text = "過去ログ抽出（秒）";
            // 
            // nudLogExtraction
            // 
            this.nudLogExtraction.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.nudLogExtraction.Location = new System.Drawing.Point(200, 128);
            this.nudLogExtraction.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nudLogExtraction.Name = "nudLogExtraction";
            this.nudLogExtraction.Size = new System.Drawing.Size(90, 23);
            this.nudLogExtraction.TabIndex = 7;
            // 
            // lblSummary
            // 
            this.lblSummary.AutoSize = true;
            this.lblSummary.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.lblSummary.Location = new System.Drawing.Point(16, 167);
            this.lblSummary.Name = "lblSummary";
            this.lblSummary.TabIndex = 8;
            this.lblSummary.Text = "履歴表示（秒）";
            // 
            // nudSummary
            // 
            this.nudSummary.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.nudSummary.Location = new System.Drawing.Point(200, 164);
            this.nudSummary.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nudSummary.Name = "nudSummary";
            this.nudSummary.Size = new System.Drawing.Size(90, 23);
            this.nudSummary.TabIndex = 9;
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.btnOK.Location = new System.Drawing.Point(70, 200);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(116, 30);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.btnCancel.Location = new System.Drawing.Point(202, 200);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(116, 30);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmDBTimeOut
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(340, 244);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblSetting);
            this.Controls.Add(this.nudSetting);
            this.Controls.Add(this.lblLogRead);
            this.Controls.Add(this.nudLogRead);
            this.Controls.Add(this.lblLogWrite);
            this.Controls.Add(this.nudLogWrite);
            this.Controls.Add(this.lblLogExtraction);
            this.Controls.Add(this.nudLogExtraction);
            this.Controls.Add(this.lblSummary);
            this.Controls.Add(this.nudSummary);
            this.Name = "frmDBTimeOut";
            this.ShowInTaskbar = false;
            this.Text = "データベースタイムアウト設定";
            this.Load += new System.EventHandler(this.frmDBTimeOut_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLogRead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLogWrite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLogExtraction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSummary)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblSetting;
        private System.Windows.Forms.NumericUpDown nudSetting;
        private System.Windows.Forms.Label lblLogRead;
        private System.Windows.Forms.NumericUpDown nudLogRead;
        private System.Windows.Forms.Label lblLogWrite;
        private System.Windows.Forms.NumericUpDown nudLogWrite;
        private System.Windows.Forms.Label lblLogExtraction;
        private System.Windows.Forms.NumericUpDown nudLogExtraction;
        private System.Windows.Forms.Label lblSummary;
        private System.Windows.Forms.NumericUpDown nudSummary;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
