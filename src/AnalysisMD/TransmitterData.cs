/*
 * Holds one transmitter's configuration and state: identity and grouping, sampling, alarm output
 * and watch schedule, routing and polling position, mail switches, status and info objects,
 * buffered log, near, monitor and warning data, and its channels. Nearly every member is a
 * field-backed property that stores whatever it is given. The channels live in a private array
 * that the constructor fills with two new CHData objects. GetChs and SetChs copy that array on the
 * way out and in, but not the CHData objects inside it. Clone builds a separate instance through
 * clsClone.CloneDeep.
 */
using System;

namespace AnalysisMD
{
    /// <summary>
    /// Serializable covers every field, so the nested Samplings, Status, TransmitterInfo,
    /// BufferData and CHData objects must be serializable as well.
    /// </summary>
    [Serializable]
    public class TransmitterData
    {
        /// <summary>
        /// MDの種類
        /// </summary>
        private byte m_type;
        /// <summary>
        /// 名称
        /// </summary>
        private string m_name = string.Empty;
        /// <summary>
        /// ID
        /// </summary>
        private int m_id;
        /// <summary>
        /// Version
        /// </summary>
        private int m_version;
        /// <summary>
        /// GroupName
        /// </summary>
        private string m_groupName;
        /// <summary>
        /// 就緒日
        /// </summary>
        private string m_syuroku;
        /// <summary>
        /// 記録開始日
        /// </summary>
        private DateTime m_startdate;
        /// <summary>
        /// サンプリング
        /// </summary>
        private Samplings m_sampling = new Samplings();
        /// <summary>
        /// 警報出力
        /// </summary>
        private bool m_outwarning;
        /// <summary>
        /// 端子閉止
        /// </summary>
        private bool m_terminalblock;
        /// <summary>
        /// キーロック
        /// </summary>
        private bool m_keylock;
        /// <summary>
        /// 開始・停止操作
        /// </summary>
        private bool m_isStartStop;
        /// <summary>
        /// 230通信
        /// </summary>
        private bool m_is230Enable;
        /// <summary>
        /// リトライ
        /// </summary>
        private bool m_isRetry;
        /// <summary>
        /// 高速通信
        /// </summary>
        private bool m_isHiSpeed;
        /// <summary>
        /// 常時監視
        /// </summary>
        private bool m_watchalways;
        /// <summary>
        /// 監視時間
        /// </summary>
        private DateTime m_warninwatchtime1;
        /// <summary>
        /// 監視時間2
        /// </summary>
        private DateTime m_warninwatchtime2;
        /// <summary>
        /// 監視曜日
        /// </summary>
        private short m_warningwatchweek;
        /// <summary>
        /// ルーティング機能
        /// </summary>
        private short m_rooting;
        /// <summary>
        /// モニター機器機能
        /// </summary>
        private short m_parentsrouteno = 0;

        /// <summary>
        /// ポーリング順序
        /// </summary>
        private int m_polingorder;
        /// <summary>
        /// 子機かどうか
        /// </summary>
        private bool m_terminal = true;
        /// <summary>
        /// 子機ID
        /// </summary>
        private int m_receiverno = 0;
        /// <summary>
        /// 子機番号
        /// </summary>
        private int m_terminalno;
        /// <summary>
        /// レベル
        /// </summary>
        private int m_level = 1;
        /// <summary>
        /// パスのグループ
        /// </summary>
        private int m_groupno = 1;
        /// <summary>
        /// ステータス
        /// </summary>
        private Status m_status = new Status();
        /// <summary>
        /// CHの数
        /// </summary>
        private int m_chnum;
        /// <summary>
        /// 記録計算数
        /// </summary>
        private int m_bufferNum;
        /// <summary>
        /// 記録開始日情報
        /// </summary>
        private DateTime[] m_recordDate = new DateTime[0];

        /// <summary>
        /// CH
        /// </summary>
        private CHData[] m_ch = new CHData[0];
        /// <summary>
        /// 小数点位置1
        /// </summary>
        private bool m_isPoint1 = true;
        /// <summary>
        /// 小数点位置2
        /// </summary>
        private bool m_isPoint2 = true;
        /// <summary>
        /// メールチェック1
        /// </summary>
        private bool m_isMail1 = true;
        /// <summary>
        /// メールチェック2
        /// </summary>
        private bool m_isMail2 = true;
        /// <summary>
        /// メールチェック3
        /// </summary>
        private bool m_isMail3 = false;
        /// <summary>
        /// メールチェック4
        /// </summary>
        private bool m_isMail4 = false;
        /// <summary>
        /// メールチェック5
        /// </summary>
        private bool m_isMail5 = false;
        /// <summary>
        /// モニター表示
        /// </summary>
        private bool m_isMonitor;
        /// <summary>
        /// 通信回数
        /// </summary>
        private int m_comcount;
        /// <summary>
        /// TransmitterInfo情報
        /// </summary>
        private TransmitterInfo m_info = new TransmitterInfo();
        /// <summary>
        /// StartDateLog
        /// </summary>
        private DateTime m_dtlog = new DateTime();
        /// <summary>
        /// LogData
        /// </summary>
        private BufferData.LogData m_logdata = new BufferData.LogData();
        /// <summary>
        /// ScalingDataの有無
        /// </summary>
        private bool m_isCollection = true;
        /// <summary>
        /// Near
        /// </summary>
        private BufferData.NearData m_near = new BufferData.NearData();
        /// <summary>
        /// Monitor
        /// </summary>
        private BufferData.MonitorData m_monitor = new BufferData.MonitorData();
        /// <summary>
        /// Warning
        /// </summary>
        private BufferData.WarningData m_warning = new BufferData.WarningData();

        #region プロパティ

        /// <summary>
        /// Starts as an empty string, not null; PrintGraphData prints it as the heading of each
        /// table.
        /// </summary>
        public string Name
        {
            get
            {
                return this.m_name;
            }
            set
            {
                this.m_name = value;
            }
        }
        public byte Type
        {
            get
            {
                return this.m_type;
            }
            set
            {
                this.m_type = value;
            }
        }

        /// <summary>
        /// PrintGraphData prints it in hexadecimal and records it alongside each table's rows.
        /// </summary>
        public int ID
        {
            get
            {
                return this.m_id;
            }
            set
            {
                this.m_id = value;
            }
        }
        public int Version
        {
            get
            {
                return this.m_version;
            }
            set
            {
                this.m_version = value;
            }
        }
        /// <summary>
        /// Group名
        /// </summary>
        public string GroupName
        {
            // GroupName has no initializer, so unlike Name it is null until set.
            get
            {
                return this.m_groupName;
            }
            set
            {
                this.m_groupName = value;
            }
        }

        /// <summary>
        /// 就緒日
        /// </summary>
        public string Syuroku
        {
            // Kept as a string rather than a DateTime, so no date parsing or validation happens
            // here.
            get
            {
                return this.m_syuroku;
            }
            set
            {
                this.m_syuroku = value;
            }
        }

        /// <summary>
        /// Holds DateTime's zero value until assigned; StartDateLog is a separate field.
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                return this.m_startdate;
            }
            set
            {
                this.m_startdate = value;
            }
        }

        /// <summary>
        /// Starts as a new Samplings object; the setter replaces the reference and stores a null as
        /// given.
        /// </summary>
        public Samplings Sampling
        {
            get
            {
                return this.m_sampling;
            }
            set
            {
                this.m_sampling = value;
            }
        }

        public bool OutWarning
        {
            get
            {
                return this.m_outwarning;
            }
            set
            {
                this.m_outwarning = value;
            }
        }

        /// <summary>
        /// 端子閉止
        /// </summary>
        public bool TerminalBlock
        {
            get
            {
                return this.m_terminalblock;
            }
            set
            {
                this.m_terminalblock = value;
            }
        }

        /// <summary>
        /// キーロック
        /// </summary>
        public bool KeyLock
        {
            get
            {
                return this.m_keylock;
            }
            set
            {
                this.m_keylock = value;
            }
        }

        public bool IsStartStop
        {
            get
            {
                return this.m_isStartStop;
            }
            set
            {
                this.m_isStartStop = value;
            }
        }

        public bool Is230Enable
        {
            get
            {
                return this.m_is230Enable;
            }
            set
            {
                this.m_is230Enable = value;
            }
        }

        public bool IsRetry
        {
            get
            {
                return this.m_isRetry;
            }
            set
            {
                this.m_isRetry = value;
            }
        }

        public bool IsHiSpeed
        {
            get
            {
                return this.m_isHiSpeed;
            }
            set
            {
                this.m_isHiSpeed = value;
            }
        }

        /// <summary>
        /// 常時監視
        /// </summary>
        public bool WatchAlways
        {
            get
            {
                return this.m_watchalways;
            }
            set
            {
                this.m_watchalways = value;
            }
        }

        /// <summary>
        /// WarninWatchTime1 and WarninWatchTime2 hold the watch times as DateTime values and
        /// WarningWatchWeek holds the watch days as a short; WatchAlways is stored independently of
        /// all three.
        /// </summary>
        public DateTime WarninWatchTime1
        {
            get
            {
                return this.m_warninwatchtime1;
            }
            set
            {
                this.m_warninwatchtime1 = value;
            }
        }

        public DateTime WarninWatchTime2
        {
            get
            {
                return this.m_warninwatchtime2;
            }
            set
            {
                this.m_warninwatchtime2 = value;
            }
        }

        public short WarningWatchWeek
        {
            get
            {
                return this.m_warningwatchweek;
            }
            set
            {
                this.m_warningwatchweek = value;
            }
        }

        public short Rooting
        {
            get
            {
                return m_rooting;
            }
            set
            {
                m_rooting = value;
            }
        }
        /// <summary>
        /// Rooting and ParentsRouteNo are shorts that both start at 0.
        /// </summary>
        public short ParentsRouteNo
        {
            get
            {
                return this.m_parentsrouteno;
            }
            set
            {
                this.m_parentsrouteno = value;
            }
        }

        public int PolingOrder
        {
            get
            {
                return this.m_polingorder;
            }
            set
            {
                this.m_polingorder = value;
            }
        }

        /// <summary>
        /// Defaults to true on a new instance.
        /// </summary>
        public bool Terminal
        {
            get
            {
                return m_terminal;
            }
            set
            {
                m_terminal = value;
            }
        }
        public int ReceiverNo
        {
            get
            {
                return m_receiverno;
            }
            set
            {
                m_receiverno = value;
            }
        }
        public int TerminalNo
        {
            get
            {
                return m_terminalno;
            }
            set
            {
                m_terminalno = value;
            }
        }
        /// <summary>
        /// Level and GroupNo both start at 1, not 0.
        /// </summary>
        public int Level
        {
            get
            {
                return m_level;
            }
            set
            {
                m_level = value;
            }
        }
        public int GroupNo
        {
            get
            {
                return m_groupno;
            }
            set
            {
                m_groupno = value;
            }
        }
        /// <summary>
        /// Initialized to a new Status; the setter replaces the reference.
        /// </summary>
        public Status Status
        {
            get
            {
                return m_status;
            }
            set
            {
                m_status = value;
            }
        }
        /// <summary>
        /// Kept separate from the channel array: the constructor creates two channels but leaves
        /// ChNum at 0, and SetChs does not update it.
        /// </summary>
        public int ChNum
        {
            get
            {
                return this.m_chnum;
            }
            set
            {
                this.m_chnum = value;
            }
        }
        public int BufferNum
        {
            get
            {
                return this.m_bufferNum;
            }
            set
            {
                this.m_bufferNum = value;
            }
        }
        /// <summary>
        /// Starts as an empty array rather than null; the setter keeps the caller's array, so later
        /// changes made to that array show up here.
        /// </summary>
        public DateTime[] RecordDate
        {
            get
            {
                return this.m_recordDate;
            }
            set
            {
                this.m_recordDate = value;
            }
        }
        #endregion

        #region CH

        /// <summary>
        /// Returns a new array holding the same CHData references, since Array.Clone is shallow:
        /// reordering the returned array leaves this object alone, but editing a channel's
        /// properties changes it here too.
        /// </summary>
        public CHData[] GetChs()
        {
            return (CHData[])this.m_ch.Clone();
        }

        /// <summary>
        /// Copies the array but keeps the same CHData objects; a null argument throws
        /// NullReferenceException, and an array of any length is accepted.
        /// </summary>
        public void SetChs(CHData[] ch)
        {
            this.m_ch = (CHData[])ch.Clone();
        }



        #endregion

        /// <summary>
        /// Point1 and Point2 both default to true.
        /// </summary>
        public bool Point1
        {
            get
            {
                return m_isPoint1;
            }
            set
            {
                m_isPoint1 = value;
            }
        }
        public bool Point2
        {
            get
            {
                return m_isPoint2;
            }
            set
            {
                m_isPoint2 = value;
            }
        }

        /// <summary>
        /// Mail出力 警報発生
        /// </summary>
        public bool IsMail1
        {
            // IsMail1 and IsMail2 default to true, while IsMail3 to IsMail5 default to false.
            get
            {
                return this.m_isMail1;
            }
            set
            {
                this.m_isMail1 = value;
            }
        }

        /// <summary>
        /// Mail出力 警報解除
        /// </summary>
        public bool IsMail2
        {
            get
            {
                return this.m_isMail2;
            }
            set
            {
                this.m_isMail2 = value;
            }
        }
        /// <summary>
        /// Mail出力 通信異常発生
        /// </summary>
        public bool IsMail3
        {
            get
            {
                return this.m_isMail3;
            }
            set
            {
                this.m_isMail3 = value;
            }
        }
        /// <summary>
        /// Mail出力 バッテリー電圧不足発生
        /// </summary>
        public bool IsMail4
        {
            get
            {
                return this.m_isMail4;
            }
            set
            {
                this.m_isMail4 = value;
            }
        }
        /// <summary>
        /// Mail出力 通信異常解除
        /// </summary>
        public bool IsMail5
        {
            get
            {
                return this.m_isMail5;
            }
            set
            {
                this.m_isMail5 = value;
            }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        public bool IsMonitor
        {
            get
            {
                return this.m_isMonitor;
            }
            set
            {
                this.m_isMonitor = value;
            }
        }
        /// <summary>
        /// 通信回数
        /// </summary>
        public int ComCount
        {
            get
            {
                return this.m_comcount;
            }
            set
            {
                this.m_comcount = value;
            }
        }
        /// <summary>
        /// 情報
        /// </summary>
        public TransmitterInfo Info
        {
            // Starts as a new TransmitterInfo, whose own Clone is memberwise; assigning a value
            // here swaps the reference.
            get
            {
                return this.m_info;
            }
            set
            {
                this.m_info = value;
            }
        }

        /// <summary>
        /// 記録開始日情報
        /// </summary>
        public DateTime StartDateLog
        {
            // Defaults to DateTime's zero value, the same as DateTime.MinValue.
            get
            {
                return this.m_dtlog;
            }
            set
            {
                this.m_dtlog = value;
            }
        }
        /// <summary>
        /// ログ情報
        /// </summary>
        public BufferData.LogData LogData
        {
            // Starts as a new BufferData.LogData, so it is not null on a fresh instance.
            get
            {
                return this.m_logdata;
            }
            set
            {
                this.m_logdata = value;
            }
        }
        /// <summary>
        /// データ取得データがあるかどうか
        /// </summary>
        public bool IsCollection
        {
            // Defaults to true.
            get
            {
                return this.m_isCollection;
            }
            set
            {
                this.m_isCollection = value;
            }
        }
        /// <summary>
        /// 付近磁界情報
        /// </summary>
        public BufferData.NearData Near
        {
            get
            {
                return this.m_near;
            }
            set
            {
                this.m_near = value;
            }
        }
        /// <summary>
        /// モニター情報
        /// </summary>
        public BufferData.MonitorData Monitor
        {
            get
            {
                return this.m_monitor;
            }
            set
            {
                this.m_monitor = value;
            }
        }
        /// <summary>
        /// 警報情報
        /// </summary>
        public BufferData.WarningData Warning
        {
            get
            {
                return this.m_warning;
            }
            set
            {
                this.m_warning = value;
            }
        }

        #region コンストラクタ




        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TransmitterData()
        {
            //初期値
            this.m_ch = new CHData[2];
            // Fills both slots so every channel exists from the start; PrintGraphDataList reads
            // ch[0] and ch[1] directly.
            for (int j = 0; j < this.m_ch.Length; j++)
            {
                this.m_ch[j] = new CHData();
            }
        }

        #endregion

        #region コピーメソッド


        /// <summary>
        /// クローン
        /// </summary>
        /// <remarks>インスタンスを複製し、新しいインスタンスを作成する</remarks>
        public TransmitterData Clone()
        {
            // Delegates the whole copy to clsClone.CloneDeep, the same helper that CHData.Clone
            // uses.
            return clsClone.CloneDeep<TransmitterData>(this);
        }



        #endregion

    }
}
