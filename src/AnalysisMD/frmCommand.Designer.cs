/*
 * Designer half of frmCommand (ComMDTCPIP's Modbus trace window): the trace text filling the window
 * below a 30-pixel strip that holds the "show" check box, and the Load/FormClosing/MouseDown hookups
 * of the handlers in frmCommand.cs.
 */
namespace AnalysisMD {
    partial class frmCommand {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.rtbMemo = new System.Windows.Forms.RichTextBox();
            this.chkWriteDebugWindow = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // rtbMemo
            // 
            this.rtbMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbMemo.Location = new System.Drawing.Point(0, 30);
            this.rtbMemo.Name = "rtbMemo";
            this.rtbMemo.Size = new System.Drawing.Size(584, 332);
            this.rtbMemo.TabIndex = 1;
            this.rtbMemo.Text = "";
            // 
            // chkWriteDebugWindow
            // 
            this.chkWriteDebugWindow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkWriteDebugWindow.AutoSize = true;
            this.chkWriteDebugWindow.Checked = true;
            this.chkWriteDebugWindow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWriteDebugWindow.Location = new System.Drawing.Point(486, 7);
            this.chkWriteDebugWindow.Name = "chkWriteDebugWindow";
            this.chkWriteDebugWindow.Size = new System.Drawing.Size(90, 16);
            this.chkWriteDebugWindow.TabIndex = 0;
            this.chkWriteDebugWindow.Text = "デバッグ表示";
            this.chkWriteDebugWindow.UseVisualStyleBackColor = true;
            // 
            // frmCommand
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 362);
            this.Controls.Add(this.rtbMemo);
            this.Controls.Add(this.chkWriteDebugWindow);
            this.Name = "frmCommand";
            this.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "コマンド履歴";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOpeLog_FormClosing);
            this.Load += new System.EventHandler(this.frmOpeLog_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmDebugWindow_MouseDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.RichTextBox rtbMemo;
        private System.Windows.Forms.CheckBox chkWriteDebugWindow;
    }
}
