/*
 * Copies the transmitter settings edited on this form into m_transmitter, checks alarm entries
 * before they are used, and waits for a settings read or write to finish over LAN or RS.
 * SetTransmitter reads the sampling, scaling, alarm, output and watch controls into the
 * transmitter and its channel records, using TextWarning for alarm text and GetPrecision for
 * coefficient digits. SamplingPointCheck, WarningDataCheck and DataCheck return false to stop the
 * operation; only the first two show a dialog. FlagWaitLAN and FlagWait poll status flags on a
 * TransmitterData in a UI-thread loop, drive progSetting and the lblStatus text through ComStatus,
 * and return true only when the transfer ends normally. The loops read m_cancel and
 * m_systemShutdown, and ComStatus(CANCEL) clears m_cancel.
 */
using AnalysisMD.ctl;
using System;
using System.Drawing;
using System.Windows.Forms;

//アプリケーションマネージャ

namespace AnalysisMD
{
    /// <summary>
    /// 送信器設定FORM
    /// </summary>
    public partial class frmTransmitterSetting : ChildForm
    {
        /// <summary>
        /// 画面上の設定した値を写す
        /// </summary>
        private void SetTransmitter()
        {
            m_transmitter.Type = m_transmitter.Type;
            m_transmitter.ID = pID;
            m_transmitter.GroupName = pGroup;
            // The sampling text is stored as shown and then parsed into seconds by its unit
            // suffix. For example, "10sec" gives 10, "5min" gives 300 and "1hour" gives 3600. Text
            // with none of these suffixes gives 0, and a suffix on a non-numeric remainder makes
            // Convert.ToInt32 throw.
            m_transmitter.Syuroku = cmbSyuroku.Text;
            m_transmitter.Sampling.Text = cmbSampling.Text;
            if (m_transmitter.Sampling.Text.IndexOf("sec") != -1)
                m_transmitter.Sampling.TotalSec = Convert.ToInt32(m_transmitter.Sampling.Text.Replace("sec", ""));
            else if (m_transmitter.Sampling.Text.IndexOf("min") != -1)
                m_transmitter.Sampling.TotalSec = Convert.ToInt32(m_transmitter.Sampling.Text.Replace("min", "")) * 60;
            else if (m_transmitter.Sampling.Text.IndexOf("hour") != -1)
                m_transmitter.Sampling.TotalSec = Convert.ToInt32(m_transmitter.Sampling.Text.Replace("hour", "")) * 3600;
            else
                m_transmitter.Sampling.TotalSec = 0;
            //アラーム設定
            ucCH[] uclist = new ucCH[] { ucCH1, ucCH2, ucCHVolt1, ucCHVolt2 };
            // Channel i is paired with panel uclist[i], and uclist holds four panels. GetChs must
            // therefore return at most four channels, in the order temperature/CH1, humidity/CH2,
            // volt 1, volt 2.
            CHData[] chlist = m_transmitter.GetChs();
            for (short i = 0; i < chlist.Length; i++)
            {
                chlist[i].Unit = uclist[i].lblunit1.Text;
                // VOLT and CH2_MA transmitters treat every channel as a scaled input. Other types
                // treat only the two volt panels (index 2 and 3) that way. In this branch Decimal
                // is written only for index 1 and 3, so index 0 and 2 keep their previous Decimal.
                if (m_transmitter.Type == (int)STYPE.VOLT ||
                    m_transmitter.Type == (int)STYPE.CH2_MA ||
                    i == 2 || i == 3)
                {
                    chlist[i].Preheat = cmbPreheat.SelectedIndex;
                    if (i == 1 || i == 3)
                    {
                        chlist[i].Decimal = Convert.ToInt16(cmbScalingDecimal.Text);
                    }
                    // When scaling is on, the span and zero shown on the labels become
                    // coefficients A and B. Their decimal digit counts come from GetPrecision; for
                    // example, a span of 1.25 stores CoefficientADecimal 2.
                    if (chkScaling.Checked)
                    {
                        chlist[i].CoefficientA = Convert.ToSingle(lblSpan.Text);
                        chlist[i].CoefficientB = Convert.ToSingle(lblZero.Text);
                        chlist[i].CoefficientADecimal = GetPrecision((decimal)chlist[i].CoefficientA);
                        chlist[i].CoefficientBDecimal = GetPrecision((decimal)chlist[i].CoefficientB);
                        chlist[i].LowerLimitZero = chkLowLimit.Checked;
                        chlist[i].x1 = Convert.ToSingle(txtx1.Text);
                        chlist[i].x2 = Convert.ToSingle(txtx2.Text);
                    }
                    else
                    {
                        // With scaling off, both coefficients get the same value TextWarning
                        // returns for an empty alarm box.
                        chlist[i].CoefficientA = 32771f;
                        chlist[i].CoefficientB = 32771f;
                        if (i == 1)
                        {
                            uclist[i].chkHiHi.Checked = false;
                            uclist[i].chkHi.Checked = false;
                            uclist[i].chkLowLow.Checked = false;
                            uclist[i].chkLow.Checked = false;
                            uclist[i].chkUpDev.Checked = false;
                            uclist[i].chkDownDev.Checked = false;
                        }
                    }
                }
                else if ((m_transmitter.Type == (int)STYPE.HT_8A_P ||
                    m_transmitter.Type == (int)STYPE.HT_8AR) && i == 0)
                {
                    // On HT_8A_P and HT_8AR, channel 0 takes its decimal places from cmbDecimal.
                    // SamplingPointCheck compares that same combo box against the stored channel 0
                    // Decimal.
                    chlist[i].Decimal = Convert.ToInt16(cmbDecimal.Text);
                }
                else
                {
                    // The remaining channels take their decimal places from the HiHi box's
                    // pDecimalLength.
                    chlist[i].Decimal = (short)uclist[i].txtHiHi.pDecimalLength;
                
                }
                // Convert.ToSingle throws on empty or non-numeric offset text, so the offset box
                // must hold a number before this runs.
                chlist[i].Offset = Convert.ToSingle(uclist[i].txtOffset.Text);
                chlist[i].HiHiChk = uclist[i].chkHiHi.Checked;
                chlist[i].HiHiValue = TextWarning(uclist[i].txtHiHi.Text);
                chlist[i].HiChk = uclist[i].chkHi.Checked;
                chlist[i].HiValue = TextWarning(uclist[i].txtHi.Text);
                chlist[i].LowLowChk = uclist[i].chkLowLow.Checked;
                chlist[i].LowLowValue = TextWarning(uclist[i].txtLowLow.Text);
                chlist[i].LowChk = uclist[i].chkLow.Checked;
                chlist[i].LowValue = TextWarning(uclist[i].txtLow.Text);

                chlist[i].UpDevChk = uclist[i].chkUpDev.Checked;
                chlist[i].UpDevValue = TextWarning(uclist[i].txtUpDev.Text);
                chlist[i].DownDevChk = uclist[i].chkDownDev.Checked;
                // The addition alarm is either a low alarm (selection index 0) or a high alarm
                // (any other index). The unused side is stored unchecked, with the same value that
                // an empty alarm box produces.
                if (uclist[i].cmbAdditionAlarm.SelectedIndex == 0)
                {
                    chlist[i].AdditionLowChk = uclist[i].chkAdditionAlarm.Checked;
                    chlist[i].AdditionLowValue = TextWarning(uclist[i].txtAdditionAlarm.Text);
                    chlist[i].AdditionHighChk = false;
                    chlist[i].AdditionHighValue = 32771f;
                }
                else
                {
                    chlist[i].AdditionHighChk = uclist[i].chkAdditionAlarm.Checked;
                    chlist[i].AdditionHighValue = TextWarning(uclist[i].txtAdditionAlarm.Text);
                    chlist[i].AdditionLowChk = false;
                    chlist[i].AdditionLowValue = 32771f;
                }
                // The reference value and counters are stored as entered. An empty reference box
                // gives the TextWarning empty value.
                chlist[i].AdditionRefValue = TextWarning(uclist[i].txtAdditionRef.Text);
                chlist[i].UpandDownNum = Convert.ToInt16(uclist[i].numUpDown.Value);
                // The down-deviation is entered as a positive amount and stored negated, unless it
                // is the empty-box value. For example, "1.5" is stored as -1.5, while an empty box
                // keeps 32771 unchanged so that the marker survives.
                float buffDevVal = TextWarning(uclist[i].txtDownDev.Text);
                if (buffDevVal != 32771f)
                    chlist[i].DownDevValue = -buffDevVal;
                else
                    chlist[i].DownDevValue = buffDevVal;
                chlist[i].WarningNum = Convert.ToInt16(uclist[i].numWarningNum.Value);
            }
            //警報時端子出力
            if ((m_transmitter.Type & (int)MD_KIND.MDKIND_ALARMTOOL) == (int)MD_KIND.MDKIND_ALARMTOOL)
            {
                if (rdoTerminalBlock.Checked)
                {
                    m_transmitter.TerminalBlock = true;
                    m_transmitter.OutWarning = false;
                }
                else
                {
                    m_transmitter.TerminalBlock = false;
                    m_transmitter.OutWarning = true;
                }
            }
            else
            {
                m_transmitter.TerminalBlock = false;
                m_transmitter.OutWarning = false;
            }
            //その他
            if (cmbKeyLock.SelectedIndex == 0)
                m_transmitter.KeyLock = true;
            else
                m_transmitter.KeyLock = false;
            if (cmbStartStop.SelectedIndex == 0)
                m_transmitter.IsStartStop = false;
            else
                m_transmitter.IsStartStop = true;
            m_transmitter.Is230Enable = true;
            // Convert.ToBoolean on an int is false only for 0. So index 1 gives true, and so does
            // -1 when nothing is selected.
            m_transmitter.IsRetry = Convert.ToBoolean(cmbRetry.SelectedIndex);
            m_transmitter.IsHiSpeed = Convert.ToBoolean(cmbSpeed.SelectedIndex);
            // The watch start and end times are copied straight from the date pickers, with no
            // order check here.
            m_transmitter.WarninWatchTime1 = dtKansiStart.Value;
            m_transmitter.WarninWatchTime2 = dtKansiEnd.Value;
            // The week value is the sum of the constants for each checked day, and each day is
            // added at most once.
            short week = 0;
            if (chkSunday.Checked) 
                week += SUNDAY;
            if (chkMonday.Checked)
                week += MONDAY;
            if (chkTuesday.Checked)
                week += TUESDAY;
            if (chkWednesday.Checked)
                week += WEDNESDAY;
            if (chkThursday.Checked)
                week += THURSDAY;
            if (chkFriday.Checked)
                week += FRIDAY;
            if (chkSaturday.Checked)
                week += SATURDAY;
            m_transmitter.WarningWatchWeek = week;
            m_transmitter.WatchAlways = rdoWatchAlways.Checked;
        }

        /// <summary>
        /// 警報値かチェックする
        /// 空文字だった場合は32771を入れる。
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private float TextWarning(string text)
        {
            // Only an exactly empty string maps to 32771. Whitespace or other non-numeric text
            // makes Convert.ToSingle throw.
            if (text == string.Empty)
                return 32771f;
            else
                return Convert.ToSingle(text);
        }

        /// <summary>
        /// LAN通信のタイマー
        /// </summary>
        /// <param name="_transmitter"></param>
        /// <param name="isread"></param>
        /// <returns></returns>
        private bool FlagWaitLAN(TransmitterData _transmitter,bool isread)
        {
            //端末レベルで待機時間を決める
            var waittime = 3;
            // The expected duration in seconds, which is also the progress bar maximum, depends on
            // m_terminallevel. Levels 1 to 7 give 223, 418, 504, 589, 730, 815 and 900. Any other
            // level leaves 3.
            switch (m_terminallevel)
            {
                case 1: waittime += 220; break;
                case 2: waittime += 415; break;
                case 3: waittime = 4; waittime += 500; break;  //ｽｲｯﾁがかわるので+1
                case 4: waittime = 4; waittime += 585; break;  //ｽｲｯﾁがかわるので+1
                case 5: waittime = 5; waittime += 725; break;  //ｽｲｯﾁがかわるので+2
                case 6: waittime = 5; waittime += 810; break;  //ｽｲｯﾁがかわるので+2
                case 7: waittime = 5; waittime += 895; break;  //ｽｲｯﾁがかわるので+2
            }

            ////1時間
            int wholetimeout = 3600;

            // The bar runs from 0 to the expected duration in one-second units.
            progSetting.Maximum = waittime;
            progSetting.Minimum = 0;
            progSetting.Value = 0;
            progSetting.Step = 1;

            // stopwatch measures only the transfer and starts when the request flag appears.
            // wholestopwatch1 starts at once and bounds the whole wait.
            var stopwatch = new System.Diagnostics.Stopwatch();
            var wholestopwatch1 = new System.Diagnostics.Stopwatch();

            wholestopwatch1.Start();

            //時間計測
            do
            {

                // The timestamp is refreshed on every pass, so it stays current for as long as
                // this loop blocks.
                p_MenuForm.dtUserTimeOut = DateTime.Now;
                // The elapsed whole seconds move the bar, but only while within 0..waittime. A
                // transfer that runs longer than expected leaves the bar full instead of exceeding
                // Maximum, which would throw.
                int nowtimer = (int)stopwatch.ElapsedMilliseconds / 1000;
                if (nowtimer <= waittime && nowtimer >= 0)
                    progSetting.Value = nowtimer;

                //全体時間のキャンセルの申請
                int nowTotalTimer = (int)wholestopwatch1.ElapsedMilliseconds / 1000;
                // After 3600 seconds with no completion, the wait gives up. ComStatus(COMTIMEOUT)
                // disables pnALL first, so for a write the panel is re-enabled afterwards and the
                // user can resend. For a read it stays disabled, because nothing valid was loaded.
                if (nowTotalTimer > wholetimeout)
                {
                    //通信エラー
                    ComStatus(StatusCom.COMTIMEOUT);
                    progSetting.Value = 0;
                    btnCancel.Enabled = true;
                    btnCancel.Text = "ツリーに戻る";
                    if (isread)
                    {
                        pnALL.Enabled = false;
                        btnWrite.Enabled = false;
                        btnRead.Enabled = true;
                    }
                    else
                    {
                        pnALL.Enabled = true;
                        btnWrite.Enabled = true;
                        btnRead.Enabled = true;
                    }
                    return false;
                }

                // Two flags on the transmitter status mark each phase.
                // IsSettingRead/IsSettingWrite being set starts the timer; calling Start on a
                // running Stopwatch has no effect, so repeated passes are harmless.
                // IsSettingReadStart/IsSettingWriteStart signals the end, and the matching timeout
                // flag then decides the outcome.
                if (isread)
                {
                    //Lanの通信リクエストが始まった
                    if (_transmitter.Status.IsSettingRead)
                    {
                        stopwatch.Start();
                        ComStatus(StatusCom.COMMUNICATION);
                    }
                    //Lanの通信リクエストが終わった
                    if (_transmitter.Status.IsSettingReadStart)
                    {
                        // The end flag is cleared as soon as it is seen, so a later wait does not
                        // treat this finished request as already done.
                        _transmitter.Status.IsSettingReadStart = false;
                        // A normal end breaks out to the success path below. A timeout returns
                        // false at once, without the database update.
                        if (!_transmitter.Status.IsSettingReadTimeout)
                        {
                            ComStatus(StatusCom.READ);
                            break;
                        }
                        else
                        {
                            ComStatus(StatusCom.COMTIMEOUT);
                            progSetting.Value = 0;
                            pnALL.Enabled = false;
                            btnWrite.Enabled = false;
                            btnRead.Enabled = true;
                            return false;
                        }
                    }
                }
                else
                {
                    //Lanの通信リクエストが始まった
                    if (_transmitter.Status.IsSettingWrite)
                    {
                        stopwatch.Start();
                        ComStatus(StatusCom.COMMUNICATION);
                    }
                    //Lanの通信リクエストが終わった
                    if (_transmitter.Status.IsSettingWriteStart)
                    {
                        // This is the write counterpart of the read handling. On timeout the panel
                        // and write button are re-enabled so the settings can be written again.
                        _transmitter.Status.IsSettingWriteStart = false;
                        if (!_transmitter.Status.IsSettingWriteTimeout)
                        {
                            ComStatus(StatusCom.WRITE);
                            break;
                        }
                        else
                        {
                            ComStatus(StatusCom.COMTIMEOUT);
                            progSetting.Value = 0;
                            pnALL.Enabled = true;
                            btnWrite.Enabled = true;
                            btnRead.Enabled = true;
                            return false;
                        }
                    }
                }

                //モード変更があった場合は通信を閉じる
                if (m_cancel || m_systemShutdown)
                {
                    stopwatch.Stop();
                    if (isread)
                    {
                        _transmitter.Status.IsSettingRead = false;
                        m_dbthread.UpdateSettingReadEventTimeThread(m_Receiver);
                    }
                    else
                    {
                        _transmitter.Status.IsSettingWrite = false;
                        m_dbthread.UpdateSettingWriteEventTimeThread(m_Receiver);
                    }
                    return false;
                }
                // DoEvents runs queued UI messages between polls, so handlers can change the flags
                // read above. The 10 ms sleep limits the polling rate.
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);

            } while (true);

            // Only a normal end reaches here. The matching event time is updated, and the bar is
            // filled to show completion.
            stopwatch.Stop();
            if (isread)
            {
                m_dbthread.UpdateSettingReadEventTimeThread(m_Receiver);
            }
            else
            {
                m_dbthread.UpdateSettingWriteEventTimeThread(m_Receiver);
            }
            progSetting.Value = waittime;
            return true;
        }

        /// <summary>
        /// RS通信のタイマー
        /// </summary>
        /// <param name="_transmitter"></param>
        /// <param name="isread"></param>
        /// <returns></returns>
        private bool FlagWait(TransmitterData _transmitter,bool isread)
        {

            //端末レベルで待機時間を決める
            var waittime = 3;

            // The timings match FlagWaitLAN except for levels 1 and 2, which give 113 and 363
            // seconds. An unknown level leaves 3.
            switch (m_terminallevel)
            {
                case 1: waittime += 110; break;
                case 2: waittime += 360; break;
                case 3: waittime = 4; waittime += 500; break;
                case 4: waittime = 4; waittime += 585; break;
                case 5: waittime = 5; waittime += 725; break;
                case 6: waittime = 5; waittime += 810; break;
                case 7: waittime = 5; waittime += 895; break;
            }

            ////1時間
            int wholetimeout = 3600;
            // A small state machine tracks the request. CONTINUATION waits for the request flag,
            // STARTED waits for it to clear or time out, and COMPLETE ends the loop. status starts
            // at 0, which is CONTINUATION.
            const int CONTINUATION = 0;
            const int STARTED = 1;
            const int COMPLETE = 2;

            int status = 0;

            progSetting.Maximum = waittime;
            progSetting.Minimum = 0;
            progSetting.Value = 0;
            progSetting.Step = 1;

            // stopwatch1 times the transfer for the bar, and stopwatchTimeout bounds the whole
            // wait at 3600 seconds.
            var stopwatch1         = new System.Diagnostics.Stopwatch();
            var stopwatchTimeout   = new System.Diagnostics.Stopwatch();
            stopwatchTimeout.Start();
            //時間計測
            do
            {
                p_MenuForm.dtUserTimeOut = DateTime.Now;
                int nowTimer1 = (int)stopwatch1.ElapsedMilliseconds / 1000;
                if (nowTimer1 <= waittime && nowTimer1 >= 0)
                    progSetting.Value = nowTimer1;

                //全体時間のキャンセルの申請
                int nowTotalTimer1 = (int)stopwatchTimeout.ElapsedMilliseconds / 1000;
                // The one-hour limit is handled the same way as in FlagWaitLAN: the panel is left
                // disabled after a read and re-enabled after a write.
                if (nowTotalTimer1 > wholetimeout)
                {
                    //通信エラー
                    ComStatus(StatusCom.COMTIMEOUT);
                    progSetting.Value = 0;
                    btnCancel.Enabled = true;
                    btnCancel.Text = "ツリーに戻る";
                    if (isread)
                    {
                        pnALL.Enabled = false;
                        btnWrite.Enabled = false;
                        btnRead.Enabled = true;
                    }
                    else
                    {
                        pnALL.Enabled = true;
                        btnWrite.Enabled = true;
                        btnRead.Enabled = true;
                    }
                    return false;
                }

                switch (status)
                {
                    case CONTINUATION:

                        // Only the IsSettingRead flag is watched here, whatever isread is. Its
                        // rising edge starts timing and moves to STARTED.
                        if (_transmitter.Status.IsSettingRead)
                        {
                            stopwatch1.Start();
                            ComStatus(StatusCom.COMMUNICATION);
                            status = STARTED;
                        }
                        break;
                    case STARTED:
                        //リクエスト終了（タイムアウト）
                        if (_transmitter.Status.IsSettingReadTimeout)
                        {
                            ComStatus(StatusCom.COMTIMEOUT);
                            progSetting.Value = 0;
                            btnCancel.Enabled = true;
                            btnCancel.Text = "ツリーに戻る";
                            if (isread)
                            {
                                pnALL.Enabled = false;
                                btnWrite.Enabled = false;
                                btnRead.Enabled = true;
                            }
                            else
                            {
                                pnALL.Enabled = true;
                                btnWrite.Enabled = true;
                                btnRead.Enabled = true;
                            }
                            return false;
                        }
                        //リクエスト終了（正常）
                        if (!_transmitter.Status.IsSettingRead && !_transmitter.Status.IsSettingReadTimeout)
                        {
                            if (isread)
                            {
                                ComStatus(StatusCom.READ);
                            }
                            else
                            {
                                //正常書込み終了
                                ComStatus(StatusCom.WRITE);
                            }
                            status = COMPLETE;
                        }
                        break;
                }
                if (status == COMPLETE)
                    break;
                //モード変更があった場合は通信を閉じる
                if (m_cancel || m_systemShutdown)
                {
                    // Cancel or shutdown clears IsSettingRead and returns false. Unlike
                    // FlagWaitLAN, no event time is updated here.
                    stopwatch1.Stop();
                    _transmitter.Status.IsSettingRead = false;
                    return false;
                }
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);

            } while (true);
            // On success the bar is filled and the cancel button is relabelled and enabled, so the
            // user can leave the screen.
            stopwatch1.Stop();
            progSetting.Value = waittime;
            btnCancel.Text = "ツリーに戻る";
            btnCancel.Enabled = true;
            return true;
        }

        /// <summary>
        /// ステータスメッセージ
        /// </summary>
        /// <param name="index"></param>
        private void ComStatus(StatusCom index)
        {
            // Each status sets the label text and colour. Two cases also change other state:
            // COMTIMEOUT disables pnALL, and CANCEL changes several controls.
            switch (index)
            {
                case StatusCom.COMMUNICATION: //通信
                    lblStatus.Text = "通信中";
                    lblStatus.BackColor = Color.Orange;
                    break;
                case StatusCom.COMTIMEOUT:    //通信タイムアウト
                    lblStatus.Text = "通信タイムアウト";
                    lblStatus.BackColor = Color.Yellow;
                    // Callers that want the panel usable after a timeout must re-enable pnALL
                    // after this call, as the write branches of the wait loops do.
                    pnALL.Enabled = false;
                    break;
                case StatusCom.WAIT:          //通信待機中
                    lblStatus.Text = "通信待機中";
                    lblStatus.BackColor = Color.White;
                    break;
                case StatusCom.READ:          //読込完了
                    lblStatus.Text = "読込完了";
                    lblStatus.BackColor = Color.DodgerBlue;
                    break;
                case StatusCom.WRITE:          //書込完了
                    lblStatus.Text = "書込完了";
                    lblStatus.BackColor = Color.DodgerBlue;
                    break;
                case StatusCom.COMERROR:      //通信エラー
                    lblStatus.Text = "通信エラー";
                    lblStatus.BackColor = Color.Red;
                    break;
                case StatusCom.CANCEL:      //通信キャンセル
                    // m_cancel is cleared here. Without this, the next FlagWait or FlagWaitLAN
                    // would see the old cancel and return false on its first pass.
                    m_cancel = false;
                    btnRead.Enabled = true;
                    btnCancel.Text = "ツリーに戻る";
                    lblStatus.Text = "キャンセル";
                    progSetting.Value = 0;
                    lblStatus.BackColor = Color.Yellow;
                    break;
                default:
                    lblStatus.Text = string.Empty;
                    lblStatus.BackColor = Color.White;
                    break;
            }
        }

        /// <summary>
        /// 収録間隔が変わったら初期化するか
        /// </summary>
        private bool SamplingPointCheck()
        {
            // The check returns false when no interval is chosen or when the user answers anything
            // but Yes. A changed interval (compared with m_initsmapling) gets a warning that
            // recorded data will be reset. An unchanged one still asks for confirmation to
            // overwrite.
            if (cmbSampling.Text != string.Empty)
            {
                //初期値と違う場合
                if (cmbSampling.Text != m_initsmapling)
                {
                    DialogResult result = m_msg.MessageShowDefault1(this, "収録間隔が変更されています。" + "\n" + "収録データが初期化されますがよろしいですか？", "送信器設定", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result != DialogResult.Yes)
                        return false;
                }
                else
                {
                    DialogResult result = m_msg.MessageShowDefault1(this, "送信器設定情報が書き変わりますがよろしいですか？", "送信器設定", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result != DialogResult.Yes)
                        return false;
                }
            }
            else
            {
                m_msg.MessageShowDefault1(this, "収録間隔が選択されていません。", "送信器設定", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            //十進表示の場合
            if (m_transmitter.Type == (int)STYPE.HT_8A_P || m_transmitter.Type == (int)STYPE.HT_8AR)
            {
                // For humidity models, a second confirmation follows when the chosen decimal
                // places differ from those stored on channel 0. The comparison is of strings, for
                // example "1" against Decimal 1.ToString().
                CHData[] ch = m_transmitter.GetChs();
                if (cmbDecimal.Text != ch[0].Decimal.ToString())
                {
                    DialogResult result = m_msg.MessageShowDefault1(this, "湿度小数点位置が変更されています。" + "\n" + "収録データが初期化されますがよろしいですか？", "送信器設定", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result != DialogResult.Yes)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 警報値かチェック
        /// </summary>
        /// <returns></returns>
        private bool WarningDataCheck()
        {
            //アラーム
            ucCH[] cPanel;
            string[] chcode;
            // All-mode checks four panels with measurement-type names. Otherwise only the first
            // two panels are checked, labelled CH1 and CH2.
            if (!m_isAllMode)
            {
                cPanel = new ucCH[] { ucCH1, ucCH2 };
                chcode = new string[] { "CH1", "CH2" };
            }
            else
            {
                cPanel = new ucCH[] { ucCH1, ucCH2, ucCHVolt1, ucCHVolt2 };
                chcode = new string[] { "温度", "湿度", "電圧", "スケーリング値" };
            }
            string msg1 = string.Empty;
            for (int i = 0; i < cPanel.Length; i++)
            {
                if (cPanel[i].Enabled)
                {
                    bool flag = false;
                    // Each upper alarm must be strictly above each lower one, and HiHi strictly
                    // above Hi. Equal values also count as a conflict; for example, Hi 30 with Low
                    // 30 flags the panel.
                    if (cPanel[i].chkHiHi.Checked && cPanel[i].chkHi.Checked && Convert.ToDouble(cPanel[i].txtHiHi.Text) <= Convert.ToDouble(cPanel[i].txtHi.Text)) flag = true;
                    if (cPanel[i].chkLow.Checked && cPanel[i].chkLowLow.Checked && Convert.ToDouble(cPanel[i].txtLow.Text) <= Convert.ToDouble(cPanel[i].txtLowLow.Text)) flag = true;
                    if (cPanel[i].chkHiHi.Checked && cPanel[i].chkLow.Checked && Convert.ToDouble(cPanel[i].txtHiHi.Text) <= Convert.ToDouble(cPanel[i].txtLow.Text)) flag = true;
                    if (cPanel[i].chkHiHi.Checked && cPanel[i].chkLowLow.Checked && Convert.ToDouble(cPanel[i].txtHiHi.Text) <= Convert.ToDouble(cPanel[i].txtLowLow.Text)) flag = true;
                    if (cPanel[i].chkHi.Checked && cPanel[i].chkLow.Checked && Convert.ToDouble(cPanel[i].txtHi.Text) <= Convert.ToDouble(cPanel[i].txtLow.Text)) flag = true;
                    if (cPanel[i].chkHi.Checked && cPanel[i].chkLowLow.Checked && Convert.ToDouble(cPanel[i].txtHi.Text) <= Convert.ToDouble(cPanel[i].txtLowLow.Text)) flag = true;

                    if (flag)
                        msg1 += chcode[i] + "の設定警報値に矛盾があります" + "\n";
                }
            }

            // Conflicts from every panel are collected into one message and shown in a single
            // dialog.
            if (msg1 != string.Empty)
            {
                m_msg.MessageShowDefault1(this, msg1, "送信器設定", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 警報値のチェックをする
        /// </summary>
        /// <returns></returns>
        private bool DataCheck()
        {

            // Each constant pair sets a closed range for one unit. For example, a ℃ alarm may be
            // -200..2000 and a ℃ deviation 0.2..20.
            const double TemHi = 2000;  //℃
            const double TemLow = -200;  //℃
            const double TemDev = 20;  //℃
            const double TemDevLow = 0.2;  //℃

            const double HumHi = 100;  //%RH
            const double HumLow = 0;  //%RH
            const double HumDev = 20;  //%RH
            const double HumDevLow = 2;  //%RH

            const double VoltHi = 30000;   
            const double VoltLow = -30000;  
            const double VoltDev = 20;  
            const double VoltDevLow = 0.2;  

            const double VoltHiV = 9.999;  //V スケーリング
            const double VoltLowV = -9.999;  
            const double VoltDevV = 2;
            const double VoltDevLowV = 0.002;

            double limitHi=0;
            double limitLow=0;
            double limitDev = 0;
            double limitDevLow = 0;

            // Only the first two panels are range-checked. The first failed check returns false
            // with no message, so the caller must report the error.
            ucCH[] cPanel = new ucCH[] { ucCH1, ucCH2 };

            bool isCheck = true;
            //アラーム
            for (int i = 0; i < cPanel.Length; i++)
            {
                // For VOLT and CH2_MA, channel 0 shown in V uses the fixed ±9.999 range. Every
                // other channel uses limits derived from the scaling span and zero by
                // ScalingAlarmLimit, returned as low, high, deviation low and deviation high.
                if (m_transmitter.Type == (int)STYPE.VOLT || m_transmitter.Type == (int)STYPE.CH2_MA)
                {
                    //V単位の場合は手打ちで対応
                    if (cPanel[i].lblunit1.Text == "V" && i == 0)
                    {
                        limitHi = VoltHiV;
                        limitLow = VoltLowV;
                        limitDev = VoltDevV;
                        limitDevLow = VoltDevLowV;
                        //Volt単位には何も入れないようにする。
                        isCheck = false;
                    }
                        //それ以外ならスケーリング値で確認
                    else
                    {
                        decimal A = Convert.ToDecimal(lblSpan.Text);
                        decimal B = Convert.ToDecimal(lblZero.Text);
                        double[] limits = ScalingAlarmLimit(A, B, txty1.pDecimalLength);
                        limitLow = limits[0];
                        limitHi = limits[1];
                        limitDevLow = limits[2];
                        limitDev = limits[3];
                    }
                }
                else
                {
                    // For the other types, the unit label decides the range. Any label other than
                    // ℃ or %RH falls back to the ±30000 range.
                    switch (cPanel[i].lblunit1.Text)
                    {
                        case "℃":
                            limitHi = TemHi;
                            limitLow = TemLow;
                            limitDev = TemDev;
                            limitDevLow = TemDevLow;
                            break;
                        case "%RH":
                            limitHi = HumHi;
                            limitLow = HumLow;
                            limitDev = HumDev;
                            limitDevLow = HumDevLow;
                            break;
                        default:
                            limitHi = VoltHi;
                            limitLow = VoltLow;
                            limitDev = VoltDev;
                            limitDevLow = VoltDevLow;
                            break;
                    }
                }
                // The limits are inclusive, so a value exactly on limitHi or limitLow passes.
                if (cPanel[i].chkHiHi.Checked)
                {
                    //温度警報
                    if (Convert.ToDouble(cPanel[i].txtHiHi.Text) > limitHi || Convert.ToDouble(cPanel[i].txtHiHi.Text) < limitLow)
                    {
                        return false;
                    }
                }
                if (cPanel[i].chkHi.Checked)
                {
                    //温度警報
                    if (Convert.ToDouble(cPanel[i].txtHi.Text) > limitHi || Convert.ToDouble(cPanel[i].txtHi.Text) < limitLow)
                    {
                        return false;
                    }
                }
                if (cPanel[i].chkLow.Checked)
                {
                    if (Convert.ToDouble(cPanel[i].txtLow.Text) > limitHi || Convert.ToDouble(cPanel[i].txtLow.Text) < limitLow)
                    {
                        return false;
                    }
                }
                if (cPanel[i].chkLowLow.Checked)
                {
                    //温度警報
                    if (Convert.ToDouble(cPanel[i].txtLowLow.Text) > limitHi || Convert.ToDouble(cPanel[i].txtLowLow.Text) < limitLow)
                    {
                        return false;
                    }
                }
                // Deviation amounts are checked as entered (positive), before SetTransmitter
                // negates the down-deviation.
                if (cPanel[i].chkUpDev.Checked)
                {
                    //温度警報上昇
                    if (Convert.ToDouble(cPanel[i].txtUpDev.Text) > limitDev || Convert.ToDouble(cPanel[i].txtUpDev.Text) < limitDevLow)
                    {
                        return false;
                    }
                }
                if (cPanel[i].chkDownDev.Checked)
                {
                    //温度下降
                    if (Convert.ToDouble(cPanel[i].txtDownDev.Text) > limitDev || Convert.ToDouble(cPanel[i].txtDownDev.Text) < limitDevLow)
                    {
                        return false;
                    }
                }

                //オフセット
                if (isCheck)
                {
                    // The offset must be within -10..10 inclusive.
                    if (Convert.ToDouble(cPanel[i].txtOffset.Text) > 10 || Convert.ToDouble(cPanel[i].txtOffset.Text) < -10)
                    {
                        return false;
                    }
                }

                // More than 10 for the warning count fails the check.
                if (cPanel[i].numWarningNum.Value > 10)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 少数位置を少数表示桁数に変換する
        /// </summary>
        /// <param name="price"></param>
        /// <returns></returns>
        private short GetPrecision(decimal price)
        {
            // The digit count comes from the default decimal text with trailing zeros removed. For
            // example, 1.2500 becomes "1.25" and gives 2, and 1.5 gives 1. A whole number such as
            // 100 has no '.' and gives 0, which is also why trimming "100" to "1" does no harm.
            string strUStrip = price.ToString().TrimEnd(new char[] { '0' });

            int nLength = strUStrip.IndexOf('.');
            if (nLength == -1)
                return 0;

            return (short)strUStrip.Substring(nLength + 1).Length;
        }
        /// <summary>
        /// 通信エラーの場合はここ
        /// </summary>
        private void WriteComError()
        {
            // Only the write and cancel buttons are re-enabled here. Read and pnALL keep their
            // current state.
            ComStatus(StatusCom.COMERROR);
            btnWrite.Enabled = true;
            btnCancel.Enabled = true;
        }

        /// <summary>
        /// The method returns false only when data exactly equals -32765, and true for every other
        /// value.
        /// </summary>
        private bool InvalidData(double data)
        {
            int val = -32765;
            if (data == val)
                return false;
            return true;
        }
    }
}
