/*
 * Shows one grid row per transmitter, with its name, latest time, channel values, accumulated
 * value, alarm text, and recording, signal and power icons, and lets twelve group buttons hide or
 * show rows by group. UpdateDateData rebuilds or refreshes the rows from m_data, and
 * UpdateDateFlag then colours each date cell. A timer-style callback counts its own ticks: after
 * more than 600 it writes the grid to a Shift_JIS CSV on the UI thread, and after more than 50 it
 * checks the mail schedule and mails that CSV. The busy flag m_iswatch keeps those two jobs from
 * overlapping, and FormClosing waits on it for up to about 60 seconds. Row visibility depends on
 * the group number stored in hidden column 9 together with the per-group flags in m_ongroup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AnalysisMD.Properties;
using AnalysisMD.ctl;

namespace AnalysisMD
{
	/// <summary>
	/// Child form holding the transmitter list grid; its code relies on the fixed column order 0
	/// name, 1 date, 2 CH1, 3 CH2, 4 accumulated, 5 alarm, 6 recording, 7 signal, 8 power, 9 group,
	/// 10 unit1, 11 unit2.
	/// </summary>
	public class frmItiran : ChildForm
	{
		System.Threading.Timer m_tmrItiran;
		/// <summary>
		/// Ticks counted since the last CSV write; it is reset on load and each time a write
		/// starts.
		/// </summary>
		private int m_itiranautocount;
		/// <summary>
		/// Ticks counted since the last mail check; it is reset on load and each time a check
		/// starts.
		/// </summary>
		private int m_itiranmailcount;
		/// <summary>
		/// Busy flag, true while a CSV write or a mail pass runs; the tick skips new work while it
		/// is set, and FormClosing waits for it to clear.
		/// </summary>
		private Boolean m_iswatch;

		/// <summary>
		/// Latch set when the current time matches the mail schedule; a mail goes out only when
		/// both this and p_MenuForm.IsItiranOneMail are true.
		/// </summary>
		private Boolean m_isautomailstart;

		/// <summary>
		/// One show/hide flag per group, where the index is the group number minus 1, so group
		/// numbers must lie between 1 and 12.
		/// </summary>
		private Boolean[] m_ongroup = new Boolean[12];

		#region 初期化
		public frmItiran()
		{
			InitializeComponent();
		}

		private void frmItiran_Load(object sender, EventArgs e)
		{
			// 通信アイコンアニメーション
			picRead.Enabled = true;

			// Every group starts visible so that the flags match the coloured buttons shown at
			// start.
			for (int i = 0; i < m_ongroup.Length; i++)
			{
				m_ongroup[i] = true;
			}

			DataGridViewImageColumn imgCol;

			// Nullで画像を表示しないようにする
			imgCol = (DataGridViewImageColumn)this.dgvItiran.Columns[6];
			imgCol.DefaultCellStyle.NullValue = null;
			imgCol = (DataGridViewImageColumn)this.dgvItiran.Columns[7];
			imgCol.DefaultCellStyle.NullValue = null;
			imgCol = (DataGridViewImageColumn)this.dgvItiran.Columns[8];
			imgCol.DefaultCellStyle.NullValue = null;

			

			// Passing true clears the grid and adds one row per transmitter before filling them.
			this.UpdateDateData(true);
			// Runs after the rows exist, because UpdateDateFlag returns as soon as the grid has
			// fewer rows than there are transmitters.
			UpdateDateFlag();
			m_itiranautocount = 0;
			m_itiranmailcount = 0;
		}

		void Image_FrameChanged(Object o, EventArgs e)
		{
		}
		#endregion

		private void picRead_Paint(object sender, PaintEventArgs e)
		{
		}

		private void frmItiran_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Sets a deadline 60 seconds ahead; the loop below keeps waiting while a CSV write or
			// mail pass is still marked busy.
			DateTime _Time = DateTime.Now.AddSeconds(60);
			while (m_iswatch)
			{
				TimeSpan timeSpan = _Time - DateTime.Now;
				// Gives the rounded number of seconds elapsed since closing began, for example 61
				// once the deadline has passed by one second, which ends the wait.
				int ms =  System.Convert.ToInt32(60 - timeSpan.TotalSeconds);
				if (ms > 60)
				{
					break;
				}
				// Pumps window messages so that work the tick has marshalled onto the UI thread
				// with Invoke can finish and clear the flag.
				System.Windows.Forms.Application.DoEvents();
				System.Threading.Thread.Sleep(1);
			}
			// Cleared even when the wait timed out, so the flag never stays set after the form
			// closes.
			m_iswatch = false;
			return;
		}

		private void frmItiran_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Calls ItiranEnable(true) on the menu form, then disposes the grid and the animated
			// picture box.
			p_MenuForm.ItiranEnable(true);

			this.dgvItiran.Dispose();
			this.picRead.Dispose();
		}


		#region 関数
		#region タイマー関数群

		/// <summary>
		/// 画面の更新データ
		/// 1秒周期！（flgタイマー参照）
		/// </summary>
		private void tmrItiran_Tick(Object StateObj)
		{
            string _savepth = string.Empty;

			// While the form is hidden the callback returns before the counters at its end, so
			// hidden time does not count toward either job.
			if (!this.Visible)
			{
				return;
			}

			// The CSV goes to the auto-CSV folder when that option is on, and to the default save
			// path otherwise.
			if (m_data.PC.IsCSVAuto)
			{
				_savepth = m_data.PC.CsvAutoPath;
			}
			else
			{
				_savepth = m_data.PC.DEFAULT_SAVEPATH;
			}
            
			// A fixed file name, so each write replaces the previous snapshot.
			string filepath = _savepth + @"/Monitor_Data.csv";


			if (!m_iswatch)
			{
				// The counter is checked before it is incremented, so a write starts once it
				// reaches 601; with one-second ticks that is about every ten minutes.
				if (m_itiranautocount > 600)
				{
					m_iswatch = true;
					// If the grid row count does not match the transmitter count, the write is
					// skipped without resetting the counter, so it is tried again on the next
					// tick.
					if (dgvItiran.Rows.Count != m_data.Transmitter.Length)
					{
						m_iswatch = false;
						return;
					}

					m_itiranautocount = 0;

					try
					{
						// Invoke is needed because the grid is read while writing; the folder
						// check is made on the UI thread as well, and nothing is written if the
						// folder is missing.
						this.Invoke((MethodInvoker)delegate()
						{
							if (Directory.Exists(_savepth))
							{
								WriteItiran(filepath);
							}
						});
					}
					finally
					{

						// Runs even if Invoke throws, so one failed write cannot leave the form
						// stuck as busy.
						m_iswatch = false;

					}

				}
			}


			// メール送信
			if (!m_iswatch)
			{
				// The mail check starts once the counter passes 50, roughly every 51 ticks, so
				// every clock minute gets at least one check.
				if (m_itiranmailcount > 50)
				{
					m_iswatch = true;

					m_itiranmailcount = 0;

					try
					{
						// Nothing is mailed until a CSV snapshot exists, because that file is the
						// attachment.
						if (File.Exists(filepath))
						{
							PCData pc = m_data.PC;
							#region アクション
							// BaseTime is overwritten with the current time on each check, and the
							// schedule comparisons use that value.
							m_data.PC.BaseTime = System.DateTime.Now;
							System.DateTime t = m_data.PC.BaseTime;

							// Interval mode: the mail is sent when the hour is a multiple of
							// MonitorMailTime and the minute is 0. For example, with 3 it is sent
							// at 15:00 but not at 16:00. A value of 0 makes the % operation throw
							// DivideByZeroException.
							if (pc.MonitorMail == "送信周期")
							{
								int hour = pc.MonitorMailTime;
								if ((t.Hour % hour == 0) && t.Minute == 0)
								{
									if (pc.IsMonitorPeriod)
									{
										// Builds today's start and end of the allowed window from
										// the time-of-day parts of the configured start and end
										// times.
										DateTime countStart = new DateTime(m_data.PC.BaseTime.Year, m_data.PC.BaseTime.Month, m_data.PC.BaseTime.Day, pc.dtMonitorMailStartTime.Hour, pc.dtMonitorMailStartTime.Minute, 0);
										DateTime countEnd = new DateTime(m_data.PC.BaseTime.Year, m_data.PC.BaseTime.Month, m_data.PC.BaseTime.Day, pc.dtMonitorMailEndTime.Hour, pc.dtMonitorMailEndTime.Minute, 0);

										// A window whose end is not after its start crosses
										// midnight. For example, 22:00 to 06:00 becomes today
										// 22:00 to tomorrow 06:00, so 23:00 falls inside it.
										if (countStart >= countEnd)
										{
											countEnd = countEnd.AddDays(1);
										}

										if (countStart <= t && countEnd >= t)
										{
											m_isautomailstart = true;
										}
									}
									else
									{
										m_isautomailstart = true;
									}
								}
								else
								{
									// Outside the matching minute the latch is cleared and
									// IsItiranOneMail is set true again; the mail is sent when
									// this flag is true, and it is cleared after a send, which
									// allows one mail per matching minute even if two checks fall
									// in it.
									if (!p_MenuForm.IsItiranOneMail)
									{
										m_isautomailstart = false;
										p_MenuForm.IsItiranOneMail = true;
									}
								}
							}
							else if (pc.MonitorMail == "1日")
							{
								// Daily mode sends only when both the hour and the minute match
								// the configured send time.
								if (t.Hour == pc.dtMonitorMailTime.Hour)
								{
									if (t.Minute == pc.dtMonitorMailTime.Minute)
									{
										m_isautomailstart = true;
									}
									else
									{
										if (!p_MenuForm.IsItiranOneMail)
										{
											m_isautomailstart = false;
											p_MenuForm.IsItiranOneMail = true;
										}
									}
								}
								else
								{
									if (!p_MenuForm.IsItiranOneMail)
									{
										m_isautomailstart = false;
										p_MenuForm.IsItiranOneMail = true;
									}
								}
							}
							else
							{
								// Any other mode turns off both the latch and IsItiranOneMail, so
								// nothing is sent.
								m_isautomailstart = false;
								p_MenuForm.IsItiranOneMail = false;
							}

							#endregion

							// Both flags are cleared before sending, so a failed send is not
							// retried within the same scheduled minute.
							if ((m_isautomailstart) && (p_MenuForm.IsItiranOneMail))
							{
								m_isautomailstart = false;
								p_MenuForm.IsItiranOneMail = false;
								MailSetting[] mails = pc.Mails;
								string chkmailaddress = string.Empty;
								string chkmailaddresserr = string.Empty;

								System.Collections.ArrayList arrayList = new System.Collections.ArrayList();

								// Match looks for the pattern anywhere in the address text rather
								// than across the whole string.
								Regex reg = new Regex(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
								// Only enabled, non-empty entries are checked. Matching ones are
								// collected for sending and listed with their 1-based slot number,
								// for example "送信先2：" followed by the address; the rest go to the
								// error list.
								for (int i = 0; i < mails.Length; i++)
								{
									if (mails[i].IsSendAddress == true)
									{
										//アドレスの入力がされているかチェック
										if (mails[i].SendAddress != string.Empty)
										{
											//メールアドレスの入力形式が正しいかチェック
											System.Text.RegularExpressions.Match mc = reg.Match(mails[i].SendAddress);
											if (mc.Success == true)
											{
												arrayList.Add(mails[i].SendAddress);
												chkmailaddress = chkmailaddress + "送信先" + (i + 1) + "：" + mails[i].SendAddress + "\r\n";
											}
											else
											{
												chkmailaddresserr = chkmailaddresserr + "送信先" + (i + 1) + "：" + mails[i].SendAddress + "\r\n";
											}
										}
									}
								}

								string chkerror = string.Empty;
								// Sends only when at least one address passed. SendMailData
								// returns error text, and an empty string is taken as success.
								if (arrayList.Count > 0)
								{
									MailRun sendmail = new MailRun();
									String[] sendaddress = (String[])arrayList.ToArray(typeof(String));
									chkerror = sendmail.SendMailData(pc, pc.FromAddress, sendaddress, "一覧画面データ", "一覧画面データ添付", filepath);
									System.Threading.Thread.Sleep(500);
								}

								// Invalid addresses are logged separately, whether or not any mail
								// was sent.
								if (chkmailaddresserr != string.Empty)
								{
									m_dbthread.OperationHistoryThread("自動動作", string.Empty, "一覧画面データメール送信", "一覧画面データメール送信不可", string.Empty,
										"送信先電子メールアドレスの入力形式が正しくない" + "\r\n" + "[送信先電子メールアドレス]" + "\r\n" + chkmailaddresserr);
								}

								// A send error is logged as a failure; otherwise a success entry
								// lists the addresses used, and if there were no valid addresses
								// no send entry is written.
								if (chkerror != string.Empty)
								{
									m_dbthread.OperationHistoryThread("自動動作", string.Empty, "一覧画面データメール送信", "一覧画面データメール送信失敗", string.Empty, chkerror);
								}
								else if (chkmailaddress != string.Empty)
								{
									m_dbthread.OperationHistoryThread("自動動作", string.Empty, "一覧画面データメール送信", "一覧画面データメール送信", string.Empty, "[送信先電子メールアドレス]" + "\r\n" + chkmailaddress);
								}

							}
						}
					}
					finally
					{

						m_iswatch = false;

					}

				}
			}

		// Both counters advance on every visible tick, including ticks where the busy flag skipped
		// the work.
		m_itiranautocount++;
		m_itiranmailcount++;


		}

		/// <summary>
		/// Writes the grid as a Shift_JIS CSV. The header is "送信器ID," followed by the captions of
		/// columns 0 to 9, with an extra "単位," after columns 2, 3 and 4. Each row repeats that
		/// layout: the hex ID (for example 255 becomes "FF"), then each value, splitting numbers
		/// and units into separate fields.
		/// </summary>
		private void WriteItiran(String path)
		{
			System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
			StreamWriter sw;

			try
			{
				sw = new StreamWriter(path, false, enc);
			}
			catch (FileNotFoundException e)
			{
				String.Concat("フォルダが見つかりませんでした。\r\n\r\n", e.Message);
				return;
			}
			catch (IOException e)
			{
				String.Concat("ファイルがロックされている可能性があります。\r\n\r\n", e.Message);
				return;
			}
			catch (UnauthorizedAccessException e)
			{
				String.Concat("必要なアクセス許可がありません。\r\n\r\n", e.Message);
				return;
			}

			try
			{
                
				sw.Write("送信器ID,");
				// Columns 10 and 11 hold units and are not given header fields, because their
				// contents appear in the extra "単位" fields.
				for (int i = 0; i < dgvItiran.Columns.Count; i++)
				{
					if (i < 10)
					{
						sw.Write(dgvItiran.Columns[i].HeaderText + ",");
					}

					if (i == 2 || i == 3 || i == 4)
					{
						sw.Write("単位,");
					}
				}
				sw.Write("\r\n"); //改行

				TransmitterData[] _td = m_data.Transmitter;
				for (int i = 0; i < dgvItiran.Rows.Count; i++)
				{
					for (int i2 = 0; i2 < dgvItiran.Columns.Count; i2++)
					{
						// Columns 6 to 8 hold images, so their text comes from the transmitter
						// info instead of the cells.
						if (i2 == 6)
						{
							switch (_td[i].Info.Recording)
							{	/*1:収録中 2:収録停止中*/

								case 1:
									sw.Write( "収録中" + ",");
									break;
								case 2:
									sw.Write( "収録停止中" + ",");
									break;
								default:
									sw.Write( string.Empty + ",");
									break;
							}
						}
						else if (i2 == 7)
						{
							if (_td[i].Info.Denpa != -1)
							{
								sw.Write( "電波強度" + _td[i].Info.Denpa + ",");
							}
							else
							{
								sw.Write( ",");
							}
						}
						else if (i2 == 8)
						{
							if (_td[i].Info.IsACConn)
							{
								sw.Write( "AC電源接続" + ",");
							}
							else if (_td[i].Info.Battery != -1)
							{
								// Battery codes 14 and 15 are written as "no AC connection" rather
								// than as a battery level, matching the icon shown in the grid.
								if (_td[i].Info.Battery == 15 || _td[i].Info.Battery == 14)
								{
									sw.Write( "AC電源接続無し" + ",");
								}
								else
								{
									sw.Write( "電池残量" + _td[i].Info.Battery + ",");
								}
							}
							else
							{
								sw.Write( ",");
							}
						}
						else
						{
							if (i2 == 0)
							{
								sw.Write( _td[i].ID.ToString("X") + ",");
							}
							if (dgvItiran.Rows[i].Cells[i2].Value != null)
							{
								// Columns 2 and 3 take their unit from hidden columns 10 and 11,
								// and column 4 uses "℃・Day". For example, "25.3℃" split on "℃"
								// gives "25.3", written as "25.3,℃,".
								if (i2 == 2 || i2 == 3 || i2 == 4)
								{
									string[] strSplit = new string[1];
									strSplit[0] = string.Empty;
									if (i2 == 2 || i2 == 3)
									{
										if (dgvItiran.Rows[i].Cells[(10 + (i2 - 2))].Value != null)
										{
											strSplit[0] = dgvItiran.Rows[i].Cells[(10 + (i2 - 2))].Value.ToString();	//単位
										}
										else
										{
											strSplit[0] = string.Empty;	//単位
										}
									}
									else if (i2 == 4)
									{
										strSplit[0] = "℃・Day";		//単位
									}

									string[] str = dgvItiran.Rows[i].Cells[i2].Value.ToString().Split(strSplit, StringSplitOptions.None);
									if (str.Length > 0)
									{
										sw.Write(str[0] + ",");
										// If nothing comes before the unit, the unit field is also
										// left empty, so every row keeps the same number of
										// fields.
										if (str[0] != string.Empty)
										{
											sw.Write(strSplit[0] + ",");
										}
										else
										{
											sw.Write(string.Empty + ",");
										}
									}
								}
								else if (i2 < 10)
								{
									sw.Write(dgvItiran.Rows[i].Cells[i2].Value.ToString() + ",");
								}
							}
							else
							{
								// An empty value cell in columns 2 to 4 still writes two empty
								// fields (value and unit) so the columns stay aligned with the
								// header.
								if (i2 == 2 || i2 == 3 || i2 == 4)
								{
									sw.Write(string.Empty + "," + string.Empty + ",");
								}
								else if (i2 < 10)
								{
									sw.Write(string.Empty + ",");
								}
							}
						}
					}
					sw.Write("\r\n");
				}

				// Close flushes the data; the Dispose in finally also releases the file if writing
				// threw.
				sw.Close();
				Path.GetDirectoryName(path);
			}
			catch (Exception ex)
			{
				m_debug.DebugLog("WriteItiran", ex);
			}
			finally
			{
				sw.Dispose();
			}

		}
		/// <summary>
		/// Writes the same rows as an HTML table in Shift_JIS, with cell colours taken from the
		/// group and alarm colours and a script that reloads the page every 60 seconds (1000 × 60
		/// ms).
		/// </summary>
		private void WriteItiranHtml(String path)
		{
			System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
			StreamWriter sw;

			// ファイルを上書きで開く
			try
			{
				sw = new StreamWriter(path, false, enc);
			}
			catch (FileNotFoundException e)
			{
				String.Concat("フォルダが見つかりませんでした。\r\n\r\n", e.Message);
				return;
			}
			catch (IOException e)
			{
				String.Concat("ファイルがロックされている可能性があります。\r\n\r\n", e.Message);
				return;
			}
			catch (UnauthorizedAccessException e)
			{
				String.Concat("必要なアクセス許可がありません。\r\n\r\n", e.Message);
				return;
			}

			try
			{
				sw.WriteLine("<html lang=\"ja-JP\">");
				sw.WriteLine("<head>");
				sw.WriteLine("<title>一覧画面データ</title>");
				sw.WriteLine("<body>");

				//テーブル設定 
				//グレー線
				sw.WriteLine("<table border=\"0.1\" height=\"130\" cellspacing=\"1\" cellpadding=\"5\" bgcolor=\"#808080\">");
				//幅設定
				sw.WriteLine("<col width=\"225\"><col width=\"120\"><col width=\"120\"><col width=\"120\">");
				sw.WriteLine("<col width=\"120\"><col width=\"160\"><col width=\"80\"><col width=\"100\"><col width=\"110\">");
				//見出し
				sw.WriteLine("<tr align=\"center\" bgcolor=\"#BCC4DE\">");
				String[] _heder = {"送信器名", "日付", "温度/電圧", "湿度/変換値", "積算値", "警　報", "収録状態", "通　信", "電源"};
				for (int i = 0; i < _heder.Length; i++)
				{
					sw.WriteLine("<td>" + _heder[i] + "</td>");
				}
				sw.WriteLine("</tr>");

				// Formats a Color as an HTML hex value, for example White becomes "#FFFFFF".
				string _tblcolorstr = string.Format("#{0:X2}{1:X2}{2:X2}", Color.White.R, Color.White.G, Color.White.B);
				string _fontcolorstr = string.Format("#{0:X2}{1:X2}{2:X2}", Color.Black.R, Color.Black.G, Color.Black.B);

				TransmitterData[] _td = m_data.Transmitter;
				for (int i = 0; i < dgvItiran.Rows.Count; i++)
				{
					//セル行
					sw.WriteLine("<tr align=\"center\" bgcolor=\"#ffffff\" height=\"35\">");

					for (int i2 = 0; i2 < dgvItiran.Columns.Count; i2++)
					{
						int index = i2;
						switch (index)
						{
							case 0://送信器名

								// GroupNo is 1-based, so the name cell is painted with the colour
								// of group GroupNo − 1.
								Color _groupcolor = m_data.Group[_td[i].GroupNo - 1].GroupColor;
								string _colorstr = string.Format("#{0:X2}{1:X2}{2:X2}",_groupcolor.R,_groupcolor.G,_groupcolor.B);
								sw.WriteLine("<td bgcolor=\"" + _colorstr + "\">" + dgvItiran.Rows[i].Cells[i2].Value.ToString() + "</td>");

								break;
							case 1://日付
								if (dgvItiran.Rows[i].Cells[i2].Value != null)
								{
									sw.WriteLine("<td>" + dgvItiran.Rows[i].Cells[i2].Value.ToString() + "</td>");
								}
								else
								{
									sw.WriteLine("<td>" + "</td>");
								}
								break;
							case 2://測定値CH1
							case 3://測定値CH2
							case 4://積算値
								_tblcolorstr = string.Format("#{0:X2}{1:X2}{2:X2}", Color.White.R, Color.White.G, Color.White.B);
								_fontcolorstr = string.Format("#{0:X2}{1:X2}{2:X2}", Color.Black.R, Color.Black.G, Color.Black.B);
								if (dgvItiran.Rows[i].Cells[i2].Value != null)
								{
									String[] _strsplit = new String[1];
									_strsplit[0] = string.Empty;
									if (i2 == 2 || i2 == 3)
									{
										if (dgvItiran.Rows[i].Cells[(10 + (i2 - 2))].Value != null)
										{
											_strsplit[0] = dgvItiran.Rows[i].Cells[(10 + (i2 - 2))].Value.ToString();	//単位
										}
										else
										{
											_strsplit[0] = string.Empty;	//単位
										}
									}
									else
									{
										_strsplit[0] = "℃・Day";		//単位
									}

									String[] _str = dgvItiran.Rows[i].Cells[i2].Value.ToString().Split(_strsplit, StringSplitOptions.None);
									if (_str.Length > 0)
									{
										// The background copies the grid cell's colour, so red
										// alarm cells and grey disabled cells look the same on the
										// page.
										System.Drawing.Color _c = dgvItiran.Rows[i].Cells[i2].Style.BackColor;
										_tblcolorstr = string.Format("#{0:X2}{1:X2}{2:X2}",_c.R,_c.G,_c.B);
										if (_str[0] != string.Empty)
										{
											sw.WriteLine("<td bgcolor=\"" + _tblcolorstr + "\">" + _str[0] + _strsplit[0] + "</td>");
										}
										else
										{
											sw.WriteLine( "<td bgcolor=\"" + _tblcolorstr + "\">" + "</td>");
										}
									}
									
								}
								else
								{
									sw.WriteLine("<td>" + "</td>");
								}
							
								break;
							case 5://警報
								if (dgvItiran.Rows[i].Cells[i2].Value != null)
								{

									string _value = dgvItiran.Rows[i].Cells[i2].ToolTipText;
									_tblcolorstr = string.Format("#{0:X2}{1:X2}{2:X2}", Color.White.R, Color.White.G, Color.White.B);
									_fontcolorstr = string.Format("#{0:X2}{1:X2}{2:X2}", Color.Red.R, Color.Red.G, Color.Red.B);
									// The alarm cell uses red text, and the grid tooltip becomes
									// the cell's title attribute.
									sw.WriteLine("<td bgcolor=\"" + _tblcolorstr + "\" style=\"color:" + _fontcolorstr + "\" title=\"" + _value + "\">" + dgvItiran.Rows[i].Cells[i2].Value.ToString() + "</td>");
								}
								else
								{
									sw.WriteLine("<td>" + "</td>");
								}

								break;
							case 6://収録状態
								switch (_td[i].Info.Recording)
								{	/*1:収録中 2:収録停止中*/

									case 1:
										sw.WriteLine("<td>収録中</td>");
										break;
									case 2:
										sw.WriteLine("<td>収録停止中</td>");
										break;
									default:
										// An unknown recording state gets a grey cell, as it does
										// in the grid.
										_tblcolorstr = string.Format("#{0:X2}{1:X2}{2:X2}", Color.Gray.R, Color.Gray.G, Color.Gray.B);
										sw.WriteLine("<td bgcolor=\"" + _tblcolorstr + "\"></td>");
										break;
								}
								break;
							case 7://通信

								if (_td[i].Info.Denpa != -1)
								{
									sw.WriteLine("<td>電波強度" + _td[i].Info.Denpa + "</td>");
								}
								else
								{
									sw.WriteLine( "<td>" + "</td>");
								}
								break;
							case 8://電源
								if (_td[i].Info.IsACConn)
								{
									sw.WriteLine("<td>AC電源接続</td>");
								}
								else if (_td[i].Info.Battery != -1)
								{
									if (_td[i].Info.Battery == 15 || _td[i].Info.Battery == 14)
									{
										sw.WriteLine("<td>AC電源接続無し</td>");
									}
									else
									{
										sw.WriteLine("<td>電池残量" + _td[i].Info.Battery + "</td>");
									}
								}
								else
								{
									sw.WriteLine("<td>" + "</td>");
								}

								break;
							// Columns 9 to 11 (group and units) produce no HTML cell.
							default:
								break;
						}

					}
					sw.WriteLine("</tr>");
				}
				sw.WriteLine("</table>");

				sw.WriteLine("</body>");
				sw.WriteLine("<script type=\"text/javascript\" charset=\"Shift_JIS\">");
				sw.WriteLine("setTimeout(\"location.reload()\", 1000 * 60);");
				sw.WriteLine("</script>");
				sw.WriteLine("</html>");

				sw.Close();
			}
			catch (Exception ex)
			{
				m_debug.DebugLog("WriteItiranHtml", ex);
			}
			finally
			{
				sw.Dispose();
			}
		}
		#endregion

		#region マウス関数群
		/// <summary>
		/// 積算のボタンクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnGroup_Click(object sender, EventArgs e)
		{
			// The group number is read from the button name, so "btnGroup7" gives 7 and array
			// index 6; buttons must keep this naming.
			Button _btn = (Button)sender;
			int _index = System.Convert.ToInt16(_btn.Name.Replace("btnGroup", "")) - 1;

			m_ongroup[_index] = !m_ongroup[_index];

			// A visible group shows its group colour on the button, and a hidden group shows the
			// plain control colour.
			if (m_ongroup[_index] == true)
			{
				_btn.BackColor = m_data.Group[_index].GroupColor;
			}
			else
			{
				_btn.BackColor = SystemColors.Control;
			}
			GroupGridVisible(m_ongroup[_index], _index + 1);
		}
		private void btnCHValue_Click(object sender, EventArgs e)
		{
			AddDataGridVisible();
			return;
		}
		#endregion
		#region データグリッド描画処理
		/// <summary>
		/// For header cells only, paints the full background but draws the caption in the lower
		/// half. For example, with a height of 30 the text area starts 15 pixels down and is 15
		/// high. Handled stops the default drawing.
		/// </summary>
		private void dgvItiran_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.RowIndex == -1 && e.ColumnIndex > -1)
			{
				e.PaintBackground(e.CellBounds, false);
				Rectangle r = e.CellBounds;
				r.Y += e.CellBounds.Height / 2;
				r.Height = e.CellBounds.Height / 2;
				e.PaintContent(r);
				e.Handled = true;
			}
		}
		#endregion

		/// <summary>
		/// Colours each date cell orange when the transmitter's IsMonitor status is set and white
		/// otherwise, stopping at the first transmitter that has no row.
		/// </summary>
		public void UpdateDateFlag()
		{
			TransmitterData[] _trsm = m_data.Transmitter;
			for (int i = 0; i < _trsm.Length; i++)
			{
				if (this.dgvItiran.Rows.Count < i + 1)
				{
					return;
				}

				if (_trsm[i].Status.IsMonitor)
				{
					this.dgvItiran.Rows[i].Cells[1].Style.BackColor = Color.Orange;
				}
				else
				{
					this.dgvItiran.Rows[i].Cells[1].Style.BackColor = Color.White;
				}
			}
		}

		/// <summary>
		/// Fills row i from transmitter i. If isterminalcount is true, or the row count no longer
		/// matches the transmitter count, it clears the rows and adds them again. Errors on one row
		/// are logged and the loop goes on to the next transmitter.
		/// </summary>
		public void UpdateDateData(Boolean isterminalcount)
		{
			ReceiverData[] _rcvr = m_data.Receiver;
			TransmitterData[] _trsm = m_data.Transmitter;
			if (this.dgvItiran.Rows.Count != _trsm.Length)
			{
				isterminalcount = true;
			}

			if (isterminalcount)
			{
				this.dgvItiran.Rows.Clear();
			}

			string _msg = string.Empty;
			for (int i = 0; i < _trsm.Length; i++)
			{
				try
				{
					if (isterminalcount)
					{
						this.dgvItiran.Rows.Add();
					}
					if (this.dgvItiran.Rows.Count <= 0)
					{
						return;
					}

					_msg = string.Empty;

					//送信器名＋送信器集合変換
					this.dgvItiran.Rows[i].Cells[0].Value = p_MenuForm.TransmitterIDMessage(_trsm[i]);

					//日付取得
					DateTime _startdate;
					DateTime _enddate;
					DateTime _noDate = new DateTime();

					CHData[] _dataTime;
					// Shows whichever of the monitor or warning data ends later; when both end at
					// the same time the warning data is used.
					if (_trsm[i].Monitor.EndDate > _trsm[i].Warning.EndDate)					//測定データの方が遅い
					{
						_startdate = _trsm[i].Monitor.StartDate;
						_enddate = _trsm[i].Monitor.EndDate;
						_dataTime = _trsm[i].Monitor.GetChs();
					}
					else																		//警報データの方が遅い
					{
						_startdate = _trsm[i].Warning.StartDate;
						_enddate = _trsm[i].Warning.EndDate;
						_dataTime = _trsm[i].Warning.GetChs();
					}

					// A start date equal to the default DateTime means there is no data yet, so
					// the date is blank; otherwise the end time is shown as "MM/dd HH:mm".
					if (_noDate.CompareTo(_startdate) != 0)
					{
						this.dgvItiran.Rows[i].Cells[1].Value = _enddate.ToString("MM/dd HH:mm");
					}
					else
					{
						this.dgvItiran.Rows[i].Cells[1].Value = string.Empty;
					}

					this.dgvItiran.Rows[i].Cells[5].Style.ForeColor = Color.Red;

					int _countch = 0;

					// Maps each channel to a grid column. For voltage and mA types, the first
					// channel with unit "V" goes to column 2 and the others to column 3. For other
					// types, "℃", or an empty unit on the first channel, goes to column 2, and
					// anything else, such as "%RH", goes to column 3.
					for (int j = 0; j < _dataTime.Length; j++)
					{
						int _chno = 0;
						if (_trsm[i].Type == (int)STYPE.VOLT || _trsm[i].Type == (int)STYPE.CH2_MA)
						{
							if (j == 0 && _dataTime[j].Unit == "V")
							{
								_chno = 2;
							}
							else
							{
								_chno = 3;
							}
						}
						else
						{
							if (_dataTime[j].Unit == "℃")
							{
								_chno = 2;
							}
							else
							{
								_chno = 3;

								if (_dataTime[j].Unit == string.Empty && j == 0)
								{
									_chno = 2;
								}
							}
						}

						if (_dataTime[j].Enabled && !_dataTime[j].Lifetimeout)
						{
							this.dgvItiran.Rows[i].Cells[_chno].Value = p_MenuForm.ParametersChange(_dataTime[j].NearValue, _dataTime[j].Decimal, _dataTime[j].Unit);
							// The unit is stored in hidden column 10 or 11 (column 2 + 8 or 3 +
							// 8), where the CSV and HTML writers read it back to split value from
							// unit.
							this.dgvItiran.Rows[i].Cells[_chno + 8].Value = _dataTime[j].Unit;
							string _warningtype = string.Empty;
							if (j == 0)
							{
								_warningtype = _trsm[i].Info.WarningTypeCH1;
							}
							else if (j == 1)
							{
								_warningtype = _trsm[i].Info.WarningTypeCH2;
							}

							// A channel alarm turns the value cell red, puts the alarm type in its
							// tooltip, and adds "測定" to the alarm-column text.
							if (_warningtype != string.Empty)
							{
								this.dgvItiran.Rows[i].Cells[_chno].ToolTipText = "警報発生" + "\n" + _warningtype;
								this.dgvItiran.Rows[i].Cells[_chno].Style.BackColor = Color.Red;
								_msg = "測定";
							}
							else
							{
								this.dgvItiran.Rows[i].Cells[_chno].ToolTipText = string.Empty;
								this.dgvItiran.Rows[i].Cells[_chno].Style.BackColor = Color.White;
							}

							_countch++;
						}
						else
						{
							this.dgvItiran.Rows[i].Cells[_chno].Value = string.Empty;
							this.dgvItiran.Rows[i].Cells[_chno].Style.BackColor = Color.Gray;
						}

						// The accumulated column is greyed when a voltage or mA type has a "V"
						// channel; for other types it shows the accumulated value of an enabled
						// "℃" channel.
						if (_trsm[i].Type == (int)STYPE.VOLT || _trsm[i].Type == (int)STYPE.CH2_MA)
						{
							if (_dataTime[j].Unit == "V")
							{
								this.dgvItiran.Rows[i].Cells[4].Value = string.Empty;
								this.dgvItiran.Rows[i].Cells[4].Style.BackColor = Color.Gray;
							}
						}
						else
						{
							if (_dataTime[j].Unit == "℃" && (_dataTime[j].Enabled && !_dataTime[j].Lifetimeout))
							{
								this.dgvItiran.Rows[i].Cells[4].Value = p_MenuForm.ParametersChangeAdd(_dataTime[j].AdditionValue, _dataTime[j].Decimal, _dataTime[j].Unit);
								this.dgvItiran.Rows[i].Cells[4].Style.BackColor = Color.White;
							}
						}
					}

					// Runs only when at least two channels are shown. A %RH reading above 100
					// becomes "---" unless it already shows a marker string, and "---" is then
					// copied into column j + 2.
					if (_countch >= 2)
					{
						for (int j = 0; j < _dataTime.Length; j++)
						{
							int _chno1 = 0;
							if (_dataTime[j].Unit == "℃")
							{
								_chno1 = 2;
							}
							else
							{
								_chno1 = 3;

								if (_dataTime[j].Unit == string.Empty && j == 0)
								{
									_chno1 = 2;
								}
							}

							string _value = this.dgvItiran.Rows[i].Cells[_chno1].Value.ToString();

							if (_dataTime[j].Unit == "%RH" && _value != "↑↑↑" && _value != "↓↓↓" && _value != "ERR" && _value != "---" && _dataTime[j].NearValue > 100)
							{
								this.dgvItiran.Rows[i].Cells[_chno1].Value = "---";
								_value = "---";
							}

							if (_dataTime[j].Unit != "V")
							{
								if (this.dgvItiran.Rows[i].Cells[(j + 2)].Value != null)
								{
									if (_value == "---" && this.dgvItiran.Rows[i].Cells[(j + 2)].Value.ToString() != "---")
									{
										this.dgvItiran.Rows[i].Cells[(j + 2)].Value = _value;
									}
								}
								else
								{
									this.dgvItiran.Rows[i].Cells[(j + 2)].Value = string.Empty;
								}
							}
						}
					}
					
					// The alarm text joins its parts with "/". For example, a channel alarm, lost
					// log data and a device fault give "測定/欠損/機器".
					if (_trsm[i].Status.IsLossLogData)
					{
						if (_msg != string.Empty)
						{
							_msg = _msg + "/";
						}
						_msg = _msg + "欠損";
					}

					if (_trsm[i].Info.WarningAbnormal != string.Empty)
					{

						if (_msg != string.Empty)
						{
							_msg = _msg + "/";
						}
						_msg = _msg + "機器";

						this.dgvItiran.Rows[i].Cells[5].ToolTipText = "機器異常警報発生" + "\n" + _trsm[i].Info.WarningAbnormal;
					}
					else
					{
						this.dgvItiran.Rows[i].Cells[5].ToolTipText = string.Empty;
					}

					this.dgvItiran.Rows[i].Cells[5].Value = _msg;

					// 送信器の電波表示最小値判定設定
					short denpa = _trsm[i].Info.Denpa;
					ExTreeNode node = p_MenuForm.TransmitterNodeSearch(_trsm[i]);
					if (node.Parent != null)
					{
						// 最小値の送信器命令を探す
						for (ExTreeNode tmp = (ExTreeNode)node.Parent; ; tmp = (ExTreeNode)tmp.Parent)
						{
							if (tmp.SelectedImageIndex != (int) IMG_TREE.TEN_R)
							{
								break;
							}
							if (tmp.Transmitter.Info.Denpa < denpa)
							{
								denpa = tmp.Transmitter.Info.Denpa;
							}
							if (tmp.Parent == null)
							{
									break;
							}
						}
						_trsm[i].Info.DispDenpa = denpa;
					}
					int sizeW = 46;
					int sizeH = 39;
					// The recording icon is shown only while the signal level is above 0; state 1
					// and state 2 get their images, and any other state leaves a grey empty cell.
					if (denpa > 0)
					{
						switch (_trsm[i].Info.Recording)
						{	// 1:収録中 2:収録停止中
							case 1:
								{
									Bitmap img = new Bitmap(Resources.収録中, sizeW, sizeH);
									this.dgvItiran.Rows[i].Cells[6].Value = img;
									this.dgvItiran.Rows[i].Cells[6].Style.BackColor = Color.White;
								}
								break;
							case 2:
								{
									Bitmap img = new Bitmap(Resources.収録停止中, sizeW, sizeH);
									this.dgvItiran.Rows[i].Cells[6].Value = img;
									this.dgvItiran.Rows[i].Cells[6].Style.BackColor = Color.White;
								}
								break;
							default:
								this.dgvItiran.Rows[i].Cells[6].Value = null;
								this.dgvItiran.Rows[i].Cells[6].Style.BackColor = Color.Gray;
								break;
						}
					}
					else
					{
						this.dgvItiran.Rows[i].Cells[6].Value = null;
						this.dgvItiran.Rows[i].Cells[6].Style.BackColor = Color.White;
					}
					
					// 電波強度
					sizeW = 45;
					sizeH = 28;
					// Signal levels 0 to 4 each map to an antenna image; any other value, such as
					// -1, leaves the cell empty.
					switch (denpa)
					{
						case 0:
							this.dgvItiran.Rows[i].Cells[7].Value = new Bitmap(Resources.bmp_アンテナ_バツ, sizeW, sizeH);
							break;
						case 1:
							this.dgvItiran.Rows[i].Cells[7].Value = new Bitmap(Resources.bmp_アンテナ_0, sizeW, sizeH);
							break;
						case 2:
							this.dgvItiran.Rows[i].Cells[7].Value = new Bitmap(Resources.bmp_アンテナ_1, sizeW, sizeH);
							break;
						case 3:
							this.dgvItiran.Rows[i].Cells[7].Value = new Bitmap(Resources.bmp_アンテナ_2, sizeW, sizeH);
							break;
						case 4:
							this.dgvItiran.Rows[i].Cells[7].Value = new Bitmap(Resources.bmp_アンテナ_3, sizeW, sizeH);
							break;
						default:
							this.dgvItiran.Rows[i].Cells[7].Value = null;
							break;
					}

					// 電源
					sizeW = 52;
					sizeH = 32;
					if (denpa > 0)
					{
						if (_trsm[i].Info.IsACConn)
						{
							// The AC images are drawn 12 pixels taller than the battery images: 44
							// instead of 32.
							sizeH += 12;
							this.dgvItiran.Rows[i].Cells[8].Value = new Bitmap(Resources.AC電源, sizeW, sizeH);
						}
						else
						{
							switch (_trsm[i].Info.Battery)
							{
								case 0:
									this.dgvItiran.Rows[i].Cells[8].Value = new Bitmap(Resources.電池_X, sizeW, sizeH);
									break;
								case 1:
									this.dgvItiran.Rows[i].Cells[8].Value = new Bitmap(Resources.電池_0, sizeW, sizeH);
									break;
								case 2:
									this.dgvItiran.Rows[i].Cells[8].Value = new Bitmap(Resources.電池_1, sizeW, sizeH);
									break;
								case 3:
									this.dgvItiran.Rows[i].Cells[8].Value = new Bitmap(Resources.電池_2, sizeW, sizeH);
									break;
								case 4:
									this.dgvItiran.Rows[i].Cells[8].Value = new Bitmap(Resources.電池_3, sizeW, sizeH);
									break;
								// Battery codes 14 and 15 show the "AC with cross" image rather
								// than a battery level.
								case 14:
								case 15:
									sizeH += 12;
									this.dgvItiran.Rows[i].Cells[8].Value = new Bitmap(Resources.AC電源_バツ, sizeW, sizeH);
									break;
								default:
									this.dgvItiran.Rows[i].Cells[8].Value = null;
									break;
							}
						}
					}
					else
					{
						this.dgvItiran.Rows[i].Cells[8].Value = null;
					}

					// グループ
					this.dgvItiran.Rows[i].Cells[9].Value = _trsm[i].GroupNo;
					// グループ色
					this.dgvItiran.Rows[i].Cells[0].Style.BackColor = m_data.Group[_trsm[i].GroupNo - 1].GroupColor;

					// Reapplies the group's current show/hide flag, because rebuilt rows start out
					// visible.
					this.GroupRowsVisible(i, m_ongroup[_trsm[i].GroupNo - 1], _trsm[i].GroupNo);

					this.dgvItiran.ClearSelection();	//セルの選択を解除する

				}
				catch (Exception ex)
				{
					clsDebugLog debug = new clsDebugLog();
                    debug.DebugLog("UpdateDateData" + " ( _transmitter = " + (_trsm.Length) + " _  this.dgvItiran.Rows.Count = " + this.dgvItiran.Rows.Count.ToString() + ")", ex);
				}
			}

			// Button captions and colours are refreshed from the group settings after every
			// update.
			this.btnGroup1.Text = m_data.Group[0].GroupName;
			this.btnGroup2.Text = m_data.Group[1].GroupName;
			this.btnGroup3.Text = m_data.Group[2].GroupName;
			this.btnGroup4.Text = m_data.Group[3].GroupName;
			this.btnGroup5.Text = m_data.Group[4].GroupName;
			this.btnGroup6.Text = m_data.Group[5].GroupName;
			this.btnGroup7.Text = m_data.Group[6].GroupName;
			this.btnGroup8.Text = m_data.Group[7].GroupName;
			this.btnGroup9.Text = m_data.Group[8].GroupName;
			this.btnGroup10.Text = m_data.Group[9].GroupName;
			this.btnGroup11.Text = m_data.Group[10].GroupName;
			this.btnGroup12.Text = m_data.Group[11].GroupName;
			this.btnGroup1.BackColor = m_data.Group[0].GroupColor;
			this.btnGroup2.BackColor = m_data.Group[1].GroupColor;
			this.btnGroup3.BackColor = m_data.Group[2].GroupColor;
			this.btnGroup4.BackColor = m_data.Group[3].GroupColor;
			this.btnGroup5.BackColor = m_data.Group[4].GroupColor;
			this.btnGroup6.BackColor = m_data.Group[5].GroupColor;
			this.btnGroup7.BackColor = m_data.Group[6].GroupColor;
			this.btnGroup8.BackColor = m_data.Group[7].GroupColor;
			this.btnGroup9.BackColor = m_data.Group[8].GroupColor;
			this.btnGroup10.BackColor = m_data.Group[9].GroupColor;
			this.btnGroup11.BackColor = m_data.Group[10].GroupColor;
			this.btnGroup12.BackColor = m_data.Group[11].GroupColor;


		}

		/// <summary>
		/// Returns false for an empty search word, otherwise whether word occurs anywhere in
		/// target.
		/// </summary>
		private static bool HasString(String target, String word)
		{
			if (word == "")
			{ // 第2引数の文字列が空文字ならテキトーにfalseを返す
				return false;
			}
			else if (target.IndexOf(word) >= 0)
			{ // 見つかったら文字列の位置が返るらしい
				return true;
			}
			return false;
		}

		/// <summary>
		/// データグリッド 追加情報 表示処理
		/// </summary>
		private void AddDataGridVisible()
		{
			// The button text names the view the next click switches to. Starting from the
			// designer state ("積算値の表示", with the accumulated column hidden), the first click hides
			// CH1 and CH2 and shows the accumulated column.
			if (this.btnCHValue.Text == "測定値の表示")
			{
				this.dgvItiran.Columns["colCH1"].Visible = true;
				this.dgvItiran.Columns["colCH2"].Visible = true;
				this.dgvItiran.Columns["col積算値"].Visible = false;
				this.btnCHValue.Text = "積算値の表示";
                this.btnCHValue.BackColor = Color.LavenderBlush;
				
			}
			else
			{
				this.dgvItiran.Columns["colCH1"].Visible = false;
				this.dgvItiran.Columns["colCH2"].Visible = false;
				this.dgvItiran.Columns["col積算値"].Visible = true;
				this.btnCHValue.Text = "測定値の表示";
                this.btnCHValue.BackColor = Color.AliceBlue;
			}
			return;
		}
		/// <summary>
		/// データグリッド 表示処理
		/// </summary>
		/// <param name="ongroup">true:表示　false:非表示</param>
		private void GroupGridVisible(Boolean ongroup, int group)
		{
			// Visits every row; GroupRowsVisible changes only rows whose group matches, so other
			// groups keep their state.
			for (int i = 0; i < this.dgvItiran.RowCount; i++)
			{
				this.GroupRowsVisible(i, ongroup, group);
			}
			return;
		}
		private void GroupRowsVisible(int index, Boolean ongroup, int group)
		{
			// Convert.ToInt32 turns a null cell into 0, which matches no group, so such a row is
			// left as it is.
			if (Convert.ToInt32(dgvItiran.Rows[index].Cells[9].Value) == group)
			{
				if (ongroup)
				{
					this.dgvItiran.Rows[index].Visible = true;
				}
				else
				{
					this.dgvItiran.Rows[index].Visible = false;
				}
			}
		}

		#endregion

		#region コンポーネントデザイナで生成されたコード
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region コンポーネントデザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnGroup = new System.Windows.Forms.Panel();
            this.btnGroup9 = new System.Windows.Forms.Button();
            this.btnGroup12 = new System.Windows.Forms.Button();
            this.btnGroup11 = new System.Windows.Forms.Button();
            this.btnGroup10 = new System.Windows.Forms.Button();
            this.btnGroup8 = new System.Windows.Forms.Button();
            this.btnGroup7 = new System.Windows.Forms.Button();
            this.btnGroup3 = new System.Windows.Forms.Button();
            this.btnGroup6 = new System.Windows.Forms.Button();
            this.btnGroup5 = new System.Windows.Forms.Button();
            this.btnGroup4 = new System.Windows.Forms.Button();
            this.btnGroup2 = new System.Windows.Forms.Button();
            this.btnGroup1 = new System.Windows.Forms.Button();
            this.picRead = new System.Windows.Forms.PictureBox();
            this.dgvItiran = new DispDataGridView();
            this.col送信器名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col日付 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCH1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCH2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col積算値 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col警報 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col収録状態 = new System.Windows.Forms.DataGridViewImageColumn();
            this.col通信 = new System.Windows.Forms.DataGridViewImageColumn();
            this.col電池 = new System.Windows.Forms.DataGridViewImageColumn();
            this.colGoup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col単位1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col単位2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statuslabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCHValue = new System.Windows.Forms.Button();
            this.pnGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItiran)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnGroup
            // 
            this.pnGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnGroup.BackColor = System.Drawing.Color.LightSkyBlue;
            this.pnGroup.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnGroup.Controls.Add(this.btnGroup9);
            this.pnGroup.Controls.Add(this.btnGroup12);
            this.pnGroup.Controls.Add(this.btnGroup11);
            this.pnGroup.Controls.Add(this.btnGroup10);
            this.pnGroup.Controls.Add(this.btnGroup8);
            this.pnGroup.Controls.Add(this.btnGroup7);
            this.pnGroup.Controls.Add(this.btnGroup3);
            this.pnGroup.Controls.Add(this.btnGroup6);
            this.pnGroup.Controls.Add(this.btnGroup5);
            this.pnGroup.Controls.Add(this.btnGroup4);
            this.pnGroup.Controls.Add(this.btnGroup2);
            this.pnGroup.Controls.Add(this.btnGroup1);
            this.pnGroup.Location = new System.Drawing.Point(5, 598);
            this.pnGroup.Name = "pnGroup";
            this.pnGroup.Size = new System.Drawing.Size(637, 70);
            this.pnGroup.TabIndex = 11;
            // 
            // btnGroup9
            // 
            this.btnGroup9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.btnGroup9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup9.Location = new System.Drawing.Point(215, 33);
            this.btnGroup9.Name = "btnGroup9";
            this.btnGroup9.Size = new System.Drawing.Size(100, 32);
            this.btnGroup9.TabIndex = 12;
            this.btnGroup9.Text = "グループ9";
            this.btnGroup9.UseVisualStyleBackColor = false;
            this.btnGroup9.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnGroup12
            // 
            this.btnGroup12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnGroup12.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup12.Location = new System.Drawing.Point(529, 33);
            this.btnGroup12.Name = "btnGroup12";
            this.btnGroup12.Size = new System.Drawing.Size(100, 32);
            this.btnGroup12.TabIndex = 15;
            this.btnGroup12.Text = "グループ12";
            this.btnGroup12.UseVisualStyleBackColor = false;
            this.btnGroup12.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnGroup11
            // 
            this.btnGroup11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnGroup11.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup11.Location = new System.Drawing.Point(425, 33);
            this.btnGroup11.Name = "btnGroup11";
            this.btnGroup11.Size = new System.Drawing.Size(100, 32);
            this.btnGroup11.TabIndex = 14;
            this.btnGroup11.Text = "グループ11";
            this.btnGroup11.UseVisualStyleBackColor = false;
            this.btnGroup11.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnGroup10
            // 
            this.btnGroup10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnGroup10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup10.Location = new System.Drawing.Point(320, 33);
            this.btnGroup10.Name = "btnGroup10";
            this.btnGroup10.Size = new System.Drawing.Size(100, 32);
            this.btnGroup10.TabIndex = 13;
            this.btnGroup10.Text = "グループ10";
            this.btnGroup10.UseVisualStyleBackColor = false;
            this.btnGroup10.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnGroup8
            // 
            this.btnGroup8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.btnGroup8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup8.Location = new System.Drawing.Point(109, 33);
            this.btnGroup8.Name = "btnGroup8";
            this.btnGroup8.Size = new System.Drawing.Size(100, 32);
            this.btnGroup8.TabIndex = 11;
            this.btnGroup8.Text = "グループ8";
            this.btnGroup8.UseVisualStyleBackColor = false;
            this.btnGroup8.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnGroup7
            // 
            this.btnGroup7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnGroup7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup7.Location = new System.Drawing.Point(3, 33);
            this.btnGroup7.Name = "btnGroup7";
            this.btnGroup7.Size = new System.Drawing.Size(100, 32);
            this.btnGroup7.TabIndex = 10;
            this.btnGroup7.Text = "グループ7";
            this.btnGroup7.UseVisualStyleBackColor = false;
            this.btnGroup7.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnGroup3
            // 
            this.btnGroup3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnGroup3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup3.Location = new System.Drawing.Point(215, 1);
            this.btnGroup3.Name = "btnGroup3";
            this.btnGroup3.Size = new System.Drawing.Size(100, 32);
            this.btnGroup3.TabIndex = 6;
            this.btnGroup3.Text = "グループ3";
            this.btnGroup3.UseVisualStyleBackColor = false;
            this.btnGroup3.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnGroup6
            // 
            this.btnGroup6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnGroup6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup6.Location = new System.Drawing.Point(529, 1);
            this.btnGroup6.Name = "btnGroup6";
            this.btnGroup6.Size = new System.Drawing.Size(100, 32);
            this.btnGroup6.TabIndex = 9;
            this.btnGroup6.Text = "グループ6";
            this.btnGroup6.UseVisualStyleBackColor = false;
            this.btnGroup6.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnGroup5
            // 
            this.btnGroup5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnGroup5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup5.Location = new System.Drawing.Point(425, 1);
            this.btnGroup5.Name = "btnGroup5";
            this.btnGroup5.Size = new System.Drawing.Size(100, 32);
            this.btnGroup5.TabIndex = 8;
            this.btnGroup5.Text = "グループ5";
            this.btnGroup5.UseVisualStyleBackColor = false;
            this.btnGroup5.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnGroup4
            // 
            this.btnGroup4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnGroup4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup4.Location = new System.Drawing.Point(320, 1);
            this.btnGroup4.Name = "btnGroup4";
            this.btnGroup4.Size = new System.Drawing.Size(100, 32);
            this.btnGroup4.TabIndex = 7;
            this.btnGroup4.Text = "グループ4";
            this.btnGroup4.UseVisualStyleBackColor = false;
            this.btnGroup4.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnGroup2
            // 
            this.btnGroup2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnGroup2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup2.Location = new System.Drawing.Point(109, 1);
            this.btnGroup2.Name = "btnGroup2";
            this.btnGroup2.Size = new System.Drawing.Size(100, 32);
            this.btnGroup2.TabIndex = 5;
            this.btnGroup2.Text = "グループ2";
            this.btnGroup2.UseVisualStyleBackColor = false;
            this.btnGroup2.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnGroup1
            // 
            this.btnGroup1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnGroup1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup1.Location = new System.Drawing.Point(3, 1);
            this.btnGroup1.Name = "btnGroup1";
            this.btnGroup1.Size = new System.Drawing.Size(100, 32);
            this.btnGroup1.TabIndex = 4;
            this.btnGroup1.Text = "グループ1";
            this.btnGroup1.UseVisualStyleBackColor = false;
            this.btnGroup1.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // picRead
            // 
            this.picRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.picRead.Location = new System.Drawing.Point(818, 602);
            this.picRead.Name = "picRead";
            this.picRead.Size = new System.Drawing.Size(170, 60);
            this.picRead.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picRead.TabIndex = 12;
            this.picRead.TabStop = false;
            this.picRead.Visible = false;
            this.picRead.Paint += new System.Windows.Forms.PaintEventHandler(this.picRead_Paint);
            // 
            // dgvItiran
            // 
            this.dgvItiran.AllowUserToAddRows = false;
            this.dgvItiran.AllowUserToDeleteRows = false;
            this.dgvItiran.AllowUserToResizeColumns = false;
            this.dgvItiran.AllowUserToResizeRows = false;
            this.dgvItiran.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvItiran.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dgvItiran.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvItiran.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dgvItiran.ColumnHeadersHeight = 30;
            this.dgvItiran.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvItiran.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col送信器名,
            this.col日付,
            this.colCH1,
            this.colCH2,
            this.col積算値,
            this.col警報,
            this.col収録状態,
            this.col通信,
            this.col電池,
            this.colGoup,
            this.col単位1,
            this.col単位2});
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvItiran.DefaultCellStyle = dataGridViewCellStyle14;
            this.dgvItiran.EnableHeadersVisualStyles = false;
            this.dgvItiran.Location = new System.Drawing.Point(0, 0);
            this.dgvItiran.MultiSelect = false;
            this.dgvItiran.Name = "dgvItiran";
            this.dgvItiran.ReadOnly = true;
            this.dgvItiran.RowHeadersVisible = false;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvItiran.RowsDefaultCellStyle = dataGridViewCellStyle15;
            this.dgvItiran.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvItiran.RowTemplate.Height = 30;
            this.dgvItiran.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvItiran.Size = new System.Drawing.Size(993, 596);
            this.dgvItiran.TabIndex = 13;
            this.dgvItiran.TabStop = false;
            // 
            // col送信器名
            // 
            this.col送信器名.HeaderText = "送信器名";
            this.col送信器名.Name = "col送信器名";
            this.col送信器名.ReadOnly = true;
            this.col送信器名.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col送信器名.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col送信器名.Width = 230;
            // 
            // col日付
            // 
            this.col日付.HeaderText = "日付";
            this.col日付.Name = "col日付";
            this.col日付.ReadOnly = true;
            this.col日付.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col日付.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col日付.Width = 120;
            // 
            // colCH1
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCH1.DefaultCellStyle = dataGridViewCellStyle16;
            this.colCH1.HeaderText = "温度/電圧";
            this.colCH1.Name = "colCH1";
            this.colCH1.ReadOnly = true;
            this.colCH1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCH1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCH1.Width = 120;
            // 
            // colCH2
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCH2.DefaultCellStyle = dataGridViewCellStyle17;
            this.colCH2.HeaderText = "湿度/変換値";
            this.colCH2.Name = "colCH2";
            this.colCH2.ReadOnly = true;
            this.colCH2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCH2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCH2.Width = 120;
            // 
            // col積算値
            // 
            this.col積算値.HeaderText = "積算値";
            this.col積算値.Name = "col積算値";
            this.col積算値.ReadOnly = true;
            this.col積算値.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col積算値.Visible = false;
            this.col積算値.Width = 240;
            // 
            // col警報
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.col警報.DefaultCellStyle = dataGridViewCellStyle18;
            this.col警報.HeaderText = "警　報";
            this.col警報.Name = "col警報";
            this.col警報.ReadOnly = true;
            this.col警報.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col警報.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col警報.Width = 160;
            // 
            // col収録状態
            // 
            this.col収録状態.HeaderText = "収録状態";
            this.col収録状態.Name = "col収録状態";
            this.col収録状態.ReadOnly = true;
            this.col収録状態.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col収録状態.Width = 80;
            // 
            // col通信
            // 
            this.col通信.HeaderText = "通　信";
            this.col通信.Name = "col通信";
            this.col通信.ReadOnly = true;
            this.col通信.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col通信.Width = 70;
            // 
            // col電池
            // 
            this.col電池.HeaderText = "電　源";
            this.col電池.Name = "col電池";
            this.col電池.ReadOnly = true;
            this.col電池.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col電池.Width = 70;
            // 
            // colGoup
            // 
            this.colGoup.HeaderText = "グループ";
            this.colGoup.Name = "colGoup";
            this.colGoup.ReadOnly = true;
            this.colGoup.Visible = false;
            // 
            // col単位1
            // 
            this.col単位1.HeaderText = "単位1";
            this.col単位1.Name = "col単位1";
            this.col単位1.ReadOnly = true;
            this.col単位1.Visible = false;
            // 
            // col単位2
            // 
            this.col単位2.HeaderText = "単位2";
            this.col単位2.Name = "col単位2";
            this.col単位2.ReadOnly = true;
            this.col単位2.Visible = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.statusStrip1.Location = new System.Drawing.Point(0, 670);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(993, 22);
            this.statusStrip1.TabIndex = 42;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statuslabel1
            // 
            this.statuslabel1.AutoSize = false;
            this.statuslabel1.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.statuslabel1.Name = "statuslabel1";
            this.statuslabel1.Size = new System.Drawing.Size(350, 17);
            this.statuslabel1.Text = "メッセージ1";
            this.statuslabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.BackColor = System.Drawing.Color.LightSkyBlue;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnCHValue);
            this.panel1.Location = new System.Drawing.Point(648, 598);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(164, 70);
            this.panel1.TabIndex = 44;
            // 
            // btnCHValue
            // 
            this.btnCHValue.BackColor = System.Drawing.Color.LavenderBlush;
            this.btnCHValue.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCHValue.Location = new System.Drawing.Point(26, 6);
            this.btnCHValue.Name = "btnCHValue";
            this.btnCHValue.Size = new System.Drawing.Size(108, 54);
            this.btnCHValue.TabIndex = 10;
            this.btnCHValue.Text = "積算値の表示";
            this.btnCHValue.UseVisualStyleBackColor = false;
            this.btnCHValue.Click += new System.EventHandler(this.btnCHValue_Click);
            // 
            // frmItiran
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(993, 692);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.pnGroup);
            this.Controls.Add(this.picRead);
            this.Controls.Add(this.dgvItiran);
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "frmItiran";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "一覧";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmItiran_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmItiran_FormClosed);
            this.Load += new System.EventHandler(this.frmItiran_Load);
            this.pnGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picRead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItiran)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion


        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.PictureBox picRead;
        private DispDataGridView dgvItiran;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statuslabel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnGroup;
        /// <summary>
        /// The order in which these columns are added to the grid sets indexes 0 to 11, and all of
        /// the index-based code above depends on that order.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn col送信器名;
        private System.Windows.Forms.DataGridViewTextBoxColumn col日付;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCH1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCH2;
        private System.Windows.Forms.DataGridViewTextBoxColumn col積算値;
        private System.Windows.Forms.DataGridViewTextBoxColumn col警報;
        private System.Windows.Forms.DataGridViewImageColumn col収録状態;
        private System.Windows.Forms.DataGridViewImageColumn col通信;
        private System.Windows.Forms.DataGridViewImageColumn col電池;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGoup;
        private System.Windows.Forms.DataGridViewTextBoxColumn col単位1;
        private System.Windows.Forms.DataGridViewTextBoxColumn col単位2;
        private System.Windows.Forms.Button btnGroup3;
		private System.Windows.Forms.Button btnGroup6;
		private System.Windows.Forms.Button btnGroup5;
		private System.Windows.Forms.Button btnGroup4;
		private System.Windows.Forms.Button btnGroup2;
		private System.Windows.Forms.Button btnGroup1;
		private System.Windows.Forms.Button btnGroup9;
		private System.Windows.Forms.Button btnGroup12;
		private System.Windows.Forms.Button btnGroup11;
		private System.Windows.Forms.Button btnGroup10;
		private System.Windows.Forms.Button btnGroup8;
		private System.Windows.Forms.Button btnGroup7;
        private System.Windows.Forms.Button btnCHValue;

		#endregion
	}
}
