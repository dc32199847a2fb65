/*
 * Holds the menu form's nested types and its capacity checks. ChildForm keeps one reference per
 * child window, Counter keeps tick counts advanced by CountUp, and MessageFilter refreshes the
 * form's user-idle timestamp on input. The three checks show warnings through frmMessageDialog and
 * share the dialog references held in m_frm, so a modeless warning still on screen is focused or
 * makes a later check return early instead of opening a second one. SystemDriveDBSizeCheckMessage
 * returns false when it warns, while the two SQL checks query the size through m_dbthread and
 * always return true. GetFormatSizeString turns their raw numbers into unit-suffixed text.
 */
using AnalysisMD.ctl;
using System;
using System.Data.SqlClient;
using System.IO;
using System.IO.Ports;
using System.IO.Pipes;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Security.Principal;

namespace AnalysisMD
{
    public partial class frmMenu : BaseForm
    {

        #region 子ウィンドウ
        /// <summary>
        /// 子フォームクラス
        /// </summary>
        public class ChildForm
        {
            public frmCsvExport CsvExport;
            public frmItiran Itiran;
            public frmAlarmSummary AlarmSummary;
            public frmOpSummary OperationSummary;
            public frmGraph TrendGraph;
            public frmEsignature Esignature;
            public frmDataRead DataRead;
            public frmUserAccount UserAccount;
            public frmSecurity Security;
            public frmVersion Version;
            public frmReceiverSummaryMail ReceiverSummaryMail;
            public frmReceiverSummaryClock ReceiverSummaryClock;
            public frmExport Export;
            public frmImport Import;
            public frmReceiverReg ReceiverSearch;
            public frmDBBackUp DBBackUp;
            public frmDBRestore DBRetore;
            public frmFileDialog File;
            public frmLogin Login;
            public frmElectricWaveRetry ElectricWaveRetry;
            /// <summary>
            /// Used by SystemDriveDBSizeCheckMessage for its modeless warning: while it is visible,
            /// a further non-modal check only focuses it and reports false, and each new modeless
            /// warning replaces this reference.
            /// </summary>
            public frmMessageDialog HardDidskSizeDialog;
            /// <summary>
            /// Shared by SQLFILEDBCheck and SQLDBCheck; while it is visible both return true at
            /// once without querying the size. Both read Visible without a null test, so a dialog
            /// instance must be assigned before their first call.
            /// </summary>
            public frmMessageDialog SQLSizeDialog;
            //add-s 2016/08/23 EMDB-R02.01.01 HTMLレポートの容量の警告ソース
            public frmMessageDialog HTMLErrorMessageDialog;
            //add-e 2016/08/23 EMDB-R02.01.01 HTMLレポートの容量の警告ソース
            //add-s 2017/03/02 EMDB-R02.01.08 指摘修正
            public frmMessageDialog CSVErrorMessageDialog;
            //add-e 2017/03/02 EMDB-R02.01.08 指摘修正
            public bool IsClose;
            public Form Dummy;
            public frmWarning Warning;
        }
        #endregion
        
        #region 受信器・送信器自動切り替え
            /// <summary>
            /// アラーム種別
            /// </summary>
            private enum Alarm{
                /// <summary>
                /// Report and Release take the implicit values 1 and 2.
                /// </summary>
                Start = 0,
                Report,
                Release,
            }

            /// <summary>
            /// 10秒カウンタクラス
            /// </summary>
            public class Counter
            {
                /// <summary>
                /// 秒数のカウント用配列
                /// </summary>
                public int[] Count;

                /// <summary>
                /// ウォッチがはいっているかどうか
                /// </summary>
                public bool isWatch;

                /// <summary>
                /// 削除フラグ
                /// </summary>
                public bool isDelete;

                /// <summary>
                /// ログ警告メール送信の経過時間
                /// </summary>
                public int logwarningCount;

                /// <summary>
                /// ユーザアカウントのアクセス無し時間検索用
                /// </summary>
                public int userlogoutcount;

                /// <summary>
                /// ユーザアカウントのアクセスロックの時間検索用
                /// </summary>
                public int userlockcount;

                /// <summary>
                /// CSV自動出力の経過時間
                /// </summary>
                public int csvautocount;

                /// <summary>
                /// FTP送信の経過時間
                /// </summary>
                public int ftpcount;

                /// <summary>
                /// ログ監視の経過時間
                /// </summary>
                public int logwatchcount;

                /// <summary>
                /// 一覧メール監視の経過時間
                /// </summary>
                public int itiranmailcount;

                /// <summary>
                /// コンストラクタ
                /// </summary>
                public Counter()
                {
                    // Uses the same reset as later callers, so a new Counter and a reset one start
                    // in the same state.
                    CountZero();
                }

                /// <summary>
                /// 配列カウンタを０にする
                /// </summary>
                public void CountZero()
                {
                    // A fresh six-element array replaces the old one, so anyone still holding the
                    // previous array keeps its old counts; CountUp can advance at most these six
                    // slots.
                    Count = new int[6];
                    for (int i = 0; i < Count.Length; ++i) Count[i] = 0;
                    isDelete = false;

                    // 【要求仕様120】⑤ログ監視を開始されている場合 イベントログの監視を10秒間隔で行う
                    // 通信Timerのカウントごとに確認を行う
                    logwatchcount = 0;

                    // 一覧メールが設定されている場合 設定日時になった時点でメール送信を行う
                    itiranmailcount = 0;

                    logwarningCount = 0;
                    csvautocount = 0;
                    ftpcount = 0;
                    userlogoutcount = 0;
                    userlockcount = 0;
                    // CountUp never changes isWatch or logwatchcount, so only this reset touches
                    // them within Counter.
                    isWatch = false;
                }

                /// <summary>
                /// カウントアップ
                /// </summary>
                /// <param name="count">増やしたい秒数のカウント数</param>
                public void CountUp(int count)
                {
                    // Only the first count slots advance: CountUp(2) turns {0,0,0,0,0,0} into
                    // {1,1,0,0,0,0}. A count above 6 indexes past the array and throws, while zero
                    // or a negative count leaves the array alone and still advances the named
                    // counters below.
                    for (int i = 0; i < count; ++i)
                    {
                        Count[i]++;                        
                    }

                    // ユーザログオフ5秒間隔
                    userlogoutcount++;

                    // ユーザロック5秒間隔
                    userlockcount++;

                    // CSV出力5秒間隔
                    csvautocount++;

                    // FTP容量監視
                    ftpcount++;

                    // ログ削除警告メールカウンタ
                    logwarningCount++;

                    // 一覧メールカウンタ
                    itiranmailcount++;
                }
            }
        #endregion

        #region コンストラクタ

            #region 子フォーム

        /// <summary>
        /// Warns when the drive holding the settings path has free space at or below dbsize bytes
        /// and returns false in that case. isModal chooses between a blocking dialog owned by frm
        /// and disposed after closing, or a modeless one kept in m_frm.HardDidskSizeDialog. Returns
        /// true when space suffices, when the root or drive is unavailable, or when any exception
        /// occurs, because the catch swallows everything.
        /// </summary>
        public bool SystemDriveDBSizeCheckMessage(Form frm,bool isModal, string addmsg, long dbsize)
        {
                PCData pcdata = new PCData();

                try
                {
                    // GetPathRoot reduces the settings path to its drive root, so the free-space
                    // test covers the whole drive that holds the settings.
                    string drive = Path.GetPathRoot(pcdata.DEFAULT_SETTINGPATH);
                    if (Directory.Exists(drive))
                    {
                        MessageBoxDelegate dele = new MessageBoxDelegate(MessageBox.Show);

                        DriveInfo info = new DriveInfo(drive);

                        if (info.IsReady)
                        {

                            // Equality counts as too little space. Example: 500 MB free against a
                            // dbsize of 2,147,483,648 warns; the detail text formats bytes from
                            // index 0 with base 1024, so that size divides three times to 2 and
                            // shows as 2GB.
                            if (info.TotalFreeSpace <= dbsize)
                            {
                                if (!isModal)
                                {
                                    // A modeless warning already on screen is brought forward
                                    // rather than duplicated, and false is still returned so the
                                    // caller treats space as short. The modal path makes no such
                                    // visibility test.
                                    if (m_frm.HardDidskSizeDialog.Visible)
                                    {
                                        m_frm.HardDidskSizeDialog.Focus();
                                        return false;
                                    }
                                }
                                if (isModal)
                                {
                                    frmMessageDialog msg = new frmMessageDialog();
                                    msg.Title = m_title;
                                    msg.DBThread = m_dbthread;
                                    msg.User = m_data.User;
                                    msg.Class = "データ容量制限";
                                    msg.DetailMsg = "ハードディスク容量：" + GetFormatSizeString(info.TotalFreeSpace, 1024, "#,##0.##") + "\r\n" +
                                                    "データベースファイル容量：" + GetFormatSizeString(dbsize, 1024, "#,##0.##");
                                    msg.ContentMsg = "ハードディスク容量警告ダイアログ確認";
                                    msg.Message = addmsg + "ハードディスクの空き容量が足りません。\r\n\r\n" +
                                                           "データベースファイルサイズ以上の\r\n" + 
                                                           "ハードディスクの空き容量を確保して下さい。";
                                    // ShowDialog blocks until the user closes the dialog, after
                                    // which the local instance is disposed; the modeless path
                                    // below keeps its dialog alive through m_frm instead.
                                    msg.ShowDialog(frm);
                                    msg.Dispose();
                                }
                                else
                                {
                                    this.m_frm.HardDidskSizeDialog = new frmMessageDialog();
                                    this.m_frm.HardDidskSizeDialog.Title = m_title;
                                    this.m_frm.HardDidskSizeDialog.DBThread = m_dbthread;
                                    this.m_frm.HardDidskSizeDialog.User = m_data.User;
                                    this.m_frm.HardDidskSizeDialog.Class = "データ容量制限";
                                    this.m_frm.HardDidskSizeDialog.DetailMsg = "ハードディスク容量：" + GetFormatSizeString(info.TotalFreeSpace, 1024, "#,##0.##") + "\r\n" +
                                                    "データベースファイル容量：" + GetFormatSizeString(dbsize, 1024, "#,##0.##");
                                    this.m_frm.HardDidskSizeDialog.ContentMsg = "ハードディスク容量警告ダイアログ確認";
                                    this.m_frm.HardDidskSizeDialog.Message = addmsg + "ハードディスクの空き容量が足りません。\r\n\r\n" +
                                                           "データベースファイルサイズ以上の\r\n" +
                                                           "ハードディスクの空き容量を確保して下さい。";
                                    this.m_frm.HardDidskSizeDialog.Show(frm);
                                }
                                return false;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
                // Reached when space suffices, the root or drive is unavailable, or an exception
                // was swallowed.
                return true;
        }

        /// <summary>
        /// Queries the size with DBSizeThread(1) and, unless checks are disabled, shows the
        /// reached-limit warning at 10230 or more and the approaching-limit warning at 9830.4 or
        /// more. The value is formatted starting from the M unit, so it is treated as megabytes.
        /// Every path returns true, so a caller cannot tell from the result whether a warning was
        /// shown.
        /// </summary>
        public bool SQLFILEDBCheck(Form frm, bool isModal)
        {
            #region DB確認
            if (this.m_frm.SQLSizeDialog.Visible)
            {
                return true;
            }
            float fileSize = 0.0f;
        
            // The configured timeout is copied onto the thread before the size query so the query
            // runs with it.
            m_dbthread.DBTimeOut = m_data.PC.DBTimeOut;

                fileSize = m_dbthread.DBSizeThread(1);
                    
            // 警告表示を無視する場合
            if ((m_data.SQLserverVersion == "SQL Server 2012") ||
                    (m_data.SQLserverVersion == "SQL Server 2014") ||
                    (m_data.SQLserverVersion == "SQL Server 2016"))
            {
                // IsSqlCheck lives on the shared PC settings, so setting it disables the warnings
                // for this call and for every later call reading the same settings; nothing in
                // this code clears it again.
                m_data.PC.IsSqlCheck = true;
            }
            if (!m_data.PC.IsSqlCheck)
            {
                // １０GB以上の場合
                if (fileSize >= 10230)
                {
                    this.m_frm.SQLSizeDialog = new frmMessageDialog();
                    this.m_frm.SQLSizeDialog.Title = m_title;
                    this.m_frm.SQLSizeDialog.DBThread = m_dbthread;
                    this.m_frm.SQLSizeDialog.User = m_data.User;
                    this.m_frm.SQLSizeDialog.Class = "データ容量制限";
                    this.m_frm.SQLSizeDialog.DetailMsg = "データベース容量：" + GetFormatSizeString(fileSize, 1024, "#,##0.00", 2);
                    this.m_frm.SQLSizeDialog.ContentMsg = "電子記録データベース容量警告ダイアログ確認";
                    this.m_frm.SQLSizeDialog.Message = "電子記録データベースの総容量が制限値(10GB)に\r\n到達しました。\r\n電子記録が保存されません。";
                    // Modal display blocks on frm until the dialog closes; modeless display
                    // returns at once and leaves the dialog visible, which makes the next check
                    // return early.
                    if (isModal)
                    {
                        this.m_frm.SQLSizeDialog.ShowDialog(frm);
                    }
                    else
                    {
                        this.m_frm.SQLSizeDialog.Show(frm);
                    }
                }
                // 9800MB以上の場合
                else if (fileSize >= 9830.4)
                {
                    this.m_frm.SQLSizeDialog = new frmMessageDialog();
                    this.m_frm.SQLSizeDialog.Title = m_title;
                    this.m_frm.SQLSizeDialog.DBThread = m_dbthread;
                    this.m_frm.SQLSizeDialog.User = m_data.User;
                    this.m_frm.SQLSizeDialog.Class = "データ容量制限";
                    this.m_frm.SQLSizeDialog.DetailMsg = "データベース容量：" + GetFormatSizeString(fileSize, 1024, "#,##0.##",2);
                    this.m_frm.SQLSizeDialog.ContentMsg = "電子記録データベース容量警告ダイアログ確認";
                    this.m_frm.SQLSizeDialog.Message = "電子記録データベースの総容量が制限値(10GB)に\r\n近づきました。\r\n「電子記録・署名」にて電子記録の削除操作を行って\r\nデータベースに保存できる容量を増やすことをお勧めします。\r\n" +
                                                    "現在のデータ容量は「ヘルプ」で確認できます。\r\n";
                    if (isModal)
                    {
                        this.m_frm.SQLSizeDialog.ShowDialog(frm);
                    }
                    else
                    {
                        this.m_frm.SQLSizeDialog.Show(frm);
                    }
                }
            #endregion
            }
            return true;
        }

        /// <summary>
        /// データベース容量チェック
        /// </summary>
        public bool SQLDBCheck(Form frm, bool isModal)
        {
            #region DB確認
            // Follows the same flow as SQLFILEDBCheck, but queries with DBSizeThread(2) and uses
            // 10240 as the reached-limit threshold.
            if (this.m_frm.SQLSizeDialog.Visible)
            {
                return true;
            }
            m_dbthread.DBTimeOut = m_data.PC.DBTimeOut;
            // Compared in megabytes: 10240 or more is the reached-limit case, 9830.4 up to just
            // below 10240 is the approaching case, and anything smaller shows nothing.
            float fileSize = m_dbthread.DBSizeThread(2);

            // 警告表示を無視する場合
            if ((m_data.SQLserverVersion == "SQL Server 2012") ||
                    (m_data.SQLserverVersion == "SQL Server 2014") ||
                    (m_data.SQLserverVersion == "SQL Server 2016"))
            {
                m_data.PC.IsSqlCheck = true;
            }
            if (!m_data.PC.IsSqlCheck)
            {
            // １０GB以上の場合
            if (fileSize >= 10240)
            {
                this.m_frm.SQLSizeDialog = new frmMessageDialog();
                this.m_frm.SQLSizeDialog.Title = m_title;
                this.m_frm.SQLSizeDialog.DBThread = m_dbthread;
                this.m_frm.SQLSizeDialog.User = m_data.User;
                this.m_frm.SQLSizeDialog.DetailMsg = "データベース容量：" + GetFormatSizeString(fileSize, 1024, "#,##0.00", 2);
                this.m_frm.SQLSizeDialog.ContentMsg = "データベース容量警告ダイアログ確認";
                this.m_frm.SQLSizeDialog.Message = "データベースの総容量が制限値(10GB)に到達しました。\r\n" +
                                                "収録データ、履歴等が保存されません。\r\n" +
                                                "「収録データファイルの分割」操作によりデータ削除を行うか\r\n" +
                                                "「PC設定」にて送信器の削除操作を行って下さい\r\n" +
                                                "現在のデータ容量は「ヘルプ」で確認できます。\r\n";
                if (isModal)
                {
                    this.m_frm.SQLSizeDialog.ShowDialog(frm);
                }
                else
                {
                    this.m_frm.SQLSizeDialog.Show(frm);
                }
            }
            // 9800MB以上の場合
            else if (fileSize >= 9830.4)
            {
                this.m_frm.SQLSizeDialog = new frmMessageDialog();
                this.m_frm.SQLSizeDialog.Title = m_title;
                this.m_frm.SQLSizeDialog.DBThread = m_dbthread;
                this.m_frm.SQLSizeDialog.User = m_data.User;
                this.m_frm.SQLSizeDialog.DetailMsg = "データベース容量：" + GetFormatSizeString(fileSize, 1024, "#,##0.##",2);
                this.m_frm.SQLSizeDialog.ContentMsg = "データベース容量警告ダイアログ確認";
                this.m_frm.SQLSizeDialog.Message = "データベースの総容量が制限値(10GB)に近づきました。\r\n" +
                                                "「収録データファイルの分割」操作によりデータ削除を行うか\r\n" +
                                                "「PC設定」にて送信器の削除操作を行って\r\n" +
                                                "データベースに保存できる容量を増やすことをお勧めします。\r\n" +
                                                "現在のデータ容量は「ヘルプ」で確認できます。\r\n";
                if (isModal)
                {
                    this.m_frm.SQLSizeDialog.ShowDialog(frm);
                }
                else
                {
                    this.m_frm.SQLSizeDialog.Show(frm);
                }
            }
            }
            #endregion
            return true;
        }
            
        /// <summary>
        /// カンマ・単位付きのファイルサイズを取得
        /// </summary>
        /// <param name="size">ファイルサイズ</param>
        public string GetFormatSizeString(float size, int p,string specifier)
        {
            // A starting index of 0 means size is taken as bytes.
            return GetFormatSizeString(size, p, specifier,0);
        }

        /// <summary>
        /// カンマ・単位付きのファイルサイズを取得
        /// </summary>
        /// <param name="size">ファイルサイズ</param>
        public string GetFormatSizeString(float size, int p, string specifier,int index)
        {
            // index selects the starting unit; a final index past these nine suffixes shows - in
            // place of a letter.
            string[] suffix = { "", "K", "M", "G", "T", "P", "E", "Z", "Y" };

            // Each division by p moves one unit up until size falls below p. For example, 1536
            // with p 1024 becomes 1.5 at index 1 and formats as 1.5KB with #,##0.##. p must exceed
            // 1, otherwise a size of at least p never drops below it and the loop does not end;
            // negative sizes skip the loop.
            while (size >= p)
            {
                size /= p;
                ++index;
            }
            return string.Format("{0}{1}B", size.ToString(specifier), index < suffix.Length ? suffix[index] : "-");
        }

        #endregion

        #endregion

        #region メッセージフィルター
        /// <summary>
        /// As an IMessageFilter it sees messages before dispatch and stamps m_frm.dtUserTimeOut
        /// with the current time on input. MenuForm must be set before the first matching message
        /// arrives, because each one dereferences m_frm.
        /// </summary>
        public class MessageFilter : System.Windows.Forms.IMessageFilter
        {
            private frmMenu m_frm;

            /// <summary>
            /// Holds the last coordinates seen, both starting at zero; a 0x0200 message carrying
            /// the same coordinates does not refresh the timestamp.
            /// </summary>
            private int m_x;
            private int m_y;

            public frmMenu MenuForm
            {
                set 
                {
                    m_frm = value;
                }
            }
            public bool PreFilterMessage(ref System.Windows.Forms.Message m)
            {

                if (m.Msg == 0x0200)
                {
                    // The high 16 bits of LParam are compared with m_x and the low 16 bits with
                    // m_y. For example, LParam 0x00640032 gives 100 for m_x and 50 for m_y.
                    if (Convert.ToInt32(m.LParam.ToInt64() >> 16 & 0xffff) != m_x ||
                        Convert.ToInt32(m.LParam.ToInt64() & 0xffff) != m_y)
                    {
                        m_frm.dtUserTimeOut = System.DateTime.Now;
                        m_x = Convert.ToInt32(m.LParam.ToInt64() >> 16 & 0xffff);
                        m_y = Convert.ToInt32(m.LParam.ToInt64() & 0xffff);
    
                    }

                }
                // Messages 0x100 and 0x206 refresh the timestamp unconditionally, without any
                // position test.
                if (m.Msg == 0x100 || m.Msg == 0x206)
                {
                    m_frm.dtUserTimeOut = System.DateTime.Now;
                }

                // Returning false lets every message continue to normal dispatch, so the filter
                // only observes.
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Matches the four-argument MessageBox.Show overload, which SystemDriveDBSizeCheckMessage
        /// binds to it.
        /// </summary>
        private delegate DialogResult MessageBoxDelegate(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

        private static Object lockObj = new Object();
    }
}
