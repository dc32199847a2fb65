/*
 * Builds request and write frames for the receiver's settings and exchanges them through
 * ReceiveWait. The settings covered are the per-transmitter alarm contact, mail, group and
 * monitoring allotments, the clock, key lock with output logic, network settings 1 to 3 and clock
 * settings. A read sends a 12-byte request naming a start reference and a register count. If
 * ReceiveWait returns an empty message, a parse method then copies fields out of m_bytbuf into the
 * ReceiverData. A write sends a 13-byte header plus two bytes per register, high byte first, and
 * returns ReceiveWait's message as is. The parse methods are public but depend on m_bytbuf still
 * holding the reply to the matching read, so each belongs right after its read.
 */
using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.IO.Ports;

namespace AnalysisMD
{
    public partial class ComMDTCPIP
    {
        //送信器別警報接点割当画面情報読み込み
        public string WarningPointAllotmentRead(ReceiverData receiver)
        {
            string strTitle = "[送信器別警報接点割当読み込み]";
            // A read request is always 12 bytes. The first five bytes stay zero and byte 5 gives
            // the 6 bytes that follow it. Then come the unit byte, the function byte, bytes 8–9
            // left for AddReference, and a two-byte register count.
            byte[] bytAnswerCommand = new byte[12];
            string strState = string.Empty;

            //応答電文作成
            bytAnswerCommand[0] = 0x00;
            bytAnswerCommand[1] = 0x00;
            bytAnswerCommand[2] = 0x00;
            bytAnswerCommand[3] = 0x00;
            bytAnswerCommand[4] = 0x00;
            bytAnswerCommand[5] = 0x06;
            // ReceiverNo goes into byte 6 of every request and write frame in this class.
            bytAnswerCommand[6] = ReceiverNo;
            // HOLDINGREGISTER in byte 7 marks a read; the write methods put PRESETMULTI in the
            // same byte.
            bytAnswerCommand[7] = HOLDINGREGISTER;
            // Registers from 510 hold one register per transmitter, in the order of
            // receiver.Transmitter.
            AddReference(bytAnswerCommand, 510); //基準番号
            bytAnswerCommand[10] = 0x00; //総テ-ブル数
            // Only the low count byte varies. Convert.ToByte throws OverflowException once there
            // are more than 255 transmitters, before anything is sent.
            bytAnswerCommand[11] = Convert.ToByte(receiver.Transmitter.Length); //総テ-ブル数(送信器の数に等しい)
            //受信
            strState = ReceiveWait(bytAnswerCommand, strTitle, "Read");
            //受信完了
            if (strState == string.Empty)
            {
                // Parsing runs only after an empty ReceiveWait message, so a failed read leaves
                // every Point1 and Point2 as it was.
                ReceiveWarningPointAllotment(receiver);
            }
            return strState;
        }
        //送信器別警報接点割当画面情報読み込みデータ解析
        public void ReceiveWarningPointAllotment(ReceiverData receiver)
        {
            //受信した電文
            byte[] bytArray = (byte[])m_bytbuf.ToArray(typeof(byte));
            TransmitterData[] transmitter = receiver.Transmitter;
            for (int i = 0; i < transmitter.Length; i++)
            {
                // Reply data begins at index 9, two bytes per register, so transmitter i's
                // register is at indices 9+2i and 10+2i. The loop relies on the reply holding
                // Transmitter.Length registers.
                int nPointNum = TwoByteToInt32(bytArray[9 + i * 2], bytArray[10 + i * 2]);
                // Bit 0 is the first contact and bit 1 the second. A register value of 3 sets
                // both, 2 sets only Point2, and higher bits are ignored.
                transmitter[i].Point1 = Convert.ToBoolean((nPointNum & 0x0001) == 0x0001 /*00000001 1接点*/);
                transmitter[i].Point2 = Convert.ToBoolean((nPointNum & 0x0002) == 0x0002 /*00000010 2接点*/);
            }
        }

        //送信器別警報接点割当画面情報書き込み
        public string WarningPointAllotmentWrite(ReceiverData receiver)
        {
            string strTitle = "[送信器別警報接点割当設定書き込み]";
            // A write frame is a 13-byte header plus two data bytes per register; for example, 10
            // transmitters give 13 + 20 = 33 bytes.
            byte[] bytCommand = new byte[13 + receiver.Transmitter.Length * 2];
            string strState = string.Empty;

            //指令
            bytCommand[0] = 0x00;
            bytCommand[1] = 0x00;
            bytCommand[2] = 0x00;
            bytCommand[3] = 0x00;
            bytCommand[4] = 0x00;
            // Reads put a fixed 6 in byte 5, but writes let MessageLength derive the length byte
            // from the whole frame array, whose size depends on the data.
            bytCommand[5] = MessageLength(bytCommand);
            bytCommand[6] = ReceiverNo;
            bytCommand[7] = PRESETMULTI;
            AddReference(bytCommand, 510); //基準番号
            bytCommand[10] = 0; //総テ-ブル数
            bytCommand[11] = Convert.ToByte(receiver.Transmitter.Length); //総テ-ブル数(送信器の数に等しい)
            // Byte 12 is the data byte count, twice the register count. Convert.ToByte throws here
            // once there are more than 127 transmitters.
            bytCommand[12] = Convert.ToByte(receiver.Transmitter.Length * 2); //テ-ブル登録するのに必要なバイト数
            int nByteNum = 13; //書き込みデータを格納し始めるインデックス
            TransmitterData[] transmitter = receiver.Transmitter;
            for (int i = 0; i < transmitter.Length; i++)
            {
                //CheckBoxの状態 true or false を byte 型に変換してから
                byte point1 = Convert.ToByte(transmitter[i].Point1);
                // Point2 is shifted to bit 1, and adding it to Point1 in bit 0 gives 0–3. With
                // both checked this is 1+2=3, which ReceiveWarningPointAllotment decodes back to
                // both flags.
                byte point2 = Convert.ToByte(Convert.ToByte(transmitter[i].Point2)<<1);

                // The high byte of each register is always 0, so only the low byte carries the
                // flags.
                bytCommand[nByteNum + i * 2] = 0x00;
                bytCommand[nByteNum + 1 + i * 2] = Convert.ToByte(point1 + point2);
            }


            //受信
            return ReceiveWait(bytCommand, strTitle, "Write");
        }


        //送信器別警報メール割当画面情報読み込み
        public string WarningMailAllotmentRead(ReceiverData receiver)
        {
            string strTitle = "[警報メール割当読み込み]";
            byte[] bytAnswerCommand = new byte[12];
            string strState = string.Empty;

            //応答電文作成
            bytAnswerCommand[0] = 0x00;
            bytAnswerCommand[1] = 0x00;
            bytAnswerCommand[2] = 0x00;
            bytAnswerCommand[3] = 0x00;
            bytAnswerCommand[4] = 0x00;
            bytAnswerCommand[5] = 0x06;
            bytAnswerCommand[6] = ReceiverNo;
            bytAnswerCommand[7] = HOLDINGREGISTER;
            // Registers from 600, one per transmitter, laid out like the contact allotment at 510.
            AddReference(bytAnswerCommand, 600); //基準番号
            bytAnswerCommand[10] = 0x00; //総テ-ブル数
            bytAnswerCommand[11] = Convert.ToByte(receiver.Transmitter.Length); //総テ-ブル数(送信器の数に等い)
            //受信
            strState = ReceiveWait(bytAnswerCommand, strTitle, "Read");
            if (strState == string.Empty)
            {
                // Runs only on an empty message, so the IsMail flags change only after a
                // successful read.
                ReceiveWarningMailAllotment(receiver);
            }
            return strState;
        }
        //送信器別警報メール割当画面情報読み込みデータ解析
        public void ReceiveWarningMailAllotment(ReceiverData receiver)
        {
            //受信した電文
            byte[] bytArray = (byte[])m_bytbuf.ToArray(typeof(byte));
            TransmitterData[] transmitter = receiver.Transmitter;
            for (int i = 0; i < transmitter.Length; i++)
            {
                // Bits 0–4 map to IsMail1 through IsMail5. For example, 0x15 (binary 10101) sets
                // IsMail1, IsMail3 and IsMail5, and bits above 4 are ignored.
                int nMailNum = TwoByteToInt32(bytArray[9 + i * 2], bytArray[10 + i * 2]);
                transmitter[i].IsMail1 = Convert.ToBoolean((nMailNum & 0x0001) == 0x0001 /*00000001 1接点*/);
                transmitter[i].IsMail2 = Convert.ToBoolean((nMailNum & 0x0002) == 0x0002 /*00000010 2接点*/);
                transmitter[i].IsMail3 = Convert.ToBoolean((nMailNum & 0x0004) == 0x0004 /*00000100 3接点*/);
                transmitter[i].IsMail4 = Convert.ToBoolean((nMailNum & 0x0008) == 0x0008 /*00001000 4接点*/);
                transmitter[i].IsMail5 = Convert.ToBoolean((nMailNum & 0x0010) == 0x0010 /*00010000 5接点*/);
            }
        }

        //送信器別警報メール割当画面情報書き込み
        public string WarningMailAllotmentWrite(ReceiverData receiver)
        {
            string strTitle = "[警報メール割当書き込み]";
            byte[] bytCommand = new byte[13 + receiver.Transmitter.Length * 2];
            string strState = string.Empty;

            //指令
            bytCommand[0] = 0x00;
            bytCommand[1] = 0x00;
            bytCommand[2] = 0x00;
            bytCommand[3] = 0x00;
            bytCommand[4] = 0x00;
            bytCommand[5] = MessageLength(bytCommand);
            bytCommand[6] = ReceiverNo;
            bytCommand[7] = PRESETMULTI;
            AddReference(bytCommand, 600); //基準番号
            bytCommand[10] = 0; //総テ-ブル数
            bytCommand[11] = Convert.ToByte(receiver.Transmitter.Length); //総テ-ブル数(送信機の数に等しい)
            bytCommand[12] = Convert.ToByte(receiver.Transmitter.Length * 2); //テ-ブル登録するのに必要なバイト数
            int nByteNum = 13; //書き込みデータを格納し始めるインデックス
            TransmitterData[] transmitter = receiver.Transmitter;
            for (int i = 0; i < transmitter.Length; i++)
            {
                //CheckBoxの状態 true or false を byte 型に変換してから
                byte isMail1 = Convert.ToByte(transmitter[i].IsMail1);
                // Each flag sits in its own bit, so the sum equals a bitwise OR. IsMail2 and
                // IsMail4 alone give 2+8=10.
                byte isMail2 = Convert.ToByte(Convert.ToByte(transmitter[i].IsMail2) << 1);
                byte isMail3 = Convert.ToByte(Convert.ToByte(transmitter[i].IsMail3) << 2);
                byte isMail4 = Convert.ToByte(Convert.ToByte(transmitter[i].IsMail4) << 3);
                byte isMail5 = Convert.ToByte(Convert.ToByte(transmitter[i].IsMail5) << 4);

                bytCommand[nByteNum + i * 2] = 0x00;
                // The sum stays within 0–31, so this Convert.ToByte cannot overflow.
                bytCommand[nByteNum + 1 + i * 2] = Convert.ToByte(isMail1 + isMail2 + isMail3 + isMail4 + isMail5);
            }

            //受信
            return ReceiveWait(bytCommand, strTitle, "Write");
        }


        //送信器グループ割当画面情報読み込み
        public string GroupAllotmentRead(ReceiverData receiver)
        {
            string strTitle = "[送信器グループ割当読み込み]";
            byte[] bytAnswerCommand = new byte[12];
            string strState = string.Empty;

            //応答電文作成
            bytAnswerCommand[0] = 0x00;
            bytAnswerCommand[1] = 0x00;
            bytAnswerCommand[2] = 0x00;
            bytAnswerCommand[3] = 0x00;
            bytAnswerCommand[4] = 0x00;
            bytAnswerCommand[5] = 0x06;
            bytAnswerCommand[6] = ReceiverNo;
            bytAnswerCommand[7] = HOLDINGREGISTER;
            // Registers from 700, one per transmitter.
            AddReference(bytAnswerCommand, 700); //基準番号
            bytAnswerCommand[10] = 0x00; //総テ-ブル数
            bytAnswerCommand[11] = Convert.ToByte(receiver.Transmitter.Length); //総テ-ブル数(送信器の数に等し)
            //受信
            strState = ReceiveWait(bytAnswerCommand, strTitle, "Read");
            if (strState == string.Empty)
            {
                ReceiveGroupAllotment(receiver);
            }
            return strState;
        }
        //送信器グループ割当画面情報読み込みデータ解析
        public void ReceiveGroupAllotment(ReceiverData receiver)
        {
            //受信した電文
            byte[] bytArray = (byte[])m_bytbuf.ToArray(typeof(byte));
            TransmitterData[] transmitter = receiver.Transmitter;
            for (int i = 0; i < transmitter.Length; i++)
            {
                // The value is stored in receiver.GroupNo[i] and not on the transmitter object.
                // GroupNo therefore needs at least as many entries as Transmitter, or the
                // assignment throws IndexOutOfRangeException.
                int nGroupNo = TwoByteToInt32(bytArray[9 + i * 2], bytArray[10 + i * 2]);
                receiver.GroupNo[i] = nGroupNo;
            }
        }

        //送信器グループ割当画面情報書き込み
        public string GroupAllotmentWrite(ReceiverData receiver)
        {
            string strTitle = "[送信器グループ割当書き込み]";
            byte[] bytCommand = new byte[13 + receiver.Transmitter.Length * 2];
            string strState = string.Empty;

            //指令
            bytCommand[0] = 0x00;
            bytCommand[1] = 0x00;
            bytCommand[2] = 0x00;
            bytCommand[3] = 0x00;
            bytCommand[4] = 0x00;
            bytCommand[5] = MessageLength(bytCommand);
            bytCommand[6] = ReceiverNo;
            bytCommand[7] = PRESETMULTI;
            AddReference(bytCommand, 700); //基準番号
            bytCommand[10] = 0; //総テ-ブル数
            bytCommand[11] = Convert.ToByte(receiver.Transmitter.Length); //総テ-ブル数(送信機の数に等しい)
            bytCommand[12] = Convert.ToByte(receiver.Transmitter.Length * 2); //テ-ブル登録するのに必要なバイト数
            int nByteNum = 13; //書き込みデータを格納し始めるインデックス
            TransmitterData[] transmitter = receiver.Transmitter;
            for (int i = 0; i < transmitter.Length; i++)
            {
                bytCommand[nByteNum + i * 2] = 0x00;
                // Only a low byte is sent, with the high byte fixed at 0. Group numbers must be
                // 0–255, or Convert.ToByte throws before the frame is sent.
                bytCommand[nByteNum + 1 + i * 2] = Convert.ToByte(receiver.GroupNo[i]);
            }

            //受信
            return ReceiveWait(bytCommand, strTitle, "Write");
        }


        //送信器別モニタリング割当画面情報読み込み
        public string MonitorAllotmentRead(ReceiverData receiver)
        {
            string strTitle = "[モニタリング割当読み込み]";
            byte[] bytAnswerCommand = new byte[12];
            string strState = string.Empty;

            //応答電文作成
            bytAnswerCommand[0] = 0x00;
            bytAnswerCommand[1] = 0x00;
            bytAnswerCommand[2] = 0x00;
            bytAnswerCommand[3] = 0x00;
            bytAnswerCommand[4] = 0x00;
            bytAnswerCommand[5] = 0x06;
            bytAnswerCommand[6] = ReceiverNo;
            bytAnswerCommand[7] = HOLDINGREGISTER;
            // Registers from 800, one per transmitter.
            AddReference(bytAnswerCommand, 800); //基準番号
            bytAnswerCommand[10] = 0x00; //総テ-ブル数
            bytAnswerCommand[11] = Convert.ToByte(receiver.Transmitter.Length); //総テ-ブル数(送信器の数に等しい)
            //受信
            strState = ReceiveWait(bytAnswerCommand, strTitle, "Read");
            if (strState == string.Empty)
            {
                ReceiveMonitorAllotment(receiver);
            }
            return strState;
        }
        //送信器別モニタリング割当画面情報読み込みデータ解析
        public void ReceiveMonitorAllotment(ReceiverData receiver)
        {
            //受信した電文
            byte[] bytArray = (byte[])m_bytbuf.ToArray(typeof(byte));
            TransmitterData[] transmitter = receiver.Transmitter;
            for (int i = 0; i < transmitter.Length; i++)
            {
                int nMailNum = TwoByteToInt32(bytArray[9 + i * 2], bytArray[10 + i * 2]);
                // Only bit 0 is used; any other bits in the register are ignored.
                transmitter[i].IsMonitor = Convert.ToBoolean((nMailNum & 0x0001) == 0x0001 /*00000001 1接点*/);
            }
        }

        //送信器別モニタリング割当画面情報書き込み
        public string MonitorAllotmentWrite(ReceiverData receiver)
        {
            string strTitle = "[モニタリング割当書き込み]";
            byte[] bytCommand = new byte[13 + receiver.Transmitter.Length * 2];
            string strState = string.Empty;

            //指令
            bytCommand[0] = 0x00;
            bytCommand[1] = 0x00;
            bytCommand[2] = 0x00;
            bytCommand[3] = 0x00;
            bytCommand[4] = 0x00;
            bytCommand[5] = MessageLength(bytCommand);
            bytCommand[6] = ReceiverNo;
            bytCommand[7] = PRESETMULTI;
            AddReference(bytCommand, 800); //基準番号
            bytCommand[10] = 0; //総テ-ブル数
            bytCommand[11] = Convert.ToByte(receiver.Transmitter.Length); //総テ-ブル数(送信機の数に等しい)
            bytCommand[12] = Convert.ToByte(receiver.Transmitter.Length * 2); //テ-ブル登録するのに必要なバイト数
            int nByteNum = 13; //書き込みデータを格納し始めるインデックス
            TransmitterData[] transmitter = receiver.Transmitter;
            for (int i = 0; i < transmitter.Length; i++)
            {
                // A transmitter whose Terminal flag is false always gets 0 here, whatever its
                // IsMonitor holds.
                if (transmitter[i].Terminal)//送信器に対して常用なら(端子台によらず)
                {//コントロールから、送信器クラスに値を格納。送信器クラスからリストに保存されている
                    bytCommand[nByteNum + i * 2] = 0x00;
                    // true becomes 1 and false 0 in the low byte.
                    bytCommand[nByteNum + 1 + i * 2] = Convert.ToByte(transmitter[i].IsMonitor);
                }
                else//スタンバイならOff
                {
                    bytCommand[nByteNum + i * 2] = 0x00;
                    bytCommand[nByteNum + 1 + i * 2] = Convert.ToByte(0);
                    // IsMonitor is also cleared on the object. The caller's data then matches what
                    // is sent, even when the following ReceiveWait fails.
                    transmitter[i].IsMonitor = false;
                }
            }

            //受信
            return ReceiveWait(bytCommand, strTitle, "Write");
        }


        //時計情報読み込み
        public string ClockRead(ReceiverData receiver)
        {
            string strTitle = "[時計情報読み込み]";
            byte[] bytAnswerCommand = new byte[12];
            string strState = string.Empty;

            //応答電文作成
            bytAnswerCommand[0] = 0x00;
            bytAnswerCommand[1] = 0x00;
            bytAnswerCommand[2] = 0x00;
            bytAnswerCommand[3] = 0x00;
            bytAnswerCommand[4] = 0x00;
            bytAnswerCommand[5] = 0x06;
            bytAnswerCommand[6] = ReceiverNo;
            bytAnswerCommand[7] = HOLDINGREGISTER;
            // Registers from 300; seven registers carry 14 ASCII characters. They hold two
            // characters each for year, month, day, hour, minute, second and weekday, the layout
            // ClockWrite sends.
            AddReference(bytAnswerCommand, 300); //基準番号
            bytAnswerCommand[10] = 0x00; //総テ-ブル数
            bytAnswerCommand[11] = 0x07; //総テ-ブル数(時刻に値する数:7)
            //受信
            strState = ReceiveWait(bytAnswerCommand, strTitle, "Read");
            if (strState == string.Empty)
            {
                // Parse failures are not reported through the return value. ReciveDateTime catches
                // them, and ClockRead still returns the empty string.
                ReciveDateTime(receiver);
            }
            return strState;
        }

        /// <summary>
        /// Turns the twelve ASCII digit bytes at reply indices 9–20 into a date string and parses
        /// it. The receiver sends only two year digits, so the century comes from the first two
        /// characters of the PC's current year.
        /// </summary>
        public void ReciveDateTime(ReceiverData receiver)
        {
            string strDateTime;
            //受信した電文
            byte[] bytLog = (byte[])m_bytbuf.ToArray(typeof(byte));

            try
            {
                //"9" "1" "/"  "1" "1" "/"  "0" "6" " "  "1" "2" ":"  "3" "5" ":" "4" "5"
                strDateTime = DateTime.Now.Year.ToString().Substring(0, 2) +
                                System.Convert.ToChar(bytLog[9]).ToString() +
                                System.Convert.ToChar(bytLog[10]).ToString() + "/" +
                                System.Convert.ToChar(bytLog[11]).ToString() +
                                System.Convert.ToChar(bytLog[12]).ToString() + "/" +
                                System.Convert.ToChar(bytLog[13]).ToString() +
                                System.Convert.ToChar(bytLog[14]).ToString() + " " +
                                //時刻
                                System.Convert.ToChar(bytLog[15]).ToString() +
                                System.Convert.ToChar(bytLog[16]).ToString() + ":" +
                                System.Convert.ToChar(bytLog[17]).ToString() +
                                System.Convert.ToChar(bytLog[18]).ToString() + ":" +
                                System.Convert.ToChar(bytLog[19]).ToString() +
                                System.Convert.ToChar(bytLog[20]).ToString();
                // The string has the shape CCYY/MM/DD hh:mm:ss, where CC comes from DateTime.Now
                // and every other digit is a received byte taken as a character. FormatDateString
                // runs on it before DateTime.Parse.
                receiver.Clock = DateTime.Parse(FormatDateString(strDateTime));
                //曜日(2byte)
                int nWeek = TwoByteToInt16(bytLog[21], bytLog[22])&0xF;
                switch (nWeek)
                {
                    case 0:
                        receiver.Week = "日";
                        break;
                    case 1:
                        receiver.Week = "月";
                        break;
                    case 2:
                        receiver.Week = "火";
                        break;
                    case 3:
                        receiver.Week = "水";
                        break;
                    case 4:
                        receiver.Week = "木";
                        break;
                    case 5:
                        receiver.Week = "金";
                        break;
                    case 6:
                        receiver.Week = "土";
                        break;
                    // Values 7–15 leave Week empty.
                    default:
                        receiver.Week = string.Empty;
                        break;
                }
            }
            catch (Exception e)
            {
                // Any exception while building or parsing is only written to the console. A
                // non-digit byte, an impossible date or a reply shorter than 23 bytes all end up
                // here.
                System.Console.WriteLine("\n" + e.Message + "\n");

                // Clock falls back to DateTime's default value of year 1. Week keeps whatever it
                // held before, because every exception is raised before the weekday switch.
                receiver.Clock = new DateTime();
            }
        }

        //時計情報書き込み
        public string ClockWrite(DateTime dt)
        {
            string strTitle = "[時計情報書き込み]";
            // 27 bytes: the 13-byte header plus 14 data bytes for seven registers.
            byte[] bytCommand = new byte[27];
            char[] txtYear9L, txtMonthL, txtDayL, txtHourL, txtMinuteL, txtSecondL, txtDayOfTheWeek;

            // ToString("00") only pads to at least two digits, so a four-digit year stays four
            // characters. Only indices 2 and 3 are sent, and those indices need a year of at least
            // 1000.
            int year = dt.Year; txtYear9L = year.ToString("00").ToCharArray();
            int month = dt.Month; txtMonthL = month.ToString("00").ToCharArray();
            int day = dt.Day; txtDayL = day.ToString("00").ToCharArray();
            int hour = dt.Hour; txtHourL = hour.ToString("00").ToCharArray();
            int minute = dt.Minute; txtMinuteL = minute.ToString("00").ToCharArray();
            int second = dt.Second; txtSecondL = second.ToString("00").ToCharArray();
            // The cases match the English DayOfWeek names, mapping Sunday to "00" through Saturday
            // to "06". The default also assigns "00".
            switch (dt.DayOfWeek.ToString())
            {
                case "Sunday":
                    int int0 = 0; txtDayOfTheWeek = int0.ToString("00").ToCharArray();
                    break;
                case "Monday":
                    int int1 = 1; txtDayOfTheWeek = int1.ToString("00").ToCharArray();
                    break;
                case "Tuesday":
                    int int2 = 2; txtDayOfTheWeek = int2.ToString("00").ToCharArray();
                    break;
                case "Wednesday":
                    int int3 = 3; txtDayOfTheWeek = int3.ToString("00").ToCharArray();
                    break;
                case "Thursday":
                    int int4 = 4; txtDayOfTheWeek = int4.ToString("00").ToCharArray();
                    break;
                case "Friday":
                    int int5 = 5; txtDayOfTheWeek = int5.ToString("00").ToCharArray();
                    break;
                case "Saturday":
                    int int6 = 6; txtDayOfTheWeek = int6.ToString("00").ToCharArray();
                    break;
                default:
                    int int7 = 0; txtDayOfTheWeek = int7.ToString("00").ToCharArray();
                    break;
            }
                
            string strState = string.Empty;

            //指令
            bytCommand[0] = 0x00;
            bytCommand[1] = 0x00;
            bytCommand[2] = 0x00;
            bytCommand[3] = 0x00;
            bytCommand[4] = 0x00;
            // Byte 5 comes from MessageLength, as in every write here.
            bytCommand[5] = MessageLength(bytCommand);
            bytCommand[6] = ReceiverNo;
            bytCommand[7] = PRESETMULTI;
            AddReference(bytCommand, 300); //基準番号
            bytCommand[10] = 0; //総テ-ブル数
            bytCommand[11] = 7; //総テ-ブル数(時刻に値する数:7)
            bytCommand[12] = 14; //テ-ブル登録するのに必要なバイト数            
            int nByteNum = 13; //書き込みデータを格納し始めるインデックス
            // Each digit goes out as its ASCII code, not as a binary number. For example, minute 7
            // is sent as the character codes for '0' and '7', which ReciveDateTime turns back into
            // characters.
            bytCommand[nByteNum] = (byte)txtYear9L[2];
            bytCommand[nByteNum + 1] = (byte)txtYear9L[3];
            bytCommand[nByteNum + 2] = (byte)txtMonthL[0];
            bytCommand[nByteNum + 3] = (byte)txtMonthL[1];
            bytCommand[nByteNum + 4] = (byte)txtDayL[0];
            bytCommand[nByteNum + 5] = (byte)txtDayL[1];
            bytCommand[nByteNum + 6] = (byte)txtHourL[0];
            bytCommand[nByteNum + 7] = (byte)txtHourL[1];
            bytCommand[nByteNum + 8] = (byte)txtMinuteL[0];
            bytCommand[nByteNum + 9] = (byte)txtMinuteL[1];
            bytCommand[nByteNum + 10] = (byte)txtSecondL[0];
            bytCommand[nByteNum + 11] = (byte)txtSecondL[1];
            // The weekday fills the seventh register as two characters, '0' followed by '0'–'6'.
            bytCommand[nByteNum + 12] = (byte)txtDayOfTheWeek[0];
            bytCommand[nByteNum + 13] = (byte)txtDayOfTheWeek[1];

            //受信
            return ReceiveWait(bytCommand, strTitle, "Write");
        }


        //受信器キーロック、警報接点出力論理、トリガ数読み込み
        public string KeyLockPolarityRead(ReceiverData receiver)
        {
            string strTitle = "[受信器キーロック、警報接点出力論理、トリガ数読み込み]";
            byte[] bytAnswerCommand = new byte[12];
            string strState = string.Empty;

            //応答電文作成
            bytAnswerCommand[0] = 0x00;
            bytAnswerCommand[1] = 0x00;
            bytAnswerCommand[2] = 0x00;
            bytAnswerCommand[3] = 0x00;
            bytAnswerCommand[4] = 0x00;
            bytAnswerCommand[5] = 0x06;
            bytAnswerCommand[6] = ReceiverNo;
            bytAnswerCommand[7] = HOLDINGREGISTER;
            // Registers from 410, twelve in all. 410 holds the key lock bits, 411 the contact
            // polarity, 420 the interruption count and 421 the trigger count. The eight registers
            // in between are not decoded.
            AddReference(bytAnswerCommand, 410); //基準番号
            bytAnswerCommand[10] = 0x00; //総テ-ブル数
            bytAnswerCommand[11] = 0x0C; //総テ-ブル数(キーロックに値する数:12)
            //受信
            strState = ReceiveWait(bytAnswerCommand, strTitle, "Read");
            if (strState == string.Empty)
            {//受信器のキーロック・警報接点出力論理・トリガ数を解析し、クラスに格納
                // All four parsers call m_bytbuf.ToArray on their own. They depend on this
                // ReceiveWait's reply still being in the buffer, so no other request may come
                // between them.
                ReciveKeyLock(receiver);
                receiver.Polarity = RecivePolarity();
                receiver.InterruptionCount = ReciveInterruptionCount();
                // Convert.ToByte throws if the received trigger count is above 255.
                receiver.TriggerNum = Convert.ToByte(ReciveTrigger());
            }
            return strState;
        }
        //受信器キーロック情報解析
        public void ReciveKeyLock(ReceiverData receiver)
        {
            byte[] bytArray = (byte[])m_bytbuf.ToArray(typeof(byte));
            // Bits 0–3, 5 and 6 of register 410 are key lock flags. Bit 4 (0x10) is not mapped
            // here, and SendKeyLock never sets it.
            int nKeyLockNum = TwoByteToInt32(bytArray[9], bytArray[10]);
            receiver.IsKeyLockConnect = Convert.ToBoolean((nKeyLockNum & 0x0001) == 0x0001 /*00000001*/);
            receiver.IsKeyLockAlarmClear = Convert.ToBoolean((nKeyLockNum & 0x0002) == 0x0002 /*00000010*/);
            receiver.IsKeyLockReset = Convert.ToBoolean((nKeyLockNum & 0x0004) == 0x0004 /*00000100*/);
            receiver.IsKeyLockMail = Convert.ToBoolean((nKeyLockNum & 0x0008) == 0x0008 /*00001000*/);
            receiver.IsKeyLockNetwork = Convert.ToBoolean((nKeyLockNum & 0x0020) == 0x0020 /*00100000*/);
            receiver.IsKeyLockInit = Convert.ToBoolean((nKeyLockNum & 0x0040) == 0x0040 /*01000000*/);
        }
        //受信器警報出力論理(短絡／開放)解析
        public string RecivePolarity()
        {
            byte[] bytArray = (byte[])m_bytbuf.ToArray(typeof(byte));
            int nPolarityNum = TwoByteToInt32(bytArray[11], bytArray[12]);
            // 0 maps to 短絡 and 1 to 開放. Any other value gives an empty string, which SendPolarity
            // would write back as 0.
            switch (nPolarityNum)
            {
                case 0: //短絡
                    return ("短絡");
                case 1: //開放
                    return ("開放");
                default:
                    return string.Empty;
            }
        }
        //受信器警報出力論理(割込数)解析
        public int ReciveInterruptionCount()
        {
            byte[] bytArray = (byte[])m_bytbuf.ToArray(typeof(byte));
            // Indices 29–30 are the eleventh register of the block, 410+10.
            int nInterruptionCount = TwoByteToInt32(bytArray[29], bytArray[30]);
            return nInterruptionCount;
        }
        //受信器警報出力論理(トリガ数)解析
        public int ReciveTrigger()
        {
            byte[] bytArray = (byte[])m_bytbuf.ToArray(typeof(byte));
            // Indices 31–32 are register 421, the last of the twelve read.
            int nTriggerNum = TwoByteToInt32(bytArray[31], bytArray[32]);
            return nTriggerNum;
        }


        //受信器キーロック、警報接点出力論理、トリガ数書き込み
        public string KeyLockPolarityWrite(ReceiverData receiver)
        {
            string strTitle = "[受信器キーロック、警報接点出力論理、トリガ数書き込み]";
            // 37 = 13 header bytes + 24 data bytes for the twelve registers.
            byte[] bytCommand = new byte[37];
            string strState = string.Empty;

            //指令
            bytCommand[0] = 0x00;
            bytCommand[1] = 0x00;
            bytCommand[2] = 0x00;
            bytCommand[3] = 0x00;
            bytCommand[4] = 0x00;
            bytCommand[5] = MessageLength(bytCommand);
            bytCommand[6] = ReceiverNo;
            bytCommand[7] = PRESETMULTI;
            AddReference(bytCommand, 410); //基準番号
            bytCommand[10] = 0; //総テ-ブル数
            bytCommand[11] = 12; //総テ-ブル数(キーロックに値する数:12)
            bytCommand[12] = 24; //テ-ブル登録するのに必要なバイト数
            int nByteNum = 13; //書き込みデータを格納し始めるインデックス
            //受信器キーロック登録格納
            bytCommand[nByteNum] = 0x00;
            // The key lock bitmask goes into the low byte of register 410.
            bytCommand[nByteNum + 1] = SendKeyLock(receiver);
            //警報接点出力論理(短絡／開放)登録格納
            bytCommand[nByteNum + 2] = 0x00;
            bytCommand[nByteNum + 3] = SendPolarity(receiver.Polarity);
            //警報接点出力論理(割込数)登録格納
            bytCommand[nByteNum + 20] = 0x00;
            // Only a low byte is sent; an InterruptionCount above 255 makes Convert.ToByte throw
            // before sending.
            bytCommand[nByteNum + 21] = Convert.ToByte(receiver.InterruptionCount);
            //警報接点出力論理(トリガ数)登録格納
            bytCommand[nByteNum + 22] = 0x00;
            bytCommand[nByteNum + 23] = Convert.ToByte(receiver.TriggerNum);

            //受信
            return ReceiveWait(bytCommand, strTitle, "Write");
        }
        //受信器キーロック データ作成
        public byte SendKeyLock(ReceiverData receiver)
        {
            // Builds the bitmask that ReciveKeyLock decodes. With IsKeyLockConnect, IsKeyLockMail
            // and IsKeyLockInit set, the result is 1+8+64=73 (0x49). The largest possible sum is
            // 111, so no step overflows a byte.
            byte bytKeyLockNum = 0;
            bytKeyLockNum = Convert.ToByte(receiver.IsKeyLockConnect);
            bytKeyLockNum = (byte)(bytKeyLockNum + Convert.ToByte(Convert.ToByte(receiver.IsKeyLockAlarmClear) << 1)); //00000010 1接点
            bytKeyLockNum = (byte)(bytKeyLockNum + Convert.ToByte(Convert.ToByte(receiver.IsKeyLockReset) << 2)); //00000100 2接点
            bytKeyLockNum = (byte)(bytKeyLockNum + Convert.ToByte(Convert.ToByte(receiver.IsKeyLockMail) << 3)); //00001000 3接点
            bytKeyLockNum = (byte)(bytKeyLockNum + Convert.ToByte(Convert.ToByte(receiver.IsKeyLockNetwork) << 5)); //00100000 5接点
            bytKeyLockNum = (byte)(bytKeyLockNum + Convert.ToByte(Convert.ToByte(receiver.IsKeyLockInit) << 6)); //01000000 6接点
            return bytKeyLockNum;
        }
        //警報出力論理(短絡／開放) データ作成
        public byte SendPolarity(string polarity)
        {
            // The inverse of RecivePolarity; any other string, including an empty one, is sent as
            // 0.
            switch (polarity)
            {
                case "短絡": //短絡
                    return 0;
                case "開放": //開放
                    return 1;
                default:
                    return 0;
            }
        }


        //ネットワーク設定1情報読み込み
        public string NetworkSetting1Read(ReceiverData receiver)
        {
            string strTitle = "[ネットワーク設定1読み込み]";
            byte[] bytAnswerCommand = new byte[12];
            string strState = string.Empty;

            //応答電文作成
            bytAnswerCommand[0] = 0x00;
            bytAnswerCommand[1] = 0x00;
            bytAnswerCommand[2] = 0x00;
            bytAnswerCommand[3] = 0x00;
            bytAnswerCommand[4] = 0x00;
            bytAnswerCommand[5] = 0x06;
            bytAnswerCommand[6] = ReceiverNo;
            bytAnswerCommand[7] = HOLDINGREGISTER;
            // Registers from 6000, 62 of them: 124 bytes at reply indices 9–132.
            AddReference(bytAnswerCommand, 6000); //基準番号
            bytAnswerCommand[10] = 0x00; //総テ-ブル数
            bytAnswerCommand[11] = 0x3E; //総テ-ブル数(ネットワーク設定1に値する数:62)
            //受信
            strState = ReceiveWait(bytAnswerCommand, strTitle, "Read");
            //受信完了
            if (strState == string.Empty)
            {
                ReceiveNetoworkSetting1(receiver);
            }
            return strState;
        }
        //ネットワーク設定1情報読み込みデータ解析
        public void ReceiveNetoworkSetting1(ReceiverData receiver)
        {
            //受信した電文
            byte[] bytArray = (byte[])m_bytbuf.ToArray(typeof(byte));
            //IPアドレス
            if (bytArray[9] != 0x00 || bytArray[10] != 0x00 || bytArray[11] != 0x00 || bytArray[12] != 0x00)
            {
                // Four consecutive bytes form a dotted address. An all-zero address is stored as
                // an empty string, and the write methods skip empty strings, so it goes back out
                // as zeros.
                receiver.IP = bytArray[9].ToString() + "." +
                                              bytArray[10].ToString() + "." +
                                              bytArray[11].ToString() + "." +
                                              bytArray[12].ToString();
            }
            else
            {
                receiver.IP = string.Empty;
            }
            //サブネットマスク
            if (bytArray[13] != 0x00 || bytArray[14] != 0x00 || bytArray[15] != 0x00 || bytArray[16] != 0x00)
            {
                receiver.SubnetMask = bytArray[13].ToString() + "." +
                                                    bytArray[14].ToString() + "." +
                                                    bytArray[15].ToString() + "." +
                                                    bytArray[16].ToString();
            }
            else
            {
                receiver.SubnetMask = string.Empty;
            }
            //デフォルトゲートウェイIPアドレス
            if (bytArray[17] != 0x00 || bytArray[18] != 0x00 || bytArray[19] != 0x00 || bytArray[20] != 0x00)
            {
                receiver.DefaultGatewayIP = bytArray[17].ToString() + "." +
                                                                         bytArray[18].ToString() + "." +
                                                                         bytArray[19].ToString() + "." +
                                                                         bytArray[20].ToString();
            }
            else
            {
                receiver.DefaultGatewayIP = string.Empty;
            }
            //DHCP
            int nDHCP = TwoByteToInt32(bytArray[29], bytArray[30]);
            // DHCP is register 6010 (reply indices 29–30); only the value 1 counts as on.
            receiver.IsDHCP = Convert.ToBoolean(nDHCP == 1);
            //DNS
            int nDNS = TwoByteToInt32(bytArray[49], bytArray[50]);
            // DNS is register 6020 (indices 49–50). The primary server follows at 6021–6022 and
            // the secondary at 6023–6024.
            receiver.IsDNS = Convert.ToBoolean(nDNS == 1);
            //プライマリーアドレス
            if (bytArray[51] != 0x00 || bytArray[52] != 0x00 || bytArray[53] != 0x00 || bytArray[54] != 0x00)
            {
                receiver.DnsPrimary = bytArray[51].ToString() + "." +
                                                            bytArray[52].ToString() + "." +
                                                            bytArray[53].ToString() + "." +
                                                            bytArray[54].ToString();
            }
            else
            {
                receiver.DnsPrimary = string.Empty;
            }
            //セカンダリアドレス
            if (bytArray[55] != 0x00 || bytArray[56] != 0x00 || bytArray[57] != 0x00 || bytArray[58] != 0x00)
            {
                receiver.DnsSecondary = bytArray[55].ToString() + "." +
                                                              bytArray[56].ToString() + "." +
                                                              bytArray[57].ToString() + "." +
                                                              bytArray[58].ToString();
            }
            else
            {
                receiver.DnsSecondary = string.Empty;
            }
            //ホスト名
            char cHostName;
            // The host name spans registers 6030–6061, 64 bytes at indices 69–132, one character
            // per byte. Zero bytes are skipped rather than ending the name, so a later non-zero
            // byte is still appended.
            receiver.Hostname = string.Empty;
            for (int i = 0; i < 64; i++)
            {
                if (bytArray[69 + i] > 0x00)
                {
                    // Each byte becomes the char with the same code, so only single-byte character
                    // values come through as sent.
                    cHostName = (char)bytArray[69 + i];
                    receiver.Hostname = receiver.Hostname + cHostName.ToString();
                }
            }
        }

        /// <summary>
        /// Writes 25 registers from 6000 (50 data bytes, a 63-byte frame): the three addresses, the
        /// DHCP and DNS flags and both DNS servers. Write offset k lines up with reply index 9+k of
        /// NetworkSetting1Read. The host name registers lie beyond 6024 and are not written.
        /// </summary>
        public string NetoworkSetting1DHCPOffDNSOffWrite(ReceiverData receiver)
        {
            string strTitle = "[ネットワーク設定1DHCPOffDNSOff書き込み]";
            byte[] bytCommand = new byte[63];
            string strState = string.Empty;

            //指令
            bytCommand[0] = 0x00;
            bytCommand[1] = 0x00;
            bytCommand[2] = 0x00;
            bytCommand[3] = 0x00;
            bytCommand[4] = 0x00;
            bytCommand[5] = MessageLength(bytCommand);
            bytCommand[6] = ReceiverNo;
            bytCommand[7] = PRESETMULTI;
            AddReference(bytCommand, 6000); //基準番号
            bytCommand[10] = 0; //総テ-ブル数
            bytCommand[11] = 0x19; //総テ-ブル数(ネットワーク設定1/2に値する数:25)
            bytCommand[12] = 0x32; //テ-ブル登録するのに必要なバイト数

            //書き込みデータを格納し始めるインデックス
            int nByteNum = 13;
            string[] strArray;
            //IPアドレス設定
            if (receiver.IP != string.Empty)
            {
                // A non-empty address needs four dot-separated parts of 0–255. Fewer parts throw
                // IndexOutOfRangeException, and bad numbers throw from Convert.ToByte, before
                // anything is sent.
                strArray = receiver.IP.Split('.');
                bytCommand[nByteNum] = Convert.ToByte(strArray[0]);
                bytCommand[nByteNum + 1] = Convert.ToByte(strArray[1]);
                bytCommand[nByteNum + 2] = Convert.ToByte(strArray[2]);
                bytCommand[nByteNum + 3] = Convert.ToByte(strArray[3]);
            }
            //サブネットマスク
            if (receiver.SubnetMask != string.Empty)
            {
                // An empty string leaves its four bytes zero, which NetworkSetting1Read reads back
                // as empty.
                strArray = receiver.SubnetMask.Split('.');
                bytCommand[nByteNum + 4] = Convert.ToByte(strArray[0]);
                bytCommand[nByteNum + 5] = Convert.ToByte(strArray[1]);
                bytCommand[nByteNum + 6] = Convert.ToByte(strArray[2]);
                bytCommand[nByteNum + 7] = Convert.ToByte(strArray[3]);
            }
            //デフォルトゲートウェイIPアドレス
            if (receiver.DefaultGatewayIP != string.Empty)
            {
                strArray = receiver.DefaultGatewayIP.Split('.');
                bytCommand[nByteNum + 8] = Convert.ToByte(strArray[0]);
                bytCommand[nByteNum + 9] = Convert.ToByte(strArray[1]);
                bytCommand[nByteNum + 10] = Convert.ToByte(strArray[2]);
                bytCommand[nByteNum + 11] = Convert.ToByte(strArray[3]);
            }
            //DHCP,DNS
            //DHCP off
            bytCommand[nByteNum + 20] = 0x00;
            // IsDHCP goes into register 6010 as held, true as 1 and false as 0.
            bytCommand[nByteNum + 21] = Convert.ToByte(receiver.IsDHCP);
            //DNS off
            bytCommand[nByteNum + 40] = 0x00;
            // IsDNS goes into register 6020; offsets 12–19 in between stay zero.
            bytCommand[nByteNum + 41] = Convert.ToByte(receiver.IsDNS);
            //プライマリーアドレス設定
            if (receiver.DnsPrimary != string.Empty)
            {
                strArray = receiver.DnsPrimary.Split('.');
                // The primary DNS server fills registers 6021–6022 and the secondary 6023–6024,
                // matching reply indices 51–58.
                bytCommand[nByteNum + 42] = Convert.ToByte(strArray[0]);
                bytCommand[nByteNum + 43] = Convert.ToByte(strArray[1]);
                bytCommand[nByteNum + 44] = Convert.ToByte(strArray[2]);
                bytCommand[nByteNum + 45] = Convert.ToByte(strArray[3]);
            }
            //セカンダリアドレス設定
            if (receiver.DnsSecondary != string.Empty)
            {
                strArray = receiver.DnsSecondary.Split('.');
                bytCommand[nByteNum + 46] = Convert.ToByte(strArray[0]);
                bytCommand[nByteNum + 47] = Convert.ToByte(strArray[1]);
                bytCommand[nByteNum + 48] = Convert.ToByte(strArray[2]);
                bytCommand[nByteNum + 49] = Convert.ToByte(strArray[3]);
            }

            //受信
            return ReceiveWait(bytCommand, strTitle, "Write");
        }
        /// <summary>
        /// Starts at register 6010 and writes 15 registers (frame 43 = 13 + 30). It sends the DHCP
        /// flag, zeros for 6011–6019, the DNS flag at 6020 and the two DNS servers at 6021–6024.
        /// The IP address, subnet mask and gateway are not sent.
        /// </summary>
        public string NetoworkSetting1DHCPOnDnsOffWrite(ReceiverData receiver)
        {
            string strTitle = "[ネットワーク設定1DHCPOnDNSOff書き込み]";
            byte[] bytCommand = new byte[43];
            string strState = string.Empty;

            //指令
            bytCommand[0] = 0x00;
            bytCommand[1] = 0x00;
            bytCommand[2] = 0x00;
            bytCommand[3] = 0x00;
            bytCommand[4] = 0x00;
            bytCommand[5] = MessageLength(bytCommand);
            bytCommand[6] = ReceiverNo;
            bytCommand[7] = PRESETMULTI;
            AddReference(bytCommand, 6010); //基準番号
            bytCommand[10] = 0; //総テ-ブル数
            bytCommand[11] = 0x0F; //総テ-ブル数(ネットワーク設定1/2に値する数:15)
            bytCommand[12] = 0x1E; //テ-ブル登録するのに必要なバイト数

            //書き込みデータを格納し始めるインデックス
            int nByteNum = 13;
            //DHCPon
            bytCommand[nByteNum] = 0x00;
            bytCommand[nByteNum + 1] = Convert.ToByte(receiver.IsDHCP);
            //DNSoff
            bytCommand[nByteNum + 20] = 0x00;
            bytCommand[nByteNum + 21] = Convert.ToByte(receiver.IsDNS);
            string[] strArray;
            //プライマリーアドレス設定
            if (receiver.DnsPrimary != string.Empty)
            {
                // Offsets here are 20 lower than in the DHCP-off write, because the frame starts
                // at 6010 instead of 6000.
                strArray = receiver.DnsPrimary.Split('.');
                bytCommand[nByteNum + 22] = Convert.ToByte(strArray[0]);
                bytCommand[nByteNum + 23] = Convert.ToByte(strArray[1]);
                bytCommand[nByteNum + 24] = Convert.ToByte(strArray[2]);
                bytCommand[nByteNum + 25] = Convert.ToByte(strArray[3]);
            }
            //セカンダリアドレス設定
            if (receiver.DnsSecondary != string.Empty)
            {
                strArray = receiver.DnsSecondary.Split('.');
                bytCommand[nByteNum + 26] = Convert.ToByte(strArray[0]);
                bytCommand[nByteNum + 27] = Convert.ToByte(strArray[1]);
                bytCommand[nByteNum + 28] = Convert.ToByte(strArray[2]);
                bytCommand[nByteNum + 29] = Convert.ToByte(strArray[3]);
            }

            //受信
            return ReceiveWait(bytCommand, strTitle, "Write");
        }
        /// <summary>
        /// Writes only 11 registers from 6010 (frame 35 = 13 + 22): the DHCP flag, zeros for
        /// 6011–6019 and the DNS flag at 6020. The DNS server addresses are not sent.
        /// </summary>
        public string NetoworkSetting1DHCPOnDnsOnWrite(ReceiverData receiver)
        {
            string strTitle = "[ネットワーク設定1DHCPOnDNSOn書き込み]";
            byte[] bytCommand = new byte[35];
            string strState = string.Empty;

            //指令
            bytCommand[0] = 0x00;
            bytCommand[1] = 0x00;
            bytCommand[2] = 0x00;
            bytCommand[3] = 0x00;
            bytCommand[4] = 0x00;
            bytCommand[5] = MessageLength(bytCommand);
            bytCommand[6] = ReceiverNo;
            bytCommand[7] = PRESETMULTI;
            AddReference(bytCommand, 6010); //基準番号
            bytCommand[10] = 0; //総テ-ブル数
            bytCommand[11] = 0x0B; //総テ-ブル数(ネットワーク設定1/2に値する数:11)
            bytCommand[12] = 0x16; //テ-ブル登録するのに必要なバイト数

            //書き込みデータを格納し始めるインデックス
            int nByteNum = 13;
            //DHCPon
            bytCommand[nByteNum] = 0x00;
            bytCommand[nByteNum + 1] = Convert.ToByte(receiver.IsDHCP);
            //DNSon
            bytCommand[nByteNum + 20] = 0x00;
            bytCommand[nByteNum + 21] = Convert.ToByte(receiver.IsDNS);

            //受信
            return ReceiveWait(bytCommand, strTitle, "Write");
        }


        //ネットワーク設定2
        public string NetworkSetting2Read(ReceiverData receiver)
        {
            string strTitle = "[ネットワーク設定2読み込み]";
            byte[] bytAnswerCommand = new byte[12];
            string strState = string.Empty;

            //応答電文作成
            bytAnswerCommand[0] = 0x00;
            bytAnswerCommand[1] = 0x00;
            bytAnswerCommand[2] = 0x00;
            bytAnswerCommand[3] = 0x00;
            bytAnswerCommand[4] = 0x00;
            bytAnswerCommand[5] = 0x06;
            bytAnswerCommand[6] = ReceiverNo;
            bytAnswerCommand[7] = HOLDINGREGISTER;
            // Registers from 6150, eleven in all: TCP port at 6150, TCP/IP timeout at 6151 and MAC
            // lock time at 6160.
            AddReference(bytAnswerCommand, 6150); //基準番号
            bytAnswerCommand[10] = 0x00; //総テ-ブル数
            bytAnswerCommand[11] = 0x0B; //総テ-ブル数(ネットワーク設定2に値する数:11)
            //受信
            strState = ReceiveWait(bytAnswerCommand, strTitle, "Read");
            if (strState == string.Empty)
            {
                ReceiveNetoworkSetting2(receiver);
            }

            return strState;
        }
        //ネットワーク設定2情報読み込みデータ解析
        public void ReceiveNetoworkSetting2(ReceiverData receiver)
        {
            //受信した電文
            byte[] bytArray = (byte[])m_bytbuf.ToArray(typeof(byte));
            //TCPポート番号
            int nTCPPort = TwoByteToInt32(bytArray[9], bytArray[10]);
            receiver.TCPPort = nTCPPort;
            //TCP/IPタイムアウト
            int nTimeOut = TwoByteToInt32(bytArray[11], bytArray[12]);
            receiver.TCPIPTimeOut = nTimeOut;
            //MACロック時間
            int nMacLockTime = TwoByteToInt32(bytArray[29], bytArray[30]);
            // Indices 29–30 are the eleventh register, 6160; registers 6152–6159 are not decoded.
            receiver.MacLockTime = nMacLockTime;
        }

        //ネットワーク設定2書き込み
        public string NetoworkSetting2Write(ReceiverData receiver)
        {
            string strTitle = "[ネットワーク設定2書き込み]";
            byte[] bytCommand = new byte[35];
            string strState = string.Empty;

            //指令
            bytCommand[0] = 0x00;
            bytCommand[1] = 0x00;
            bytCommand[2] = 0x00;
            bytCommand[3] = 0x00;
            bytCommand[4] = 0x00;
            bytCommand[5] = MessageLength(bytCommand);
            bytCommand[6] = ReceiverNo;
            bytCommand[7] = PRESETMULTI;
            AddReference(bytCommand, 6150); //基準番号
            bytCommand[10] = 0; //総テ-ブル数
            bytCommand[11] = 0x0B; //総テ-ブル数(ネットワーク設定2に値する数:11)
            bytCommand[12] = 0x16; //テ-ブル登録するのに必要なバイト数                  
            int nByteNum = 13; //書き込みデータを格納し始めるインデックス
            //TCPポート番号設定
            bytCommand[nByteNum] = (byte)((receiver.TCPPort >> 8) & 0xFF);
            bytCommand[nByteNum + 1] = (byte)(receiver.TCPPort & 0xFF);
            //TCP/IPタイムアウト設定
            bytCommand[nByteNum + 2] = (byte)((receiver.TCPIPTimeOut >> 8) & 0xFF);
            bytCommand[nByteNum + 3] = (byte)(receiver.TCPIPTimeOut & 0xFF);
            //MAcロック時間設定
            bytCommand[nByteNum + 20] = (byte)((receiver.MacLockTime >> 8) & 0xFF);
            bytCommand[nByteNum + 21] = (byte)(receiver.MacLockTime & 0xFF);

            //受信
            return ReceiveWait(bytCommand, strTitle, "Write");
        }


        //ネットワーク設定3
        public string NetworkSetting3Read(ReceiverData receiver)
        {
            string strTitle = "[ネットワーク設定3読み込み]";
            byte[] bytAnswerCommand = new byte[12];
            string strState = string.Empty;

            //応答電文作成
            bytAnswerCommand[0] = 0x00;
            bytAnswerCommand[1] = 0x00;
            bytAnswerCommand[2] = 0x00;
            bytAnswerCommand[3] = 0x00;
            bytAnswerCommand[4] = 0x00;
            bytAnswerCommand[5] = 0x06;
            bytAnswerCommand[6] = ReceiverNo;
            bytAnswerCommand[7] = HOLDINGREGISTER;
            // Registers from 6170, 46 of them; ReceiveNetoworkSetting3 decodes the reply.
            AddReference(bytAnswerCommand, 6170); //基準番号
            bytAnswerCommand[10] = 0x00; //総テ-ブル数
            bytAnswerCommand[11] = 0x2E; //総テ-ブル数(ネットワーク設定3に値する数:46)
            //受信
            strState = ReceiveWait(bytAnswerCommand, strTitle, "Read");
            if (strState == string.Empty)
            {
                ReceiveNetoworkSetting3(receiver);
            }

            return strState;
        }

        //ネットワーク設定3書き込み
        public string NetoworkSetting3Write(ReceiverData receiver)
        {
            string strTitle = "[ネットワーク設定3書き込み]";
            // 105 = 13 header bytes + 92 data bytes for 46 registers.
            byte[] bytCommand = new byte[105];
            string strState = string.Empty;

            //指令
            bytCommand[0] = 0x00;
            bytCommand[1] = 0x00;
            bytCommand[2] = 0x00;
            bytCommand[3] = 0x00;
            bytCommand[4] = 0x00;
            bytCommand[5] = MessageLength(bytCommand);
            bytCommand[6] = ReceiverNo;
            bytCommand[7] = PRESETMULTI;
            AddReference(bytCommand, 6170); //基準番号
            bytCommand[10] = 0; //総テ-ブル数
            bytCommand[11] = 0x2E; //総テ-ブル数(ネットワーク設定3に値する数:46)
            bytCommand[12] = 0x5c; //テ-ブル登録するのに必要なバイト数                  
            int nByteNum = 13; //書き込みデータを格納し始めるインデックス

            //IPアドレスフィルタリング
            for (int i = 0; i < receiver.IpFiltering.Length; i++)
            {
                //ipアドレスフィルタリング "有効＝1" "無効＝0"
                byte isIpFiltering = Convert.ToByte(receiver.IsIpFiltering[i]);

                // Register 6170 collects one enable bit per IP filter, with bit i added for filter
                // i, so filters 0 and 2 enabled give 1+4=5. An enabled filter at index 8 or above
                // makes Convert.ToByte throw, since 1<<8 is 256.
                bytCommand[nByteNum] = 0x00;
                bytCommand[nByteNum + 1] += Convert.ToByte(isIpFiltering << i);

                // An empty address leaves its four bytes zero.
                if (receiver.IpFiltering[i] != String.Empty)
                {
                    string[] strArray = receiver.IpFiltering[i].Split('.');

                    // Filter i's address takes offsets 2+4i to 5+4i, right after the enable
                    // register, with each dotted part as one byte.
                    bytCommand[nByteNum + 2 + i * 4] = Convert.ToByte(strArray[0]);
                    bytCommand[nByteNum + 3 + i * 4] = Convert.ToByte(strArray[1]);
                    bytCommand[nByteNum + 4 + i * 4] = Convert.ToByte(strArray[2]);
                    bytCommand[nByteNum + 5 + i * 4] = Convert.ToByte(strArray[3]);
                }
            }
            //MACアドレスフィルタリング
            for (int i = 0; i < receiver.MACFiltering.Length; i++)
            {
                //MACアドレスフィルタリング "有効＝1" "無効＝0"
                byte isMacFiltering = Convert.ToByte(receiver.IsMACFiltering[i]);

                // Offset 60 is register 6200 (6170+30), the MAC enable bits, built the same way as
                // the IP enable bits.
                bytCommand[nByteNum + 60] = 0x00;
                bytCommand[nByteNum + 61] += Convert.ToByte(isMacFiltering << i);

                if (receiver.MACFiltering[i] != String.Empty)
                {
                    string StrMac = string.Empty;
                    // Each MAC string is read as up to six pairs of hex digits with no separators.
                    // Pair j, at character 2j, becomes byte j, and a shorter string fills only its
                    // leading bytes, leaving the rest zero.
                    for (int j = 0; j < 3 * 2; j++)
                    {
                        if (receiver.MACFiltering[i].Length >= (j * 2 + 2))
                        {
                            StrMac = receiver.MACFiltering[i].Substring(j * 2, 2);
                            // MAC entry i's six bytes start at offset 62+6i, which is register
                            // 6201 plus three registers per entry.
                            bytCommand[nByteNum + 62 + i * 3 * 2 + j] = Convert.ToByte(StrMac, 16);
                        }
                    }
                }
            }

            //受信
            return ReceiveWait(bytCommand, strTitle, "Write");
        }
        

        //時計設定情報読み込み
        public string ClockSettingRead(ReceiverData receiver)
        {
            string strTitle = "[時計設定読み込み]";
            byte[] bytAnswerCommand = new byte[12];
            string strState = string.Empty;

            //応答電文作成
            bytAnswerCommand[0] = 0x00;
            bytAnswerCommand[1] = 0x00;
            bytAnswerCommand[2] = 0x00;
            bytAnswerCommand[3] = 0x00;
            bytAnswerCommand[4] = 0x00;
            bytAnswerCommand[5] = 0x06;
            bytAnswerCommand[6] = ReceiverNo;
            bytAnswerCommand[7] = HOLDINGREGISTER;
            // Registers from 7500, 69 of them; decoding is left to ReceiveClockSetting.
            AddReference(bytAnswerCommand, 7500); //基準番号
            bytAnswerCommand[10] = 0x00; //総テ-ブル数
            bytAnswerCommand[11] = 0x45; //総テ-ブル数(時計設定に値する数:69)
            //受信
            strState = ReceiveWait(bytAnswerCommand, strTitle, "Read");
            if (strState == string.Empty)
            {
                ReceiveClockSetting(receiver);
            }
            // As with every read here, the receiver's fields change only when this message is
            // empty.
            return strState;
        }
    }
}
