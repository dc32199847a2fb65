/*
 * Designer part of frmSetting: the two alarm check boxes, OK and cancel.
 */
namespace AnalysisMD
{
    partial class frmSetting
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
            this.gbAlarm = new System.Windows.Forms.GroupBox();
            this.chkFlush = new System.Windows.Forms.CheckBox();
            this.chkSound = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbAlarm.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbAlarm
            // 
            this.gbAlarm.Controls.Add(this.chkFlush);
            this.gbAlarm.Controls.Add(this.chkSound);
            this.gbAlarm.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.gbAlarm.Location = new System.Drawing.Point(12, 12);
            this.gbAlarm.Name = "gbAlarm";
            this.gbAlarm.Size = new System.Drawing.Size(356, 96);
            this.gbAlarm.TabIndex = 0;
            this.gbAlarm.TabStop = false;
            this.gbAlarm.Text = "警報発生時";
            // 
            // chkFlush
            // 
            this.chkFlush.AutoSize = true;
            this.chkFlush.Location = new System.Drawing.Point(20, 28);
            this.chkFlush.Name = "chkFlush";
            this.chkFlush.Size = new System.Drawing.Size(196, 20);
            this.chkFlush.TabIndex = 0;
            this.chkFlush.Text = "画面をフラッシングする";
            this.chkFlush.UseVisualStyleBackColor = true;
            // 
            // chkSound
            // 
            this.chkSound.AutoSize = true;
            this.chkSound.Location = new System.Drawing.Point(20, 60);
            this.chkSound.Name = "chkSound";
            this.chkSound.Size = new System.Drawing.Size(148, 20);
            this.chkSound.TabIndex = 1;
            this.chkSound.Text = "ブザーを鳴らす";
            this.chkSound.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.btnOK.Location = new System.Drawing.Point(120, 122);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(116, 30);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.btnCancel.Location = new System.Drawing.Point(252, 122);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(116, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSetting
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(380, 164);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbAlarm);
            this.Name = "frmSetting";
            this.ShowInTaskbar = false;
            this.Text = "警報設定";
            this.Load += new System.EventHandler(this.frmSetting_Load);
            this.gbAlarm.ResumeLayout(false);
            this.gbAlarm.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox gbAlarm;
        private System.Windows.Forms.CheckBox chkFlush;
        private System.Windows.Forms.CheckBox chkSound;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
