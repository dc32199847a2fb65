/*
 * Provides a check box and six two-character text boxes for entering one MAC address, with dash
 * labels between the boxes. The boxes start disabled; ticking the check box enables them, and
 * unticking clears and disables them. MACText joins the six boxes without separators, and its
 * setter splits a string back into consecutive character pairs. Leaving a box pads a single
 * character with a leading zero, and Enter on the control moves focus as Tab does.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace AnalysisMD
{
    /// <summary>
    /// User Control：MACアドレス入力欄
    /// チェックボックスチェック時入力可
    /// </summary>
    public class ucMACText : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private MACTextBox txtMACAllow2;
        private MACTextBox txtMACAllow3;
        private MACTextBox txtMACAllow4;
        private MACTextBox txtMACAllow5;
        private MACTextBox txtMACAllow6;
        private MACTextBox txtMACAllow1;
        private CheckBox chkMACAllow;

        /// <summary>
        /// ラベル名
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute("許可MACアドレス"),
        global::System.ComponentModel.CategoryAttribute("オリジナル"),
        global::System.ComponentModel.DescriptionAttribute("チェックボックス名称")]
        public string StartGroupName
        {
            get { return this.chkMACAllow.Text; }
            set { this.chkMACAllow.Text = value; }
        }

        /// <summary>
        /// チェックボックスの判定用プロパティ
        /// </summary>
        public bool MACAllowChecked
        {
            get { return this.chkMACAllow.Checked; }
            set { this.chkMACAllow.Checked = value; }
        }

        /// <summary>
        /// 入力されたテキストを取得する
        /// </summary>
        public string MACText
        {
            get
            {
                string result = string.Empty;

                // No separators are added, so six full boxes give 12 characters. A box still
                // holding one character, not yet padded by Leave, shortens the result and shifts
                // every later pair by one place.
                result = this.txtMACAllow1.Text + this.txtMACAllow2.Text + this.txtMACAllow3.Text + this.txtMACAllow4.Text + this.txtMACAllow5.Text + this.txtMACAllow6.Text;

                return result;
            }

            set
            {
                MACTextBox[] boxes = new MACTextBox[] {
                    this.txtMACAllow1, this.txtMACAllow2, this.txtMACAllow3, this.txtMACAllow4, this.txtMACAllow5, this.txtMACAllow6
                };

                // value must not be null, because ToCharArray would throw.
                char[] txt = value.ToCharArray();

                for (int i = 0; i < boxes.Length; i++)
                {
                    // Each box is cleared first, so a short value leaves the later boxes empty.
                    boxes[i].Text = string.Empty;

                    for (int j = 0; j < 2; j++)
                    {
                        // Box i takes characters 2i and 2i+1. For example, 0011AABBCCDD gives 00,
                        // 11, AA, BB, CC, DD, while ABC gives AB and C and leaves four boxes
                        // empty. Characters after the twelfth are ignored.
                        if (txt.Length > j + i * 2)
                        {
                            boxes[i].Text += txt[j + i * 2];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ucMACText()
        {
            InitializeComponent();

            this.txtMACAllow1.Text = string.Empty;
            this.txtMACAllow2.Text = string.Empty;
            this.txtMACAllow3.Text = string.Empty;
            this.txtMACAllow4.Text = string.Empty;
            this.txtMACAllow5.Text = string.Empty;
            this.txtMACAllow6.Text = string.Empty;
        }

        /// <summary>
        /// checkボックスのチェック状態を変更
        /// </summary>
        private void chkMACAllow_CheckedChanged(object sender, EventArgs e)
        {
            // Checked enables the six boxes. Unchecked first clears every box through the MACText
            // setter and then disables them, so unticking discards the entered address.
            if (this.chkMACAllow.Checked)
            {
                this.txtMACAllow1.Focus();

                this.txtMACAllow1.Enabled = true;
                this.txtMACAllow2.Enabled = true;
                this.txtMACAllow3.Enabled = true;
                this.txtMACAllow4.Enabled = true;
                this.txtMACAllow5.Enabled = true;
                this.txtMACAllow6.Enabled = true;

            }
            else
            {
                this.MACText = string.Empty;

                this.txtMACAllow1.Enabled = false;
                this.txtMACAllow2.Enabled = false;
                this.txtMACAllow3.Enabled = false;
                this.txtMACAllow4.Enabled = false;
                this.txtMACAllow5.Enabled = false;
                this.txtMACAllow6.Enabled = false;
            }
        }

        /// <summary>
        /// KeyDownイベント
        /// </summary>
        private void txtMACAllow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && !e.Control)
            {
                // Enter moves to the next control and Shift+Enter to the previous one. Only tab
                // stops count, nested controls are entered, and the search wraps around.
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }

        /// <summary>
        /// KeyPressイベント
        /// </summary>
        private void txtMACAllow_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                // Marks the Enter character as handled so it is not passed on to the text box.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enterdownイベント
        /// </summary>
        private void ucMACText_KeyDown(object sender, KeyEventArgs e)
        {
            // This is the handler attached to the control's own KeyDown event. ProcessTabKey(true)
            // moves focus forward and ProcessTabKey(false) moves it back.
            if (e.KeyCode == Keys.Return)
            {
                if (e.Shift == true)
                {
                    this.ProcessTabKey(false);
                }
                else
                {
                    this.ProcessTabKey(true);
                }
            }
        }

        /// <summary>
        /// フォーカスアウト時
        /// </summary>
        private void txtMACAllow_Leave(object sender, EventArgs e)
        {
            TextBox t = (TextBox)sender;

            // MaxLength is 2, so this fires only for a single character: A becomes 0A. Empty boxes
            // stay empty.
            if (t.Text.Length > 0 && t.Text.Length < 2)
            {
                t.Text = "0" + t.Text;
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the component container only on an explicit Dispose; base.Dispose then
            // disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.chkMACAllow = new CheckBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.txtMACAllow6 = new MACTextBox();
            this.txtMACAllow5 = new MACTextBox();
            this.txtMACAllow4 = new MACTextBox();
            this.txtMACAllow3 = new MACTextBox();
            this.txtMACAllow2 = new MACTextBox();
            this.txtMACAllow1 = new MACTextBox();
            this.SuspendLayout();
            // 
            // chkMACAllow
            // 
            this.chkMACAllow.AutoSize = true;
            this.chkMACAllow.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.chkMACAllow.Location = new Point(9, 2);
            this.chkMACAllow.Name = "chkMACAllow";
            this.chkMACAllow.Size = new Size(125, 17);
            this.chkMACAllow.TabIndex = 0;
            this.chkMACAllow.Text = "許可MACアドレス1";
            this.chkMACAllow.UseVisualStyleBackColor = true;
            this.chkMACAllow.CheckedChanged += new EventHandler(this.chkMACAllow_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new Point(176, 4);
            this.label1.Name = "label1";
            this.label1.Size = new Size(14, 13);
            this.label1.TabIndex = 153;
            this.label1.Text = "-";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new Point(232, 4);
            this.label2.Name = "label2";
            this.label2.Size = new Size(14, 13);
            this.label2.TabIndex = 155;
            this.label2.Text = "-";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new Point(288, 4);
            this.label3.Name = "label3";
            this.label3.Size = new Size(14, 13);
            this.label3.TabIndex = 157;
            this.label3.Text = "-";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new Point(346, 4);
            this.label4.Name = "label4";
            this.label4.Size = new Size(14, 13);
            this.label4.TabIndex = 159;
            this.label4.Text = "-";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new Point(400, 4);
            this.label5.Name = "label5";
            this.label5.Size = new Size(14, 13);
            this.label5.TabIndex = 161;
            this.label5.Text = "-";
            // 
            // txtMACAllow6
            // 
            this.txtMACAllow6.CharacterCasing = CharacterCasing.Upper;
            this.txtMACAllow6.Enabled = false;
            this.txtMACAllow6.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.txtMACAllow6.ImeMode = ImeMode.Disable;
            this.txtMACAllow6.Location = new Point(416, 0);
            this.txtMACAllow6.MaxLength = 2;
            this.txtMACAllow6.Name = "txtMACAllow6";
            this.txtMACAllow6.pIsSpace = false;
            this.txtMACAllow6.pIsUpper = false;
            this.txtMACAllow6.pMaxByteLength = 6;
            this.txtMACAllow6.Size = new Size(38, 20);
            this.txtMACAllow6.TabIndex = 6;
            this.txtMACAllow6.TextAlign = HorizontalAlignment.Center;
            this.txtMACAllow6.Leave += new EventHandler(this.txtMACAllow_Leave);
            // 
            // txtMACAllow5
            // 
            this.txtMACAllow5.CharacterCasing = CharacterCasing.Upper;
            this.txtMACAllow5.Enabled = false;
            this.txtMACAllow5.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.txtMACAllow5.ImeMode = ImeMode.Disable;
            this.txtMACAllow5.Location = new Point(361, 0);
            this.txtMACAllow5.MaxLength = 2;
            this.txtMACAllow5.Name = "txtMACAllow5";
            this.txtMACAllow5.pIsSpace = false;
            this.txtMACAllow5.pIsUpper = false;
            this.txtMACAllow5.pMaxByteLength = 12;
            this.txtMACAllow5.Size = new Size(38, 20);
            this.txtMACAllow5.TabIndex = 5;
            this.txtMACAllow5.TextAlign = HorizontalAlignment.Center;
            this.txtMACAllow5.Leave += new EventHandler(this.txtMACAllow_Leave);
            // 
            // txtMACAllow4
            // 
            this.txtMACAllow4.CharacterCasing = CharacterCasing.Upper;
            this.txtMACAllow4.Enabled = false;
            this.txtMACAllow4.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.txtMACAllow4.ImeMode = ImeMode.Disable;
            this.txtMACAllow4.Location = new Point(304, 0);
            this.txtMACAllow4.MaxLength = 2;
            this.txtMACAllow4.Name = "txtMACAllow4";
            this.txtMACAllow4.pIsSpace = false;
            this.txtMACAllow4.pIsUpper = false;
            this.txtMACAllow4.pMaxByteLength = 12;
            this.txtMACAllow4.Size = new Size(38, 20);
            this.txtMACAllow4.TabIndex = 4;
            this.txtMACAllow4.TextAlign = HorizontalAlignment.Center;
            this.txtMACAllow4.Leave += new EventHandler(this.txtMACAllow_Leave);
            // 
            // txtMACAllow3
            // 
            this.txtMACAllow3.CharacterCasing = CharacterCasing.Upper;
            this.txtMACAllow3.Enabled = false;
            this.txtMACAllow3.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.txtMACAllow3.ImeMode = ImeMode.Disable;
            this.txtMACAllow3.Location = new Point(248, 0);
            this.txtMACAllow3.MaxLength = 2;
            this.txtMACAllow3.Name = "txtMACAllow3";
            this.txtMACAllow3.pIsSpace = false;
            this.txtMACAllow3.pIsUpper = false;
            this.txtMACAllow3.pMaxByteLength = 12;
            this.txtMACAllow3.Size = new Size(38, 20);
            this.txtMACAllow3.TabIndex = 3;
            this.txtMACAllow3.TextAlign = HorizontalAlignment.Center;
            this.txtMACAllow3.Leave += new EventHandler(this.txtMACAllow_Leave);
            // 
            // txtMACAllow2
            // 
            this.txtMACAllow2.CharacterCasing = CharacterCasing.Upper;
            this.txtMACAllow2.Enabled = false;
            this.txtMACAllow2.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.txtMACAllow2.ImeMode = ImeMode.Disable;
            this.txtMACAllow2.Location = new Point(192, 0);
            this.txtMACAllow2.MaxLength = 2;
            this.txtMACAllow2.Name = "txtMACAllow2";
            this.txtMACAllow2.pIsSpace = false;
            this.txtMACAllow2.pIsUpper = false;
            this.txtMACAllow2.pMaxByteLength = 12;
            this.txtMACAllow2.Size = new Size(38, 20);
            this.txtMACAllow2.TabIndex = 2;
            this.txtMACAllow2.TextAlign = HorizontalAlignment.Center;
            this.txtMACAllow2.Leave += new EventHandler(this.txtMACAllow_Leave);
            // 
            // txtMACAllow1
            // 
            this.txtMACAllow1.CharacterCasing = CharacterCasing.Upper;
            this.txtMACAllow1.Enabled = false;
            this.txtMACAllow1.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.txtMACAllow1.ImeMode = ImeMode.Disable;
            this.txtMACAllow1.Location = new Point(134, 0);
            this.txtMACAllow1.MaxLength = 2;
            this.txtMACAllow1.Name = "txtMACAllow1";
            this.txtMACAllow1.pIsSpace = false;
            this.txtMACAllow1.pIsUpper = false;
            this.txtMACAllow1.pMaxByteLength = 12;
            this.txtMACAllow1.Size = new Size(38, 20);
            this.txtMACAllow1.TabIndex = 1;
            this.txtMACAllow1.TextAlign = HorizontalAlignment.Center;
            this.txtMACAllow1.Leave += new EventHandler(this.txtMACAllow_Leave);
            // 
            // ucMACText
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.txtMACAllow6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtMACAllow5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtMACAllow4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtMACAllow3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtMACAllow2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkMACAllow);
            this.Controls.Add(this.txtMACAllow1);
            this.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.Name = "ucMACText";
            this.Size = new Size(462, 20);
            this.KeyDown += new KeyEventHandler(this.ucMACText_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
