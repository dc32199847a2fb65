/*
 * Builds an alarm-history search from up to three optional conditions (receiver ID, transmitter
 * ID, date-time range), runs the matching LogDataDb read, and returns the result table with
 * DialogResult.OK. On load it fills the two ID combo boxes from grouped IDs read from the
 * database, restores the saved checkbox states and selections from application settings, and loads
 * StartDate and EndDate into the period control. Each checkbox handler enables or disables its
 * input and then calls SearchEnable, so the search button is usable only while at least one
 * condition is checked. InstanceName, DbType and the dates are read in Load, so callers set them
 * before the form is shown.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace AnalysisMD
{
    public partial class frmAlarmSearch : ctl.ChildForm
    {

        /// <summary>
        /// Set to 2000/01/01 00:00 by the constructor; Load raises anything earlier to the start
        /// picker's MinDate before showing it.
        /// </summary>
        private DateTime m_dtstart = new DateTime();				//開始日時
        private DateTime m_dtend = new DateTime();					//終了日時
        /// <summary>
        /// Holds the last search result; replaced on each search and read by the caller through
        /// tbwa after OK.
        /// </summary>
        private ds.dsLogData.警報履歴DataTable m_tbwa = new ds.dsLogData.警報履歴DataTable();		//警報履歴テーブル


        private LogDataDb.DATABASETYPE m_DbType;							//データベース種別
        /// <summary>
        /// Passed to every LogDataDb created here; a value set through InstanceName before Load
        /// replaces this default.
        /// </summary>
        private string m_InstanceName = @".\MD8ETH";


        /// <summary>
        /// 開始日時
        /// </summary>
        public System.DateTime StartDate
        {
            get { return m_dtstart; }
            set { m_dtstart = value; }
        }

        /// <summary>
        /// 終了日時
        /// </summary>
        public System.DateTime EndDate
        {
            get { return m_dtend; }
            set { m_dtend = value; }
        }

        /// <summary>
        /// 警報履歴テーブル
        /// </summary>
        public ds.dsLogData.警報履歴DataTable tbwa
        {
            get { return m_tbwa; }
            set { m_tbwa = value; }
        }

        /// <summary>
        /// データベース種別
        /// </summary>
        public LogDataDb.DATABASETYPE DbType
        {
            set { m_DbType = value; }
            get { return m_DbType; }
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
        public frmAlarmSearch()
        {

            InitializeComponent();
            // Both dates start at the same value Load uses as the pickers' MinDate, so unset dates
            // pass the clamp unchanged.
            m_dtstart = System.DateTime.Parse("2000/01/01 00:00:00");
            m_dtend = System.DateTime.Parse("2000/01/01 00:00:00");
        }

        /// <summary>
        /// ロードイベントの処理
        /// </summary>
        /// <param name="sender">
        /// イベント元
        /// </param>
        /// <param name="e">
        /// イベント引数
        /// </param>
        private void frmArarmSerach_Load(System.Object sender, System.EventArgs e)
        {
            string fname;

            // Used as an error message slot: each group read gets it by ref, and any non-empty
            // value afterwards is treated as a failure.
            fname = string.Empty;

            LogDataDb dbCon;

            dbCon = new LogDataDb();
            dbCon.InstanceName = m_InstanceName;
            dbCon.DbType = m_DbType;
            dbCon.DBTimeOut = m_data.PC.DBTimeOut;

            try
            {

                //送信器IDグループリードで送信器IDを取得する
                int[] tbyg;
                tbyg = dbCon.ReadWarningHistoryGroupTransmitterID(ref fname);

                //エラーならば終了する
                if (fname != string.Empty)
                {
                    // Returning here skips the combo setup, but the finally block still disposes
                    // the connection, loads the period controls and calls SearchEnable.
                    return;
                }

                int n;
                n = 0;

                //コンボボックスを編集して表示内容を変更する
                bool s;
                s = false;

                int i;
                // IDs are shown as uppercase hex, and every -1 entry collapses into a single "---"
                // item; e.g. {0x1A, -1, 0x2B, -1} gives "1A", "---", "2B" and n = 3.
                for (i = 0; i <= tbyg.Length - 1; i++)
                {

                    if (tbyg[i] != -1)
                    {
                        cmbTransmitterID.Items.Add(tbyg[i].ToString("X"));
                        n += 1;
                    }
                    else
                    {
                        if (s != true)
                        {
                            cmbTransmitterID.Items.Add("---");
                            s = true;
                            n += 1;
                        }
                    }

                }

                //初期値の書き込み
                if (n > 0)
                {
                    //ini値の書き込み
                    if (n - 1 >= Properties.Settings.Default.WarningTName)
                    {
                        cmbTransmitterID.SelectedIndex = Properties.Settings.Default.WarningTName;
                    }
                    else
                    {
                        cmbTransmitterID.SelectedIndex = 0;
                    }
                    // Setting Checked raises CheckedChanged only when the value changes, so the
                    // explicit disable below covers a checkbox that was already false.
                    chkTransmitter.Checked = Properties.Settings.Default.IsWarningTName;
                    if (chkTransmitter.Checked == false)
                    {
                        cmbTransmitterID.Enabled = false;
                    }


                }
                else
                {
                    // With no IDs read, the transmitter condition is turned off and locked.
                    chkTransmitter.Checked = false;
                    chkTransmitter.Enabled = false;
                    cmbTransmitterID.Enabled = false;
                }

                //受信器IDグループリードで受信器IDを取得する
                int[] tbyr;
                // fname is reused; it is still empty here because the transmitter read succeeded.
                tbyr = dbCon.ReadWarningHistoryGroupReceiverID(ref fname);

                //エラーならば終了する
                if (fname != string.Empty)
                {
                    return;
                }

                //コンボボックスを編集して表示内容を変更する
                for (i = 0; i <= tbyr.Length - 1; i++)
                {

                    // Receiver IDs are added as hex with no -1 handling, so this list never gets a
                    // "---" item.
                    cmbReceiverID.Items.Add(tbyr[i].ToString("X"));

                }

                //初期値の書き込み
                if (tbyr.Length > 0)
                {
                    //ini値の書き込み
                    if (tbyr.Length - 1 >= Properties.Settings.Default.WarningRID)
                    {
                        cmbReceiverID.SelectedIndex = Properties.Settings.Default.WarningRID;
                    }
                    else
                    {
                        cmbReceiverID.SelectedIndex = 0;
                    }

                    chkReceiverID.Checked = Properties.Settings.Default.IsWarningRID;

                    if (chkReceiverID.Checked == false)
                    {
                        cmbReceiverID.Enabled = false;
                    }

                }
                else
                {
                    chkReceiverID.Checked = false;
                    chkReceiverID.Enabled = false;
                    cmbReceiverID.Enabled = false;
                }

            }
            finally
            {
                // Runs after success, after either early return and after an exception, so the
                // date controls are always set up.
                dbCon.Dispose();

                //日付入力欄を日時変数に合わせて設定
                System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.CreateSpecificCulture("ja-JP");
                // The fixed "2000/01/01" strings are parsed with an explicit Gregorian calendar so
                // the year is read as 2000.
                ci.DateTimeFormat.Calendar = new System.Globalization.GregorianCalendar();

                //日付／時刻部品の表示値を設定する
                ucPeriod1.dtStart.MinDate = DateTime.Parse("2000/01/01 00:00:00", ci);
                // The picker rejects values below MinDate, so an earlier StartDate is raised to
                // the minimum first.
                if (m_dtstart < ucPeriod1.dtStart.MinDate)
                {
                    m_dtstart = ucPeriod1.dtStart.MinDate;
                }
                ucPeriod1.dtStart.Value = m_dtstart;
                ucPeriod1.ucStartTime.cmbHour.Text = m_dtstart.Hour.ToString("00");
                ucPeriod1.ucStartTime.cmbMin.Text = m_dtstart.Minute.ToString("00");
                ucPeriod1.dtEnd.MinDate = DateTime.Parse("2000/01/01 00:00:00", ci);
                if (m_dtend < ucPeriod1.dtEnd.MinDate)
                {
                    m_dtend = ucPeriod1.dtEnd.MinDate;
                }
                // The end picker shows one minute past EndDate; e.g. 12:59 shows 13:00, and 23:59
                // also moves the date to the next day. The hour and minute combos use that same
                // shifted value.
                ucPeriod1.dtEnd.Value = m_dtend.AddMinutes(1);
                ucPeriod1.ucEndTime.cmbHour.Text = m_dtend.AddMinutes(1).Hour.ToString("00");
                ucPeriod1.ucEndTime.cmbMin.Text = m_dtend.AddMinutes(1).Minute.ToString("00");

                //ini値の書き込み
                chkPeriod.Checked = Properties.Settings.Default.IsWarningPeriod;
                if (chkPeriod.Checked == false)
                {
                    // The period group is disabled explicitly for the same reason as the ID
                    // combos: an unchanged false raises no event.
                    gpPeriod.Enabled = false;
                }

                // Matches the search button to the restored checkbox states.
                SearchEnable();

            }
        }

        /// <summary>
        /// 受信器IDチェックボックス
        /// チェック状態が変更された
        /// </summary>
        /// <param name="sender">
        /// イベントソース
        /// </param>
        /// <param name="e">
        /// イベント引数
        /// </param>
        private void chkReceiverID_CheckedChanged(System.Object sender, System.EventArgs e)
        {

            // The receiver combo is usable only while its condition is checked.
            if (chkReceiverID.Checked == true)
            {
                cmbReceiverID.Enabled = true;
            }
            else
            {
                cmbReceiverID.Enabled = false;
            }

            // Each toggle can change whether any condition is still checked.
            SearchEnable();
        }

        /// <summary>
        /// 送信器IDチェックボックス
        /// チェック状態が変更された
        /// </summary>
        /// <param name="sender">
        /// イベントソース
        /// </param>
        /// <param name="e">
        /// イベント引数
        /// </param>
        private void chkTransmitter_CheckedChanged(System.Object sender, System.EventArgs e)
        {

            // The transmitter combo follows its checkbox in the same way.
            if (chkTransmitter.Checked == true)
            {
                cmbTransmitterID.Enabled = true;
            }
            else
            {
                cmbTransmitterID.Enabled = false;
            }

            SearchEnable();
        }

        /// <summary>
        /// 日時チェックボックス
        /// チェック状態が変更された
        /// </summary>
        /// <param name="sender">
        /// イベントソース
        /// </param>
        /// <param name="e">
        /// イベント引数
        /// </param>
        private void chkPeriod_CheckedChanged(System.Object sender, System.EventArgs e)
        {

            // The whole period group, and the period control inside it, is enabled or disabled
            // together.
            if (chkPeriod.Checked == true)
            {
                gpPeriod.Enabled = true;
            }
            else
            {
                gpPeriod.Enabled = false;
            }

            SearchEnable();
        }

        /// <summary>
        /// 検索ボタン
        /// クリックされた
        /// </summary>
        /// <param name="sender">
        /// イベントソース
        /// </param>
        /// <param name="e">
        /// イベント引数
        /// </param>
        private void btnSearch_Click(System.Object sender, System.EventArgs e)
        {

            //文字列を数値に変更する

            //受信器ID
            int rid;
            // -1 is kept when the receiver combo has no text, e.g. when no receiver IDs were read.
            rid = -1;
            if (cmbReceiverID.Text != string.Empty)
            {
                // Combo text is parsed back from hex, e.g. "1A" becomes 26.
                rid = Convert.ToInt32(cmbReceiverID.Text, 16);
            }
            //送信器ID
            int tid;
            tid = 0;
            // "---" maps back to -1, the value the group read returned for that item.
            if (cmbTransmitterID.Text != "---" & cmbTransmitterID.Text != string.Empty)
            {
                tid = Convert.ToInt32(cmbTransmitterID.Text, 16);
            }
            else
            {
                tid = -1;
            }

            //時刻
            System.DateTime dtstart;
            System.DateTime dtend;
            // Each bound is rebuilt from the picker's date plus the hour and minute combos with
            // seconds 00; e.g. hour "09" and minute "05" give "yyyy/MM/dd 09:05:00".
            dtstart = System.DateTime.Parse(ucPeriod1.dtStart.Value.Date.ToString("yyyy/MM/dd ") + ucPeriod1.ucStartTime.cmbHour.Text + ":" + ucPeriod1.ucStartTime.cmbMin.Text + ":00");
            dtend = System.DateTime.Parse(ucPeriod1.dtEnd.Value.Date.ToString("yyyy/MM/dd ") + ucPeriod1.ucEndTime.cmbHour.Text + ":" + ucPeriod1.ucEndTime.cmbMin.Text + ":00");

            // The form is disabled while the read runs; the finally block turns it back on even if
            // the read throws.
            this.Enabled = false;

            {
                var withBlock = new LogDataDb();
                try
                {

                    withBlock.InstanceName = m_InstanceName;
                    withBlock.DBTimeOut = m_data.PC.DBTimeOut;
                    withBlock.DbType = m_DbType;
                    //条件に合ったReadWarningHistoryTransmitter を読み込む
                    if (chkTransmitter.Checked == true & !chkReceiverID.Checked & !chkPeriod.Checked)
                    {
                        m_tbwa = withBlock.ReadWarningHistoryTransmitterID(tid);
                    }
                    else if (!chkTransmitter.Checked & !chkReceiverID.Checked & chkPeriod.Checked == true)
                    {
                        m_tbwa = withBlock.ReadWarningHistoryPeriod(dtstart, dtend);
                    }
                    else if (!chkTransmitter.Checked & chkReceiverID.Checked == true & !chkPeriod.Checked)
                    {
                        m_tbwa = withBlock.ReadWarningHistoryReceiverID(rid);
                    }
                    else if (chkTransmitter.Checked == true & !chkReceiverID.Checked & chkPeriod.Checked == true)
                    {
                        m_tbwa = withBlock.ReadWarningHistoryTIDPeriod(tid, dtstart, dtend);
                    }
                    else if (!chkTransmitter.Checked & chkReceiverID.Checked == true & chkPeriod.Checked == true)
                    {
                        m_tbwa = withBlock.ReadWarningHistoryRIDPeriod(rid, dtstart, dtend);
                    }
                    else if (chkTransmitter.Checked == true & chkReceiverID.Checked == true & !chkPeriod.Checked)
                    {
                        m_tbwa = withBlock.ReadWarningHistoryReceiverTransmitterID(rid, tid);
                    }
                    else if (chkTransmitter.Checked == true & chkReceiverID.Checked == true & chkPeriod.Checked == true)
                    {
                        m_tbwa = withBlock.ReadWarningHistoryRIDTIDPeriod(rid, tid, dtstart, dtend);
                    }

                }
                finally
                {
                    if (withBlock != null)
                        withBlock.Dispose();
                    // An exception from a read leaves the method after this point, so the settings
                    // are not saved and no DialogResult is set.
                    this.Enabled = true;
                }
            }

            // Saves the current choices for the next Load; a failed save is ignored so the search
            // result is still returned.
            try
            {
                //ini値の保存
                AnalysisMD.Properties.Settings.Default.IsWarningTName = chkTransmitter.Checked;
                // A SelectedIndex of -1 is saved as is and restored as no selection next time.
                AnalysisMD.Properties.Settings.Default.WarningTName = cmbTransmitterID.SelectedIndex;
                AnalysisMD.Properties.Settings.Default.IsWarningPeriod = chkPeriod.Checked;
                AnalysisMD.Properties.Settings.Default.WarningRID = cmbReceiverID.SelectedIndex;
                AnalysisMD.Properties.Settings.Default.IsWarningRID = chkReceiverID.Checked;
                AnalysisMD.Properties.Settings.Default.Save();
            }
            catch (Exception)
            {
            }
            finally
            {

                this.Enabled = true;

            }

            //OKを返す
            DialogResult = System.Windows.Forms.DialogResult.OK;
            return;

        }

        /// <summary>
        /// 閉じるボタン
        /// クリックされた
        /// </summary>
        /// <param name="sender">
        /// イベントソース
        /// </param>
        /// <param name="e">
        /// イベント引数
        /// </param>
        private void btnClose_Click(System.Object sender, System.EventArgs e)
        {

            //キャンセルを返す
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            return;
        }

        /// <summary>
        /// 検索入力判定
        /// </summary>
        private void SearchEnable()
        {
            //３つのチェックボックスにチェックなしならば検索ボタンを不可にする
            if (!chkPeriod.Checked & !chkReceiverID.Checked & !chkTransmitter.Checked)
            {
                btnSearch.Enabled = false;
            }
            else
            {
                btnSearch.Enabled = true;
            }
        }
    }
}
