/*
 * Dialog that searches the operation history by date range and receiver ID (a user-ID criterion
 * exists but is hidden), and hands the resulting table back through tbOp. StartDate, EndDate,
 * DbType and InstanceName must be set before the form loads, because the load handler reads them.
 * On load it fills the combo boxes from LogDataDb, restores the checkbox and selection state saved
 * in application settings, and seeds the period control. Each checkbox enables its own input and
 * calls SearchEnable, which keeps Search disabled while no criterion is checked. Search runs the
 * LogDataDb read that matches the checked combination, stores the result, saves the settings and
 * closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AnalysisMD.ds;

namespace AnalysisMD
{
	/// <summary>
	/// 操作履歴検索フォームクラス
	/// </summary>
	public partial class frmOpSearch : AnalysisMD.ctl.ChildForm
	{
        /// <summary>検索開始日時</summary>
        private DateTime m_dtstart = new DateTime(0);
        /// <summary>検索終了日時</summary>
        private DateTime m_dtend = new DateTime(0);
        /// <summary>DB操作履歴テーブル</summary>
        private dsLogData.操作履歴DataTable m_tbop = new dsLogData.操作履歴DataTable();
        /// <summary>
        /// Copied onto every LogDataDb created in Load and in Search.
        /// </summary>
        private LogDataDb.DATABASETYPE m_DbType;
        /// <summary>
        /// Default instance name given to LogDataDb unless InstanceName is set before the form
        /// loads.
        /// </summary>
        private string m_InstanceName = @".\MD8ETH";

        /// <summary>
        /// 検索開始日時プロパティ
        /// </summary>
        public DateTime StartDate
        {
            // Only read in Load to seed the start picker; Search parses its own start time from
            // the controls and does not write it back here.
            get { return m_dtstart; }
            set { m_dtstart = value; }
        }

        /// <summary>
        /// 検索終了日時プロパティ
        /// </summary>
        public DateTime EndDate
        {
            // Load shows this value plus one minute, so an EndDate of 10:29 appears as 10:30.
            get { return m_dtend; }
            set { m_dtend = value; }
        }

        /// <summary>
        /// DB操作履歴テーブルプロパティ
        /// </summary>
        public dsLogData.操作履歴DataTable tbOp
        {
            // Replaced by the table returned from the LogDataDb read in btnSearch_Click; it keeps
            // its previous table when the dialog is cancelled.
            get { return m_tbop; }
            set { m_tbop = value; }
        }

        /// <summary>
        /// DBタイプ
        /// </summary>
        public LogDataDb.DATABASETYPE DbType
        {
            get { return m_DbType; }
            set { m_DbType = value; }
        }

        /// <summary>
        /// インスタンス名
        /// </summary>
        public string InstanceName
        {
            get { return m_InstanceName; }
            set { m_InstanceName = value; }
        }
        
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public frmOpSearch()
		{
			InitializeComponent();
		}	
	
		/// <summary>
		/// フォームのロードイベント
		/// </summary>
		/// <param name="sender">イベントハンドラ(this)</param>
		/// <param name="e">イベントパラメータ</param>
		private void frmOpSearch_Load(object sender, EventArgs e)
        {  	
            // ユーザーID コンボボックス初期化
            string strErr = string.Empty;
            // Short-lived connection used only to fill the two combo lists; it is disposed once
            // both reads are done.
            LogDataDb db = new LogDataDb();
            db.InstanceName = m_InstanceName;
            db.DBTimeOut = m_data.PC.DBTimeOut;
            db.DbType = m_DbType;
            // strErr comes back by ref; a non-empty value skips the receiver-ID read below.
            string[] aStrUserID = db.ReadOpHistoryGroupUserID(ref strErr);
            for (int i=0; i<aStrUserID.Length; i++)
            {
                this.cmbUserID.Items.Add(aStrUserID[i]);
            }

            // Starts empty, so a failed user-ID read leaves the list empty and the later Length
            // check takes the disabled branch.
            int[] aReceiverID = new int[0];
            if (strErr == string.Empty) 
            {
                aReceiverID = db.ReadOpHistoryGroupReceiverID(ref strErr);
                for (int i = 0; i < aReceiverID.Length; i++)
                {
                    // Receiver ID 0 is listed as "N/A"; btnSearch_Click maps "N/A" back to 0.
                    if (aReceiverID[i] == 0)
                    {
                        cmbReceiverID.Items.Add("N/A");
                    }
                    else
                    {
                        // Other IDs are listed as uppercase hex, e.g. 255 becomes "FF", and Search
                        // parses them back with base 16. Item positions match array positions,
                        // which the saved OpReceiverID index relies on.
                        cmbReceiverID.Items.Add(aReceiverID[i].ToString("X"));
                    }
                }        
            }
            db.Dispose();

            // The user-ID criterion is forced off and hidden, so only the period and receiver
            // criteria can be chosen.
            this.chkUserID.Checked = false;
            this.chkUserID.Visible = false;
            this.cmbUserID.Visible = false;
            // Moves the receiver row up into the space left by the hidden user row, and shrinks
            // the form by the same 40 pixels.
            this.chkReceiverID.Location = new Point(this.chkReceiverID.Location.X,this.chkReceiverID.Location.Y-38);
            this.cmbReceiverID.Location = new Point(this.cmbReceiverID.Location.X,this.cmbReceiverID.Location.Y-40);
            this.Height -= 40;

            if (aReceiverID.Length > 0)
            {
                // Restores the last selected position; an index beyond the current list, e.g. a
                // saved 5 with only 3 IDs, falls back to the first item.
                int nIndex = Properties.Settings.Default.OpReceiverID;
                if (aReceiverID.Length-1 >= nIndex)
                {
                    this.cmbReceiverID.SelectedIndex = nIndex;
                }
                else
                {
                    this.cmbReceiverID.SelectedIndex = 0;
                }

                // CheckedChanged fires only when the value changes, so the explicit disable below
                // covers a saved value of false.
                this.chkReceiverID.Checked = Properties.Settings.Default.IsOpReceiverId;
                if (!this.chkReceiverID.Checked)
                {
                    cmbReceiverID.Enabled = false;
                }
            }
            else
            {
                // With no receiver IDs this criterion cannot be used.
                this.chkReceiverID.Checked = false;
                cmbReceiverID.Enabled = false;
                cmbReceiverID.Enabled = false;
            }
        	
		    // 日時初期化
            System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.CreateSpecificCulture("ja-JP");
            ci.DateTimeFormat.Calendar = new System.Globalization.GregorianCalendar();
            this.ucPeriod1.dtStart.MinDate = DateTime.Parse("2000/01/01 00:00:00", ci);
            // StartDate must not be before the minimum set above, because DateTimePicker rejects a
            // Value outside its range.
            this.ucPeriod1.dtStart.Value = this.m_dtstart;
            // Hour and minute go into separate combos as two digits, e.g. 9:05 becomes "09" and
            // "05".
            this.ucPeriod1.ucStartTime.cmbHour.Text = this.m_dtstart.Hour.ToString("00");
            this.ucPeriod1.ucStartTime.cmbMin.Text = this.m_dtstart.Minute.ToString("00");
            this.ucPeriod1.dtEnd.MinDate = DateTime.Parse("2000/01/01 00:00:00", ci);
            // Adding one minute can carry into the next day, e.g. 23:59 shows as 00:00 on the
            // following date in both the picker and the time combos.
            this.ucPeriod1.dtEnd.Value = this.m_dtend.AddMinutes(1);
            this.ucPeriod1.ucEndTime.cmbHour.Text = this.m_dtend.AddMinutes(1).Hour.ToString("00");
            this.ucPeriod1.ucEndTime.cmbMin.Text = this.m_dtend.AddMinutes(1).Minute.ToString("00");
            // As with the receiver checkbox, the explicit disable covers a restored false that
            // fires no change event.
            this.chkPeriod.Checked = Properties.Settings.Default.IsOpPeriod;
            if (!this.chkPeriod.Checked)
            {
            	gpPeriod.Enabled = false;
            } 
            
            // Runs after every checkbox is restored so the Search button reflects the final state.
            this.SearchEnable();
		}

        /// <summary>
        /// ユーザーIDチェックボックスのチェック変更イベント
        /// </summary>
        /// <param name="sender">イベントハンドラ(this)</param>
        /// <param name="e">イベントパラメータ</param>
		private void chkUserID_CheckedChanged(object sender, EventArgs e)
		{
            // Hidden by Load, so normally it stays unchecked and this handler does not run.
            if (this.chkUserID.Checked == true) 
			{
				cmbUserID.Enabled = true;
			} 
			else
			{
				cmbUserID.Enabled = false;
			}

            this.SearchEnable();            
		}

        /// <summary>
        /// 日時チェックボックスのチェック変更イベント
        /// </summary>
        /// <param name="sender">イベントハンドラ(this)</param>
        /// <param name="e">イベントパラメータ</param>
		private void chkPeriod_CheckedChanged(object sender, EventArgs e)
		{
            // Enabling the group enables the period control inside it.
            if (this.chkPeriod.Checked == true)
			{
				gpPeriod.Enabled = true;
			}
			else
			{
				gpPeriod.Enabled = false;
			}

            this.SearchEnable();            
		}

        /// <summary>
        /// 受信器IDチェックボックスのチェック変更イベント
        /// </summary>
        /// <param name="sender">イベントハンドラ(this)</param>
        /// <param name="e">イベントパラメータ</param>
        private void chkReceiverID_CheckedChanged(object sender, EventArgs e)
        {
            // The combo is usable only while its checkbox is checked.
            if (this.chkReceiverID.Checked == true)
            {
                cmbReceiverID.Enabled = true;
            }
            else
            {
                cmbReceiverID.Enabled = false;
            }

            this.SearchEnable();
        }
        /// <summary>
        /// 検索ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベントハンドラ(this)</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnSearch_Click(object sender, EventArgs e)
        {  	
            // ユーザーID指定取り出し
            string strUserID = this.cmbUserID.Text;

            // 受信器ID指定取り出し
            int nReceiverID=0;

            // 日時指定取り出し
            DateTime sdt = DateTime.Parse(this.ucPeriod1.dtStart.Value.Date.ToString("yyyy/MM/dd ")
                + this.ucPeriod1.ucStartTime.cmbHour.Text
                + ":" + this.ucPeriod1.ucStartTime.cmbMin.Text + ":00");
            // Both times are rebuilt from the date part plus the hour and minute combo texts, with
            // seconds fixed at "00", then parsed with the current culture; they are built even
            // when the period is unchecked.
            DateTime edt = DateTime.Parse(this.ucPeriod1.dtEnd.Value.Date.ToString("yyyy/MM/dd ")
                + this.ucPeriod1.ucEndTime.cmbHour.Text
                + ":" + this.ucPeriod1.ucEndTime.cmbMin.Text + ":00");

            // Empty or "N/A" leaves the ID at 0; otherwise the hex text is parsed, e.g. "1A"
            // becomes 26.
            if(cmbReceiverID.Text != "N/A" && cmbReceiverID.Text != string.Empty)
            {
                nReceiverID = Convert.ToInt32(cmbReceiverID.Text, 16);
            }

			// Disabled while the query runs and enabled again before the dialog closes.
			this.Enabled = false;

			using (LogDataDb db = new LogDataDb())
			{
				db.InstanceName  = this.m_InstanceName;
				db.DBTimeOut     = this.m_data.PC.DBTimeOut;
				db.DbType = this.m_DbType;
				// Each combination with at least one box checked matches exactly one branch. All
				// three unchecked cannot reach here because SearchEnable disables Search; with no
				// match, m_tbop would keep its previous table.
				if( this.chkUserID.Checked == true && this.chkPeriod.Checked == false && this.chkReceiverID.Checked == false )// ユーザID指定

				{
					this.m_tbop = db.ReadOpHistoryUserID(strUserID);
				}
				else if( this.chkUserID.Checked == false && this.chkPeriod.Checked == true && this.chkReceiverID.Checked == false )	// 日時指定
				{
					this.m_tbop = db.ReadOpHistoryPeriod(sdt, edt);
				}
				else if( this.chkUserID.Checked == false && this.chkPeriod.Checked == false && this.chkReceiverID.Checked == true )    // 受信器ID指定
				{
					this.m_tbop = db.ReadOpHistoryReceiverID(nReceiverID);
				}
				else if( this.chkUserID.Checked == true && this.chkPeriod.Checked == true && this.chkReceiverID.Checked == false )	// ユーザID、日時指定
				{
					this.m_tbop = db.ReadOpHistoryUserIDPeriod(strUserID, sdt, edt);
				}
				else if( this.chkUserID.Checked == false && this.chkPeriod.Checked == true && this.chkReceiverID.Checked == true )	// 受信器ID、日時指定
				{
                    this.m_tbop = db.ReadOpHistoryReceiverIDPeriod(nReceiverID, sdt, edt);
				}
				else if (this.chkUserID.Checked == true && this.chkPeriod.Checked == false && this.chkReceiverID.Checked == true)	// ユーザID、受信器ID指定
				{
					this.m_tbop = db.ReadOpHistoryUserIDReceiverID(strUserID, nReceiverID);
				}
				else if (this.chkUserID.Checked == true && this.chkPeriod.Checked == true && this.chkReceiverID.Checked == true) // 受信器ID、ユーザーID、日時指定
				{
					this.m_tbop = db.ReadOpHistoryUserIDReceiverIDPeriod(strUserID, nReceiverID, sdt, edt);
				}
			} 
           
            // アプリケーションの設定保存
            try
            {
                // Any exception while saving settings is swallowed, so the dialog still closes
                // with OK.
                Properties.Settings.Default.IsOpUserId = this.chkUserID.Checked;
                // Both selected indexes are stored; Load restores the receiver index by position.
                Properties.Settings.Default.OpUserId = this.cmbUserID.SelectedIndex;
                Properties.Settings.Default.IsOpPeriod = this.chkPeriod.Checked;
                Properties.Settings.Default.OpReceiverID = this.cmbReceiverID.SelectedIndex;
                Properties.Settings.Default.IsOpReceiverId = this.chkReceiverID.Checked;
                Properties.Settings.Default.Save();
            }
            catch 
            { }
		
            this.Enabled = true;
            // Setting DialogResult closes a dialog shown with ShowDialog, and the caller then
            // reads tbOp.
            this.DialogResult = DialogResult.OK;       
        }

        /// <summary>
        /// 閉じるボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベントハンドラ(this)</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnClose_Click(object sender, EventArgs e)
		{
			// Leaves m_tbop untouched, so the caller keeps whatever table it held before.
			this.DialogResult = DialogResult.Cancel;		
		}
        
        /// <summary>
        /// 検索ボタンの活性か非活性かを決める
        /// </summary>
        private void SearchEnable()
        {
            // Search needs at least one criterion; all three handlers and Load call this after
            // changing a checkbox.
            if (chkPeriod.Checked == false && chkReceiverID.Checked == false && chkUserID.Checked == false)
            {
                this.btnSearch.Enabled = false;
            }
            else
            {
                this.btnSearch.Enabled = true;
            }
        }
	}
}
