/*
 * 収録データ収集: manual collection of the logged data of the transmitters. The grid lists
 * every transmitter of p_data with its receiver, name, last recorded time and collection state.
 * 収集開始 collects the checked transmitters that answer (from their first data or from the
 * given date) through LogDataCollection.LogDataReadStartLAN, which runs on this window's thread
 * while frmMenu's watch timer fetches the data; it reports back through ComStatus, UpdateStatus,
 * the progress bar and the status label. 収集中止 tells LogDataCollection to stop. frmMenu
 * refreshes the grid (UpdateDataGridView, UpdateDateFlag), reports lost receivers (ErrMessage),
 * enables the buttons by the user's level (p_DataRead, p_CancelButton) and shows the
 * engineering column (VisibleControl).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AnalysisMD
{
    public partial class frmDataRead : ctl.ChildForm
    {
        /// <summary>
        /// 収録データ収集の状態
        /// </summary>
        public enum DataReadStatus
        {
            /// <summary>
            /// ComStatus sets m_isReading only for DATAREADSTART, so DATAREADEND, or any other
            /// value, counts as not collecting.
            /// </summary>
            DATAREADSTART,
            DATAREADEND,
        }

        // 収録データ収集クラス
        private LogDataCollection m_logdatacollection = null;

        // 無線経路ツリー
        private RoutingTree m_tree = null;

        // 収集開始ボタンを使えるか（ユーザ権限）
        private bool m_isDataRead = true;

        // 収集中止ボタンを使えるか（ユーザ権限）
        private bool m_isCancelButton = true;

        // 収集中
        private bool m_isReading = false;

        public frmDataRead()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be set before 収集開始, 収集中止 or a close during collection, because btnStart_Click,
        /// btnCancel_Click and frmDataRead_FormClosing use it without a null check.
        /// </summary>
        public LogDataCollection p_logdatacollection
        {
            get { return m_logdatacollection; }
            set { m_logdatacollection = value; }
        }

        /// <summary>
        /// Passed unchanged to LogDataReadStartLAN in btnStart_Click.
        /// </summary>
        public RoutingTree p_Tree
        {
            get { return m_tree; }
            set { m_tree = value; }
        }

        public bool p_DataRead
        {
            get { return m_isDataRead; }
            set
            {
                m_isDataRead = value;
                // Re-applies the button states at once, so a change of user level takes effect
                // even while the window is open.
                ButtonEnable();
            }
        }

        public bool p_CancelButton
        {
            get { return m_isCancelButton; }
            set
            {
                m_isCancelButton = value;
                ButtonEnable();
            }
        }

        private void frmDataRead_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;
            // Starts the date picker at midnight today. The picker only matters when 日時指定 is
            // chosen.
            dtpStart.Value = DateTime.Today;
            VisibleControl(m_data.PC.IsEngineering);
            // Forces a full rebuild, so every row starts checked with status "－". ButtonEnable
            // runs afterwards and locks the controls if a collection is already marked as running.
            UpdateDataGridView(true);
            ButtonEnable();
        }

        private void frmDataRead_FormClosing(object sender, FormClosingEventArgs e)
        {
            // the collection loop runs on this thread: stop it first, the window closes afterwards
            if (m_isReading)
            {
                m_logdatacollection.p_IsLogCancel = true;
                // Closing is refused for as long as m_isReading is true. The loop only stops once
                // it notices p_IsLogCancel, and ComStatus(DATAREADEND) clears m_isReading when
                // LogDataReadStartLAN returns.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 一覧の更新（送信器数が変わった場合は行を作り直す）
        /// </summary>
        public void UpdateDataGridView(bool isterminalcount)
        {
            TransmitterData[] trs = m_data.Transmitter;
            // Rows are rebuilt only when forced or when the transmitter count changed, for example
            // 5 rows for 6 transmitters. Otherwise the existing rows and the user's check marks in
            // colSelect survive a refresh.
            if (isterminalcount || dgvTransmitter.Rows.Count != trs.Length)
            {
                dgvTransmitter.Rows.Clear();
                for (int i = 0; i < trs.Length; i++)
                {
                    // Cell values follow the column order: select, receiver, transmitter, name,
                    // last date, status, remain.
                    dgvTransmitter.Rows.Add(true, string.Empty, string.Empty, string.Empty, string.Empty, "－", string.Empty);
                }
            }
            for (int i = 0; i < trs.Length; i++)
            {
                DataGridViewRow row = dgvTransmitter.Rows[i];
                // Row i is bound to trs[i] through Tag. UpdateDateFlag, ComStatus, UpdateStatus
                // and btnStart_Click all find transmitters this way, so Tag must be set before
                // they run.
                row.Tag = trs[i];
                row.Cells[colReceiverID.Index].Value = ReceiverID(trs[i]);
                // Upper-case hexadecimal, for example 255 shows as "FF".
                row.Cells[colTransmitterID.Index].Value = trs[i].ID.ToString("X");
                row.Cells[colName.Index].Value = trs[i].Name;
                row.Cells[colRemain.Index].Value = trs[i].LogData.TotalNum;
                // Only transmitters marked for collection get their status rewritten; the others
                // keep whatever text their row already shows.
                if (trs[i].LogData.IsCollect)
                {
                    row.Cells[colStatus.Index].Value = StatusText(trs[i].LogData.LogStatus);
                }
            }
            UpdateDateFlag();
        }

        /// <summary>
        /// 最終収録日時の更新
        /// </summary>
        public void UpdateDateFlag()
        {
            foreach (DataGridViewRow row in dgvTransmitter.Rows)
            {
                TransmitterData tr = row.Tag as TransmitterData;
                if (tr == null)
                {
                    continue;
                }
                // A LastDate still equal to default(DateTime) is shown as "－" instead of year
                // 0001.
                if (tr.LogData.LastDate == new DateTime())
                {
                    row.Cells[colLastDate.Index].Value = "－";
                }
                else
                {
                    row.Cells[colLastDate.Index].Value = tr.LogData.LastDate.ToString("yyyy/MM/dd HH:mm:ss");
                }
            }
        }

        /// <summary>
        /// エンジニアリングモードの項目表示
        /// </summary>
        public void VisibleControl(bool isengineering)
        {
            colRemain.Visible = isengineering;
        }

        /// <summary>
        /// 通信エラーの表示（監視スレッドからも呼ばれる）
        /// </summary>
        public void ErrMessage(string msg)
        {
            // When called from another thread, the call is reposted to the UI thread with
            // BeginInvoke, so the caller does not wait. The reposted call finds InvokeRequired
            // false and sets the label.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => ErrMessage(msg)));
                return;
            }
            lblErr.Text = msg;
        }

        /// <summary>
        /// 収集状態の切り替え
        /// </summary>
        public void ComStatus(DataReadStatus status)
        {
            m_isReading = (status == DataReadStatus.DATAREADSTART);
            if (m_isReading)
            {
                // A new run clears the previous error, and only rows whose transmitter has
                // IsCollect set are switched to 収集中.
                lblErr.Text = string.Empty;
                foreach (DataGridViewRow row in dgvTransmitter.Rows)
                {
                    TransmitterData tr = row.Tag as TransmitterData;
                    if (tr != null && tr.LogData.IsCollect)
                    {
                        row.Cells[colStatus.Index].Value = StatusText(BufferData.LogData.LogStatusIndex.Com);
                    }
                }
            }
            // Locks or unlocks the buttons, the start group, the date picker and the check column
            // to match m_isReading.
            ButtonEnable();
        }

        /// <summary>
        /// 収集を終えた送信器の状態表示（index は一覧の行の目安）
        /// </summary>
        public void UpdateStatus(int index, TransmitterData transmitter)
        {
            DataGridViewRow row = null;
            // The index is trusted only if that row's Tag is the very same object. Otherwise every
            // row is scanned, and the last row holding the transmitter wins. If no row holds it,
            // for example after a rebuild, nothing is shown.
            if (index >= 0 && index < dgvTransmitter.Rows.Count && dgvTransmitter.Rows[index].Tag == transmitter)
            {
                row = dgvTransmitter.Rows[index];
            }
            else
            {
                foreach (DataGridViewRow r in dgvTransmitter.Rows)
                {
                    if (r.Tag == transmitter)
                    {
                        row = r;
                    }
                }
            }
            if (row == null)
            {
                return;
            }
            row.Cells[colStatus.Index].Value = StatusText(transmitter.LogData.LogStatus);
            row.Cells[colRemain.Index].Value = transmitter.LogData.TotalNum;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // Refuses to start while frmMenu reports either an automatic or a manual collection.
            if (p_MenuForm.p_IsLogAutoCollected || p_MenuForm.p_IsLogManualCollected)
            {
                m_msg.MessageShowDefault1(this, "収録データ収集中です。\r\n収集が終わってから実行して下さい。", Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!p_MenuForm.HardDiskCheckMessage(this, true))
            {
                return;
            }

            // 選択されていて送受信ができている送信器を収集する
            List<TransmitterData> logtransmitter = new List<TransmitterData>();
            string ids = string.Empty;
            foreach (DataGridViewRow row in dgvTransmitter.Rows)
            {
                TransmitterData tr = row.Tag as TransmitterData;
                if (tr == null)
                {
                    continue;
                }
                // An empty check cell converts to false. A checked transmitter is still skipped
                // unless Terminal is true. Skipped ones get IsCollect cleared, so no status is
                // written for them later.
                if (Convert.ToBoolean(row.Cells[colSelect.Index].Value) && tr.Terminal)
                {
                    logtransmitter.Add(tr);
                    ids += "\r\n送信器ID:" + tr.ID.ToString("X");
                }
                else
                {
                    tr.LogData.IsCollect = false;
                }
            }
            if (logtransmitter.Count == 0)
            {
                m_msg.MessageShowDefault1(this, "収集できる送信器が選択されていません。", Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The total is rebuilt from zero, adding 16000 for each selected transmitter; for
            // example, 3 transmitters give 48000. Each transmitter's trigger, end flag, step and
            // save flag are reset, so nothing from an earlier run carries over.
            m_logdatacollection.LogTotalCount = 0;
            foreach (TransmitterData tr in logtransmitter)
            {
                tr.LogData.TotalNum = 16000;
                tr.LogData.IsData00 = rdoFirstData.Checked;
                tr.Status.IsLogTrigger = false;
                tr.Status.IsLogEnd = false;
                tr.Status.LogStep = 0;
                tr.LogData.IsCollect = true;
                tr.LogData.IsLogSave = false;
                m_logdatacollection.LogTotalCount += 16000;
            }

            // Set before the call, so a second start or an automatic collection is refused. The
            // finally block clears it and re-enables the menus even if the call throws.
            p_MenuForm.p_IsLogManualCollected = true;
            p_MenuForm.ImportExportMenuDisable();
            m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "収録データ収集",
                "収録データ手動収集開始", string.Empty, "[収集する送信器]" + ids);

            string logcancel;
            try
            {
                m_logdatacollection.p_DBThread = m_dbthread;
                m_logdatacollection.p_IsLogCancel = false;
                // Runs to the end on this thread and returns a string. An empty string means the
                // run finished, "キャンセル" means it was cancelled, and any other text is logged
                // together with LogTrigger.
                logcancel = m_logdatacollection.LogDataReadStartLAN(m_data.Receiver, logtransmitter.ToArray(),
                    dtpStart.Value, prgDataRead, p_MenuForm, this, lblStatus, m_tree, m_data.PC, m_data.User, false);
            }
            finally
            {
                p_MenuForm.p_IsLogManualCollected = false;
                p_MenuForm.ImportExportMenuEnable();
                // Ends the collecting state, which re-enables the controls and allows the window
                // to close.
                ComStatus(DataReadStatus.DATAREADEND);
            }

            // 終了を報告されなかった送信器
            string rest = logcancel == string.Empty ? "収集失敗" : logcancel;
            foreach (DataGridViewRow row in dgvTransmitter.Rows)
            {
                if (logtransmitter.Contains(row.Tag as TransmitterData) &&
                    Convert.ToString(row.Cells[colStatus.Index].Value) == StatusText(BufferData.LogData.LogStatusIndex.Com))
                {
                    row.Cells[colStatus.Index].Value = rest;
                }
            }

            if (logcancel == string.Empty)
            {
                m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "収録データ収集",
                    "収録データ手動収集終了", string.Empty, string.Empty);
            }
            else if (logcancel == "キャンセル")
            {
                m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "収録データ収集",
                    "収録データ手動収集キャンセル", string.Empty, string.Empty);
            }
            else
            {
                m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "収録データ収集",
                    "収録データ手動収集" + logcancel, string.Empty, "[タイムアウトした送信器]" + m_logdatacollection.LogTrigger);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only requests the stop; the loop notices the flag later. The button is disabled so
            // it is not pressed twice, and ButtonEnable resets it when the run ends.
            m_logdatacollection.p_IsLogCancel = true;
            btnCancel.Enabled = false;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void rdoDate_CheckedChanged(object sender, EventArgs e)
        {
            dtpStart.Enabled = rdoDate.Checked && !m_isReading;
        }

        /// <summary>
        /// ボタンの有効・無効（収集中かどうかとユーザ権限）
        /// </summary>
        private void ButtonEnable()
        {
            // Start needs permission and no run in progress. Cancel needs permission and a run in
            // progress. Close, the start-date group and the check column are locked during a run,
            // so the selection cannot change midway.
            btnStart.Enabled = m_isDataRead && !m_isReading;
            btnCancel.Enabled = m_isCancelButton && m_isReading;
            btnClose.Enabled = !m_isReading;
            gpStart.Enabled = !m_isReading;
            dtpStart.Enabled = rdoDate.Checked && !m_isReading;
            colSelect.ReadOnly = m_isReading;
        }

        private string ReceiverID(TransmitterData tr)
        {
            // Returns the first receiver with the same ReceiverNo in hexadecimal, or an empty
            // string if none matches.
            foreach (ReceiverData rcv in m_data.Receiver)
            {
                if (rcv.ReceiverNo == tr.ReceiverNo)
                {
                    return rcv.ID.ToString("X");
                }
            }
            return string.Empty;
        }

        private static string StatusText(BufferData.LogData.LogStatusIndex status)
        {
            // btnStart_Click compares cell text with the 収集中 text, so each status text must stay
            // distinct. Any unlisted status shows "－".
            switch (status)
            {
                case BufferData.LogData.LogStatusIndex.Com:
                    return "収集中";
                case BufferData.LogData.LogStatusIndex.Success:
                    return "収集完了";
                case BufferData.LogData.LogStatusIndex.Deficit:
                    return "欠損あり";
                case BufferData.LogData.LogStatusIndex.Failure:
                    return "収集失敗";
                default:
                    return "－";
            }
        }
    }
}
