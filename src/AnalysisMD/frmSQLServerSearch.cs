/*
 * Dialog for choosing and connecting to a data server on the network. SearchServer fills the grid
 * from ThreadDB.SQLServerSearchThread, first on Shown and again on each Search click, and strips
 * the fixed "\MD8ETH" instance suffix from each name. A Select button copies a name into the text
 * box. Connect puts the suffix back and tests the name with SQLServerConnectThread. pInstanceName
 * carries the previous instance into the dialog and, after an OK result, the newly connected one
 * out. m_IsServerSearch stops the form from closing while a search runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AnalysisMD.ctl;
using AnalysisMD.uc;

namespace AnalysisMD
{
    public class frmSQLServerSearch : BaseForm
    {
        private System.ComponentModel.IContainer components;
        public DataGridView dgvUser;
        private Button btnConnect;
        private Button btnCancel;
        private ExLabel lblGetData;
        private ExLabel exLabel1;
        private Label label1;
        private ExTextBox txtServerName;
        private DataGridViewTextBoxColumn colUserID;
        private DataGridViewButtonColumn colSelect;
        private Button btnSearch;

        /// <summary>
        /// Holds the full instance name, suffix included. The caller may set it before showing the
        /// dialog, and it is replaced only after a successful connect.
        /// </summary>
        private string m_InstanceName = string.Empty;

        /// <summary>
        /// True only from the start of SearchServer until its finally block. FormClosing reads it.
        /// </summary>
        private bool m_IsServerSearch = false;

        public frmSQLServerSearch()
        {
            InitializeComponent();
        }

        public string pInstanceName
        {
            get
            {
                return m_InstanceName;
            }
            set
            {
                m_InstanceName = value;
            }
        }

        private void frmSQLServerSearch_Load(object sender, EventArgs e)
        {

            // Pre-fills the box with the host part, e.g. "PC01\MD8ETH" becomes "PC01". An empty
            // value leaves the box blank.
            if (m_InstanceName != string.Empty)
            {
                txtServerName.Text = m_InstanceName.Replace("\\MD8ETH", "");
            }

        }

        private void frmSQLServerSearch_Shown(object sender, EventArgs e)
        {
            // Running from Shown means the dialog and its progress label are already on screen
            // when the search starts.
            SearchServer();
        }

        // サーバー接続時にサーバー検索している時は、画面を閉じれない
        private void frmSQLServerSearch_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_IsServerSearch == true)
            {
                e.Cancel = true;
            }
        }

        // アクティブ行の変更
        private void dgvUser_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        // 選択ボタンをクリック
        private void dgvUser_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView senderObject = (DataGridView)sender;

            // Only clicks in the button column copy the name. Clicks on the name cell do nothing.
            if (senderObject.Columns[e.ColumnIndex].Name == "colSelect")
            {
                txtServerName.Text = dgvUser.Rows[e.RowIndex].Cells[(int)UseColIndex.COLM_USERID].Value.ToString();
            }
        }

        // サーバー検索
        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchServer();
        }

        // 接続
        private void btnConnect_Click(object sender, EventArgs e)
        {
            ThreadDB thd = new ThreadDB();
            string InstanceName = string.Empty;

            // Example: "PC01" in the box is tried as "PC01\MD8ETH".
            InstanceName = txtServerName.Text + "\\MD8ETH";
            // サーバー情報取得
            lblGetData.Visible = true;
            lblGetData.ProgressText = "サーバー接続中";
            lblGetData.TextAlign = ContentAlignment.MiddleLeft;
            lblGetData.StartWatch(700);

            // All inputs are disabled so no second search, connect or cancel can start while
            // connecting.
            dgvUser.Enabled = false;
            btnConnect.Enabled = false;
            btnCancel.Enabled = false;
            txtServerName.Enabled = false;
            btnSearch.Enabled = false;

            try
            {
                string st = string.Empty;
                st = thd.SQLServerConnectThread(InstanceName);

                // A non-empty string is the error text to show. An empty string means the connect
                // succeeded.
                if (st != string.Empty)
                {
                    MessageBox.Show("サーバーに接続できませんでした。" + "\r\n" + st,
                                           "サーバー接続", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // The finally block still restores the controls. The early return skips saving
                    // the name and setting DialogResult, so the dialog stays open.
                    return;
                }
            }
            finally
            {
                dgvUser.Enabled = true;
                btnConnect.Enabled = true;
                btnCancel.Enabled = true;
                txtServerName.Enabled = true;
                lblGetData.StopWatch();
                lblGetData.Visible = false;
                btnSearch.Enabled = true;
            }

            m_InstanceName = InstanceName;

            // Setting DialogResult closes the modal dialog, and ShowDialog returns OK to the
            // caller.
            DialogResult = DialogResult.OK;
        }

        // キャンセル ボタン・クリック
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // pInstanceName keeps whatever value it had before the dialog opened.
            DialogResult = DialogResult.Cancel;
        }

        private void SearchServer()
        {
            // Search failures are only logged. The grid keeps whatever rows were added before the
            // exception.
            clsDebugLog clsdebug = new clsDebugLog();

            dgvUser.Enabled = false;
            btnConnect.Enabled = false;
            btnCancel.Enabled = false;
            lblGetData.Visible = true;
            btnSearch.Enabled = false;
            txtServerName.Enabled = false;
            m_IsServerSearch = true;

            lblGetData.ProgressText = "サーバー情報を取得しています";
            lblGetData.TextAlign = ContentAlignment.MiddleLeft;
            lblGetData.StartWatch(700);

            try
            {
                ThreadDB thd = new ThreadDB();
                string[] serverlist = thd.SQLServerSearchThread();

                // Clearing first keeps row i in step with serverlist[i]. No new-row placeholder
                // exists because AllowUserToAddRows is false.
                dgvUser.Rows.Clear();

                for (int i = 0; i < serverlist.Length; i++)
                {
                    dgvUser.Rows.Add();
                    dgvUser.Rows[i].Cells[(int)UseColIndex.COLM_USERID].Value = serverlist[i].Replace("\\MD8ETH", "");
                    dgvUser.Rows[i].Cells[(int)UseColIndex.COLM_SELECT].Value = "選択";
                }

                // Leaves no row highlighted after the list is rebuilt.
                dgvUser.ClearSelection();

            }
            catch (Exception ex)
            {
                clsdebug.DebugLog(ex);
            }
            finally
            {
                // サーバー情報取得
                lblGetData.StopWatch();
                lblGetData.Visible = false;

                dgvUser.Enabled = true;
                btnConnect.Enabled = true;
                btnCancel.Enabled = true;
                btnSearch.Enabled = true;
                txtServerName.Enabled = true;
                // Reset in finally so the form can close again even after an exception.
                m_IsServerSearch = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle userIdStyle = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSQLServerSearch));
            dgvUser = new DataGridView();
            colUserID = new DataGridViewTextBoxColumn();
            colSelect = new DataGridViewButtonColumn();
            btnConnect = new Button();
            btnCancel = new Button();
            lblGetData = new ExLabel();
            exLabel1 = new ExLabel();
            label1 = new Label();
            txtServerName = new ExTextBox();
            btnSearch = new Button();
            ((System.ComponentModel.ISupportInitialize)(dgvUser)).BeginInit();
            SuspendLayout();
            // 
            // dgvUser
            // 
            dgvUser.AllowUserToAddRows = false;
            dgvUser.AllowUserToDeleteRows = false;
            dgvUser.AllowUserToResizeColumns = false;
            dgvUser.AllowUserToResizeRows = false;
            dgvUser.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dgvUser.BackgroundColor = SystemColors.ControlLight;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            dgvUser.ColumnHeadersDefaultCellStyle = headerStyle;
            dgvUser.ColumnHeadersHeight = 25;
            dgvUser.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvUser.Columns.AddRange(new DataGridViewColumn[] {
            colUserID,
            colSelect});
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            cellStyle.ForeColor = SystemColors.ControlText;
            cellStyle.SelectionBackColor = Color.LightSkyBlue;
            cellStyle.SelectionForeColor = Color.Black;
            cellStyle.WrapMode = DataGridViewTriState.False;
            dgvUser.DefaultCellStyle = cellStyle;
            dgvUser.EnableHeadersVisualStyles = false;
            dgvUser.Location = new Point(0, 106);
            dgvUser.MultiSelect = false;
            dgvUser.Name = "dgvUser";
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            rowHeaderStyle.BackColor = SystemColors.Control;
            rowHeaderStyle.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            rowHeaderStyle.ForeColor = SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = Color.LightSkyBlue;
            rowHeaderStyle.SelectionForeColor = Color.Black;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            dgvUser.RowHeadersDefaultCellStyle = rowHeaderStyle;
            dgvUser.RowHeadersWidth = 30;
            dgvUser.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            rowsStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvUser.RowsDefaultCellStyle = rowsStyle;
            dgvUser.RowTemplate.DefaultCellStyle.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dgvUser.RowTemplate.Height = 25;
            dgvUser.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dgvUser.Size = new Size(404, 239);
            dgvUser.TabIndex = 107;
            dgvUser.CellContentClick += new DataGridViewCellEventHandler(dgvUser_CellContentClick);
            dgvUser.RowEnter += new DataGridViewCellEventHandler(dgvUser_RowEnter);
            // 
            // colUserID
            // 
            userIdStyle.BackColor = Color.White;
            colUserID.DefaultCellStyle = userIdStyle;
            colUserID.HeaderText = "サーバー名";
            colUserID.MinimumWidth = 2;
            colUserID.Name = "colUserID";
            colUserID.ReadOnly = true;
            colUserID.Resizable = DataGridViewTriState.False;
            colUserID.SortMode = DataGridViewColumnSortMode.NotSortable;
            colUserID.Width = 290;
            // 
            // colSelect
            // 
            colSelect.HeaderText = "";
            colSelect.Name = "colSelect";
            colSelect.Resizable = DataGridViewTriState.False;
            colSelect.Width = 60;
            // 
            // btnConnect
            // 
            btnConnect.Location = new Point(198, 351);
            btnConnect.Name = "btnConnect";
            btnConnect.Size = new Size(89, 28);
            btnConnect.TabIndex = 108;
            btnConnect.Text = "接続";
            btnConnect.UseVisualStyleBackColor = true;
            btnConnect.Click += new EventHandler(btnConnect_Click);
            // 
            // btnCancel
            // 
            btnCancel.Location = new Point(303, 351);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(89, 28);
            btnCancel.TabIndex = 109;
            btnCancel.Text = "キャンセル";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // lblGetData
            // 
            lblGetData.AutoSize = true;
            lblGetData.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            lblGetData.Location = new Point(4, 360);
            lblGetData.Name = "lblGetData";
            lblGetData.ProgressNum = 4;
            lblGetData.ProgressText = "";
            lblGetData.Size = new Size(172, 12);
            lblGetData.TabIndex = 110;
            lblGetData.Text = "サーバー情報を取得しています...";
            // 
            // exLabel1
            // 
            exLabel1.AutoSize = true;
            exLabel1.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            exLabel1.Location = new Point(12, 61);
            exLabel1.Name = "exLabel1";
            exLabel1.ProgressNum = 4;
            exLabel1.ProgressText = "";
            exLabel1.Size = new Size(275, 36);
            exLabel1.TabIndex = 111;
            exLabel1.Text = "接続に使用する、ネットワーク内の\r\nMD8srアプリケーションソフトイーサネット版データサーバーを\r\n選択します";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            label1.Location = new Point(28, 28);
            label1.Name = "label1";
            label1.Size = new Size(64, 13);
            label1.TabIndex = 115;
            label1.Text = "サーバー名";
            // 
            // txtServerName
            // 
            txtServerName.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            txtServerName.Location = new Point(98, 25);
            txtServerName.MaxLength = 260;
            txtServerName.Name = "txtServerName";
            txtServerName.pMaxByteLength = 1000;
            txtServerName.Size = new Size(235, 20);
            txtServerName.TabIndex = 114;
            // 
            // btnSearch
            // 
            btnSearch.Location = new Point(303, 69);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new Size(89, 28);
            btnSearch.TabIndex = 116;
            btnSearch.Text = "検索";
            btnSearch.UseVisualStyleBackColor = true;
            btnSearch.Click += new EventHandler(btnSearch_Click);
            // 
            // frmSQLServerSearch
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(404, 386);
            Controls.Add(btnSearch);
            Controls.Add(label1);
            Controls.Add(txtServerName);
            Controls.Add(exLabel1);
            Controls.Add(lblGetData);
            Controls.Add(btnCancel);
            Controls.Add(btnConnect);
            Controls.Add(dgvUser);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)(resources.GetObject("$this.Icon"));
            Name = "frmSQLServerSearch";
            Text = "サーバー接続";
            FormClosing += new FormClosingEventHandler(frmSQLServerSearch_FormClosing);
            Load += new EventHandler(frmSQLServerSearch_Load);
            Shown += new EventHandler(frmSQLServerSearch_Shown);
            ((System.ComponentModel.ISupportInitialize)(dgvUser)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

    }
}
