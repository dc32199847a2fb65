namespace AnalysisMD.uc
{
    partial class ucClockSetup
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を破棄しない場合は false です。</param>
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
            this.rdoNotSync = new System.Windows.Forms.RadioButton();
            this.rdoSync = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rdoNotSync
            // 
            this.rdoNotSync.AutoSize = true;
            this.rdoNotSync.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.rdoNotSync.Location = new System.Drawing.Point(14, 65);
            this.rdoNotSync.Name = "rdoNotSync";
            this.rdoNotSync.Size = new System.Drawing.Size(86, 18);
            this.rdoNotSync.TabIndex = 56;
            this.rdoNotSync.Text = "同期しない";
            this.rdoNotSync.UseVisualStyleBackColor = true;
            this.rdoNotSync.CheckedChanged += new System.EventHandler(this.rdoNotSynchro_CheckedChanged);
            // 
            // rdoSync
            // 
            this.rdoSync.AutoSize = true;
            this.rdoSync.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.rdoSync.Location = new System.Drawing.Point(14, 3);
            this.rdoSync.Name = "rdoSync";
            this.rdoSync.Size = new System.Drawing.Size(119, 18);
            this.rdoSync.TabIndex = 54;
            this.rdoSync.Text = "PCの時刻と同期";
            this.rdoSync.UseVisualStyleBackColor = true;
            this.rdoSync.CheckedChanged += new System.EventHandler(this.rdoSync_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label4.Location = new System.Drawing.Point(3, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(382, 28);
            this.label4.TabIndex = 150;
            this.label4.Text = "※「PCの時刻と同期」に設定した場合でも\r\n\u3000  受信器の設定が「SNTPサーバと同期する」の場合は同期しません";
            // 
            // ucClockSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.rdoNotSync);
            this.Controls.Add(this.rdoSync);
            this.Name = "ucClockSetup";
            this.Size = new System.Drawing.Size(398, 91);
            this.Load += new System.EventHandler(this.ucWatchSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.RadioButton rdoSync;
        public System.Windows.Forms.RadioButton rdoNotSync;
        private System.Windows.Forms.Label label4;
    }
}
