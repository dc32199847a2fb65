/*
 * Designer part of frmReceiverSettingHidden: the three SMTP authentication check boxes, the three
 * number boxes, OK and cancel.
 */
namespace AnalysisMD
{
    partial class frmReceiverSettingHidden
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
            this.gpSmtpAuth = new System.Windows.Forms.GroupBox();
            this.chkSmtpLogin = new System.Windows.Forms.CheckBox();
            this.chkSmtpPlain = new System.Windows.Forms.CheckBox();
            this.chkSmtpCramMD5 = new System.Windows.Forms.CheckBox();
            this.lblSmtpTimeOut = new System.Windows.Forms.Label();
            this.nudSmtpTimeOut = new System.Windows.Forms.NumericUpDown();
            this.lblTriggerNum = new System.Windows.Forms.Label();
            this.nudTriggerNum = new System.Windows.Forms.NumericUpDown();
            this.lblTCPIPTimeOut = new System.Windows.Forms.Label();
            this.nudTCPIPTimeOut = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gpSmtpAuth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSmtpTimeOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTriggerNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTCPIPTimeOut)).BeginInit();
            this.SuspendLayout();
            // 
            // gpSmtpAuth
            // 
            this.gpSmtpAuth.Controls.Add(this.chkSmtpLogin);
            this.gpSmtpAuth.Controls.Add(this.chkSmtpPlain);
            this.gpSmtpAuth.Controls.Add(this.chkSmtpCramMD5);
            this.gpSmtpAuth.Location = new System.Drawing.Point(16, 12);
            this.gpSmtpAuth.Name = "gpSmtpAuth";
            this.gpSmtpAuth.Size = new System.Drawing.Size(340, 56);
            this.gpSmtpAuth.TabIndex = 0;
            this.gpSmtpAuth.TabStop = false;
            this.gpSmtpAuth.Text = "SMTP認証方式";
            // 
            // chkSmtpLogin
            // 
            this.chkSmtpLogin.AutoSize = true;
            this.chkSmtpLogin.Location = new System.Drawing.Point(16, 24);
            this.chkSmtpLogin.Name = "chkSmtpLogin";
            this.chkSmtpLogin.TabIndex = 0;
            this.chkSmtpLogin.Text = "LOGIN";
            this.chkSmtpLogin.UseVisualStyleBackColor = true;
            // 
            // chkSmtpPlain
            // 
            this.chkSmtpPlain.AutoSize = true;
            this.chkSmtpPlain.Location = new System.Drawing.Point(116, 24);
            this.chkSmtpPlain.Name = "chkSmtpPlain";
            this.chkSmtpPlain.TabIndex = 1;
            this.chkSmtpPlain.Text = "PLAIN";
            this.chkSmtpPlain.UseVisualStyleBackColor = true;
            // 
            // chkSmtpCramMD5
            // 
            this.chkSmtpCramMD5.AutoSize = true;
            this.chkSmtpCramMD5.Location = new System.Drawing.Point(216, 24);
            this.chkSmtpCramMD5.Name = "chkSmtpCramMD5";
            this.chkSmtpCramMD5.TabIndex = 2;
            this.chkSmtpCramMD5.Text = "CRAM-MD5";
            this.chkSmtpCramMD5.UseVisualStyleBackColor = true;
            // 
            // lblSmtpTimeOut
            // 
            this.lblSmtpTimeOut.AutoSize = true;
            this.lblSmtpTimeOut.Location = new System.Drawing.Point(16, 86);
            this.lblSmtpTimeOut.Name = "lblSmtpTimeOut";
            this.lblSmtpTimeOut.TabIndex = 1;
            this.lblSmtpTimeOut.Text = "SMTPサーバからの応答待ち時間";
            // 
            // nudSmtpTimeOut
            // 
            this.nudSmtpTimeOut.Location = new System.Drawing.Point(246, 82);
            this.nudSmtpTimeOut.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudSmtpTimeOut.Name = "nudSmtpTimeOut";
            this.nudSmtpTimeOut.Size = new System.Drawing.Size(90, 19);
            this.nudSmtpTimeOut.TabIndex = 2;
            // 
            // lblTriggerNum
            // 
            this.lblTriggerNum.AutoSize = true;
            this.lblTriggerNum.Location = new System.Drawing.Point(16, 118);
            this.lblTriggerNum.Name = "lblTriggerNum";
            this.lblTriggerNum.TabIndex = 3;
            this.lblTriggerNum.Text = "同時送信トリガ数";
            // 
            // nudTriggerNum
            // 
            this.nudTriggerNum.Location = new System.Drawing.Point(246, 114);
            this.nudTriggerNum.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudTriggerNum.Name = "nudTriggerNum";
            this.nudTriggerNum.Size = new System.Drawing.Size(90, 19);
            this.nudTriggerNum.TabIndex = 4;
            // 
            // lblTCPIPTimeOut
            // 
            this.lblTCPIPTimeOut.AutoSize = true;
            this.lblTCPIPTimeOut.Location = new System.Drawing.Point(16, 150);
            this.lblTCPIPTimeOut.Name = "lblTCPIPTimeOut";
            this.lblTCPIPTimeOut.TabIndex = 5;
            this.lblTCPIPTimeOut.Text = "TCP/IP接続タイムアウト時間";
            // 
            // nudTCPIPTimeOut
            // 
            this.nudTCPIPTimeOut.Location = new System.Drawing.Point(246, 146);
            this.nudTCPIPTimeOut.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudTCPIPTimeOut.Name = "nudTCPIPTimeOut";
            this.nudTCPIPTimeOut.Size = new System.Drawing.Size(90, 19);
            this.nudTCPIPTimeOut.TabIndex = 6;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(110, 186);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(116, 30);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(240, 186);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(116, 30);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmReceiverSettingHidden
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(372, 230);
            this.Controls.Add(this.gpSmtpAuth);
            this.Controls.Add(this.lblSmtpTimeOut);
            this.Controls.Add(this.nudSmtpTimeOut);
            this.Controls.Add(this.lblTriggerNum);
            this.Controls.Add(this.nudTriggerNum);
            this.Controls.Add(this.lblTCPIPTimeOut);
            this.Controls.Add(this.nudTCPIPTimeOut);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "frmReceiverSettingHidden";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "受信器設定(詳細)";
            this.gpSmtpAuth.ResumeLayout(false);
            this.gpSmtpAuth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSmtpTimeOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTriggerNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTCPIPTimeOut)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox gpSmtpAuth;
        private System.Windows.Forms.CheckBox chkSmtpLogin;
        private System.Windows.Forms.CheckBox chkSmtpPlain;
        private System.Windows.Forms.CheckBox chkSmtpCramMD5;
        private System.Windows.Forms.Label lblSmtpTimeOut;
        private System.Windows.Forms.NumericUpDown nudSmtpTimeOut;
        private System.Windows.Forms.Label lblTriggerNum;
        private System.Windows.Forms.NumericUpDown nudTriggerNum;
        private System.Windows.Forms.Label lblTCPIPTimeOut;
        private System.Windows.Forms.NumericUpDown nudTCPIPTimeOut;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
