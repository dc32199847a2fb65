/*
 * Alarm window of the recorder. frmMenu keeps one instance (m_frm.Warning) and hands it to
 * AlarmOutput with every receiver and transmitter alarm (ReceiverErrorAlarmOutput,
 * TransmitterOutputLAN, SendReceiverComError, SendDataLoss). AlarmOutput builds the alarm text
 * into the transmitter's Warning.Message and records 警報履歴 itself; nothing sets anything on
 * this window or shows it, so it only says that an alarm occurred and closes with 閉じる.
 */
using System;

namespace AnalysisMD
{
    public partial class frmWarning : ctl.BaseForm
    {
        public frmWarning()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
