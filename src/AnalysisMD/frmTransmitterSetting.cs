/*
 * Lets the user view and edit one transmitter's settings, in one of two modes chosen by IsAllMode
 * before the form loads. In individual mode, Shown calls TransmitterSettingLANRead, which reserves
 * the receiver with p_MenuForm.ComWait and sends a settings-read trigger and a status read through
 * p_ComMdTCPIP. It then waits with FlagWaitLAN, reserves the receiver again, reads the full data
 * into m_transmitter and fills the controls with SetControl; Write hands off to
 * TransmitterSettingLANWrite. In all mode nothing is read from the device: the controls are filled
 * from the passed-in m_transmitter, and Write validates, copies the controls back with
 * SetTransmitter, saves the scaling through LogDataDb and closes. While m_closeform is false,
 * FormClosing refuses to close, and each read keeps it false until it finishes.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AnalysisMD.ctl;

namespace AnalysisMD
{
    /// <summary>送信器設定</summary>
    public partial class frmTransmitterSetting : ctl.ChildForm
    {
        /// <summary>
        /// The transmitter being edited. In individual mode TransmitterDataRead fills it; in all
        /// mode the caller supplies it through Transmitter and SetTransmitter writes the edited
        /// values back into it.
        /// </summary>
        private TransmitterData m_transmitter = new TransmitterData();
        /// <summary>
        /// Receiver the transmitter is reached through. It is the key passed to ComWait/ComEnd to
        /// reserve and release communication, and its Transmitter array is handed to StatusRead.
        /// </summary>
        private ReceiverData m_Receiver = new ReceiverData();
        /// <summary>
        /// Before an all-mode write this receives a clone of m_transmitter, unless m_iswritetimeout
        /// is set. After each successful settings-read wait it is reset to a new empty
        /// TransmitterData.
        /// </summary>
        private TransmitterData m_backTransmitter = new TransmitterData();
        /// <summary>
        /// Day-of-week bit flags, one bit per day from Sunday 0x01 to Saturday 0x40; OR-ing all
        /// seven gives 0x7F.
        /// </summary>
        private const int SUNDAY = 0x01;      // 日曜日
        private const int MONDAY = 0x02;      // 月曜日 
        private const int TUESDAY = 0x04;     // 火曜日
        private const int WEDNESDAY = 0x08;   // 水曜日 
        private const int THURSDAY = 0x10;    // 木曜日 
        private const int FRIDAY = 0x20;      // 金曜日 
        private const int SATURDAY = 0x40;    // 土曜日

        /// <summary>
        /// Must be set before Load runs, because Load, Shown, Write, Cancel and both decimal combo
        /// handlers branch on it.
        /// </summary>
        private bool m_isAllMode = false;
        public bool IsAllMode
        {
            get { return m_isAllMode; }
            set { m_isAllMode = value; }
        }

        private String m_chkusername = String.Empty;
        private String m_chkupassward = String.Empty;
        private String m_initsmapling = String.Empty;
        private GroupData[] m_group;

        /// <summary>
        /// Set true after a successful LAN read or an all-mode write; FormClosing turns it into
        /// DialogResult.OK so the caller can tell that tree data changed.
        /// </summary>
        private bool m_isTreeupdate;

        /// <summary>
        /// Load reads IsEngineering from it to decide whether the engineering row is added, and
        /// TransmitterDataRead receives it.
        /// </summary>
        private PCData m_PC;
        private UserData m_user;
        private int m_terminallevel;         //20120821 ターミナル権限

        /// <summary>
        /// Set by the Cancel button and by FormClosing. When the settings-read wait fails, it
        /// decides whether the status shows CANCEL or the form is simply made closable.
        /// </summary>
        private bool m_cancel;
        /// <summary>
        /// When true, the Cancel button asks for confirmation before cancelling.
        /// </summary>
        private bool m_issettingwrite;
        /// <summary>
        /// Cleared after every successful read wait; while it is true, an all-mode write keeps the
        /// existing m_backTransmitter instead of taking a new clone.
        /// </summary>
        private bool m_iswritetimeout;

        /// <summary>
        /// x1/x2/y1/y2 are decimal fields separate from the txtx1/txtx2/txty1/txty2 text boxes used
        /// by the scaling handlers.
        /// </summary>
        private decimal x1;
        private decimal x2;
        private decimal y1;
        private decimal y2;

        /// <summary>送信器名称プロパティ</summary>
        public string pName
        {
            get
            {
                return this.lblName.Text;
            }
            set
            {
                this.lblName.Text = value;
            }
        }

        /// <summary>送信器番号プロパティ</summary>
        public int pID
        {
            get
            {
                // lblID shows the number in uppercase hex, so the getter parses it base 16; for
                // example 255 is displayed as "FF" and read back as 255.
                return Convert.ToInt32(this.lblID.Text, 16);
            }
            set
            {
                this.lblID.Text = value.ToString("X");
            }
        }

        /// <summary>グループ名プロパティ</summary>
        public string pGroup
        {
            get
            {
                return this.lblGroup.Text;
            }
            set
            {
                this.lblGroup.Text = value;
            }
        }

        /// <summary>グループ設定情報プロパティ</summary>
        public GroupData[] Group
        {
            set
            {
                this.m_group = value;
            }
        }

        /// <summary>ツリー更新情報プロパティ</summary>
        public bool p_isTreeupdate
        {
            get
            {
                return this.m_isTreeupdate;
            }
            set
            {
                this.m_isTreeupdate = value;
            }
        }

        /// <summary>PC設定情報プロパティ</summary>
        public PCData PC
        {
            get { return m_PC; }
            // Stores value.Clone() rather than the passed object; a null value throws
            // NullReferenceException here.
            set { m_PC = value.Clone(); }
        }

        /// <summary>ユーザー権限情報プロパティ</summary>
        public UserData User
        {
            get { return this.m_user; }
            set { this.m_user = value; }
        }

        /// <summary>ターミナル情報プロパティ</summary>
        public int TerminalLevel
        {
            get { return this.m_terminallevel; }
            set { this.m_terminallevel = value; }
        }

        /// <summary>送信器情報プロパティ</summary>
        public TransmitterData Transmitter
        {
            get { return m_transmitter; }
            set { m_transmitter = value; }
        }

        /// <summary>受信器情報プロパティ</summary>
        public ReceiverData Receiver
        {
            // Write-only: the form uses the receiver only for communication and never hands it
            // back.
            set { m_Receiver = value; }
        }
        /// <summary>
        /// Closing is blocked while this is false. A LAN read sets it false at the start and true
        /// again when the first reservation fails, when the wait fails without cancel, or when the
        /// read succeeds; the Cancel button and all-mode Shown and Write also set it true.
        /// </summary>
        private bool m_closeform;
        public bool IsCloseForm
        {
            get
            {
                return m_closeform;
            }
            set
            {
                m_closeform = value;
            }
        }
        public frmTransmitterSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// WM_QUERYENDSESSION (0x0011) is the Windows message sent when the user session is ending.
        /// </summary>
        const int WM_QUERYENDSESSION = 0x0011;
        private bool m_systemShutdown;
        /// <summary>ユーザーメッセージ</summary>
        /// <param name="m"></param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            try
            {
                // Only the session-end message is checked. Recording it lets FormClosing skip its
                // m_closeform check, so a form busy communicating does not block Windows shutdown.
                switch (m.Msg)
                {
                    case WM_QUERYENDSESSION:
                        this.m_systemShutdown = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                this.m_debug.DebugLog("WndProc", ex);
            }
            // Runs after the switch even if logging threw, so every message still gets default
            // processing.
            base.WndProc(ref m);
        }

        /// <summary>フォーム初期処理</summary>
        private void frmTransmitterSetting_Load(object sender, EventArgs e)
        {            
            // m_msg dialogs are owned by this form; Load assigns this again at its end.
            m_msg.p_Ownerform = this;

            //1.パネル表示状態リセット
            Panel[] pn = { pnLog, pnScaling, pnCH1, pnCH2, pnVolt1, pnVolt2, pnWarning, pnHidden };

            for (int cnt = 0; cnt < pn.Length; cnt++)
            {
                // Every panel is moved into pnSetting and hidden, so they share one display area;
                // afterwards only pnLog, index 0, is shown.
                pn[cnt].Parent = this.pnSetting;
                pn[cnt].Visible = false;
            }
            
            pn[0].Visible = true;

            // tabControl1 stays hidden; its pages are not used for display, and the panels are
            // shown inside pnSetting instead.
            this.tabControl1.Visible = false;

            //2.選択リストボックス設定
            this.dgvSelect.ColumnHeadersVisible = false;
            // Rows are added in a fixed order so that row index equals the case in
            // SelectionChanged. 0 is basic, 1 scaling, 2/3 are CH1/CH2 (or temperature/humidity in
            // all mode), 4 voltage, 5 scaling value, 6 "その他設定" (shown through pnWarning) and 7
            // engineering (pnHidden).
            this.dgvSelect.Rows.Add(new object[] { "基本設定" });
            this.dgvSelect.Rows.Add(new object[] { "スケーリング設定" });
            // All mode works on data supplied by the caller, so the read button is hidden, a
            // caution label is shown and Cancel reads "ツリーに戻る" from the start.
            if (m_isAllMode)	//オールモード
            {
                btnRead.Visible = false;
                this.dgvSelect.Rows.Add(new object[] { "温度" });
                this.dgvSelect.Rows.Add(new object[] { "湿度" });
                lblCaution.Visible = true;
                panel1.Visible = false;
                panel2.Visible = true;
                btnCancel.Text = "ツリーに戻る";
            }
            else
            {
                this.dgvSelect.Rows.Add(new object[] { "CH1" });
                this.dgvSelect.Rows.Add(new object[] { "CH2" });
                lblCaution.Visible = false;
                panel1.Visible = true;
                panel2.Visible = false;
            }
            this.dgvSelect.Rows.Add(new object[] { "電圧" });
            this.dgvSelect.Rows.Add(new object[] { "スケーリング値" });
            this.dgvSelect.Rows.Add(new object[] { "その他設定" });
            // Rows 1, 4 and 5 are hidden rather than left out, so the later rows keep the indexes
            // SelectionChanged expects.
            this.dgvSelect.Rows[1].Visible = false; //スケーリング
            this.dgvSelect.Rows[4].Visible = false;
            this.dgvSelect.Rows[5].Visible = false;
            // Status display starts in the communicating state, before Shown decides whether a
            // read happens.
            ComStatus(StatusCom.COMMUNICATION);

            // When present, the engineering row is appended last, giving it index 7, which shows
            // pnHidden.
            if (m_PC.IsEngineering)
            {
                //エンジニアリングメニュー設定
                this.dgvSelect.Rows.Add(new object[] { "エンジニアリング" });
            }

            // ID recorded before any read. If TransmitterDataRead leaves a different ID in
            // m_transmitter, the read restores this value and shows a timeout.
            this.m_backTransmitterID = this.m_transmitter.ID;
            m_msg.p_Ownerform = this;
            
        }
        private int m_backTransmitterID;
        /// <summary>選択リストボックス変更処理</summary>
        private void dgvSelect_SelectionChanged(object sender, EventArgs e)
        {
            // With several cells selected, the last one in SelectedCells decides. With none, index
            // stays -1, the default case runs and panel visibility is left unchanged.
            int index = -1;
            foreach (DataGridViewCell cell in this.dgvSelect.SelectedCells)
            {
                index = cell.RowIndex;
            }

            // Each case shows exactly one of the eight panels and hides the other seven.
            switch (index)
            {
                case 0:     //基本設定
                    pnLog.Visible = true;
                    pnScaling.Visible = false;
                    pnCH1.Visible = false;
                    pnCH2.Visible = false;
                    pnVolt1.Visible = false;
                    pnVolt2.Visible = false;
                    pnWarning.Visible = false;
                    pnHidden.Visible = false;
                    break;
                case 1:     //スケーリング設定
                    pnLog.Visible = false;
                    pnScaling.Visible = true;
                    pnCH1.Visible = false;
                    pnCH2.Visible = false;
                    pnVolt1.Visible = false;
                    pnVolt2.Visible = false;
                    pnWarning.Visible = false;
                    pnHidden.Visible = false;
                    break;
                case 2:     //CH1
                    pnLog.Visible = false;
                    pnScaling.Visible = false;
                    pnCH1.Visible = true;
                    pnCH2.Visible = false;
                    pnVolt1.Visible = false;
                    pnVolt2.Visible = false;
                    pnWarning.Visible = false;
                    pnHidden.Visible = false;
                    break;
                case 3:     //CH2
                    pnLog.Visible = false;
                    pnScaling.Visible = false;
                    pnCH1.Visible = false;
                    pnCH2.Visible = true;
                    pnVolt1.Visible = false;
                    pnVolt2.Visible = false;
                    pnWarning.Visible = false;
                    pnHidden.Visible = false;
                    break;
                case 4:     //電圧
                    pnLog.Visible = false;
                    pnScaling.Visible = false;
                    pnCH1.Visible = false;
                    pnCH2.Visible = false;
                    pnVolt1.Visible = true;
                    pnVolt2.Visible = false;
                    pnWarning.Visible = false;
                    pnHidden.Visible = false;
                    break;
                case 5:     //スケーリング値
                    pnLog.Visible = false;
                    pnScaling.Visible = false;
                    pnCH1.Visible = false;
                    pnCH2.Visible = false;
                    pnVolt1.Visible = false;
                    pnVolt2.Visible = true;
                    pnWarning.Visible = false;
                    pnHidden.Visible = false;
                    break;
                case 6:     //注意警報
                    pnLog.Visible = false;
                    pnScaling.Visible = false;
                    pnCH1.Visible = false;
                    pnCH2.Visible = false;
                    pnVolt1.Visible = false;
                    pnVolt2.Visible = false;
                    pnWarning.Visible = true;
                    pnHidden.Visible = false;
                    break;
                case 7:     //非表示
                    pnLog.Visible = false;
                    pnScaling.Visible = false;
                    pnCH1.Visible = false;
                    pnCH2.Visible = false;
                    pnVolt1.Visible = false;
                    pnVolt2.Visible = false;
                    pnWarning.Visible = false;

                    pnHidden.Visible = true;
                    break;
                default:
                    break;
            }
        }

        private void dgvSelect_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits a pending cell edit at once, so a change in the grid takes effect without
            // waiting for the cell to lose focus.
            if (this.dgvSelect.IsCurrentCellDirty == true)
            {
                this.dgvSelect.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>選択リストボックス変更処理</summary>
        private void dgvSelect_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Uses its own row mapping for rows 0–3 and switches only pnLog, pnCH1, pnCH2 and
            // pnWarning; the other four panels keep whatever visibility SelectionChanged gave
            // them.
            switch (e.RowIndex)
            {
                case 0:     //フィールド入力機器名称設定
                    this.pnLog.Visible = true;
                    this.pnCH1.Visible = false;
                    this.pnCH2.Visible = false;
                    this.pnWarning.Visible = false;
                    break;
                case 1:     //CH1アナログ入力設定
                    this.pnLog.Visible = false;
                    this.pnCH1.Visible = true;
                    this.pnCH2.Visible = false;
                    this.pnWarning.Visible = false;
                    break;
                case 2:     //CH2アナログ入力設定
                    this.pnLog.Visible = false;
                    this.pnCH1.Visible = false;
                    this.pnCH2.Visible = true;
                    this.pnWarning.Visible = false;
                    break;
                case 3:
                    this.pnLog.Visible = false;
                    this.pnCH1.Visible = false;
                    this.pnCH2.Visible = false;
                    this.pnWarning.Visible = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>フォーム表示処理</summary>
        private void frmTransmitterSetting_Shown(object sender, EventArgs e)
        {
            //20110313 個別・オールモード時処理を分ける
            if (m_isAllMode)
            {
                // All mode: the controls are filled straight from the caller's m_transmitter.
                // Version and status widgets are hidden, and the form can be closed at once since
                // no communication runs.
                SetControl(this.m_transmitter);
                lblVersioTitle.Visible = false;
                lblVersion.Visible = false;
                lblStatus.Visible = false;
                this.progSetting.Visible = false;
                m_closeform = true;
            }
            else
            {
                // Individual mode: the device is read every time the form is shown, and the form
                // cannot be closed until that read lets it.
                TransmitterSettingLANRead();
            }
        }

        /// <summary>フォームクローズ処理</summary>
        private void frmTransmitterSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // During a session end, return without cancelling and without changing DialogResult,
            // so shutdown proceeds.
            if (this.m_systemShutdown)
            {
                return;
            }
            if (!m_closeform)
            {
                // Closing is refused while a read is still in progress.
                e.Cancel = true;
                return; 
            }
            
            // Marked as cancelled, the same as the Cancel button.
            this.m_cancel = true;
            // OK tells the caller the tree needs refreshing; Cancel means nothing was read or
            // written.
            if (this.m_isTreeupdate)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void chkWatchAlways_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>常時チェックボックス変更イベント処理（期間中表示エリア使用可否）</summary>
        private void rdoWatchAlways_CheckedChanged(object sender, EventArgs e)
        {
            // With "always" selected the monitoring period does not apply, so its panel is
            // disabled; choosing the period radio enables it.
            if (rdoWatchAlways.Checked)
            {
                this.pnPeriod.Enabled = false;
            }
            else
            {
                this.pnPeriod.Enabled = true;
            }
        }

        private void rdoPeriod_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>フィールド入力機器設定読込ボタン押下処理</summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            // Same read as at startup; the result overwrites the current control values through
            // SetControl.
            TransmitterSettingLANRead();
        }

        /// <summary>フィールド入力機器設定送信器への書込みボタン押下処理</summary>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            //20110313 オールモード時書き込みを分ける。
            if (m_isAllMode)
            {
                // All-mode checks run in order: scaling limits (only when scaling is on), warning
                // data, sampling points, then overall consistency. The first failure returns and
                // leaves the form open with nothing applied.
                if (this.chkScaling.Checked == true)
                {
                    if (!ABlimit())
                    { return; }
                    if (!ScalingDatalimit())
                    { return; }
                }
                //警報データのチェック
                if (!WarningDataCheck())
                { return; }

                //20120709 サンプリングチェック追加
                if (!SamplingPointCheck())
                { return; }

                if (!DataCheck())
                {
                    m_msg.MessageShowDefault1(this,"設定するパラメーターに矛盾があります。\r\nパラメーターを確認してください。", "送信器設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Backup taken before SetTransmitter changes m_transmitter; while a write timeout
                // is flagged, the earlier backup is kept.
                if (!this.m_iswritetimeout)
                {
                    m_backTransmitter = this.m_transmitter.Clone();
                }

                //設定更新
                SetTransmitter();
                //スケーリング
                LogDataDb dbLog = new LogDataDb();
                // Scaling is stored in the log database by transmitter ID; Convert.ToSingle throws
                // FormatException if either x text is not a number.
                dbLog.UpdateScaring(this.m_transmitter.ID, Convert.ToSingle(txtx1.Text), Convert.ToSingle(txtx2.Text));

                // Marks the tree for refresh and allows the close that follows, so FormClosing
                // returns DialogResult.OK.
                m_isTreeupdate = true;
                m_closeform = true;
                Close();
            }
            else
            {
                // Individual mode writes to the device over LAN instead of changing data locally.
                TransmitterSettingLANWrite();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Confirmation is asked only while a settings write is flagged; choosing Cancel in the
            // dialog keeps the form as it was.
            if (m_issettingwrite)
            {
                DialogResult dres = m_msg.MessageShowDefault2(this, "送信器設定をキャンセルしますか？\n設定内容が反映されない可能性があります。\nキャンセル後は設定読み込みにより送信器設定の確認を行ってください。", "送信器設定",MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if(dres == DialogResult.Cancel)
                    return;
            }

            // Disabled so the button cannot be pressed again while the receiver is being reserved
            // and the cancel trigger is sent.
            btnCancel.Enabled = false;
            //2011/04/01 キャンセルボタン押下時処理修正
            this.m_cancel = true;

            if (!m_isAllMode)
            {
                // The cancel trigger needs the receiver reserved. If ComWait fails, the method
                // returns before sending it and before m_closeform is set.
                bool rtn = this.p_MenuForm.ComWait(this.m_Receiver);
                if (!rtn)
                {
                    return;
                }
                try
                {
                    // CancelTrigger(3) runs inside try/finally so ComEnd releases the receiver
                    // even when sending throws.
                    this.p_ComMdTCPIP.CancelTrigger(3);
                }
                finally
                {
                    this.p_MenuForm.ComEnd(m_Receiver);
                }
            }

            this.m_closeform = true;
            // The form closes only when the button already reads "ツリーに戻る" (all mode, or after a
            // read ended). While it reads "キャンセル", the form just becomes closable and stays open.
            if (btnCancel.Text == "ツリーに戻る")
            {
                Close();
            }
            btnCancel.Enabled = true;
        }

        private void cmbSampling_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a sampling value different from the one last read sets cmbStartStop to index
            // 1.
            if (cmbSampling.Text != this.m_transmitter.Sampling.Text)
            {
                this.cmbStartStop.SelectedIndex = 1;
            }
        }

        private void cmbDecimal_SelectedIndexChanged(object sender, EventArgs e)
        {
            //多チャンネル対応修正
            if (m_transmitter.Type == (int)STYPE.HT_8A_P || m_transmitter.Type == (int)STYPE.HT_8AR || m_isAllMode)
            {
                // Convert.ToInt32 on the combo text throws FormatException if the text is not a
                // number.
                int decLength = Convert.ToInt32(this.cmbDecimal.Text);

                ucCH ch = new ucCH();
                if (m_isAllMode)
                {
                    ch = this.ucCH2;
                }
                else
                {
                    ch = this.ucCH1;
                }

                // "0" turns decimal input off; any other value turns it on with that many digits,
                // so "2" allows two decimal places.
                if (cmbDecimal.Text == "0")
                {
                    ch.txtHiHi.pDecimal = false;
                    ch.txtHi.pDecimal = false;
                    ch.txtLow.pDecimal = false;
                    ch.txtLowLow.pDecimal = false;
                    ch.txtUpDev.pDecimal = false;
                    ch.txtDownDev.pDecimal = false;
                    ch.txtOffset.pDecimal = false;
                }
                else
                {
                    ch.txtHiHi.pDecimal = true;
                    ch.txtHi.pDecimal = true;
                    ch.txtLow.pDecimal = true;
                    ch.txtLowLow.pDecimal = true;
                    ch.txtUpDev.pDecimal = true;
                    ch.txtDownDev.pDecimal = true;
                    ch.txtOffset.pDecimal = true;
                }

                // The length is set before FormatPrepares so each box reformats its current value
                // with the new number of digits.
                ch.txtHiHi.pDecimalLength = decLength;
                ch.txtHi.pDecimalLength = decLength;
                ch.txtLow.pDecimalLength = decLength;
                ch.txtLowLow.pDecimalLength = decLength;
                ch.txtUpDev.pDecimalLength = decLength;
                ch.txtDownDev.pDecimalLength = decLength;
                ch.txtOffset.pDecimalLength = decLength;

                ch.txtHiHi.FormatPrepares();
                ch.txtHi.FormatPrepares();
                ch.txtLow.FormatPrepares();
                ch.txtLowLow.FormatPrepares();
                ch.txtUpDev.FormatPrepares();
                ch.txtDownDev.FormatPrepares();
                ch.txtOffset.FormatPrepares();
            }
        }

        /// <summary>計測機器設定編集画面を開始時間を弄った時に終了時間と逆転しないように</summary>
        private void dtKansiStart_LostFocus(Object sender, EventArgs e)
        {
            // Only hour and minute are compared. If start equals end, end moves forward one
            // minute, so 08:00–08:00 becomes 08:00–08:01; at 23:59 the date part rolls over, but
            // since only the time is compared the result is still 00:00.
            if (dtKansiStart.Value.Hour == dtKansiEnd.Value.Hour && dtKansiStart.Value.Minute == dtKansiEnd.Value.Minute)
            {
                dtKansiEnd.Value = dtKansiEnd.Value.AddMinutes(1);
            }
        }

        /// <summary>計測機器設定編集画面を終了時間を弄った時に開始時間と同じにならないように</summary>
        private void dtKansiEnd_LostFocus(Object sender, EventArgs e)
        {
            // Same rule as for the start picker: on equal times it is again the end time that
            // moves forward by one minute.
            if (dtKansiStart.Value.Hour == dtKansiEnd.Value.Hour && dtKansiStart.Value.Minute == dtKansiEnd.Value.Minute)
            {
                dtKansiEnd.Value = dtKansiEnd.Value.AddMinutes(1);
            }
        }

        /// <summary>毎日ボタン押下時処理</summary>
        private void btneveryday_Click(object sender, EventArgs e)
        {
            // Checks all seven days; the unchecking button below clears the same seven boxes.
            chkSunday.Checked = true;
            chkMonday.Checked = true;
            chkTuesday.Checked = true;
            chkWednesday.Checked = true;
            chkThursday.Checked = true;
            chkFriday.Checked = true;
            chkSaturday.Checked = true;
        }

        /// <summary>解除ボタン押下時処理</summary>
        private void btnnowatch_Click(object sender, EventArgs e)
        {
            chkSunday.Checked = false;
            chkMonday.Checked = false;
            chkTuesday.Checked = false;
            chkWednesday.Checked = false;
            chkThursday.Checked = false;
            chkFriday.Checked = false;
            chkSaturday.Checked = false;
        }

        #region DrawSubItem

        private void lstSelect_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // Owner-drawn list item: selected items get a pink background, the others light blue,
            // and the default text is then drawn on top.
            if (e.Item.Selected == true)
            {
                e.Graphics.FillRectangle(System.Drawing.Brushes.Pink, e.Bounds);
            }
            else
            {
                e.Graphics.FillRectangle(System.Drawing.Brushes.LightBlue, e.Bounds);
            }
            e.DrawText();
        }
        #endregion

        private void txtScalingUnit_KeyPress(object sender, KeyPressEventArgs e)
        {
            //カンマ区切り使用不可
            if (e.KeyChar == ',')
            {
                e.Handled = true;
                return;
            }

            //Shift-JIS以外の文字が入力されたら
            if (IsNotShiftJis(e.KeyChar.ToString()) == true)
            {
                //入力をキャンセルする
                e.Handled = true;
            }
        }
        private bool IsNotShiftJis(string checkString)
        {
            //文字列をShift-JISのバイト配列に変換し、
            //それを再度Unicodeの文字列に戻す   
            byte[] sjisBytes = Encoding.GetEncoding("shift_jis").GetBytes(checkString);
            string sjisString = Encoding.GetEncoding("shift_jis").GetString(sjisBytes);
            //変換後の文字列と比較して、値が違っていたら
            //Shift-JISに変換できない文字である
            return (checkString != sjisString);
        }

        private void chkScaling_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling scaling only triggers ScalingSelect; the checkbox state is read again at
            // write time.
            ScalingSelect();
        }

        private void cmbScalingDecimal_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Scaling decimals apply to the y points and to the alarm boxes of ucCHVolt2 in all
            // mode or ucCH2 otherwise; the offset box is not changed here. Convert.ToInt32 throws
            // if the combo text is not a number.
            int decLength = Convert.ToInt32(this.cmbScalingDecimal.Text);

            ucCH ch = new ucCH();

            if (m_isAllMode)
            {
                ch = this.ucCHVolt2;
            }
            else
            {
                ch = ucCH2;
            }

            // "0" turns decimal input off for the y boxes and the alarm boxes; any other digit
            // count turns it on.
            if (cmbScalingDecimal.Text == "0")
            {
                txty1.pDecimal = false;
                txty2.pDecimal = false;
                ch.txtHiHi.pDecimal = false;
                ch.txtHi.pDecimal = false;
                ch.txtLow.pDecimal = false;
                ch.txtLowLow.pDecimal = false;
                ch.txtUpDev.pDecimal = false;
                ch.txtDownDev.pDecimal = false;
            }
            else
            {
                txty1.pDecimal = true;
                txty2.pDecimal = true;
                ch.txtHiHi.pDecimal = true;
                ch.txtHi.pDecimal = true;
                ch.txtLow.pDecimal = true;
                ch.txtLowLow.pDecimal = true;
                ch.txtUpDev.pDecimal = true;
                ch.txtDownDev.pDecimal = true;
            }

            clsCulc culc = new clsCulc();

            // Ranges are set for the new digit count before the y values are rounded and
            // reformatted below.
            ScalingMaxMinSsetting(decLength);

            txty1.pDecimalLength = decLength;
            txty1.Text = culc.ToRoundUp(Convert.ToDouble(txty1.Text.ToString()), decLength).ToString();
            txty1.FormatPrepares();

            txty2.pDecimalLength = decLength;
            txty2.Text = culc.ToRoundUp(Convert.ToDouble(txty2.Text.ToString()), decLength).ToString();
            txty2.FormatPrepares();

            // Zero and span show one digit more than the y values, so 2 scaling decimals display
            // zero and span with 3.
            lblSpan.pDecimalLength = decLength + 1;
            lblSpan.FormatTrim();

            lblZero.pDecimalLength = decLength + 1;
            lblZero.FormatTrim();

            ch.txtHiHi.pDecimalLength = decLength;
            ch.txtHi.pDecimalLength = decLength;
            ch.txtLow.pDecimalLength = decLength;
            ch.txtLowLow.pDecimalLength = decLength;
            ch.txtUpDev.pDecimalLength = decLength;
            ch.txtDownDev.pDecimalLength = decLength;

            // Zero and span are recomputed before the alarm limits are reset, and the alarm boxes
            // are formatted last so they show the new limits with the new digits.
            ZeroSpanCulc();

            AlarmMaxMinScalingSetting();

            ch.txtHiHi.FormatPrepares();
            ch.txtHi.FormatPrepares();
            ch.txtLow.FormatPrepares();
            ch.txtLowLow.FormatPrepares();
            ch.txtUpDev.FormatPrepares();
            ch.txtDownDev.FormatPrepares();
        }

        private void txtx1_Leave(object sender, EventArgs e)
        {
            // Equal x points would give a zero-width scaling range, so x2 is moved by 0.001: down
            // if it sits at its maximum, otherwise up. For example, x1 = x2 = 5 gives x2 = 5.001.
            if (txtx1.dValue == txtx2.dValue)
            {
                if (txtx2.dValue >= txtx2.pMaxNum)
                {
                    txtx2.Text = (txtx2.dValue - 0.001).ToString();
                }
                else
                {
                    txtx2.Text = (txtx2.dValue + 0.001).ToString();
                }
                txtx2.FormatPrepares();
            }
            // Zero and span are recomputed whether or not x2 was moved.
            ZeroSpanCulc();
        }

        private void txty1_Validated(object sender, EventArgs e)
        {
            // Any change to a y point recomputes zero and span.
            ZeroSpanCulc();
        }

        private void txtx2_Leave(object sender, EventArgs e)
        {
            // Leaving x2 with a value equal to x1 moves x1 instead: up by 0.001 if x2 is at its
            // minimum, otherwise down, so x1 = x2 = 5 gives x1 = 4.999.
            if (txtx1.dValue == txtx2.dValue)
            {
                if (txtx2.dValue <= txtx2.pMinNum)
                {
                    txtx1.Text = (txtx2.dValue + 0.001).ToString();
                }
                else
                {
                    txtx1.Text = (txtx2.dValue - 0.001).ToString();
                }
                txtx1.FormatPrepares();
            }
            ZeroSpanCulc();
        }

        private void txty2_Validated(object sender, EventArgs e)
        {
            ZeroSpanCulc();
        }

        private void chkLowLimit_CheckedChanged(object sender, EventArgs e)
        {
            // With the low limit checked, both y points get a minimum of 0. Unchecking restores
            // the ranges for the current scaling decimals.
            if (chkLowLimit.Checked)
            {
                txty1.pMinNum = 0;
                txty2.pMinNum = 0;
            }
            else
            {
                int cnt = Convert.ToInt32(this.cmbScalingDecimal.Text);
                ScalingMaxMinSsetting(cnt);
            }
            // Values are re-clamped to the new ranges. If that leaves y1 equal to y2, y2 is set to
            // "1", so y1 = y2 = 0 becomes y1 = 0, y2 = 1.
            txty1.FormatMaxMin();
            txty2.FormatMaxMin();
            if (txty1.dValue == txty2.dValue)
            {
                txty2.Text = "1";
                txty2.FormatPrepares();
            }
            ZeroSpanCulc();
        }

        private void txtA_Validated(object sender, EventArgs e)
        {
        }

        private void txtB_Validated(object sender, EventArgs e)
        {
        }

        /// <summary>送信器設定値読込処理（LAN）</summary>
        private void TransmitterSettingLANRead()
        {
            // errMsg is shared by each try block and its finally. Any step returning non-empty
            // text leaves the method through the finally, which closes the port, shows the
            // message, reports it and releases the receiver.
            string errMsg = string.Empty;
            btnCancel.Text = "キャンセル";
            // Settings, read and write stay disabled until the read succeeds; on failure paths
            // only Cancel is re-enabled.
            pnALL.Enabled = false;
            btnRead.Enabled = false;
            btnWrite.Enabled = false;
            m_closeform = false;
            ComStatus(StatusCom.WAIT);
            btnCancel.Enabled = false;

            // First reservation of the receiver. If it fails, the form is made closable and the
            // method returns without touching the device.
            bool rtn = this.p_MenuForm.ComWait(this.m_Receiver);
            if (!rtn)
            {
                m_closeform = true;
                return;
            }

            try
            {
                //設定読込トリガー送信
                this.m_transmitter.Status.IsSettingReadStart = false;
                // Three retries are set before the port is opened, so they apply to every call in
                // this block.
                this.p_ComMdTCPIP.pRetryCount = 3;
                errMsg = this.p_ComMdTCPIP.TcpPortOpen();
                if (errMsg != string.Empty)
                {
                    return;
                }
                // Trigger, then status read of every transmitter on the receiver; each step runs
                // only if the previous one returned an empty message.
                errMsg = this.p_ComMdTCPIP.SettingReadTrigger(this.m_transmitter.ID);
                if (errMsg != string.Empty)
                {
                    return;
                }
                TransmitterData[] transmitters = this.m_Receiver.Transmitter;
                errMsg = this.p_ComMdTCPIP.StatusRead(transmitters);
                if (errMsg != string.Empty)
                {
                    return;
                }
                // Set true only when all three steps succeed, and set false after the wait whether
                // it succeeds or fails.
                this.p_MenuForm.p_IsTerminalFlagRead = true;
            }
            catch (Exception ex)
            {
                // When an exception is caught, errMsg is still empty, because any earlier
                // non-empty result would have returned already. So the error is reported here, and
                // the finally shows no message box.
                this.m_debug.DebugLog("TransmitterSettingLANRead", ex);
                this.p_MenuForm.WatchComErrorLAN(this.m_Receiver, errMsg);
                return;
            }
            finally
            {
                // The port is closed and the receiver released on every path, so the wait below
                // runs with the receiver free.
                this.p_ComMdTCPIP.TcpPortClose();
                if (errMsg != string.Empty)
                {
                    m_msg.MessageShowDefault1(this, "送信器設定値読み込みに失敗しました。\r\n" + errMsg, "送信器設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.p_MenuForm.WatchComErrorLAN(this.m_Receiver, errMsg);
                }
                this.p_MenuForm.ComEnd(this.m_Receiver);
                btnCancel.Enabled = true;
            }

            //設定読込完了待ち
            if (!FlagWaitLAN(this.m_transmitter, true))
            {
                this.p_MenuForm.p_IsTerminalFlagRead = false;
                if (this.m_cancel)
                {
                    ComStatus(StatusCom.CANCEL);
                }
                else
                {
                    m_closeform = true;
                }
                btnCancel.Enabled = true;
                btnCancel.Text = "ツリーに戻る";
                return;
            }

            // Second phase: the receiver is reserved again, this time for the full settings read.
            btnCancel.Enabled = false;
            // A fresh read discards the write backup and clears the write-timeout flag, so the
            // next all-mode write takes a new clone.
            m_backTransmitter = new TransmitterData();
            this.m_iswritetimeout = false;
            this.p_MenuForm.p_IsTerminalFlagRead = false;

            // If this second reservation fails, only the back-to-tree button is enabled.
            rtn = this.p_MenuForm.ComWait(this.m_Receiver);
            if (!rtn)
            {
                btnCancel.Enabled = true;
                btnCancel.Text = "ツリーに戻る";
                return;
            }

            try
            {
                //設定値読込
                errMsg = this.p_ComMdTCPIP.TransmitterDataRead(this.m_PC, this.m_transmitter);
                if (errMsg != string.Empty)
                {
                    m_msg.MessageShowDefault1(this, "送信器設定値読み込みに失敗しました。\r\n" + errMsg, "送信器設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.p_MenuForm.WatchComErrorLAN(this.m_Receiver, errMsg);
                    return;
                }
            }
            catch (Exception ex)
            {
                this.m_debug.DebugLog("TransmitterSettingRead", ex);
                return;
            }
            finally
            {
                // Whatever the outcome, the receiver is released and Cancel becomes an enabled
                // "ツリーに戻る" button.
                this.p_MenuForm.ComEnd(this.m_Receiver);
                btnCancel.Enabled = true;
                btnCancel.Text = "ツリーに戻る";
            }

            // Controls are filled before the ID check, so they show what was read even if the ID
            // turns out not to match.
            SetControl(this.m_transmitter);

            // A different ID means the data read is not for this transmitter: the original ID is
            // put back, a communication timeout is shown and editing stays disabled.
            if (this.m_transmitter.ID != this.m_backTransmitterID)
            {
                btnCancel.Enabled = true;
                btnCancel.Text = "ツリーに戻る";
                this.m_transmitter.ID = this.m_backTransmitterID;
                ComStatus(StatusCom.COMTIMEOUT);
                return;
            }

            // Success: editing, read and write are enabled, the caller is told to refresh the tree
            // and the form may close.
            btnCancel.Enabled = true;
            btnCancel.Text = "ツリーに戻る";
            btnRead.Enabled = true;
            btnWrite.Enabled = true;
            pnALL.Enabled = true;
            m_isTreeupdate = true;
            m_closeform = true;
        }

        /// <summary>
        /// Control fields used by the handlers above.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox3;
        private AnalysisMD.ctl.ExComboBox cmbSyuroku;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label17;
        private AnalysisMD.ctl.ExComboBox cmbSampling;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnWrite;
        private ucCH ucCH1;
        private System.Windows.Forms.ProgressBar progSetting;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.CheckBox chkSunday;
        private System.Windows.Forms.CheckBox chkMonday;
        private System.Windows.Forms.CheckBox chkTuesday;
        private System.Windows.Forms.CheckBox chkSaturday;
        private System.Windows.Forms.CheckBox chkWednesday;
        private System.Windows.Forms.CheckBox chkFriday;
        private System.Windows.Forms.CheckBox chkThursday;
        private System.Windows.Forms.Button btnnowatch;
        private System.Windows.Forms.Button btneveryday;
        private System.Windows.Forms.DateTimePicker dtKansiEnd;
        private System.Windows.Forms.DateTimePicker dtKansiStart;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Panel pnSetting;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabCH1;
        private System.Windows.Forms.TabPage tabCH2;
        private ucCH ucCH2;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel pnCH1;
        private System.Windows.Forms.Panel pnCH2;
        private System.Windows.Forms.Panel pnWarning;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Panel pnLog;
        private System.Windows.Forms.Panel pnALL;
        private System.Windows.Forms.GroupBox gpWarningWeek;
        private System.Windows.Forms.GroupBox gpWarningMonitor;
        /// <summary>
        /// Navigation grid whose row indexes select which panel inside pnSetting is shown.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItem;
        private AnalysisMD.ctl.ExComboBox cmbKeyLock;
        private System.Windows.Forms.Label lblKeyLock;
        private System.Windows.Forms.RadioButton rdoWatchAlways;
        private System.Windows.Forms.RadioButton rdoPeriod;
        private System.Windows.Forms.Panel pnPeriod;
        private System.Windows.Forms.RadioButton rdoOutWarning;
        private System.Windows.Forms.RadioButton rdoTerminalBlock;
        private System.Windows.Forms.GroupBox gpOutWrning;
        private ExLabel lblTimeOut;
        private System.Windows.Forms.Panel panel1;
        private AnalysisMD.ctl.ExComboBox cmbStartStop;
        private System.Windows.Forms.Label lblStartStop;
        private AnalysisMD.ctl.ExComboBox cmbPreheat;
        private System.Windows.Forms.TabPage tabScaling;
        private System.Windows.Forms.Panel pnScaling;
        private System.Windows.Forms.CheckBox chkScaling;
        private System.Windows.Forms.GroupBox gpScaling;
        private System.Windows.Forms.GroupBox gpConversion;
        private System.Windows.Forms.GroupBox gpScalingDirect;
        private System.Windows.Forms.CheckBox chkDirect;
        private System.Windows.Forms.CheckBox chkLowLimit;
        private System.Windows.Forms.GroupBox groupBox1;
        private ExTextBox txtScalingUnit;
        /// <summary>
        /// Decimal-place choice for the scaling points, zero/span and the voltage-side alarm boxes.
        /// </summary>
        private AnalysisMD.ctl.ExComboBox cmbScalingDecimal;
        private System.Windows.Forms.TabPage tabHidden;
        private System.Windows.Forms.Panel pnHidden;
        private AnalysisMD.ctl.ExComboBox cmbRetry;
        private System.Windows.Forms.Label lblRetry;
        private AnalysisMD.ctl.ExComboBox cmbSpeed;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.Label lblVersioTitle;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label label10;
        private NumTextBox txtB;
        private System.Windows.Forms.Label label9;
        private NumTextBox txtA;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblPreheat;
        private System.Windows.Forms.Panel pnZeroSpan;
        private System.Windows.Forms.Label lblScalingUnit2;
        private System.Windows.Forms.Label lblScalingUnit1;
        private System.Windows.Forms.Label lblspanunit;
        private System.Windows.Forms.Label lblzerounit;
        /// <summary>
        /// Zero and span labels recomputed by ZeroSpanCulc; they show one more decimal digit than
        /// the y points.
        /// </summary>
        private ExNumLabel lblZero;
        private ExNumLabel lblSpan;
        private System.Windows.Forms.Panel pnScaling2;
        /// <summary>
        /// The two scaling points (x1, y1) and (x2, y2). Leaving an x box keeps the two x values
        /// apart by 0.001, and validating a y box recomputes zero and span.
        /// </summary>
        private NumTextBox txty2;
        private NumTextBox txtx2;
        private NumTextBox txty1;
        private NumTextBox txtx1;
        private System.Windows.Forms.TabPage tabVolt1;
        private System.Windows.Forms.Panel pnVolt1;
        private ucCH ucCHVolt1;
        private System.Windows.Forms.TabPage tabVolt2;
        private System.Windows.Forms.Panel pnVolt2;
        private ucCH ucCHVolt2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblCaution;
        /// <summary>
        /// Decimal-place choice for the alarm boxes of ucCH1, or of ucCH2 in all mode.
        /// </summary>
        private AnalysisMD.ctl.ExComboBox cmbDecimal;
        private System.Windows.Forms.Label lblDecimal;
    }
}
