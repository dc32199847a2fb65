/*
 * Receiver stand-in: the receiver's registers, held in memory. The addresses and encodings are
 * the ones ComMDTCPIP reads and writes, so what the program writes it reads back.
 * There is one space per read function code. 3 is the holding registers (written by 6 and 16),
 * 4 the input registers, 46h-49h the history, monitoring, alarm and log-buffer spaces of the
 * device's own function codes. 5 writes coils that nothing reads.
 * A request past the end of a space is answered with exception 02, and one with no register or
 * more than 125 with exception 03.
 * It starts with the receiver ID, network settings (a device's factory ones, not the address it
 * listens on) and clock, and three temperature/humidity transmitters (type 06h, 2 CH, upper/lower
 * limits CH1 80.0/20.0 %RH, CH2 30.0/10.0 ℃) on direct routes. Each has settings, monitoring and
 * alarm data and a log that has 12 records at the start and gains one each sampling interval (10
 * min, or the --sampling code) from the clock. At that interval each transmitter sends the new
 * reading: its monitoring and alarm data show it among the newest 6 and its monitoring event time
 * moves (Sample), so the program reads its current readings.
 * Transmitter 3 may be of another type (--type3). Types 05h and 15h are voltage transmitters with
 * scaling: CH1 reads about 1.2 V (limits 5.000/1.000 V), CH2 the scaling value A V + B, scaling off at
 * the start. Units (and a scaling unit text), decimal places and limits in the monitoring and alarm
 * data and the log are those of the transmitter's settings, so a settings write shows there.
 * The device's jobs on its command registers are done at once. These are the settings read and
 * write triggers (10, 20), the log trigger (60: ID, start date or zeros for the oldest, count),
 * manual communication (200) and the route save (1844). The log trigger puts the transmitter's
 * records from the start date on, at most the count, into the log buffer (49h).
 * The registers of a terminal (its event times, status, equipment info, retry count, monitoring and alarm
 * data) stand at its place in the route table (terminal number - 1). The route save numbers the terminals
 * by the table the program wrote: each transmitter's registers follow its ID to its new place; one left
 * out of the table is no terminal (no readings, no jobs) until a later save puts it back, then with its
 * own settings and log.
 * Each job stamps its event time, which the program polls. The log buffer switch is a read of
 * 49h:5000.
 * The clock (300-306) runs on from the time last written there.
 * Alarm(t, on) puts transmitter t into alarm or out of it, as the device does on a reading beyond
 * a limit: its records from the newest on read CH1 85.0 %RH (above the upper limit), its status bit 2000h
 * (input 3844 + place), the CH1 alarm kind 上限 (48h, first register of its alarm block, and the low
 * byte of the second register of its equipment info, input 6001 + 21 place) and its newest
 * 6 readings in the monitoring and alarm data change, and its monitoring and alarm event times move.
 * A transmitter left out of the route table only reads so from then on.
 * The jobs of the route tree's menus are in RegisterMap.Jobs.cs.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace ReceiverStandIn
{
    public partial class RegisterMap
    {
        private const int Transmitters = 3;
        private const int Records = 12;
        private const ushort Invalid = 0x8003;

        private readonly Dictionary<byte, ushort[]> m_spaces = new Dictionary<byte, ushort[]>
        {
            { 0x03, new ushort[9100] },     // holding registers
            { 0x04, new ushort[9100] },     // input registers
            { 0x05, new ushort[256] },      // coils
            { 0x46, new ushort[8700] },     // mail history (0-, head 390), clock history (8300-, head 8690)
            { 0x47, new ushort[70 * 60] },  // monitoring data, 70 per terminal
            { 0x48, new ushort[80 * 60] },  // alarm data, 80 per terminal
            { 0x49, new ushort[5001] },     // the log buffer on view
        };
        private readonly int[] m_ids = new int[Transmitters];
        private readonly ushort[][] m_settings = new ushort[Transmitters][];  // as input 800-880 show them
        private readonly int[][] m_views = new int[Transmitters][];           // first record and count on view in the log buffer
        private readonly int[] m_alarmFrom = { int.MaxValue, int.MaxValue, int.MaxValue };  // first record in alarm
        private readonly int[] m_places = { 0, 1, 2 };   // place in the route table (terminal number - 1), -1 when left out
        // A terminal's registers: space, first register of the first place, registers per place
        private static readonly int[][] TerminalBlocks =
        {
            new[] { 0x04, 2001, 6 }, new[] { 0x04, 2361, 6 }, new[] { 0x04, 2721, 6 }, new[] { 0x04, 3081, 6 }, new[] { 0x04, 3441, 6 },
            new[] { 0x04, 3844, 1 }, new[] { 0x04, 6000, 21 }, new[] { 0x04, 9000, 1 }, new[] { 0x47, 0, 70 }, new[] { 0x48, 0, 80 },
        };
        private readonly int m_sampling;
        private readonly int m_seconds;
        private readonly DateTime m_first;
        private DateTime m_lastEvent;
        private TimeSpan m_clockOffset;   // the clock at 300-306 runs from the time last written there
        private readonly System.Threading.Timer m_sampler;   // a new reading each sampling interval

        public RegisterMap(int receiverId, int port, int sampling, int type3)
        {
            ushort[] holding = m_spaces[0x03], input = m_spaces[0x04];
            int[] seconds = { 0, 5, 10, 30, 60, 300, 600, 900, 1800, 3600, 7200, 10800 };
            m_sampling = sampling;
            m_seconds = seconds[sampling];
            DateTime now = DateTime.Now;
            DateTime first = m_first = now.AddTicks(-(now.Ticks % (m_seconds * TimeSpan.TicksPerSecond))).AddSeconds(-m_seconds * (Records - 1));
            DateTime none = new DateTime(2000, 1, 1);
            m_lastEvent = first.AddSeconds(m_seconds * (Records - 1));

            // receiver: version, ID (also at the security-ID place), terminal count, MAC 00-04-99 + ID
            input[4] = 0x0100;
            input[6] = input[8] = (ushort)(receiverId >> 16);
            input[7] = input[9] = (ushort)receiverId;
            input[20] = Transmitters;
            input[50] = 0x0004;
            input[51] = (ushort)(0x9900 | (receiverId >> 16));
            input[52] = (ushort)receiverId;
            // event times: monitoring, alarm, log, settings read, settings write, error; manual
            for (int kind = 0; kind < 6; kind++)
                PutDate(input, 3801 + kind * 6, kind == 0 || kind == 2 ? m_lastEvent : none);
            PutDate(input, 3837, none);
            // clock, monitoring interval 10min, receiver name; IP address, mask and gateway a device has from
            // the factory (192.168.1.254/24, 192.168.1.1), not the address it listens on; TCP port and timeout
            PutClock(holding, now);
            holding[399] = 0x08;
            PutText(holding, 430, Encoding.GetEncoding(932).GetBytes("受信器" + receiverId.ToString("X")));
            holding[6000] = holding[6004] = 0xC0A8;
            holding[6001] = 0x01FE;
            holding[6002] = 0xFFFF;
            holding[6003] = 0xFF00;
            holding[6005] = 0x0101;
            holding[6150] = (ushort)port;
            holding[6151] = 60;

            for (int t = 0; t < Transmitters; t++)
            {
                int id = m_ids[t] = ((t == 2 ? type3 : 0x06) << 16) | (0x1001 + t);
                // contacts, mails, group, monitoring, terminal (not relay), route, name
                holding[510 + t] = 0x03;
                holding[600 + t] = 0x1F;
                holding[700 + t] = 1;
                holding[800 + t] = 1;
                holding[1000 + 14 * t] = (ushort)(id >> 16);
                holding[1001 + 14 * t] = (ushort)id;
                for (int hop = 1; hop < 7; hop++)
                    holding[1000 + 14 * t + 2 * hop] = Invalid;
                PutText(holding, 2000 + 16 * t, Encoding.GetEncoding(932).GetBytes("送信器" + (t + 1)));

                // settings as the settings read shows them at input 800-880
                ushort[] setting = m_settings[t] = new ushort[81];
                setting[0] = (ushort)(0x0100 | (id >> 16));
                setting[1] = (ushort)id;
                PutRecording(setting, 10, sampling);
                setting[80] = 0x0100;
                for (int ch = 0; ch < 2; ch++)
                {
                    setting[20 + 30 * ch] = Unit(ch);
                    setting[29 + 30 * ch] = 0x03;                       // upper and lower limit on
                    setting[30 + 30 * ch] = (ushort)(ch == 0 ? 800 : 300);
                    setting[31 + 30 * ch] = (ushort)(ch == 0 ? 200 : 100);
                }
                if (Scaling(t))
                    PutScalingSettings(setting);
                PutTerminal(t);

                // log on view: from the oldest record
                m_views[t] = new[] { 0, 2000 };
            }
            ShowLog(0);
            m_sampler = new System.Threading.Timer(_ => Sample(), null, m_first.AddSeconds(m_seconds * Records + 0.1) - now, TimeSpan.FromSeconds(m_seconds));
        }

        // The transmitters' new readings: the newest 6 records shown and the monitoring event times moved.
        private void Sample()
        {
            lock (m_spaces)
                for (int t = 0; t < Transmitters; t++)
                    if (m_places[t] >= 0)
                    {
                        ShowNewest(t);
                        Stamp(0, t);
                    }
        }

        // Transmitter t's terminal registers as it joins the route table: equipment info of the route's 7 places
        // (battery 4, recording, radio 4; the rest unused), radio retry count, event times (monitoring and log at
        // the last event), its alarm state and newest readings.
        private void PutTerminal(int t)
        {
            ushort[] input = m_spaces[0x04];
            int p = m_places[t];
            input[6000 + 21 * p] = 0x0024;
            input[6002 + 21 * p] = 0x0004;
            input[9000 + p] = (ushort)(3 * t + 1);   // radio retry count (RegisterMap.Jobs.cs)
            for (int i = 6003 + 21 * p; i < 6021 + 21 * p; i++)
                input[i] = Invalid;
            for (int kind = 0; kind < 5; kind++)
                PutDate(input, 2001 + 360 * kind + 6 * p, kind == 0 || kind == 2 ? m_lastEvent : new DateTime(2000, 1, 1));
            ShowAlarm(t);
        }

        // The route save: each transmitter's terminal registers move to the place of its ID in the table, those of
        // one left out are dropped, and one put back joins anew.
        private void Renumber(int routes)
        {
            ushort[] holding = m_spaces[0x03];
            var moving = new ushort[Transmitters][][];
            for (int t = 0; t < Transmitters; t++)
                if (m_places[t] >= 0)
                    moving[t] = Array.ConvertAll(TerminalBlocks, b => Copy(m_spaces[(byte)b[0]], b[1] + b[2] * m_places[t], b[2]));
            foreach (int[] b in TerminalBlocks)
                Array.Clear(m_spaces[(byte)b[0]], b[1], 60 * b[2]);
            for (int t = 0; t < Transmitters; t++)
            {
                m_places[t] = -1;
                for (int p = 0; p < routes && m_places[t] < 0; p++)
                    if ((holding[1000 + 14 * p] & 0xFF) == m_ids[t] >> 16 && holding[1001 + 14 * p] == (ushort)m_ids[t])
                        m_places[t] = p;
                if (m_places[t] < 0)
                    continue;
                if (moving[t] == null)
                    PutTerminal(t);
                else
                    for (int i = 0; i < TerminalBlocks.Length; i++)
                        Array.Copy(moving[t][i], 0, m_spaces[(byte)TerminalBlocks[i][0]], TerminalBlocks[i][1] + TerminalBlocks[i][2] * m_places[t], TerminalBlocks[i][2]);
            }
        }

        private static ushort[] Copy(ushort[] space, int a, int count)
        {
            var values = new ushort[count];
            Array.Copy(space, a, values, 0, count);
            return values;
        }

        /// <summary>Puts transmitter t (0-2) into alarm (on) or out of it, from its newest record on.</summary>
        public void Alarm(int t, bool on)
        {
            lock (m_spaces)
            {
                m_alarmFrom[t] = on ? RecordCount() - 1 : int.MaxValue;
                if (m_places[t] < 0)
                    return;   // no terminal: the receiver does not hear it
                m_spaces[0x04][30] |= (ushort)(on ? 1 : 0);   // the contact alarm (RegisterMap.Jobs.cs)
                ShowAlarm(t);
                Stamp(0, t);
                Stamp(1, t);
            }
        }

        // Transmitter t's alarm state: status bit, CH1 alarm kind, and the newest readings.
        private void ShowAlarm(int t)
        {
            int p = m_places[t];
            bool on = m_alarmFrom[t] != int.MaxValue;
            m_spaces[0x04][3844 + p] = (ushort)(on ? 0x2000 : 0);
            m_spaces[0x48][80 * p] = (ushort)(on ? 0x0001 : 0);
            m_spaces[0x04][6001 + 21 * p] = (ushort)(on ? 0x0001 : 0);
            ShowNewest(t);
        }

        /// <summary>Answers a read (3, 4, 46h-49h): 0 and the registers, or the exception code.</summary>
        public byte Read(byte function, int address, int count, out ushort[] values)
        {
            values = null;
            if (function != 3 && function != 4 && (function < 0x46 || function > 0x49))
                return 1;
            if (count < 1 || count > 125)
                return 3;
            ushort[] space = m_spaces[function];
            if (address + count > space.Length)
                return 2;
            lock (m_spaces)
            {
                if (function == 3 && address <= 306 && address + count > 300)
                    PutClock(space, DateTime.Now + m_clockOffset);
                if (function == 0x49 && address == 5000)
                    ShowLog((m_spaces[0x49][5000] + 1) % Transmitters);
                values = new ushort[count];
                Array.Copy(space, address, values, 0, count);
            }
            return 0;
        }

        /// <summary>Stores a write (5 coil, 6 and 16 holding registers): 0, or the exception code.</summary>
        public byte Write(byte function, int address, ushort[] values)
        {
            if (values.Length < 1 || values.Length > 123)
                return 3;
            ushort[] space = m_spaces[function == 5 ? (byte)5 : (byte)3];
            if (address + values.Length > space.Length)
                return 2;
            lock (m_spaces)
            {
                Array.Copy(values, 0, space, address, values.Length);
                ActOnJobs(function, address, values);   // RegisterMap.Jobs.cs
                if (function != 5)
                    Act(address, values.Length);
            }
            return 0;
        }

        // The device's jobs on its command registers, done at once.
        private void Act(int address, int count)
        {
            ushort[] holding = m_spaces[0x03], input = m_spaces[0x04];
            // route table: the program writes unused hops as 8003h/8003h; it reads them back as type 8003h with a valid ID
            for (int a = Math.Max(1000, address & ~1); a < Math.Min(1840, address + count); a += 2)
                if (holding[a] == Invalid && holding[a + 1] == Invalid)
                    holding[a + 1] = 0;
            int t;
            DateTime clock;
            if (address <= 300 && address + count > 300 && DateTime.TryParseExact(Text(holding, 300, 12), "yyMMddHHmmss", null, System.Globalization.DateTimeStyles.None, out clock))
                m_clockOffset = clock - DateTime.Now;
            if (address == 10 && (t = Terminal(10)) >= 0)
            {
                Array.Copy(m_settings[t], 0, input, 800, 81);
                Stamp(3, t);
            }
            else if (address == 20 && (t = Terminal(20)) >= 0)
            {
                Array.Copy(holding, 5010, m_settings[t], 10, 63);
                ShowNewest(t);
                Stamp(4, t);
                Stamp(0, t);
            }
            else if (address == 60 && (t = Terminal(60)) >= 0)
            {
                DateTime start;
                int from = !DateTime.TryParseExact(Text(holding, 62, 12), "yyMMddHHmmss", null, System.Globalization.DateTimeStyles.None, out start) ? 0
                    : Math.Max(0, (int)Math.Ceiling((start - m_first).TotalSeconds / m_seconds));
                m_views[t] = new[] { from, holding[69] };
                ShowLog(t);
                Stamp(2, t);
            }
            else if (address == 200)
            {
                if ((t = Terminal(4000)) >= 0)
                    Array.Copy(input, 6000 + 21 * m_places[t], input, 8800, 21);
                StampManualLater();   // RegisterMap.Jobs.cs
            }
            else if (address == 1844 && holding[1844] != 0)
            {
                int routes = 0;
                while (routes < 60 && holding[1000 + 14 * routes] != Invalid && holding[1000 + 14 * routes] != 0)   // an empty place ends the table too
                    routes++;
                input[20] = (ushort)routes;
                Renumber(routes);
                holding[1844] = 0;
            }
        }

        // The transmitter whose ID (type byte, low 16 bits) stands in two holding registers, or -1 when none is a terminal.
        private int Terminal(int a)
        {
            ushort[] holding = m_spaces[0x03];
            int t = Array.IndexOf(m_ids, ((holding[a] & 0xFF) << 16) | holding[a + 1]);
            return t >= 0 && m_places[t] >= 0 ? t : -1;
        }

        // Stamps the event time of a kind for transmitter t's terminal (-1: the receiver's only) with a time later than the last.
        private void Stamp(int kind, int t)
        {
            DateTime now = DateTime.Now;
            now = now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond));
            m_lastEvent = now > m_lastEvent ? now : m_lastEvent.AddSeconds(1);
            if (t >= 0)
                PutDate(m_spaces[0x04], 2001 + 360 * kind + 6 * m_places[t], m_lastEvent);
            PutDate(m_spaces[0x04], 3801 + 6 * kind, m_lastEvent);
        }

        // The records recorded by now: 12 at the start and one more each sampling interval.
        private int RecordCount()
        {
            return (int)((DateTime.Now - m_first).TotalSeconds / m_seconds) + 1;
        }

        // Log buffer (49h) with transmitter t's records on view: info 0-17 (start date 9, count 16),
        // unique ID 18, CH info 20 + 2020 n, readings 37 + 2020 n; the transmitter's number at 5000.
        private void ShowLog(int t)
        {
            ushort[] log = m_spaces[0x49];
            int from = m_views[t][0], count = Math.Max(0, Math.Min(m_views[t][1], Math.Min(2000, RecordCount() - from)));
            Array.Clear(log, 0, log.Length);
            PutHead(log, 0, m_ids[t], m_sampling);
            PutDate(log, 9, m_first.AddSeconds(m_seconds * from));
            log[16] = (ushort)count;
            log[18] = (ushort)(t + 1);
            log[5000] = (ushort)t;
            for (int ch = 0; ch < 2; ch++)
            {
                Array.Copy(m_settings[t], 20 + 30 * ch, log, 20 + 2020 * ch, 3);
                for (int k = 0; k < count; k++)
                    log[37 + 2020 * ch + k] = Reading(t, ch, from + k);
            }
        }

        // Monitoring data (47h) and alarm data (48h) of transmitter t: the newest 6 records.
        private void ShowNewest(int t)
        {
            ushort[] monitor = m_spaces[0x47], alarm = m_spaces[0x48];
            int from = RecordCount() - 6, p = m_places[t];
            PutHead(monitor, 70 * p, m_ids[t], m_sampling);
            PutDate(monitor, 70 * p + 9, m_first.AddSeconds(m_seconds * from));
            PutHead(alarm, 80 * p + 3, m_ids[t], m_sampling);
            PutDate(alarm, 80 * p + 12, m_first.AddSeconds(m_seconds * from));
            for (int ch = 0; ch < 2; ch++)
            {
                Array.Copy(m_settings[t], 20 + 30 * ch, monitor, 70 * p + 16 + 25 * ch, 3);
                Array.Copy(m_settings[t], 20 + 30 * ch, alarm, 80 * p + 19 + 25 * ch, 3);
                Array.Copy(m_settings[t], 29 + 30 * ch, alarm, 80 * p + 23 + 25 * ch, 3);
                for (int k = 0; k < 6; k++)
                    monitor[70 * p + 33 + 25 * ch + k] = alarm[80 * p + 36 + 25 * ch + k] = Reading(t, ch, from + k);
            }
        }

        // Type byte and low 16 bits of the ID, then the recording settings.
        private static void PutHead(ushort[] space, int a, int id, int sampling)
        {
            space[a] = (ushort)(id >> 16);
            space[a + 1] = (ushort)id;
            PutRecording(space, a + 2, sampling);
        }

        // Endless recording, 2 CH, the sampling code, alarms watched at all times (7F00h) on every day.
        private static void PutRecording(ushort[] space, int a, int sampling)
        {
            space[a] = 1;
            space[a + 1] = 2;
            space[a + 2] = (ushort)sampling;
            space[a + 3] = space[a + 4] = 0x7F00;
            space[a + 5] = 0x7F;
        }

        // CH1 %RH, CH2 ℃, both with one decimal place: unit code << 3 | decimals. The program takes a type
        // 06h/16h transmitter's CH1 for the humidity (frmTransmitterSetting's 湿度小数点位置 is CH1's, and
        // 送信器一括設定 writes the humidity settings to CH1).
        private static ushort Unit(int ch)
        {
            return (ushort)(((2 - ch) << 3) | 1);
        }

        // Types 05h and 15h: CH1 a voltage, CH2 the scaling value the receiver makes of it.
        private bool Scaling(int t)
        {
            return m_ids[t] >> 16 == 0x05 || m_ids[t] >> 16 == 0x15;
        }

        // Such a transmitter's settings at the start: CH1 V with three decimal places, limits 5.000/1.000 V;
        // CH2 one decimal place, no unit text, no limits; scaling off (coefficients 8003h).
        private static void PutScalingSettings(ushort[] setting)
        {
            setting[20] = (4 << 3) | 3;
            setting[21] = setting[22] = Invalid;
            setting[30] = 5000;
            setting[31] = 1000;
            setting[50] = 1;
            setting[59] = 0;
        }

        // CH1 about 1.2 V in thousandths; CH2 A V + B in its decimal places, the coefficients where
        // ComMDTCPIP writes them: B and A raw in CH1's 2nd and 3rd register, their decimal places in the
        // high byte of CH2's 2nd (B high nibble, A low; the unit text follows). Scaling off gives V itself.
        private ushort ScalingReading(int t, int ch, int k)
        {
            ushort[] s = m_settings[t];
            int millivolts = 1200 + 100 * t + k * 7 % 10;
            if (ch == 0)
                return (ushort)millivolts;
            bool off = s[22] == Invalid;
            double a = off ? 1 : (short)s[22] / Math.Pow(10, (s[51] >> 8) & 0xF);
            double b = off ? 0 : (short)s[21] / Math.Pow(10, s[51] >> 12);
            return (ushort)(short)Math.Round((a * millivolts / 1000 + b) * Math.Pow(10, s[50] & 3));
        }

        // A reading: about 50 %RH and 22 ℃, a little different for each transmitter and time, in the decimal
        // places set (a settings write may change them); once the transmitter is in alarm CH1 reads its upper
        // limit + 50 in its last decimal place (85.0 %RH at the start).
        private ushort Reading(int t, int ch, int k)
        {
            if (ch == 0 && k >= m_alarmFrom[t])
                return (ushort)(m_settings[t][30] + 50);
            if (Scaling(t))
                return ScalingReading(t, ch, k);
            int tenths = ch == 1 ? 215 + 10 * t + k * 7 % 10 : 480 + 30 * t + k * 3 % 10;
            return (ushort)Math.Round(tenths * Math.Pow(10, (m_settings[t][20 + 30 * ch] & 3) - 1));
        }

        // yyMMddHHmmss as 12 ASCII characters in 6 registers.
        private static void PutDate(ushort[] space, int a, DateTime dt)
        {
            PutText(space, a, Encoding.ASCII.GetBytes(dt.ToString("yyMMddHHmmss")));
        }

        // The clock at 300-306: the date as above and the weekday as "0d".
        private static void PutClock(ushort[] space, DateTime dt)
        {
            PutText(space, 300, Encoding.ASCII.GetBytes(dt.ToString("yyMMddHHmmss") + "0" + (int)dt.DayOfWeek));
        }

        private static string Text(ushort[] space, int a, int length)
        {
            var text = new StringBuilder();
            for (int i = 0; i < length; i++)
                text.Append((char)(i % 2 == 0 ? space[a + i / 2] >> 8 : space[a + i / 2] & 0xFF));
            return text.ToString();
        }

        private static void PutText(ushort[] space, int a, byte[] text)
        {
            for (int i = 0; i < text.Length; i++)
                space[a + i / 2] = (ushort)(i % 2 == 0 ? text[i] << 8 : space[a + i / 2] | text[i]);
        }
    }
}
