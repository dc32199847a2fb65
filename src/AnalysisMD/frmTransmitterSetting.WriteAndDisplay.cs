/*
 * Validates the form's settings and writes a transmitter's configuration to a receiver on the LAN
 * over TCP, and fills the transmitter-settings form from a transmitter record.
 * TransmitterSettingLANWrite runs input checks, snapshots the current settings for change logging,
 * and waits for any setting read in progress. It then takes the receiver through
 * p_MenuForm.ComWait, runs open, write, trigger and status read in that order, and always closes
 * the port and calls ComEnd. After that it waits for the device flag, logs the outcome and saves
 * unit and scaling data. SetControl derives per-channel input ranges and alarm texts from type,
 * unit and decimals, using Warningtext to format values.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;

using AnalysisMD.ctl;
using AnalysisMD.ds;


namespace AnalysisMD
{
    public partial class frmTransmitterSetting : ChildForm
    {
        #region Private Method
        /// <summary>
        /// 送信器の書き込みを行います(LAN別PCの場合)
        /// </summary>
        private void TransmitterSettingLANWrite()
        {
            // スケリーングと現状比較
            if (chkScaling.Checked)
            {
                // The scaling checks run only when scaling is ticked; either failure ends the
                // write with nothing sent and the controls untouched.
                if (!ABlimit())
                    return;

                if (!ScalingDatalimit())
                {
                    return;
                }
            }

            // Each check that fails returns before any control is disabled or any connection is
            // made, so the form stays editable.
            if (!WarningDataCheck())
                    return;

            if (!SamplingPointCheck())
                return;

            // Only this check shows its own message here; the earlier checks return without one in
            // this method.
            if (!DataCheck())
            {
                m_msg.MessageShowDefault1(this, "設定するパラメーターに矛盾があります。\r\nパラメーターを確認してください。", "送信器設定",
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // ループ時はここはスルーする
            if (!m_iswritetimeout)
            {
                // After a timed-out write, m_iswritetimeout stays true, so a retry keeps the
                // snapshot from before the first attempt. The change log then still compares
                // against the settings the device last confirmed.
                m_backTransmitter = m_transmitter.Clone();
            }

            // m_issettingwrite marks a write in progress; every exit path below except the early
            // validation returns and the ComWait failure resets it.
            m_issettingwrite = true;

            btnCancel.Text = "キャンセル";
            // SetTransmitter must run before the change check so m_transmitter already holds the
            // edited values compared against the snapshot.
            SetTransmitter();

            // szBackSender holds the change description; an empty result means nothing changed,
            // and the success-path history entry is then skipped.
            String szBackSender = string.Empty;
            szBackSender = TransmitterSettingChangeCheck(m_backTransmitter, m_transmitter);

            // The editing panel and read/write buttons are disabled during the write and
            // re-enabled on cancel, failure or success.
            pnALL.Enabled = false;
            btnRead.Enabled = false;
            btnWrite.Enabled = false;
            
            progSetting.Value = 0;
            ComStatus(StatusCom.WAIT);

            // m_closeform is set true only at the very end of a fully successful write.
            m_closeform = false;
            LogDataDb cLogDataDb = new LogDataDb();

            #region トリガー通信以外でタイムアウト時間経過するまで待つ
            // Spins while a setting read for this transmitter is still active. Sleep(10) plus
            // DoEvents keeps the UI responsive so the Cancel button can set m_cancel during the
            // wait.
            while (m_transmitter.Status.IsSettingRead)
            {
                // A cancel here logs the change description with a cancel marker and leaves before
                // any TCP traffic.
                if (m_cancel)
                {
                    ComStatus(StatusCom.CANCEL);
                    pnALL.Enabled = true;
                    btnWrite.Enabled = true;
                    btnCancel.Text = "ツリーに戻る";
                    cLogDataDb.InsertOperationHistory(m_user.UserID, m_user.FullName, "送信器設定"
                       , "送信器ID：「" + m_transmitter.ID.ToString("X") + "」 設定変更 キャンセル",
                       m_user.Comment, "送信器名称：「" + pName + "」\r\n" + szBackSender);
                    return;
                }

                // Refreshing dtUserTimeOut on each pass keeps the menu form's user inactivity time
                // from running out while waiting.
                p_MenuForm.dtUserTimeOut = DateTime.Now;
                Thread.Sleep(10);
                Application.DoEvents();
            }

            // ComWait must succeed before the port is used; on failure only the cancel button is
            // restored, and ComEnd is not called because the receiver was never taken.
            bool blwait = p_MenuForm.ComWait(m_Receiver);
            if (!blwait)
            {
                btnCancel.Enabled = true;
                btnCancel.Text = "ツリーに戻る";
                return;
            }
            
            String szRet = string.Empty;
            // backReceiver is taken from m_Receiver before the try, and the finally block reports
            // errors against it.
            ReceiverData backReceiver = m_Receiver;
            try
            {
                szRet = string.Empty;
                
                // IsSettingWriteStart is cleared before any TCP step.
                m_transmitter.Status.IsSettingWriteStart = false;

                /*******TCPコネクト*******/
                szRet = p_ComMdTCPIP.TcpPortOpen();

                // Each step returns an empty string on success and an error text otherwise. The
                // first non-empty result stops the chain, and the finally block reports that text.
                if (szRet != string.Empty) { return; }

                /*******送信器データ書き込み*******/
                szRet = p_ComMdTCPIP.TransmitterDataWrite(m_transmitter);

                if (szRet != string.Empty) { return; }

                /*******設定書き込みトリガー*******/
                szRet = p_ComMdTCPIP.SettingWriteTrigger(m_transmitter.ID);

                if (szRet != string.Empty) { return; }

                // The status read covers every transmitter of the receiver, not just the one
                // written.
                TransmitterData[] trnsmitter = backReceiver.Transmitter;

                /*******自動リード*******/
                szRet = p_ComMdTCPIP.StatusRead(trnsmitter);

                if (szRet != string.Empty) { return; }

                // The terminal-flag read mode is switched on only when all four steps succeeded,
                // and is switched off again right after the finally block.
                p_MenuForm.p_IsTerminalFlagRead = true;
            }
            catch (Exception ex)
            {
                // The exception message becomes szRet so the finally block shows it and runs the
                // same recovery as a returned error.
                m_debug.DebugLog("送信器データ書き込み", ex);
                szRet = ex.Message;
                return;
            }
            finally
            {
                // The port is closed on every path: success, error return or exception.
                p_ComMdTCPIP.TcpPortClose();

                // A non-empty szRet means a step failed. The user is told, the LAN error is passed
                // to the menu form, and all controls and m_issettingwrite are restored.
                if (szRet != string.Empty)
                {
                    m_msg.MessageShowDefault1(this, "送信器設定値読み込みに失敗しました。\r\n" + szRet, "送信器設定",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    p_MenuForm.WatchComErrorLAN(backReceiver, szRet);

                    m_issettingwrite = false;
                    btnCancel.Enabled = true;
                    btnCancel.Text = "ツリーに戻る";
                    pnALL.Enabled = true;
                    btnRead.Enabled = true;
                    btnWrite.Enabled = true;
                }

                // ComEnd runs on every path out of the try, pairing the successful ComWait above.
                p_MenuForm.ComEnd(m_Receiver);
            }

            // Control only reaches here when the try block completed without returning, so the
            // flag wait runs only after a full successful send.
            p_MenuForm.p_IsTerminalFlagRead = false;

            // 送信器設定フラグが落ちたか
            if (!FlagWaitLAN(m_transmitter, false))
            {
                // FlagWaitLAN failed; m_cancel decides whether the user stopped the wait or it
                // timed out. Each case writes its own history entry.
                if (m_cancel)
                {
                    ComStatus(StatusCom.CANCEL);
                    pnALL.Enabled = true;
                    btnWrite.Enabled = true;
                    cLogDataDb.InsertOperationHistory(m_user.UserID, m_user.FullName, "送信器設定"
                        , "送信器ID：「" + m_transmitter.ID.ToString("X") + "」 設定変更 キャンセル",
                        m_user.Comment, "送信器名称：「" + pName + "」\r\n" + szBackSender);

                }
                else
                {
                    // On timeout the write may not have taken effect. m_iswritetimeout is set so
                    // the next attempt reuses the current snapshot.
                    cLogDataDb.InsertOperationHistory(m_user.UserID, m_user.FullName, "送信器設定"
                        , "送信器ID：「" + m_transmitter.ID.ToString("X") + "」 設定変更 タイムアウト",
                        m_user.Comment, "送信器名称：「" + pName + "」\r\n" + szBackSender);

                    m_msg.MessageShowDefault1(this, "無線通信がタイムアウトしました。\n設定が書き込まれない可能性があります。"
                       , "送信器設定",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    p_MenuForm.p_IsTerminalFlagRead = false;
                    m_iswritetimeout = true;
                }

                btnCancel.Enabled = true;
                btnCancel.Text = "ツリーに戻る";
                m_issettingwrite = false;
                return;
            }

            // A confirmed write clears the timeout state, so the next write takes a fresh
            // snapshot.
            m_iswritetimeout = false;

            // 単位名称保存
            if (m_transmitter.Type == (int)STYPE.CH2_MA || m_transmitter.Type == (int)STYPE.VOLT)
            {
                // 単位名称保存
                cLogDataDb.UpdateTransmitterUnit(m_transmitter.ID, txtScalingUnit.Text);

                // スケーリング設定データ更新
                cLogDataDb.UpdateScaring(m_transmitter.ID, Convert.ToSingle(txtx1.Text), Convert.ToSingle(txtx2.Text));

                //送信器データ更新
                m_PC.TbTrn = p_DBThread.ReadTransmitterDataThread();
            }

            // The history entry is written only when TransmitterSettingChangeCheck reported
            // differences. Before that, the unit name and scaling points are saved only for CH2_MA
            // and VOLT types, and the transmitter table is reloaded afterward.
            if (szBackSender != String.Empty)
            {
                cLogDataDb.InsertOperationHistory(m_user.UserID, m_user.FullName, "送信器設定"
                    , "送信器ID：「" + m_transmitter.ID.ToString("X") + "」 設定変更",
                    m_user.Comment, "送信器名称：「" + pName + "」\r\n" + szBackSender);
            }
            #endregion

            // サンプリング更新
            m_initsmapling = m_transmitter.Sampling.Text;
            // Success path: m_isTreeupdate asks for a tree refresh, and all controls return to the
            // editable state.
            m_issettingwrite = false;
            btnCancel.Enabled = true;
            btnCancel.Text = "ツリーに戻る";
            m_isTreeupdate = true;
            pnALL.Enabled = true;
            btnRead.Enabled = true;
            btnWrite.Enabled = true;
            m_closeform = true;
        }

        /// <summary>
        /// 送信器設定画面のコントロールに送信器の情報をセットします(AnalysisMDとLANの共通)
        /// </summary>
        /// <param name="transmitter">送信器情報</param>
        private void SetControl(TransmitterData transmitter)
        {
            // These LostFocus handlers are attached each time SetControl is called.
            dtKansiStart.LostFocus += new EventHandler(dtKansiStart_LostFocus);
            dtKansiEnd.LostFocus += new EventHandler(dtKansiEnd_LostFocus);

            //タイトル設定
            dsLogData.送信器設定DataTable SettingTransmitter = m_PC.TbTrn;
            // Looks up this transmitter's row in the cached transmitter table by ID; with no
            // matching row, pName and the group label keep their previous values.
            dsLogData.送信器設定Row[] TransmitterRows = (dsLogData.送信器設定Row[])SettingTransmitter.Select("送信器ID  = '" + transmitter.ID + "'");
            if (TransmitterRows.Length > 0)
            {
                // A null name in the database leaves pName unchanged, since the typed accessor
                // cannot read DBNull.
                if (TransmitterRows[0]["送信器名称"] != System.DBNull.Value)
                {
                    pName = TransmitterRows[0].送信器名称;
                }

                // Group numbers are taken as 1-based: group 1 maps to m_group[0].
                pGroup = m_group[TransmitterRows[0].グループ番号 - 1].GroupName;
                lblGroup.BackColor = m_group[TransmitterRows[0].グループ番号 - 1].GroupColor;
            }
            pID = transmitter.ID;

            cmbSyuroku.Text = transmitter.Syuroku;
            // Only Sampling is copied into m_transmitter here. The initial sampling text is kept
            // in m_initsmapling and updated again after a successful write.
            m_transmitter.Sampling = transmitter.Sampling;
            cmbSampling.Text = transmitter.Sampling.Text;
            m_initsmapling = transmitter.Sampling.Text;

            // チャンネルごとのセッティング
            // ユーザコントロールの配列
            ucCH[] ucChs = { ucCH1, ucCH2, ucCHVolt1, ucCHVolt2 };
            // チャンネルの配列
            CHData[] chs = transmitter.GetChs();

            // 2チャネルじゃない場合は、軌跡を見るが見えないので消しておく
            if (transmitter.ChNum < 2 && !m_isAllMode)
            {
                // Grid row 3 is hidden for single-channel transmitters outside all-channel mode.
                dgvSelect.Rows[3].Visible = false;
            }

            // 全チャンネルの時
            if (m_isAllMode)
            {
                // All-channel mode shows grid rows 1, 4 and 5 and hides the offset controls of the
                // second voltage channel control.
                dgvSelect.Rows[1].Visible = true;
                dgvSelect.Rows[4].Visible = true;
                dgvSelect.Rows[5].Visible = true;
                ucCHVolt2.lblOffset.Visible = false;
                ucCHVolt2.txtOffset.Visible = false;
                ucCHVolt2.lblOffsetunit.Visible = false;
            }

            // ch indexes chs and ucChs in parallel, so channel 0 drives ucCH1, 1 ucCH2, 2
            // ucCHVolt1 and 3 ucCHVolt2. The limits start at 0 for each channel, so any limit a
            // branch leaves unset stays 0.
            for (short ch = 0; ch < transmitter.ChNum; ch++)
            {
                //上下限値設定
                double limitHigh=0;             //スケーリング機能  < 変換後の上限(高)値
                double limitLow=0;              //スケーリング機能  < 変換後の上限(低)値
                double limitUpdevmax=0;         //スケーリング機能  < 変動警報上限(UP)
                double limitUpdevmin=0;         //スケーリング機能  < 変動警報下限(UP)
                double limitOffsetmax=0;        //スケーリング機能  < オフセット機能上限(低)値
                double limitOffsetmin=0;        //スケーリング機能  < オフセット機能下限(低)値

                //上下限値計算用
                double tenpowerd = Math.Pow(10, chs[ch].Decimal);

                // Scaling-type transmitters, and channels 2 and 3 in all-channel mode, get their
                // ranges from the voltage or scaling rules. Every other channel uses the
                // unit-based table further below.
                if ((transmitter.Type == (int)STYPE.CH2_MA || transmitter.Type == (int)STYPE.VOLT) || (m_isAllMode && (ch == 2 || ch == 3)))
                {
                    // A V-unit channel at index 0 or 2 gets fixed ranges: values ±9.999, deviation
                    // 0.002 to 2, offset ±1. No scaling is set up for it.
                    if (chs[ch].Unit == "V" && (ch == 0 || ch == 2))
                    {
                        limitHigh = 9.999;
                        limitLow = -9.999;
                        limitUpdevmax = 2;
                        limitUpdevmin = 0.002;
                        limitOffsetmax = 1;
                        limitOffsetmin = -1;
                    }
                    else
                    {                        
                        // The scaling branch: preheat and low-limit come from channel 0, while
                        // decimals, unit and scaling points come from the current channel.
                        dgvSelect.Rows[1].Visible = true; // 2ch表示

                        // 温度補正タブにして、該当データをセット(補正に変更があるのでデータセットだけ行う。)
                        if (chs[0].Preheat < cmbPreheat.Items.Count)
                        {
                            // A stored preheat index beyond the combo's item count falls back to 0
                            // so SelectedIndex is never out of range.
                            cmbPreheat.SelectedIndex = chs[0].Preheat;
                        }
                        else
                        {
                            cmbPreheat.SelectedIndex = 0;
                        }

                        // 小数点位置と下限リミット
                        cmbScalingDecimal.SelectedIndex = chs[ch].Decimal;
                        chkLowLimit.Checked = chs[0].LowerLimitZero;

                        // 全チャンネルじゃないときはオフセットタブの２Ch表示にして
                        // 小数点位置と単位を表示する。
                        if (!m_isAllMode)
                        {
                            // Outside all-channel mode the second channel's offset controls are
                            // hidden.
                            ucCH2.lblOffset.Visible = false;
                            ucCH2.txtOffset.Visible = false;
                            ucCH2.lblOffsetunit.Visible = false;
                        }

                        // スケーリング上下限単位 設定
                        txtScalingUnit.Text = chs[ch].Unit;
                        lblScalingUnit1.Text = txtScalingUnit.Text;
                        lblScalingUnit2.Text = txtScalingUnit.Text;

                        // アラームの判定に使用するスケーリング設定データ
                        dsLogData.スケーリング設定DataTable dtScaling = new dsLogData.スケーリング設定DataTable();
                        // The whole scaling table is read and filtered by transmitter ID. With no
                        // stored row, the input points default to x1 = 0 and x2 = 1.
                        LogDataDb cLogDataDb = new LogDataDb();

                        // スケーリング設定データの取得
                        dtScaling = cLogDataDb.ReadScaringData();

                        // 送信器IDから該当する送信器のr行を取得
                        dsLogData.スケーリング設定Row[] scaling = (dsLogData.スケーリング設定Row[])dtScaling.Select("送信器ID  = '" + transmitter.ID + "'");

                        // r行に該当あり
                        if (scaling.Length > 0)
                        {
                            // データベースから取得した値をセット
                            chs[ch].x1 = scaling[0].x1;
                            chs[ch].x2 = scaling[0].x2;
                        }
                        else
                        {
                            // 浮動小数点数を100％値許容のため単精度浮動小数点数開始値0・終点値1
                            chs[ch].x1 = 0;
                            chs[ch].x2 = 1;
                        }

                        // 保存されている値からセット
                        txtx1.Text = chs[ch].x1.ToString();
                        txtx1.FormatPrepares();
                        txtx2.Text = chs[ch].x2.ToString();
                        txtx2.FormatPrepares();

                        // A stored CoefficientA of 32771 makes the form show scaling off with
                        // identity coefficients a = 1, b = 0. Any other value ticks scaling and
                        // shows the stored span and zero.
                        decimal coefA;
                        decimal coefB;
                        if (chs[ch].CoefficientA != 32771f)
                        {

                            chkScaling.Checked = true;
                            lblSpan.Text = chs[ch].CoefficientA.ToString();
                            lblSpan.FormatTrim();
                            lblZero.Text = chs[ch].CoefficientB.ToString();
                            lblZero.FormatTrim();
                            coefA = (decimal)chs[ch].CoefficientA;
                            coefB = (decimal)chs[ch].CoefficientB;
                        }
                        else
                        {
                            chkScaling.Checked = false;
                            lblSpan.Text = "1";
                            lblSpan.FormatTrim();
                            lblZero.Text = "0";
                            lblZero.FormatTrim();
                            coefA = 1;
                            coefB = 0;
                        }

                        // 変換後の値を算出 y = ax + b
                        clsCulc culc = new clsCulc();
                        // y = a·x + b is computed in decimal, then passed to ToHalfAdjust with the
                        // channel's decimal count. For example, a = 2, b = 0.5, x1 = 0, x2 = 1
                        // gives y1 = 0.5 and y2 = 2.5.
                        double scaledY1 = (double)((decimal)chs[ch].x1 * coefA + coefB);
                        double scaledY2 = (double)((decimal)chs[ch].x2 * coefA + coefB);
                        scaledY1 = culc.ToHalfAdjust(scaledY1, chs[ch].Decimal);
                        scaledY2 = culc.ToHalfAdjust(scaledY2, chs[ch].Decimal);
                        txty1.Text = scaledY1.ToString();
                        txty1.FormatPrepares();
                        txty2.Text = scaledY2.ToString();
                        txty2.FormatPrepares();

                        // The scaling points are also kept in the form fields x1, y1, x2 and y2 as
                        // decimals.
                        x1 = (decimal)chs[ch].x1;
                        y1 = (decimal)scaledY1;
                        x2 = (decimal)chs[ch].x2;
                        y2 = (decimal)scaledY2;

                        // 変換後の警報上下限値
                        double[] alarmLimit = ScalingAlarmLimit(coefA, coefB, txty1.pDecimalLength);
                        // ScalingAlarmLimit returns, in order, low limit, high limit, minimum
                        // deviation and maximum deviation for the scaled range.
                        limitLow = alarmLimit[0];
                        limitHigh = alarmLimit[1];
                        limitUpdevmin = alarmLimit[2];
                        limitUpdevmax = alarmLimit[3];

                        // With the lower-limit-zero option ticked, the lowest allowed alarm value
                        // is forced to 0.
                        if (chkLowLimit.Checked)
                        {
                            limitLow = 0;
                        }

                        // The conversion group is shown only when a channel took the scaling
                        // branch.
                        gpConversion.Visible = true;
                    }
                }
                else
                {
                    // Unit-based limits. ℃ ranges depend on the transmitter type, %RH is fixed at
                    // 0 to 100, and any other unit gets ±30000 shifted by the decimal count.
                    switch (chs[ch].Unit)
                    {
                        case "℃":

                            switch (transmitter.Type)
                            { 
                                case (int)STYPE.V812:
                                // V812 ranges depend on the low 16 bits of the ID. For example, ID
                                // 0x12345 gives wLID 0x2345 = 9029, which falls in 33 to 21999 and
                                // yields -10 to 50.
                                int wLID = transmitter.ID & 0xffff;
                                // IDs from 22000 to 39999 get -30 to 60. Anything outside both
                                // bands, such as below 33 or above 65500, falls to -200 to 800.
                                if ((wLID >= 33) && (wLID < 22000) || (wLID >= 40000) && (wLID <= 65500))
                                {
                                    limitHigh = 50;
                                    limitLow = -10;
                                }
                                else if ((wLID >= 22000) && (wLID < 40000))
                                {
                                    limitHigh = 60;
                                    limitLow = -30;
                                }
                                else
                                {
                                    limitHigh = 800;
                                    limitLow = -200;
                                }
                                break;
                                case (int)STYPE.CH2_MA_DISPLAY:
                                    limitHigh = 50;
                                    limitLow = -10;
                                    break;
                                case (int)STYPE.CH2_MA_MAD:
                                case (int)STYPE.CH2_MA_DISPLAY_MAD:
                                    limitHigh = 80;
                                    limitLow = -40;
                                    break;
                                case (int)STYPE.CH2_MA_MAD_DC:
                                case (int)STYPE.HT_8A_P:
                                case (int)STYPE.CH2_MA_DISPLAY_MAD_DC:
                                case (int)STYPE.HT_8AR:
                                    limitHigh = 60;
                                    limitLow = -20;
                                    break;
                                case (int)STYPE.CH2_MA_MAD200:
                                case (int)STYPE.CH2_MA_DISPLAY_MAD200:
                                    limitHigh = 800;
                                    limitLow = -200;
                                    break;
                                case (int)STYPE.CH2_MA_MAD400:
                                case (int)STYPE.CH2_MA_DISPLAY_MAD400:
                                    limitHigh = 400;
                                    limitLow = -200;
                                    break;
                                default:
                                    limitHigh = 800;
                                    limitLow = -200;
                                    break;
                            }

                            // Every ℃ type shares the same deviation range, 0.2 to 20, and offset
                            // range, ±10.
                            limitUpdevmax = 20;
                            limitUpdevmin = 0.2;
                            limitOffsetmax = 10;
                            limitOffsetmin = -10;
                            break;

                        case "%RH":
                            // %RH uses a deviation minimum of 2 instead of 0.2; its offset range
                            // matches ℃.
                            limitHigh = 100;
                            limitLow = 0;
                            limitUpdevmax = 20;
                            limitUpdevmin = 2;
                            limitOffsetmax = 10;
                            limitOffsetmin = -10;
                            break;

                        default:
                            // With Decimal = 1, tenpowerd is 10 and the range is -3000 to 3000.
                            // Deviation and offset limits stay at 0 for these units.
                            limitHigh = 30000 / tenpowerd;
                            limitLow = -30000 / tenpowerd;
                            break;
                    }
                }

                // The four level alarms (HiHi, Hi, LowLow, Low) share the value range. Each box's
                // maximum length grows by the decimal count to fit the fraction digits, and its
                // text is empty when the alarm is unchecked.
                ucChs[ch].Unit(chs[ch].Unit);

                // ch HiHi
                ucChs[ch].txtHiHi.pMaxNum = limitHigh;
                ucChs[ch].txtHiHi.pMinNum = limitLow;
                ucChs[ch].txtHiHi.MaxLength += chs[ch].Decimal;
                ucChs[ch].txtHiHi.pDecimalLength = chs[ch].Decimal;
                ucChs[ch].chkHiHi.Checked = chs[ch].HiHiChk;
                ucChs[ch].txtHiHi.Text = Warningtext(chs[ch].HiHiChk, chs[ch].HiHiValue, chs[ch].Decimal);
                ucChs[ch].txtHiHi.FormatPrepares();

                // ch Hi
                ucChs[ch].txtHi.pMaxNum = limitHigh;
                ucChs[ch].txtHi.pMinNum = limitLow;
                ucChs[ch].txtHi.MaxLength += chs[ch].Decimal;
                ucChs[ch].txtHi.pDecimalLength = chs[ch].Decimal;
                ucChs[ch].chkHi.Checked = chs[ch].HiChk;
                ucChs[ch].txtHi.Text = Warningtext(chs[ch].HiChk, chs[ch].HiValue, chs[ch].Decimal);
                ucChs[ch].txtHi.FormatPrepares();

                // ch LoLo
                ucChs[ch].txtLowLow.pMaxNum = limitHigh;
                ucChs[ch].txtLowLow.pMinNum = limitLow;
                ucChs[ch].txtLowLow.MaxLength += chs[ch].Decimal;
                ucChs[ch].txtLowLow.pDecimalLength = chs[ch].Decimal;
                ucChs[ch].chkLowLow.Checked = chs[ch].LowLowChk;
                ucChs[ch].txtLowLow.Text = Warningtext(chs[ch].LowLowChk, chs[ch].LowLowValue, chs[ch].Decimal);
                ucChs[ch].txtLowLow.FormatPrepares();

                // ch Low
                ucChs[ch].txtLow.pMaxNum = limitHigh;
                ucChs[ch].txtLow.pMinNum = limitLow;
                ucChs[ch].txtLow.MaxLength += chs[ch].Decimal;
                ucChs[ch].txtLow.pDecimalLength = chs[ch].Decimal;

                ucChs[ch].chkLow.Checked = chs[ch].LowChk;
                ucChs[ch].txtLow.Text = Warningtext(chs[ch].LowChk, chs[ch].LowValue, chs[ch].Decimal);
                ucChs[ch].txtLow.FormatPrepares();

                // The up and down deviation alarms use the deviation range instead of the value
                // range.
                ucChs[ch].txtUpDev.pMaxNum = limitUpdevmax;
                ucChs[ch].txtUpDev.pMinNum = limitUpdevmin;
                ucChs[ch].txtUpDev.MaxLength += chs[ch].Decimal;
                ucChs[ch].txtUpDev.pDecimalLength = chs[ch].Decimal;
                ucChs[ch].chkUpDev.Checked = chs[ch].UpDevChk;
                ucChs[ch].txtUpDev.Text = Warningtext(chs[ch].UpDevChk, chs[ch].UpDevValue, chs[ch].Decimal);
                ucChs[ch].txtUpDev.FormatPrepares();
                // ch Min
                ucChs[ch].txtDownDev.pMaxNum = limitUpdevmax;
                ucChs[ch].txtDownDev.pMinNum = limitUpdevmin;
                ucChs[ch].txtDownDev.MaxLength += chs[ch].Decimal;
                ucChs[ch].txtDownDev.pDecimalLength = chs[ch].Decimal;
                ucChs[ch].chkDownDev.Checked = chs[ch].DownDevChk;
                // The down deviation is stored as a signed amount and shown negated, so a stored
                // -1.5 appears as 1.5.
                ucChs[ch].txtDownDev.Text = Warningtext(chs[ch].DownDevChk, 0 - chs[ch].DownDevValue, chs[ch].Decimal);
                ucChs[ch].txtDownDev.FormatPrepares();


                ucChs[ch].lblunit6.Text = chs[ch].Unit;

                // Cumulative (per day) alarm controls are shown only for ℃ channels, and only when
                // channel 0 is not a V channel.
                if (chs[ch].Unit == "℃" && chs[0].Unit != "V")
                {
                    ucChs[ch].chkAdditionAlarm.Visible = true;
                    ucChs[ch].cmbAdditionAlarm.Visible = true;
                    ucChs[ch].txtAdditionAlarm.Visible = true;
                    ucChs[ch].lblAdditionRefUnit.Visible = true;
                    ucChs[ch].txtAdditionRef.Visible = true;
                    ucChs[ch].lblAddition.Visible = true;
                    ucChs[ch].lblAdditionRef.Visible = true;

                    ucChs[ch].txtAdditionAlarm.pMaxNum = 5000;
                    ucChs[ch].txtAdditionAlarm.pMinNum = 0;
                    ucChs[ch].txtAdditionAlarm.MaxLength += chs[ch].Decimal;
                    ucChs[ch].txtAdditionAlarm.pDecimalLength = chs[ch].Decimal;
                    // The cumulative alarm box is ticked when either the low or the high
                    // cumulative flag is set.
                    ucChs[ch].chkAdditionAlarm.Checked = chs[ch].AdditionLowChk || chs[ch].AdditionHighChk;

                    // Combo index 0 selects the low cumulative alarm and index 1 the high one.
                    // With neither flag set, index 1 is chosen and the text is empty.
                    if (chs[ch].AdditionLowChk)
                    {
                        ucChs[ch].cmbAdditionAlarm.SelectedIndex = 0;
                        ucChs[ch].txtAdditionAlarm.Text = Warningtext(chs[ch].AdditionLowChk, chs[ch].AdditionLowValue, chs[ch].Decimal);
                    }
                    else
                    {
                        ucChs[ch].cmbAdditionAlarm.SelectedIndex = 1;
                        ucChs[ch].txtAdditionAlarm.Text = Warningtext(chs[ch].AdditionHighChk, chs[ch].AdditionHighValue, chs[ch].Decimal);
                    }

                    ucChs[ch].txtAdditionAlarm.FormatPrepares();

                    ucChs[ch].lblAddition.Text = chs[ch].Unit + "・Day";

                    // The reference box is enabled only when a cumulative alarm is active. It
                    // accepts the same range as the level alarms.
                    if (chs[ch].AdditionLowChk || chs[ch].AdditionHighChk)
                    {
                        ucChs[ch].txtAdditionRef.Enabled = true;
                    }
                    ucChs[ch].txtAdditionRef.pMaxNum = limitHigh;
                    ucChs[ch].txtAdditionRef.pMinNum = limitLow;
                    ucChs[ch].txtAdditionRef.MaxLength += chs[ch].Decimal;
                    ucChs[ch].txtAdditionRef.pDecimalLength = chs[ch].Decimal;
                    ucChs[ch].txtAdditionRef.Text = Warningtext(
                        chs[ch].AdditionLowChk || chs[ch].AdditionHighChk,
                        chs[ch].AdditionRefValue, chs[ch].Decimal);
                    ucChs[ch].txtAdditionRef.FormatPrepares();
                    ucChs[ch].lblAdditionRefUnit.Text = chs[ch].Unit;
                }
                else
                {
                    ucChs[ch].chkAdditionAlarm.Visible = false;
                    ucChs[ch].cmbAdditionAlarm.Visible = false;
                    ucChs[ch].txtAdditionAlarm.Visible = false;
                    ucChs[ch].lblAdditionRefUnit.Visible = false;
                    ucChs[ch].txtAdditionRef.Visible = false;
                    ucChs[ch].lblAddition.Visible = false;
                    ucChs[ch].lblAdditionRef.Visible = false;
                    ucChs[ch].lblUpDownNum.Visible = false;
                    ucChs[ch].lblAddition.Text = string.Empty;
                    ucChs[ch].lblAdditionRefUnit.Text = string.Empty;
                }

                // The up/down count controls are made visible for every channel, including
                // channels where the branch above had just hidden the count label.
                ucChs[ch].lblUpDownNum.Visible = true;
                ucChs[ch].numUpDown.Visible = true;
                ucChs[ch].lblUpDownUnit.Visible = true;
                ucChs[ch].lblUpDownUnit.Visible = true;
                // ch UpDown num
                ucChs[ch].numUpDown.Text = chs[ch].UpandDownNum.ToString();

                ucChs[ch].txtOffset.pMaxNum = limitOffsetmax;
                ucChs[ch].txtOffset.pMinNum = limitOffsetmin;
                ucChs[ch].txtOffset.MaxLength += chs[ch].Decimal;
                ucChs[ch].txtOffset.pDecimalLength = chs[ch].Decimal;
                // Warningtext is called with true here, so the offset is always filled, even when
                // it is 0.
                ucChs[ch].txtOffset.Text = Warningtext(true, chs[ch].Offset, chs[ch].Decimal);
                ucChs[ch].txtOffset.FormatPrepares();

                ucChs[ch].lblOffsetunit.Text = chs[ch].Unit;

                //日数
                ucChs[ch].numWarningNum.Text = chs[ch].WarningNum.ToString();

            }

            // キーロック
            lblKeyLock.Visible = true;
            cmbKeyLock.Visible = true;

            // Key lock on selects index 0 and off selects index 1; start/stop and retry below use
            // the opposite mapping (true gives 1).
            if (transmitter.KeyLock)
            {
                cmbKeyLock.SelectedIndex = 0;
            }
            else
            {
                cmbKeyLock.SelectedIndex = 1;
            }

            // 端子台優先か出力警報と上下限値専用への対応
            if(transmitter.TerminalBlock)
            {
                // TerminalBlock takes priority over OutWarning; with neither set, both options are
                // cleared.
                rdoTerminalBlock.Checked = true;
            }
            else if (transmitter.OutWarning)
            {
                rdoOutWarning.Checked = true;
            }
            else
            {
                rdoTerminalBlock.Checked = false;
                rdoOutWarning.Checked = false;
            }

            // 小数点位置
            if (transmitter.Type == (int)STYPE.HT_8A_P || transmitter.Type == (int)STYPE.HT_8AR || m_isAllMode)
            {
                // Decimal selection is shown for HT_8A_P, HT_8AR and all-channel mode. All-channel
                // mode shows channel 1's decimals.
                lblDecimal.Visible = true;
                cmbDecimal.Visible = true;
                // 全チャンネルの場合は２ｃｈめのデータを表示しておく(同じ値なはず。)
                if (m_isAllMode)
                {
                    cmbDecimal.Text = chs[1].Decimal.ToString();
                }
                else
                {
                    cmbDecimal.Text = chs[0].Decimal.ToString();
                }
            }
            else
            {
                lblDecimal.Visible = false;
                cmbDecimal.Visible = false;
            }

            // 出力(警報)または0
            if ((transmitter.Type & (int)STYPE.CH2_MA_DISPLAY) == (int)STYPE.CH2_MA_DISPLAY)
            {
                // The output-warning group appears when the type contains every bit of
                // CH2_MA_DISPLAY. For such types, the speed option shows only in all-channel mode;
                // every other type always shows it.
                gpOutWrning.Visible = true;
                // 全チャンネルの時は電池寿命が選択できる
                if (m_isAllMode)
                {
                    lblSpeed.Visible = true;
                    cmbSpeed.Visible = true;
                }
                else
                {
                    lblSpeed.Visible = false;
                    cmbSpeed.Visible = false;
                }
            }
            else
            {
                lblSpeed.Visible = true;
                cmbSpeed.Visible = true;
            }

            // スタート停止使用
            if (m_transmitter.IsStartStop == true)
            {
                // Start/stop and retry read the form's m_transmitter rather than the transmitter
                // parameter.
                cmbStartStop.SelectedIndex = 1;
            }
            else
            {
                cmbStartStop.SelectedIndex = 0;
            }

            // リトライ
            cmbRetry.Visible = true;
            lblRetry.Visible = true;
            if (m_transmitter.IsRetry == true)
            {
                cmbRetry.SelectedIndex = 1;
            }
            else
            {
                cmbRetry.SelectedIndex = 0;
            }


            // 高速移動しないは０；しめる
            cmbSpeed.SelectedIndex = Convert.ToInt32(m_transmitter.IsHiSpeed);

            // バージョン
            int vers1 = (m_transmitter.Version >> 8) & 0xff;
            int vers2 = m_transmitter.Version & 0xff;
            // The version's high byte is the major part and the low byte two-digit minor, so
            // 0x0105 is shown as "1.05". Just before, IsHiSpeed maps false to speed index 0 and
            // true to index 1.
            lblVersion.Text = vers1.ToString() + "." + vers2.ToString("00");

            //外気管視機能
            if (transmitter.WarninWatchTime1 >= dtKansiStart.MinDate
                && transmitter.WarninWatchTime1 <= dtKansiStart.MaxDate)
            {
                // Watch times outside the picker's range would be rejected by DateTimePicker. Both
                // times are checked against dtKansiStart's limits.
                dtKansiStart.Value = transmitter.WarninWatchTime1;
            }
            else
            {
                // 1753-01-01 is DateTimePicker's minimum date, used when the stored start time is
                // out of range.
                dtKansiStart.Value = DateTime.Parse("1753/01/01 00:00:00");
            }
            if (transmitter.WarninWatchTime2 >= dtKansiStart.MinDate
                && transmitter.WarninWatchTime2 <= dtKansiStart.MaxDate)
            {
                dtKansiEnd.Value = transmitter.WarninWatchTime2;
            }
            else
            {
                dtKansiEnd.Value = DateTime.Parse("1753/01/01 00:00:00");
            }

            // Each weekday box mirrors one bit of WarningWatchWeek; a non-zero AND with the day's
            // mask ticks it.
            if ((transmitter.WarningWatchWeek & SUNDAY) != 0)
            {
                chkSunday.Checked = true;
            }
            else
            {
                chkSunday.Checked = false;
            }

            if ((transmitter.WarningWatchWeek & MONDAY) != 0)
            {
                chkMonday.Checked = true;
            }
            else
            {
                chkMonday.Checked = false;
            }

            if ((transmitter.WarningWatchWeek & TUESDAY) != 0)
            {
                chkTuesday.Checked = true;
            }
            else
            {
                chkTuesday.Checked = false;
            }

            if ((transmitter.WarningWatchWeek & WEDNESDAY) != 0)
            {
                chkWednesday.Checked = true;
            }
            else
            {
                chkWednesday.Checked = false;
            }

            if ((transmitter.WarningWatchWeek & THURSDAY) != 0)
            {
                chkThursday.Checked = true;
            }
            else
            {
                chkThursday.Checked = false;
            }

            if ((transmitter.WarningWatchWeek & FRIDAY) != 0)
            {
                chkFriday.Checked = true;
            }
            else
            {
                chkFriday.Checked = false;
            }

            if ((transmitter.WarningWatchWeek & SATURDAY) != 0)
            {
                chkSaturday.Checked = true;
            }
            else
            {
                chkSaturday.Checked = false;
            }

            // The two watch-mode radios are set as complements from one flag.
            rdoWatchAlways.Checked = transmitter.WatchAlways;
            rdoPeriod.Checked = !transmitter.WatchAlways;

            // ScalingSelect runs last, after chkScaling and the scaling fields have been set
            // above.
            ScalingSelect();

        }

        /// <summary>
        /// Formats an alarm value for a text box, returning empty text when its check flag is off.
        /// </summary>
        private String Warningtext(bool chk,float data, int dec)
        {
            if(chk)
            {
                String str = string.Empty;

                // For dec > 0 the pattern is "0." followed by dec zeros, so data 1.5 with dec 2
                // becomes "0.00" and gives "1.50".
                if (dec > 0)
                {
                    string dectxt = string.Empty;
                    for (int pos = 0; pos < dec; pos++)
                    {
                        dectxt += "0";
                    }

                    // キャストだと丸まってしまう為ToString
                    str = data.ToString("0." + dectxt);
                }
                else
                {
                    // With dec at 0 or below, the float's default formatting is used.
                    str = data.ToString();
                }

                return str;
            }

            // An unchecked alarm yields an empty box, whatever value is stored.
            return string.Empty;
            
        }
        #endregion
    }
}
