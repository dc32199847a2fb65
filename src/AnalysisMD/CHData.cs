/*
 * Holds one measurement channel's settings and results: enable and timeout flags, scaling
 * coefficients, zero/span calibration, alarm thresholds each paired with an enabling check flag,
 * log counts, the unit, graph data and an untyped data list. Apart from Clone, Copy and
 * GetDecimalData, every member is a plain field-backed property that stores what it is given
 * without validation. Clone returns a new instance built by clsClone.CloneDeep. Copy instead
 * writes into an existing instance, and only the calibration values, the four level alarms, the
 * two deviation alarms, the unit, the data list and the graph. GetDecimalData turns an integer
 * reading plus a decimal-place count into a float by inserting a decimal point into the reading's
 * digit string.
 */
using System;
using System.Globalization;

namespace AnalysisMD
{
    /// <summary>
    /// Serializable covers every field, so the GraphData object and the contents of both ArrayLists
    /// take part in any serialization of a channel and must themselves be serializable types.
    /// </summary>
    [Serializable]
    public class CHData
    {
        /// <summary>
        /// チャンネルがON状態かどうか
        /// </summary>
        private bool m_enabled;
        /// <summary>
        /// 寿命切れ(タイムアウト)かどうか(一覧に値を表示しない)
        /// </summary>
        private bool m_lifetimeout;
        /// <summary>
        /// 警報タイプ
        /// </summary>
        private string m_warningType = string.Empty;
        /// <summary>
        /// 警報データの測定開始タイプ
        /// </summary>
        private int m_warningmea;
        /// <summary>
        /// 警報かどうか(警報解除チェック用)
        /// </summary>
        private bool m_iswarning;

        /// <summary>
        /// 係数A
        /// </summary>
        private float m_coefficientA;
        /// <summary>
        /// 少数桁
        /// </summary>
        private short m_coefficientADecimal;
        /// <summary>
        /// 係数B
        /// </summary>
        private float m_coefficientB;
        /// <summary>
        /// 少数桁
        /// </summary>
        private short m_coefficientBDecimal;
        /// <summary>
        /// x1
        /// </summary>
        private float m_x1;
        /// <summary>
        /// x2
        /// </summary>
        private float m_x2;
        /// <summary>
        /// 換算単位
        /// </summary>
        private string m_scalingUnit;
        /// <summary>
        /// 単位
        /// </summary>
        private string m_unit = string.Empty;

        /// <summary>
        /// 予熱
        /// </summary>
        private int m_preheat;
        /// <summary>
        /// スパン&ゼロリセット
        /// </summary>
        private bool m_lowerlimitzero;
        /// <summary>
        /// ゼロ電圧
        /// </summary>
        private int m_zerovolt;
        /// <summary>
        /// スパン電圧
        /// </summary>
        private int m_spanvolt;
        /// <summary>
        /// ゼロ値
        /// </summary>
        private double m_zerovalue;
        /// <summary>
        /// スパン値
        /// </summary>
        private double m_spanvalue;
        /// <summary>
        /// オフセット
        /// </summary>
        private float m_offset;
        /// <summary>
        /// HiHi警報チェック
        /// </summary>
        private bool m_hihichk;
        /// <summary>
        /// HiHi警報値
        /// </summary>
        private float m_hihivalue;
        /// <summary>
        /// Hi警報チェック
        /// </summary>
        private bool m_hichk;
        /// <summary>
        /// Hi警報値
        /// </summary>
        private float m_hivalue;
        /// <summary>
        /// Low警報チェック
        /// </summary>
        private bool m_lowchk;
        /// <summary>
        /// Low警報値
        /// </summary>
        private float m_lowvalue;
        /// <summary>
        /// LowLow警報チェック
        /// </summary>
        private bool m_lowlowchk;
        /// <summary>
        /// LowLow警報値
        /// </summary>
        private float m_lowlowvalue;
        /// <summary>
        /// 上昇偏差チェック
        /// </summary>
        private bool m_updevchk;
        /// <summary>
        /// 上昇偏差値
        /// </summary>
        private float m_updevvalue;
        /// <summary>
        /// 下降偏差チェック
        /// </summary>
        private bool m_downdevchk;
        /// <summary>
        /// 下降偏差値
        /// </summary>
        private float m_downdevvalue;
        /// <summary>
        /// 付加高警報チェック
        /// </summary>
        private bool m_additionhighchk;
        /// <summary>
        /// 付加高警報値
        /// </summary>
        private float m_additionhighvalue;
        /// <summary>
        /// 付加低警報チェック
        /// </summary>
        private bool m_additionlowchk;
        /// <summary>
        /// 付加低警報値
        /// </summary>
        private float m_additionlowvalue;

        /// <summary>
        /// 付加高位低位基準値(未使用)
        /// </summary>
        private float m_additionrefvalue;

        /// <summary>
        /// 付近磁界値
        /// </summary>
        private float m_nearvalue;

        /// <summary>
        /// 付加高低位警報値
        /// </summary>
        private float m_additionvalue;

        /// <summary>
        /// 警報項目の有効数
        /// </summary>
        private short m_warningnum;
        /// <summary>
        /// 上昇下降項目の有効数 
        /// </summary>
        private short m_upanddownnum;

        /// <summary>
        /// ログデータ数
        /// </summary>
        private int m_logdatanum;
        /// <summary>
        /// ログ異常データ数
        /// </summary>
        private int m_logerrornum;
        /// <summary>
        /// 小数点の位置
        /// </summary>
        private short m_decimal;

        /// <summary>
        /// グラフ情報
        /// </summary>
        private GraphData m_graph = new GraphData();

        /// <summary>
        /// データ配列
        /// </summary>
        private System.Collections.ArrayList m_data = new System.Collections.ArrayList();
        /// <summary>
        /// 単位一覧
        /// </summary>
        private System.Collections.ArrayList m_unitlist = new System.Collections.ArrayList();

        #region プロパティ

        /// <summary>
        /// Channel on/off flag; Copy does not transfer it, so a target channel keeps its own value.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return this.m_enabled;
            }
            set
            {
                this.m_enabled = value;
            }
        }

        public bool Lifetimeout { get { return this.m_lifetimeout; } set { this.m_lifetimeout = value; } }

        /// <summary>
        /// Starts as an empty string rather than null, so callers can compare or concatenate it
        /// before anything is assigned.
        /// </summary>
        public string WarningType
        {
            get
            {
                return this.m_warningType;
            }
            set
            {
                this.m_warningType = value;
            }
        }

        public int WarningMea
        {
            get
            {
                return this.m_warningmea;
            }
            set
            {
                this.m_warningmea = value;
            }
        }
        public bool IsWarning
        {
            get
            {
                return this.m_iswarning;
            }
            set
            {
                this.m_iswarning = value;
            }
        }

        /// <summary>
        /// CoefficientA, CoefficientB and their decimal counts are stored as given, and Copy does
        /// not carry any of them over.
        /// </summary>
        public float CoefficientA
        {
            get
            {
                return this.m_coefficientA;
            }
            set
            {
                this.m_coefficientA = value;
            }
        }
        public short CoefficientADecimal
        {
            get
            {
                return this.m_coefficientADecimal;
            }
            set
            {
                this.m_coefficientADecimal = value;
            }
        }
        public float CoefficientB
        {
            get
            {
                return this.m_coefficientB;
            }
            set
            {
                this.m_coefficientB = value;
            }
        }
        public short CoefficientBDecimal
        {
            get
            {
                return this.m_coefficientBDecimal;
            }
            set
            {
                this.m_coefficientBDecimal = value;
            }
        }
        public float x1
        {
            get
            {
                return this.m_x1;
            }
            set
            {
                this.m_x1 = value;
            }
        }
        public float x2
        {
            get
            {
                return this.m_x2;
            }
            set
            {
                this.m_x2 = value;
            }
        }
        /// <summary>
        /// Unlike Unit, this has no initializer and is null until assigned.
        /// </summary>
        public string ScalingUnit
        {
            get
            {
                return this.m_scalingUnit;
            }
            set
            {
                this.m_scalingUnit = value;
            }
        }

        public int Preheat
        {
            get
            {
                return this.m_preheat;
            }
            set
            {
                this.m_preheat = value;
            }
        }

        public bool LowerLimitZero
        {
            get
            {
                return this.m_lowerlimitzero;
            }
            set
            {
                this.m_lowerlimitzero = value;
            }
        }

    
        /// <summary>
        /// ZeroVolt, SpanVolt, ZeroValue, SpanValue and Offset form the calibration block that Copy
        /// transfers first; the volts are int while the values are double.
        /// </summary>
        public int ZeroVolt
        {
            get
            {
                return this.m_zerovolt;
            }
            set
            {
                this.m_zerovolt = value;
            }
        }

        public int SpanVolt
        {
            get
            {
                return this.m_spanvolt;
            }
            set
            {
                this.m_spanvolt = value;
            }
        }

        public double ZeroValue
        {
            get
            {
                return this.m_zerovalue;
            }
            set
            {
                this.m_zerovalue = value;
            }
        }

        public double SpanValue
        {
            get
            {
                return this.m_spanvalue;
            }
            set
            {
                this.m_spanvalue = value;
            }
        }

        public float Offset
        {
            get
            {
                return this.m_offset;
            }
            set
            {
                this.m_offset = value;
            }
        }

        /// <summary>
        /// Each alarm threshold is a check flag plus a float value; Copy transfers the HiHi, Hi,
        /// Low, LowLow, UpDev and DownDev pairs together, so a copied threshold always arrives with
        /// its own enable state.
        /// </summary>
        public bool HiHiChk
        {
            get
            {
                return this.m_hihichk;
            }
            set
            {
                this.m_hihichk = value;
            }
        }

        public float HiHiValue
        {
            get
            {
                return this.m_hihivalue;
            }
            set
            {
                this.m_hihivalue = value;
            }
        }

        public bool HiChk
        {
            get
            {
                return this.m_hichk;
            }
            set
            {
                this.m_hichk = value;
            }
        }
        public float HiValue
        {
            get
            {
                return this.m_hivalue;
            }
            set
            {
                this.m_hivalue = value;
            }
        }

        public bool LowChk
        {
            get
            {
                return this.m_lowchk;
            }
            set
            {
                this.m_lowchk = value;
            }
        }
        public float LowValue
        {
            get
            {
                return this.m_lowvalue;
            }
            set
            {
                this.m_lowvalue = value;
            }
        }

        public bool LowLowChk
        {
            get
            {
                return this.m_lowlowchk;
            }
            set
            {
                this.m_lowlowchk = value;
            }
        }

        public float LowLowValue
        {
            get
            {
                return this.m_lowlowvalue;
            }
            set
            {
                this.m_lowlowvalue = value;
            }
        }


        public bool UpDevChk
        {
            get
            {
                return this.m_updevchk;
            }
            set
            {
                this.m_updevchk = value;
            }
        }

        public float UpDevValue
        {
            get
            {
                return this.m_updevvalue;
            }
            set
            {
                this.m_updevvalue = value;
            }
        }

        public bool DownDevChk
        {
            get
            {
                return this.m_downdevchk;
            }
            set
            {
                this.m_downdevchk = value;
            }
        }

        public float DownDevValue
        {
            get
            {
                return this.m_downdevvalue;
            }
            set
            {
                this.m_downdevvalue = value;
            }
        }

        /// <summary>
        /// The addition alarms, AdditionRefValue, NearValue and AdditionValue are not transferred
        /// by Copy.
        /// </summary>
        public bool AdditionHighChk
        {
            get
            {
                return this.m_additionhighchk;
            }
            set
            {
                this.m_additionhighchk = value;
            }
        }

        public float AdditionHighValue
        {
            get
            {
                return this.m_additionhighvalue;
            }
            set
            {
                this.m_additionhighvalue = value;
            }
        }
        public bool AdditionLowChk
        {
            get
            {
                return this.m_additionlowchk;
            }
            set
            {
                this.m_additionlowchk = value;
            }
        }
        public float AdditionLowValue
        {
            get
            {
                return this.m_additionlowvalue;
            }
            set
            {
                this.m_additionlowvalue = value;
            }
        }

        public float AdditionRefValue
        {
            get
            {
                return this.m_additionrefvalue;
            }
            set
            {
                this.m_additionrefvalue = value;
            }
        }

        public float NearValue
        {
            get
            {
                return this.m_nearvalue;
            }
            set
            {
                this.m_nearvalue = value;
            }
        }

        public float AdditionValue
        {
            get
            {
                return this.m_additionvalue;
            }
            set
            {
                this.m_additionvalue = value;
            }
        }

        public short WarningNum
        {
            get
            {
                return this.m_warningnum;
            }
            set
            {
                this.m_warningnum = value;
            }
        }
        public short UpandDownNum
        {
            get
            {
                return this.m_upanddownnum;
            }
            set
            {
                this.m_upanddownnum = value;
            }
        }

        /// <summary>
        /// Initialized to a new GraphData, so it is not null on a fresh instance; Copy replaces it
        /// with GraphData.Clone of the source's graph rather than assigning the source's object.
        /// </summary>
        public GraphData Graph
        {
            get
            {
                return this.m_graph;
            }
            set
            {
                this.m_graph = value;
            }
        }

        public int LogDataNum
        {
            get
            {
                return this.m_logdatanum;
            }
            set
            {
                this.m_logdatanum = value;
            }
        }

        public int LogErrorNum
        {
            get
            {
                return this.m_logerrornum;
            }
            set
            {
                this.m_logerrornum = value;
            }
        }

        /// <summary>
        /// Starts as an empty string; PrintGraphData appends it to each numeric log value printed
        /// for this channel.
        /// </summary>
        public string Unit
        {
            get
            {
                return this.m_unit;
            }
            set
            {
                this.m_unit = value;
            }
        }

        /// <summary>
        /// Holds a decimal-place count in the same form GetDecimalData takes as pos, but
        /// GetDecimalData receives pos as an argument and does not read this property.
        /// </summary>
        public short Decimal
        {
            get
            {
                return this.m_decimal;
            }
            set
            {
                this.m_decimal = value;
            }
        }

        /// <summary>
        /// Untyped ArrayList, so elements need casting when read; the setter stores the given list
        /// object itself, and Copy assigns the source's list, so afterwards both channels hold the
        /// same object.
        /// </summary>
        public System.Collections.ArrayList Data
        {
            get
            {
                return this.m_data;
            }
            set
            {
                this.m_data = value;
            }
        }

        /// <summary>
        /// Same untyped storage as Data; starts empty and is not touched by Copy.
        /// </summary>
        public System.Collections.ArrayList UnitList
        {
            get
            {
                return this.m_unitlist;
            }
            set
            {
                this.m_unitlist = value;
            }
        }


        #endregion

        #region コンストラクタ

        /// <summary>
        /// Empty body: state comes from the field initializers, which create the two lists and the
        /// graph and set the empty-string text fields, while every other field keeps its default
        /// zero, false or null.
        /// </summary>
        public CHData()
        {
            
        }

        #endregion

        #region コピーメソッド
        /// <summary>
        /// クローン
        /// </summary>
        /// <remarks>インスタンスを複製し、新しいインスタンスを作成する</remarks>
        public CHData Clone()
        {
            // Delegates the whole copy to clsClone.CloneDeep and returns a new instance, unlike
            // Copy, which writes into an existing one.
            return clsClone.CloneDeep<CHData>(this);
        }

        /// <summary>
        /// Overwrites a selected subset of this channel with ch's values; ch and ch.Graph must be
        /// non-null, because the last step calls Clone on ch.Graph.
        /// </summary>
        public void Copy(CHData ch)
        {
            this.ZeroVolt = ch.ZeroVolt;
            this.SpanVolt = ch.SpanVolt;
            this.ZeroValue = ch.ZeroValue;
            this.SpanValue = ch.SpanValue;
            this.Offset = ch.Offset;

            this.HiHiChk = ch.HiHiChk;
            this.HiHiValue = ch.HiHiValue;
            this.HiChk = ch.HiChk;
            this.HiValue = ch.HiValue;
            this.LowChk = ch.LowChk;
            this.LowValue = ch.LowValue;
            this.LowLowChk = ch.LowLowChk;
            this.LowLowValue = ch.LowLowValue;
            this.UpDevChk = ch.UpDevChk;
            this.UpDevValue = ch.UpDevValue;
            this.DownDevChk = ch.DownDevChk;
            this.DownDevValue = ch.DownDevValue;

            this.Unit = ch.Unit;
            // Assigns the same ArrayList object, so a later Add or Remove on either channel's Data
            // shows up in both.
            this.Data = ch.Data;
            // Unlike Data, the graph is not assigned directly but goes through GraphData.Clone.
            this.Graph = ch.Graph.Clone();
        }
        #endregion

        #region データ取得

        #region 小数点データ取得

        /// <summary>
        /// Widens the int to long and forwards to the long overload; for example data 1234 with pos
        /// 2 gives 12.34.
        /// </summary>
        public float GetDecimalData(int data, short pos)
        {
            return GetDecimalData(Convert.ToInt64(data), pos);
        }

        /// <summary>
        /// pos小数点位置
        /// 小数点位置は"小数点以下の桁"
        /// 下１桁の場合は 0、１桁小数点に置き換える
        /// 上2桁の場合は 1、２桁小数点に置き換える
        /// </summary>
        public float GetDecimalData(long data, short pos)
        {
            // Works on the decimal text of data, including any leading minus sign, so x.Length
            // also counts the sign.
            string x = data.ToString();
            float f = data;

            // Taken when the text has no more characters than pos, for example data 5 with pos 2
            // (1 - 2 = -1) or data 12 with pos 2 (2 - 2 = 0); the value is then written as 0.xx
            // with leading zeros instead of being split.
            if (x.Length - pos <= 0)
            {
                if (pos != 0)
                {
                    string adds = "0.";
                    // Adds as many zeros as pos minus the digit count with the sign removed: data
                    // 5, pos 2 adds one zero to give "0.0" and then "0.05"; data 12, pos 2 adds
                    // none to give "0.12"; data 123, pos 5 adds two to give "0.00123".
                    for (int j = 0; j < pos - x.Replace("-", string.Empty).Length; j++)
                    {
                        adds += "0";
                    }
                    // A negative value has its minus moved in front of the prefix, so -5 with pos
                    // 2 becomes "-0.05" rather than "0.0-5".
                    if (x.IndexOf('-') < 0)
                    {
                        x = adds + x;
                    }
                    else
                    {
                        x = "-" + adds + x.Replace("-", string.Empty);
                    }
                    // Invariant culture keeps '.' as the decimal separator regardless of the
                    // machine's regional settings, so the inserted point is always read as a
                    // decimal point.
                    f = Convert.ToSingle(x, CultureInfo.InvariantCulture);
                }
            }
            else
            {
                // The text is long enough to split: pos 1 to 4 moves the last pos characters
                // behind a decimal point, so 12345 with pos 2 becomes "123.45" and 12345 with pos
                // 4 becomes "1.2345".
                switch (pos)
                {
                    // pos 0 leaves the integer text unchanged.
                    case 0:
                        x = data.ToString();
                        break;
                    case 1:
                        x = x.Substring(0, x.Length - 1) + "." + x.Substring(x.Length - 1, 1);
                        break;
                    case 2:
                        x = x.Substring(0, x.Length - 2) + "." + x.Substring(x.Length - 2, 2);
                        break;
                    case 3:
                        x = x.Substring(0, x.Length - 3) + "." + x.Substring(x.Length - 3, 3);
                        break;
                    case 4:
                        x = x.Substring(0, x.Length - 4) + "." + x.Substring(x.Length - 4, 4);
                        break;
                    // On this branch, any pos above 4 or below 0 leaves the integer unscaled, so
                    // 123456 with pos 5 returns 123456, whereas the short-text branch above does
                    // scale a large pos.
                    default:
                        x = data.ToString();
                        break;
                }
                // The result is parsed into a float, so inputs with many digits come back rounded
                // to float precision of about seven significant digits.
                f = Convert.ToSingle(x, CultureInfo.InvariantCulture);
            }

            return f;
        }
        #endregion

        #endregion
    }
}
