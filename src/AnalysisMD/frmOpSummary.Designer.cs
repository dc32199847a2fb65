/*
 * Designer part of frmOpSummary: the history grid, its count and the display, search and save buttons.
 */
namespace AnalysisMD
{
    partial class frmOpSummary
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvOp = new DispDataGridView();
            this.col日時 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colユーザID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colフルネーム = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col受信器ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col受信器名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col操作内容 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colコメント = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col詳細情報 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbltext = new System.Windows.Forms.Label();
            this.lblOpNum = new System.Windows.Forms.Label();
            this.btnDisplay = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOp)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvOp
            // 
            this.dgvOp.AllowUserToAddRows = false;
            this.dgvOp.AllowUserToDeleteRows = false;
            this.dgvOp.AllowUserToResizeRows = false;
            this.dgvOp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvOp.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOp.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvOp.ColumnHeadersHeight = 22;
            this.dgvOp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvOp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col日時,
            this.colユーザID,
            this.colフルネーム,
            this.col受信器ID,
            this.col受信器名称,
            this.col操作内容,
            this.colコメント,
            this.col詳細情報});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvOp.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvOp.EnableHeadersVisualStyles = false;
            this.dgvOp.Location = new System.Drawing.Point(0, 33);
            this.dgvOp.MultiSelect = false;
            this.dgvOp.Name = "dgvOp";
            this.dgvOp.ReadOnly = true;
            this.dgvOp.RowHeadersVisible = false;
            this.dgvOp.RowTemplate.Height = 21;
            this.dgvOp.Size = new System.Drawing.Size(1007, 623);
            this.dgvOp.TabIndex = 0;
            this.dgvOp.TabStop = false;
            // 
            // col日時
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.col日時.DefaultCellStyle = dataGridViewCellStyle3;
            this.col日時.HeaderText = "日時";
            this.col日時.Name = "col日時";
            this.col日時.ReadOnly = true;
            this.col日時.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col日時.Width = 150;
            // 
            // colユーザID
            // 
            this.colユーザID.HeaderText = "ユーザID";
            this.colユーザID.Name = "colユーザID";
            this.colユーザID.ReadOnly = true;
            this.colユーザID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colユーザID.Width = 100;
            // 
            // colフルネーム
            // 
            this.colフルネーム.HeaderText = "フルネーム";
            this.colフルネーム.Name = "colフルネーム";
            this.colフルネーム.ReadOnly = true;
            this.colフルネーム.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colフルネーム.Width = 110;
            // 
            // col受信器ID
            // 
            this.col受信器ID.DefaultCellStyle = dataGridViewCellStyle3;
            this.col受信器ID.HeaderText = "受信器ID";
            this.col受信器ID.Name = "col受信器ID";
            this.col受信器ID.ReadOnly = true;
            this.col受信器ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col受信器ID.Width = 75;
            // 
            // col受信器名称
            // 
            this.col受信器名称.HeaderText = "受信器名称";
            this.col受信器名称.Name = "col受信器名称";
            this.col受信器名称.ReadOnly = true;
            this.col受信器名称.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col受信器名称.Width = 120;
            // 
            // col操作内容
            // 
            this.col操作内容.HeaderText = "操作内容";
            this.col操作内容.Name = "col操作内容";
            this.col操作内容.ReadOnly = true;
            this.col操作内容.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col操作内容.Width = 330;
            // 
            // colコメント
            // 
            this.colコメント.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colコメント.HeaderText = "コメント";
            this.colコメント.Name = "colコメント";
            this.colコメント.ReadOnly = true;
            this.colコメント.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col詳細情報
            // 
            this.col詳細情報.HeaderText = "詳細情報";
            this.col詳細情報.Name = "col詳細情報";
            this.col詳細情報.ReadOnly = true;
            this.col詳細情報.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col詳細情報.Width = 300;
            // 
            // lbltext
            // 
            this.lbltext.AutoSize = true;
            this.lbltext.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbltext.Location = new System.Drawing.Point(5, 10);
            this.lbltext.Name = "lbltext";
            this.lbltext.Size = new System.Drawing.Size(102, 16);
            this.lbltext.TabIndex = 1;
            this.lbltext.Text = "表示履歴数：";
            // 
            // lblOpNum
            // 
            this.lblOpNum.BackColor = System.Drawing.Color.White;
            this.lblOpNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOpNum.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblOpNum.Location = new System.Drawing.Point(105, 6);
            this.lblOpNum.Name = "lblOpNum";
            this.lblOpNum.Size = new System.Drawing.Size(134, 23);
            this.lblOpNum.TabIndex = 2;
            this.lblOpNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDisplay
            // 
            this.btnDisplay.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDisplay.Location = new System.Drawing.Point(245, 3);
            this.btnDisplay.Name = "btnDisplay";
            this.btnDisplay.Size = new System.Drawing.Size(146, 28);
            this.btnDisplay.TabIndex = 3;
            this.btnDisplay.Text = "上位2000件の表示";
            this.btnDisplay.UseVisualStyleBackColor = true;
            this.btnDisplay.Click += new System.EventHandler(this.btnDisplay_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSearch.Location = new System.Drawing.Point(406, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(64, 28);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "検索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSave.Location = new System.Drawing.Point(475, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(64, 28);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmOpSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1007, 656);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnDisplay);
            this.Controls.Add(this.lblOpNum);
            this.Controls.Add(this.lbltext);
            this.Controls.Add(this.dgvOp);
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "frmOpSummary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "操作履歴";
            this.Load += new System.EventHandler(this.frmOpSummary_Load);
            this.Shown += new System.EventHandler(this.frmOpSummary_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DispDataGridView dgvOp;
        private System.Windows.Forms.DataGridViewTextBoxColumn col日時;
        private System.Windows.Forms.DataGridViewTextBoxColumn colユーザID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colフルネーム;
        private System.Windows.Forms.DataGridViewTextBoxColumn col受信器ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col受信器名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn col操作内容;
        private System.Windows.Forms.DataGridViewTextBoxColumn colコメント;
        private System.Windows.Forms.DataGridViewTextBoxColumn col詳細情報;
        private System.Windows.Forms.Label lbltext;
        private System.Windows.Forms.Label lblOpNum;
        private System.Windows.Forms.Button btnDisplay;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnSave;
    }
}
