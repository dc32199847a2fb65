/*
 * Designer part of ucGraphRange: group box 範囲 with the 自動 check box in its caption row, and the
 * 上限 and 下限 rows of label, number field and unit label.
 */
namespace AnalysisMD.uc
{
    partial class ucGraphRange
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.gpRange = new System.Windows.Forms.GroupBox();
            this.chkAuto = new System.Windows.Forms.CheckBox();
            this.lblUpTitle = new System.Windows.Forms.Label();
            this.txtUp = new NumTextBox();
            this.lblUp = new System.Windows.Forms.Label();
            this.lblLowTitle = new System.Windows.Forms.Label();
            this.txtLower = new NumTextBox();
            this.lblLow = new System.Windows.Forms.Label();
            this.gpRange.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpRange
            // 
            this.gpRange.Controls.Add(this.chkAuto);
            this.gpRange.Controls.Add(this.lblUpTitle);
            this.gpRange.Controls.Add(this.txtUp);
            this.gpRange.Controls.Add(this.lblUp);
            this.gpRange.Controls.Add(this.lblLowTitle);
            this.gpRange.Controls.Add(this.txtLower);
            this.gpRange.Controls.Add(this.lblLow);
            this.gpRange.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpRange.Location = new System.Drawing.Point(3, 3);
            this.gpRange.Name = "gpRange";
            this.gpRange.Size = new System.Drawing.Size(196, 77);
            this.gpRange.TabIndex = 0;
            this.gpRange.TabStop = false;
            this.gpRange.Text = "範囲";
            // 
            // chkAuto
            // 
            this.chkAuto.BackColor = System.Drawing.SystemColors.Control;
            this.chkAuto.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkAuto.Location = new System.Drawing.Point(130, 0);
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.Size = new System.Drawing.Size(56, 20);
            this.chkAuto.TabIndex = 0;
            this.chkAuto.Text = "自動";
            this.chkAuto.UseVisualStyleBackColor = false;
            this.chkAuto.CheckedChanged += new System.EventHandler(this.chkAuto_CheckedChanged);
            // 
            // lblUpTitle
            // 
            this.lblUpTitle.AutoSize = true;
            this.lblUpTitle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUpTitle.Location = new System.Drawing.Point(10, 26);
            this.lblUpTitle.Name = "lblUpTitle";
            this.lblUpTitle.Size = new System.Drawing.Size(33, 13);
            this.lblUpTitle.TabIndex = 1;
            this.lblUpTitle.Text = "上限";
            // 
            // txtUp
            // 
            this.txtUp.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtUp.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtUp.Location = new System.Drawing.Point(50, 22);
            this.txtUp.MaxLength = 8;
            this.txtUp.Name = "txtUp";
            this.txtUp.pDecimalLength = 0;
            this.txtUp.pMinus = true;
            this.txtUp.Size = new System.Drawing.Size(80, 20);
            this.txtUp.TabIndex = 2;
            this.txtUp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblUp
            // 
            this.lblUp.AutoSize = true;
            this.lblUp.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUp.Location = new System.Drawing.Point(136, 26);
            this.lblUp.Name = "lblUp";
            this.lblUp.Size = new System.Drawing.Size(22, 13);
            this.lblUp.TabIndex = 3;
            this.lblUp.Text = "[ ]";
            this.lblUp.UseMnemonic = false;
            // 
            // lblLowTitle
            // 
            this.lblLowTitle.AutoSize = true;
            this.lblLowTitle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLowTitle.Location = new System.Drawing.Point(10, 52);
            this.lblLowTitle.Name = "lblLowTitle";
            this.lblLowTitle.Size = new System.Drawing.Size(33, 13);
            this.lblLowTitle.TabIndex = 4;
            this.lblLowTitle.Text = "下限";
            // 
            // txtLower
            // 
            this.txtLower.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtLower.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtLower.Location = new System.Drawing.Point(50, 48);
            this.txtLower.MaxLength = 8;
            this.txtLower.Name = "txtLower";
            this.txtLower.pDecimalLength = 0;
            this.txtLower.pMinus = true;
            this.txtLower.Size = new System.Drawing.Size(80, 20);
            this.txtLower.TabIndex = 5;
            this.txtLower.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblLow
            // 
            this.lblLow.AutoSize = true;
            this.lblLow.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLow.Location = new System.Drawing.Point(136, 52);
            this.lblLow.Name = "lblLow";
            this.lblLow.Size = new System.Drawing.Size(22, 13);
            this.lblLow.TabIndex = 6;
            this.lblLow.Text = "[ ]";
            this.lblLow.UseMnemonic = false;
            // 
            // ucGraphRange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gpRange);
            this.Name = "ucGraphRange";
            this.Size = new System.Drawing.Size(202, 83);
            this.gpRange.ResumeLayout(false);
            this.gpRange.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.GroupBox gpRange;
        public System.Windows.Forms.CheckBox chkAuto;
        private System.Windows.Forms.Label lblUpTitle;
        public NumTextBox txtUp;
        public System.Windows.Forms.Label lblUp;
        private System.Windows.Forms.Label lblLowTitle;
        public NumTextBox txtLower;
        public System.Windows.Forms.Label lblLow;
    }
}
