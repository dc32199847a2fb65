/*
 * Builds the before/after text for changed transmitter settings and runs the scaling part of the
 * settings form. TransmitterSettingChangeCheck checks the top-level flags first. It then checks
 * each channel's scaling, alarm, integration, offset and count settings, and then watch time,
 * weekdays, terminal block, retry and speed, adding one line per difference. The scaling helpers
 * share the A/B text boxes, the two-point boxes txtx1 to txty2 with the stored points x1 to y2,
 * and the lblSpan/lblZero labels. ZeroSpanCulc turns two points into A and B.
 * AlarmMaxMinScalingSetting with ScalingAlarmLimit turns lblSpan and lblZero into input limits for
 * the alarm boxes of ucCH2 or ucCHVolt2. ABlimit and ScalingDatalimit check A and B and show a
 * warning when a check fails.
 */
using System;
using System.Windows.Forms;
using AnalysisMD.ctl;

namespace AnalysisMD
{
    public partial class frmTransmitterSetting : AnalysisMD.ctl.ChildForm
    {
        /// <summary>
        /// Returns an empty string when nothing differs. Top-level fields are compared between
        /// transmitter and transmittertarget, but the after-side channel data is taken from the
        /// form's m_transmitter.
        /// </summary>
        private string TransmitterSettingChangeCheck(TransmitterData transmitter, TransmitterData transmittertarget)
        {
            // Each difference adds one line ending in \r\n; unchanged fields add nothing.
            string warning = string.Empty;
            //収録状態の変更
            if (transmitter.Syuroku != transmittertarget.Syuroku)
            {
                warning += "収録モード設定：" + transmitter.Syuroku + " → " + transmittertarget.Syuroku + "\r\n";
            }
            // Sampling is compared by its display text, not by value.
            if (transmitter.Sampling.Text != transmittertarget.Sampling.Text)
            {
                warning += "収録間隔：" + transmitter.Sampling.Text + " → " + transmittertarget.Sampling.Text + "\r\n";
            }
            // The wording is chosen from the before flag alone, since the after flag is its
            // opposite here.
            if (transmitter.IsStartStop != transmittertarget.IsStartStop)
            {
                warning += "収録状態：";
                if (transmitter.IsStartStop)
                {
                    warning += "収録開始 → 収録停止\r\n";
                }
                else
                {
                    warning += "収録停止 → 収録開始\r\n";
                }
            }
            if (transmitter.KeyLock != transmittertarget.KeyLock)
            {
                warning += "キーロック：";
                if (transmitter.KeyLock)
                {
                    warning += "有効 → 無効\r\n";
                }
                else
                {
                    warning += "無効 → 有効\r\n";
                }
            }
            // chDataAfter is indexed with the same channel numbers as chDataBefore, so it must be
            // at least as long for every channel the loop reaches.
            CHData[] chDataBefore = transmitter.GetChs();
            CHData[] chDataAfter = m_transmitter.GetChs();

            //温度の場合はここだけ表示
            if (transmitter.Type == (int)MD_TYPE.TEMP || transmitter.Type == (int)MD_TYPE.TEMPHD)
            {
                // Only channel 0's Decimal is compared here, and it is labelled as the humidity
                // decimal position.
                if (chDataBefore[0].Decimal != chDataAfter[0].Decimal)
                {
                    warning += "湿度小数点位置：" + chDataBefore[0].Decimal.ToString() + " → " + chDataAfter[0].Decimal.ToString() + "\r\n";
                }
            }
            // The loop stops at the before transmitter's ChNum even if GetChs returns more
            // entries, e.g. ChNum 1 compares only channel 0.
            for (Int16 chNum = 0; chNum < chDataBefore.Length; chNum++)
            {
                //chdataBefore,After両方のチャンネル数よりbeforeが大きい場合先ほど取得した間違ったデータのため比較しない。
                if (chNum + 1 > transmitter.ChNum)
                {
                    break;
                }
                //c#が横長になるのでここは別のネスト入れることにした
                if(m_transmitter.Type == (int)MD_TYPE.VOLT || m_transmitter.Type == (int)MD_TYPE.VOLTHD)
                {
                // Coefficient, decimal, unit and lower-limit-zero lines come only from channel
                // index 1 of a voltage type, judged by m_transmitter.Type.
                if (chNum == 1)
                {
                    if (chDataBefore[chNum].CoefficientA != chDataAfter[chNum].CoefficientA)
                    {
                        // ValueDecimal gets the stored decimal plus one, e.g. CoefficientADecimal
                        // 1 gives dec 2, and 1.5 prints as "1.50".
                        Int16 calcbeforeADecimal = (Int16)(chDataBefore[chNum].CoefficientADecimal + 1);
                        Int16 calcbeforeBDecimal = (Int16)(chDataBefore[chNum].CoefficientBDecimal + 1);
                        Int16 calcafterADecimal = (Int16)(chDataAfter[chNum].CoefficientADecimal + 1);
                        Int16 calcafterBDecimal = (Int16)(chDataAfter[chNum].CoefficientBDecimal + 1);
                        // 32771 on the before side yields the switch to using scaling plus the new
                        // A and B; on the after side it yields the reverse; otherwise only A is
                        // compared.
                        if (chDataBefore[chNum].CoefficientA == 32771f)
                        {
                            warning += "スケーリング機能を使用しない → スケーリング機能を使用する";
                            warning += " 係数A：" + ValueDecimal(chDataAfter[chNum].CoefficientA, calcafterADecimal, string.Empty) + " 係数B：" + ValueDecimal(chDataAfter[chNum].CoefficientB, calcafterBDecimal, string.Empty) + "\r\n";
                        }
                        else if (chDataAfter[chNum].CoefficientA == 32771f)
                        {
                            warning += "スケーリング機能を使用する";
                            warning += " 係数A：" + ValueDecimal(chDataBefore[chNum].CoefficientA, calcbeforeADecimal, string.Empty) + " 係数B：" + ValueDecimal(chDataBefore[chNum].CoefficientB, calcbeforeBDecimal, string.Empty) + " → スケーリング機能を使用しない\r\n";
                        }
                        else
                        {
                            warning += " 係数A：" + ValueDecimal(chDataBefore[chNum].CoefficientA, calcbeforeADecimal, string.Empty) + " → " + ValueDecimal(chDataAfter[chNum].CoefficientA, calcafterADecimal, string.Empty) + "\r\n";
                        }
                    }
                    if (chDataBefore[chNum].CoefficientB != chDataAfter[chNum].CoefficientB)
                    {
                        Int16 calcbeforeBDecimal = (Int16)(chDataBefore[chNum].CoefficientBDecimal + 1);
                        Int16 calcafterBDecimal = (Int16)(chDataAfter[chNum].CoefficientBDecimal + 1);
                        // B alone is listed only when neither side holds 32771.
                        if (chDataBefore[chNum].CoefficientB != 32771f && chDataAfter[chNum].CoefficientB != 32771f)
                        {
                            warning += " 係数B：" + ValueDecimal(chDataBefore[chNum].CoefficientB, calcbeforeBDecimal, string.Empty) + " → " + ValueDecimal(chDataAfter[chNum].CoefficientB, calcafterBDecimal, string.Empty) + "\r\n";
                        }
                    }
                    if (chDataBefore[chNum].Decimal != chDataAfter[chNum].Decimal)
                    {
                        warning += "小数点位置：" + chDataBefore[chNum].Decimal + " → " + chDataAfter[chNum].Decimal + "\r\n";
                    }
                    if (chDataBefore[chNum].Unit != chDataAfter[chNum].Unit)
                    {
                        warning += "スケーリング単位：" + chDataBefore[chNum].Unit + " → " + chDataAfter[chNum].Unit + "\r\n";
                    }
                    if (chDataBefore[chNum].LowerLimitZero != chDataAfter[chNum].LowerLimitZero)
                    {
                        warning += "下限をゼロにする：";
                        if (chDataBefore[chNum].LowerLimitZero)
                        {
                            warning += "有効 → 無効\r\n";
                        }
                        else
                        {
                            warning += "無効 → 有効\r\n";
                        }
                    }
                }
                }
                // In the per-channel alarm comparison, the six slots line up with rangeName below:
                // before values go in warningA and warningCh, after values in warningB and
                // warningCl.
                string bfwarnignalarm = string.Empty;
                string afwarningaalarm = string.Empty;
                //比較用の警報Hi等のデータ数値配列
                float[] warningA = new float[6];
                float[] warningB = new float[6];
                //比較用の警報Hi等の有効無効のデータ配列
                bool[] warningCh = new bool[6];
                bool[] warningCl = new bool[6];
                warningA[0] = chDataBefore[chNum].HiHiValue;
                warningB[0] = chDataAfter[chNum].HiHiValue;
                warningA[1] = chDataBefore[chNum].HiValue;
                warningB[1] = chDataAfter[chNum].HiValue;
                warningA[2] = chDataBefore[chNum].LowValue;
                warningB[2] = chDataAfter[chNum].LowValue;
                warningA[3] = chDataBefore[chNum].LowLowValue;
                warningB[3] = chDataAfter[chNum].LowLowValue;
                warningA[4] = chDataBefore[chNum].UpDevValue;
                warningB[4] = chDataAfter[chNum].UpDevValue;
                // Down-rate values are compared by magnitude, so -5 and 5 count as equal.
                warningA[5] = Math.Abs(chDataBefore[chNum].DownDevValue);
                warningB[5] = Math.Abs(chDataAfter[chNum].DownDevValue);
                warningCh[0] = chDataBefore[chNum].HiHiChk;
                warningCl[0] = chDataAfter[chNum].HiHiChk;
                warningCh[1] = chDataBefore[chNum].HiChk;
                warningCl[1] = chDataAfter[chNum].HiChk;
                warningCh[2] = chDataBefore[chNum].LowChk;
                warningCl[2] = chDataAfter[chNum].LowChk;
                warningCh[3] = chDataBefore[chNum].LowLowChk;
                warningCl[3] = chDataAfter[chNum].LowLowChk;
                warningCh[4] = chDataBefore[chNum].UpDevChk;
                warningCl[4] = chDataAfter[chNum].UpDevChk;
                warningCh[5] = chDataBefore[chNum].DownDevChk;
                warningCl[5] = chDataAfter[chNum].DownDevChk;
                string[] rangeName = { "上上限警報", "上限警報", "下限警報", "下下限警報", "上昇変化率", "下降変化率" };
                for (int i = 0; i < warningA.Length; i++)
                {
                    // Both sides are formatted with the before channel's Decimal. A changed enable
                    // flag gives one line, and a changed value gives a second line only when
                    // Warningtext returned text for both sides.
                    bfwarnignalarm = Warningtext(warningCh[i], warningA[i], chDataBefore[chNum].Decimal);
                    afwarningaalarm = Warningtext(warningCl[i], warningB[i], chDataBefore[chNum].Decimal);
                    //警報の有効無効の変更
                    if (warningCh[i] != warningCl[i])
                    {
                        // chNum 0 is labelled CH1, and any other channel CH2.
                        if (chNum == 0)
                        {
                            warning += "CH1";
                        }
                        else
                        {
                            warning += "CH2";
                        }
                        warning += rangeName[i] + "：";
                        if (warningCh[i])
                        {
                            warning += "有効 警報値[" + bfwarnignalarm + chDataBefore[chNum].Unit + "]";
                            warning += " → 無効\r\n";
                        }
                        else
                        {
                            warning += "無効 → "; ;
                            warning += "有効 警報値[" + afwarningaalarm + chDataAfter[chNum].Unit + "]\r\n";

                        }
                    }
                    //警報値の変更
                    if (!(warningA[i] == warningB[i]) && !(bfwarnignalarm == string.Empty) && !(afwarningaalarm == string.Empty))
                    {
                        if (chNum == 0)
                        {
                            warning += "CH1";
                        }
                        else
                        {
                            warning += "CH2";
                        }
                        warning += rangeName[i] + "値：";
                        warning += " [" + bfwarnignalarm + chDataBefore[chNum].Unit + "] → [" + afwarningaalarm + chDataAfter[chNum].Unit + "]\r\n";
                    }
                }
                // The low integration alarm follows the same pattern: the enable line takes its
                // wording from the after flag, and a value line appears only when the flag is
                // unchanged and enabled after the change.
                bfwarnignalarm = Warningtext(chDataBefore[chNum].AdditionLowChk, chDataBefore[chNum].AdditionLowValue, chDataBefore[chNum].Decimal);
                afwarningaalarm = Warningtext(chDataAfter[chNum].AdditionLowChk, chDataAfter[chNum].AdditionLowValue, chDataBefore[chNum].Decimal);
                //積算警報Low有効無効の変更
                if (chDataBefore[chNum].AdditionLowChk != chDataAfter[chNum].AdditionLowChk)
                {
                    if (chNum == 0)
                    {
                        warning += "CH1";
                    }
                    else
                    {
                        warning += "CH2";
                    }
                    warning += "積算警報Low：";

                    if (!chDataAfter[chNum].AdditionLowChk)
                    {
                        warning += "有効 警報値[" + bfwarnignalarm + chDataBefore[chNum].Unit + "・Day]";
                        warning += " → 無効\r\n";
                    }
                    else
                    {
                        warning += "無効 → "; ;
                        warning += "有効 警報値[" + afwarningaalarm + chDataAfter[chNum].Unit + "・Day]\r\n";
                    }
                }
                //積算警報Low警報値変更
                if (chDataBefore[chNum].AdditionLowChk == chDataAfter[chNum].AdditionLowChk && chDataBefore[chNum].AdditionLowValue != chDataAfter[chNum].AdditionLowValue && chDataAfter[chNum].AdditionLowChk)
                {
                    if (chNum == 0)
                    {
                        warning += "CH1";
                    }
                    else
                    {
                        warning += "CH2";
                    }
                    warning += "積算警報値Low：";
                    warning += "[" + bfwarnignalarm + chDataBefore[chNum].Unit + "・Day]";
                    warning += " → [" + afwarningaalarm + chDataAfter[chNum].Unit + "・Day]\r\n";
                }
                // The high integration alarm is handled exactly like the low one above.
                bfwarnignalarm = Warningtext(chDataBefore[chNum].AdditionHighChk, chDataBefore[chNum].AdditionHighValue, chDataBefore[chNum].Decimal);
                afwarningaalarm = Warningtext(chDataAfter[chNum].AdditionHighChk, chDataAfter[chNum].AdditionHighValue, chDataBefore[chNum].Decimal);
                //積算警報High有効無効の変更
                if (chDataBefore[chNum].AdditionHighChk != chDataAfter[chNum].AdditionHighChk)
                {

                    if (chNum == 0)
                    {
                        warning += "CH1";
                    }
                    else
                    {
                        warning += "CH2";
                    }
                    warning += "積算警報High：";

                    if (!chDataAfter[chNum].AdditionHighChk)
                    {
                        warning += "有効 警報値[" + bfwarnignalarm + chDataBefore[chNum].Unit + "・Day]";
                        warning += " → 無効\r\n";
                    }
                    else
                    {
                        warning += "無効 → "; ;
                        warning += "有効 警報値[" + afwarningaalarm + chDataAfter[chNum].Unit + "・Day]\r\n";
                    }
                }
                //積算警報High警報値変更
                if (chDataBefore[chNum].AdditionHighChk == chDataAfter[chNum].AdditionHighChk && chDataBefore[chNum].AdditionHighValue != chDataAfter[chNum].AdditionHighValue && chDataAfter[chNum].AdditionHighChk)
                {
                    if (chNum == 0)
                    {
                        warning += "CH1";
                    }
                    else
                    {
                        warning += "CH2";
                    }
                    warning += "積算警報値High：";
                    warning += "[" + bfwarnignalarm + chDataBefore[chNum].Unit + "・Day]";
                    warning += " → [" + afwarningaalarm + chDataAfter[chNum].Unit + "・Day]\r\n";
                }
                //積算警報基準値変更
                if (chDataAfter[chNum].AdditionLowChk || chDataAfter[chNum].AdditionHighChk)
                {
                    // The reference value is compared only when either integration alarm is
                    // enabled after the change; if both were off before, the before side prints as
                    // [無効].
                    bfwarnignalarm = Warningtext(chDataBefore[chNum].AdditionLowChk || chDataBefore[chNum].AdditionHighChk, chDataBefore[chNum].AdditionRefValue, chDataBefore[chNum].Decimal);
                    afwarningaalarm = Warningtext(chDataAfter[chNum].AdditionLowChk || chDataAfter[chNum].AdditionHighChk, chDataAfter[chNum].AdditionRefValue, chDataBefore[chNum].Decimal);
                    if (chDataBefore[chNum].AdditionRefValue != chDataAfter[chNum].AdditionRefValue)
                    {
                        if (chNum == 0)
                        {
                            warning += "CH1";
                        }
                        else
                        {
                            warning += "CH2";
                        }
                        warning += "積算基準値：";
                        //積算が無効の場合は片方無効時の表示
                        if (!chDataBefore[chNum].AdditionLowChk && !chDataBefore[chNum].AdditionHighChk)
                        {
                            warning += " [無効] → [" + afwarningaalarm + chDataAfter[chNum].Unit + "]\r\n";
                        }
                        else
                        {
                            warning += " [" + bfwarnignalarm + chDataBefore[chNum].Unit + "] → [" + afwarningaalarm + chDataAfter[chNum].Unit + "]\r\n";
                        }
                    }
                }
                //オフセット値
                bfwarnignalarm = Warningtext(true, chDataBefore[chNum].Offset, chDataBefore[chNum].Decimal);
                // Unlike the alarms, each side's offset is formatted with its own channel Decimal,
                // and Warningtext is always passed true.
                afwarningaalarm = Warningtext(true, chDataAfter[chNum].Offset, chDataAfter[chNum].Decimal);
                if (chDataBefore[chNum].Offset != chDataAfter[chNum].Offset)
                {
                    if (chNum == 0)
                    {
                        warning += "CH1";
                    }
                    else
                    {
                        warning += "CH2";
                    }
                    warning += "オフセット：";
                    warning += "[" + bfwarnignalarm + chDataBefore[chNum].Unit + "]";
                    warning += " → [" + afwarningaalarm + chDataAfter[chNum].Unit + "]\r\n";
                }
                // The alarm delay count and the rate condition count are plain integers shown with
                // 回.
                bfwarnignalarm = chDataBefore[chNum].WarningNum.ToString();
                afwarningaalarm = chDataAfter[chNum].WarningNum.ToString();
                //警報遅延回数解除回数の比較
                if (chDataBefore[chNum].WarningNum != chDataAfter[chNum].WarningNum)
                {

                    if (chNum == 0)
                    {
                        warning += "CH1";
                    }
                    else
                    {
                        warning += "CH2";
                    }
                    warning += "警報遅延回数：";
                    warning += "[" + bfwarnignalarm + "回]";
                    warning += " → [" + afwarningaalarm + "回]\r\n";
                }
                bfwarnignalarm = chDataBefore[chNum].UpandDownNum.ToString();
                afwarningaalarm = chDataAfter[chNum].UpandDownNum.ToString();
                //上昇下降回数
                if (chDataBefore[chNum].UpandDownNum != chDataAfter[chNum].UpandDownNum)

                {
                    if (chNum == 0)
                    {
                        warning += "CH1";
                    }
                    else
                    {
                        warning += "CH2";
                    }
                    warning += "変化率警報成立条件：";
                    warning += "[" + bfwarnignalarm + "回]";
                    warning += " → [" + afwarningaalarm + "回]\r\n";
                }
            }
            // Set only when moving from 24-hour watch to a time range, so the block below then
            // prints just the new range instead of a before/after pair.
            bool isWatching = false;
            //警報監視時間変更
            if (transmitter.WatchAlways != transmittertarget.WatchAlways)
            {
                warning += "警報監視時間：";
                if (transmitter.WatchAlways)
                {
                    warning += "24時間監視設定 → 時間指定\r\n";
                    isWatching = true;
                }
                else
                {
                    warning += "時間指定 → 24時間監視設定\r\n";
                }
            }
            if (!transmittertarget.WatchAlways)
            {
                if (isWatching)
                {
                    warning += "警報監視時間指定：" + transmittertarget.WarninWatchTime1.ToString("HH:mm") + "～" + transmittertarget.WarninWatchTime2.ToString("HH:mm") + "\r\n";
                }
                else if (!(transmitter.WarninWatchTime1.Hour == transmittertarget.WarninWatchTime1.Hour && transmitter.WarninWatchTime1.Minute == transmittertarget.WarninWatchTime1.Minute && transmitter.WarninWatchTime2.Hour == transmittertarget.WarninWatchTime2.Hour && transmitter.WarninWatchTime2.Minute == transmittertarget.WarninWatchTime2.Minute))
                {
                    // Times are compared by hour and minute only, so 08:00:30 and 08:00:00 count
                    // as equal.
                    warning += "警報監視時間指定：" + transmitter.WarninWatchTime1.ToString("HH:mm") + "～" + transmitter.WarninWatchTime2.ToString("HH:mm") + " → " + transmittertarget.WarninWatchTime1.ToString("HH:mm") + "～" + transmittertarget.WarninWatchTime2.ToString("HH:mm") + "\r\n";
                }
            }
            //警報監視曜日の変更
            if (transmitter.WarningWatchWeek != transmittertarget.WarningWatchWeek)
            {
                // All seven days are listed once the week mask differs, unchanged days included,
                // e.g. only Monday changing still yields seven lines.
                warning += "警報監視曜日：\r\n";
                warning += WarningWatchChangeCheck(SUNDAY, transmitter.WarningWatchWeek, transmittertarget.WarningWatchWeek);
                warning += WarningWatchChangeCheck(MONDAY, transmitter.WarningWatchWeek, transmittertarget.WarningWatchWeek);
                warning += WarningWatchChangeCheck(TUESDAY, transmitter.WarningWatchWeek, transmittertarget.WarningWatchWeek);
                warning += WarningWatchChangeCheck(WEDNESDAY, transmitter.WarningWatchWeek, transmittertarget.WarningWatchWeek);
                warning += WarningWatchChangeCheck(THURSDAY, transmitter.WarningWatchWeek, transmittertarget.WarningWatchWeek);
                warning += WarningWatchChangeCheck(FRIDAY, transmitter.WarningWatchWeek, transmittertarget.WarningWatchWeek);
                warning += WarningWatchChangeCheck(SATURDAY, transmitter.WarningWatchWeek, transmittertarget.WarningWatchWeek);
            }
            // The terminal-block line depends on the MDKIND_ALARMTOOL bits in the before
            // transmitter's Type.
            if ((transmitter.Type & (int)MD_KIND.MDKIND_ALARMTOOL) == (int)MD_KIND.MDKIND_ALARMTOOL)
            {
                //警報端子台設定の変更変更
                if (transmitter.TerminalBlock != transmittertarget.TerminalBlock)
                {
                    warning += "警報端子台設定：";
                    if (transmitter.TerminalBlock)
                    {
                        warning += "警報接点出力 → 警報外部トリガ入力\r\n";
                    }
                    else
                    {
                        warning += "警報外部トリガ入力 → 警報接点出力\r\n";
                    }
                }
            }
            //リトライ回数
            if (transmitter.IsRetry != transmittertarget.IsRetry)
            {
                warning += "リトライ回数：";
                if (!transmitter.IsRetry)
                {
                    warning += "通常 → 増加\r\n";
                }
                else
                {
                    warning += "増加 → 通常\r\n";
                }
            }
            //通信スピード
            if (transmitter.IsHiSpeed != transmittertarget.IsHiSpeed)
            {
                warning += "通信スピード：";
                if (!transmitter.IsHiSpeed)
                {
                    warning += "通常 → 高速\r\n";
                }
                else
                {
                    warning += "高速 → 通常\r\n";
                }
            }
            return warning;
        }
        /// <summary>
        /// Formats one weekday line. week is that day's mask, and before and after are whole-week
        /// masks. A day counts as watched when every bit of week is set, and an unknown week value
        /// yields an empty string.
        /// </summary>
        private string WarningWatchChangeCheck(int week, int before, int after)
        {
            string text = string.Empty;
            int aftercheck = before & week;
            int aftercheck2 = after & week;
            switch (week)
            {
                case SUNDAY:
                    text = "日曜:";
                    break;
                case MONDAY:
                    text = "月曜:";
                    break;
                case TUESDAY:
                    text = "火曜:";
                    break;
                case WEDNESDAY:
                    text = "水曜:";
                    break;
                case THURSDAY:
                    text = "木曜:";
                    break;
                case FRIDAY:
                    text = "金曜:";
                    break;
                case SATURDAY:
                    text = "土曜:";
                    break;
                default:
                    text = String.Empty;
                    return text;

            }
            // There are four before/after cases, e.g. week set only in before gives "監視 → 監視しない".
            if (aftercheck == week && aftercheck2 != week)
            {
                text += "監視 → 監視しない\r\n";
            }
            else if (aftercheck != week && aftercheck2 == week)
            {
                text += "監視しない → 監視\r\n";
            }
            else if (aftercheck == week && aftercheck2 == week)
            {
                text += "監視 → 監視\r\n";
            }
            else
            {
                text += "監視しない → 監視しない\r\n";
            }
            return text;

        }
        /// <summary>
        /// Formats value with dec fixed decimals for dec 1 to 4 and appends unit, e.g. 2.5 with dec
        /// 3 gives "2.500"; any other dec uses the empty format, which is float's default
        /// formatting.
        /// </summary>
        private string ValueDecimal(float value, Int16 dec, string unit)
        {
            string format = string.Empty;
            string text = string.Empty;
            switch (dec)
            {
                case 1:
                    format = "0.0";
                    break;
                case 2:
                    format = "0.00";
                    break;
                case 3:
                    format = "0.000";
                    break;
                case 4:
                    format = "0.0000";
                    break;
                default:
                    format = string.Empty;
                    break;
            }
            text = value.ToString(format) + unit;
            return text;
        }
        /// <summary>
        /// Both labels are converted first, so non-numeric label text throws here before
        /// AlarmMaxMinScalingSetting runs.
        /// </summary>
        private void LowerLimitZeroCheck()
        {
            //下限ゼロのチェック
            decimal zero = Convert.ToDecimal(lblSpan.Text);
            decimal span = Convert.ToDecimal(lblZero.Text);
            AlarmMaxMinScalingSetting();
        }
        /// <summary>
        /// Acts only for voltage types or in all mode. Checking shows the scaling row (index 3, or
        /// 5 in all mode), enables the group and loads A and B from channel index 1; unchecking
        /// hides that row, disables the group and clears both boxes.
        /// </summary>
        private void ScalingSelect()
        {
            if (m_transmitter.Type == (int)MD_TYPE.VOLT || m_transmitter.Type == (int)MD_TYPE.VOLTHD || m_isAllMode == true)
            {
                if (chkScaling.Checked == true)
                {
                    CHData[] chdata = m_transmitter.GetChs();
                    //スケーリング機能を使用するにチェック
                    if (!m_isAllMode)
                    {
                        this.dgvSelect.Rows[3].Visible = true;

                    }
                    else
                    {
                        this.dgvSelect.Rows[5].Visible = true;
                    }
                    this.gpScaling.Enabled = true;
                    // A stored CoefficientA of 32771 loads zeros instead of the stored
                    // coefficients.
                    if (chdata[1].CoefficientA != 32771)
                    {
                        txtA.Text = chdata[1].CoefficientA.ToString();
                        txtA.FormatPrepares();
                        txtB.Text = chdata[1].CoefficientB.ToString();
                        txtB.FormatPrepares();
                    }
                    else
                    {
                        txtA.Text = "0";
                        txtB.Text = "0";
                    }

                }
                else
                {
                    DataGridViewCell currentCell = dgvSelect.CurrentCell;

                    // If the current cell is on the row about to be hidden, it is moved to row 1
                    // first, so the selection does not stay on a hidden row.
                    if (currentCell.RowIndex == (m_isAllMode ? 5 : 3))
                    {
                        dgvSelect.CurrentCell = dgvSelect.Rows[1].Cells[0];
                    }

                    if (!m_isAllMode)
                    {
                        this.dgvSelect.Rows[3].Visible = false;
                    }
                    else
                    {
                        this.dgvSelect.Rows[5].Visible = false;
                    }
                    this.gpScaling.Enabled = false;
                    txtA.Text = string.Empty;
                    txtB.Text = string.Empty;
                }
            }


        }
        /// <summary>
        /// Copies the unit to both scaling labels, and to ucCHVolt2 in all mode or ucCH2 otherwise.
        /// </summary>
        private void txtScalingUnit_TextChanged(object sender, EventArgs e)
        {
            lblScalingUnit1.Text = txtScalingUnit.Text;
            lblScalingUnit2.Text = txtScalingUnit.Text;
            ucCH ctlch = new ucCH();
            if (m_isAllMode == true)
            {
                ctlch = ucCHVolt2;
            }
            else
            {
                ctlch = ucCH2;
            }
            ctlch.Unit(txtScalingUnit.Text);
        }
        /// <summary>
        /// Checks A and B against ±30000 / 10^(decimal + 1) and returns false after a warning for
        /// the first value out of range; the Convert calls throw on non-numeric text.
        /// </summary>
        private bool ABlimit()
        {
            float a = Convert.ToSingle(txtA.Text);
            float b = Convert.ToSingle(txtB.Text);
            int dec = Convert.ToInt32(cmbScalingDecimal.Text);
            // pow is also the F-format width for the limits shown in the messages.
            int pow = dec + 1;
            int limit = (int)Math.Pow(10f, pow);
            // 30000 / limit is integer division, e.g. decimal 2 gives limit 1000, max 30 and min
            // -30.
            double max = 30000 / limit;
            double min = (-30000) / limit;
            if (a > max)
            {
                m_msg.MessageShowDefault1(this, "係数Aが最大値" + max.ToString("F" + pow) + "を超えています。", "スケーリング設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (a < min)
            {
                m_msg.MessageShowDefault1(this, "係数Aが最小値" + min.ToString("F" + pow) + "を超えています。", "スケーリング設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (b > max)
            {
                m_msg.MessageShowDefault1(this, "係数Bが最大値" + max.ToString("F" + pow) + "を超えています。", "スケーリング設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (b < min)
            {
                m_msg.MessageShowDefault1(this, "係数Bが最小値" + min.ToString("F" + pow) + "を超えています。", "スケーリング設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Checks the scaled value at the voltage ends ±9.999 against ±30000 / 10^decimal; unlike
        /// in ABlimit, the exponent is the decimal itself. Returns false after showing a warning.
        /// </summary>
        private bool ScalingDatalimit()
        {
            clsCulc cul = new clsCulc();
            decimal a = Convert.ToDecimal(txtA.Text);
            decimal b = Convert.ToDecimal(txtB.Text);
            int dec = Convert.ToInt32(cmbScalingDecimal.Text);
            double limit = Math.Pow(10, dec);
            double max = 30000.0 / limit;
            double min = -30000.0 / limit;
            // For positive A the top end is reached at +9.999 and the bottom at -9.999; for
            // negative A the ends swap, and A of 0 passes with no check. E.g. A 4000, B 0, decimal
            // 1: max is 3000 and 4000 × 9.999 = 39996, so the first check fails.
            if (a > 0)
            {
                decimal calc = a * +9.999M + b;
                calc = (decimal)cul.ToHalfAdjust((double)calc, dec);
                if (calc > (decimal)max)
                {
                    m_msg.MessageShowDefault1(this, "設定した係数では電圧が最大値9.999Vになった時、\r\nスケーリング値が上限値" + max.ToString("F" + dec.ToString()) + "を超えてしまいます。\r\n再度係数を設定して下さい。", "スケーリング設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                calc = a * -9.999M + b;
                calc = (decimal)cul.ToHalfAdjust((double)calc, dec);
                if (calc < (decimal)min)
                {
                    m_msg.MessageShowDefault1(this, "設定した係数では電圧が最小値-9.999Vになった時、\r\nスケーリング値が下限値" + min.ToString("F" + dec.ToString()) + "を超えてしまいます。\r\n再度係数を設定して下さい。", "スケーリング設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            else if (a < 0)
            {
                decimal calc = a * -9.999M + b;
                calc = (decimal)cul.ToHalfAdjust((double)calc, dec);
                if (calc > (decimal)max)
                {
                    m_msg.MessageShowDefault1(this, "設定した係数では電圧が最小値-9.999Vになった時、\r\nスケーリング値が上限値" + max.ToString("F" + dec.ToString()) + "を超えてしまいます。\r\n再度係数を設定して下さい。", "スケーリング設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                calc = a * +9.999M + b;
                calc = (decimal)cul.ToHalfAdjust((double)calc, dec);
                if (calc < (decimal)min)
                {
                    m_msg.MessageShowDefault1(this, "設定した係数では電圧が最大値9.999Vになった時、\r\nスケーリング値が下限値" + min.ToString("F" + dec.ToString()) + "を超えてしまいます。\r\n再度係数を設定して下さい。", "スケーリング設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Fits y = A·x + B through the two entered points. When the slope is not zero, it stores
        /// the points, writes A and B to the labels and text boxes, and refreshes the alarm limits.
        /// </summary>
        private void ZeroSpanCulc()
        {
            decimal px1 = (decimal)txtx1.dValue;
            decimal py1 = (decimal)txty1.dValue;
            decimal px2 = (decimal)txtx2.dValue;
            decimal py2 = (decimal)txty2.dValue;
            decimal a = 0.0M;
            decimal b = 0.0M;
            clsCulc cul = new clsCulc();
            int length = Convert.ToInt32(cmbScalingDecimal.Text) + 1;
            // Equal x values would divide by zero, so x2 is raised by one and written back, e.g.
            // x1 = x2 = 5 makes x2 6.
            if ((px2 - px1) == 0)
            {
                px2 = (px2 + 1);
                txtx2.Text = px2.ToString();
            }
            a = (py2 - py1) / (px2 - px1);
            // The slope goes through ToHalfAdjust with the scaling decimal plus one, and B is
            // derived from that adjusted slope, e.g. points (0, 0) and (10, 100) give A 10 and B
            // 0.
            a = (decimal)cul.ToHalfAdjust((double)((py2 - py1) / (px2 - px1)), length);
            b = (decimal)cul.ToHalfAdjust((double)(py1 - a * px1), length);
            // A zero slope restores the four boxes from the last accepted points x1, y1, x2, y2
            // and leaves A, B and the labels untouched.
            if (a == 0)
            {
                txtx1.Text = this.x1.ToString();
                txtx1.FormatPrepares();
                txty1.Text = y1.ToString();
                txty1.FormatPrepares();
                txtx2.Text = this.x2.ToString();
                txtx2.FormatPrepares();
                txty2.Text = y2.ToString();
                txty2.FormatPrepares();
                return;
            }
            x1 = px1;
            y1 = py1;
            x2 = px2;
            y2 = py2;
            lblSpan.Text = cul.ToHalfAdjust((double)a, lblSpan.pDecimalLength).ToString();
            lblSpan.FormatTrim();
            lblZero.Text = cul.ToHalfAdjust((double)b, lblZero.pDecimalLength).ToString();
            lblZero.FormatTrim();
            txtB.Text = cul.ToHalfAdjust((double)b, txtB.pDecimalLength).ToString();
            txtB.FormatPrepares();
            txtA.Text = cul.ToHalfAdjust((double)a, txtA.pDecimalLength).ToString();
            txtA.FormatPrepares();
            AlarmMaxMinScalingSetting();
        }
        /// <summary>
        /// Limits both y inputs to ±30000 / 10^decimal, e.g. decimal 2 allows -300 to 300.
        /// </summary>
        private void ScalingMaxMinSsetting(int _decimal)
        {
            //スケーリングMaxMin設定
            double pow = Math.Pow(10, _decimal);
            double max = (30000.0 / pow);
            double min = (-30000.0 / pow);
            txty1.pMaxNum = max;
            txty1.pMinNum = min;
            txty2.pMaxNum = max;
            txty2.pMinNum = min;
        }
        /// <summary>
        /// lblSpan supplies A and lblZero supplies B. str[0] and str[1] bound the four level
        /// alarms, and str[2] and str[3] bound the two rate alarms. Non-numeric label text throws
        /// in the conversions.
        /// </summary>
        private void AlarmMaxMinScalingSetting()
        {
            decimal span = Convert.ToDecimal(lblSpan.Text);
            decimal zero = Convert.ToDecimal(lblZero.Text);
            double[] str = ScalingAlarmLimit(span, zero, txty1.pDecimalLength);
            ucCH ctlch = new ucCH();
            if (m_isAllMode == true)
            {
                ctlch = ucCHVolt2;
            }
            else
            {
                ctlch = ucCH2;
            }
            //スケーリングMaxMin設定
            ctlch.txtHiHi.pMinNum = str[0];
            ctlch.txtHiHi.pMaxNum = str[1];
            ctlch.txtHiHi.FormatMaxMin();
            ctlch.txtHi.pMinNum = str[0];
            ctlch.txtHi.pMaxNum = str[1];
            ctlch.txtHi.FormatMaxMin();
            ctlch.txtLow.pMinNum = str[0];
            ctlch.txtLow.pMaxNum = str[1];
            ctlch.txtLow.FormatMaxMin();
            ctlch.txtLowLow.pMinNum = str[0];
            ctlch.txtLowLow.pMaxNum = str[1];
            ctlch.txtLowLow.FormatMaxMin();
            ctlch.txtUpDev.pMinNum = str[2];
            ctlch.txtUpDev.pMaxNum = str[3];
            ctlch.txtUpDev.FormatMaxMin();
            ctlch.txtDownDev.pMinNum = str[2];
            ctlch.txtDownDev.pMaxNum = str[3];
            ctlch.txtDownDev.FormatMaxMin();
        }
        /// <summary>
        /// Returns level min, level max, rate min and rate max, in that order, for scaling A and B
        /// at decimalLength places.
        /// </summary>
        private double[] ScalingAlarmLimit(decimal a, decimal b, int decimalLength)
        {
            clsCulc cul = new clsCulc();
            decimal datacalcSPMax = 0;
            decimal datacalcSPMin = 0;
            double result = 0;
            double result2 = 0;
            double[] str = new double[4];
            // The scaled values at -9.999 and +9.999 are ordered so that str[0] gets the lower
            // one, e.g. A -1, B 0 gives 9.999 at the low end and -9.999 at the high end, so the
            // two swap.
            datacalcSPMin = a * -9.999M + b;
            datacalcSPMax = a * +9.999M + b;
            decimal warningcalcupMax = a * 2M / 1000M;
            decimal warningcalcupMin = a * 2000M / 1000M;
            double pow = Math.Pow(10, decimalLength);
            double max = (30000.0 / pow);
            double min = ((-30000.0) / pow);
            if (datacalcSPMin > datacalcSPMax)
            {

                result = cul.ToHalfAdjust((double)datacalcSPMax, decimalLength);
                result2 = cul.ToHalfAdjust((double)datacalcSPMin, decimalLength);
            }
            else
            {
                result = cul.ToHalfAdjust((double)datacalcSPMin, decimalLength);
                result2 = cul.ToHalfAdjust((double)datacalcSPMax, decimalLength);
            }
            // Both bounds are clamped to ±30000 / 10^decimalLength. With chkLowLimit checked,
            // negative bounds are raised to 0, e.g. A 1, B 0 turns -9.999 into 0 and keeps the
            // upper bound near 9.999.
            if (result < min)
            {
                result = min;
            }
            if (result2 > max)
            {
                result2 = max;
            }
            if (chkLowLimit.Checked)
            {
                if (result2 < 0)
                {
                    result2 = 0;
                }
                if (result < 0)
                {
                    result = 0;
                }
            }
            str[0] = result;
            str[1] = result2;
            //警報の最大値、最小値
            warningcalcupMax = Math.Abs(warningcalcupMax);
            // In either branch the rate bounds are |A| × 0.002 and |A| × 2, e.g. A 10 gives 0.02
            // and 20; each is then clamped into ±30000 / 10^decimalLength.
            warningcalcupMin = Math.Abs(warningcalcupMin);
            if (warningcalcupMax > warningcalcupMin)
            {
                result = cul.ToHalfAdjust((double)warningcalcupMax, decimalLength);
                result2 = cul.ToHalfAdjust((double)warningcalcupMin, decimalLength);
            }
            else
            {
                result = cul.ToHalfAdjust((double)warningcalcupMax, decimalLength);
                result2 = cul.ToHalfAdjust((double)warningcalcupMin, decimalLength);
            }
            if (result < min)
            {
                result = min;
            }
            else if (result > max)
            {
                result = max;
            }
            if (result2 > max)
            {
                result2 = max;
            }
            else if (result2 < min)
            {
                result2 = min;
            }
            str[2] = result;
            str[3] = result2;
            return str;

        }
        /// <summary>
        /// Computes y = A·x + B at both x values into txty1 and txty2, e.g. A 2, B 1 with x 0 and 5
        /// gives 1 and 11; both results use txty1's decimal length.
        /// </summary>
        private void YCulc(decimal a, decimal b, decimal x1, decimal x2)
        {
            //計算(y
            decimal calc1 = a * x1 + b;
            decimal calc2 = a * x2 + b;
            clsCulc cul = new clsCulc();
            txty1.Text = cul.ToHalfAdjust((double)calc1, txty1.pDecimalLength).ToString();
            txty1.FormatPrepares();
            txty2.Text = cul.ToHalfAdjust((double)calc2, txty1.pDecimalLength).ToString();
            txty2.FormatPrepares();
            
        }
    }
}
