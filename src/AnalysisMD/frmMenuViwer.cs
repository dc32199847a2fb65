/*
 * Main menu window of the viewer. It connects to a database instance by name, loads settings and
 * the transmitter list into one shared GlobalData, and opens the list, CSV, trend graph, operation
 * history and alarm history windows, each of which gets that same data object. A thread-pool timer
 * ticks every 100 ms and runs ItiranWatch about once a minute. ItiranWatch rereads receivers,
 * transmitters, groups and the latest per-transmitter readings, and starts alarm flashing when the
 * server's alarm update count has changed and any transmitter is in alarm. ReadSettingData runs
 * the same watch on the UI thread, and m_watchLock keeps the two from running it at once. Flashing
 * uses a second timer that alternates the tool strip colour, flashes the taskbar button through
 * FlashWindowEx and plays the configured sound until FlashingStop is called.
 */
using System;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AnalysisMD
{
	public partial class frmMenuViwer : ctl.BaseForm
	{
		/// <summary>
		/// Win32 call used by OnTimer to flash this window's taskbar button; it takes the
		/// FLASHWINFO struct declared at the end of the class by reference, with cbSize filled in
		/// first.
		/// </summary>
		[DllImport("user32.dll")]
		private static extern int FlashWindowEx(ref FLASHWINFO pwfi);

		/// <summary>
		/// Flag values for FLASHWINFO.dwFlags; OnTimer passes 6, which is FLASHW_TRAY (2) plus
		/// FLASHW_TIMER (4).
		/// </summary>
		public const uint FLASHW_STOP = 0u;
		public const uint FLASHW_CAPTION = 1u;
		public const uint FLASHW_TRAY = 2u;
		public const uint FLASHW_ALL = 3u;
		public const uint FLASHW_TIMER = 4u;
		public const uint FLASHW_TIMERNOFG = 12u;
		/// <summary>
		/// Appended to the window title after the instance name; Load resets it to empty, so the
		/// title is the instance name alone.
		/// </summary>
		private string m_strversion = string.Empty;
		private PCData m_pc = new PCData();
		private Sound m_Sound = new Sound();
		/// <summary>
		/// Server instance name used for every database access; the constructor replaces this
		/// default, and ConnectSuccessSQLServer changes it when the user picks another server.
		/// </summary>
		private string m_InstanceName = ".\\MD8ETH";
		/// <summary>
		/// Shared state handed to every child window: PC settings and tables, receivers,
		/// transmitters and groups, all refreshed in place by ItiranWatch.
		/// </summary>
		private GlobalData m_data;
		/// <summary>
		/// These child windows are created in Load so their Visible flag can be read before first
		/// use; the click handlers replace them with new instances whenever they are not visible.
		/// </summary>
		private frmItiran m_frmItiran;
		private frmCsvExport m_frmCSV;
		private frmGraph m_frmGraph;
		private frmOpSummary m_frmOpSummary;
		private frmAlarmSummary m_frmAlarmSummary;
		/// <summary>
		/// Monitoring timer with a 100 ms period that drives tmrMonitoring_Tick; it is disposed
		/// when the form closes.
		/// </summary>
		private System.Threading.Timer m_tmr;
		/// <summary>
		/// Counts monitoring ticks since the last watch run; a run starts once the count passes
		/// 600.
		/// </summary>
		private int m_timercount = 0;
		/// <summary>
		/// Set while a watch run is in progress, so ticks that fire during a slow database read
		/// skip it instead of starting another run.
		/// </summary>
		private bool m_iswatch = false;
		/// <summary>
		/// When true, KeyDown ignores all the Shift+Alt shortcuts.
		/// </summary>
		private bool m_iskey;
		/// <summary>
		/// Alternation state for OnTimer: false means the next tick restores the normal colour,
		/// flashes the taskbar and sounds; true means it paints the tool strip Tomato.
		/// </summary>
		private bool m_FlushMode;
		private Color m_FlushColor = Color.Tomato;
		private Color m_offColor = SystemColors.Control;
		private int m_interval = 1000;
		/// <summary>
		/// Flashing timer, alive only between FlashingStart and FlashingStop, ticking every
		/// m_interval milliseconds.
		/// </summary>
		private System.Threading.Timer m_timer;
		/// <summary>
		/// True while flashing runs. It stops FlashingStart from creating a second timer, and it
		/// makes FlashingStop and tsbAlarmStop_Click do nothing when idle.
		/// </summary>
		private bool m_isStart;
		/// <summary>
		/// Last alarm update count read from the server; flashing starts only when a fresh read
		/// differs from it. Because it starts at 0, any non-zero count on the first read counts as
		/// a change.
		/// </summary>
		private int m_AlarmUpdateCnt;
		/// <summary>
		/// Serialises ItiranWatch between the timer thread and ReadSettingData on the UI thread,
		/// since both rewrite m_data.
		/// </summary>
		private readonly object m_watchLock = new object();

		public PCData PC
		{
			get
			{
				return this.m_pc;
			}
			set
			{
				this.m_pc = value;
			}
		}

		public Sound Sound
		{
			get
			{
				return this.m_Sound;
			}
			set
			{
				this.m_Sound = value;
			}
		}

		public string InstanceName
		{
			get
			{
				return this.m_InstanceName;
			}
			set
			{
				this.m_InstanceName = value;
			}
		}

		/// <summary>
		/// Only stores the instance name; no database work happens until Load.
		/// </summary>
		public frmMenuViwer(string _instanceName)
		{
			this.InitializeComponent();
			this.m_data = new GlobalData();
			this.m_InstanceName = _instanceName;
			this.m_AlarmUpdateCnt = 0;
		}

		/// <summary>
		/// Hidden child forms are created first because CloseForm, called on a load error, reads
		/// their Visible flags. The database check runs next, and settings are read only if it
		/// passes.
		/// </summary>
		private void frmMenuViwer_Load(object sender, EventArgs e)
		{
			this.m_strversion = string.Empty;
			this.m_data.PC = this.m_pc;
			this.m_frmItiran = new frmItiran();
			this.m_frmCSV = new frmCsvExport();
			this.m_frmGraph = new frmGraph();
			this.m_frmOpSummary = new frmOpSummary();
			this.m_frmAlarmSummary = new frmAlarmSummary();
			string text = string.Empty;
			text = this.InstanceDataBaseCheck();
			if (text == string.Empty)
			{
				text = this.ReadSettingData();
			}
			// "データ無し" means the list table is empty, which is not treated as a failure; any other
			// message disables the buttons. This must come after ReadSettingData, whose finally
			// block re-enables them.
			if (text != string.Empty && text != "データ無し")
			{
				this.BottunEnable(false);
				this.CloseForm();
				MessageBox.Show(text, "サーバーエラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			// The monitoring timer starts even after a load error, so the watch keeps retrying the
			// server in the background.
			System.Threading.TimerCallback callback = new System.Threading.TimerCallback(this.tmrMonitoring_Tick);
			this.m_tmr = new System.Threading.Timer(callback, null, 0, 100);
			this.m_timercount = 0;
			this.toolStripStatusLabel1.Text = string.Empty;
			// Strips the "\MD8ETH" suffix for display: "PC01\MD8ETH" becomes "PC01", and the
			// default ".\MD8ETH" becomes ".".
			base.Text = this.m_InstanceName.Replace("\\MD8ETH", "") + this.m_strversion;
		}

		/// <summary>
		/// Also runs when 終了X calls Close. Answering No cancels the close; otherwise the child
		/// windows are closed, flashing stops and the monitoring timer is released.
		/// </summary>
		private void frmMenuViwer_FormClosing(object sender, FormClosingEventArgs e)
		{
			DialogResult dialogResult = MessageBox.Show(this, "アプリケーションを終了してよろしいですか？", "MD8ビューアー", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (dialogResult == DialogResult.No)
			{
				e.Cancel = true;
				return;
			}
			try
			{
				this.CloseForm();
				this.m_tmr.Dispose();
			}
			catch (Exception ex)
			{
				this.m_debug.DebugLog(ex);
			}
		}

		private void 取扱い説明書の表示ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Opens the manual from the process's current directory rather than the executable's
			// folder; any start failure, including a missing file or no PDF handler, shows the
			// same message.
			using (System.Diagnostics.Process process = new System.Diagnostics.Process())
			{
				string currentDirectory = Environment.CurrentDirectory;
				process.StartInfo.FileName = currentDirectory + "/MD8ViewerEthApp.pdf";
				// Mono opens no document with Process.Start on Linux (it gives up when the file is not
				// executable, before trying xdg-open): hand the file to xdg-open there
				if (Environment.OSVersion.Platform == PlatformID.Unix)
				{
					process.StartInfo.Arguments = "\"" + process.StartInfo.FileName + "\"";
					process.StartInfo.FileName = "xdg-open";
				}
				try
				{
					process.Start();
				}
				catch (Exception)
				{
					MessageBox.Show("取扱説明書が開けません!\r\nファイルが既定の場所に存在しないか,\r\nAcrobatReaderのインストールが必要です。", "MD8ビューアー", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
		}

		/// <summary>
		/// The search dialog starts with the current instance name and reports the chosen one back
		/// through pInstanceName; only an OK result switches servers.
		/// </summary>
		private void サーバー選択OToolStripMenuItem_Click(object sender, EventArgs e)
		{
			frmSQLServerSearch frmSQLServerSearch = new frmSQLServerSearch();
			frmSQLServerSearch.pInstanceName = this.m_InstanceName;
			frmSQLServerSearch.ShowDialog();
			if (frmSQLServerSearch.DialogResult != DialogResult.OK)
			{
				frmSQLServerSearch.Dispose();
				return;
			}
			this.ConnectSuccessSQLServer(frmSQLServerSearch.pInstanceName);
			frmSQLServerSearch.Dispose();
		}

		private void 警報設定SToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The dialog gets the same PCData object this menu uses, not a copy, along with a
			// reference to this form.
			frmSetting frmSetting = new frmSetting();
			frmSetting.PC = this.m_pc;
			frmSetting.MenuViwer = this;
			frmSetting.ShowDialog(this);
			frmSetting.Dispose();
		}

		private void 終了XToolStripMenuItem_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// Runs on a thread-pool thread every 100 ms. The counter is compared before it is
		/// incremented, so the first watch runs on the 602nd tick, about 60 s after start, and
		/// later ones come about 601 ticks after each reset. Ticks that fire while a watch is
		/// running still increment the counter.
		/// </summary>
		private void tmrMonitoring_Tick(object StateObj)
		{
			try
			{
				if (!this.m_iswatch && this.m_timercount > 600)
				{
					this.m_iswatch = true;
					string text;
					lock (this.m_watchLock)
					{
						text = this.ItiranWatch();
					}
					// Any message, including "データ無し", skips refreshing the list window but still
					// resets the cycle.
					if (text != string.Empty)
					{
						this.m_timercount = 0;
						this.m_iswatch = false;
					}
					else
					{
						if (this.m_frmItiran.Visible)
						{
							// UpdateDateData touches controls, so it is marshalled to the list
							// window's UI thread instead of being called from the timer thread.
							this.m_frmItiran.BeginInvoke((MethodInvoker)delegate
							{
								this.m_frmItiran.UpdateDateData(true);
							});
						}
						this.m_timercount = 0;
						this.m_iswatch = false;
					}
				}
			}
			catch (Exception ex)
			{
				// On an exception the counter is not reset, so it is still above 600 and the next
				// tick, 100 ms later, retries the watch.
				this.m_iswatch = false;
				this.m_debug.DebugLog("tmrMonitoring_Tick", ex);
			}
			finally
			{
				this.m_timercount++;
			}
		}

		/// <summary>
		/// Reuses an open list window. Otherwise it checks that the server has the list table,
		/// refreshes settings, and opens a fresh window bound to m_data.
		/// </summary>
		private void tsbItiran_Click(object sender, EventArgs e)
		{
			if (this.m_frmItiran.Visible)
			{
				this.m_frmItiran.Focus();
				this.m_frmItiran.WindowState = FormWindowState.Normal;
				return;
			}
			LogDataDb logDataDb = new LogDataDb();
			logDataDb.InstanceName = this.m_InstanceName;
			string text = string.Empty;
			logDataDb.DBTimeOut = this.m_pc.DBTimeOut;
			// Two separate outcomes: a non-empty text means the query itself failed, while false
			// with no text means the server's database lacks the list feature.
			bool flag = logDataDb.ItiranTableCheck(ref text);
			if (text != string.Empty)
			{
				MessageBox.Show("設定データがサーバーから取得できませんでした。\r\nネットワーク状態、ネットワーク設定等をご確認ください。\r\n" + text, "一覧画面", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (!flag)
			{
				MessageBox.Show("一覧画面が表示できません。\r\nこの機能をお使いになる場合はMD8srアプリケーションソフト Ethernet版ver1.21以上をお使い下さい。", "一覧画面", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			text = this.ReadSettingData();
			if (text != string.Empty && text != "データ無し")
			{
				MessageBox.Show("設定データがサーバーから取得できませんでした。\r\nネットワーク状態、ネットワーク設定等をご確認ください。\r\n" + text, "一覧画面", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// Each child window gets its own new frmMenu built on the shared m_data.
			frmMenu p_MenuForm = new frmMenu(this.m_data, STARTMODE.Normal, string.Empty);
			this.m_frmItiran = new frmItiran();
			// Keeps the window no taller than the screen's working area, which is the desktop
			// minus the taskbar.
			if (this.m_frmItiran.Height > SystemInformation.WorkingArea.Height)
			{
				this.m_frmItiran.Height = SystemInformation.WorkingArea.Height;
			}
			this.m_frmItiran.p_data = this.m_data;
			this.m_frmItiran.Text += "(MD8ビューアー)";
			this.m_frmItiran.p_MenuForm = p_MenuForm;
			this.m_frmItiran.Show();
		}

		/// <summary>
		/// Same pattern as the list button without the table check. The frmMenu is built before
		/// settings are read, so it is discarded when the read fails.
		/// </summary>
		private void tsbCSV_Click(object sender, EventArgs e)
		{
			if (this.m_frmCSV.Visible)
			{
				this.m_frmCSV.Focus();
				this.m_frmCSV.WindowState = FormWindowState.Normal;
				return;
			}
			frmMenu p_MenuForm = new frmMenu(this.m_data, STARTMODE.Normal, string.Empty);
			string text = string.Empty;
			text = this.ReadSettingData();
			if (text != string.Empty && text != "データ無し")
			{
				MessageBox.Show("設定データがサーバーから取得できませんでした。\r\nネットワーク状態、ネットワーク設定等をご確認ください。\r\n" + text, "CSV出力", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			this.m_frmCSV = new frmCsvExport();
			if (this.m_frmCSV.Height > SystemInformation.WorkingArea.Height)
			{
				this.m_frmCSV.Height = SystemInformation.WorkingArea.Height;
			}
			this.m_frmCSV.p_data = this.m_data;
			this.m_frmCSV.InstanceName = this.InstanceName;
			this.m_frmCSV.Text += "(MD8ビューアー)";
			this.m_frmCSV.p_MenuForm = p_MenuForm;
			this.m_frmCSV.Show();
		}

		private void tsbTrendGraph_Click(object sender, EventArgs e)
		{
			if (this.m_frmGraph.Visible)
			{
				this.m_frmGraph.Focus();
				this.m_frmGraph.WindowState = FormWindowState.Normal;
				return;
			}
			frmMenu p_MenuForm = new frmMenu(this.m_data, STARTMODE.Normal, string.Empty);
			string text = string.Empty;
			text = this.ReadSettingData();
			if (text != string.Empty && text != "データ無し")
			{
				MessageBox.Show("設定データがサーバーから取得できませんでした。\r\nネットワーク状態、ネットワーク設定等をご確認ください。\r\n" + text, "トレンドグラフ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			this.m_frmGraph = new frmGraph();
			this.m_frmGraph.Text += "(MD8ビューアー)";
			this.m_frmGraph.InstanceName = this.InstanceName;
			this.m_frmGraph.p_data = this.m_data;
			this.m_frmGraph.p_MenuForm = p_MenuForm;
			this.m_frmGraph.Show();
		}

		/// <summary>
		/// Operation and alarm history open without rereading settings; they use whatever m_data
		/// holds from the last watch.
		/// </summary>
		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			if (this.m_frmOpSummary.Visible)
			{
				this.m_frmOpSummary.Focus();
				this.m_frmOpSummary.WindowState = FormWindowState.Normal;
				return;
			}
			frmMenu p_MenuForm = new frmMenu(this.m_data, STARTMODE.Normal, string.Empty);
			this.m_frmOpSummary = new frmOpSummary();
			this.m_frmOpSummary.InstanceName = this.InstanceName;
			this.m_frmOpSummary.Text += "(MD8ビューアー)";
			this.m_frmOpSummary.p_data = this.m_data;
			this.m_frmOpSummary.p_MenuForm = p_MenuForm;
			this.m_frmOpSummary.Show();
		}

		private void toolStripButton2_Click(object sender, EventArgs e)
		{
			if (this.m_frmAlarmSummary.Visible)
			{
				this.m_frmAlarmSummary.Focus();
				this.m_frmAlarmSummary.WindowState = FormWindowState.Normal;
				return;
			}
			frmMenu p_MenuForm = new frmMenu(this.m_data, STARTMODE.Normal, string.Empty);
			this.m_frmAlarmSummary = new frmAlarmSummary();
			this.m_frmAlarmSummary.Text += "(MD8ビューアー)";
			this.m_frmAlarmSummary.InstanceName = this.InstanceName;
			this.m_frmAlarmSummary.p_data = this.m_data;
			this.m_frmAlarmSummary.p_MenuForm = p_MenuForm;
			this.m_frmAlarmSummary.Show();
		}

		/// <summary>
		/// Acts only while flashing is running; FlashingStart and FlashingStop enable and disable
		/// this button to match.
		/// </summary>
		private void tsbAlarmStop_Click(object sender, EventArgs e)
		{
			if (this.m_isStart)
			{
				DialogResult dialogResult = MessageBox.Show(this, "警報フラッシングを停止しますか？", "警報フラッシング", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (dialogResult == DialogResult.Yes)
				{
					this.FlashingStop();
				}
			}
		}

		/// <summary>
		/// Hover feedback: the caption turns bold on enter and back to regular on leave. The same
		/// pair repeats for each view button except tsbAlarmStop.
		/// </summary>
		private void tsbItiran_MouseEnter(object sender, EventArgs e)
		{
			this.tsbItiran.Font = new Font("メイリオ", 10f, FontStyle.Bold);
		}

		private void tsbItiran_MouseLeave(object sender, EventArgs e)
		{
			this.tsbItiran.Font = new Font("メイリオ", 10f, FontStyle.Regular);
		}

		private void tsbCSV_MouseEnter(object sender, EventArgs e)
		{
			this.tsbCSV.Font = new Font("メイリオ", 10f, FontStyle.Bold);
		}

		private void tsbCSV_MouseLeave(object sender, EventArgs e)
		{
			this.tsbCSV.Font = new Font("メイリオ", 10f, FontStyle.Regular);
		}

		private void tsbTrendGraph_MouseEnter(object sender, EventArgs e)
		{
			this.tsbTrendGraph.Font = new Font("メイリオ", 10f, FontStyle.Bold);
		}

		private void tsbTrendGraph_MouseLeave(object sender, EventArgs e)
		{
			this.tsbTrendGraph.Font = new Font("メイリオ", 10f, FontStyle.Regular);
		}

		private void tsbOpSummary_MouseEnter(object sender, EventArgs e)
		{
			this.tsbOpSummary.Font = new Font("メイリオ", 10f, FontStyle.Bold);
		}

		private void tsbOpSummary_MouseLeave(object sender, EventArgs e)
		{
			this.tsbOpSummary.Font = new Font("メイリオ", 10f, FontStyle.Regular);
		}

		private void tsbAlarmSummary_MouseEnter(object sender, EventArgs e)
		{
			this.tsbAlarmSummary.Font = new Font("メイリオ", 10f, FontStyle.Bold);
		}

		private void tsbAlarmSummary_MouseLeave(object sender, EventArgs e)
		{
			this.tsbAlarmSummary.Font = new Font("メイリオ", 10f, FontStyle.Regular);
		}

		/// <summary>
		/// Reads everything the list needs in one pass. It returns an empty string on success,
		/// "データ無し" when the list table has no rows, or the first error text. Tables are written
		/// into m_data as each read succeeds, but the transmitter array is replaced only after
		/// every row converts, so a failed conversion leaves the previous array in place.
		/// </summary>
		private string ItiranWatch()
		{
			string result = string.Empty;
			new SettingData();
			LogDataDb logDataDb = new LogDataDb();
			logDataDb.InstanceName = this.m_InstanceName;
			logDataDb.DBTimeOut = this.m_pc.DBTimeOut;
			int alarmUpdateCnt = 0;
			// The server's alarm update count, compared with m_AlarmUpdateCnt further down to
			// decide whether a new alarm may start flashing.
			result = logDataDb.ReadSettingAlarmUpdateCnt(ref alarmUpdateCnt);
			if (result != string.Empty)
			{
				return result;
			}
			ThreadDB threadDB = new ThreadDB();
			threadDB.InstanceName = this.m_InstanceName;
			this.m_data.PC.TbRcvReg = threadDB.ReadReceiverRegDataThread(ref result);
			if (result != string.Empty)
			{
				return result;
			}
			DataRow[] array = this.m_data.PC.TbRcvReg.Select();
			// Receivers are rebuilt only when rows exist; with no rows the previous Receiver array
			// is kept. Each entry is marked connected and takes its ID from the 受信器ID column.
			if (array.Length > 0)
			{
				this.m_data.Receiver = new ReceiverData[array.Length];
				for (int i = 0; i < array.Length; i++)
				{
					this.m_data.Receiver[i] = new ReceiverData();
					this.m_data.Receiver[i].IsConn = true;
					this.m_data.Receiver[i].ID = Convert.ToInt32(array[i]["受信器ID"]);
				}
			}
			this.m_data.PC.TbTrn = threadDB.ReadTransmitterDataThread(ref result);
			if (result != string.Empty)
			{
				return result;
			}
			this.m_data.Group = threadDB.ReadGroupDataThread(ref result);
			if (result != string.Empty)
			{
				return result;
			}
			DataTable dataTable = threadDB.ReadItiranDataThread();
			// An empty list clears the transmitters and returns "データ無し", which the callers accept
			// as a valid state; flashing is not considered in that case.
			if (dataTable.Rows.Count <= 0)
			{
				this.m_data.Transmitter = new TransmitterData[0];
				return "データ無し";
			}
			string result2;
			try
			{
				// Rows are ordered by receiver number, then terminal number, and the transmitter
				// array keeps that order.
				DataRow[] array2 = dataTable.Select("", "受信器番号, 端末番号");
				TransmitterData[] array3 = new TransmitterData[array2.Length];
				bool _isAlarm = false;
				for (int j = 0; j < array2.Length; j++)
				{
					array3[j] = new TransmitterData();
					array3[j].ID = Convert.ToInt32(array2[j]["送信器ID"]);
					// Names come from the transmitter table, looked up by ID; a missing row or a
					// null name leaves Name unset.
					DataRow[] array4 = this.m_data.PC.TbTrn.Select("送信器ID = " + array3[j].ID.ToString());
					if (array4.Length > 0 && array4[0]["送信器名称"] != DBNull.Value)
					{
						array3[j].Name = array4[0]["送信器名称"].ToString();
					}
					// Type is bits 16 to 23 of the ID: an ID of 0x0A0B0C0D gives (0x0A0B0C0D >>
					// 16) & 255 = 0x0B, type 11.
					array3[j].Type = Convert.ToByte((array3[j].ID >> 16 & 255));
					array3[j].Monitor.EndDate = Convert.ToDateTime(array2[j]["日付"]);
					array3[j].ReceiverNo = Convert.ToInt32(array2[j]["受信器番号"]);
					// The start date is copied only when the date is later than year 1, which
					// excludes DateTime.MinValue.
					if (array3[j].Monitor.EndDate.Year > 1)
					{
						array3[j].Monitor.StartDate = Convert.ToDateTime(array2[j]["日付"]);
					}
					// The signal byte packs two values from 0 to 10: the high nibble becomes
					// DispDenpa and the low nibble Denpa, and anything above 10 becomes -1. For
					// example, 0x5A gives 5 and 10, while 0xB3 gives -1 and 3.
					int num = Convert.ToInt16(array2[j]["電波強度"]);
					array3[j].Info.DispDenpa = Convert.ToInt16((num >> 4 & 15));
					if (array3[j].Info.DispDenpa > 10)
					{
						array3[j].Info.DispDenpa = -1;
					}
					array3[j].Info.Denpa = Convert.ToInt16((num & 15));
					if (array3[j].Info.Denpa > 10)
					{
						array3[j].Info.Denpa = -1;
					}
					// The battery byte packs the AC flag in the high nibble, where any non-zero
					// value means connected, and the battery level in the low nibble: 0x13 gives
					// AC connected, level 3.
					int num2 = Convert.ToInt16(array2[j]["電池"]);
					array3[j].Info.IsACConn = Convert.ToBoolean((num2 >> 4 & 15));
					array3[j].Info.Battery = Convert.ToInt16((num2 & 15));
					array3[j].GroupNo = Convert.ToInt32(array2[j]["グループ"]);
					array3[j].Info.Recording = Convert.ToInt16(array2[j]["収録状態"]);
					if (array2[j]["バージョン"] != DBNull.Value)
					{
						array3[j].Version = Convert.ToInt32(array2[j]["バージョン"]);
					}
					// DBNull converts to an empty string here, so a null warning column counts as
					// no warning in the checks below.
					array3[j].Info.WarningTypeCH1 = array2[j]["CH1測定警報"].ToString();
					array3[j].Info.WarningTypeCH2 = array2[j]["CH2測定警報"].ToString();
					array3[j].Info.WarningAbnormal = array2[j]["機器異常警報"].ToString();
					// A positive missing-data count flags lost log data and keeps the count.
					int num3 = Convert.ToInt32(array2[j]["データ欠損警報"]);
					if (num3 > 0)
					{
						array3[j].Status.LogDataElapsedNum = num3;
						array3[j].Status.IsLossLogData = true;
					}
					if (array3[j].Info.WarningAbnormal != string.Empty)
					{
						array3[j].Status.IsUnusualEquipment = true;
					}
					// Any single transmitter with a measurement warning, an equipment fault or
					// lost data marks the whole read as in alarm.
					if (array3[j].Info.WarningTypeCH1 != string.Empty || array3[j].Info.WarningTypeCH2 != string.Empty || array3[j].Info.WarningAbnormal != string.Empty || array3[j].Status.IsLossLogData)
					{
						_isAlarm = true;
					}
					// Channel 0 takes the CH1 columns and every other index takes the CH2 columns.
					// Each field is set only when its column is not null, and a non-null reading
					// also enables the channel.
					CHData[] chs = array3[j].Monitor.GetChs();
					for (int k = 0; k < chs.Length; k++)
					{
						object value = DBNull.Value;
						object obj = string.Empty;
						object value2 = DBNull.Value;
						object value3 = DBNull.Value;
						if (k == 0)
						{
							value = array2[j]["CH1"];
							value2 = array2[j]["CH1少数点位置"];
							obj = array2[j]["単位1"];
							value3 = array2[j]["CH1積算データ"];
						}
						else
						{
							value = array2[j]["CH2"];
							value2 = array2[j]["CH2少数点位置"];
							obj = array2[j]["単位2"];
							value3 = array2[j]["CH2積算データ"];
						}
						if (value != DBNull.Value)
						{
							chs[k].NearValue = Convert.ToSingle(value);
							chs[k].Enabled = true;
						}
						if (value2 != DBNull.Value)
						{
							chs[k].Decimal = Convert.ToInt16(value2);
						}
						if (obj != DBNull.Value)
						{
							chs[k].Unit = obj.ToString();
						}
						if (value3 != DBNull.Value)
						{
							chs[k].AdditionValue = Convert.ToSingle(value3);
						}
					}
				}
				// Flashing is considered only when the update count has changed since the last
				// read, so an unchanged alarm that the user has stopped does not restart every
				// minute. The stored count updates even when nothing flashes.
				if (alarmUpdateCnt != this.m_AlarmUpdateCnt)
				{
					this.m_AlarmUpdateCnt = alarmUpdateCnt;
					// FlashingStart touches controls and creates the flashing timer, so it is
					// queued onto this form's UI thread. It runs only when warning flashing is
					// enabled and the read found an alarm.
					this.BeginInvoke((MethodInvoker)delegate
					{
						if (this.m_pc.IsWarningFlush)
						{
							if (_isAlarm)
							{
								this.FlashingStart();
							}
						}
					});
				}
				this.m_data.Transmitter = array3;
			}
			catch (Exception ex)
			{
				return ex.Message;
			}
			// Every earlier failure has already returned, so result is empty here.
			result2 = result;
			return result2;
		}

		private void btnCSV_Click(object sender, EventArgs e)
		{
			if (this.m_frmCSV.Visible)
			{
				this.m_frmCSV.Focus();
				this.m_frmCSV.WindowState = FormWindowState.Normal;
				return;
			}
			frmMenu p_MenuForm = new frmMenu(this.m_data, STARTMODE.Normal, string.Empty);
			string text = string.Empty;
			text = this.ReadSettingData();
			if (text != string.Empty && text != "データ無し")
			{
				MessageBox.Show("設定データがサーバーから取得できませんでした。\r\n" + text, "サーバーエラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			this.m_frmCSV = new frmCsvExport();
			if (this.m_frmCSV.Height > SystemInformation.WorkingArea.Height)
			{
				this.m_frmCSV.Height = SystemInformation.WorkingArea.Height;
			}
			this.m_frmCSV.p_data = this.m_data;
			this.m_frmCSV.InstanceName = this.InstanceName;
			this.m_frmCSV.Text += "(MD8ビューアー)";
			this.m_frmCSV.p_MenuForm = p_MenuForm;
			this.m_frmCSV.Show();
		}

		private void btnGraph_Click(object sender, EventArgs e)
		{
			if (this.m_frmGraph.Visible)
			{
				this.m_frmGraph.Focus();
				this.m_frmGraph.WindowState = FormWindowState.Normal;
				return;
			}
			frmMenu p_MenuForm = new frmMenu(this.m_data, STARTMODE.Normal, string.Empty);
			string text = string.Empty;
			text = this.ReadSettingData();
			if (text != string.Empty && text != "データ無し")
			{
				MessageBox.Show("設定データがサーバーから取得できませんでした。\r\n" + text, "サーバーエラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			this.m_frmGraph = new frmGraph();
			this.m_frmGraph.Text += "(MD8ビューアー)";
			this.m_frmGraph.InstanceName = this.InstanceName;
			this.m_frmGraph.p_data = this.m_data;
			this.m_frmGraph.p_MenuForm = p_MenuForm;
			this.m_frmGraph.Show();
		}

		private void btnOpSummary_Click(object sender, EventArgs e)
		{
			if (this.m_frmOpSummary.Visible)
			{
				this.m_frmOpSummary.Focus();
				this.m_frmOpSummary.WindowState = FormWindowState.Normal;
				return;
			}
			this.m_frmOpSummary = new frmOpSummary();
			this.m_frmOpSummary.InstanceName = this.InstanceName;
			this.m_frmOpSummary.Text += "(MD8ビューアー)";
			this.m_frmOpSummary.p_data = this.m_data;
			this.m_frmOpSummary.Show();
		}

		private void btnAlarmSummary_Click(object sender, EventArgs e)
		{
			if (this.m_frmAlarmSummary.Visible)
			{
				this.m_frmAlarmSummary.Focus();
				this.m_frmAlarmSummary.WindowState = FormWindowState.Normal;
				return;
			}
			frmMenu p_MenuForm = new frmMenu(this.m_data, STARTMODE.Normal, string.Empty);
			this.m_frmAlarmSummary = new frmAlarmSummary();
			this.m_frmAlarmSummary.Text += "(MD8ビューアー)";
			this.m_frmAlarmSummary.InstanceName = this.InstanceName;
			this.m_frmAlarmSummary.p_data = this.m_data;
			this.m_frmAlarmSummary.p_MenuForm = p_MenuForm;
			this.m_frmAlarmSummary.Show();
		}

		private void バージョン情報AToolStripMenuItem_Click(object sender, EventArgs e)
		{
			frmViewerVersion frmViewerVersion = new frmViewerVersion();
			frmViewerVersion.ShowDialog();
			frmViewerVersion.Dispose();
		}

		/// <summary>
		/// KeyPreview is set on the form, so these Shift+Alt shortcuts reach it even when a child
		/// control has focus. M and D require tsbAlarmSummary to be enabled, and that button is
		/// enabled and disabled together with the other four view buttons; S works at any time.
		/// </summary>
		private void frmMenuViwer_KeyDown(object sender, KeyEventArgs e)
		{
			if (this.m_iskey)
			{
				return;
			}
			if (e.KeyCode == Keys.M && e.Shift && e.Alt && this.tsbAlarmSummary.Enabled)
			{
				frmLogSave frmLogSave = new frmLogSave();
				frmMenu p_MenuForm = new frmMenu(this.m_data, STARTMODE.Normal, string.Empty);
				frmLogSave.InstanceName = this.m_InstanceName;
				frmLogSave.p_MenuForm = p_MenuForm;
				frmLogSave.ShowDialog(this);
				frmLogSave.Dispose();
			}
			if (e.KeyCode == Keys.D && e.Shift && e.Alt && this.tsbAlarmSummary.Enabled)
			{
				frmDBTimeOut frmDBTimeOut = new frmDBTimeOut();
				// The dialog edits the shared DB timeout that later database reads use; Cancel
				// keeps the old value.
				frmDBTimeOut.DBTimeOut = this.m_data.PC.DBTimeOut;
				DialogResult dialogResult = frmDBTimeOut.ShowDialog(this);
				if (dialogResult == DialogResult.OK)
				{
					this.m_data.PC.DBTimeOut = frmDBTimeOut.DBTimeOut;
				}
				frmDBTimeOut.Dispose();
			}
			if (e.KeyCode == Keys.S && e.Shift && e.Alt)
			{
				frmSound frmSound = new frmSound();
				// On OK, the dialog's Sound object replaces m_Sound, which SoundPlay reads on the
				// next flash.
				frmSound.Sound = this.m_Sound;
				DialogResult dialogResult2 = frmSound.ShowDialog(this);
				if (dialogResult2 == DialogResult.OK)
				{
					this.m_Sound = frmSound.Sound;
				}
				frmSound.Dispose();
			}
		}

		/// <summary>
		/// Must run on the UI thread because it updates the status label and the stop button. The
		/// timer fires at once and then every m_interval (1000) ms, and OnTimer alternates, so one
		/// full colour cycle takes two ticks.
		/// </summary>
		private void FlashingStart()
		{
			if (this.m_isStart)
			{
				return;
			}
			System.Threading.TimerCallback callback = new System.Threading.TimerCallback(this.OnTimer);
			this.m_timer = new System.Threading.Timer(callback, null, 0, this.m_interval);
			this.m_isStart = true;
			this.toolStripStatusLabel1.Text = "警報発生中";
			this.tsbAlarmStop.Enabled = true;
		}

		/// <summary>
		/// Public, so it can be called from outside this form. Resetting m_FlushMode makes the next
		/// start begin with the taskbar-flash-and-sound tick, and the tool strip colour is put back
		/// because the last tick may have left it Tomato.
		/// </summary>
		public void FlashingStop()
		{
			if (!this.m_isStart)
			{
				return;
			}
			this.m_isStart = false;
			if (this.m_timer != null)
			{
				this.m_timer.Dispose();
			}
			this.m_FlushMode = false;
			this.toolStrip1.Refresh();
			this.toolStripStatusLabel1.Text = string.Empty;
			this.tsbAlarmStop.Enabled = false;
			this.toolStrip1.BackColor = SystemColors.Control;
		}

		/// <summary>
		/// Runs on a thread-pool thread, so every control change goes through BeginInvoke. With
		/// m_FlushMode false, it restores the colour, flashes the taskbar button once for 500 ms
		/// with the tray and timer flags, and plays the sound; with true, it paints the tool strip
		/// Tomato.
		/// </summary>
		private void OnTimer(object obj)
		{
			// Ticks that fire after FlashingStop has cleared the flag return here.
			if (!this.m_isStart)
			{
				return;
			}
			if (this.m_FlushMode)
			{
				this.BeginInvoke((MethodInvoker)delegate
				{
					this.toolStrip1.BackColor = Color.Tomato;
				});
				this.m_FlushMode = false;
			}
			else
			{
				this.BeginInvoke((MethodInvoker)delegate
				{
					this.toolStrip1.BackColor = SystemColors.Control;
					FLASHWINFO fLASHWINFO = default(FLASHWINFO);
					// cbSize is set to the struct's marshalled size, as the Win32 API expects.
					fLASHWINFO.cbSize = Convert.ToUInt32(Marshal.SizeOf(fLASHWINFO));
					fLASHWINFO.hwnd = this.Handle;
					fLASHWINFO.dwFlags = 6u;
					fLASHWINFO.uCount = 1u;
					fLASHWINFO.dwTimeout = 500u;
					FlashWindowEx(ref fLASHWINFO);
				});
				this.SoundPlay();
				this.m_FlushMode = true;
			}
			Application.DoEvents();
			System.Threading.Thread.Sleep(1);
		}

		/// <summary>
		/// Silent unless the warning sound is enabled. Index 0 beeps the console speaker at
		/// Sound.Frequency Hz for Sound.Time ms; 1 to 5 play the named system sounds; any other
		/// index plays nothing.
		/// </summary>
		private void SoundPlay()
		{
			if (!this.m_pc.IsWarningSound)
			{
				return;
			}
			switch (this.m_Sound.Index)
			{
			case 0:
				Console.Beep(this.m_Sound.Frequency, this.m_Sound.Time);
				break;
			case 1:
				System.Media.SystemSounds.Asterisk.Play();
				break;
			case 2:
				System.Media.SystemSounds.Beep.Play();
				break;
			case 3:
				System.Media.SystemSounds.Exclamation.Play();
				break;
			case 4:
				System.Media.SystemSounds.Hand.Play();
				break;
			case 5:
				System.Media.SystemSounds.Question.Play();
				break;
			}
		}

		/// <summary>
		/// Returns an empty string when the instance answers and its database exists; otherwise it
		/// returns the instance check's message or a fixed "database does not exist" text.
		/// </summary>
		private string InstanceDataBaseCheck()
		{
			string result = string.Empty;
			LogDataDb logDataDb = new LogDataDb();
			logDataDb.InstanceName = this.m_InstanceName;
			result = logDataDb.SqlServerInstanceCheckString();
			if (result == string.Empty && !logDataDb.SqlServerDBCreateCheck())
			{
				result = "データベースが存在しません。";
			}
			return result;
		}

		/// <summary>
		/// Shows a top-most wait window and disables the server and exit menu items and the view
		/// buttons while it loads the unit tables and runs ItiranWatch. The finally block closes
		/// the wait window and re-enables everything, even on an early return or an exception. The
		/// result is empty on success, "データ無し" for an empty list, or an error text.
		/// </summary>
		private string ReadSettingData()
		{
			this.サーバー選択OToolStripMenuItem.Enabled = false;
			this.終了XToolStripMenuItem.Enabled = false;
			this.BottunEnable(false);
			string result = string.Empty;
			frmWaitForm frmWaitForm = new frmWaitForm();
			frmWaitForm.TopMost = true;
			frmWaitForm.Message = "データ取得中";
			frmWaitForm.Show();
			try
			{
				ThreadDB threadDB = new ThreadDB();
				threadDB.InstanceName = this.m_InstanceName;
				// Only the two unit tables are taken from the returned PCData; every other field
				// of m_data.PC, including the DB timeout, stays as it is.
				PCData logUnitThread = threadDB.GetLogUnitThread(this.m_data.PC.DBTimeOut, ref result);
				if (result != string.Empty)
				{
					return result;
				}
				this.m_data.PC.TbTrUnit = logUnitThread.TbTrUnit;
				this.m_data.PC.TbUnit = logUnitThread.TbUnit;
				// Taken on the UI thread; if the timer's watch holds the lock, this call waits
				// until it finishes.
				lock (this.m_watchLock)
				{
					result = this.ItiranWatch();
				}
				if (result != string.Empty)
				{
					return result;
				}
			}
			catch (Exception ex)
			{
				this.m_debug.DebugLog("ReadSettingData", ex);
				return ex.Message;
			}
			finally
			{
				frmWaitForm.Close();
				this.BottunEnable(true);
				this.サーバー選択OToolStripMenuItem.Enabled = true;
				this.終了XToolStripMenuItem.Enabled = true;
			}
			return string.Empty;
		}

		/// <summary>
		/// Covers the five view buttons; tsbAlarmStop is left to FlashingStart and FlashingStop.
		/// </summary>
		private void BottunEnable(bool isenable)
		{
			this.tsbItiran.Enabled = isenable;
			this.tsbCSV.Enabled = isenable;
			this.tsbTrendGraph.Enabled = isenable;
			this.tsbOpSummary.Enabled = isenable;
			this.tsbAlarmSummary.Enabled = isenable;
		}

		/// <summary>
		/// Closes the child windows and stops flashing before switching instances. The new name is
		/// saved through SettingData, the title is updated, and the view buttons are enabled only
		/// if the new instance and its database pass the check. m_data is not reloaded here; the
		/// next watch run or view button refreshes it.
		/// </summary>
		private void ConnectSuccessSQLServer(string instancename)
		{
			this.CloseForm();
			this.m_InstanceName = instancename;
			SettingData settingData = new SettingData();
			settingData.FolderCheck();
			settingData.WriteSettingData(this.m_InstanceName);
			base.Text = this.m_InstanceName.Replace("\\MD8ETH", "") + this.m_strversion;
			if (this.InstanceDataBaseCheck() == string.Empty)
			{
				this.tsbItiran.Enabled = true;
				this.tsbAlarmSummary.Enabled = true;
				this.tsbCSV.Enabled = true;
				this.tsbTrendGraph.Enabled = true;
				this.tsbOpSummary.Enabled = true;
				return;
			}
			this.tsbItiran.Enabled = false;
			this.tsbAlarmSummary.Enabled = false;
			this.tsbCSV.Enabled = false;
			this.tsbTrendGraph.Enabled = false;
			this.tsbOpSummary.Enabled = false;
		}

		/// <summary>
		/// Closes and disposes only the visible children. The fields still refer to the closed
		/// forms, and the click handlers build new ones when Visible is false. It ends by stopping
		/// any flashing.
		/// </summary>
		private void CloseForm()
		{
			if (this.m_frmItiran.Visible)
			{
				this.m_frmItiran.Close();
				this.m_frmItiran.Dispose();
			}
			if (this.m_frmCSV.Visible)
			{
				this.m_frmCSV.Close();
				this.m_frmCSV.Dispose();
			}
			if (this.m_frmGraph.Visible)
			{
				this.m_frmGraph.Close();
				this.m_frmGraph.Dispose();
			}
			if (this.m_frmOpSummary.Visible)
			{
				this.m_frmOpSummary.Close();
				this.m_frmOpSummary.Dispose();
			}
			if (this.m_frmAlarmSummary.Visible)
			{
				this.m_frmAlarmSummary.Close();
				this.m_frmAlarmSummary.Dispose();
			}
			this.FlashingStop();
		}

		/// <summary>
		/// Mirrors the Win32 FLASHWINFO structure field for field, in the same order, because it is
		/// passed by reference to FlashWindowEx.
		/// </summary>
		public struct FLASHWINFO
		{
			public uint cbSize;
			public IntPtr hwnd;
			public uint dwFlags;
			public uint uCount;
			public uint dwTimeout;
		}
	}
}
