/*
 * Lets the receiver settings form show communication status, write the clock to the receiver, open
 * hidden dialogs from key presses, switch the allowed-IP entries on and off, and load settings
 * from a file. The clock write wraps its ClockWrite call between p_MenuForm.ComWait and ComEnd and
 * re-enables its button in a finally block. Loading a file decrypts the chosen .rmd8 file into a
 * temporary receiver.ini and reads it section by section through clsIni.Read. The values go into
 * form properties, controls and the m_transmitter entries, and the temporary file is deleted
 * afterwards. The shared m_iskey flag keeps the key handler from opening a second dialog while one
 * is already open.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

using AnalysisMD.ctl;

namespace AnalysisMD
{
    /// <summary>
    /// 受信器設定フォーム
    /// </summary>
    public partial class frmReceiverSetting : ChildForm
    {
        /// <summary>
        /// 通信状態
        /// </summary>
        private void ComStatus(StatusCom index)
        {
            // Each named state sets the label text, ProgressText, ProgressNum 6 and a colour. The
            // two busy states align the text left, call StartWatch(500) and turn orange. The
            // completion and cancel states centre the text and call StopWatch. The default branch
            // only clears the text and whitens the background, so it leaves alignment and any
            // running watch as they were.
            switch (index)
            {
                case StatusCom.WAIT:
                    lblStatus.Text = "通信待機中";
                    lblStatus.TextAlign = ContentAlignment.MiddleCenter;
                    lblStatus.BackColor = Color.White;
                    break;
                case StatusCom.READBUSY:
                    lblStatus.Text = "設定取得中";
                    lblStatus.TextAlign = ContentAlignment.MiddleLeft;
                    lblStatus.ProgressText = "設定取得中";
                    lblStatus.ProgressNum = 6;
                    lblStatus.StartWatch(500);
                    lblStatus.BackColor = Color.Orange;
                    break;
                case StatusCom.READCOMP:
                    lblStatus.Text = "設定取得完了";
                    lblStatus.TextAlign = ContentAlignment.MiddleCenter;
                    lblStatus.ProgressText = "設定取得完了";
                    lblStatus.ProgressNum = 6;
                    lblStatus.StopWatch();
                    lblStatus.BackColor = Color.DodgerBlue;
                    break;
                case StatusCom.WRITEBUSY:
                    lblStatus.Text = "設定書込中";
                    lblStatus.TextAlign = ContentAlignment.MiddleLeft;
                    lblStatus.ProgressText = "設定書込中";
                    lblStatus.ProgressNum = 6;
                    lblStatus.StartWatch(500);
                    lblStatus.BackColor = Color.Orange;
                    break;
                case StatusCom.WRITECOMP:
                    lblStatus.Text = "設定書込完了";
                    lblStatus.TextAlign = ContentAlignment.MiddleCenter;
                    lblStatus.ProgressText = "設定書込完了";
                    lblStatus.ProgressNum = 6;
                    lblStatus.StopWatch();
                    lblStatus.BackColor = Color.DodgerBlue;
                    break;
                case StatusCom.CANCEL:
                    lblStatus.Text = "キャンセル";
                    lblStatus.TextAlign = ContentAlignment.MiddleCenter;
                    lblStatus.ProgressText = "キャンセル";
                    lblStatus.ProgressNum = 6;
                    lblStatus.StopWatch();
                    lblStatus.BackColor = Color.Yellow;
                    break;
                default:
                    lblStatus.Text = string.Empty;
                    lblStatus.BackColor = Color.White;
                    break;
            }
        }

        /// <summary>
        /// コントロールの操作制御
        /// </summary>
        /// <param name="isenable"></param>
        private void ControlEnable(bool isenable)
        {
            // Only pnALL and btnOk are switched here; btnWriteTime is enabled and disabled
            // separately by its own click handler.
            pnALL.Enabled = isenable;
            btnOk.Enabled = isenable;
        }

        /// <summary>
        /// 時計書き込みボタン
        /// </summary>
        private void btnWriteTime_Click(object sender, EventArgs e)
        {
            // The button is disabled before anything else, so a second click can't start another
            // write while ComWait is still pending.
            btnWriteTime.Enabled = false;
            // A false result shows CANCEL and restores the button. This return comes before the
            // try, so the finally with ComEnd does not run on this path.
            bool rtn = p_MenuForm.ComWait(m_Receiver);
            if (!rtn)
            {
                ComStatus(StatusCom.CANCEL);
                btnWriteTime.Enabled = true;
                return;
            }

            try
            {
                // The ReceiverData object only carries the picker's value into ClockWrite; it is
                // not stored anywhere afterwards.
                ReceiverData readRece = new ReceiverData();
                readRece.Clock = dtWriteTime.Value;
                string err = p_ComMdTCPIP.ClockWrite(readRece.Clock);
                // ClockWrite reports success as an empty string, and any other text is passed to
                // WatchComErrorLAN together with the receiver. The return still runs the finally,
                // so ComEnd is called and the button is re-enabled.
                if (err != string.Empty)
                {
                    p_MenuForm.WatchComErrorLAN(m_Receiver, err);
                    ControlEnable(true);
                    return;
                }
            }
            catch (Exception ex)
            {
                // An exception is logged, the status is set to CANCEL and an error box is shown.
                // The finally then releases the communication wait as well.
                m_debug.DebugLog("時計書き込みボタン", ex);
                ComStatus(StatusCom.CANCEL);
                m_msg.MessageShowDefault1(this, "時計の書き込みに失敗しました。", "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every exit from the try (success, error string or exception), so each
                // successful ComWait is paired with one ComEnd.
                p_MenuForm.ComEnd(m_Receiver);
                btnWriteTime.Enabled = true;
            }
        }

        private void frmReceiverSetting_KeyDown(object sender, KeyEventArgs e)
        {
            // m_iskey is true while a dialog opened below is showing, so key events that arrive
            // meanwhile are ignored.
            if (m_iskey) return;

            //TCP/IP通信のタイムアウト数と、SMTP通信のタイムアウト数の設定
            if ((pnEngineering.Visible) && (e.KeyCode == Keys.R) && (e.Shift) && (e.Alt))
            {
                // Shift+Alt+R works only while pnEngineering is visible. The six values are copied
                // into the hidden dialog and copied back only when it returns OK, so Cancel leaves
                // them unchanged.
                m_iskey = true;
                frmReceiverSettingHidden f = new frmReceiverSettingHidden();
                f.pSmtpLogin = pSmtpLogin;
                f.pSmtpPlain = pSmtpPlain;
                f.pSmtpCramMD5 = pSmtpCramMD5;
                f.pSmtpTimeOut = pSmtpTimeOut;
                f.pTriggerNum = pTriggerNum;
                f.pTCPIPTimeOut = pTCPIPTimeOut;
                DialogResult dlgRet = f.ShowDialog(this);
                if (dlgRet == DialogResult.OK)
                {
                    pSmtpLogin = f.pSmtpLogin;
                    pSmtpPlain = f.pSmtpPlain;
                    pSmtpCramMD5 = f.pSmtpCramMD5;
                    pSmtpTimeOut = f.pSmtpTimeOut;
                    pTriggerNum = f.pTriggerNum;
                    pTCPIPTimeOut = f.pTCPIPTimeOut;
                }
                // The flag is cleared only after ShowDialog returns, which is what blocks re-entry
                // while the dialog is open.
                m_iskey = false;
            }

            //受信器に設定できるメール送信設定メール送信ができるか、メール設定を送信できるかチェック
            if (pnMail1.Visible || pnMail2.Visible)
            {
                // F1 works only while either mail panel is visible. The summary dialog gets the
                // menu form, the TCP/IP object, the receiver and the shared data, and nothing is
                // read back from it when it closes.
                if (e.KeyCode == Keys.F1)
                {
                    m_iskey = true;

                    frmReceiverSummaryMail f = new frmReceiverSummaryMail() { p_MenuForm = p_MenuForm, p_ComMdTCPIP = p_ComMdTCPIP, Receiver = this.m_Receiver, p_data = this.m_data };
                    f.ShowDialog(this);
                    m_iskey = false;
                    return;
                }
            }
        }

        /// <summary>
        /// IP許可チェックボックスのチェック状態に合わせてテキスト項目の可否を決定する。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void chkIpAllow_CheckedChanged(object sender, EventArgs e)
        {
            // One handler serves all five IP checkboxes, and the sender picks which ucIPAllow box
            // to change. Checking a box only enables its field. Unchecking it disables the field
            // and also empties IPAddress, so a switched-off entry keeps no address. A sender that
            // matches none of the five changes nothing.
            CheckBox ipAllow = (CheckBox)sender;
            if (ipAllow.Checked)
            {
                if (ipAllow == chkIpAllow1) //ipAllow1へのチェック変更
                {
                    ucIPAllow1.Enabled = true;
                }
                else if (ipAllow == chkIpAllow2) //ipAllow2へのチェック変更
                {
                    ucIPAllow2.Enabled = true;
                }
                else if (ipAllow == chkIpAllow3) //ipAllow3へのチェック変更
                {
                    ucIPAllow3.Enabled = true;
                }
                else if (ipAllow == chkIpAllow4) //ipAllow4へのチェック変更
                {
                    ucIPAllow4.Enabled = true;
                }
                else if (ipAllow == chkIpAllow5) //ipAllow5へのチェック変更
                {
                    ucIPAllow5.Enabled = true;
                }
            }
            else
            {
                if (ipAllow == chkIpAllow1) //ipAllow1へのチェック削除
                {
                    ucIPAllow1.Enabled = false;
                    ucIPAllow1.IPAddress = string.Empty;
                }
                else if (ipAllow == chkIpAllow2) //ipAllow2へのチェック削除
                {
                    ucIPAllow2.Enabled = false;
                    ucIPAllow2.IPAddress = string.Empty;
                }
                else if (ipAllow == chkIpAllow3) //ipAllow3へのチェック削除
                {
                    ucIPAllow3.Enabled = false;
                    ucIPAllow3.IPAddress = string.Empty;
                }
                else if (ipAllow == chkIpAllow4) //ipAllow4へのチェック削除
                {
                    ucIPAllow4.Enabled = false;
                    ucIPAllow4.IPAddress = string.Empty;
                }
                else if (ipAllow == chkIpAllow5) //ipAllow5へのチェック削除
                {
                    ucIPAllow5.Enabled = false;
                    ucIPAllow5.IPAddress = string.Empty;
                }
            }
        }

        /// <summary>
        /// 設定を開く
        /// </summary>
        private void btnFileOpen_Click(object sender, EventArgs e)
        {
            clsFileDialog fd = new clsFileDialog();
            string fname = string.Empty;

            fd.p_Filter = "無線経路ファイル|*.rmd8";
            // The suggested name is the receiver ID in upper-case hexadecimal plus the extension;
            // for example, ID 255 gives "FF.rmd8".
            fd.p_FileName = m_Receiver.ID.ToString("X") + ".rmd8";
            // With the existence check off, the dialog can return a name that doesn't exist. The
            // decrypt step below then runs on it inside the try, so a failure there ends in the
            // catch.
            fd.p_CheckFileExists = false;
            fd.p_Title = "受信器設定ファイルを選択してください";
            fname = fd.fnc_strOpenFile(this);
            // An empty name means the dialog was cancelled, and the method leaves before any file
            // is decrypted or any field is touched.
            if (fname == string.Empty) return;

            // path is declared outside the try so the finally can delete the decrypted file. While
            // it is still empty, the finally skips the delete.
            string path = string.Empty;

            try
            {
                clsCommonKey ckey = new clsCommonKey();
                //設定を複合化
                clsIni sm = new clsIni();
                //この時点でセキュリティ設定ファイルが必要となるので、セキュリティ設定ファイルだけは保存しないことにした　当初のPSR[16]のままにしておけばいいから
                path = m_data.PC.DEFAULT_SETTINGPATH + "\\receiver.ini";
                // Decrypts the chosen file with PSR into receiver.ini under DEFAULT_SETTINGPATH.
                // From here on, every value is read from that plain file by section and key name.
                ckey.DecryptFile(fname, path, PSR);

                // These scratch variables are reused for every parse below, and only a successful
                // parse copies them into a field.
                string bValue = string.Empty;
                bool blnWork = false;
                int intWork = 0;
                DateTime dtWork= new DateTime();

                //1.警報設定
                //1-1.接点1
                pPoint1 = sm.Read("警報設定", "接点1", path);
                //1-2.接点2
                pPoint2 = sm.Read("警報設定", "接点2", path);
                //1-3.接点動作
                pPointAction = sm.Read("警報設定", "接点動作", path);
                //1-4.通常時出力論理設定
                pPolarity = sm.Read("警報設定", "通常時出力論理設定", path);
                //1-5.警報時に実行する処理
                bValue = sm.Read("警報設定", "警報メール", path);
                // This TryParse pattern recurs through the rest of the method: a missing or
                // unparsable value leaves the current property or control unchanged rather than
                // resetting it.
                if (bool.TryParse(bValue, out blnWork))
                {
                    pIsWarningMail = blnWork;
                }

                //1-6.無線通信失敗件数
                bValue = sm.Read("警報設定", "無線通信失敗による警報出力", path);
                // The retry count is taken only when the text is a valid int; otherwise
                // pRetryCount keeps its current value.
                if (int.TryParse(bValue, out intWork))
                {
                    pRetryCount = intWork;
                }

                //2.モニタリング周期
                pMonitor = sm.Read("モニタリング周期", "モニタリング周期", path);

                //3.キーロック設定
                //3-1.CONNECTキーのロック
                bValue = sm.Read("キーロック設定", "CONNECTキーのロック", path);
                // The key-lock values go straight into the checkboxes. The last lock, unlike the
                // others, goes to the pSecurityLock property.
                if (bool.TryParse(bValue, out blnWork))
                {
                    chkKeyLockConnect.Checked = blnWork;
                }

                //3-2.ALARMCLEARキーのロック
                bValue = sm.Read("キーロック設定", "ALARMCLEARキーのロック", path);
                if (bool.TryParse(bValue, out blnWork))
                {
                    chkKeyLockAlarmClear.Checked = blnWork;
                }

                //3-3.TEST MAILキーのロック
                bValue = sm.Read("キーロック設定", "TEST MAILキーのロック", path);
                if (bool.TryParse(bValue, out blnWork))
                {
                    chkKeyLockMail.Checked = blnWork;
                }

                //3-4.RESETのロック
                bValue = sm.Read("キーロック設定", "RESETのロック", path);
                if (bool.TryParse(bValue, out blnWork))
                {
                    chkKeyLockReset.Checked = blnWork;
                }

                //3-5.ネットワーク初期化のロック
                bValue = sm.Read("キーロック設定", "ネットワーク初期化のロック", path);
                if (bool.TryParse(bValue, out blnWork))
                {
                    chkKeyLockNetwork.Checked = blnWork;
                }

                //3-6.工場出荷初期化のロック
                bValue = sm.Read("キーロック設定", "工場出荷初期化のロック", path);
                if (bool.TryParse(bValue, out blnWork))
                {
                    chkKeyLockInit.Checked = blnWork;
                }

                //3-7.セキュリティ版アプリケーションソフト専用化
                bValue = sm.Read("キーロック設定", "セキュリティ版アプリケーションソフト専用化", path);
                if (bool.TryParse(bValue, out blnWork))
                {
                    pSecurityLock = blnWork;
                }

                //4.時計
                //4-1.SNTPサーバ有効/無効
                bValue = sm.Read("時計設定", "SNTPサーバ有効/無効", path);
                if (bool.TryParse(bValue, out blnWork))
                {
                    // Both radio buttons are set from one parsed value, so exactly one of them
                    // ends up checked; an unparsable value leaves both as they were.
                    rdoSntpON.Checked = blnWork;
                    rdoSntpOff.Checked = !blnWork;
                }

                //4-2.SNTPサーバ(優先)
                pSntpPrimary = sm.Read("時計設定", "SNTPサーバ(優先)", path);
                //4-3.SNTPサーバ(代替)
                pSntpSecondary = sm.Read("時計設定", "SNTPサーバ(代替)", path);

                //5.無線経路
                //5-1.IPをDHCPサーバから自動的に取得
                bValue = sm.Read("ネットワーク設定1", "IP自動取得", path);
                if (bool.TryParse(bValue, out blnWork))
                {
                    // Same pairing for DHCP against a fixed IP: true checks rdoDHCP, false checks
                    // rdoIP.
                    rdoDHCP.Checked = blnWork;
                    rdoIP.Checked = !blnWork;
                }

                //5-2.IPアドレス
                pIP = sm.Read("ネットワーク設定1", "IPアドレス", path);
                //5-3.サブネットマスク
                pSubNetMask = sm.Read("ネットワーク設定1", "サブネットマスク", path);
                //5-4.デフォルトゲートウェイ
                pDefaultGatewayIp = sm.Read("ネットワーク設定1", "デフォルトゲートウェイ", path);

                //5-5.DNSサーバアドレスを自動的に取得
                bValue = sm.Read("ネットワーク設定1", "DNSサーバアドレス自動取得", path);
                if (bool.TryParse(bValue, out blnWork))
                {
                    rdoDnsAuto.Checked = blnWork;
                    rdoDnsManual.Checked = !blnWork;
                }

                // This runs after the DNS value is read so it can override it: without DHCP, DNS
                // is forced to manual whatever the file says.
                if ((!rdoDHCP.Checked))
                {
                    rdoDnsManual.Checked = true;
                }

                //5-6.DNSサーバ(優先)
                pDnsPrimary = sm.Read("ネットワーク設定1", "DNSサーバアドレス(優先)", path);
                //5-7.DNSサーバ(代替)
                pDnsSecondary = sm.Read("ネットワーク設定1", "DNSサーバアドレス(代替)", path);

                //IP許可チェックボックス
                CheckBox[] chkips = { chkIpAllow1, chkIpAllow2, chkIpAllow3, chkIpAllow4, chkIpAllow5 };
                //IP許可テキスト
                ucIPText[] ucips = { ucIPAllow1, ucIPAllow2, ucIPAllow3, ucIPAllow4, ucIPAllow5 };

                //5-8.許可IPアドレス
                for (int i = 0; i < ucips.Length; i++)
                {
                    // Keys are numbered from 1, so entry i reads "許可IPアドレス" plus (i + 1). An
                    // asterisk anywhere in the value marks the entry as on. Every asterisk is
                    // removed and the rest becomes the address. Without an asterisk, the entry is
                    // disabled and unchecked, but its address text is not changed here.
                    bValue = sm.Read("ネットワーク設定2", "許可IPアドレス" + (i + 1).ToString(), path);
                    if (bValue.IndexOf("*") > -1)
                    {
                        //IPがONの時＊を空白にして取得する
                        ucips[i].IPAddress = bValue.Replace("*", "");
                        ucips[i].Enabled = true;
                        chkips[i].Checked = true;
                    }
                    else
                    {
                        ucips[i].Enabled = false;
                        chkips[i].Checked = false;
                    }
                }

                //MAC許可テキスト
                ucMACText[] ucMacs = { ucMACText1, ucMACText2, ucMACText3, ucMACText4, ucMACText5 };

                //5-9.MACアドレスリスト
                for (int i = 0; i < ucMacs.Length; i++)
                {
                    // The MAC list follows the same rule as the IP list. An asterisk turns the
                    // entry on and is stripped from MACText. Without one, the entry is disabled
                    // and MACAllowChecked is cleared, and MACText is not changed.
                    bValue = sm.Read("ネットワーク設定2", "許可MACアドレス" + (i + 1).ToString(), path);
                    //使用/不使用だったらここで判定
                    if (bValue.IndexOf("*") > -1)
                    {
                        //MACAddress
                        //MACがONの時＊を空白にして取得する
                        ucMacs[i].MACText = bValue.Replace("*", "");
                        ucMacs[i].Enabled = true;
                        ucMacs[i].MACAllowChecked = true;
                    }
                    else
                    {
                        ucMacs[i].Enabled = false;
                        ucMacs[i].MACAllowChecked = false;
                    }
                }
           

                //6-0.メイン画面のメール送信先の表示設定
                //...読み込まない

                //6-1.SMTPサーバ
                pSmtpServer = sm.Read("メール設定1", "SMTPサーバ", path);
                //6-2.SMTPポート番号
                bValue = sm.Read("メール設定1", "SMTPポート番号", path);
                // The SMTP port is applied only when it parses as an int; the POP port below
                // follows the same rule.
                if (int.TryParse(bValue, out intWork))
                {
                    pSmtpPort = intWork;
                }

                //6-3.電子メールアドレス
                pSenderAddress = sm.Read("メール設定1", "電子メールアドレス", path);

                //6-4.SMTP認証が必要
                bValue = sm.Read("メール設定1", "SMTP認証有効無効", path);
                if (bool.TryParse(bValue, out blnWork))
                {
                    // Only rdoSmtp is set from the file, and no paired radio is updated, unlike
                    // the SNTP, DHCP and DNS pairs above.
                    rdoSmtp.Checked = blnWork;
                }

                //6-5.LOGIN認証可否
                bValue = sm.Read("メール設定1", "LOGIN", path);
                if (bool.TryParse(bValue, out blnWork))
                {
                    pSmtpLogin = blnWork;
                }

                //6-6.PLAIN認証可否
                bValue = sm.Read("メール設定1", "PLAIN", path);
                if (bool.TryParse(bValue, out blnWork))
                {
                    pSmtpPlain = blnWork;
                }

                //6-7.CRAM-MD5認証可否
                bValue = sm.Read("メール設定1", "CRAMMD5", path);
                if (bool.TryParse(bValue, out blnWork))
                {
                    pSmtpCramMD5 = blnWork;
                }

                //6-8.SMTPユーザID
                pSmtpUser = sm.Read("メール設定1", "SMTPユーザID", path);
                
                //6-9.SMTPパスワード
                pSmtpPassword = sm.Read("メール設定1", "SMTPパスワード", path);
                
                //6-10.SSL/TSLの有効無効
                bValue = sm.Read("メール設定1", "接続の保護", path);
                // The connection-protection value is stored as an int in pSSLTLS, not as a bool
                // like the other switches in this section.
                if (int.TryParse(bValue, out intWork))
                {
                    pSSLTLS = intWork;
                }

                //6-11.POPbeforeSMTP有効無効
                bValue = sm.Read("メール設定1", "POP Before SMTP", path);
                if (bool.TryParse(bValue, out blnWork))
                {
                    rdoPop.Checked = blnWork;
                }

                //6-12.POPサーバ
                pPopServer = sm.Read("メール設定1", "POPサーバ", path);
                //6-13.POPポート番号
                bValue = sm.Read("メール設定1", "POPポート番号", path);
                if (int.TryParse(bValue, out intWork))
                {
                    pPopPort = intWork;
                }

                //6-14.POPユーザID
                pPopUser = sm.Read("メール設定1", "POPユーザID", path);
                //6-15.POPパスワード
                pPopPassword = sm.Read("メール設定1", "POPパスワード", path);

                // The SMTP auth checkbox is turned on when either SMTP auth or POP before SMTP is
                // on. Nothing here unchecks it, so it keeps its earlier state when both are off.
                if (rdoSmtp.Checked || rdoPop.Checked)
                {
                    chkSMTPAuth.Checked = true;
                }

                // These arrays run parallel to each other: index i holds destination i + 1 for
                // both the enable checkbox and the address box.
                CheckBox[] chkEns = { chkEnable1, chkEnable2, chkEnable3, chkEnable4, chkEnable5 };
                ExTextBox[] txtRec = { txtaddress1, txtaddress2, txtaddress3, txtaddress4, txtaddress5 };

                //6-16.送信先
                for (int i = 0; i < txtRec.Length; i++)
                {
                    // The enable flag follows the TryParse rule. The address on the next line is
                    // assigned as returned by Read, even when it is empty.
                    bValue = sm.Read("メール設定2", "送信先" + (i + 1).ToString() + "有効無効", path);
                    if (bool.TryParse(bValue, out blnWork))
                    {
                        chkEns[i].Checked = blnWork;
                    }

                    txtRec[i].Text = sm.Read("メール設定2", "送信先" + (i + 1).ToString(), path);
                }

                //6-17.受信器名称
                lblMailReceiverName.Text = sm.Read("メール設定3", "受信器名称", path);
                // The grid's current row count decides how many transmitter names are read, and
                // row i takes key i + 1. The group-name grid below works the same way.
                for (int i = 0; i < dgvTransmitterName.Rows.Count; i++)
                {
                    dgvTransmitterName.Rows[i].Cells["col送信器名称"].Value = sm.Read("メール設定3", "送信器名称" + (i + 1).ToString(), path);
                }

                for (int i = 0; i < dgvGroupName.Rows.Count; i++)
                {
                    dgvGroupName.Rows[i].Cells["colグループ名称"].Value = sm.Read("メール設定3", "グループ名称" + (i + 1).ToString(), path);
                }

                // Each transmitter reads its own section, "送信器" plus (i + 1). Unlike the earlier
                // fields, an unparsable or missing flag here is set to true rather than kept. A
                // file without a transmitter's section therefore turns on every contact,
                // monitoring and destination flag for that transmitter.
                for (int i = 0; i < m_transmitter.Length; i++)
                {
                    //送信器の接点
                    bValue = sm.Read("送信器" + (i + 1).ToString(), "接点1", path);
                    if (bool.TryParse(bValue, out blnWork))
                    {
                        m_transmitter[i].Point1 = blnWork;
                    }
                    else
                    {
                        m_transmitter[i].Point1 = true;
                    }

                    bValue = sm.Read("送信器" + (i + 1).ToString(), "接点2", path);
                    if (bool.TryParse(bValue, out blnWork))
                    {
                        m_transmitter[i].Point2 = blnWork;
                    }
                    else
                    {
                        m_transmitter[i].Point2 = true;
                    }

                    //送信器のモニタリングおよびメール送信先
                    bValue = sm.Read("送信器" + (i + 1).ToString(), "モニタリング", path);
                    if (bool.TryParse(bValue, out blnWork))
                    {
                        m_transmitter[i].IsMonitor = blnWork;
                    }
                    else
                    {
                        m_transmitter[i].IsMonitor = true;
                    }

                    bValue = sm.Read("送信器" + (i + 1).ToString(), "送信先1", path);
                    if (bool.TryParse(bValue, out blnWork))
                    {
                        m_transmitter[i].IsMail1 = blnWork;
                    }
                    else
                    {
                        m_transmitter[i].IsMail1 = true;
                    }

                    bValue = sm.Read("送信器" + (i + 1).ToString(), "送信先2", path);
                    if (bool.TryParse(bValue, out blnWork))
                    {
                        m_transmitter[i].IsMail2 = blnWork;
                    }
                    else
                    {
                        m_transmitter[i].IsMail2 = true;
                    }

                    bValue = sm.Read("送信器" + (i + 1).ToString(), "送信先3", path);
                    if (bool.TryParse(bValue, out blnWork))
                    {
                        m_transmitter[i].IsMail3 = blnWork;
                    }
                    else
                    {
                        m_transmitter[i].IsMail3 = true;
                    }

                    bValue = sm.Read("送信器" + (i + 1).ToString(), "送信先4", path);
                    if (bool.TryParse(bValue, out blnWork))
                    {
                        m_transmitter[i].IsMail4 = blnWork;
                    }
                    else
                    {
                        m_transmitter[i].IsMail4 = true;
                    }

                    bValue = sm.Read("送信器" + (i + 1).ToString(), "送信先5", path);
                    if (bool.TryParse(bValue, out blnWork))
                    {
                        m_transmitter[i].IsMail5 = blnWork;
                    }
                    else
                    {
                        m_transmitter[i].IsMail5 = true;
                    }
                }

                //7.エンジニアリング画面の設定
                //7-0.エンジニアリング画面へ遷移表示の設定
                //...読み込まない

                //7-1.パケット受信ポートの値
                bValue = sm.Read("エンジニアリング", "受信器通信ポート", path);
                // The port is parsed and written back as text, so "0080" in the file shows as
                // "80". A non-numeric value leaves txtPort unchanged.
                if (int.TryParse(bValue, out intWork))
                {
                    txtPort.Text = intWork.ToString();
                }

                //7−3.SNTP問い合わせ時刻
                bValue = sm.Read("エンジニアリング", "SNTP問い合わせ時刻", path);
                // The SNTP query time is applied only when DateTime.TryParse accepts the text. The
                // MAC lock-time text that follows is copied into the combo box without a check.
                // The three Convert calls after it throw on non-numeric text, and ToByte also
                // throws on values above 255, which sends control to the catch.
                if (DateTime.TryParse(bValue, out dtWork))
                {
                    pdtSntpTime = dtWork;
                }

                //7-5.MACアドレスによるロック時間
                cmbMacLockTime.Text = sm.Read("エンジニアリング", "MACアドレスによるロック時間", path);

                //7-6.パート同時送信トリガ数
                pTriggerNum = Convert.ToByte(sm.Read("エンジニアリング", "同時送信トリガ数", path));

                //7-7.TCP/IP通信接続時間
                pTCPIPTimeOut = Convert.ToInt32(sm.Read("エンジニアリング", "TCP/IP接続タイムアウト時間", path));

                //7-8.メール送信タイムアウト時間
                pSmtpTimeOut = Convert.ToInt32(sm.Read("エンジニアリング", "メールタイムアウト時間", path));

                //情報流出を防ぐためにファイルを削除しておく
                //受信器設定欄の情報を取り出すまで、セキュリティ設定は必ず必要になる
                if (File.Exists(path))
                {
                    // The decrypted file is removed as soon as all values have been read. This
                    // point is reached only if every conversion above succeeded; otherwise the
                    // delete in the finally handles it.
                    FileInfo fi = new FileInfo(path);
                    fi.Delete();
                }

                // Records who loaded which file for which receiver in the operation history. The
                // message then tells the user the settings only reach the receiver after pressing
                // the apply button.
                m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "受信器設定", m_Receiver.ID, m_Receiver.Name, "受信器設定をファイルから読み込み", m_data.User.Comment, "[読み込んだファイルパス]\r\n" + fname);
                m_msg.MessageShowDefault1(this, "受信器の設定を読み込みました。\r\n設定を受信器反映するには設定適用ボタンを押してください。", "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // There is no rollback: fields assigned before the failure keep their new values,
                // which is why the message warns that only part of the settings may have been
                // loaded.
                m_debug.DebugLog("btnFileSave_Click", ex);
                m_msg.MessageShowDefault1(this, "受信器設定ファイルの読み込みに失敗しました。\r\n一部の設定のみ読み込まれている可能性があります。", "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                //途中で失敗しても複合化したファイルを残さない
                try
                {
                    // Deletes the decrypted file on every exit, including a failure during or
                    // after decryption, because path is set before DecryptFile runs. The delete
                    // has its own try/catch, so a failure here is only logged and never escapes
                    // the click handler.
                    if (path != string.Empty && File.Exists(path)) File.Delete(path);
                }
                catch (Exception ex)
                {
                    m_debug.DebugLog("btnFileSave_Click", ex);
                }
            }
        }
    }
}
