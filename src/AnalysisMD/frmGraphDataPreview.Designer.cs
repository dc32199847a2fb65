/*
 * Designer part of frmGraphDataPreview: the tool bar (print, pages, zoom, close) and the print
 * preview control.
 */
namespace AnalysisMD
{
    partial class frmGraphDataPreview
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
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.ppcGraphData = new System.Windows.Forms.PrintPreviewControl();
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
            this.tslPage.Text = "1 ページ";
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
            // tsbClose
            // 
            this.tsbClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Text = "閉じる(&C)";
            this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // ppcGraphData
            // 
            this.ppcGraphData.AutoZoom = true;
            this.ppcGraphData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ppcGraphData.Location = new System.Drawing.Point(0, 25);
            this.ppcGraphData.Name = "ppcGraphData";
            this.ppcGraphData.Size = new System.Drawing.Size(1000, 675);
            this.ppcGraphData.TabIndex = 1;
            // 
            // frmGraphDataPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.ppcGraphData);
            this.Controls.Add(this.tsPreview);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "frmGraphDataPreview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "トレンドグラフデータ印刷プレビュー";
            this.Load += new System.EventHandler(this.frmGraphDataPreview_Load);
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
        private System.Windows.Forms.ToolStripButton tsbClose;
        private System.Windows.Forms.PrintPreviewControl ppcGraphData;
    }
}
