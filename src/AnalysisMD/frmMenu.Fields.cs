/*
 * Declares the fields of frmMenu that frmMenu_Designer.cs and the pieces frmMenu.cs and
 * frmMenu.<Part>.cs use but no piece declares: the designer's own components
 * container (BaseForm's is private) and the controls and menu items its InitializeComponent
 * creates, then the shared data, the child forms, the tree, the counters, the watch timer and the
 * state flags. Dispose frees the components container as a designer file would.
 */
using System.ComponentModel;
using System.Windows.Forms;
using AnalysisMD.ctl;

namespace AnalysisMD
{
    public partial class frmMenu
    {
        #region デザイナのコントロール

        /// <summary>
        /// The designer container that InitializeComponent fills. Disposing it disposes the
        /// components added to it, and it stays null until assigned, which is why Dispose checks
        /// it.
        /// </summary>
        private IContainer components;

        private MenuStrip menuStrip1;
        private ToolStripMenuItem 操作ToolStripMenuItem;
        private ToolStripMenuItem 一覧ToolStripMenuItem;
        private ToolStripMenuItem 収録データ収集DToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem CSV出力ToolStripMenuItem;
        private ToolStripMenuItem トレンドグラフToolStripMenuItem;
        private ToolStripMenuItem 電子記録署名ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem 収録データファイルの分割ToolStripMenuItem;
        private ToolStripMenuItem 収録データファイルの結合ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem 自動システムバックアップファイルの出力ToolStripMenuItem;
        private ToolStripMenuItem システムバックアップToolStripMenuItem;
        private ToolStripMenuItem バックアップファイルの確認と復元ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem 終了ToolStripMenuItem;
        private ToolStripMenuItem 履歴ToolStripMenuItem;
        private ToolStripMenuItem 操作履歴ToolStripMenuItem;
        private ToolStripMenuItem 警報履歴ToolStripMenuItem;
        private ToolStripMenuItem 管理ToolStripMenuItem;
        private ToolStripMenuItem ログインアウトToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem ユーザ管理ToolStripMenuItem;
        private ToolStripMenuItem セキュリティToolStripMenuItem;
        private ToolStripMenuItem ヘルプToolStripMenuItem;
        private ToolStripMenuItem 取扱説明書の表示ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem バージョン情報ToolStripMenuItem;
        private ToolStripMenuItem デバッグToolStripMenuItem;
        private ToolStripMenuItem Modbus出力ToolStripMenuItem;
        private ToolStripMenuItem 送信器手動登録ToolStripMenuItem;
        private ToolStripMenuItem 警報データToolStripMenuItem;
        private ToolStripMenuItem 収録データテキストToolStripMenuItem;
        private ToolStripMenuItem 通信トリガ監視ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem リセットToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem SQLServerDb手動保存ToolStripMenuItem;
        private ToolStripMenuItem 履歴一括追加ToolStripMenuItem;
        private ToolStripMenuItem SQLServer電子記録保存ToolStripMenuItem;
        /// <summary>
        /// The alarm indicator. WarningState sets its Text, Blink and Sound and starts or stops the
        /// flashing. FlushWarning compares its Text with 警報発生 to decide whether to release, so that
        /// text has to stay the same in both places.
        /// </summary>
        private FlushButton btnWarning;
        /// <summary>
        /// WarningState clears btnWarning's tooltip by setting it to an empty string when the alarm
        /// is released.
        /// </summary>
        private ToolTip toolTip1;
        private ExTreeView treeNetwork;
        private ImageList imgList;
        private ContextMenuStrip cmsPC;
        private ToolStripMenuItem PC設定ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem 受信器手動登録ToolStripMenuItem;
        private ToolStripMenuItem 受信器自動登録ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem 収録データ自動収集停止開始ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripMenuItem ログ出力ToolStripMenuItem;
        private ContextMenuStrip cmsTransmitterMenu;
        private ToolStripMenuItem 送信器設定ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem 中継器に設定ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem 追加ToolStripMenuItem;
        private ToolStripMenuItem 無線テスト通信ToolStripMenuItem1;
        private ToolStripMenuItem 切り取りToolStripMenuItem;
        private ToolStripMenuItem 貼り付けToolStripMenuItem;
        private ToolStripMenuItem 削除ToolStripMenuItem1;
        private ContextMenuStrip cmsReceiverMenu;
        private ToolStripMenuItem 受信器設定ToolStripMenuItem;
        private ToolStripMenuItem 受信器接続再設定ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem 無線経路保存ToolStripMenuItem;
        private ToolStripMenuItem 無線経路を元に戻すToolStripMenuItem;
        private ToolStripMenuItem 送信器を全て削除ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem 受信器接点警報クリアRToolStripMenuItem;
        private ToolStripMenuItem 送信器登録ToolStripMenuItem;
        private ToolStripMenuItem テストメール送信ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripMenuItem メール履歴表示ToolStripMenuItem;
        private ToolStripMenuItem 時計履歴ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripMenuItem 送信器一括設定ToolStripMenuItem;
        private ToolStripMenuItem 無線経路をファイルに保存ToolStripMenuItem;
        private ToolStripMenuItem 無線経路をファイルから取り込むToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem 追加toolStripMenuItem1;
        private ToolStripMenuItem 貼り付けPToolStripMenuItem;
        private ToolStripMenuItem 受信器削除ToolStripMenuItem;
        private ContextMenuStrip cmsList;
        private ToolStripMenuItem 削除ToolStripMenuItem2;
        private ListView lstRooting;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statuslabel1;
        private ToolStripStatusLabel statuslabel2;
        private ToolStripStatusLabel statuslabel3;
        private ToolStripStatusLabel statuslabel4;
        private ToolStripStatusLabel statuslabel5;
        private ToolStripStatusLabel statuslabel6;
        private Label lblTimeOut;
        /// <summary>
        /// A Windows Forms timer whose Tick runs on the UI thread. This differs from the
        /// System.Threading.Timer m_tmrWatch below, whose callbacks run on thread-pool threads and
        /// must reach controls through Invoke or BeginInvoke, as FlushWarning does.
        /// </summary>
        private System.Windows.Forms.Timer timer1;

        #endregion

        #region 作業用

        // 共通データ (コンストラクタで受け取る)
        private GlobalData m_data;

        // 子フォーム (InitData で作成; frmMenu.NestedTypesAndDbChecks.cs の入れ子クラス)
        private frmMenu.ChildForm m_frm;

        // ネットワークツリー (InitData で作成)
        private RoutingTree m_tree;

        // メッセージ表示 (InitData で作成)
        private Message m_msg;

        // 経過時間カウンタ (InitData で作成)
        private Counter m_counter;

        // 100ms 監視タイマ (StartSystem で作成)
        private System.Threading.Timer m_tmrWatch;

        // 未接続の送信器 (予備送信器リスト)
        private ExTreeNode[] m_nodNoneTransmitter;

        // 切り取った送信器ノード
        private ExTreeNode m_nodeCopy;

        #endregion

        #region フラグ

        // 収録データ収集
        private bool m_islogautocollected;
        private bool m_islogmanualcollected;
        private bool m_islogDataAuto;
        private bool m_islogOneCollect;
        private bool m_logcancel;

        // CSV 出力・グラフ印刷・インポート・エクスポート中
        private bool m_iscsvwrite;
        private bool m_isgraphprint;
        private bool m_isimport;
        private bool m_isexport;

        // CSV 自動出力・一覧メール・一覧 HTML/CSV 出力
        private bool m_isautocsvstart;
        /// <summary>
        /// WriteMonitorDataMail sets this flag when the current minute matches the mail schedule. A
        /// mail goes out only when this flag and IsItiranOneMail are both true, and sending clears
        /// both.
        /// </summary>
        private bool m_isautomailstart;
        private bool m_isItiranHtml;
        private bool m_isItiranCSV;

        // FTP 送信
        private bool m_isFtpOne;
        private bool m_isFtpFtpStart;

        // バックアップ・復元・再起動
        private bool m_isBackUpAuto;
        private bool m_isBackUpStart;
        private bool m_isBackUpOne;
        private bool m_isDBSize;
        private bool m_IsRestore;
        private bool m_IsRestoreOK;
        private bool m_isRestart;

        // 受信器自動登録・再接続のブロードキャスト
        private bool m_isrBloadCastAutoReg;
        private bool m_isrBloadCastReConnEnd;

        // 監視
        private bool m_isWatchStop;
        private bool m_isWatchError;
        private bool m_isTerminalFlagRead;

        // 警報出力 (点滅・外部プログラム) 済み
        private bool m_oneflush;

        // ログイン画面表示中・エンジニアリングキー処理中・OS シャットダウン
        private bool m_isLoginForm;
        private bool m_iskey;
        private bool m_systemShutdown;

        #endregion

        /// <summary>
        /// This releases the designer container before the base class disposes the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is false when the call comes from a finalizer, where managed objects must
            // not be touched. The null check covers a container that was never assigned.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // This must run on both paths so that Form and BaseForm release their own resources,
            // including the window handle.
            base.Dispose(disposing);
        }
    }
}
