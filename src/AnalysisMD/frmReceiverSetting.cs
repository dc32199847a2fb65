using AnalysisMD.ctl;
using AnalysisMD.ds;
using System;
using System.Data;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// 受信器設定画面
    /// </summary>
    public partial class frmReceiverSetting : ChildForm
    {
        #region イベント

        /// <summary>
        /// 一斉送信加入/離脱完了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BloadCastEnd(object sender, EventArgs e)
        {
            // The failure flag is set only when m_isBloadCast is false at completion; this handler
            // never clears m_isBloadCastNg, so once set it stays set until other code resets it.
            if (!m_isBloadCast)
            {
                m_isBloadCastNg = true;
            }
        }

        #endregion

        #region メッソド

        /// <summary>
        /// 各コントロールの情報を配置する
        /// </summary>
        private void SetControl(ReceiverData _receiver)
        {
            // The receiver's display name comes from the PC-side 受信器設定 table rather than from
            // _receiver; when no row matches the ID, pName keeps whatever value it already had.
            dsLogData.受信器設定DataTable tbl = m_data.PC.TbRcv;
            dsLogData.受信器設定Row[] row = (dsLogData.受信器設定Row[])tbl.Select("受信器ID = '" + _receiver.ID + "'");

            if (row.Length > 0)
            {
                //名称
                pName = row[0].受信器名称;
            }

            //パラメタにIDをセットする
            pID = _receiver.ID;

            // Lighting values are pushed through the p-properties, so the matching controls are
            // updated by those setters rather than here.
            pPoint1 = _receiver.Point1;
            pPoint2 = _receiver.Point2;
            pPointAction = _receiver.PointAction;

            // The loop is bounded by the receiver's transmitter count, so m_transmitter must have
            // at least that many slots. Fields are copied one by one into the existing slots, so
            // m_transmitter keeps its own objects.
            for (int i = 0; i < _receiver.Transmitter.Length; i++)
            {
                m_transmitter[i].Point1 = _receiver.Transmitter[i].Point1;
                m_transmitter[i].Point2 = _receiver.Transmitter[i].Point2;
                m_transmitter[i].IsMail1 = _receiver.Transmitter[i].IsMail1;
                m_transmitter[i].IsMail2 = _receiver.Transmitter[i].IsMail2;
                m_transmitter[i].IsMail3 = _receiver.Transmitter[i].IsMail3;
                m_transmitter[i].IsMail4 = _receiver.Transmitter[i].IsMail4;
                m_transmitter[i].IsMail5 = _receiver.Transmitter[i].IsMail5;
                m_transmitter[i].IsMonitor = _receiver.Transmitter[i].IsMonitor;

            }

            //ロック警報、警報解除
            //        短/長絶
            //        リセット
            //        メール送信
            chkKeyLockConnect.Checked = _receiver.IsKeyLockConnect;
            chkKeyLockAlarmClear.Checked = _receiver.IsKeyLockAlarmClear;
            chkKeyLockReset.Checked = _receiver.IsKeyLockReset;
            chkKeyLockMail.Checked = _receiver.IsKeyLockMail;
            chkKeyLockNetwork.Checked = _receiver.IsKeyLockNetwork;
            chkKeyLockInit.Checked = _receiver.IsKeyLockInit;
            //極性
            pPolarity = _receiver.Polarity;
            //リトライ回数
            pRetryCount = _receiver.InterruptionCount;

            // This has to follow the copy loop above, because MonitoringOrder builds the polling
            // list from the IsMonitor flags just written into m_transmitter.
            MonitoringOrder(m_transmitter);

            // Clearing the selection stops the first polling row from showing as highlighted when
            // the form opens.
            dgvPoling.ScrollBars = ScrollBars.Both;
            dgvPoling.ClearSelection();

            // The monitoring-time combo items are rebuilt here, before pMonitor is assigned
            // further down, so the list is filled when the monitor time is applied.
            ChangeMonitor(m_transmitter.Length); //設定する送信器数に応じて、項目を見直す。

            //監視時間
            pMonitor = _receiver.Monitor;
            //警報/故障復旧
            pIsWarningMail = _receiver.IsWarningMail;

            //受信器の各項目情報について更新する。

            //IP アドレス
            pIP = _receiver.IP;
            //サブネットマスク
            pSubNetMask = _receiver.SubnetMask;
            //デフォルトゲートウエイ
            pDefaultGatewayIp = _receiver.DefaultGatewayIP;
            //DNS サーバ優先
            pDnsPrimary = _receiver.DnsPrimary;
            //DNS サーバ代替
            pDnsSecondary = _receiver.DnsSecondary;
            //ホスト名
            txtHostName.Text = _receiver.Hostname;
            //ポートNo
            txtPort.Text = _receiver.TCPPort.ToString();

            // Automatic DNS is allowed only with DHCP. With a static IP the manual DNS button is
            // forced on, whatever IsDNS holds.
            if (_receiver.IsDHCP)
            {
                //DNS
                rdoDnsAuto.Checked = _receiver.IsDNS;
                rdoDnsManual.Checked = !_receiver.IsDNS;
            }
            else
            {
                rdoDnsAuto.Checked = false;
                rdoDnsManual.Checked = true;
            }

            //IP取得
            rdoDHCP.Checked = _receiver.IsDHCP;
            // The two IP radio buttons are always set to opposite values, so exactly one of DHCP
            // and fixed IP is checked.
            rdoIP.Checked = !_receiver.IsDHCP;

            //SMTPサーバアドレス
            pSmtpServer = _receiver.SmtpServer;
            //SMTPユーザID
            pSmtpUser = _receiver.SmtpUserID;
            //SMTPパスワード
            pSmtpPassword = _receiver.SmtpPassword;
            //送信元アドレス
            pSenderAddress = _receiver.FromAddress;
            //SSLTLS
            pSSLTLS = _receiver.SSLTSL;
            //SNTP
            rdoSntpON.Checked = _receiver.IsSntp;
            rdoSntpOff.Checked = !_receiver.IsSntp;
            //SNTPアドレス(優先)
            pSntpPrimary = _receiver.SntpServerPrimary;
            //SNTPアドレス(代替)
            pSntpSecondary = _receiver.SntpServerSecondary;
            //SMTP認証方式
            pSmtpLogin = _receiver.IsSmtpAuthLogin;
            // The three SMTP authentication flags are independent, so any combination, including
            // none, can be shown.
            pSmtpPlain = _receiver.IsSmtpAuthPlain;
            pSmtpCramMD5 = _receiver.IsSmtpAuthCramMd5;
            //POPサーバ
            pPopServer = _receiver.PopServer;
            //POPポート番号
            pPopPort = _receiver.PopPort;
            //POPユーザーID
            pPopUser = _receiver.PopUserId;
            //POPパスワード
            pPopPassword = _receiver.PopPassword;
            //SMTP
            if (_receiver.IsSmtp || _receiver.IsPopbeforeSmtp)
            {
                // The auth checkbox is on when either SMTP-AUTH or POP-before-SMTP is stored. Each
                // radio then mirrors its own flag.
                chkSMTPAuth.Checked = true;
                rdoSmtp.Checked = _receiver.IsSmtp;
                rdoPop.Checked = _receiver.IsPopbeforeSmtp;
            }
            else
            {
                // With neither method stored, the checkbox is cleared and SMTP is preselected, so
                // re-enabling authentication starts on SMTP.
                chkSMTPAuth.Checked = false;
                rdoSmtp.Checked = true;
                rdoPop.Checked = false;
            }

            pSmtpPort = _receiver.SmtpPort;

            //受信器IP/MACアドレスアクセス

            //受信器IPアドレス制御
            CheckBox[] chkIpAllow = new CheckBox[] { chkIpAllow1, chkIpAllow2, chkIpAllow3, chkIpAllow4, chkIpAllow5 };
            // There are five checkbox/address pairs. The loop is bounded by the receiver's
            // IpFiltering length, so that array must not be longer than five.
            ucIPText[] ucIPAllow = new ucIPText[] { ucIPAllow1, ucIPAllow2, ucIPAllow3, ucIPAllow4, ucIPAllow5 };

            for (int i = 0; i < _receiver.IpFiltering.Length; i++)
            {
                chkIpAllow[i].Checked = _receiver.IsIpFiltering[i];
                ucIPAllow[i].IPAddress = _receiver.IpFiltering[i];
            }

            //受信器MAC制御
            ucMACText[] ucMacAllow = new ucMACText[]
                                         {
                                             ucMACText1
                                             , ucMACText2
                                             , ucMACText3
                                             , ucMACText4
                                             , ucMACText5
                                         };

            for (int i = 0; i < _receiver.MACFiltering.Length; i++)
            {
                ucMacAllow[i].MACAllowChecked = _receiver.IsMACFiltering[i];
                // "FFFFFFFFFFFF" marks an empty MAC slot and is shown as a blank field.
                // SetReceiver turns a blank field back into that value, so the round trip keeps
                // it.
                if (_receiver.MACFiltering[i] != "FFFFFFFFFFFF")
                {
                    ucMacAllow[i].MACText = _receiver.MACFiltering[i];
                }
                else
                {
                    ucMacAllow[i].MACText = string.Empty;
                }
            }

            //送信設定　送信アドレス毎の情報設定
            MailSetting[] Address = _receiver.Mails;
            // Each of the five mail destinations maps by index to an enable checkbox and an
            // address box, in the order of _receiver.Mails.
            CheckBox[] chkEnableNo = new CheckBox[] { chkEnable1, chkEnable2, chkEnable3, chkEnable4, chkEnable5 };
            ExTextBox[] txtAddress = new ExTextBox[] { txtaddress1, txtaddress2, txtaddress3, txtaddress4, txtaddress5 };

            for (int i = 0; i < Address.Length; i++)
            {
                chkEnableNo[i].Checked = Address[i].IsSendAddress;
                txtAddress[i].Text = Address[i].SendAddress;
            }

            //受信器情報
            //受信器名称
            lblMailReceiverName.Text = _receiver.Name;
            //送信名称
            //送信器ID、送信器、
            TransmitterData[] transmitter = _receiver.Transmitter;
            // One grid row is added per transmitter, so row i matches transmitter i. SetReceiver
            // relies on this when it reads names and groups back by row index.
            for (int i = 0; i < _receiver.Transmitter.Length; i++)
            {
                //送信器ID
                dgvTransmitterName.Rows.Add();
                // The ID is shown in hexadecimal. For example, ID 26 appears as "1A".
                dgvTransmitterName.Rows[i].Cells["col送信器ID"].Value = transmitter[i].ID.ToString("X");
                //送信器名称
                dgvTransmitterName.Rows[i].Cells["col送信器名称"].Value = _receiver.TransmitterName[i];
                //送信器グループ
                dgvTransmitterName.Rows[i].Cells["colGroup"].Value = _receiver.GroupNo[i];

                // Group numbers are 1-based, and 0 means no group. Group 3 colours the row with
                // m_data.Group[2].GroupColor, while 0 leaves the default colour.
                if (_receiver.GroupNo[i] > 0)
                {
                    dgvTransmitterName.Rows[i].DefaultCellStyle.BackColor = m_data.Group[_receiver.GroupNo[i] - 1].GroupColor;
                }
            }
            dgvTransmitterName.ClearSelection();
            //グループ
            string[] GroupName = _receiver.GroupName;
            for (int i = 0; i < GroupName.Length; i++)
            {
                dgvGroupName.Rows.Add();
                //番号
                dgvGroupName.Rows[i].Cells["colグループ番号"].Value = i + 1;
                //グループ名称
                dgvGroupName.Rows[i].Cells["colグループ名称"].Value = GroupName[i];
                // Group i takes its colour from m_data.Group[i], so m_data.Group needs at least as
                // many entries as GroupName.
                dgvGroupName.Rows[i].DefaultCellStyle.BackColor = m_data.Group[i].GroupColor;
            }
            dgvGroupName.ClearSelection();

            // SNTPタイム
            pdtSntpTime = _receiver.SntpTime;

            //MD7.0
            pTriggerNum = _receiver.TriggerNum;

            //TCP/IPタイムアウト
            pTCPIPTimeOut = _receiver.TCPIPTimeOut;
            //SMTPタイムアウト
            pSmtpTimeOut = _receiver.SmtpTimeOut;
            //IP/MAC/ロック
            pMacLockTime = _receiver.MacLockTime;
        }

        /// <summary>
        /// Rebuilds the polling grid with only the transmitters that are both Terminal and
        /// IsMonitor, numbering them 1, 2, 3… in array order.
        /// </summary>
        private void MonitoringOrder(TransmitterData[] transmitter)
        {
            // row counts the grid rows actually added; it differs from i because skipped
            // transmitters leave no row.
            int row = 0;
            dgvPoling.Rows.Clear();
            /* ポーリング */
            for (int i = 0; i < transmitter.Length; i++)
            {
                if (transmitter[i].Terminal)
                {
                    if (transmitter[i].IsMonitor)
                    {
                        dgvPoling.Rows.Add();
                        dgvPoling.Rows[row].Cells[0].Value = (row + 1).ToString();
                        // The ID is displayed in hexadecimal, but the lookup below matches the
                        // table's 送信器ID against the decimal string. For ID 26 the grid shows "1A"
                        // while the select uses '26'.
                        dgvPoling.Rows[row].Cells[1].Value = transmitter[i].ID.ToString("X");

                        DataRow[] dr = m_data.PC.TbTrn.Select("送信器ID = '" + transmitter[i].ID.ToString() + "'");

                        if (dr.Length > 0)
                        {
                            // The name cell is filled only for a non-empty name, so it otherwise
                            // stays blank.
                            if (dr[0]["送信器名称"] != null && dr[0]["送信器名称"].ToString() != string.Empty)
                            {
                                dgvPoling.Rows[row].Cells[2].Value = dr[0]["送信器名称"].ToString();
                            }

                            // The group number read from the transmitter table drives both the row
                            // colour and the group column. A value of 0 gives no colour but is
                            // still written as 0.
                            int no = Convert.ToInt32(dr[0]["グループ番号"]);
                            if (no > 0)
                            {
                                dgvPoling.Rows[row].DefaultCellStyle.BackColor = m_data.Group[no - 1].GroupColor;
                            }
                            dgvPoling.Rows[row].Cells["colグループ"].Value = no;
                        }

                        // The counter advances only after a row is added, so cell writes always
                        // target the row just created.
                        row++;
                    }
                }
            }
        }

        /// <summary>
        /// 情報をデータクラスセットする
        /// </summary>
        private void SetReceiver()
        {
            // ReceiverNo is taken from the receiver that was read, not from the form, so it always
            // passes through unchanged.
            m_WriteReceiver.ID = pID;
            m_WriteReceiver.ReceiverNo = m_ReadReceiver.ReceiverNo;
            //監視時間
            m_WriteReceiver.Monitor = pMonitor;
            //点灯1
            m_WriteReceiver.Point1 = pPoint1;
            //点灯2
            m_WriteReceiver.Point2 = pPoint2;
            //点灯動作
            m_WriteReceiver.PointAction = pPointAction;
            //送信器情報
            m_WriteReceiver.Transmitter = (TransmitterData[])m_transmitter.Clone();

            //ロック   短絡/長絶
            //        警報解除
            //        リセット
            //        メール送信
            m_WriteReceiver.IsKeyLockConnect = chkKeyLockConnect.Checked;
            // Each key-lock flag is copied directly from its checkbox, with no dependency between
            // the six.
            m_WriteReceiver.IsKeyLockAlarmClear = chkKeyLockAlarmClear.Checked;
            m_WriteReceiver.IsKeyLockReset = chkKeyLockReset.Checked;
            m_WriteReceiver.IsKeyLockMail = chkKeyLockMail.Checked;
            m_WriteReceiver.IsKeyLockNetwork = chkKeyLockNetwork.Checked;
            m_WriteReceiver.IsKeyLockInit = chkKeyLockInit.Checked;
            //極性
            m_WriteReceiver.Polarity = pPolarity;
            //リトライ回数
            m_WriteReceiver.InterruptionCount = pRetryCount;
            //警報/故障復旧
            m_WriteReceiver.IsWarningMail = pIsWarningMail;
            //IPアドレス
            m_WriteReceiver.IP = pIP;
            //サブネット
            m_WriteReceiver.SubnetMask = pSubNetMask;
            //デフォルトゲートウエイ
            m_WriteReceiver.DefaultGatewayIP = pDefaultGatewayIp;

            //サブネット
            if (pSubNetMask != "0.0.0.0")
            {
                m_WriteReceiver.SubnetMask = pSubNetMask;
            }
            else
            {
                m_WriteReceiver.SubnetMask = string.Empty;
            }
            //デフォルトゲートウエイ
            if (pDefaultGatewayIp != "0.0.0.0")
            {
                m_WriteReceiver.DefaultGatewayIP = pDefaultGatewayIp;
            }
            else
            {
                m_WriteReceiver.DefaultGatewayIP = string.Empty;
            }
            // IsDHCP comes from the radio button, but the subnet and gateway above are written
            // either way, so a DHCP receiver still carries whatever static values were entered.
            m_WriteReceiver.IsDHCP = rdoDHCP.Checked;
            //DNS(優先)
            if (pDnsPrimary != "0.0.0.0")
            {
                m_WriteReceiver.DnsPrimary = pDnsPrimary;
            }
            else
            {
                m_WriteReceiver.DnsPrimary = string.Empty;
            }
            //DNS(代替)
            if (pDnsSecondary != "0.0.0.0")
            {
                m_WriteReceiver.DnsSecondary = pDnsSecondary;
            }
            else
            {
                m_WriteReceiver.DnsSecondary = string.Empty;
            }
            // With DHCP off, SetControl forced the manual DNS button, so IsDNS is normally false
            // in that case.
            m_WriteReceiver.IsDNS = rdoDnsAuto.Checked;
            m_WriteReceiver.Hostname = txtHostName.Text;
            // Convert.ToInt32 throws a FormatException for empty or non-numeric port text, which
            // would end SetReceiver here before any later fields are written.
            m_WriteReceiver.TCPPort = Convert.ToInt32(txtPort.Text);
            //SMTPサーバアドレス
            m_WriteReceiver.SmtpServer = pSmtpServer;
            //SMTPポート番号
            m_WriteReceiver.SmtpPort = pSmtpPort;
            //SMTPユーザーID
            m_WriteReceiver.SmtpUserID = pSmtpUser;
            //SMTPパスワード
            m_WriteReceiver.SmtpPassword = pSmtpPassword;
            //送信元アドレス
            m_WriteReceiver.FromAddress = pSenderAddress;
            //POPサーバ
            m_WriteReceiver.PopServer = pPopServer;
            //POPポート番号
            m_WriteReceiver.PopPort = pPopPort;
            //POPユーザーID
            m_WriteReceiver.PopUserId = pPopUser;
            //POPパスワード
            m_WriteReceiver.PopPassword = pPopPassword;

            //SNTPアドレス(優先)
            m_WriteReceiver.SntpServerPrimary = pSntpPrimary;
            //SNTPアドレス(代替)
            m_WriteReceiver.SntpServerSecondary = pSntpSecondary;
            //SNTP
            m_WriteReceiver.IsSntp = rdoSntpON.Checked;
            //SMTP
            if (chkSMTPAuth.Checked)
            {
                // IsSmtp and IsPopbeforeSmtp mirror the two radio buttons, so at most one is true
                // when the auth box is checked.
                m_WriteReceiver.IsSmtp = rdoSmtp.Checked;
                m_WriteReceiver.IsPopbeforeSmtp = rdoPop.Checked;

                if (m_WriteReceiver.IsSmtp) // smtp
                {
                    m_WriteReceiver.IsSmtpAuthLogin = pSmtpLogin;
                    m_WriteReceiver.IsSmtpAuthPlain = pSmtpPlain;
                    m_WriteReceiver.IsSmtpAuthCramMd5 = pSmtpCramMD5;

                    // An SMTP-AUTH choice with no method ticked is widened to all three methods.
                    // The p-properties are updated too, so the form shows what will be written.
                    // For example, Login=false, Plain=false and CramMD5=false become all true.
                    if (!m_WriteReceiver.IsSmtpAuthLogin && !m_WriteReceiver.IsSmtpAuthPlain && !m_WriteReceiver.IsSmtpAuthCramMd5)
                    {
                        m_WriteReceiver.IsSmtpAuthLogin = true;
                        m_WriteReceiver.IsSmtpAuthPlain = true;
                        m_WriteReceiver.IsSmtpAuthCramMd5 = true;
                        pSmtpLogin = true;
                        pSmtpPlain = true;
                        pSmtpCramMD5 = true;
                    }
                }
                else // pop
                {
                    // POP-before-SMTP uses no SMTP-AUTH method, so all three flags are cleared in
                    // both the data and the form.
                    pSmtpLogin = false;
                    pSmtpPlain = false;
                    pSmtpCramMD5 = false;
                    m_WriteReceiver.IsSmtpAuthLogin = false;
                    m_WriteReceiver.IsSmtpAuthPlain = false;
                    m_WriteReceiver.IsSmtpAuthCramMd5 = false;
                }

            }
            else 
            {
                //未認証
                m_WriteReceiver.IsSmtp = false;
                // With authentication off, every auth and POP flag is cleared, so no stale method
                // survives from an earlier setting.
                m_WriteReceiver.IsSmtpAuthLogin = false;
                m_WriteReceiver.IsSmtpAuthPlain = false;
                m_WriteReceiver.IsSmtpAuthCramMd5 = false;
                m_WriteReceiver.IsPopbeforeSmtp = false;
                pSmtpLogin = false;
                pSmtpPlain = false;
                pSmtpCramMD5 = false;
            }

            //SSLTLS
            m_WriteReceiver.SSLTSL = cmbSSLTLS.SelectedIndex;
            //受信器IPアドレス制御
            CheckBox[] chkIpAllow = new CheckBox[] { chkIpAllow1, chkIpAllow2, chkIpAllow3, chkIpAllow4, chkIpAllow5 };
            // The five address controls map by index to IpFiltering. The loop is bounded by that
            // array's length.
            ucIPText[] ucIPAllow = new ucIPText[] { ucIPAllow1, ucIPAllow2, ucIPAllow3, ucIPAllow4, ucIPAllow5 };

            for (int i = 0; i < m_WriteReceiver.IpFiltering.Length; i++)
            {
                m_WriteReceiver.IsIpFiltering[i] = chkIpAllow[i].Checked;
                if (ucIPAllow[i].IPAddress != "0.0.0.0")
                {
                    m_WriteReceiver.IpFiltering[i] = ucIPAllow[i].IPAddress;
                }
                else
                {
                    ucIPAllow[i].Text = string.Empty;
                }
            }

            //受信器MAC制御
            ucMACText[] ucMacAllow = new ucMACText[]
                                         {
                                             ucMACText1
                                             , ucMACText2
                                             , ucMACText3
                                             , ucMACText4
                                             , ucMACText5
                                         };

            for (int i = 0; i < m_WriteReceiver.MACFiltering.Length; i++)
            {
                // The allow flag is always copied. An empty MAC box is stored as "FFFFFFFFFFFF",
                // which SetControl shows as blank again.
                m_WriteReceiver.IsMACFiltering[i] = ucMacAllow[i].MACAllowChecked;
                if (ucMacAllow[i].MACText != string.Empty)
                {
                    m_WriteReceiver.MACFiltering[i] = ucMacAllow[i].MACText;
                }
                else
                {
                    m_WriteReceiver.MACFiltering[i] = "FFFFFFFFFFFF";
                }
            }

            //受信先アドレス
            MailSetting[] Address = m_WriteReceiver.Mails;
            // Checkbox states and address texts are captured as values first, then written by
            // index into the receiver's existing MailSetting entries.
            bool[] chkEnableNo = { chkEnable1.Checked, chkEnable2.Checked, chkEnable3.Checked, chkEnable4.Checked, chkEnable5.Checked };
            string[] txtAddress = { txtaddress1.Text, txtaddress2.Text, txtaddress3.Text, txtaddress4.Text, txtaddress5.Text };

            for (int i = 0; i < Address.Length; i++)
            {
                Address[i].IsSendAddress = chkEnableNo[i];
                Address[i].SendAddress = txtAddress[i];
            }

            //受信器情報
            //受信器名称
            m_WriteReceiver.Name = lblMailReceiverName.Text;
            //送信名称受信器ID、送信器名称、
            m_WriteReceiver.TransmitterName = new string[dgvTransmitterName.Rows.Count];
            // Both arrays are recreated at the grid's row count. SetControl added one row per
            // transmitter, so the sizes normally match the transmitter count.
            m_WriteReceiver.GroupNo = new int[dgvTransmitterName.Rows.Count];
            // Each name cell must hold a value, because Value.ToString() on a null cell throws.
            // The group cell goes through Convert.ToInt32, which turns a null value into 0.
            for (int i = 0; i < dgvTransmitterName.Rows.Count; i++)
            {
                //送信器名
                m_WriteReceiver.TransmitterName[i] = dgvTransmitterName.Rows[i].Cells["col送信器名称"].Value.ToString();
                m_WriteReceiver.GroupNo[i] = Convert.ToInt32(dgvTransmitterName.Rows[i].Cells["colGroup"].Value);
            }

            //グループ
            for (int i = 0; i < dgvGroupName.Rows.Count; i++)
            {
                //グループ名
                m_WriteReceiver.GroupName[i] = dgvGroupName.Rows[i].Cells["colグループ名称"].Value.ToString();
            }

            //MD7.0
            m_WriteReceiver.TriggerNum = pTriggerNum;

            //TCP/IPタイムアウト
            m_WriteReceiver.TCPIPTimeOut = pTCPIPTimeOut;
            //SMTPタイムアウト
            m_WriteReceiver.SmtpTimeOut = pSmtpTimeOut;
            //IP/MAC/ロック
            m_WriteReceiver.MacLockTime = pMacLockTime;
            //SNTP 現在時刻保持
            m_WriteReceiver.SntpTime = pdtSntpTime;
        }
        
        /// <summary>
        /// Refills the monitoring-time combo with a fixed list of one "no setting" entry and nine
        /// intervals from 1min to 6hour. MonitorCheck matches on these exact item texts.
        /// </summary>
        public void ChangeMonitor(int terminalcnt)
        {
            cmbMonitorValue.Items.Clear();

            cmbMonitorValue.Items.Add("設定無し");
            cmbMonitorValue.Items.Add("1min");
            cmbMonitorValue.Items.Add("5min");
            cmbMonitorValue.Items.Add("10min");
            cmbMonitorValue.Items.Add("15min");
            cmbMonitorValue.Items.Add("20min");
            cmbMonitorValue.Items.Add("30min");
            cmbMonitorValue.Items.Add("1hour");
            cmbMonitorValue.Items.Add("3hour");
            cmbMonitorValue.Items.Add("6hour");
        }

        /// <summary>
        /// 監視時間チェックメソッド
        /// </summary>
        /// <returns>戻り値</returns>
        private string MonitorCheck() {
            // The selected text is turned into minutes. For example, "1hour" gives 60 and "6hour"
            // gives 360. Any text not listed, including "設定無し", falls to the default of 100.
            int _iMonitor = 0;
            string setting = string.Empty;

            switch (cmbMonitorValue.Text) {
                case "1min":
                    _iMonitor = 1;
                    break;
                case "5min":
                    _iMonitor = 5;
                    break;
                case "10min":
                    _iMonitor = 10;
                    break;
                case "15min":
                    _iMonitor = 15;
                    break;
                case "20min":
                    _iMonitor = 20;
                    break;
                case "30min":
                    _iMonitor = 30;
                    break;
                case "1hour":
                    _iMonitor = 60;
                    break;
                case "3hour":
                    _iMonitor = 180;
                    break;
                case "6hour":
                    _iMonitor = 360;
                    break;
                default:
                    _iMonitor = 100;
                    break;
            }

            // The receiver's terminal count is reduced by the number of transmitters whose
            // IsMonitor flag is off, leaving the number being monitored.
            int TerminalCount = m_Receiver.p_TotalStatus.TerminalCount;

            int cnt = 0;
            // The loop runs over m_transmitter's length but reads the flags from
            // m_Receiver.Transmitter, so both arrays must have at least that many entries.
            for (int i = 0; i < m_transmitter.Length; i++)
            {
                if (!m_Receiver.Transmitter[i].IsMonitor)
                {
                    cnt++;
                }
            }

            TerminalCount -= cnt; //満加入者数～監視設定数までを

            // When the chosen interval in minutes is below the monitored count, the shortest
            // interval whose threshold the count exceeds is picked. For example, 25 monitored with
            // "5min" (5) gives "30min" because 25 > 20. 200 monitored with "設定無し" (100) gives
            // "6hour".
            if (_iMonitor < TerminalCount)
            {
                if (TerminalCount > 180)
                {
                    setting = "6hour";
                }
                else if (TerminalCount > 60)
                {
                    setting = "3hour";
                }
                else if (TerminalCount > 30)
                {
                    setting = "1hour";
                }
                else if (TerminalCount > 20)
                {
                    setting = "30min";
                }
                else if (TerminalCount > 15)
                {
                    setting = "20min";
                }
                else if (TerminalCount > 10)
                {
                    setting = "15min";
                }
                else if (TerminalCount > 5)
                {
                    setting = "10min";
                }
                else if (TerminalCount > 1)
                {
                    setting = "5min";
                }
            }

            // This uses the same condition as above, so a suggestion is returned only when one was
            // chosen. For example, 25 monitored with "30min" (30) returns an empty string, meaning
            // the selection is accepted. A count of 1 can never trigger the suggestion, since the
            // smallest interval is 1.
            if (TerminalCount > _iMonitor)
            {
                return setting;
            }

            return string.Empty;
        }

        /// <summary>
        /// IPアドレスチェック
        /// </summary>
        /// <returns></returns>
        private bool IPAddressCheck()
        {
            /* IPアドレス */
            if (!rdoDHCP.Checked)
            {
                // Fixed-IP checks run only when DHCP is off. Each failed check shows one message
                // and returns false at once, so later fields are not checked.
                if (ucIPText.IsSpace)
                {
                    m_msg.MessageShowDefault1(this, "有効なIPアドレスを入力して下さい。", "受信器設定", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return false;
                }

                // The first octet is compared as text, so only exactly "127" is rejected, and only
                // that octet is examined.
                if (ucIPText.IP1 == "127")
                {
                    m_msg.MessageShowDefault1(this, "127で始まるIPアドレスは、ループバックアドレス用に予約されているため設定できません。\r\n有効なIPアドレスを入力して下さい。", "受信器設定", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return false;
                }

                /* サブネットマスク */
                if (ucSubnetIP.IsSpace)
                {
                    m_msg.MessageShowDefault1(this, "有効なサブネットマスクを入力して下さい。", "受信器設定", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return false;
                }

                int conv = Convert.ToInt32(ucSubnetIP.IP1);
                if ((conv & 0x80) != 0x80)
                {
                    m_msg.MessageShowDefault1(this, "サブネットマスクはビット列で表した時1が連続した値である必要があります。\r\n有効なサブネットマスクを入力して下さい。", "受信器設定", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return false;
                }

                System.Net.IPAddress addr = System.Net.IPAddress.Parse(ucSubnetIP.IPAddress);
                byte[] ary = addr.GetAddressBytes();
                var ret = ary.ToList();
                ret.Reverse();                  //リトルエンディアン ->ビッグエンディアン
                ary = ret.ToArray();
                byte[] tChangeData = new byte[8];
                Array.Copy(ary, tChangeData, ary.Length);
                Int64 iUintSubNetIP = BitConverter.ToInt64(tChangeData.ToArray(), 0);

                bool bFlag = true;
                bool bComFlag = true;   //ビット列で表した時1が連続した値
                Int64 bit = 0;
                for (int i = 0; i < 32; i++){
                    bit = 1L << (32 - (i + 1));
                    if((iUintSubNetIP & bit) == bit) {
                        if (bFlag == false) { bComFlag = false; break; }
                        bFlag = true;
                    } else {
                        bFlag = false;
                    }
                }
                /* サブネットマスクでビット列で表した時1が不連続な場合 */
                if (bComFlag == false) {
                    m_msg.MessageShowDefault1(this, "サブネットマスクはビット列で表した時1が連続した値である必要があります。\r\n有効なサブネットマスクを入力して下さい。", "受信器設定", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return false;
                }

                /* デフォルトゲートウェイ */
                if (ucGatewayIP.IPAddress != string.Empty)
                {
                    if (ucGatewayIP.IsSpace)
                    {
                        m_msg.MessageShowDefault1(this, "有効なデフォルトゲートウェイを入力して下さい。", "受信器設定", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return false;
                    }

                    if (ucGatewayIP.IP1 == "127")
                    {
                        m_msg.MessageShowDefault1(this, "127で始まるIPアドレスは、ループバックアドレス用に予約されているため設定できません。\r\n有効なデフォルトゲートウェイを入力して下さい。", "受信器設定", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
            }

            /* DNSサーバー */
            if (!rdoDnsAuto.Checked)
            {
                if (ucDNSPrimary.IPAddress != string.Empty)
                {
                    if (ucDNSPrimary.IsSpace)
                    {
                        m_msg.MessageShowDefault1(this, "有効なDNSサーバアドレス(優先)を入力して下さい。", "受信器設定", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return false;
                    }
                }

                if (ucDNSSecondary.IPAddress != string.Empty)
                {
                    if (ucDNSSecondary.IsSpace)
                    {
                        m_msg.MessageShowDefault1(this, "有効なDNSサーバアドレス(代替)を入力して下さい。", "受信器設定", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
            }

            // Reaching here means every applicable check passed; with DHCP and automatic DNS both
            // selected, nothing is checked at all.
            return true;
        }

        /// <summary>
        /// Enables the SMTP or POP controls to match the auth checkbox and method radio buttons,
        /// and overwrites the SMTP port text on every call.
        /// </summary>
        private void MailContorlSetting() {
            if (chkSMTPAuth.Checked)
            {
                rdoSmtp.Enabled = true;
                rdoPop.Enabled = true;

                if (rdoSmtp.Checked)
                {
                    gpsmtp.Enabled = true;
                    gpPop.Enabled = false;

                    // For SMTP-AUTH the port follows the SSL/TLS combo: index 1 gives 465, and any
                    // other index, including -1 when nothing is selected, gives 587.
                    int index = cmbSSLTLS.SelectedIndex;
                    if (index == 1)
                    {
                        txtSmtpPort.Text = "465";
                    }
                    else
                    {
                        txtSmtpPort.Text = "587";
                    }
                }
                else
                {
                    gpsmtp.Enabled = false;
                    gpPop.Enabled = true;
                    // POP-before-SMTP and unauthenticated sending both reset the port to 25.
                    txtSmtpPort.Text = "25";
                }
            }
            else
            {
                rdoSmtp.Enabled = false;
                rdoPop.Enabled = false;
                gpsmtp.Enabled = false;
                gpPop.Enabled = false;
                txtSmtpPort.Text = "25";
            }
        }

        #endregion
    }
}
