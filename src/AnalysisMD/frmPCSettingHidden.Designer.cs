/*
 * Designer part of frmPCSettingHidden: the SMTP group (auth methods, wait and timeout, SSL and
 * reply handling) and the receiver communication group (TCP retry and timeout, watch interval,
 * log trigger count, broadcast search), with OK and キャンセル.
 */
namespace AnalysisMD
{
    partial class frmPCSettingHidden
    {
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.gpSmtp = new System.Windows.Forms.GroupBox();
            this.chkSmtpLogin = new System.Windows.Forms.CheckBox();
            this.chkSmtpPlain = new System.Windows.Forms.CheckBox();
            this.chkSmtpCramMd5 = new System.Windows.Forms.CheckBox();
            this.lblSmtpWaitTime = new System.Windows.Forms.Label();
            this.numSmtpWaitTime = new System.Windows.Forms.NumericUpDown();
            this.lblSmtpTimeOut = new System.Windows.Forms.Label();
            this.numSmtpTimeOut = new System.Windows.Forms.NumericUpDown();
            this.chkSSLPermit = new System.Windows.Forms.CheckBox();
            this.chkAllLine = new System.Windows.Forms.CheckBox();
            this.gpReceiver = new System.Windows.Forms.GroupBox();
            this.lblTcpRetry = new System.Windows.Forms.Label();
            this.numTcpRetry = new System.Windows.Forms.NumericUpDown();
            this.lblTcpTimeOut = new System.Windows.Forms.Label();
            this.numTcpTimeOut = new System.Windows.Forms.NumericUpDown();
            this.lblPolingTime = new System.Windows.Forms.Label();
            this.numPolingTime = new System.Windows.Forms.NumericUpDown();
            this.lblLogTriggerNum = new System.Windows.Forms.Label();
            this.numLogTriggerNum = new System.Windows.Forms.NumericUpDown();
            this.chkBloadCast = new System.Windows.Forms.CheckBox();
            this.chkBloadCastDirected = new System.Windows.Forms.CheckBox();
            this.lblBloadCastWaitTime = new System.Windows.Forms.Label();
            this.numBloadCastWaitTime = new System.Windows.Forms.NumericUpDown();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gpSmtp.SuspendLayout();
            this.gpReceiver.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSmtpWaitTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSmtpTimeOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTcpRetry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTcpTimeOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPolingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLogTriggerNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBloadCastWaitTime)).BeginInit();
            this.SuspendLayout();
            // 
            // gpSmtp
            // 
            this.gpSmtp.Controls.Add(this.chkSmtpLogin);
            this.gpSmtp.Controls.Add(this.chkSmtpPlain);
            this.gpSmtp.Controls.Add(this.chkSmtpCramMd5);
            this.gpSmtp.Controls.Add(this.lblSmtpWaitTime);
            this.gpSmtp.Controls.Add(this.numSmtpWaitTime);
            this.gpSmtp.Controls.Add(this.lblSmtpTimeOut);
            this.gpSmtp.Controls.Add(this.numSmtpTimeOut);
            this.gpSmtp.Controls.Add(this.chkSSLPermit);
            this.gpSmtp.Controls.Add(this.chkAllLine);
            this.gpSmtp.Location = new System.Drawing.Point(12, 12);
            this.gpSmtp.Name = "gpSmtp";
            this.gpSmtp.Size = new System.Drawing.Size(436, 168);
            this.gpSmtp.TabIndex = 0;
            this.gpSmtp.TabStop = false;
            this.gpSmtp.Text = "メール送信（SMTP）";
            // 
            // chkSmtpLogin
            // 
            this.chkSmtpLogin.AutoSize = true;
            this.chkSmtpLogin.Location = new System.Drawing.Point(16, 24);
            this.chkSmtpLogin.Name = "chkSmtpLogin";
            this.chkSmtpLogin.TabIndex = 0;
            this.chkSmtpLogin.Text = "SMTP-AUTH LOGIN";
            this.chkSmtpLogin.UseVisualStyleBackColor = true;
            // 
            // chkSmtpPlain
            // 
            this.chkSmtpPlain.AutoSize = true;
            this.chkSmtpPlain.Location = new System.Drawing.Point(16, 48);
            this.chkSmtpPlain.Name = "chkSmtpPlain";
            this.chkSmtpPlain.TabIndex = 1;
            this.chkSmtpPlain.Text = "SMTP-AUTH PLAIN";
            this.chkSmtpPlain.UseVisualStyleBackColor = true;
            // 
            // chkSmtpCramMd5
            // 
            this.chkSmtpCramMd5.AutoSize = true;
            this.chkSmtpCramMd5.Location = new System.Drawing.Point(16, 72);
            this.chkSmtpCramMd5.Name = "chkSmtpCramMd5";
            this.chkSmtpCramMd5.TabIndex = 2;
            this.chkSmtpCramMd5.Text = "SMTP-AUTH CRAM-MD5";
            this.chkSmtpCramMd5.UseVisualStyleBackColor = true;
            // 
            // lblSmtpWaitTime
            // 
            this.lblSmtpWaitTime.AutoSize = true;
            this.lblSmtpWaitTime.Location = new System.Drawing.Point(180, 26);
            this.lblSmtpWaitTime.Name = "lblSmtpWaitTime";
            this.lblSmtpWaitTime.TabIndex = 3;
            this.lblSmtpWaitTime.Text = "SMTP応答待ち時間 (ms)";
            // 
            // numSmtpWaitTime
            // 
            this.numSmtpWaitTime.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numSmtpWaitTime.Location = new System.Drawing.Point(338, 22);
            this.numSmtpWaitTime.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.numSmtpWaitTime.Name = "numSmtpWaitTime";
            this.numSmtpWaitTime.Size = new System.Drawing.Size(80, 19);
            this.numSmtpWaitTime.TabIndex = 4;
            // 
            // lblSmtpTimeOut
            // 
            this.lblSmtpTimeOut.AutoSize = true;
            this.lblSmtpTimeOut.Location = new System.Drawing.Point(180, 54);
            this.lblSmtpTimeOut.Name = "lblSmtpTimeOut";
            this.lblSmtpTimeOut.TabIndex = 5;
            this.lblSmtpTimeOut.Text = "SMTPタイムアウト時間 (ms)";
            // 
            // numSmtpTimeOut
            // 
            this.numSmtpTimeOut.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numSmtpTimeOut.Location = new System.Drawing.Point(338, 50);
            this.numSmtpTimeOut.Maximum = new decimal(new int[] {
            600000,
            0,
            0,
            0});
            this.numSmtpTimeOut.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numSmtpTimeOut.Name = "numSmtpTimeOut";
            this.numSmtpTimeOut.Size = new System.Drawing.Size(80, 19);
            this.numSmtpTimeOut.TabIndex = 6;
            // 
            // chkSSLPermit
            // 
            this.chkSSLPermit.AutoSize = true;
            this.chkSSLPermit.Location = new System.Drawing.Point(16, 108);
            this.chkSSLPermit.Name = "chkSSLPermit";
            this.chkSSLPermit.TabIndex = 7;
            this.chkSSLPermit.Text = "SSL証明書の検証エラーを許可する";
            this.chkSSLPermit.UseVisualStyleBackColor = true;
            // 
            // chkAllLine
            // 
            this.chkAllLine.AutoSize = true;
            this.chkAllLine.Location = new System.Drawing.Point(16, 134);
            this.chkAllLine.Name = "chkAllLine";
            this.chkAllLine.TabIndex = 8;
            this.chkAllLine.Text = "SMTP応答を最終行まで読み込む";
            this.chkAllLine.UseVisualStyleBackColor = true;
            // 
            // gpReceiver
            // 
            this.gpReceiver.Controls.Add(this.lblTcpRetry);
            this.gpReceiver.Controls.Add(this.numTcpRetry);
            this.gpReceiver.Controls.Add(this.lblTcpTimeOut);
            this.gpReceiver.Controls.Add(this.numTcpTimeOut);
            this.gpReceiver.Controls.Add(this.lblPolingTime);
            this.gpReceiver.Controls.Add(this.numPolingTime);
            this.gpReceiver.Controls.Add(this.lblLogTriggerNum);
            this.gpReceiver.Controls.Add(this.numLogTriggerNum);
            this.gpReceiver.Controls.Add(this.chkBloadCast);
            this.gpReceiver.Controls.Add(this.chkBloadCastDirected);
            this.gpReceiver.Controls.Add(this.lblBloadCastWaitTime);
            this.gpReceiver.Controls.Add(this.numBloadCastWaitTime);
            this.gpReceiver.Location = new System.Drawing.Point(12, 188);
            this.gpReceiver.Name = "gpReceiver";
            this.gpReceiver.Size = new System.Drawing.Size(436, 216);
            this.gpReceiver.TabIndex = 1;
            this.gpReceiver.TabStop = false;
            this.gpReceiver.Text = "受信器通信";
            // 
            // lblTcpRetry
            // 
            this.lblTcpRetry.AutoSize = true;
            this.lblTcpRetry.Location = new System.Drawing.Point(16, 26);
            this.lblTcpRetry.Name = "lblTcpRetry";
            this.lblTcpRetry.TabIndex = 0;
            this.lblTcpRetry.Text = "TCPリトライ回数 (回)";
            // 
            // numTcpRetry
            // 
            this.numTcpRetry.Location = new System.Drawing.Point(250, 22);
            this.numTcpRetry.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numTcpRetry.Name = "numTcpRetry";
            this.numTcpRetry.Size = new System.Drawing.Size(80, 19);
            this.numTcpRetry.TabIndex = 1;
            // 
            // lblTcpTimeOut
            // 
            this.lblTcpTimeOut.AutoSize = true;
            this.lblTcpTimeOut.Location = new System.Drawing.Point(16, 54);
            this.lblTcpTimeOut.Name = "lblTcpTimeOut";
            this.lblTcpTimeOut.TabIndex = 2;
            this.lblTcpTimeOut.Text = "TCPタイムアウト時間 (秒)";
            // 
            // numTcpTimeOut
            // 
            this.numTcpTimeOut.Location = new System.Drawing.Point(250, 50);
            this.numTcpTimeOut.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numTcpTimeOut.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTcpTimeOut.Name = "numTcpTimeOut";
            this.numTcpTimeOut.Size = new System.Drawing.Size(80, 19);
            this.numTcpTimeOut.TabIndex = 3;
            // 
            // lblPolingTime
            // 
            this.lblPolingTime.AutoSize = true;
            this.lblPolingTime.Location = new System.Drawing.Point(16, 82);
            this.lblPolingTime.Name = "lblPolingTime";
            this.lblPolingTime.TabIndex = 4;
            this.lblPolingTime.Text = "受信器監視時間 (秒)";
            // 
            // numPolingTime
            // 
            this.numPolingTime.Location = new System.Drawing.Point(250, 78);
            this.numPolingTime.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numPolingTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPolingTime.Name = "numPolingTime";
            this.numPolingTime.Size = new System.Drawing.Size(80, 19);
            this.numPolingTime.TabIndex = 5;
            // 
            // lblLogTriggerNum
            // 
            this.lblLogTriggerNum.AutoSize = true;
            this.lblLogTriggerNum.Location = new System.Drawing.Point(16, 110);
            this.lblLogTriggerNum.Name = "lblLogTriggerNum";
            this.lblLogTriggerNum.TabIndex = 6;
            this.lblLogTriggerNum.Text = "収録データ収集トリガ数";
            // 
            // numLogTriggerNum
            // 
            this.numLogTriggerNum.Location = new System.Drawing.Point(250, 106);
            this.numLogTriggerNum.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numLogTriggerNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numLogTriggerNum.Name = "numLogTriggerNum";
            this.numLogTriggerNum.Size = new System.Drawing.Size(80, 19);
            this.numLogTriggerNum.TabIndex = 7;
            // 
            // chkBloadCast
            // 
            this.chkBloadCast.AutoSize = true;
            this.chkBloadCast.Location = new System.Drawing.Point(16, 136);
            this.chkBloadCast.Name = "chkBloadCast";
            this.chkBloadCast.TabIndex = 8;
            this.chkBloadCast.Text = "通信異常時にブロードキャストで受信器を検索する";
            this.chkBloadCast.UseVisualStyleBackColor = true;
            // 
            // chkBloadCastDirected
            // 
            this.chkBloadCastDirected.AutoSize = true;
            this.chkBloadCastDirected.Location = new System.Drawing.Point(16, 160);
            this.chkBloadCastDirected.Name = "chkBloadCastDirected";
            this.chkBloadCastDirected.TabIndex = 9;
            this.chkBloadCastDirected.Text = "ディレクテッドブロードキャストを使用する";
            this.chkBloadCastDirected.UseVisualStyleBackColor = true;
            // 
            // lblBloadCastWaitTime
            // 
            this.lblBloadCastWaitTime.AutoSize = true;
            this.lblBloadCastWaitTime.Location = new System.Drawing.Point(16, 188);
            this.lblBloadCastWaitTime.Name = "lblBloadCastWaitTime";
            this.lblBloadCastWaitTime.TabIndex = 10;
            this.lblBloadCastWaitTime.Text = "ブロードキャスト待ち時間 (秒)";
            // 
            // numBloadCastWaitTime
            // 
            this.numBloadCastWaitTime.Location = new System.Drawing.Point(250, 184);
            this.numBloadCastWaitTime.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numBloadCastWaitTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numBloadCastWaitTime.Name = "numBloadCastWaitTime";
            this.numBloadCastWaitTime.Size = new System.Drawing.Size(80, 19);
            this.numBloadCastWaitTime.TabIndex = 11;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(252, 414);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(95, 30);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(353, 414);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmPCSettingHidden
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 456);
            this.Controls.Add(this.gpSmtp);
            this.Controls.Add(this.gpReceiver);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.Name = "frmPCSettingHidden";
            this.ShowInTaskbar = false;
            this.Text = "PC設定（詳細設定）";
            this.Load += new System.EventHandler(this.frmPCSettingHidden_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numSmtpWaitTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSmtpTimeOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTcpRetry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTcpTimeOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPolingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLogTriggerNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBloadCastWaitTime)).EndInit();
            this.gpReceiver.ResumeLayout(false);
            this.gpReceiver.PerformLayout();
            this.gpSmtp.ResumeLayout(false);
            this.gpSmtp.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gpSmtp;
        private System.Windows.Forms.CheckBox chkSmtpLogin;
        private System.Windows.Forms.CheckBox chkSmtpPlain;
        private System.Windows.Forms.CheckBox chkSmtpCramMd5;
        private System.Windows.Forms.Label lblSmtpWaitTime;
        private System.Windows.Forms.NumericUpDown numSmtpWaitTime;
        private System.Windows.Forms.Label lblSmtpTimeOut;
        private System.Windows.Forms.NumericUpDown numSmtpTimeOut;
        private System.Windows.Forms.CheckBox chkSSLPermit;
        private System.Windows.Forms.CheckBox chkAllLine;
        private System.Windows.Forms.GroupBox gpReceiver;
        private System.Windows.Forms.Label lblTcpRetry;
        private System.Windows.Forms.NumericUpDown numTcpRetry;
        private System.Windows.Forms.Label lblTcpTimeOut;
        private System.Windows.Forms.NumericUpDown numTcpTimeOut;
        private System.Windows.Forms.Label lblPolingTime;
        private System.Windows.Forms.NumericUpDown numPolingTime;
        private System.Windows.Forms.Label lblLogTriggerNum;
        private System.Windows.Forms.NumericUpDown numLogTriggerNum;
        private System.Windows.Forms.CheckBox chkBloadCast;
        private System.Windows.Forms.CheckBox chkBloadCastDirected;
        private System.Windows.Forms.Label lblBloadCastWaitTime;
        private System.Windows.Forms.NumericUpDown numBloadCastWaitTime;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
