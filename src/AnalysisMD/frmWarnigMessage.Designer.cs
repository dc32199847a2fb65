/*
 * Designer part of frmWarnigMessage: the warning icon, the lock message, the release time and OK.
 */
namespace AnalysisMD
{
    partial class frmWarnigMessage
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
            this.picWarning = new System.Windows.Forms.PictureBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).BeginInit();
            this.SuspendLayout();
            // 
            // picWarning
            // 
            this.picWarning.Image = System.Drawing.SystemIcons.Warning.ToBitmap();
            this.picWarning.Location = new System.Drawing.Point(20, 20);
            this.picWarning.Name = "picWarning";
            this.picWarning.Size = new System.Drawing.Size(32, 32);
            this.picWarning.TabIndex = 0;
            this.picWarning.TabStop = false;
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.lblMessage.Location = new System.Drawing.Point(68, 20);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(330, 48);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Text = "パスワードの入力間違いが規定回数を超えたため、\r\nユーザがロックされました。";
            // 
            // lblPeriod
            // 
            this.lblPeriod.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.lblPeriod.Location = new System.Drawing.Point(68, 76);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(330, 24);
            this.lblPeriod.TabIndex = 2;
            this.lblPeriod.Text = "管理者にロックの解除を依頼して下さい。";
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnOK.Location = new System.Drawing.Point(167, 115);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(91, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmWarnigMessage
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 150);
            this.ControlBox = false;
            this.Controls.Add(this.picWarning);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWarnigMessage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ユーザロック";
            this.TopMost = true;
            this.VisibleChanged += new System.EventHandler(this.frmWarnigMessage_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picWarning;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.Button btnOK;
    }
}
