using AnalysisMD.ctl;

namespace AnalysisMD
{
    partial class frmStartSelect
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblpath = new System.Windows.Forms.Label();
            this.btnSansyou = new System.Windows.Forms.Button();
            this.txtSavePath = new ExTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.rdoNormal = new System.Windows.Forms.RadioButton();
            this.rdoRestore = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblpath);
            this.panel1.Controls.Add(this.btnSansyou);
            this.panel1.Controls.Add(this.txtSavePath);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.rdoNormal);
            this.panel1.Controls.Add(this.rdoRestore);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(541, 265);
            this.panel1.TabIndex = 0;
            // 
            // lblpath
            // 
            this.lblpath.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblpath.Location = new System.Drawing.Point(9, 147);
            this.lblpath.Name = "lblpath";
            this.lblpath.Size = new System.Drawing.Size(111, 19);
            this.lblpath.TabIndex = 81;
            this.lblpath.Text = "ファイルパス";
            this.lblpath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSansyou
            // 
            this.btnSansyou.Location = new System.Drawing.Point(462, 143);
            this.btnSansyou.Name = "btnSansyou";
            this.btnSansyou.Size = new System.Drawing.Size(58, 23);
            this.btnSansyou.TabIndex = 82;
            this.btnSansyou.Text = "参照";
            this.btnSansyou.UseVisualStyleBackColor = true;
            this.btnSansyou.Click += new System.EventHandler(this.btnSansyou_Click);
            // 
            // txtSavePath
            // 
            this.txtSavePath.Location = new System.Drawing.Point(126, 145);
            this.txtSavePath.MaxLength = 260;
            this.txtSavePath.Name = "txtSavePath";
            this.txtSavePath.pMaxByteLength = 1000;
            this.txtSavePath.Size = new System.Drawing.Size(330, 19);
            this.txtSavePath.TabIndex = 83;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Location = new System.Drawing.Point(288, 211);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(218, 33);
            this.panel2.TabIndex = 64;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(126, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(89, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(11, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(89, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // rdoNormal
            // 
            this.rdoNormal.AutoSize = true;
            this.rdoNormal.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.rdoNormal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdoNormal.Location = new System.Drawing.Point(12, 38);
            this.rdoNormal.Name = "rdoNormal";
            this.rdoNormal.Size = new System.Drawing.Size(300, 20);
            this.rdoNormal.TabIndex = 62;
            this.rdoNormal.Text = "通常起動（通常はこちらを選択してください）";
            this.rdoNormal.UseVisualStyleBackColor = true;
            this.rdoNormal.CheckedChanged += new System.EventHandler(this.rdoNormal_CheckedChanged);
            // 
            // rdoRestore
            // 
            this.rdoRestore.AutoSize = true;
            this.rdoRestore.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.rdoRestore.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdoRestore.Location = new System.Drawing.Point(12, 108);
            this.rdoRestore.Name = "rdoRestore";
            this.rdoRestore.Size = new System.Drawing.Size(207, 20);
            this.rdoRestore.TabIndex = 61;
            this.rdoRestore.Text = "バックアップファイルからの復元";
            this.rdoRestore.UseVisualStyleBackColor = true;
            this.rdoRestore.CheckedChanged += new System.EventHandler(this.rdoRestore_CheckedChanged);
            // 
            // frmStartSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(541, 265);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmStartSelect";
            this.p_IsClose = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "初回起動設定";
            this.Load += new System.EventHandler(this.frmStartSelect_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblpath;
        private System.Windows.Forms.Button btnSansyou;
        private ExTextBox txtSavePath;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.RadioButton rdoNormal;
        private System.Windows.Forms.RadioButton rdoRestore;
    }
}
