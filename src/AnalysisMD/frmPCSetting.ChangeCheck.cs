/*
 * Builds a readable description of what differs between two PC setting snapshots: pc on the left
 * of each arrow and pctarget on the right. It walks the sections in a fixed order: collection
 * cycle, clock, alarm switches, monitor mail, backup, receivers, transmitters, groups, SMTP/POP
 * authentication, mail recipients, CSV export, encryption, retries, FTP and HTML. Each difference
 * appends text of the form label：old → new, and unchanged settings add nothing. Where a mode
 * switch changes, the parameters of the new mode are listed. Where it is unchanged, only the
 * differing parameters are listed, and a local b_display flag keeps a section header from
 * repeating. The form members m_delid, m_group and p_MenuForm are also read.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AnalysisMD.ctl;
using AnalysisMD.ds;
using AnalysisMD.ds.dsLogDataTableAdapters;

namespace AnalysisMD
{
    public partial class frmPCSetting : ChildForm
    {
        /// <summary>
        ///PCの設定ファイルで変更があったか判定
        /// </summary>
        private string PCSettingChangeCheck( PCData pc, PCData pctarget, GroupData[] group , GroupData[] grouptarget ,  MailSetting[] mails )
        {
            // Collects every change line. It stays empty when no compared setting differs.
            string s_tmp = string.Empty;

            // Set when the cycle itself changed, so the time text that follows is appended without
            // repeating the cycle label.
            bool b_logcycle = false;// true=データ収集周期が変更されているので、自動起動の変更は省く
            //PC設定
            if (pc.LogCycle != pctarget.LogCycle)//データ収集周期、年月日
            {
                s_tmp += "収録データ収集周期：" + pc.LogCycle + " → " + pctarget.LogCycle + "\r\n";
                b_logcycle = true;
            }
            //データ収集をする場合のみ記録
                 if (pctarget.LogCycle == "1日")//毎日と毎月は上位ロジックで同じはじかれているので
                {
                    // Only hour and minute are compared, so the seconds or date of LogTime never
                    // count. Example: the cycle stays 1日 and 08:05 becomes 09:30, which gives
                    // 収録データ収集周期 1日：08時05分 → 09時30分.
                    if (pc.LogTime.Hour != pctarget.LogTime.Hour || pc.LogTime.Minute != pctarget.LogTime.Minute)
                    {
                        if (b_logcycle == false)
                            s_tmp += "収録データ収集周期 " + pctarget.LogCycle + "：";
                        s_tmp += (pc.LogTime.Hour).ToString("00") + "時" + (pc.LogTime.Minute).ToString("00") + "分 → " + (pctarget.LogTime.Hour).ToString("00") + "時" + (pctarget.LogTime.Minute).ToString("00") + "分\r\n";
                    }
                }
                else if (pctarget.LogCycle == "1ヶ月")
                {
                    // The monthly cycle also compares the day. Example: day 1 at 00:00 moving to
                    // day 15 at 00:00 gives 01日00時00分 → 15日00時00分.
                    if (pc.LogDay != pctarget.LogDay || pc.LogTime.Hour != pctarget.LogTime.Hour || pc.LogTime.Minute != pctarget.LogTime.Minute)
                    {
                        if (b_logcycle == false)
                            s_tmp += "収録データ収集周期 " + pctarget.LogCycle + "：";
                        s_tmp += (pc.LogDay).ToString("00") + "日" + (pc.LogTime.Hour).ToString("00") + "時" + (pc.LogTime.Minute).ToString("00") + "分 → " + (pctarget.LogDay).ToString("00") + "日" + (pctarget.LogTime.Hour).ToString("00") + "時" + (pctarget.LogTime.Minute).ToString("00") + "分\r\n";
                    }
                }
            // Each boolean switch writes its label, then the direction taken from the old value.
            // When two booleans differ, only one direction is possible.
            if (pc.ClockSync != pctarget.ClockSync)//時計設定
            {
                s_tmp += "時計設定：";
                if (pc.ClockSync == true)
                    s_tmp += "PCの時刻と同期 → 同期しない\r\n";
                else
                    s_tmp += "同期しない → PCの時刻と同期\r\n";
            }

            if (pc.IsWarningFlush != pctarget.IsWarningFlush)//警報フラッシング
            {
                s_tmp += "警報フラッシング：";
                if (pc.IsWarningFlush == true)
                    s_tmp += "ON → OFF\r\n";
                else
                    s_tmp += "OFF → ON\r\n";
            }

            if (pc.IsWarningSound != pctarget.IsWarningSound)//警報のサウンドの利用
            {
                s_tmp += "警報サウンド：";
                if (pc.IsWarningSound == true)
                    s_tmp += "ON → OFF\r\n";
                else
                    s_tmp += "OFF → ON\r\n";
            }

            if (pc.IsWarningMail != pctarget.IsWarningMail)//警報メール有無
            {
                s_tmp += "警報メール：";
                if (pc.IsWarningMail == true)
                    s_tmp += "ON → OFF\r\n";
                else
                    s_tmp += "OFF → ON\r\n";
            }
            // A value of 0 is shown as 設定無し. Example: 0 → 20 reads データ欠損警報：設定無し → 残り20.
            if (pc.DataLoss != pctarget.DataLoss)//データ残量（%）
            {
                s_tmp += "データ欠損警報：";
                if (pc.DataLoss != 0)
                    s_tmp += "残り" + pc.DataLoss.ToString() + " → ";
                else
                    s_tmp += "設定無し → ";
                if (pctarget.DataLoss != 0)
                    s_tmp += "残り" + pctarget.DataLoss.ToString() + "\r\n";
                else
                    s_tmp += "設定無し\r\n";
            }

            // The same rule applies here, with the value in minutes. Example: 30 → 0 reads
            // 受信器通信エラーメール：30分 → 設定無し.
            if (pc.RecieverErrMail != pctarget.RecieverErrMail)//受信器エラーメール送信周期（分）
            {
                s_tmp += "受信器通信エラーメール：";
                if (pc.RecieverErrMail != 0)
                    s_tmp += pc.RecieverErrMail.ToString() + "分 → ";
                else
                    s_tmp += "設定無し → ";
                if (pctarget.RecieverErrMail != 0)
                    s_tmp += pctarget.RecieverErrMail.ToString() + "分\r\n";
                else
                    s_tmp += "設定無し\r\n";
            }
            // 一覧画面メール送信
            if (pc.MonitorMail != pctarget.MonitorMail)
            {
                // When the send mode itself changed, both sides are described with the parameters
                // of their own mode: hours plus the send window state for 送信周期, the time of day
                // for 1日, and nothing for any other mode.
                s_tmp += "一覧画面データ メール送信：";
                s_tmp += pc.MonitorMail;
                if ( pc.MonitorMail == "送信周期")
                {
                    s_tmp += " " + pc.MonitorMailTime.ToString() + "時間 ";
                    if (pc.IsMonitorPeriod)
                        s_tmp += "  (送信期間 有効 " + pc.dtMonitorMailStartTime.Hour.ToString("00") + "時" + pc.dtMonitorMailStartTime.Minute.ToString("00") + "分 ～ " + pc.dtMonitorMailEndTime.Hour.ToString("00") + "時" + pc.dtMonitorMailEndTime.Minute.ToString("00") + "分)";
                    else
                        s_tmp += "  (送信期間 無効) ";
                }
                else if ( pc.MonitorMail == "1日")
                {
                    s_tmp += " " + pc.dtMonitorMailTime.ToString("HH時mm分");
                }
                s_tmp += " → " + pctarget.MonitorMail + " ";
                if (pctarget.MonitorMail == "送信周期")
                {
                    s_tmp += pctarget.MonitorMailTime.ToString() + "時間";
                    if (pctarget.IsMonitorPeriod)
                        s_tmp += "  (送信期間 有効 " + pctarget.dtMonitorMailStartTime.Hour.ToString("00") + "時" + pctarget.dtMonitorMailStartTime.Minute.ToString("00") + "分 ～ " + pctarget.dtMonitorMailEndTime.Hour.ToString("00") + "時" + pctarget.dtMonitorMailEndTime.Minute.ToString("00") + "分)\r\n";
                    else
                        s_tmp += "  (送信期間 無効)\r\n";
                }
                else if (pctarget.MonitorMail == "1日")
                {
                    s_tmp += pctarget.dtMonitorMailTime.ToString("HH時mm分") + "\r\n";
                }
                else
                    s_tmp += "\r\n";
            }
            else
            {
                // With the mode unchanged, only its parameters are compared. The window start and
                // end count only while the new setting has the window enabled, so times edited on
                // a disabled window are not reported.
                if ( pctarget.MonitorMail == "送信周期")
                {
                    if (pc.MonitorMailTime != pctarget.MonitorMailTime ||
                        pc.IsMonitorPeriod != pctarget.IsMonitorPeriod ||
                        (pctarget.IsMonitorPeriod == true && ( pc.dtMonitorMailStartTime.Hour != pctarget.dtMonitorMailStartTime.Hour ||
                                                             pc.dtMonitorMailStartTime.Minute != pctarget.dtMonitorMailStartTime.Minute ||
                                                             pc.dtMonitorMailEndTime.Hour != pctarget.dtMonitorMailEndTime.Hour ||
                                                             pc.dtMonitorMailEndTime.Minute != pctarget.dtMonitorMailEndTime.Minute )

                       ))
                    {
                        s_tmp += "一覧画面データ メール送信 送信周期：";
                        s_tmp += pc.MonitorMailTime.ToString() + "時間";
                        if (pc.IsMonitorPeriod)
                            s_tmp += " (送信期間 有効 " + pc.dtMonitorMailStartTime.Hour.ToString("00") + "時" + pc.dtMonitorMailStartTime.Minute.ToString("00") + "分 ～ " + pc.dtMonitorMailEndTime.Hour.ToString("00") + "時" + pc.dtMonitorMailEndTime.Minute.ToString("00") + "分)";
                        else
                            s_tmp += " (送信期間 無効) ";
                        s_tmp += " → ";
                        s_tmp += pctarget.MonitorMailTime.ToString() + "時間";
                        if (pctarget.IsMonitorPeriod)
                            s_tmp += " (送信期間 有効 " + pctarget.dtMonitorMailStartTime.Hour.ToString("00") + "時" + pctarget.dtMonitorMailStartTime.Minute.ToString("00") + "分 ～ " + pctarget.dtMonitorMailEndTime.Hour.ToString("00") + "時" + pctarget.dtMonitorMailEndTime.Minute.ToString("00") + "分)\r\n";
                        else
                            s_tmp += " (送信期間 無効)\r\n";
                    }
                }
                else if ( pctarget.MonitorMail == "1日")
                {
                    if (pc.dtMonitorMailTime.Hour != pctarget.dtMonitorMailTime.Hour ||
                        pc.dtMonitorMailTime.Minute != pctarget.dtMonitorMailTime.Minute)
                    {
                        s_tmp += "一覧画面データ メール送信 1日：";
                        s_tmp += pc.dtMonitorMailTime.ToString("HH時mm分") + " → " + pctarget.dtMonitorMailTime.ToString("HH時mm分") + "\r\n";
                    }
                }
            }

            // Paths are compared as exact strings, so a change in letter case alone is also
            // reported.
            if (pc.BackUpPath != pctarget.BackUpPath)//データ自動バックアップフォルダ
            {
                s_tmp += "自動バックアップフォルダ：" + pc.BackUpPath + " → " + pctarget.BackUpPath + "\r\n";
            }

            if (pc.BackUp != pctarget.BackUp)//自動バックアップ設定
            {
                // A changed backup mode lists the old and new mode, each with its own schedule. A
                // mode other than 1日 or 1ヶ月 shows just its name.
                s_tmp += "自動バックアップ設定：" + pc.BackUp;
                if (pc.BackUp == "1日")
                    s_tmp += " (自動バックアップ時間 " + pc.dtBackUpTime.Hour.ToString("00") + "時" + pc.dtBackUpTime.Minute.ToString("00") + "分)";
                else if (pc.BackUp == "1ヶ月")
                    s_tmp += " (自動バックアップ日時 " + pc.BackUpDay.ToString("00") + "日" + pc.dtBackUpTime.Hour.ToString("00") + "時" + pc.dtBackUpTime.Minute.ToString("00") + "分)";
                s_tmp += " → ";
                s_tmp += pctarget.BackUp;
                if (pctarget.BackUp == "1日")
                    s_tmp += " (自動バックアップ時間 " + pctarget.dtBackUpTime.Hour.ToString("00") + "時" + pctarget.dtBackUpTime.Minute.ToString("00") + "分)\r\n";
                else if (pctarget.BackUp == "1ヶ月")
                    s_tmp += " (自動バックアップ日時 " + pctarget.BackUpDay.ToString("00") + "日" + pctarget.dtBackUpTime.Hour.ToString("00") + "時" + pctarget.dtBackUpTime.Minute.ToString("00") + "分)\r\n";
            }
            else
            {   //自動バックアップの時間
                // With the mode unchanged, only that mode's schedule is compared: the time of day
                // for 1日, and the day plus time for 1ヶ月.
                if (pctarget.BackUp == "1日")
                {
                    if (pc.dtBackUpTime.Hour != pctarget.dtBackUpTime.Hour ||
                        pc.dtBackUpTime.Minute != pctarget.dtBackUpTime.Minute)
                    {
                        s_tmp += "自動バックアップ設定：" + pc.BackUp;
                        s_tmp += " (自動バックアップ時間" + pc.dtBackUpTime.Hour.ToString("00") + "時" + pc.dtBackUpTime.Minute.ToString("00") + "分 → " + pctarget.dtBackUpTime.Hour.ToString("00") + "時" + pctarget.dtBackUpTime.Minute.ToString("00") + "分)\r\n";
                    }
                }
                else if (pctarget.BackUp == "1ヶ月")
                {
                    if (pc.BackUpDay != pctarget.BackUpDay ||
                        pc.dtBackUpTime.Hour != pctarget.dtBackUpTime.Hour ||
                        pc.dtBackUpTime.Minute != pctarget.dtBackUpTime.Minute)
                    {
                        s_tmp += "自動バックアップ設定：" + pc.BackUp;
                        s_tmp += " (自動バックアップ日時" + pc.BackUpDay.ToString("00") + "日" + pc.dtBackUpTime.Hour.ToString("00") + "時" + pc.dtBackUpTime.Minute.ToString("00") + "分 → " + pctarget.BackUpDay.ToString("00") + "日" + pctarget.dtBackUpTime.Hour.ToString("00") + "時" + pctarget.dtBackUpTime.Minute.ToString("00") + "分)\r\n";
                    }
                }
            }
            //バックアップファイルの世代
            if (pc.BackupGeneration != pctarget.BackupGeneration)
            {
                s_tmp += "バックアップファイルの世代：" + pc.BackupGeneration + " → " + pctarget.BackupGeneration + "\r\n";
            }

            //受信器ID設定内容
            for (int icnt = 0; icnt < pc.TbRcv.Rows.Count; icnt++)
            {
                // Each old receiver row is looked up by ID in the new table. No match is reported
                // as removed, and a match with another name as a rename. Rows found only in the
                // new table add nothing here.
                dsLogData.受信器設定Row[] da = (dsLogData.受信器設定Row[])pctarget.TbRcv.Select("受信器ID = '" + pc.TbRcv[icnt].受信器ID + "'");
                if (da.Length <= 0)
                {
                    // The ID is written in hex and padded to 8 characters. For example, 255
                    // becomes FF followed by six spaces.
                    s_tmp += "受信器ID：" + pc.TbRcv[icnt].受信器ID.ToString("X").PadRight(8) + "　受信器名称：" + pc.TbRcv[icnt].受信器名称 + " 設定データ削除\r\n";
                }
                else
                {
                    if ( da[0].受信器名称 != pc.TbRcv[icnt].受信器名称 )
                     s_tmp += "受信器ID：" + pc.TbRcv[icnt].受信器ID.ToString("X") + " 名称変更：" + pc.TbRcv[icnt].受信器名称 + " → " + da[0].受信器名称 + "\r\n";
                }
            }

            //削除された送信器
            for (int icnt = 0; icnt < m_delid.Count; icnt++)
            {
                // Each m_delid entry is converted to int, and its name is looked up in the old
                // table. The name stays empty when the row is missing or its name is DBNull.
                int id = Convert.ToInt32(m_delid[icnt]);
                string name = string.Empty;
                dsLogData.送信器設定Row[] da = (dsLogData.送信器設定Row[])pc.TbTrn.Select("送信器ID = '" + id + "'");
                if (da.Length > 0)
                {
                    if (da[0]["送信器名称"] != DBNull.Value)
                    {
                        name = da[0].送信器名称;
                    }
                    else
                    {
                        name = string.Empty;
                    }
                }
                s_tmp += "送信器ID：" + id.ToString("X").PadRight(8) + "　送信器名称：" + name + " 設定データ削除\r\n";
            }

            //送信器表示設定内容
            for (int icnt = 0; icnt < pc.TbTrn.Rows.Count; icnt++)
            {
                string otherpcname = string.Empty;
                string thispcname = string.Empty;
                // Transmitters present in both tables are compared for name and group. A DBNull
                // name on either side is treated as an empty string, so DBNull against empty is
                // not a change.
                dsLogData.送信器設定Row[] da = (dsLogData.送信器設定Row[])pctarget.TbTrn.Select("送信器ID = '" + pc.TbTrn[icnt].送信器ID + "'");
                if (da.Length > 0)//共通の送信器がある
                {
                    if (pc.TbTrn[icnt]["送信器名称"] != DBNull.Value)
                    {
                        thispcname = pc.TbTrn[icnt].送信器名称;
                    }
                    else
                    {
                        thispcname = string.Empty;
                    }
                    if (da[0]["送信器名称"] != DBNull.Value)
                    {
                        otherpcname = da[0].送信器名称;
                    }
                    else
                    {
                        otherpcname = string.Empty;
                    }
                    if (thispcname != otherpcname)
                        s_tmp += "送信器ID：" + pc.TbTrn[icnt].送信器ID.ToString("X") + " 名称変更：" + thispcname + " → " + otherpcname + "\r\n";
                    if (pc.TbTrn[icnt].グループ番号 != da[0].グループ番号)
                    {
                        s_tmp += "送信器ID：" + pc.TbTrn[icnt].送信器ID.ToString("X") + " グループ変更：";
                        // The old and new group numbers go into a two-element array. One loop then
                        // prints old name, arrow, new name and line end through
                        // p_MenuForm.GetGroupName.
                        byte[] bytecompre = { pc.TbTrn[icnt].グループ番号, da[0].グループ番号 };
                        for (int iccnt = 0; iccnt < 2; iccnt++)//２つのPCで出力
                        {
                            s_tmp += p_MenuForm.GetGroupName(bytecompre[iccnt]);
                            if (iccnt == 0)
                                s_tmp += " → ";
                            else
                                s_tmp += "\r\n";
                        }
                    }
                }
            }
            //グループ情報は必ず１５あるので無いのはあり得ない
            for (int i = 0; i < group.Length; i++)
            {
                // Groups are compared by position, so grouptarget needs at least as many entries
                // as group. The number shown is the index plus one.
                if (group[i].GroupName != grouptarget[i].GroupName)
                    s_tmp += "グループ番号" + (i + 1).ToString() + " 名称変更：" + group[i].GroupName + " → " + grouptarget[i].GroupName + "\r\n";
                // Colours are written as #RRGGBB from their red, green and blue parts. For
                // example, R 255, G 0, B 128 gives #FF0080.
                if (group[i].GroupColor != grouptarget[i].GroupColor)
                    s_tmp += "グループ番号" + (i + 1).ToString() + " カラー変更：" + "#" + group[i].GroupColor.R.ToString("X2") + group[i].GroupColor.G.ToString("X2") + group[i].GroupColor.B.ToString("X2") + " → " + "#" + grouptarget[i].GroupColor.R.ToString("X2") + grouptarget[i].GroupColor.G.ToString("X2") + grouptarget[i].GroupColor.B.ToString("X2") + "\r\n";
            }
            //SMTP設定
            if (pc.SmtpServer != pctarget.SmtpServer)
            {
                s_tmp += "SMTPサーバ：" + pc.SmtpServer + " → " + pctarget.SmtpServer + "\r\n";
            }
            if (pc.SmtpPort != pctarget.SmtpPort)
            {
                s_tmp += "SMTPポート番号：" + pc.SmtpPort + " → " + pctarget.SmtpPort + "\r\n";
            }
            if (pc.FromAddress != pctarget.FromAddress)
            {
                s_tmp += "電子メールアドレス：" + pc.FromAddress + " → " + pctarget.FromAddress + "\r\n";
            }
            // Authentication takes one of three paths. The auth requirement flipped, or the
            // IsSmtpPop choice flipped, or neither; in the last case the individual credentials
            // and protection settings are compared.
            if (pc.IsSmtpAuth != pctarget.IsSmtpAuth)
            {
                s_tmp += "SMTPサーバは認証が必要：";
                if (pc.IsSmtpAuth == true)
                {
                    s_tmp += "必要 → 不必要\r\n";
                }
                else
                {
                    // Turning auth on lists the new settings of the method the new side selects:
                    // IsSmtpPop true lists SMTP auth, false lists POP before SMTP. Password lines
                    // carry only their label.
                    s_tmp += "不必要 → 必要\r\n";
                    //ここで共通設定を出力する
                    if (pctarget.IsSmtpPop == true)
                    {
                        s_tmp += "SMTP送信時認証：有効\r\n";
                        s_tmp += "(ユーザID)：" + pctarget.SmtpUserID + "\r\n";
                        s_tmp += "(パスワード)：\r\n";
                        s_tmp += "(接続の保護)：";
                        // SSLTSL 0, 1 and 2 print 無し, SSL/TLS and STARTTLS. Any other value adds
                        // nothing after the label.
                        switch (pctarget.SSLTSL)
                        {
                            case 0:
                                s_tmp += "無し";
                                break;
                            case 1:
                                s_tmp += "SSL/TLS";
                                break;
                            case 2:
                                s_tmp += "STARTTLS";
                                break;
                        }
                        s_tmp += "\r\n";
                    }
                    else
                    {
                        s_tmp += "POP before SMTP設定：有効\r\n";
                        s_tmp += "(POPサーバ)：" + pctarget.PopServer + "\r\n";
                        s_tmp += "(POPポート番号)：" + pctarget.PopPort + "\r\n";
                        s_tmp += "(ユーザID)：" + pctarget.PopUserID + "\r\n";
                        s_tmp += "(パスワード)：\r\n";
                    }
                }
            }
            else
            {
                // One flag chooses between the two methods, so a flip reports one method turning
                // off and the other turning on. Only the method being switched on has its settings
                // listed.
                if (pc.IsSmtpPop != pctarget.IsSmtpPop)
                {
                    s_tmp += "SMTP送信時認証：";
                    if (pc.IsSmtpPop == true)
                    {
                        s_tmp += "有効 → 無効\r\n";
                    }
                    else
                    {
                        s_tmp += "無効 → 有効\r\n";
                        s_tmp += "(ユーザID)：" + pctarget.SmtpUserID + "\r\n";
                        s_tmp += "(パスワード)：\r\n";
                        s_tmp += "(接続の保護)：";
                        switch (pctarget.SSLTSL)
                        {
                            case 0:
                                s_tmp += "無し";
                                break;
                            case 1:
                                s_tmp += "SSL/TLS";
                                break;
                            case 2:
                                s_tmp += "STARTTLS";
                                break;
                        }
                        s_tmp += "\r\n";
                    }
                    s_tmp += "POP before SMTP設定：";
                    if (pc.IsSmtpPop == false)
                    {
                        s_tmp += "有効 → 無効\r\n";
                    }
                    else
                    {
                        s_tmp += "無効 → 有効\r\n";
                        s_tmp += "(POPサーバ)：" + pctarget.PopServer + "\r\n";
                        s_tmp += "(POPポート番号)：" + pctarget.PopPort + "\r\n";
                        s_tmp += "(ユーザID)：" + pctarget.PopUserID + "\r\n";
                        s_tmp += "(パスワード)：\r\n";
                    }
                }
                else
                {
                    // b_display makes the 有効 header appear once, before the first changed SMTP
                    // item. Password changes are reported only as 変更.
                    bool b_display = false;
                    //設定出力済みか？
                    if( pc.SmtpUserID != pctarget.SmtpUserID )
                    {
                        if (b_display == false)
                        {
                            s_tmp += "SMTP送信時認証：有効\r\n";
                            b_display = true;
                        }
                        s_tmp += "(ユーザID)：" + pc.SmtpUserID + " → " + pctarget.SmtpUserID + "\r\n";
                    }
                    if( pc.SmtpPassword != pctarget.SmtpPassword)
                    {
                        if (b_display == false)
                        {
                            s_tmp += "SMTP送信時認証：有効\r\n";
                            b_display = true;
                        }
                        s_tmp += "(パスワード)：変更\r\n";
                    }
                    if (pc.SSLTSL != pctarget.SSLTSL)
                    {
                        if (b_display == false)
                        {
                            s_tmp += "SMTP送信時認証：有効\r\n";
                            b_display = true;
                        }
                        string s_from = string.Empty;
                        string s_to = string.Empty;
                        switch ( pc.SSLTSL)
                        {
                            case 0:
                                s_from = "無し";
                                break;
                            case 1:
                                s_from = "SSL/TLS";
                                break;
                            case 2:
                                s_from = "STARTTLS";
                                break;
                        }
                        switch (pctarget.SSLTSL)
                        {
                            case 0:
                                s_to = "無し";
                                break;
                            case 1:
                                s_to = "SSL/TLS";
                                break;
                            case 2:
                                s_to = "STARTTLS";
                                break;
                        }
                        s_tmp += "(接続の保護)：" + s_from + " → " + s_to + "\r\n";
                    }
                    // Reset so the POP group prints its own header on its first change. Both
                    // groups are compared whichever method is selected.
                    b_display = false;
                    if (pc.PopServer != pctarget.PopServer)
                    {
                        if (b_display == false)
                        {
                            s_tmp += "POP before SMTP設定：有効\r\n";
                            b_display = true;
                        }
                        s_tmp += "(POPサーバ)：" + pc.PopServer + " → " + pctarget.PopServer + "\r\n";
                    }
                    if (pc.PopPort != pctarget.PopPort)
                    {
                        if (b_display == false)
                        {
                            s_tmp += "POP before SMTP設定：有効\r\n";
                            b_display = true;
                        }
                        s_tmp += "(POPポート番号)：" + pc.PopPort + " → " + pctarget.PopPort + "\r\n";
                    }
                    if (pc.PopUserID != pctarget.PopUserID)
                    {
                        if (b_display == false)
                        {
                            s_tmp += "POP before SMTP設定：有効\r\n";
                            b_display = true;
                        }
                        s_tmp += "(ユーザID)：" + pc.PopUserID + " → " + pctarget.PopUserID + "\r\n";
                    }
                    if (pc.PopPassword != pctarget.PopPassword)
                    {
                        if (b_display == false)
                        {
                            s_tmp += "POP before SMTP設定：有効\r\n";
                            b_display = true;
                        }
                        s_tmp += "(パスワード)：変更\r\n";
                    }
                }
            }
            // Recipients are matched by position, so pc.Mails needs at least mails.Length entries,
            // and each IsGroup array must be at least as long as its counterpart in mails. The
            // text reads from mails[i] to pc.Mails[i].
            MailSetting[] tomasetting = pc.Mails;
            for (int i = 0; i < mails.Length; i++)
            {
                if (mails[i].IsSendAddress != tomasetting[i].IsSendAddress)
                {
                    s_tmp += "送信先" + (i + 1).ToString() + "：";
                    if (mails[i].IsSendAddress == true)
                        s_tmp += "有効 → 無効\r\n";
                    else
                        s_tmp += "無効 → 有効\r\n";
                }
                if (mails[i].SendAddress != tomasetting[i].SendAddress)
                {
                    s_tmp += "送信先" + (i + 1).ToString() + "アドレス： ";
                    s_tmp += mails[i].SendAddress + " → " + tomasetting[i].SendAddress + "\r\n";
                }
                for (int j = 0; j < mails[i].IsGroup.Length; j++)
                {
                    if (mails[i].IsGroup[j] != tomasetting[i].IsGroup[j])
                    {
                        // The group name comes from m_group at index j, and the number shown is j
                        // plus one.
                        s_tmp += "送信先" + (i + 1).ToString() + "： グループ番号" + (j + 1).ToString() + "「" + m_group[j].GroupName + "」";
                        if (mails[i].IsGroup[j] == true)
                            s_tmp += " 有効 → 無効\r\n";
                        else
                            s_tmp += " 無効 → 有効\r\n";
                    }
                }
                if (mails[i].IsLossLogDataMail != tomasetting[i].IsLossLogDataMail)
                {
                    s_tmp += "送信先" + (i + 1).ToString() + "： 収録データ欠損時 ";
                    if (mails[i].IsLossLogDataMail == true)
                        s_tmp += "有効 → 無効\r\n";
                    else
                        s_tmp += "無効 → 有効\r\n";
                }
            }

            //CSVファイルの自動出力設定
            if (pc.IsCSVAuto != pctarget.IsCSVAuto)
            {
                // Enabling CSV export lists the new folder, save time and data range. Disabling
                // reports only the switch.
                s_tmp += "CSVファイル自動出力設定：";
                if (pc.IsCSVAuto == true)
                    s_tmp += "有効 → 無効\r\n";
                else
                {
                    s_tmp += "無効 → 有効\r\n";
                    s_tmp += "(保存先フォルダ)：" + pctarget.CsvAutoPath + "\r\n";
                    s_tmp += "(自動保存時間)：" + pctarget.CSVAutoSaveTime.Hour.ToString("00") + "時" + pctarget.CSVAutoSaveTime.Minute.ToString("00") + "分\r\n";
                    s_tmp += "(保存収録データ範囲)：" + pctarget.dtCSVEnd.Hour.ToString("00") + "時" + pctarget.dtCSVEnd.Minute.ToString("00") + "分までの1日分のデータ";
                }
            }
            else
            {
                // While export stays enabled, changed items are listed under a single header, and
                // b_display keeps the header from repeating. While it stays disabled, nothing
                // further is compared.
                if (pc.IsCSVAuto == true)
                {
                    bool b_display = false;
                    if (pc.CsvAutoPath != pctarget.CsvAutoPath)
                    {
                        s_tmp += "CSVファイル自動出力設定：有効\r\n";
                        s_tmp += "(保存先フォルダ)：" + pc.CsvAutoPath + " → " + pctarget.CsvAutoPath + "\r\n";
                        b_display = true;
                    }
                    if (pc.CSVAutoSaveTime.Hour != pctarget.CSVAutoSaveTime.Hour || pc.CSVAutoSaveTime.Minute != pctarget.CSVAutoSaveTime.Minute)
                    {
                        if (b_display == false)
                        {
                            s_tmp += "CSVファイル自動出力設定：有効\r\n";
                        }
                        s_tmp += "(自動保存時間)：" + pc.CSVAutoSaveTime.Hour.ToString("00") + "時" + pc.CSVAutoSaveTime.Minute.ToString("00") + "分 → " + pctarget.CSVAutoSaveTime.Hour.ToString("00") + "時" + pctarget.CSVAutoSaveTime.Minute.ToString("00") + "分\r\n";
                        b_display = true;
                    }
                    if (pc.dtCSVEnd.Hour != pctarget.dtCSVEnd.Hour || pc.dtCSVEnd.Minute != pctarget.dtCSVEnd.Minute)
                    {
                        if (b_display == false)
                        {
                            s_tmp += "CSVファイル自動出力設定：有効\r\n";
                        }
                        s_tmp += "(保存収録データ範囲)：" + pc.dtCSVEnd.Hour.ToString("00") + "時" + pc.dtCSVEnd.Minute.ToString("00") + "分までの1日分のデータ → " + pctarget.dtCSVEnd.Hour.ToString("00") + "時" + pctarget.dtCSVEnd.Minute.ToString("00") + "分までの1日分のデータ\r\n";
                        b_display = true;
                    }
                }
            }

            //バックアップファイルの暗号化を行うか？
            if (pc.IsBackUpEncryption != pctarget.IsBackUpEncryption)
            {
                s_tmp += "自動バックアップ暗号化出力を：";
                if (pc.IsBackUpEncryption == true)
                    s_tmp += "行う → 行わない\r\n";
                else
                    s_tmp += "行わない → 行う\r\n";
            }

            // The retry count is printed with 回 on both sides, for example 3回 → 5回.
            if (pc.DataReadRetry != pctarget.DataReadRetry)
            {
                s_tmp += "収録データ収集リトライ回数：";
                s_tmp += pc.DataReadRetry + "回 → " + pctarget.DataReadRetry + "回\r\n";
            }

            //データロガー対応 FTP設定
            if (pc.IsFTP != pctarget.IsFTP)
            {
                // FTP follows the same pattern. Enabling lists every new parameter, with the
                // password as a bare label, and disabling reports only the switch. When FTP stays
                // enabled, each differing item is listed under one header.
                s_tmp += "FTP送信：";
                if (pc.IsFTP == true)
                    s_tmp += "行う → 行わない\r\n";
                else
                {
                    s_tmp += "行わない → 行う\r\n";
                    s_tmp += "(送信元フォルダ)：" + pctarget.FTPPath + "\r\n";
                    s_tmp += "(ホスト名)：" + pctarget.FTPServer + "\r\n";
                    s_tmp += "(ユーザID)：" + pctarget.FTPUserId + "\r\n";
                    s_tmp += "(パスワード)：\r\n";
                    s_tmp += "(ポート番号)：" + pctarget.FTPPort + "\r\n";
                    s_tmp += "(ホストのフォルダ名)：" + pctarget.FTPServerFolder + "\r\n";
                    // FTPIntervalString supplies the interval's display text, both here and for
                    // the before and after pair below.
                    s_tmp += "(履歴送信間隔)：" + FTPIntervalString(pctarget.FTPInterval);
                }
            }
            else
            {
                bool b_display = false;
                if (pc.IsFTP == true)
                {
                    if (pc.FTPPath != pctarget.FTPPath)
                    {
                        if (b_display == false)
                        {
                            s_tmp += "FTP送信：行う\r\n";
                            b_display = true;
                        }
                        s_tmp += "(送信元フォルダ)：" + pc.FTPPath + " → " + pctarget.FTPPath + "\r\n";
                    }
                    if (pc.FTPServer != pctarget.FTPServer)
                    {
                        if (b_display == false)
                        {
                            s_tmp += "FTP送信：行う\r\n";
                            b_display = true;
                        }
                        s_tmp += "(ホスト名)：" + pc.FTPServer + " → " + pctarget.FTPServer + "\r\n";
                    }
                    if (pc.FTPUserId != pctarget.FTPUserId)
                    {
                        if (b_display == false)
                        {
                            s_tmp += "FTP送信：行う\r\n";
                            b_display = true;
                        }
                        s_tmp += "(ユーザID)：" + pc.FTPUserId + " → " + pctarget.FTPUserId + "\r\n";
                    }
                    if (pc.FTPPassword != pctarget.FTPPassword)
                    {
                        if (b_display == false)
                        {
                            s_tmp += "FTP送信：行う\r\n";
                            b_display = true;
                        }
                        s_tmp += "(パスワード)：変更\r\n";
                    }
                    if (pc.FTPPort != pctarget.FTPPort)
                    {
                        if (b_display == false)
                        {
                            s_tmp += "FTP送信：行う\r\n";
                            b_display = true;
                        }
                        s_tmp += "(ポート番号)：" + pc.FTPPort + " → " + pctarget.FTPPort + "\r\n";
                    }
                    if (pc.FTPServerFolder != pctarget.FTPServerFolder)
                    {
                        if (b_display == false)
                        {
                            s_tmp += "FTP送信：行う\r\n";
                            b_display = true;
                        }
                        s_tmp += "(ホストのフォルダ名)：" + pc.FTPServerFolder + " → " + pctarget.FTPServerFolder + "\r\n";
                    }
                    if (pc.FTPInterval != pctarget.FTPInterval)
                    {
                        if (b_display == false)
                        {
                            s_tmp += "FTP送信：行う\r\n";
                            b_display = true;
                        }
                        s_tmp += "(履歴送信間隔)：" + FTPIntervalString(pc.FTPInterval) + " → " + FTPIntervalString(pctarget.FTPInterval) + "\r\n";
                    }
                }
            }

            //HTMLファイルを有効か
            if (pc.IsHTML != pctarget.IsHTML)
            {
                // Enabling HTML output lists the new file name and folder. While it stays enabled,
                // a changed name or folder is appended after its own label.
                s_tmp += "HTMLファイル保存を：";
                if (pc.IsHTML == true)
                    s_tmp += "行う → 行わない\r\n";
                else
                {
                    s_tmp += "行わない → 行う\r\n";
                    s_tmp += "HTMLファイル名：" + pctarget.HTMLFileName + "\r\n";
                    s_tmp += "HTML保存フォルダ：" + pctarget.HTMLPath + "\r\n";
                }
            }
            else
            {
                if (pc.IsHTML == true)
                {
                    if (pc.HTMLFileName != pctarget.HTMLFileName)
                    {
                        s_tmp += "HTMLファイル名：";
                        s_tmp += pc.HTMLFileName + " → " + pctarget.HTMLFileName ;
                    }
                    if (pc.HTMLPath != pctarget.HTMLPath)
                    {
                        s_tmp += "HTML保存フォルダ：";
                        s_tmp += pc.HTMLPath + " → " + pctarget.HTMLPath ;
                    }
                }
            }
            // An empty string here means none of the compared settings differ.
            return s_tmp;
        }

    }
}
