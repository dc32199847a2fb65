/*
 * 時計履歴: the receiver's history of clock changes (by MODBUS or SNTP, with SNTP error codes). The
 * window of frmReceiverSummaryMail, reading the clock history's registers instead (8300 to 8689, head
 * record number in 8690) through ComMDTCPIP (ReceiverClockSummaryNumRead, ReceiverClockSummaryRead).
 */
using System.Collections;

namespace AnalysisMD
{
    public class frmReceiverSummaryClock : frmReceiverSummaryMail
    {
        public frmReceiverSummaryClock()
        {
            this.Name = "frmReceiverSummaryClock";
            this.Text = "受信器時計履歴";
        }

        protected override string p_SummaryName
        {
            get { return "時計履歴"; }
        }

        protected override string SummaryNumRead(ref int head)
        {
            return p_ComMdTCPIP.ReceiverClockSummaryNumRead(ref head);
        }

        protected override string SummaryRead(ArrayList list, int index, int num)
        {
            return p_ComMdTCPIP.ReceiverClockSummaryRead(list, index, num);
        }
    }
}
