namespace AnalysisMD.uc
{
    partial class ucSntpServer
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.cmbSntpSecondary = new AnalysisMD.ctl.ExComboBox();
            this.cmbSntpPrimary = new AnalysisMD.ctl.ExComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cmbSntpSecondary
            // 
            this.cmbSntpSecondary.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbSntpSecondary.FormattingEnabled = true;
            this.cmbSntpSecondary.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cmbSntpSecondary.Location = new System.Drawing.Point(150, 39);
            this.cmbSntpSecondary.MaxLength = 64;
            this.cmbSntpSecondary.Name = "cmbSntpSecondary";
            this.cmbSntpSecondary.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbSntpSecondary.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbSntpSecondary.pCheckValue = null;
            this.cmbSntpSecondary.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbSntpSecondary.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbSntpSecondary.pIsUpper = false;
            this.cmbSntpSecondary.pMaxByteLength = 64;
            this.cmbSntpSecondary.Size = new System.Drawing.Size(205, 21);
            this.cmbSntpSecondary.TabIndex = 1;
            // 
            // cmbSntpPrimary
            // 
            this.cmbSntpPrimary.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbSntpPrimary.FormattingEnabled = true;
            this.cmbSntpPrimary.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cmbSntpPrimary.Location = new System.Drawing.Point(150, 3);
            this.cmbSntpPrimary.MaxLength = 64;
            this.cmbSntpPrimary.Name = "cmbSntpPrimary";
            this.cmbSntpPrimary.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbSntpPrimary.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbSntpPrimary.pCheckValue = null;
            this.cmbSntpPrimary.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbSntpPrimary.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbSntpPrimary.pIsUpper = false;
            this.cmbSntpPrimary.pMaxByteLength = 64;
            this.cmbSntpPrimary.Size = new System.Drawing.Size(205, 21);
            this.cmbSntpPrimary.TabIndex = 0;
            // 
            // label41
            // 
            this.label41.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label41.Location = new System.Drawing.Point(0, 39);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(148, 23);
            this.label41.TabIndex = 19;
            this.label41.Text = "SNTPサーバ(代替)";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label42
            // 
            this.label42.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label42.Location = new System.Drawing.Point(3, 4);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(145, 23);
            this.label42.TabIndex = 18;
            this.label42.Text = "SNTPサーバ(優先)";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ucSntpServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbSntpSecondary);
            this.Controls.Add(this.cmbSntpPrimary);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.label42);
            this.Name = "ucSntpServer";
            this.Size = new System.Drawing.Size(371, 68);
            this.Load += new System.EventHandler(this.ucSntpServer_Load);
            this.ResumeLayout(false);

        }

        #endregion

        public ctl.ExComboBox cmbSntpPrimary;
        public ctl.ExComboBox cmbSntpSecondary;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label41;
    }
}
