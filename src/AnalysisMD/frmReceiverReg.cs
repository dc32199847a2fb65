/*
 * Adds a receiver to the PC's registered set, or changes the IP address and port of an existing
 * one, talking to the device over TCP and finding devices by UDP broadcast. IsRegEdit must be set
 * before the form loads because Load uses it to choose the mode: register mode offers a broadcast
 * search page and a manual entry page, while edit mode offers only the manual page, prefilled from
 * Receiver. Search results arrive on a receive thread and are moved onto the UI thread with
 * Invoke, and BloadCastEnd re-enables the controls when the search ends. Registering and editing
 * both run between p_MenuForm.ThreadingMonitorEnter and ThreadingMonitorExit. Both write the
 * receiver table through LogDataDb, reload m_data.PC.TbRcvReg, and then update the main form's
 * receiver tree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AnalysisMD
{
/// <summary>
/// 受信器登録画面クラス
/// </summary>
/// <remarks>
/// 受信器保有クラスからのインスタンスを扱う
/// </remarks> 
    public class frmReceiverReg : AnalysisMD.ctl.ChildForm
    {

        #region "メンバ変数"

        //------ メンバ変数 ------------------------------------------

        /// <summary>受信器登録か編集かを判断するフラグ</summary>
        private bool m_IsRegEdit = false;

        #endregion //"メンバ変数"

        #region "コントロール"

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnReg2;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.GroupBox gpReceiver;
        private System.Windows.Forms.Button btnConnTest;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The designer limits the port to 1–65535 with a maximum length of 5 and sets its default
        /// to 502; any edit disables btnReg2, so a new connection test is needed before
        /// registering.
        /// </summary>
        private NumTextBox txtPort;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnALL;
        /// <summary>
        /// Acts as the page selector in place of tabControl1, which Load hides; row 0 shows panel1
        /// (search) and row 1 shows panel2 (manual entry or reconnection).
        /// </summary>
        private System.Windows.Forms.DataGridView dgvSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItem;
        private System.Windows.Forms.Panel pnSetting;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabNetwork1;
        private System.Windows.Forms.TabPage tabNetwork2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnReg1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lbl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.Label lblMACAddr;
        /// <summary>
        /// Animated progress label shown during a search and during registration from the search
        /// results; StartWatch(500) and StopWatch are always called in pairs.
        /// </summary>
        private ExLabel lblSearch;
        private ExLabel lblRegStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn col受信器ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMACアドレス;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIPアドレス;
        private System.Windows.Forms.DataGridViewTextBoxColumn colポート;
        /// <summary>
        /// The designer limits the first octet to 1–223 and the other octets to 0–255.
        /// </summary>
        private ucIPText ucIPText;
        /// <summary>
        /// Holds one row per broadcast reply, with the ID in hex, the MAC with dashes, the IP and
        /// the port; btnReg1_Click reads these cells back by column name.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvReceivers;

        #endregion //"コントロール"

        #region "コンストラクタ"

        //------ コンストラクタ ------------------------------------------

        /// <summary>
        /// 事前初期化済み
        /// </summary>
        public frmReceiverReg()
        {
            // Also wires the Load and FormClosing handlers, so the mode flag and Receiver must be
            // assigned after construction and before Show.
            InitializeComponent();
        }

        #endregion //"コンストラクタ"

        #region "プロパティ"

        /// <summary>
        /// 受信器登録か編集かを判断するフラグ
        /// </summary>
        /// <value>Trueの時は受信器登録</value>
        public bool IsRegEdit
        {
            // True means a new receiver is being registered; false means the receiver in Receiver
            // is being edited. The flag is read in Load, in the connection test and in the
            // register button handler.
            get { return m_IsRegEdit; }
            set { m_IsRegEdit = value; }
        }

        /// <summary>
        /// 受信器保有クラスインスタンス
        /// </summary>
        public ReceiverData Receiver
        {
            // In edit mode Load reads ID, Version, IP, TCPPort and MAC from this object, and
            // ReceiverEdit writes the new IP and port back into it before reconnecting.
            get { return m_Receiver; }
            set { m_Receiver = value; }
        }

        /// <summary>受信器保有クラスインスタンス</summary>
        private ReceiverData m_Receiver = new ReceiverData();

        #endregion //"プロパティ"

        #region "フォーム イベント処理メソッド"

        /// <summary>
        /// フォーム読込イベント
        /// </summary>
        /// <param name="sender">stirng sender</param>
        /// <param name="e">An System.EventArgs render</param>
        private void frmReceiverReg_Load(object sender, EventArgs e)
        {
            // Moves both pages out of their tab pages and into pnSetting, then hides the tab
            // control, so only the Visible flags set here and in dgvSelect_SelectionChanged decide
            // which page shows.
            Panel[] p = new Panel[] { this.panel1, this.panel2 };
            for (int i = 0; i < p.Length; i++)
            {
                p[i].Parent = this.pnSetting;
                p[i].Visible = false;
            }
            // The search page shows by default; edit mode switches to panel2 further down.
            p[0].Visible = true;

            tabControl1.Visible = false;

            dgvSelect.ColumnHeadersVisible = false;
            dgvSelect.Rows.Add(new string[] { "受信器検索登録" });

            // Register mode adds a second row, so the left list has "search" at index 0 and
            // "manual" at index 1.
            if (m_IsRegEdit == true)
            {
                dgvSelect.Rows.Add(new string[] { "受信器手動登録" });
            }
            else
            {
                // Edit mode: the ID is shown in hex so that btnReg2_Click can parse it back with
                // base 16.
                lblID.Text = m_Receiver.ID.ToString("X");

                // The version packs the major number in the high byte and the minor number in the
                // low byte, e.g. 0x0105 → ver1 = 1, ver2 = 5 → "1.05".
                int ver1 = m_Receiver.Version >> 8 & 0xFF;
                int ver2 = m_Receiver.Version & 0xFF;

                lblVersion.Text = ver1.ToString() + "." + ver2.ToString("00");

                this.ucIPText.IPAddress = m_Receiver.IP;
                this.txtPort.Text = m_Receiver.TCPPort.ToString();

                lblMACAddr.Text = MACDisplay(m_Receiver.MAC);

                // Hides the search row so the only selectable page is the reconnection page at
                // index 1.
                dgvSelect.Rows[0].Visible = false;
                p[1].Visible = true;

                dgvSelect.Rows.Add(new string[] { "受信器接続再設定" });
                // .NET drops the current cell with its hidden row and makes the added row current;
                // Mono leaves it on the hidden row 0, so the search page (panel1) stayed on top
                dgvSelect.CurrentCell = dgvSelect.Rows[1].Cells[0];
                // The button is relabelled for updating but then hidden, so in edit mode the
                // update is started from the connection test's confirmation dialog.
                btnReg2.Text = "更新";

                btnReg2.Visible = false;
            }
        }

        /// <summary>
        /// 画面終了イベント
        /// </summary>
        /// <param name="sender">stirng sender</param>
        /// <param name="e">An System.EventArgs render</param>
        private void frmReceiverReg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // btnSearch is disabled while a broadcast search or a registration from the search
            // results is running, and closing is refused until it is enabled again.
            if (btnSearch.Enabled == false)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// IPアドレスTextBox変更イベント 
        /// </summary>
        /// <param name="sender">stirng sender</param>
        /// <param name="e">An System.EventArgs render</param>
        private void txtIP_TextChanged(object sender, EventArgs e)
        {
            btnReg2.Enabled = false;
        }

        /// <summary>
        /// ポート番号TextBox変更イベント
        /// </summary>
        /// <param name="sender">stirng sender</param>
        /// <param name="e">An System.EventArgs render</param>
        private void txtPort_TextChanged(object sender, EventArgs e)
        {
            // Disabling btnReg2 here forces a new connection test after the port changes.
            btnReg2.Enabled = false;
        }

        #endregion //"フォーム イベント処理メソッド"

        #region "ボタン イベント処理メソッド"
        
        /// <summary>
        /// 検索ボタン押下イベント
        /// </summary>
        /// <param name="sender">stirng sender</param>
        /// <param name="e">An System.EventArgs render</param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Locks the search page and the page selector until the search finishes, either
            // through the false return below or through BloadCastEnd.
            btnSearch.Enabled = false;
            btnReg1.Enabled = false;
            dgvSelect.Enabled = false;

            // Clears previous results so that rows from only this search are listed.
            dgvReceivers.Rows.Clear();

            lblSearch.Visible = true;
            lblSearch.StartWatch(500);
            lblSearch.Text = "検索しています";
            lblSearch.ProgressText = "検索しています";

            TCPIP.UdpSendReceive udpSendReceive = new TCPIP.UdpSendReceive();
            // BloadCastEnd fires when the UDP wait ends; ReceiverBloadCastData fires once per
            // receiver reply, and both handlers may run on a non-UI thread.
            udpSendReceive.BloadCastEnd += new TCPIP.UdpSendReceive.BloadCastEndEventHandler(BloadCastEnd);
         
            ComMDTCPIP comMDTCPIP = new ComMDTCPIP(string.Empty, 0);
            comMDTCPIP.ReceiverBloadCastData +=new ComMDTCPIP.BloadCastEventHandler(ReceiverBloadCastData);

            // The wait time and the directed-broadcast option come from the PC settings; a false
            // return means the search did not start, so the controls are restored here instead of
            // in BloadCastEnd.
            bool val = comMDTCPIP.ReceiverBloadCastSearch(udpSendReceive, m_data.PC.BloadCastWaitTime, m_data.PC.IsBloadCastDirected);

            if (val == false)
            {
                btnSearch.Enabled = true;
                btnReg1.Enabled = true;
                dgvSelect.Enabled = true;

                lblSearch.Visible = false;
                lblSearch.StopWatch();
            }
        }


        /// <summary>
        /// 接続テストボタン押下イベント
        /// </summary>
        /// <param name="sender">stirng sender</param>
        /// <param name="e">An System.EventArgs render</param>
        private void btnConnTest_Click(object sender, EventArgs e)
        {

            string strip;          // IPアドレス
            int port;              // ポート

            // Reads the address and port entered on the manual page; the port text must be numeric
            // for Convert.ToInt32.
            strip = this.ucIPText.IPAddress;
            port = Convert.ToInt32(this.txtPort.Text);

            ComMDTCPIP commdtcp = new ComMDTCPIP(strip, port);

            ReceiverData rec = new ReceiverData();
            string Err = String.Empty;

            btnConnTest.Enabled = false;
            btnReg2.Enabled = false;
            this.ucIPText.Enabled = false;
            this.txtPort.Enabled = false;

            // In register mode a blank ReceiverData is passed to ComWait/ComEnd, and in edit mode
            // the receiver being edited is passed, so the same object brackets the whole exchange.
            ReceiverData localReceiver = new ReceiverData();
            if ((this.IsRegEdit == false))
            {
                localReceiver = this.m_Receiver;
            }

            try
            {
                p_MenuForm.ComWait(localReceiver);

                // The ID of m_Receiver is sent with the requests; in register mode this is the
                // default instance's ID.
                commdtcp.ID = this.m_Receiver.ID;

                // Each step returns a non-empty error string on failure; a return inside try still
                // runs the finally block, which closes the port, shows Err and re-enables the
                // inputs, and the code after the finally block is then skipped.
                Err = commdtcp.TcpPortOpen();
                if ((Err != string.Empty))
                {
                    return;
                }

                // The ID is read with the security flag off.
                rec.IsSecurityID = false;

                Err = commdtcp.ReceiverID(rec, rec.IsSecurityID);
                if ((Err != string.Empty))
                {
                    return;
                }

                // Bits 16–23 of the ID hold the unit type, e.g. ID 0x00FE1234 → (0x00FE1234 >> 16)
                // & 0xFF = 0xFE, which passes; any other value ends the test with the message
                // below.
                Byte kind = (Byte)(rec.ID >> 16 & 0xff);
                //本体区分チェック
                if (kind != 0xfe) //セキュリティ対応品
                {
                    Err = "この受信器はセキュリティ版アプリケーションソフト専用になっています。";
                    return;
                }

                // Register mode fills the ID, version and MAC labels from the device and enables
                // btnReg2; btnReg2_Click later registers the receiver using these labels.
                if (IsRegEdit == true)
                {
                    lblID.Text = rec.ID.ToString("X");

                    Err = commdtcp.ReceiverVersion(rec);
                    if (Err == string.Empty)
                    {
                        int ver1 = rec.Version >> 8 & 0xFF;
                        int ver2 = rec.Version & 0xFF;

                        lblVersion.Text = ver1.ToString() + "." + ver2.ToString("00");
                    }

                    Err = commdtcp.ReceiverMAC(rec);
                    if (Err == string.Empty)
                    {
                        // An empty MAC leaves the label's previous text in place; a MAC read error
                        // clears the label instead.
                        if (rec.MAC != string.Empty)
                        {
                            lblMACAddr.Text = MACDisplay(rec.MAC);
                        }
                    }
                    else
                    {
                        lblMACAddr.Text = string.Empty;
                    }

                    btnReg2.Enabled = true;
                }
                else
                {
                    // Edit mode requires the connected device to report the same ID as the
                    // receiver being edited.
                    if (System.Convert.ToInt32(rec.ID) != System.Convert.ToInt32(localReceiver.ID))
                    {
                        Err = "受信器IDが一致しません。";
                        return;
                    }
                }
            }
            finally
            {
                // Runs on every path so that the TCP port is closed and ComEnd is paired with
                // ComWait even when an exception is thrown.
                commdtcp.TcpPortClose();

                p_MenuForm.ComEnd(localReceiver);
                if (Err != string.Empty)
                {
                    m_msg.MessageShowDefault1(this, "受信器接続失敗" + "\r\n" + Err, "受信器登録", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    
                    btnConnTest.Enabled = true;
                    btnReg2.Enabled = false;
                    this.ucIPText.Enabled = true;
                    this.txtPort.Enabled = true;
                }
            }

            // Reached only when the test succeeded. In edit mode the user is asked whether to
            // reconnect with the new address, and on Yes ReceiverEdit runs under the menu form's
            // monitor with the connection check flag set.
            if (m_IsRegEdit == false)
            {
                if (m_Receiver.ID == rec.ID)
                {
                    DialogResult ret;
                    ret = m_msg.MessageShowDefault2(this, "受信器接続成功" + "\t\n" + "このIPアドレスで再接続しますか？", "受信器登録",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (ret == DialogResult.Yes)
                    {
                        lblRegStatus.Visible = true;
                        lblRegStatus.StartWatch(500);
                        lblRegStatus.Text = "更新しています";
                        lblRegStatus.ProgressText = "更新しています";

                        p_MenuForm.ThreadingMonitorEnter();
                        try
                        {
                            ReceiverEdit(commdtcp, rec.ID, port, this.ucIPText.IPAddress, lblMACAddr.Text, true);
                        }
                        finally
                        {
                            p_MenuForm.ThreadingMonitorExit();

                            lblRegStatus.Visible = false;
                            lblRegStatus.StopWatch();
                        }
                    }
                }
                else
                {
                    m_msg.MessageShowDefault1(this, "接続した受信器が編集中の受信器と違います。", "受信器登録", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    btnReg2.Enabled = false;
                }
            }

            // After a successful test the inputs are unlocked and btnReg2 is enabled in both
            // modes.
            btnConnTest.Enabled = true;
            btnReg2.Enabled = true;
            this.ucIPText.Enabled = true;
            this.txtPort.Enabled = true;
        }


        /// <summary>
        /// 検索結果「登録」ボタン押下イベント
        /// </summary>
        /// <param name="sender">stirng sender</param>
        /// <param name="e">An System.EventArgs render</param>
        private void btnReg1_Click(object sender, EventArgs e)
        {
            // dgvReceivers allows one selected row, so the loop reads at most one row; with no
            // selection macAddr stays empty and nothing is registered.
            int id = 0;
            string macAddr = string.Empty;
            string ipAddr = string.Empty;
            int port = 0;
            foreach (DataGridViewRow r in dgvReceivers.SelectedRows)
            {
                // The ID cell holds hex text, e.g. "1A2B" → 6699.
                id = Convert.ToInt32(dgvReceivers.Rows[r.Index].Cells["col受信器ID"].Value.ToString(), 16);
                macAddr = dgvReceivers.Rows[r.Index].Cells["colMACアドレス"].Value.ToString();
                ipAddr = dgvReceivers.Rows[r.Index].Cells["colIPアドレス"].Value.ToString();
                port = Convert.ToInt32(dgvReceivers.Rows[r.Index].Cells["colポート"].Value);
            }
            // Rows whose MAC was shorter than 12 characters were listed with an empty MAC cell, so
            // they cannot be registered from here.
            if (macAddr != string.Empty)
            {
                try
                {
                    btnSearch.Enabled = false;
                    btnReg1.Enabled = false;

                    lblSearch.Visible = true;
                    lblSearch.StartWatch(500);
                    lblSearch.Text = "登録しています";
                    lblSearch.ProgressText = "登録しています";

                    // The inner finally releases the monitor before the outer finally restores the
                    // buttons and stops the progress label, whatever ReceiverReg does.
                    p_MenuForm.ThreadingMonitorEnter();
                    try
                    {
                        ComMDTCPIP commdtcp = new ComMDTCPIP(ipAddr, port);
                        ReceiverReg(commdtcp, id, port, ipAddr, macAddr);
                    }
                    finally
                    {
                        p_MenuForm.ThreadingMonitorExit();
                    }
                }
                finally
                {
                    btnSearch.Enabled = true;
                    btnReg1.Enabled = true;

                    lblSearch.Visible = false;
                    lblSearch.StopWatch();
                }
            }
        }


        /// <summary>
        /// 検索結果でない時の「登録」ボタン押下イベント
        /// </summary>
        /// <param name="sender">stirng sender</param>
        /// <param name="e">An System.EventArgs render</param>
        private void btnReg2_Click(object sender, EventArgs e)
        {

            // lblID holds the hex ID written by the connection test in register mode or by Load in
            // edit mode.
            int id = System.Convert.ToInt32(lblID.Text, 16);
            int port = Convert.ToInt32(this.txtPort.Text);

            try
            {
                btnConnTest.Enabled = false;
                btnReg2.Enabled = false;
                this.ucIPText.Enabled = false;
                this.txtPort.Enabled = false;

                // Both branches show the progress label, hold the menu form's monitor, and build a
                // fresh ComMDTCPIP from the current address and port; only the message text and
                // the called method differ.
                if (m_IsRegEdit == true)
                {
                    lblRegStatus.Visible = true;
                    lblRegStatus.StartWatch(500);
                    lblRegStatus.Text = "登録しています";
                    lblRegStatus.ProgressText = "登録しています";

                    p_MenuForm.ThreadingMonitorEnter();
                    try
                    {
                        ComMDTCPIP commdtcp = new ComMDTCPIP(this.ucIPText.IPAddress, port);
                        ReceiverReg(commdtcp, id, port, this.ucIPText.IPAddress, lblMACAddr.Text);
                    }
                    finally
                    {
                        p_MenuForm.ThreadingMonitorExit();
                    }
                }
                else
                {
                    lblRegStatus.Visible = true;
                    lblRegStatus.StartWatch(500);
                    lblRegStatus.Text = "更新しています";
                    lblRegStatus.ProgressText = "更新しています";

                    p_MenuForm.ThreadingMonitorEnter();
                    try
                    {
                        ComMDTCPIP commdtcp = new ComMDTCPIP(this.ucIPText.IPAddress, port);
                        ReceiverEdit(commdtcp, id, port, this.ucIPText.IPAddress, lblMACAddr.Text, true);
                    }
                    finally
                    {
                        p_MenuForm.ThreadingMonitorExit();
                    }
                }
            }
            finally
            {
                btnConnTest.Enabled = true;
                btnReg2.Enabled = true;
                this.ucIPText.Enabled = true;
                this.txtPort.Enabled = true;

                lblRegStatus.Visible = false;
                lblRegStatus.StopWatch();
            }
        }

        #endregion //"ボタン イベント処理メソッド"

        #region "DataGridView イベント処理メソッド"

        /// <summary>
        /// 左リスト選択変更イベント
        /// </summary>
        /// <param name="sender">stirng sender</param>
        /// <param name="e">An System.EventArgs render</param>
        private void dgvSelect_SelectionChanged(object sender, EventArgs e)
        {
            // Takes the row index of the last selected cell; with no selection it stays -1 and
            // neither page changes.
            int col = -1;
            foreach (DataGridViewCell c in dgvSelect.SelectedCells)
            {
                col = c.RowIndex;
            }
            switch (col)
            {
                case 0:
                    panel1.Visible = true;
                    panel2.Visible = false;
                    break;
                case 1:
                    panel1.Visible = false;
                    panel2.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// 右リスト(検索結果)選択変更イベント
        /// </summary>
        /// <param name="sender">stirng sender</param>
        /// <param name="e">An System.EventArgs render</param>
        private void dgvReceivers_SelectionChanged(object sender, EventArgs e)
        {
            // Only reads the selection of dgvSelect into a local value; it changes no state.
            int col = -1;
            foreach (DataGridViewCell c in dgvSelect.SelectedCells)
            {
                col = c.RowIndex;
            }
        }

        #endregion //"DataGridView イベント処理メソッド"

        #region "独自メソッド"

        //---------------------------------
        //受信器登録
        //---------------------------------
        /// <summary>
        /// 受信器登録
        /// </summary>
        /// <param name="commdtcp">ComMDTCPIPインスタンス</param>
        /// <param name="id">受信器ID</param>
        /// <param name="port">ポート番号Text</param>
        /// <param name="stripaddr">IPアドレス</param>
        /// <param name="strmacaddr">MACアドレスLabel</param>
        /// <remarks>名称"ComRegistration_Click"</remarks>
        private void ReceiverReg(AnalysisMD.ComMDTCPIP commdtcp, int id, int port, string stripaddr, string strmacaddr)
        {

            // Rows already registered for this ID, used to reject duplicates.
            DataRow[] dellt;
            string err = string.Empty;

            try
            {
                using (LogDataDb logDb = new LogDataDb())
                {
                    // At most six receivers may be registered: the count 6 or higher is rejected
                    // before any communication.
                    if (m_data.PC.TbRcvReg.Rows.Count >= 6)
                    {
                        m_msg.MessageShowDefault1(this, "６台以上受信器を登録することはできません。", "受信器登録", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        return;
                    }

                    // Matches the ID column against the decimal form of the ID, e.g. 6699 → "受信器ID
                    // = '6699'".
                    dellt = m_data.PC.TbRcvReg.Select("受信器ID = '" + id.ToString() + "'");
                    if (dellt.Length > 0)
                    {
                        m_msg.MessageShowDefault1(this, "この受信器は既に登録されています。", "受信器登録", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    ExTreeNode eNode = new ExTreeNode();
                    ReceiverData rec = new ReceiverData();
                    // The new receiver is numbered after the last entry in m_data.Receiver, e.g. 3
                    // existing entries → ReceiverNo 4; its MAC is stored without dashes, e.g.
                    // "00-11-22-33-44-55" → "001122334455".
                    rec.ReceiverNo = m_data.Receiver.Length + 1;
                    rec.IP = stripaddr;
                    rec.TCPPort = port;
                    rec.MAC = strmacaddr.Replace("-", "");
                    rec.IsNewReg = true;
                    rec.ID = id;
                    eNode.Receiver = rec;

                    // The order is: open the port, check the ID, insert the database row and
                    // reload the table, add the tree node, write the operation history, then send
                    // the parameter settings. An error at any step returns early, and the finally
                    // block then closes the port and reports err.
                    try
                    {
                        err = commdtcp.TcpPortOpen();
                        if (err != string.Empty)
                        {

                            return;
                        }

                        err = commdtcp.ReceiverIDCheck(rec.ID);
                        if (err != string.Empty)
                        {
                            // A "cannot get ID" failure is reported with the security-only message
                            // instead.
                            if (err.IndexOf("受信器IDが取得できません。") >= 0)
                            {
                                err = "この受信器はセキュリティ版アプリケーションソフト専用になっています。";
                            }
                            return;
                        }

                        // The current row count is passed as the last argument, and the table is
                        // reloaded right after so that m_data.PC.TbRcvReg includes the new row.
                        logDb.InsertReceiverRegData(id, strmacaddr.Replace("-", ""), stripaddr, port, m_data.PC.TbRcvReg.Count);

                        m_data.PC.TbRcvReg = logDb.ReadReceiverRegData();

                        string treeErr = p_MenuForm.TreeAddReceiver(commdtcp, eNode, rec, id, false);

                        // treeErr is not copied into err, so a tree failure is reported only
                        // through WatchComErrorLAN and not by the finally message.
                        if (treeErr != string.Empty)
                        {

                            p_MenuForm.WatchComErrorLAN(eNode.Receiver, treeErr);
                            return;
                        }

                        logDb.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName,
                                                   "受信器設定", eNode.Receiver.ID, eNode.Receiver.Name, "受信器登録", string.Empty, string.Empty);

                        err = p_MenuForm.ReceiverParamSetting(commdtcp, rec, false);
                        if (err != string.Empty)
                        {

                            p_MenuForm.WatchComErrorLAN(eNode.Receiver, err);
                            return;
                        }

                    }
                    finally
                    {
                        //通信切断
                        commdtcp.TcpPortClose();

                        if (err != string.Empty)
                        {

                            m_msg.MessageShowDefault1(this, "登録できませんでした。" + "\r\n" + err, "受信器登録", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }

                    // Reached only when every step succeeded. It clears the new-registration flag
                    // and refreshes the main form's global data, list and data reading before
                    // confirming.
                    eNode.Receiver.IsNewReg = false;
                    p_MenuForm.GlobalDataUpdate();
                    p_MenuForm.UpdateItiran(true);
                    p_MenuForm.UpdateDataRead(true);

                    m_msg.MessageShowDefault1(this, "登録しました。", "受信器登録", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }


            }
            catch (Exception ex)
            {
                // Any exception, including one from LogDataDb, is logged and shown; the using
                // block has already disposed logDb.
                m_debug.DebugLog(ex);
                m_msg.MessageShowDefault1(this, "登録できませんでした。" + "\r\n" + ex.Message, "受信器登録", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        //---------------------------------
        //受信器編集
        //---------------------------------
        /// <summary>
        /// 受信器編集
        /// </summary>
        /// <param name="commdtcp">ComMDTCPIPインスタンス</param>
        /// <param name="id">受信器ID</param>
        /// <param name="port">ポート番号Text</param>
        /// <param name="stripaddr">IPアドレス</param>
        /// <param name="macaddr">MACアドレスLabel</param>
        /// <param name="isConn">通信設定確認フラグ</param>
        /// <remarks>名称"ComRegistration_ClickEdit"</remarks>
        private void ReceiverEdit(AnalysisMD.ComMDTCPIP commdtcp, int id, int port, string stripaddr, String macaddr, bool isConn)
        {
            try
            {
                using (LogDataDb logDb = new LogDataDb())
                {

                    DataRow[] dellt;

                    // Looks up the ID in the same way as ReceiverReg; the database row is then
                    // updated with the dash-free MAC, the new IP and the new port.
                    dellt = m_data.PC.TbRcvReg.Select("受信器ID = '" + id.ToString() + "'");

                    if (dellt.Length >= 0)
                    {
                        logDb.UpdateReceiverRegData(id, macaddr.Replace("-", ""), stripaddr, port);
                    }

                    // Reloads the table so that the in-memory copy reflects the update.
                    m_data.PC.TbRcvReg = logDb.ReadReceiverRegData();

                    // The held receiver takes the new address before the tree node is looked up
                    // and the reconnection is made, since both use it.
                    m_Receiver.IP = stripaddr;
                    m_Receiver.TCPPort = port;

                    ExTreeNode eNode;
                    eNode = p_MenuForm.ReceiverNodeSearch(m_Receiver);
                    eNode.Receiver = m_Receiver;

                    string err;

                    // isConn is passed through to the reconnection; an error is shown and the
                    // success message is skipped.
                    err = p_MenuForm.ComReceiverReconnection(commdtcp, m_Receiver, eNode, false, isConn);
                    if (err != string.Empty)
                    {
                        m_msg.MessageShowDefault1(this, "接続できませんでした。" + "\r\n" + err, "受信器編集", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    m_msg.MessageShowDefault1(this, "更新しました。", "受信器編集", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(ex);
                m_msg.MessageShowDefault1(this, "更新できませんでした。" + "\r\n" + ex.Message, "受信器編集", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 受信器UDP受信データ読み込みイベント
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">受信器ブロードキャスト受信データ</param>
        /// <remarks>受信器ブロードキャストからのサーバーメッセージ受信でリスト表示を行う
        /// 名称("ReceiverUdpData")</remarks> 
        private void ReceiverBloadCastData(object sender, ComMDTCPIP.ReceiverUdpEventArgs e )
        {
            // Captured before Invoke so the lambda uses this reply's receiver when it runs on the
            // UI thread.
            ReceiverData _receiver = e.Receiver;

            //Invokeの前が受信スレッド
            this.Invoke(
                    new MethodInvoker(
                        () =>
                            {

                                try
                                {
                                    // Adds a row and fills it by index; the row is always the last
                                    // one because rows are added only here, on the UI thread.
                                    dgvReceivers.Rows.Add();
                                    int idx = dgvReceivers.Rows.Count - 1;
                                    dgvReceivers.Rows[idx].Cells["col受信器ID"].Value = _receiver.ID.ToString("X");
                                    dgvReceivers.Rows[idx].Cells["colIPアドレス"].Value = _receiver.IP;
                                    string mac = string.Empty;
                                    int mi = 0;
                                    // Formats the MAC only when it has at least 12 characters,
                                    // e.g. "001122334455" → "00-11-22-33-44-55"; shorter values
                                    // leave the cell empty.
                                    if (_receiver.MAC.Length >= 12)
                                    {
                                        for (mi = 0; mi < 6; mi++)
                                        {
                                            if (_receiver.MAC.Length >= mi * 2 + 2)
                                            {
                                                if (mi == 5)
                                                {
                                                    mac += _receiver.MAC.Substring(mi * 2, 2);
                                                }
                                                else
                                                {
                                                    mac += _receiver.MAC.Substring(mi * 2, 2) + "-";
                                                }
                                            }
                                        }
                                    }
                                    dgvReceivers.Rows[idx].Cells["colMACアドレス"].Value = mac;
                                    dgvReceivers.Rows[idx].Cells["colポート"].Value = _receiver.TCPPort.ToString();
                                    // Lets the grid repaint between replies; scrolling to the last
                                    // row keeps the newest receiver in view.
                                    Application.DoEvents();
                                    if (dgvReceivers.Rows.Count > 0)
                                    {
                                        dgvReceivers.FirstDisplayedScrollingRowIndex = dgvReceivers.Rows.Count - 1;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failure on one row is logged and does not stop later
                                    // replies from being listed.
                                    m_debug.DebugLog(ex);

                                }
                            }
                    )
            );

        }

        /// <summary>
        /// 受信器ブロード終了通知イベント
        /// </summary>
        /// <remarks>名称("ProdReceiveStop")</remarks> 
        private void BloadCastEnd(object sender, EventArgs e)
        {

            //Invokeの前が受信スレッド
            this.Invoke(
                    new MethodInvoker(
                        () =>
                        {

                            // Undoes the locks set in btnSearch_Click and stops the progress
                            // label, which also allows the form to close again.
                            btnSearch.Enabled = true;
                            btnReg1.Enabled = true;
                            dgvSelect.Enabled = true;

                            lblSearch.Visible = false;
                            lblSearch.StopWatch();

                        }
                    )
            );

        }

        /// <summary>
        /// MACアドレスを整形する
        /// </summary>
        /// <param name="mac">MACアドレス</param>
        /// <returns>整形後のMACアドレス</returns>
        /// <remarks>例：aabbccddffff　→　aa-bb-cc-dd-ff-ff</remarks> 
        private string MACDisplay(string mac)
        {
            // Joins up to six two-character groups with dashes, e.g. "001122334455" →
            // "00-11-22-33-44-55"; a short input such as "0011223" gives "00-11-22-", with a
            // trailing dash after the last full pair.
            string s = string.Empty;
            char[] ch = mac.ToCharArray();
            string ss = string.Empty;
            int i;
            for (i = 0; i < 6; i++)
            {
                if (mac.Length >= i * 2 + 2)
                {
                    ss = mac.Substring(i * 2, 2);
                    if (i != 5)
                    {
                        s += ss + "-";
                    }
                    else
                    {
                        s += ss;
                    }
                }
            }
            return s;
        }

        #endregion //"独自メソッド"

        #region "フォームデザイナ"

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container before the base form's cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnReg2 = new System.Windows.Forms.Button();
            this.label40 = new System.Windows.Forms.Label();
            this.gpReceiver = new System.Windows.Forms.GroupBox();
            this.lblRegStatus = new ExLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lbl = new System.Windows.Forms.Label();
            this.lblMACAddr = new System.Windows.Forms.Label();
            this.lblID = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnConnTest = new System.Windows.Forms.Button();
            this.txtPort = new NumTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ucIPText = new ucIPText();
            this.pnALL = new System.Windows.Forms.Panel();
            this.dgvSelect = new System.Windows.Forms.DataGridView();
            this.colItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnSetting = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabNetwork1 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblSearch = new ExLabel();
            this.btnReg1 = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.dgvReceivers = new System.Windows.Forms.DataGridView();
            this.col受信器ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMACアドレス = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIPアドレス = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colポート = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabNetwork2 = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gpReceiver.SuspendLayout();
            this.pnALL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelect)).BeginInit();
            this.pnSetting.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabNetwork1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReceivers)).BeginInit();
            this.tabNetwork2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnReg2
            // 
            this.btnReg2.Enabled = false;
            this.btnReg2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnReg2.Location = new System.Drawing.Point(248, 203);
            this.btnReg2.Name = "btnReg2";
            this.btnReg2.Size = new System.Drawing.Size(89, 32);
            this.btnReg2.TabIndex = 104;
            this.btnReg2.Text = "登録";
            this.btnReg2.UseVisualStyleBackColor = true;
            this.btnReg2.Click += new System.EventHandler(this.btnReg2_Click);
            // 
            // label40
            // 
            this.label40.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label40.Location = new System.Drawing.Point(16, 127);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(98, 23);
            this.label40.TabIndex = 106;
            this.label40.Text = "IPアドレス";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gpReceiver
            // 
            this.gpReceiver.Controls.Add(this.lblRegStatus);
            this.gpReceiver.Controls.Add(this.label2);
            this.gpReceiver.Controls.Add(this.lblVersion);
            this.gpReceiver.Controls.Add(this.lbl);
            this.gpReceiver.Controls.Add(this.lblMACAddr);
            this.gpReceiver.Controls.Add(this.btnReg2);
            this.gpReceiver.Controls.Add(this.lblID);
            this.gpReceiver.Controls.Add(this.label3);
            this.gpReceiver.Controls.Add(this.btnConnTest);
            this.gpReceiver.Controls.Add(this.txtPort);
            this.gpReceiver.Controls.Add(this.label1);
            this.gpReceiver.Controls.Add(this.label40);
            this.gpReceiver.Controls.Add(this.ucIPText);
            this.gpReceiver.Location = new System.Drawing.Point(44, 28);
            this.gpReceiver.Name = "gpReceiver";
            this.gpReceiver.Size = new System.Drawing.Size(363, 260);
            this.gpReceiver.TabIndex = 108;
            this.gpReceiver.TabStop = false;
            // 
            // lblRegStatus
            // 
            this.lblRegStatus.AutoSize = true;
            this.lblRegStatus.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRegStatus.Location = new System.Drawing.Point(214, 165);
            this.lblRegStatus.Name = "lblRegStatus";
            this.lblRegStatus.ProgressNum = 6;
            this.lblRegStatus.ProgressText = "検索しています";
            this.lblRegStatus.Size = new System.Drawing.Size(84, 13);
            this.lblRegStatus.TabIndex = 110;
            this.lblRegStatus.Text = "登録しています";
            this.lblRegStatus.Visible = false;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(19, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 23);
            this.label2.TabIndex = 212;
            this.label2.Text = "バージョン";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVersion
            // 
            this.lblVersion.BackColor = System.Drawing.Color.White;
            this.lblVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblVersion.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblVersion.Location = new System.Drawing.Point(123, 62);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(214, 23);
            this.lblVersion.TabIndex = 211;
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl
            // 
            this.lbl.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl.Location = new System.Drawing.Point(19, 94);
            this.lbl.Name = "lbl";
            this.lbl.Size = new System.Drawing.Size(95, 23);
            this.lbl.TabIndex = 210;
            this.lbl.Text = "MACアドレス";
            this.lbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMACAddr
            // 
            this.lblMACAddr.BackColor = System.Drawing.Color.White;
            this.lblMACAddr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMACAddr.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMACAddr.Location = new System.Drawing.Point(123, 94);
            this.lblMACAddr.Name = "lblMACAddr";
            this.lblMACAddr.Size = new System.Drawing.Size(214, 23);
            this.lblMACAddr.TabIndex = 210;
            this.lblMACAddr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblID
            // 
            this.lblID.BackColor = System.Drawing.Color.White;
            this.lblID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblID.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblID.Location = new System.Drawing.Point(123, 30);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(214, 23);
            this.lblID.TabIndex = 208;
            this.lblID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(19, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 23);
            this.label3.TabIndex = 207;
            this.label3.Text = "受信器ID";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnConnTest
            // 
            this.btnConnTest.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnConnTest.Location = new System.Drawing.Point(139, 203);
            this.btnConnTest.Name = "btnConnTest";
            this.btnConnTest.Size = new System.Drawing.Size(89, 32);
            this.btnConnTest.TabIndex = 109;
            this.btnConnTest.Text = "接続テスト";
            this.btnConnTest.UseVisualStyleBackColor = true;
            this.btnConnTest.Click += new System.EventHandler(this.btnConnTest_Click);
            // 
            // txtPort
            // 
            this.txtPort.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtPort.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPort.Location = new System.Drawing.Point(123, 160);
            this.txtPort.MaxLength = 5;
            this.txtPort.Name = "txtPort";
            this.txtPort.pMaxNum = 65535D;
            this.txtPort.pMinNum = 1D;
            this.txtPort.Size = new System.Drawing.Size(68, 20);
            this.txtPort.TabIndex = 109;
            this.txtPort.Text = "502";
            this.txtPort.TextChanged += new System.EventHandler(this.txtPort_TextChanged);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(16, 160);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 23);
            this.label1.TabIndex = 108;
            this.label1.Text = "ポート番号";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ucIPText
            // 
            this.ucIPText.BackColor = System.Drawing.Color.White;
            this.ucIPText.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucIPText.IPAddress = "192.168.1.254";
            this.ucIPText.Location = new System.Drawing.Point(123, 130);
            this.ucIPText.MaxOctet1 = 223;
            this.ucIPText.MaxOctet2 = 255;
            this.ucIPText.MaxOctet3 = 255;
            this.ucIPText.MaxOctet4 = 255;
            this.ucIPText.MinOctet1 = 1;
            this.ucIPText.MinOctet2 = 0;
            this.ucIPText.MinOctet3 = 0;
            this.ucIPText.MinOctet4 = 0;
            this.ucIPText.Name = "ucIPText";
            this.ucIPText.Size = new System.Drawing.Size(143, 20);
            this.ucIPText.SpacePermit = true;
            this.ucIPText.TabIndex = 213;
            // 
            // pnALL
            // 
            this.pnALL.Controls.Add(this.dgvSelect);
            this.pnALL.Controls.Add(this.pnSetting);
            this.pnALL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnALL.Location = new System.Drawing.Point(0, 0);
            this.pnALL.Name = "pnALL";
            this.pnALL.Size = new System.Drawing.Size(635, 499);
            this.pnALL.TabIndex = 142;
            // 
            // dgvSelect
            // 
            this.dgvSelect.AllowUserToAddRows = false;
            this.dgvSelect.AllowUserToDeleteRows = false;
            this.dgvSelect.AllowUserToResizeColumns = false;
            this.dgvSelect.AllowUserToResizeRows = false;
            this.dgvSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvSelect.BackgroundColor = System.Drawing.Color.White;
            this.dgvSelect.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSelect.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSelect.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSelect.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colItem});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSelect.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSelect.GridColor = System.Drawing.Color.White;
            this.dgvSelect.Location = new System.Drawing.Point(0, 0);
            this.dgvSelect.MultiSelect = false;
            this.dgvSelect.Name = "dgvSelect";
            this.dgvSelect.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSelect.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSelect.RowHeadersVisible = false;
            this.dgvSelect.RowTemplate.Height = 45;
            this.dgvSelect.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvSelect.Size = new System.Drawing.Size(149, 499);
            this.dgvSelect.TabIndex = 141;
            this.dgvSelect.SelectionChanged += new System.EventHandler(this.dgvSelect_SelectionChanged);
            // 
            // colItem
            // 
            this.colItem.HeaderText = "項目";
            this.colItem.Name = "colItem";
            this.colItem.ReadOnly = true;
            this.colItem.Width = 146;
            // 
            // pnSetting
            // 
            this.pnSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnSetting.BackColor = System.Drawing.Color.White;
            this.pnSetting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnSetting.Controls.Add(this.tabControl1);
            this.pnSetting.Location = new System.Drawing.Point(147, 0);
            this.pnSetting.Name = "pnSetting";
            this.pnSetting.Size = new System.Drawing.Size(486, 501);
            this.pnSetting.TabIndex = 138;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabNetwork1);
            this.tabControl1.Controls.Add(this.tabNetwork2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(484, 499);
            this.tabControl1.TabIndex = 141;
            // 
            // tabNetwork1
            // 
            this.tabNetwork1.Controls.Add(this.panel1);
            this.tabNetwork1.Location = new System.Drawing.Point(4, 22);
            this.tabNetwork1.Name = "tabNetwork1";
            this.tabNetwork1.Size = new System.Drawing.Size(476, 473);
            this.tabNetwork1.TabIndex = 5;
            this.tabNetwork1.Text = "受信器検索登録";
            this.tabNetwork1.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblSearch);
            this.panel1.Controls.Add(this.btnReg1);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.dgvReceivers);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(476, 473);
            this.panel1.TabIndex = 0;
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSearch.Location = new System.Drawing.Point(131, 36);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.ProgressNum = 6;
            this.lblSearch.ProgressText = "検索しています";
            this.lblSearch.Size = new System.Drawing.Size(84, 13);
            this.lblSearch.TabIndex = 109;
            this.lblSearch.Text = "検索しています";
            this.lblSearch.Visible = false;
            // 
            // btnReg1
            // 
            this.btnReg1.Enabled = false;
            this.btnReg1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnReg1.Location = new System.Drawing.Point(369, 26);
            this.btnReg1.Name = "btnReg1";
            this.btnReg1.Size = new System.Drawing.Size(89, 32);
            this.btnReg1.TabIndex = 108;
            this.btnReg1.Text = "登録";
            this.btnReg1.UseVisualStyleBackColor = true;
            this.btnReg1.Click += new System.EventHandler(this.btnReg1_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSearch.Location = new System.Drawing.Point(22, 27);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(89, 31);
            this.btnSearch.TabIndex = 107;
            this.btnSearch.Text = "検索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dgvReceivers
            // 
            this.dgvReceivers.AllowUserToAddRows = false;
            this.dgvReceivers.AllowUserToDeleteRows = false;
            this.dgvReceivers.AllowUserToResizeColumns = false;
            this.dgvReceivers.AllowUserToResizeRows = false;
            this.dgvReceivers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvReceivers.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvReceivers.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvReceivers.ColumnHeadersHeight = 25;
            this.dgvReceivers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvReceivers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col受信器ID,
            this.colMACアドレス,
            this.colIPアドレス,
            this.colポート});
            this.dgvReceivers.EnableHeadersVisualStyles = false;
            this.dgvReceivers.Location = new System.Drawing.Point(3, 64);
            this.dgvReceivers.MultiSelect = false;
            this.dgvReceivers.Name = "dgvReceivers";
            this.dgvReceivers.RowHeadersVisible = false;
            this.dgvReceivers.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvReceivers.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvReceivers.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvReceivers.RowTemplate.Height = 23;
            this.dgvReceivers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvReceivers.Size = new System.Drawing.Size(470, 406);
            this.dgvReceivers.TabIndex = 105;
            this.dgvReceivers.SelectionChanged += new System.EventHandler(this.dgvReceivers_SelectionChanged);
            // 
            // col受信器ID
            // 
            this.col受信器ID.HeaderText = "受信器ID";
            this.col受信器ID.Name = "col受信器ID";
            this.col受信器ID.ReadOnly = true;
            this.col受信器ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colMACアドレス
            // 
            this.colMACアドレス.HeaderText = "MACアドレス";
            this.colMACアドレス.Name = "colMACアドレス";
            this.colMACアドレス.ReadOnly = true;
            this.colMACアドレス.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMACアドレス.Width = 150;
            // 
            // colIPアドレス
            // 
            this.colIPアドレス.HeaderText = "IPアドレス";
            this.colIPアドレス.MaxInputLength = 12;
            this.colIPアドレス.Name = "colIPアドレス";
            this.colIPアドレス.ReadOnly = true;
            this.colIPアドレス.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colIPアドレス.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colポート
            // 
            this.colポート.HeaderText = "ポート";
            this.colポート.Name = "colポート";
            this.colポート.ReadOnly = true;
            this.colポート.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colポート.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tabNetwork2
            // 
            this.tabNetwork2.Controls.Add(this.panel2);
            this.tabNetwork2.Location = new System.Drawing.Point(4, 22);
            this.tabNetwork2.Name = "tabNetwork2";
            this.tabNetwork2.Size = new System.Drawing.Size(476, 473);
            this.tabNetwork2.TabIndex = 6;
            this.tabNetwork2.Text = "受信器手動登録";
            this.tabNetwork2.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gpReceiver);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(476, 473);
            this.panel2.TabIndex = 0;
            // 
            // frmReceiverReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(635, 499);
            this.Controls.Add(this.pnALL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReceiverReg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "受信器登録";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmReceiverReg_FormClosing);
            this.Load += new System.EventHandler(this.frmReceiverReg_Load);
            this.gpReceiver.ResumeLayout(false);
            this.gpReceiver.PerformLayout();
            this.pnALL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelect)).EndInit();
            this.pnSetting.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabNetwork1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReceivers)).EndInit();
            this.tabNetwork2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion //"フォームデザイナ"

    }
}
