using System;
using System.Collections;

/// <summary>
/// サンプリングバッファ基本クラス
/// </summary>
namespace AnalysisMD
{
	#region クラス定義
	/// <summary>
	/// バッファ基本クラス
	/// <remarks>Type</remarks>
	/// </summary>
	[Serializable]
	public class BufferDataBase
	{
		#region メンバ
		/// <summary>
		/// 基地局(子機)名
		/// </summary>
		private string m_name = String.Empty;
		
		/// <summary>
		/// 基地局(子機)タイプ(0:基地局、1、子機)
		/// </summary>
		private byte m_type;
		
		/// <summary>
		/// 基地局(子機)ID
		/// </summary>
		private int m_id;
		
		/// <summary>
		/// 基地局(子機)UniqueID
		/// </summary>
		private int m_bufferUniqueID;

		/// <summary>
		/// 仕縲岼ｮ｡逅・分蜿ｷ
		/// </summary>
		private string m_syuroku;

		/// <summary>
		/// 開始日時
		/// </summary>
		private DateTime m_startdate;

		/// <summary>
		/// サンプリング周期
		/// </summary>
		private Samplings m_sampling = new Samplings();

		/// <summary>
		/// 端末器
		/// </summary>
		private int m_terminalNo;

		/// <summary>
		/// CH数
		/// </summary>
		private int m_chnum;

		/// <summary>
		/// 総データ数
		/// </summary>
		private int m_bufferNum;

		/// <summary>
		/// 記録日時
		/// </summary>
		private DateTime[] m_recordDate = new DateTime[0];

        /// <summary>
        /// わかんない
        /// <remarks>アラーム用の項目</remarks>
        /// </summary>
        private bool m_watchAlways;

        /// <summary>
        /// わかんない
        /// <remarks>アラーム用の項目</remarks>
        /// </summary>
        private DateTime m_warninWatchTime1;

        /// <summary>
        /// わかんない
        /// <remarks>アラーム用の項目</remarks>
        /// </summary>
        private DateTime m_warninWatchTime2;

        /// <summary>
        /// わかんない
        /// <remarks>アラーム用の項目</remarks>
        /// </summary>
        private short m_warningWatchWeek;

        /// <summary>
        /// わかんない
        /// <remarks>アラーム用の項目</remarks>
        /// </summary>
        private bool m_outWarning;

        /// <summary>
        /// チャンネルバッファ
        /// </summary>
        private CHData[] m_ch = new CHData[0];

		#endregion

		#region プロパティ

		/// <summary>
		/// 基地局(子機)名
		/// </summary>
		public string Name
		{
			get{ return m_name; }
			set{ m_name = value;}
        }

        /// <summary>
		/// 基地局(子機)タイプ(0:基地局、1、子機)
		/// </summary>
		public byte Type
		{
			get{ return m_type;}
            set { m_type = value; }
		}

		/// <summary>
		/// 基地局(子機)ID
		/// </summary>
		public int ID
		{
			get{ return m_id;}
            set { m_id = value; }
		}

		/// <summary>
		/// 基地局(子機)UniqueID
		/// </summary>
		public int BufferUniqueID
		{
			get{ return m_bufferUniqueID;}
			set{ m_bufferUniqueID = value;}
		}

		/// <summary>
		/// 仕縲岼ｮ｡逅・分蜿ｷ
		/// </summary>
		public string Syuroku
		{
			get{ return m_syuroku;}
			set{ m_syuroku = value;}
		}

		/// <summary>
		/// 開始日時
		/// </summary>
		public DateTime StartDate
		{
			get{ return m_startdate;}
			set{ m_startdate = value;}
		}

		/// <summary>
		/// サンプリング周期
		/// </summary>
		public Samplings Sampling
		{
			get{ return m_sampling;}
			set{ m_sampling = value;}
		}

		/// <summary>
		/// 端末器
		/// </summary>
		public int TerminalNo
		{
			get{ return m_terminalNo;}
			set{ m_terminalNo = value;}
		}

		/// <summary>
		/// CH数
		/// </summary>
		public int ChNum
		{
			get{ return m_chnum;}
			set{ m_chnum = value;}
		}

		/// <summary>
		/// 総データ数
		/// </summary>
		public int BufferNum
		{
			get{ return m_bufferNum;}
			set{ m_bufferNum = value;}
		}

		/// <summary>
		/// 記録日時
		/// </summary>
		public DateTime[] RecordDate
		{
			get 
			{ 
				return m_recordDate;					
			}
			set
			{ 
				m_recordDate = value;
			}
        }

        /// <summary>
        /// わかんない
        /// <remarks>アラーム用の項目</remarks>
        /// </summary>
        public bool WatchAlways
        {
            get { return m_watchAlways; }
            set { m_watchAlways = value; }
        }

        /// <summary>
        /// わかんない
        /// <remarks>アラーム用の項目</remarks>
        /// </summary>
        public DateTime WarninWatchTime1
        {
            get { return m_warninWatchTime1; }
            set { m_warninWatchTime1 = value; }
        }

        /// <summary>
        /// わかんない
        /// <remarks>アラーム用の項目</remarks>
        /// </summary>
        public DateTime WarninWatchTime2
        {
            get { return m_warninWatchTime2; }
            set { m_warninWatchTime2 = value; }
        }

        /// <summary>
        /// わかんない
        /// <remarks>アラーム用の項目</remarks>
        /// </summary>
        public short WarningWatchWeek
        {
            get { return m_warningWatchWeek; }
            set { m_warningWatchWeek = value; }
        }

        /// <summary>
        /// わかんない
        /// <remarks>アラーム用の項目</remarks>
        /// </summary>
        public bool OutWarning
        {
            get { return m_outWarning; }
            set { m_outWarning = value; }
        }

        #endregion

        /// <summary>
        /// チャンネルバフのゲット
        /// </summary>
        public CHData[] GetChs()
        {
            return (CHData[])m_ch.Clone();
        }

        /// <summary>
        /// チャンネルバフのセット
        /// </summary>
        public void SetChs(CHData[] ch)
        {
            m_ch = (CHData[])ch.Clone();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
		public BufferDataBase()
		{
            m_ch = new CHData[2];
            for (int i = 0; i < m_ch.Length; i++)
            {
                m_ch[i] = new CHData();
            }
		}

        /// <summary>
        /// シリアライズ・デシリアライズ方式でディープコピー
        /// </summary>
        public BufferDataBase Clone()
        {
            return clsClone.CloneDeep(this);
        }
	}

	#endregion

	#region バッファ定義
	/// <summary>
	/// BufferDataクラス
	/// </summary>
	[Serializable]
	public class BufferData
	{
		/// <summary>
		/// BufferDataクラスコンストラクタ
		/// </summary>
		public BufferData()
		{
		}

		#region ログデータバッファ
		/// <summary>
		/// ログデータバッファ
		/// </summary>
		[Serializable]
		public class LogData : BufferDataBase
		{
			#region メンバ

			/// <summary>
			/// 受信機ID
			/// </summary>
			private int m_receiverID;
			/// <summary>
			/// 回収したか
			/// </summary>
			private bool m_isCollect;
			/// <summary>
			/// ログIDのステータス
			/// </summary>
			private LogStatusIndex m_logstatus = LogStatusIndex.Com;

			/// <summary>
			/// ログIDのステータスを定義する列挙体
			/// </summary>
			public enum LogStatusIndex : int
			{
				Default = 0,
				Com = 1,
				Success = 2,
				Deficit = 3,
				Failure = 4
			}

			/// <summary>
			/// 受信機に記録されている合計データ数
			/// </summary>
			private int m_totalnum;
			/// <summary>
			/// 受信終了を検知したか
			/// </summary>
			private bool m_istotalend;
			/// <summary>
			/// 受信した合計データ数
			/// </summary>
			private int m_num;

			/// <summary>
			/// 初回のみを管理するフラグ
			/// </summary>
			private bool m_firstdata = true;

			/// <summary>
			/// タイムアウト
			/// </summary>
			private int m_timeout;

			/// <summary>
			/// 再トライCNT
			/// </summary>
			private int m_retry;

			/// <summary>
			/// ログIDのミスを検知したか
			/// </summary>
			private bool m_isLogIDMiss;
			/// <summary>
			/// 開始テキストのID
			/// </summary>
			private int m_starttext;
			/// <summary>
			/// 受信機が転送してきたデータ数
			/// </summary>
			private int m_dataNum;
			/// <summary>
			/// ログデータの最終受信日
			/// </summary>
			private DateTime m_lastdate = new DateTime();

			/// <summary>
			/// ログデータの最終FTP送信日
			/// </summary>
			private DateTime m_lastFtpdate = new DateTime();

			/// <summary>
			/// ログデータの最終受信時のサンプリング
			/// </summary>
			private Samplings m_lastSampling = new Samplings();

			/// <summary>
			/// 欠損開始番号
			/// </summary>
			private int m_lossStartNum;
			/// <summary>
			/// 欠損数
			/// </summary>
			private int m_lossNum;
			/// <summary>
			/// 欠損したデータか(データ健全性のみで使用)
			/// </summary>
			private bool m_isenableDeficit;
			/// <summary>
			/// 欠損情報DT(データ健全性のみで使用)
			/// </summary>
			private System.Data.DataTable m_losstbsql = new System.Data.DataTable();
			/// <summary>
			/// 欠損判定する際のひとつ前のデータの日付(データ健全性のみで使用)
			/// </summary>
			private DateTime m_beforeDate = new DateTime();

			/// <summary>
			/// 欠損の開始日時(欠損補間のみで使用)
			/// </summary>
			private DateTime m_lossStartdate = new DateTime();
			/// <summary>
			/// 欠損の終了日時(欠損補間のみで使用)
			/// </summary>
			private DateTime m_lossEnddate = new DateTime();

			private bool m_data00;

			/// <summary>
			/// この変数が影響を及ぼす処理はないが
			/// 多分ポートでサンプリングの時に消したデータで
			/// ログを登録された場合に、空のものを登録するための処理
			/// このように登録されたログはログの欠損とさせる
			/// </summary>
			private bool[] m_isInsert;

			/// <summary>
			/// ログのトリガを検知したか
			/// </summary>
			private bool m_isLogTrigger;

			/// <summary>
			/// ログ挿入中か
			/// </summary>
			private bool m_isLogInsert;

			/// <summary>
			/// ログを保存したか
			/// </summary>
			private bool m_islogsave;

			/// <summary>
			/// ログのトリガ日時
			/// </summary>
			private DateTime m_triggerdate;

			/// <summary>
			/// 記録日時リスト(欠損補間のみで使用)
			/// </summary>
			private ArrayList m_logRecordDate = new ArrayList();
			/// <summary>
			/// サンプリングリスト(欠損補間のみで使用)
			/// </summary>
			private ArrayList m_logSamplings = new ArrayList();

			/// <summary>
			/// 最終日時
			/// </summary>
			private DateTime m_endDate = new DateTime();

			#endregion

			#region プロパティ
			/// <summary>
			/// 受信機ID
			/// </summary>
			public int ReceiverID
			{
				get { return m_receiverID; }
				set { m_receiverID = value; }
			}

			/// <summary>
			/// 回収したか
			/// </summary>
			public bool IsCollect
			{
				get { return m_isCollect; }
				set { m_isCollect = value; }
			}

			/// <summary>
			/// 受信機に記録されている合計データ数
			/// </summary>
			public int TotalNum
			{
				get { return m_totalnum; }
				set { m_totalnum = value; }
			}

			/// <summary>
			/// 受信終了を検知したか
			/// </summary>
			public bool IsTotalEnd
			{
				get { return m_istotalend; }
				set { m_istotalend = value; }
			}

			/// <summary>
			/// 受信した合計データ数
			/// </summary>
			public int Num
			{
				get { return m_num; }
				set { m_num = value; }
			}

			/// <summary>
			/// タイムアウト
			/// </summary>
			public int TimeOut
			{
				get { return m_timeout; }
				set { m_timeout = value; }
			}

			/// <summary>
			/// 再トライCNT
			/// </summary>
			public int Retry
			{
				get { return m_retry; }
				set { m_retry = value; }
			}

			/// <summary>
			/// ログIDのミスを検知したか
			/// </summary>
			public bool IsLogIDMiss
			{
				get { return m_isLogIDMiss; }
				set { m_isLogIDMiss = value; }
			}

			/// <summary>
			/// ログIDのステータス
			/// </summary>
			public LogStatusIndex LogStatus
			{
				get { return m_logstatus; }
				set { m_logstatus = value; }
			}

			/// <summary>
			/// 開始テキストのID
			/// </summary>
			public int StartText
			{
				get { return m_starttext; }
				set { m_starttext = value; }
			}

			/// <summary>
			/// 受信機が転送してきたデータ数
			/// </summary>
			public int DataNum
			{
				get { return m_dataNum; }
				set { m_dataNum = value; }
			}

			/// <summary>
			/// 欠損開始番号
			/// </summary>
			public int LossStartNum
			{
				get { return m_lossStartNum; }
				set { m_lossStartNum = value; }
			}

			/// <summary>
			/// 欠損数
			/// </summary>
			public int LossNum
			{
				get { return m_lossNum; }
				set { m_lossNum = value; }
			}

			/// <summary>
			/// 欠損したデータか(データ健全性のみで使用)
			/// </summary>
			public bool IsEnableDeficit
			{
				get { return m_isenableDeficit; }
				set { m_isenableDeficit = value; }
			}

			/// <summary>
			/// 初回のみを管理するフラグ
			/// </summary>
			public bool IsFirstData
			{
				get { return m_firstdata; }
				set { m_firstdata = value; }
			}

			public bool IsData00
			{
				get { return m_data00; }
				set { m_data00 = value; }
			}

			/// <summary>
			/// このコレクションが影響を及ぼす処理はないが
			/// 多分ポートでサンプリングの時に消したデータで
			/// ログを登録された場合に、空のものを登録するための処理
			/// このように登録されたログはログの欠損とさせる
			/// </summary>
			public bool[] IsInsert
			{
				get { return m_isInsert; }
				set { m_isInsert = value; }
			}

			/// <summary>
			/// ログのトリガを検知したか
			/// </summary>
			public bool IsLogTrigger
			{
				get { return m_isLogTrigger; }
				set { m_isLogTrigger = value; }
			}

			/// <summary>
			/// ログ挿入中か
			/// </summary>
			public bool IsLogInsert
			{
				get { return m_isLogInsert; }
				set { m_isLogInsert = value; }
			}

			/// <summary>
			/// ログデータの最終受信日
			/// </summary>
			public DateTime LastDate
			{
				get { return m_lastdate; }
				set { m_lastdate = value; }
			}

			/// <summary>
			/// ログデータの最終FTP送信日
			/// </summary>
			public DateTime LastFtpdate
			{
				get { return m_lastFtpdate; }
				set { m_lastFtpdate = value; }
			}

			/// <summary>
			/// ログデータの最終受信時のサンプリング
			/// </summary>
			public Samplings LastSampling
			{
				get { return m_lastSampling; }
				set { m_lastSampling = value; }
			}

			/// <summary>
			/// 欠損情報DT(データ健全性のみで使用)
			/// </summary>
			public System.Data.DataTable LossTableSQL
			{
				get { return m_losstbsql; }
				set { m_losstbsql = value; }
			}

			/// <summary>
			/// 欠損判定する際のひとつ前のデータの日付(データ健全性のみで使用)
			/// </summary>
			public DateTime BeforeDate
			{
				get { return m_beforeDate; }
				set { m_beforeDate = value; }
			}

			/// <summary>
			/// 欠損の開始日時(欠損補間のみで使用)
			/// </summary>
			public DateTime LossStartDate
			{
				get { return m_lossStartdate; }
				set { m_lossStartdate = value; }
			}

			/// <summary>
			/// 欠損の終了日時(欠損補間のみで使用)
			/// </summary>
			public DateTime LossEnddate
			{
				get { return m_lossEnddate; }
				set { m_lossEnddate = value; }
			}

			/// <summary>
			/// 記録日時リスト(欠損補間のみで使用)
			/// </summary>
			public ArrayList LogRecordDate
			{
				get { return m_logRecordDate; }
				set { m_logRecordDate = value; }
			}

			/// <summary>
			/// サンプリングリスト(欠損補間のみで使用)
			/// </summary>
			public ArrayList LogSamplings
			{
				get { return m_logSamplings; }
				set { m_logSamplings = value; }
			}

			/// <summary>
			/// 最終日時
			/// </summary>
			public DateTime EndDate
			{
				get { return m_endDate; }
				set { m_endDate = value; }
			}

			/// <summary>
			/// ログを保存したか
			/// </summary>
			public bool IsLogSave
			{
				get { return m_islogsave; }
				set { m_islogsave = value; }
			}

			/// <summary>
			/// ログのトリガ日時
			/// </summary>
			public DateTime TriggertDate
			{
				get { return m_triggerdate; }
				set { m_triggerdate = value; }
			}

			#endregion
		}
		#endregion

		#region モニタリングデータ
		/// <summary>
		/// モニタリングデータ
		/// </summary>
		[Serializable]
		public class MonitorData : BufferDataBase
		{
			#region メンバ
			/// <summary>
			/// 値
			/// </summary>
			private double m_value;
			
			/// <summary>
			/// 単位
			/// </summary>
			private string m_unit;

			/// <summary>
			/// 最終日時
			/// </summary>
			private DateTime m_endDate = new DateTime();
			#endregion

			#region プロパティ
			/// <summary>
			/// 値
			/// </summary>
			public double Value
			{
				get { return m_value; }
				set { m_value = value; }
			}

			/// <summary>
			/// 単位
			/// </summary>
			public string Unit
			{
				get { return m_unit; }
				set { m_unit = value; }
			}

			/// <summary>
			/// 最終日時
			/// </summary>
			public DateTime EndDate
			{
				get { return m_endDate; }
				set { m_endDate = value; }
			}
			#endregion
		}
		#endregion

		#region ニアデータ
		/// <summary>
		/// ニアデータ
		/// </summary>
		[Serializable]
		public class NearData : BufferDataBase
		{
		}
		#endregion

		#region 警報データ
		/// <summary>
		/// 警報データ
		/// </summary>
		[Serializable]
		public class WarningData : BufferDataBase
		{
			#region メンバ
			/// <summary>
			/// 値
			/// </summary>
			private short m_value;
			
			/// <summary>
			/// 単位
			/// </summary>
			private string m_unit = String.Empty;
			
			/// <summary>
			/// 内容
			/// </summary>
			private string m_message = String.Empty;

			/// <summary>
			/// アラーム日時
			/// </summary>
			private DateTime m_alarmDate;

			/// <summary>
			/// 解除日時
			/// </summary>
			private DateTime m_endDate;

			/// <summary>
			/// 異常原因
			/// </summary>
			private string m_warningAbnormal = string.Empty;

			/// <summary>
			/// 異常設備
			/// </summary>
			private int m_warningequ = 0;
			#endregion

			#region プロパティ
			/// <summary>
			/// 値
			/// </summary>
			public short Value
			{
				get { return m_value; }
				set { m_value = value; }
			}

			/// <summary>
			/// 単位
			/// </summary>
			public string Unit
			{
				get { return m_unit; }
				set { m_unit = value; }
			}

			/// <summary>
			/// 内容
			/// </summary>
			public string Message
			{
				get { return m_message; }
				set { m_message = value; }
			}

			/// <summary>
			/// アラーム日時
			/// </summary>
			public DateTime AlarmDate
			{
				get { return m_alarmDate; }
				set { m_alarmDate = value; }
			}

			/// <summary>
			/// 解除日時
			/// </summary>
			public DateTime EndDate
			{
				get { return m_endDate; }
				set { m_endDate = value; }
			}

			/// <summary>
			/// 異常原因
			/// </summary>
			public string WarningAbnormal
			{
				get { return m_warningAbnormal; }
				set { m_warningAbnormal = value; }
			}

			/// <summary>
			/// 異常設備
			/// </summary>
			public int WarningEqu
			{
				get { return m_warningequ; }
				set { m_warningequ = value; }
			}

			#endregion
		}
		#endregion
	}
	#endregion
}
