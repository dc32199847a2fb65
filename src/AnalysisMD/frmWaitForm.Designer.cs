namespace AnalysisMD
{
    partial class frmWaitForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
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
            this.lblWait = new ExLabel();
            this.SuspendLayout();
            // 
            // lblWait
            // 
            this.lblWait.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWait.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblWait.Location = new System.Drawing.Point(0, 0);
            this.lblWait.Name = "lblWait";
            this.lblWait.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.lblWait.ProgressNum = 10;
            this.lblWait.ProgressText = "しばらくお待ち下さい";
            this.lblWait.Size = new System.Drawing.Size(334, 81);
            this.lblWait.TabIndex = 0;
            this.lblWait.Text = "しばらくお待ち下さい";
            this.lblWait.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmWaitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(334, 81);
            this.ControlBox = false;
            this.Controls.Add(this.lblWait);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmWaitForm";
            this.p_IsClose = false;
            this.ShowInTaskbar = false;
            this.Text = "処理中";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmWaitForm_FormClosed);
            this.ResumeLayout(false);
        }

        private ExLabel lblWait;
    }
}
