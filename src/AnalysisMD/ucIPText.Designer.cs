/*
 * Designer part of ucIPText: the four octet boxes and the three dots between them, inside a sunken
 * border.
 */
namespace AnalysisMD
{
    partial class ucIPText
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
            this.txtIP1 = new NumTextBox();
            this.txtIP2 = new NumTextBox();
            this.txtIP3 = new NumTextBox();
            this.txtIP4 = new NumTextBox();
            this.lblDot1 = new System.Windows.Forms.Label();
            this.lblDot2 = new System.Windows.Forms.Label();
            this.lblDot3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtIP1
            // 
            this.txtIP1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtIP1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtIP1.Location = new System.Drawing.Point(1, 2);
            this.txtIP1.MaxLength = 3;
            this.txtIP1.Name = "txtIP1";
            this.txtIP1.pDecimalLength = 0;
            this.txtIP1.pMaxNum = 255D;
            this.txtIP1.pMinNum = 0D;
            this.txtIP1.Size = new System.Drawing.Size(28, 12);
            this.txtIP1.TabIndex = 0;
            this.txtIP1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIP2
            // 
            this.txtIP2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtIP2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtIP2.Location = new System.Drawing.Point(35, 2);
            this.txtIP2.MaxLength = 3;
            this.txtIP2.Name = "txtIP2";
            this.txtIP2.pDecimalLength = 0;
            this.txtIP2.pMaxNum = 255D;
            this.txtIP2.pMinNum = 0D;
            this.txtIP2.Size = new System.Drawing.Size(28, 12);
            this.txtIP2.TabIndex = 1;
            this.txtIP2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIP3
            // 
            this.txtIP3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtIP3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtIP3.Location = new System.Drawing.Point(69, 2);
            this.txtIP3.MaxLength = 3;
            this.txtIP3.Name = "txtIP3";
            this.txtIP3.pDecimalLength = 0;
            this.txtIP3.pMaxNum = 255D;
            this.txtIP3.pMinNum = 0D;
            this.txtIP3.Size = new System.Drawing.Size(28, 12);
            this.txtIP3.TabIndex = 2;
            this.txtIP3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIP4
            // 
            this.txtIP4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtIP4.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtIP4.Location = new System.Drawing.Point(103, 2);
            this.txtIP4.MaxLength = 3;
            this.txtIP4.Name = "txtIP4";
            this.txtIP4.pDecimalLength = 0;
            this.txtIP4.pMaxNum = 255D;
            this.txtIP4.pMinNum = 0D;
            this.txtIP4.Size = new System.Drawing.Size(28, 12);
            this.txtIP4.TabIndex = 3;
            this.txtIP4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblDot1
            // 
            this.lblDot1.BackColor = System.Drawing.Color.Transparent;
            this.lblDot1.Location = new System.Drawing.Point(29, 2);
            this.lblDot1.Name = "lblDot1";
            this.lblDot1.Size = new System.Drawing.Size(6, 12);
            this.lblDot1.TabIndex = 4;
            this.lblDot1.Text = ".";
            this.lblDot1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblDot2
            // 
            this.lblDot2.BackColor = System.Drawing.Color.Transparent;
            this.lblDot2.Location = new System.Drawing.Point(63, 2);
            this.lblDot2.Name = "lblDot2";
            this.lblDot2.Size = new System.Drawing.Size(6, 12);
            this.lblDot2.TabIndex = 5;
            this.lblDot2.Text = ".";
            this.lblDot2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblDot3
            // 
            this.lblDot3.BackColor = System.Drawing.Color.Transparent;
            this.lblDot3.Location = new System.Drawing.Point(97, 2);
            this.lblDot3.Name = "lblDot3";
            this.lblDot3.Size = new System.Drawing.Size(6, 12);
            this.lblDot3.TabIndex = 6;
            this.lblDot3.Text = ".";
            this.lblDot3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // ucIPText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.txtIP1);
            this.Controls.Add(this.lblDot1);
            this.Controls.Add(this.txtIP2);
            this.Controls.Add(this.lblDot2);
            this.Controls.Add(this.txtIP3);
            this.Controls.Add(this.lblDot3);
            this.Controls.Add(this.txtIP4);
            this.Name = "ucIPText";
            this.Size = new System.Drawing.Size(143, 20);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private NumTextBox txtIP1;
        private NumTextBox txtIP2;
        private NumTextBox txtIP3;
        private NumTextBox txtIP4;
        private System.Windows.Forms.Label lblDot1;
        private System.Windows.Forms.Label lblDot2;
        private System.Windows.Forms.Label lblDot3;
    }
}
