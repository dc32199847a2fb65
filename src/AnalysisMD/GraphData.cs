/*
 * Holds the settings and results for one plotted graph: the date span, two measurement labels with
 * their decimal-point positions, axis limits, alarm thresholds, the log readings, summary
 * statistics, line colours, an image and per-transmitter data. Every member is a plain store with
 * no validation or cross-checks, so callers must keep the summary values consistent with the log
 * array themselves. The constructor fills an eighteen-colour palette, and Clone makes a shallow
 * copy that shares the arrays and the bitmap with its source. UnitGroup is the one method with
 * real logic: it reduces a table's 単位1 and 単位2 columns to a single column of distinct unit
 * strings. Nested LogValue holds one timestamped reading, and LogMatrix holds one timestamp with
 * two channel strings.
 */
namespace AnalysisMD
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Linq;

    /// <summary>
    /// プロット表示に必要なデータクラス
    /// </summary>
    [Serializable]
    public class GraphData
    {
        #region フィールド

        /// <summary>
        /// グラフ表示の有(当該表示グラフ中で Trueのチェックボックスの数)
        /// </summary>
        private bool m_isdata = true;

        /// <summary>
        /// ファイル名称
        /// </summary>
        private string m_filename = string.Empty;

        /// <summary>
        /// データが存在 True：有り  False：データ無し
        /// </summary>
        private bool m_isoverflow = false;

        /// <summary>
        /// プロット表示の有無
        /// </summary>
        private bool m_plot = true;

        /// <summary>
        /// 開始日付
        /// </summary>
        private DateTime m_startDate = new DateTime();

        /// <summary>
        /// 終了日付
        /// </summary>
        private DateTime m_endDate = new DateTime();

        /// <summary>
        /// データ収録間隔
        /// </summary>
        private int m_range = 1;

        /// <summary>
        /// 測定１
        /// </summary>
        private string m_measurement1 = "設定無し";

        /// <summary>
        /// 測定２
        /// </summary>
        private string m_measurement2 = "設定無し";

        /// <summary>
        /// 小数点位置
        /// </summary>
        private int m_point1 = 0;

        /// <summary>
        /// 小数点位置
        /// </summary>
        private int m_point2 = 0;

        /// <summary>
        /// 自動レンジ測定１
        /// </summary>
        private bool m_autoRange1 = true;

        /// <summary>
        /// 自動レンジ測定２
        /// </summary>
        private bool m_autoRange2 = true;

        /// <summary>
        /// 測定１レンジ最大値
        /// </summary>
        private double m_max1 = 0;

        /// <summary>
        /// 測定２レンジ最大値
        /// </summary>
        private double m_max2 = 0;

        /// <summary>
        /// 測定１レンジ最小値
        /// </summary>
        private double m_min1 = 0;

        /// <summary>
        /// 測定２レンジ最小値
        /// </summary>
        private double m_min2 = 0;

        /// <summary>
        /// 任意値にスタートフラグ１
        /// </summary>
        private bool m_isstadardLineStart1 = false;

        /// <summary>
        /// 注意値を超過しても警報を出力出力しない　フラグ１
        /// </summary>
        private bool m_isOverNum1 = false;

        /// <summary>
        /// 警報設定値１
        /// </summary>
        private double m_stadardLineStart1_1 = 0;

        /// <summary>
        /// 警報設定値２
        /// </summary>
        private double m_stadardLineStart1_2 = 0;

        /// <summary>
        /// 任意値にスタートフラグ２
        /// </summary>
        private bool m_isstadardLineStart2 = false;

        /// <summary>
        /// 注意値を超過しても警報を出力出力しない　フラグ２
        /// </summary>
        private bool m_isOverNum2 = false;

        /// <summary>
        /// 警報設定値
        /// </summary>
        private double m_stadardLineStart2_1 = 0;

        /// <summary>
        /// 警報設定値２
        /// </summary>
        private double m_stadardLineStart2_2 = 0;

        /// <summary>
        /// 収録データ間隔
        /// </summary>
        private int m_interbal = 0;

        /// <summary>
        /// 収録周期
        /// </summary>
        private int m_period = 0;

        /// <summary>
        /// ログデータ
        /// </summary>
        private LogValue[] m_logData = new LogValue[0];

        /// <summary>
        /// 超過データ数
        /// </summary>
        private int m_OverCount = 0;

        /// <summary>
        /// ログデータの最大値
        /// </summary>
        private double m_logmaxValue = 0;

        /// <summary>
        /// ログデータの最小値
        /// </summary>
        private double m_logminValue = 0;

        /// <summary>
        /// ログデータの平均値
        /// </summary>
        private double m_logaveValue = 0;

        /// <summary>
        /// サンプリング間隔
        /// </summary>
        private TimeSpan m_logSamplingInterval = TimeSpan.Zero;

        /// <summary>
        /// 表示線色
        /// </summary>
        private Color[] m_graphcolor;

        /// <summary>
        /// 電子署名
        /// </summary>
        private string[] m_esignature = new string[0];

        /// <summary>
        /// グラフ表示の際に変換するビットマップ
        /// </summary>
        private Bitmap m_bmp;

        /// <summary>
        /// グラフの幅
        /// </summary>
        private int m_width;

        /// <summary>
        /// グラフの高さ
        /// </summary>
        private int m_height;

        /// <summary>
        /// 送信器毎の測定データ
        /// </summary>
        private TransmitterData[] m_transmitter = new TransmitterData[0];

        #endregion

        #region プロパティ

        /// <summary>
        /// グラフ表示の有(当該表示グラフ中で Trueのチェックボックスの数)
        /// </summary>
        public bool IsData
        {
            // Starts true and is stored as given; nothing here counts check boxes or recomputes
            // it.
            get
            {
                return this.m_isdata;
            }
            set
            {
                this.m_isdata = value;
            }
        }

        /// <summary>
        /// データが存在 True：有り  False：データ無し
        /// </summary>
        public bool IsOverFlow
        {
            // Starts false and is stored as given, with no link to whether the log array actually
            // has entries.
            get
            {
                return this.m_isoverflow;
            }
            set
            {
                this.m_isoverflow = value;
            }
        }
        /// <summary>
        /// ファイル名
        /// </summary>
        public string FileName
        {
            // Starts as an empty string rather than null, so callers can compare or concatenate it
            // before a file name is set.
            get
            {
                return this.m_filename;
            }
            set
            {
                this.m_filename = value;
            }
        }

        /// <summary>
        /// プロット表示の有無
        /// </summary>
        public bool IsPlot
        {
            // Starts true; like the other flags it is stored without checks.
            get
            {
                return this.m_plot;
            }
            set
            {
                this.m_plot = value;
            }
        }

        /// <summary>
        /// 開始日付
        /// </summary>
        public DateTime StartDate
        {
            // Both dates start at DateTime's default value (DateTime.MinValue), and nothing here
            // keeps StartDate at or before EndDate.
            get
            {
                return this.m_startDate;
            }
            set
            {
                this.m_startDate = value;
            }
        }

        /// <summary>
        /// 終了日付
        /// </summary>
        public DateTime EndDate
        {
            get
            {
                return this.m_endDate;
            }
            set
            {
                this.m_endDate = value;
            }
        }

        /// <summary>
        /// データ収録間隔
        /// </summary>
        public int Range
        {
            // Starts at 1, whereas Interval and Period start at 0; the setter stores zero or
            // negative values unchanged.
            get
            {
                return this.m_range;
            }
            set
            {
                this.m_range = value;
            }
        }

        /// <summary>
        /// 測定１
        /// </summary>
        public string Measurement1
        {
            // Both measurement labels hold the placeholder text 設定無し until a caller sets them.
            get
            {
                return this.m_measurement1;
            }
            set
            {
                this.m_measurement1 = value;
            }
        }

        /// <summary>
        /// 測定２
        /// </summary>
        public string Measurement2
        {
            get
            {
                return this.m_measurement2;
            }
            set
            {
                this.m_measurement2 = value;
            }
        }

        /// <summary>
        /// 小数点位置
        /// </summary>
        public int Point1
        {
            // Point1 and Point2 start at 0 and are independent of LogValue.Point, which starts at
            // 1 for each reading.
            get
            {
                return this.m_point1;
            }
            set
            {
                this.m_point1 = value;
            }
        }

        /// <summary>
        /// 小数点位置
        /// </summary>
        public int Point2
        {
            get
            {
                return this.m_point2;
            }
            set
            {
                this.m_point2 = value;
            }
        }

        /// <summary>
        /// 自動レンジ測定１
        /// </summary>
        public bool AutoRange1
        {
            // Both auto-range flags start true. The fixed limits Max1/Min1 and Max2/Min2 all start
            // at 0, and nothing here checks that a minimum stays below its maximum.
            get
            {
                return this.m_autoRange1;
            }
            set
            {
                this.m_autoRange1 = value;
            }
        }

        /// <summary>
        /// 自動レンジ測定２
        /// </summary>
        public bool AutoRange2
        {
            get
            {
                return this.m_autoRange2;
            }
            set
            {
                this.m_autoRange2 = value;
            }
        }

        /// <summary>
        /// 測定１レンジ最大値
        /// </summary>
        public double Max1
        {
            get
            {
                return this.m_max1;
            }
            set
            {
                this.m_max1 = value;
            }
        }

        /// <summary>
        /// 測定２レンジ最大値
        /// </summary>
        public double Max2
        {
            get
            {
                return this.m_max2;
            }
            set
            {
                this.m_max2 = value;
            }
        }

        /// <summary>
        /// 測定１レンジ最小値
        /// </summary>
        public double Min1
        {
            get
            {
                return this.m_min1;
            }
            set
            {
                this.m_min1 = value;
            }
        }

        /// <summary>
        /// 測定２レンジ最小値
        /// </summary>
        public double Min2
        {
            get
            {
                return this.m_min2;
            }
            set
            {
                this.m_min2 = value;
            }
        }

        /// <summary>
        /// 任意値にスタートフラグ１
        /// </summary>
        public bool IsStandardLineStart1
        {
            // Both flag pairs (IsStandardLineStart and IsOverNum for each measurement) start
            // false. Each measurement also has two threshold values, all starting at 0, and none
            // of them is compared or ordered here.
            get
            {
                return this.m_isstadardLineStart1;
            }
            set
            {
                this.m_isstadardLineStart1 = value;
            }
        }

        /// <summary>
        /// 注意値を超過しても警報を出力出力しない　フラグ１
        /// </summary>
        public bool IsOverNum1
        {
            get
            {
                return this.m_isOverNum1;
            }
            set
            {
                this.m_isOverNum1 = value;
            }
        }

        /// <summary>
        /// 警報設定値１
        /// </summary>
        public double StandardLineStart1_1
        {
            get
            {
                return this.m_stadardLineStart1_1;
            }
            set
            {
                this.m_stadardLineStart1_1 = value;
            }
        }

        /// <summary>
        /// 警報設定値２
        /// </summary>
        public double StandardLineStart1_2
        {
            get
            {
                return this.m_stadardLineStart1_2;
            }
            set
            {
                this.m_stadardLineStart1_2 = value;
            }
        }

        /// <summary>
        /// 任意値にスタートフラグ２
        /// </summary>
        public bool IsStandardLineStart2
        {
            get
            {
                return this.m_isstadardLineStart2;
            }
            set
            {
                this.m_isstadardLineStart2 = value;
            }
        }

        /// <summary>
        /// 注意値を超過しても警報を出力出力しない　フラグ２
        /// </summary>
        public bool IsOverNum2
        {
            get
            {
                return this.m_isOverNum2;
            }
            set
            {
                this.m_isOverNum2 = value;
            }
        }

        /// <summary>
        /// 警報設定値１
        /// </summary>
        public double StandardLineStart2_1
        {
            get
            {
                return this.m_stadardLineStart2_1;
            }
            set
            {
                this.m_stadardLineStart2_1 = value;
            }
        }

        /// <summary>
        /// 警報設定値２
        /// </summary>
        public double StandardLineStart2_2
        {
            get
            {
                return this.m_stadardLineStart2_2;
            }
            set
            {
                this.m_stadardLineStart2_2 = value;
            }
        }

        /// <summary>
        /// 収録データ間隔
        /// </summary>
        public int Interval
        {
            // Backed by m_interbal; starts at 0, like Period.
            get
            {
                return this.m_interbal;
            }
            set
            {
                this.m_interbal = value;
            }
        }

        /// <summary>
        /// 収録周期
        /// </summary>
        public int Period
        {
            get
            {
                return this.m_period;
            }
            set
            {
                this.m_period = value;
            }
        }

        /// <summary>
        /// ログデータ
        /// </summary>
        public LogValue[] GetLogData()
        {
            // Returns the stored array itself, not a copy, so changing its elements changes this
            // object's log data. It is an empty array, not null, until SetLogData is called.
            return this.m_logData;
        }

        /// <summary>
        /// ログデータ
        /// </summary>
        public void SetLogData(LogValue[] logData)
        {
            // Keeps the caller's array reference without copying. A null argument is stored and
            // later returned as null by GetLogData.
            this.m_logData = logData;
        }

        /// <summary>
        /// 超過データ数
        /// </summary>
        public int OverCount
        {
            // OverCount and the LogMax, LogMin and LogAve values are stored as set and are never
            // recomputed from the log array. After SetLogData they keep their old values until a
            // caller updates them.
            get
            {
                return this.m_OverCount;
            }
            set
            {
                this.m_OverCount = value;
            }
        }

        /// <summary>
        /// ログデータの最大値
        /// </summary>
        public double LogMaxValue
        {
            get
            {
                return this.m_logmaxValue;
            }
            set
            {
                this.m_logmaxValue = value;
            }
        }

        /// <summary>
        /// ログデータの最小値
        /// </summary>
        public double LogMinValue
        {
            get
            {
                return this.m_logminValue;
            }
            set
            {
                this.m_logminValue = value;
            }
        }

        /// <summary>
        /// ログデータの平均値
        /// </summary>
        public double LogAveValue
        {
            get
            {
                return this.m_logaveValue;
            }
            set
            {
                this.m_logaveValue = value;
            }
        }

        /// <summary>
        /// サンプリング間隔
        /// </summary>
        public TimeSpan LogSamplingInterval
        {
            // Starts as TimeSpan.Zero and is not derived from the log timestamps.
            get
            {
                return this.m_logSamplingInterval;
            }
            set
            {
                this.m_logSamplingInterval = value;
            }
        }

        /// <summary>
        /// 表示線色
        /// </summary>
        public Color[] GraphColor
        {
            // The setter swaps in a whole new palette array and accepts null. The getter hands out
            // the array itself, so editing an element recolours this instance and any Clone that
            // shares the array.
            get
            {
                return this.m_graphcolor;
            }
            set
            {
                this.m_graphcolor = value;
            }
        }

        /// <summary>
        /// 電子署名
        /// </summary>
        public string[] Esignature
        {
            // Starts as an empty array, not null, and the getter returns that same array.
            get
            {
                return this.m_esignature;
            }
            set
            {
                this.m_esignature = value;
            }
        }

        /// <summary>
        /// グラフ表示の際に変換するビットマップ
        /// </summary>
        public Bitmap BmpGraph
        {
            // GraphData never disposes this bitmap, and Clone shares it with the copy, so
            // disposing it through one instance affects both.
            get
            {
                return this.m_bmp;
            }
            set
            {
                this.m_bmp = value;
            }
        }

        /// <summary>
        /// グラフの幅
        /// </summary>
        public int GraphWidth
        {
            // Width and height start at 0 and are not tied to the size of BmpGraph.
            get
            {
                return this.m_width;
            }
            set
            {
                this.m_width = value;
            }
        }

        /// <summary>
        /// グラフの高さ
        /// </summary>
        public int GraphHeight
        {
            get
            {
                return this.m_height;
            }
            set
            {
                this.m_height = value;
            }
        }

        /// <summary>
        /// 送信器毎の測定データ
        /// </summary>
        public void SetTransmitterData(TransmitterData[] transmitter)
        {
            // Stores the caller's array reference without copying. GetTransmitterData returns that
            // same array, and it is empty until this method is called.
            this.m_transmitter = transmitter;
        }

        /// <summary>
        /// 送信器毎の測定データ
        /// </summary>
        public TransmitterData[] GetTransmitterData()
        {
            return this.m_transmitter;
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GraphData()
        {
            // Each new instance gets its own array of eighteen colours in this fixed order.
            this.m_graphcolor = new System.Drawing.Color[]{
                System.Drawing.Color.Maroon,
                System.Drawing.Color.DarkBlue,
                System.Drawing.Color.Purple ,
                System.Drawing.Color.DarkCyan ,
                System.Drawing.Color.Green,
                System.Drawing.Color.Orange,  
                System.Drawing.Color.Magenta, 
                System.Drawing.Color.SlateGray,
                System.Drawing.Color.Turquoise,
                System.Drawing.Color.Chartreuse, 
                System.Drawing.Color.Chocolate,
                System.Drawing.Color.Coral, 
                System.Drawing.Color.CornflowerBlue, 
                System.Drawing.Color.ForestGreen, 
                System.Drawing.Color.GreenYellow, 
                System.Drawing.Color.DarkSalmon,  
                System.Drawing.Color.Firebrick, 
                System.Drawing.Color.Teal,};
        }

        /// <summary>
        /// 指定したオブジェクトのコピーを作成する
        /// </summary>
        /// <returns>オブジェクト情報</returns>
        public GraphData Clone()
        {
            // MemberwiseClone copies the field values but not the objects they point to. The copy
            // therefore shares the log, colour, signature and transmitter arrays and the bitmap
            // with this instance. Replacing an array through a setter separates the two; editing
            // its elements does not.
            return (GraphData)this.MemberwiseClone();
        }

        /// <summary>
        /// DataGridViewの単位項目毎にデータを纏める
        /// </summary>
        /// <param name="tb"></param>
        /// <returns></returns>
        public DataTable UnitGroup(DataTable tb)
        {
            // The result table; it gets a single 単位 column below.
            DataTable table = new DataTable();

            // Only the number of these rows is used, as a gate for building the unit list.
            DataRow[] rows = tb.Select("収録データ数 > '0'");

            // With no matching row the result is an empty table with no columns at all, so callers
            // must not assume a 単位 column exists.
            if (rows.Length <= 0) return table;

            // The view covers every row of tb, including rows the filter above left out.
            DataView view = new DataView(tb);
            table.Columns.Add("単位");
            DataTable temp = new DataTable();

            // Two passes: i = 0 reads column 単位1 and i = 1 reads column 単位2.
            for (int i = 0; i < 2; i++)
            {
                // ToTable with distinct set to true yields each raw value of the column once,
                // before any trimming.
                temp = view.ToTable("送信器グループ", true, new string[] { "単位" + (i + 1).ToString() });
                foreach (DataRow row in temp.Rows)
                {
                    // Blank and whitespace-only values are skipped, and so is DBNull, whose
                    // ToString is empty.
                    if (row["単位" + (i + 1).ToString()].ToString().Trim() != string.Empty)
                    {
                        // Values are trimmed only here, so one unit can be added twice: once from
                        // each column, or once with and once without surrounding spaces.
                        table.Rows.Add(new object[] { row["単位" + (i + 1).ToString()].ToString().Trim() });
                    }
                }
            }

            view = new DataView(table);

            // The second distinct pass removes those repeats. For example, 単位1 = ℃, ℃ and 単位2 = %,
            // ℃ give ℃, %, ℃ after the loop and only ℃ and % here.
            table = view.ToTable("送信器グループ", true, new string[] { "単位" });

            return table;
        }
        #region ログデータクラス
        #region LogMatrixクラス
        /// <summary>
        /// CH1、CH2のログデータクラス
        /// </summary>
        public class LogMatrix
        {
            /// <summary>
            /// CH1のログデータ
            /// </summary>
            private string m_ch1logdata = string.Empty;

            /// <summary>
            /// CH2のログデータ
            /// </summary>
            private string m_ch2logdata = string.Empty;

            /// <summary>
            /// 計測日時
            /// </summary>
            private DateTime m_date = new DateTime();

            #region プロパティ
            /// <summary>
            /// CH1のログデータ
            /// </summary>
            public string CH1LogData
            {
                // Channel values are kept as the strings given, without parsing, and start empty.
                // Unlike LogValue, this nested class has no Serializable attribute.
                get
                {
                    return this.m_ch1logdata;
                }
                set
                {
                    this.m_ch1logdata = value;
                }
            }

            /// <summary>
            /// CH2のログデータ
            /// </summary>
            public string CH2LogData
            {
                get
                {
                    return this.m_ch2logdata;
                }

                set
                {
                    this.m_ch2logdata = value;
                }
            }

            /// <summary>
            /// 計測日時
            /// </summary>
            public DateTime LogDate
            {
                // Starts at DateTime's default value until set.
                get
                {
                    return this.m_date;
                }

                set
                {
                    this.m_date = value;
                }
            }
            #endregion
        }
        #endregion

        /// <summary>
        ///  ログデータの値クラス
        /// </summary>
        [Serializable]
        public class LogValue
        {
            /// <summary>
            /// 計測日時
            /// </summary>
            private DateTime m_date = new DateTime();

            /// <summary>
            /// 小数点位置
            /// </summary>
            private short m_point = 1;

            /// <summary>
            /// 計測値単位
            /// </summary>
            private string m_unit = string.Empty;

            /// <summary>
            /// ログデータ
            /// </summary>
            private double m_logdata;

            #region メソッド
            /// <summary>
            /// 現在のインスタンスのコピーを返す
            /// </summary>
            /// <returns>新しいLogValueオブジェクト</returns>
            /// <remarks></remarks>
            public LogValue Clone()
            {
                // Every field of LogValue is a value type or an immutable string, so this
                // memberwise copy is fully independent of its source.
                return (LogValue)this.MemberwiseClone();
            }
            #endregion

            #region プロパティ
            /// <summary>
            /// ログデータ
            /// </summary>
            public double LogData
            {
                // No initial value is set, so a new reading holds 0.0.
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
            /// 計測日時
            /// </summary>
            public DateTime LogDate
            {
                // Starts at DateTime's default value until set.
                get
                {
                    return this.m_date;
                }

                set
                {
                    this.m_date = value;
                }
            }

            /// <summary>
            /// 小数点位置
            /// </summary>
            public short Point
            {
                // Defaults to 1 for each reading, unlike GraphData.Point1 and Point2, which start
                // at 0.
                get
                {
                    return this.m_point;
                }

                set
                {
                    this.m_point = value;
                }
            }

            /// <summary>
            /// 計測値単位
            /// </summary>
            public string Unit
            {
                // Starts empty, not null.
                get
                {
                    return this.m_unit;
                }

                set
                {
                    this.m_unit = value;
                }
            }
            #endregion
        }
        #endregion
    }
}
