namespace AnalysisMD
{
    partial class frmVersion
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblSQLServer = new System.Windows.Forms.Label();
            this.lblDBSize = new System.Windows.Forms.Label();
            this.lblFileDBSize = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.CornflowerBlue;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(424, 70);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "MD8srアプリケーションソフト\r\nEthernet版";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblVersion.Location = new System.Drawing.Point(20, 84);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(76, 16);
            this.lblVersion.TabIndex = 1;
            this.lblVersion.Text = "バージョン：";
            // 
            // lblSQLServer
            // 
            this.lblSQLServer.AutoSize = true;
            this.lblSQLServer.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.lblSQLServer.Location = new System.Drawing.Point(20, 114);
            this.lblSQLServer.Name = "lblSQLServer";
            this.lblSQLServer.Size = new System.Drawing.Size(84, 14);
            this.lblSQLServer.TabIndex = 2;
            this.lblSQLServer.Text = "データベース：";
            // 
            // lblDBSize
            // 
            this.lblDBSize.AutoSize = true;
            this.lblDBSize.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.lblDBSize.Location = new System.Drawing.Point(20, 138);
            this.lblDBSize.Name = "lblDBSize";
            this.lblDBSize.Size = new System.Drawing.Size(112, 14);
            this.lblDBSize.TabIndex = 3;
            this.lblDBSize.Text = "データベース容量：";
            // 
            // lblFileDBSize
            // 
            this.lblFileDBSize.AutoSize = true;
            this.lblFileDBSize.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.lblFileDBSize.Location = new System.Drawing.Point(20, 162);
            this.lblFileDBSize.Name = "lblFileDBSize";
            this.lblFileDBSize.Size = new System.Drawing.Size(168, 14);
            this.lblFileDBSize.TabIndex = 4;
            this.lblFileDBSize.Text = "電子記録データベース容量：";
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.btnOK.Location = new System.Drawing.Point(322, 194);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 28);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmVersion
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(424, 234);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblFileDBSize);
            this.Controls.Add(this.lblDBSize);
            this.Controls.Add(this.lblSQLServer);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblTitle);
            this.Name = "frmVersion";
            this.ShowInTaskbar = false;
            this.Text = "バージョン情報";
            this.Load += new System.EventHandler(this.frmVersion_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblSQLServer;
        private System.Windows.Forms.Label lblDBSize;
        private System.Windows.Forms.Label lblFileDBSize;
        private System.Windows.Forms.Button btnOK;
    }
}
