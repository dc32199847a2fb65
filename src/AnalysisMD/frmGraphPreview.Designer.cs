/*
 * Designer part of frmGraphPreview: the tool bar (print, pages, zoom, graph data, close) and the
 * print preview control.
 */
namespace AnalysisMD
{
    partial class frmGraphPreview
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
            this.tsPreview = new System.Windows.Forms.ToolStrip();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbBack = new System.Windows.Forms.ToolStripButton();
            this.tslPage = new System.Windows.Forms.ToolStripLabel();
            this.tsbNext = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmbZoom = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbGraphData = new System.Windows.Forms.ToolStripButton();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.ppcGraph = new System.Windows.Forms.PrintPreviewControl();
            this.tsPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsPreview
            // 
            this.tsPreview.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.tsPreview.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsPreview.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbPrint,
            this.toolStripSeparator1,
            this.tsbBack,
            this.tslPage,
            this.tsbNext,
            this.toolStripSeparator2,
            this.cmbZoom,
            this.toolStripSeparator3,
            this.tsbGraphData,
            this.tsbClose});
            this.tsPreview.Location = new System.Drawing.Point(0, 0);
            this.tsPreview.Name = "tsPreview";
            this.tsPreview.Size = new System.Drawing.Size(1000, 25);
            this.tsPreview.TabIndex = 0;
            // 
            // tsbPrint
            // 
            this.tsbPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Text = "印刷(&P)";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // tsbBack
            // 
            this.tsbBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbBack.Name = "tsbBack";
            this.tsbBack.Text = "←";
            this.tsbBack.ToolTipText = "前のページ";
            this.tsbBack.Click += new System.EventHandler(this.tsbBack_Click);
            // 
            // tslPage
            // 
            this.tslPage.Name = "tslPage";
            this.tslPage.Text = "1 / 1 ページ";
            // 
            // tsbNext
            // 
            this.tsbNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbNext.Name = "tsbNext";
            this.tsbNext.Text = "→";
            this.tsbNext.ToolTipText = "次のページ";
            this.tsbNext.Click += new System.EventHandler(this.tsbNext_Click);
            // 
            // cmbZoom
            // 
            this.cmbZoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZoom.Items.AddRange(new object[] {
            "全体表示",
            "50%",
            "75%",
            "100%",
            "150%"});
            this.cmbZoom.Name = "cmbZoom";
            this.cmbZoom.Size = new System.Drawing.Size(90, 25);
            this.cmbZoom.ToolTipText = "表示倍率";
            this.cmbZoom.SelectedIndexChanged += new System.EventHandler(this.cmbZoom_SelectedIndexChanged);
            // 
            // tsbGraphData
            // 
            this.tsbGraphData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbGraphData.Name = "tsbGraphData";
            this.tsbGraphData.Text = "トレンドグラフデータの表示";
            this.tsbGraphData.Click += new System.EventHandler(this.tsbGraphData_Click);
            // 
            // tsbClose
            // 
            this.tsbClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Text = "閉じる(&C)";
            this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // ppcGraph
            // 
            this.ppcGraph.AutoZoom = true;
            this.ppcGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ppcGraph.Location = new System.Drawing.Point(0, 25);
            this.ppcGraph.Name = "ppcGraph";
            this.ppcGraph.Size = new System.Drawing.Size(1000, 675);
            this.ppcGraph.TabIndex = 1;
            // 
            // frmGraphPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.ppcGraph);
            this.Controls.Add(this.tsPreview);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "frmGraphPreview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "トレンドグラフ印刷プレビュー";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGraphPreview_FormClosing);
            this.Load += new System.EventHandler(this.frmGraphPreview_Load);
            this.tsPreview.ResumeLayout(false);
            this.tsPreview.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip tsPreview;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbBack;
        private System.Windows.Forms.ToolStripLabel tslPage;
        private System.Windows.Forms.ToolStripButton tsbNext;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripComboBox cmbZoom;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbGraphData;
        private System.Windows.Forms.ToolStripButton tsbClose;
        private System.Windows.Forms.PrintPreviewControl ppcGraph;
    }
}
