/*
 * Talks Modbus TCP to a receiver. Each public command builds a request frame (a 7-byte MBAP header
 * plus function code and operands), hands it to ReceiveWait, and on success decodes the reply from
 * m_bytbuf into the caller's ReceiverData, TransmitterData or list objects. ReceiveWait resets the
 * shared parse state and sends through TcpIpSendReceive, using either the connection kept open by
 * TcpPortOpen or a connection made for that one request. It then polls until c_onTcpReceive, fed
 * by the transport's receive event, marks the reply complete or the deadline passes. Errors travel
 * as strings, and an empty string means success. A separate UDP broadcast search raises
 * ReceiverBloadCastData for each matching reply.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TCPIP;
using System.Net;
using System.Windows.Forms;
using System.Threading;

namespace AnalysisMD {
    /// <summary>
    /// Modbus TCP/IP通信のクラス
    /// </summary>
    public partial class ComMDTCPIP {

        /// <summary>
        /// InvalidHigh followed by InvalidLow marks an unused route slot: SendRootingWrite writes
        /// this pair into empty slots, and ReciveRooting stops or skips when it finds it.
        /// </summary>
        private const byte InvalidHigh = 0x80;
        private const byte InvalidLow = 0x03;

        /// <summary>
        /// リトライ回数
        /// </summary>
        private const int RetryNum = 3;
        /// <summary>
        /// ヘッダ数
        /// </summary>
        private const int HeaderNum = 7;
        /// <summary>
        /// Index in m_bytbuf of the first byte after the function code, read by the SpecialReceive
        /// branch to decide how long the reply is.
        /// </summary>
        private const int SpecialHeaderNum = 8;
        /// <summary>
        /// 複数取り出し
        /// </summary>
        private const int MultiHeaderNum = 6;
        /// <summary>
        /// 単一読み出し
        /// </summary>
        private const int SingleReadHeaderNum = 5;
        /// <summary>
        /// 単一書き込み
        /// </summary>
        private const int SingleWriteHeaderNum = 3;
        /// <summary>
        /// 読み込み開始
        /// </summary>
        private const int ReadStartNum = 9;

        /// <summary>
        /// Receiver ID, shown here only in hex in the debug label that ReceiveWait builds.
        /// </summary>
        private int m_id;
        private int m_totalversion;
        /// <summary>
        /// True while TcpPortOpen's connection is up; ReceiveWait then reuses it, otherwise it
        /// opens, sends and closes for each request.
        /// </summary>
        private bool m_tcpConnection;
        private string m_ipaddr;
        private int m_portNo;
        /// <summary>
        /// Seconds, used both as the reply deadline in ReceiveWait and as the connect timeout in
        /// TcpPortOpen.
        /// </summary>
        private int m_timeout = 5;
        /// <summary>
        /// Number of attempts, not extra retries: 3 means at most three sends in ReceiveWait and
        /// three connects in TcpPortOpen.
        /// </summary>
        private int m_retrycount = RetryNum;
        /// <summary>
        /// Current parser stage of c_onTcpReceive; ReceiveWait resets it to TransactionCheck before
        /// every send.
        /// </summary>
        private StateModbusTCP m_receiveState;
        /// <summary>
        /// True while the parser waits for the first byte of a two-byte header field, false while
        /// it waits for the second.
        /// </summary>
        private bool m_highandlow = true;
        /// <summary>
        /// Counts header bytes up to the end of the length field, so the transaction, protocol and
        /// length stages end at counts 2, 4 and 6.
        /// </summary>
        private int m_headerCount;
        /// <summary>
        /// Bytes seen after the function code, compared against the expected length of each reply
        /// type.
        /// </summary>
        private int m_rcvCount;
        /// <summary>
        /// Holds the high byte of the length field, then the whole field once both bytes have
        /// arrived.
        /// </summary>
        private int m_datalen;
        private TcpIpSendReceive m_tcpipsr;
        /// <summary>
        /// Every byte of the current reply from the start of its header, so index 7 is the function
        /// code and index 8 the first byte after it; the Receive* decoders index into it directly.
        /// </summary>
        ArrayList m_bytbuf = new ArrayList();
        /// <summary>
        /// Set by c_onTcpReceive once a full reply or an exception reply has been parsed;
        /// ReceiveWait polls it.
        /// </summary>
        private bool m_receiveOk;
        /// <summary>
        /// Error text from an exception reply or a parser exception; when non-empty, ReceiveWait
        /// returns it after the log label.
        /// </summary>
        string m_strError = string.Empty;
        private frmCommand m_frmcom;

        

        public int ID {
            get { return this.m_id; }
            set { this.m_id = value; }
        }

        public int TotalVersion {
            get { return this.m_totalversion; }
            set { this.m_totalversion = value; }
        }

        public int pTimeOut {
            get { return this.m_timeout; }
            set { this.m_timeout = value; }
        }

        public int pRetryCount {
            get { return this.m_retrycount; }
            set { this.m_retrycount = value; }
        }

        public bool TCPConnection {
            get { return this.m_tcpConnection; }
            set { this.m_tcpConnection = value; }
        }

        /// <summary>
        /// Only stores the target; no socket is opened until TcpPortOpen or the first command.
        /// </summary>
        public ComMDTCPIP(string ipaddr, int portNo) {
            m_ipaddr = ipaddr;
            m_portNo = portNo;
            m_receiveState = StateModbusTCP.TransactionCheck;
        }

      

        /// <summary>
        /// Incremental parser fed with whatever chunk the transport delivers, so a reply may span
        /// several calls and all progress lives in fields. Each byte is appended to m_bytbuf, then
        /// the state decides what it means: the header states walk the six MBAP bytes, UnitCheck
        /// requires unit 0x01, FuncCheck routes on the function code, and the body states count
        /// bytes until the reply type's length is reached.
        /// </summary>
        private void c_onTcpReceive(byte[] buf) {
            try {
                for (int i = 0; i < buf.Length; i++) {
                    byte recbyt = buf[i];
                    m_bytbuf.Add(recbyt);
                    switch (m_receiveState) {
                        // Advances after the second zero byte of the transaction ID: bytes 00 00
                        // give counts 1 and 2 and move the parser to ProtocolCheck.
                        case StateModbusTCP.TransactionCheck:
                            m_headerCount++;
                            if (recbyt == 0x00) {
                                if (m_highandlow) {
                                    m_highandlow = false;
                                } else {
                                    if (m_headerCount >= 2) {
                                        m_receiveState = StateModbusTCP.ProtocolCheck;
                                        m_highandlow = true;
                                    }
                                }
                            }
                            break;
                        case StateModbusTCP.ProtocolCheck:
                            m_headerCount++;
                            if (recbyt == 0x00) {
                                if (m_highandlow) {
                                    m_highandlow = false;
                                } else {
                                    if (m_headerCount >= 4) {
                                        m_receiveState = StateModbusTCP.MessagelenCheck;
                                        m_highandlow = true;
                                    }
                                }
                            }
                            break;
                        // The length arrives high byte first: for 00 06 the first byte is stored,
                        // then at count 6 m_datalen becomes (0 << 8) + 6 = 6.
                        case StateModbusTCP.MessagelenCheck:
                            m_headerCount++;
                            if (m_highandlow) {
                                m_datalen = recbyt;
                                m_highandlow = false;
                            } else {
                                // The stored value came from a single byte, so this conversion
                                // stays within byte range.
                                byte high = Convert.ToByte(m_datalen);
                                if (m_headerCount >= 6) {
                                    m_datalen = ((high << 8) & 0xFFFF) + recbyt;
                                    m_receiveState = StateModbusTCP.UnitCheck;
                                }
                            }
                            break;
                        // No header count here; any unit other than 0x01 leaves the rest of this
                        // chunk unparsed and m_receiveOk false, so ReceiveWait runs into its
                        // deadline.
                        case StateModbusTCP.UnitCheck:
                            if (recbyt == 0x01) {
                                m_receiveState = StateModbusTCP.FuncCheck;
                            } else {
                                return;
                            }
                            break;
                        // Read codes lead to ReadReceive, write echoes to WriteReceive, 0x42 and
                        // 0x44 to SpecialReceive, and codes with the high bit set to ErrorReceive;
                        // a code in none of the lists leaves the state at FuncCheck.
                        case StateModbusTCP.FuncCheck:
                            if (recbyt == 0x02 || recbyt == 0x03 || recbyt == 0x04 || recbyt == 0x46 || recbyt == 0x47 || recbyt == 0x48 || recbyt == 0x49) {
                                m_receiveState = StateModbusTCP.ReadReceive;
                            } if (recbyt == 0x05 || recbyt == 0x06 || recbyt == 0x10) {
                                m_receiveState = StateModbusTCP.WriteReceive;
                            } else if (recbyt == 0x42 || recbyt == 0x44) {
                                m_receiveState = StateModbusTCP.SpecialReceive;
                            } if (recbyt == 0x81 || recbyt == 0x82 || recbyt == 0x83 || recbyt == 0x84 || recbyt == 0xC6 || recbyt == 0xC7 || recbyt == 0xC8 || recbyt == 0xC9 || recbyt == 0x85 || recbyt == 0x86 || recbyt == 0x8F || recbyt == 0x90 || recbyt == 0x88 || recbyt == 0xC2) {
                                m_receiveState = StateModbusTCP.ErrorReceive;
                            }
                            break;
                        // m_bytbuf[8] is the byte count, and the count byte itself is the first
                        // byte counted, so completion needs count + 1 bytes: a 2-register read
                        // with byte count 4 finishes at m_rcvCount 5, with 13 bytes buffered.
                        case StateModbusTCP.ReadReceive:
                            byte readlen = Convert.ToByte(m_bytbuf[ReadStartNum - 1]);
                            m_rcvCount++;
                            if (m_rcvCount > readlen) {
                                m_receiveOk = true;
                            }
                            break;
                        // Write replies echo a 2-byte address and a 2-byte value or quantity, so
                        // four bytes after the function code complete them.
                        case StateModbusTCP.WriteReceive:
                            m_rcvCount++;
                            if (m_rcvCount >= 4) {
                                m_receiveOk = true;
                            }
                            break;
                        // If the byte after the function code is 0x01, the reply completes after
                        // six bytes; otherwise m_bytbuf[13] gives a length and the reply completes
                        // when m_rcvCount + 5 >= length + 1, so a length of 20 needs m_rcvCount
                        // 16.
                        case StateModbusTCP.SpecialReceive:
                            m_rcvCount++;
                            if (m_rcvCount >= 1) {
                                byte func = Convert.ToByte(m_bytbuf[SpecialHeaderNum]);
                                if (func == 0x01) {
                                    if (m_rcvCount >= 6) {
                                        m_receiveOk = true;
                                    }
                                } else if (m_rcvCount >= 6) {
                                    byte length = Convert.ToByte(m_bytbuf[13]);
                                    if (m_rcvCount + 5 >= length + 1) {
                                        m_receiveOk = true;
                                    }
                                }
                            }
                            break;
                        // An exception reply carries one byte, the exception code at index 8, so
                        // the first byte completes it and ErrorMessage formats the text.
                        case StateModbusTCP.ErrorReceive:
                            m_rcvCount++;
                            if (1 <= m_rcvCount) {
                                m_strError = this.ErrorMessage();
                                m_receiveOk = true;
                            }
                            break;
                    }
                }
            } catch (Exception exc) {
                m_strError = exc.Message;
            } finally {
                if (m_receiveOk) {
                    m_tcpipsr.StopReceive();

                }
            }
        }

        /// <summary>
        /// Builds the message for an exception reply from m_bytbuf, where index 7 is the function
        /// code with 0x80 set and index 8 the exception code. Codes 0x13 and 0x14 get fixed
        /// connection messages; any other code shows the function code and error code, so 0x83 with
        /// 0x02 gives function 3 and error 2H with the reference-number text.
        /// </summary>
        private string ErrorMessage() {
            string outStr = string.Empty;
            string err = string.Empty;
            byte[] memory = (byte[])m_bytbuf.ToArray(typeof(System.Byte));

            if (memory[8] == 0x13 || memory[8] == 0x14) {
                switch (memory[8]) {
                    case 0x13:
                        err = "他の機器が接続中のため接続できません。 \r\nエラーコード:" + memory[8].ToString("X") + "H";
                        break;
                    case 0x14:
                        err = "フィルタリングされているためこのPCからは接続できません。 \r\nエラーコード:" + memory[8].ToString("X") + "H";
                        break;
                }
            } else {
                switch (memory[8]) {
                    case 0x01:
                        outStr = "ファンクションコード不良";
                        break;
                    case 0x02:
                        outStr = "リファレンス番号不良";
                        break;
                    case 0x03:
                        outStr = "データ個数の不良";
                        break;
                    case 0x11:
                        outStr = "設定値範囲外";
                        break;
                    case 0x12:
                        outStr = "設定不可";
                        break;
                    default:
                        outStr = "?????";
                        break;
                }
                // The function code is printed in decimal and the error code in hex, so 0xC6 shows
                // as 70.
                err = "ファンクションコード:" + (memory[7] - 0x80).ToString() + " \r\nエラーコード:" + memory[8].ToString("X") + "H " + outStr;
            }
            return err;
        }

        /// <summary>
        /// Sends one request and blocks until its reply is parsed, returning empty on success or an
        /// error string. wr and log label the debug text, and log also prefixes device errors.
        /// </summary>
        private string  ReceiveWait(byte[] data, string log,string wr) {
            // Without a kept connection, a new transport is created for each request and the
            // parser is attached to it.
            if (!m_tcpConnection) {
                 m_tcpipsr = new TcpIpSendReceive(m_ipaddr, m_portNo);
                m_tcpipsr.onTcpReceive += new TCPIP.TcpIpSendReceiveEventHandler(c_onTcpReceive);
            }
            wr += "(ID：" + this.m_id.ToString("X") + "/IP：" + m_ipaddr + ")";
            DebugLog(data, log, wr);
            int retrycnt = 0;
            DateTime dt = DateTime.Now.AddMilliseconds((m_timeout * 1000));
            string ret = string.Empty;
            bool isTimeOut = false;

             dt = DateTime.Now.AddMilliseconds((m_timeout * 1000));
            // All parser state is reset before each attempt, because c_onTcpReceive accumulates
            // into shared fields and would otherwise continue the previous attempt's buffer.
            for (retrycnt = 0; retrycnt < m_retrycount; retrycnt++) {
                m_strError = string.Empty;
                m_receiveOk = false;
                m_rcvCount = 0;
                m_receiveState = StateModbusTCP.TransactionCheck;
                m_highandlow = true;
                isTimeOut = false;
                m_bytbuf.Clear();
                m_headerCount = 0;
                if (m_tcpConnection) {
                    ret = m_tcpipsr.SendandReceive(data, true);
                } else {
                    ret = m_tcpipsr.OpenSendReceiveClose(data);
                }
                // A connect timeout is kept as the error and retried; any other transport error
                // returns at once without a retry.
                if (ret == "TCP接続要求タイムアウト") {
                    DebugText(ret + "\r\n");
                    m_strError = ret;
                    m_tcpipsr.StopReceive();
                } else if (ret != string.Empty) {
                    DebugText(ret + "\r\n");
                    return ret;
                }
                dt = DateTime.Now.AddMilliseconds((m_timeout * 1000));

                // Polls every millisecond, pumping Windows messages so the UI keeps responding,
                // until the reply is complete or m_timeout seconds pass.
                while (!m_receiveOk && ret == string.Empty) {
                    Thread.Sleep(1);
                    if (DateTime.Now > dt) {
                        m_tcpipsr.StopReceive();
                        
                        m_tcpipsr.TCPClose();
                        DebugText("タイムアウト\r\n");
                        isTimeOut = true;
                        break;
                    }
                    Application.DoEvents();
                }

                // An exception reply also sets m_receiveOk, so device errors are not retried.
                if (m_receiveOk) {
                    break;
                } 
                        
                // After a failed attempt, waits 3 s and, on a kept connection, reconnects; a
                // failed reconnect ends the command with that error. With the defaults of 5 s and
                // 3 attempts, a silent device costs about 3 × (5 + 3) = 24 s.
                Thread.Sleep(3000);

                if (m_tcpConnection) {
                    m_tcpipsr.TCPClose();
                    ret = this.TcpPortOpen();
                    if (ret != string.Empty) {
                        return ret;
                    }
                }
                    
                
            }

             m_tcpipsr.StopReceive();
            // isTimeOut and m_strError are reset per attempt, so only the last attempt decides
            // what is returned.
            if (isTimeOut) {
                return "タイムアウト";
            }
            if (m_strError != string.Empty) {
                return log + "\r\n" + m_strError;
            }
            return string.Empty;
        }

        /// <summary>
        /// Opens the connection that ReceiveWait reuses, trying up to m_retrycount times with a 1 s
        /// pause between tries, and returns empty on success or the last connect error. A new
        /// transport is created here, replacing any earlier one.
        /// </summary>
        public string TcpPortOpen() {
            string ret = string.Empty;
            m_tcpipsr = new TcpIpSendReceive(m_ipaddr, m_portNo);
            m_tcpipsr.onTcpReceive += new TCPIP.TcpIpSendReceiveEventHandler(c_onTcpReceive);

            for (int i = 0; i < m_retrycount; i++) {
                ret = m_tcpipsr.TCPConect(m_timeout);

                if (ret == string.Empty) {
                    m_tcpConnection = true;
                    break;
                }

                TcpPortClose();
                Thread.Sleep(1000);
            }

            if (ret != string.Empty) {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Closes the connection and clears m_tcpConnection; an exception from closing is swallowed
        /// and leaves the flag as it was.
        /// </summary>
        public void TcpPortClose() {

            try {
                m_tcpipsr.TCPClose();
                m_tcpConnection = false;
            }
            catch (Exception) {

            }

        }

        /// <summary>
        /// Reads the receiver ID without the security setting and checks two things: bits 16–23
        /// must equal ModbusCommand.RECEIVER_1, and the whole ID must equal id. An ID of 0x01ABCD,
        /// for example, has upper byte 0x01.
        /// </summary>
        public string ReceiverIDCheck(int id) {
            string ret = string.Empty;
            ReceiverData rd = new ReceiverData();
            rd.IsSecurityID = false;
            ret = this.ReceiverID(rd, rd.IsSecurityID);
            if (ret != string.Empty) {
                return ret;
            }

            byte upperid = (byte)(rd.ID >> 16 & 0xff);
            if (upperid != ModbusCommand.RECEIVER_1) {
                return "受信器IDが取得できません。";
            }

            if (rd.ID != id) {
                return "受信器IDが一致しません。";
            }

            return ret;
        }

        /// <summary>
        /// Debug window that receives protocol text; while it is null or hidden, DebugText and
        /// SaveText do nothing.
        /// </summary>
        public frmCommand p_frmcom {
            get { return m_frmcom; }
            set { m_frmcom = value; }
        }

        #region "デバッグ情報表示関数"
        private void DebugLog(byte[] data, string log,string wr) {
        }
       


        /// <summary>
        /// デバック情報の表示
        /// </summary>
        /// <param name="text"></param>
        public void DebugText(string text) {
            DebugText(text, true);
        }

        /// <summary>
        /// BeginInvoke queues the write on the form's UI thread, so the caller does not wait for
        /// it.
        /// </summary>
        public void DebugText(string text, bool isdebug) {

            if (m_frmcom != null && m_frmcom.Visible) {
                m_frmcom.BeginInvoke(new DebugWrite(m_frmcom.WrieLine), text);
            }
        }

        /// <summary>
        /// Queues saving the debug text under _path to a file named Modbus plus a yyyyMMddHHmmss
        /// local timestamp, then clearing the window.
        /// </summary>
        public void SaveText(string _path) {
            MethodInvoker invoker = null;
            if (m_frmcom != null && m_frmcom.Visible) {
                m_frmcom.BeginInvoke(invoker = () => {
                    m_frmcom.SaveText(_path + @"\Modbus" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt");
                    m_frmcom.ClearText();
                });
            }
        }
#endregion

        /// <summary>
        /// Gets the local address and mask, broadcasts the search text by UDP to port 60499, and
        /// reports replies through BloadCastData. Returns false when either address is empty or the
        /// broadcast call reports an error. isBloadCastDirected picks the subnet's directed
        /// broadcast address instead of 255.255.255.255.
        /// </summary>
        public bool ReceiverBloadCastSearch(UdpSendReceive tcpip,int waittime,bool isBloadCastDirected) {
            clsNetworkinfo info = new clsNetworkinfo();
            string ip = info.GetMyIPAddress();
            string subnet = info.GetSubnet(ip);
            if(ip == string.Empty || subnet == string.Empty){
                return false;
            }
            IPAddress ipaddr;
            if(isBloadCastDirected){
                ipaddr = info.GetBroadcastAddress(IPAddress.Parse(ip), IPAddress.Parse(subnet));
            } else {
               ipaddr =  IPAddress.Parse("255.255.255.255");
            }
            
            tcpip.BloadCastData += new UdpSendReceive.BloadCastEventHandler(BloadCastData);

            tcpip.BloadCastWaitTime = waittime;

            string ret = tcpip.BloadCast(ipaddr.ToString(), 60499, "MD8LAN DEVICE SEARCH");

            if (ret != string.Empty) {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Decodes one search reply: bytes 0–5 are the MAC as 12 hex digits, whose first three
        /// bytes also form type; bytes 7–9 give the ID and bytes 10–11 the TCP port. Short replies
        /// leave the missing fields unset. Only replies whose type is 000499 are forwarded, so data
        /// starting 00 04 99 12 34 56 gives MAC 000499123456.
        /// </summary>
        private void BloadCastData(object sender, UdpSendReceive.UdpEventArgs e) {
            UdpSendReceive.UdpData ud = e.UdpData;
            string mac = string.Empty;
            string type = string.Empty;
            ReceiverUdpEventArgs rud = new ReceiverUdpEventArgs();
            rud.Receiver = new ReceiverData();
            if (ud.Data.Length >= 6) {
                for (int i = 0; i < 6; i++) {
                    mac += ud.Data[i].ToString("X2");
                    if (i <= 2) {
                        type += ud.Data[i].ToString("X2");
                    }
                }
            }
            rud.Receiver.MAC = mac;
            if (ud.Data.Length >= 10) {
                rud.Receiver.ID = this.ThreeByteToInt32(ud.Data[7], ud.Data[8], ud.Data[9]);
            }
            if (ud.Data.Length >= 12) {
                rud.Receiver.TCPPort = this.TwoByteToInt32(ud.Data[10], ud.Data[11]);
            }
            rud.Receiver.IP = ud.IPaddr;
            if (type == "000499") {
                OnBloadCastData(rud);
            }
        }

        /// <summary>
        /// Raised once for each matching broadcast reply, carrying the parsed ReceiverData.
        /// </summary>
        public event BloadCastEventHandler ReceiverBloadCastData;
        

        protected virtual void OnBloadCastData(ReceiverUdpEventArgs e) {
            if (ReceiverBloadCastData != null) {
                ReceiverBloadCastData(this, e);
            }
        }

        /// <summary>
        /// Reads 2 input registers holding the receiver ID; issecurityid picks reference 0x06
        /// instead of 0x08. On success receiver.ID is set from the reply; on failure it is left
        /// unchanged.
        /// </summary>
        public string ReceiverID(ReceiverData receiver,bool issecurityid) {
            string log = "[受信器ID取得]";
            byte[] data = new byte[12];
            string ret = string.Empty;
            data[0] = 0;
            data[1] = 0;
            data[2] = 0;
            data[3] = 0;
            data[4] = 0;
            // The MBAP length counts the six bytes that follow: unit, function code, 2-byte
            // reference and 2-byte quantity.
            data[5] = 6;
            data[6] = ReceiverNo;
            data[7] = INPUTREGISTER;
            if(issecurityid){
                AddReference(data, 0x06);
            } else {
                AddReference(data, 0x08);
            }
            data[10] = 0;
            data[11] = 0x02;
            ret = ReceiveWait(data, log, "Read");
            if (ret == string.Empty) {
                receiver.ID = this.ReceiveID();
            }
            return ret;
        }

        /// <summary>
        /// Reply bytes 9–12 hold the two registers; the ID is taken from bytes 10–12, skipping the
        /// first data byte.
        /// </summary>
        private int ReceiveID() {
            byte[] memory = (byte[])m_bytbuf.ToArray(typeof(System.Byte));
            return this.ThreeByteToInt32(memory[10], memory[11], memory[12]);
        }

        /// <summary>
        /// Reads one input register at 0x04; the version comes from data bytes 9 and 10.
        /// </summary>
        public string ReceiverVersion(ReceiverData receiver) {
            string log = "[受信器バージョン取得]";
            byte[] data = new byte[12];
            string ret = string.Empty;
            data[0] = 0;
            data[1] = 0;
            data[2] = 0;
            data[3] = 0;
            data[4] = 0;
            data[5] = 6;
            data[6] = ReceiverNo;
            data[7] = INPUTREGISTER;
            AddReference(data, 0x04);
            data[10] = 0;
            data[11] = 0x01;
            ret = ReceiveWait(data, log, "Read");
            if (ret == string.Empty) {
                receiver.Version = this.ReceiveVersion();
            }
            return ret;
        }

        private int ReceiveVersion() {
            byte[] memory = (byte[])m_bytbuf.ToArray(typeof(System.Byte));
            return this.TwoByteToInt32(memory[9], memory[10]);
        }

        /// <summary>
        /// Reads holding register 0x01F4 and sets receiver.IsSecurityID when the first register
        /// equals 0x55AA; two registers are requested, but only bytes 9 and 10 are used.
        /// </summary>
        public string SecurityIDRead(ReceiverData receiver) {
             string log = "[受信器ID読み出し位置]";
            byte[] data = new byte[12];
            string ret = string.Empty;

            data[0] = 0;
            data[1] = 0;
            data[2] = 0;
            data[3] = 0;
            data[4] = 0;
            data[5] = 6;
            data[6] = ReceiverNo;
            data[7] = HOLDINGREGISTER;
            AddReference(data, 0x01F4);
            data[10] = 0;
            data[11] = 0x02;
            ret = ReceiveWait(data, log, "Read");
            if (ret == string.Empty) {
                receiver.IsSecurityID = this.ReceiveSecurityID();
            }
            return ret;
        }

        private bool ReceiveSecurityID() {
            byte[] memory = (byte[])m_bytbuf.ToArray(typeof(System.Byte));
            int ret = this.TwoByteToInt32(memory[9], memory[10]);
            if (ret == 0x55AA) {
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Writes 0x55AA or 0 with a single-register write to holding register 0x01F4, the value
        /// SecurityIDRead compares against.
        /// </summary>
        public string SecurityIDWrite(bool issecurity) {
            string log = "[受信器ID読み出し位置書き込み]";
            byte[] data = new byte[12];
            
            string ret = string.Empty;

            data[0] = 0;
            data[1] = 0;
            data[2] = 0;
            data[3] = 0;
            data[4] = 0;
            data[5] = 6;
            data[6] = ReceiverNo;
            data[7] = PRESETSINGLE;
            AddReference(data, 0x01F4);
            if(issecurity){
                data[10] = 0x55;
                data[11] = 0xAA;
            }else {
                data[10] = 0;
                data[11] = 0;
            }

            ret = ReceiveWait(data, log, "Write");

            return ret;
        }

        /// <summary>
        /// Reads 3 input registers from 0x32, six bytes in all, which ReceiveMAC turns into 12
        /// upper-case hex digits.
        /// </summary>
        public string ReceiverMAC(ReceiverData receiver) {
            string log = "[MACアドレス取得]";
            byte[] data = new byte[12];
            string ret = string.Empty;

            data[0] = 0;
            data[1] = 0;
            data[2] = 0;
            data[3] = 0;
            data[4] = 0;
            data[5] = 6;
            data[6] = ReceiverNo;
            data[7] = INPUTREGISTER;
            AddReference(data, 0x32);
            data[10] = 0;
            data[11] = 0x03;
            ret = ReceiveWait(data, log, "Read");
            if (ret == string.Empty) {
                receiver.MAC = this.ReceiveMAC();
            }
            return ret;

        }

        private string ReceiveMAC() {
            byte[] memory = (byte[])m_bytbuf.ToArray(typeof(System.Byte));
            string mac = string.Empty;
            for (int i = 0; i < 6; i++) {
                mac += memory[9 + i].ToString("X2");
            }

            return mac;
        }

        /// <summary>
        /// Reads one terminal's route and appends it to _lstroot; returns the error string or
        /// empty.
        /// </summary>
        public string RootingRead(int terminal,List<TransmitterData[]> _lstroot) {
            string ret = string.Empty;

            ret = this.SendRootingRead(terminal, _lstroot);
            if (ret != string.Empty) {
                return ret;
            }

            return string.Empty;
        }

        /// <summary>
        /// 経路全取得（端末）
        /// </summary>
        /// <param name="readcount"></param>
        /// <param name="lstroot"></param>
        /// <returns></returns>
        public string RootingAllRead(int readcount,List<TransmitterData[]> lstroot) {
            string ret = string.Empty;
            
            // Terminals are numbered from 1, and the loop stops at the first error, leaving routes
            // already read appended to lstroot.
            for (int i = 0; i < readcount; i++) {
                int idx = i + 1;
                ret = this.SendRootingRead(idx, lstroot);
                if (ret != string.Empty) {
                    return ret;
                }
            }
            return ret;
        }

        private string SendRootingRead(int terminal,List<TransmitterData[]> lstroot) {
            string log = string.Empty;
            log = "[無線通信経路]";
            byte[] data = new byte[12];
            string ret = string.Empty;
            // Each terminal owns 14 registers starting at 1000 (41001 − 40001), so terminal 3
            // reads from 1000 + 14 × 2 = 1028; the 14 registers are 28 bytes, seven 4-byte route
            // entries.
            int address = 41001 + (14 * (terminal - 1)) - 40001;

            data[0] = 0;
            data[1] = 0;
            data[2] = 0;
            data[3] = 0;
            data[4] = 0;
            data[5] = 6;
            data[6] = ReceiverNo;
            data[7] = HOLDINGREGISTER;
            AddReference(data, address);
            data[10] = 0;
            data[11] = 14;
            ret = ReceiveWait(data, log, "Read");
            if (ret == string.Empty) {
                this.ReciveRooting(lstroot);
            }
            return ret;
        }

        /// <summary>
        /// Turns each 28-byte block of the reply into one TransmitterData array appended to
        /// _lstroot. Entries are visited from the last (bytes 33–36 in the first block) back to the
        /// first (bytes 9–12). An entry whose last two bytes are the invalid pair ends the block;
        /// one whose first two bytes are the pair is skipped. The ID is rebuilt from the entry's
        /// second byte and its two ID bytes, and only the first entry (i == 6) gets a running
        /// terminal number; all others get −1.
        /// </summary>
        private void ReciveRooting(List<TransmitterData[]> _lstroot) {
            byte[] memory = (byte[])m_bytbuf.ToArray(typeof(System.Byte));
            ArrayList rootinglist = new ArrayList();
            int j = 1;
            // memory[8] is the byte count, so a single-terminal read of 28 bytes yields one block.
            for (int num = 0; num < memory[8] / 28; num++) {
                for (int i = 0; i < 7; i++) {
                    int g1h = 27-(i * 4) + (num * 28)+ 6;
                    int g1l = 28-(i * 4) + (num * 28)+ 6;
                    int idh = 29-(i * 4) + (num * 28)+ 6;
                    int idl = 30-(i * 4) + (num * 28)+ 6;
                    if ((memory[idh] == InvalidHigh && memory[idl] == InvalidLow)) {
                        break;
                    } else if ((memory[g1h] == InvalidHigh && memory[g1l] == InvalidLow)) {

                    } else {
                        TransmitterData tmp = new TransmitterData();
                        tmp.Type = memory[g1l];
                        tmp.ID = this.ThreeByteToInt32(memory[g1l],  memory[idh], memory[idl]);
                        tmp.GroupNo = 1;
                        if (i == 6) {
                            tmp.TerminalNo = j;
                            j++;
                        } else {
                            tmp.TerminalNo = -1;
                        }
                        rootinglist.Add(tmp);
                    }
                }
                // An array is appended even when the block had no valid entries, keeping one list
                // element per block.
                _lstroot.Add(((TransmitterData[])rootinglist.ToArray(typeof(TransmitterData))));
                rootinglist.Clear();
            }

        }
        /// <summary>
        /// 無線経路全書き込み
        /// </summary>
        /// <param name="writecount">書き込みマップ数</param>
        /// <param name="_nod">書き込む経路</param>
        /// <returns>エラー情報無しＯＫ</returns>
        public string RootingAllWrite(int writecount,List<ExTreeNode[]> _nod) {
            
            string ret = string.Empty;

            for (int i = 0; i < writecount; i++) {
                int wr = i + 1;
                // Slots beyond the supplied routes are written with an empty array, which
                // SendRootingWrite fills with invalid entries, so all writecount slots are
                // overwritten.
                if (i < _nod.Count) {
                    ret = this.SendRootingWrite(wr, _nod[i]);
                } else {
                    ExTreeNode[] tmp = new ExTreeNode[0];
                    ret = this.SendRootingWrite(wr, tmp);
                }
                if (ret != string.Empty) {
                    return ret;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// 経路書込み送信
        /// </summary>
        /// <param name="terminal"></param>
        /// <param name="node"></param>
        /// <returns></returns>
        public string SendRootingWrite( int terminal,ExTreeNode[] node) {
            // Writes one terminal's 14-register route block with a multiple-register write: 13
            // bytes of header, reference, quantity and byte count (28), then seven 4-byte entries,
            // 41 bytes in all. Only the first seven nodes are sent.
            string log = "[無線通信経路] 送信器" + terminal.ToString();
            byte[] data = new byte[41];
            string ret = string.Empty;
            int address = 41001 + ((terminal - 1) * 14) - 40001;
            data[0] = 0;
            data[1] = 0;
            data[2] = 0;
            data[3] = 0;
            data[4] = 0;
            data[5] = MessageLength(data);
            data[6] = ReceiverNo;
            data[7] = PRESETMULTI;
            AddReference(data, address);
            data[10] = 0;
            data[11] = 14;
            data[12] = 28;
            int pt = 13;
            for (int i = 0; i < 7; i++) {
                if(i < node.Length){
                    // Each written node's Transmitter.Info is replaced by a new TransmitterInfo as
                    // a side effect.
                    node[i].Transmitter.Info = new TransmitterInfo();
                    data[pt + i * 4] = 0;
                    // Entry layout is 0, Type, then the ID's middle and low bytes, so ID 0x012345
                    // gives 0x23 0x45; ReciveRooting rebuilds the ID with Type in the top byte.
                    data[pt + 1 + i * 4] = node[i].Transmitter.Type;
                    data[pt + 2 + i * 4] = Convert.ToByte(node[i].Transmitter.ID >> 8 & 0xFF);
                    data[pt + 3 + i * 4] = Convert.ToByte(node[i].Transmitter.ID & 0xFF);
                } else {
                    // Missing slots get the invalid pair twice, which ReciveRooting treats as the
                    // end of the route.
                    data[pt + i * 4] = InvalidHigh;
                    data[pt + 1 + i * 4] = InvalidLow;
                    data[pt + 2 + i * 4] = InvalidHigh;
                    data[pt + 3 + i * 4] = InvalidLow;
                }
            }

            ret = ReceiveWait(data, log, "Write");

            return ret;
        }

        /// <summary>
        /// Writes 1 with a single-register write to holding register 1844, the register
        /// SendRouteSaveRead reads back.
        /// </summary>
        public string SendRouteSaveRun() {

            string log = "[経路保存実行]";
            byte[] data = new byte[12];
            string ret = string.Empty;
            int address = 1844;
            data[0] = 0;
            data[1] = 0;
            data[2] = 0;
            data[3] = 0;
            data[4] = 0;
            data[5] = 6;
            data[6] = ReceiverNo;
            data[7] = PRESETSINGLE;
            AddReference(data, address);
            data[10] = 0;
            data[11] = 1;

            ret = ReceiveWait(data, log, "Read");
            return ret;
        }

        /// <summary>
        /// Reads register 1844 and sets isSave to true when its value is non-zero; on error isSave
        /// is left unchanged.
        /// </summary>
        public string SendRouteSaveRead(ref bool isSave) {
            string log = "[受信器への経路保存中読み込み]";
            byte[] data = new byte[12];
            string ret = string.Empty;
            int address = 1844;
            data[0] = 0;
            data[1] = 0;
            data[2] = 0;
            data[3] = 0;
            data[4] = 0;
            data[5] = 6;
            data[6] = ReceiverNo;
            data[7] = HOLDINGREGISTER;
            AddReference(data, address);
            data[10] = 0;
            data[11] = 1;
            ret = ReceiveWait(data, log, "Read");
            if (ret == string.Empty) {
                isSave = this.ReceiveRouteSave();
            }
            return ret;
        }

        private bool ReceiveRouteSave() {
            byte[] memory = (byte[])m_bytbuf.ToArray(typeof(System.Byte));
            int issave = TwoByteToInt32(memory[9], memory[10]);
            return Convert.ToBoolean(issave);
        }

        /// <summary>
        /// Reads one register per element of transmitter, starting at 900 + terminal − 1 (40901 −
        /// 40001 = 900); Convert.ToByte throws OverflowException for more than 255 elements.
        /// </summary>
        public string SendRelayRead(int terminal,TransmitterData[] transmitter) {
            string log = "[送信器/中継器種別設定]";
            byte[] data = new byte[12];
            string ret = string.Empty;
            int address = 40901 + (terminal - 1) - 40001;
            

            data[0] = 0;
            data[1] = 0;
            data[2] = 0;
            data[3] = 0;
            data[4] = 0;
            data[5] = 6;
            data[6] = ReceiverNo;
            data[7] = HOLDINGREGISTER;
            AddReference(data, address);
            data[10] = 0;
            data[11] = Convert.ToByte(transmitter.Length);
            ret = ReceiveWait(data, log, "Read");
            if (ret == string.Empty) {
                this.ReceiveRelay(transmitter);
            }
            return ret;
        }

        /// <summary>
        /// Each register maps to one element: zero sets Terminal to true, any non-zero value sets
        /// it to false.
        /// </summary>
        private void ReceiveRelay(TransmitterData[] transmitter) {

            byte[] memory = (byte[])m_bytbuf.ToArray(typeof(System.Byte));
            for (int i = 0; i < transmitter.Length; i++) {
                int ex = TwoByteToInt32(memory[9 + (i * 2)], memory[9 + (i * 2) + 1]);
                transmitter[i].Terminal = (!Convert.ToBoolean(ex));
            }
        }

        /// <summary>
        /// 送信器/中継器種別書込み送信
        /// </summary>
        /// <param name="transmitter"></param>
        /// <returns></returns>
        public string SendRelayWrite(TransmitterData[] transmitter) {
            string log = "[送信器/中継器種別設定]";
            // The frame is 13 + 2n bytes for n transmitters, so 4 transmitters give 21 bytes; the
            // byte count 2n no longer fits a byte once n reaches 128, and Convert.ToByte then
            // throws.
            byte[] data = new byte[13 + (transmitter.Length * 2)];
            string ret = string.Empty;
            // Writing always starts at register 900, the address SendRelayRead uses for terminal
            // 1.
            int address = 900;
            data[0] = 0;
            data[1] = 0;
            data[2] = 0;
            data[3] = 0;
            data[4] = 0;
            data[5] = MessageLength(data);
            data[6] = ReceiverNo;
            data[7] = PRESETMULTI;
            AddReference(data, address);
            data[10] = 0;
            data[11] = Convert.ToByte(transmitter.Length);
            data[12] = Convert.ToByte(transmitter.Length * 2);
            int pt = 13;
            // Terminal true is written as 0 and false as 1, the inverse of the mapping in
            // ReceiveRelay.
            for (int i = 0; i < transmitter.Length; i++) {
                data[pt + i * 2] = 0;
                if (transmitter[i].Terminal) {
                    data[pt + 1 + i * 2] = 0;
                } else {
                    data[pt + 1 + i * 2] = 1;
                }
            }

            ret = ReceiveWait(data, log, "Write");

            return ret;
        }
        /// <summary>
        /// Reads device information in batches of up to three terminals, appending to infos;
        /// readcount 7 gives ceil(7 / 3) = 3 requests, for terminals 1–3, 4–6 and 7. Stops at the
        /// first error.
        /// </summary>
        public string ComInfoReadAll(int readcount,List<TransmitterInfo[]> infos) {
            string ret = string.Empty;

            int trycnt = (int)System.Math.Ceiling((double)readcount / 3);
            int idx = 0;
            for (int i = 0; i < trycnt; i++) {
                int nosuu = 3;
                if (readcount < 3) {
                    nosuu = readcount;
                }
                ret = this.SendRootingComAllInfoRead(idx + 1, nosuu, infos);

                if (ret != string.Empty) {
                    return ret;
                }
                readcount = readcount - 3;
                idx = idx + 3;
            }
            return string.Empty;
        }

        /// <summary>
        /// Reads one terminal's device information into infos; returns the error string or empty.
        /// </summary>
        public string ComInfoReadOne(int terminal,List<TransmitterInfo[]> infos) {
            string ret = string.Empty;

            ret = this.SendRootingComInfoRead(terminal, infos);

            if (ret != string.Empty) {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Each terminal has 21 input registers (42 bytes) starting at 6000 (36001 − 30001), so
        /// terminal 4 starts at 6063, and three terminals request 63 registers. Only the low byte
        /// of the quantity is sent.
        /// </summary>
        private string SendRootingComAllInfoRead(int terminal,int terminallength,List<TransmitterInfo[]> infos) {
            byte[] data = new byte[12];
            string log = string.Empty;
            string ret = string.Empty;
            int address = 36001 + ((terminal - 1) * 21) - 30001;
            int length = terminallength * 21;
            log = "\n\n端末" + terminal.ToString() + "～" + (terminal + terminallength).ToString() + "機器情報\r\n[通信で得た機器情報全取得]";
            data[0] = 0;
            data[1] = 0;
            data[2] = 0;
            data[3] = 0;
            data[4] = 0;
            data[5] = 6;
            data[6] = ReceiverNo;
            data[7] = INPUTREGISTER;
            AddReference(data, address);
            data[10] = 0;
            data[11] = Convert.ToByte(length & 0xFF);
            ret = ReceiveWait(data, log, "Read");
            if (ret == string.Empty) {
                this.ReciveAllEquipmentInfo(infos);
            }

            return ret;

        }

        /// <summary>
        /// Splits the data after byte 8 into 42-byte records, numbering byte count / 42, so 126
        /// bytes give three records, each decoded into the list by ReciveEquipmentInfo.
        /// </summary>
        private void ReciveAllEquipmentInfo(List<TransmitterInfo[]> transmitterInfolist) {
            byte[] memory = (byte[])m_bytbuf.ToArray(typeof(System.Byte));
            int c = memory[8] / 42;
            for (int i = 0; i < c; i++) {
                byte[] buf = new byte[42];

                System.Array.Copy(memory, i * 42 + 9, buf, 0, 42);
                this.ReciveEquipmentInfo(buf, transmitterInfolist);
            }
        }

        /// <summary>
        /// Reads the 21 registers (0x15) of one terminal and decodes the 42 bytes from offset 9. A
        /// decoding exception is swallowed, so success is returned even when nothing was added.
        /// </summary>
        private string SendRootingComInfoRead(int terminal,List<TransmitterInfo[]> _infos) {
            byte[] data = new byte[12];
            string log = string.Empty;
            string ret = string.Empty;
            int address = 36001 + ((terminal - 1) * 21) - 30001;
            log = "\n\n端末" + terminal.ToString() + "機器情報\n\n[通信で得た機器情報]";
            data[0] = 0;
            data[1] = 0;
            data[2] = 0;
            data[3] = 0;
            data[4] = 0;
            data[5] = 6;
            data[6] = ReceiverNo;
            data[7] = INPUTREGISTER;
            AddReference(data, address);
            data[10] = 0;
            data[11] = 0x15;
            ret = ReceiveWait(data, log, "Read");
            if (ret == string.Empty) {
                try {
                    byte[] memory = (byte[])m_bytbuf.ToArray(typeof(System.Byte));
                    byte[] buff = new byte[42];
                    System.Array.Copy(memory, 9, buff, 0, 42);
                    this.ReciveEquipmentInfo(buff, _infos);
                } catch (Exception) {
                }
            }
            return ret;
        }
    }
}
