/*
 * Builds Modbus TCP request frames for a receiver and decodes the replies into transmitter,
 * channel, monitoring, warning and receiver status objects. Each read method fills a fixed header:
 * zero transaction and protocol ids, a length, ReceiverNo and a function code. AddReference sets
 * the start register, ReceiveWait sends the frame, and only when ReceiveWait returns an empty
 * string does a parser read the reply bytes out of the shared m_bytbuf buffer. Write methods pack
 * object fields into the same register layout the parsers read, so read and write offsets must
 * change together. Any non-empty string is error text handed back to the caller unchanged.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;

namespace AnalysisMD
{
public partial class ComMDTCPIP
{
	/// <summary>
	/// Reads seven input registers from register 810 and decodes them into transmitter through
	/// ReceiveTransmitterInfo1. Returns an empty string on success, or the error text from
	/// ReceiveWait.
	/// </summary>
	public string TransmitterInfo1Read(TransmitterData transmitter)
	{
		string head = "[送信器情報1取得]";
		byte[] array = new byte[12];
		var text = string.Empty;
		array[0] = 0;
		array[1] = 0;
		array[2] = 0;
		array[3] = 0;
		array[4] = 0;
		// Bytes 4-5 are the length of what follows: unit id, function code, two reference bytes
		// and two count bytes give 6.
		array[5] = 6;
		array[6] = ReceiverNo;
		array[7] = INPUTREGISTER;
		
		AddReference(array, 810);
		// A count of 7 registers is 14 data bytes, which ReceiveTransmitterInfo1 reads as reply
		// bytes 9 to 22.
		array[10] = 0;
		array[11] = 7;
		text = ReceiveWait(array, head, "Read");
		if (text == string.Empty)
		{
			ReceiveTransmitterInfo1(transmitter);
		}
		
		return text;
	}
	
	/// <summary>
	/// Reply registers start at byte 9, two bytes each, high byte first. In order they hold the
	/// recording setting, channel count, sampling (low nibble of byte 14), two warning watch times,
	/// the watch weekday value and a flag register.
	/// </summary>
	private void ReceiveTransmitterInfo1(TransmitterData transmitter)
		{
			byte[] array = (byte[])m_bytbuf.ToArray(typeof(byte));
			transmitter.Syuroku = shortToSyuroku(TwoByteToInt32(array[9], array[10]));
			transmitter.ChNum = TwoByteToInt32(array[11], array[12]);
			transmitter.Sampling = shortToSampling(Convert.ToInt32(array[14] & 15));
			int num = TwoByteToInt32(array[15], array[16]);
			TimeSpan timeSpan = default(TimeSpan);
			// Watch times are minutes since midnight: 90 gives a TimeSpan of 01:30:00, which
			// ParseExact turns into 01:30. DummyData or 32512 (bytes 127,0, the pair
			// TransmitterInfo1Write sends for WatchAlways) mean watch always and reset the time to
			// midnight.
			if (num != ModbusCommand.DummyData && num != 32512)
			{
				transmitter.WatchAlways = false;
				// Values of 1500 or more leave WarninWatchTime1 unchanged.
				if (num < 1500)
				{
					timeSpan = new TimeSpan(0, num, 0);
					transmitter.WarninWatchTime1 = DateTime.ParseExact(timeSpan.ToString(), "HH:mm:ss", null);
				}
			}
			else
			{
				transmitter.WarninWatchTime1 = DateTime.Parse("00:00:00");
				transmitter.WatchAlways = true;
			}
			num = TwoByteToInt32(array[17], array[18]);
			// The second time can set WatchAlways to true but never back to false; only the first
			// time clears it.
			if (num != ModbusCommand.DummyData && num != 32512)
			{
				if (num < 1500)
				{
					timeSpan = new TimeSpan(0, num, 0);
					transmitter.WarninWatchTime2 = DateTime.ParseExact(timeSpan.ToString(), "HH:mm:ss", null);
				}
			}
			else
			{
				transmitter.WarninWatchTime2 = DateTime.Parse("00:00:00");
				transmitter.WatchAlways = true;
			}
			transmitter.WarningWatchWeek = TwoByteToInt16(array[19], array[20]);
			// Flag bits: 0 OutWarning, 1 TerminalBlock, 2 IsHiSpeed, 3 Is230Enable, 4 KeyLock, 5
			// IsRetry, 7 IsStartStop. Bit 6 is not read.
			int value = TwoByteToInt16(array[21], array[22]);
			transmitter.OutWarning = Convert.ToBoolean(value & 1);
			transmitter.TerminalBlock = Convert.ToBoolean(value >> 1 & 1);
            transmitter.IsHiSpeed = Convert.ToBoolean(value >> 2 & 1);
			transmitter.Is230Enable = Convert.ToBoolean(value >> 3 & 1);
			transmitter.KeyLock = Convert.ToBoolean(value >> 4 & 1);
			transmitter.IsRetry = Convert.ToBoolean(value >> 5 & 1);
			transmitter.IsStartStop = Convert.ToBoolean(value >> 7 & 1);
        }
	
	/// <summary>
	/// Writes the same seven registers at 5010 with PRESETMULTI. The 13 header bytes (byte count 14
	/// in byte 12) plus 14 data bytes make the 27-byte frame, and the data mirrors what
	/// ReceiveTransmitterInfo1 decodes.
	/// </summary>
	public string TransmitterInfo1Write(TransmitterData transmitter)
		{
			string head = "[送信器情報1書き込み]";
			byte[] array = new byte[27];
			array[0] = 0;
			array[1] = 0;
			array[2] = 0;
			array[3] = 0;
			array[4] = 0;
			array[5] = MessageLength(array);
			array[6] = ReceiverNo;
			array[7] = PRESETMULTI;
			AddReference(array, 5010);
			array[10] = 0;
			array[11] = 7;
			array[12] = 14;
			int num = 13;
			array[num] = 0;
			array[num + 1] = SyurokuTobyte(transmitter.Syuroku);
			array[num + 2] = 0;
			array[num + 3] = Convert.ToByte(transmitter.ChNum);
			array[num + 4] = 0;
			array[num + 5] = SamplingTobyte(transmitter.Sampling.Text);
			// Times go out as minutes since midnight, high byte first: 01:30 gives 90, sent as
			// bytes 0 and 90. Seconds are dropped.
			if (!transmitter.WatchAlways)
			{
				var timeSpan = new TimeSpan(transmitter.WarninWatchTime1.Hour, transmitter.WarninWatchTime1.Minute, 0);
				int num2 = (int)timeSpan.TotalMinutes;
				array[num + 6] = Convert.ToByte(num2 >> 8 & 255);
				array[num + 7] = Convert.ToByte(num2 & 255);
				timeSpan = new TimeSpan(transmitter.WarninWatchTime2.Hour, transmitter.WarninWatchTime2.Minute, 0);
				num2 = (int)timeSpan.TotalMinutes;
				array[num + 8] = Convert.ToByte(num2 >> 8 & 255);
				array[num + 9] = Convert.ToByte(num2 & 255);
			}
			else
			{
				// The pair 127,0 is 32512, which ReceiveTransmitterInfo1 reads back as watch
				// always.
				array[num + 6] = 127;
				array[num + 7] = 0;
				array[num + 8] = 127;
				array[num + 9] = 0;
			}
			array[num + 10] = Convert.ToByte(transmitter.WarningWatchWeek >> 8 & 255);
			array[num + 11] = Convert.ToByte(transmitter.WarningWatchWeek & 255);
			array[num + 12] = 0;
			// Each flag sits on its own bit, so adding the shifted values equals OR-ing them, and
			// bit 6 stays 0. OutWarning and KeyLock both true give 1 + 16 = 17.
			array[num + 13] = Convert.ToByte(Convert.ToByte(transmitter.OutWarning) & 255);
			array[num + 13] += Convert.ToByte((Convert.ToByte(transmitter.TerminalBlock) << 1) & 255);
           	array[num + 13] += Convert.ToByte((Convert.ToByte(transmitter.IsHiSpeed) << 2) & 255);
			array[num + 13] += Convert.ToByte((Convert.ToByte(transmitter.Is230Enable) << 3) & 255);
			array[num + 13] += Convert.ToByte((Convert.ToByte(transmitter.KeyLock) << 4) & 255);
			array[num + 13] += Convert.ToByte((Convert.ToByte(transmitter.IsRetry) << 5) & 255);
			array[num + 13] += Convert.ToByte((Convert.ToByte(transmitter.IsStartStop) << 7) & 255);
			return ReceiveWait(array, head, "Write");
		}
	
	/// <summary>
	/// Each channel has a 30-register block starting at 820 + 30 × (chnum − 1), so CH1 reads from
	/// 820 and CH2 from 850. Each read takes 23 registers.
	/// </summary>
	public string CHRead(TransmitterData transmitter, int chnum)
		{
			string head = "[CH" + chnum.ToString() + "情報取得]";
			byte[] array = new byte[12];
			string result = string.Empty;
			int num = chnum - 1;
			array[0] = 0;
			array[1] = 0;
			array[2] = 0;
			array[3] = 0;
			array[4] = 0;
			array[5] = 6;
			array[6] = ReceiverNo;
			array[7] = INPUTREGISTER;
			
			AddReference(array, 30821 + num * 30 - 30001);
			array[10] = 0;
			array[11] = 23;
			result = ReceiveWait(array, head, "Read");
			if (result == string.Empty)
			{
				ReceiveCH(transmitter, chnum);
			}
			
			return result;
		}
	
	/// <summary>
	/// Decodes a channel reply into chs[chnum - 1]. Byte 10 holds the unit code in bits 3-7 and the
	/// decimal places in bits 0-1. Most values are scaled by GetMeasurementData with those decimal
	/// places.
	/// </summary>
	public void ReceiveCH(TransmitterData transmitter, int chnum)
		{
			byte[] array = (byte[])m_bytbuf.ToArray(typeof(byte));
			CHData[] chs = transmitter.GetChs();
			short num = 0;
			CHData chdata = chs[chnum - 1];
			num = Convert.ToInt16(array[10] >> 3 & 31);
			chdata.Decimal = Convert.ToInt16(array[10] & 3);
			int num2 = 0;
			short @decimal = chdata.Decimal;
			// For types 5 and 21, CH1 carries raw coefficients that are stored on the next
			// channel, chs[1]. A later CH2 read rescales them with its own decimal nibbles and
			// takes its unit from text bytes. CH1 must therefore be read before CH2, and the
			// channel array needs at least two entries.
			if (transmitter.Type == 5 || transmitter.Type == 21)
			{
				if (chnum == 1)
				{
					chdata.Unit = valueToUnit(num);
					num2 = TwoByteToInt32(array[11], array[12]);
					chs[chnum].CoefficientB = num2;
					num2 = TwoByteToInt32(array[13], array[14]);
					chs[chnum].CoefficientA = num2;
				}
				else
				{
					var coefficientB = Convert.ToInt32(chdata.CoefficientB);
					// Byte 11 packs the decimal places: the high nibble is for CoefficientB and
					// the low nibble for CoefficientA.
					chdata.CoefficientBDecimal = Convert.ToInt16(array[11] >> 4 & 15);
					chdata.CoefficientB = GetMeasurementData(coefficientB, chdata.CoefficientBDecimal);
					var coefficientA = Convert.ToInt32(chdata.CoefficientA);
					chdata.CoefficientADecimal = Convert.ToInt16(array[11] & 15);
					chdata.CoefficientA = GetMeasurementData(coefficientA, chdata.CoefficientADecimal);
					// The unit text is up to three code page 932 bytes stored in reverse order in
					// bytes 12-14, with null bytes trimmed. CHDataWrite stores them in the same
					// reversed order.
					byte[] bytes = new byte[] { array[14], array[13], array[12] };
					chdata.Unit = Encoding.GetEncoding(932).GetString(bytes).Trim(new char[] { '\0' });
				}
			}
			else
			{
				chdata.Unit = valueToUnit(num);
			}
			num2 = TwoByteToInt32(array[15], array[16]);
			chdata.Offset = GetMeasurementData(num2, @decimal);
			// Bytes 17-26 are skipped. Bytes 27-28 hold the threshold setting, which
			// ValueToThreshold decodes.
			num2 = TwoByteToInt32(array[27], array[28]);
			ValueToThreshold(num2, chdata);
			num2 = TwoByteToInt32(array[29], array[30]);
			chdata.HiValue = GetMeasurementData(num2, @decimal);
			num2 = TwoByteToInt32(array[31], array[32]);
			chdata.LowValue = GetMeasurementData(num2, @decimal);
			num2 = TwoByteToInt32(array[33], array[34]);
			chdata.HiHiValue = GetMeasurementData(num2, @decimal);
			num2 = TwoByteToInt32(array[35], array[36]);
			chdata.LowLowValue = GetMeasurementData(num2, @decimal);
			num2 = TwoByteToInt32(array[37], array[38]);
			chdata.UpDevValue = GetMeasurementData(num2, @decimal);
			num2 = TwoByteToInt32(array[39], array[40]);
			chdata.DownDevValue = GetMeasurementData(num2, @decimal);
			chdata.WarningNum = TwoByteToInt16(array[41], array[42]);
			chdata.UpandDownNum = TwoByteToInt16(array[43], array[44]);
			// Additional alarm limits are scaled with GetAddAlarmData rather than
			// GetMeasurementData. Bytes 49-50 are not read.
			num2 = TwoByteToInt32(array[45], array[46]);
			chdata.AdditionLowValue = GetAddAlarmData(num2, @decimal);
			num2 = TwoByteToInt32(array[47], array[48]);
			chdata.AdditionHighValue = GetAddAlarmData(num2, @decimal);
			num2 = TwoByteToInt32(array[51], array[52]);
			chdata.AdditionRefValue = GetMeasurementData(num2, @decimal);
			if (transmitter.Type == 5 || transmitter.Type == 21)
			{
				if (chnum == 1)
				{
					// In the low byte of the last register, bits 0-2 are the preheat value and any
					// non-zero bit in 4-7 sets LowerLimitZero.
					num2 = array[54] & 7;
					chdata.Preheat = num2;
					num2 = (array[54] >> 4 & 15);
					chdata.LowerLimitZero = Convert.ToBoolean(num2);
				}
			}
		}
	
	/// <summary>
	/// Writes a channel's 23 registers starting at 5020 + 30 × (chnum − 1), so CH1 goes to 5020.
	/// The 46 data bytes start at index 13 and follow ReceiveCH's layout shifted by four: reply
	/// byte 9 corresponds to frame byte 13.
	/// </summary>
	public string CHDataWrite(TransmitterData transmitter, int chnum)
		{
			string head = "[送信器CH1情報書き込み]";
			byte[] array = new byte[59];
			int num = chnum - 1;
			array[0] = 0;
			array[1] = 0;
			array[2] = 0;
			array[3] = 0;
			array[4] = 0;
			array[5] = MessageLength(array);
			array[6] = ReceiverNo;
			array[7] = PRESETMULTI;
			
			AddReference(array, 45021 + num * 30 - 40001);
			array[10] = 0;
			array[11] = 23;
			array[12] = 46;
			int num2 = 13;
			CHData[] chs = transmitter.GetChs();
			byte b = UnitToByte(chs[num].Unit);
			byte b2 = Convert.ToByte(chs[num].Decimal);
			array[num2] = 0;
			// Unit code goes in bits 3-7 and decimal places in the low bits, matching ReceiveCH.
			// Unit code 2 with 1 decimal place gives 16 + 1 = 17.
			array[num2 + 1] = Convert.ToByte((b << 3) + b2);
			ushort byteData;
			if (transmitter.Type == 5 || transmitter.Type == 21)
			{
				if (num == 0)
				{
					// GetByteData returns a 16-bit value, sent high byte first like every value in
					// this frame.
					byteData = GetByteData(chs[num].CoefficientB, chs[num].CoefficientBDecimal);
					array[num2 + 2] = Convert.ToByte(byteData >> 8 & 255);
					array[num2 + 3] = Convert.ToByte(byteData & 255);
					byteData = GetByteData(chs[num].CoefficientA, chs[num].CoefficientADecimal);
					array[num2 + 4] = Convert.ToByte(byteData >> 8 & 255);
					array[num2 + 5] = Convert.ToByte(byteData & 255);
					byteData = GetByteData(chs[num].Offset, b2);
					array[num2 + 6] = Convert.ToByte(byteData >> 8 & 255);
					array[num2 + 7] = Convert.ToByte(byteData & 255);
				}
				else
				{
					// When CoefficientA equals 32771, the nibble byte and unit bytes are written
					// as zeros. Otherwise up to three unit bytes go in reverse order, and shorter
					// units leave the remaining bytes zero. For these types, channels other than
					// CH1 leave the offset bytes zero.
					if (chs[num].CoefficientA != 32771f)
					{
						byte b3 = Convert.ToByte((chs[num].CoefficientBDecimal << 4) + chs[num].CoefficientADecimal);
						array[num2 + 2] = b3;
						byte[] bytes = Encoding.GetEncoding(932).GetBytes(chs[num].Unit);
						if (bytes.Length >= 3)
						{
							array[num2 + 3] = bytes[2];
						}
						if (bytes.Length >= 2)
						{
							array[num2 + 4] = bytes[1];
						}
						if (bytes.Length >= 1)
						{
							array[num2 + 5] = bytes[0];
						}
					}
					else
					{
						byteData = 0;
						array[num2 + 2] = Convert.ToByte(byteData >> 8 & 255);
						array[num2 + 3] = Convert.ToByte(byteData & 255);
						array[num2 + 4] = Convert.ToByte(byteData >> 8 & 255);
						array[num2 + 5] = Convert.ToByte(byteData & 255);
					}
				}
			}
			else
			{
				array[num2 + 2] = 0;
				array[num2 + 3] = 0;
				array[num2 + 4] = 0;
				array[num2 + 5] = 0;
				byteData = GetByteData(chs[num].Offset, b2);
				array[num2 + 6] = Convert.ToByte(byteData >> 8 & 255);
				array[num2 + 7] = Convert.ToByte(byteData & 255);
			}
			// Bytes 21-31 are written as zero; they correspond to the reply bytes ReceiveCH skips.
			array[num2 + 8] = 0;
			array[num2 + 9] = 0;
			array[num2 + 10] = 0;
			array[num2 + 11] = 0;
			array[num2 + 12] = 0;
			array[num2 + 13] = 0;
			array[num2 + 14] = 0;
			array[num2 + 15] = 0;
			array[num2 + 16] = 0;
			array[num2 + 17] = 0;
			array[num2 + 18] = 0;
			array[num2 + 19] = ThresholdToByte(chs[num]);
			byteData = GetByteData(chs[num].HiValue, b2);
			array[num2 + 20] = Convert.ToByte(byteData >> 8 & 255);
			array[num2 + 21] = Convert.ToByte(byteData & 255);
			byteData = GetByteData(chs[num].LowValue, b2);
			array[num2 + 22] = Convert.ToByte(byteData >> 8 & 255);
			array[num2 + 23] = Convert.ToByte(byteData & 255);
			byteData = GetByteData(chs[num].HiHiValue, b2);
			array[num2 + 24] = Convert.ToByte(byteData >> 8 & 255);
			array[num2 + 25] = Convert.ToByte(byteData & 255);
			byteData = GetByteData(chs[num].LowLowValue, b2);
			array[num2 + 26] = Convert.ToByte(byteData >> 8 & 255);
			array[num2 + 27] = Convert.ToByte(byteData & 255);
			byteData = GetByteData(chs[num].UpDevValue, b2);
			array[num2 + 28] = Convert.ToByte(byteData >> 8 & 255);
			array[num2 + 29] = Convert.ToByte(byteData & 255);
			byteData = GetByteData(chs[num].DownDevValue, b2);
			array[num2 + 30] = Convert.ToByte(byteData >> 8 & 255);
			array[num2 + 31] = Convert.ToByte(byteData & 255);
			// The warning and up/down counts send only their low byte, with a zero high byte.
			array[num2 + 32] = 0;
			array[num2 + 33] = Convert.ToByte(chs[num].WarningNum & 255);
			array[num2 + 34] = 0;
			array[num2 + 35] = Convert.ToByte(chs[num].UpandDownNum & 255);
			byteData = GetByteData(chs[num].AdditionLowValue, b2);
			array[num2 + 36] = Convert.ToByte(byteData >> 8 & 255);
			array[num2 + 37] = Convert.ToByte(byteData & 255);
			byteData = GetByteData(chs[num].AdditionHighValue, b2);
			array[num2 + 38] = Convert.ToByte(byteData >> 8 & 255);
			array[num2 + 39] = Convert.ToByte(byteData & 255);
			// This zero register is the one ReceiveCH does not read.
			array[num2 + 40] = 0;
			array[num2 + 41] = 0;
			byteData = GetByteData(chs[num].AdditionRefValue, b2);
			array[num2 + 42] = Convert.ToByte(byteData >> 8 & 255);
			array[num2 + 43] = Convert.ToByte(byteData & 255);
			// For CH1 of types 5 and 21, the preheat value goes in the low bits and LowerLimitZero
			// at bit 4. Other channels of those types leave the register zero.
			if (transmitter.Type == 5 || transmitter.Type == 21)
			{
				if (num == 0)
				{
					byte b4 = Convert.ToByte(chs[num].Preheat);
					byte b5 = Convert.ToByte(chs[num].LowerLimitZero);
					array[num2 + 44] = 0;
					array[num2 + 45] = Convert.ToByte((b5 << 4) + b4);
				}
			}
			else
			{
				array[num2 + 44] = 0;
				array[num2 + 45] = 0;
			}
			return ReceiveWait(array, head, "Write");
		}
	
	/// <summary>
	/// Reads a terminal's monitoring block. If the reply's ID differs from id, every channel is
	/// disabled and ChNum is set to 0. Otherwise it builds six record times from StartDate, spaced
	/// by the sampling period: 60-second sampling from 10:00:00 gives 10:00:00 to 10:05:00, and
	/// EndDate is the sixth.
	/// </summary>
	public string MonitoringData(int terminalno, int id, BufferData.MonitorData _monitor)
		{
			var result = SendMonitoringInfo(terminalno, id, _monitor);
			if (result != string.Empty)
			{
				return result;
			}
			var chs = _monitor.GetChs();
			for (int i = 0; i < chs.Length; i++)
			{
				// ReceiveMonitoringInfo1 returns early on an ID mismatch without touching ChNum,
				// so zeroing it here keeps the time loop from running.
				if (_monitor.ID != id)
				{
					chs[i].Enabled = false;
					_monitor.ChNum = 0;
				}
			}
			if (_monitor.ChNum > 0)
			{
				var startDate = _monitor.StartDate;
				_monitor.RecordDate = new DateTime[6];
				for (int i = 0; i < 6; i++)
				{
					if (i == 5)
					{
						_monitor.EndDate = startDate;
					}
					_monitor.RecordDate[i] = startDate;
					TimeSpan value = new TimeSpan(0, 0, _monitor.Sampling.TotalSec);
					startDate = startDate.Add(value);
				}
			}
			return result;
		}
	
		/// <summary>
		/// Monitoring blocks are 70 registers per terminal, starting from register 0, so terminal 3
		/// starts at 140. The request uses function code 71 and asks for 66 registers.
		/// </summary>
		private string SendMonitoringInfo(int terminal, int id, BufferData.MonitorData monitor)
		{
			string result = string.Empty;
			string text = string.Empty;
			byte[] array = new byte[12];
			int num = 60001 + 70 * (terminal - 1)-60001;
			text = "[モニタリング情報読み込み] 送信器" + terminal.ToString();
			array[0] = 0;
			array[1] = 0;
			array[2] = 0;
			array[3] = 0;
			array[4] = 0;
			array[5] = 6;
			array[6] = ReceiverNo;
			array[7] = 71;
			
			AddReference(array, num);
			array[10] = 0;
			array[11] = 66;
			text = ReceiveWait(array, text, "Read");
			if (text == string.Empty)
			{
				ReceiveMonitoringInfo1(id, monitor);
			}
			return text;
		}
	
		/// <summary>
		/// Byte 10 is both the Type and the high byte of the three-byte ID in bytes 10-12. An ID
		/// that differs from id disables all channels and stops without decoding the rest.
		/// </summary>
		public void ReceiveMonitoringInfo1(int id, BufferData.MonitorData monitor)
		{
			byte[] array = (byte[])m_bytbuf.ToArray(typeof(byte));
			int num = 9;
			monitor.Type = array[num + 1];
			monitor.ID = ThreeByteToInt32(array[num + 1], array[num + 2], array[num + 3]);
			CHData[] chs = monitor.GetChs();
			if (monitor.ID != id)
			{
				chs = monitor.GetChs();
				for (int i = 0; i < chs.Length; i++)
				{
					chs[i].Enabled = false;
				}
				return;
			}
			// The remaining header registers follow the TransmitterInfo1 layout, shifted by four
			// bytes.
			monitor.Syuroku = shortToSyuroku(TwoByteToInt32(array[num + 4], array[num + 5]));
			int chNum = TwoByteToInt32(array[num + 6], array[num + 7]);
			monitor.ChNum = chNum;
			monitor.Sampling = shortToSampling(Convert.ToInt32(array[num + 9] & 15));
			int num2 = TwoByteToInt32(array[num + 10], array[num + 11]);
			TimeSpan timeSpan = default(TimeSpan);
			// Unlike ReceiveTransmitterInfo1, DummyData in the first time leaves WatchAlways
			// unchanged, and neither watch-always value resets the time to midnight.
			if (num2 != ModbusCommand.DummyData && num2 != 32512)
			{
				monitor.WatchAlways = false;
				if (num2 < 1500)
				{
					timeSpan = new TimeSpan(0, num2, 0);
					monitor.WarninWatchTime1 = DateTime.ParseExact(timeSpan.ToString(), "HH:mm:ss", null);
				}
			}
			else if (num2 == 32512)
			{
				monitor.WatchAlways = true;
			}
			num2 = TwoByteToInt32(array[num + 12], array[num + 13]);
			if (num2 != ModbusCommand.DummyData && num2 != 32512)
			{
				if (num2 < 1500)
				{
					timeSpan = new TimeSpan(0, num2, 0);
					monitor.WarninWatchTime2 = DateTime.ParseExact(timeSpan.ToString(), "HH:mm:ss", null);
				}
			}
			else
			{
				monitor.WatchAlways = true;
			}
			monitor.WarningWatchWeek = TwoByteToInt16(array[num + 14], array[num + 15]);
			monitor.OutWarning = Convert.ToBoolean(TwoByteToInt16(array[num + 16], array[num + 17]));
			// Bytes 27-38 are twelve ASCII digits: two-digit year, month, day, hour, minute and
			// second. The century comes from the first two digits of the current year. Any parse
			// failure is swallowed, and StartDate keeps its previous value.
			try
			{
				string dateString = DateTime.Now.Year.ToString().Substring(0, 2) + Convert.ToChar(array[num + 18]).ToString() + Convert.ToChar(array[num + 19]).ToString() + "/" + Convert.ToChar(array[num + 20]).ToString() + Convert.ToChar(array[num + 21]).ToString() + "/" + Convert.ToChar(array[num + 22]).ToString() + Convert.ToChar(array[num + 23]).ToString() + " " + Convert.ToChar(array[num + 24]).ToString() + Convert.ToChar(array[num + 25]).ToString() + ":" + Convert.ToChar(array[num + 26]).ToString() + Convert.ToChar(array[num + 27]).ToString() + ":" + Convert.ToChar(array[num + 28]).ToString() + Convert.ToChar(array[num + 29]).ToString();
				monitor.StartDate = DateTime.Parse(FormatDateString(dateString));
			}
			catch (Exception)
			{
			}
			try
			{
				if (chNum == ModbusCommand.DummyData)
				{
					for (int j = 0; j < chs.Length; j++)
					{
						chs[j].Enabled = false;
					}
				}
				else
				{
					// Each channel has a 50-byte block starting at byte 41, and channels at index
					// chNum or above are disabled. Any exception is swallowed, leaving channels
					// not yet reached as they were.
					for (int j = 0; j < chs.Length; j++)
					{
						int num3 = j * 50;
						if (j < chNum)
						{
							byte b = array[num3 + num + 32];
							byte b2 = array[num3 + num + 33];
							int num4 = TwoByteToInt32(b, b2);
							chs[j].Enabled = true;
							// A unit/decimal register equal to DummyData marks the channel enabled
							// but empty: no unit, zero decimals, and its data list is left
							// untouched.
							if (num4 == ModbusCommand.DummyData)
							{
								chs[j].Unit = string.Empty;
								chs[j].Decimal = 0;
							}
							else
							{
								chs[j].Unit = valueToUnit(Convert.ToInt16(b2 >> 3 & 31));
								chs[j].Decimal = Convert.ToInt16(b2 & 3);
								// When the unit code maps to an empty name, the unit is read from
								// three reversed code page 932 bytes, as in ReceiveCH.
								if (chs[j].Unit == string.Empty)
								{
									byte[] bytes = new byte[]
									{
										array[num3 + num + 37],
										array[num3 + num + 36],
										array[num3 + num + 35]
									};
									chs[j].Unit = Encoding.GetEncoding(932).GetString(bytes).Trim(new char[]
									{
										'\0'
									});
								}
								chs[j].Data.Clear();
								short @decimal = chs[j].Decimal;
								// Each channel has six readings, two bytes each, starting at block
								// offset 66; the last one also becomes NearValue.
								for (int l = 0; l < 6; l++)
								{
									int measurementData = TwoByteToInt32(array[num3 + l * 2 + num + 66], array[num3 + l * 2 + num + 67]);
									chs[j].Data.Add(GetMeasurementData(measurementData, @decimal));
									if (l == 5)
									{
										chs[j].NearValue = Convert.ToSingle(chs[j].Data[l]);
									}
								}
								// The four-byte addition value is set to 0 when it is 2147713027
								// or more, before scaling.
								long num5 = FourByteTolong(array[num3 + num + 78], array[num3 + num + 79], array[num3 + num + 80], array[num3 + num + 81]);
								if (num5 >= 2147713027L)
								{
									num5 = 0L;
								}
								chs[j].AdditionValue = GetMeasurementData(num5, @decimal);
							}
						}
						else
						{
							chs[j].Enabled = false;
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}
	
		/// <summary>
		/// Opens the port, checks the receiver id and reads the manual status, closing the port on
		/// every exit path. Returns the first error text, or an empty string.
		/// </summary>
		public string ManualStatusReadExe(ReceiverData receiver)
		{
			string text = string.Empty;
			text = TcpPortOpen();
			if (text != string.Empty)
			{
				return text;
			}
			text = ReceiverIDCheck(m_id);
			if (text != string.Empty)
			{
				TcpPortClose();
				return text;
			}
			text = ManualStatusRead(receiver);
			if (text != string.Empty)
			{
				TcpPortClose();
				return text;
			}
			TcpPortClose();
			return string.Empty;
		}

		/// <summary>
		/// Runs a manual communication in order: open the port, check the receiver id, write the
		/// route, trigger the read, read the status. The first non-empty result stops the sequence,
		/// and exceptions come back as their message. The finally block closes the port on every
		/// path, including early returns.
		/// </summary>
		public string ManualCommStart(ReceiverData receiver, ExTreeNode[] terminalRoot, ExTreeNode terminal)
		{
			string text = string.Empty;
			try
			{
				text = TcpPortOpen();
				if (text != string.Empty)
				{
					return text;
				}
				text = ReceiverIDCheck(m_id);
				if (text != string.Empty)
				{
					return text;
				}
				text = SendManualRootingWrite(terminalRoot);
				if (text != string.Empty)
				{
					return text;
				}
				text = ManulReadTrigger(terminal.Transmitter.ID);
				if (text != string.Empty)
				{
					return text;
				}
				
				text = ManualStatusRead(receiver);
				if (text != string.Empty)
				{
					return text;
				}
			}
			catch (Exception ex)
			{
				return ex.Message;
			}
			finally
			{
				TcpPortClose();
			}
			return text;
		}
		
		/// <summary>
		/// Reads seven input registers at 3837. RecieveManualStatus takes the manual event time
		/// from byte 9 onward and the status register from bytes 21-22.
		/// </summary>
		public string ManualStatusRead(ReceiverData receiver)
		{
			string head = "[マニュアルイベント時刻、ステータス取得]";
			byte[] array = new byte[12];
			string result = string.Empty;
			int num = 3837;
			array[0] = 0;
			array[1] = 0;
			array[2] = 0;
			array[3] = 0;
			array[4] = 0;
			array[5] = 6;
			array[6] = ReceiverNo;
			array[7] = INPUTREGISTER;
			AddReference(array, num);
			array[10] = 0;
			array[11] = 7;
			result = ReceiveWait(array, head, "Read");
			if (result == string.Empty)
			{
				RecieveManualStatus(receiver);
			}
			return result;
		}
		
		public void RecieveManualStatus(ReceiverData receiver)
		{
			byte[] array = (byte[])m_bytbuf.ToArray(typeof(byte));
			receiver.p_TotalStatus.dtManual = DateTimeReturn(array, 9);
			int num = TwoByteToInt32(array[21], array[22]);
			// Bit 0 of the status register is IsManualCollect and bit 5 (value 32) is
			// IsManualTimeout, so a status of 33 sets both.
			receiver.p_TotalStatus.IsManualCollect = Convert.ToBoolean((num & 1) == 1);
			receiver.p_TotalStatus.IsManualTimeout = Convert.ToBoolean((num & 32) == 32);
		}
	
		/// <summary>
		/// Writes the manual route as 14 registers at 4000: seven 4-byte slots of 0, the
		/// transmitter type and the low 16 bits of the ID, high byte first. Slots past the node
		/// count get InvalidHigh/InvalidLow, and nodes past seven are ignored. Each used node's
		/// Transmitter.Info is also replaced with a new TransmitterInfo.
		/// </summary>
		public string SendManualRootingWrite(ExTreeNode[] node)
		{
			string head = "[マニュアル通信経路書き込み]";
			byte[] array = new byte[41];
			string result = string.Empty;
			int num = 4000;
			array[0] = 0;
			array[1] = 0;
			array[2] = 0;
			array[3] = 0;
			array[4] = 0;
			array[5] = MessageLength(array);
			array[6] = ReceiverNo;
			array[7] = PRESETMULTI;
			AddReference(array, num);
			array[10] = 0;
			array[11] = 14;
			array[12] = 28;
			int num2 = 13;
            for (int i = 0; i < 7; i++)
			{
				if (i < node.Length)
				{
				    node[i].Transmitter.Info = new TransmitterInfo();
					array[num2 + i * 4] = 0;
					array[num2 + 1 + i * 4] = node[i].Transmitter.Type;
					array[num2 + 2 + i * 4] = Convert.ToByte((node[i].Transmitter.ID >> 8) & 255);
					array[num2 + 3 + i * 4] = Convert.ToByte((node[i].Transmitter.ID) & 255);
				}
				else
				{
					array[num2 + i * 4] = InvalidHigh;
					array[num2 + 1 + i * 4] = InvalidLow;
					array[num2 + 2 + i * 4] = InvalidHigh;
					array[num2 + 3 + i * 4] = InvalidLow;
				}
			}
			result = ReceiveWait(array, head, "Write");
			return result;
		}

		/// <summary>
		/// Writes the value 1 to register 200 with PRESETSINGLE; bytes 10-11 carry that value
		/// instead of a register count.
		/// </summary>
		public string ManulReadTrigger(int id)
		{
			byte[] array = new byte[12];
			string head = "[マニュアル通信実行]";
			DateTime.Now.ToString();
			int num = 217263-217063;
			array[0] = 0;
			array[1] = 0;
			array[2] = 0;
			array[3] = 0;
			array[4] = 0;
			array[5] = MessageLength(array);
			array[6] = ReceiverNo;
			array[7] = PRESETSINGLE;
			AddReference(array, num);
			int num2 = 10;
			array[num2] = 0;
			array[num2 + 1] = 1;
			string text = ReceiveWait(array, head, "Write");
			

			return text;
		}
	
		/// <summary>
		/// Reads 21 registers at 8800, copies the 42 data bytes from reply byte 9 into a separate
		/// array, and passes it with _infos to ReciveEquipmentInfo.
		/// </summary>
		public string ManualEquipmentInfoRead(int terminal, List<TransmitterInfo[]> _infos)
		{
			byte[] array = new byte[12];
			string head = string.Empty;
			string result = string.Empty;
			int num = 225864-217064;
			head = "\n\n端末" + terminal.ToString() + "機器情報\n\n[マニュアル通信で得た機器情報]";
			array[0] = 0;
			array[1] = 0;
			array[2] = 0;
			array[3] = 0;
			array[4] = 0;
			array[5] = 6;
			array[6] = ReceiverNo;
			array[7] = INPUTREGISTER;
			AddReference(array, num);
			array[10] = 0;
			array[11] = 21;
			result = ReceiveWait(array, head, "Read");
			if (result == string.Empty)
			{
				byte[] array2 = (byte[])m_bytbuf.ToArray(typeof(byte));
				byte[] array3 = new byte[42];
				Array.Copy(array2, 9, array3, 0, 42);
				ReciveEquipmentInfo(array3, _infos);
			}
			return result;
		}
	
		/// <summary>
		/// Same flow as MonitoringData for the warning block. An ID mismatch disables all channels
		/// and sets ChNum to 0; otherwise six record times are spaced by the sampling period, with
		/// EndDate as the sixth.
		/// </summary>
		public string ReadWarningData(int terminalno, int id, BufferData.WarningData _warning)
		{
			var result = ReadWarningInfo(terminalno, _warning);
			if (result != string.Empty)
			{
				return result;
			}
			var chs = _warning.GetChs();
			for (int i = 0; i < chs.Length; i++)
			{
				if (_warning.ID != id)
				{
					chs[i].Enabled = false;
					_warning.ChNum = 0;
				}
			}
			if (_warning.ChNum > 0)
			{
				var startDate = _warning.StartDate;
				_warning.RecordDate = new DateTime[6];
				for (int i = 0; i < 6; i++)
				{
					if (i == 5)
					{
						_warning.EndDate = startDate;
					}
					_warning.RecordDate[i] = startDate;
					TimeSpan value = new TimeSpan(0, 0, _warning.Sampling.TotalSec);
					startDate = startDate.Add(value);
				}
			}
			return result;
		}
	
		/// <summary>
		/// Warning blocks are 80 registers per terminal, starting from register 0, so terminal 2
		/// starts at 80. The request uses function code 72 and 72 registers. Here result only holds
		/// the log heading; the returned value is the text from ReceiveWait.
		/// </summary>
		private string ReadWarningInfo(int terminal, BufferData.WarningData warning)
		{
			string result = string.Empty;
			string text = string.Empty;
			byte[] array = new byte[12];
			int num = 70001 + (terminal - 1) * 80 - 70001;
			result = "[警報情報1] 送信器" + terminal.ToString();
			array[0] = 0;
			array[1] = 0;
			array[2] = 0;
			array[3] = 0;
			array[4] = 0;
			array[5] = 6;
			array[6] = ReceiverNo;
			array[7] = 72;
			AddReference(array, num);
			array[10] = 0;
			array[11] = 72;
			text = ReceiveWait(array, result, "Read");
			if (text == string.Empty)
			{
				ReciveWarningInfo1(warning, true);
			}
			return text;
		}
	
	}
}
