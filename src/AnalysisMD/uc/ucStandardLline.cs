/*
 * Panel for two reference lines with a Show checkbox and a deviation-count option. Unchecking Show
 * saves both numeric fields into m_line1 and m_line2, then blanks and disables the fields and the
 * deviation option. Checking it again writes the saved values back and re-enables the fields. On
 * Load, the fields' starting values are captured so the first uncheck and recheck cycle brings
 * them back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AnalysisMD.uc
{
    public class ucStandardLline : UserControl
    {
        private System.ComponentModel.IContainer components;
        public CheckBox chkLine;
        public Label lblLine1;
        public NumTextBox txtLine1;
        public Label lblLine2;
        public NumTextBox txtLine2;
        private Label label10;
        private Label label2;
        private GroupBox gpStandard;
        public CheckBox chkOverNum;

        /// <summary>
        /// Each keeps a line's value while its field is blank. Both start at 0.
        /// </summary>
        private float m_line1 = 0;          // チャンネル設定画面が開く前の基準線1の値2011/08/03 Add
        private float m_line2 = 0;          // チャンネル設定画面が開く前の基準線2の値2011/08/03 Add

        public ucStandardLline()
        {
            InitializeComponent();
        }

        // 基準線表示
        private void chkLine_CheckedChanged(object sender, EventArgs e)
        {
            if (chkLine.Checked == true)
            {
                chkOverNum.Enabled = true;
                txtLine1.Text = m_line1.ToString();
                txtLine1.FormatPrepares();
                txtLine2.Text = m_line2.ToString();
                txtLine2.FormatPrepares();
                txtLine1.Enabled = true; // 2013.03.12 計測中も入力できるようにする
                txtLine2.Enabled = true; // 2013.03.12 計測中も入力できるようにする
            }
            else
            {
                chkOverNum.Enabled = false;
                // Both fields are parsed before being cleared, and a field without numeric text saves 0,
                // e.g. 25 and 30 are saved and then both boxes are emptied.
                float.TryParse(txtLine1.Text, out m_line1);
                float.TryParse(txtLine2.Text, out m_line2);
                txtLine1.Text = string.Empty; // 2011.08.03 Mod スクリーン消去
                txtLine2.Text = string.Empty; // 2011.08.03 Mod スクリーン消去
                txtLine1.Enabled = false;     // 2011.08.03 Add 線がない場合はエディットはグレーにする
                txtLine2.Enabled = false;     // 2011.08.03 Add 線がない場合はエディットはグレーにする
            }

        }

        // 基準線表示
        private void ucStandardLline_Load(object sender, EventArgs e)
        {
            // Only field 1 is tested. A blank field means the lines were hidden, so the stored
            // values are left as they are.
            if (txtLine1.Text != string.Empty) // 2011.08.03 Add スクリーン消去した場合は、基準線の値は保存しない
            {
                m_line1 = Convert.ToSingle(txtLine1.Text); // 2011.08.03 Add チャンネル設定画面が開く前の基準線1の値
                m_line2 = Convert.ToSingle(txtLine2.Text); // 2011.08.03 Add チャンネル設定画面が開く前の基準線2の値
            }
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
            gpStandard = new GroupBox();
            chkOverNum = new CheckBox();
            lblLine2 = new Label();
            label2 = new Label();
            lblLine1 = new Label();
            label10 = new Label();
            chkLine = new CheckBox();
            txtLine2 = new NumTextBox();
            txtLine1 = new NumTextBox();
            gpStandard.SuspendLayout();
            SuspendLayout();
            // 
            // gpStandard
            // 
            gpStandard.Controls.Add(chkOverNum);
            gpStandard.Controls.Add(lblLine2);
            gpStandard.Controls.Add(txtLine2);
            gpStandard.Controls.Add(label2);
            gpStandard.Controls.Add(lblLine1);
            gpStandard.Controls.Add(txtLine1);
            gpStandard.Controls.Add(label10);
            gpStandard.Controls.Add(chkLine);
            gpStandard.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            gpStandard.Location = new Point(3, 3);
            gpStandard.Name = "gpStandard";
            gpStandard.Size = new Size(188, 101);
            gpStandard.TabIndex = 187;
            gpStandard.TabStop = false;
            gpStandard.Text = "基準線";
            // 
            // chkOverNum
            // 
            chkOverNum.BackColor = SystemColors.Control;
            chkOverNum.Checked = true;
            chkOverNum.CheckState = CheckState.Checked;
            chkOverNum.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            chkOverNum.Location = new Point(39, 19);
            chkOverNum.Name = "chkOverNum";
            chkOverNum.Size = new Size(111, 20);
            chkOverNum.TabIndex = 201;
            chkOverNum.Text = "逸脱数の表示";
            chkOverNum.UseVisualStyleBackColor = false;
            // 
            // lblLine2
            // 
            lblLine2.AutoSize = true;
            lblLine2.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            lblLine2.Location = new Point(140, 80);
            lblLine2.Name = "lblLine2";
            lblLine2.Size = new Size(28, 13);
            lblLine2.TabIndex = 200;
            lblLine2.Text = "[℃]";
            lblLine2.UseMnemonic = false;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            label2.Location = new Point(39, 76);
            label2.Name = "label2";
            label2.Size = new Size(14, 13);
            label2.TabIndex = 198;
            label2.Text = "2";
            // 
            // lblLine1
            // 
            lblLine1.AutoSize = true;
            lblLine1.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            lblLine1.Location = new Point(140, 51);
            lblLine1.Name = "lblLine1";
            lblLine1.Size = new Size(28, 13);
            lblLine1.TabIndex = 197;
            lblLine1.Text = "[℃]";
            lblLine1.UseMnemonic = false;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            label10.Location = new Point(39, 47);
            label10.Name = "label10";
            label10.Size = new Size(14, 13);
            label10.TabIndex = 195;
            label10.Text = "1";
            // 
            // chkLine
            // 
            chkLine.BackColor = SystemColors.Control;
            chkLine.Checked = true;
            chkLine.CheckState = CheckState.Checked;
            chkLine.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            chkLine.Location = new Point(114, 0);
            chkLine.Name = "chkLine";
            chkLine.Size = new Size(66, 20);
            chkLine.TabIndex = 194;
            chkLine.Text = "表示";
            chkLine.UseVisualStyleBackColor = false;
            chkLine.CheckedChanged += new EventHandler(chkLine_CheckedChanged);
            // 
            // txtLine2
            // 
            txtLine2.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            txtLine2.ImeMode = ImeMode.Disable;
            txtLine2.Location = new Point(61, 73);
            txtLine2.MaxLength = 8;
            txtLine2.Name = "txtLine2";
            txtLine2.pDecimalLength = 0;
            txtLine2.pMaxNum = 2147483647D;
            txtLine2.pMinNum = 0D;
            txtLine2.pMinus = true;
            txtLine2.Size = new Size(73, 20);
            txtLine2.TabIndex = 199;
            txtLine2.TextAlign = HorizontalAlignment.Right;
            // 
            // txtLine1
            // 
            txtLine1.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            txtLine1.ImeMode = ImeMode.Disable;
            txtLine1.Location = new Point(61, 44);
            txtLine1.MaxLength = 8;
            txtLine1.Name = "txtLine1";
            txtLine1.pDecimalLength = 0;
            txtLine1.pMaxNum = 2147483647D;
            txtLine1.pMinNum = 0D;
            txtLine1.pMinus = true;
            txtLine1.Size = new Size(73, 20);
            txtLine1.TabIndex = 196;
            txtLine1.TextAlign = HorizontalAlignment.Right;
            // 
            // ucStandardLline
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gpStandard);
            Name = "ucStandardLline";
            Size = new Size(193, 104);
            Load += new EventHandler(ucStandardLline_Load);
            gpStandard.ResumeLayout(false);
            gpStandard.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
