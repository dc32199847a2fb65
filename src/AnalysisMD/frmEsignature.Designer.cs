namespace AnalysisMD
{
    partial class frmEsignature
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

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colSize = new System.Windows.Forms.ColumnHeader();
            this.colCreateTime = new System.Windows.Forms.ColumnHeader();
            this.colUpdateTime = new System.Windows.Forms.ColumnHeader();
            this.lsvFile = new System.Windows.Forms.ListView();
            this.treePath = new System.Windows.Forms.TreeView();
            this.btnBackUp = new System.Windows.Forms.Button();
            this.btnBackUpOpen = new System.Windows.Forms.Button();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripOpen,
            this.toolStripSeparator1,
            this.toolStripDelete});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(112, 54);
            this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Opening);
            // 
            // toolStripOpen
            // 
            this.toolStripOpen.Name = "toolStripOpen";
            this.toolStripOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.O)));
            this.toolStripOpen.ShowShortcutKeys = false;
            this.toolStripOpen.Size = new System.Drawing.Size(111, 22);
            this.toolStripOpen.Text = "開く(O)";
            this.toolStripOpen.Click += new System.EventHandler(this.toolStripOpen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(108, 6);
            // 
            // toolStripDelete
            // 
            this.toolStripDelete.Name = "toolStripDelete";
            this.toolStripDelete.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.toolStripDelete.ShowShortcutKeys = false;
            this.toolStripDelete.Size = new System.Drawing.Size(111, 22);
            this.toolStripDelete.Text = "削除(D)";
            this.toolStripDelete.Click += new System.EventHandler(this.toolStripDelete_Click);
            // 
            // colName
            // 
            this.colName.Text = "名前";
            this.colName.Width = 230;
            // 
            // colSize
            // 
            this.colSize.Text = "サイズ";
            this.colSize.Width = 100;
            // 
            // colCreateTime
            // 
            this.colCreateTime.Text = "作成日時";
            this.colCreateTime.Width = 200;
            // 
            // colUpdateTime
            // 
            this.colUpdateTime.Text = "更新日時";
            this.colUpdateTime.Width = 200;
            // 
            // lsvFile
            // 
            this.lsvFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lsvFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colSize,
            this.colCreateTime,
            this.colUpdateTime});
            this.lsvFile.ContextMenuStrip = this.contextMenu;
            this.lsvFile.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lsvFile.FullRowSelect = true;
            this.lsvFile.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lsvFile.HideSelection = false;
            this.lsvFile.Location = new System.Drawing.Point(0, 50);
            this.lsvFile.MultiSelect = false;
            this.lsvFile.Name = "lsvFile";
            this.lsvFile.Size = new System.Drawing.Size(754, 474);
            this.lsvFile.TabIndex = 2;
            this.lsvFile.UseCompatibleStateImageBehavior = false;
            this.lsvFile.View = System.Windows.Forms.View.Details;
            this.lsvFile.SelectedIndexChanged += new System.EventHandler(this.lsvFile_SelectedIndexChanged);
            this.lsvFile.DoubleClick += new System.EventHandler(this.lsvFile_DoubleClick);
            // 
            // treePath
            // 
            this.treePath.Enabled = false;
            this.treePath.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.treePath.Location = new System.Drawing.Point(611, 12);
            this.treePath.Name = "treePath";
            this.treePath.Size = new System.Drawing.Size(83, 25);
            this.treePath.TabIndex = 0;
            this.treePath.Visible = false;
            this.treePath.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treePath_AfterSelect);
            // 
            // btnBackUp
            // 
            this.btnBackUp.Location = new System.Drawing.Point(12, 9);
            this.btnBackUp.Name = "btnBackUp";
            this.btnBackUp.Size = new System.Drawing.Size(104, 35);
            this.btnBackUp.TabIndex = 3;
            this.btnBackUp.Text = "アーカイブ";
            this.btnBackUp.UseVisualStyleBackColor = true;
            this.btnBackUp.Click += new System.EventHandler(this.btnBackUp_Click);
            // 
            // btnBackUpOpen
            // 
            this.btnBackUpOpen.Location = new System.Drawing.Point(133, 9);
            this.btnBackUpOpen.Name = "btnBackUpOpen";
            this.btnBackUpOpen.Size = new System.Drawing.Size(95, 35);
            this.btnBackUpOpen.TabIndex = 4;
            this.btnBackUpOpen.Text = "ファイルを開く";
            this.btnBackUpOpen.UseVisualStyleBackColor = true;
            this.btnBackUpOpen.Click += new System.EventHandler(this.btnBackUpOpen_Click);
            // 
            // frmEsignature
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.ClientSize = new System.Drawing.Size(754, 524);
            this.Controls.Add(this.btnBackUpOpen);
            this.Controls.Add(this.btnBackUp);
            this.Controls.Add(this.lsvFile);
            this.Controls.Add(this.treePath);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEsignature";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "電子記録・署名";
            this.Load += new System.EventHandler(this.frmEsignature_Load);
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripDelete;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colSize;
        private System.Windows.Forms.ColumnHeader colCreateTime;
        private System.Windows.Forms.ColumnHeader colUpdateTime;
        private System.Windows.Forms.ListView lsvFile;
        private System.Windows.Forms.TreeView treePath;
        private System.Windows.Forms.Button btnBackUp;
        private System.Windows.Forms.Button btnBackUpOpen;
    }
}
