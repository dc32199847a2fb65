/*
 * Fills a drop-down with group names and selects the entry at a stored index, next to check boxes
 * that choose all transmitters or one group.
 */
namespace AnalysisMD.uc
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ucTransmitterCheck : UserControl
    {
        /// <summary>
        /// Holds the index selected after filling; it stays 0 unless GroupNum sets it.
        /// </summary>
        private short m_groupnum;
        private IContainer components;
        public ctl.ExComboBox cmbGroup;
        public CheckBox chkGroupTransmitter;
        public CheckBox chkAllTransmitter;

        public ucTransmitterCheck()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Appends names without clearing the list, so a second call repeats them. The array must
        /// hold more than m_groupnum entries, because selecting an index past the end of the list
        /// throws.
        /// </summary>
        public void GroupAdd(GroupData[] group)
        {
            for (int i = 0; i < group.Length; i++)
            {
                this.cmbGroup.Items.Add(group[i].GroupName);
            }
            this.cmbGroup.SelectedIndex = this.m_groupnum;
        }

        private short GroupNum
        {
            set { this.m_groupnum = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cmbGroup = new ctl.ExComboBox();
            this.chkGroupTransmitter = new CheckBox();
            this.chkAllTransmitter = new CheckBox();
            this.SuspendLayout();
            this.cmbGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbGroup.Font = new Font("MS UI Gothic", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Location = new Point(0x1a, 30);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.pCangingBackColor = Color.Yellow;
            this.cmbGroup.pCangingForeColor = Color.Black;
            this.cmbGroup.pCheckValue = null;
            this.cmbGroup.pDefaultBackColor = Color.Empty;
            this.cmbGroup.pDefaultForeColor = Color.Empty;
            this.cmbGroup.Size = new Size(0xac, 0x15);
            this.cmbGroup.TabIndex = 0x8b;
            this.chkGroupTransmitter.AutoSize = true;
            this.chkGroupTransmitter.Font = new Font("MS UI Gothic", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.chkGroupTransmitter.Location = new Point(5, 0x23);
            this.chkGroupTransmitter.Name = "chkGroupTransmitter";
            this.chkGroupTransmitter.Size = new Size(15, 14);
            this.chkGroupTransmitter.TabIndex = 0x8a;
            this.chkGroupTransmitter.UseVisualStyleBackColor = true;
            this.chkAllTransmitter.AutoSize = true;
            this.chkAllTransmitter.Font = new Font("MS UI Gothic", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.chkAllTransmitter.Location = new Point(5, 4);
            this.chkAllTransmitter.Name = "chkAllTransmitter";
            this.chkAllTransmitter.Size = new Size(0x4e, 0x11);
            this.chkAllTransmitter.TabIndex = 0x89;
            this.chkAllTransmitter.Text = "全送信器";
            this.chkAllTransmitter.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.cmbGroup);
            base.Controls.Add(this.chkGroupTransmitter);
            base.Controls.Add(this.chkAllTransmitter);
            base.Name = "ucTransmitterCheck";
            base.Size = new Size(0xcb, 0x3b);
            base.Load += new EventHandler(this.ucTransmitterCheck_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void ucTransmitterCheck_Load(object sender, EventArgs e)
        {
        }
    }
}
