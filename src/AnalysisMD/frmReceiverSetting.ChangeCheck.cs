/*
 * Builds a text summary of every setting that differs between two receiver configurations: the one
 * read from the device and the one about to be written. Each change becomes one "old → new" line
 * ending in CRLF. ReceiverSettingChangeCheck compares the scalar fields in a fixed order.
 * Per-transmitter assignment changes are gathered into separate section buffers first, then
 * spliced in at set points, so each section appears once under its own header. MACDisplay formats
 * MAC filter entries. The form's cmbMacLockTime list supplies display text for the lock-time
 * setting. When nothing differs, the result is an empty string.
 */
using System.Data;
using System.Text;
using System.Windows.Forms;
using AnalysisMD.ctl;
using System.Text.RegularExpressions;

namespace AnalysisMD
{
  public partial class frmReceiverSetting : ChildForm
  {
    /// <summary>
    /// Returns the accumulated change text, or an empty string if no compared field differs. Every
    /// array loop runs over the readreceiver array's length and indexes the writereceiver array
    /// with the same index. So each write array must have at least as many elements as its read
    /// counterpart. The Mails array also must not be longer than the five per-destination buffers
    /// in message3.
    /// </summary>
    private string ReceiverSettingChangeCheck(ReceiverData readreceiver, ReceiverData writereceiver)
    {
      string message = string.Empty;

      //受信器接点設定
      if (readreceiver.Point1 != writereceiver.Point1)
      {
        message += "接点1：";
        // Values are joined through implicit string conversion, so each line shows the raw stored
        // value, not a localized label.
        message += readreceiver.Point1 + " → " + writereceiver.Point1 + "\r\n";
      }
      if (readreceiver.Point2 != writereceiver.Point2)
      {
        message += "接点2：";
        message += readreceiver.Point2 + " → " + writereceiver.Point2 + "\r\n";
      }
      if (readreceiver.PointAction != writereceiver.PointAction)
      {
        message += "接点動作：";
        message += readreceiver.PointAction + " → " + writereceiver.PointAction + "\r\n";
      }
      if (readreceiver.Polarity != writereceiver.Polarity)
      {
        message += "通常時出力論理設定：";
        message += readreceiver.Polarity + " → " + writereceiver.Polarity + "\r\n";
      }

      // The read and write transmitter arrays are compared index by index, so entry i on both
      // sides is taken to be the same transmitter.
      TransmitterData[] readTransmitter = readreceiver.Transmitter;         //読込データの送信器情報
      TransmitterData[] writeTransmitter = writereceiver.Transmitter;       //書込データの送信器情報
      // message0 holds Point1 assignment changes, message1 holds Point2 changes and message2 holds
      // monitoring changes. Each message3[k] holds mail-destination k+1 changes. Each buffer gets
      // its header only on its first change, so a buffer that stays empty adds nothing when
      // appended.
      string message0 = string.Empty;
      string message1 = string.Empty;
      string message2 = string.Empty;
      string[] message3 = new string[5];
      // The buffers must start as string.Empty, not null. The header checks compare with
      // string.Empty, and a null entry would fail that test and lose its header.
      for (int j = 0; j < message3.Length; j++)
      {
        message3[j] = string.Empty;
      }
      //送信器ループ
      for (int i = 0; i < readTransmitter.Length; i++)
      {
        //接点1割当
        if (readTransmitter[i].Point1 != writeTransmitter[i].Point1)
        {
          // Example: if transmitters with IDs 26 and 43 both change Point1, the section is the
          // header line, then "…ID 1A：…" and "…ID 2B：…". "X" prints the ID in uppercase
          // hexadecimal.
          if (message0 == string.Empty) message0 += "[" + Strings.GetString("Point1") + "]\r\n";
          message0 += Strings.GetString("Transmitter") + "ID " + readTransmitter[i].ID.ToString("X") + "：";
          // The two booleans are known to differ here, so a true read value means the written
          // value is false. Only the read side needs testing to choose the direction.
          if (readTransmitter[i].Point1) message0 += Strings.GetString("Valid") + " → " + Strings.GetString("Invalid") + "\r\n";
          else message0 += Strings.GetString("Invalid") + " → " + Strings.GetString("Valid") + "\r\n";
        }
        //接点2割当
        if (readTransmitter[i].Point2 != writeTransmitter[i].Point2)
        {
          if (message1 == string.Empty) message1 += "[" + Strings.GetString("Point2") + "]\r\n";
          message1 += Strings.GetString("Transmitter") + "ID " + readTransmitter[i].ID.ToString("X") + "：";
          if (readTransmitter[i].Point2) message1 += Strings.GetString("Valid") + " → " + Strings.GetString("Invalid") + "\r\n";
          else message1 += Strings.GetString("Invalid") + " → " + Strings.GetString("Valid") + "\r\n";
        }
        //モニタリング
        if (readTransmitter[i].IsMonitor != writeTransmitter[i].IsMonitor)
        {
          if (message2 == string.Empty) message2 += "[" + Strings.GetString("MonitoringAssignment") + "]\r\n";
          message2 += Strings.GetString("Transmitter") + "ID " + readTransmitter[i].ID.ToString("X") + "：";
          if (readTransmitter[i].IsMonitor) message2 += Strings.GetString("Valid") + " → " + Strings.GetString("Invalid") + "\r\n";
          else message2 += Strings.GetString("Invalid") + " → " + Strings.GetString("Valid") + "\r\n";
        }
        //メール割当
        if (readTransmitter[i].IsMail1 != writeTransmitter[i].IsMail1)
        {
          if (message3[0] == string.Empty)
          {
            message3[0] += "[" + Strings.GetString("DestinationNo1") + "]\r\n";
          }
          // Same line layout as the sections above, built with string.Format. The header key
          // differs per destination number.
          message3[0] += string.Format("{0} {1}：", Strings.GetString("Transmitter") + "ID", readTransmitter[i].ID.ToString("X"));
          if (readTransmitter[i].IsMail1) message3[0] += string.Format("{0} → {1}\r\n", Strings.GetString("Valid"), Strings.GetString("Invalid"));
          else message3[0] += string.Format("{0} → {1}\r\n", Strings.GetString("Invalid"), Strings.GetString("Valid"));
        }
        if (readTransmitter[i].IsMail2 != writeTransmitter[i].IsMail2)
        {
          if (message3[1] == string.Empty)
          {
            message3[1] += "[" + Strings.GetString("DestinationNo2") + "]\r\n";
          }
          message3[1] += string.Format("{0} {1}：", Strings.GetString("Transmitter") + "ID", readTransmitter[i].ID.ToString("X"));
          if (readTransmitter[i].IsMail2) message3[1] += string.Format("{0} → {1}\r\n", Strings.GetString("Valid"), Strings.GetString("Invalid"));
          else message3[1] += string.Format("{0} → {1}\r\n", Strings.GetString("Invalid"), Strings.GetString("Valid"));
        }
        if (readTransmitter[i].IsMail3 != writeTransmitter[i].IsMail3)
        {
          if (message3[2] == string.Empty)
          {
            message3[2] += "[" + Strings.GetString("DestinationNo3") + "]\r\n";
          }
          message3[2] += string.Format("{0} {1}：", Strings.GetString("Transmitter") + "ID", readTransmitter[i].ID.ToString("X"));
          if (readTransmitter[i].IsMail3) message3[2] += string.Format("{0} → {1}\r\n", Strings.GetString("Valid"), Strings.GetString("Invalid"));
          else message3[2] += string.Format("{0} → {1}\r\n", Strings.GetString("Invalid"), Strings.GetString("Valid"));
        }
        if (readTransmitter[i].IsMail4 != writeTransmitter[i].IsMail4)
        {
          if (message3[3] == string.Empty)
          {
            message3[3] += "[" + Strings.GetString("DestinationNo4") + "]\r\n";
          }
          message3[3] += string.Format("{0} {1}：", Strings.GetString("Transmitter") + "ID", readTransmitter[i].ID.ToString("X"));
          if (readTransmitter[i].IsMail4) message3[3] += string.Format("{0} → {1}\r\n", Strings.GetString("Valid"), Strings.GetString("Invalid"));
          else message3[3] += string.Format("{0} → {1}\r\n", Strings.GetString("Invalid"), Strings.GetString("Valid"));
        }
        if (readTransmitter[i].IsMail5 != writeTransmitter[i].IsMail5)
        {
          if (message3[4] == string.Empty)
          {
            message3[4] += "[" + Strings.GetString("DestinationNo5") + "]\r\n";
          }
          message3[4] += string.Format("{0} {1}：", Strings.GetString("Transmitter") + "ID", readTransmitter[i].ID.ToString("X"));
          if (readTransmitter[i].IsMail5) message3[4] += string.Format("{0} → {1}\r\n", Strings.GetString("Valid"), Strings.GetString("Invalid"));
          else message3[4] += string.Format("{0} → {1}\r\n", Strings.GetString("Invalid"), Strings.GetString("Valid"));
        }
      }
      // The Point1 and Point2 sections go straight after the contact settings, ahead of the
      // warning-mail line.
      message += message0 + message1;

      //警報メール
      if (readreceiver.IsWarningMail != writereceiver.IsWarningMail)
      {
        message += "警報メール：";
        if (readreceiver.IsWarningMail) message += "ON → OFF\r\n";
        else message += "OFF → ON\r\n";
      }

      //無線通信失敗による警報出力
      if (readreceiver.InterruptionCount != writereceiver.InterruptionCount)
      {
        message += "無線通信失敗による警報出力：";
        string readCount = string.Empty;
        if (readreceiver.InterruptionCount == 0) readCount = "警報出力しない";
        else readCount = "警報出力する\u3000通信失敗回数" + readreceiver.InterruptionCount.ToString() + "回 ";
        string writeCount = string.Empty;
        if (writereceiver.InterruptionCount == 0) writeCount = "警報出力しない";
        else writeCount = "警報出力する\u3000通信失敗回数" + writereceiver.InterruptionCount.ToString() + "回 ";
        message += readCount + " → " + writeCount + "\r\n";
      }

      //モニタリング周期
      if (readreceiver.Monitor != writereceiver.Monitor)
      {
        message += "モニタリング周期：";
        message += readreceiver.Monitor + " → " + writereceiver.Monitor + "\r\n";
      }
      // The monitoring-assignment section follows the monitoring period line so the two monitoring
      // items stay together.
      message += message2;

      //キーロック
      if (readreceiver.IsKeyLockConnect != writereceiver.IsKeyLockConnect)
      {
        message += "CONNECTキーのロック：";
        // For every key lock, true is shown as 有効 and false as 無効. Only the read value picks the
        // direction, because the two values differ.
        if (readreceiver.IsKeyLockConnect) message += "有効 → 無効\r\n";
        else message += "無効 → 有効\r\n";
      }
      if (readreceiver.IsKeyLockAlarmClear != writereceiver.IsKeyLockAlarmClear)
      {
        message += "ALARMCLEARキーのロック：";
        if (readreceiver.IsKeyLockAlarmClear) message += "有効 → 無効\r\n";
        else message += "無効 → 有効\r\n";
      }
      if (readreceiver.IsKeyLockMail != writereceiver.IsKeyLockMail)
      {
        message += "TEST MAILキーのロック：";
        if (readreceiver.IsKeyLockMail) message += "有効 → 無効\r\n";
        else message += "無効 → 有効\r\n";
      }
      if (readreceiver.IsKeyLockReset != writereceiver.IsKeyLockReset)
      {
        message += "RESETのロック：";
        if (readreceiver.IsKeyLockReset) message += "有効 → 無効\r\n";
        else message += "無効 → 有効\r\n";
      }
      if (readreceiver.IsKeyLockNetwork != writereceiver.IsKeyLockNetwork)
      {
        message += "ネットワーク初期化のロック：";
        if (readreceiver.IsKeyLockNetwork) message += "有効 → 無効\r\n";
        else message += "無効 → 有効\r\n";
      }
      if (readreceiver.IsKeyLockInit != writereceiver.IsKeyLockInit)
      {
        message += "工場出荷初期化のロック：";
        if (readreceiver.IsKeyLockInit) message += "有効 → 無効\r\n";
        else message += "無効 → 有効\r\n";
      }

      //SNTP
      if (readreceiver.IsSntp != writereceiver.IsSntp)
      {
        message += "SNTPサーバと同期：";
        if (readreceiver.IsSntp) message += "同期する → 同期しない\r\n";
        else message += "同期しない → 同期する\r\n";
      }
      if (readreceiver.SntpServerPrimary != writereceiver.SntpServerPrimary)
      {
        message += "SNTPサーバ(優先)：";
        message += readreceiver.SntpServerPrimary + " → " + writereceiver.SntpServerPrimary + "\r\n";
      }
      if (readreceiver.SntpServerSecondary != writereceiver.SntpServerSecondary)
      {
        message += "SNTPサーバ(代替)：";
        message += readreceiver.SntpServerSecondary + " → " + writereceiver.SntpServerSecondary + "\r\n";
      }

      //IPアドレス
      if (readreceiver.IsDHCP != writereceiver.IsDHCP)
      {
        // This line reports only a switch of addressing mode. The address values themselves are
        // handled in the next block.
        if (readreceiver.IsDHCP) message += "DHCPサーバからIPアドレスを自動的に取得する → 次のIPアドレスを使う\r\n";
        else message += "次のIPアドレスを使う → DHCPサーバからIPアドレスを自動的に取得する\r\n";
      }
      // Static address fields are compared only when the written configuration uses a fixed
      // address. When switching to DHCP, any leftover differences in IP, mask or gateway are not
      // listed.
      if (!writereceiver.IsDHCP)
      {
        if (readreceiver.IP != writereceiver.IP)
        {
          message += "IPアドレス：";
          message += readreceiver.IP + " → " + writereceiver.IP + "\r\n";
        }
        if (readreceiver.SubnetMask != writereceiver.SubnetMask)
        {
          message += "サブネットマスク：";
          message += readreceiver.SubnetMask + " → " + writereceiver.SubnetMask + "\r\n";
        }
        if (readreceiver.DefaultGatewayIP != writereceiver.DefaultGatewayIP)
        {
          message += "デフォルトゲートウェイ：";
          message += readreceiver.DefaultGatewayIP + " → " + writereceiver.DefaultGatewayIP + "\r\n";
        }
      }

      //DNS
      if (readreceiver.IsDNS != writereceiver.IsDNS)
      {
        if (readreceiver.IsDNS) message += "DNSサーバのアドレスを自動的に取得する → 次のDNSサーバのアドレスを使う\r\n";
        else message += "次のDNSサーバのアドレスを使う → DNSサーバのアドレスを自動的に取得する\r\n";
      }
      // Same rule as for IP addressing: the manual DNS addresses are listed only when the written
      // configuration does not obtain DNS automatically.
      if (!writereceiver.IsDNS)
      {
        if (readreceiver.DnsPrimary != writereceiver.DnsPrimary)
        {
          message += "DNSサーバアドレス(優先)：";
          message += readreceiver.DnsPrimary + " → " + writereceiver.DnsPrimary + "\r\n";
        }
        if (readreceiver.DnsSecondary != writereceiver.DnsSecondary)
        {
          message += "DNSサーバアドレス(代替)：";
          message += readreceiver.DnsSecondary + " → " + writereceiver.DnsSecondary + "\r\n";
        }
      }

      //許可IPアドレス
      for (int i = 0; i < readreceiver.IpFiltering.Length; i++)
      {
        // If the enable flag changed, only the address on the enabled side is shown. If the slot
        // stayed enabled and its address changed, old and new addresses are shown. An address edit
        // on a slot that is disabled on both sides produces no line. Slot numbers are shown
        // one-based.
        if (readreceiver.IsIpFiltering[i] != writereceiver.IsIpFiltering[i])
        {
          message += "許可IPアドレス" + (i + 1).ToString() + "：";
          if (readreceiver.IsIpFiltering[i]) message += "有効 " + readreceiver.IpFiltering[i] + " → 無効\r\n";
          else message += "無効 → 有効 " + writereceiver.IpFiltering[i] + "\r\n";
        }
        else if (readreceiver.IsIpFiltering[i] && readreceiver.IpFiltering[i] != writereceiver.IpFiltering[i])
        {
          message += "許可IPアドレス" + (i + 1).ToString() + "：有効 ";
          message += readreceiver.IpFiltering[i] + " → " + writereceiver.IpFiltering[i] + "\r\n";
        }
      }

      //許可MACアドレス
      for (int i = 0; i < readreceiver.MACFiltering.Length; i++)
      {
        if (readreceiver.IsMACFiltering[i] != writereceiver.IsMACFiltering[i])
        {
          // Both MAC strings are formatted up front, even though each branch uses only one of
          // them.
          string readMac = MACDisplay(readreceiver.MACFiltering[i]);
          string writeMac = MACDisplay(writereceiver.MACFiltering[i]);
          message += "許可MACアドレス" + (i + 1).ToString() + "：";
          if (readreceiver.IsMACFiltering[i]) message += "有効 " + readMac + " → 無効\r\n";
          else message += "無効 → 有効 " + writeMac + "\r\n";
        }
        else if (readreceiver.MACFiltering[i] != writereceiver.MACFiltering[i] && readreceiver.IsMACFiltering[i])
        {
          string readMac = MACDisplay(readreceiver.MACFiltering[i]);
          string writeMac = MACDisplay(writereceiver.MACFiltering[i]);
          message += "許可MACアドレス" + (i + 1).ToString() + "：有効 ";
          message += readMac + " → " + writeMac + "\r\n";
        }
      }

      //SMTP
      if (readreceiver.SmtpServer != writereceiver.SmtpServer)
      {
        message += "SMTPサーバ：";
        message += readreceiver.SmtpServer + " → " + writereceiver.SmtpServer + "\r\n";
      }
      if (readreceiver.SmtpPort != writereceiver.SmtpPort)
      {
        message += "SMTPポート番号：";
        message += readreceiver.SmtpPort.ToString() + " → " + writereceiver.SmtpPort.ToString() + "\r\n";
      }
      if (readreceiver.FromAddress != writereceiver.FromAddress)
      {
        message += "電子メールアドレス：";
        // FromAddress is compared and printed through ToString, so its type only needs a
        // meaningful string form.
        message += readreceiver.FromAddress.ToString() + " → " + writereceiver.FromAddress.ToString() + "\r\n";
      }

      //認証
      bool readAuth = readreceiver.IsSmtp | readreceiver.IsPopbeforeSmtp;
      // Authentication counts as required when either SMTP authentication or POP-before-SMTP is
      // set. Three cases follow: the overall requirement changed; it stayed the same but the
      // IsSmtp flag flipped; or neither, in which case individual credential fields are compared.
      bool writeAuth = writereceiver.IsSmtp | writereceiver.IsPopbeforeSmtp;
      if (readAuth != writeAuth)
      {
        message += "SMTPサーバは認証が必要：";
        if (readAuth)
        {
          message += "必要 → 不必要\r\n";
        }
        else
        {
          message += "不必要 → 必要\r\n";
          // When authentication is switched on, IsSmtp takes precedence: if both flags are set,
          // only the SMTP details are listed. Password labels are printed with no value, so
          // credentials never appear in the text.
          if (writereceiver.IsSmtp)
          {
            message += "SMTP送信時認証：有効\r\n";
            message += "(ユーザID)：" + writereceiver.SmtpUserID + "\r\n";
            message += "(パスワード)：\r\n";
            message += "(接続の保護)：";
            // SSLTSL 0, 1 and 2 map to none, SSL/TLS and STARTTLS. Any other value appends nothing
            // before the line break.
            switch (writereceiver.SSLTSL)
            {
              case 0:
                message += "無し";
                break;
              case 1:
                message += "SSL/TLS";
                break;
              case 2:
                message += "STARTTLS";
                break;
            }
            message += "\r\n";
          }
          else
          {
            message += "POP before SMTP設定：有効\r\n";
            message += "(POPサーバ)：" + writereceiver.PopServer + "\r\n";
            message += "(POPポート番号)：" + writereceiver.PopPort + "\r\n";
            message += "(ユーザID)：" + writereceiver.PopUserId + "\r\n";
            message += "(パスワード)：\r\n";
          }
        }
      }
      else if (readreceiver.IsSmtp != writereceiver.IsSmtp)
      {
        message += "SMTP送信時認証：";
        if (readreceiver.IsSmtp)
        {
          message += "有効 → 無効\r\n";
        }
        else
        {
          message += "無効 → 有効\r\n";
          message += "(ユーザID)：" + writereceiver.SmtpUserID + "\r\n";
          message += "(パスワード)：\r\n";
          message += "(接続の保護)：";
          switch (writereceiver.SSLTSL)
          {
            case 0:
              message += "無し";
              break;
            case 1:
              message += "SSL/TLS";
              break;
            case 2:
              message += "STARTTLS";
              break;
          }
          message += "\r\n";
        }
        message += "POP before SMTP設定：";
        // The POP-before-SMTP line is built from the written flag alone. When it is off, the text
        // reads as being turned off. When it is on, the new POP details follow.
        if (!writereceiver.IsPopbeforeSmtp)
        {
          message += "有効 → 無効\r\n";
        }
        else
        {
          message += "無効 → 有効\r\n";
          message += "(POPサーバ)：" + writereceiver.PopServer + "\r\n";
          message += "(POPポート番号)：" + writereceiver.PopPort + "\r\n";
          message += "(ユーザID)：" + writereceiver.PopUserId + "\r\n";
          message += "(パスワード)：\r\n";
        }
      }
      else
      {
        // This branch runs whenever the authentication mode is unchanged, including when neither
        // side uses authentication. The smtpHeader and popHeader flags make each group's header
        // appear once, before its first changed field.
        bool smtpHeader = false;
        if (readreceiver.SmtpUserID != writereceiver.SmtpUserID)
        {
          if (!smtpHeader)
          {
            message += "SMTP送信時認証：有効\r\n";
            smtpHeader = true;
          }
          message += "(ユーザID)：";
          message += readreceiver.SmtpUserID.ToString() + " → " + writereceiver.SmtpUserID.ToString() + "\r\n";
        }
        if (readreceiver.SmtpPassword != writereceiver.SmtpPassword)
        {
          if (!smtpHeader)
          {
            message += "SMTP送信時認証：有効\r\n";
            smtpHeader = true;
          }
          // Password differences are reported only as "変更" (changed), never with either value.
          message += "(パスワード)：変更\r\n";
        }
        if (readreceiver.SSLTSL != writereceiver.SSLTSL)
        {
          if (!smtpHeader)
          {
            message += "SMTP送信時認証：有効\r\n";
            smtpHeader = true;
          }
          string readSsl = string.Empty;
          string writeSsl = string.Empty;
          // The same 0/1/2 mapping as above. An unknown value leaves an empty string on that side
          // of the arrow.
          switch (readreceiver.SSLTSL)
          {
            case 0:
              readSsl = "無し";
              break;
            case 1:
              readSsl = "SSL/TLS";
              break;
            case 2:
              readSsl = "STARTTLS";
              break;
          }
          switch (writereceiver.SSLTSL)
          {
            case 0:
              writeSsl = "無し";
              break;
            case 1:
              writeSsl = "SSL/TLS";
              break;
            case 2:
              writeSsl = "STARTTLS";
              break;
          }
          message += "(接続の保護)：";
          message += readSsl + " → " + writeSsl + "\r\n";
        }

        bool popHeader = false;
        if (readreceiver.PopServer != writereceiver.PopServer)
        {
          if (!popHeader)
          {
            message += "POP before SMTP設定：有効\r\n";
            popHeader = true;
          }
          message += "(POPサーバ)：";
          message += readreceiver.PopServer + " → " + writereceiver.PopServer + "\r\n";
        }
        if (readreceiver.PopPort != writereceiver.PopPort)
        {
          if (!popHeader)
          {
            message += "POP before SMTP設定：有効\r\n";
            popHeader = true;
          }
          message += "(POPポート番号)：";
          message += readreceiver.PopPort.ToString() + " → " + writereceiver.PopPort.ToString() + "\r\n";
        }
        if (readreceiver.PopUserId != writereceiver.PopUserId)
        {
          if (!popHeader)
          {
            message += "POP before SMTP設定：有効\r\n";
            popHeader = true;
          }
          message += "(ユーザID)：";
          message += readreceiver.PopUserId + " → " + writereceiver.PopUserId + "\r\n";
        }
        if (readreceiver.PopPassword != writereceiver.PopPassword)
        {
          if (!popHeader)
          {
            message += "POP before SMTP設定：有効\r\n";
            popHeader = true;
          }
          message += "(パスワード)：変更\r\n";
        }
      }

      //送信先
      MailSetting[] readMails = readreceiver.Mails;
      MailSetting[] writeMails = writereceiver.Mails;
      // Each destination's own changes come first, then its transmitter mail-assignment section
      // from message3[i]. Destination i therefore uses buffer i, which is why Mails must not
      // exceed five entries.
      for (int i = 0; i < readMails.Length; i++)
      {
        if (readMails[i].IsSendAddress != writeMails[i].IsSendAddress)
        {
          message += "送信先" + (i + 1).ToString() + "：";
          if (readMails[i].IsSendAddress) message += "有効 → 無効\r\n";
          else message += "無効 → 有効\r\n";
        }
        if (readMails[i].SendAddress != writeMails[i].SendAddress)
        {
          message += "送信先" + (i + 1).ToString() + "アドレス： ";
          message += readMails[i].SendAddress + " → " + writeMails[i].SendAddress + "\r\n";
        }
        message += message3[i];
      }

      //受信器アカウント
      if (readreceiver.Name != writereceiver.Name)
      {
        // The receiver ID is printed in uppercase hexadecimal, like the transmitter IDs.
        message += Strings.GetString("Receiver") + "ID：" + readreceiver.ID.ToString("X") + string.Format(" {0}：", Strings.GetString("AccountChange"));
        message += readreceiver.Name + " → " + writereceiver.Name + "\r\n";
      }

      //送信器アカウント
      for (int i = 0; i < readreceiver.TransmitterName.Length; i++)
      {
        if (readreceiver.TransmitterName[i] != writereceiver.TransmitterName[i])
        {
          // TransmitterName and Transmitter are parallel arrays: the ID for name i is taken from
          // the read configuration's transmitter at the same index.
          message += Strings.GetString("Transmitter") + "ID：" + readreceiver.Transmitter[i].ID.ToString("X") + string.Format(" {0}：", Strings.GetString("AccountChange"));
          message += readreceiver.TransmitterName[i] + " → " + writereceiver.TransmitterName[i] + "\r\n";
        }
      }

      //グループアカウント
      for (int i = 0; i < readreceiver.GroupName.Length; i++)
      {
        if (readreceiver.GroupName[i] != writereceiver.GroupName[i])
        {
          // Group numbers are printed one-based, so index 0 appears as 1.
          message += Strings.GetString("Group") + Strings.GetString("NoData") + "：" + (i + 1) + string.Format(" {0}：", Strings.GetString("AccountChange"));
          message += readreceiver.GroupName[i] + " → " + writereceiver.GroupName[i] + "\r\n";
        }
      }
      //受信器通信ポート
      if (readreceiver.TCPPort != writereceiver.TCPPort)
      {
        message += Strings.GetString("ReceiverCommunicationPort") + "：" + readreceiver.TCPPort + " → ";
        message += writereceiver.TCPPort + "\r\n";
      }

      //SNTP同期時刻
      if (readreceiver.SntpTime != writereceiver.SntpTime)
      {
        message += Strings.GetString("SNTPinquiryTime") + "：";
        // The full values are compared, but only the time of day is shown in 24-hour HH:mm:ss
        // form.
        message += readreceiver.SntpTime.ToString("HH:mm:ss") + " → " + writereceiver.SntpTime.ToString("HH:mm:ss") + "\r\n";
      }

      //同時通報数
      if (readreceiver.TriggerNum != writereceiver.TriggerNum)
      {
        message += Strings.GetString("SimultaneousTransmissionTriggerNumber") + "：";
        message += readreceiver.TriggerNum + " → " + writereceiver.TriggerNum + "\r\n";
      }

      //MACアドレスによるロック時間
      if (readreceiver.MacLockTime != writereceiver.MacLockTime)
      {
        message += Strings.GetString("LockTimeMacAddress") + "：";
        // MacLockTime is used as an index into the combo box items, so it must be a valid item
        // index for cmbMacLockTime. Each side is shown by the text of the item it selects rather
        // than by the raw number.
        message += cmbMacLockTime.Items[readreceiver.MacLockTime].ToString();
        message += " → ";
        message += cmbMacLockTime.Items[writereceiver.MacLockTime].ToString() + "\r\n";
      }

      return message;
    }

    /// <summary>
    /// Splits a hex string into up to six two-character pairs joined by hyphens. "0011AABBCCDD"
    /// becomes "00-11-AA-BB-CC-DD". Only complete pairs are taken, and characters beyond the
    /// twelfth are ignored. For a shorter input, every pair before the sixth keeps its hyphen:
    /// "001122" gives "00-11-22-", "00112" gives "00-11-" and an empty string gives an empty
    /// result.
    /// </summary>
    private string MACDisplay(string mac)
    {
      string strBody = string.Empty;
      char[] tmp_mac = mac.ToCharArray();
      string sendmac = string.Empty;

      for (int i = 0; i < 6; i++)
      {
        // Pair i spans characters 2i and 2i+1, so the string needs at least 2i+2 characters.
        // Example: pair 2 needs a length of 6 or more.
        if (mac.Length >= ((i * 2) + 2))
        {
          sendmac = mac.Substring((i * 2), 2);

          // Only the sixth pair (i == 5) is written without a trailing hyphen.
          if (i != 5)
          {
            strBody += sendmac + "-";
          }
          else
          {
            strBody += sendmac;
          }
        }
      }
      return strBody;
    }
  }
}
