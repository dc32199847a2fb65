/*
 * Saves the settings shown on the receiver settings form to an encrypted .rmd8 file chosen by the
 * user. After a notice and a save dialog, it checks free space at the chosen path. It then writes
 * every on-screen value, taken from the p* properties, the controls, the name grids and
 * m_transmitter, into receiver.ini in the default settings folder. That INI file is encrypted into
 * the chosen path with PSR, and the plain INI is deleted. Finally the save is recorded in the
 * operation history and a success message is shown; any exception in those steps is logged and
 * reported as a save failure instead.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using AnalysisMD.ctl;
using AnalysisMD.Properties;
using Microsoft.Win32;

namespace AnalysisMD
{
    /// <summary>
    /// 受信器設定画面
    /// </summary>
    public partial class frmReceiverSetting : ChildForm
    {
        # region 定数・列挙型

        /// <summary>
        /// Communication states from idle (WAIT) through the read and write phases to CANCEL.
        /// </summary>
        private enum StatusCom
        {
            WAIT,       // 停止
            READBUSY,   // 読込制御中
            READCOMP,
            WRITEBUSY,  // 書込制御中
            WRITECOMP,   // 書込完了
            CANCEL      // 処理中断
        }

        #endregion

        #region イベント

        /// <summary>
        /// 保存ボタン(メール除く)
        /// </summary>
        private void btnFileSave_Click(object sender, EventArgs e)
        {// 受信器設定

            // Starts empty so the empty-path test below can tell a cancelled or failed dialog from
            // a real path.
            string localPath = string.Empty;

            // Shown before the dialog because the file holds the values currently on screen,
            // including edits not yet written to the receiver.
            m_msg.MessageShowDefault1(
                this,
                "受信器に設定している内容ではなく、" + "\r\n" +
                "現在画面に表示している内容を保存します。" + "\r\n",
                "受信器設定",
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk
            );

            // ファイルダイアログ初期設定
            clsFileDialog m_FileDia = new clsFileDialog();
            PCData pc = new PCData();
            // The suggested name is the receiver ID in upper-case hex plus the extension, e.g. pID
            // 255 gives "FF.rmd8".
            m_FileDia.p_FileName = pID.ToString("X") + ".rmd8";
            m_FileDia.p_Filter = "受信器設定ファイル|*.rmd8";
            m_FileDia.p_CheckFileExists = false;

            // ファイルフルパス取得
            localPath = m_FileDia.fnc_strSaveFile();
            // An empty result means no path was obtained, so nothing is written and no message
            // follows.
            if (localPath == string.Empty)
            {// 取得失敗
                return;
            }

            // 重複防止
            if (!localPath.EndsWith(".rmd8", StringComparison.OrdinalIgnoreCase))
            {
                // Appends the extension only when it is missing, compared without case: "recv"
                // becomes "recv.rmd8", while "A.RMD8" is kept as it is.
                localPath = localPath + ".rmd8";
            }

            //暗号化状態
            clsCommonKey ck = new clsCommonKey();
            clsIni mClsIni = new clsIni();
            // When the menu form reports the target as short of space, a warning is shown and the
            // method returns before any INI value is written.
            bool res = p_MenuForm.IsSavePathCheck(localPath);

            if (res == false)
            {
                m_msg.MessageShowDefault1(
                    this,
                    "保存先の空き容量が足りません",
                    "受信器設定ファイル",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );

                return;
            }

            if (localPath == string.Empty)
            {// 取得失敗
                return;
            }

            // Every step from here on shares one catch, so a failure in any INI write, the
            // encryption, the temp deletion or the history call ends the save with the same error
            // message.
            try
            {
                // INIファイルにデータ格納

                // 受信器基本情報
                var fileStr = m_data.PC.DEFAULT_SETTINGPATH + "\\receiver.ini";
                // The ID uses the same hex form as the suggested file name; all values below go to
                // this fixed plaintext INI path first, and only the encryption step at the end
                // writes localPath.
                mClsIni.Write("受信器情報", "受信器ID", pID.ToString("X"), fileStr);
                mClsIni.Write("受信器情報", "バージョン", m_Receiver.Version.ToString(), fileStr);

                // 警報設定
                mClsIni.Write("警報設定", "接点1", pPoint1, fileStr);
                mClsIni.Write("警報設定", "接点2", pPoint2, fileStr);
                mClsIni.Write("警報設定", "接点動作", pPointAction, fileStr);
                mClsIni.Write("警報設定", "通常時出力論理設定", pPolarity, fileStr);
                mClsIni.Write("警報設定", "警報メール", pIsWarningMail.ToString(), fileStr);
                // The retry count is stored as a number string in the alarm section, beside the
                // contact settings.
                mClsIni.Write("警報設定", "無線通信失敗による警報出力", pRetryCount.ToString(), fileStr);

                // モニタリング
                mClsIni.Write("モニタリング周期", "モニタリング周期", pMonitor, fileStr);

                // キーロック機能
                mClsIni.Write("キーロック設定", "CONNECTキーのロック", chkKeyLockConnect.Checked.ToString(), fileStr);
                mClsIni.Write("キーロック設定", "ALARMCLEARキーのロック", chkKeyLockAlarmClear.Checked.ToString(), fileStr);
                mClsIni.Write("キーロック設定", "TEST MAILキーのロック", chkKeyLockMail.Checked.ToString(), fileStr);
                mClsIni.Write("キーロック設定", "RESETのロック", chkKeyLockReset.Checked.ToString(), fileStr);
                mClsIni.Write("キーロック設定", "ネットワーク初期化のロック", chkKeyLockNetwork.Checked.ToString(), fileStr);
                mClsIni.Write("キーロック設定", "工場出荷初期化のロック", chkKeyLockInit.Checked.ToString(), fileStr);
                mClsIni.Write("キーロック設定", "セキュリティ版アプリケーションソフト専用化", pSecurityLock.ToString(), fileStr);

                // 時計設定
                mClsIni.Write("時計設定", "SNTPサーバ有効/無効", rdoSntpON.Checked.ToString(), fileStr);
                mClsIni.Write("時計設定", "SNTPサーバ(優先)", pSntpPrimary, fileStr);
                mClsIni.Write("時計設定", "SNTPサーバ(代替)", pSntpSecondary, fileStr);

                // ネットワーク設定1
                mClsIni.Write("ネットワーク設定1", "IP自動取得", rdoDHCP.Checked.ToString(), fileStr);
                mClsIni.Write("ネットワーク設定1", "IPアドレス", pIP, fileStr);
                mClsIni.Write("ネットワーク設定1", "サブネットマスク", pSubNetMask, fileStr);
                mClsIni.Write("ネットワーク設定1", "デフォルトゲートウェイ", pDefaultGatewayIp, fileStr);
                mClsIni.Write("ネットワーク設定1", "DNSサーバアドレス自動取得", rdoDnsAuto.Checked.ToString(), fileStr);
                mClsIni.Write("ネットワーク設定1", "DNSサーバアドレス(優先)", pDnsPrimary, fileStr);
                mClsIni.Write("ネットワーク設定1", "DNSサーバアドレス(代替)", pDnsSecondary, fileStr);

                // ネットワーク設定2
                string[] allow = new string[5];
                // chkBox and ipText must stay parallel and five long, since index cnt pairs each
                // check box with its address field and the five writes below read allow[0] to
                // allow[4].
                CheckBox[] chkBox = { chkIpAllow1, chkIpAllow2, chkIpAllow3, chkIpAllow4, chkIpAllow5 };
                ucIPText[] ipText = { ucIPAllow1, ucIPAllow2, ucIPAllow3, ucIPAllow4, ucIPAllow5 };

                for (int cnt = 0; cnt < ipText.Length; cnt++)
                {
                    if (chkBox[cnt].Checked)
                    {
                        allow[cnt] = "*" + ipText[cnt].IPAddress;
                    }
                    else
                    {
                        allow[cnt] = ipText[cnt].IPAddress;
                    }
                }

                mClsIni.Write("ネットワーク設定2", "許可IPアドレス1", allow[0], fileStr);
                mClsIni.Write("ネットワーク設定2", "許可IPアドレス2", allow[1], fileStr);
                mClsIni.Write("ネットワーク設定2", "許可IPアドレス3", allow[2], fileStr);
                mClsIni.Write("ネットワーク設定2", "許可IPアドレス4", allow[3], fileStr);
                mClsIni.Write("ネットワーク設定2", "許可IPアドレス5", allow[4], fileStr);

                string[] mac = new string[5];
                ucMACText[] mactext = { ucMACText1, ucMACText2, ucMACText3, ucMACText4, ucMACText5 };

                for (int cnt = 0; cnt < mactext.Length; cnt++)
                {
                    // MAC entries follow the same "*" prefix rule as the IP entries, taking the
                    // flag from each MAC control's own check state.
                    if (mactext[cnt].MACAllowChecked)
                    {
                        mac[cnt] = "*" + mactext[cnt].MACText;
                    }
                    else
                    {
                        mac[cnt] = mactext[cnt].MACText;
                    }
                }

                mClsIni.Write("ネットワーク設定2", "許可MACアドレス1", mac[0], fileStr);
                mClsIni.Write("ネットワーク設定2", "許可MACアドレス2", mac[1], fileStr);
                mClsIni.Write("ネットワーク設定2", "許可MACアドレス3", mac[2], fileStr);
                mClsIni.Write("ネットワーク設定2", "許可MACアドレス4", mac[3], fileStr);
                mClsIni.Write("ネットワーク設定2", "許可MACアドレス5", mac[4], fileStr);

                // メール設定1
                mClsIni.Write("メール設定1", "SMTPサーバ", pSmtpServer, fileStr);
                mClsIni.Write("メール設定1", "SMTPポート番号", pSmtpPort.ToString(), fileStr);
                mClsIni.Write("メール設定1", "電子メールアドレス", pSenderAddress, fileStr);
                bool smtpauth = rdoSmtp.Checked;
                bool popAuth = rdoPop.Checked;
                // With SMTP authentication unchecked, both the SMTP auth flag and POP before SMTP
                // are saved as False whatever the radio buttons show; the LOGIN, PLAIN and CRAMMD5
                // flags are saved unchanged.
                if (chkSMTPAuth.Checked == false)
                {
                    smtpauth = false;
                    popAuth = false;
                }
                mClsIni.Write("メール設定1", "SMTP認証有効無効", smtpauth.ToString(), fileStr);
                mClsIni.Write("メール設定1", "LOGIN", pSmtpLogin.ToString(), fileStr);
                mClsIni.Write("メール設定1", "PLAIN", pSmtpPlain.ToString(), fileStr);
                mClsIni.Write("メール設定1", "CRAMMD5", pSmtpCramMD5.ToString(), fileStr);
                mClsIni.Write("メール設定1", "SMTPユーザID", pSmtpUser, fileStr);
                // The user IDs and passwords go into the INI as they are held in these properties;
                // the INI is then encrypted into the output file.
                mClsIni.Write("メール設定1", "SMTPパスワード", pSmtpPassword, fileStr);
                mClsIni.Write("メール設定1", "接続の保護", pSSLTLS.ToString(), fileStr);
                mClsIni.Write("メール設定1", "POP Before SMTP", popAuth.ToString(), fileStr);
                mClsIni.Write("メール設定1", "POPサーバ", pPopServer, fileStr);
                mClsIni.Write("メール設定1", "POPポート番号", pPopPort.ToString(), fileStr);
                mClsIni.Write("メール設定1", "POPユーザID", pPopUser, fileStr);
                mClsIni.Write("メール設定1", "POPパスワード", pPopPassword, fileStr);

                // メール設定2
                CheckBox[] chkBox1 = { chkEnable1, chkEnable2, chkEnable3, chkEnable4, chkEnable5 };
                ExTextBox[] txtAddress = { txtaddress1, txtaddress2, txtaddress3, txtaddress4, txtaddress5 };
                // Writes two keys per destination, e.g. cnt 0 gives "送信先1有効無効" (the check state)
                // and "送信先1" (the address text).
                for (int cnt = 0; cnt < 5; cnt++)
                {
                    mClsIni.Write("メール設定2", "送信先" + (cnt + 1).ToString() + "有効無効", chkBox1[cnt].Checked.ToString(), fileStr);
                    mClsIni.Write("メール設定2", "送信先" + (cnt + 1).ToString(), txtAddress[cnt].Text, fileStr);
                }

                // メール設定3
                mClsIni.Write("メール設定3", "受信器名称", lblMailReceiverName.Text, fileStr);
                // Always writes exactly 60 keys: rows past the grid's row count get an empty
                // string, and grid rows past 60 are not saved. A null cell value would throw here
                // and end in the failure message.
                for (int cnt = 0; cnt < 60; cnt++)
                {
                    if (cnt < dgvTransmitterName.Rows.Count)
                    {
                        mClsIni.Write("メール設定3", "送信器名称" + (cnt + 1).ToString(), dgvTransmitterName.Rows[cnt].Cells["col送信器名称"].Value.ToString(), fileStr);
                    }
                    else
                    {
                        mClsIni.Write("メール設定3", "送信器名称" + (cnt + 1).ToString(), string.Empty, fileStr);
                    }
                }

                // Same scheme as the transmitter names, with a fixed 12 group-name keys.
                for (int cnt = 0; cnt < 12; cnt++)
                {
                    if (cnt < dgvGroupName.Rows.Count)
                    {
                        mClsIni.Write("メール設定3", "グループ名称" + (cnt + 1).ToString(), dgvGroupName.Rows[cnt].Cells["colグループ名称"].Value.ToString(), fileStr);
                    }
                    else
                    {
                        mClsIni.Write("メール設定3", "グループ名称" + (cnt + 1).ToString(), string.Empty, fileStr);
                    }
                }

                // 送信器
                for (int cnt = 0; cnt < m_transmitter.Length; cnt++)
                {
                    // One section per transmitter, named "送信器1", "送信器2" and so on, with as many
                    // sections as m_transmitter has entries.
                    mClsIni.Write("送信器" + (cnt + 1).ToString(), "接点1", m_transmitter[cnt].Point1.ToString(), fileStr);
                    mClsIni.Write("送信器" + (cnt + 1).ToString(), "接点2", m_transmitter[cnt].Point2.ToString(), fileStr);
                    mClsIni.Write("送信器" + (cnt + 1).ToString(), "モニタリング", m_transmitter[cnt].IsMonitor.ToString(), fileStr);
                    mClsIni.Write("送信器" + (cnt + 1).ToString(), "送信先1", m_transmitter[cnt].IsMail1.ToString(), fileStr);
                    mClsIni.Write("送信器" + (cnt + 1).ToString(), "送信先2", m_transmitter[cnt].IsMail2.ToString(), fileStr);
                    mClsIni.Write("送信器" + (cnt + 1).ToString(), "送信先3", m_transmitter[cnt].IsMail3.ToString(), fileStr);
                    mClsIni.Write("送信器" + (cnt + 1).ToString(), "送信先4", m_transmitter[cnt].IsMail4.ToString(), fileStr);
                    mClsIni.Write("送信器" + (cnt + 1).ToString(), "送信先5", m_transmitter[cnt].IsMail5.ToString(), fileStr);
                }

                // エンジニアリング
                mClsIni.Write("エンジニアリング", "受信器通信ポート", txtPort.Text, fileStr);
                // In a .NET custom format "/" becomes the current culture's date separator and ":"
                // its time separator, so the stored text follows the culture in use.
                mClsIni.Write("エンジニアリング", "SNTP問い合わせ時刻", pdtSntpTime.ToString("yyyy/MM/dd HH:mm:ss"), fileStr);
                mClsIni.Write("エンジニアリング", "MACアドレスによるロック時間", cmbMacLockTime.Text, fileStr);
                mClsIni.Write("エンジニアリング", "同時送信トリガ数", pTriggerNum.ToString(), fileStr);
                mClsIni.Write("エンジニアリング", "TCP/IP接続タイムアウト時間", pTCPIPTimeOut.ToString(), fileStr);
                mClsIni.Write("エンジニアリング", "メールタイムアウト時間", pSmtpTimeOut.ToString(), fileStr);

                // 暗号化して出力
                ck.EncryptFile(fileStr, localPath, PSR);

                //一時ファイルを削除
                if (File.Exists(fileStr))
                {
                    // Reached only after encryption succeeds; an exception before this point
                    // leaves receiver.ini in the default settings folder.
                    FileInfo file = new FileInfo(fileStr);
                    file.Delete();
                }

                //操作履歴への書き込み
                m_dbthread.OperationHistoryThread(
                    m_data.User.UserID,
                    m_data.User.FullName,
                    "受信器設定",
                    m_Receiver.ID,
                    m_Receiver.Name,
                    "受信器設定をファイルに保存",
                    m_data.User.Comment,
                    "[保存したファイルパス]\r\n" + localPath
                );

                m_msg.MessageShowDefault1(
                    this,
                    "現在表示されている設定を保存しました。",
                    "受信器設定",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk
                );
            }
            catch (Exception ex)
            {
                // Logs under the handler's name before showing the failure message; the user is
                // not told which step failed.
                m_debug.DebugLog("btnFileSave_Click", ex);

                m_msg.MessageShowDefault1(
                    this,
                    "設定の保存に失敗しました。",
                    "受信器設定",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
            }
        }

        #endregion
    }
}
