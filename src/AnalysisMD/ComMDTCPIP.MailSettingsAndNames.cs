/*
 * Builds Modbus-TCP-style request frames for a receiver unit's clock, mail, SMTP/POP, name and
 * mail-history settings, passes each frame to ReceiveWait, and decodes the replies into a
 * ReceiverData or into an array the caller supplies. Every frame starts with the same header: zero
 * transaction and protocol IDs, a length, the unit number ReceiverNo, a function code, a start
 * register set through AddReference, and a register count. Multi-register writes add a byte count
 * at offset 12 and carry their data from offset 13. Each Read method calls its parser only when
 * ReceiveWait returns an empty string, and the parsers here all read the shared m_bytbuf, where
 * register data begins at byte 9. Values are packed as big-endian 16-bit words, fixed 64-byte
 * ASCII slots or 32-byte code page 932 slots; unused bytes are zero and are dropped on decoding.
 */
using System;
using System.Text;
using System.Collections;
using System.IO.Ports;
using System.Windows.Forms;

namespace AnalysisMD
{
    public partial class ComMDTCPIP
    {
        #region "通信処理回りのHeaderの作成"
        //########メソッド############################################################################
        //機能    ：時計設定の受信解析
        //入力    ：ReceiverData構造体
        //戻り値  ：なし
        //機能説明：受信データを解析して、時計設定の設定値を構造体にセットします

        //時計設定読み込み
        public void ReceiveClockSetting(ReceiverData receiver)
        {
            //メッセージ本文取得
            Byte[] bytbuf = (Byte[])m_bytbuf.ToArray(typeof(Byte));

            // Bytes 9 and 10 hold the first register. SNTP counts as on only when that register is
            // exactly 1, so any other value, such as 0 or 2, reads as off.
            int tempdata = TwoByteToInt32(bytbuf[9], bytbuf[10]);
            receiver.IsSntp = Convert.ToBoolean((tempdata == 1) ? true : false);

            //プライマリSNTPサーバアドレスのASCIIコード化.
            char chr;
            // Both names are cleared before the loop appends to them, so text from an earlier read
            // cannot carry over.
            receiver.SntpServerPrimary = string.Empty;
            receiver.SntpServerSecondary = string.Empty;

            // A single pass walks both 64-byte slots side by side: primary at bytes 11–74 and
            // secondary at 75–138. A zero byte is skipped rather than treated as the end of the
            // string. Each other byte becomes the char with the same code, so only single-byte
            // text comes through intact.
            for (int i = 0; i < 64; i++)
            {
                Byte chk = bytbuf[11 + i];
                if (chk > 0)
                {
                    chr = (char)chk;
                    receiver.SntpServerPrimary += chr.ToString();
                }
                //セカンダリSNTPサーバアドレスのASCIIコード化.
                chk = bytbuf[75 + i];
                if (chk > 0)
                {
                    chr = (char)chk;
                    receiver.SntpServerSecondary += chr.ToString();
                }
            }

            //SNTPサーバ時刻
            TimeSpan ts = new TimeSpan();

            // Bytes 139–140 hold the SNTP time as minutes past midnight, in the same form
            // ClockSettingWrite sends.
            tempdata = TwoByteToInt32(bytbuf[139], bytbuf[140]);
            //時刻は、起動デフォルト値 かつ 時刻なし 表示では、０時取得。
            if ((tempdata == ModbusCommand.DummyData)
                || (tempdata == 0x7F00))
            {
                // DummyData and 0x7F00 are handled the same way: SntpTime becomes today's date at
                // 00:00:00.
                receiver.SntpTime = DateTime.Parse("00:00:00");
            }
            else if (tempdata < 1500)
            {
                // Values from 0 to 1499 are folded into one day with % 1440, so 90 gives 01:30:00
                // and 1450 gives 00:10:00. A value of 1500 or more that is not one of the two
                // markers leaves SntpTime as it was.
                ts = new TimeSpan(0, tempdata % 1440, 0);

                // For spans under a day, TimeSpan.ToString gives hh:mm:ss, which matches the
                // HH:mm:ss pattern. The parsed DateTime carries today's date.
                receiver.SntpTime = DateTime.ParseExact(ts.ToString(), "HH:mm:ss", null);
            }
        }

        //時計設定書き込み
        public string ClockSettingWrite(ReceiverData receiver)
        {
            //Consoleに情報提供
            string msg = "[時計設定書き込み]";

            //送信メッセージ作成
            byte[] bytbuf = new byte[151];   //Header13Byte + Message138Byte

            // Transaction ID and protocol ID are sent as zero in every frame this class builds
            // here.
            bytbuf[0] = 0x00;    //トランザクションID(00)
            bytbuf[1] = 0x00;    //トランザクションID(00)

            //プロトコルID(8000)
            bytbuf[2] = 0x00;
            bytbuf[3] = 0x00;

            //メッセージ長
            bytbuf[4] = 0x00;
            // MessageLength receives the whole buffer, so the array must be sized to the exact
            // frame: 13 header bytes plus 138 data bytes in this method.
            bytbuf[5] = MessageLength(bytbuf);    //バイト数

            bytbuf[6] = ReceiverNo;    //ユニットID
            // PRESETMULTI writes a register block starting at register 7500. Bytes 8 and 9 are the
            // only header bytes this method does not set itself; they are left to AddReference.
            bytbuf[7] = PRESETMULTI;    //Function(16)

            //Reference指定
            AddReference(bytbuf, 7500);

            //データ個数
            bytbuf[10] = 0x00;
            // 0x0045 is 69 registers. The byte count that follows, 0x8A = 138, must stay twice the
            // register count and must match the buffer size.
            bytbuf[11] = 0x45;

            bytbuf[12] = 0x8A;

            //テレグラムに代入
            int stindex = 13;

            //時計設定
            bytbuf[stindex + 0] = 0x00;
            // Register 0 carries the SNTP flag as 0 or 1 in its low byte, which is the value
            // ReceiveClockSetting tests with == 1.
            bytbuf[stindex + 1] = Convert.ToByte(receiver.IsSntp);

            //プライマリアドレスのサイズ分をセットする
            char[] chAry = receiver.SntpServerPrimary.ToCharArray();
            // Each server name fills a 64-byte slot, at data offsets 2 and 66, which match reply
            // bytes 11 and 75. Unused bytes stay zero from allocation, and the reader skips them.
            // A name must be at most 64 characters, each with a code below 256, because
            // Convert.ToByte(char) throws OverflowException above 255.
            for (int i = 0; i < chAry.Length; i++)
            {
                bytbuf[stindex + 2 + i] = Convert.ToByte(chAry[i]);
            }

            //セカンダリアドレスのサイズ分をセットする
            chAry = receiver.SntpServerSecondary.ToCharArray();
            for (int i = 0; i < chAry.Length; i++)
            {
                bytbuf[stindex + 64 + 2 + i] = Convert.ToByte(chAry[i]);
            }

            //SNTPサーバ時刻
            TimeSpan ts = new TimeSpan(receiver.SntpTime.Hour, receiver.SntpTime.Minute, 0);

            // Only hour and minute are sent, as minutes past midnight, big-endian at data offsets
            // 130–131. For example, 13:45 gives 825, written as 0x03 then 0x39. The last six of
            // the 138 data bytes stay zero.
            int tempdata = System.Convert.ToInt32(ts.TotalMinutes);
            bytbuf[stindex + 130] = Convert.ToByte((tempdata >> 8) & 0xff);
            bytbuf[stindex + 131] = Convert.ToByte(tempdata & 0xff);

            // ReceiveWait sends the frame, and its returned text is passed straight back. The read
            // methods in this class treat an empty string as success.
            string errmsg = ReceiveWait(bytbuf, msg, "Write");

            return errmsg;
        }
        #endregion
        #region "メール設定１"
        //########メソッド############################################################################
        //機能    ：メール設定１の読み込み
        //入力    ：ReceiverData構造体
        //戻り値  ：エラーメッセージ
        //機能説明：メール設定１を読み込み、設定値を構造体にセットします

        //メール設定読み込み
        public string MailSetting1Read(ReceiverData receiver)
        {
            //Consoleに情報提供
            string msg = "[メール設定１読み込み]";

            //送信メッセージ作成
            byte[] bytbuf = new byte[12];

            bytbuf[0] = 0x00;    //トランザクションID(00)
            bytbuf[1] = 0x00;    //トランザクションID(00)

            //プロトコルID(8000)
            bytbuf[2] = 0x00;
            bytbuf[3] = 0x00;

            //メッセージ長
            bytbuf[4] = 0x00;
            // A read request has a fixed length of 6: unit ID, function, two reference bytes and
            // two count bytes.
            bytbuf[5] = 6;    //バイト数

            bytbuf[6] = ReceiverNo;    //ユニットID
            bytbuf[7] = HOLDINGREGISTER;    //Function(3)

            //Reference指定
            AddReference(bytbuf, 6500);

            //データ個数
            bytbuf[10] = 0x00;
            // 0x62 is 98 registers (196 bytes) from register 6500: the warning flag, the
            // send-enable bits and three 64-byte addresses (2 + 2 + 192 bytes).
            bytbuf[11] = 0x62;

            string errmsg = ReceiveWait(bytbuf, msg, "Read");

            // The parser takes its data from m_bytbuf rather than from a returned buffer. It runs
            // only after a successful exchange, so on error the receiver object is left untouched.
            if (errmsg == String.Empty)
            {
                ReceiveMailSetting1(receiver);
            }

            return errmsg;
        }

        //メール設定読み込み
        public void ReceiveMailSetting1(ReceiverData receiver)
        {
            //メッセージ本文取得
            Byte[] bytbuf = (Byte[])m_bytbuf.ToArray(typeof(Byte));

            // Warning mail is on only when bytes 9–10 equal exactly 1.
            int tempdata = TwoByteToInt32(bytbuf[9], bytbuf[10]);
            receiver.IsWarningMail = Convert.ToBoolean((tempdata == 1) ? true : false);

            // Bytes 11–12 hold one enable bit per mail slot, with bit i for Mails[i]. For example,
            // 0x0005 enables Mails[0] and Mails[2]. Every element of Mails gets its flag here,
            // including the two whose addresses come from ReceiveMailSetting2.
            tempdata = TwoByteToInt32(bytbuf[11], bytbuf[12]);
            for (int i = 0; i < receiver.Mails.Length; i++)
            {
                receiver.Mails[i].IsSendAddress = Convert.ToBoolean(((tempdata & (0x01 << i)) == (0x01 << i)) ? true : false);
            }

            //送信先1アドレスのASCIIコード化.
            char chr;
            // Only the first three addresses are in this block, at reply bytes 13, 77 and 141, 64
            // bytes each. Zero bytes are dropped, and each nonzero byte becomes one char.
            for (int j = 0; j < 3; j++)
            {
                receiver.Mails[j].SendAddress = string.Empty;
                for (int i = 0; i < 64; i++)
                {
                    Byte chk = bytbuf[13 + (j * 64) + i];
                    if (chk > 0)
                    {
                        chr = (char)chk;
                        receiver.Mails[j].SendAddress += chr.ToString();
                    }
                }
            }
        }

        //機能    ：メール設定１の書き込み
        //入力    ：ReceiverData構造体
        //戻り値  ：エラーメッセージ
        //機能説明：メール設定１の書き込み

        //メール設定書き込み
        public string MailSetting1Write(ReceiverData receiver)
        {
            //Consoleに情報提供
            string msg = "[メール設定１書き込み]";

            //送信メッセージ作成
            byte[] bytbuf = new byte[209];   //Header13Byte + Message196Byte

            bytbuf[0] = 0x00;    //トランザクションID(00)
            bytbuf[1] = 0x00;    //トランザクションID(00)

            //プロトコルID(8000)
            bytbuf[2] = 0x00;
            bytbuf[3] = 0x00;

            //メッセージ長
            bytbuf[4] = 0x00;
            bytbuf[5] = MessageLength(bytbuf);    //バイト数

            bytbuf[6] = ReceiverNo;    //ユニットID
            bytbuf[7] = PRESETMULTI;    //Function(16)

            //Reference指定
            AddReference(bytbuf, 6500);

            //データ個数
            bytbuf[10] = 0x00;
            bytbuf[11] = 0x62;

            // 196 data bytes equal 0x62 registers × 2. With the 13-byte header, that gives the
            // 209-byte buffer.
            bytbuf[12] = 196;

            //テレグラムに代入
            int stindex = 13;

            //警報設定
            bytbuf[stindex + 0] = 0x00;
            // The warning flag goes into the low byte of register 0 as 0 or 1.
            bytbuf[stindex + 1] = Convert.ToByte(receiver.IsWarningMail);

            bytbuf[stindex + 2] = 0x00;
            // The enable bits are summed into one byte; IsSendAddress values true, false, true
            // give 1 + 4 = 5. Only the low byte of register 1 is filled (stindex+2 stays zero), so
            // the encoding has room for eight slots.
            Byte tempbit = 0x00;

            //メール送信
            for (int i = 0; i < receiver.Mails.Length; i++)
            {
                tempbit += Convert.ToByte(Convert.ToByte(receiver.Mails[i].IsSendAddress) << (0 + i));
            }
            bytbuf[stindex + 3] = tempbit;

            //送信先アドレスの数分。
            for (int i = 0; i < 3; i++)
            {
                // Addresses go to 64-byte slots at data offsets 4, 68 and 132. These are the
                // positions ReceiveMailSetting1 reads as bytes 13, 77 and 141 of the reply. Each
                // address must be at most 64 characters, with codes below 256.
                char[] chAry = receiver.Mails[i].SendAddress.ToCharArray();
                for (int j = 0; j < chAry.Length; j++)
                {
                    bytbuf[stindex + 4 + (i * 64) + j] = Convert.ToByte(chAry[j]);
                }
            }

            string errmsg = ReceiveWait(bytbuf, msg, "Write");

            return errmsg;
        }
        #endregion
        #region "メール設定２"
        //########メソッド############################################################################
        //機能    ：メール設定２の読み込み
        //入力    ：ReceiverData構造体
        //戻り値  ：エラーメッセージ
        //機能説明：メール設定２を読み込み、設定値を構造体にセットします

        //メール設定読み込み
        public string MailSetting2Read(ReceiverData receiver)
        {
            //Consoleに情報提供
            string msg = "[メール設定２読み込み]";

            //送信メッセージ作成
            byte[] bytbuf = new byte[12];

            bytbuf[0] = 0x00;    //トランザクションID(00)
            bytbuf[1] = 0x00;    //トランザクションID(00)

            //プロトコルID(8000)
            bytbuf[2] = 0x00;
            bytbuf[3] = 0x00;

            //メッセージ長
            bytbuf[4] = 0x00;
            bytbuf[5] = 6;    //バイト数

            bytbuf[6] = ReceiverNo;    //ユニットID
            bytbuf[7] = HOLDINGREGISTER;    //Function(3)

            //Reference指定
            AddReference(bytbuf, 6598);

            //データ個数
            bytbuf[10] = 0x00;
            // Register 6598 is 6500 + 98, directly after mail block 1. 0x40 is 64 registers, or
            // 128 bytes, which is exactly two 64-byte addresses.
            bytbuf[11] = 0x40;

            string errmsg = ReceiveWait(bytbuf, msg, "Read");

            if (errmsg == String.Empty)
            {
                ReceiveMailSetting2(receiver);
            }
    
            return errmsg;
        }

        //メール設定読み込み
        public void ReceiveMailSetting2(ReceiverData receiver)
        {
            //メッセージ本文取得
            Byte[] bytbuf = (Byte[])m_bytbuf.ToArray(typeof(Byte));

            //送信先2アドレスのASCIIコード化.
            char chr;
            // This block has no flag word, so the two slots start right at reply bytes 9 and 73
            // and fill Mails[3] and Mails[4]. Mails must therefore hold at least five elements.
            for (int j = 0; j < 2; j++)
            {
                receiver.Mails[j + 3].SendAddress = string.Empty;
                for (int i = 0; i < 64; i++)
                {
                    Byte chk = bytbuf[9 + (j * 64) + i];
                    if (chk > 0)
                    {
                        chr = (char)chk;
                        receiver.Mails[j + 3].SendAddress += chr.ToString();
                    }
                }
            }
        }

        //機能    ：メール設定２の書き込み
        //入力    ：ReceiverData構造体
        //戻り値  ：エラーメッセージ
        //機能説明：メール設定２の書き込み

        //メール設定書き込み
        public string MailSetting2Write(ReceiverData receiver)
        {
            //Consoleに情報提供
            string msg = "[メール設定２書き込み]";

            //送信メッセージ作成
            byte[] bytbuf = new byte[13 + (64 * 2)];   //Header13Byte + Message128Byte

            bytbuf[0] = 0x00;    //トランザクションID(00)
            bytbuf[1] = 0x00;    //トランザクションID(00)

            //プロトコルID(8000)
            bytbuf[2] = 0x00;
            bytbuf[3] = 0x00;

            //メッセージ長
            bytbuf[4] = 0x00;
            // The buffer is 13 + 2 × 64 bytes, which matches the 64 registers and the byte count
            // of 128 set below.
            bytbuf[5] = MessageLength(bytbuf);    //バイト数

            bytbuf[6] = ReceiverNo;    //ユニットID
            bytbuf[7] = PRESETMULTI;    //Function(16)

            //Reference指定
            AddReference(bytbuf, 6598);

            //データ個数
            bytbuf[10] = 0x00;
            bytbuf[11] = 0x40;

            bytbuf[12] = 128;

            //テレグラムに代入
            int stindex = 13;

            //送信先アドレスの数分。
            for (int i = 0; i < 2; i++)
            {
                // Mails[3] and Mails[4] go to data offsets 0 and 64. Unlike block 1, nothing comes
                // in front of them.
                char[] chAry = receiver.Mails[i + 3].SendAddress.ToCharArray();
                for (int j = 0; j < chAry.Length; j++)
                {
                    bytbuf[stindex + (i * 64) + j] = Convert.ToByte(chAry[j]);
                }
            }

            string errmsg = ReceiveWait(bytbuf, msg, "Write");

            return errmsg;
        }
        #endregion
        #region "メール設定３"
        //########メソッド############################################################################
        //機能    ：メール設定３の読み込み
        //入力    ：ReceiverData構造体
        //戻り値  ：エラーメッセージ
        //機能説明：メール設定３を読み込み、設定値を構造体にセットします

        //メール設定読み込み
        public string MailSetting3Read(ReceiverData receiver)
        {
            //Consoleに情報提供
            string msg = "[メール設定３読み込み]";

            //送信メッセージ作成
            byte[] bytbuf = new byte[12];

            bytbuf[0] = 0x00;    //トランザクションID(00)
            bytbuf[1] = 0x00;    //トランザクションID(00)

            //プロトコルID(8000)
            bytbuf[2] = 0x00;
            bytbuf[3] = 0x00;

            //メッセージ長
            bytbuf[4] = 0x00;
            bytbuf[5] = 6;    //バイト数

            bytbuf[6] = ReceiverNo;    //ユニットID
            bytbuf[7] = HOLDINGREGISTER;    //Function(3)

            //Reference指定
            AddReference(bytbuf, 6700);

            //データ個数
            bytbuf[10] = 0x00;
            // 0x60 is 96 registers, or 192 bytes, from register 6700: SMTP server, user ID and
            // password, 64 bytes each.
            bytbuf[11] = 0x60;

            string errmsg = ReceiveWait(bytbuf, msg, "Read");

            if (errmsg == String.Empty)
            {
                ReceiveMailSetting3(receiver);
            }
            
            return errmsg;
        }

        //メール設定読み込み
        public void ReceiveMailSetting3(ReceiverData receiver)
        {
            //メッセージ本文取得
            Byte[] bytbuf = (Byte[])m_bytbuf.ToArray(typeof(Byte));

            //SMTPサーバ・ユーザID・パスワードのASCIIコード化.
            char chr;
            Byte chk = 0;
            // All three strings are reset first. A single loop over 64 positions then reads the
            // server from bytes 9–72, the user ID from 73–136 and the password from 137–200,
            // skipping zero bytes.
            receiver.SmtpServer = string.Empty;
            receiver.SmtpUserID = string.Empty;
            receiver.SmtpPassword = string.Empty;
            
            for (int i = 0; i < 64; i++)
            {
                chk = bytbuf[9 + i];
                if (chk > 0)
                {
                    chr = (char)chk;
                    receiver.SmtpServer += chr.ToString();
                }
                chk = bytbuf[73 + i];
                if (chk > 0)
                {
                    chr = (char)chk;
                    receiver.SmtpUserID += chr.ToString();
                }
                chk = bytbuf[137 + i];
                if (chk > 0)
                {
                    chr = (char)chk;
                    receiver.SmtpPassword += chr.ToString();
                }
            }
        }

        //機能    ：メール設定３の書き込み
        //入力    ：ReceiverData構造体
        //戻り値  ：エラーメッセージ
        //機能説明：メール設定３の書き込み

        //メール設定書き込み
        public string MailSetting3Write(ReceiverData receiver)
        {
            //Consoleに情報提供
            string msg = "[メール設定３書き込み]";

            //送信メッセージ作成
            byte[] bytbuf = new byte[13 + (64 * 3)];   //Header13Byte + Message192Byte

            bytbuf[0] = 0x00;    //トランザクションID(00)
            bytbuf[1] = 0x00;    //トランザクションID(00)

            //プロトコルID(8000)
            bytbuf[2] = 0x00;
            bytbuf[3] = 0x00;

            //メッセージ長
            bytbuf[4] = 0x00;
            bytbuf[5] = MessageLength(bytbuf);    //バイト数

            bytbuf[6] = ReceiverNo;    //ユニットID
            bytbuf[7] = PRESETMULTI;    //Function(16)

            //Reference指定
            AddReference(bytbuf, 6700);

            //データ個数
            bytbuf[10] = 0x00;
            bytbuf[11] = 0x60;

            // 192 bytes is three slots of 64, and the buffer is 13 + 192.
            bytbuf[12] = 192;

            //テレグラムに代入
            int stindex = 13;

            //SMTPサーバのサイズ分をセットする
            char[] chAry = receiver.SmtpServer.ToCharArray();
            // Server, user ID and password are copied to data offsets 0, 64 and 128. The slots
            // start zero-filled, so a shorter value reads back without trailing text. Each value
            // must be at most 64 characters, with codes below 256.
            for (int i = 0; i < chAry.Length; i++)
            {
                bytbuf[stindex + i] = Convert.ToByte(chAry[i]);
            }

            //ユーザIDのサイズ分をセットする
            chAry = receiver.SmtpUserID.ToCharArray();
            for (int i = 0; i < chAry.Length; i++)
            {
                bytbuf[stindex + 64 + i] = Convert.ToByte(chAry[i]);
            }

            //パスワードのサイズ分をセットする
            chAry = receiver.SmtpPassword.ToCharArray();
            for (int i = 0; i < chAry.Length; i++)
            {
                bytbuf[stindex + 128 + i] = Convert.ToByte(chAry[i]);
            }

            string errmsg = ReceiveWait(bytbuf, msg, "Write");

            return errmsg;
        }
        #endregion
        #region "メール設定４"
        //########メソッド############################################################################
        //機能    ：メール設定４の読み込み
        //入力    ：ReceiverData構造体
        //戻り値  ：エラーメッセージ
        //機能説明：メール設定４を読み込み、設定値を構造体にセットします

        //メール設定読み込み
        public string MailSetting4Read(ReceiverData receiver)
        {
            //Consoleに情報提供
            string msg = "[メール設定４読み込み]";

            //送信メッセージ作成
            byte[] bytbuf = new byte[12];

            bytbuf[0] = 0x00;    //トランザクションID(00)
            bytbuf[1] = 0x00;    //トランザクションID(00)

            //プロトコルID(8000)
            bytbuf[2] = 0x00;
            bytbuf[3] = 0x00;

            //メッセージ長
            bytbuf[4] = 0x00;
            bytbuf[5] = 6;    //バイト数

            bytbuf[6] = ReceiverNo;    //ユニットID
            bytbuf[7] = HOLDINGREGISTER;    //Function(3)

            //Reference指定
            AddReference(bytbuf, 6800);

            //データ個数
            bytbuf[10] = 0x00;
            // 0x31 is 49 registers, or 98 bytes, from register 6800: a 64-byte sender address, 16
            // bytes the parser ignores, then the auth, port and SSL/TLS words, and 12 bytes left
            // over.
            bytbuf[11] = 0x31;

            string errmsg = ReceiveWait(bytbuf, msg, "Read");

            if (errmsg == String.Empty)
            {
                ReceiveMailSetting4(receiver);
            }
            
            return errmsg;
        }

        //メール設定読み込み
        public void ReceiveMailSetting4(ReceiverData receiver)
        {
            //メッセージ本文取得
            Byte[] bytbuf = (Byte[])m_bytbuf.ToArray(typeof(Byte));

            //送信元アドレスのASCIIコード化.
            char chr;
            Byte chk = 0;
            // The sender address comes from bytes 9–72, and bytes 73–88 are not read.
            receiver.FromAddress = string.Empty;

            for (int i = 0; i < 64; i++)
            {
                chk = bytbuf[9 + i];
                if (chk > 0)
                {
                    chr = (char)chk;
                    receiver.FromAddress += chr.ToString();
                }
            }

            // Bytes 89–90 (data offset 80) hold the auth flags: bit 0 PLAIN, bit 1 LOGIN, bit 2
            // CRAM-MD5. For example, a value of 6 sets Login and CramMd5 and clears Plain.
            int tempdata = TwoByteToInt32(bytbuf[89], bytbuf[90]);
            receiver.IsSmtpAuthPlain = Convert.ToBoolean(((tempdata & 0x01) == 0x01) ? true : false);
            receiver.IsSmtpAuthLogin = Convert.ToBoolean(((tempdata & (0x01 << 1)) == (0x01 << 1)) ? true : false);
            receiver.IsSmtpAuthCramMd5 = Convert.ToBoolean(((tempdata & (0x01 << 2)) == (0x01 << 2)) ? true : false);

            // IsSmtp has no word of its own in this block. It is derived as true when any auth bit
            // is set, so a reply with no bits set turns it off.
            receiver.IsSmtp = receiver.IsSmtpAuthLogin || receiver.IsSmtpAuthPlain || receiver.IsSmtpAuthCramMd5;
            
            tempdata = TwoByteToInt32(bytbuf[91], bytbuf[92]);
            // Port and SSLTSL are taken as raw 16-bit values from bytes 91–92 and 93–94, with no
            // range check.
            receiver.SmtpPort = tempdata;

            tempdata = TwoByteToInt32(bytbuf[93], bytbuf[94]);
            receiver.SSLTSL = tempdata;
            
        }

        //機能    ：メール設定４の書き込み
        //入力    ：ReceiverData構造体
        //戻り値  ：エラーメッセージ
        //機能説明：メール設定４の書き込み

        //メール設定書き込み
        public string MailSetting4Write(ReceiverData receiver)
        {
            //Consoleに情報提供
            string msg = "[メール設定４書き込み]";

            //送信メッセージ作成
            byte[] bytbuf = new byte[111];   //Header13Byte + Message98Byte

            bytbuf[0] = 0x00;    //トランザクションID(00)
            bytbuf[1] = 0x00;    //トランザクションID(00)

            //プロトコルID(8000)
            bytbuf[2] = 0x00;
            bytbuf[3] = 0x00;

            //メッセージ長
            bytbuf[4] = 0x00;
            // 111 bytes is 13 header bytes plus 98 data bytes, which matches the 49 registers and
            // the byte count of 98.
            bytbuf[5] = MessageLength(bytbuf);    //バイト数

            bytbuf[6] = ReceiverNo;    //ユニットID
            bytbuf[7] = PRESETMULTI;    //Function(16)

            //Reference指定
            AddReference(bytbuf, 6800);

            //データ個数
            bytbuf[10] = 0x00;
            bytbuf[11] = 0x31;

            bytbuf[12] = 98;

            //テレグラムに代入
            int stindex = 13;

            //送信元アドレスのサイズ分をセットする
            char[] chAry = receiver.FromAddress.ToCharArray();
            // The sender address fills data offsets 0–63, and offsets 64–79 stay zero, as the
            // reader expects. It must be at most 64 characters, with codes below 256.
            for (int i = 0; i < chAry.Length; i++)
            {
                bytbuf[stindex + i] = Convert.ToByte(chAry[i]);
            }

            // Data offsets 80–81 form the auth word, read back from reply bytes 89–90. Plain adds
            // 1, Login adds 2 and CramMd5 adds 4, so Login plus CramMd5 gives 6. IsSmtp itself is
            // not written.
            bytbuf[stindex + 80] = 0x00;
            bytbuf[stindex + 81] = Convert.ToByte(Convert.ToByte(receiver.IsSmtpAuthPlain) + (Convert.ToByte(receiver.IsSmtpAuthLogin) << 0x01 & 0x02) + (Convert.ToByte(receiver.IsSmtpAuthCramMd5) << 0x02 & 0x04));
            // Port and SSLTSL are written big-endian; for example, port 587 gives 0x02, 0x4B. The
            // masks keep only the low 16 bits of each value.
            bytbuf[stindex + 82] = Convert.ToByte(receiver.SmtpPort >> 8 & 0xff);
            bytbuf[stindex + 83] = Convert.ToByte(receiver.SmtpPort & 0xff);
            bytbuf[stindex + 84] = Convert.ToByte(receiver.SSLTSL >> 8 & 0xff);
            bytbuf[stindex + 85] = Convert.ToByte(receiver.SSLTSL & 0xff);

            string errmsg = ReceiveWait(bytbuf, msg, "Write");

            return errmsg;
        }
        #endregion
        #region "メール設定５"
        //########メソッド############################################################################
        //機能    ：メール設定５の読み込み
        //入力    ：ReceiverData構造体
        //戻り値  ：エラーメッセージ
        //機能説明：メール設定５を読み込み、設定値を構造体にセットします

        //メール設定読み込み
        public string MailSetting5Read(ReceiverData receiver)
        {
            //Consoleに情報提供
            string msg = "[メール設定５読み込み]";

            //送信メッセージ作成
            byte[] bytbuf = new byte[12];

            bytbuf[0] = 0x00;    //トランザクションID(00)
            bytbuf[1] = 0x00;    //トランザクションID(00)

            //プロトコルID(8000)
            bytbuf[2] = 0x00;
            bytbuf[3] = 0x00;

            //メッセージ長
            bytbuf[4] = 0x00;
            bytbuf[5] = 6;    //バイト数

            bytbuf[6] = ReceiverNo;    //ユニットID
            bytbuf[7] = HOLDINGREGISTER;    //Function(3)

            //Reference指定
            AddReference(bytbuf, 6900);

            //データ個数
            bytbuf[10] = 0x00;
            // 0x62 is 98 registers, or 196 bytes, from register 6900: the flag word, three 64-byte
            // strings and the port word (2 + 192 + 2).
            bytbuf[11] = 0x62;

            string errmsg = ReceiveWait(bytbuf, msg, "Read");

            if (errmsg == String.Empty)
            {
                ReceiveMailSetting5(receiver);
            }
            
            return errmsg;
        }

        //メール設定読み込み
        public void ReceiveMailSetting5(ReceiverData receiver)
        {
            //メッセージ本文取得
            Byte[] bytbuf = (Byte[])m_bytbuf.ToArray(typeof(Byte));

            //POPサーバ・ユーザID・パスワードのASCIIコード化.
            char chr;
            Byte chk = 0;
            receiver.PopServer = string.Empty;
            receiver.PopUserId = string.Empty;
            receiver.PopPassword = string.Empty;

            // POP before SMTP is on only when bytes 9–10 equal exactly 1.
            int tempdata = TwoByteToInt32(bytbuf[9], bytbuf[10]);
            receiver.IsPopbeforeSmtp = Convert.ToBoolean((tempdata == 1) ? true : false);

            //パフォーマンス向上のためにforを一つにまとめ。
            for (int i = 0; i < 64; i++)
            {
                // A single loop covers all three strings: server at bytes 11–74, user ID at 75–138
                // and password at 139–202. Zero bytes are dropped.
                chk = bytbuf[11 + i];
                if (chk > 0)
                {
                    chr = (char)chk;
                    receiver.PopServer += chr.ToString();
                }
                chk = bytbuf[75 + i];
                if (chk > 0)
                {
                    chr = (char)chk;
                    receiver.PopUserId += chr.ToString();
                }
                chk = bytbuf[139 + i];
                if (chk > 0)
                {
                    chr = (char)chk;
                    receiver.PopPassword += chr.ToString();
                }
            }

            // The port follows the strings at bytes 203–204, which is data offset 194.
            tempdata = TwoByteToInt32(bytbuf[203], bytbuf[204]);
            receiver.PopPort = tempdata;
        }

        //機能    ：メール設定５の書き込み
        //入力    ：ReceiverData構造体
        //戻り値  ：エラーメッセージ
        //機能説明：メール設定５の書き込み

        //メール設定書き込み
        public string MailSetting5Write(ReceiverData receiver)
        {
            //Consoleに情報提供
            string msg = "[メール設定５書き込み]";

            //送信メッセージ作成
            byte[] bytbuf = new byte[209];   //Header13Byte + Message196Byte

            bytbuf[0] = 0x00;    //トランザクションID(00)
            bytbuf[1] = 0x00;    //トランザクションID(00)

            //プロトコルID(8000)
            bytbuf[2] = 0x00;
            bytbuf[3] = 0x00;

            //メッセージ長
            bytbuf[4] = 0x00;
            bytbuf[5] = MessageLength(bytbuf);    //バイト数

            bytbuf[6] = ReceiverNo;    //ユニットID
            bytbuf[7] = PRESETMULTI;    //Function(16)

            //Reference指定
            AddReference(bytbuf, 6900);

            //データ個数
            bytbuf[10] = 0x00;
            bytbuf[11] = 0x62;

            bytbuf[12] = 196;

            //テレグラムに代入
            int stindex = 13;

            //POP before SMTP設定
            bytbuf[stindex + 0] = 0x00;
            // Data offsets 0, 2, 66, 130 and 194 line up with the reader's byte positions 9, 11,
            // 75, 139 and 203.
            bytbuf[stindex + 1] = Convert.ToByte(Convert.ToByte(receiver.IsPopbeforeSmtp));

            //POPサーバのサイズ分をセットする
            char[] chAry = receiver.PopServer.ToCharArray();
            // Server, user ID and password must each be at most 64 characters, with codes below
            // 256, to stay inside their zero-filled slots.
            for (int i = 0; i < chAry.Length; i++)
            {
                bytbuf[stindex + 2 + i] = Convert.ToByte(chAry[i]);
            }

            //ユーザIDのサイズ分をセットする
            chAry = receiver.PopUserId.ToCharArray();
            for (int i = 0; i < chAry.Length; i++)
            {
                bytbuf[stindex + 64 + 2 + i] = Convert.ToByte(chAry[i]);
            }

            //パスワードのサイズ分をセットする
            chAry = receiver.PopPassword.ToCharArray();
            for (int i = 0; i < chAry.Length; i++)
            {
                bytbuf[stindex + 128 + 2 + i] = Convert.ToByte(chAry[i]);
            }

            // The port takes the last two of the 196 data bytes, big-endian; for example, 110
            // gives 0x00, 0x6E.
            bytbuf[stindex + 192 + 2] = Convert.ToByte((receiver.PopPort >> 8) & 0xff);
            bytbuf[stindex + 192 + 3] = Convert.ToByte(receiver.PopPort & 0xff);

            string errmsg = ReceiveWait(bytbuf, msg, "Write");

            return errmsg;
        }
        #endregion
        #region "テストメール送信"
        //########メソッド############################################################################
        //機能    ：テストメール送信する
        //入力    ：ReceiverData構造体
        //戻り値  ：エラーメッセージ
        //機能説明：受信器にテストメールの送信を指示します

        //テストメール送信
        public string TestMailWrite(ReceiverData receiver)
        {
            //Consoleに情報提供
            string msg = "[テストメール送信]";

            //送信メッセージ作成
            byte[] bytbuf = new byte[12];   // ヘッダ→６バイト　メッセージ→６バイト

            bytbuf[0] = 0x00;    //トランザクションID(00)
            bytbuf[1] = 0x00;    //トランザクションID(00)

            //プロトコルID(8000)
            bytbuf[2] = 0x00;
            bytbuf[3] = 0x00;

            //メッセージ長
            bytbuf[4] = 0x00;
            // The 12-byte frame has no byte-count field, because a single-register write ends with
            // the 2-byte value.
            bytbuf[5] = MessageLength(bytbuf);    //バイト数

            bytbuf[6] = ReceiverNo;    //ユニットID
            // PRESETSINGLE targets register 7100 alone. The two bytes after the reference are the
            // whole payload, here 0x0001.
            bytbuf[7] = PRESETSINGLE;    //Function(6)

            //Reference指定
            AddReference(bytbuf, 7100);

            //データ個数
            bytbuf[10] = 0x00;
            bytbuf[11] = 0x01;

            // Nothing is parsed from the reply; only ReceiveWait's message is returned.
            string errmsg = ReceiveWait(bytbuf, msg, "Write");

            return errmsg;
        }
        #endregion
        #region "SMTPサーバ応答待ち時間設定読み込み"
        //########メソッド############################################################################
        //機能    ：SMTPサーバ応答待ち時間設定読み込み
        //入力    ：ReceiverData構造体
        //戻り値  ：エラーメッセージ

        //SMTPサーバ応答待ち時間読み込み
        public string SMTPWaitTimeRead(ReceiverData receiver)
        {
            //Consoleに情報提供
            string msg = "[SMTPサーバからの応答待ち時間読み込み]";

            //送信メッセージ作成
            byte[] bytbuf = new byte[12];

            bytbuf[0] = 0x00;    //トランザクションID(00)
            bytbuf[1] = 0x00;    //トランザクションID(00)

            //プロトコルID(8000)
            bytbuf[2] = 0x00;
            bytbuf[3] = 0x00;

            //メッセージ長
            bytbuf[4] = 0x00;
            bytbuf[5] = 6;    //バイト数

            bytbuf[6] = ReceiverNo;    //ユニットID
            bytbuf[7] = HOLDINGREGISTER;    //Function(3)

            //Reference指定
            AddReference(bytbuf, 7010);    //447010

            //データ個数
            bytbuf[10] = 0x00;
            // One register is read from 7010. On success, ReceiveSMTPWaitTime copies it into
            // SmtpTimeOut.
            bytbuf[11] = 0x01;

            string errmsg = ReceiveWait(bytbuf, msg, "Read");
            if (errmsg == String.Empty)
            {
                ReceiveSMTPWaitTime(receiver);
            }

            return errmsg;
        }

        /// <summary>
        /// Stores the single register at bytes 9–10 as SmtpTimeOut, with no range check.
        /// </summary>
        private void ReceiveSMTPWaitTime(ReceiverData receiver)
        {
            //メッセージ本文取得
            Byte[] bytbuf = (Byte[])m_bytbuf.ToArray(typeof(Byte));

            //応答待ち時間
            int tempdata = TwoByteToInt32(bytbuf[9], bytbuf[10]);

            receiver.SmtpTimeOut = tempdata;
        }
        #endregion
        #region "SMTPサーバ応答待ち時間設定書込み"
        //機能    ：SMTPサーバ応答待ち時間設定書込み
        //入力    ：ReceiverData構造体
        //戻り値  ：エラーメッセージ

        //SMTPサーバ応答待ち時間書き込み
        public string SMTPWaitTimeWrite(ReceiverData receiver)
        {
            //Consoleに情報提供
            string msg = "[SMTPサーバからの応答待ち時間書き込み]";

            //送信メッセージ作成
            byte[] bytbuf = new byte[12];   // ヘッダ６バイト　メッセージ６バイト

            bytbuf[0] = 0x00;    //トランザクションID(00)
            bytbuf[1] = 0x00;    //トランザクションID(00)

            //プロトコルID(8000)
            bytbuf[2] = 0x00;
            bytbuf[3] = 0x00;

            //メッセージ長
            bytbuf[4] = 0x00;
            bytbuf[5] = MessageLength(bytbuf);    //バイト数

            bytbuf[6] = ReceiverNo;    //ユニットID
            bytbuf[7] = PRESETSINGLE;    //Function(6)

            //Reference指定
            AddReference(bytbuf, 7010);    //447010

            //設定値
            bytbuf[10] = 0x00;
            // Only the low byte of SmtpTimeOut is sent and the high byte is zero, so only values
            // from 0 to 255 round-trip. For example, 300 & 0xff is 44.
            bytbuf[11] = Convert.ToByte(receiver.SmtpTimeOut & 0xff);

            string errmsg = ReceiveWait(bytbuf, msg, "Write");

            return errmsg;
        }
        #endregion
        #region "受信器名称"
        /// <summary>
        /// Reads the receiver name as 16 registers (32 bytes) from register 430 and, on success,
        /// decodes it with ReceiveReceiverName.
        /// </summary>
        public string ReceiverNameRead(ReceiverData receiver)
        {
            //Consoleに情報提供
            string msg = "[受信器読み込み]";

            //送信メッセージ作成
            byte[] bytbuf = new byte[12];

            bytbuf[0] = 0x00;    //トランザクションID(00)
            bytbuf[1] = 0x00;    //トランザクションID(00)

            //プロトコルID(8000)
            bytbuf[2] = 0x00;
            bytbuf[3] = 0x00;

            //メッセージ長
            bytbuf[4] = 0x00;
            bytbuf[5] = 6;    //バイト数

            bytbuf[6] = ReceiverNo;    //ユニットID
            bytbuf[7] = HOLDINGREGISTER;    //Function(3)

            //Reference指定
            AddReference(bytbuf, 430);

            //データ個数
            bytbuf[10] = 0x00;
            bytbuf[11] = 16;

            string errmsg = ReceiveWait(bytbuf, msg, "Read");

            if (errmsg == String.Empty)
            {
                ReceiveReceiverName(receiver);
            }

            return errmsg;
        }

        /// <summary>
        /// Collects the nonzero bytes of the 32-byte slot at reply bytes 9–40 and decodes them with
        /// code page 932 (Shift_JIS), so Japanese double-byte names come through, unlike the ASCII
        /// slots. An all-zero slot leaves Name empty.
        /// </summary>
        private void ReceiveReceiverName(ReceiverData receiver)
        {
            //メッセージ本文取得
            Byte[] bytbuf = (Byte[])m_bytbuf.ToArray(typeof(Byte));

            receiver.Name = string.Empty;
            ArrayList aryBuf = new ArrayList();

            for (int i = 0; i < 32; i++)
            {
                Byte chk = bytbuf[9 + i];
                if (chk > 0)
                {
                    aryBuf.Add(chk);
                }
            }
            if (aryBuf.Count > 0)
            {
                Encoding enc = Encoding.GetEncoding(932);
                receiver.Name = enc.GetString((Byte[])(aryBuf.ToArray(typeof(Byte))));
            }
        }

        //機能    ：受信器名称書込
        //入力    ：ReceiverData構造体
        //戻り値  ：エラーメッセージ

        //受信器名称書き込み
        public string ReceiverNameWrite(ReceiverData receiver)
        {
            //Consoleに情報提供
            string msg = "[受信器名称書き込み]";

            //送信メッセージ作成
            byte[] bytbuf = new byte[13 + 32];   // Header13バイト　Message32バイト

            bytbuf[0] = 0x00;    //トランザクションID(00)
            bytbuf[1] = 0x00;    //トランザクションID(00)

            //プロトコルID(8000)
            bytbuf[2] = 0x00;
            bytbuf[3] = 0x00;

            //メッセージ長
            bytbuf[4] = 0x00;
            bytbuf[5] = MessageLength(bytbuf);    //バイト数

            bytbuf[6] = ReceiverNo;    //ユニットID
            bytbuf[7] = PRESETMULTI;    //Function(16)

            //Reference指定
            AddReference(bytbuf, 430);

            //データ個数
            bytbuf[10] = 0x00;
            bytbuf[11] = Convert.ToByte(16);

            // 32 bytes carry 16 registers, and the buffer is 13 + 32.
            bytbuf[12] = Convert.ToByte(32);

            //テレグラムに代入
            int stindex = 13;

            Encoding enc = Encoding.GetEncoding(932);
            // The name is encoded with code page 932 and copied to the start of the zero-filled
            // slot. Its encoded length must be at most 32 bytes, which means at most 16
            // double-byte characters.
            Byte[] btbuf = enc.GetBytes(receiver.Name);
            for (int i = 0; i < btbuf.Length; i++)
            {
                bytbuf[stindex + i] = btbuf[i];
            }

            string errmsg = ReceiveWait(bytbuf, msg, "Write");

            return errmsg;
        }
        #endregion
        #region "送信器名称"
        //Transmitter送信器名称読込
        public string TransmitterNameRead(ReceiverData receiver, int index, int num)
        {
            //Consoleに情報提供
            string msg = "[送信器名称読み込み]";

            // Each name takes 16 registers. The count is a single byte, so num can be at most 15
            // (15 × 16 = 240).
            int numdata = num * 16;

            //送信メッセージ作成
            byte[] bytbuf = new byte[12];

            bytbuf[0] = 0x00;    //トランザクションID(00)
            bytbuf[1] = 0x00;    //トランザクションID(00)

            //プロトコルID(8000)
            bytbuf[2] = 0x00;
            bytbuf[3] = 0x00;

            //メッセージ長
            bytbuf[4] = 0x00;
            bytbuf[5] = 6;    //バイト数

            bytbuf[6] = ReceiverNo;    //ユニットID
            bytbuf[7] = HOLDINGREGISTER;    //Function(3)

            //Reference指定
            AddReference(bytbuf, 42001 + (index * 16) - 40001);

            //データ個数
            bytbuf[10] = 0x00;
            // The reference reduces to 2000 + index × 16. For example, index 3 with num 2 reads 32
            // registers from register 2048.
            bytbuf[11] = Convert.ToByte(numdata);

            string errmsg = ReceiveWait(bytbuf, msg, "Read");

            if (errmsg == String.Empty)
            {
                ReceiveTransmitterName(receiver, index, num);
            }

            return errmsg;
        }

        /// <summary>
        /// Fills TransmitterName[index] through [index + num − 1], each from its own 32-byte slot
        /// at reply byte 9 + 32j. Zero bytes are dropped and the rest is decoded with code page
        /// 932. The array must be long enough for index + num, and entries outside that range are
        /// untouched.
        /// </summary>
        private void ReceiveTransmitterName(ReceiverData receiver, int index, int num)
        {
            //メッセージ本文取得
            Byte[] bytbuf = (Byte[])m_bytbuf.ToArray(typeof(Byte));

            for (int j = 0; j < num; j++)
            {
                receiver.TransmitterName[j + index] = string.Empty;

                ArrayList aryBuf = new ArrayList();

                for (int i = 0; i < 32; i++)
                {
                    Byte chk = bytbuf[9 + (j * 32) + i];
                    if (chk > 0)
                    {
                        aryBuf.Add(chk);
                    }
                }
                if (aryBuf.Count > 0)
                {
                    Encoding enc = Encoding.GetEncoding(932);
                    receiver.TransmitterName[j + index] = enc.GetString((Byte[])(aryBuf.ToArray(typeof(Byte))));
                }
            }
        }
        #endregion
        #region "送信器名称"
        //Transmitter送信器名称書込み
        public string TransmitterNameWrite(ReceiverData receiver, int index, int num)
        {
            //Consoleに情報提供
            string msg = "[送信器名称書き込み]";

            // The byte count num × 32 must fit in a single byte, so one write carries at most 7
            // names: 7 gives 224, while 8 gives 256 and Convert.ToByte throws OverflowException.
            int numdata = num * 16;

            //送信メッセージ作成
            byte[] bytbuf = new byte[13 + numdata * 2];

            bytbuf[0] = 0x00;    //トランザクションID(00)
            bytbuf[1] = 0x00;    //トランザクションID(00)

            //プロトコルID(8000)
            bytbuf[2] = 0x00;
            bytbuf[3] = 0x00;

            //メッセージ長
            bytbuf[4] = 0x00;
            bytbuf[5] = MessageLength(bytbuf);    //バイト数

            bytbuf[6] = ReceiverNo;    //ユニットID
            bytbuf[7] = PRESETMULTI;    //Function(16)

            //Reference指定
            AddReference(bytbuf, 42001 + (index * 16) - 40001);

            //データ個数
            bytbuf[10] = 0x00;
            bytbuf[11] = Convert.ToByte(numdata);

            bytbuf[12] = Convert.ToByte(numdata * 2);

            //テレグラムに代入
            int stindex = 13;

            // Name i goes to data offset 32i in a zero-filled slot. Each encoded name must fit in
            // 32 bytes.
            for (int i = 0; i < num; i++)
            {
                Encoding enc = Encoding.GetEncoding(932);
                Byte[] btbuf = enc.GetBytes(receiver.TransmitterName[i + index]);
                for (int j = 0; j < btbuf.Length; j++)
                {
                    bytbuf[stindex + (i * 32) + j] = btbuf[j];
                }
            }

            string errmsg = ReceiveWait(bytbuf, msg, "Write");

            return errmsg;
        }
        #endregion
        #region "グループ名称"
        //グループ名称読込
        public string GroupNameRead(string[] group, int index, int num)
        {
            //Consoleに情報提供
            string msg = "[グループ名称読み込み]";

            // Same layout as transmitter names, but the reference reduces to 3000 + index × 16,
            // and the results go into the caller's array instead of ReceiverData.
            int numdata = num * 16;

            //送信メッセージ作成
            byte[] bytbuf = new byte[12];

            bytbuf[0] = 0x00;    //トランザクションID(00)
            bytbuf[1] = 0x00;    //トランザクションID(00)

            //プロトコルID(8000)
            bytbuf[2] = 0x00;
            bytbuf[3] = 0x00;

            //メッセージ長
            bytbuf[4] = 0x00;
            bytbuf[5] = 6;    //バイト数

            bytbuf[6] = ReceiverNo;    //ユニットID
            bytbuf[7] = HOLDINGREGISTER;    //Function(3)

            //Reference指定
            AddReference(bytbuf, 43001 + (index * 16) - 40001);

            //データ個数
            bytbuf[10] = 0x00;
            bytbuf[11] = Convert.ToByte(numdata);

            string errmsg = ReceiveWait(bytbuf, msg, "Read");

            if (errmsg == String.Empty)
            {
                ReceiveGroupName(group, index, num);
            }

            return errmsg;
        }

        /// <summary>
        /// Sets group[index] through group[index + num − 1] from consecutive 32-byte slots starting
        /// at reply byte 9. Other elements of the array keep their values.
        /// </summary>
        private void ReceiveGroupName(string[] group, int index, int num)
        {
            //メッセージ本文取得
            Byte[] bytbuf = (Byte[])m_bytbuf.ToArray(typeof(Byte));

            for (int j = 0; j < num; j++)
            {
                group[j + index] = string.Empty;

                ArrayList aryBuf = new ArrayList();

                for (int i = 0; i < 32; i++)
                {
                    Byte chk = bytbuf[9 + (j * 32) + i];
                    if (chk > 0)
                    {
                        aryBuf.Add(chk);
                    }
                }
                if (aryBuf.Count > 0)
                {
                    Encoding enc = Encoding.GetEncoding(932);
                    group[j + index] = enc.GetString((Byte[])(aryBuf.ToArray(typeof(Byte))));
                }
            }
        }

        //グループ名称書込み
        public string GroupNameWrite(string[] groupname, int index, int num)
        {
            //Consoleに情報提供
            string msg = "[グループ名称書き込み]";

            // As with transmitter names, num × 32 must fit in the byte-count byte, so num is at
            // most 7.
            int numdata = num * 16;

            //送信メッセージ作成
            byte[] bytbuf = new byte[13 + numdata * 2];

            bytbuf[0] = 0x00;    //トランザクションID(00)
            bytbuf[1] = 0x00;    //トランザクションID(00)

            //プロトコルID(8000)
            bytbuf[2] = 0x00;
            bytbuf[3] = 0x00;

            //メッセージ長
            bytbuf[4] = 0x00;
            bytbuf[5] = MessageLength(bytbuf);    //バイト数

            bytbuf[6] = ReceiverNo;    //ユニットID
            bytbuf[7] = PRESETMULTI;    //Function(16)

            //Reference指定
            AddReference(bytbuf, 43001 + (index * 16) - 40001);

            //データ個数
            bytbuf[10] = 0x00;
            bytbuf[11] = Convert.ToByte(numdata);

            bytbuf[12] = Convert.ToByte(numdata * 2);

            //テレグラムに代入
            int stindex = 13;

            for (int i = 0; i < num; i++)
            {
                Encoding enc = Encoding.GetEncoding(932);
                // Each groupname entry is encoded with code page 932 into its 32-byte slot at
                // offset 32i. A null entry makes GetBytes throw ArgumentNullException.
                Byte[] btbuf = enc.GetBytes(groupname[i + index]);
                for (int j = 0; j < btbuf.Length; j++)
                {
                    bytbuf[stindex + (i * 32) + j] = btbuf[j];
                }
            }

            string errmsg = ReceiveWait(bytbuf, msg, "Write");

            return errmsg;
        }

        #endregion
        #region "メール履歴機能(Telegram41)"

        //########メソッド############################################################################
        //機能    ：現在のメール履歴情報内の先頭充実しているデータ番号を取得するのに必要な情報受信解析
        //入力    ：データ番号の格納先
        //戻り値  ：エラーメッセージ
        //機能説明：受信データを解析して、現在のメール履歴情報内の先頭充実しているデータ番号を取得します

        //メール履歴先頭番号読み込み
        public string ReceiverMailSummaryNumRead(ref int num)
        {
            //Consoleに情報提供
            string msg = "[メール履歴先頭番号] ";

            //送信メッセージ作成
            byte[] bytbuf = new byte[12];

            bytbuf[0] = 0x00;    //トランザクションID(00)
            bytbuf[1] = 0x00;    //トランザクションID(00)

            //プロトコルID(8000)
            bytbuf[2] = 0x00;
            bytbuf[3] = 0x00;

            //メッセージ長
            bytbuf[4] = 0x00;
            bytbuf[5] = 6;    //バイト数

            bytbuf[6] = ReceiverNo;    //ユニットID
            // Function code 0x46 (70) is used by both mail-history requests. Here it asks for one
            // register from reference 390.
            bytbuf[7] = 0x46;    //Function(70)

            //Reference指定
            AddReference(bytbuf, 390);    //440390

            //データ個数
            bytbuf[10] = 0x00;
            bytbuf[11] = 0x01;

            string errmsg = ReceiveWait(bytbuf, msg, "Read");

            if (errmsg == String.Empty)
            {
                // num is assigned only on success; on error the caller's value is left as it was.
                num = ReceiveMailSummaryNum();
            }

            return errmsg;
        }

        //メール履歴先頭番号読み込み
        private int ReceiveMailSummaryNum()
        {
            //メール履歴先頭番号読み込みの受信解析

            //メッセージ本文取得
            Byte[] bytbuf = (Byte[])m_bytbuf.ToArray(typeof(Byte));

            // The register at bytes 9–10 is returned as is, with no conversion.
            int tempdata = TwoByteToInt32(bytbuf[9], bytbuf[10]);

            return tempdata;
        }

        //機能    ：メール履歴情報読み込み
        //入力    ：履歴格納先、開始番号、件数
        //戻り値  ：エラーメッセージ
        //機能説明：受信データを解析して、メール履歴情報(先頭からN件数分)をリストにセットします
        //メール履歴情報読み込み
        public string ReceiverMailSummaryRead(ArrayList arsummary, int index, int num)
        //ReceiverDataのパラメータを削った理由 20110321
        //ログ閲覧機能は、受信器設定機能とは独立した。
        //１回リストは、daemonの管理なので、不要。
        //外部から、設定値を変更されていっても、取りに言ってイベントを挿入するべきかどうか。
        //そのままにしておくためには必要ないので、パラメータ無しで実装
        {
            //Consoleに情報提供
            string msg = "[メール履歴読み込み] " + (index + 1) + " ～ " + (index + num);

            // Each history record spans 0x0d = 13 registers. The count is a single byte, so num is
            // at most 19 (247 registers), because 20 gives 260 and Convert.ToByte throws
            // OverflowException.
            int numdata = num * 0x0d;

            //送信メッセージ作成
            byte[] bytbuf = new byte[12];

            bytbuf[0] = 0x00;    //トランザクションID(00)
            bytbuf[1] = 0x00;    //トランザクションID(00)

            //プロトコルID(8000)
            bytbuf[2] = 0x00;
            bytbuf[3] = 0x00;

            //メッセージ長
            bytbuf[4] = 0x00;
            bytbuf[5] = 6;    //バイト数

            bytbuf[6] = ReceiverNo;    //ユニットID
            bytbuf[7] = 0x46;    //Function(70)

            //Reference指定
            AddReference(bytbuf, 50001 + (index * 0x0d) - 50001);

            //データ個数
            bytbuf[10] = 0x00;
            // The reference reduces to index × 13 because the two 50001 terms cancel. For example,
            // index 2 with num 3 requests 39 registers from register 26, and the console text
            // reads 3 ～ 5.
            bytbuf[11] = Convert.ToByte(numdata);

            string errmsg = ReceiveWait(bytbuf, msg, "Read");

            if (errmsg == String.Empty)
            {
                // The list, start index and count are passed on to ReceiveMailSummary unchanged.
                ReceiveMailSummary(arsummary, index, num);
            }

            return errmsg;
        }

        #endregion
    }
}
