/*
 * Builds Modbus TCP request frames for the receiver and parses the answers for warning data,
 * recorded logs, buffer handling, transfer counts, triggers, coil writes and a reset. Each request
 * is a byte array whose header has zeroed transaction and protocol ids, a length byte and the unit
 * id ReceiverNo, followed by a function code and a big-endian reference from AddReference; it is
 * passed to ReceiveWait, whose empty-string result the code treats as success. On success a
 * Recive* method copies the answer out of the shared response buffer m_bytbuf, where register data
 * starts at index 9 after the byte count at index 8. LogDataReadProcess chains these calls to find
 * a log by ID, read it channel by channel, time-stamp it, then delete and switch the device
 * buffer. The helpers at the end decode big-endian integers, ASCII date digits and the coded
 * units, recording modes and sampling intervals.
 */
namespace AnalysisMD
{
    using System;

    public partial class ComMDTCPIP
    {
        /// <summary>
        /// 警報情報①受信
        /// </summary>
        public void ReciveWarningInfo1(BufferData.WarningData warningbuf, bool iswarning)
        {
            // Offset 9 skips the header, the function code at index 7 and the byte count at index
            // 8, so it points at the high byte of the first register in the answer.
            byte[] bytbuf = (byte[])this.m_bytbuf.ToArray(typeof(byte));
            int offset = 9;
            // Three big-endian words follow: the warning of channel 1, the warning of channel 2
            // and the equipment warning. Each is stored raw, and its text is looked up only when
            // it is not the DummyData marker; otherwise the text is cleared.
            int warning1 = this.TwoByteToInt32(bytbuf[offset], bytbuf[offset + 1]);
            int warning2 = this.TwoByteToInt32(bytbuf[offset + 2], bytbuf[offset + 3]);
            int warningEqu = this.TwoByteToInt32(bytbuf[offset + 4], bytbuf[offset + 5]);
            CHData[] chs = warningbuf.GetChs();
            chs[0].WarningMea = warning1;
            if (warning1 != ModbusCommand.DummyData)
            {
                chs[0].WarningType = this.WarningType(warning1);
            }
            else
            {
                chs[0].WarningType = string.Empty;
            }
            chs[1].WarningMea = warning2;
            if (warning2 != ModbusCommand.DummyData)
            {
                chs[1].WarningType = this.WarningType(warning2);
            }
            else
            {
                chs[1].WarningType = string.Empty;
            }
            warningbuf.WarningEqu = warningEqu;
            if (warningEqu != ModbusCommand.DummyData)
            {
                warningbuf.WarningAbnormal = this.WarningAbnormalType(warningEqu);
            }
            else
            {
                warningbuf.WarningAbnormal = string.Empty;
            }
            // Type is the first of the three ID bytes, so Type and ID overlap: bytes 0x12 0x34
            // 0x56 give Type 0x12 and ID 0x123456.
            warningbuf.Type = bytbuf[offset + 7];
            warningbuf.ID = this.ThreeByteToInt32(bytbuf[offset + 7], bytbuf[offset + 8], bytbuf[offset + 9]);
            int syuroku = this.TwoByteToInt32(bytbuf[offset + 10], bytbuf[offset + 11]);
            warningbuf.Syuroku = this.shortToSyuroku(syuroku);
            warningbuf.ChNum = this.TwoByteToInt32(bytbuf[offset + 12], bytbuf[offset + 13]);
            // Only the low four bits of this byte select the sampling code, so 0x25 becomes code 5
            // (5min); codes 12 to 15 fall to the empty default.
            warningbuf.Sampling = this.shortToSampling(Convert.ToInt32(bytbuf[offset + 15] & 15));

            // The date arrives as twelve ASCII digits yy MM dd HH mm ss at offset+24 to offset+35,
            // and the century is taken from the first two digits of the current year. Any
            // conversion or parse failure is swallowed, and StartDate keeps its earlier value.
            string startData = "";
            try
            {
                startData = DateTime.Now.Year.ToString().Substring(0, 2) + Convert.ToChar(bytbuf[offset + 24]).ToString() + Convert.ToChar(bytbuf[offset + 25]).ToString() + "/" + Convert.ToChar(bytbuf[offset + 26]).ToString() + Convert.ToChar(bytbuf[offset + 27]).ToString() + "/" + Convert.ToChar(bytbuf[offset + 28]).ToString() + Convert.ToChar(bytbuf[offset + 29]).ToString() + " " + Convert.ToChar(bytbuf[offset + 30]).ToString() + Convert.ToChar(bytbuf[offset + 31]).ToString() + ":" + Convert.ToChar(bytbuf[offset + 32]).ToString() + Convert.ToChar(bytbuf[offset + 33]).ToString() + ":" + Convert.ToChar(bytbuf[offset + 34]).ToString() + Convert.ToChar(bytbuf[offset + 35]).ToString();
                warningbuf.StartDate = DateTime.Parse(this.FormatDateString(startData));
            }
            catch (Exception) { }
            CHData[] chDatas = warningbuf.GetChs();
            // When the channel count is the DummyData marker, no channel block is decoded and
            // every channel is switched off.
            if (warningbuf.ChNum == ModbusCommand.DummyData)
            {
                for (int j = 0; j < chDatas.Length; j++)
                {
                    chDatas[j].Enabled = false;
                }
            }
            else
            {
                for (int k = 0; k < chDatas.Length; k++)
                {
                    // Each channel block is 50 bytes long, and its fields start 0x26 bytes after
                    // offset; the unit word of the second channel (k = 1), for example, sits at 9
                    // + 50 + 0x26 = 97.
                    int chOffset = k * 50;
                    // Channels at or past ChNum are disabled and lose their warning text; with
                    // ChNum 2 only channels 0 and 1 are decoded.
                    if (k >= warningbuf.ChNum)
                    {
                        chDatas[k].Enabled = false;
                        chDatas[k].WarningType = string.Empty;
                    }
                    else
                    {
                        byte unitHigh = bytbuf[(chOffset + offset) + 0x26];
                        byte unitLow = bytbuf[(chOffset + offset) + 0x27];
                        int value = this.TwoByteToInt32(unitHigh, unitLow);
                        chDatas[k].Enabled = true;
                        // A unit word equal to DummyData leaves the channel enabled, but with no
                        // unit, zero decimals and none of its limits or data decoded.
                        if (value == ModbusCommand.DummyData)
                        {
                            chDatas[k].Unit = string.Empty;
                            chDatas[k].Decimal = 0;
                        }
                        else
                        {
                            // The low byte packs the unit code in bits 3 to 7 and the decimal
                            // count in bits 0 and 1: 0x0A gives unit code 1 (℃) and 2 decimals.
                            chDatas[k].Unit = this.valueToUnit(Convert.ToInt16((unitLow >> 3) & 0x1f));
                            chDatas[k].Decimal = Convert.ToInt16(unitLow & 3);
                            short meterdecimal = chDatas[k].Decimal;
                            // An unknown unit code yields an empty string. The unit is then read
                            // as three bytes of user text, taken in reverse order and decoded with
                            // code page 932 (Shift_JIS), with trailing NULs trimmed.
                            if (chDatas[k].Unit == string.Empty)
                            {
                                byte[] buffer2 = new byte[] { bytbuf[(offset + chOffset) + 0x2b], bytbuf[(offset + chOffset) + 0x2a], bytbuf[(offset + chOffset) + 0x29] };
                                chDatas[k].Unit = System.Text.Encoding.GetEncoding(0x3a4).GetString(buffer2).Trim(new char[] { '\0' });
                            }
                            // Threshold, alarm limits and deviation values are consecutive
                            // big-endian words, and each is scaled with the decimal count captured
                            // in meterdecimal.
                            value = this.TwoByteToInt32(bytbuf[(offset + chOffset) + 0x2e], bytbuf[(offset + chOffset) + 0x2f]);
                            this.ValueToThreshold(value, chDatas[k]);
                            value = this.TwoByteToInt32(bytbuf[(offset + chOffset) + 0x30], bytbuf[(offset + chOffset) + 0x31]);
                            chDatas[k].HiValue = this.GetMeasurementData(value, meterdecimal);
                            value = this.TwoByteToInt32(bytbuf[(offset + chOffset) + 0x32], bytbuf[(offset + chOffset) + 0x33]);
                            chDatas[k].LowValue = this.GetMeasurementData(value, meterdecimal);
                            value = this.TwoByteToInt32(bytbuf[(offset + chOffset) + 0x34], bytbuf[(offset + chOffset) + 0x35]);
                            chDatas[k].HiHiValue = this.GetMeasurementData(value, meterdecimal);
                            value = this.TwoByteToInt32(bytbuf[(offset + chOffset) + 0x36], bytbuf[(offset + chOffset) + 0x37]);
                            chDatas[k].LowLowValue = this.GetMeasurementData(value, meterdecimal);
                            value = this.TwoByteToInt32(bytbuf[(offset + chOffset) + 0x38], bytbuf[(offset + chOffset) + 0x39]);
                            chDatas[k].UpDevValue = this.GetMeasurementData(value, meterdecimal);
                            value = this.TwoByteToInt32(bytbuf[(offset + chOffset) + 0x3a], bytbuf[(offset + chOffset) + 0x3b]);
                            chDatas[k].DownDevValue = this.GetMeasurementData(value, meterdecimal);
                            // Counts go through TwoByteToInt16, which maps the invalid pair and
                            // anything above 32767 to 0.
                            chDatas[k].WarningNum = this.TwoByteToInt16(bytbuf[(offset + chOffset) + 60], bytbuf[(offset + chOffset) + 0x3d]);
                            chDatas[k].UpandDownNum = this.TwoByteToInt16(bytbuf[(offset + chOffset) + 0x3e], bytbuf[(offset + chOffset) + 0x3f]);
                            value = this.TwoByteToInt32(bytbuf[(offset + chOffset) + 0x40], bytbuf[(offset + chOffset) + 0x41]);
                            // The two addition limits are scaled with GetAddAlarmData instead of
                            // GetMeasurementData.
                            chDatas[k].AdditionLowValue = this.GetAddAlarmData(value, meterdecimal);
                            value = this.TwoByteToInt32(bytbuf[(offset + chOffset) + 0x42], bytbuf[(offset + chOffset) + 0x43]);
                            chDatas[k].AdditionHighValue = this.GetAddAlarmData(value, meterdecimal);
                            // The reference value also goes through TwoByteToInt16 before scaling,
                            // so a word above 32767 becomes 0.
                            int refValue = this.TwoByteToInt16(bytbuf[(offset + chOffset) + 70], bytbuf[(offset + chOffset) + 0x47]);
                            chDatas[k].AdditionRefValue = this.GetMeasurementData(refValue, meterdecimal);
                            // Data is cleared first so that the six recent values replace any
                            // earlier list; the last of them (m == 5) is also kept as NearValue.
                            chDatas[k].Data.Clear();
                            for (int m = 0; m < 6; m++)
                            {
                                int data = this.TwoByteToInt32(bytbuf[((chOffset + offset) + (m * 2)) + 0x48], bytbuf[((chOffset + offset) + (m * 2)) + 0x49]);
                                chDatas[k].Data.Add(this.GetMeasurementData(data, meterdecimal));
                                if (m == 5)
                                {
                                    chDatas[k].NearValue = Convert.ToSingle(chDatas[k].Data[m]);
                                }
                            }
                            // A four-byte unsigned value; anything at or above the constant below
                            // is set to zero before scaling.
                            long additionValue = this.FourByteTolong(bytbuf[(offset + chOffset) + 0x54], bytbuf[(offset + chOffset) + 0x55], bytbuf[(offset + chOffset) + 0x56], bytbuf[(offset + chOffset) + 0x57]);
                            if (additionValue >= 2147713027L)
                            {
                                additionValue = 0L;
                            }
                            chDatas[k].AdditionValue = this.GetMeasurementData(additionValue, meterdecimal);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 収録データ収集トリガ
        /// </summary>
        public string LogCollectionBeginDateTrigger(int id, int num)
        {
            // Builds a 35-byte Write Multiple Registers request that starts log collection without
            // a start date: 11 registers (22 data bytes at indices 13 to 34) carry the ID, a
            // zeroed date field and the requested count. The log text shows num as passed in,
            // before a negative value is raised to 1.
            byte[] bytes = new byte[0x23];
            string strMessage = string.Empty;
            string now = DateTime.Now.ToString();
            // Register reference 60 is where the trigger block is written.
            int reference = 60;
            strMessage = "[収録データ収集トリガ]\r\n" +
                         "ID:" + id.ToString("X") + "\r\n" +
                         "トリガ送信日時" + now + "\r\n" +
                         "要求データ数:" + num.ToString(); //取得データ数

            if (num < 0)
            {
                num = 1;
            }

            // Transaction and protocol ids are zero; MessageLength then gives 35 - 6 = 29 bytes
            // for the unit id and PDU.
            bytes[0] = 0;
            bytes[1] = 0;
            bytes[2] = 0;
            bytes[3] = 0;
            bytes[4] = 0;
            // メッセージ長
            bytes[5] = this.MessageLength(bytes);
            // ユニットID
            bytes[6] = ReceiverNo;
            // Function Code
            bytes[7] = PRESETMULTI;
            // PDU
            this.AddReference(bytes, reference);
            // Read Amount
            bytes[10] = 0;
            // Write Amount
            bytes[11] = 11;
            // Byte Count
            bytes[12] = 0x16;
            // The ID fills a four-byte field: a zero byte, then its three low bytes big-endian, so
            // 0x123456 becomes 00 12 34 56; higher bits are dropped.
            bytes[13] = Convert.ToByte(0);
            bytes[14] = Convert.ToByte((id >> 0x10) & 0xff);
            bytes[15] = Convert.ToByte((id >> 8) & 0xff);
            bytes[0x10] = Convert.ToByte(id & 0xff);
            // The fourteen date bytes stay zero here; LogCollectionTrigger puts ASCII date digits
            // into the same slots.
            bytes[0x11] = 0;
            bytes[0x12] = 0;
            bytes[0x13] = 0;
            bytes[0x14] = 0;
            bytes[0x15] = 0;
            bytes[0x16] = 0;
            bytes[0x17] = 0;
            bytes[0x18] = 0;
            bytes[0x19] = 0;
            bytes[0x1a] = 0;
            bytes[0x1b] = 0;
            bytes[0x1c] = 0;
            bytes[0x1d] = 0;
            bytes[30] = 0;
            // 要求データ数
            bytes[0x1f] = Convert.ToByte((num >> 8) & 0xff);
            // Only the low 16 bits of num are sent: 300 becomes 0x01 0x2C, and a value above 65535
            // wraps.
            bytes[0x20] = Convert.ToByte(num & 0xff);
            // The final register is written as 0x0001 in both trigger builders.
            bytes[0x21] = 0;
            bytes[0x22] = 1;
            // The frame goes to ReceiveWait with the label text and the "Write" mode, and its
            // returned string is handed back to the caller.
            return this.ReceiveWait(bytes, strMessage, "Write");
        }

        /// <summary>
        /// 収録データ収集トリガ
        /// </summary>
        public string LogCollectionTrigger(int id, DateTime startdt, int num)
        {
            // Same 35-byte trigger as LogCollectionBeginDateTrigger, but the date field carries
            // startdt so that collection begins at that time; num is not clamped here.
            byte[] bytes = new byte[0x23];
            string strMessage = string.Empty;
            string now = DateTime.Now.ToString();
            int reference = 60;
            strMessage = "[収録データ収集トリガ]\r\n" +
                         "ID:" + id.ToString("X") + "\r\n" +
                         "トリガ送信日時" + now + "\r\n" +
                         "要求開始日時:" + startdt.ToString() + "\r\n" +
                         "要求データ数:" + num.ToString();

            bytes[0] = 0;
            bytes[1] = 0;
            bytes[2] = 0;
            bytes[3] = 0;
            bytes[4] = 0;
            // メッセージ長
            bytes[5] = this.MessageLength(bytes);
            // ユニットID
            bytes[6] = ReceiverNo;
            // Function Code
            bytes[7] = PRESETMULTI;
            // PDU
            this.AddReference(bytes, reference);
            // Read Amount
            bytes[10] = 0;
            // Write Amount
            bytes[11] = 11;
            // Byte Count
            bytes[12] = 0x16;
            bytes[13] = Convert.ToByte(0);
            bytes[14] = Convert.ToByte((id >> 0x10) & 0xff);
            bytes[15] = Convert.ToByte((id >> 8) & 0xff);
            bytes[0x10] = Convert.ToByte(id & 0xff);
            // Each date part is formatted with leading zeros and split into characters, so that
            // every digit can be sent as its ASCII code.
            var year = startdt.Year;
            var year_asChar = year.ToString("0000").ToCharArray();
            var month = startdt.Month;
            var month_asChar = month.ToString("00").ToCharArray();
            var day = startdt.Day;
            var day_asChar = day.ToString("00").ToCharArray();
            var hour = startdt.Hour;
            var hour_asChar = hour.ToString("00").ToCharArray();
            var min = startdt.Minute;
            var min_asChar = min.ToString("00").ToCharArray();
            var sec = startdt.Second;
            var sec_asChar = sec.ToString("00").ToCharArray();
            char[] week_asChar;
            // The weekday is sent as two ASCII digits, 00 for Sunday up to 06 for Saturday.
            // DayOfWeek.ToString gives the enum's English names in any culture, so matching on
            // them works under every locale.
            switch (startdt.DayOfWeek.ToString())
            {
                case "Sunday":
                    int sun = 0;
                    week_asChar = sun.ToString("00").ToCharArray();
                    break;
                case "Monday":
                    int mon = 1;
                    week_asChar = mon.ToString("00").ToCharArray();
                    break;
                case "Tuesday":
                    int tue = 2;
                    week_asChar = tue.ToString("00").ToCharArray();
                    break;
                case "Wednesday":
                    int wed = 3;
                    week_asChar = wed.ToString("00").ToCharArray();
                    break;
                case "Thursday":
                    int thu = 4;
                    week_asChar = thu.ToString("00").ToCharArray();
                    break;
                case "Friday":
                    int fri = 5;
                    week_asChar = fri.ToString("00").ToCharArray();
                    break;
                case "Saturday":
                    int sat = 6;
                    week_asChar = sat.ToString("00").ToCharArray();
                    break;
                default:
                    week_asChar = 0.ToString("00").ToCharArray();
                    break;
            }
            // Only the last two digits of the year go out, so the device gets yy; the reading side
            // (DateTimeReturn and the info parsers) restores the century from the current year.
            bytes[0x11] = (byte)(year_asChar[2]);  //ASCII値
            bytes[0x12] = (byte)(year_asChar[3]);
            bytes[0x13] = (byte)(month_asChar[0]);
            bytes[0x14] = (byte)(month_asChar[1]);
            bytes[0x15] = (byte)(day_asChar[0]);
            bytes[0x16] = (byte)(day_asChar[1]);
            bytes[0x17] = (byte)(hour_asChar[0]);
            bytes[0x18] = (byte)(hour_asChar[1]);
            bytes[0x19] = (byte)(min_asChar[0]);
            bytes[0x1a] = (byte)(min_asChar[1]);
            bytes[0x1b] = (byte)(sec_asChar[0]);
            bytes[0x1c] = (byte)(sec_asChar[1]);
            bytes[0x1d] = (byte)(week_asChar[0]);
            bytes[30] = (byte)(week_asChar[1]);
            // 要求データ数
            bytes[0x1f] = Convert.ToByte((num >> 8) & 0xff);
            bytes[0x20] = Convert.ToByte(num & 0xff);
            bytes[0x21] = 0;
            bytes[0x22] = 1;
            return this.ReceiveWait(bytes, strMessage, "Write");
        }

        /// <summary>
        ///  収録データ読み込み
        /// </summary>
        /// <param name="log"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public string LogDataReadProcess(BufferData.LogData log, BufferData.LogData templog, int id, ref string ids)
        {
            // Finds the device buffer that holds log id, copies its header into log, reads every
            // enabled channel's data, time-stamps the records, then deletes and switches the
            // buffer. A non-empty message from any step ends the method at once and is returned;
            // an empty return means success or that the ID was not found.
            string errMessage = string.Empty;

            //unique id 0
            templog.BufferUniqueID = 0;
            // Both unique IDs are reset so that the values read before and after the data start
            // from zero.
            log.BufferUniqueID = 0;

            #region 収録データ情報取得
            // 最大6回繰り返す
            for (int j = 0; j < 6; j++)
            {
                // At most six buffers are checked: read the header, stop if its ID matches,
                // otherwise switch to the next buffer and add its ID and buffer number to ids for
                // the caller.
                errMessage = this.LogDataInfoRead(templog);
                if (errMessage != string.Empty)
                {
                    return errMessage;
                }

                // IDが同じであれば抜ける
                if (templog.ID == id)
                {
                    break;
                }

                //バッファ切替
                errMessage = this.LogDataBufferChange(templog);
                if (errMessage != string.Empty)
                {
                    return errMessage;
                }
                ids += "ID:" + templog.ID.ToString("X") + "/バッファNo:" + templog.BufferNum.ToString() + "\r\n";
            }

            // IDが違うときは処理しない
            if (templog.ID != id)
            {
                // After six mismatches nothing is read, and an empty string is returned, the same
                // result as success.
                return string.Empty;
            }
            #endregion

            #region バッファユニークID取得
            errMessage = this.LogDataBufferUniqueIDRead(templog);
            if (errMessage != string.Empty)
            {
                return errMessage;
            }
            DebugText("\r\n\r\nバッファユニークID前：" + templog.BufferUniqueID + "\r\n");
            #endregion

            #region 収録データ情報
            log.ID = templog.ID;
            // DataNum is added rather than assigned, so log can total records across several
            // calls; the time-stamp step later subtracts this batch again when its data is not
            // kept.
            log.DataNum += templog.DataNum;
            log.ChNum = templog.ChNum;
            log.Sampling = templog.Sampling;
            log.StartDate = templog.StartDate;
            log.LossStartNum = templog.LossStartNum;
            // LossNum counts records from the loss start to the end: DataNum 100 and LossStartNum
            // 91 give 100 - 91 + 1 = 10. With LossStartNum 0, LossNum is left unchanged.
            if (templog.LossStartNum > 0)
            {
                log.LossNum = templog.DataNum - templog.LossStartNum + 1;
            }
            #endregion

            #region 収録データ
            // Channels with an index below ChNum are read and passed to the device as numbers from
            // 1; the rest are disabled.
            CHData[] ch = log.GetChs();
            for (int i = 0; i < ch.Length; i++)
            {
                // チャネル数以上はデータ無し
                if (i < log.ChNum)
                {
                    ch[i].Enabled = true;

                    #region 収録データチャンネル情報取得
                    // 収録データチャンネル情報読み込み
                    errMessage = this.LogDataChInfo((i + 1), ch[i]);
                    if (errMessage != string.Empty)
                    {
                        return errMessage;
                    }
                    #endregion

                    #region 収録データ取得

                    // Data is fetched in requests of at most 120 registers: DataNum 250 gives
                    // reads of 120, 120 and 10 at positions 0, 120 and 240, each appending to the
                    // channel's Data list.
                    int totalnum = templog.DataNum;
                    int datano = 0;
                    int linecount = 0;
                    int length;
                    while (totalnum > 0)
                    {
                        if (totalnum >= 120)
                        {
                            length = 120;
                            totalnum -= 120;
                        }
                        else
                        {
                            length = totalnum;
                            totalnum = 0;
                        }
                        errMessage = this.LogDataRead(ch[i], (i + 1), datano, length);
                        if (errMessage != string.Empty)
                        {
                            return errMessage;
                        }
                        datano += length;

                        linecount += 1;

                        // DoEvents lets the Windows Forms message loop run between requests, so
                        // the UI keeps responding during long reads.
                        System.Windows.Forms.Application.DoEvents();
                    }
                    #endregion
                }
                else
                {
                    ch[i].Enabled = false;
                }
            }
            #endregion

            #region 計測データの時間補正
            // Time stamps are made only for logs that have channels and a start date not older
            // than the cutoff built below; otherwise this batch's count is taken back out of
            // DataNum.
            if (log.ChNum > 0)
            {
                DateTime dt = log.StartDate;
                DateTime dt2 = new DateTime(2000, 1, 1);
                if (dt >= dt2)
                {
                    // 収録日時をリストに入れる
                    for (int i = 0; i < templog.DataNum; i++)
                    {
                        // One stamp per record, stepping by the sampling interval: a 5sec interval
                        // gives start, start+5s, start+10s. An unknown sampling code has TotalSec
                        // 0, so every stamp equals StartDate.
                        log.LogRecordDate.Add(dt);
                        // 加算時刻を保持して再演算
                        TimeSpan ts = new TimeSpan(0, 0, log.Sampling.TotalSec);
                        dt = dt.Add(ts);
                    }
                }
                else
                {
                    // エラーデータカ所に収録データを追加してしまっているため
                    // データ数を戻す
                    log.DataNum -= templog.DataNum;
                }
            }
            else
            {
                // データが存在しないログはデータ読み込みしていても無視する
                log.DataNum -= templog.DataNum;
            }
            #endregion

            #region バッファユニークID取得
            // The unique ID is read a second time, into log rather than templog, after all data
            // has been read; both values go to DebugText.
            errMessage = this.LogDataBufferUniqueIDRead(log);
            if (errMessage != string.Empty)
            {
                return errMessage;
            }
            DebugText("\r\n\r\nバッファユニークID後：" + log.BufferUniqueID + "\r\n");
            #endregion
        
            #region バッファ切替＆削除
            // The buffer is deleted before the switch, and a failure in either step is returned.
            errMessage = this.LogDataBufferDelete();
            if (errMessage != string.Empty)
            {
                return errMessage;
            }
            errMessage = this.LogDataBufferChange(log);
            if (errMessage != string.Empty)
            {
                return errMessage;
            }
            #endregion

            return errMessage;
        }

        #region 収録データバッファを削除する
        /// <summary>
        /// 収録データバッファを削除する
        /// </summary>
        /// <returns></returns>
        public string LogDataBufferDelete()
        {
            // Sends function 0x49 to reference 4999 for one register; the answer is not parsed,
            // and only the ReceiveWait result is returned.
            string errMessage = string.Empty;
            string tempMessage;

            // Twelve-byte frames have a fixed length value of 6: unit id, function code, two
            // reference bytes and two quantity bytes.
            byte[] bytes = new byte[12];
            int reference = 4999;
            errMessage = "[収録データバッファ削除]";

            bytes[0] = 0;
            bytes[1] = 0;
            bytes[2] = 0;
            bytes[3] = 0;
            bytes[4] = 0;
            bytes[5] = 6;
            bytes[6] = ReceiverNo;
            bytes[7] = 0x49;
            this.AddReference(bytes, reference);
            bytes[10] = 0;
            bytes[11] = 1;

            tempMessage = this.ReceiveWait(bytes, errMessage, "Read");
            return tempMessage;
        }
        #endregion

        #region 収録データバッファを切り替える
        /// <summary>
        /// 収録データバッファを切り替える
        /// </summary>
        /// <param name="log"></param>
        /// <returns></returns>
        public string LogDataBufferChange(BufferData.LogData log)
        {
            // Same frame as LogDataBufferDelete but at reference 5000; on success the first answer
            // word becomes log.BufferNum.
            string errMessage = string.Empty;
            string tempMessage;

            byte[] bytes = new byte[12];
            int reference = 5000;
            errMessage = "[収録データバッファ切替]";

            bytes[0] = 0;
            bytes[1] = 0;
            bytes[2] = 0;
            bytes[3] = 0;
            bytes[4] = 0;
            bytes[5] = 6;
            bytes[6] = ReceiverNo;
            bytes[7] = 0x49;
            this.AddReference(bytes, reference);
            bytes[10] = 0;
            bytes[11] = 1;

            tempMessage = this.ReceiveWait(bytes, errMessage, "Read");
            if (tempMessage == string.Empty)
            {
                byte[] bytbuf = (byte[])this.m_bytbuf.ToArray(typeof(byte));
                log.BufferNum = this.TwoByteToInt32(bytbuf[9], bytbuf[10]);
            }
            return tempMessage;
        }
        #endregion

        public void ReciveLogDataInfo1(BufferData.LogData log)
        {
            byte[] bytbuf = (byte[])this.m_bytbuf.ToArray(typeof(byte));
            // Parses the 18-register answer of LogDataInfoRead, bytes 9 to 44. Type is the high
            // byte of the three-byte ID at 10 to 12, the recording mode word is at 13, the channel
            // count at 15 and the sampling code in the low nibble of byte 18.
            log.Type = bytbuf[10];
            log.ID = this.ThreeByteToInt32(bytbuf[10], bytbuf[11], bytbuf[12]);
            log.Syuroku = this.shortToSyuroku(TwoByteToInt32(bytbuf[13], bytbuf[14]));
            log.ChNum = this.TwoByteToInt32(bytbuf[15], bytbuf[16]);
            log.Sampling = this.shortToSampling(Convert.ToInt32(bytbuf[18] & 15));
            try
            {
                // A DummyData record count becomes 0, so loops over DataNum do nothing. The date
                // digits at 27 to 38 are rebuilt like the warning date, and any exception, such as
                // a bad digit, silently skips the remaining assignments.
                log.DataNum = this.TwoByteToInt32(bytbuf[41], bytbuf[42]);
                if (log.DataNum == ModbusCommand.DummyData)
                {
                    log.DataNum = 0;
                }
                log.LossStartNum = this.TwoByteToInt32(bytbuf[43], bytbuf[44]);
                string strDate = DateTime.Now.Year.ToString().Substring(0, 2) + Convert.ToChar(bytbuf[0x1b]).ToString() + Convert.ToChar(bytbuf[0x1c]).ToString() + "/" + Convert.ToChar(bytbuf[0x1d]).ToString() + Convert.ToChar(bytbuf[0x1e]).ToString() + "/" + Convert.ToChar(bytbuf[0x1f]).ToString() + Convert.ToChar(bytbuf[0x20]).ToString() + " " + Convert.ToChar(bytbuf[0x21]).ToString() + Convert.ToChar(bytbuf[0x22]).ToString() + ":" + Convert.ToChar(bytbuf[0x23]).ToString() + Convert.ToChar(bytbuf[0x24]).ToString() + ":" + Convert.ToChar(bytbuf[0x25]).ToString() + Convert.ToChar(bytbuf[0x26]).ToString();
                log.StartDate = DateTime.Parse(this.FormatDateString(strDate));
            }
            catch (Exception) { }
        }

        #region バッファユニークIDを取得する
        /// <summary>
        /// バッファユニークIDを取得する
        /// </summary>
        /// <param name="log"></param>
        /// <returns></returns>
        public string LogDataBufferUniqueIDRead(BufferData.LogData log)
        {
            string errMessage = string.Empty;
            string tempMessage;

            byte[] bytes = new byte[12];
            // Reference 18, one register; on success ReciveBufferUniqueID stores the answer word.
            int reference = 18;
            errMessage = "[バッファユニークID取得]";

            bytes[0] = 0;
            bytes[1] = 0;
            bytes[2] = 0;
            bytes[3] = 0;
            bytes[4] = 0;
            //メッセージ長
            bytes[5] = 0x06;
            //ユニットID
            bytes[6] = ReceiverNo;
            //ファンクションコード
            bytes[7] = 0x49;
            //リファレンス
            this.AddReference(bytes, reference);
            //ワードリード長(上位8ビット)
            bytes[10] = 0;
            //ワードリード長(下位8ビット)
            bytes[11] = 0x0001;

            tempMessage = this.ReceiveWait(bytes, errMessage, "Read");
            if (tempMessage == string.Empty)
            {
                this.ReciveBufferUniqueID(log);
            }
            return tempMessage;
        }
        public void ReciveBufferUniqueID(BufferData.LogData log)
        {
            byte[] bytbuf = (byte[])this.m_bytbuf.ToArray(typeof(byte));
            // The first answer word, bytes 9 and 10.
            log.BufferUniqueID = TwoByteToInt32(bytbuf[9], bytbuf[10]);
        }
        #endregion

        #region 収録データを取得する
        /// <summary>
        /// 収録データを取得する
        /// </summary>
        /// <param name="ch"></param>
        /// <param name="chno"></param>
        /// <param name="no"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public string LogDataRead(CHData ch, int chno, int no, int length)
        {
            string errMessage = string.Empty;
            string tempMessage;

            #region 初期化
            byte[] bytes = new byte[12];
            // Each channel's data block starts 2020 registers after the previous one, channel 1 at
            // 37: chno 2 with no 120 gives 37 + 120 + 2020 = 2177.
            int reference = 80038 + no + ((chno - 1) * 2020) - 80001;
            errMessage = "[収録データ]";
            #endregion

            #region リクエスト作成
            bytes[0] = 0;
            bytes[1] = 0;
            bytes[2] = 0;
            bytes[3] = 0;
            bytes[4] = 0;
            //メッセージ長
            bytes[5] = 0x06;
            //ユニットID
            bytes[6] = ReceiverNo;
            //ファンクションコード
            bytes[7] = 0x49;
            //リファレンス
            this.AddReference(bytes, reference);
            //ワードリード長(上位8ビット)
            bytes[10] = Convert.ToByte((length >> 8) & 0xff);
            //ワードリード長(下位8ビット)
            bytes[11] = Convert.ToByte(length & 0xff);
            #endregion

            tempMessage = this.ReceiveWait(bytes, errMessage, "Read");
            if (tempMessage == string.Empty)
            {
                // 計測値を編集
                this.ReciveLogData(ch);
            }

            return tempMessage;
        }

        public void ReciveLogData(CHData ch)
        {
            byte[] bytbuf = (byte[])this.m_bytbuf.ToArray(typeof(byte));
            short meterDecimal = ch.Decimal;
            try
            {
                // The byte count at index 8 gives the number of words: 240 bytes yield 120 values,
                // each scaled with the channel's decimal count and appended. An exception ends the
                // loop and keeps the values already added.
                for (int i = 0; i < bytbuf[8] / 2; i++)
                {
                    int data = TwoByteToInt32(bytbuf[(i * 2) + 9], bytbuf[(i * 2) + 10]);
                    ch.Data.Add(this.GetMeasurementData(data, meterDecimal));
                }
            }
            catch (Exception) { }
        }
        #endregion

        #region 収録データCH情報を取得する
        /// <summary>
        /// 収録データCH情報を取得する
        /// </summary>
        public string LogDataChInfo(int chno, CHData ch)
        {
            string errMessage = string.Empty;
            string tempMessage;

            byte[] bytes = new byte[12];
            // Channel info starts at 20 for channel 1 and moves 2020 registers per channel, so
            // channel 2 starts at 2040; 18 registers are read.
            int reference = 80021 + ((chno - 1) * 2020) - 80001;
            errMessage = "[収録データCH情報]";

            bytes[0] = 0;
            bytes[1] = 0;
            bytes[2] = 0;
            bytes[3] = 0;
            bytes[4] = 0;
            bytes[5] = 0x06;
            bytes[6] = ReceiverNo;
            bytes[7] = 0x49;
            this.AddReference(bytes, reference);
            bytes[10] = 0;
            bytes[11] = 18;

            tempMessage = this.ReceiveWait(bytes, errMessage, "Read");
            if (tempMessage == string.Empty)
            {
                this.ReciveLogChInfo(ch);
            }

            return tempMessage;
        }

        private void ReciveLogChInfo(CHData ch)
        {
            byte[] bytbuf = (byte[])this.m_bytbuf.ToArray(typeof(byte));
            // Same packing as in the warning parser: the unit code from bit 3 up and the decimal
            // count in the two low bits. An unknown code falls back to three reversed bytes
            // decoded with code page 932.
            short unit = Convert.ToInt16((bytbuf[10] >> 3) & 0x7f);
            ch.Unit = this.valueToUnit(unit);
            ch.Decimal = Convert.ToInt16(bytbuf[10] & 3);
            if (ch.Unit == string.Empty)
            {
                byte[] buffer2 = new byte[] { bytbuf[14], bytbuf[13], bytbuf[12] };
                ch.Unit = System.Text.Encoding.GetEncoding(0x3a4).GetString(buffer2).Trim(new char[] { '\0' });
            }
        }
        #endregion
        
        /// <summary>
        /// 収録データ情報を取得する
        /// </summary>
        public string LogDataInfoRead(BufferData.LogData log)
        {
            string errMessage = string.Empty;
            string tempMessage;
            // マニュアル要求
            byte[] bytes = new byte[0x0c];
            // Reference 0, 18 registers: the header block whose 36 data bytes ReciveLogDataInfo1
            // reads up to index 44.
            int reference = 0;
            errMessage = "[収録データ情報]";
            // リクエスト作成
            bytes[0] = 0;
            bytes[1] = 0;
            bytes[2] = 0;
            bytes[3] = 0;
            bytes[4] = 0;
            // メッセージ長
            bytes[5] = 6;
            // ユニットID
            bytes[6] = ReceiverNo;
            // Function Code
            bytes[7] = 0x49;
            // PDU
            this.AddReference(bytes, reference);
            // Read Amount
            bytes[10] = 0;
            bytes[11] = 18;
            tempMessage = this.ReceiveWait(bytes, errMessage, "Read");
            if (tempMessage == string.Empty)
            {
                this.ReciveLogDataInfo1(log);
            }
            return tempMessage;
        }

        #region MODBUSワイヤレス 転送回数取得

        public string ReadWirelessComCount(int terminal, ReceiverData receiver)
        {
            string cmd;
            byte[] bytes = new byte[12];
            string result = string.Empty;

            // Input registers are numbered from 30001, so terminal 1 reads from 39001 - 30001 =
            // 9000, with one register per transmitter.
            int reference = 39001 + (terminal - 1) - 30001;
            cmd = "[リトライカウント値取得]";

            // リクエスト作成
            bytes[0] = 0;
            bytes[1] = 0;
            bytes[2] = 0;
            bytes[3] = 0;
            bytes[4] = 0;
            // メッセージ長
            bytes[5] = 6;
            // ユニットID
            bytes[6] = ReceiverNo;
            // Function Code
            bytes[7] = INPUTREGISTER;
            // PDU
            this.AddReference(bytes, reference);
            // Read Amount
            bytes[10] = 0;
            // The quantity low byte is the transmitter count; Convert.ToByte throws when the count
            // is above 255.
            bytes[11] = Convert.ToByte(receiver.Transmitter.Length);

            result = this.ReceiveWait(bytes, cmd, "Read");
            if (result == string.Empty)
            {
                this.ReciveRetryCount(receiver.Transmitter);
            }
            return result;
        }

        public void ReciveRetryCount(TransmitterData[] transmitter)
        {
            byte[] bytbuf = (byte[])this.m_bytbuf.ToArray(typeof(byte));
            for (int i = 0; i < transmitter.Length; i++)
            {
                // Word i of the answer goes to transmitter i as its ComCount.
                int count = TwoByteToInt32(bytbuf[9 + (i * 2)], bytbuf[10 + (i * 2)]);
                transmitter[i].ComCount = count;
            }
        }

        #endregion

        #region トリガキャンセル
        /// <summary>
        ///  トリガキャンセル
        /// </summary>
        /// <param name="cancel"></param>
        /// <returns></returns>
        public string CancelTrigger(byte cancel)
        {
            // Fifteen bytes: header, function 0x10, reference 250, quantity 1, byte count 2 and
            // one register holding the cancel code; MessageLength gives 9.
            byte[] bytes = new byte[15];
            string strMessage = string.Empty;
            string command;
            int reference = 250;

            // Codes 1, 2, 16 and 0x40 only choose the log label; any other code is still sent,
            // with an empty label.
            switch (cancel)
            {
                case 1:
                    command = "送信器設定読み込み";
                    break;
                case 2:
                    command = "送信器設定書き込み";
                    break;
                case 16:
                    command = "収録データ読み込み";
                    break;
                case 0x40:
                    command = "マニュアル通信のキャンセル";
                    break;
                default:
                    command = string.Empty;
                    break;
            }
            strMessage = "[" + command + "キャンセルトリガ]";

            bytes[0] = 0;
            bytes[1] = 0;
            bytes[2] = 0;
            bytes[3] = 0;
            bytes[4] = 0;
            bytes[5] = this.MessageLength(bytes);
            bytes[6] = ReceiverNo;
            bytes[7] = PRESETMULTI;
            this.AddReference(bytes, reference);
            bytes[10] = 0;
            bytes[11] = 1;
            bytes[12] = 2;

            int start = 13;
            bytes[start] = 0;
            bytes[start + 1] = Convert.ToByte(cancel & 0xff);

            return this.ReceiveWait(bytes, strMessage, "Write");
        }
        #endregion

        #region 工程モード
        /// <summary>
        /// 工程モード
        /// </summary>
        /// <param name="isprocess"></param>
        /// <returns></returns>
        public string WriteProcess(bool isprocess)
        {
            // Write Single Coil (function 5) to coil 200; in Modbus, 0xFF00 turns the coil on and
            // 0x0000 turns it off.
            string strMessage = "[工程モード]";
            byte[] bytes = new byte[12];

            bytes[0] = 0;
            bytes[1] = 0;
            bytes[2] = 0;
            bytes[3] = 0;
            bytes[4] = 0;
            // メッセージ長
            bytes[5] = this.MessageLength(bytes);
            // ユニットID
            bytes[6] = ReceiverNo;
            // Function Code
            bytes[7] = 5;
            // PDU
            this.AddReference(bytes, 200);
            int start = 10;
            if (isprocess)
            {
                bytes[start] = 0xff;
                bytes[start + 1] = 0;
            }
            else
            {
                bytes[start] = 0;
                bytes[start + 1] = 0;
            }
            return this.ReceiveWait(bytes, strMessage, "Write");
        }
        #endregion

        #region リセット
        /// <summary>
        /// リセット
        /// </summary>
        /// <returns></returns>
        public string Reset()
        {
            // Function 5 with 0xFF00 on coil 10; the answer is not parsed.
            string strMessage = "[リセット]";
            byte[] bytes = new byte[12];

            bytes[0] = 0;
            bytes[1] = 0;
            bytes[2] = 0;
            bytes[3] = 0;
            bytes[4] = 0;
            // メッセージ長
            bytes[5] = 6;
            // ユニットID
            bytes[6] = ReceiverNo;
            // Function Code
            bytes[7] = 5;
            // PDU
            this.AddReference(bytes, 10);
            bytes[10] = 0xff;
            bytes[11] = 0;
            return this.ReceiveWait(bytes, strMessage, "Write");
        }
        #endregion

        #region 変換処理
        private byte MessageLength(byte[] bytes)
        {
            // The length value counts everything after the first six bytes: 12 bytes give 6, 15
            // give 9, 35 give 29.
            return Convert.ToByte(bytes.Length - 6);
        }

        private byte[] AddReference(byte[] bytes, int reference)
        {
            // Big-endian reference at bytes 8 and 9: 5000 becomes 0x13 0x88, and only the low 16
            // bits are kept.
            bytes[8] = Convert.ToByte((reference >> 8) & 0xff);
            bytes[9] = Convert.ToByte(reference & 0xff);
            return bytes;
        }

        private byte[] AddEEPAddr_R(byte[] bytes, int eepaddr)
        {
            // Writes a four-byte big-endian address at indices 9 to 12; index 9 also holds the
            // reference low byte, so whichever of AddReference and this method runs later sets
            // that byte.
            bytes[9] = Convert.ToByte((eepaddr >> 24) & 0xff);
            bytes[10] = Convert.ToByte((eepaddr >> 16) & 0xff);
            bytes[11] = Convert.ToByte((eepaddr >> 8) & 0xff);
            bytes[12] = Convert.ToByte(eepaddr & 0xff);
            return bytes;
        }

        private long FourByteTolong(byte hihigh, byte hiLow, byte high, byte low)
        {
            // hihigh << 24 is an int that goes negative when the top bit is set; masking with
            // 0xffffffffL after widening keeps it unsigned. Bytes 80 00 00 01 give 2147483649.
            return Convert.ToInt64((hihigh << 24) & 0xffffffffL) + Convert.ToInt64((hiLow << 16) & 0xffffff) + Convert.ToInt64(this.TwoByteToInt32(high, low));
        }

        private int ThreeByteToInt32(byte hihigh, byte high, byte low)
        {
            // 24-bit unsigned value: 12 34 56 gives 0x123456 = 1193046.
            return ((hihigh << 16) & 0xffffff) + this.TwoByteToInt32(high, low);
        }

        private int TwoByteToInt32(byte high, byte low)
        {
            // Unsigned big-endian word from 0 to 65535: 01 2C gives 300.
            return Convert.ToInt32(((high << 8) & 0xffff) + low);
        }

        private short TwoByteToInt16(byte high, byte low)
        {
            // The InvalidHigh/InvalidLow pair and any word above 32767 both give 0, so the result
            // is never negative: 80 00 gives 0, and 7F FF gives 32767.
            if (high == InvalidHigh && low == InvalidLow)
            {
                return 0;
            }
            int value = ((high << 8) & 0xffff) + low;
            if (value > 32767)
            {
                return 0;
            }
            return Convert.ToInt16(((high << 8) & 0xffff) + low);
        }

        public string FormatDateString(string strDate)
        {
            DateTime dt;
            // When the current culture uses the Japanese calendar, the string is parsed with a
            // ja-JP culture switched to the Gregorian calendar, so the four-digit year is read as
            // a Gregorian year.
            string calendarName = System.Globalization.CultureInfo.CurrentCulture.Calendar.GetType().Name;
            if (calendarName == "JapaneseCalendar")
            {
                System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("ja-JP", true);
                culture.DateTimeFormat.Calendar = new System.Globalization.GregorianCalendar();
                DateTime.TryParse(strDate, culture, System.Globalization.DateTimeStyles.None, out dt);
                // TryParse leaves dt at the default DateTime on failure, and that default is then
                // formatted, so an unparseable date becomes the minimum DateTime instead of an
                // exception.
                if (new DateTime().CompareTo(dt) != 0)
                {
                    strDate = dt.ToString("ggyy/MM/dd HH:mm:ss");
                }
                else
                {
                    strDate = dt.ToString();
                }
            }
            else
            {
                // Other calendars parse with the current culture and write the date back in a
                // fixed yyyy/MM/dd HH:mm:ss form.
                DateTime.TryParse(strDate, out dt);
                if (new DateTime().CompareTo(dt) != 0)
                {
                    strDate = dt.ToString("yyyy/MM/dd HH:mm:ss");
                }
                else
                {
                    strDate = dt.ToString();
                }
            }
            return strDate;
        }

        private DateTime DateTimeReturn(byte[] buf, int index)
        {
            string strDate;
            // Same twelve-ASCII-digit date layout as the parsers above, read from index. On
            // failure the exception is written to the console and the default DateTime is
            // returned.
            DateTime dt = new DateTime();
            try
            {
                strDate = DateTime.Now.Year.ToString().Substring(0, 2) + Convert.ToChar(buf[index]).ToString() + Convert.ToChar(buf[index + 1]).ToString() + "/" + Convert.ToChar(buf[index + 2]).ToString() + Convert.ToChar(buf[index + 3]).ToString() + "/" + Convert.ToChar(buf[index + 4]).ToString() + Convert.ToChar(buf[index + 5]).ToString() + " " + Convert.ToChar(buf[index + 6]).ToString() + Convert.ToChar(buf[index + 7]).ToString() + ":" + Convert.ToChar(buf[index + 8]).ToString() + Convert.ToChar(buf[index + 9]).ToString() + ":" + Convert.ToChar(buf[index + 10]).ToString() + Convert.ToChar(buf[index + 11]).ToString();
                dt = DateTime.Parse(this.FormatDateString(strDate));
            }
            catch (Exception ex)
            {
                Console.WriteLine("\n" + ex + "\n");
            }
            return dt;
        }

        public bool IsErrorData(int data)
        {
            // True only for the seven ModbusCommand marker values listed; any other value passes
            // this check.
            switch (data)
            {
                case ModbusCommand.DataLoss:
                case ModbusCommand.CulcError:
                case ModbusCommand.RJError:
                case ModbusCommand.BurnOut:
                case ModbusCommand.MaxOverflow:
                case ModbusCommand.MinOverflow:
                case ModbusCommand.DummyData:
                    return true;
                default:
                    return false;
            }
        }

        private string ValueToEquipmentType(int value)
        {
            string result;
            // Equipment codes 100 to 104 and 65501 have labels; any other code gives an empty
            // string.
            switch (value)
            {
                case 100:
                    result = "温度";
                    break;
                case 101:
                    result = "温湿度";
                    break;
                case 102:
                    result = "中継機";
                    break;
                case 103:
                    result = "電圧";
                    break;
                case 104:
                    result = "パルス";
                    break;
                case 65501:
                    result = "機器登録なし";
                    break;
                default:
                    result = string.Empty;
                    break;
            }
            return result;
        }

        private string valueToUnit(short value)
        {
            string unit;
            // Codes 1 to 9, with UnitToByte as the inverse; an empty result makes the callers fall
            // back to the user-defined unit text.
            switch (value)
            {
                case 1:
                    unit = "℃";
                    break;
                case 2:
                    unit = "%RH";
                    break;
                case 3:
                    unit = "mV";
                    break;
                case 4:
                    unit = "V";
                    break;
                case 5:
                    unit = "cnt";
                    break;
                case 6:
                    unit = "ppm";
                    break;
                case 7:
                    unit = "%O2";
                    break;
                case 8:
                    unit = "kWh";
                    break;
                case 9:
                    unit = "Wh";
                    break;
                default:
                    unit = string.Empty;
                    break;
            }
            return unit;
        }

        private byte UnitToByte(string str)
        {
            byte value = 0;
            // Inverse of valueToUnit; a string not in the table, such as a custom unit text, gives
            // 0.
            switch (str)
            {
                case "℃":
                    value = 1;
                    break;
                case "%RH":
                    value = 2;
                    break;
                case "mV":
                    value = 3;
                    break;
                case "V":
                    value = 4;
                    break;
                case "cnt":
                    value = 5;
                    break;
                case "ppm":
                    value = 6;
                    break;
                case "%O2":
                    value = 7;
                    break;
                case "kWh":
                    value = 8;
                    break;
                case "Wh":
                    value = 9;
                    break;
            }
            return value;
        }

        private string shortToSyuroku(int value)
        {
            string syuroku = string.Empty;
            // 1 and 2 are the only recording modes mapped; SyurokuTobyte maps the two labels back
            // and returns 0 for anything else.
            if (value == 1)
            {
                syuroku = "エンドレス収録";
            }
            else if (value == 2)
            {
                syuroku = "ワンタイム収録";
            }
            return syuroku;
        }

        private byte SyurokuTobyte(string value)
        {
            byte syuroku = 0;
            if (value == "エンドレス収録")
            {
                syuroku = 1;
            }
            else if (value == "ワンタイム収録")
            {
                syuroku = 2;
            }
            return syuroku;
        }

        private Samplings shortToSampling(int value)
        {
            Samplings sampling = new Samplings();
            // Codes 1 to 11 map to a label and the interval in seconds that steps the record time
            // stamps; any other code gives an empty label and 0 seconds.
            switch (value)
            {
                case 1:
                    sampling.Text = "5sec";
                    sampling.TotalSec = 5;
                    break;
                case 2:
                    sampling.Text = "10sec";
                    sampling.TotalSec = 10;
                    break;
                case 3:
                    sampling.Text = "30sec";
                    sampling.TotalSec = 30;
                    break;
                case 4:
                    sampling.Text = "1min";
                    sampling.TotalSec = 60;
                    break;
                case 5:
                    sampling.Text = "5min";
                    sampling.TotalSec = 300;
                    break;
                case 6:
                    sampling.Text = "10min";
                    sampling.TotalSec = 600;
                    break;
                case 7:
                    sampling.Text = "15min";
                    sampling.TotalSec = 900;
                    break;
                case 8:
                    sampling.Text = "30min";
                    sampling.TotalSec = 1800;
                    break;
                case 9:
                    sampling.Text = "1hour";
                    sampling.TotalSec = 3600;
                    break;
                case 10:
                    sampling.Text = "2hour";
                    sampling.TotalSec = 7200;
                    break;
                case 11:
                    sampling.Text = "3hour";
                    sampling.TotalSec = 10800;
                    break;
                default:
                    sampling.Text = string.Empty;
                    sampling.TotalSec = 0;
                    break;
            }
            return sampling;
        }

        private byte SamplingTobyte(string _sampling)
        {
            byte value = 0;
            // Inverse of shortToSampling; an unknown label gives 0, which shortToSampling maps to
            // the empty default.
            switch (_sampling)
            {
                case "5sec":
                    value = 1;
                    break;
                case "10sec":
                    value = 2;
                    break;
                case "30sec":
                    value = 3;
                    break;
                case "1min":
                    value = 4;
                    break;
                case "5min":
                    value = 5;
                    break;
                case "10min":
                    value = 6;
                    break;
                case "15min":
                    value = 7;
                    break;
                case "30min":
                    value = 8;
                    break;
                case "1hour":
                    value = 9;
                    break;
                case "2hour":
                    value = 10;
                    break;
                case "3hour":
                    value = 11;
                    break;
            }
            return value;
        }
        #endregion
    }
}
