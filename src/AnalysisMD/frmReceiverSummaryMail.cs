/*
 * メール履歴: the receiver's history of test and alarm mail results, read over Modbus/TCP through
 * ComMDTCPIP (ReceiverMailSummaryNumRead, ReceiverMailSummaryRead) and listed newest first. The
 * receiver keeps the history in a ring of SUMMARY_MAX records of 13 registers each (registers 0 to
 * 389); register 390 holds its head record number, taken here as the newest record, 1 to
 * SUMMARY_MAX, with 0 for no history (the code does not say more about the receiver's numbering).
 * The caller hands over the receiver, its connection and the main window, which serialises the
 * receiver's line (ComWait/ComEnd) and is told of communication errors.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace AnalysisMD
{
    public partial class frmReceiverSummaryMail : AnalysisMD.ctl.ChildForm
    {
        /// <summary>受信器が保持する履歴の件数</summary>
        private const int SUMMARY_MAX = 30;

        /// <summary>1回に読み込む履歴の件数(13レジスタ×件数が1電文に収まる数)</summary>
        private const int READ_NUM = 5;

        /// <summary>
        /// Reads the receiver's history and lists it newest first. ReadSummary takes the receiver's
        /// line with ComWait, opens the port, checks the receiver ID, reads the head record number,
        /// then reads records in blocks of READ_NUM and numbers each by its ring position. Its
        /// finally block closes the port, reports any error and releases the line with ComEnd.
        /// ShowSummary then walks the ring backwards from head. p_SummaryName, SummaryNumRead and
        /// SummaryRead are virtual, so an override reads another history through the same flow.
        /// </summary>
        private ReceiverData m_Receiver = new ReceiverData();

        /// <summary>
        /// 履歴を表示する受信器
        /// </summary>
        public ReceiverData Receiver
        {
            get { return m_Receiver; }
            set { m_Receiver = value; }
        }

        public frmReceiverSummaryMail()
        {
            InitializeComponent();
        }

        /// <summary>履歴の名称(メッセージの表題)</summary>
        protected virtual string p_SummaryName
        {
            // Used as the title of every message box and in the debug log entry.
            get { return "メール履歴"; }
        }

        /// <summary>履歴の先頭レコード番号を読み込む</summary>
        protected virtual string SummaryNumRead(ref int head)
        {
            return p_ComMdTCPIP.ReceiverMailSummaryNumRead(ref head);
        }

        /// <summary>履歴を index から num 件読み込む</summary>
        protected virtual string SummaryRead(ArrayList list, int index, int num)
        {
            return p_ComMdTCPIP.ReceiverMailSummaryRead(list, index, num);
        }

        private void frmReceiverSummaryMail_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;
            // The receiver ID is shown in hexadecimal.
            lblReceiver.Text = "受信器ID：" + m_Receiver.ID.ToString("X") + "　受信器名称：" + m_Receiver.Name;
        }

        private void frmReceiverSummaryMail_Shown(object sender, EventArgs e)
        {
            ReadSummary();
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            ReadSummary();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 選択した履歴の詳細(複数行)を表示する
        /// </summary>
        private void dgvSummary_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid has no rows, for example after a read with no
            // history, and the detail box is then emptied.
            txtDetail.Text = dgvSummary.CurrentRow == null ? string.Empty : Convert.ToString(dgvSummary.CurrentRow.Cells[col詳細.Index].Value);
        }

        /// <summary>
        /// 受信器から履歴を読み込んで一覧に表示する
        /// </summary>
        private void ReadSummary()
        {
            ArrayList list = new ArrayList();
            int head = 0;
            string err = string.Empty;

            // When ComWait returns false the method returns before the try, so ComEnd is not
            // called for a line this form never took.
            if (!p_MenuForm.ComWait(m_Receiver))
            {
                m_msg.MessageShowDefault1(this, "受信器と通信中のため、" + p_SummaryName + "を読み込めません。", p_SummaryName,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            btnRead.Enabled = false;
            Cursor = Cursors.WaitCursor;
            try
            {
                err = p_ComMdTCPIP.TcpPortOpen();
                if (err == string.Empty)
                {
                    err = p_ComMdTCPIP.ReceiverIDCheck(m_Receiver.ID);
                }
                if (err == string.Empty)
                {
                    err = SummaryNumRead(ref head);
                }
                // 空きレコードに当たった所で読み込みを終える
                for (int index = 0; err == string.Empty && head > 0 && index < SUMMARY_MAX; index += READ_NUM)
                {
                    // This is the block size, capped at the records left. With 30 and 5 the blocks
                    // start at 0, 5, … 25 and each asks for 5 records.
                    int num = Math.Min(READ_NUM, SUMMARY_MAX - index);
                    // This marks where this block's records start in the shared list, so the
                    // numbering and the short-read check below cover this block only.
                    int before = list.Count;
                    err = SummaryRead(list, index, num);
                    // Records are numbered from 1 by position. The third record of the block at
                    // index 10 gets No 10 + 2 + 1 = 13, which ShowSummary matches against ring
                    // positions.
                    for (int i = before; i < list.Count; i++)
                    {
                        ((ReceiverSummary)list[i]).No = index + (i - before) + 1;
                    }
                    // A short block means SummaryRead stopped at an empty record, so no later
                    // blocks are read.
                    if (list.Count - before < num)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception is only logged. If err is still empty, the records read so far are
                // shown as a normal result.
                m_debug.DebugLog(p_SummaryName + "読み込み", ex);
            }
            finally
            {
                // This runs on every path past ComWait, so the port is closed and the line
                // released even after an exception.
                p_ComMdTCPIP.TcpPortClose();
                if (err != string.Empty)
                {
                    p_MenuForm.WatchComErrorLAN(m_Receiver, err);
                }
                p_MenuForm.ComEnd(m_Receiver);
                Cursor = Cursors.Default;
                btnRead.Enabled = true;
            }

            if (err != string.Empty)
            {
                m_msg.MessageShowDefault1(this, p_SummaryName + "の読み込みに失敗しました。\r\n" + err, p_SummaryName,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            ShowSummary(list, head);
        }

        /// <summary>
        /// 最新のレコード(head)から古い順に一覧表示する
        /// </summary>
        private void ShowSummary(ArrayList list, int head)
        {
            dgvSummary.Rows.Clear();
            for (int n = 0; n < SUMMARY_MAX; n++)
            {
                // Adding SUMMARY_MAX * 2 keeps the value non-negative before the modulo. With head
                // 3, n = 0, 1, 2, 3 give 3, 2, 1, 30, so the order wraps from record 1 to record
                // 30.
                int no = (head - 1 - n + SUMMARY_MAX * 2) % SUMMARY_MAX + 1;
                foreach (ReceiverSummary summary in list)
                {
                    if (summary.No != no)
                    {
                        continue;
                    }
                    // A record with no date (DateTime.MinValue) gets an empty date cell.
                    dgvSummary.Rows.Add(summary.No,
                        summary.Dt == DateTime.MinValue ? string.Empty : summary.Dt.ToString("yyyy/MM/dd HH:mm:ss"),
                        summary.ErrContent, summary.Detail);
                }
            }
            lblCount.Text = "件数：" + dgvSummary.Rows.Count.ToString();
            // This refreshes the detail box for the row that is current after the grid is
            // refilled.
            dgvSummary_SelectionChanged(dgvSummary, EventArgs.Empty);
        }
    }
}
