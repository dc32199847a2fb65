/*
 * Builds request frames for a receiver, sends them through ReceiveWait, and decodes the replies in
 * the shared m_bytbuf into ReceiverSummary lists and into ReceiverData and TransmitterData fields.
 * Every frame is a byte array with bytes 0–4 zero, byte 5 a size, byte 6 ReceiverNo and byte 7 an
 * identifier. An address is handed to AddReference, and a count or value is written from byte 10
 * on. The readers in this file call their decoder only when ReceiveWait returns an empty string,
 * and every decoder reads reply data from byte 9 of m_bytbuf, so it depends on the reply to the
 * request just sent. Multi-step operations chain these calls in a fixed order and return the first
 * non-empty error text.
 */
using System;
using System.Collections;
using System.Net.Sockets;

namespace AnalysisMD
{
    public partial class ComMDTCPIP
    {
        #region メール結果読み込み処理
        /// <summary>
        /// 受信器からメール結果情報を受信します。
        /// </summary>
        /// <param name="arsummary">履歴リスト</param>
        /// <param name="index">履歴番号</param>
        /// <param name="num">件数</param>
        private void ReceiveMailSummary(ArrayList arsummary,int index,int num)
        {
            // Copies the shared receive buffer into a plain byte array. The record layout below
            // starts at byte 9 and gives 26 bytes to each record, so the buffer must hold at least
            // 9 + 26 × num bytes. Otherwise the reads outside the try blocks throw
            // IndexOutOfRangeException.
            byte[] buf = (byte[])m_bytbuf.ToArray(typeof(byte));

            int i = 0;
            // The starting value 9 is only a placeholder; j is recomputed from index2 at the top
            // of every pass.
            int j = 9;
            int index2 = 0;
            // Runs once per requested record. A num of zero or less adds nothing, and the loop can
            // also end early through the return further down.
            while (i < num)
            {
                // A new ReceiverSummary for each record. It is appended to arsummary only after
                // its date, ErrContent and Detail have all been filled.
                ReceiverSummary  summary= new ReceiverSummary();
                
                // Record offset: index2 counts records from zero, so record 0 starts at byte 9,
                // record 1 at byte 35 and record 2 at byte 61 (9 + 2 × 26). The last byte a record
                // uses is j + 25.
                j = 9 + index2++ * 26;

                // The index parameter is overwritten here and its incoming value is never read. It
                // is built from bytes j+2 and j+3, high byte first, which are also the two month
                // characters of the time stamp below. It is therefore zero only when both bytes
                // are zero bytes.
                index = buf[j + 2] << 8 | buf[j + 3];
                try
                {
                    // Builds the time stamp text. The century is the first two digits of the
                    // current local year, and the twelve bytes j..j+11 become characters for a
                    // two-digit year, month, day, hour, minute and second. They are joined as
                    // century + yy/MM/dd HH:mm:ss.
                    string time = DateTime.Now.Year.ToString().Substring(0, 2) +
                                 (Convert.ToChar(buf[j])).ToString() +        //年-1
                                 (Convert.ToChar(buf[j + 1])).ToString() +     //年-2
                                 "/" +
                                 (Convert.ToChar(buf[j + 2])).ToString() +     //月-1
                                 (Convert.ToChar(buf[j + 3])).ToString() +     //月-2
                                 "/" +
                                 (Convert.ToChar(buf[j + 4])).ToString() +     //日-1
                                 (Convert.ToChar(buf[j + 5])).ToString() +     //日-2
                                 " " +
                                 (Convert.ToChar(buf[j + 6])).ToString() +     //時-1
                                 (Convert.ToChar(buf[j + 7])).ToString() +     //時-2
                                 ":" +
                                 (Convert.ToChar(buf[j + 8])).ToString() +     //分-1
                                 (Convert.ToChar(buf[j + 9])).ToString() +     //分-2
                                 ":" +
                                 (Convert.ToChar(buf[j + 10])).ToString() +    //秒-1
                                 (Convert.ToChar(buf[j + 11])).ToString();     //秒-2
                     // FormatDateString reshapes the text before DateTime.Parse reads it with the
                     // current culture. Any exception from building, reshaping or parsing is
                     // swallowed, leaving summary.Dt at whatever value a new ReceiverSummary
                     // holds.
                     summary.Dt = System.DateTime.Parse(FormatDateString(time));
                }
                catch(Exception)
                {
                }

                // A zero index ends the whole method with return rather than skipping one record.
                // The current record and every later one are not added, while records already
                // appended stay in arsummary.
                if (index == 0)
                {
                    return;
                }

                // index is reused for the two-byte mail kind at j+12..j+13, which selects the
                // ErrContent text below.
                index = TwoByteToInt32(buf[j + 12], buf[j + 13]);

                // Zero marks a test mail result; every other value, whatever it is, is labelled an
                // alarm mail result.
                if (index == 0)
                {
                    summary.ErrContent = "テストメール結果";
                }
                else
                {
                    summary.ErrContent = "警報メール結果";
                }
                // res is a destination bit mask: bit n (0 to 4) means destination n+1 has a result
                // code. For example, res = 0x05 sets bits 0 and 2, so destinations 1 and 3 are
                // reported and 2, 4 and 5 are skipped. Bits above 4 are never examined.
                int res = TwoByteToInt32(buf[j + 14], buf[j + 15]);

                for (int re = 0; re < 5; re++)
                {
                    // d takes the single-bit values 1, 2, 4, 8 and 16 in turn, one per
                    // destination.
                    int d = Convert.ToInt32(1 << re);

                    if (Convert.ToInt32(res & d) > 0)
                    {
                        // Each destination owns a fixed two-byte slot at j + 16 + 2 × re, whether
                        // or not its bit is set. Destination 1 reads j+16..j+17 and destination 5
                        // reads j+24..j+25, the last two bytes of the 26-byte record.
                        index = TwoByteToInt32(buf[j + 16 + re * 2], buf[j + 17 + re * 2]);

                        // Destination lines are separated by CRLF. The break is added only when
                        // Detail already differs from the empty string, so the first reported
                        // destination does not start with a break.
                        if (summary.Detail != string.Empty)
                        {
                            summary.Detail += "\r\n";
                        }
                        // Each destination line begins with 送信先 and its 1-based number. For
                        // example, re = 2 writes 送信先3：.
                        summary.Detail = summary.Detail + "送信先" + (re + 1).ToString() + "：";

                        // ErrorCode.SUCCESS adds a success text and nothing else. Every other
                        // value goes to the hexadecimal line and the switch below.
                        if (index == (int)ErrorCode.SUCCESS)
                        {
                            summary.Detail += "送信成功";
                        }
                        else
                        {
                            // The code is printed in uppercase hexadecimal without padding, so a
                            // code of 26 appears as 0x1A and a code of 5 as 0x5.
                            summary.Detail = summary.Detail +"エラーコード：0x"+  index.ToString("X");
                            //Smtp処理のエラーコード
                            switch (index)
                            {
                                #region Smtp
                                // Each SMTP case appends one CRLF-prefixed message line naming the
                                // mail-sending step and its error. The destination number is not
                                // repeated because it was written at the start of the line above.
                                case (int)ErrorCode.EMAIL_EHLOCMD:            /* EHLO command send error */
                                    summary.Detail += "\r\nメッセージ：EHLO command send error";
                                    break;
                                case (int)ErrorCode.EMAIL_STARTTLSCMD:        /* STARTTLS command send error */
                                    summary.Detail += "\r\nメッセージ：STARTTLS command send error";
                                    break;
                                case (int)ErrorCode.EMAIL_SNDMBX:             /* DNSMBX snd_mbx NG */
                                    summary.Detail += "\r\nメッセージ：DNSMBX snd_mbx NG";
                                    break;
                                case (int)ErrorCode.EMAIL_RCVMBX:             /* DNSMBX rcv_mbx NG */
                                    summary.Detail += "\r\nメッセージ：DNSMBX rcv_mbx NG";
                                    break;
                                case (int)ErrorCode.EMAIL_MEMSIZ:             /* SMTP_start:EMAIL_MEMSIZ エラー */
                                    summary.Detail += "\r\nメッセージ：SMTP_start:EMAIL_MEMSIZ";
                                    break;
                                case (int)ErrorCode.EMAIL_ID:                  /* SMTP_start:EMAIL_ID エラー */
                                    summary.Detail += "\r\nメッセージ：SMTP_start:EMAIL_ID";
                                    break;
                                case (int)ErrorCode.EMAIL_ILTIME:             /* SMTP_start:EMAIL_ILTIME エラー */
                                    summary.Detail += "\r\nメッセージ：SMTP_start:EMAIL_ILTIME";
                                    break;
                                case (int)ErrorCode.EMAIL_startOTHEROBJDE:           /* SMTP_start:E_OBJ エラー */
                                    summary.Detail += "\r\nメッセージ：SMTP_start:E_OBJ";
                                    break;
                                case (int)ErrorCode.EMAIL_startOTHERSYSDE:           /* SMTP_start:E_SYS エラー */
                                    summary.Detail += "\r\nメッセージ：SMTP_start:E_SYS";
                                    break;
                                case (int)ErrorCode.EMAIL_RSFN:               /* SMTP_start:E_RSFN エラー */
                                    summary.Detail += "\r\nメッセージ：SMTP_start:E_RSFN";
                                    break;
                                case (int)ErrorCode.EMAIL_PARADR:             /* SMTP_createMailInfo:E_PAR エラー*/
                                    summary.Detail += "\r\nメッセージ：SMTP_createMailInfo:E_PAR";
                                    break;
                                case (int)ErrorCode.EMAIL_NOMEM:              /* SMTP_createMailInfo:E_NOMEM エラー*/
                                    summary.Detail += "\r\nメッセージ：SMTP_createMailInfo:E_NOMEM";
                                    break;
                                case (int)ErrorCode.EMAIL_createMailInfoOTHEROBJDE:           /* SMTP_createMailInfo:E_OBJ エラー */
                                    summary.Detail += "\r\nメッセージ：SMTP_createMailInfo:E_OBJ";
                                    break;
                                case (int)ErrorCode.EMAIL_ILTYP:              /* SMTP_addRcpt:EMAIL_ILTYPE エラー*/
                                    summary.Detail += "\r\nメッセージ：SMTP_addRcpt:EMAIL_ILTYPE";
                                    break;
                                case (int)ErrorCode.EMAIL_RCPTADR:             /* SMTP_addRcpt:EMAIL_RCPTADR エラー*/
                                    summary.Detail += "\r\nメッセージ：SMTP_addRcpt:EMAIL_RCPTADR";
                                    break;
                                case (int)ErrorCode.EMAIL_RCPTOVR:            /* SMTP_addRcpt:EMAIL_STROVR エラー*/
                                    summary.Detail += "\r\nメッセージ：SMTP_addRcpt:EMAIL_STROVR";
                                    break;
                                case (int)ErrorCode.EMAIL_addRcptNOMEM:               /* SMTP_addRcpt:E_NOMEM エラー*/
                                    summary.Detail += "\r\nメッセージ：SMTP_addRcpt:E_NOMEM";
                                    break;
                                case (int)ErrorCode.EMAIL_addRcptOTHEROBJDE:          /* SMTP_addRcpt:E_OBJ エラー*/
                                    summary.Detail += "\r\nメッセージ：SMTP_addRcpt:E_OBJ";
                                    break;
                                case (int)ErrorCode.EMAIL_addRcptQOVR:               /* SMTP_addRcpt:E_QOVR エラー*/
                                    summary.Detail += "\r\nメッセージ：SMTP_addRcpt:E_QOVR";
                                    break;
                                case (int)ErrorCode.EMAIL_ATNAMEADR:           /* SMTP_addFile:EMAIL_ATNAMEADR エラー*/
                                    summary.Detail += "\r\nメッセージ：SMTP_addFile:EMAIL_ATNAMEADR";
                                    break;
                                case (int)ErrorCode.EMAIL_ILMOD:               /* SMTP_addFile:EMAIL_ILMODE エラー*/
                                    summary.Detail += "\r\nメッセージ：SMTP_addFile:EMAIL_ILMODE";
                                    break;
                                case (int)ErrorCode.EMAIL_AtchOVR:              /* SMTP_addFile:EMAIL_STROVR エラー*/
                                    summary.Detail += "\r\nメッセージ：SMTP_addFile:EMAIL_STROVR";
                                    break;
                                case (int)ErrorCode.EMAIL_addFileNOMEM:              /* SMTP_addFile:E_NOMEM エラー*/
                                    summary.Detail += "\r\nメッセージ：SMTP_addFile:E_NOMEM";
                                    break;
                                case (int)ErrorCode.EMAIL_addFileOTHEROBJDE:             /* SMTP_addFile:E_OBJ エラー*/
                                    summary.Detail += "\r\nメッセージ：SMTP_addFile:E_OBJ";
                                    break;
                                case (int)ErrorCode.EMAIL_addFileQOVR:              /* SMTP_addFile:E_QOVR エラー*/
                                    summary.Detail += "\r\nメッセージ：SMTP_addFile:E_QOVR";
                                    break;
                                case (int)ErrorCode.EMAIL_FIELDADR:              /* SMTP_addHeaderField:EMAIL_FIELDADR エラー*/
                                    summary.Detail += "\r\nメッセージ：SMTP_addHeaderField:EMAIL_FIELDADR";
                                    break;
                                case (int)ErrorCode.EMAIL_CNTNTADR:               /* SMTP_addHeaderField:EMAIL_CNTNTADR エラー*/
                                    summary.Detail += "\r\nメッセージ：SMTP_addHeaderField:EMAIL_CNTNTADR";
                                    break;
                                case (int)ErrorCode.EMAIL_HdfOVR:              /* SMTP_addHeaderField:EMAIL_STROVR エラー*/
                                    summary.Detail += "\r\nメッセージ：SMTP_addHeaderField:EMAIL_STROVR";
                                    break;
                                case (int)ErrorCode.EMAIL_addHeaderFieldNOMEM:              /* SMTP_addHeaderField:E_NOMEM エラー*/
                                    summary.Detail += "\r\nメッセージ：SMTP_addHeaderField:E_NOMEM";
                                    break;
                                case (int)ErrorCode.EMAIL_addHeaderFieldOTHEROBJDE:             /* SMTP_addHeaderField:E_OBJ エラー*/
                                    summary.Detail += "\r\nメッセージ：SMTP_addHeaderField:E_OBJ";
                                    break;
                                case (int)ErrorCode.EMAIL_addHeaderFieldQOVR:              /* SMTP_addHeaderField:E_QOVR エラー*/
                                    summary.Detail += "\r\nメッセージ：SMTP_addHeaderField:E_QOVR";
                                    break;
                                case (int)ErrorCode.EMAIL_ILTYPE:              /* SMTP_encode:EMAIL_ILTYPER エラー*/
                                    summary.Detail += "\r\nメッセージ：SMTP_encode:EMAIL_ILTYPER";
                                    break;
                                case (int)ErrorCode.EMAIL_ATCHADR:              /* SMTP_encode:EMAIL_ATCHADR エラー*/
                                    summary.Detail += "\r\nメッセージ：SMTP_encode:EMAIL_ATCHADR";
                                    break;
                                case (int)ErrorCode.EMAIL_BODYADR:              /* SMTP_encode:EMAIL_BODYADR エラー  */
                                    summary.Detail += "\r\nメッセージ：SMTP_encode:EMAIL_BODYADR";
                                    break;
                                case (int)ErrorCode.EMAIL_OUTBADR:              /* SMTP_encode:EMAIL_OUTBADR エラー  */
                                    summary.Detail += "\r\nメッセージ：SMTP_encode:EMAIL_OUTBADR";
                                    break;
                                case (int)ErrorCode.EMAIL_OUTBLEN:              /* SMTP_encode:EMAIL_OUTBLEN エラー  */
                                    summary.Detail += "\r\nメッセージ：SMTP_encode:EMAIL_OUTBLEN";
                                    break;
                                case (int)ErrorCode.EMAIL_NOCONTENTS:              /* SMTP_encode:EMAIL_NOCONTENTS エラー  */
                                    summary.Detail += "\r\nメッセージ：SMTP_encode:EMAIL_NOCONTENTS";
                                    break;
                                case (int)ErrorCode.EMAIL_SUBJECT:              /* SMTP_encode:EMAIL_SUBJECT エラー  */
                                    summary.Detail += "\r\nメッセージ：SMTP_encode:EMAIL_SUBJECTOVR";
                                    break;
                                case (int)ErrorCode.EMAIL_FROMSZ:              /* SMTP_encode:EMAIL_FROMOVR エラー */
                                    summary.Detail += "\r\nメッセージ：SMTP_encode:EMAIL_FROMOVR";
                                    break;
                                case (int)ErrorCode.EMAIL_VMPL:              /* SMTP_encode:EMAIL_VMPL エラー    */
                                    summary.Detail += "\r\nメッセージ：SMTP_encode:EMAIL_VMPL";
                                    break;
                                case (int)ErrorCode.EMAIL_BUFOVR:              /* SMTP_encode:EMAIL_BUFOVR エラー   */
                                    summary.Detail += "\r\nメッセージ：SMTP_encode:EMAIL_BUFOVR";
                                    break;
                                case (int)ErrorCode.EMAIL_encodeOTHEROBJDE:              /* SMTP_encode:E_OBJ エラー   */
                                    summary.Detail += "\r\nメッセージ：SMTP_encode:E_OBJ";
                                    break;
                                case (int)ErrorCode.EMAIL_sendMailILTIME:              /* SMTP_sendMail:EMAIL_ILTIME エラー  */
                                    summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_ILTIME";
                                    break;
                                case (int)ErrorCode.EMAIL_sendMailNUMOFRCPT:              /* SMTP_sendMail:EMAIL_NUMOFRCPT エラー */
                                    summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_NUMOFRCPT";
                                    break;
                                case (int)ErrorCode.EMAIL_sendMailBUF:              /* SMTP_sendMail:EMAIL_DATBADR エラー */
                                    summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_DATBADR";
                                    break;
                                case (int)ErrorCode.EMAIL_sendMailTIMBADR:              /* SMTP_sendMail:EMAIL_TIMBADR エラー */
                                    summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_TIMBADR";
                                    break;
                                case (int)ErrorCode.EMAIL_sendMailOVR:              /* SMTP_sendMail:EMAIL_STROVR エラー */
                                    summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_STROVR";
                                    break;
                                case (int)ErrorCode.EMAIL_sendMailCONTENTS:              /* SMTP_sendMail:EMAIL_NOCONTENTS エラー */
                                    summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_NOCONTENTS";
                                    break;
                                case (int)ErrorCode.EMAIL_sendMailWINBUF:              /* SMTP_sendMail:EMAIL_WINBUF エラー */
                                    summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_WINBUF";
                                    break;
                                case (int)ErrorCode.EMAIL_sendMailDOMAINOVR:              /* SMTP_sendMail:EMAIL_DOMAINOVR エラー */
                                    summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_DOMAINOVR";
                                    break;
                                case (int)ErrorCode.EMAIL_sendMailUSNAMEOVR:              /* SMTP_sendMail:EMAIL_USNAMEOVR エラー */
                                    summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_USNAMEOVR";
                                    break;
                                case (int)ErrorCode.EMAIL_sendMailPASSWDOVR:              /* SMTP_sendMail:EMAIL_PASSWDOVR */
                                    summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_PASSWDOVR";
                                    break;
                                case (int)ErrorCode.EMAIL_sendMailAUTHTYPE:              /* SMTP_sendMail:EMAIL_AUTHTYPE エラー */
                                    summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_AUTHTYPE";
                                    break;
                                case (int)ErrorCode.EMAIL_sendMailNOMEM:              /* SMTP_sendMail:E_NOMEM エラー */
                                    summary.Detail += "\r\nメッセージ：SMTP_sendMail:E_NOMEM";
                                    break;
                                case (int)ErrorCode.EMAIL_sendMailOTHEROBJDE:              /* SMTP_sendMail:E_OBJ エラー */
                                    summary.Detail += "\r\nメッセージ：SMTP_sendMail:E_OBJ";
                                    break;
                                case (int)ErrorCode.EMAIL_sendMailTMOUT:              /* SMTP_sendMail:E_TMOUT エラー */
                                    summary.Detail += "\r\nメッセージ：SMTP_sendMail:E_TMOUT";
                                    break;
                                case (int)ErrorCode.EMAIL_sendMailCONNECT:              /* SMTP_sendMail:EMAIL_CONNECT エラー */
                                    summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_CONNECT";
                                    break;
                                case (int)ErrorCode.EMAIL_HELOCMD:              /* SMTP_sendMail:EMAIL_HELOCMD エラー */
                                    summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_HELOCMD";
                                    break;
                                case (int)ErrorCode.EMAIL_MAILCMD:              /* SMTP_sendMail:EMAIL_MAILCMD エラー */
                                    summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_MAILCMD";
                                    break;
                                case (int)ErrorCode.EMAIL_RCPTCMD:              /* SMTP_sendMail:EMAIL_RCPTCMD エラー */
                                    summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_RCPTCMD";
                                    break;
                                case (int)ErrorCode.EMAIL_DATACMD:              /* SMTP_sendMail:EMAIL_DATACMD エラー */
                                    summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_DATACMD";
                                    break;
                                case (int)ErrorCode.EMAIL_QUITCMD:              /* SMTP_sendMail:EMAIL_QUITCMD エラー */
                                    summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_QUITCMD";
                                    break;
                                case (int)ErrorCode.EMAIL_AUTHCMD:              /* SMTP_sendMail:EMAIL_AUTHCMD エラー */
                                    summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_AUTHCMD";
                                    break;
                                case (int)ErrorCode.EMAIL_deleteMailInfoPARADR:              /* SMTP_deleteMailInfo:E_PAR エラー */
                                    summary.Detail += "\r\nメッセージ：SMTP_deleteMailInfo:E_PAR";
                                    break;
                                case (int)ErrorCode.EMAIL_deleteMailInfoOTHEROBJDE:              /* SMTP_deleteMailInfo:E_OBJ エラー */
                                    summary.Detail += "\r\nメッセージ：SMTP_deleteMailInfo:E_OBJ";
                                    break;
                                case (int)ErrorCode.EMAIL_deleteMailInfoOTHERSYSDE:              /* SMTP_deleteMailInfo:E_SYS エラー */
                                    summary.Detail += "\r\nメッセージ：SMTP_deleteMailInfo:E_SYS";
                                    break;
                                case (int)ErrorCode.EMAIL_sendMailSTARTTLSCMD:              /* SMTP_sendMail:EMAIL_STARTTLSCMD エラー */
                                    summary.Detail += "\r\nメッセージ：SMTP_sendMail:EMAIL_STARTTLSCMD";
                                    break;
                                #endregion

                                #region POP3
                                // The POP3 mailbox cases print the same message text as the SMTP
                                // mailbox cases above, so in Detail the two are told apart only by
                                // the hexadecimal code.
                                case (int)ErrorCode.EPOP3_SNDMBX:                      /* DNSMBX snd_mbx NG */
                                    summary.Detail += "\r\nメッセージ：DNSMBX snd_mbx NG";
                                    break;
                                case (int)ErrorCode.EPOP3_RCVMBX:                      /* DNSMBX rcv_mbx NG */
                                    summary.Detail += "\r\nメッセージ：DNSMBX rcv_mbx NG";
                                    break;
                                case (int)ErrorCode.EPOP3_MEMSIZ:                      /* POP3_start:EMAIL_MEMSIZ エラー */
                                    summary.Detail += "\r\nメッセージ：POP3_start:EMAIL_MEMSIZ";
                                    break;
                                case (int)ErrorCode.EPOP3_ID:                          /* POP3_start:EMAIL_ID エラー */
                                    summary.Detail += "\r\nメッセージ：POP3_start:EMAIL_ID";
                                    break;
                                case (int)ErrorCode.EPOP3_ILTIME:                      /* POP3_start:EMAIL_ILTIME エラー */
                                    summary.Detail += "\r\nメッセージ：POP3_start:EMAIL_ILTIME";
                                    break;
                                case (int)ErrorCode.EPOP3_startOTHEROBJDE:                      /* POP3_start:E_OBJ エラー */
                                    summary.Detail += "\r\nメッセージ：POP3_start:E_OBJ";
                                    break;
                                case (int)ErrorCode.EPOP3_startOTHERSYSDE:                      /* POP3_start:E_SYS エラー */
                                    summary.Detail += "\r\nメッセージ：POP3_start:E_SYS";
                                    break;
                                case (int)ErrorCode.EPOP3_RSFN:                         /* POP3_start:E_RSFN エラー */
                                    summary.Detail += "\r\nメッセージ：POP3_start:E_RSFN";
                                    break;
                                case (int)ErrorCode.EPOP3_stopOTHEROBJDE:                      /* POP3_stop:E_OBJ エラー */
                                    summary.Detail += "\r\nメッセージ：POP3_stop:E_OBJ";
                                    break;
                                case (int)ErrorCode.EPOP3_PARADR:                      /* POP3_createPop3Info:E_PAR エラー */
                                    summary.Detail += "\r\nメッセージ：POP3_createPop3Info:E_PAR";
                                    break;
                                case (int)ErrorCode.EPOP3_createPop3InfoNOMEM:                      /* POP3_createPop3Info:E_NOMEM エラー */
                                    summary.Detail += "\r\nメッセージ：POP3_createPop3Info:E_NOMEM";
                                    break;
                                case (int)ErrorCode.EPOP3_createPop3InfoOTHEROBJDE:                      /* POP3_createPop3Info:E_OBJ エラー */
                                    summary.Detail += "\r\nメッセージ：POP3_createPop3Info:E_OBJ";
                                    break;
                                case (int)ErrorCode.EPOP3_CON_ILTIME:                  /* POP3_openConnection:EMAIL_ILTIME エラー */
                                    summary.Detail += "\r\nメッセージ：POP3_openConnection:EMAIL_ILTIME";
                                    break;
                                case (int)ErrorCode.EPOP3_CON_OVR:                     /* POP3_openConnection:EMAIL_STROVR エラー */
                                    summary.Detail += "\r\nメッセージ：POP3_openConnection:EMAIL_STROVR";
                                    break;
                                case (int)ErrorCode.EPOP3_WINBUF:                      /* POP3_openConnection:EMAIL_WINBUF エラー */
                                    summary.Detail += "\r\nメッセージ：POP3_openConnection:EMAIL_WINBUF";
                                    break;
                                case (int)ErrorCode.EPOP3_openConnectionNOMEM:                      /* POP3_openConnection:E_NOMEM エラー */
                                    summary.Detail += "\r\nメッセージ：POP3_openConnection:E_NOMEM";
                                    break;
                                case (int)ErrorCode.EPOP3_openConnectionOTHEROBJDE:                      /* POP3_openConnection:E_OBJ エラー */
                                    summary.Detail += "\r\nメッセージ：POP3_openConnection:E_OBJ";
                                    break;
                                case (int)ErrorCode.EPOP3_openConnectionTMOUT:                      /* POP3_openConnection:E_TMOUT エラー */
                                    summary.Detail += "\r\nメッセージ：POP3_openConnection:E_TMOUT";
                                    break;
                                case (int)ErrorCode.EPOP3_CON_CONNECT:                 /* POP3_openConnection:EMAIL_CONNECT エラー */
                                    summary.Detail += "\r\nメッセージ：POP3_openConnection:EMAIL_CONNECT";
                                    break;
                                case (int)ErrorCode.EPOP3_CON_USER:                    /* POP3_openConnection:EMAIL_POPUSER エラー */
                                    summary.Detail += "\r\nメッセージ：POP3_openConnection:EMAIL_POPUSER";
                                    break;
                                case (int)ErrorCode.EPOP3_CON_PASS:                    /* POP3_openConnection:EMAIL_POPPASS エラー */
                                    summary.Detail += "\r\nメッセージ：POP3_openConnection:EMAIL_POPPASS";
                                    break;
                                case (int)ErrorCode.EPOP3_CON_APOP:                    /* POP3_openConnection:EMAIL_POPAPOP エラー */
                                    summary.Detail += "\r\nメッセージ：POP3_openConnection:EMAIL_POPAPOP";
                                    break;
                                case (int)ErrorCode.EPOP3_CLO_ILTIME:                  /* POP3_closeConnection:EMAIL_ILTIME エラー */
                                    summary.Detail += "\r\nメッセージ：POP3_closeConnection:EMAIL_ILTIME";
                                    break;
                                case (int)ErrorCode.EPOP3_closeConnectionOTHEROBJDE:                  /* POP3_closeConnection:E_OBJ エラー */
                                    summary.Detail += "\r\nメッセージ：POP3_closeConnection:E_OBJ";
                                    break;
                                case (int)ErrorCode.EPOP3_closeConnectionTMOUT:               /* POP3_closeConnection:E_TMOUT エラー */
                                    summary.Detail += "\r\nメッセージ：POP3_closeConnection:E_TMOUT";
                                    break;
                                case (int)ErrorCode.EPOP3_CLO_QUIT:                    /* POP3_closeConnection:EMAIL_POPQUIT エラー */
                                    summary.Detail += "\r\nメッセージ：POP3_closeConnection:EMAIL_POPQUIT";
                                    break;
                                case (int)ErrorCode.EPOP3_deletePop3InfoPARADR:                      /* POP3_deletePop3Info:E_PAR エラー */
                                    summary.Detail += "\r\nメッセージ：POP3_deletePop3Info:E_PAR";
                                    break;
                                case (int)ErrorCode.EPOP3_deletePop3InfoOTHEROBJDE:                      /* POP3_deletePop3Info:E_OBJ エラー */
                                    summary.Detail += "\r\nメッセージ：POP3_deletePop3Info:E_OBJ";
                                    break;
                                case (int)ErrorCode.EPOP3_deletePop3InfoOTHERSYSDE:                      /* POP3_deletePop3Info:E_SYS エラー */
                                    summary.Detail += "\r\nメッセージ：POP3_deletePop3Info:E_SYS";
                                    break;
                                #endregion
                                // A code with no matching case leaves only the hexadecimal line
                                // for that destination.
                                default:
                                    break;
                            }
                        }
                    }
                }

                // The summary is appended even when the time stamp parse failed, so an entry can
                // carry the default Dt.
                arsummary.Add(summary);
                // i counts appended records and index2 counts record offsets. Both grow by one on
                // each full pass, so they stay equal.
                i++;
            }
        }
        #endregion

        #region 時計変更履歴読み込み処理

        /// <summary>
        /// Reads one register at address 8690 and, on success, stores its value in num. On failure
        /// num keeps the value the caller passed in, and the error text from ReceiveWait is
        /// returned.
        /// </summary>
        public string ReceiverClockSummaryNumRead(ref int num)
        {
            string msg = "[時計履歴先頭番号] ";

            // A 12-byte read request: bytes 0–4 zero, byte 5 fixed at 6, byte 6 ReceiverNo, byte 7
            // the read identifier 0x46, and bytes 10–11 the register count.
            byte[] sendBuf = new byte[12];

            string sError = string.Empty;

            sendBuf[0] = 0x00; //エンディアン
            sendBuf[1] = 0x00;
            sendBuf[2] = 0x00; //データ型
            sendBuf[3] = 0x00;
            sendBuf[4] = 0x00; //予約
            sendBuf[5] = 0x06; //サイズ
            sendBuf[6] = ReceiverNo; //読み書き
            sendBuf[7] = 0x46; //リード識別子

            // Bytes 8 and 9 are not assigned in this method; the address 8690 is handed to
            // AddReference instead.
            AddReference(sendBuf, 8690);

            // A count of 1, written high byte first: byte 10 is 0 and byte 11 is 1.
            sendBuf[10] = 0x00; //リード点数
            sendBuf[11] = 0x01;

            // The empty string means success, and the reply is decoded only in that case.
            sError = ReceiveWait(sendBuf, msg, "Read");

            if (sError == string.Empty)
            {
                num = ReceiveClockSummaryNum();
            }
            return sError;
        }
        /// <summary>
        /// Decodes the register from bytes 9 and 10 of the shared receive buffer, so m_bytbuf must
        /// still hold the reply to the count request when this runs.
        /// </summary>
        private int ReceiveClockSummaryNum()
        {
            byte[] buf = (byte[])m_bytbuf.ToArray(typeof(byte));
            return TwoByteToInt32(buf[9], buf[10]);
        }

        /// <summary>
        /// Requests num clock-change records starting at record number index. On success it decodes
        /// them into arsummary, and each record spans 13 registers.
        /// </summary>
        public string ReceiverClockSummaryRead(ArrayList arsummary, int index, int num)
        {
            string msg = "[時計履歴読み込み] " + index + " ～ " + (num);

            // Register count is 13 per record, so num = 5 asks for 65 registers. Convert.ToByte
            // below throws OverflowException once this exceeds 255, that is for num of 20 or more
            // (20 × 13 = 260); num = 19 gives 247 and still fits.
            int sendCount = num * 13; //個数
            byte[] sendBuf = new byte[12];

            string sError = string.Empty;

            // Same header as the count request: fixed size 6, ReceiverNo and the read identifier
            // 0x46.
            sendBuf[0] = 0x00; //エンディアン
            sendBuf[1] = 0x00;
            sendBuf[2] = 0x00; //データ型
            sendBuf[3] = 0x00;
            sendBuf[4] = 0x00; //予約
            sendBuf[5] = 0x06; //サイズ
            sendBuf[6] = ReceiverNo; //読み書き
            sendBuf[7] = 0x46; //リード識別子

            // Address arithmetic: 58301 − 50001 leaves a base of 8300, plus 13 per record. Index 0
            // therefore starts at 8300 and index 2 at 8326. The 13-register stride matches the
            // 26-byte record stride ReceiveClockSummary walks.
            AddReference(sendBuf, 58301 + index * 13 - 50001);

            // The high count byte is always zero, so a single call can request at most 255
            // registers.
            sendBuf[10] = 0x00; //リード点数
            sendBuf[11] = Convert.ToByte(sendCount); //リード点数

            sError = ReceiveWait(sendBuf, msg, "Read");

            if (sError == string.Empty)
            {
                // index and num are passed on, but the decoder overwrites index before reading it
                // and uses num only as the loop bound.
                ReceiveClockSummary(arsummary, index, num);
            }
            return sError;
        }

        /// <summary>
        /// Walks the reply like the mail decoder, 26 bytes per record from byte 9 and stopping at a
        /// zero index. Each record holds the time before the change, the time after it and a
        /// two-byte code for the method or an SNTP error.
        /// </summary>
        private void ReceiveClockSummary(ArrayList arsummary, int index, int num)
        {
            // Snapshot of the shared receive buffer, which must be the reply to the request sent
            // by ReceiverClockSummaryRead.
            byte[] buf = (byte[])m_bytbuf.ToArray(typeof(byte));

            int i = 0;
            int j = 9;
            int index2 = 0;
            while (i < num)
            {
                ReceiverSummary summary = new ReceiverSummary();

                // Record k starts at 9 + 26k. With num = 3 the last record spans bytes 61..86, so
                // the buffer needs at least 87 bytes.
                j = 9 + index2++ * 26;

                // As in the mail decoder, index is taken from the two month bytes j+2..j+3, high
                // byte first, and a zero value ends the method below.
                index = buf[j + 2] << 8 | buf[j + 3];
                try
                {
                    // The first time stamp, bytes j..j+11, is the time before the change and
                    // becomes summary.Dt. Its century prefix comes from the local clock's current
                    // year.
                    string time = DateTime.Now.Year.ToString().Substring(0, 2) +
                                 (Convert.ToChar(buf[j])).ToString() +        //年-1
                                 (Convert.ToChar(buf[j + 1])).ToString() +     //年-2
                                 "/" +
                                 (Convert.ToChar(buf[j + 2])).ToString() +     //月-1
                                 (Convert.ToChar(buf[j + 3])).ToString() +     //月-2
                                 "/" +
                                 (Convert.ToChar(buf[j + 4])).ToString() +     //日-1
                                 (Convert.ToChar(buf[j + 5])).ToString() +     //日-2
                                 " " +
                                 (Convert.ToChar(buf[j + 6])).ToString() +     //時-1
                                 (Convert.ToChar(buf[j + 7])).ToString() +     //時-2
                                 ":" +
                                 (Convert.ToChar(buf[j + 8])).ToString() +     //分-1
                                 (Convert.ToChar(buf[j + 9])).ToString() +     //分-2
                                 ":" +
                                 (Convert.ToChar(buf[j + 10])).ToString() +    //秒-1
                                 (Convert.ToChar(buf[j + 11])).ToString();     //秒-2
                    // Parse failures are swallowed, so Dt keeps the ReceiverSummary default, and
                    // the transition line below prints that value.
                    summary.Dt = System.DateTime.Parse(FormatDateString(time));
                }
                catch (Exception)
                {
                }

                // Returning here drops this record and every later one; records already added
                // remain in arsummary.
                if (index == 0)
                {
                    return;
                }

                //時計変更
                DateTime dttime = new DateTime();
                // The second time stamp, bytes j+12..j+23, is the time after the change. dttime
                // starts as new DateTime(), which is DateTime.MinValue, and keeps that value if
                // this parse fails.
                try
                {
                    string time = DateTime.Now.Year.ToString().Substring(0, 2) +
                                 (Convert.ToChar(buf[j + 12])).ToString() +   //年-1
                                 (Convert.ToChar(buf[j + 13])).ToString() +    //年-2
                                 "/" +
                                 (Convert.ToChar(buf[j + 14])).ToString() +    //月-1
                                 (Convert.ToChar(buf[j + 15])).ToString() +    //月-2
                                 "/" +
                                 (Convert.ToChar(buf[j + 16])).ToString() +    //日-1
                                 (Convert.ToChar(buf[j + 17])).ToString() +    //日-2
                                 " " +
                                 (Convert.ToChar(buf[j + 18])).ToString() +    //時-1
                                 (Convert.ToChar(buf[j + 19])).ToString() +    //時-2
                                 ":" +
                                 (Convert.ToChar(buf[j + 20])).ToString() +    //分-1
                                 (Convert.ToChar(buf[j + 21])).ToString() +    //分-2
                                 ":" +
                                 (Convert.ToChar(buf[j + 22])).ToString() +    //秒-1
                                 (Convert.ToChar(buf[j + 23])).ToString();    //秒-2
                    dttime = System.DateTime.Parse(FormatDateString(time));
                }
                catch (Exception)
                {
                }

                // Every clock record gets the same ErrContent; only Detail depends on the code
                // that follows.
                summary.ErrContent = "時計変更";

                // Bytes j+24..j+25 hold the method code: 0 means the change came through MODBUS, 1
                // through SNTP, and any larger value is an SNTP error code.
                index = TwoByteToInt32(buf[j + 24], buf[j + 25]);

                if (index <= 0x0001)
                {
                    if (index == 0)
                    {
                        summary.Detail = "変更手段：MODBUS\r\n";
                    }
                    else
                    {
                        summary.Detail = "変更手段：SNTP\r\n";
                    }

                    // A success record reads old time → new time, both formatted yyyy/MM/dd
                    // HH:mm:ss. In that custom format, '/' and ':' are the current culture's date
                    // and time separators.
                    summary.Detail += summary.Dt.ToString("yyyy/MM/dd HH:mm:ss") + " → " + dttime.ToString("yyyy/MM/dd HH:mm:ss");
                }
                else
                {
                    // An error record gets no transition line. It gets the code in uppercase
                    // unpadded hexadecimal, for example 0x2 for a value of 2, and one message line
                    // when the code has a case below.
                    summary.Detail = "SNTPエラーコード：0x" + index.ToString("X");
                    switch (index)
                    {
                        case (int)ErrorCode.SNTP_SNDMBX:                       /* DNSMBX snd_mbx NG */
                            summary.Detail += "\r\nメッセージ：DNSMBX snd_mbx NG";
                            break;
                        case (int)ErrorCode.SNTP_RCVMBX:                       /* DNSMBX rcv_mbx NG */
                            summary.Detail += "\r\nメッセージ：DNSMBX rcv_mbx NG";
                            break;
                        case (int)ErrorCode.ESNTP_PARADR:                   /* SNTP_start:ESNTP_PARADR エラー*/
                            summary.Detail += "\r\nメッセージ：SNTP_start:ESNTP_PARADR";
                            break;
                        case (int)ErrorCode.ESNTP_MYIP:                 /* SNTP_start:ESNTP_MYIP エラー*/
                            summary.Detail += "\r\nメッセージ：SNTP_start:ESNTP_MYIP";
                            break;
                        case (int)ErrorCode.ESNTP_RMIP:                     /* SNTP_start:ESNTP_RMIP エラー*/
                            summary.Detail += "\r\nメッセージ：SNTP_start:ESNTP_RMIP";
                            break;
                        case (int)ErrorCode.ESNTP_MODE:                     /* SNTP_start:ESNTP_MODE エラー*/
                            summary.Detail += "\r\nメッセージ：SNTP_start:ESNTP_MODE";
                            break;
                        case (int)ErrorCode.ESNTP_CEPID:                    /* SNTP_start:ESNTP_CEPID エラー*/
                            summary.Detail += "\r\nメッセージ：SNTP_start:ESNTP_CEPID";
                            break;
                        case (int)ErrorCode.ESNTP_WAIT:                    /* SNTP_start:ESNTP_WAIT エラー*/
                            summary.Detail += "\r\nメッセージ：SNTP_start:ESNTP_WAIT";
                            break;
                        case (int)ErrorCode.ESNTP_RCNT:                     /* SNTP_start:ESNTP_RCNT エラー*/
                            summary.Detail += "\r\nメッセージ：SNTP_start:ESNTP_RCNT";
                            break;
                        case (int)ErrorCode.ESNTP_TIME:                     /* SNTP_start:ESNTP_TIME エラー*/
                            summary.Detail += "\r\nメッセージ：SNTP_start:ESNTP_TIME";
                            break;
                        case (int)ErrorCode.ESNTP_SYS:                      /* SNTP_start:ESNTP_SYS エラー*/
                            summary.Detail += "\r\nメッセージ：SNTP_start:ESNTP_SYS";
                            break;
                        case (int)ErrorCode.ESNTP_CRECEP:                   /* SNTP_start:ESNTP_CRECEP エラー*/
                            summary.Detail += "\r\nメッセージ：SNTP_start:ESNTP_CRECEP";
                            break;
                        case (int)ErrorCode.ESNTP_CREFLG:                   /* SNTP_start:ESNTP_CREFLG エラー*/
                            summary.Detail += "\r\nメッセージ：SNTP_start:ESNTP_CREFLG";
                            break;
                        case (int)ErrorCode.ESNTP_CRETSK:                   /* SNTP_start:ESNTP_CRETSK エラー*/
                            summary.Detail += "\r\nメッセージ：SNTP_start:ESNTP_CRETSK";
                            break;
                        case (int)ErrorCode.ESNTP_STATSK:                    /* SNTP_start:ESNTP_STATSK エラー*/
                            summary.Detail += "\r\nメッセージ：SNTP_start:ESNTP_STATSK";
                            break;
                        case (int)ErrorCode.ESNTP_startOTHEROBJDE:                      /* SNTP_start:E_OBJ エラー */
                            summary.Detail += "\r\nメッセージ：SNTP_start:E_OBJ";
                            break;
                        case (int)ErrorCode.ESNTP_startILUSE:                      /* SNTP_start:E_ILUSE エラー*/
                            summary.Detail += "\r\nメッセージ：SNTP_start:E_ILUSE";
                            break;
                        // Unknown SNTP codes add nothing beyond the hexadecimal line.
                        default:
                            break;
                    }
                }

                // Records are appended in buffer order, once Detail is fully built.
                arsummary.Add(summary);
                i++;
            }
        }
        #endregion
        #region アラーム出力解除書き込み処理
        /// <summary>
        /// 受信器にアラーム出力解除ファンクションコードを送信します。
        /// </summary>
        public string AlarmOutpuReleaseWrite()
        {
            string msg = "[受信器警報出力解除]";

            // A single write with identifier 0x05 to address 20. It carries the value bytes 0xFF,
            // 0x00, and the only result is the error text from ReceiveWait; no reply data are
            // decoded.
            byte[] sendBuf = new byte[12];
            string sError = string.Empty;

            sendBuf[0] = 0x00;       //エンディアン
            sendBuf[1] = 0x00;
            sendBuf[2] = 0x00;       //データ型
            sendBuf[3] = 0x00;
            sendBuf[4] = 0x00;       //予約
            // Unlike the read requests, which hard-code 6, the size byte here comes from
            // MessageLength applied to this buffer.
            sendBuf[5] = MessageLength(sendBuf);     //コマンド長
            sendBuf[6] = ReceiverNo;       //読み書き
            sendBuf[7] = 0x05;       //ライト識別子
            
            //PCDへの書き込み
            AddReference(sendBuf, 20); //アドレス

            // Bytes 10–11 hold the value pair. This method always sends 0xFF, 0x00 and has no off
            // variant.
            int i = 10;
            sendBuf[i] = 0xff;
            sendBuf[i + 1] = 0x00;

            // "Write" is passed where the read methods pass "Read". The empty string means the
            // request succeeded.
            sError = ReceiveWait(sendBuf, msg, "Write");

            return sError;
        }

        /// <summary>
        /// 機器異常警報の出力を書き込みます。
        /// </summary>
        /// <param name="warning"></param>
        /// <returns></returns>
        public string AlarmAbnormalOutputWrite(bool warning)
        {
            string msg = "[機器異常警報出力]";

            // Uses the same frame and identifier as the release request above, but writes to
            // address 30.
            byte[] sendBuf = new byte[12];
            string sError = string.Empty;

            sendBuf[0] = 0x00;       //エンディアン
            sendBuf[1] = 0x00;
            sendBuf[2] = 0x00;       //データ型
            sendBuf[3] = 0x00;
            sendBuf[4] = 0x00;       //予約
            sendBuf[5] = MessageLength(sendBuf);     //コマンド長
            sendBuf[6] = ReceiverNo;       //読み書き
            sendBuf[7] = 0x05;       //ライト識別子

            //PCDへの書き込み
            AddReference(sendBuf, 30); //アドレス

            int i = 10;

            // Only two value pairs can be produced: true sends 0xFF, 0x00 and false sends 0x00,
            // 0x00.
            if (warning == true)
            {
                sendBuf[i] = 0xff;
                sendBuf[i + 1] = 0x00;
            }
            else
            {
                sendBuf[i] = 0x00;
                sendBuf[i + 1] = 0x00;
            }

            // No reply data are decoded; the caller gets only the error text.
            sError = ReceiveWait(sendBuf, msg, "Write");

            return sError;
        }
        #endregion
        #region Alarm3LED設定読み込み書き込み制御

        /// <summary>
        /// 受信器からAlarm3LED設定を読み込みます。
        /// </summary>
        /// <param name="receiver">受信器</param>
        public string ReceiverAlarm3ProcessModeRead(ReceiverData receiver)
        {
            // Runs three steps in order: WriteProcess(true), the LED read into receiver.ALARM3LED,
            // then WriteProcess(false). Each step returns at once on a non-empty error, so when
            // the read fails WriteProcess(false) is not sent.
            string strError = string.Empty;
            //端子台接点操作ファンクションコード
            strError = WriteProcess(true);
            if (strError != string.Empty)
            {
                return strError;
            }
            //Alarm3LED点灯/消灯読み込み制御
            strError = Alarm3LEDRead(receiver);
            if (strError != string.Empty)
            {
                return strError;
            }
            //端子台接点操作ファンクションコード
            strError = WriteProcess(false);
            if (strError != string.Empty)
            {
                return strError;
            }

            // Reached only when all three steps succeeded, so the returned string is empty.
            return strError;
        }

        /// <summary>
        /// 受信器にAlarm3LED設定を書き込みます。
        /// </summary>
        /// <param name="isonoff">The isonoff.</param>
        public string ReceiverAlarm3ProcessModeWrite(bool isonoff)
        {

            // Runs six steps in fixed order: WriteProcess(true), LED operation mode 1, the Alarm3
            // LED value, terminal contact 3 with the same value, LED operation mode 0, then
            // WriteProcess(false). The first error stops the sequence, and the later steps are
            // never sent. isonoff drives both the LED register 9013 and the contact register 9022,
            // so true writes 1 to both and false writes 0 to both.
            string strError = string.Empty;

            //端子台接点操作ファンクションコード
            strError = WriteProcess(true);
            if (strError != string.Empty)
            {
                return strError;
            }
            //LED操作ファンクションコード(取得モードに設定)
            strError = LEDOperationWrite(true);
            if (strError != string.Empty)
            {
                return strError;
            }
            //MB09013[LSB]Alarm3LED 点灯/消灯
            strError = Alarm3LEDWrite(isonoff);
            if (strError != string.Empty)
            {
                return strError;
            }
            //MB09022[LSB]端子台接点3 開放/短絡
            strError = TerminalBlockWrite(isonoff);
            if (strError != string.Empty)
            {
                return strError;
            }
            //LED操作ファンクションコード(表示モードに設定)
            strError = LEDOperationWrite(false);
            if (strError != string.Empty)
            {
                return strError;
            }
            //端子台接点操作ファンクションコード
            strError = WriteProcess(false);
            if (strError != string.Empty)
            {
                return strError;
            }

            // Empty only after all six steps succeeded.
            return strError;
        }

        /// <summary>
        /// 受信器にAlarm3LED点灯/消灯を書き込みます。
        /// </summary>
        /// <param name="isOnOff">if set to <c>true</c> 点灯 false=消灯 .</param>
        /// <returns></returns>
        public string Alarm3LEDWrite(bool isOnOff)
        {
            string msg = "[Alarm3LED点灯/消灯書き込み]";

            // A 12-byte single-register write to 9013 using PRESETSINGLE, with the size byte taken
            // from MessageLength.
            byte[] sendBuf = new byte[12];
            string sError = string.Empty;

            sendBuf[0] = 0x00;       //エンディアン
            sendBuf[1] = 0x00;
            sendBuf[2] = 0x00;       //データ型
            sendBuf[3] = 0x00;
            sendBuf[4] = 0x00;       //予約
            sendBuf[5] = MessageLength(sendBuf);     //コマンド長
            sendBuf[6] = ReceiverNo;       //読み書き
            sendBuf[7] = PRESETSINGLE;       //ライト識別子

            //PCDへの書き込み
            //MB09013[LSB]ALARM3 LED 点灯/消灯
            AddReference(sendBuf, 9013);

            int i = 10;
            sendBuf[i] = 0x00;

            // Convert.ToByte(bool) gives 1 for true and 0 for false, so the register receives
            // 0x0001 or 0x0000, and byte 10 stays zero.
            sendBuf[i + 1] = Convert.ToByte(isOnOff);

            sError = ReceiveWait(sendBuf, msg, "Write");

            return sError;
        }

        /// <summary>
        /// 受信器にLED操作を書き込みます。
        /// </summary>
        /// <param name="isOnOff">if set to <c>true</c> [is on off].trueの場合LED操作モードは1(取得)になり、falseの場合LED操作モードは0(表示)になる</param>
        /// <returns></returns>
        public string LEDOperationWrite(bool isOnOff)
        {

            string msg = "[LED操作モード]";

            // Same frame as Alarm3LEDWrite, but at address 9031.
            byte[] sendBuf = new byte[12];
            string sError = string.Empty;

            sendBuf[0] = 0x00;       //エンディアン
            sendBuf[1] = 0x00;
            sendBuf[2] = 0x00;       //データ型
            sendBuf[3] = 0x00;
            sendBuf[4] = 0x00;       //予約
            sendBuf[5] = MessageLength(sendBuf);     //コマンド長
            sendBuf[6] = ReceiverNo;       //読み書き
            sendBuf[7] = PRESETSINGLE;       //ライト識別子

            //PCDへの書き込み
            //MB09031[LSB]LED操作モード（無線ALARM表示選択）
            AddReference(sendBuf, 9031);

            int i = 10;
            sendBuf[i] = 0x00;

            // true writes 0x0001 and false writes 0x0000, following the mode numbers in the
            // summary above.
            sendBuf[i + 1] = Convert.ToByte(isOnOff);

            sError = ReceiveWait(sendBuf, msg, "Write");

            return sError;
        }

        /// <summary>
        /// 受信器のAlarm3LED点灯/消灯を読み込みます。
        /// </summary>
        /// <param name="receiver">受信器 </param>
        public string Alarm3LEDRead(ReceiverData receiver)
        {

            string msg = "[Alarm3LED点灯/消灯読み込み]";
            // Reads one holding register at 9013, the same address Alarm3LEDWrite sets.
            byte[] sendBuf = new byte[12];
            string sError = string.Empty;

            sendBuf[0] = 0x00; //エンディアン
            sendBuf[1] = 0x00;
            sendBuf[2] = 0x00; //データ型
            sendBuf[3] = 0x00;
            sendBuf[4] = 0x00; //予約
            // The size byte is fixed at 6 here, as in the other read requests, rather than coming
            // from MessageLength.
            sendBuf[5] = 0x06; //サイズ
            sendBuf[6] = ReceiverNo; //読み書き
            sendBuf[7] = HOLDINGREGISTER; //リード識別子

            //MB09013[LSB]ALARM3 LED 点灯/消灯
            AddReference(sendBuf, 9013);

            // The count is one register, high byte first.
            sendBuf[10] = 0x00; //リード点数
            sendBuf[11] = 0x01;

            sError = ReceiveWait(sendBuf, msg, "Read");

            if (sError == string.Empty)
            {
                // Assigned only on success; on failure receiver.ALARM3LED keeps its previous
                // value.
                receiver.ALARM3LED = ReceiveAlarm3LED();

            }
            return sError;
        }
        /// <summary>
        /// Reads the register from bytes 9 and 10 of the shared receive buffer, so it must run
        /// right after the read at 9013.
        /// </summary>
        private bool ReceiveAlarm3LED()
        {
            byte[] buf = (byte[])m_bytbuf.ToArray(typeof(byte));
            int data = TwoByteToInt32(buf[9], buf[10]);

            // Only a value of exactly 1 maps to true; 0 and every other value, such as 2, map to
            // false.
            return Convert.ToBoolean(data == 1 ? true : false);
        }

        /// <summary>
        /// 受信器に端子台接点 3 開放/短絡を書き込みます。
        /// </summary>
        /// <param name="isOnOff">if set to <c>true</c>  1=短絡 0=開放.</param>
        /// <returns></returns>
        public string TerminalBlockWrite(bool isOnOff)
        {
            string msg = "[端子台接点3 開放/短絡書き込み]";
            // Writes 0x0001 for true or 0x0000 for false to 9022, using the same single-register
            // frame as the LED writes.
            byte[] sendBuf = new byte[12];
            string sError = string.Empty;

            sendBuf[0] = 0x00;       //エンディアン
            sendBuf[1] = 0x00;
            sendBuf[2] = 0x00;       //データ型
            sendBuf[3] = 0x00;
            sendBuf[4] = 0x00;       //予約
            sendBuf[5] = MessageLength(sendBuf);     //コマンド長
            sendBuf[6] = ReceiverNo;       //読み書き
            sendBuf[7] = PRESETSINGLE;       //ライト識別子

            //PCDへの書き込み
            //MB09022[LSB]端子台接点３ 開放/短絡 
            AddReference(sendBuf, 9022);

            int i = 10;
            sendBuf[i] = 0x00;

            // Convert.ToByte(bool) yields 1 or 0 in the low byte; the high byte at position 10 is
            // always zero.
            sendBuf[i + 1] = Convert.ToByte(isOnOff);

            sError = ReceiveWait(sendBuf, msg, "Write");

            return sError;
        }
        #endregion

        #region 送信器防災系設定読み込み書き込み制御
        #region トリガ収集リクエスト
        /// <summary>
        /// 受信器に送信器設定値読み込みトリガを送信します。
        /// </summary>
        /// <param name="id">The id.(20bit不明)</param>
        public string SettingReadTrigger(int id)
        {
            // A 19-byte multi-register write: bytes 0–12 carry the header, the address, the
            // register count and the byte count, and bytes 13–18 carry six data bytes for three
            // registers.
            byte[] sendBuf = new byte[19];
            string strMsg = "[送信器設定値読み込みトリガ]";

            // rad is the target address. SettingWriteTrigger builds an identical frame with 20
            // here.
            int rad = 10;
            sendBuf[0] = 0x00; //エンディアン
            sendBuf[1] = 0x00;
            sendBuf[2] = 0x00; //データ型
            sendBuf[3] = 0x00;
            sendBuf[4] = 0x00; //予約
            sendBuf[5] = MessageLength(sendBuf); //サイズ
            sendBuf[6] = ReceiverNo; //読み書き
            sendBuf[7] = PRESETMULTI; //WriteMultiple識別子

            AddReference(sendBuf, rad);

            // The register count of 3 at bytes 10–11 and the byte count of 6 at byte 12 must stay
            // consistent with the six data bytes at 13–18 and with the 19-byte array size.
            sendBuf[10] = 0x00; //リード点数
            sendBuf[11] = 0x03;
            sendBuf[12] = 0x06;//作成データ（１６ビット整数＝２バイト＊３シート＝６バイト）

            // The first two registers carry the low 24 bits of id, high byte first, after a
            // leading zero byte, and the third register is 0x0001. For example, id = 0x012345
            // gives 00 01 23 45 00 01. Bits above 24 are discarded, and the & 0xff keeps every
            // Convert.ToByte in range even for a negative id.
            int i = 13;
            sendBuf[i] = 0x00;//３シート１PCDのデータ
            sendBuf[i + 1] = Convert.ToByte((id >> 16) & 0xff);
            sendBuf[i + 2] = Convert.ToByte((id >> 8) & 0xff);
            sendBuf[i + 3] = Convert.ToByte((id) & 0xff);
            sendBuf[i + 4] = 0x00;//確定送信器番号（ＯＮ／ＯＦＦ）
            sendBuf[i + 5] = 0x01;//１

            // Returns the error text from ReceiveWait directly; no reply data are decoded.
            return ReceiveWait(sendBuf, strMsg, "Write");
        }

        /// <summary>
        /// 要求メッセージに応答応答メッセージへの送信器設定値書き込みトリガを送信します。
        /// </summary>
        /// <param name="id">The id.</param>
        public string SettingWriteTrigger(int id)
        {
            byte[] sendBuf = new byte[19];
            string strMsg = "[送信器設定値書き込みトリガ]";

            // Same frame as SettingReadTrigger, including the id layout and the trailing 0x0001,
            // sent to address 20 instead of 10.
            int rad = 20;
            sendBuf[0] = 0x00; //エンディアン
            sendBuf[1] = 0x00;
            sendBuf[2] = 0x00; //データ型
            sendBuf[3] = 0x00;
            sendBuf[4] = 0x00; //予約
            sendBuf[5] = MessageLength(sendBuf); //サイズ
            sendBuf[6] = ReceiverNo; //読み書き
            sendBuf[7] = PRESETMULTI; //WriteMultiple識別子

            AddReference(sendBuf, rad);

            sendBuf[10] = 0x00; //リード点数
            sendBuf[11] = 0x03;
            sendBuf[12] = 0x06;//作成データ（１６ビット整数＝２バイト＊３シート＝６バイト）

            int i = 13;
            sendBuf[i] = 0x00;//３シート１PCDのデータ
            sendBuf[i + 1] = Convert.ToByte((id >> 16) & 0xff);
            sendBuf[i + 2] = Convert.ToByte((id >> 8) & 0xff);
            sendBuf[i + 3] = Convert.ToByte((id) & 0xff);
            sendBuf[i + 4] = 0x00;//確定送信器番号（ＯＮ／ＯＦＦ）
            sendBuf[i + 5] = 0x01;//１

            // As with the read trigger, success is signalled only by an empty return string.
            return ReceiveWait(sendBuf, strMsg, "Write");
        }
        #endregion
        #region 送信器設定値読み込み・書き込み
        #region 設定読み込み
        /// <summary>
        /// 受信器からの送信器防災設定値の全てを取得します。
        /// </summary>
        /// <param name="transmitter">送信器設定値</param>
        public string TransmitterDataRead(PCData pc, TransmitterData transmitter)
        {
            string strRet = string.Empty;

            // Opens the TCP port, then reads the ID, version, info 1 and the enabled channels, in
            // that order. Every return inside the try, including the one after a failed open,
            // still runs TcpPortClose in finally.
            try
            {
                strRet = TcpPortOpen();
                if (strRet != string.Empty)
                {
                    return strRet;
                }
                //送信器ID取得
                strRet = TransmitterIDRead(transmitter);
                // After a successful ID read, Version holds the low nibble of the first reply
                // byte. The version read that follows overwrites it, so the caller sees the value
                // from address 880.
                if (strRet != string.Empty)
                {
                    return strRet;
                }
                //送信器バージョン取得
                strRet = TransmitterVersionRead(transmitter);
                if (strRet != string.Empty)
                {
                    return strRet;
                }
                //送信器情報１取得
                strRet = TransmitterInfo1Read(transmitter);
                if (strRet != string.Empty)
                {
                    return strRet;
                }
                //1CH分を読み込む
                CHData[] chs = transmitter.GetChs();
                // Channels are numbered from 1. A channel is read only when ChNum is at least its
                // number, and the rest are marked disabled. For example, ChNum = 3 reads channels
                // 1, 2 and 3 and sets Enabled = false on every later entry of chs; ChNum = 0
                // disables all of them.
                for (int i = 0; i < chs.Length; i++)
                {
                    if (transmitter.ChNum >= (i + 1))
                    {
                        // A failing channel read returns at once. Later entries are then neither
                        // read nor disabled and keep their earlier state.
                        strRet = CHRead(transmitter, i + 1);
                        if (strRet != string.Empty)
                        {
                            return strRet;
                        }
                    }
                    else
                    {
                        chs[i].Enabled = false;
                    }
                }
            }
            finally
            {
                TcpPortClose();
            }

            // Returns the empty string; reaching this line means every step succeeded.
            return strRet = string.Empty;
        }
        #endregion
        #region 設定書き込み
        /// <summary>
        /// 送信器防災設定値の全てを受信器に書き込みます。
        /// </summary>
        /// <param name="_transmitter">_transmitter.</param>
        public string TransmitterDataWrite(TransmitterData _transmitter)
        {
            // Writes info 1, then every entry of chs in order, numbered from 1, and stops at the
            // first error. Unlike the read it does not consult ChNum, and it neither opens nor
            // closes the TCP port itself.
            string strError = string.Empty;

            //送信器情報１書込み
            strError = TransmitterInfo1Write(_transmitter);
            if (strError != string.Empty)
            {
                return strError;
            }
            CHData[] _chs = _transmitter.GetChs();
            for (int i = 0; i < _chs.Length; i++)
            {
                // The channel number passed is the 1-based position in chs, matching the numbering
                // CHRead uses in TransmitterDataRead.
                strError = CHDataWrite(_transmitter, i + 1);
                if (strError != string.Empty)
                {
                    return strError;
                }
            }

            // Empty only after info 1 and every channel were written without error.
            return strError = string.Empty;
        }
        #endregion
        #endregion
        #region 送信器ID、バージョン読み込み処理
        /// <summary>
        /// 受信器から送信器IDを読み込みます。
        /// </summary>
        /// <param name="transmitter">送信器設定値</param>
        public string TransmitterIDRead(TransmitterData transmitter)
        {
            string msg = "[送信器ID取得]";
            // Reads two input registers at address 800, which is four reply bytes at positions
            // 9–12. On success it decodes them into transmitter.Version and transmitter.ID.
            byte[] sendBuf = new byte[12];
            string sError = string.Empty;

            sendBuf[0] = 0x00; //エンディアン
            sendBuf[1] = 0x00;
            sendBuf[2] = 0x00; //データ型
            sendBuf[3] = 0x00;
            sendBuf[4] = 0x00; //予約
            sendBuf[5] = 0x06; //サイズ
            sendBuf[6] = ReceiverNo; //読み書き
            sendBuf[7] = INPUTREGISTER; //リード識別子

            AddReference(sendBuf, 800);

            // Two registers, high count byte zero, so four data bytes are expected in the reply.
            sendBuf[10] = 0x00; //リード点数
            sendBuf[11] = 0x02;

            sError = ReceiveWait(sendBuf, msg, "Read");

            if (sError == string.Empty)
            {
                // Decoding happens only on success; on failure Version and ID keep their previous
                // values.
                ReceiveTransmitterID(transmitter);
            }
            return sError;
        }
        /// <summary>
        /// 送信器IDをbitに変換します
        /// </summary>
        /// <param name="transmitter">送信器設定値</param>
        private void ReceiveTransmitterID(TransmitterData transmitter)
        {
            byte[] buf = (byte[])m_bytbuf.ToArray(typeof(byte));
            // Version is the low four bits of byte 9; for example 0x31 gives 1, and the high four
            // bits are dropped.
            transmitter.Version = Convert.ToByte(buf[9] & 0x0f);
            // ID comes from bytes 10, 11 and 12 through ThreeByteToInt32, matching the 24-bit id
            // the trigger frames send.
            transmitter.ID = ThreeByteToInt32(buf[10], buf[11], buf[12]);
        }


        /// <summary>
        /// 受信器から送信器バージョンを読み込みます。
        /// </summary>
        /// <param name="_transmitter">送信器設定値</param>
        public string TransmitterVersionRead(TransmitterData _transmitter)
        {
            string msg = "[送信器バージョン取得]";
            // Reads one input register at 880 and, on success, stores it as Version, replacing the
            // nibble set from the ID reply.
            byte[] sendBuf = new byte[12];
            string sError = string.Empty;

            sendBuf[0] = 0x00; //エンディアン
            sendBuf[1] = 0x00;
            sendBuf[2] = 0x00; //データ型
            sendBuf[3] = 0x00;
            sendBuf[4] = 0x00; //予約
            sendBuf[5] = 0x06; //サイズ
            sendBuf[6] = ReceiverNo; //読み書き
            sendBuf[7] = INPUTREGISTER; //リード識別子

            AddReference(sendBuf, 880);

            sendBuf[10] = 0x00; //リード点数
            sendBuf[11] = 0x01;

            sError = ReceiveWait(sendBuf, msg, "Read");

            if (sError == string.Empty)
            {
                // Assigned only on success; on failure Version keeps the value from
                // TransmitterIDRead.
                _transmitter.Version = ReceiveTransmitterVersion(_transmitter);
            }
            return sError;
        }
        /// <summary>
        /// Decodes bytes 9 and 10 of the shared receive buffer, so it must run right after the read
        /// at 880.
        /// </summary>
        private int ReceiveTransmitterVersion(TransmitterData transmitter)
        {
            byte[] buf = (byte[])m_bytbuf.ToArray(typeof(byte));
            return TwoByteToInt32(buf[9], buf[10]);
        }

        #endregion
        #endregion
    }
}
