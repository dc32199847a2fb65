/*
 * Designer part of frmDisplaySettingGroup: twelve group check boxes in a panel, OK and cancel.
 */
namespace AnalysisMD
{
    partial class frmDisplaySettingGroup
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
            this.chkGroup1 = new System.Windows.Forms.CheckBox();
            this.chkGroup2 = new System.Windows.Forms.CheckBox();
            this.chkGroup3 = new System.Windows.Forms.CheckBox();
            this.chkGroup4 = new System.Windows.Forms.CheckBox();
            this.chkGroup5 = new System.Windows.Forms.CheckBox();
            this.chkGroup6 = new System.Windows.Forms.CheckBox();
            this.chkGroup7 = new System.Windows.Forms.CheckBox();
            this.chkGroup8 = new System.Windows.Forms.CheckBox();
            this.chkGroup9 = new System.Windows.Forms.CheckBox();
            this.chkGroup10 = new System.Windows.Forms.CheckBox();
            this.chkGroup11 = new System.Windows.Forms.CheckBox();
            this.chkGroup12 = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkGroup1
            // 
            this.chkGroup1.Checked = true;
            this.chkGroup1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGroup1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkGroup1.Location = new System.Drawing.Point(12, 5);
            this.chkGroup1.Name = "chkGroup1";
            this.chkGroup1.Size = new System.Drawing.Size(223, 17);
            this.chkGroup1.TabIndex = 0;
            this.chkGroup1.Text = "グループ1";
            this.chkGroup1.UseVisualStyleBackColor = false;
            // 
            // chkGroup2
            // 
            this.chkGroup2.Checked = true;
            this.chkGroup2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGroup2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkGroup2.Location = new System.Drawing.Point(12, 32);
            this.chkGroup2.Name = "chkGroup2";
            this.chkGroup2.Size = new System.Drawing.Size(223, 17);
            this.chkGroup2.TabIndex = 1;
            this.chkGroup2.Text = "グループ2";
            this.chkGroup2.UseVisualStyleBackColor = false;
            // 
            // chkGroup3
            // 
            this.chkGroup3.Checked = true;
            this.chkGroup3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGroup3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkGroup3.Location = new System.Drawing.Point(12, 59);
            this.chkGroup3.Name = "chkGroup3";
            this.chkGroup3.Size = new System.Drawing.Size(223, 17);
            this.chkGroup3.TabIndex = 2;
            this.chkGroup3.Text = "グループ3";
            this.chkGroup3.UseVisualStyleBackColor = false;
            // 
            // chkGroup4
            // 
            this.chkGroup4.Checked = true;
            this.chkGroup4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGroup4.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkGroup4.Location = new System.Drawing.Point(12, 86);
            this.chkGroup4.Name = "chkGroup4";
            this.chkGroup4.Size = new System.Drawing.Size(223, 17);
            this.chkGroup4.TabIndex = 3;
            this.chkGroup4.Text = "グループ4";
            this.chkGroup4.UseVisualStyleBackColor = false;
            // 
            // chkGroup5
            // 
            this.chkGroup5.Checked = true;
            this.chkGroup5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGroup5.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkGroup5.Location = new System.Drawing.Point(12, 113);
            this.chkGroup5.Name = "chkGroup5";
            this.chkGroup5.Size = new System.Drawing.Size(223, 17);
            this.chkGroup5.TabIndex = 4;
            this.chkGroup5.Text = "グループ5";
            this.chkGroup5.UseVisualStyleBackColor = false;
            // 
            // chkGroup6
            // 
            this.chkGroup6.Checked = true;
            this.chkGroup6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGroup6.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkGroup6.Location = new System.Drawing.Point(12, 140);
            this.chkGroup6.Name = "chkGroup6";
            this.chkGroup6.Size = new System.Drawing.Size(223, 17);
            this.chkGroup6.TabIndex = 5;
            this.chkGroup6.Text = "グループ6";
            this.chkGroup6.UseVisualStyleBackColor = false;
            // 
            // chkGroup7
            // 
            this.chkGroup7.Checked = true;
            this.chkGroup7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGroup7.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkGroup7.Location = new System.Drawing.Point(12, 167);
            this.chkGroup7.Name = "chkGroup7";
            this.chkGroup7.Size = new System.Drawing.Size(223, 17);
            this.chkGroup7.TabIndex = 6;
            this.chkGroup7.Text = "グループ7";
            this.chkGroup7.UseVisualStyleBackColor = false;
            // 
            // chkGroup8
            // 
            this.chkGroup8.Checked = true;
            this.chkGroup8.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGroup8.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkGroup8.Location = new System.Drawing.Point(12, 194);
            this.chkGroup8.Name = "chkGroup8";
            this.chkGroup8.Size = new System.Drawing.Size(223, 17);
            this.chkGroup8.TabIndex = 7;
            this.chkGroup8.Text = "グループ8";
            this.chkGroup8.UseVisualStyleBackColor = false;
            // 
            // chkGroup9
            // 
            this.chkGroup9.Checked = true;
            this.chkGroup9.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGroup9.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkGroup9.Location = new System.Drawing.Point(12, 221);
            this.chkGroup9.Name = "chkGroup9";
            this.chkGroup9.Size = new System.Drawing.Size(223, 17);
            this.chkGroup9.TabIndex = 8;
            this.chkGroup9.Text = "グループ9";
            this.chkGroup9.UseVisualStyleBackColor = false;
            // 
            // chkGroup10
            // 
            this.chkGroup10.Checked = true;
            this.chkGroup10.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGroup10.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkGroup10.Location = new System.Drawing.Point(12, 248);
            this.chkGroup10.Name = "chkGroup10";
            this.chkGroup10.Size = new System.Drawing.Size(223, 17);
            this.chkGroup10.TabIndex = 9;
            this.chkGroup10.Text = "グループ10";
            this.chkGroup10.UseVisualStyleBackColor = false;
            // 
            // chkGroup11
            // 
            this.chkGroup11.Checked = true;
            this.chkGroup11.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGroup11.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkGroup11.Location = new System.Drawing.Point(12, 275);
            this.chkGroup11.Name = "chkGroup11";
            this.chkGroup11.Size = new System.Drawing.Size(223, 17);
            this.chkGroup11.TabIndex = 10;
            this.chkGroup11.Text = "グループ11";
            this.chkGroup11.UseVisualStyleBackColor = false;
            // 
            // chkGroup12
            // 
            this.chkGroup12.Checked = true;
            this.chkGroup12.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGroup12.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkGroup12.Location = new System.Drawing.Point(12, 302);
            this.chkGroup12.Name = "chkGroup12";
            this.chkGroup12.Size = new System.Drawing.Size(223, 17);
            this.chkGroup12.TabIndex = 11;
            this.chkGroup12.Text = "グループ12";
            this.chkGroup12.UseVisualStyleBackColor = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOK.Location = new System.Drawing.Point(65, 347);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(91, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(177, 347);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(91, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkGroup1);
            this.panel1.Controls.Add(this.chkGroup2);
            this.panel1.Controls.Add(this.chkGroup3);
            this.panel1.Controls.Add(this.chkGroup4);
            this.panel1.Controls.Add(this.chkGroup5);
            this.panel1.Controls.Add(this.chkGroup6);
            this.panel1.Controls.Add(this.chkGroup7);
            this.panel1.Controls.Add(this.chkGroup8);
            this.panel1.Controls.Add(this.chkGroup9);
            this.panel1.Controls.Add(this.chkGroup10);
            this.panel1.Controls.Add(this.chkGroup11);
            this.panel1.Controls.Add(this.chkGroup12);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(256, 329);
            this.panel1.TabIndex = 0;
            // 
            // frmDisplaySettingGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(288, 382);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDisplaySettingGroup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "グループ表示設定";
            this.Load += new System.EventHandler(this.frmDisplaySettingGroup_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkGroup1;
        private System.Windows.Forms.CheckBox chkGroup2;
        private System.Windows.Forms.CheckBox chkGroup3;
        private System.Windows.Forms.CheckBox chkGroup4;
        private System.Windows.Forms.CheckBox chkGroup5;
        private System.Windows.Forms.CheckBox chkGroup6;
        private System.Windows.Forms.CheckBox chkGroup7;
        private System.Windows.Forms.CheckBox chkGroup8;
        private System.Windows.Forms.CheckBox chkGroup9;
        private System.Windows.Forms.CheckBox chkGroup10;
        private System.Windows.Forms.CheckBox chkGroup11;
        private System.Windows.Forms.CheckBox chkGroup12;
    }
}
