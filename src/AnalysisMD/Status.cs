/*
 * Holds the shared state of one monitored unit as plain fields: command and in-progress flags for
 * manual, short-time and log collection, remote monitoring and settings read/write, plus timeout
 * flags, warning and fault flags, log-data-loss tracking, terminal counts and the timestamp of
 * each kind of event. Nearly every member is a bare get/set pass-through with no checks. The
 * IsNearCollect and IsMonitor setters also latch a companion field to true. NoRegTerminalCount
 * derives a count from the boolean array rather than storing one. Because the class is
 * serializable, all of this state, private fields included, can be captured and restored as a
 * unit.
 */
using System;

namespace AnalysisMD
{
    /// <summary>
    /// [Serializable] puts every field, private ones included, into runtime serialization, so
    /// renaming, removing or retyping a field changes the serialized shape of a Status.
    /// </summary>
    [Serializable]
    public class Status
    {
        // 受信機警告
        private bool m_isReceiverWarning;

        // 手動集計開始指示
        private bool m_isManualCollect;
        // 手動集計タイムアウト
        private bool m_isManualTimeout;
        /// <summary>
        /// Starts at -1 rather than 0, and LogIndex reads and writes it without any range check.
        /// </summary>
        private int m_logIndex = -1;
        // 手動集計ステータス
        private bool m_isManualStart;
        // 手動集計完了
        private bool m_isComplete;

        // 短時間集計開始指示
        private bool m_isNearCollect;
        // 短時間集計中
        private bool m_isNearStart;

        // ログ集計開始指示（1点開始＋N回再試行）
        private bool m_isLogCollectStart;
        // ログ集計指示（N回終了）
        private bool m_isLogCollect;
        // ログ集計段数
        private int m_logStep;
        // ログ集計完了
        private bool m_isLogEnd;
        // ログ集計開始
        private bool m_isLogTriggerStart;
        // ログ集計トリガ
        private bool m_isLogTrigger;

        // 遠隔監視開始指示
        private bool m_isMonitor;
        // 遠隔監視
        private bool m_isMonitorStart;
        /// <summary>
        /// Backing field of the IsMonitorStart property; the m_isMonitorStart field above is
        /// written only by the IsMonitor setter.
        /// </summary>
        private bool m_isMonitorStartLan;

        // 設定読込開始指示
        private bool m_isSettingReadStart;
        // 設定読込指示
        private bool m_isSettingRead;
        // 設定書込開始
        private bool m_isSettingWriteStart;
        // 設定書込指示
        private bool m_isSettingWrite;

        // 警告リセット
        private bool m_isWarningRoot;

        // 短時間集計タイムアウト
        private bool m_isNearTimeout;
        // ログ集計タイムアウト
        private bool m_isLogTimeout;
        // 遠隔監視タイムアウト
        private bool m_isMonitorTimeout;
        // 設定内容読込タイムアウト
        private bool m_isSettingReadTimeout;
        // 警告リセットタイムアウト
        private bool m_isWarningRootTimeout;
        // 設定変更書込みタイムアウト
        private bool m_isSettingWriteTimeout;

        // 警告フラグ更新中
        private bool m_isWarningFlusing;
        // 警告内容更新
        private bool m_isWarningUpdate;
        // 通信/パラメータエラー警告更新
        private bool m_isWarningErrUpdate;
        // 新規警告発生(ポップアップ表示用)
        private bool m_isNewWarning;
        // 警告新規、受信機ステータス以外
        private bool m_isWarningNew;
        // 警告
        private bool m_isWarning;
        // 警告直前
        private bool m_isWarningBefore;
        // 異常発生
        private bool m_isUnusualEquipment;
        // 異常発生直前
        private bool m_isUnusualEquipmentBefore;

        // ログデータ損失発生
        private bool m_isLossLogData;
        // ログデータ損失メール送信したか
        private bool m_isLossLogDataMail;
        // ログデータ損失復旧
        private int m_logDataElapsedNum;
        // ログデータ損失復旧時メール送信したか
        private bool m_isLossLogDataReleaseMail;

        // 発報端末本体数
        private int m_terminalCount;
        // 発報端末非表示
        private int m_noterminalCount;
        // 発報端末ステータスNo
        private int m_terminalStatusNo;
        /// <summary>
        /// Ten slots until the IsEnabelNoRegTerminal setter replaces the array, which may then have
        /// any length; NoRegTerminalCount scans whatever length is present.
        /// </summary>
        private bool[] m_isEnabelNoRegTerminal = new bool[10];
        // 発報端末ステータス
        private int m_terminalStatus = 0xff;

        // 日時（手動）
        private DateTime m_dtmanual = default(DateTime);
        // 日時（監視）
        private DateTime m_dtMonitor = default(DateTime);
        // 日時（異常）
        private DateTime m_dterror = default(DateTime);
        // 日時（警告）
        private DateTime m_dtWarning = default(DateTime);
        // 日時（ログ）
        private DateTime m_dtlog = default(DateTime);
        // 日時（設定読込）
        private DateTime m_dtSetteingRead = default(DateTime);
        // 日時（設定書込）
        private DateTime m_dtSetteingWrite = default(DateTime);

        /// <summary>
        /// Apart from IsNearCollect and IsMonitor, each property in this class reads and writes one
        /// field with no validation or side effects. Any int is therefore accepted, negatives
        /// included, and bool flags can be set in any order.
        /// </summary>
        public bool IsReceiverWarning
        {
            get { return m_isReceiverWarning; }
            set { m_isReceiverWarning = value; }
        }

        public bool IsManualCollect
        {
            get { return m_isManualCollect; }
            set { m_isManualCollect = value; }
        }

        public bool IsManualTimeout
        {
            get { return m_isManualTimeout; }
            set { m_isManualTimeout = value; }
        }

        public bool IsManualStart
        {
            get { return m_isManualStart; }
            set { m_isManualStart = value; }
        }

        public bool IsComplete
        {
            get { return m_isComplete; }
            set { m_isComplete = value; }
        }

        public bool IsNearCollect
        {
            get { return m_isNearCollect; }
            // Besides storing the value, a true assignment latches m_isNearStart to true and a
            // false one leaves it alone. For example, true then false ends with m_isNearCollect
            // false and m_isNearStart still true, since nothing in this class resets it.
            set 
            { 
                m_isNearCollect = value;
                // The outer test only skips a redundant write; the net effect is m_isNearStart =
                // m_isNearStart || value.
                if (!m_isNearStart)
                {
                    if (value) { m_isNearStart = true; }
                }
            }
        }

        public bool IsLogCollectStart
        {
            get { return m_isLogCollectStart; }
            set { m_isLogCollectStart = value; }
        }

        public bool IsLogCollect
        {
            get { return m_isLogCollect; }
            set { m_isLogCollect = value; }
        }

        /// <summary>
        /// Accepts any int; no bounds tie LogStep to the log collection flags above.
        /// </summary>
        public int LogStep
        {
            get { return m_logStep; }
            set { m_logStep = value; }
        }

        public bool IsLogEnd
        {
            get { return m_isLogEnd; }
            set { m_isLogEnd = value; }
        }

        public bool IsLogTriggerStart
        {
            get { return m_isLogTriggerStart; }
            set { m_isLogTriggerStart = value; }
        }

        public bool IsLogTrigger
        {
            get { return m_isLogTrigger; }
            set { m_isLogTrigger = value; }
        }

        public bool IsMonitor
        {
            get { return m_isMonitor; }
            // Same latch as IsNearCollect: a true assignment also sets m_isMonitorStart to true,
            // and false never clears it.
            set
            {
                m_isMonitor = value;
                if (!m_isMonitorStart)
                {
                    if (value) { m_isMonitorStart = true; }
                }
            }
        }

        /// <summary>
        /// Reads and writes m_isMonitorStartLan, not the m_isMonitorStart field that IsMonitor
        /// latches, so setting IsMonitor to true does not change what this property returns.
        /// </summary>
        public bool IsMonitorStart
        {
            get { return m_isMonitorStartLan; }
            set { m_isMonitorStartLan = value; }
        }

        public int LogIndex
        {
            get { return m_logIndex; }
            set { m_logIndex = value; }
        }

        public bool IsSettingReadStart
        {
            get { return m_isSettingReadStart; }
            set { m_isSettingReadStart = value; }
        }

        public bool IsSettingRead
        {
            get { return m_isSettingRead; }
            set { m_isSettingRead = value; }
        }

        public bool IsSettingWriteStart
        {
            get { return m_isSettingWriteStart; }
            set { m_isSettingWriteStart = value; }
        }

        public bool IsSettingWrite
        {
            get { return m_isSettingWrite; }
            set { m_isSettingWrite = value; }
        }

        public bool IsWarningRoot
        {
            get { return m_isWarningRoot; }
            set { m_isWarningRoot = value; }
        }

        public bool IsNearTimeout
        {
            get { return m_isNearTimeout; }
            set { m_isNearTimeout = value; }
        }

        public bool IsLogTimeout
        {
            get { return m_isLogTimeout; }
            set { m_isLogTimeout = value; }
        }

        public bool IsMonitorTimeout
        {
            get { return m_isMonitorTimeout; }
            set { m_isMonitorTimeout = value; }
        }

        public bool IsSettingReadTimeout
        {
            get { return m_isSettingReadTimeout; }
            set { m_isSettingReadTimeout = value; }
        }

        public bool IsWarningRootTimeout
        {
            get { return m_isWarningRootTimeout; }
            set { m_isWarningRootTimeout = value; }
        }

        public bool IsSettingWriteTimeout
        {
            get { return m_isSettingWriteTimeout; }
            set { m_isSettingWriteTimeout = value; }
        }

        public bool IsWarningFlusing
        {
            get { return m_isWarningFlusing; }
            set { m_isWarningFlusing = value; }
        }

        public bool IsWarningUpdate
        {
            get { return m_isWarningUpdate; }
            set { m_isWarningUpdate = value; }
        }

        public bool IsWarningErrUpdate
        {
            get { return m_isWarningErrUpdate; }
            set { m_isWarningErrUpdate = value; }
        }

        public bool IsNewWarning
        {
            get { return m_isNewWarning; }
            set { m_isNewWarning = value; }
        }

        public bool IsWarningNew
        {
            get { return m_isWarningNew; }
            set { m_isWarningNew = value; }
        }

        public bool IsWarning
        {
            get { return m_isWarning; }
            set { m_isWarning = value; }
        }

        public bool IsWarningBefore
        {
            get { return m_isWarningBefore; }
            set { m_isWarningBefore = value; }
        }

        public bool IsUnusualEquipment
        {
            get { return m_isUnusualEquipment; }
            set { m_isUnusualEquipment = value; }
        }

        public bool IsUnusualEquipmentBefore
        {
            get { return m_isUnusualEquipmentBefore; }
            set { m_isUnusualEquipmentBefore = value; }
        }

        public bool IsLossLogData
        {
            get { return m_isLossLogData; }
            set { m_isLossLogData = value; }
        }

        public bool IsLossLogDataMail
        {
            get { return m_isLossLogDataMail; }
            set { m_isLossLogDataMail = value; }
        }

        /// <summary>
        /// A plain counter with no bounds; nothing in this class increments or resets it.
        /// </summary>
        public int LogDataElapsedNum
        {
            get { return m_logDataElapsedNum; }
            set { m_logDataElapsedNum = value; }
        }

        public bool IsLossLogDataReleaseMail
        {
            get { return m_isLossLogDataReleaseMail; }
            set { m_isLossLogDataReleaseMail = value; }
        }

        /// <summary>
        /// The getter hands out the live array, not a copy, so a caller that changes elements
        /// changes this Status directly, and NoRegTerminalCount sees those changes. The setter
        /// stores the reference it is given, null included.
        /// </summary>
        public bool[] IsEnabelNoRegTerminal
        {
            get { return m_isEnabelNoRegTerminal; }
            set { m_isEnabelNoRegTerminal = value; }
        }

        /// <summary>
        /// Stored independently; it is not derived from or kept in step with NoTerminalCount or
        /// NoRegTerminalCount().
        /// </summary>
        public int TerminalCount
        {
            get { return m_terminalCount; }
            set { m_terminalCount = value; }
        }
        public int NoTerminalCount
        {
            get { return m_noterminalCount; }
            set { m_noterminalCount = value; }
        }

        /// <summary>
        /// Counts the true entries by a linear scan of the array. For example, {true, false, true}
        /// followed by seven false gives 2. The result ranges from 0 to the array length (10 unless
        /// replaced). If the setter was given null, the Length access here throws
        /// NullReferenceException.
        /// </summary>
        public int NoRegTerminalCount()
        {
            int count = 0;

            for (int i = 0; i < m_isEnabelNoRegTerminal.Length; i++)
            {
                if (m_isEnabelNoRegTerminal[i])
                {
                    count++;
                }
            }

            return count;
        }

        /// <summary>
        /// Any int is accepted; it is not checked against TerminalCount or the array length.
        /// </summary>
        public int TerminalStatusNo
        {
            get { return m_terminalStatusNo; }
            set { m_terminalStatusNo = value; }
        }

        public int TerminalStatus
        {
            get { return m_terminalStatus; }
            set { m_terminalStatus = value; }
        }

        public DateTime dtManual
        {
            get { return m_dtmanual; }
            set { m_dtmanual = value; }
        }

        public DateTime dtMonitor
        {
            get { return m_dtMonitor; }
            set { m_dtMonitor = value; }
        }

        public DateTime dtError
        {
            get { return m_dterror; }
            set { m_dterror = value; }
        }

        public DateTime dtWarning
        {
            get { return m_dtWarning; }
            set { m_dtWarning = value; }
        }

        public DateTime dtLog
        {
            get { return m_dtlog; }
            set { m_dtlog = value; }
        }

        public DateTime dtSetteingRead
        {
            get { return m_dtSetteingRead; }
            set { m_dtSetteingRead = value; }
        }

        public DateTime dtSetteingWrite
        {
            get { return m_dtSetteingWrite; }
            set { m_dtSetteingWrite = value; }
        }
    }
}
