/*
 * Applies one shared set of transmitter settings to every transmitter the user ticks in a grid,
 * talking to the receiver over TCP. Load lists the transmitters and seeds a common TransmitterData
 * with defaults. The settings button opens the transmitter setting dialog in all-mode on that
 * shared object, then TransmitterAllWrite walks the ticked rows. For each row, TransmitterRead and
 * then TransmitterWrite send a trigger inside a ComWait/ComEnd bracket and poll the transmitter's
 * status flags in FlagWaitLAN while driving the row's progress bar, retrying on timeout. The
 * m_cancel flag is set by the Cancel button and seen by the polling loops through
 * Application.DoEvents, and it is the state the button handlers share with the write loop.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.IO.Compression;
using System.Diagnostics;
using System.Drawing;


namespace AnalysisMD
{
    /// <summary>
    /// Form holding the grid, status label and two buttons; m_data, m_msg, m_debug, m_dbthread,
    /// p_MenuForm and p_ComMdTCPIP are used below for data, messages, debug logging, history
    /// threads and the receiver link.
    /// </summary>
    public class frmTransmitterSettingAll : AnalysisMD.ctl.ChildForm
    {
        /// <summary>
        /// Outcome of one read/write pass. TimeOut is the only value that makes TransmitterAllWrite
        /// retry a transmitter, Cancel stops the whole batch, and Error is recorded while the batch
        /// moves on to the next ticked row.
        /// </summary>
        private enum WriteStatus
        {
            /// <summary>正常終了</summary>
            Success = 0,
            /// <summary>エラー終了</summary>
            Error,
            /// <summary>受信機応答待ちタイムアウト</summary>
            TimeOut,
            /// <summary>キャンセルされた</summary>
            Cancel
        };

        //---------------------------------------------
        //コントロール----------------------
        //---------------------------------------------
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Column order fixes the cell indexes used throughout: 0 tick box, 1 name (its background
        /// colour shows the row's state), 2 ID in hex, 3 progress bar, 4 hidden group.
        /// </summary>
        public ExDataGridView dgvTransmitterItiran;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn col送信器名;
        private System.Windows.Forms.DataGridViewTextBoxColumn col機種ID;
        /// <summary>
        /// The designer range of 0–100 is replaced per row in TransmitterAllWrite with 0 to twice
        /// the computed timeout, so the read half and the write half each fill half the bar.
        /// </summary>
        private DataGridViewProgressBarColumn colProgress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colグループ;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Shows the batch result: orange while setting, yellow on cancel, red on failure, blue on
        /// completion.
        /// </summary>
        private System.Windows.Forms.Label lblStatus;

        //---------------------------------------------
        //変数宣言----------------------
        //---------------------------------------------
        /// <summary>受信機情報</summary>
        private ReceiverData m_receiver = null;
        /// <summary>送信器情報</summary>
        private TransmitterData[] m_transmitters = null;
        /// <summary>一括設定する共通設定値</summary>
        private TransmitterData m_trn = new TransmitterData();
        /// <summary>キャンセルボタン押下フラグ</summary>
        private bool m_cancel = false;


        /// <summary>
        /// Its Transmitter array is what gets written, and it is the receiver bracketed by
        /// ComWait/ComEnd on cancel, so it has to be set before either button is used.
        /// </summary>
        public ReceiverData Receiver
        {
            get { return m_receiver; }
            set { m_receiver = value; }
        }

        /// <summary>
        /// Read in Load to build the grid rows, so it has to be assigned before the form is shown;
        /// an empty array leaves the grid empty and the setting button disabled.
        /// </summary>
        public TransmitterData[] Transmitters
        {
            get { return m_transmitters; }
            set { m_transmitters = value; }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvTransmitterItiran = new ExDataGridView();
            this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col送信器名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col機種ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProgress = new DataGridViewProgressBarColumn();
            this.colグループ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSetting = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransmitterItiran)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvTransmitterItiran
            // 
            this.dgvTransmitterItiran.AllowUserToAddRows = false;
            this.dgvTransmitterItiran.AllowUserToDeleteRows = false;
            this.dgvTransmitterItiran.AllowUserToResizeColumns = false;
            this.dgvTransmitterItiran.AllowUserToResizeRows = false;
            this.dgvTransmitterItiran.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvTransmitterItiran.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTransmitterItiran.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTransmitterItiran.ColumnHeadersHeight = 30;
            this.dgvTransmitterItiran.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTransmitterItiran.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheck,
            this.col送信器名,
            this.col機種ID,
            this.colProgress,
            this.colグループ});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTransmitterItiran.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvTransmitterItiran.EnableHeadersVisualStyles = false;
            this.dgvTransmitterItiran.IsHeaderCheck = true;
            this.dgvTransmitterItiran.Location = new System.Drawing.Point(1, 72);
            this.dgvTransmitterItiran.Name = "dgvTransmitterItiran";
            this.dgvTransmitterItiran.RowHeadersVisible = false;
            this.dgvTransmitterItiran.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvTransmitterItiran.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvTransmitterItiran.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvTransmitterItiran.RowTemplate.Height = 21;
            this.dgvTransmitterItiran.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTransmitterItiran.Size = new System.Drawing.Size(504, 363);
            this.dgvTransmitterItiran.TabIndex = 25;
            // 
            // colCheck
            // 
            this.colCheck.HeaderText = "";
            this.colCheck.Name = "colCheck";
            this.colCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colCheck.Width = 30;
            // 
            // col送信器名
            // 
            this.col送信器名.HeaderText = "送信器名";
            this.col送信器名.Name = "col送信器名";
            this.col送信器名.ReadOnly = true;
            this.col送信器名.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col送信器名.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col送信器名.Width = 170;
            // 
            // col機種ID
            // 
            this.col機種ID.HeaderText = "送信器ID";
            this.col機種ID.Name = "col機種ID";
            this.col機種ID.ReadOnly = true;
            this.col機種ID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col機種ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colProgress
            // 
            this.colProgress.HeaderText = "";
            this.colProgress.Maximum = 100;
            this.colProgress.Minimum = 0;
            this.colProgress.Name = "colProgress";
            this.colProgress.ReadOnly = true;
            this.colProgress.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colProgress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colProgress.Width = 180;
            // 
            // colグループ
            // 
            this.colグループ.HeaderText = "グループ";
            this.colグループ.Name = "colグループ";
            this.colグループ.Visible = false;
            // 
            // btnSetting
            // 
            this.btnSetting.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSetting.Location = new System.Drawing.Point(224, 24);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(132, 33);
            this.btnSetting.TabIndex = 57;
            this.btnSetting.Text = "設定画面を表示";
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(374, 24);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 33);
            this.btnCancel.TabIndex = 58;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.White;
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStatus.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStatus.Location = new System.Drawing.Point(12, 24);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(196, 29);
            this.lblStatus.TabIndex = 60;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmTransmitterSettingAll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(505, 436);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.dgvTransmitterItiran);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTransmitterSettingAll";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "送信器一括設定";
            this.Load += new System.EventHandler(this.frmTransmitterSettingAll_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransmitterItiran)).EndInit();
            this.ResumeLayout(false);
        }

        //---------------------------------------------
        //プロセス----------------------
        //---------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmTransmitterSettingAll()
        {
            // Only builds the controls; Transmitters must be assigned before the form is shown
            // because Load reads it.
            InitializeComponent();
        }

        /// <summary>
        /// プロセス　フォームロード
        /// </summary>
        private void frmTransmitterSettingAll_Load(object sender, EventArgs e)
        {
            //表示されている送信器の一覧データを選択して表示する
            if (m_transmitters.Length <= 0)
            {
                // With nothing to list, the grid is emptied and the setting button disabled so the
                // batch write can't be started.
                dgvTransmitterItiran.Rows.Clear();
                btnSetting.Enabled = false;
                return;
            }

            this.btnSetting.Enabled = true;
            // Cancel stays off until a read or write trigger has actually been sent;
            // TransmitterRead and TransmitterWrite enable it at that point.
            btnCancel.Enabled = false;
            // Row j is built from m_transmitters[j], and later code indexes rows by the same
            // position, so row order has to match the transmitter array.
            for (int j = 0; j < m_transmitters.Length; j++)
            {
                //表示されている送信器にデータを表示
                this.dgvTransmitterItiran.Rows.Add();
                dgvTransmitterItiran.Rows[j].Cells[0].Value = false;
                // The display name comes from the PC's transmitter table by matching the ID's
                // default ToString text; with no match the name cell stays empty.
                DataRow[] rowsTrn = m_data.PC.TbTrn.Select("送信器ID = '" + m_transmitters[j].ID.ToString() + "'");
                if (rowsTrn.Length > 0)
                {
                    dgvTransmitterItiran.Rows[j].Cells[1].Value = rowsTrn[0]["送信器名称"].ToString();
                }
                // ID shown in upper-case hex, e.g. 255 becomes "FF".
                dgvTransmitterItiran.Rows[j].Cells[2].Value = m_transmitters[j].ID.ToString("X");
            }

            //送信器設定画面の共通設定値の初期化
            m_trn.Sampling.Text = "10min";
            // These defaults are what the setting dialog opens with in all-mode: 600 s sampling
            // labelled "10min", endless recording, recording started, alarm watch all day.
            m_trn.Sampling.TotalSec = 600;
            m_trn.Syuroku = "エンドレス収録";
            m_trn.IsStartStop = true;
            m_trn.Version = 2;
            // 0x7f sets bits 0x01 through 0x40, which OperationHistoryDetail reads as Sunday
            // through Saturday, so all seven days are watched.
            m_trn.WarningWatchWeek = 0x7f;
            m_trn.WatchAlways = true;
            m_trn.TerminalBlock = true;
            m_trn.Type = (int)TransmitterTypeItem.DIR1_2;
            // Four template channels. In the layout set here index 0 is ℃ with 1 decimal, 1 is %RH
            // with 0 decimals, 2 is V with 3 decimals and 3 carries only coefficients;
            // TransmitterWrite picks from these by transmitter type.
            CHData[] chs = new CHData[4];
            for (short i = 0; i < chs.Length; i++)
            {
                chs[i] = new CHData();
            }
            m_trn.SetChs(chs);
            chs[0].Unit = "℃";
            chs[0].Decimal = 1;
            chs[1].Unit = "%RH";
            chs[1].Decimal = 0;
            chs[2].Unit = "V";
            chs[2].Decimal = 3;
            // Channels 2 and 3 start with CoefficientA 32771, the value OperationHistoryDetail
            // compares against when it prints that scaling is not used.
            chs[2].CoefficientA = 32771.0f;
            chs[2].CoefficientB = 32771.0f;
            chs[3].CoefficientA = 32771.0f;
            chs[3].CoefficientB = 32771.0f;
            // ChNum 4 for the template; TransmitterWrite gives each transmitter of a handled type
            // its own ChNum of 1 or 2.
            m_trn.ChNum = 4;
        }

        /// <summary>
        /// プロセス　設定画面の出力
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            //送信器がチェックされているか
            bool IsChecked = false;
            // Scans every row rather than stopping at the first tick; any one ticked row is enough
            // to continue.
            for (int i = 0; i < dgvTransmitterItiran.Rows.Count; i++)
            {
                bool Check = Convert.ToBoolean(dgvTransmitterItiran.Rows[i].Cells[0].Value);
                if (Check)
                {
                    IsChecked = true;
                }
            }
            if (!IsChecked)
            {
                // Nothing ticked: show a message and stop without opening the dialog.
                m_msg.MessageShowDefault1(this, "送信器が選択されていません。", "送信器一括設定", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //送信器設定画面の表示 
            this.dgvTransmitterItiran.Enabled = false;
            // The grid has just been disabled, so ticks can't change while the dialog and the
            // following batch run.
            frmTransmitterSetting frm = new frmTransmitterSetting();
            frm.IsAllMode = true;
            // The dialog is given m_trn itself, the same object TransmitterAllWrite later uses as
            // the source of values, so whatever the dialog leaves in it is what gets written.
            frm.Transmitter = m_trn;
            frm.PC = m_data.PC;
            frm.User = m_data.User;
            frm.Group = m_data.Group;
            frm.p_MenuForm = p_MenuForm;
            DialogResult ret = frm.ShowDialog();
            // Only OK starts writing; any other result falls through to re-enable the controls.
            if (ret == DialogResult.OK)
            {
                //送信器の一覧データを選択して表示する
                lblStatus.Text = "設定中";
                lblStatus.BackColor = Color.Orange;
                this.btnSetting.Enabled = false;
                // Transmitters to write are taken from the receiver, while each tick is read from
                // the grid row at the same index.
                TransmitterData[] _transmitters = this.m_receiver.Transmitter;
                for (int j = 0; j < _transmitters.Length; j++)
                {
                    this.dgvTransmitterItiran.Rows[j].Cells[1].Style.BackColor = Color.White;
                    // Reset every row's name background and progress before the batch.
                    dgvTransmitterItiran.Rows[j].Cells[3].Value = 0;
                }
                dgvTransmitterItiran.ClearSelection();

                // Cleared before the batch so a cancel from a previous run doesn't stop this one.
                m_cancel = false;

                frmTransmitterSettingAll.WriteStatus writestatus;

                // Runs on the UI thread; the polling loops inside call Application.DoEvents, which
                // is how a Cancel click can be handled while this call is still running.
                writestatus = this.TransmitterAllWrite(m_receiver, _transmitters, m_trn);

                // TransmitterAllWrite only returns Cancel, Error or Success, so the final else is
                // the success case. A cancel is also recorded in the operation history.
                if (writestatus == WriteStatus.Cancel)
                {
                    lblStatus.Text = "キャンセル";
                    lblStatus.BackColor = Color.Yellow;
                    using (LogDataDb aLogDataDB = new LogDataDb())
                    {
                        aLogDataDB.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "送信器設定", "送信器一括設定変更 キャンセル", m_data.User.Comment, string.Empty); //操作履歴テーブルへの書き込み
                    }
                }
                else if (writestatus == WriteStatus.Error)
                {
                    lblStatus.Text = "設定失敗";
                    lblStatus.BackColor = Color.Red;
                }
                else
                {
                    lblStatus.Text = "設定完了";
                    lblStatus.BackColor = Color.DodgerBlue;
                }
            }

            // Runs whether or not the dialog returned OK, restoring the idle state of buttons and
            // grid.
            this.btnSetting.Enabled = true;
            btnCancel.Enabled = false;
            this.dgvTransmitterItiran.Enabled = true;
        }

        /// <summary>
        /// プロセス　キャンセル処理
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The flag is set first, so even if the receiver can't be acquired below, FlagWaitLAN
            // and the busy wait in TransmitterWrite still see the cancel on their next pass.
            btnCancel.Enabled = false;
            m_cancel = true;

            //送信待ち
            bool ret = p_MenuForm.ComWait(m_receiver);
            // ComWait failed: nothing is sent, and cancellation proceeds through m_cancel alone.
            if (!ret)
            {
                return;
            }

            // CancelTrigger is sent inside try so that ComEnd in finally releases the receiver
            // even if sending throws.
            try
            {
                p_ComMdTCPIP.CancelTrigger(3);
            }
            finally
            {
                p_MenuForm.ComEnd(m_receiver);
            }
        }
        /// <summary>
        /// プロセス　送信器一括書き込み
        /// </summary>
        private WriteStatus TransmitterAllWrite(ReceiverData receiver, TransmitterData[] _transmitters, TransmitterData _transmitter)
        {
            // Set when any transmitter ends in Error; the loop keeps going so one failure doesn't
            // stop the rest.
            bool iserror = false;

            // Iterates the array passed in but reads the tick from grid row i, so row i must stand
            // for _transmitters[i].
            for (int i = 0; i < _transmitters.Length; i++)
            {
                bool Check = Convert.ToBoolean(dgvTransmitterItiran.Rows[i].Cells[0].Value);
                if (Check)
                {
                    //送信器一括設定
                    ComData commd = new ComData();
                    WriteStatus writestatus = frmTransmitterSettingAll.WriteStatus.Success;

                    // Up to three read+write attempts per transmitter, repeated only while the
                    // result is TimeOut.
                    int retry = 3;
                    do
                    {
                        //読込も書込もこのタイムアウト時間を使用するので2倍取る
                        int timeout = 3;
                        // Timeout grows with Level, e.g. level 3 gives 3 + 415 = 418 and level 6
                        // gives 5 + 725 = 730; levels outside 2–8 keep 3. Read and write each get
                        // this full value, hence the bar maximum of twice it.
                        switch (_transmitters[i].Level)
                        {
                            case 2:
                                timeout += 220;
                                break;
                            case 3:
                                timeout += 415;
                                break;
                            case 4:
                                timeout = 4;
                                timeout += 500;
                                break;
                            case 5:
                                timeout = 4;
                                timeout += 585;
                                break;
                            case 6:
                                timeout = 5;
                                timeout += 725;
                                break;
                            case 7:
                                timeout = 5;
                                timeout += 810;
                                break;
                            case 8:
                                timeout = 5;
                                timeout += 895;
                                break;
                            default:
                                break;
                        }

                        DataGridViewProgressBarCell cell = (DataGridViewProgressBarCell)dgvTransmitterItiran.Rows[i].Cells[3];
                        // E.g. level 3 gives a maximum of 836: FlagWaitLAN fills 0–418 during the
                        // read and 418–836 during the write.
                        cell.Maximum = timeout * 2;
                        cell.Minimum = 0;
                        cell.Value = 0;

                        //送信器設定読込
                        writestatus = TransmitterRead(p_ComMdTCPIP, i, receiver, _transmitters[i], cell, timeout);
                        // The write runs only after a successful read; a read TimeOut skips the
                        // write and uses up one retry.
                        if (writestatus == WriteStatus.Success)
                        {
                            writestatus = TransmitterWrite(p_ComMdTCPIP, i, receiver, _transmitters[i], _transmitter, cell, timeout);

                        }
                        // Decremented after each attempt, so starting from 3 the pair is tried at
                        // most three times.
                        retry--;
                    } while (writestatus == WriteStatus.TimeOut && retry > 0);

                    //キャンセルした場合は以降の書込は行わず終了する
                    if (writestatus == WriteStatus.Cancel)
                    {
                        // Cancel aborts the remaining rows and skips the status refresh below.
                        return writestatus;
                    }
                    if (writestatus == WriteStatus.Error)
                    {
                        iserror = true;
                    }

                    // A timeout left after all retries is written to the operation history; an
                    // Error is only remembered in iserror.
                    if (writestatus == WriteStatus.TimeOut)
                    {
                        using (LogDataDb aLogDataDB = new LogDataDb())
                        {
                            aLogDataDB.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "送信器設定", "送信器ID：「" + _transmitters[i].ID.ToString("X") + "」 一括設定変更 タイムアウト", m_data.User.Comment, "送信器名称：「" + _transmitters[i].Name + "」\r\n"); //操作履歴テーブルへの書き込み
                        }
                    }
                    else if (writestatus == WriteStatus.Success)
                    {
                        //ログデータテーブルの単位を更新 ログデータテーブルの危機種IDが一緒の設定の単位を変更する
                        using (LogDataDb aLogDataDB = new LogDataDb())
                        {
                            // For BIC types the unit and scaling for this transmitter ID are taken
                            // from template channel 3, matching what TransmitterWrite stored in
                            // the transmitter's second channel, then the cached transmitter table
                            // is reloaded.
                            if (_transmitters[i].Type == (int)TransmitterTypeItem.BIC1_3 || _transmitters[i].Type == (int)TransmitterTypeItem.BIC1H3)
                            {
                                CHData[] chs = _transmitter.GetChs();
                                aLogDataDB.UpdateTransmitterUnit(_transmitters[i].ID, chs[3].Unit);
                                aLogDataDB.UpdateScaring(_transmitters[i].ID, chs[3].x1, chs[3].x2);
                                m_data.PC.TbTrn = aLogDataDB.ReadTransmitterData();
                            }
                        }
                    }

                    //通信線をつぶさないために送信機監視で状態取得する
                    //※TCPで送信器に問い合わせる場合、TCPで監視表の更新待ち、取得をしないと通信線の占有が解除されない。
                    bool ret = p_MenuForm.ComWait(receiver);
                    // After every ticked transmitter, whatever its result, the receiver is
                    // acquired again to fetch the transmitter's status over TCP; the note above
                    // says the line stays occupied until this is done. Failing to acquire it ends
                    // the whole batch with Error.
                    if (!ret)
                    {
                        return WriteStatus.Error;
                    }

                    // Each step below returns Error on a non-empty result string; finally still
                    // closes the port and releases the receiver on every path.
                    try
                    {
                        //TCPのオープン
                        string result = p_ComMdTCPIP.TcpPortOpen();
                        if (result != string.Empty)
                        {
                            return WriteStatus.Error;
                        }

                        //受信機IDチェック処理
                        result = p_ComMdTCPIP.ReceiverIDCheck(receiver.ID);
                        if (result != string.Empty)
                        {
                            return WriteStatus.Error;
                        }

                        //送信機監視トリガー出力
                        result = commd.ComLANMonitorData(p_ComMdTCPIP, _transmitters[i].TerminalNo, _transmitters[i].ID, _transmitters[i].Monitor);
                        if (result != string.Empty)
                        {
                            return WriteStatus.Error;
                        }

                        //データ取得
                        List<TransmitterInfo[]> retinfoList = new List<TransmitterInfo[]>();
                        // ComStatusLANOne fills retinfoList, which is then used to refresh this
                        // transmitter's tree node and the main list.
                        result = commd.ComStatusLANOne(p_ComMdTCPIP, _transmitters[i].TerminalNo, _transmitters[i], p_MenuForm, retinfoList);
                        if (result != string.Empty)
                        {
                            return WriteStatus.Error;
                        }

                        //送信機毎の値を端末に設定する
                        ExTreeNode n = p_MenuForm.TransmitterNodeSearch(_transmitters[i]);
                        // The node is given the transmitter object whose settings were just
                        // changed before it is refreshed.
                        n.Transmitter = _transmitters[i];

                        p_MenuForm.UpdateTransmitterInfoOne(n, retinfoList);
                        p_MenuForm.UpdateItiran(false);
                    }
                    catch (Exception ex)
                    {
                        // Exceptions here are only logged; the loop continues with the next
                        // transmitter.
                        m_debug.DebugLog("送信器データ一括書き込み", ex);
                    }
                    finally
                    {
                        p_ComMdTCPIP.TcpPortClose();
                        p_MenuForm.ComEnd(receiver);
                    }
                }

            }
            // Error if any transmitter failed, Success otherwise; timeouts that used up their
            // retries don't change this result.
            return iserror ? WriteStatus.Error : WriteStatus.Success;

        }

        /// <summary>
        /// プロセス　送信器一括設定読込処理
        /// </summary>
        private WriteStatus TransmitterRead(ComMDTCPIP commdtcp, int index, ReceiverData receiver, TransmitterData transmitter, DataGridViewProgressBarCell dgvprogcell, int timeout)
        {
            // ReceiverNo is 1-based. This entry from m_data is what FlagWaitLAN gets, while the
            // receiver argument is used for the TCP exchange.
            ReceiverData Receiver = m_data.Receiver[transmitter.ReceiverNo - 1];

            //進捗状況クリア
            this.dgvTransmitterItiran.Rows[index].Cells[3].Value = 0;

            //受信機設定読込送信中にして送信すべー
            bool ret = p_MenuForm.ComWait(receiver);
            // Receiver can't be acquired: Error without touching TCP.
            if (!ret)
            {
                return WriteStatus.Error;
            }

            string strret = string.Empty;
            // Steps run in order open, receiver ID check, read trigger; any non-empty result
            // aborts with Error, and finally closes the port and calls ComEnd on every path,
            // including the early returns.
            try
            {
                //TCPのオープン
                strret = commdtcp.TcpPortOpen();
                if (strret != string.Empty)
                {
                    return WriteStatus.Error;
                }

                //受信機IDチェック処理
                strret = commdtcp.ReceiverIDCheck(receiver.ID);
                if (strret != string.Empty)
                {
                    return WriteStatus.Error;
                }

                //送信器設定読込トリガー出力
                strret = commdtcp.SettingReadTrigger(transmitter.ID);
                if (strret != string.Empty)
                {
                    return WriteStatus.Error;
                }

                // Marks on the menu form that a terminal-flag read is pending; below it is cleared
                // again only on timeout.
                p_MenuForm.p_IsTerminalFlagRead = true;
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("送信器データ読み込み", ex);
                return WriteStatus.Error;
            }
            finally
            {
                commdtcp.TcpPortClose();
                p_MenuForm.ComEnd(receiver);
            }
            // Cancel becomes available only once the trigger has gone out.
            btnCancel.Enabled = true;

            // On failure a set m_cancel means the user cancelled; anything else, either the hour
            // limit or the read timeout flag, is reported as TimeOut so the caller retries.
            if (!FlagWaitLAN(Receiver, transmitter, true, transmitter.Level - 1, dgvTransmitterItiran.Rows[index].Cells[1], dgvprogcell, timeout))
            {
                if (this.m_cancel)
                {
                    this.dgvTransmitterItiran.Rows[index].Cells[1].Style.BackColor = Color.Yellow;
                    return WriteStatus.Cancel;
                }

                p_MenuForm.p_IsTerminalFlagRead = false;

                return WriteStatus.TimeOut;
            }
            return WriteStatus.Success;
        }

        /// <summary>
        /// プロセス　送信器一括設定書込処理
        /// </summary>
        private WriteStatus TransmitterWrite(ComMDTCPIP commdtcp, int index, ReceiverData receiver, TransmitterData transmitter, TransmitterData transmitterdata, DataGridViewProgressBarCell dgvprogcell, int timeout)
        {
            // Same 1-based receiver lookup as in TransmitterRead.
            ReceiverData Receiver = m_data.Receiver[transmitter.ReceiverNo - 1];

            //進捗状況クリア
            this.dgvTransmitterItiran.Rows[index].Cells[3].Value = 0;

            //送信器設定中であれば送信待ちする
            while (transmitter.Status.IsSettingWrite)
            {
                // While a previous write is still flagged as running, spin every 10 ms keeping the
                // UI responsive; Cancel can break out here before anything is sent.
                if (m_cancel)
                {
                    return WriteStatus.Cancel;
                }
                // dtUserTimeOut is refreshed on every pass, as FlagWaitLAN also does while it
                // waits.
                p_MenuForm.dtUserTimeOut = DateTime.Now;

                System.Threading.Thread.Sleep(10);
                Application.DoEvents();
            }

            //受信機設定書込送信中にして送信すべー
            bool ret = p_MenuForm.ComWait(receiver);
            // Receiver can't be acquired: Error before anything is copied or sent.
            if (!ret)
            {
                return WriteStatus.Error;
            }

            string strret = string.Empty;
            // chs holds this transmitter's current channels; _chs holds the template channels from
            // the shared settings.
            CHData[] chs = transmitter.GetChs();
            CHData[] _chs = transmitterdata.GetChs();

            try
            {
                //編集データをそのままに設定するため変数からデータ取得
                transmitter.Syuroku = transmitterdata.Syuroku;
                // The common fields are copied onto the transmitter itself, so its TransmitterData
                // carries the new values before it is sent.
                transmitter.Sampling = transmitterdata.Sampling;
                transmitter.KeyLock = transmitterdata.KeyLock;
                transmitter.WatchAlways = transmitterdata.WatchAlways;
                transmitter.WarninWatchTime1 = transmitterdata.WarninWatchTime1;
                transmitter.WarninWatchTime2 = transmitterdata.WarninWatchTime2;
                transmitter.WarningWatchWeek = transmitterdata.WarningWatchWeek;
                transmitter.OutWarning = transmitterdata.OutWarning;
                transmitter.TerminalBlock = transmitterdata.TerminalBlock;
                transmitter.KeyLock = transmitterdata.KeyLock;
                transmitter.IsStartStop = transmitterdata.IsStartStop;
                transmitter.IsRetry = transmitterdata.IsRetry;
                // Is230Enable is set true for every batch write, independent of the template.
                transmitter.Is230Enable = true;
                // Types whose Type contains all MDKIND_ALARMTOOL bits are forced to normal speed;
                // others take the template's IsHiSpeed.
                if ((transmitter.Type & (int)MD_KIND.MDKIND_ALARMTOOL) == (int)MD_KIND.MDKIND_ALARMTOOL) transmitter.IsHiSpeed = false;
                else
                    transmitter.IsHiSpeed = transmitterdata.IsHiSpeed;

                //送信器種別によってデータ設定範囲が違うのでここで合わせる
                switch (transmitter.Type)
                {
                    // Template channels are mapped onto the transmitter's channels by type using
                    // the Load layout (0 ℃, 1 %RH, 2 V, 3 coefficients). These single-channel
                    // types take channel 0 only.
                    case (int)TransmitterTypeItem.THERMO1:
                    case (int)TransmitterTypeItem.THERMO2:
                    case (int)TransmitterTypeItem.THERMO2_3:
                    case (int)TransmitterTypeItem.THERMO2L3:
                    case (int)TransmitterTypeItem.THERMO2_2L:
                    case (int)TransmitterTypeItem.THERMOTR2_22L:
                    case (int)TransmitterTypeItem.DIR1_2:
                    case (int)TransmitterTypeItem.DIRTR1_22:
                        {
                            chs[0] = _chs[0].Clone();
                            transmitter.ChNum = 1;
                            break;
                        }
                    // Humidity types put the %RH template first and the ℃ template second; the
                    // humidity offset and alarm values pass through ToRoundDown with 0 digits and
                    // the decimal is set to 0.
                    case (int)TransmitterTypeItem.RH1_2:
                    case (int)TransmitterTypeItem.RHTR1_22:
                        {
                            chs[0] = _chs[1].Clone();
                            chs[1] = _chs[0].Clone();
                            clsCulc culc = new clsCulc();
                            chs[0].Offset = (float)culc.ToRoundDown(chs[0].Offset, 0);
                            chs[0].HiHiValue = (float)culc.ToRoundDown(chs[0].HiHiValue, 0);
                            chs[0].HiValue = (float)culc.ToRoundDown(chs[0].HiValue, 0);
                            chs[0].LowLowValue = (float)culc.ToRoundDown(chs[0].LowLowValue, 0);
                            chs[0].LowValue = (float)culc.ToRoundDown(chs[0].LowValue, 0);
                            chs[0].UpDevValue = (float)culc.ToRoundDown(chs[0].UpDevValue, 0);
                            chs[0].DownDevValue = (float)culc.ToRoundDown(chs[0].DownDevValue, 0);
                            chs[0].Decimal = 0;
                            transmitter.ChNum = 2;
                            break;
                        }
                    // BIC types take template channels 2 and 3.
                    case (int)TransmitterTypeItem.BIC1_3:
                    case (int)TransmitterTypeItem.BIC1H3:
                        {
                            chs[0] = _chs[2].Clone();
                            chs[1] = _chs[3].Clone();
                            transmitter.ChNum = 2;
                            break;
                        }
                    // These types swap channels as the humidity case does but keep the template's
                    // values and decimals.
                    case (int)TransmitterTypeItem.RHTR2_3:
                    case (int)TransmitterTypeItem.RHTR2H3:
                        {
                            chs[0] = _chs[1].Clone();
                            chs[1] = _chs[0].Clone();
                            transmitter.ChNum = 2;
                            break;
                        }
                    // Other types keep their own channels and ChNum; only the common fields above
                    // change.
                    default:
                        break;
                }
                // Written back before TransmitterDataWrite sends the transmitter.
                transmitter.SetChs(chs);

                //TCPのオープン
                strret = commdtcp.TcpPortOpen();
                // Same open and receiver ID check as the read; then the data is sent before the
                // trigger that starts the write.
                if (strret != string.Empty)
                {
                    return WriteStatus.Error;
                }

                //受信機IDチェック処理
                strret = commdtcp.ReceiverIDCheck(receiver.ID);
                if (strret != string.Empty)
                {
                    return WriteStatus.Error;
                }

                //送信器設定書込通信(TCPデータ出力)
                strret = commdtcp.TransmitterDataWrite(transmitter);
                if (strret != string.Empty)
                {
                    return WriteStatus.Error;
                }

                //送信器設定書込トリガー出力
                strret = commdtcp.SettingWriteTrigger(transmitter.ID);
                if (strret != string.Empty)
                {
                    return WriteStatus.Error;
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("送信器データ書き込み", ex);
                return WriteStatus.Error;
            }
            finally
            {
                commdtcp.TcpPortClose();
                p_MenuForm.ComEnd(receiver);
            }
            // Cancel becomes available only once the write trigger has gone out.
            btnCancel.Enabled = true;

            // Same outcome handling as after the read, but with isread false so the progress bar
            // continues from where the read left it.
            if (!FlagWaitLAN(Receiver, transmitter, false, transmitter.Level - 1, dgvTransmitterItiran.Rows[index].Cells[1], dgvprogcell, timeout))
            {
                if (this.m_cancel)
                {
                    this.dgvTransmitterItiran.Rows[index].Cells[1].Style.BackColor = Color.Yellow;
                    return WriteStatus.Cancel;
                }

                p_MenuForm.p_IsTerminalFlagRead = false;

                return WriteStatus.TimeOut;
            }

            //ログデータテーブルの単位を更新 ログデータテーブルの危機種IDが一緒の設定の単位を変更する
            using (LogDataDb aLogDataDB = new LogDataDb())
            {
                // For BIC types chs[1] is template channel 3 after the mapping above; its unit and
                // scaling are stored for this ID and the cached table is reloaded.
                if (transmitter.Type == (int)TransmitterTypeItem.BIC1_3 || transmitter.Type == (int)TransmitterTypeItem.BIC1H3)
                {
                    aLogDataDB.UpdateTransmitterUnit(transmitter.ID, chs[1].Unit);
                    aLogDataDB.UpdateScaring(transmitter.ID, chs[1].x1, chs[1].x2);
                    m_data.PC.TbTrn = aLogDataDB.ReadTransmitterData();
                }
            }
            //更新内容を操作履歴に残す
            string shousai = OperationHistoryDetail(transmitter);
            //操作履歴への書き込み
            this.m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "送信器設定", "送信器ID：「" + transmitter.ID.ToString("X") + "」 一括設定変更", m_data.User.Comment, "送信器名称：「" + transmitter.Name + "」\r\n" + shousai);

            // Success only after the write completed and the history text has been handed to
            // m_dbthread.
            return WriteStatus.Success;
        }

        /// <summary>
        /// プロセス LAN通信の確認
        /// </summary>
        private bool FlagWaitLAN(ReceiverData receiver, TransmitterData _transmitter, bool isread, int terminallevel, DataGridViewCell dgvstatus, DataGridViewProgressBarCell dgvprog, int TIMEOUT)
        {
            //キャンセルを押したときに6/24送信されない、タイムアウトを待つ
            const int CANCEL_TIMEOUT = 3600;
            // sw measures only the time since the transmitter reported the operation as running
            // and feeds the bar; end measures the whole wait from entry and enforces
            // CANCEL_TIMEOUT of 3600 seconds.
            Stopwatch sw = new Stopwatch();
            Stopwatch end = new Stopwatch();
            end.Start();

            while (true)
            {
                // Stamped on each pass of the wait.
                p_MenuForm.dtUserTimeOut = DateTime.Now;

                //受信機応答時間をプログレスバーで表示している
                int seconds = (int)sw.ElapsedMilliseconds / 1000;
                // The bar updates only while elapsed seconds stay within TIMEOUT; writes are
                // shifted by TIMEOUT, e.g. with TIMEOUT 418, 10 s into the write shows 428 of 836.
                if (seconds <= TIMEOUT && seconds >= 0)
                {
                    if (!isread)
                    {
                        seconds = seconds + TIMEOUT;
                    }
                    dgvprog.Value = seconds;
                }

                int endtime = (int)end.ElapsedMilliseconds / 1000;
                // After an hour without completion the row turns yellow, the bar resets and false
                // is returned.
                if (endtime > CANCEL_TIMEOUT)
                {
                    dgvstatus.Style.BackColor = Color.Yellow;
                    dgvprog.Value = 0;
                    return false;
                }

                //設定の読み込み処理
                if (isread)
                {
                    //操作したら受信機応答時間計測開始
                    if (_transmitter.Status.IsSettingRead)
                    {
                        // Start on a Stopwatch that is already running has no effect, so repeated
                        // passes with the flag still set keep one continuous count.
                        sw.Start();
                        dgvstatus.Style.BackColor = Color.Orange;
                    }

                    // The start flag marks completion. It is consumed (set false) here, then a set
                    // timeout flag turns the result into failure; otherwise the loop ends on the
                    // success path.
                    if (_transmitter.Status.IsSettingReadStart)
                    {
                        _transmitter.Status.IsSettingReadStart = false;
                        if (_transmitter.Status.IsSettingReadTimeout)
                        {
                            dgvstatus.Style.BackColor = Color.Yellow;
                            dgvprog.Value = 0;
                            return false;
                        }

                        // Leaves the loop for the success handling after it.
                        break;
                    }
                }
                else
                {
                    if (_transmitter.Status.IsSettingWrite)
                    {
                        sw.Start();
                        dgvstatus.Style.BackColor = Color.Orange;
                    }

                    // Same completion handling as the read, and success also colours the name cell
                    // blue.
                    if (_transmitter.Status.IsSettingWriteStart)
                    {
                        _transmitter.Status.IsSettingWriteStart = false;
                        if(_transmitter.Status.IsSettingWriteTimeout)
                        {
                            dgvstatus.Style.BackColor = Color.Yellow;
                            dgvprog.Value = 0;
                            return false;
                        }

                        dgvstatus.Style.BackColor = Color.DodgerBlue;
                        break;
                    }
                }

                //キャンセルボタンを押したときの処理
                if (m_cancel)
                {
                    // Cancel clears the transmitter's running flag and starts the event-time
                    // update for the receiver before returning false; the caller tells this case
                    // apart by checking m_cancel.
                    sw.Stop();

                    if (isread)
                    {
                        _transmitter.Status.IsSettingRead = false;
                        this.m_dbthread.UpdateSettingReadEventTimeThread(receiver);//イベント時間を更新させるためだけのスレッドを起動する

                    }
                    else
                    {
                        _transmitter.Status.IsSettingWrite = false;
                        this.m_dbthread.UpdateSettingWriteEventTimeThread(receiver);//イベント時間を更新させるためだけのスレッドを起動する
                    }

                    return false;
                }

                // DoEvents lets a Cancel click run between polls; the 10 ms sleep paces the loop.
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }

            // Success: stop the timer, start the event-time update and pin the bar at the phase's
            // end, TIMEOUT after the read and TIMEOUT * 2 (full) after the write.
            sw.Stop();
            if (isread)
            {
                this.m_dbthread.UpdateSettingReadEventTimeThread(receiver);//イベント時間を更新させるためだけのスレッドを起動する
                dgvprog.Value = TIMEOUT;
            }
            else
            {
                this.m_dbthread.UpdateSettingWriteEventTimeThread(receiver);//イベント時間を更新させるためだけのスレッドを起動する
                dgvprog.Value = TIMEOUT * 2;
            }

            return true;
        }

        /// <summary>
        /// プロセス 操作履歴用の変更した内容
        /// </summary>
        private string OperationHistoryDetail(TransmitterData transmitter)
        {
            // Builds the history text line by line with CRLF separators, from the values the
            // transmitter holds after TransmitterWrite.
            string Detail = string.Empty;
            Detail = "収録モード設定：" + transmitter.Syuroku + "\r\n";
            Detail = Detail + "収録間隔：" + transmitter.Sampling.Text + "\r\n";
            Detail = Detail + "収録状態：";
            if (transmitter.IsStartStop)
            {
                Detail = Detail + "収録開始\r\n";
            }
            else
            {
                Detail = Detail + "収録停止\r\n";
            }
            Detail = Detail + "キーロック：";
            if (transmitter.KeyLock)
            {
                Detail = Detail + "有効\r\n";
            }
            else
            {
                Detail = Detail + "無効\r\n";
            }

            CHData[] chs = transmitter.GetChs();

            // For these types chs[0] is humidity after the swap in TransmitterWrite, so its
            // decimal is the one reported.
            if (transmitter.Type == (int)TransmitterTypeItem.RHTR2_3 || transmitter.Type == (int)TransmitterTypeItem.RHTR2H3)
            {
                Detail = Detail + "湿度小数点位置：";
                Detail = Detail + chs[0].Decimal.ToString() + "\r\n";
            }

            //Bicoderの場合
            if (transmitter.Type == (int)TransmitterTypeItem.BIC1_3 || transmitter.Type == (int)TransmitterTypeItem.BIC1H3)
            {
                // Coefficient decimals are raised by one for ValueDecimal, e.g. 1 becomes 2 and
                // formats with "0.00".
                short CxADec = (short)(chs[1].CoefficientADecimal + 1);
                short CxBDec = (short)(chs[1].CoefficientBDecimal + 1);
                // A CoefficientA equal to 32771, the value Load seeds, is reported as scaling not
                // used; any other value prints the coefficients, decimal, unit and
                // lower-limit-zero flag.
                if (chs[1].CoefficientA != 32771.0F)//スケーリング有効
                {
                    Detail = Detail + "スケーリング機能を使用する";
                    Detail = Detail + " 係数A：" + ValueDecimal(chs[1].CoefficientA, CxADec, "") + " 係数B：" + ValueDecimal(chs[1].CoefficientB, CxBDec, "") + "\r\n";
                    Detail = Detail + "小数点位置：" + chs[1].Decimal + "\r\n";
                    Detail = Detail + "スケーリング単位：" + chs[1].Unit + "\r\n";
                    Detail = Detail + "下限をゼロにする：";
                    if (chs[1].LowerLimitZero)
                    {
                        Detail = Detail + "有効\r\n";
                    }
                    else
                    {
                        Detail = Detail + "無効\r\n";
                    }
                }
                else
                {
                    Detail = Detail + "スケーリング機能を使用しない\r\n";
                }
            }

            // Walks every channel the transmitter holds; index 0 is labelled CH1 and every later
            // index CH2.
            for (short i = 0; i < chs.Length; i++)
            {
                if (i == 0)
                {
                    Detail = Detail + "[CH1警報値]\r\n";
                }
                else
                {
                    Detail = Detail + "[CH2警報値]\r\n";
                }

                // Warningtext returns an empty string when the check is off, so the text is only
                // used inside the enabled branch.
                string tab = Warningtext(chs[i].HiHiChk, chs[i].HiHiValue, chs[i].Decimal);
                Detail = Detail + "上上限警報：";
                if (chs[i].HiHiChk)
                {
                    Detail = Detail + "有効 警報値[" + tab + chs[i].Unit + "]\r\n";
                }
                else
                {
                    Detail = Detail + "無効\r\n";
                }

                tab = Warningtext(chs[i].HiChk, chs[i].HiValue, chs[i].Decimal);
                Detail = Detail + "上限警報：";
                if (chs[i].HiChk)
                {
                    Detail = Detail + "有効 警報値[" + tab + chs[i].Unit + "]\r\n";
                }
                else
                {
                    Detail = Detail + "無効\r\n";
                }

                tab = Warningtext(chs[i].LowChk, chs[i].LowValue, chs[i].Decimal);
                Detail = Detail + "下限警報：";
                if (chs[i].LowChk)
                {
                    Detail = Detail + "有効 警報値[" + tab + chs[i].Unit + "]\r\n";
                }
                else
                {
                    Detail = Detail + "無効\r\n";
                }

                tab = Warningtext(chs[i].LowLowChk, chs[i].LowLowValue, chs[i].Decimal);
                Detail = Detail + "下下限警報：";
                if (chs[i].LowLowChk)
                {
                    Detail = Detail + "有効 警報値[" + tab + chs[i].Unit + "]\r\n";

                }
                else
                {
                    Detail = Detail + "無効\r\n";
                }

                tab = Warningtext(chs[i].UpDevChk, chs[i].UpDevValue, chs[i].Decimal);
                Detail = Detail + "上昇変化率：";
                if (chs[i].UpDevChk)
                {
                    Detail = Detail + "有効 警報値[" + tab + chs[i].Unit + "]\r\n";
                }
                else
                {
                    Detail = Detail + "無効\r\n";
                }

                // The down-rate value is printed as its absolute value.
                tab = Warningtext(chs[i].DownDevChk, System.Math.Abs(chs[i].DownDevValue), chs[i].Decimal);
                Detail = Detail + "下降変化率：";
                if (chs[i].DownDevChk)
                {
                    Detail = Detail + "有効 警報値[" + tab + chs[i].Unit + "]\r\n";
                }
                else
                {
                    Detail = Detail + "無効\r\n";
                }

                // Accumulated alarms are listed only for ℃ channels, and only when channel 0 isn't
                // a V channel.
                if (chs[i].Unit == "℃" && chs[0].Unit != "V")
                {
                    tab = Warningtext(chs[i].AdditionLowChk, chs[i].AdditionLowValue, chs[i].Decimal);
                    Detail = Detail + "積算警報Low：";
                    if (chs[i].AdditionLowChk)
                    {
                        Detail = Detail + "有効 警報値[" + tab + chs[i].Unit + "]\r\n";
                    }
                    else
                    {
                        Detail = Detail + "無効\r\n";
                    }

                    tab = Warningtext(chs[i].AdditionHighChk, chs[i].AdditionHighValue, chs[i].Decimal);
                    Detail = Detail + "積算警報High：";
                    if (chs[i].AdditionHighChk)
                    {
                        Detail = Detail + "有効 警報値[" + tab + chs[i].Unit + "]\r\n";
                    }
                    else
                    {
                        Detail = Detail + "無効\r\n";
                    }

                    if (chs[i].AdditionLowChk || chs[i].AdditionHighChk)
                    {
                        // The reference value is printed when either accumulated alarm is on;
                        // passing the OR as chk makes Warningtext format it.
                        tab = Warningtext(chs[i].AdditionLowChk || chs[i].AdditionHighChk, chs[i].AdditionRefValue, chs[i].Decimal);
                        Detail = Detail + "積算基準値：[" + tab + chs[i].Unit + "]\r\n";
                    }
                }

                // Offset is always formatted (chk true), whether or not any alarm is on.
                tab = Warningtext(true, chs[i].Offset, chs[i].Decimal);
                Detail = Detail + "オフセット：[" + tab + chs[i].Unit + "]\r\n";

                Detail = Detail + "警報遅延回数：[" + chs[i].WarningNum.ToString() + "回]\r\n";

                Detail = Detail + "変化率警報成立条件：[" + chs[i].UpandDownNum.ToString() + "回]\r\n";
            }

            Detail = Detail + "警報監視時間：";
            // Either all-day watch, or the two times as HH:mm, e.g. "08:00～17:00".
            if (transmitter.WatchAlways)
            {
                Detail = Detail + "24時間監視設定\r\n";
            }
            else
            {
                Detail = Detail + "時間指定 ";
                Detail = Detail + transmitter.WarninWatchTime1.ToString("HH:mm") + "～" + transmitter.WarninWatchTime2.ToString("HH:mm") + "\r\n";
            }

            Detail = Detail + "警報監視曜日：";
            // Each of bits 0x01–0x40 adds one weekday, Sunday first. Detail already holds text
            // here, so each day after Sunday is preceded by a space: 0x03 gives "日曜 月曜" and 0x7f
            // lists all seven.
            if ((transmitter.WarningWatchWeek & 0x01) == 0x01)
            {
                Detail = Detail + "日曜";
            }
            if ((transmitter.WarningWatchWeek & 0x02) == 0x02)
            {
                if (Detail != string.Empty)
                {
                    Detail = Detail + " ";
                }
                Detail = Detail + "月曜";
            }
            if ((transmitter.WarningWatchWeek & 0x04) == 0x04)
            {
                if (Detail != string.Empty)
                {
                    Detail = Detail + " ";
                }
                Detail = Detail + "火曜";
            }
            if ((transmitter.WarningWatchWeek & 0x08) == 0x08)
            {
                if (Detail != string.Empty)
                {
                    Detail = Detail + " ";
                }
                Detail = Detail + "水曜";
            }
            if ((transmitter.WarningWatchWeek & 0x10) == 0x10)
            {
                if (Detail != string.Empty)
                {
                    Detail = Detail + " ";
                }
                Detail = Detail + "木曜";
            }
            if ((transmitter.WarningWatchWeek & 0x20) == 0x20)
            {
                if (Detail != string.Empty)
                {
                    Detail = Detail + " ";
                }
                Detail = Detail + "金曜";
            }
            if ((transmitter.WarningWatchWeek & 0x40) == 0x40)
            {
                if (Detail != string.Empty)
                {
                    Detail = Detail + " ";
                }
                Detail = Detail + "土曜";
            }
            Detail = Detail + "\r\n";

            //警報外部トリガ入力　or 警報接点出力　を振り分け
            if ((transmitter.Type & (int)MD_KIND.MDKIND_ALARMTOOL) == (int)MD_KIND.MDKIND_ALARMTOOL)
            {
                // Only alarm-tool types report the terminal block mode, while the speed line below
                // appears only for other types, as TransmitterWrite forces IsHiSpeed off for alarm
                // tools.
                Detail = Detail + "警報端子台設定：";
                if (transmitter.TerminalBlock)
                {
                    Detail = Detail + "警報接点出力\r\n";
                }
                else
                {
                    Detail = Detail + "警報外部トリガ入力\r\n";
                }
            }

            Detail = Detail + "リトライ回数：";
            if (transmitter.IsRetry)
            {
                Detail = Detail + "増加\r\n";
            }
            else
            {
                Detail = Detail + "通常\r\n";
            }

            if ((transmitter.Type & (int)MD_KIND.MDKIND_ALARMTOOL) != (int)MD_KIND.MDKIND_ALARMTOOL)
            {
                Detail = Detail + "通信スピード：";
                if (transmitter.IsHiSpeed)
                {
                    Detail = Detail + "高速\r\n";
                }
                else
                {
                    Detail = Detail + "通常\r\n";
                }
            }
            // Returned text goes after the name line in the history entry written by
            // TransmitterWrite.
            return Detail;
        }

        /// <summary>
        /// プロセス 小数点桁数を返す
        /// </summary>
        private string ValueDecimal(float value, short dec, string unit)
        {
            // dec 1–4 choose 1–4 fixed decimals, e.g. 1.5f with dec 2 gives "1.50"; any other dec
            // uses an empty format, which gives the default float text. unit is appended as given,
            // and the calls here pass "".
            string Value = string.Empty;
            string s = string.Empty;

            switch (dec)
            {
                case 1:
                    Value = "0.0";
                    break;
                case 2:
                    Value = "0.00";
                    break;
                case 3:
                    Value = "0.000";
                    break;
                case 4:
                    Value = "0.0000";
                    break;
                default:
                    Value = string.Empty;
                    break;
            }
            s = value.ToString(Value) + unit;
            return s;
        }

        /// <summary>
        /// プロセス 小数点桁数を返す
        /// </summary>
        private string Warningtext(bool chk, float data, int dec)
        {
            // chk false gives an empty string whatever the value.
            if (chk)
            {
                string _data = string.Empty;
                // dec > 0 builds "0." plus dec zeros, e.g. 12.5f with dec 2 gives "12.50"; dec 0
                // or below uses the default text, so 12.5f stays "12.5".
                if (dec > 0)
                {
                    string _extension = string.Empty;

                    for (int i = 0; i < dec; i++)
                    {
                        _extension = _extension + "0";
                    }
                    _data = data.ToString("0." + _extension);
                }
                else
                {
                    _data = data.ToString();
                }
                return _data;
            }
            return string.Empty;
        }
    }
}
