/*
 * A label that holds a number as text and, on FormatTrim, rewrites it to a fixed number of decimal
 * places. pDecimal decides whether a fractional part is kept, and pDecimalLength sets how many
 * digits it has. Setting the length to 0 also turns pDecimal off.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

/// <summary>
/// コントロール ExNumLabel
/// </summary>
public class ExNumLabel : Label
{
    #region GUIデザインプロパティ
    /// <summary>
    /// 小数点以下桁数
    /// </summary>
    private int m_decimalLength = 1;

    /// <summary>
    /// 小数点以下の入力許可
    /// </summary>
    private bool m_decimal = false;

    /// <summary>
    /// 小数点以下の入力許可
    /// </summary>
    [DefaultValue(false)]
    [Description("小数点以下の入力")]
    [Category("オリジナル")]
    public bool pDecimal
    {
        get { return m_decimal; }
        set { m_decimal = value; }
    }

    /// <summary>
    /// 小数点以下桁数
    /// </summary>
    [DefaultValue(1)]
    [Description("小数点以下の桁数")]
    [Category("オリジナル")]
    public int pDecimalLength
    {
        get { return m_decimalLength; }
        set
        {
            m_decimalLength = value;
            if (value == 0)
            {
                m_decimal = false;
            }
        }
    }
    #endregion

    #region メソッド

    /// <summary>
    /// 値をフォーマットする
    /// </summary>
    public void FormatTrim()
    {
        if (Text == string.Empty)
        {
            return;
        }

        // A lone "." or "-" becomes "0" and then goes through the same formatting, giving for
        // example "0.0" with one decimal place.
        if (Text == "." || Text == "-")
            Text = "0";

        if (!m_decimal)
        {
            // Without decimals the fraction is cut off, not rounded: "12.78" becomes "12".
            int i = Text.IndexOf(".");
            if (i > 0)
            {
                Text = Text.Remove(i);
            }
        }
        else
        {
            if (Text.IndexOf(".") > 0)
            {
                // i counts the digits after the dot. With two places, "12.345" gives i = 3 and
                // drops one character, truncating to "12.34". "12.3" gives i = 1 and gains one
                // zero, becoming "12.30".
                int i = Text.Length - (Text.IndexOf('.') + 1);
                if (i >= m_decimalLength)
                {
                    Text = Text.Substring(0, Text.Length - (i - m_decimalLength));
                }
                else
                {
                    for (int j = 0; j < m_decimalLength - i; j++)
                    {
                        Text += "0";
                    }
                }
            }
            else
            {
                if (m_decimal)
                {
                    // A whole number gets a dot followed by pDecimalLength zeros: "12" with two
                    // places becomes "12.00".
                    for (int i = 0; i < m_decimalLength; i++)
                    {
                        if (i == 0)
                        {
                            Text += ".";
                        }
                        Text += "0";
                    }
                }
            }

        }
    }

    #endregion
}
