/*
 * PCData keeps the viewer's settings as private fields. Each field's initializer is its default,
 * and each has a plain get/set property with no range or null checks, so any value assigned is
 * kept exactly. The constructor creates the five mail templates and points the CSV, FTP and HTML
 * paths at the per-user documents folder; every other field keeps its initializer. Clone makes a
 * shallow copy, so the copy shares the DataTables, Hashtables, mail array and DBTimeOut object
 * with the original. DBTimeOut groups six database timeout integers and clones the same way.
 */
using System;
using System.Net.Sockets;

namespace AnalysisMD
{
    public class PCData
    {
        /// <summary>
        /// DateTime.Now is taken once, when the PCData object is built, not when BaseTime is read,
        /// and Clone copies that same instant.
        /// </summary>
        private DateTime m_baseTime = DateTime.Now;
        private bool m_isWizard = false;
        private bool m_isEngineering = false;
        /// <summary>
        /// Starts at 256 unless a caller sets DBVersion; nothing in this class reads or checks the
        /// value.
        /// </summary>
        private int m_dbversion = 256;
        /// <summary>
        /// Rebuilt on every read from the roaming application-data folder plus a fixed subfolder,
        /// joined by plain string concatenation with no trailing backslash.
        /// </summary>
        public string DEFAULT_SETTINGPATH { get { return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\JALVALOR\MDSeries8"; } }
        /// <summary>
        /// Same build as DEFAULT_SETTINGPATH but rooted in the Personal (My Documents) folder; the
        /// constructor copies this string into three path fields.
        /// </summary>
        public string DEFAULT_SAVEPATH { get { return Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\JALVALOR\MDSeries8"; } }
        /// <summary>
        /// 基準時刻
        /// </summary>
        public DateTime BaseTime { get { return m_baseTime; } set { m_baseTime = value; } }

        /// <summary>
        /// ウィザード実行フラグ
        /// </summary>
        public bool IsWizard { get { return m_isWizard; } set { m_isWizard = value; } }
        /// <summary>
        /// エンジニアリング表示フラグ
        /// </summary>
        public bool IsEngineering { get { return m_isEngineering; } set { m_isEngineering = value; } }
        /// <summary>
        /// データベースバージョン
        /// </summary>
        public int DBVersion { get { return m_dbversion; } set { m_dbversion = value; } }



        /// <summary>
        /// Each typed table starts as a new empty instance, so the property returns null only if a
        /// caller assigns null; the setter swaps the reference and does not copy rows.
        /// </summary>
        private ds.dsLogData.ユーザ一覧DataTable m_tbuser = new ds.dsLogData.ユーザ一覧DataTable();
        /// <summary>
        ///ユーザ DataTable _
        /// </summary>
        public ds.dsLogData.ユーザ一覧DataTable TbUser { get { return m_tbuser; } set { m_tbuser = value; } }

        // #Region "受信器名称Hash"
        private System.Collections.Hashtable m_receiverName = new System.Collections.Hashtable();
        /// <summary>
        ///受信器名称Hash  Key=受信器通番
        /// </summary>
        public System.Collections.Hashtable ReceiverName { get { return m_receiverName; } set { m_receiverName = value; } }
        // #End Region
        private ds.dsLogData.受信器設定DataTable m_tbrcv = new ds.dsLogData.受信器設定DataTable();
        /// <summary>
        ///受信器設定　DataTable _
        /// </summary>
        public ds.dsLogData.受信器設定DataTable TbRcv { get { return m_tbrcv; } set { m_tbrcv = value; } }
        /// <summary>
        /// Registration data is held in its own table, apart from TbRcv, and both start empty;
        /// nothing here links their rows.
        /// </summary>
        private ds.dsLogData.受信器登録情報DataTable m_tbrcvreg = new ds.dsLogData.受信器登録情報DataTable();
        /// <summary>
        ///受信器登録情報　DataTable _
        /// </summary>
        public ds.dsLogData.受信器登録情報DataTable TbRcvReg { get { return m_tbrcvreg; } set { m_tbrcvreg = value; } }

        // #Region "送信器名称Hash"
        private System.Collections.Hashtable m_transmitterName = new System.Collections.Hashtable();
        /// <summary>
        ///送信器名称Hash Key=送信器通番
        /// </summary>
        public System.Collections.Hashtable TransmitterName { get { return m_transmitterName; } set { m_transmitterName = value; } }
        // #End Region
        private ds.dsLogData.送信器設定DataTable m_tbtrn = new ds.dsLogData.送信器設定DataTable();
        /// <summary>
        ///送信器設定 DataTable _
        /// </summary>
        public ds.dsLogData.送信器設定DataTable TbTrn { get { return m_tbtrn; } set { m_tbtrn = value; } }
        /// <summary>
        /// Spare transmitters get their own table, separate from TbTrn, and it starts empty.
        /// </summary>
        private ds.dsLogData.予備送信器DataTable m_tbunregtrn = new ds.dsLogData.予備送信器DataTable();
        /// <summary>
        ///予備送信器 DataTable _
        /// </summary>
        public ds.dsLogData.予備送信器DataTable TbUnRegtrn { get { return m_tbunregtrn; } set { m_tbunregtrn = value; } }
        /// <summary>
        /// Transmitter units and trend-graph units (TbUnit) are two independent tables; filling one
        /// does not fill the other.
        /// </summary>
        private ds.dsLogData.送信器単位一覧DataTable m_tbTrUnit = new ds.dsLogData.送信器単位一覧DataTable();
        /// <summary>
        ///送信器単位一覧 DataTable
        /// </summary>
        public ds.dsLogData.送信器単位一覧DataTable TbTrUnit { get { return m_tbTrUnit; } set { m_tbTrUnit = value; } }

        private ds.dsLogData.トレンドグラフ単位一覧DataTable m_tbUnit = new ds.dsLogData.トレンドグラフ単位一覧DataTable();
        /// <summary>
        ///トレンドグラフ単位一覧 DataTable
        /// </summary>
        public ds.dsLogData.トレンドグラフ単位一覧DataTable TbUnit { get { return m_tbUnit; } set { m_tbUnit = value; } }

        /// <summary>
        /// Starts as an empty table, like the other DataTables here.
        /// </summary>
        private ds.dsLogData.画面設定DataTable m_tbScreenSetting = new ds.dsLogData.画面設定DataTable();
        /// <summary>
        /// 画面設定情報
        /// </summary>
        public ds.dsLogData.画面設定DataTable TbScreenSetting { get { return m_tbScreenSetting; } set { m_tbScreenSetting = value; } }


        /// <summary>
        /// Every PCData creates its own DBTimeOut, but Clone copies only this reference, so a
        /// timeout changed through a clone also changes in the original unless DBTimeOut.Clone() is
        /// assigned.
        /// </summary>
        private DBTimeOut m_dbtimeout = new DBTimeOut();
        /// <summary>
        /// ＤＢタイムアウト情報
        /// </summary>
        public DBTimeOut DBTimeOut { get { return m_dbtimeout; } set { m_dbtimeout = value; } }

        /// <summary>
        /// Defaults to true; this class does not enforce the startup-only rule in the doc comment,
        /// and the setter accepts a change at any time.
        /// </summary>
        private bool m_isIndex = true;
        /// <summary>
        ///インデックス再構築フラグ　起動時のみ再構成可能とする
        /// </summary>
        public bool IsIndex { get { return m_isIndex; } set { m_isIndex = value; } }
        /// <summary>
        /// Because the type is byte, values cannot go below 0 or above 255; no other range check is
        /// made.
        /// </summary>
        private byte m_fillFactor = 90;
        /// <summary>
        ///インデックス再構築のフィルフィクター値
        /// DefaultValue = 90
        /// </summary>
        public byte FillFactor { get { return m_fillFactor; } set { m_fillFactor = value; } }



        /// <summary>
        /// The cycle is kept as text and starts empty, so callers must parse it and handle the
        /// empty string before any cycle is chosen.
        /// </summary>
        private string m_logCycle = String.Empty;
        /// <summary>
        ///ログ収集周期(1,60）
        /// </summary>
        public string LogCycle { get { return m_logCycle; } set { m_logCycle = value; } }

        /// <summary>
        /// Defaults to false, so log collection is not stopped in a fresh instance.
        /// </summary>
        private bool m_isLogCollectStop = false;
        /// <summary>
        ///ログ収集停止フラグ
        /// </summary>
        public bool IsLogCollectStop { get { return m_isLogCollectStop; } set { m_isLogCollectStop = value; } }

        /// <summary>
        /// The setter accepts any int; values outside 0–31 are not rejected here.
        /// </summary>
        private int m_logDay = 0;
        /// <summary>
        ///ログ収集実行日　毎日だったら0 1～31まで選択可能
        /// </summary>
        public int LogDay { get { return m_logDay; } set { m_logDay = value; } }

        /// <summary>
        /// Only the time of day is meaningful; the 1900-01-01 date fills the rest, so the default
        /// works out to 00:00.
        /// </summary>
        private DateTime m_logTime = new DateTime(1900, 1, 1);
        /// <summary>
        ///ログ収集実行時刻　（０：００～２３：５９）
        /// </summary>
        public DateTime LogTime { get { return m_logTime; } set { m_logTime = value; } }

        /// <summary>
        /// The alarm defaults are: sound off, screen flashing on (IsWarningFlush), mail off
        /// (IsWarningMail).
        /// </summary>
        private bool m_isWarningSound = false;
        /// <summary>
        ///測定値警報音使用フラグ
        /// </summary>
        public bool IsWarningSound { get { return m_isWarningSound; } set { m_isWarningSound = value; } }
        private bool m_isWarningFlush = true;
        /// <summary>
        ///測定値警報画面点滅フラグ
        /// </summary>
        public bool IsWarningFlush { get { return m_isWarningFlush; } set { m_isWarningFlush = value; } }

        private bool m_isWarningMail = false;
        /// <summary>
        ///測定値警報メール送信フラグ
        /// </summary>
        public bool IsWarningMail { get { return m_isWarningMail; } set { m_isWarningMail = value; } }

        /// <summary>
        /// This is an int with default 0; no unit is fixed by this class.
        /// </summary>
        private int m_dataLoss = 0;
        /// <summary>
        ///通信タイムアウト
        /// </summary>
        public int DataLoss { get { return m_dataLoss; } set { m_dataLoss = value; } }

        /// <summary>
        /// Held as an int rather than a bool, defaulting to 0; one value covers the signal-level
        /// and battery-voltage warnings in the doc comment.
        /// </summary>
        private int m_recieverErrMail = 0;
        /// <summary>
        /// 状態変化　信号レベル・送信電池電圧警告・受信電池電圧警告
        /// </summary>
        public int RecieverErrMail { get { return m_recieverErrMail; } set { m_recieverErrMail = value; } }


        /// <summary>
        /// The time-sync defaults are: auto sync on, SNTP correction off (SntpCompensation), use
        /// current PC time off (NowPCTime).
        /// </summary>
        private bool m_clockSync = true;
        /// <summary>
        ///自動時刻合わせ実施フラグ
        /// </summary>
        public bool ClockSync { get { return m_clockSync; } set { m_clockSync = value; } }

        private bool m_sntpCompensation = false;
        /// <summary>
        ///SNTP時刻補正実施フラグ
        /// </summary>
        public bool SntpCompensation { get { return m_sntpCompensation; } set { m_sntpCompensation = value; } }

        private bool m_nowPCTime = false;
        /// <summary>
        ///現時刻PCの時刻合わせ実施フラグ
        /// </summary>
        public bool NowPCTime { get { return m_nowPCTime; } set { m_nowPCTime = value; } }

        /// <summary>
        /// There is no initializer, so this starts at DateTime.MinValue (0001-01-01), unlike the
        /// other time fields here that start at 1900-01-01; code comparing against 1900 treats the
        /// two groups differently.
        /// </summary>
        private DateTime m_clock;
        /// <summary>
        ///時刻合わせ　時刻
        /// </summary>
        public DateTime Clock { get { return m_clock; } set { m_clock = value; } }

        /// <summary>
        /// Also starts at DateTime.MinValue, because there is no initializer.
        /// </summary>
        private DateTime m_manualclock;
        /// <summary>
        ///現時刻でPCの時刻を合わせない場合の時刻
        /// </summary>
        public DateTime ManualClock { get { return m_manualclock; } set { m_manualclock = value; } }

        /// <summary>
        /// Both SNTP server names start empty.
        /// </summary>
        private string m_sntpPrimary = String.Empty;
        /// <summary>
        ///SNTPサーバー１
        /// </summary>
        public string SntpPrimary { get { return m_sntpPrimary; } set { m_sntpPrimary = value; } }
        private string m_sntpSecondary = String.Empty;
        /// <summary>
        ///SNTPサーバー２
        /// </summary>
        public string SntpSecondary { get { return m_sntpSecondary; } set { m_sntpSecondary = value; } }
        private string m_smtpServer = String.Empty;
        /// <summary>
        /// SMTPサーバー
        /// </summary>
        public string SmtpServer { get { return m_smtpServer; } set { m_smtpServer = value; } }
        /// <summary>
        /// Defaults to 25, the standard SMTP port; any int is accepted.
        /// </summary>
        private int m_smtpPortNo = 25;
        /// <summary>
        ///SMTPサーバーのポート番号
        /// </summary>
        public int SmtpPort { get { return m_smtpPortNo; } set { m_smtpPortNo = value; } }
        /// <summary>
        /// There is no initializer, so SMTP-AUTH starts off, while the LOGIN, PLAIN and CRAM-MD5
        /// mechanism flags below all start on.
        /// </summary>
        private bool m_isSmtpAuth;
        /// <summary>
        ///SMTP-AUTH使用フラグ
        /// </summary>
        public bool IsSmtpAuth { get { return m_isSmtpAuth; } set { m_isSmtpAuth = value; } }

        /// <summary>
        /// This flag and m_ispopbeforeSmtp are stored separately with opposite defaults (true and
        /// false); setting one does not change the other.
        /// </summary>
        private bool m_smtpPop = true;
        /// <summary>
        ///POP before SMTP
        /// </summary>
        public bool IsSmtpPop { get { return m_smtpPop; } set { m_smtpPop = value; } }

        private string m_smtpUserID = String.Empty;
        /// <summary>
        ///SMTP-AUTH使用の場合のユーザＩＤ
        /// </summary>
        public string SmtpUserID { get { return m_smtpUserID; } set { m_smtpUserID = value; } }
        private string m_smtpPassword = String.Empty;
        /// <summary>
        ///SMTP-AUTH使用の場合のパスワード
        /// </summary>
        public string SmtpPassword { get { return m_smtpPassword; } set { m_smtpPassword = value; } }


        /// <summary>
        /// The three mechanism flags are independent booleans that all default to true; nothing
        /// here stops all three being turned off.
        /// </summary>
        private bool m_isSmtpAuthLogin = true;
        /// <summary>
        ///SMTP-AUTH認証（LOGIN）フラグ
        /// </summary>
        public bool IsSmtpAuthLogin { get { return m_isSmtpAuthLogin; } set { m_isSmtpAuthLogin = value; } }

        /// <summary>
        ///SMTP-AUTH認証（PLAIN）する
        /// </summary>
        private bool m_isSmtpAuthPlain = true;
        /// <summary>
        ///SMTP-AUTH認証（PLAIN）フラグ
        /// </summary>
        public bool IsSmtpAuthPlain { get { return m_isSmtpAuthPlain; } set { m_isSmtpAuthPlain = value; } }
        /// <summary>
        ///SMTP-AUTH認証（CRAM-MD5）する
        /// </summary>
        private bool m_isSmtpAuthCramMd5 = true;
        /// <summary>
        ///SMTP-AUTH認証（CRAM-MD5）フラグ
        /// </summary>
        public bool IsSmtpAuthCramMd5 { get { return m_isSmtpAuthCramMd5; } set { m_isSmtpAuthCramMd5 = value; } }

        /// <summary>
        /// Units are milliseconds per the doc comments: a 500 ms wait and a 10000 ms (10 s)
        /// timeout.
        /// </summary>
        private int m_smtpWaitTime = 500;
        /// <summary>
        ///SMTPサーバー待ち時間(ｍｓ)
        /// </summary>
        public int SmtpWaitTime { get { return m_smtpWaitTime; } set { m_smtpWaitTime = value; } }
        private int m_smtpTimeOut = 10000;
        /// <summary>
        ///SMTPタイムアウト時間(ｍｓ)
        /// </summary>
        public int SmtpTimeOut { get { return m_smtpTimeOut; } set { m_smtpTimeOut = value; } }

        /// <summary>
        /// This bool and the int SSLTSL are separate fields; SSLTSL has no initializer and so
        /// starts at 0.
        /// </summary>
        private bool m_isSSLPermit = true;
        /// <summary>
        ///SSL.TSL
        /// </summary>
        public bool IsSSLPermit { get { return m_isSSLPermit; } set { m_isSSLPermit = value; } }

        private bool m_isallLine = true;
        /// <summary>
        ///改行ﾌﾟﾚﾌｨｯｸｽ（全ての行にピリオドを付与）
        /// </summary>
        public bool IsAllLine { get { return m_isallLine; } set { m_isallLine = value; } }


        private int m_ssltsl;
        /// <summary>
        ///SSLTSL
        /// </summary>
        public int SSLTSL { get { return m_ssltsl; } set { m_ssltsl = value; } }

        /// <summary>
        /// There is no initializer, so this starts false; it is independent of IsSmtpPop.
        /// </summary>
        private bool m_ispopbeforeSmtp;
        /// <summary>
        ///POP3サーバー認証 SMTPサーバー認証の有効性（False）
        /// </summary>
        public bool IsPopbeforeSmtp { get { return m_ispopbeforeSmtp; } set { m_ispopbeforeSmtp = value; } }

        private string m_popServer = String.Empty;
        /// <summary>
        ///POP before SMTPサーバー名
        /// </summary>
        public string PopServer { get { return m_popServer; } set { m_popServer = value; } }

        private string m_popUserID = String.Empty;
        /// <summary>
        ///POP before SMTPユーザＩＤ
        /// </summary>
        public string PopUserID { get { return m_popUserID; } set { m_popUserID = value; } }
        private string m_popPassword = String.Empty;
        /// <summary>
        ///POP before SMTPパスワード
        /// </summary>
        public string PopPassword { get { return m_popPassword; } set { m_popPassword = value; } }

        /// <summary>
        /// Defaults to 110, the standard POP3 port.
        /// </summary>
        private int m_popPortNo = 110;
        /// <summary>
        ///POP before SMTP ポート番号
        /// </summary>
        public int PopPort { get { return m_popPortNo; } set { m_popPortNo = value; } }
        private string m_fromAddress = String.Empty;
        /// <summary>
        ///From Address
        /// </summary>
        public string FromAddress { get { return m_fromAddress; } set { m_fromAddress = value; } }


        /// <summary>
        /// This stays null until the constructor runs, and then it always holds five entries.
        /// </summary>
        private MailSetting[] m_mails;
        /// <summary>
        ///定型メールデータ配列
        /// </summary>
        public MailSetting[] Mails { get { return m_mails; } set { m_mails = value; } }


        /// <summary>
        /// The empty initializer is overwritten by the constructor with DEFAULT_SAVEPATH, so a new
        /// instance never has an empty CSV path.
        /// </summary>
        private string m_csvAutoPath = String.Empty;
        /// <summary>
        ///CSV自動保存パス
        /// </summary>
        public string CsvAutoPath { get { return m_csvAutoPath; } set { m_csvAutoPath = value; } }
        /// <summary>
        /// There is no initializer, so automatic CSV saving starts off.
        /// </summary>
        private bool m_iscsvAuto;
        /// <summary>
        ///CSV自動保存フラグ
        /// </summary>
        public bool IsCSVAuto { get { return m_iscsvAuto; } set { m_iscsvAuto = value; } }


        /// <summary>
        /// All three CSV times start at 1900-01-01 00:00, which is earlier than any real time a run
        /// would record.
        /// </summary>
        private DateTime m_csvAutoSaveTime = new DateTime(1900, 1, 1);
        /// <summary>
        ///CSV自動保存実行時刻
        /// </summary>
        public DateTime CSVAutoSaveTime { get { return m_csvAutoSaveTime; } set { m_csvAutoSaveTime = value; } }
        private DateTime m_dtcsvend = new DateTime(1900, 1, 1);
        /// <summary>
        ///前回CSV自動保存の終了時刻
        /// </summary>
        public DateTime dtCSVEnd { get { return m_dtcsvend; } set { m_dtcsvend = value; } }
        private DateTime m_dtLogAutoTime = new DateTime(1900, 1, 1);
        /// <summary>
        ///最後にCSV収録した時刻
        /// </summary>
        public DateTime dtLogAutoTime { get { return m_dtLogAutoTime; } set { m_dtLogAutoTime = value; } }

        private string m_monitorMail = String.Empty;
        /// <summary>
        ///モニタ監視時の定型メール
        /// </summary>
        public string MonitorMail { get { return m_monitorMail; } set { m_monitorMail = value; } }
        /// <summary>
        /// Defaults to 1; this class fixes no unit for the interval.
        /// </summary>
        private int m_monitorMailTime = 1;
        /// <summary>
        ///送信間隔
        /// </summary>
        public int MonitorMailTime { get { return m_monitorMailTime; } set { m_monitorMailTime = value; } }


        private bool m_isMonitorPeriod = false;
        /// <summary>
        ///モニタ監視送信時間フラグ
        /// </summary>
        public bool IsMonitorPeriod { get { return m_isMonitorPeriod; } set { m_isMonitorPeriod = value; } }
        /// <summary>
        /// These backup and monitor-mail fields are declared together here, and their properties
        /// follow further down.
        /// </summary>
        private DateTime m_dtMonitorMailStartTime = new DateTime(1900, 1, 1);
        private DateTime m_dtMonitorMailEndTime = new DateTime(1900, 1, 1);
        private DateTime m_dtMonitorMailTime = new DateTime(1900, 1, 1);
        /// <summary>
        /// The backup mode is kept as text, not a flag; the default is a fixed literal, so code
        /// that matches on it must use exactly the same string.
        /// </summary>
        private string m_backup = "無効";
        /// <summary>
        /// The backup defaults are 3 days (BackUpDay) and a 1900-01-01 time (dtBackUpTime).
        /// </summary>
        private int m_backupday = 3;
        private DateTime m_dtBackUpTime = new DateTime(1900, 1, 1);
        /// <summary>
        /// This is a fixed absolute path on the C: drive; unlike the CSV, FTP and HTML paths, it is
        /// not derived from DEFAULT_SAVEPATH and the constructor leaves it unchanged.
        /// </summary>
        private string m_backupPath = "C:\\JALVALOR\\MD8";
        private bool m_isBackUpEncryption = true;
        /// <summary>
        ///モニタ監視メール送信開始時刻
        /// </summary>
        public DateTime dtMonitorMailStartTime { get { return m_dtMonitorMailStartTime; } set { m_dtMonitorMailStartTime = value; } }
        /// <summary>
        ///モニタ監視メール送信終了時刻
        /// </summary>
        public DateTime dtMonitorMailEndTime { get { return m_dtMonitorMailEndTime; } set { m_dtMonitorMailEndTime = value; } }
        /// <summary>
        ///モニタ監視メール送信時刻
        /// </summary>
        public DateTime dtMonitorMailTime { get { return m_dtMonitorMailTime; } set { m_dtMonitorMailTime = value; } }
        /// <summary>
        ///バックアップ設定
        /// </summary>
        public string BackUp { get { return m_backup; } set { m_backup = value; } }
        public int BackUpDay { get { return m_backupday; } set { m_backupday = value; } }
        public DateTime dtBackUpTime { get { return m_dtBackUpTime; } set { m_dtBackUpTime = value; } }
        public string BackUpPath { get { return m_backupPath; } set { m_backupPath = value; } }
        /// <summary>
        ///暗号化フラグ
        /// </summary>
        public bool IsBackUpEncryption { get { return m_isBackUpEncryption; } set { m_isBackUpEncryption = value; } }
        /// <summary>
        /// There is no initializer, so IsSqlCheck starts false.
        /// </summary>
        private bool m_issqlcheck;
        public bool IsSqlCheck { get { return m_issqlcheck; } set { m_issqlcheck = value; } }
        /// <summary>
        /// There is no initializer, so the retry count starts at 0.
        /// </summary>
        private int m_datareadRetry;
        /// <summary>
        ///画面表示　リトライ回数
        /// </summary>
        public int DataReadRetry { get { return m_datareadRetry; } set { m_datareadRetry = value; } }


        /// <summary>
        /// This flag and m_IsFullBackUp both mean full (true) versus differential (false); they are
        /// separate fields, both start true, and nothing here keeps them in step.
        /// </summary>
        private bool m_backupType = true;
        /// <summary>
        ///バックアップタイプ　false差分　true完全
        /// </summary>
        public bool IsBackUpType { get { return m_backupType; } set { m_backupType = value; } }

        /// <summary>
        /// FTP sending starts off; the path is set by the constructor, the port defaults to 21, and
        /// the interval to 10 minutes.
        /// </summary>
        private bool m_isFtp;
        /// <summary>
        ///FTP送信フラグ
        /// </summary>
        public bool IsFTP { get { return m_isFtp; } set { m_isFtp = value; } }
        private string m_ftppath = String.Empty;
        /// <summary>
        ///ＦＴＰ送信パス
        /// </summary>
        public string FTPPath { get { return m_ftppath; } set { m_ftppath = value; } }
        private string m_ftpServer = String.Empty;
        /// <summary>
        ///ＦＴＰ接続サーバー
        /// </summary>
        public string FTPServer { get { return m_ftpServer; } set { m_ftpServer = value; } }
        private int m_ftpPortNo = 21;
        /// <summary>
        ///ポート番号
        /// </summary>
        public int FTPPort { get { return m_ftpPortNo; } set { m_ftpPortNo = value; } }
        private string m_ftpUserId = String.Empty;
        /// <summary>
        ///ＦＴＰ接続ユーザーＩＤ
        /// </summary>
        public string FTPUserId { get { return m_ftpUserId; } set { m_ftpUserId = value; } }
        private string m_ftpPassword = String.Empty;
        /// <summary>
        ///ＦＴＰ接続パスワード
        /// </summary>
        public string FTPPassword { get { return m_ftpPassword; } set { m_ftpPassword = value; } }
        private string m_ftpServerFolder = String.Empty;
        /// <summary>
        ///ＦＴＰ接続フォルダ名
        /// </summary>
        public string FTPServerFolder { get { return m_ftpServerFolder; } set { m_ftpServerFolder = value; } }
        private int m_ftpInterval = 10;
        /// <summary>
        ///FTP送信の時間間隔（分）
        /// </summary>
        public int FTPInterval { get { return m_ftpInterval; } set { m_ftpInterval = value; } }

        /// <summary>
        /// HTML publishing starts off; the constructor sets its file name and path.
        /// </summary>
        private bool m_isHTML;
        /// <summary>
        ///ＨＴＭＬフラグ　※ＨＴＭＬデータをＦＴＰ転送するフラグ
        /// </summary>
        public bool IsHTML { get { return m_isHTML; } set { m_isHTML = value; } }
        private string m_htmlFileName = String.Empty;
        /// <summary>
        ///ＨＴＭＬファイル名
        /// </summary>
        public string HTMLFileName { get { return m_htmlFileName; } set { m_htmlFileName = value; } }
        private string m_htmlPath = String.Empty;
        /// <summary>
        ///ＨＴＭＬパス
        /// </summary>
        public string HTMLPath { get { return m_htmlPath; } set { m_htmlPath = value; } }


        private int m_alarmUpdateCnt = 1;
        /// <summary>
        /// アラーム通知リトライ回数
        /// </summary>
        public int AlarmUpdateCnt { get { return m_alarmUpdateCnt; } set { m_alarmUpdateCnt = value; } }

        /// <summary>
        /// Broadcast is on by default, with a wait of 5, sending to unregistered IPs only on
        /// (IsBloadCastDirected), and a retry count of 0.
        /// </summary>
        private bool m_bloadCast = true;
        /// <summary>
        ///ブロードキャスト使用フラグ
        /// </summary>
        public bool IsBloadCast { get { return m_bloadCast; } set { m_bloadCast = value; } }
        private int m_bloadCastWaitTime = 5;
        /// <summary>
        ///ブロードキャスト待ち時間
        /// </summary>
        public int BloadCastWaitTime { get { return m_bloadCastWaitTime; } set { m_bloadCastWaitTime = value; } }
        private bool m_isbloadCastDirected = true;
        /// <summary>
        ///ブロードキャストでＩＰ未登録のみ送信するかどうかのフラグ
        /// </summary>
        public bool IsBloadCastDirected { get { return m_isbloadCastDirected; } set { m_isbloadCastDirected = value; } }
        private int m_bloadCastRetry = 0;
        /// <summary>
        ///ブロードキャストの各受信器におけるリトライ回数
        /// </summary>
        public int BloadCastRetry { get { return m_bloadCastRetry; } set { m_bloadCastRetry = value; } }
        /// <summary>
        /// The network defaults are IP wait 7, retry interval 5, TCP retry 3 and TCP timeout 10;
        /// unlike the SMTP values, this class states no unit for them.
        /// </summary>
        private int m_ipWait = 7;
        /// <summary>
        ///ＩＰ待ち時間
        /// </summary>
        public int IPWait { get { return m_ipWait; } set { m_ipWait = value; } }
        private int m_polingTime = 5;
        /// <summary>
        ///リトライ間隔
        /// </summary>
        public int PolingTime { get { return m_polingTime; } set { m_polingTime = value; } }
        private int m_tcpRetry = 3;
        /// <summary>
        ///tcpソケットのリトライ回数
        /// </summary>
        public int TcpRetry { get { return m_tcpRetry; } set { m_tcpRetry = value; } }
        private int m_tcpTimeOut = 10;
        /// <summary>
        ///tcpソケットのタイムアウト時間
        /// </summary>
        public int TcpTimeOut { get { return m_tcpTimeOut; } set { m_tcpTimeOut = value; } }


        private bool m_IsFullBackUp = true;
        /// <summary>
        ///完全バックアップ　False差分
        /// </summary>
        public bool IsFullBackUp { get { return m_IsFullBackUp; } set { m_IsFullBackUp = value; } }
        /// <summary>
        /// One backup generation is kept by default.
        /// </summary>
        private int m_BackupGeneration = 1;
        /// <summary>
        /// バックアップ世代
        /// </summary>
        public int BackupGeneration { get { return m_BackupGeneration; } set { m_BackupGeneration = value; } }

        /// <summary>
        /// Defaults to 1.
        /// </summary>
        private int m_LogTriggerNum = 1;
        /// <summary>
        ///ログ収集時にアラーム、ステータスデータトリガーの収集数
        /// </summary>
        public int LogTriggerNum { get { return m_LogTriggerNum; } set { m_LogTriggerNum = value; } }

        private bool m_IsJavaScript = true;
        /// <summary>
        ///トレンドグラフオン
        /// </summary>
        public bool IsJavaScript { get { return m_IsJavaScript; } set { m_IsJavaScript = value; } }

        private bool m_IsMonitorCancel = true;
        /// <summary>
        ///モニター警報条件復帰時メール送信
        /// </summary>
        public bool IsMonitorCancel { get { return m_IsMonitorCancel; } set { m_IsMonitorCancel = value; } }

        /// <summary>
        /// Defaults to 1500; no unit is fixed by this class.
        /// </summary>
        private int m_MonitorWait = 1500;
        /// <summary>
        ///モニター警報待ち時間
        /// </summary>
        public int MonitorWait { get { return m_MonitorWait; } set { m_MonitorWait = value; } }

        //定型メールデータを初期化する
        public PCData()
        {
            // The array is sized to exactly five, and each slot gets a new MailSetting so no entry
            // is null; the Mails setter can still replace it with any length or with null.
            this.m_mails = new MailSetting[5];
            for (short i = 0; i < 5; i++)
            {
                this.m_mails[i] = new MailSetting();
            }
            // Field initializers have already run, so these lines override the empty-string
            // defaults; the CSV, FTP and HTML paths all start as the same documents-folder string.
            m_csvAutoPath = DEFAULT_SAVEPATH;
            m_ftppath = DEFAULT_SAVEPATH;
            m_htmlFileName = "Monitor_Data.html";
            m_htmlPath = DEFAULT_SAVEPATH;
        }

        /// <summary>
        /// MemberwiseClone copies value-type and string fields but shares every reference, so
        /// editing rows in a clone's TbRcv also edits the original's, while assigning a new table
        /// through the clone's setter does not affect the original.
        /// </summary>
        public PCData Clone()
        {
            return (PCData)this.MemberwiseClone();
        }
    }

    /// <summary>
    /// Holds six database timeout integers. No unit is stated here, and the setters accept any
    /// value.
    /// </summary>
    public class DBTimeOut
    {
        private int m_ndbSettingTimeOut = 300;
        private int m_ndbLogReadTimeOut = 300;
        /// <summary>
        /// The write timeout defaults to 1500, five times the 300 used by the other five.
        /// </summary>
        private int m_ndbLogWriteTimeOut = 1500;
        private int m_ndbLogExtractionTimeOut = 300;
        private int m_ndbSummaryTimeOut = 300;
        private int m_ndbEventTimeOut = 300;
        /// <summary>
        ///親タイムアウト
        /// </summary>
        public int ndbSettingTimeOut { get { return m_ndbSettingTimeOut; } set { m_ndbSettingTimeOut = value; } }
        /// <summary>
        ///直読みタイムアウト
        /// </summary>
        public int ndbLogReadTimeOut { get { return m_ndbLogReadTimeOut; } set { m_ndbLogReadTimeOut = value; } }
        /// <summary>
        ///収録タイムアウト
        /// </summary>
        public int ndbLogWriteTimeOut { get { return m_ndbLogWriteTimeOut; } set { m_ndbLogWriteTimeOut = value; } }
        /// <summary>
        ///過去ログタイムアウト
        /// </summary>
        public int ndbLogExtractionTimeOut { get { return m_ndbLogExtractionTimeOut; } set { m_ndbLogExtractionTimeOut = value; } }
        /// <summary>
        ///履歴表示タイムアウト
        /// </summary>
        public int ndbSummaryTimeOut { get { return m_ndbSummaryTimeOut; } set { m_ndbSummaryTimeOut = value; } }
        /// <summary>
        ///制御用接点判定タイムアウト
        /// </summary>
        public int ndbEventTimeOut { get { return m_ndbEventTimeOut; } set { m_ndbEventTimeOut = value; } }

        /// <summary>
        /// Every field is an int, so MemberwiseClone gives a fully independent copy.
        /// </summary>
        public DBTimeOut Clone()
        {
            return (DBTimeOut)this.MemberwiseClone();
        }
    }
}
