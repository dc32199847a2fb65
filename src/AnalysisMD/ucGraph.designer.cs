namespace AnalysisMD
{
    partial class ucGraph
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnPrint = new System.Windows.Forms.Panel();
            this.pnScroll = new System.Windows.Forms.Panel();
            this.pnGraph = new System.Windows.Forms.Panel();
            this.lblUnit2 = new System.Windows.Forms.Label();
            this.lblUnit1 = new System.Windows.Forms.Label();
            this.picTrendGraph = new System.Windows.Forms.PictureBox();
            this.contextGraph = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.前に戻るToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.元に戻すToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.右にスクロールToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.左にスクロールToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvgraph = new System.Windows.Forms.DataGridView();
            this.pnPrint.SuspendLayout();
            this.pnScroll.SuspendLayout();
            this.pnGraph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTrendGraph)).BeginInit();
            this.contextGraph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvgraph)).BeginInit();
            this.SuspendLayout();
            // 
            // pnPrint
            // 
            this.pnPrint.BackColor = System.Drawing.Color.White;
            this.pnPrint.Controls.Add(this.pnScroll);
            this.pnPrint.Controls.Add(this.dgvgraph);
            this.pnPrint.Location = new System.Drawing.Point(1, 0);
            this.pnPrint.Name = "pnPrint";
            this.pnPrint.Size = new System.Drawing.Size(983, 654);
            this.pnPrint.TabIndex = 28;
            // 
            // pnScroll
            // 
            this.pnScroll.AutoScroll = true;
            this.pnScroll.Controls.Add(this.pnGraph);
            this.pnScroll.Location = new System.Drawing.Point(2, 0);
            this.pnScroll.Name = "pnScroll";
            this.pnScroll.Size = new System.Drawing.Size(981, 454);
            this.pnScroll.TabIndex = 29;
            // 
            // pnGraph
            // 
            this.pnGraph.AutoSize = true;
            this.pnGraph.BackColor = System.Drawing.Color.White;
            this.pnGraph.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnGraph.Controls.Add(this.lblUnit2);
            this.pnGraph.Controls.Add(this.lblUnit1);
            this.pnGraph.Controls.Add(this.picTrendGraph);
            this.pnGraph.Location = new System.Drawing.Point(0, 0);
            this.pnGraph.Name = "pnGraph";
            this.pnGraph.Size = new System.Drawing.Size(981, 453);
            this.pnGraph.TabIndex = 27;
            this.pnGraph.Paint += new System.Windows.Forms.PaintEventHandler(this.pnGraph_Paint);
            // 
            // lblUnit2
            // 
            this.lblUnit2.Location = new System.Drawing.Point(932, 15);
            this.lblUnit2.Name = "lblUnit2";
            this.lblUnit2.Size = new System.Drawing.Size(40, 12);
            this.lblUnit2.TabIndex = 28;
            this.lblUnit2.Text = "単位";
            this.lblUnit2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUnit2.UseMnemonic = false;
            // 
            // lblUnit1
            // 
            this.lblUnit1.Location = new System.Drawing.Point(3, 15);
            this.lblUnit1.Name = "lblUnit1";
            this.lblUnit1.Size = new System.Drawing.Size(40, 12);
            this.lblUnit1.TabIndex = 27;
            this.lblUnit1.Text = "単位";
            this.lblUnit1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUnit1.UseMnemonic = false;
            // 
            // picTrendGraph
            // 
            this.picTrendGraph.BackColor = System.Drawing.Color.White;
            this.picTrendGraph.ContextMenuStrip = this.contextGraph;
            this.picTrendGraph.Location = new System.Drawing.Point(1, 30);
            this.picTrendGraph.Name = "picTrendGraph";
            this.picTrendGraph.Size = new System.Drawing.Size(975, 376);
            this.picTrendGraph.TabIndex = 25;
            this.picTrendGraph.TabStop = false;
            this.picTrendGraph.Paint += new System.Windows.Forms.PaintEventHandler(this.picTrendGraph_Paint);
            this.picTrendGraph.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picTrendGraph_MouseDown);
            this.picTrendGraph.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picTrendGraph_MouseMove);
            this.picTrendGraph.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picTrendGraph_MouseUp);
            // 
            // contextGraph
            // 
            this.contextGraph.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.前に戻るToolStripMenuItem,
            this.元に戻すToolStripMenuItem,
            this.toolStripSeparator2,
            this.右にスクロールToolStripMenuItem,
            this.左にスクロールToolStripMenuItem});
            this.contextGraph.Name = "contextGraph";
            this.contextGraph.Size = new System.Drawing.Size(161, 98);
            // 
            // 前に戻るToolStripMenuItem
            // 
            this.前に戻るToolStripMenuItem.Enabled = false;
            this.前に戻るToolStripMenuItem.Name = "前に戻るToolStripMenuItem";
            this.前に戻るToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.前に戻るToolStripMenuItem.Text = "前に戻る";
            this.前に戻るToolStripMenuItem.Click += new System.EventHandler(this.前に戻るToolStripMenuItem_Click);
            // 
            // 元に戻すToolStripMenuItem
            // 
            this.元に戻すToolStripMenuItem.Enabled = false;
            this.元に戻すToolStripMenuItem.Name = "元に戻すToolStripMenuItem";
            this.元に戻すToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.元に戻すToolStripMenuItem.Text = "元に戻す";
            this.元に戻すToolStripMenuItem.Click += new System.EventHandler(this.元に戻すToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(157, 6);
            // 
            // 右にスクロールToolStripMenuItem
            // 
            this.右にスクロールToolStripMenuItem.Name = "右にスクロールToolStripMenuItem";
            this.右にスクロールToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.右にスクロールToolStripMenuItem.Text = "右にスクロール";
            this.右にスクロールToolStripMenuItem.Click += new System.EventHandler(this.右にスクロールToolStripMenuItem_Click);
            // 
            // 左にスクロールToolStripMenuItem
            // 
            this.左にスクロールToolStripMenuItem.Name = "左にスクロールToolStripMenuItem";
            this.左にスクロールToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.左にスクロールToolStripMenuItem.Text = "左にスクロール";
            this.左にスクロールToolStripMenuItem.Click += new System.EventHandler(this.左にスクロールToolStripMenuItem_Click);
            // 
            // dgvgraph
            // 
            this.dgvgraph.AllowUserToAddRows = false;
            this.dgvgraph.AllowUserToDeleteRows = false;
            this.dgvgraph.AllowUserToResizeColumns = false;
            this.dgvgraph.AllowUserToResizeRows = false;
            this.dgvgraph.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvgraph.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvgraph.ColumnHeadersHeight = 30;
            this.dgvgraph.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvgraph.EnableHeadersVisualStyles = false;
            this.dgvgraph.Location = new System.Drawing.Point(2, 457);
            this.dgvgraph.Name = "dgvgraph";
            this.dgvgraph.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvgraph.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvgraph.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvgraph.RowTemplate.Height = 18;
            this.dgvgraph.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvgraph.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvgraph.Size = new System.Drawing.Size(980, 197);
            this.dgvgraph.TabIndex = 28;
            this.dgvgraph.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvgraph_CellClick);
            this.dgvgraph.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvgraph_CellPainting);
            this.dgvgraph.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvgraph_CellValueChanged);
            this.dgvgraph.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvgraph_CurrentCellDirtyStateChanged);
            // 
            // ucGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnPrint);
            this.Name = "ucGraph";
            this.Size = new System.Drawing.Size(987, 655);
            this.pnPrint.ResumeLayout(false);
            this.pnScroll.ResumeLayout(false);
            this.pnScroll.PerformLayout();
            this.pnGraph.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picTrendGraph)).EndInit();
            this.contextGraph.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvgraph)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion



        private System.Windows.Forms.Panel pnPrint;
        private System.Windows.Forms.Panel pnScroll;
        private System.Windows.Forms.Panel pnGraph;
        private System.Windows.Forms.Label lblUnit2;
        private System.Windows.Forms.Label lblUnit1;
        private System.Windows.Forms.PictureBox picTrendGraph;
        private System.Windows.Forms.DataGridView dgvgraph;
        private System.Windows.Forms.ContextMenuStrip contextGraph;
        private System.Windows.Forms.ToolStripMenuItem 前に戻るToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 元に戻すToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 右にスクロールToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 左にスクロールToolStripMenuItem;
    }
}
