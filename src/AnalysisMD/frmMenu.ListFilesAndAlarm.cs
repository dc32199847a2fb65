/*
 * Builds a snapshot of every transmitter for the list screen, either as an HTML page with icon
 * images or as a Shift_JIS CSV, mails that CSV on a schedule, and drives the alarm button from
 * receiver status. WriteItiranHtmlCSV reads m_data's groups and transmitters and, for each
 * transmitter, uses whichever of its monitor and warning readings ended later; it reports failure
 * by returning a message, and an empty string means success. WriteMonitorDataMail later picks up
 * the fixed-name Monitor_Data.csv from the auto-CSV or default folder. Gated by
 * m_counter.itiranmailcount and by the m_isautomailstart/IsItiranOneMail pair, it sends that file
 * at most once per scheduled minute. FlushWarning folds every receiver's flags into one decision
 * and runs WarningState on the UI thread through BeginInvoke, with m_oneflush making a report and
 * its batch call happen once until the alarm is released. WarningWatchLAN passes a receiver and
 * its TCP connection to the shared m_alarmoutput for alarm output.
 */
using AnalysisMD.Properties;
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace AnalysisMD
{
    public partial class frmMenu : ctl.BaseForm
    {
        //一覧メールhtmlファイル書込
        private string WriteItiranHtmlCSV(string path, bool ishtml)
        {
            // The first of three stages runs only for HTML and puts the icon images in an icon
            // folder beside the page. Each stage catches its own errors and returns a Japanese
            // message plus the exception text instead of throwing, so callers must treat any
            // non-empty return as failure.
            try
            {
                if (ishtml)
                {
                    //アイコンファイルの作成
                    string iconfiledir = path + @"\" + "icon";
                    //ディレクトリがない場合は作成する
                    if (!Directory.Exists(iconfiledir)) Directory.CreateDirectory(iconfiledir);
                    // tmp and bmp are parallel arrays: tmp[i] is the file name saved for bmp[i],
                    // and the page below refers to these exact names. Adding or reordering an icon
                    // means changing both arrays at the same index.
                    string[] tmp = new string[] { "Recording.bmp", "RecordingStop.bmp", "Antenna_Off.bmp", "Antenna_0.bmp", "Antenna_1.bmp", "Antenna_2.bmp", "Antenna_3.bmp", "ACPowerSupply.bmp", "ACPowerSupplyOff.bmp", "BatteryOff.png", "Battery_0.png", "Battery_1.png", "Battery_2.png", "Battery_3.png" };
                    System.Drawing.Bitmap[] bmp = new System.Drawing.Bitmap[] {
                        Properties.Resources.収録中,
                        Properties.Resources.収録停止中,
                        Properties.Resources.bmp_アンテナ_バツ,
                        Properties.Resources.bmp_アンテナ_0,
                        Properties.Resources.bmp_アンテナ_1,
                        Properties.Resources.bmp_アンテナ_2,
                        Properties.Resources.bmp_アンテナ_3,
                        Properties.Resources.AC電源,
                        Properties.Resources.AC電源_バツ,
                        Properties.Resources.電池_X,
                        Properties.Resources.電池_0,
                        Properties.Resources.電池_1,
                        Properties.Resources.電池_2,
                        Properties.Resources.電池_3
                    };

                    // An icon file that already exists is left as it is, so a changed resource
                    // image only reaches the folder after the old file is deleted. Each bitmap is
                    // disposed whether or not it was saved.
                    for (int i = 0; i < tmp.Length; i++)
                    {
                        string iconfilepath = iconfiledir + @"\" + tmp[i];
                        //ファイルが存在しない場合は書き込む
                        if (!File.Exists(iconfilepath)) bmp[i].Save(iconfilepath);
                        bmp[i].Dispose();
                    }
                }
            }
            catch (FileNotFoundException fnfe)
            {
                // FileNotFoundException derives from IOException, so its catch has to come before
                // the IOException catch, or the compiler rejects the later clause as unreachable.
                string retMsg = @"フォルダが見つかりませんでした。" + "\r\n\r\n" + fnfe.Message;
                m_debug.DebugLog("WriteHtmlCSV", fnfe);
                return retMsg;
            }
            catch (IOException ioe)
            {
                string retMsg = @"ファイルがロックされている可能性があります。" + "\r\n\r\n" + ioe.Message;
                m_debug.DebugLog("WriteHtmlCSV", ioe);
                return retMsg;
            }
            catch (UnauthorizedAccessException uae)
            {
                string retMsg = @"必要なアクセス許可がありません。" + "\r\n\r\n" + uae.Message;
                m_debug.DebugLog("WriteHtmlCSV", uae);
                return retMsg;
            }

            // The writer uses Shift_JIS and the HTML meta tag below declares the same charset; the
            // two must be kept in step or the Japanese text will not display correctly.
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            StreamWriter sw = null;
            try
            {
                //送信器データの書き込み
                if (ishtml)
                {
                    // The HTML name comes from PC.HTMLFileName, while the CSV name is fixed.
                    // WriteMonitorDataMail looks for that same Monitor_Data.csv name, so renaming
                    // it here stops the mail. The false argument means each run overwrites the old
                    // file instead of appending to it.
                    sw = new StreamWriter(path + @"\" + m_data.PC.HTMLFileName, false, enc);
                }
                else
                {
                    sw = new StreamWriter(path + @"\" + "Monitor_Data.csv", false, enc);
                }
            }
            catch (FileNotFoundException fnfe)
            {
                string retMsg = @"フォルダが見つかりませんでした。" + "\r\n\r\n" + fnfe.Message;
                m_debug.DebugLog("WriteItiranHtmlCSV", fnfe);
                return retMsg;
            }
            catch (IOException ioe)
            {
                string retMsg = @"ファイルがロックされている可能性があります。" + "\r\n\r\n" + ioe.Message;
                m_debug.DebugLog("WriteItiranHtmlCSV", ioe);
                return retMsg;
            }
            catch (UnauthorizedAccessException uae)
            {
                string retMsg = @"必要なアクセス許可がありません。" + "\r\n\r\n" + uae.Message;
                m_debug.DebugLog("WriteItiranHtmlCSV", uae);
                return retMsg;
            }

            // The third stage writes the content. Any exception is logged and its message
            // returned, and the finally block disposes the writer. sw cannot be null here because
            // the second stage returns when it fails to open the file.
            try
            {
                if (ishtml)
                {
                    sw.WriteLine(@"<html>");
                    sw.WriteLine(@"<head>");
                    sw.WriteLine(@"<meta http-equiv=""Content-Language"" content=""ja"">");
                    sw.WriteLine(@"<meta http-equiv=""Content-Type"" content=""text/html; charset=Shift_JIS"">");
                    sw.WriteLine(@"<title>一覧画面データ</title>");
                    sw.WriteLine(@"<body>");
                    //テーブルヘッダー
                    sw.WriteLine(@"<table border=""0.1"" height=""60"" cellspacing=""1"" cellpadding=""5"" bgcolor=""#808080"">");
                    sw.WriteLine(@"<col width=""120""><col width=""120""><col width=""120""><col width=""120""><col width=""120""><col width=""120"">");
                    sw.WriteLine(@"<tr style=""font-size: 8pt"" align=""center"">");
                    //グループ数分のループ
                    for (int i = 0; i < m_data.Group.Length; i++)
                    {
                        Color c = m_data.Group[i].GroupColor;
                        // Colours are written as #RRGGBB with two upper-case hex digits per
                        // component; for example, Color.Red gives #FF0000.
                        string backColor = String.Format("#{0:X2}{1:X2}{2:X2}", c.R, c.G, c.B);
                        sw.WriteLine(@"<td bgcolor=""" + backColor + @""">" + m_data.Group[i].GroupName + @"</td>");
                        // The row breaks only once, after index 5. With 10 groups, the first row
                        // holds groups 0 to 5 and the second row holds 6 to 9, and every group
                        // past index 5 goes into that second row.
                        if (i == 5)
                        {
                            sw.WriteLine("</tr>\r\n");
                            sw.WriteLine(@"<tr style=""font-size: 8pt"" align=""center"">");
                        }
                    }
                    sw.WriteLine("</tr>\r\n");
                    sw.WriteLine(@"</table>");
                    sw.WriteLine(@"<br>");
                    //送信器データリストテーブルヘッダー
                    sw.WriteLine(@"<table border=""0.5"" bordercolor=""#ffffff"" cellspacing=""1"" cellpadding=""0"" bgcolor=""#808080"">");
                    sw.WriteLine(@"<col width=""225""><col width=""120""><col width=""120"">");
                    sw.WriteLine(@"<col width=""120""><col width=""160""><col width=""80""><col width=""70""><col width=""70"">");
                    sw.WriteLine(@"<tr align=""center"" bgcolor=""#BCC4DE"">");
                    //項目タイトル
                    string[] tmp = new string[] { "送信器名", "日付", "温度/電圧", "湿度/変換値", @"警　報", "収録状態", @"通　信", @"電　源" };
                    for (int i = 0; i < tmp.Length; i++)
                    {
                        sw.WriteLine(@"<td>" + tmp[i] + "</td>");
                    }
                    sw.WriteLine(@"</tr>");
                }
                else
                {
                    //送信器データリストテーブルヘッダー
                    string[] tmp = new string[] { "送信器ID", "送信器名", "日付", "温度/電圧", "単位", "湿度/変換値", "単位", "積算値", "単位", @"警　報", "収録状態", @"通　信", @"電　源", @"グループ" };
                    for (int i = 0; i < tmp.Length; i++)
                    {
                        sw.Write(tmp[i] + ",");
                    }
                    sw.Write("\r\n");
                }
                //送信器数分のループ
                string warningidtemp = string.Empty;
                // whitecol and blackcol serve as scratch colour strings: below they are set to
                // red, gray or white just before each cell that uses them, so the names do not
                // tell the value.
                string whitecol = String.Format("#{0:X2}{1:X2}{2:X2}", Color.White.R, Color.White.G, Color.White.B);
                string blackcol = String.Format("#{0:X2}{1:X2}{2:X2}", Color.Black.R, Color.Black.G, Color.Black.B);
                for (int i = 0; i < m_data.Transmitter.Length; i++)
                {
                    //送信器名のみ水平中央揃え
                    if (ishtml) sw.WriteLine(@"<tr align=""center"" bgcolor=""#ffffff"" height=""30"">");
                    //1行分のデータ取得
                    DateTime startdate = new DateTime();
                    DateTime enddate = new DateTime();
                    // dtsenddate keeps the default DateTime value. The date cell is filled with
                    // enddate only when startdate differs from that default, so a transmitter with
                    // no recorded reading gets an empty date cell.
                    DateTime dtsenddate = new DateTime();
                    int meascount = 0;
                    CHData[] ch = new CHData[0];
                    // The source of the row is whichever reading ended later. When the two EndDate
                    // values are equal, the warning data is used.
                    if (m_data.Transmitter[i].Monitor.EndDate > m_data.Transmitter[i].Warning.EndDate)
                    {
                        startdate = m_data.Transmitter[i].Monitor.StartDate;
                        enddate = m_data.Transmitter[i].Monitor.EndDate;
                        ch = m_data.Transmitter[i].Monitor.GetChs();
                    }
                    else
                    {
                        startdate = m_data.Transmitter[i].Warning.StartDate;
                        enddate = m_data.Transmitter[i].Warning.EndDate;
                        ch = m_data.Transmitter[i].Warning.GetChs();
                    }
                    if (ishtml)
                    {
                        // GroupNo is 1-based, so group 1 reads m_data.Group[0]. A GroupNo of 0 or
                        // one above the group count throws IndexOutOfRangeException, which the
                        // catch at the end turns into the returned message.
                        Color col = m_data.Group[m_data.Transmitter[i].GroupNo - 1].GroupColor;
                        string backColor = String.Format("#{0:X2}{1:X2}{2:X2}", col.R, col.G, col.B);
                        //送信器名(送信器名マウスオーバーでgidを表示)
                        sw.WriteLine(@"<td bgcolor=""" + backColor + @""">" + TransmitterIDMessage(m_data.Transmitter[i]) + @"</td>");
                        //日付
                        if (dtsenddate.CompareTo(startdate) != 0)
                        {
                            sw.WriteLine(@"<td>" + enddate.ToString("MM/dd HH:mm") + @"</td>");
                        }
                        else
                        {
                            sw.WriteLine(@"<td></td>");
                        }
                    }
                    else
                    {
                        // The ID is written in upper-case hex; for example, ID 255 is written as
                        // ID:FF.
                        sw.Write("ID:" + m_data.Transmitter[i].ID.ToString("X") + ",");
                        sw.Write(TransmitterIDMessage(m_data.Transmitter[i]) + ",");
                        if (dtsenddate.CompareTo(startdate) != 0)
                        {
                            sw.Write(enddate.ToString("MM/dd HH:mm") + ",");
                        }
                        else
                        {
                            sw.Write(",");
                        }
                    }
                    //チャンネルのループ
                    for (int j = 0; j < ch.Length; j++)
                    {
                        // n picks which channel's value and alarm type this column shows, and it
                        // is always 0 or 1. For types 5 and 21, n is 0 only for a first channel
                        // with unit V. For other types, n is 0 for ℃ or for an empty unit on the
                        // first channel, and 1 otherwise. For example, units {℃, %RH} give j=0→n=0
                        // and j=1→n=1.
                        int n = 0;
                        if (m_data.Transmitter[i].Type == 5 || m_data.Transmitter[i].Type == 21)
                        {
                            if (j == 0 && ch[j].Unit == "V")
                            {
                                n = 0;
                            }
                            else
                            {
                                n = 1;
                            }
                        }
                        else
                        {
                            if (ch[j].Unit == "℃")
                                n = 0;
                            else
                            {
                                n = 1;
                                if (ch[j].Unit == String.Empty && j == 0)
                                    n = 0;
                            }
                        }
                        //有効か
                        if (ch[n].Enabled)
                        {
                            //警報種類
                            string warningid = string.Empty;
                            if (n == 0)
                                warningid = m_data.Transmitter[i].Info.WarningTypeCH1;
                            else if (n == 1)
                                warningid = m_data.Transmitter[i].Info.WarningTypeCH2;

                            string toolmessage = string.Empty;
                            // warningidtemp is reset for each enabled channel, so the 警報 column
                            // shows the alarm state of the last enabled channel processed.
                            warningidtemp = string.Empty;
                            //値変換
                            string neartemp = ParametersChange(ch[n].NearValue, ch[n].Decimal, ch[n].Unit);
                            // 入力有効範囲
                            if (ch[j].Unit == "%RH")
                            {
                                // A %RH reading above 100 is shown as --- unless the formatted
                                // text is already one of the marker strings. For example, a
                                // NearValue of 105 gives ---.
                                if (neartemp != "↑↑↑" && neartemp != "↓↓↓" && neartemp != "ERR" && neartemp != "---" && ch[j].NearValue > 100)
                                    neartemp = "---";
                            }
                            if (warningid != string.Empty)
                            {
                                toolmessage = "警報発生\n" + warningid;
                                warningidtemp = "測定";
                                if (ishtml)
                                {
                                    whitecol = String.Format("#{0:X2}{1:X2}{2:X2}", Color.Red.R, Color.Red.G, Color.Red.B);
                                    // The title attribute gives the cell a hover tooltip that
                                    // reads 警報発生 followed by the alarm type.
                                    sw.WriteLine(@"<td bgcolor=""" + whitecol + @"""" + @"title=""" + toolmessage + @""">" + neartemp + "</td>");
                                }
                                else
                                {
                                    // Splitting on the unit keeps only the text before it as the
                                    // CSV value, and the unit is written as its own field. If the
                                    // unit does not appear in the text, rd[0] is the whole text.
                                    string[] rd = neartemp.Split(new string[] { ch[n].Unit }, StringSplitOptions.None);
                                    sw.Write(rd[0] + "," + ch[n].Unit + ",");
                                }
                            }
                            else
                            {
                                if (ishtml)
                                {
                                    whitecol = String.Format("#{0:X2}{1:X2}{2:X2}", Color.White.R, Color.White.G, Color.White.B);
                                    sw.WriteLine(@"<td bgcolor=""" + whitecol + @""">" + neartemp + "</td>");
                                }
                                else
                                {
                                    string[] rd = neartemp.Split(new string[] { ch[n].Unit }, StringSplitOptions.None);
                                    sw.Write(rd[0] + "," + ch[n].Unit + ",");
                                }
                            }
                            // meascount counts the enabled channels. The 積算値 column below reads
                            // ch[meascount - 1]; for example, two enabled channels make it read
                            // ch[1].
                            meascount++;
                        }
                        else
                        {
                            if (ishtml)
                            {
                                whitecol = String.Format("#{0:X2}{1:X2}{2:X2}", Color.Gray.R, Color.Gray.G, Color.Gray.B);
                                sw.WriteLine("<td bgcolor=\"" + whitecol + "\"></td>");
                            }
                            else
                            {
                                sw.Write(",,");
                            }
                        }

                    }
                    if (!ishtml)
                    {
                        // The 積算値 column is left blank for types 5 and 21, and for any transmitter
                        // whose last counted channel is not in ℃. Otherwise it writes the
                        // accumulated value, cut before ℃・Day, followed by the unit ℃・Day.
                        if (m_data.Transmitter[i].Type == 5 || m_data.Transmitter[i].Type == 21)
                        {
                            // 積算値無し
                            sw.Write(",,");
                        }
                        else if (meascount > 0)
                        {
                            if (ch[meascount - 1].Unit == "℃")
                            {
                                string[] rd = new string[] { "℃・Day" };
                                string addvalue = ParametersChangeAdd(ch[meascount - 1].AdditionValue, ch[meascount - 1].Decimal, ch[meascount - 1].Unit);
                                string[] tmparray = addvalue.Split(rd, StringSplitOptions.None);
                                sw.Write(tmparray[0] + ",℃・Day,");
                            }
                            else
                                sw.Write(",,");
                        }
                        else
                        {
                            sw.Write(",,");
                        }
                    }
                    //欠損
                    if (m_data.Transmitter[i].Status.IsLossLogData)
                    {
                        // Alarm labels are joined with /; for example, a channel alarm with
                        // missing log data and a device fault gives 測定/欠損/機器.
                        if (warningidtemp != string.Empty) warningidtemp += "/";
                        warningidtemp += "欠損";
                    }
                    //機器異常
                    string toolmessageAbnormal = string.Empty;
                    if (m_data.Transmitter[i].Info.WarningAbnormal != string.Empty)
                    {
                        if (warningidtemp != string.Empty) warningidtemp += "/";
                        warningidtemp += "機器";
                        toolmessageAbnormal = "機器異常警報発生\n" + m_data.Transmitter[i].Info.WarningAbnormal;
                    }
                    //警報発生の場合、文字色を表示
                    if (ishtml)
                    {
                        whitecol = String.Format("#{0:X2}{1:X2}{2:X2}", Color.White.R, Color.White.G, Color.White.B);
                        blackcol = String.Format("#{0:X2}{1:X2}{2:X2}", Color.Red.R, Color.Red.G, Color.Red.B);
                        sw.WriteLine(@"<td bgcolor=""" + whitecol + @""" style=""color:" + blackcol + @""" " + @"title=""" + toolmessageAbnormal + @""">" + warningidtemp + "</td>");
                    }
                    else
                    {
                        sw.Write(warningidtemp + ",");
                    }
                    //機器のアイコン表示
                    //-1,通信エラー 0固定(Transmitter 圏外) 1固定(Transmitter圏内) 2固定(人) 3固定(人圏外) 以下数値Transmitter
                    short antennaacstatus = m_data.Transmitter[i].Info.Denpa;
                    ExTreeNode t;
                    t = TransmitterNodeSearch(m_data.Transmitter[i]);
                    // The node's own strength is lowered to the weakest Denpa among its
                    // consecutive ancestors whose SelectedImageIndex is 2. The walk stops at the
                    // first ancestor with a different index. For example, an own value of 3 under
                    // such a parent with 1 gives 1. The result is also stored in Info.DispDenpa,
                    // so writing the file changes m_data.
                    if (t.Parent != null)
                    {
                        for (ExTreeNode tmp = (ExTreeNode)t.Parent; tmp != null; tmp = (ExTreeNode)tmp.Parent)
                        {
                            if (tmp.SelectedImageIndex == 2)
                            {
                                if (tmp.Transmitter.Info.Denpa < antennaacstatus)
                                {
                                    antennaacstatus = tmp.Transmitter.Info.Denpa;
                                }
                            }
                            else break;
                        }
                        m_data.Transmitter[i].Info.DispDenpa = antennaacstatus;
                    }

                    // whitecol is reset to white here because earlier cells may have left it red
                    // or gray, and the out-of-range recording cell below uses it.
                    whitecol = String.Format("#{0:X2}{1:X2}{2:X2}", Color.White.R, Color.White.G, Color.White.B);
                    //現在収録状態
                    if (ishtml)
                    {
                        //送信機圏内と圏外の処理
                        if (antennaacstatus > 0)
                        {
                            switch (m_data.Transmitter[i].Info.Recording)
                            {
                                case 1:
                                    sw.WriteLine(@"<td style=""vertical-align:middle;""><img src=""icon/Recording.bmp"" width=""46"" height=""33""/></td>");
                                    break;
                                case 2:
                                    sw.WriteLine("<td style=\"vertical-align:middle;\"><img src=\"icon/RecordingStop.bmp\" width=\"46\" height=\"39\"/></td>");
                                    break;
                                default:
                                    whitecol = String.Format("#{0:X2}{1:X2}{2:X2}", Color.Gray.R, Color.Gray.G, Color.Gray.B);
                                    sw.WriteLine("<td bgcolor=\"" + whitecol + "\"></td>");
                                    break;
                            }
                        }
                        else
                        {
                            sw.WriteLine("<td bgcolor=\"" + whitecol + "\"></td>");
                        }
                    }
                    else
                    {
                        //送信機圏内と圏外の処理
                        if (antennaacstatus > 0)
                        {
                            switch (m_data.Transmitter[i].Info.Recording)
                            {
                                case 1:
                                    sw.Write("収録中,");
                                    break;
                                case 2:
                                    sw.Write("収録停止中,");
                                    break;
                                default:
                                    sw.Write(",");
                                    break;
                            }
                        }
                        else
                        {
                            sw.Write(",");
                        }
                    }

                    //電波
                    if (antennaacstatus != -1)
                    {
                        if (ishtml)
                        {
                            switch (antennaacstatus)
                            {
                                case 0: //-1,通信エラー 0固定(反応 Transmitter 圏外) 1固定(反応 Transmitter圏内) 2固定(反応 人) 3固定(反応 人圏外) 以下数値(反応 Transmitter) 
                                    sw.WriteLine(@"<td style=""vertical-align:middle;""><img src=""icon/Antenna_Off.bmp"" width=""45"" height=""28""/></td>");
                                    break;
                                case 1:
                                    sw.WriteLine(@"<td style=""vertical-align:middle;""><img src=""icon/Antenna_0.bmp"" width=""45"" height=""28""/></td>");
                                    break;
                                case 2:
                                    sw.WriteLine(@"<td style=""vertical-align:middle;""><img src=""icon/Antenna_1.bmp"" width=""45"" height=""28""/></td>");
                                    break;
                                case 3:
                                    sw.WriteLine(@"<td style=""vertical-align:middle;""><img src=""icon/Antenna_2.bmp"" width=""45"" height=""28""/></td>");
                                    break;
                                case 4:
                                    sw.WriteLine(@"<td style=""vertical-align:middle;""><img src=""icon/Antenna_3.bmp"" width=""45"" height=""28""/></td>");
                                    break;
                                default:
                                    sw.WriteLine(@"<td></td>");
                                    break;
                            }
                        }
                        else
                        {
                            sw.Write("電波強度" + antennaacstatus.ToString() + ",");
                        }
                    }
                    else
                    {
                        if (ishtml)
                        {
                            sw.WriteLine(@"<td></td>");
                        }
                        else
                        {
                            sw.Write(",");
                        }
                    }
                    //ACアダプタ電源
                    if (ishtml)
                    {
                        //送信機圏内と圏外の処理
                        if (antennaacstatus > 0)
                        {
                            if (m_data.Transmitter[i].Info.IsACConn)
                            {
                                sw.WriteLine(@"<td style=""vertical-align:middle;""><img src=""icon/ACPowerSupply.bmp"" width=""52"" height=""32""/></td>");
                            }
                            else
                            {
                                switch (m_data.Transmitter[i].Info.Battery)
                                {
                                    case 0: //0=反応 Transmitter 圏外 
                                        sw.WriteLine(@"<td style=""vertical-align:middle;""><img src=""icon/BatteryOff.png"" width=""52"" height=""32""/></td>");
                                        break;
                                    case 1: //1=反応
                                        sw.WriteLine(@"<td style=""vertical-align:middle;""><img src=""icon/Battery_0.png"" width=""52"" height=""32""/></td>");
                                        break;
                                    case 2: //2=反応
                                        sw.WriteLine(@"<td style=""vertical-align:middle;""><img src=""icon/Battery_1.png"" width=""52"" height=""32""/></td>");
                                        break;
                                    case 3: //3=反応
                                        sw.WriteLine(@"<td style=""vertical-align:middle;""><img src=""icon/Battery_2.png"" width=""52"" height=""32""/></td>");
                                        break;
                                    case 4: //4=反応
                                        sw.WriteLine(@"<td style=""vertical-align:middle;""><img src=""icon/Battery_3.png"" width=""52"" height=""32""/></td>");
                                        break;
                                    case 14: //14=反応 AC電源接続無し状態時にAC電源不足
                                    case 15: //15=反応 AC電源接続無し
                                        sw.WriteLine(@"<td style=""vertical-align:middle;""><img src=""icon/ACPowerSupplyOff.bmp"" width=""52"" height=""32""/></td>");
                                        break;
                                    default:
                                        sw.WriteLine(@"<td></td>");
                                        break;
                                }
                            }
                        }
                        else
                        {
                            sw.WriteLine("<td></td>");
                        }
                    }
                    else
                    {
                        if (m_data.Transmitter[i].Info.IsACConn)
                        {
                            sw.Write(@"AC電源接続,");
                        }
                        else if (m_data.Transmitter[i].Info.Battery != -1) //反応 Transmitter 圏内かつACアダプタ拔
                        {
                            if (m_data.Transmitter[i].Info.Battery == 15 || m_data.Transmitter[i].Info.Battery == 14)
                            {
                                sw.Write(@"AC電源接続無し,");
                            }
                            else sw.Write(@"電池残量" + m_data.Transmitter[i].Info.Battery + ",");
                        }
                        else
                        {
                            sw.Write(",");
                        }
                        //グループ
                        sw.Write(m_data.Transmitter[i].GroupNo.ToString() + @",");
                        // The row ends with an explicit CRLF rather than WriteLine, the same way
                        // as the CSV header, so every line ends the same way.
                        sw.Write("\r\n");
                    }
                }
                if (ishtml)
                {
                    //行の終端
                    sw.WriteLine(@"</table>");

                    //htmlフッタ
                    sw.WriteLine(@"</body>");
                    //javascriptで自動リロード
                    if (m_data.PC.IsJavaScript)
                    {
                        sw.WriteLine(@"<script type=""text/javascript"" charset=""Shift_JIS"">");
                        sw.WriteLine(@"setTimeout(""location.reload()"", 1000 * " + 60 + @");");
                        sw.WriteLine(@"</script>");
                    }
                    sw.WriteLine(@"</html>");

                }
                //閉じる
                sw.Close();
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("WriteItiranHtmlCSV", ex);
                return ex.Message;
            }
            finally
            {
                // The finally block runs on both success and failure, so the file is released even
                // when writing throws partway through.
                sw.Dispose();
            }
            // An empty return means success, and callers test for it.
            return String.Empty;
        }
        //一覧画面データを出力(csv固定)
        private void WriteMonitorDataMail()
        {
            string path = string.Empty;
            PCData pc = m_data.PC;
            //カウントが50以下なら送らない
            if (m_counter.itiranmailcount <= 50) return;
            m_counter.itiranmailcount = 0;
            if (pc.MonitorMail == "送信しない") return;
            if (m_data.PC.IsCSVAuto) path = m_data.PC.CsvAutoPath;
            else path = m_data.PC.DEFAULT_SAVEPATH;
            // The name is the one the CSV branch of WriteItiranHtmlCSV writes, looked up in the
            // auto-CSV folder when IsCSVAuto is set. If the file is missing, nothing is sent and
            // neither flag changes.
            string tmppath = path + "/" + "Monitor_Data.csv";
            if (File.Exists(tmppath))
            {
                //現在時刻を基準時刻にする
                m_data.PC.BaseTime = DateTime.Now;
                DateTime dtnow = m_data.PC.BaseTime;
                if (pc.MonitorMail == "送信周期")
                {
                    int time = pc.MonitorMailTime;
                    // Periodic mode fires during minute 0 of each hour that MonitorMailTime
                    // divides evenly. For example, with 3 it fires at 0:00, 3:00, 6:00 and 9:00,
                    // but not at 10:00.
                    if (dtnow.Hour % time == 0 && dtnow.Minute == 0)
                    {
                        if (pc.IsMonitorPeriod)
                        {
                            DateTime starttime = new DateTime(m_data.PC.BaseTime.Year, m_data.PC.BaseTime.Month, m_data.PC.BaseTime.Day, pc.dtMonitorMailStartTime.Hour, pc.dtMonitorMailStartTime.Minute, 0);
                            DateTime removedateend = new DateTime(m_data.PC.BaseTime.Year, m_data.PC.BaseTime.Month, m_data.PC.BaseTime.Day, pc.dtMonitorMailEndTime.Hour, pc.dtMonitorMailEndTime.Minute, 0);
                            // If the end time is not after the start time, the window runs into
                            // the next day. For example, start 22:00 and end 06:00 make the end
                            // tomorrow at 06:00, so 23:00 today falls inside the window.
                            if (starttime >= removedateend) removedateend = removedateend.AddDays(1);//日付越えのため
                            if (starttime <= dtnow && removedateend >= dtnow) m_isautomailstart = true;
                        }
                        else
                        {
                            m_isautomailstart = true;
                        }
                    }
                    else if (!IsItiranOneMail)//同じ時は送らない
                    {
                        m_isautomailstart = false;
                        IsItiranOneMail = true;
                    }
                }
                else if (pc.MonitorMail == "1日")
                {
                    if (dtnow.Hour == pc.dtMonitorMailTime.Hour && dtnow.Minute == pc.dtMonitorMailTime.Minute)
                    {
                        m_isautomailstart = true;
                    }
                    else if (!IsItiranOneMail)//同じ時刻のときは送らない
                    {
                        m_isautomailstart = false;
                        IsItiranOneMail = true;
                    }
                }
                else
                {
                    // Any other MonitorMail setting clears both flags, so switching back to a
                    // schedule has to re-arm before a mail can go out.
                    m_isautomailstart = false;
                    IsItiranOneMail = false;
                }
                //自動送信判定が開始かつ1回分のフラグがたっていたなら送る
                if (m_isautomailstart && IsItiranOneMail)
                {
                    m_isautomailstart = false;
                    IsItiranOneMail = false;
                    MailSetting[] s = pc.Mails;
                    string dairi = string.Empty;
                    string notdairi = string.Empty;
                    ArrayList sendaddresslist = new ArrayList();
                    // Match searches anywhere in the string, so an address passes when any part of
                    // it fits the pattern.
                    System.Text.RegularExpressions.Regex regMail = new System.Text.RegularExpressions.Regex(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
                    for (int i = 0; i < s.Length; i++)
                    {
                        if (s[i].IsSendAddress && s[i].SendAddress != String.Empty)
                        {
                            System.Text.RegularExpressions.Match m = regMail.Match(s[i].SendAddress);
                            if (m.Success)
                            {
                                sendaddresslist.Add(s[i].SendAddress);
                                // Addresses are numbered by slot from 1, so slot 0 is listed as
                                // 送信先1. dairi collects the accepted addresses and notdairi the
                                // rejected ones, and both go to the operation history.
                                dairi += "送信先" + (i + 1).ToString() + "：" + s[i].SendAddress + "\r\n";
                            }
                            else
                            {
                                notdairi += "送信先" + (i + 1).ToString() + "：" + s[i].SendAddress + "\r\n";
                            }

                        }
                    }
                    string sendresult = string.Empty;
                    // A single SendMailData call sends to every accepted address with
                    // Monitor_Data.csv attached. An empty return is treated as success by the
                    // check below.
                    if (sendaddresslist.Count > 0)
                    {
                        MailRun mail = new MailRun();
                        string[] sendtoaddress = (string[])sendaddresslist.ToArray(typeof(string));
                        sendresult = mail.SendMailData(pc, pc.FromAddress, sendtoaddress, "一覧画面データ", "一覧画面データ添付", tmppath);
                        Thread.Sleep(500);
                    }
                    // Rejected addresses are logged even when others were sent. When no address
                    // passed, sendresult and dairi both stay empty, and no success entry is
                    // written.
                    if (notdairi != string.Empty)
                    {
                        m_dbthread.OperationHistoryThread("自動動作", string.Empty, @"一覧画面データメール送信",
                        @"一覧画面データメール送信不可", string.Empty, @"送信先電子メールアドレスの入力形式が正しくない" + "\r\n" +
                        @"[送信先電子メールアドレス]" + "\r\n" + notdairi);
                    }
                    if (sendresult != string.Empty)
                    {
                        m_dbthread.OperationHistoryThread("自動動作", string.Empty, @"一覧画面データメール送信",
                        @"一覧画面データメール送信失敗", string.Empty, sendresult);
                    }
                    else if (dairi != string.Empty)
                    {
                        m_dbthread.OperationHistoryThread("自動動作", string.Empty, @"一覧画面データメール送信",
                        @"一覧画面データメール送信", string.Empty, @"[送信先電子メールアドレス]" + "\r\n" + dairi);
                    }
                }
            }
        }

        #region フラッシュ

        // 受信器通信タイマ（生存メッセージ用）
        private string WarningWatchLAN(ComMDTCPIP comtcpip, ReceiverData receiver)
        {
            try
            {
                // The connection and DB thread are set on the shared m_alarmoutput before the two
                // output calls, so those calls run on an instance holding this receiver's
                // connection. Exceptions are only logged, and the method returns an empty string
                // either way.
                m_alarmoutput.p_ComTCPIP = comtcpip;
                m_alarmoutput.DbThread = m_dbthread;
                m_alarmoutput.ReceiverErrorAlarmOutput(receiver, m_data.PC, this, m_frm.Warning);
                m_alarmoutput.TransmitterOutputLAN(receiver, m_data.PC, m_data.Group, this, m_frm.Warning);
            }
            catch (Exception ex2)
            {
                m_debug.DebugLog(ex2);
            }
            return String.Empty;
        }

        /// <summary>
        /// 警報フラッシュ
        /// </summary>
        private void FlushWarning(bool isstart)
        {
            // A fresh AlarmOutput is created here only for CallBatchExe; it is separate from the
            // shared m_alarmoutput.
            AlarmOutput alarmout = new AlarmOutput();
            //一覧画面警報表示全受信器警報時
            if (m_data.PC.IsWarningFlush || m_data.Receiver.Length <= 0)
            {
                //フラグを取得
                ReceiverData[] tmpreceiver = m_data.Receiver;
                bool writeflush = false;
                bool reportflush = false;
                for (int i = 0; i < tmpreceiver.Length; i++)
                {
                    bool flag1 = false;
                    ReceiverFlag tmp = tmpreceiver[i].Flag;
                    // reportflush becomes true if any receiver has an alarm flag or hardware flag,
                    // a warning, unusual equipment, missing log data, or a lost connection.
                    reportflush |= tmp.IsAlarmMail || tmp.IsEEpromAccsess || tmp.IsBattery || tmpreceiver[i].Flag.IsOtherHardwareError;
                    reportflush |= tmpreceiver[i].p_TotalStatus.IsWarning;
                    reportflush |= tmpreceiver[i].p_TotalStatus.IsUnusualEquipment;
                    if (!tmpreceiver[i].IsConn) reportflush = true;
                    //書き込むか
                    flag1 = tmpreceiver[i].p_TotalStatus.IsWarningFlusing;
                    reportflush |= tmpreceiver[i].p_TotalStatus.IsLossLogData;
                    //フラッシュをリセット
                    tmpreceiver[i].p_TotalStatus.IsWarningFlusing = false;
                    writeflush |= flag1;
                }
                // isstart forces writeflush, so conditions already present when monitoring starts
                // are reported without a new event.
                if (isstart) writeflush = true;
                if (writeflush && reportflush)
                {
                    // m_oneflush makes Report and CallBatchExe(true) happen once, until a release
                    // clears the flag.
                    if (!m_oneflush)
                    {
                        // BeginInvoke runs WarningState on the thread that owns the form's handle
                        // and returns without waiting, so controls are not touched from the
                        // calling thread.
                        this.BeginInvoke(new Action<Alarm>(WarningState), Alarm.Report);
                        alarmout.CallBatchExe(true);
                        m_oneflush = true;
                    }
                }
            }
            else if (btnWarning.Text == "警報発生")
            {
                this.BeginInvoke(new Action<Alarm>(WarningState), Alarm.Release);
                alarmout.CallBatchExe(false);
                m_oneflush = false;
            }
        }

        /// <summary>
        /// 警報状態
        /// </summary>
        /// <param name="state">警報状態</param>
        private void WarningState(Alarm state)
        {
            // Start and Release both leave the button cyan with the text 警報監視中. Report starts the
            // blinking, with sound according to IsWarningSound. Any other Alarm value changes
            // nothing.
            switch (state)
            {
                case Alarm.Start:
                    btnWarning.Text = "警報監視中";
                    btnWarning.BackColor = Color.Cyan;
                    break;
                case Alarm.Report:
                    btnWarning.Text = "警報発生";
                    btnWarning.Blink = true;
                    btnWarning.Sound = m_data.PC.IsWarningSound;
                    btnWarning.FlushStart();
                    break;
                case Alarm.Release:
                    btnWarning.Text = "警報監視中";
                    btnWarning.Blink = false;
                    btnWarning.FlushStop();
                    //色を変えるときはスレッドが終了しないと色を変えれない
                    btnWarning.BackColor = Color.Cyan;
                    // The tooltip is cleared with an empty string on release.
                    toolTip1.SetToolTip(btnWarning, "");
                    break;
            }
        }

        #endregion
    }
}
