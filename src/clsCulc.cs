/*
 * Stateless number and text helpers: numeric checks, sums, rounding that picks its direction by
 * sign, array max and min from a caller-given start value, random demo values, Shift_JIS byte
 * counts, and seconds, hours and zero-padded display strings. The rounding methods are shared:
 * SecondToHour truncates through ToRoundDown and the double ValueFormat rounds through
 * ToHalfAdjust, so changing either one changes those results too.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

public class clsCulc
{
    /// <summary>
    /// NumberStyles.Any with a null provider parses in the current culture and accepts currency
    /// symbols, thousands separators, parentheses, exponents and surrounding spaces, so "(1,000)"
    /// counts as numeric in an English culture.
    /// </summary>
    public bool IsNumeric(string target)
    {
        double d;
        return double.TryParse(target, System.Globalization.NumberStyles.Any, null, out d);
    }

    public bool IsNumeric(object target)
    {
        return IsNumeric(target.ToString());
    }

    /// <summary>
    /// 小数の桁数を取得する
    /// </summary>
    /// <param name="value">解析対象の値</param>
    /// <returns>小数の桁数</returns>
    public int GetPrecision(decimal value)
    {
        // 末尾の0を削る。ついでにToStringする
        var valstr = value.ToString().TrimEnd(new char[] { '0' });

        // 小数点の位置
        var point = valstr.IndexOf('.');

        // Trailing zeros were trimmed, so 1.50 becomes "1.5" and gives 1, and 100 becomes "1",
        // which has no point and gives 0.
        if (point == -1)
        {
            // 解析対象の正の数に小数部が存在しないので、常に 0 を返す
            return 0;
        }

        return valstr.Substring(point + 1).Length;
    }

    public double SumValue(string[] value)
    {

        int j;
        double SumValue;

        j = 0;
        SumValue = 0;

        for (j = 0; j < value.Length; j++)
        {
            SumValue += Convert.ToDouble(value[j]);
        }
        return SumValue;
    }

    public double SumValue(int[] value)
    {

        int j;
        double SumValue;

        j = 0;
        SumValue = 0;


        for (j = 0; j < value.Length; j++)
        {
            SumValue += value[j];
        }

        return SumValue;
    }

    /// <summary>
    /// Rounds away from zero at the given decimal place: 1.231 with 2 digits gives
    /// ceiling(123.1)/100 = 1.24, and -1.231 gives floor(-123.1)/100 = -1.24.
    /// </summary>
    public double ToRoundUp(double value, int digits)
    {
        double multiple;
        multiple = Math.Pow(10.0, digits);
        if (value > 0.0)
            return (Math.Ceiling((Double)value * multiple) / multiple);
        else
            return (Math.Floor((Double)value * multiple) / multiple);

    }

    /// <summary>
    /// Here digits selects a power of ten to round to, not a decimal place: 1234 with 2 gives
    /// ceiling(12.34)*100 = 1300, and -1234 gives -1300.
    /// </summary>
    public double ToRoundUp(int value, int digits)
    {
        double multiple;
        multiple = Math.Pow(10.0, digits);
        if (value > 0)
            return (Math.Ceiling(value / multiple) * multiple);
        else
            return (Math.Floor(value / multiple) * multiple);

    }

    /// <summary>
    /// Truncates toward zero: 1.239 and -1.239 with 2 digits give 1.23 and -1.23.
    /// </summary>
    public double ToRoundDown(double value, int digits)
    {
        double multiple;
        multiple = Math.Pow(10.0, digits);
        if (value > 0.0)
            return (Math.Floor((Double)value * multiple) / multiple);
        else
            return (Math.Ceiling((Double)value * multiple) / multiple);

    }

    /// <summary>
    /// Rounds half away from zero: 1.25 with 1 digit gives floor(12.5+0.5)/10 = 1.3, and -1.25
    /// gives -1.3.
    /// </summary>
    public double ToHalfAdjust(double value, int digits)
    {
        double multiple;
        multiple = Math.Pow(10.0, digits);
        if (value > 0.0)
            return (Math.Floor((Double)value * multiple + 0.5) / multiple);
        else
            return (Math.Ceiling((Double)value * multiple - 0.5) / multiple);
    }

    /// <summary>
    /// The result is never below data, and an empty array returns data unchanged.
    /// </summary>
    public double MaxArray(short[] array, short data)
    {
        int v = data;

        foreach (int i in array)
        {
            v = Math.Max(i, v);
        }

        return v;
    }

    public double MaxArray(double[] array, double data)
    {
        double v = data;

        foreach (double i in array)
        {
            v = Math.Max(i, v);
        }

        return v;
    }

    /// <summary>
    /// MinArray
    /// 配列に対し、Min関数
    /// </summary>
    /// 初期化した最小値を引数で与える方法
    /// array   こちらに配列値を与える
    /// array の最小値を求める場合、data欄にarrayの最大値を与える
    /// <returns></returns>
    /// <remarks>Min関数が困るだろううから最小値を与える方法にしている</remarks>
    public double MinArray(short[] array, short data)
    {
        //引数をint型にして扱う
        int v = data;

        //配列の数分ループして最小値を調べる
        foreach (int i in array)
        {
            v = Math.Min(i, v);
        }
        return v;
    }

    public double RandomData(int min, int max)
    {
        return RandomData(min, max, -1);
    }

    /// <summary>
    /// A seed of -1 selects a time-seeded Random. Next excludes max and NextDouble lies in [0,1),
    /// so the result always lies in [min, max). If min is greater than max, Next throws.
    /// </summary>
    public double RandomData(int min, int max, short seed)
    {
        System.Random rnd = new System.Random();
        var datainttype = default(int);
        var valuetype = default(double);

        if (seed == -1)
        {
            rnd = new System.Random();
        }
        else
        {
            rnd = new System.Random(seed);
        }

        datainttype = rnd.Next(min, max);
        valuetype = rnd.NextDouble();
        valuetype = valuetype + datainttype;
        return valuetype;

    }

    /// <summary>
    /// Byte数取得
    /// </summary>
    /// <param name="target">Byte数を調べる文章</param>
    /// <returns></returns>
    public int LenB(string target)
    {
        // Full-width characters count as 2 bytes and ASCII characters as 1, so "aあ" gives 3.
        return System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(target);
    }

    public double RandomData(int min, int max, bool pointon)
    {
        return RandomData(min, max, pointon, -1);
    }

    /// <summary>
    /// RandomData
    /// 範囲指定してランダム数の生成（少数対応）
    /// </summary>
    /// <param name="min">ランダム数の下限指定</param>
    /// <param name="max">ランダム数の上限指定</param>
    /// <param name="pointon">小数部ON</param>
    /// <returns>ランダムな整数値。小数はオプションで発生させることもできる</returns>
    public double RandomData(int min, int max, bool pointon, short seed)
    {
        System.Random rnd = new System.Random(); //乱数オブジェクトの生成
        var datainttype = default(int);
        var datapointtype = default(double);  //小数部
        var valuetype = default(double);

        if (seed == -1)
        {
            rnd = new System.Random();
        }
        else
        {
            rnd = new System.Random(seed);
        }

        datainttype = rnd.Next(min, max); //minからmaxの範囲の乱数発生
        if (pointon == true)
        {
            datapointtype = rnd.NextDouble(); //小数部分発生
        }
        else
        {
            datapointtype = 0;
        }

        valuetype = datainttype + datapointtype; //小数を足す
        return valuetype;
    }

    /// <summary>
    /// 秒 -> 時間変換
    /// </summary>
    /// <param name="sec">秒単位の値</param>
    /// <param name="digits">小数点以下の桁数</param>
    /// <returns></returns>
    public double SecondToHour(double sec, int digits)
    {
        double _clsCulc__ReturnValue = default(double);
        // 5400 seconds with 1 digit gives 1.5, and 4000 seconds with 2 digits truncates 1.111 to
        // 1.11.
        _clsCulc__ReturnValue = sec / 3600;

        _clsCulc__ReturnValue = ToRoundDown(_clsCulc__ReturnValue, digits);

        return _clsCulc__ReturnValue;
    }

    public int HourToSeconds(double hour)
    {
        int _clsCulc__ReturnValue = default(int);

        // The cast truncates toward zero, so 1.5 hours gives 5400 and 0.0004 hours gives 1.
        _clsCulc__ReturnValue = (int)(hour * 3600);
        return _clsCulc__ReturnValue;
    }


    public string TimeFormat(int secTime)
    {
        int iHour = 0;
        int iMinute = 0;
        int iSecond = 0;
        string cnvTime = null;

        // 再生時間を取得（小数点を切り捨て）
        iHour = (int) Math.Floor((decimal) (secTime / 60 / 60));  // 時間を算出
        iMinute = (int) Math.Floor((decimal) ((secTime - iHour * 60 * 60) / 60));  // 分を算出
        iSecond = secTime - iHour * 60 * 60 - iMinute * 60;  // 秒を算出

        // Only minutes and seconds are padded, and hours are not wrapped, so 3725 gives "1:02:05"
        // and 90000 gives "25:00:00".
        cnvTime = string.Format("{0}:{1}:{2}", iHour.ToString(), iMinute.ToString().PadLeft(2, '0'), iSecond.ToString().PadLeft(2, '0'));

        return cnvTime;

    }

    public string ValueFormat(int value,  int length)
    {
        string cnvText = null;

        // Longer values are not cut: 7 with length 3 gives "007", and 12345 stays "12345".
        cnvText = value.ToString().PadLeft(length, '0');


        return cnvText;

    }


    public string ValueFormat(double value, int length)
    {
        string cnvText = null;
        double iValue = 0;

        // The value is rounded to a whole number first, so 2.5 with length 3 gives "003".
        iValue = ToHalfAdjust(value, 0);

        cnvText = iValue.ToString().PadLeft(length, '0');


        return cnvText;

    }
}
