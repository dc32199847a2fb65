/*
 * 送信器手動登録: registers a transmitter on a receiver by its ID. The ID (hexadecimal, six digits:
 * type byte and serial) is checked against the transmitters already on any receiver and those in
 * the spare area (p_NoTransmitterNode), then written to the receiver (ComMDTCPIP.TerminalRegWrite).
 * The receiver then counts the transmitter in; the main window's polling (TreeRegProcessLAN) adds it
 * to the route tree once the count grows. Here the transmitter gets its 送信器設定 row and an
 * operation history line. IsDebug skips the format check of the ID.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace AnalysisMD
{
    public partial class frmTransmitterManualReg : AnalysisMD.ctl.ChildForm
    {
        /// <summary>
        /// Used as the caption of every message box here, as the debug-log tag, and as the screen
        /// name passed to the operation history.
        /// </summary>
        private const string TITLE = "送信器手動登録";

        /// <summary>
        /// Starts as an empty ReceiverData, so Load, CheckID and btnReg_Click have an object to
        /// read when Receiver is never assigned; the setter stores whatever it is given, null
        /// included.
        /// </summary>
        private ReceiverData m_Receiver = new ReceiverData();
        private bool m_isDebug = false;
        /// <summary>
        /// The property setter swaps null for an empty array, so CheckID can loop over this without
        /// a null check; null entries inside the array are skipped there.
        /// </summary>
        private ExTreeNode[] m_noTransmitterNode = new ExTreeNode[0];

        /// <summary>
        /// 登録先の受信器
        /// </summary>
        public ReceiverData Receiver
        {
            get { return m_Receiver; }
            set { m_Receiver = value; }
        }

        /// <summary>
        /// デバッグ用(送信器IDの形式チェックを行わない)
        /// </summary>
        public bool IsDebug
        {
            get { return m_isDebug; }
            set { m_isDebug = value; }
        }

        /// <summary>
        /// 予備器エリアの送信器
        /// </summary>
        public ExTreeNode[] p_NoTransmitterNode
        {
            get { return m_noTransmitterNode; }
            set { m_noTransmitterNode = value ?? new ExTreeNode[0]; }
        }

        public frmTransmitterManualReg()
        {
            InitializeComponent();
        }

        private void frmTransmitterManualReg_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;
            // IDs appear in uppercase hex without leading zeros, e.g. receiver ID 0x0A12 shows as
            // "A12".
            lblReceiver.Text = "受信器ID：" + m_Receiver.ID.ToString("X") + "　受信器名称：" + m_Receiver.Name;
        }

        /// <summary>
        /// 16進数以外の入力を受け付けない
        /// </summary>
        private void txtID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace and other control characters pass unchanged so that editing keeps working;
            // pasted text does not go through this handler, so CheckID still checks the whole
            // string.
            if (char.IsControl(e.KeyChar))
            {
                return;
            }
            if (Uri.IsHexDigit(e.KeyChar))
            {
                // Hex letters are forced to uppercase as typed, e.g. 'b' becomes 'B'.
                e.KeyChar = char.ToUpper(e.KeyChar);
                return;
            }
            // Marking the key handled discards every character that is neither control nor hex.
            e.Handled = true;
        }

        /// <summary>
        /// 登録ボタン
        /// </summary>
        private void btnReg_Click(object sender, EventArgs e)
        {
            int id = 0;
            // CheckID returns an empty string when the ID is acceptable and leaves the parsed
            // value in id; any other return is the message to show.
            string msg = CheckID(txtID.Text.Trim(), ref id);
            if (msg != string.Empty)
            {
                m_msg.MessageShowDefault1(this, msg, TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The same unpadded form is used in the prompt, the history and the result text, e.g.
            // 0x012345 gives "12345".
            string strid = id.ToString("X");
            if (m_msg.MessageShowDefault2(this, "送信器ID " + strid + " を受信器 " + m_Receiver.ID.ToString("X") + " に登録します。\r\nよろしいですか？",
                TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            // When ComWait refuses, the method leaves before anything is opened, so ComEnd is
            // reached only on the path where ComWait succeeded.
            if (!p_MenuForm.ComWait(m_Receiver))
            {
                m_msg.MessageShowDefault1(this, "受信器と通信中のため登録できません。", TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string err = string.Empty;
            // The button stays disabled and the wait cursor shown while the calls below run; the
            // finally block restores both.
            btnReg.Enabled = false;
            Cursor = Cursors.WaitCursor;
            try
            {
                // Each step runs only when the one before it returned an empty string: port open,
                // receiver ID check, then the write. An exception is logged and its message
                // becomes err.
                err = p_ComMdTCPIP.TcpPortOpen();
                if (err == string.Empty)
                {
                    err = p_ComMdTCPIP.ReceiverIDCheck(m_Receiver.ID);
                }
                if (err == string.Empty)
                {
                    // Only the ID is set on the TransmitterData handed to the write.
                    TransmitterData transmitter = new TransmitterData();
                    transmitter.ID = id;
                    err = p_ComMdTCPIP.TerminalRegWrite(transmitter);
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(TITLE, ex);
                err = ex.Message;
            }
            finally
            {
                // Runs on success, error and exception alike: the port is closed, a non-empty err
                // is reported to the main window, and ComEnd pairs with the ComWait above.
                p_ComMdTCPIP.TcpPortClose();
                if (err != string.Empty)
                {
                    p_MenuForm.WatchComErrorLAN(m_Receiver, err);
                }
                p_MenuForm.ComEnd(m_Receiver);
                Cursor = Cursors.Default;
                btnReg.Enabled = true;
            }

            // The database rows below are written only after the receiver accepted the write.
            if (err != string.Empty)
            {
                m_msg.MessageShowDefault1(this, "送信器の登録に失敗しました。\r\n" + err, TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // 送信器設定テーブルへの登録
            m_dbthread.InsertTransmitterDataThread(new int[] { id });
            // Reloading the table puts the new row into m_data.PC.TbTrn.
            m_data.PC.TbTrn = m_dbthread.ReadTransmitterDataThread();

            // The history detail pads the ID to eight characters.
            m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, TITLE,
                m_Receiver.ID, m_Receiver.Name, "送信器を手動登録", m_data.User.Comment,
                "[登録した送信器]\r\n送信器ID：" + strid.PadRight(8) + "\r\n");

            m_msg.MessageShowDefault1(this, "送信器ID " + strid + " を受信器に登録しました。\r\n受信器が送信器を検出すると無線経路ツリーに追加されます。",
                TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The form stays open with an empty box, so further IDs can be entered.
            txtID.Text = string.Empty;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 入力された送信器IDを確認する
        /// </summary>
        /// <returns>エラーメッセージ(問題なければ空文字)</returns>
        private string CheckID(string text, ref int id)
        {
            // Checks run in this order, and the first failure is returned: empty text, hex range,
            // format, route change, registration on any receiver, then the spare area.
            if (text == string.Empty)
            {
                return "送信器IDを入力して下さい。";
            }
            // AllowHexSpecifier reads plain hex with no "0x". id must be 1 to 0xFFFFFF, so "0" and
            // "1000000" fail, and "FFFFFFFF" parses to -1 and fails too.
            if (!int.TryParse(text, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out id) || id <= 0 || id > 0xFFFFFF)
            {
                return "送信器IDは16進数6桁で入力して下さい。";
            }
            if (!m_isDebug)
            {
                // The type is the top byte of the 24-bit ID, e.g. "12ABCD" gives 0x12. Exactly six
                // characters are required, so "12345" parses but fails here, while "012345" passes
                // the length test and then fails on type 0x00.
                int type = (id >> 16) & 0xFF;
                if (text.Length != 6 || type == 0x00 || type == 0xFE || type == 0xFF)
                {
                    return "送信器IDは16進数6桁で入力して下さい。";
                }
            }

            // Registration is refused while this receiver's route is being changed.
            if (m_Receiver.IsRootChange)
            {
                return "無線経路の変更中は送信器を登録できません。\r\n無線経路を保存するか、元に戻して下さい。";
            }

            // Every receiver in m_data.Receiver is searched, not only the target, and the first
            // receiver holding the ID is named in the message.
            foreach (ReceiverData receiver in m_data.Receiver)
            {
                foreach (TransmitterData transmitter in receiver.Transmitter)
                {
                    if (transmitter.ID == id)
                    {
                        return "送信器ID " + id.ToString("X") + " は既に受信器 " + receiver.ID.ToString("X") + " に登録されています。";
                    }
                }
            }

            foreach (ExTreeNode node in m_noTransmitterNode)
            {
                if (node != null && node.Transmitter.ID == id)
                {
                    return "送信器ID " + id.ToString("X") + " は予備器エリアにあります。\r\n予備器エリアから無線経路ツリーに追加して下さい。";
                }
            }

            return string.Empty;
        }
    }
}
