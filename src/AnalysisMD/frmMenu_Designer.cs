namespace AnalysisMD
{
    using AnalysisMD.ctl;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    /// <summary>
    /// [Partial] frmMenu
    /// </summary>
    public partial class frmMenu : BaseForm
    {
        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();

            ToolStripMenuItem btnModemRealtimeAccess = new ToolStripMenuItem();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMenu));
            menuStrip1 = new MenuStrip();
            操作ToolStripMenuItem = new ToolStripMenuItem();
            一覧ToolStripMenuItem = new ToolStripMenuItem();
            収録データ収集DToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator5 = new ToolStripSeparator();
            CSV出力ToolStripMenuItem = new ToolStripMenuItem();
            トレンドグラフToolStripMenuItem = new ToolStripMenuItem();
            電子記録署名ToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            収録データファイルの分割ToolStripMenuItem = new ToolStripMenuItem();
            収録データファイルの結合ToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            自動システムバックアップファイルの出力ToolStripMenuItem = new ToolStripMenuItem();
            システムバックアップToolStripMenuItem = new ToolStripMenuItem();
            バックアップファイルの確認と復元ToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator11 = new ToolStripSeparator();
            終了ToolStripMenuItem = new ToolStripMenuItem();
            履歴ToolStripMenuItem = new ToolStripMenuItem();
            操作履歴ToolStripMenuItem = new ToolStripMenuItem();
            警報履歴ToolStripMenuItem = new ToolStripMenuItem();
            管理ToolStripMenuItem = new ToolStripMenuItem();
            ログインアウトToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator4 = new ToolStripSeparator();
            ユーザ管理ToolStripMenuItem = new ToolStripMenuItem();
            セキュリティToolStripMenuItem = new ToolStripMenuItem();
            ヘルプToolStripMenuItem = new ToolStripMenuItem();
            取扱説明書の表示ToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator10 = new ToolStripSeparator();
            バージョン情報ToolStripMenuItem = new ToolStripMenuItem();
            デバッグToolStripMenuItem = new ToolStripMenuItem();
            Modbus出力ToolStripMenuItem = new ToolStripMenuItem();
            送信器手動登録ToolStripMenuItem = new ToolStripMenuItem();
            警報データToolStripMenuItem = new ToolStripMenuItem();
            収録データテキストToolStripMenuItem = new ToolStripMenuItem();
            通信トリガ監視ToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator3 = new ToolStripSeparator();
            リセットToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator9 = new ToolStripSeparator();
            SQLServerDb手動保存ToolStripMenuItem = new ToolStripMenuItem();
            履歴一括追加ToolStripMenuItem = new ToolStripMenuItem();
            SQLServer電子記録保存ToolStripMenuItem = new ToolStripMenuItem();
            btnWarning = new FlushButton();
            toolTip1 = new ToolTip(components);
            treeNetwork = new ExTreeView(components);
            imgList = new ImageList(components);
            cmsPC = new ContextMenuStrip(components);
            PC設定ToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator14 = new ToolStripSeparator();
            受信器手動登録ToolStripMenuItem = new ToolStripMenuItem();
            受信器自動登録ToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator15 = new ToolStripSeparator();
            収録データ自動収集停止開始ToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator18 = new ToolStripSeparator();
            ログ出力ToolStripMenuItem = new ToolStripMenuItem();
            cmsTransmitterMenu = new ContextMenuStrip(components);
            送信器設定ToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator6 = new ToolStripSeparator();
            中継器に設定ToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator7 = new ToolStripSeparator();
            追加ToolStripMenuItem = new ToolStripMenuItem();
            無線テスト通信ToolStripMenuItem1 = new ToolStripMenuItem();
            切り取りToolStripMenuItem = new ToolStripMenuItem();
            貼り付けToolStripMenuItem = new ToolStripMenuItem();
            削除ToolStripMenuItem1 = new ToolStripMenuItem();
            cmsReceiverMenu = new ContextMenuStrip(components);
            受信器設定ToolStripMenuItem = new ToolStripMenuItem();
            受信器接続再設定ToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator13 = new ToolStripSeparator();
            無線経路保存ToolStripMenuItem = new ToolStripMenuItem();
            無線経路を元に戻すToolStripMenuItem = new ToolStripMenuItem();
            送信器を全て削除ToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator12 = new ToolStripSeparator();
            受信器接点警報クリアRToolStripMenuItem = new ToolStripMenuItem();
            送信器登録ToolStripMenuItem = new ToolStripMenuItem();
            テストメール送信ToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator16 = new ToolStripSeparator();
            メール履歴表示ToolStripMenuItem = new ToolStripMenuItem();
            時計履歴ToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator17 = new ToolStripSeparator();
            送信器一括設定ToolStripMenuItem = new ToolStripMenuItem();
            無線経路をファイルに保存ToolStripMenuItem = new ToolStripMenuItem();
            無線経路をファイルから取り込むToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator8 = new ToolStripSeparator();
            追加toolStripMenuItem1 = new ToolStripMenuItem();
            貼り付けPToolStripMenuItem = new ToolStripMenuItem();
            受信器削除ToolStripMenuItem = new ToolStripMenuItem();
            cmsList = new ContextMenuStrip(components);
            削除ToolStripMenuItem2 = new ToolStripMenuItem();
            lstRooting = new ListView();
            statusStrip1 = new StatusStrip();
            statuslabel1 = new ToolStripStatusLabel();
            statuslabel2 = new ToolStripStatusLabel();
            statuslabel3 = new ToolStripStatusLabel();
            statuslabel4 = new ToolStripStatusLabel();
            statuslabel5 = new ToolStripStatusLabel();
            statuslabel6 = new ToolStripStatusLabel();
            lblTimeOut = new Label();
            timer1 = new Timer(components);
            menuStrip1.SuspendLayout();
            cmsPC.SuspendLayout();
            cmsTransmitterMenu.SuspendLayout();
            cmsReceiverMenu.SuspendLayout();
            cmsList.SuspendLayout();
            statusStrip1.SuspendLayout();
            SuspendLayout();
            //
            // btnModemRealtimeAccess
            // 
            btnModemRealtimeAccess.Name = "モニタリングデータ取得ToolStripMenuItem";
            btnModemRealtimeAccess.Size = new Size(211, 22);
            btnModemRealtimeAccess.Text = "モニタリングデータ取得";
            btnModemRealtimeAccess.Click += new EventHandler(モニタリングデータ取得ToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new ToolStripItem[] {
            操作ToolStripMenuItem,
            履歴ToolStripMenuItem,
            管理ToolStripMenuItem,
            ヘルプToolStripMenuItem,
            デバッグToolStripMenuItem});
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.RenderMode = ToolStripRenderMode.System;
            menuStrip1.Size = new Size(1007, 26);
            menuStrip1.TabIndex = 3;
            menuStrip1.Text = "menuStrip1";
            menuStrip1.MenuDeactivate += new EventHandler(menuStrip1_MenuDeactivate);
            // 
            // 操作ToolStripMenuItem
            // 
            操作ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            一覧ToolStripMenuItem,
            収録データ収集DToolStripMenuItem,
            toolStripSeparator5,
            CSV出力ToolStripMenuItem,
            トレンドグラフToolStripMenuItem,
            電子記録署名ToolStripMenuItem,
            toolStripSeparator2,
            収録データファイルの分割ToolStripMenuItem,
            収録データファイルの結合ToolStripMenuItem,
            toolStripSeparator1,
            自動システムバックアップファイルの出力ToolStripMenuItem,
            システムバックアップToolStripMenuItem,
            バックアップファイルの確認と復元ToolStripMenuItem,
            toolStripSeparator11,
            終了ToolStripMenuItem});
            操作ToolStripMenuItem.Name = "操作ToolStripMenuItem";
            操作ToolStripMenuItem.ShowShortcutKeys = false;
            操作ToolStripMenuItem.Size = new Size(44, 22);
            操作ToolStripMenuItem.Text = "操作";
            // 
            // 一覧ToolStripMenuItem
            // 
            一覧ToolStripMenuItem.Name = "一覧ToolStripMenuItem";
            一覧ToolStripMenuItem.ShowShortcutKeys = false;
            一覧ToolStripMenuItem.Size = new Size(304, 22);
            一覧ToolStripMenuItem.Text = "一覧";
            一覧ToolStripMenuItem.Click += new EventHandler(一覧ToolStripMenuItem_Click);
            一覧ToolStripMenuItem.Paint += new PaintEventHandler(ToolStripMenuItem_Paint);
            // 
            // 収録データ収集ToolStripMenuItem
            // 
            収録データ収集DToolStripMenuItem.Name = "収録データ収集DToolStripMenuItem";
            収録データ収集DToolStripMenuItem.ShowShortcutKeys = false;
            収録データ収集DToolStripMenuItem.Size = new Size(304, 22);
            収録データ収集DToolStripMenuItem.Text = "収録データ収集";
            収録データ収集DToolStripMenuItem.Click += new EventHandler(収録データ収集ToolStripMenuItem_Click);
            収録データ収集DToolStripMenuItem.Paint += new PaintEventHandler(ToolStripMenuItem_Paint);
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new Size(301, 6);
            // 
            // CSV出力ToolStripMenuItem
            // 
            CSV出力ToolStripMenuItem.Name = "CSV出力ToolStripMenuItem";
            CSV出力ToolStripMenuItem.ShowShortcutKeys = false;
            CSV出力ToolStripMenuItem.Size = new Size(304, 22);
            CSV出力ToolStripMenuItem.Text = "CSV出力";
            CSV出力ToolStripMenuItem.Click += new EventHandler(CSV出力ToolStripMenuItem_Click);
            CSV出力ToolStripMenuItem.Paint += new PaintEventHandler(ToolStripMenuItem_Paint);
            // 
            // トレンドグラフToolStripMenuItem
            // 
            トレンドグラフToolStripMenuItem.Name = "トレンドグラフToolStripMenuItem";
            トレンドグラフToolStripMenuItem.ShowShortcutKeys = false;
            トレンドグラフToolStripMenuItem.Size = new Size(304, 22);
            トレンドグラフToolStripMenuItem.Text = "トレンドグラフ";
            トレンドグラフToolStripMenuItem.Click += new EventHandler(トレンドグラフToolStripMenuItem_Click);
            トレンドグラフToolStripMenuItem.Paint += new PaintEventHandler(ToolStripMenuItem_Paint);
            // 
            // 電子記録署名ToolStripMenuItem
            // 
            電子記録署名ToolStripMenuItem.Name = "電子記録署名ToolStripMenuItem";
            電子記録署名ToolStripMenuItem.ShowShortcutKeys = false;
            電子記録署名ToolStripMenuItem.Size = new Size(304, 22);
            電子記録署名ToolStripMenuItem.Text = "電子記録・署名";
            電子記録署名ToolStripMenuItem.Click += new EventHandler(電子記録署名ToolStripMenuItem_Click);
            電子記録署名ToolStripMenuItem.Paint += new PaintEventHandler(ToolStripMenuItem_Paint);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(301, 6);
            // 
            // 収録データファイルの分割ToolStripMenuItem
            // 
            収録データファイルの分割ToolStripMenuItem.Name = "収録データファイルの分割ToolStripMenuItem";
            収録データファイルの分割ToolStripMenuItem.ShowShortcutKeys = false;
            収録データファイルの分割ToolStripMenuItem.Size = new Size(304, 22);
            収録データファイルの分割ToolStripMenuItem.Text = "収録データファイルの分割";
            収録データファイルの分割ToolStripMenuItem.Click += new EventHandler(収録データファイルの分割ToolStripMenuItem_Click);
            収録データファイルの分割ToolStripMenuItem.Paint += new PaintEventHandler(ToolStripMenuItem_Paint);
            // 
            // 収録データファイルの結合ToolStripMenuItem
            // 
            収録データファイルの結合ToolStripMenuItem.Name = "収録データファイルの結合ToolStripMenuItem";
            収録データファイルの結合ToolStripMenuItem.ShowShortcutKeys = false;
            収録データファイルの結合ToolStripMenuItem.Size = new Size(304, 22);
            収録データファイルの結合ToolStripMenuItem.Text = "収録データファイルの結合";
            収録データファイルの結合ToolStripMenuItem.Click += new EventHandler(収録データファイルの結合IToolStripMenuItem_Click);
            収録データファイルの結合ToolStripMenuItem.Paint += new PaintEventHandler(ToolStripMenuItem_Paint);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(301, 6);
            // 
            // 自動システムバックアップファイルの出力ToolStripMenuItem
            // 
            自動システムバックアップファイルの出力ToolStripMenuItem.Name = "自動システムバックアップファイルの出力ToolStripMenuItem";
            自動システムバックアップファイルの出力ToolStripMenuItem.Size = new Size(304, 22);
            自動システムバックアップファイルの出力ToolStripMenuItem.Text = "自動システムバックアップファイルの出力";
            自動システムバックアップファイルの出力ToolStripMenuItem.Click += new EventHandler(自動システムバックアップファイルの出力ToolStripMenuItem_Click);
            自動システムバックアップファイルの出力ToolStripMenuItem.Paint += new PaintEventHandler(ToolStripMenuItem_Paint);
            // 
            // システムバックアップToolStripMenuItem
            // 
            システムバックアップToolStripMenuItem.Name = "システムバックアップToolStripMenuItem";
            システムバックアップToolStripMenuItem.ShowShortcutKeys = false;
            システムバックアップToolStripMenuItem.Size = new Size(304, 22);
            システムバックアップToolStripMenuItem.Text = "システムバックアップ";
            システムバックアップToolStripMenuItem.Click += new EventHandler(システムバックアップToolStripMenuItem_Click);
            システムバックアップToolStripMenuItem.Paint += new PaintEventHandler(ToolStripMenuItem_Paint);
            // 
            // バックアップファイルの確認と復元ToolStripMenuItem
            // 
            バックアップファイルの確認と復元ToolStripMenuItem.Name = "バックアップファイルの確認と復元ToolStripMenuItem";
            バックアップファイルの確認と復元ToolStripMenuItem.ShowShortcutKeys = false;
            バックアップファイルの確認と復元ToolStripMenuItem.Size = new Size(304, 22);
            バックアップファイルの確認と復元ToolStripMenuItem.Text = "バックアップファイルの確認と復元";
            バックアップファイルの確認と復元ToolStripMenuItem.Click += new EventHandler(バックアップファイルの確認と復元ToolStripMenuItem_Click);
            バックアップファイルの確認と復元ToolStripMenuItem.Paint += new PaintEventHandler(ToolStripMenuItem_Paint);
            // 
            // toolStripSeparator11
            // 
            toolStripSeparator11.Name = "toolStripSeparator11";
            toolStripSeparator11.Size = new Size(301, 6);
            // 
            // 終了ToolStripMenuItem
            // 
            終了ToolStripMenuItem.Name = "終了ToolStripMenuItem";
            終了ToolStripMenuItem.ShowShortcutKeys = false;
            終了ToolStripMenuItem.Size = new Size(304, 22);
            終了ToolStripMenuItem.Text = "終了";
            終了ToolStripMenuItem.Click += new EventHandler(終了ToolStripMenuItem_Click);
            終了ToolStripMenuItem.Paint += new PaintEventHandler(ToolStripMenuItem_Paint);
            // 
            // 履歴ToolStripMenuItem
            // 
            履歴ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            操作履歴ToolStripMenuItem,
            警報履歴ToolStripMenuItem});
            履歴ToolStripMenuItem.Name = "履歴ToolStripMenuItem";
            履歴ToolStripMenuItem.ShowShortcutKeys = false;
            履歴ToolStripMenuItem.Size = new Size(44, 22);
            履歴ToolStripMenuItem.Text = "履歴";
            // 
            // 操作履歴ToolStripMenuItem
            // 
            操作履歴ToolStripMenuItem.Name = "操作履歴ToolStripMenuItem";
            操作履歴ToolStripMenuItem.ShowShortcutKeys = false;
            操作履歴ToolStripMenuItem.Size = new Size(116, 22);
            操作履歴ToolStripMenuItem.Text = "操作履歴";
            操作履歴ToolStripMenuItem.Click += new EventHandler(操作履歴ToolStripMenuItem_Click);
            操作履歴ToolStripMenuItem.MouseEnter += new EventHandler(操作履歴ToolStripMenuItem_MouseEnter);
            操作履歴ToolStripMenuItem.MouseLeave += new EventHandler(操作履歴ToolStripMenuItem_MouseLeave);
            操作履歴ToolStripMenuItem.Paint += new PaintEventHandler(ToolStripMenuItem_Paint);
            // 
            // 警報履歴ToolStripMenuItem
            // 
            警報履歴ToolStripMenuItem.Name = "警報履歴ToolStripMenuItem";
            警報履歴ToolStripMenuItem.ShowShortcutKeys = false;
            警報履歴ToolStripMenuItem.Size = new Size(116, 22);
            警報履歴ToolStripMenuItem.Text = "警報履歴";
            警報履歴ToolStripMenuItem.Click += new EventHandler(警報履歴ToolStripMenuItem_Click);
            警報履歴ToolStripMenuItem.MouseEnter += new EventHandler(警報履歴ToolStripMenuItem_MouseEnter);
            警報履歴ToolStripMenuItem.MouseLeave += new EventHandler(警報履歴ToolStripMenuItem_MouseLeave);
            警報履歴ToolStripMenuItem.Paint += new PaintEventHandler(ToolStripMenuItem_Paint);
            // 
            // 管理ToolStripMenuItem
            // 
            管理ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            ログインアウトToolStripMenuItem,
            toolStripSeparator4,
            ユーザ管理ToolStripMenuItem,
            セキュリティToolStripMenuItem});
            管理ToolStripMenuItem.Name = "管理ToolStripMenuItem";
            管理ToolStripMenuItem.ShowShortcutKeys = false;
            管理ToolStripMenuItem.Size = new Size(44, 22);
            管理ToolStripMenuItem.Text = "管理";
            // 
            // ログインアウトToolStripMenuItem
            // 
            ログインアウトToolStripMenuItem.Name = "ログインアウトToolStripMenuItem";
            ログインアウトToolStripMenuItem.ShowShortcutKeys = false;
            ログインアウトToolStripMenuItem.Size = new Size(140, 22);
            ログインアウトToolStripMenuItem.Text = "ログアウト";
            ログインアウトToolStripMenuItem.Click += new EventHandler(ログインアウトToolStripMenuItem_Click);
            ログインアウトToolStripMenuItem.Paint += new PaintEventHandler(ToolStripMenuItem_Paint);
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new Size(137, 6);
            // 
            // ユーザ管理ToolStripMenuItem
            // 
            ユーザ管理ToolStripMenuItem.Name = "ユーザ管理ToolStripMenuItem";
            ユーザ管理ToolStripMenuItem.ShowShortcutKeys = false;
            ユーザ管理ToolStripMenuItem.Size = new Size(140, 22);
            ユーザ管理ToolStripMenuItem.Text = "ユーザ管理";
            ユーザ管理ToolStripMenuItem.Click += new EventHandler(ユーザ管理ToolStripMenuItem_Click);
            ユーザ管理ToolStripMenuItem.Paint += new PaintEventHandler(ToolStripMenuItem_Paint);
            // 
            // セキュリティToolStripMenuItem
            // 
            セキュリティToolStripMenuItem.Name = "セキュリティToolStripMenuItem";
            セキュリティToolStripMenuItem.ShowShortcutKeys = false;
            セキュリティToolStripMenuItem.Size = new Size(140, 22);
            セキュリティToolStripMenuItem.Text = "セキュリティ";
            セキュリティToolStripMenuItem.Click += new EventHandler(セキュリティToolStripMenuItem_Click);
            セキュリティToolStripMenuItem.Paint += new PaintEventHandler(ToolStripMenuItem_Paint);
            // 
            // ヘルプToolStripMenuItem
            // 
            ヘルプToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            取扱説明書の表示ToolStripMenuItem,
            toolStripSeparator10,
            バージョン情報ToolStripMenuItem});
            ヘルプToolStripMenuItem.Name = "ヘルプToolStripMenuItem";
            ヘルプToolStripMenuItem.ShowShortcutKeys = false;
            ヘルプToolStripMenuItem.Size = new Size(56, 22);
            ヘルプToolStripMenuItem.Text = "ヘルプ";
            // 
            // 取扱説明書の表示ToolStripMenuItem
            // 
            取扱説明書の表示ToolStripMenuItem.Name = "取扱説明書の表示ToolStripMenuItem";
            取扱説明書の表示ToolStripMenuItem.ShowShortcutKeys = false;
            取扱説明書の表示ToolStripMenuItem.Size = new Size(164, 22);
            取扱説明書の表示ToolStripMenuItem.Text = "取扱説明書の表示";
            取扱説明書の表示ToolStripMenuItem.Click += new EventHandler(取扱説明書の表示ToolStripMenuItem_Click);
            取扱説明書の表示ToolStripMenuItem.Paint += new PaintEventHandler(ToolStripMenuItem_Paint);
            // 
            // toolStripSeparator10
            // 
            toolStripSeparator10.Name = "toolStripSeparator10";
            toolStripSeparator10.Size = new Size(161, 6);
            // 
            // バージョン情報ToolStripMenuItem
            // 
            バージョン情報ToolStripMenuItem.Name = "バージョン情報ToolStripMenuItem";
            バージョン情報ToolStripMenuItem.ShowShortcutKeys = false;
            バージョン情報ToolStripMenuItem.Size = new Size(164, 22);
            バージョン情報ToolStripMenuItem.Text = "バージョン情報";
            バージョン情報ToolStripMenuItem.Click += new EventHandler(バージョン情報ToolStripMenuItem_Click);
            バージョン情報ToolStripMenuItem.Paint += new PaintEventHandler(ToolStripMenuItem_Paint);
            // 
            // デバッグToolStripMenuItem
            // 
            デバッグToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            Modbus出力ToolStripMenuItem,
            送信器手動登録ToolStripMenuItem,
            警報データToolStripMenuItem,
            収録データテキストToolStripMenuItem,
            通信トリガ監視ToolStripMenuItem,
            btnModemRealtimeAccess,
            toolStripSeparator3,
            リセットToolStripMenuItem,
            toolStripSeparator9,
            SQLServerDb手動保存ToolStripMenuItem,
            履歴一括追加ToolStripMenuItem,
            SQLServer電子記録保存ToolStripMenuItem});
            デバッグToolStripMenuItem.Name = "デバッグToolStripMenuItem";
            デバッグToolStripMenuItem.Size = new Size(68, 22);
            デバッグToolStripMenuItem.Text = "デバッグ";
            // 
            // Modbus出力ToolStripMenuItem
            // 
            Modbus出力ToolStripMenuItem.Name = "Modbus出力ToolStripMenuItem";
            Modbus出力ToolStripMenuItem.Size = new Size(211, 22);
            Modbus出力ToolStripMenuItem.Text = "Modbus出力";
            Modbus出力ToolStripMenuItem.Click += new EventHandler(Modbus出力ToolStripMenuItem_Click);
            // 
            // 送信器手動登録ToolStripMenuItem
            // 
            送信器手動登録ToolStripMenuItem.Name = "送信器手動登録ToolStripMenuItem";
            送信器手動登録ToolStripMenuItem.Size = new Size(211, 22);
            送信器手動登録ToolStripMenuItem.Text = "送信器手動登録";
            送信器手動登録ToolStripMenuItem.Click += new EventHandler(送信器手動登録ToolStripMenuItem_Click);
            // 
            // 警報データToolStripMenuItem
            // 
            警報データToolStripMenuItem.Name = "警報データToolStripMenuItem";
            警報データToolStripMenuItem.Size = new Size(211, 22);
            警報データToolStripMenuItem.Text = "警報データテキスト";
            警報データToolStripMenuItem.Click += new EventHandler(警報データテキストToolStripMenuItem_Click);
            // 
            // 収録データテキストToolStripMenuItem
            // 
            収録データテキストToolStripMenuItem.Name = "収録データテキストToolStripMenuItem";
            収録データテキストToolStripMenuItem.Size = new Size(211, 22);
            収録データテキストToolStripMenuItem.Text = "収録データテキスト";
            収録データテキストToolStripMenuItem.Click += new EventHandler(収録データテキストToolStripMenuItem_Click);
            // 
            // 通信トリガ監視ToolStripMenuItem
            // 
            通信トリガ監視ToolStripMenuItem.Name = "通信トリガ監視ToolStripMenuItem";
            通信トリガ監視ToolStripMenuItem.Size = new Size(211, 22);
            通信トリガ監視ToolStripMenuItem.Text = "通信トリガ監視";
            通信トリガ監視ToolStripMenuItem.Click += new EventHandler(通信トリガ監視ToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(208, 6);
            // 
            // リセットToolStripMenuItem
            // 
            リセットToolStripMenuItem.Name = "リセットToolStripMenuItem";
            リセットToolStripMenuItem.Size = new Size(211, 22);
            リセットToolStripMenuItem.Text = "リセット";
            リセットToolStripMenuItem.Click += new EventHandler(リセットToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            toolStripSeparator9.Name = "toolStripSeparator9";
            toolStripSeparator9.Size = new Size(208, 6);
            // 
            // SQLServerDb手動保存ToolStripMenuItem
            // 
            SQLServerDb手動保存ToolStripMenuItem.Name = "SQLServerDb手動保存ToolStripMenuItem";
            SQLServerDb手動保存ToolStripMenuItem.Size = new Size(211, 22);
            SQLServerDb手動保存ToolStripMenuItem.Text = "SQLServerDb手動保存";
            SQLServerDb手動保存ToolStripMenuItem.Click += new EventHandler(SQLServerDb手動保存ToolStripMenuItem_Click);
            // 
            // 履歴一括追加ToolStripMenuItem
            // 
            履歴一括追加ToolStripMenuItem.Name = "履歴一括追加ToolStripMenuItem";
            履歴一括追加ToolStripMenuItem.Size = new Size(211, 22);
            履歴一括追加ToolStripMenuItem.Text = "履歴一括追加";
            履歴一括追加ToolStripMenuItem.Click += new EventHandler(履歴一括追加ToolStripMenuItem_Click);
            // 
            // SQLServer電子記録保存ToolStripMenuItem
            // 
            SQLServer電子記録保存ToolStripMenuItem.Name = "SQLServer電子記録保存ToolStripMenuItem";
            SQLServer電子記録保存ToolStripMenuItem.Size = new Size(211, 22);
            SQLServer電子記録保存ToolStripMenuItem.Text = "SQLServer電子記録保存";
            SQLServer電子記録保存ToolStripMenuItem.Click += new EventHandler(SQLServer電子記録保存ToolStripMenuItem_Click);
            //
            // btnWarning
            // 
            btnWarning.BackColor = Color.Bisque;
            btnWarning.FlatStyle = FlatStyle.Popup;
            btnWarning.FlushColor = Color.Tomato;
            btnWarning.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 128);
            btnWarning.ForeColor = Color.Black;
            btnWarning.Interval = 1000;
            btnWarning.Location = new Point(402, 1);
            btnWarning.Name = "btnWarning";
            btnWarning.OffColor = Color.DarkGray;
            btnWarning.Size = new Size(238, 23);
            btnWarning.TabIndex = 28;
            btnWarning.Text = "警報監視停止中";
            btnWarning.TextOffColor = Color.White;
            btnWarning.UseVisualStyleBackColor = false;
            btnWarning.Click += new EventHandler(btnWarning_Click);
            // 
            // toolTip1
            // 
            toolTip1.AutoPopDelay = 7000;
            toolTip1.InitialDelay = 300;
            toolTip1.ReshowDelay = 100;
            // 
            // treeNetwork
            // 
            treeNetwork.AllowDrop = true;
            treeNetwork.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right));
            treeNetwork.BackColor = SystemColors.Control;
            treeNetwork.BorderStyle = BorderStyle.FixedSingle;
            treeNetwork.DrawMode = TreeViewDrawMode.OwnerDrawAll;
            treeNetwork.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
            treeNetwork.ForeColor = SystemColors.WindowText;
            treeNetwork.Indent = 42;
            treeNetwork.ItemHeight = 50;
            treeNetwork.Location = new Point(144, 26);
            treeNetwork.Name = "treeNetwork";
            treeNetwork.Size = new Size(863, 654);
            treeNetwork.TabIndex = 1;
            // 
            // imgList
            // 
            imgList.ImageStream = ((ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            imgList.TransparentColor = Color.Transparent;
            imgList.Images.SetKeyName(0, "icon_PC.ico");
            imgList.Images.SetKeyName(1, "icon_親.ico");
            imgList.Images.SetKeyName(2, "icon_子.ico");
            // 
            // cmsPC
            // 
            cmsPC.Items.AddRange(new ToolStripItem[] {
            PC設定ToolStripMenuItem,
            toolStripSeparator14,
            受信器手動登録ToolStripMenuItem,
            受信器自動登録ToolStripMenuItem,
            toolStripSeparator15,
            収録データ自動収集停止開始ToolStripMenuItem,
            toolStripSeparator18,
            ログ出力ToolStripMenuItem});
            cmsPC.Name = "contextMenuStrip1";
            cmsPC.RenderMode = ToolStripRenderMode.System;
            cmsPC.ShowImageMargin = false;
            cmsPC.Size = new Size(184, 132);
            cmsPC.Opening += new System.ComponentModel.CancelEventHandler(cmsPC_Opening);
            // 
            // PC設定ToolStripMenuItem
            // 
            PC設定ToolStripMenuItem.Name = "PC設定ToolStripMenuItem";
            PC設定ToolStripMenuItem.Size = new Size(183, 22);
            PC設定ToolStripMenuItem.Text = "PC設定";
            PC設定ToolStripMenuItem.Click += new EventHandler(PC設定ToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            toolStripSeparator14.Name = "toolStripSeparator14";
            toolStripSeparator14.Size = new Size(180, 6);
            // 
            // 受信器手動登録ToolStripMenuItem
            // 
            受信器手動登録ToolStripMenuItem.Name = "受信器手動登録ToolStripMenuItem";
            受信器手動登録ToolStripMenuItem.Size = new Size(183, 22);
            受信器手動登録ToolStripMenuItem.Text = "受信器手動登録";
            受信器手動登録ToolStripMenuItem.Click += new EventHandler(受信器手動登録ToolStripMenuItem_Click);
            // 
            // 受信器自動登録ToolStripMenuItem
            // 
            受信器自動登録ToolStripMenuItem.Name = "受信器自動登録ToolStripMenuItem";
            受信器自動登録ToolStripMenuItem.Size = new Size(183, 22);
            受信器自動登録ToolStripMenuItem.Text = "受信器自動登録";
            受信器自動登録ToolStripMenuItem.Click += new EventHandler(受信器自動登録ToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            toolStripSeparator15.Name = "toolStripSeparator15";
            toolStripSeparator15.Size = new Size(180, 6);
            // 
            // 収録データ自動収集停止開始ToolStripMenuItem
            // 
            収録データ自動収集停止開始ToolStripMenuItem.Name = "収録データ自動収集停止開始ToolStripMenuItem";
            収録データ自動収集停止開始ToolStripMenuItem.Size = new Size(183, 22);
            収録データ自動収集停止開始ToolStripMenuItem.Text = "収録データ自動収集停止";
            収録データ自動収集停止開始ToolStripMenuItem.Click += new EventHandler(収録データ自動収集停止開始ToolStripMenuItem_Click);
            // 
            // toolStripSeparator18
            // 
            toolStripSeparator18.Name = "toolStripSeparator18";
            toolStripSeparator18.Size = new Size(180, 6);
            toolStripSeparator18.Visible = false;
            // 
            // ログ出力ToolStripMenuItem
            // 
            ログ出力ToolStripMenuItem.Name = "ログ出力ToolStripMenuItem";
            ログ出力ToolStripMenuItem.Size = new Size(183, 22);
            ログ出力ToolStripMenuItem.Text = "ログ出力";
            ログ出力ToolStripMenuItem.Visible = false;
            ログ出力ToolStripMenuItem.Click += new EventHandler(エラーログ出力ToolStripMenuItem_Click);
            // 
            // cmsTransmitterMenu
            // 
            cmsTransmitterMenu.Items.AddRange(new ToolStripItem[] {
            送信器設定ToolStripMenuItem,
            toolStripSeparator6,
            中継器に設定ToolStripMenuItem,
            toolStripSeparator7,
            追加ToolStripMenuItem,
            無線テスト通信ToolStripMenuItem1,
            切り取りToolStripMenuItem,
            貼り付けToolStripMenuItem,
            削除ToolStripMenuItem1});
            cmsTransmitterMenu.Name = "contextMenuStrip1";
            cmsTransmitterMenu.RenderMode = ToolStripRenderMode.System;
            cmsTransmitterMenu.ShowImageMargin = false;
            cmsTransmitterMenu.Size = new Size(136, 170);
            cmsTransmitterMenu.Opening += new System.ComponentModel.CancelEventHandler(cmsTransmitterMenu_Opening);
            // 
            // 送信器設定ToolStripMenuItem
            // 
            送信器設定ToolStripMenuItem.Name = "送信器設定ToolStripMenuItem";
            送信器設定ToolStripMenuItem.Size = new Size(135, 22);
            送信器設定ToolStripMenuItem.Text = "送信器設定";
            送信器設定ToolStripMenuItem.Click += new EventHandler(送信器設定ToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new Size(132, 6);
            // 
            // 中継器に設定ToolStripMenuItem
            // 
            中継器に設定ToolStripMenuItem.Name = "中継器に設定ToolStripMenuItem";
            中継器に設定ToolStripMenuItem.Size = new Size(135, 22);
            中継器に設定ToolStripMenuItem.Text = "中継器に変更";
            中継器に設定ToolStripMenuItem.Click += new EventHandler(中継器に設定ToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            toolStripSeparator7.Name = "toolStripSeparator7";
            toolStripSeparator7.Size = new Size(132, 6);
            // 
            // 追加ToolStripMenuItem
            // 
            追加ToolStripMenuItem.Name = "追加ToolStripMenuItem";
            追加ToolStripMenuItem.ShowShortcutKeys = false;
            追加ToolStripMenuItem.Size = new Size(135, 22);
            追加ToolStripMenuItem.Text = "追加";
            追加ToolStripMenuItem.Visible = false;
            // 
            // 無線テスト通信ToolStripMenuItem1
            // 
            無線テスト通信ToolStripMenuItem1.Enabled = false;
            無線テスト通信ToolStripMenuItem1.Name = "無線テスト通信ToolStripMenuItem1";
            無線テスト通信ToolStripMenuItem1.Size = new Size(135, 22);
            無線テスト通信ToolStripMenuItem1.Text = "無線テスト通信";
            無線テスト通信ToolStripMenuItem1.Click += new EventHandler(無線テスト通信ToolStripMenuItem1_Click);
            // 
            // 切り取りToolStripMenuItem
            // 
            切り取りToolStripMenuItem.Name = "切り取りToolStripMenuItem";
            切り取りToolStripMenuItem.Size = new Size(135, 22);
            切り取りToolStripMenuItem.Text = "切り取り";
            切り取りToolStripMenuItem.Visible = false;
            // 
            // 貼り付けToolStripMenuItem
            // 
            貼り付けToolStripMenuItem.Name = "貼り付けToolStripMenuItem";
            貼り付けToolStripMenuItem.Size = new Size(135, 22);
            貼り付けToolStripMenuItem.Text = "貼り付け";
            貼り付けToolStripMenuItem.Visible = false;
            // 
            // 削除ToolStripMenuItem1
            // 
            削除ToolStripMenuItem1.Name = "削除ToolStripMenuItem1";
            削除ToolStripMenuItem1.ShortcutKeys = Keys.Delete;
            削除ToolStripMenuItem1.ShowShortcutKeys = false;
            削除ToolStripMenuItem1.Size = new Size(135, 22);
            削除ToolStripMenuItem1.Text = "削除";
            削除ToolStripMenuItem1.Click += new EventHandler(削除ToolStripMenuItem_Click);
            // 
            // cmsReceiverMenu
            // 
            cmsReceiverMenu.Items.AddRange(new ToolStripItem[] {
            受信器設定ToolStripMenuItem,
            受信器接続再設定ToolStripMenuItem,
            toolStripSeparator13,
            無線経路保存ToolStripMenuItem,
            無線経路を元に戻すToolStripMenuItem,
            送信器を全て削除ToolStripMenuItem,
            toolStripSeparator12,
            受信器接点警報クリアRToolStripMenuItem,
            送信器登録ToolStripMenuItem,
            テストメール送信ToolStripMenuItem,
            toolStripSeparator16,
            メール履歴表示ToolStripMenuItem,
            時計履歴ToolStripMenuItem,
            toolStripSeparator17,
            送信器一括設定ToolStripMenuItem,
            無線経路をファイルに保存ToolStripMenuItem,
            無線経路をファイルから取り込むToolStripMenuItem,
            toolStripSeparator8,
            追加toolStripMenuItem1,
            貼り付けPToolStripMenuItem,
            受信器削除ToolStripMenuItem});
            cmsReceiverMenu.Name = "contextMenuStrip1";
            cmsReceiverMenu.RenderMode = ToolStripRenderMode.System;
            cmsReceiverMenu.ShowImageMargin = false;
            cmsReceiverMenu.Size = new Size(244, 386);
            cmsReceiverMenu.Opening += new System.ComponentModel.CancelEventHandler(cmsReceiverMenu_Opening);
            // 
            // 受信器設定ToolStripMenuItem
            // 
            受信器設定ToolStripMenuItem.Name = "受信器設定ToolStripMenuItem";
            受信器設定ToolStripMenuItem.Size = new Size(243, 22);
            受信器設定ToolStripMenuItem.Text = "受信器設定";
            受信器設定ToolStripMenuItem.Click += new EventHandler(受信器設定ToolStripMenuItem_Click);
            // 
            // 受信器接続再設定ToolStripMenuItem
            // 
            受信器接続再設定ToolStripMenuItem.Name = "受信器接続再設定ToolStripMenuItem";
            受信器接続再設定ToolStripMenuItem.Size = new Size(243, 22);
            受信器接続再設定ToolStripMenuItem.Text = "受信器接続再設定";
            受信器接続再設定ToolStripMenuItem.Click += new EventHandler(受信器接続再設定ToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            toolStripSeparator13.Name = "toolStripSeparator13";
            toolStripSeparator13.Size = new Size(240, 6);
            // 
            // 無線経路保存ToolStripMenuItem
            // 
            無線経路保存ToolStripMenuItem.Name = "無線経路保存ToolStripMenuItem";
            無線経路保存ToolStripMenuItem.Size = new Size(243, 22);
            無線経路保存ToolStripMenuItem.Text = "無線経路保存";
            無線経路保存ToolStripMenuItem.Click += new EventHandler(無線経路保存ToolStripMenuItem_Click);
            無線経路保存ToolStripMenuItem.MouseEnter += new EventHandler(無線経路保存ToolStripMenuItem_MouseEnter);
            無線経路保存ToolStripMenuItem.MouseLeave += new EventHandler(無線経路保存ToolStripMenuItem_MouseLeave);
            // 
            // 無線経路を元に戻すToolStripMenuItem
            // 
            無線経路を元に戻すToolStripMenuItem.Enabled = false;
            無線経路を元に戻すToolStripMenuItem.Name = "無線経路を元に戻すToolStripMenuItem";
            無線経路を元に戻すToolStripMenuItem.ShortcutKeyDisplayString = "";
            無線経路を元に戻すToolStripMenuItem.Size = new Size(243, 22);
            無線経路を元に戻すToolStripMenuItem.Text = "無線経路を元に戻す";
            無線経路を元に戻すToolStripMenuItem.Click += new EventHandler(無線経路を元に戻すToolStripMenuItem_Click);
            無線経路を元に戻すToolStripMenuItem.MouseEnter += new EventHandler(無線経路を元に戻すToolStripMenuItem_MouseEnter);
            無線経路を元に戻すToolStripMenuItem.MouseLeave += new EventHandler(無線経路を元に戻すToolStripMenuItem_MouseLeave);
            // 
            // 送信器を全て削除ToolStripMenuItem
            // 
            送信器を全て削除ToolStripMenuItem.Name = "送信器を全て削除ToolStripMenuItem";
            送信器を全て削除ToolStripMenuItem.Size = new Size(243, 22);
            送信器を全て削除ToolStripMenuItem.Text = "送信器を全て削除（デバッグ専用）";
            送信器を全て削除ToolStripMenuItem.Visible = false;
            送信器を全て削除ToolStripMenuItem.Click += new EventHandler(送信器を全て削除ToolStripMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            toolStripSeparator12.Name = "toolStripSeparator12";
            toolStripSeparator12.Size = new Size(240, 6);
            // 
            // 受信器接点警報クリアRToolStripMenuItem
            // 
            受信器接点警報クリアRToolStripMenuItem.Name = "受信器接点警報クリアRToolStripMenuItem";
            受信器接点警報クリアRToolStripMenuItem.Size = new Size(243, 22);
            受信器接点警報クリアRToolStripMenuItem.Text = "受信器接点警報クリア";
            受信器接点警報クリアRToolStripMenuItem.Click += new EventHandler(受信器接点警報クリアToolStripMenuItem_Click);
            // 
            // 送信器登録ToolStripMenuItem
            // 
            送信器登録ToolStripMenuItem.Name = "送信器登録ToolStripMenuItem";
            送信器登録ToolStripMenuItem.Size = new Size(243, 22);
            送信器登録ToolStripMenuItem.Text = "送信器手動登録";
            送信器登録ToolStripMenuItem.Click += new EventHandler(送信器登録ToolStripMenuItem_Click);
            // 
            // テストメール送信ToolStripMenuItem
            // 
            テストメール送信ToolStripMenuItem.Name = "テストメール送信ToolStripMenuItem";
            テストメール送信ToolStripMenuItem.Size = new Size(243, 22);
            テストメール送信ToolStripMenuItem.Text = "テストメール送信";
            テストメール送信ToolStripMenuItem.Click += new EventHandler(テストメール送信ToolStripMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            toolStripSeparator16.Name = "toolStripSeparator16";
            toolStripSeparator16.Size = new Size(240, 6);
            // 
            // メール履歴表示ToolStripMenuItem
            // 
            メール履歴表示ToolStripMenuItem.Name = "メール履歴表示ToolStripMenuItem";
            メール履歴表示ToolStripMenuItem.Size = new Size(243, 22);
            メール履歴表示ToolStripMenuItem.Text = "メール履歴";
            メール履歴表示ToolStripMenuItem.Click += new EventHandler(メール履歴表示ToolStripMenuItem_Click);
            // 
            // 時計履歴ToolStripMenuItem
            // 
            時計履歴ToolStripMenuItem.Name = "時計履歴ToolStripMenuItem";
            時計履歴ToolStripMenuItem.Size = new Size(243, 22);
            時計履歴ToolStripMenuItem.Text = "時計履歴";
            時計履歴ToolStripMenuItem.Click += new EventHandler(時計履歴ToolStripMenuItem_Click);
            // 
            // toolStripSeparator17
            // 
            toolStripSeparator17.Name = "toolStripSeparator17";
            toolStripSeparator17.Size = new Size(240, 6);
            // 
            // 送信器一括設定ToolStripMenuItem
            // 
            送信器一括設定ToolStripMenuItem.Name = "送信器一括設定ToolStripMenuItem";
            送信器一括設定ToolStripMenuItem.Size = new Size(243, 22);
            送信器一括設定ToolStripMenuItem.Text = "送信器一括設定";
            送信器一括設定ToolStripMenuItem.Click += new EventHandler(送信器一括設定ToolStripMenuItem_Click);
            // 
            // 無線経路をファイルに保存ToolStripMenuItem
            // 
            無線経路をファイルに保存ToolStripMenuItem.Name = "無線経路をファイルに保存ToolStripMenuItem";
            無線経路をファイルに保存ToolStripMenuItem.Size = new Size(243, 22);
            無線経路をファイルに保存ToolStripMenuItem.Text = "無線経路をファイルに保存";
            無線経路をファイルに保存ToolStripMenuItem.Click += new EventHandler(無線経路をファイルに保存ToolStripMenuItem_Click);
            // 
            // 無線経路をファイルから取り込むToolStripMenuItem
            // 
            無線経路をファイルから取り込むToolStripMenuItem.Name = "無線経路をファイルから取り込むToolStripMenuItem";
            無線経路をファイルから取り込むToolStripMenuItem.Size = new Size(243, 22);
            無線経路をファイルから取り込むToolStripMenuItem.Text = "無線経路をファイルから読み込み";
            無線経路をファイルから取り込むToolStripMenuItem.Click += new EventHandler(無線経路をファイルから取り込むToolStripMenuItem_Click);
            //
            // toolStripSeparator8
            //
            toolStripSeparator8.Name = "toolStripSeparator8";
            toolStripSeparator8.Size = new Size(240, 6);
            // 
            // 追加toolStripMenuItem1
            // 
            追加toolStripMenuItem1.Name = "追加toolStripMenuItem1";
            追加toolStripMenuItem1.Size = new Size(243, 22);
            追加toolStripMenuItem1.Text = "追加";
            追加toolStripMenuItem1.Visible = false;
            // 
            // 貼り付けPToolStripMenuItem
            // 
            貼り付けPToolStripMenuItem.Name = "貼り付けPToolStripMenuItem";
            貼り付けPToolStripMenuItem.Size = new Size(243, 22);
            貼り付けPToolStripMenuItem.Text = "貼り付け";
            貼り付けPToolStripMenuItem.Visible = false;
            // 
            // 受信器削除ToolStripMenuItem
            // 
            受信器削除ToolStripMenuItem.Name = "受信器削除ToolStripMenuItem";
            受信器削除ToolStripMenuItem.Size = new Size(243, 22);
            受信器削除ToolStripMenuItem.Text = "削除";
            受信器削除ToolStripMenuItem.Click += new EventHandler(受信器削除ToolStripMenuItem_Click);
            // 
            // cmsList
            // 
            cmsList.Items.AddRange(new ToolStripItem[] {
            削除ToolStripMenuItem2});
            cmsList.Name = "contextMenuStrip1";
            cmsList.RenderMode = ToolStripRenderMode.System;
            cmsList.ShowImageMargin = false;
            cmsList.Size = new Size(68, 26);
            cmsList.Closed += new ToolStripDropDownClosedEventHandler(cmsList_Closed);
            cmsList.Opened += new EventHandler(cmsList_Opened);
            // 
            // 削除ToolStripMenuItem2
            // 
            削除ToolStripMenuItem2.Name = "削除ToolStripMenuItem2";
            削除ToolStripMenuItem2.ShortcutKeys = Keys.Delete;
            削除ToolStripMenuItem2.ShowShortcutKeys = false;
            削除ToolStripMenuItem2.Size = new Size(67, 22);
            削除ToolStripMenuItem2.Text = "削除";
            削除ToolStripMenuItem2.Click += new EventHandler(削除ToolStripMenuItem2_Click);
            // 
            // lstRooting
            // 
            lstRooting.AllowDrop = true;
            lstRooting.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)));
            lstRooting.BackColor = SystemColors.ControlLight;
            lstRooting.BorderStyle = BorderStyle.FixedSingle;
            lstRooting.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 128);
            lstRooting.LargeImageList = imgList;
            lstRooting.Location = new Point(0, 26);
            lstRooting.MultiSelect = false;
            lstRooting.Name = "lstRooting";
            lstRooting.Size = new Size(144, 654);
            lstRooting.TabIndex = 2;
            lstRooting.UseCompatibleStateImageBehavior = false;
            lstRooting.View = View.List;
            // 
            // statusStrip1
            // 
            statusStrip1.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            statusStrip1.Items.AddRange(new ToolStripItem[] {
            statuslabel1,
            statuslabel2,
            statuslabel3,
            statuslabel4,
            statuslabel5,
            statuslabel6});

            statusStrip1.Location = new Point(0, 680);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(1007, 22);           
            statusStrip1.TabIndex = 41;
            statusStrip1.Text = "statusStrip1";
            // 
            // statuslabel1
            // 
            statuslabel1.AutoSize = false;
            statuslabel1.BorderSides = ToolStripStatusLabelBorderSides.Right;
            statuslabel1.BorderStyle = Border3DStyle.RaisedOuter;
            statuslabel1.Name = "statuslabel1";
            statuslabel1.Size = new Size(350, 17);
            statuslabel1.Text = "メッセージ1";
            statuslabel1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // statuslabel2
            // 
            statuslabel2.Name = "statuslabel2";
            statuslabel2.Size = new Size(56, 17);
            statuslabel2.Text = "メッセージ2";
            statuslabel2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // statuslabel3
            // 
            statuslabel3.Name = "statuslabel3";
            statuslabel3.Size = new Size(56, 17);
            statuslabel3.Text = "メッセージ3";
            // 
            // statuslabel4
            // 
            statuslabel4.Name = "statuslabel4";
            statuslabel4.Size = new Size(56, 17);
            statuslabel4.Text = "メッセージ4";
            // 
            // statuslabel5
            // 
            statuslabel5.Name = "statuslabel5";
            statuslabel5.Size = new Size(56, 17);
            statuslabel5.Text = "メッセージ5";
            // 
            // statuslabel6
            // 
            statuslabel6.Name = "statuslabel6";
            statuslabel6.Size = new Size(56, 17);
            statuslabel6.Text = "メッセージ6";
            // 
            // lblTimeOut
            // 
            lblTimeOut.AutoSize = true;
            lblTimeOut.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, 128);
            lblTimeOut.Location = new Point(846, 8);
            lblTimeOut.Name = "lblTimeOut";
            lblTimeOut.Size = new Size(103, 12);
            lblTimeOut.TabIndex = 42;
            lblTimeOut.Text = "無操作経過時間：";
            lblTimeOut.Visible = false;
            // 
            // frmMenu
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            ClientSize = new Size(1007, 702);
            
            Controls.Add(lblTimeOut);
            Controls.Add(btnWarning);
            Controls.Add(statusStrip1);  
            Controls.Add(treeNetwork);
            Controls.Add(menuStrip1);
            Controls.Add(lstRooting);
            FormBorderStyle = FormBorderStyle.Sizable;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            KeyPreview = true;
            MainMenuStrip = menuStrip1;
            Margin = new Padding(4);
            MaximizeBox = true;
            MinimizeBox = true;
            MinimumSize = new Size(500, 300);
            this.Name = "frmMenu";
            this.Text = "MD8srセキュリティ機能付きアプリケーションソフト Ethernet版";
            FormClosed += new FormClosedEventHandler(frmMenu_FormClosed);
            FormClosing += new FormClosingEventHandler(frmMenu_FormClosing);
            Load += new EventHandler(frmMenu_Load);
            Shown += new EventHandler(frmMenu_Shown);
            KeyDown += new KeyEventHandler(frmMenu_KeyDown);
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            cmsPC.ResumeLayout(false);
            cmsTransmitterMenu.ResumeLayout(false);
            cmsReceiverMenu.ResumeLayout(false);
            cmsList.ResumeLayout(false);
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
