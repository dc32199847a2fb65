/*
 * Receiver stand-in: the receiver's jobs that the recorder's route tree menus ask for, on top of
 * RegisterMap's registers, so that what they do reads back:
 * - the test mail (1 written to holding 7100) leaves a record in the mail history (46h 0-389, 13
 *   registers each: the date, kind 0 test mail, bit 1 destination 1, its result 0 sent; head 390);
 * - a clock set over Modbus (holding 300-305) leaves a record in the clock history (46h 8300-8689:
 *   the clock before, the clock set, means 0 MODBUS; head 8690);
 * - the alarm output release (coil 20 on) ends the contact alarm (input 30), which an alarm on a
 *   transmitter sets;
 * - a transmitter registered by its ID (holding 260-262) is put at the end of the route table on a
 *   direct route and counted (input 20). It has no settings, readings or log here;
 * - the radio retry counts (input 9000 + terminal) start at 1, 4 and 7;
 * - a manual communication (200) takes 3 seconds, as a radio exchange takes a while: its status
 *   (input 3843) shows it running until the manual event time (3837) moves. Stamped at once, the
 *   program's own status read after its trigger took the new time, and its watch never saw it move.
 * A history holds 30 records; its head is the number (1-30) of the newest.
 */
using System;
using System.Threading;

namespace ReceiverStandIn
{
    public partial class RegisterMap
    {
        private const int HistoryRecords = 30;

        private void ActOnJobs(byte function, int address, ushort[] values)
        {
            ushort[] holding = m_spaces[0x03], input = m_spaces[0x04];
            DateTime clock;
            if (function == 6 && address == 7100 && values[0] == 1)
                AddHistory(0, 390, DateTime.Now + m_clockOffset, new ushort[] { 0, 1, 0 });
            else if (function != 5 && address <= 300 && address + values.Length > 305
                && DateTime.TryParseExact(Text(holding, 300, 12), "yyMMddHHmmss", null, System.Globalization.DateTimeStyles.None, out clock))
            {
                var record = new ushort[7];
                PutDate(record, 0, clock);
                AddHistory(8300, 8690, DateTime.Now + m_clockOffset, record);
            }
            else if (function == 5 && address == 20 && values[0] == 0xFF00)
                input[30] = 0;
            else if (function == 16 && address == 260 && input[20] < 60)
            {
                int a = 1000 + 14 * input[20]++;
                holding[a] = (ushort)(holding[260] & 0xFF);
                holding[a + 1] = holding[261];
                for (int hop = 1; hop < 7; hop++)
                    holding[a + 2 * hop] = Invalid;
            }
        }

        private void StampManualLater()
        {
            m_spaces[0x04][3843] = 1;
            new Thread(() =>
            {
                Thread.Sleep(3000);
                lock (m_spaces)
                {
                    m_spaces[0x04][3843] = 0;
                    Stamp(6, -1);
                }
            }) { IsBackground = true }.Start();
        }

        // Writes a record (date, then the rest) after the newest of a history and makes it the newest.
        private void AddHistory(int start, int head, DateTime date, ushort[] rest)
        {
            ushort[] history = m_spaces[0x46];
            int no = history[head] % HistoryRecords + 1;
            int a = start + 13 * (no - 1);
            PutDate(history, a, date);
            Array.Copy(rest, 0, history, a + 6, rest.Length);
            history[head] = (ushort)no;
        }
    }
}
