using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;

namespace AnalysisMD
{
    public partial class ComMDTCPIP
    {
        /// <summary>
        /// Decodes seven consecutive 6-byte transmitter records from buf (not from m_bytbuf) into
        /// TransmitterInfo objects, and appends them to transmitterInfolist as one seven-element
        /// array. buf must therefore hold at least 42 bytes from index 0, and every call adds
        /// exactly one entry to the list.
        /// </summary>
        private void ReciveEquipmentInfo(byte[] buf, List<TransmitterInfo[]> transmitterInfolist)
        {
            int count;

            List<TransmitterInfo> transmitterInfoArray = new List<TransmitterInfo>();

            // Transmitter* 7分
            for (count = 0; count < 7; count++)
            {
                // Record count begins at byte count*6, and the six indices are its consecutive
                // bytes; for example, count 2 uses bytes 12–17.
                int mmAdr = (count * 6);
                int STI = (1 + (count * 6));
                int WarnChT1 = (2 + (count * 6));
                int BatEL = (3 + (count * 6));
                int Abnormalty = (4 + (count * 6));
                int Denpachk = (5 + (count * 6));

                TransmitterInfo transmitterInfo = new TransmitterInfo();
                // The first two bytes matching the InvalidHigh/InvalidLow pair mark the status
                // half of the record as empty. Battery and recording then get -1, there is no
                // warning text, and AC is reported as not connected.
                if ((buf[mmAdr] == InvalidHigh) && (buf[STI] == InvalidLow))
                {
                    transmitterInfo.Battery = -1;
                    transmitterInfo.WarningAbnormal = string.Empty;
                    transmitterInfo.Recording = -1;
                    transmitterInfo.IsACConn = false;
                }
                else
                {
                    // The second byte packs three fields: bits 0–3 are the battery level, bit 4 is
                    // AC connection and bits 5–6 are the recording state. For example, 0x2E gives
                    // Battery 14, IsACConn false (bit 4 clear) and Recording 1.
                    transmitterInfo.Battery = Convert.ToInt16(buf[STI] & 0x0F);
                    transmitterInfo.IsACConn = Convert.ToBoolean((buf[STI] >> 4) & 0x01);
                    transmitterInfo.Recording = Convert.ToInt16((buf[STI] >> 5) & 0x03);
                    // The shift by 8 and the mask keep only bits 8–15 of the combined two-byte
                    // value. That code is what WarningAbnormalType turns into text.
                    int abnormalty1 = TwoByteToInt32(buf[mmAdr], buf[STI]);
                    int abnormalty2 = abnormalty1 >> 8;
                    int abnormalty3 = abnormalty2 & 0x00FF;
                    transmitterInfo.WarningAbnormal = this.WarningAbnormalType(abnormalty3);


                    // The "/" separator is added only when text already exists, so the joined
                    // warning string never starts with a slash.
                    string sep = string.Empty;
                    if (transmitterInfo.WarningAbnormal != string.Empty)
                    {
                        sep = "/";
                    }
                    // A battery level of exactly 14 with AC not connected appends the
                    // AC-not-connected text; the 0x2E example above takes this branch.
                    if ((transmitterInfo.Battery == 14) && (!transmitterInfo.IsACConn))
                    {
                        transmitterInfo.WarningAbnormal += sep + "AC電源未接続";
                    }
                }


                // Bytes 2 and 3 form the per-channel warning word, and the ModbusCommand.DummyData
                // value means no channel warnings. CH1 is decoded from byte 3 and CH2 from byte 2.
                int WarnCh = this.TwoByteToInt32(buf[WarnChT1], buf[BatEL]);
                if (WarnCh != ModbusCommand.DummyData)
                {
                    transmitterInfo.WarningTypeCH1 = this.WarningType((buf[BatEL]) & 0xFF);
                    transmitterInfo.WarningTypeCH2 = this.WarningType((buf[WarnChT1]) & 0xFF);
                }
                else
                {
                    transmitterInfo.WarningTypeCH1 = string.Empty;
                    transmitterInfo.WarningTypeCH2 = string.Empty;
                }

                // Bytes 4 and 5 carry their own sentinel pair, checked independently of bytes 0
                // and 1. A record can therefore have invalid status but valid radio data, or the
                // reverse.
                if ((buf[Abnormalty] == InvalidHigh) && (buf[Denpachk] == InvalidLow))
                {
                    transmitterInfo.Denpa = -1;
                }
                else
                {
                    // The radio level is the low nibble of byte 5, and only 0–4 is kept. For
                    // example, a nibble of 7 becomes -1, the same as the invalid-pair case.
                    transmitterInfo.Denpa = Convert.ToInt16(buf[Denpachk] & 0x0F);
                    if (transmitterInfo.Denpa > 4)
                    {
                        transmitterInfo.Denpa = -1;
                    }
                    int denpachk = Convert.ToInt16(buf[Abnormalty] & 0x0F);

                    // The separator is recomputed because WarningAbnormal may have grown in the
                    // status branch, or may still be empty from the invalid branch.
                    string sep = string.Empty;
                    if (transmitterInfo.WarningAbnormal != string.Empty)
                    {
                        sep = "/";
                    }

                    // The low nibble of byte 4 is passed to WarningAbnormalType2, and its text is
                    // appended only when it is non-empty.
                    string strdenpachk = WarningAbnormalType2(denpachk);
                    if (strdenpachk != string.Empty)
                    {
                        transmitterInfo.WarningAbnormal += sep + strdenpachk;
                    }
                }

                transmitterInfoArray.Add(transmitterInfo);
            }

            // Only the finished seven-element array is added, so a partially built record list
            // never reaches the caller.
            transmitterInfolist.Add(transmitterInfoArray.ToArray());
        }


        /// <summary>
        /// Registers a transmitter by ID with a 19-byte write-multiple-registers frame carrying 3
        /// registers at reference 260. It returns ReceiveWait's error text, or an empty string, and
        /// reads nothing back from the reply.
        /// </summary>
        public string TerminalRegWrite(TransmitterData transmitter)
        {
            string msg = "[送信器手動登録]";
            byte[] buf = new byte[19];
            string strRetmsg = string.Empty;

            //-------------使用項目変数-------------
            //2byte トランザクション識別子
            //4byte ID固定
            //2byte メッセージ長             下で計算
            //1byte　ユニットID　※
            //1byte 動作指定               書き込みなら10h
            buf[0] = 0x00;
            buf[1] = 0x00;
            buf[2] = 0x00;
            buf[3] = 0x00;
            buf[4] = 0x00;
            // The length byte comes from MessageLength instead of the fixed 0x06 used by the
            // 12-byte read frames, because this frame carries a byte count and six data bytes
            // after the reference.
            buf[5] = MessageLength(buf);
            buf[6] = ReceiverNo;
            buf[7] = PRESETMULTI;

            //1byte リファレンス番号         計算電文を指定するアドレスを計算する
            AddReference(buf, (220 + 40));

            //1byte 読出し、書込みワード数
            //1byte バイト数
            buf[10] = 0x00;
            // Register count 3 and byte count 6 must agree, at two bytes per register, with the
            // six data bytes written from index 13.
            buf[11] = 0x03;
            buf[12] = 0x06;

            //データ
            //センサI/F基板無線ユニット固体IDビット23～16
            //センサI/F基板無線ユニット固体IDビット15～8
            //センサI/F基板無線ユニット固体IDビット7～0
            //アンテナ番号ビット15～8（現在は未使用のため固定）
            //アンテナ番号ビット7～0（現在は未使用のため固定）
            //予約（現在は最小インデックス（データ値1）を固定）
            int region = 13;
            // Only the low 24 bits of the ID are sent, in bytes 14–16. For example, ID 0x123456
            // yields data bytes 00 12 34 56 00 01, that is, registers [0012][3456][0001].
            buf[region + 0] = 0x00;
            buf[region + 1] = System.Convert.ToByte((transmitter.ID >> 16) & 0xFF);
            buf[region + 2] = System.Convert.ToByte((transmitter.ID >> 8) & 0xFF);
            buf[region + 3] = System.Convert.ToByte((transmitter.ID) & 0xFF);
            buf[region + 4] = 0x00;
            buf[region + 5] = 0x01;

            // A write only needs the error check; no parser follows.
            strRetmsg = this.ReceiveWait(buf, msg, "Write");
            if (strRetmsg != string.Empty)
            {
                return strRetmsg;
            }

            return string.Empty;
        }



        /// <summary>
        /// Reads 11 input registers from reference 20, then stores the registered-terminal count
        /// and the receiver warning flag into flag. On a communication error flag is left
        /// untouched.
        /// </summary>
        public string TerminalCountRead(Status flag)
        {
            string msg = "[登録済み端末台数、受信器警報，異常発生フラグ(LEDの状態)]";
            byte[] buf = new byte[12];


            string strRetmsg = string.Empty;

            //-------------使用項目変数-------------
            //2byte トランザクション識別子
            //4byte ID固定
            //2byte メッセージ長             下で計算
            //1byte　ユニットID　※
            //1byte 動作指定
            buf[0] = 0x00;
            buf[1] = 0x00;
            buf[2] = 0x00;
            buf[3] = 0x00;
            buf[4] = 0x00;
            // 0x06 counts the bytes after the length field: unit ID, function code, two reference
            // bytes and two count bytes.
            buf[5] = 0x06;
            buf[6] = ReceiverNo;
            buf[7] = INPUTREGISTER;

            //1byte リファレンス番号         計算
            AddReference(buf, 20);

            //1byte 読出し、書込みワード数
            buf[10] = 0x00;
            // Eleven registers are 22 data bytes, which occupy reply bytes 9–30; ReceiverWarning
            // reads the last of them.
            buf[11] = 11 + 0;

            strRetmsg = this.ReceiveWait(buf, msg, "Read");
            if (strRetmsg != string.Empty)
            {
                return strRetmsg;
            }

            // Both parsers read m_bytbuf, so they must run here, directly after this read and
            // before any other request.
            flag.TerminalCount = this.ReciveTermnalCount();
            flag.IsReceiverWarning = this.ReceiverWarning();

            return string.Empty;
        }

        /// <summary>
        /// Returns the first register of the last reply (bytes 9–10), which after TerminalCountRead
        /// is reference 20. ArrayList.ToArray(typeof(byte)) needs every element to be a byte, and a
        /// reply shorter than 11 bytes makes the indexing throw.
        /// </summary>
        public int ReciveTermnalCount()
        {
            byte[] bytbuf = (byte[])m_bytbuf.ToArray(typeof(byte));
            int retCount = TwoByteToInt32(bytbuf[9], bytbuf[10]);
            return retCount;
        }


        /// <summary>
        /// Reads bytes 29–30, which is register index 10 ((29−9)/2), the eleventh of the 11 read by
        /// TerminalCountRead. Any non-zero value gives true.
        /// </summary>
        public bool ReceiverWarning()
        {
            byte[] bytbuf = (byte[])m_bytbuf.ToArray(typeof(byte));
            int retCount = TwoByteToInt32(bytbuf[29], bytbuf[30]);
            return Convert.ToBoolean(retCount);
        }

        /// <summary>
        /// Decodes the first register of the last reply as receiver-wide bit flags, so it only
        /// makes sense after a read that starts at reference 20, such as TerminalCountRead. It
        /// sends nothing itself.
        /// </summary>
        public void RecieveTotalStatus(ReceiverData receiver)
        {
            //------------[[送信器状態]] ●READ●受け取りバイト配列------------
            //受け取りバイト配列　※ラベルで表示するためにArrayListで受けてる
            byte[] bytbuf = (byte[])m_bytbuf.ToArray(typeof(byte));
            //[9][10]がRef20 →　①近接警報が入ってる
            int S1 = TwoByteToInt32(bytbuf[9], bytbuf[10]);

            bool b1 = Convert.ToBoolean((S1 & 0x1) == 0x1); //0000000000000001 近接警報中
            bool b2 = Convert.ToBoolean((S1 & 0x2) == 0x2); //0000000000000010 アラーム収集中
            bool b3 = Convert.ToBoolean((S1 & 0x4) == 0x4); //0000000000000100 モニタリング発稼動
            bool b4 = Convert.ToBoolean((S1 & 0x8) == 0x8); //0000000000001000 設定読出動作中
            bool b5 = Convert.ToBoolean((S1 & 0x0010) == 0x0010); //0000000000010000 近接警報収集完了通信タイムアウト

            receiver.p_TotalStatus.IsNearCollect = b1;
            receiver.p_TotalStatus.IsLogCollect = b2;
            receiver.p_TotalStatus.IsMonitor = b3;
            receiver.p_TotalStatus.IsSettingRead = b4;
            receiver.p_TotalStatus.IsWarningRootTimeout = b5;

            // The old IsWarning value is saved before it is overwritten, which lets callers see a
            // change between two polls; the unusual-equipment pair below works the same way.
            // Swapping these two lines would make the Before value equal the new one.
            receiver.p_TotalStatus.IsWarningBefore = receiver.p_TotalStatus.IsWarning;
            bool b6 = System.Convert.ToBoolean((S1 & 0x2000) == 0x2000); //0010000000000000 受信器の警報が検出された
            receiver.p_TotalStatus.IsWarning = b6;
            receiver.p_TotalStatus.IsUnusualEquipmentBefore = receiver.p_TotalStatus.IsUnusualEquipment;
            bool b7 = System.Convert.ToBoolean((S1 & 0x4000) == 0x4000); //0100000000000000 送信器の警報・異常が検出された
            receiver.p_TotalStatus.IsUnusualEquipment = b7;
        }



        /// <summary>
        /// Refreshes every transmitter's status with one StatusRead. Then, for each pending
        /// event-time flag on receiver.p_TotalStatus, it reads the event times in batches of up to
        /// 20 transmitters and ORs each transmitter's monitor, warning and log flags into the
        /// receiver totals. It returns the first error text, or an empty string.
        /// </summary>
        public string TerminalAllStatus(ReceiverData receiver)
        {
            string strRetMsg = string.Empty;

            TransmitterData[] transmitterArray = receiver.Transmitter;

            ArrayList statusList = new ArrayList();
            int iStartTerminal = 0;
            int iGetTerminals = 0;

            // ステータス取得
            strRetMsg = this.StatusRead(transmitterArray);
            // A StatusRead failure returns before the try block, so the pending start and update
            // flags stay set for the next call.
            if (strRetMsg != string.Empty)
            {
                return strRetMsg;
            }

            // From here on, the finally block clears the pending flags however the loop ends,
            // including an error return from an event read or an exception.
            try
            {
                for (int i = 0; i < transmitterArray.Length; i++)
                {
                    iGetTerminals++;
                    statusList.Add(transmitterArray[i].Status);
                    //終了 or 20ずつ
                    if ((i == (transmitterArray.Length - 1)) || iGetTerminals == 20)
                    {
                        // Each event type is read only while its flag is set, and several types
                        // can be read for the same batch, each as its own request. Each call gets
                        // a fresh Status[] built from statusList.
                        if (receiver.p_TotalStatus.IsMonitorStart)
                        {
                            // 各送信器モニタリングイベント時刻取得
                            strRetMsg = this.EventDateMonitorRead((Status[])statusList.ToArray(typeof(Status)), iStartTerminal + 1);
                            if (strRetMsg != string.Empty)
                            {
                                return strRetMsg;
                            }
                        }
                        if (receiver.p_TotalStatus.IsWarningUpdate)
                        {
                            // 各送信器警報イベント時刻取得
                            strRetMsg = this.EventDateWarningRead((Status[])statusList.ToArray(typeof(Status)), iStartTerminal + 1);
                            if (strRetMsg != string.Empty)
                            {
                                return strRetMsg;
                            }
                        }
                        if (receiver.p_TotalStatus.IsLogCollectStart)
                        {
                            // 各送信器データイベント時刻取得
                            strRetMsg = this.EventDateLogRead((Status[])statusList.ToArray(typeof(Status)), iStartTerminal + 1);
                            if (strRetMsg != string.Empty)
                            {
                                return strRetMsg;
                            }
                        }
                        if (receiver.p_TotalStatus.IsSettingReadStart)
                        {
                            // 各送信器設定データ読み込みイベント時刻取得
                            strRetMsg = this.EventDateSetteingReadRead((Status[])statusList.ToArray(typeof(Status)), iStartTerminal + 1);
                            if (strRetMsg != string.Empty)
                            {
                                return strRetMsg;
                            }
                        }
                        if (receiver.p_TotalStatus.IsSettingWriteStart)
                        {
                            // 各送信器設定データ書き込みイベント時刻取得
                            strRetMsg = this.EventDateSetteingWriteRead((Status[])statusList.ToArray(typeof(Status)), iStartTerminal + 1);
                            if (strRetMsg != string.Empty)
                            {
                                return strRetMsg;
                            }
                        }
                        // Moves the zero-based start past the finished batch and empties the
                        // collector for the next one.
                        iStartTerminal = iStartTerminal + iGetTerminals;
                        iGetTerminals = 0;
                        statusList.Clear();
                    }
                    // These ORs can only turn the totals on. In the code shown, only
                    // RecieveTotalStatus sets them back from the receiver's own status register.
                    receiver.p_TotalStatus.IsMonitor = (receiver.p_TotalStatus.IsMonitor | transmitterArray[i].Status.IsMonitor);
                    receiver.p_TotalStatus.IsWarning = (receiver.p_TotalStatus.IsWarning | transmitterArray[i].Status.IsWarning);
                    receiver.p_TotalStatus.IsLogCollect = (receiver.p_TotalStatus.IsLogCollect | transmitterArray[i].Status.IsLogCollect);
                }
            }
            finally
            {
                //連続的に実行された動作が完了したのでFalseにする
                if (receiver.p_TotalStatus.IsMonitorStart)
                {
                    // Clearing the start flags marks the batch of event reads as done, so the next
                    // call does not repeat them unless the flags are set again.
                    receiver.p_TotalStatus.IsMonitorStart = false;
                }
                if (receiver.p_TotalStatus.IsWarningUpdate)
                {
                    receiver.p_TotalStatus.IsWarningUpdate = false;
                }
                if (receiver.p_TotalStatus.IsLogCollectStart)
                {
                    receiver.p_TotalStatus.IsLogCollectStart = false;
                }
                if (receiver.p_TotalStatus.IsSettingReadStart)
                {
                    receiver.p_TotalStatus.IsSettingReadStart = false;
                }
                if (receiver.p_TotalStatus.IsSettingWriteStart)
                {
                    receiver.p_TotalStatus.IsSettingWriteStart = false;
                }
            }


            return strRetMsg;
        }

        /// <summary>
        /// Reads one input register per transmitter, starting at reference 3844, and hands the
        /// reply to ReciveStatus. Convert.ToByte throws an OverflowException for more than 255
        /// transmitters.
        /// </summary>
        public string StatusRead(TransmitterData[] transmitter)
        {
            string msg = "[通信ステータス取得]";
            byte[] buf = new byte[12];


            string strRetmsg = string.Empty;

            //-------------使用項目変数-------------
            //2byte トランザクション識別子
            //4byte ID固定
            //2byte メッセージ長             下で計算
            //1byte　ユニットID　※
            //1byte 動作指定
            buf[0] = 0x00;
            buf[1] = 0x00;
            buf[2] = 0x00;
            buf[3] = 0x00;
            buf[4] = 0x00;
            buf[5] = 0x06;
            buf[6] = ReceiverNo;
            buf[7] = INPUTREGISTER;

            //1byte リファレンス番号         計算
            //ステータスは3844
            int refNum = 220 + 3624;
            AddReference(buf, refNum);

            //1byte 読出し、書込みワード数
            buf[10] = 0x00;
            // One 16-bit status word per transmitter, so the word count equals the array length.
            buf[11] = System.Convert.ToByte(transmitter.Length);

            strRetmsg = this.ReceiveWait(buf, msg, "Read");
            if (strRetmsg != string.Empty)
            {
                return strRetmsg;
            }

            this.ReciveStatus(transmitter);


            return string.Empty;
        }


        /// <summary>
        /// Transmitter i's status word sits at reply bytes 9+2i and 10+2i. Bits 0–4 are operations
        /// in progress, and the bit five places higher in each case is that operation's timeout.
        /// 0x800 and 0x1000 are setting write and its timeout, 0x2000 is warning and 0x4000 is
        /// equipment abnormality. For example, s = 0x2005 sets only IsNearCollect, IsMonitor and
        /// IsWarning.
        /// </summary>
        public void ReciveStatus(TransmitterData[] transmitter)
        {
            byte[] bytbuf = (byte[])m_bytbuf.ToArray(typeof(byte));
            //------------[[送信器状態]] ●READ●受け取りバイト配列------------
            for (int i = 0; i < transmitter.Length; i++)
            {
                int s;
                Status status = transmitter[i].Status;
                int first = (i * 2);
                s = TwoByteToInt32(bytbuf[9 + first], bytbuf[10 + first]);

                status.IsNearCollect = Convert.ToBoolean((s & 0x1) == 0x1);
                status.IsNearTimeout = Convert.ToBoolean((s & 0x20) == 0x20);
                status.IsLogCollect = Convert.ToBoolean((s & 0x2) == 0x2);
                status.IsLogTimeout = Convert.ToBoolean((s & 0x40) == 0x40);
                status.IsMonitor = Convert.ToBoolean((s & 0x4) == 0x4);
                status.IsMonitorTimeout = Convert.ToBoolean((s & 0x80) == 0x80);
                status.IsSettingRead = Convert.ToBoolean((s & 0x8) == 0x8);
                status.IsSettingReadTimeout = Convert.ToBoolean((s & 0x100) == 0x100);
                status.IsWarningRoot = Convert.ToBoolean((s & 0x10) == 0x10);
                status.IsWarningRootTimeout = Convert.ToBoolean((s & 0x200) == 0x200);
                status.IsSettingWrite = Convert.ToBoolean((s & 0x800) == 0x800);
                status.IsSettingWriteTimeout = Convert.ToBoolean((s & 0x1000) == 0x1000);

                // As in RecieveTotalStatus, the previous warning and abnormality values are kept
                // before the new ones are written, which allows edge detection per transmitter.
                status.IsWarningBefore = status.IsWarning;
                bool b6 = Convert.ToBoolean((s & 0x2000) == 0x2000);
                status.IsWarning = b6;

                status.IsUnusualEquipmentBefore = status.IsUnusualEquipment;
                bool b7 = Convert.ToBoolean((s & 0x4000) == 0x4000);
                status.IsUnusualEquipment = b7;
            }
        }


        /// <summary>
        /// Reads 36 input registers from reference 3801 and stores six event timestamps into a
        /// single Status via ReciveUpdateDate.
        /// </summary>
        public string EventDateRead(Status status)
        {
            string msg = "[総合イベント時刻取得]";
            byte[] buf = new byte[12];

            string strRetmsg = string.Empty;

            //-------------使用項目変数-------------
            //2byte トランザクション識別子
            //4byte ID固定
            //2byte メッセージ長             下で計算
            //1byte　ユニットID　※
            //1byte 動作指定
            buf[0] = 0x00;
            buf[1] = 0x00;
            buf[2] = 0x00;
            buf[3] = 0x00;
            buf[4] = 0x00;
            buf[5] = 0x06;
            buf[6] = ReceiverNo;
            buf[7] = INPUTREGISTER;

            //1byte リファレンス番号         計算
            int refNum = 220 + 3581;
            AddReference(buf, refNum);

            //1byte 読出し、書込みワード数
            buf[10] = 0x00;
            /* 36は6（6byte（時刻）*1（データ数） * 6（種類））
             * 総合イベント時刻 / モニタリングイベント時刻 / 警報イベント時刻 / ローカルデータイベント時刻 / 設定値データ読出イベント時刻 / 設定値データ書込イベント時刻
             * の6種類あり、１つにつき、6バイト数必要となる  */
            buf[11] = System.Convert.ToByte(36);

            strRetmsg = this.ReceiveWait(buf, msg, "Read");
            if (strRetmsg != string.Empty)
            {
                return strRetmsg;
            }

            this.ReciveUpdateDate(status);

            return string.Empty;
        }

        /// <summary>
        /// Splits the 72 data bytes into six 12-byte fields starting at reply bytes 9, 21, 33, 45,
        /// 57 and 69, each decoded by DateTimeReturn from its start offset. The order is monitor,
        /// warning, log, setting read, setting write, error.
        /// </summary>
        public void ReciveUpdateDate(Status status)
        {
            byte[] bytbuf = (byte[])m_bytbuf.ToArray(typeof(byte));

            status.dtMonitor = this.DateTimeReturn(bytbuf, 9);
            status.dtWarning = this.DateTimeReturn(bytbuf, 21);
            status.dtLog = this.DateTimeReturn(bytbuf, 33);
            status.dtSetteingRead = this.DateTimeReturn(bytbuf, 45);
            status.dtSetteingWrite = this.DateTimeReturn(bytbuf, 57);
            status.dtError = this.DateTimeReturn(bytbuf, 69);
        }

        /// <summary>
        /// Reads the monitoring event time for status.Length consecutive transmitters, starting at
        /// the 1-based startterminal. The message names the range, for example terminals 21 to 40
        /// for a start of 21 and 20 entries.
        /// </summary>
        public string EventDateMonitorRead(Status[] status, int startterminal)
        {
            string msg = string.Empty;
            msg = "\n\n端末" + startterminal.ToString() + "～" + (startterminal + status.Length - 1).ToString() + "\r\n";
            msg += "[モニタリングイベント時刻取得]";
            byte[] buf = new byte[12];

            string strRetmsg = string.Empty;

            // Subtracting 30001 turns the register number into a zero-based input-register offset,
            // and each transmitter takes 6 registers. For example, startterminal 21 gives 32002 +
            // 120 − 30001 = 2121, and startterminal 1 gives 2001.
            int refNum = 32002 + 6 * (startterminal - 1) - 30001;

            // モニタリングイベント時刻は32002から
            buf[0] = 0x00;
            buf[1] = 0x00;
            buf[2] = 0x00;
            buf[3] = 0x00;
            buf[4] = 0x00;
            buf[5] = 0x06;
            buf[6] = ReceiverNo;
            buf[7] = INPUTREGISTER;

            //1byte リファレンス番号         計算
            AddReference(buf, refNum);

            //1byte 読出し、書込みワード数
            buf[10] = 0x00;
            // At 6 words per transmitter, more than 42 entries would exceed 255 and make
            // Convert.ToByte throw. TerminalAllStatus's batches of 20 ask for 120.
            buf[11] = System.Convert.ToByte(6 * status.Length);

            strRetmsg = this.ReceiveWait(buf, msg, "Read");
            if (strRetmsg != string.Empty)
            {
                return strRetmsg;
            }

            this.ReciveEventDateMonitor(status);


            return string.Empty;
        }

        /// <summary>
        /// Entry i's 12 bytes start at reply byte 9 + 12i (the third entry at 33), and only
        /// dtMonitor is set.
        /// </summary>
        public void ReciveEventDateMonitor(Status[] status)
        {
            byte[] bytbuf = (byte[])m_bytbuf.ToArray(typeof(byte));

            for (int i = 0; i < status.Length; i++)
            {
                int addr = i * 6 * 2;
                // モニタリング
                status[i].dtMonitor = this.DateTimeReturn(bytbuf, 9 + addr);
            }
        }



        /// <summary>
        /// Same layout as the monitoring read, but the block starts 360 registers later (60
        /// transmitters × 6 registers). Terminal 1 maps to offset 2361.
        /// </summary>
        public string EventDateWarningRead(Status[] status, int startterminal)
        {
            string msg = string.Empty;
            msg = "\n\n端末" + startterminal.ToString() + "～" + (startterminal + status.Length - 1).ToString() + "\r\n";
            msg += "[警報イベント時刻取得]";
            byte[] buf = new byte[12];
            string strRetmsg = string.Empty;

            int refNum = 32362 + 6 * (startterminal - 1) - 30001;
            // 警報イベント時刻は32362から
            buf[0] = 0x00;
            buf[1] = 0x00;
            buf[2] = 0x00;
            buf[3] = 0x00;
            buf[4] = 0x00;
            buf[5] = 0x06;
            buf[6] = ReceiverNo;
            buf[7] = INPUTREGISTER;

            //1byte リファレンス番号         計算
            AddReference(buf, refNum);

            //1byte 読出し、書込みワード数
            buf[10] = 0x00;
            buf[11] = System.Convert.ToByte(6 * status.Length);

            strRetmsg = this.ReceiveWait(buf, msg, "Read");
            if (strRetmsg != string.Empty)
            {
                return strRetmsg;
            }

            this.ReciveEventDateWarning(status);


            return string.Empty;
        }

        /// <summary>
        /// Same 12-byte stride as ReciveEventDateMonitor, but only dtWarning is set.
        /// </summary>
        public void ReciveEventDateWarning(Status[] status)
        {
            byte[] bytbuf = (byte[])m_bytbuf.ToArray(typeof(byte));

            for (int i = 0; i < status.Length; i++)
            {
                int addr = i * 6 * 2;
                // 警報
                status[i].dtWarning = this.DateTimeReturn(bytbuf, 9 + addr);
            }
        }




        /// <summary>
        /// Recorded-data event times use the next 360-register block; terminal 1 maps to offset
        /// 2721.
        /// </summary>
        public string EventDateLogRead(Status[] status, int startterminal)
        {
            string msg = string.Empty;
            msg = "\n\n端末" + startterminal.ToString() + "～" + (startterminal + status.Length - 1).ToString() + "\r\n";
            msg += "[収録データイベント時刻取得]";
            byte[] buf = new byte[12];
            string strRetmsg = string.Empty;

            int refNum = 32722 + 6 * (startterminal - 1) - 30001;
            // データイベント時刻は32722から
            buf[0] = 0x00;
            buf[1] = 0x00;
            buf[2] = 0x00;
            buf[3] = 0x00;
            buf[4] = 0x00;
            buf[5] = 0x06;
            buf[6] = ReceiverNo;
            buf[7] = INPUTREGISTER;

            //1byte リファレンス番号         計算
            AddReference(buf, refNum);

            //1byte 読出し、書込みワード数
            buf[10] = 0x00;
            buf[11] = System.Convert.ToByte(6 * status.Length);

            strRetmsg = this.ReceiveWait(buf, msg, "Read");
            if (strRetmsg != string.Empty)
            {
                return strRetmsg;
            }

            this.ReciveEventDateLog(status);


            return string.Empty;
        }

        /// <summary>
        /// Same stride as the other event parsers, but only dtLog is set.
        /// </summary>
        public void ReciveEventDateLog(Status[] status)
        {
            byte[] bytbuf = (byte[])m_bytbuf.ToArray(typeof(byte));

            for (int i = 0; i < status.Length; i++)
            {
                int addr = i * 6 * 2;
                // 収録データ
                status[i].dtLog = this.DateTimeReturn(bytbuf, 9 + addr);
            }
        }

        /// <summary>
        /// Setting-read event times use the block at 33082; terminal 1 maps to offset 3081.
        /// </summary>
        public string EventDateSetteingReadRead(Status[] status, int startterminal)
        {
            string msg = string.Empty;
            msg = "\n\n端末" + startterminal.ToString() + "～" + (startterminal + status.Length - 1).ToString() + "\r\n";
            msg += "[設定データ読み込みデータイベント時刻取得]";
            byte[] buf = new byte[12];
            string strRetmsg = string.Empty;

            int refNum = 33082 + 6 * (startterminal - 1) - 30001;
            // データイベント時刻は33082から
            buf[0] = 0x00;
            buf[1] = 0x00;
            buf[2] = 0x00;
            buf[3] = 0x00;
            buf[4] = 0x00;
            buf[5] = 0x06;
            buf[6] = ReceiverNo;
            buf[7] = INPUTREGISTER;

            //1byte リファレンス番号         計算
            AddReference(buf, refNum);

            //1byte 読出し、書込みワード数
            buf[10] = 0x00;
            buf[11] = System.Convert.ToByte(6 * status.Length);

            strRetmsg = this.ReceiveWait(buf, msg, "Read");
            if (strRetmsg != string.Empty)
            {
                return strRetmsg;
            }

            this.ReciveEventDateSetteingRead(status);


            return string.Empty;
        }

        /// <summary>
        /// Same stride, but only dtSetteingRead is set.
        /// </summary>
        public void ReciveEventDateSetteingRead(Status[] status)
        {
            byte[] bytbuf = (byte[])m_bytbuf.ToArray(typeof(byte));

            for (int i = 0; i < status.Length; i++)
            {
                int addr = i * 6 * 2;
                // 設定値読み込み
                status[i].dtSetteingRead = this.DateTimeReturn(bytbuf, 9 + addr);
            }
        }



        /// <summary>
        /// Setting-write event times use the block at 33442; terminal 1 maps to offset 3441.
        /// </summary>
        public string EventDateSetteingWriteRead(Status[] status, int startterminal)
        {
            string msg = string.Empty;
            msg = "\n\n端末" + startterminal.ToString() + "～" + (startterminal + status.Length - 1).ToString() + "\r\n";
            msg += "[設定データ書き込みデータイベント時刻取得]";
            byte[] buf = new byte[12];
            string strRetmsg = string.Empty;

            int refNum = 33442 + 6 * (startterminal - 1) - 30001;
            // データイベント時刻は33442から
            buf[0] = 0x00;
            buf[1] = 0x00;
            buf[2] = 0x00;
            buf[3] = 0x00;
            buf[4] = 0x00;
            buf[5] = 0x06;
            buf[6] = ReceiverNo;
            buf[7] = INPUTREGISTER;

            //1byte リファレンス番号         計算
            AddReference(buf, refNum);

            //1byte 読出し、書込みワード数
            buf[10] = 0x00;
            buf[11] = System.Convert.ToByte(6 * status.Length);

            strRetmsg = this.ReceiveWait(buf, msg, "Read");
            if (strRetmsg != string.Empty)
            {
                return strRetmsg;
            }

            this.ReciveEventDateSetteingWrite(status);


            return string.Empty;
        }

        /// <summary>
        /// Same stride, but only dtSetteingWrite is set.
        /// </summary>
        public void ReciveEventDateSetteingWrite(Status[] status)
        {
            byte[] bytbuf = (byte[])m_bytbuf.ToArray(typeof(byte));

            for (int i = 0; i < status.Length; i++)
            {
                int addr = i * 6 * 2;
                // 設定値書き込み
                status[i].dtSetteingWrite = this.DateTimeReturn(bytbuf, 9 + addr);
            }
        }




        /// <summary>
        /// Reads the receiver's single error register at input reference 12. The ReciveStatus call
        /// resolves by argument type to the ReceiverData overload, not the transmitter-array one.
        /// </summary>
        public string ReceiverErrorRead(ReceiverData receiver)
        {
            string msg = "[受信器異常発生情報]";
            byte[] buf = new byte[12];

            string strRetmsg = string.Empty;



            //-------------使用項目変数-------------
            //2byte トランザクション識別子
            //4byte ID固定
            //2byte メッセージ長             下で計算
            //1byte　ユニットID　※
            //1byte 動作指定
            buf[0] = 0x00;
            buf[1] = 0x00;
            buf[2] = 0x00;
            buf[3] = 0x00;
            buf[4] = 0x00;
            buf[5] = 0x06;
            buf[6] = ReceiverNo;
            buf[7] = INPUTREGISTER;

            //1byte リファレンス番号         計算
            AddReference(buf, 12);

            //1byte 読出し、書込みワード数
            buf[10] = 0x00;
            buf[11] = 0x01;

            strRetmsg = this.ReceiveWait(buf, msg, "Read");
            if (strRetmsg != string.Empty)
            {
                return strRetmsg;
            }

            this.ReciveStatus(receiver);


            return string.Empty;
        }


        /// <summary>
        /// Decodes the first reply register into receiver.Flag. Every listed flag is rewritten on
        /// each call, so a condition that has cleared reads back as false.
        /// </summary>
        public void ReciveStatus(ReceiverData receiver)
        {
            ReceiverFlag flag = receiver.Flag;
            //------------[[受信器異常発生状態]] ●READ●受け取りバイト配列------------
            //受け取りバイト配列　※ラベルで表示するためにArrayListで受けてる
            byte[] bytbuf = (byte[])m_bytbuf.ToArray(typeof(byte));
            int wdata = TwoByteToInt32(bytbuf[9], bytbuf[10]);

            bool b1 = Convert.ToBoolean((wdata & 0x1) == 0x1); //0000000000000001 フラッシュメモリ異常
            bool b2 = Convert.ToBoolean((wdata & 0x2) == 0x2); //0000000000000010 フラッシュメモリアクセス異常
            bool b3 = Convert.ToBoolean((wdata & 0x4) == 0x4); //0000000000000100 バッテリ電圧異常
            bool b4 = Convert.ToBoolean((wdata & 0x8) == 0x8); //0000000000001000 アラームメール送信異常
            bool b5 = Convert.ToBoolean((wdata & 0x10) == 0x10); //0000000000010000 その他ハードウェア異常
            bool b6 = Convert.ToBoolean((wdata & 0x80) == 0x80); //0000000010000000 CRC異常

            flag.IsFlashError = b1;
            flag.IsEEpromAccsess = b2;
            flag.IsBattery = b3;
            flag.IsAlarmMail = b4;
            flag.IsOtherHardwareError = b5;
            flag.IsCRCError = b6;
        }

        // 受信器データ取得
        public string ReceiverDataRead(PCData pc, ReceiverData receiver)
        {
            string msg = string.Empty;
            // If the port fails to open, the method returns before the try block, so TcpPortClose
            // is not called on this path.
            msg = this.TcpPortOpen();
            if (msg != string.Empty)
            {
                return msg;
            }

            // All the reads below share the one opened port, and the finally block closes it after
            // success, an early error return or an exception.
            try
            {

                // receiver.ID is assigned from m_id only after the receiver accepts the ID check.
                msg = this.ReceiverIDCheck(m_id); // [受信器IDをチェックする]
                if (msg != string.Empty)
                {
                    return msg;
                }
                receiver.ID = m_id;
                msg = this.MonitorRead(receiver); // [モニタリング周期読み込み]
                if (msg != string.Empty)
                {
                    return msg;
                }
                msg = this.WarningPointRead(receiver); // [警報接点読み込み]
                if (msg != string.Empty)
                {
                    return msg;
                }
                msg = this.KeyLockPolarityRead(receiver); // [リセットキー動作モード、モニタリング抑止機能読み込み]
                if (msg != string.Empty)
                {
                    return msg;
                }
                // Per-transmitter settings are sized from receiver.Transmitter, so that array must
                // already be set before this call.
                msg = this.ReceiverDataAllotmentRead(receiver);
                if (msg != string.Empty)
                {
                    return msg;
                }
                msg = this.ReceiverNameRead(receiver); // [受信器名称読み込み]
                if (msg != string.Empty)
                {
                    return msg;
                }
                // Group names are read in chunks of at most 7, passing a zero-based start and a
                // count. For example, 16 names give (0,7), (7,7) and (14,2); an empty GroupName
                // sends no request.
                int CheckPoint = 0;
                int GetGroupCount = 0;
                for (int i = 0; i < receiver.GroupName.Length; i++)
                {
                    GetGroupCount++;
                    if ((GetGroupCount >= 7) || (i == (receiver.GroupName.Length - 1)))
                    {
                        msg = this.GroupNameRead(receiver.GroupName, CheckPoint, GetGroupCount); // [グループ名称読み込み]
                        if (msg != string.Empty)
                        {
                            return msg;
                        }
                        CheckPoint = i + 1;
                        GetGroupCount = 0;
                    }
                }
                msg = this.ClockSettingRead(receiver); // [時刻設定読み込み]
                if (msg != string.Empty)
                {
                    return msg;
                }
                msg = this.NetworkSetting1Read(receiver);
                if (msg != string.Empty)
                {
                    return msg;
                }
                msg = this.NetworkSetting2Read(receiver);
                if (msg != string.Empty)
                {
                    return msg;
                }
                msg = this.NetworkSetting3Read(receiver);
                if (msg != string.Empty)
                {
                    return msg;
                }
                msg = this.MailSetting1Read(receiver); // [メール設定读取1]
                if (msg != string.Empty)
                {
                    return msg;
                }
                msg = this.MailSetting2Read(receiver); // [メール設定読み込み2]
                if (msg != string.Empty)
                {
                    return msg;
                }
                msg = this.MailSetting3Read(receiver); // [メール設定読み込み3]
                if (msg != string.Empty)
                {
                    return msg;
                }
                msg = this.MailSetting4Read(receiver); // [プロバイダ用パスワード（POP before SMTP用）]
                if (msg != string.Empty)
                {
                    return msg;
                }
                msg = this.MailSetting5Read(receiver);
                if (msg != string.Empty)
                {
                    return msg;
                }
                msg = this.SMTPWaitTimeRead(receiver); // [メールサーバ接続待ち時間]
                if (msg != string.Empty)
                {
                    return msg;
                }
            }
            finally
            {
                this.TcpPortClose();
            }

            // Reached only after every step has returned an empty string, so the result here is
            // empty.
            return msg;
        }

        /// <summary>
        /// Reads the warning-contact, mail, monitoring and group assignments and the transmitter
        /// names. It does nothing and returns an empty string when there are no transmitters.
        /// </summary>
        public string ReceiverDataAllotmentRead(ReceiverData receiver)
        {
            string ret = string.Empty;
            if (receiver.Transmitter.Length > 0)
            {
                ret = this.WarningPointAllotmentRead(receiver); // [警報接点振分読み込み]
                if (ret != string.Empty)
                {
                    return ret;
                }
                ret = this.WarningMailAllotmentRead(receiver); // [警報メール振分読み込み]
                if (ret != string.Empty)
                {
                    return ret;
                }
                ret = this.MonitorAllotmentRead(receiver); // [モニタリング収録データ送信振分読み込み]
                if (ret != string.Empty)
                {
                    return ret;
                }
                // GroupNo is sized to the transmitter count right before GroupAllotmentRead, and
                // TransmitterName before the name reads, so those readers find arrays of matching
                // length.
                receiver.GroupNo = new int[receiver.Transmitter.Length];
                ret = this.GroupAllotmentRead(receiver); // [グループ振分読み込み]
                if (ret != string.Empty)
                {
                    return ret;
                }
                receiver.TransmitterName = new string[receiver.Transmitter.Length];
                int iSendCount = receiver.Transmitter.Length;
                int iStartTerminal = 0;
                int iGetTerminals = 0;
                for (int i = 0; i < iSendCount; i++)
                {
                    iGetTerminals++;
                    // Names are read in chunks of 7 with a zero-based start. For example, 10
                    // transmitters give (0,7) and (7,3).
                    if ((iGetTerminals >= 7) || (i == (iSendCount - 1)))
                    {
                        ret = this.TransmitterNameRead(receiver, iStartTerminal, iGetTerminals); // [送信機器名称読み込み]
                        if (ret != string.Empty)
                        {
                            return ret;
                        }
                        iStartTerminal = i + 1;
                        iGetTerminals = 0;
                    }
                }
            }
            return ret;
        }


        // 受信器データ書き込み
        public string ReceiverDataWrite(ReceiverData receiver)
        {
            string msg = string.Empty;

            // Unlike ReceiverDataRead, TcpPortOpen is inside the try here, so TcpPortClose runs
            // even when opening fails.
            try
            {


                msg = this.TcpPortOpen();
                if (msg != string.Empty)
                {
                    return msg;
                }

                msg = this.ReceiverIDCheck(m_id); // [受信器IDをチェックする]
                if (msg != string.Empty)
                {
                    return msg;
                }

                // Settings are written in a fixed order, and the first failure stops the sequence,
                // leaving later settings unwritten on the receiver.
                msg = this.MonitorWrite(receiver.Monitor); // [モニタリング周期書き込み]
                if (msg != string.Empty)
                {
                    return msg;
                }
                msg = this.WarningPointWrite(receiver.PointAction, receiver.Point1, receiver.Point2); // [警報接点動作書き込み]
                if (msg != string.Empty)
                {
                    return msg;
                }
                msg = this.KeyLockPolarityWrite(receiver); // [リセットキー動作モード、モニタリング抑止機能書き込み]
                if (msg != string.Empty)
                {
                    return msg;
                }
                msg = this.ReceiverDataAllomentWrite(receiver); // [送信器分の情報の書き込み]
                if (msg != string.Empty)
                {
                    return msg;
                }
                int CheckPoint = 0;
                int GetGroupCount = 0;
                for (int i = 0; i < receiver.GroupName.Length; i++)
                {
                    GetGroupCount++;
                    if ((GetGroupCount >= 7) || (i == (receiver.GroupName.Length - 1)))
                    {
                        msg = this.GroupNameWrite(receiver.GroupName, CheckPoint, GetGroupCount); // [グループ名称書き込み]
                        if (msg != string.Empty)
                        {
                            return msg;
                        }
                        CheckPoint = i + 1;
                        GetGroupCount = 0;
                    }
                }
                msg = this.ReceiverNameWrite(receiver); // [受信器名称/緯度経度書き込み]
                if (msg != string.Empty)
                {
                    return msg;
                }
                msg = this.ClockSettingWrite(receiver); // [時刻設定書き込み]
                if (msg != string.Empty)
                {
                    return msg;
                }

                // Three network-setting writers are chosen. DHCP off with DNS off and DHCP on with
                // DNS off each have their own writer, and the else branch also covers DHCP off
                // with DNS on.
                if (receiver.IsDHCP == false && receiver.IsDNS == false)
                {
                    msg = this.NetoworkSetting1DHCPOffDNSOffWrite(receiver);
                    if (msg != string.Empty) return msg;
                }
                else if (receiver.IsDHCP == true && receiver.IsDNS == false)
                {
                    msg = this.NetoworkSetting1DHCPOnDnsOffWrite(receiver);
                    if (msg != string.Empty) return msg;
                }
                else
                {
                    msg = this.NetoworkSetting1DHCPOnDnsOnWrite(receiver);
                    if (msg != string.Empty) return msg;
                }
                // The stored address and port are replaced with the receiver's values only after
                // network setting 1 was written; an earlier failure returns first and leaves them
                // unchanged.
                m_ipaddr = receiver.IP;
                m_portNo = receiver.TCPPort;
                msg = this.NetoworkSetting2Write(receiver); // [ネットワーク設定2書き込み]
                if (msg != string.Empty)
                {
                    return msg;
                }
                msg = this.NetoworkSetting3Write(receiver); // [ネットワーク設定３書き込み]
                if (msg != string.Empty)
                {
                    return msg;
                }
                msg = this.MailSetting1Write(receiver); // [メール設定書き込み]
                if (msg != string.Empty)
                {
                    return msg;
                }
                msg = this.MailSetting2Write(receiver); // [メール設定書き込み2]
                if (msg != string.Empty)
                {
                    return msg;
                }
                msg = this.MailSetting3Write(receiver); // [メール設定書き込み3]
                if (msg != string.Empty)
                {
                    return msg;
                }
                msg = this.MailSetting4Write(receiver); // [プロバイダ用パスワード（POP before SMTP用）]
                if (msg != string.Empty)
                {
                    return msg;
                }
                msg = this.MailSetting5Write(receiver);
                if (msg != string.Empty)
                {
                    return msg;
                }
                msg = this.SMTPWaitTimeWrite(receiver); // [メールサーバ接続待ち時間]
                if (msg != string.Empty)
                {
                    return msg;
                }
            }
            finally
            {
                this.TcpPortClose();
            }

            return msg;
        }

        /// <summary>
        /// Writes the per-transmitter assignment data in a fixed order, then the transmitter names.
        /// With no transmitters the name loop sends nothing.
        /// </summary>
        public string ReceiverDataAllomentWrite(ReceiverData receiver)
        {
            string ret = string.Empty;
            ret = this.WarningPointAllotmentWrite(receiver); // [警報接点振分書き込み]
            if (ret != string.Empty)
            {
                return ret;
            }
            ret = this.WarningMailAllotmentWrite(receiver); // [警報メール振分書き込み]
            if (ret != string.Empty)
            {
                return ret;
            }
            ret = this.GroupAllotmentWrite(receiver); // [グループ振分書き込み]
            if (ret != string.Empty)
            {
                return ret;
            }
            ret = this.MonitorAllotmentWrite(receiver);
            if (ret != string.Empty)
            {
                return ret;
            }
            ret = this.GroupAllotmentWrite(receiver);
            if (ret != string.Empty)
            {
                return ret;
            }
            int iStartTerminal = 0;
            int iGetTerminals = 0;
            int iSendCount = receiver.Transmitter.Length;
            // Names are written in chunks of 7 with a zero-based start. For example, 15
            // transmitters give (0,7), (7,7) and (14,1).
            for (int i = 0; i < iSendCount; i++)
            {
                iGetTerminals++;
                if ((iGetTerminals >= 7) || (i == (iSendCount - 1)))
                {
                    ret = this.TransmitterNameWrite(receiver, iStartTerminal, iGetTerminals);
                    if (ret != string.Empty)
                    {
                        return ret;
                    }
                    iStartTerminal = i + 1;
                    iGetTerminals = 0;
                }
            }
            return ret;
        }



        /// <summary>
        /// Reads the single holding register at reference 399 and turns its code into the text
        /// stored in receiver.Monitor.
        /// </summary>
        public string MonitorRead(ReceiverData receiver)
        {
            string msg = "[モニタリング周期読み込み]";
            byte[] buf = new byte[12];

            string strRetmsg = string.Empty;

            //-------------使用項目変数-------------
            //2byte トランザクション識別子
            //4byte ID固定
            //2byte メッセージ長             下で計算
            //1byte　ユニットID　※
            //1byte 動作指定
            buf[0] = 0x00;
            buf[1] = 0x00;
            buf[2] = 0x00;
            buf[3] = 0x00;
            buf[4] = 0x00;
            buf[5] = 0x06;
            buf[6] = ReceiverNo;
            buf[7] = HOLDINGREGISTER;

            //1byte リファレンス番号         計算
            int add = 220 + 179 + 0;
            AddReference(buf, add);

            //1byte 読出し、書込みワード数
            buf[10] = 0x00;
            buf[11] = 0x01;

            strRetmsg = this.ReceiveWait(buf, msg, "Read");
            if (strRetmsg != string.Empty)
            {
                return strRetmsg;
            }

            receiver.Monitor = this.ReceiveMonitor();

            return string.Empty;
        }

        public string ReceiveMonitor()
        {
            byte[] bytbuf = (byte[])m_bytbuf.ToArray(typeof(byte));
            // Only the low byte of the register (reply byte 10) is decoded, and codes outside the
            // listed ones, such as 1, 2, 4 or anything above 0x0E, give an empty string.
            byte item = bytbuf[10];
            string retstr = string.Empty;

            switch (item)
            {
                case 0x00:
                    retstr = "設定無し";
                    break;
                case 0x03:
                    retstr = "15sec";
                    break;
                case 0x05:
                    retstr = "30sec";
                    break;
                case 0x06:
                    retstr = "1min";
                    break;
                case 0x07:
                    retstr = "5min";
                    break;
                case 0x08:
                    retstr = "10min";
                    break;
                case 0x09:
                    retstr = "15min";
                    break;
                case 0x0A:
                    retstr = "20min";
                    break;
                case 0x0B:
                    retstr = "30min";
                    break;
                case 0x0C:
                    retstr = "1hour";
                    break;
                case 0x0D:
                    retstr = "3hour";
                    break;
                case 0x0E:
                    retstr = "6hour";
                    break;
                default:
                    retstr = string.Empty;
                    break;
            }

            return retstr;
        }


        /// <summary>
        /// Maps the interval text back to its code and writes it as a single register at reference
        /// 399, the same address MonitorRead uses.
        /// </summary>
        public string MonitorWrite(string monitor)
        {
            string msg = "[モニタリング周期書き込み]";
            byte[] buf = new byte[12];
            byte data = 0x00;

            string strRetmsg = string.Empty;

            // Text not listed, including the no-setting text, leaves data at 0x00, which
            // ReceiveMonitor reads back as the no-setting text.
            switch (monitor)
            {
                case "15sec":
                    data = 0x03;
                    break;
                case "30sec":
                    data = 0x05;
                    break;
                case "1min":
                    data = 0x06;
                    break;
                case "5min":
                    data = 0x07;
                    break;
                case "10min":
                    data = 0x08;
                    break;
                case "15min":
                    data = 0x09;
                    break;
                case "20min":
                    data = 0x0A;
                    break;
                case "30min":
                    data = 0x0B;
                    break;
                case "1hour":
                    data = 0x0C;
                    break;
                case "3hour":
                    data = 0x0D;
                    break;
                case "6hour":
                    data = 0x0E;
                    break;
                default:
                    break;
            }


            //-------------使用項目変数-------------
            //2byte トランザクション識別子
            //4byte ID固定
            //2byte メッセージ長             下で計算
            //1byte　ユニットID　※
            //1byte 動作指定
            buf[0] = 0x00;
            buf[1] = 0x00;
            buf[2] = 0x00;
            buf[3] = 0x00;
            buf[4] = 0x00;
            buf[5] = 0x06;
            buf[6] = ReceiverNo;
            buf[7] = PRESETSINGLE;

            //1byte リファレンス番号         計算
            int add = 220 + 179 + 0;
            AddReference(buf, add);

            // In a single-register write, bytes 10–11 are the register value rather than a count:
            // 0 in the high byte and the code in the low byte.
            buf[10] = 0x00;
            buf[11] = data;

            strRetmsg = this.ReceiveWait(buf, msg, "Write");
            if (strRetmsg != string.Empty)
            {
                return strRetmsg;
            }



            return string.Empty;
        }


        /// <summary>
        /// Reads 3 holding registers at reference 350 (action, a spacer, and the two contact
        /// conditions) and decodes them via ReceiveWarningPoint.
        /// </summary>
        public string WarningPointRead(ReceiverData receiver)
        {
            string msg = "[警報接点読み込み]";
            byte[] buf = new byte[12];

            string strRetmsg = string.Empty;

            //-------------使用項目変数-------------
            //2byte トランザクション識別子
            //4byte ID固定
            //2byte メッセージ長             下で計算
            //1byte　ユニットID　※
            //1byte 動作指定
            buf[0] = 0x00;
            buf[1] = 0x00;
            buf[2] = 0x00;
            buf[3] = 0x00;
            buf[4] = 0x00;
            buf[5] = 0x06;
            buf[6] = ReceiverNo;
            buf[7] = HOLDINGREGISTER;

            //1byte リファレンス番号         計算
            int add = 220 + 130;
            AddReference(buf, add);

            //1byte 読出し、書込みワード数
            buf[10] = 0x00;
            buf[11] = 0x03;

            strRetmsg = this.ReceiveWait(buf, msg, "Read");
            if (strRetmsg != string.Empty)
            {
                return strRetmsg;
            }

            this.ReceiveWarningPoint(receiver);


            return string.Empty;
        }


        public void ReceiveWarningPoint(ReceiverData receiver)
        {
            byte[] bytbuf = (byte[])m_bytbuf.ToArray(typeof(byte));
            // Register 0 at bytes 9–10 is the action, and only 0–2 map to text. Register 1 at
            // bytes 11–12 is not read, and register 2 supplies byte 13 (high) and byte 14 (low).
            short action = TwoByteToInt16(bytbuf[9], bytbuf[10]);
            byte point1 = bytbuf[13];
            byte point2 = bytbuf[14];

            switch (action)
            {
                case 0x00:
                    receiver.PointAction = "自動復帰";
                    break;
                case 0x01:
                    receiver.PointAction = "ワンショット";
                    break;
                case 0x02:
                    receiver.PointAction = "保持";
                    break;
                default:
                    receiver.PointAction = string.Empty;
                    break;
            }

            // Point1 comes from the low byte and Point2 from the high byte. This matches
            // WarningPointWrite, which puts point1 in byte 18 and point2 in byte 17.
            receiver.Point1 = this.PointToValue(point2);
            receiver.Point2 = this.PointToValue(point1);
        }

        // 接点出力条件取得
        private string PointToValue(int data)
        {
            // Condition codes 0 to 0x0A map to their text, and any other value gives an empty
            // string.
            switch (data)
            {
                case 0x00:
                    return "出力無し";
                case 0x01:
                    return "上限";
                case 0x02:
                    return "下限";
                case 0x03:
                    return "上上限";
                case 0x04:
                    return "下下限";
                case 0x05:
                    return "上昇変化率";
                case 0x06:
                    return "下降変化率";
                case 0x07:
                    return "積算警報";
                case 0x08:
                    return "上限または下限";
                case 0x09:
                    return "上上限または下下限";
                case 0x0A:
                    return "いずれかの警報";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writes the action and both contact conditions as 3 registers at reference 350, the same
        /// area WarningPointRead reads.
        /// </summary>
        public string WarningPointWrite(string straction, string point1, string point2)
        {
            string msg = "[警報接点動作書き込み]";
            byte[] buf = new byte[19];

            string strRetmsg = string.Empty;

            //-------------使用項目変数-------------
            //2byte トランザクション識別子
            //4byte ID固定
            //2byte メッセージ長             下で計算
            //1byte　ユニットID　※
            //1byte 動作指定
            buf[0] = 0x00;
            buf[1] = 0x00;
            buf[2] = 0x00;
            buf[3] = 0x00;
            buf[4] = 0x00;
            buf[5] = this.MessageLength(buf);
            buf[6] = ReceiverNo;
            buf[7] = PRESETMULTI;

            //1byte リファレンス番号         計算
            int add = 220 + 130;
            AddReference(buf, add);

            //1byte 読出し、書込みワード数
            //1byte バイト数
            buf[10] = 0x00;
            buf[11] = 0x03;
            buf[12] = 0x06;

            buf[13] = 0x00;
            // Action text not listed leaves byte 14 at its initial 0, which is the code
            // WarningPointRead reports as automatic return.
            switch (straction)
            {
                case "自動復帰":
                    buf[14] = 0x00;
                    break;
                case "ワンショット":
                    buf[14] = 0x01;
                    break;
                case "保持":
                    buf[14] = 0x02;
                    break;
                default:
                    break;
            }
            // Register 1 is always written as zero.
            buf[15] = 0x00;
            buf[16] = 0x00;
            // PointToByte supplies the codes, with point2 in the high byte and point1 in the low
            // byte of register 2.
            buf[17] = this.PointToByte(point2);
            buf[18] = this.PointToByte(point1);

            strRetmsg = this.ReceiveWait(buf, msg, "Write");
            if (strRetmsg != string.Empty)
            {
                return strRetmsg;
            }

            return string.Empty;
        }

        /// <summary>
        /// Function code 0x05 is the Modbus write-single-coil request, aimed at coil reference 30.
        /// The value FF00 switches the equipment-abnormality output on and 0000 switches it off.
        /// </summary>
        public string WarningAbnormalityOutputWrite(bool warning)
        {
            string msg = "[機器異常警報出力]";
            byte[] buf = new byte[12];
            string strRetmsg = string.Empty;

            //-------------使用項目変数-------------
            //2byte トランザクション識別子
            //4byte ID固定
            //2byte メッセージ長             下で計算
            //1byte　ユニットID　※
            //1byte 動作指定

            buf[0] = 0x00;
            buf[1] = 0x00;
            buf[2] = 0x00;
            buf[3] = 0x00;
            buf[4] = 0x00;
            buf[5] = 0x06;
            buf[6] = ReceiverNo;
            buf[7] = 0x05;

            //1byte リファレンス番号         計算
            AddReference(buf, 30);

            if (warning)
            {
                buf[10] = 0xFF;
                buf[11] = 0x00;
            }
            else
            {
                buf[10] = 0x00;
                buf[11] = 0x00;
            }

            strRetmsg = this.ReceiveWait(buf, msg, "Write");
            if (strRetmsg != string.Empty)
            {
                return strRetmsg;
            }

            return string.Empty;
        }
    }
}
