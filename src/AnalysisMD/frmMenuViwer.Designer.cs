namespace AnalysisMD
{
	partial class frmMenuViwer
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMenuViwer));
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tsbItiran = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbCSV = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbTrendGraph = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbOpSummary = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbAlarmSummary = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbAlarmStop = new System.Windows.Forms.ToolStripButton();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.ファイルFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.サーバー選択OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.終了XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.警報設定SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ヘルプHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.取扱い説明書の表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.バージョン情報AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
			this.statusStrip1.Location = new System.Drawing.Point(0, 127);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(545, 23);
			this.statusStrip1.SizingGrip = false;
			this.statusStrip1.TabIndex = 9;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.toolStripStatusLabel1.ForeColor = System.Drawing.Color.Red;
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(68, 18);
			this.toolStripStatusLabel1.Text = "メッセージ";
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.Controls.Add(this.toolStrip1);
			this.panel1.Location = new System.Drawing.Point(0, 27);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(544, 102);
			this.panel1.TabIndex = 8;
			// 
			// toolStrip1
			// 
			this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStrip1.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(56, 56);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbItiran,
            this.toolStripSeparator3,
            this.tsbCSV,
            this.toolStripSeparator4,
            this.tsbTrendGraph,
            this.toolStripSeparator5,
            this.tsbOpSummary,
            this.toolStripSeparator1,
            this.tsbAlarmSummary,
            this.toolStripSeparator7,
            this.tsbAlarmStop});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(544, 102);
			this.toolStrip1.TabIndex = 7;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// tsbItiran
			// 
			this.tsbItiran.AutoSize = false;
			this.tsbItiran.AutoToolTip = false;
			this.tsbItiran.Font = new System.Drawing.Font("メイリオ", 10F);
			this.tsbItiran.Image = ((System.Drawing.Image)(resources.GetObject("tsbItiran.Image")));
			this.tsbItiran.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbItiran.Name = "tsbItiran";
			this.tsbItiran.Size = new System.Drawing.Size(80, 80);
			this.tsbItiran.Text = "一覧画面";
			this.tsbItiran.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsbItiran.ToolTipText = "一覧画面の表示を行います";
			this.tsbItiran.Click += new System.EventHandler(this.tsbItiran_Click);
			this.tsbItiran.MouseEnter += new System.EventHandler(this.tsbItiran_MouseEnter);
			this.tsbItiran.MouseLeave += new System.EventHandler(this.tsbItiran_MouseLeave);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 102);
			// 
			// tsbCSV
			// 
			this.tsbCSV.AutoSize = false;
			this.tsbCSV.AutoToolTip = false;
			this.tsbCSV.Font = new System.Drawing.Font("メイリオ", 10F);
			this.tsbCSV.Image = ((System.Drawing.Image)(resources.GetObject("tsbCSV.Image")));
			this.tsbCSV.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbCSV.Name = "tsbCSV";
			this.tsbCSV.Size = new System.Drawing.Size(80, 80);
			this.tsbCSV.Text = "CSV出力";
			this.tsbCSV.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsbCSV.ToolTipText = "収録データのCSV出力を行います";
			this.tsbCSV.Click += new System.EventHandler(this.tsbCSV_Click);
			this.tsbCSV.MouseEnter += new System.EventHandler(this.tsbCSV_MouseEnter);
			this.tsbCSV.MouseLeave += new System.EventHandler(this.tsbCSV_MouseLeave);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 102);
			// 
			// tsbTrendGraph
			// 
			this.tsbTrendGraph.AutoSize = false;
			this.tsbTrendGraph.AutoToolTip = false;
			this.tsbTrendGraph.Font = new System.Drawing.Font("メイリオ", 10F);
			this.tsbTrendGraph.Image = ((System.Drawing.Image)(resources.GetObject("tsbTrendGraph.Image")));
			this.tsbTrendGraph.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbTrendGraph.Name = "tsbTrendGraph";
			this.tsbTrendGraph.Size = new System.Drawing.Size(105, 80);
			this.tsbTrendGraph.Text = "トレンドグラフ";
			this.tsbTrendGraph.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsbTrendGraph.ToolTipText = "トレンドグラフを作成します";
			this.tsbTrendGraph.Click += new System.EventHandler(this.tsbTrendGraph_Click);
			this.tsbTrendGraph.MouseEnter += new System.EventHandler(this.tsbTrendGraph_MouseEnter);
			this.tsbTrendGraph.MouseLeave += new System.EventHandler(this.tsbTrendGraph_MouseLeave);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 102);
			// 
			// tsbOpSummary
			// 
			this.tsbOpSummary.AutoSize = false;
			this.tsbOpSummary.AutoToolTip = false;
			this.tsbOpSummary.Font = new System.Drawing.Font("メイリオ", 10F);
			this.tsbOpSummary.Image = ((System.Drawing.Image)(resources.GetObject("tsbOpSummary.Image")));
			this.tsbOpSummary.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbOpSummary.Name = "tsbOpSummary";
			this.tsbOpSummary.Size = new System.Drawing.Size(80, 80);
			this.tsbOpSummary.Text = "操作履歴";
			this.tsbOpSummary.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsbOpSummary.ToolTipText = "操作履歴を表示します";
			this.tsbOpSummary.Click += new System.EventHandler(this.toolStripButton1_Click);
			this.tsbOpSummary.MouseEnter += new System.EventHandler(this.tsbOpSummary_MouseEnter);
			this.tsbOpSummary.MouseLeave += new System.EventHandler(this.tsbOpSummary_MouseLeave);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 102);
			// 
			// tsbAlarmSummary
			// 
			this.tsbAlarmSummary.AutoSize = false;
			this.tsbAlarmSummary.AutoToolTip = false;
			this.tsbAlarmSummary.Font = new System.Drawing.Font("メイリオ", 10F);
			this.tsbAlarmSummary.Image = ((System.Drawing.Image)(resources.GetObject("tsbAlarmSummary.Image")));
			this.tsbAlarmSummary.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAlarmSummary.Name = "tsbAlarmSummary";
			this.tsbAlarmSummary.Size = new System.Drawing.Size(80, 80);
			this.tsbAlarmSummary.Text = "警報履歴";
			this.tsbAlarmSummary.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsbAlarmSummary.ToolTipText = "警報履歴を表示します";
			this.tsbAlarmSummary.Click += new System.EventHandler(this.toolStripButton2_Click);
			this.tsbAlarmSummary.MouseEnter += new System.EventHandler(this.tsbAlarmSummary_MouseEnter);
			this.tsbAlarmSummary.MouseLeave += new System.EventHandler(this.tsbAlarmSummary_MouseLeave);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 102);
			// 
			// tsbAlarmStop
			// 
			this.tsbAlarmStop.AutoSize = false;
			this.tsbAlarmStop.AutoToolTip = false;
			this.tsbAlarmStop.Enabled = false;
			this.tsbAlarmStop.Font = new System.Drawing.Font("メイリオ", 10F);
			this.tsbAlarmStop.Image = ((System.Drawing.Image)(resources.GetObject("tsbAlarmStop.Image")));
			this.tsbAlarmStop.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAlarmStop.Name = "tsbAlarmStop";
			this.tsbAlarmStop.Size = new System.Drawing.Size(70, 80);
			this.tsbAlarmStop.Text = "警報停止";
			this.tsbAlarmStop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsbAlarmStop.ToolTipText = "警報フラッシングを停止します";
			this.tsbAlarmStop.Click += new System.EventHandler(this.tsbAlarmStop_Click);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルFToolStripMenuItem,
            this.設定ToolStripMenuItem,
            this.ヘルプHToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.menuStrip1.Size = new System.Drawing.Size(545, 26);
			this.menuStrip1.TabIndex = 4;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// ファイルFToolStripMenuItem
			// 
			this.ファイルFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.サーバー選択OToolStripMenuItem,
            this.toolStripSeparator2,
            this.終了XToolStripMenuItem});
			this.ファイルFToolStripMenuItem.Name = "ファイルFToolStripMenuItem";
			this.ファイルFToolStripMenuItem.Size = new System.Drawing.Size(85, 22);
			this.ファイルFToolStripMenuItem.Text = "ファイル(&F)";
			// 
			// サーバー選択OToolStripMenuItem
			// 
			this.サーバー選択OToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.サーバー選択OToolStripMenuItem.Name = "サーバー選択OToolStripMenuItem";
			this.サーバー選択OToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.サーバー選択OToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
			this.サーバー選択OToolStripMenuItem.Text = "サーバー接続(&O)";
			this.サーバー選択OToolStripMenuItem.Click += new System.EventHandler(this.サーバー選択OToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(212, 6);
			// 
			// 終了XToolStripMenuItem
			// 
			this.終了XToolStripMenuItem.Name = "終了XToolStripMenuItem";
			this.終了XToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
			this.終了XToolStripMenuItem.Text = "終了(&X)";
			this.終了XToolStripMenuItem.Click += new System.EventHandler(this.終了XToolStripMenuItem_Click);
			// 
			// 設定ToolStripMenuItem
			// 
			this.設定ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.警報設定SToolStripMenuItem});
			this.設定ToolStripMenuItem.Name = "設定ToolStripMenuItem";
			this.設定ToolStripMenuItem.Size = new System.Drawing.Size(62, 22);
			this.設定ToolStripMenuItem.Text = "設定(&T)";
			// 
			// 警報設定SToolStripMenuItem
			// 
			this.警報設定SToolStripMenuItem.Name = "警報設定SToolStripMenuItem";
			this.警報設定SToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
			this.警報設定SToolStripMenuItem.Text = "警報設定(&S)";
			this.警報設定SToolStripMenuItem.Click += new System.EventHandler(this.警報設定SToolStripMenuItem_Click);
			// 
			// ヘルプHToolStripMenuItem
			// 
			this.ヘルプHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.取扱い説明書の表示ToolStripMenuItem,
            this.toolStripSeparator6,
            this.バージョン情報AToolStripMenuItem});
			this.ヘルプHToolStripMenuItem.Name = "ヘルプHToolStripMenuItem";
			this.ヘルプHToolStripMenuItem.Size = new System.Drawing.Size(75, 22);
			this.ヘルプHToolStripMenuItem.Text = "ヘルプ(&H)";
			// 
			// 取扱い説明書の表示ToolStripMenuItem
			// 
			this.取扱い説明書の表示ToolStripMenuItem.Name = "取扱い説明書の表示ToolStripMenuItem";
			this.取扱い説明書の表示ToolStripMenuItem.ShowShortcutKeys = false;
			this.取扱い説明書の表示ToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
			this.取扱い説明書の表示ToolStripMenuItem.Text = "取扱説明書の表示(&H)";
			this.取扱い説明書の表示ToolStripMenuItem.Click += new System.EventHandler(this.取扱い説明書の表示ToolStripMenuItem_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(187, 6);
			// 
			// バージョン情報AToolStripMenuItem
			// 
			this.バージョン情報AToolStripMenuItem.Name = "バージョン情報AToolStripMenuItem";
			this.バージョン情報AToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
			this.バージョン情報AToolStripMenuItem.Text = "バージョン情報(&A)...";
			this.バージョン情報AToolStripMenuItem.Click += new System.EventHandler(this.バージョン情報AToolStripMenuItem_Click);
			// 
			// frmMenuViwer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(545, 150);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.menuStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MinimizeBox = true;
			this.Name = "frmMenuViwer";
			this.Text = "MD8データ表示メニュー";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMenuViwer_FormClosing);
			this.Load += new System.EventHandler(this.frmMenuViwer_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMenuViwer_KeyDown);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		public System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem ファイルFToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem サーバー選択OToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem 終了XToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ヘルプHToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem バージョン情報AToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 取扱い説明書の表示ToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton tsbItiran;
		private System.Windows.Forms.ToolStripButton tsbCSV;
		private System.Windows.Forms.ToolStripButton tsbTrendGraph;
		private System.Windows.Forms.ToolStripButton tsbOpSummary;
		private System.Windows.Forms.ToolStripButton tsbAlarmSummary;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ToolStripMenuItem 設定ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 警報設定SToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton tsbAlarmStop;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;

	}
}
