/*
 * Send-address field paired with a checkbox. The text box is enabled only while the box is
 * checked. Load sets the starting state and CheckedChanged keeps it in step afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AnalysisMD
{
    public class ucSendAddress : UserControl
    {
        private System.ComponentModel.IContainer components;
        public ExTextBox txtaddress;
        public CheckBox chkEnable;

        public ucSendAddress()
        {
            InitializeComponent();
        }

        private void ucSendAddress_Load(object sender, EventArgs e)
        {
            // The designer leaves chkEnable unchecked, which raises no CheckedChanged, so without
            // this line the box would start enabled.
            txtaddress.Enabled = chkEnable.Checked;
        }

        private void chkEnable_CheckedChanged(object sender, EventArgs e)
        {
            txtaddress.Enabled = chkEnable.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            chkEnable = new CheckBox();
            txtaddress = new ExTextBox();
            SuspendLayout();
            // 
            // chkEnable
            // 
            chkEnable.AutoSize = true;
            chkEnable.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            chkEnable.Location = new Point(15, 9);
            chkEnable.Name = "chkEnable";
            chkEnable.Size = new Size(15, 14);
            chkEnable.TabIndex = 42;
            chkEnable.UseVisualStyleBackColor = true;
            chkEnable.CheckedChanged += new EventHandler(chkEnable_CheckedChanged);
            // 
            // txtaddress
            // 
            txtaddress.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            txtaddress.Location = new Point(40, 4);
            txtaddress.MaxLength = 256;
            txtaddress.Name = "txtaddress";
            txtaddress.pIsPaste = true;
            txtaddress.pIsUpper = false;
            txtaddress.pMaxByteLength = 256;
            txtaddress.Size = new Size(541, 20);
            txtaddress.TabIndex = 34;
            // 
            // ucSendAddress
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(chkEnable);
            Controls.Add(txtaddress);
            Name = "ucSendAddress";
            Size = new Size(592, 29);
            Load += new EventHandler(ucSendAddress_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
