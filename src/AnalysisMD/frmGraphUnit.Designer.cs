/*
 * Designer part of frmGraphUnit: the unit list (No, 単位, 少数点位置), the unit and decimal-place
 * inputs, and the 追加, 変更, 削除 and 閉じる buttons.
 */
namespace AnalysisMD
{
    partial class frmGraphUnit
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
            this.dgvUnit = new System.Windows.Forms.DataGridView();
            this.colNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col単位 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col少数点位置 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblUnit = new System.Windows.Forms.Label();
            this.txtUnit = new System.Windows.Forms.TextBox();
            this.lblPoint = new System.Windows.Forms.Label();
            this.nudPoint = new System.Windows.Forms.NumericUpDown();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnChange = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPoint)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvUnit
            // 
            this.dgvUnit.AllowUserToAddRows = false;
            this.dgvUnit.AllowUserToDeleteRows = false;
            this.dgvUnit.AllowUserToResizeRows = false;
            this.dgvUnit.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dgvUnit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvUnit.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNo,
            this.col単位,
            this.col少数点位置});
            this.dgvUnit.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.dgvUnit.Location = new System.Drawing.Point(12, 12);
            this.dgvUnit.MultiSelect = false;
            this.dgvUnit.Name = "dgvUnit";
            this.dgvUnit.ReadOnly = true;
            this.dgvUnit.RowHeadersVisible = false;
            this.dgvUnit.RowTemplate.Height = 21;
            this.dgvUnit.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUnit.Size = new System.Drawing.Size(300, 280);
            this.dgvUnit.TabIndex = 0;
            this.dgvUnit.SelectionChanged += new System.EventHandler(this.dgvUnit_SelectionChanged);
            // 
            // colNo
            // 
            this.colNo.HeaderText = "No";
            this.colNo.Name = "colNo";
            this.colNo.ReadOnly = true;
            this.colNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colNo.Width = 50;
            // 
            // col単位
            // 
            this.col単位.HeaderText = "単位";
            this.col単位.Name = "col単位";
            this.col単位.ReadOnly = true;
            this.col単位.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col単位.Width = 140;
            // 
            // col少数点位置
            // 
            this.col少数点位置.HeaderText = "少数点位置";
            this.col少数点位置.Name = "col少数点位置";
            this.col少数点位置.ReadOnly = true;
            this.col少数点位置.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col少数点位置.Width = 90;
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.lblUnit.Location = new System.Drawing.Point(12, 307);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.TabIndex = 1;
            this.lblUnit.Text = "単位";
            // 
            // txtUnit
            // 
            this.txtUnit.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.txtUnit.Location = new System.Drawing.Point(90, 304);
            this.txtUnit.MaxLength = 4;
            this.txtUnit.Name = "txtUnit";
            this.txtUnit.Size = new System.Drawing.Size(120, 20);
            this.txtUnit.TabIndex = 2;
            // 
            // lblPoint
            // 
            this.lblPoint.AutoSize = true;
            this.lblPoint.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.lblPoint.Location = new System.Drawing.Point(12, 337);
            this.lblPoint.Name = "lblPoint";
            this.lblPoint.TabIndex = 3;
            this.lblPoint.Text = "少数点位置";
            // 
            // nudPoint
            // 
            this.nudPoint.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.nudPoint.Location = new System.Drawing.Point(90, 334);
            this.nudPoint.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nudPoint.Name = "nudPoint";
            this.nudPoint.Size = new System.Drawing.Size(60, 20);
            this.nudPoint.TabIndex = 4;
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnAdd.Location = new System.Drawing.Point(12, 370);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(70, 23);
            this.btnAdd.TabIndex = 5;
            this.btnAdd.Text = "追加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnChange
            // 
            this.btnChange.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnChange.Location = new System.Drawing.Point(88, 370);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(70, 23);
            this.btnChange.TabIndex = 6;
            this.btnChange.Text = "変更";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnDelete.Location = new System.Drawing.Point(164, 370);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(70, 23);
            this.btnDelete.TabIndex = 7;
            this.btnDelete.Text = "削除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnClose.Location = new System.Drawing.Point(242, 370);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(70, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmGraphUnit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 405);
            this.Controls.Add(this.dgvUnit);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.txtUnit);
            this.Controls.Add(this.lblPoint);
            this.Controls.Add(this.nudPoint);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGraphUnit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "トレンドグラフ軸ラベル設定";
            this.Load += new System.EventHandler(this.frmGraphUnit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPoint)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgvUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn col単位;
        private System.Windows.Forms.DataGridViewTextBoxColumn col少数点位置;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.TextBox txtUnit;
        private System.Windows.Forms.Label lblPoint;
        private System.Windows.Forms.NumericUpDown nudPoint;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnChange;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
    }
}
