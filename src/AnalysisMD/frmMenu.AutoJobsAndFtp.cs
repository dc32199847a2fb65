/*
 * Runs the main window's timed automatic jobs and writes the files they need. The jobs are:
 * starting automatic collection of recorded data over the LAN, handling each transmitter's
 * collected log, the data-loss alarm, automatic CSV saving, idle logout, timed release of user
 * lockouts, and FTP upload of operation history, alarm history and per-transmitter recorded data.
 * Apart from WatchAutoLogCollect, the watch and check methods test a counter in m_counter against
 * a threshold and reset it to zero. FTP jobs write Shift_JIS CSV files into PC.FTPPath, upload
 * them and delete them. After a successful upload they store the last extracted time, so the next
 * run continues from there. Work on controls goes to the UI thread through Invoke or BeginInvoke.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using AnalysisMD.ds;
using AnalysisMD.ctl;
using System.IO;

using System.Text;

namespace AnalysisMD
{
    /// <summary>
    /// メインメニュー
    /// </summary>
    public partial class frmMenu : ctl.BaseForm
    {
        #region 自動処理系メソッド群

		/// <summary>
		/// 自動収録の確認
		/// </summary>
		private void WatchAutoLogCollect()
        {
            // Collection runs only when both flags are true: m_islogDataAuto (it is time to
            // collect) and m_islogOneCollect (armed). They are evaluated again only while one of
            // them is false.
            if (!m_islogDataAuto || !m_islogOneCollect)
            {
                if( m_data.PC.LogCycle != "リピート" )
                {
                    m_islogDataAuto = m_logdatacollection.LogAutoCollectionTrigger(m_data.PC);
                    // Arming happens only after the trigger has been seen false, so a collection
                    // starts once per change from false to true. Tick 1: trigger false, so armed.
                    // Tick 2: trigger true, so it runs and both flags reset. Tick 3: trigger still
                    // true but not armed, so it waits until the trigger falls again.
                    if (!m_islogDataAuto && !m_islogOneCollect)
                    {
                        m_islogDataAuto = false;
                        m_islogOneCollect = true;
                    }
                }
                else
                {
                    // In repeat mode the trigger is not asked; a new collection is requested as
                    // soon as no automatic collection is in progress.
                    if (!m_islogDataAuto && !m_islogOneCollect)
                    {
                        m_islogDataAuto = false;
                        m_islogOneCollect = true;
                    }
                    // リピートの場合はすぐにオートログを動作させるようにする
                    if (p_IsLogAutoCollected)
                    {
                        m_islogDataAuto = false;
                    }
                    else
                    {
                        m_islogDataAuto = true;
                    }
                }
            }
            
            // 収録データを自動で収集する設定
            if (m_islogDataAuto && m_islogOneCollect)
            {
                // 自動収集は停止中の場合は何もしない
                if (m_data.PC.IsLogCollectStop)
                {
                    m_islogDataAuto = false;
                    m_islogOneCollect = false;
                    return;
                }

                // 手動で収録データを収集中だったら再実行させる
                if (p_IsLogManualCollected || p_IsLogAutoCollected)
                {
                    if (m_data.PC.LogCycle == "収集無し")
                    {
                        m_islogDataAuto = false;
                        m_islogOneCollect = false;
                    }
                    return;
                }

                // バックアップ動作中だったら再実行させる
                if (p_IsBackUpAuto)
                {
                    if (m_data.PC.LogCycle == "収集無し")
                    {
                        m_islogDataAuto = false;
                        m_islogOneCollect = false;
                    }
                    return;
                }

                // The collection is claimed here, before the checks below, and every early return
                // after this point releases it again.
                p_IsLogAutoCollected = true;
                m_islogDataAuto = false;
                m_islogOneCollect = false;

                if (m_data.Receiver.Length <= 0 || m_data.Transmitter.Length <= 0)
                {
                    p_IsLogAutoCollected = false;
                    return; 
                }
                bool flag = false;
                bool rootflag = false;
                // flag becomes true if any receiver is connected; rootflag becomes true if any
                // receiver has IsRootChange set. Either case skips this collection.
                for (int count = 0; count < m_data.Receiver.Length; count++ )
                {
                    flag = flag | m_data.Receiver[count].IsConn;
                    rootflag = rootflag | m_data.Receiver[count].IsRootChange;
                }

                if (flag == false || rootflag == true)
                {
                    p_IsLogAutoCollected = false;
                    return;
                }
				bool _hdsize = true;
				bool _dbsize = true;
                // Invoke blocks until the delegate has run on the UI thread, so _hdsize is final
                // when it is tested below. _hdsize is true when HardDiskCheckMessage says the work
                // cannot continue. In that case automatic collection is switched to stopped, and
                // the menu text and status label are updated.
                this.Invoke((MethodInvoker)delegate()
                {
					_hdsize = !HardDiskCheckMessage( this, false, "収録データ自動収集を停止します。\r\n\r\n");
					if( _hdsize )
					{
						m_data.PC.IsLogCollectStop = true;
						p_IsLogAutoCollected = false;
						収録データ自動収集停止開始ToolStripMenuItem.Text = "収録データ自動収集再開";
						statuslabel5.Text = "収録データ自動収集停止中";
						m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "収録データ自動収集", "収録データ自動収集停止", string.Empty, string.Empty);
					}
					_dbsize = SQLDBCheck( this, false );
                } );
                if( _hdsize )
                {
                    return;
                }
                
                // Passing false shows the collecting status, closes an open export window and
                // disables the import and export menus until LogAutoStatus(true) runs.
                LogAutoStatus( false );

                m_logdatacollection.p_IsLogStop = m_data.PC.IsLogCollectStop;
                m_logdatacollection.p_DBThread = m_dbthread;

                
                m_logdatacollection.LogDataAutoReadLAN(m_data.Receiver, m_data.Transmitter, this, statuslabel2, m_tree, m_data.PC, m_data.User, true);
				// The PC's base time becomes the time of the last automatic collection, both in
				// memory and in the database.
				m_data.PC.dtLogAutoTime = m_data.PC.BaseTime;
                using (LogDataDb db = new LogDataDb())
                {
                    db.UpdateAutoTime( m_data.PC.dtLogAutoTime );
                }
                p_IsLogAutoCollected = false;
                LogAutoStatus( true );
            }
        }

		/// <summary>
		/// 収録データを収集し、集計する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void LogDataCollect(object sender, LogDataCollection.LogCollectEventArgs e)
		{
			// 送受信確認用
			TransmitterData transmitter = e.transmitter;

            try
            {
                // 送信器からログデータ(CH1,CH2の２チャンネル分)って読み込んでいる
                BufferData.LogData logdata = transmitter.LogData;

                // Both chs[0] and chs[1] are read, so GetChs must return at least two channels.
                CHData[] chs = logdata.GetChs();

                // The update works on a copy of the PC data, and m_data.PC is then replaced as a
                // whole by a copy of the result.
                PCData pc = m_data.PC.Clone();

                m_dbthread.UpdateTransmitterNumUnitThread(pc, transmitter.ID, chs[0].Decimal, chs[1].Decimal);

                m_data.PC = pc.Clone();

                InsertData();

                LogDataLossWarning(transmitter, m_data.PC);

                UpdateDataRead(false);

                UpdateCSV(false);
            }
            catch( Exception ex )
            {
                m_debug.DebugLog( "LogDataCollect" ,ex);
            }
            finally
            {
                // 複数回動作させないために使用済みのログデータは解除する
                // ここでログトリガーをfalseにしないと画面が固まったりしてバグの原因となるのでここに挿入
                transmitter.Status.IsLogEnd = true;
                // These resets sit in finally, so a log that threw during handling is still marked
                // done and is not handled a second time.
                transmitter.Status.IsLogTrigger = false;
                // 次回のために収録スペースをクリアしておく
                transmitter.LogData.IsLogSave = false;
            }

		}

        /// <summary>
        /// 自動動作メッセージ
        /// </summary>
        /// <param name="enable"></param>
        private void LogAutoStatus(bool enable)
        {
            // BeginInvoke queues the change on the UI thread without waiting, so this can be
            // called from the collecting thread. true clears the status and re-enables import and
            // export; false does the opposite.
            this.BeginInvoke((MethodInvoker)delegate()
            {
                String logmsg = "収録データ自動収集中";
                if (enable)
                {
                    statuslabel3.Text = string.Empty;
                }
                else
                {
                    statuslabel3.Text = logmsg;
                }

                if (enable)
                {
                    ImportExportMenuEnable();
                }
                else
                {
                    if (m_frm.Export.Visible)
                    {
                        m_frm.Export.Close();
                    }
                    ImportExportMenuDisable();
                }

            });
        }

        /// <summary>
        /// 収録データ欠損警報を発する
        /// </summary>
        /// <returns></returns>
        private bool LogDataLossWarningWatch()
        {
            // isWatch keeps the check from running twice at once, and the counter must pass 3000.
            // During import or export, isWatch is cleared but the count is kept. The alarm
            // therefore fires on the first tick after the import or export ends.
            if (!m_counter.isWatch && m_counter.logwarningCount > 3000)
            {
                m_counter.isWatch = true;

                // インポート、エクスポート時の警報は発しない
                if (p_IsImport || p_IsExport)
                {
                    m_counter.isWatch = false;
                    return true;
                }
                
                // 警報待機カウント解除
                m_counter.logwarningCount = 0;

                // 収録データ欠損警報を発する。
                bool flag = LogDataLossWarningAlarm();
                
                // On failure the counter is reset and false is returned, so no list refresh
                // happens.
                if (flag == false)
                {
                    m_counter.isWatch = false;
                    m_counter.logwarningCount = 0;
                    return false;
                }

                // 送信器のリストを更新する
                UpdateItiran(false);
                UpdateDataRead( false );
                m_counter.isWatch = false;
                m_counter.logwarningCount = 0;
            }
            return true;
        }

		/// <summary>
		/// CSV自動保存
		/// </summary>
		/// <returns></returns>
		private bool WatchCSVAutoSave()
		{
            // The counter is reset before the setting is checked, so a disabled setting also waits
            // another full period before the next check.
            if (m_counter.csvautocount > 30)
            {
                m_counter.csvautocount = 0;
				// CSV自動保存がFALSEだとスキップ
				if (m_data.PC.IsCSVAuto == false)
				{
					m_counter.csvautocount = 0;
					return true;
				}

                // CSV自動保存の実行
				bool flag = CSVAutoSave();

				// A failed CSVAutoSave is reported to the caller as false; the counter is reset
				// either way.
				if (flag == false)
				{
					m_counter.csvautocount = 0;
					return false;
				}
                m_counter.csvautocount = 0;
            }
            return true;

		}

		/// <summary>
		/// ユーザー自動ログアウト
		/// </summary>
		/// <returns></returns>
		private bool UserLogOutCheck()
		{
            // m_isLoginForm is also set for the duration of this check, which keeps a second check
            // from overlapping it.
            if (m_counter.userlogoutcount >= 20 && m_isLoginForm == false)
            {
                m_counter.userlogoutcount = 0;

                // ログインフォームが開いていたらタイムアウトを実行しない
                if (m_frm.Login.Visible || m_isLoginForm == true || m_data.Security.TimeOut == 0 || m_isexport || m_isimport || m_iscsvwrite)
                {
                    return true;
                }

                if (m_dbthread.IsDataBase)
                {
                    return true;
                }

                // Idle time is measured from m_dtUserTimeOut and rounded down to whole minutes.
                // For example, 4 min 50 s gives 4, which does not reach a timeout of 5.
                TimeSpan msp = DateTime.Now - m_dtUserTimeOut;
                try
                {
                    m_isLoginForm = true;

                    clsCulc cul = new clsCulc();
                    int iMin = Convert.ToInt32( cul.ToRoundDown(msp.TotalMinutes, 0));
                    if (m_data.Security.TimeOut <= iMin)
                    {
                        // The idle timestamp is reset before logging out, so the next user starts
                        // with a fresh timeout.
                        m_dtUserTimeOut = DateTime.Now;

						bool _ischange = false;
						// If any receiver has IsRootChange set, ReturnTree runs on the UI thread
						// before the history entry and the login form.
						for( int count = 0; count < m_data.Receiver.Length ; count++ )
						{
							if( m_data.Receiver[count].IsRootChange )
							{
								_ischange = true;
							}
						}
                        this.Invoke((MethodInvoker)delegate()
                        {
							if( _ischange )
							{
								ReturnTree();
							}

							using( LogDataDb db = new LogDataDb() )
							{
								db.InsertOperationHistory(m_data.User.UserID , m_data.User.FullName,
									"ログイン/ログアウト", "無操作ログアウト" , "");
							}
                            LoginForm(false);
                        } );
                    }
                }
                catch ( Exception ex ){ m_debug.DebugLog("UserLogOutCheck", ex); }
                finally
                {
                    m_isLoginForm = false;
                }
            }

			return true;
		}

        /// <summary>
        /// ユーザー自動ロック解除
        /// </summary>
        /// <returns></returns>
        private bool UserLockOutCheck()
        {
            try
            {
                if (m_counter.userlockcount >= 50)
                {
                    // A lock period of 0 turns automatic release off.
                    m_counter.userlockcount = 0;

                    if (m_data.Security.UserLockPeriod == 0)
                    {
                        return true;
                    }

                    bool flag = false;
                    DataRow[] userRows = m_data.PC.TbUser.Select();
                    using (LogDataDb db = new LogDataDb())
                    {
                        for (int count = 0; count < userRows.Length; count++)
                        {
                            // Only users with a lockout time are checked. Elapsed minutes are
                            // rounded down, so with a 30-minute period a lock of 29 min 59 s gives
                            // 29 and stays.
                            if (userRows[count]["ロックアウト日時"] != System.DBNull.Value)
                            {
                                TimeSpan tm = DateTime.Now - Convert.ToDateTime(userRows[count]["ロックアウト日時"]);
                                clsCulc cul = new clsCulc();
                                int iMin = Convert.ToInt32(cul.ToRoundDown(tm.TotalMinutes, 0));
                                if (iMin >= m_data.Security.UserLockPeriod)
                                {
                                    flag = true;
                                    string strUserId = userRows[count]["ユーザID"].ToString();
                                    db.UpdateUserDataLockRelease( strUserId );
                                    m_dbthread.OperationHistoryThread("自動動作", 
                                        string.Empty, "ログイン/ログアウト", "ユーザID 「" + strUserId + "」自動ロック解除", string.Empty, string.Empty);
                                }
                            }
                        }
                        // The user table is read again once after any release. An open login form
                        // then rechecks its lock state and message on the UI thread.
                        if (flag )
                        {
                            m_data.PC.TbUser = db.ReadUserData();
                            if (m_frm.Login.Visible)
                            {
                                this.Invoke((MethodInvoker)delegate()
                                {
                                    m_frm.Login.UserLockCheck();
                                    m_frm.Login.UserLockMessageCheck( true );
                                } );
                            }
                        }
                    }
                }
            }
            catch ( Exception ex )
            {
                // Exceptions are only logged; the method returns true in every case.
                m_debug.DebugLog("UserLockOutCheck", ex);
            }
            return true;
            
        }

        /// <summary>
        /// FTP送信
        /// </summary>
        private void WatchFTPSend()
        {
            if( m_counter.ftpcount > 30 )
            {
                m_counter.ftpcount = 0;

                if (!m_data.PC.IsFTP)
                {
                    return;
                }

                // The base time's hour and minute give minutes since midnight, and a send is due
                // when that is a multiple of FTPInterval. With an interval of 60, 13:00 gives 780
                // % 60 = 0, so it is due; 13:30 gives 30, so it is not.
                DateTime dt = m_data.PC.BaseTime;
                TimeSpan tmsp = new TimeSpan(dt.Hour, dt.Minute, 0);
                if (tmsp.TotalMinutes % m_data.PC.FTPInterval == 0)
                {
                    // m_isFtpOne limits sending to once per due minute. It is cleared when a send
                    // starts and set again only in a minute that is not due, so further checks
                    // within the same minute do nothing.
                    if (m_isFtpOne)
                    {
                        m_isFtpFtpStart = true;
                    }

                }
                else
                {
                    if (m_isFtpOne == false)
                    {
                        m_isFtpFtpStart = false;
                        m_isFtpOne = true;
                    }
                }
                if( m_isFtpFtpStart && m_isFtpOne)
                {
                    m_isFtpOne = false;
                    string strFilePathOp = string.Empty;
                    string strFilePathAlarm = string.Empty;

                    string strDateOp = dt.ToString( "yyyyMMddHHmmss" ) + "_操作履歴.csv";
					string strDateAlarm = dt.ToString("yyyyMMddHHmmss") + "_警報履歴.csv";
                    // FTP送信
					if (Directory.Exists(m_data.PC.FTPPath) == true)
					{
						strFilePathOp = m_data.PC.FTPPath + @"/" + strDateOp;
						strFilePathAlarm = m_data.PC.FTPPath + @"/" + strDateAlarm;
					}
					else
					{
						return;
					}
                    
                    // lastdate starts at the stored extract time, so if no rows are written the
                    // stored time stays the same after upload.
                    DateTime startdate = m_data.DtFTPOpExtractTime;
					DateTime lastdate = m_data.DtFTPOpExtractTime;
					DateTime alarmlastdate = m_data.DtFTPAlarmExtractTime;

					bool opflag = false;
					bool alarmflag = false;

                    string tm = @"ftp://" + m_data.PC.FTPServer;
					string strToFileOp = string.Empty ;
					string strToFileAlarm = string.Empty;
					
					bool issavepath = false;
					issavepath = IsSavePathCheck( strFilePathOp );
					if( issavepath == false )
					{
						string msg = "ハードディスクの空き容量が足りません。";
						m_dbthread.OperationHistoryThread("自動動作" , "" , "FTP送信" , "操作履歴FTP送信失敗" , "","[エラー内容]\r\n" + msg);
						return ;
					}
					// Both files cover rows from each stored extract time up to the base time dt.
					opflag = OpSummaryFileCreate(startdate, dt, strFilePathOp, ref lastdate );

					startdate = m_data.DtFTPAlarmExtractTime;
					alarmflag = AlarmSummaryFileCreate(startdate, dt, strFilePathAlarm, ref alarmlastdate);

					// With no server folder set, files go to the root of the FTP server.
					if (m_data.PC.FTPServerFolder != string.Empty)
					{
                        strToFileOp = tm + @"/" + m_data.PC.FTPServerFolder + @"/" + strDateOp;
						strToFileAlarm = tm + @"/" + m_data.PC.FTPServerFolder + @"/" + strDateAlarm;
					}
					else
					{
                        strToFileOp = tm + @"/" + strDateOp;
						strToFileAlarm = tm + @"/" + strDateAlarm;
					}
					clsFTPClient ftp = new clsFTPClient();
					if (opflag)
					{
						// FTPUpload returns an empty string on success and the error text
						// otherwise. Only on success is the new extract time saved, so failed
						// periods are sent again next time.
						string ret = ftp.FTPUpload(strFilePathOp , strToFileOp , m_data.PC.FTPUserId , m_data.PC.FTPPassword);
						if (ret == string.Empty)
						{
							m_dbthread.OperationHistoryThread("自動動作" , "" , "FTP送信" , "操作履歴FTP送信" , "","[送信したファイル]\r\n" + strDateOp );
							using (LogDataDb db = new LogDataDb())
							{
								db.UpdateFtpOpExtractTime(lastdate);
							}
							m_data.DtFTPOpExtractTime = lastdate;
						}
						else
						{
							m_dbthread.OperationHistoryThread("自動動作", "", "FTP送信", "操作履歴FTP送信失敗", "", "[エラー内容]\r\n" + ret);
						}
						// The local file is deleted after a one-second wait whether or not the
						// upload succeeded.
						try
						{
							Thread.Sleep(1000);
							if (File.Exists(strFilePathOp) == true)
							{
								File.Delete(strFilePathOp);
							}
						}
						catch (Exception ex)
						{
							m_debug.DebugLog(ex);
						}
					}
					if (alarmflag)
					{
						string ret = ftp.FTPUpload(strFilePathAlarm, strToFileAlarm, m_data.PC.FTPUserId, m_data.PC.FTPPassword);
						if (ret == string.Empty)
						{
							m_dbthread.OperationHistoryThread("自動動作", "", "FTP送信", "警報履歴FTP送信", "", "[送信したファイル]\r\n" + strDateAlarm);
							using (LogDataDb db = new LogDataDb())
							{
								db.UpdateFtpAlarmExtractTime(alarmlastdate);
							}
							m_data.DtFTPAlarmExtractTime = alarmlastdate;
						}
						else
						{
							m_dbthread.OperationHistoryThread("自動動作", "", "FTP送信", "警報履歴FTP送信失敗", "", "[エラー内容]\r\n" + ret);
						}
						try
						{
							Thread.Sleep(1000);
							if (File.Exists(strFilePathAlarm) == true)
							{
								File.Delete(strFilePathAlarm);
							}
						}
						catch (Exception ex)
						{
							m_debug.DebugLog(ex);
						}
					}
					m_isFtpFtpStart = false;


                }
            }
        }

        /// <summary>
        /// 収録データをFTPで送信する
        /// </summary>
        /// <param name="transmitter"></param>
        public void FTPLogDataSend(TransmitterData[] transmitter)
        {
            if (!m_data.PC.IsFTP)
            {
                return;
            }

			string tm = @"ftp://" + m_data.PC.FTPServer;

			string strFolder = string.Empty;
			if (m_data.PC.FTPServerFolder != string.Empty)
			{
				strFolder = @"/" + m_data.PC.FTPServerFolder + @"/";
			}
			else
			{
				strFolder = @"/";
			}
			string strFilePath = string.Empty;
			// FTP送信
            if (Directory.Exists(m_data.PC.FTPPath) == true)
			{
				strFilePath = m_data.PC.FTPPath + @"/";
			}
			else
			{
				return;
			}
			clsFTPClient ftp = new clsFTPClient();
			DateTime dtFile = DateTime.Now;
			
			bool issavepath = false;
			issavepath = IsSavePathCheck( strFilePath );
			if( issavepath == false )
			{
				string msg = "ハードディスクの空き容量が足りません。";
				m_dbthread.OperationHistoryThread("自動動作" , "" , "FTP送信" , "収録データファイルFTP送信失敗" , "","[エラー内容]\r\n" + msg);
				return ;
			}
            // LogDataFileCreate writes one file per transmitter that has rows, named from dtFile
            // and the transmitter ID in hex. It returns false when no transmitter had any rows.
            bool flag = LogDataFileCreate(transmitter, strFilePath, dtFile);

			if (flag)
			{
				string strEndFile = string.Empty;
				for (int count = 0; count < transmitter.Length; count++)
				{
					// The same name is rebuilt here to find each file; transmitters without rows
					// have no file and are passed over.
					string strFileName = dtFile.ToString("yyyyMMddHHmmss") + "_" + transmitter[count].ID.ToString("X") + ".csv";
					string strFile = strFilePath + strFileName;

                    if (File.Exists(strFile))
                    {
                        string ret = ftp.FTPUpload(strFile, tm + strFolder + strFileName, m_data.PC.FTPUserId, m_data.PC.FTPPassword);
                        if (ret == string.Empty)
                        {
                            strEndFile = strEndFile + strFileName + "\r\n";
                            using (LogDataDb db = new LogDataDb())
                            {
                                // LastFtpdate was set by LogDataFileCreate to the date of the last
                                // row written for this transmitter.
                                db.UpdateFtpDateTime(transmitter[count].ID, transmitter[count].LogData.LastFtpdate);
                            }
                            try
                            {
                                Thread.Sleep(1000);
                                if (File.Exists(strFile))
                                {
                                    File.Delete(strFile);
                                }
                            }
                            catch (Exception ex)
                            {
                                m_debug.DebugLog(ex);
                            }
                        }
                        else
                        {
                            // At the first failed upload, every file left from this batch is
                            // deleted and the method returns. Transmitters uploaded before it keep
                            // their saved FTP time, and no success entry is written for them.
                            try
                            {
                                Thread.Sleep(1000);
                                for (int count2 = 0; count2 < transmitter.Length; count2++)
                                {
                                    strFileName = dtFile.ToString("yyyyMMddHHmmss") + "_" + transmitter[count2].ID.ToString("X") + ".csv";
                                    strFile = strFilePath + strFileName;
                                    if (File.Exists(strFile))
                                    {
                                        File.Delete(strFile);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                m_debug.DebugLog(ex);
                            }
							m_dbthread.OperationHistoryThread("自動動作" , "" , "FTP送信" , "収録データファイルFTP送信失敗" , "","[エラー内容]\r\n" + ret);
                            return;
                        }
                    }
                }
                // One history entry lists every file uploaded in this run.
                if (strEndFile != string.Empty)
                {
                    m_dbthread.OperationHistoryThread("自動動作" , "" , "FTP送信" , "収録データファイルFTP送信" , "","[送信したファイル]\r\n" + strEndFile );
                }

            }
        }
        #endregion

        #region ファイル出力系処理

		/// <summary>
		/// 収録データCSV出力(導入専用)
		/// </summary>
		/// <param name="transmitter"></param>
		private bool LogDataFileCreate( TransmitterData[] transmitter , string strfilepath , DateTime dtfile )
		{
			// Used for FTP sending; with isauto true the two DateTime.Now range arguments are not
			// used.
			return LogDataFileCreate(transmitter, strfilepath, dtfile, DateTime.Now, DateTime.Now, true);
		}

		/// <summary>
		/// 収録データCSV出力
		/// </summary>
		/// <param name="transmitter"></param>
		public bool LogDataFileCreate( TransmitterData[] transmitter , string strfilepath , 
            DateTime dtfile , DateTime dtstart , DateTime dtend , bool isauto )
		{
            DataTable dt = new DataTable();
            DataRow[] rowsGroup;
            String strFullPath = string.Empty;
			LogDataDb db = new LogDataDb();
            DateTime dtstarttime;
			dtstarttime = new DateTime();
            DateTime dtendtime;
			dtendtime = new DateTime();
			TransmitterData data = new TransmitterData();
            int count;
            int num = 0;
            
            // 送信器数分ループ開始
            // 保存先はtransmitterの数だけ作成する
            for (count = 0; count < transmitter.Length; count++)
            {
				StreamWriter st = null;
                DateTime lastdate;
				lastdate = new DateTime();
                DateTime startdate;
				startdate = new DateTime();

                if (isauto)
                {
                    // 送信器ごとのFTP最終データ取得日時,取得開始日時取得
                    transmitter[count].LogData.LastFtpdate = 
                        db.ReadFtpDateTime(transmitter[count].ID);
                    // A new DateTime serves as "not set". If a loss start date is set, the range
                    // ends there; otherwise it ends one sampling interval after the last date.
                    if (startdate.CompareTo(transmitter[count].LogData.LossStartDate) != 0)
                    {
                        lastdate = transmitter[count].LogData.LossStartDate;
                    }
                    else
                    {
                        lastdate = transmitter[count].LogData.LastDate.AddSeconds(transmitter[count].LogData.Sampling.TotalSec);
                    }
                    dtstarttime = transmitter[count].LogData.LastFtpdate;
                    dtendtime = lastdate;
                }
                else
                {

                    dtstarttime = dtstart;
                    dtendtime = dtend;
                }
                data = transmitter[count];
                dt.Clear();
                // num adds up rows across all transmitters and decides the return value.
                dt = m_dbthread.LogDataPeriodLessThread(dtstarttime,dtendtime, data);
                num += dt.Rows.Count;

                Encoding encode = Encoding.GetEncoding( "Shift_JIS" );
                
				string filename = string.Empty;
                ArrayList ar = new ArrayList();
                try
                {
                    // A transmitter whose period holds no rows gets no file.
                    if (dt.Rows.Count > 0)
                    {
                        // 送信器のＩＤ → ファイル名
                        int id = transmitter[count].ID;
                        filename = strfilepath + dtfile.ToString("yyyyMMddHHmmss") +
                           "_" + id.ToString("X") + ".csv";
                        st = new StreamWriter(filename, false, encode);
                        // The header and the list of rows to write are built while count2 is 0.
                        for (int count2 = 0; count2 < dt.Rows.Count; count2++)
                        {
                            // CSVヘッダーの作成
                            if (count2 == 0)
                            {
                                st.Write("送信器ID,  送信器名称, グループ\r\n");
                                st.Write(id.ToString("X") + ",");
                                string name = string.Empty;
                                // The name is empty when the transmitter is not in TbTrn or its
                                // name is blank. It is escaped because it can contain commas.
                                DataRow[] rows = m_data.PC.TbTrn.Select("送信器ID = " + id.ToString());
                                if (rows.Length > 0)
                                {
                                    object rowsname = rows[0]["送信器名称"];
                                    if (rowsname != null && rowsname.ToString() != string.Empty)
                                    {
                                        name = rowsname.ToString();
                                    }
                                }
                                st.Write(frmCsvExport.EscapeCsv(name) + ",");
                                st.Write(transmitter[count].GroupNo.ToString() + "\r\n");
                                st.Write("日付, CH1, 単位1, CH2, 単位2\r\n");
                                // Rows are taken in 日付 order so each row's gap to the next can be
                                // measured.
                                rowsGroup = dt.Select("" , "日付" );
                                for (int ii = 0; ii < rowsGroup.Length ; ii++ )
                                {
                                    int arc = Convert.ToInt32(rowsGroup[ii]["CH1"]);
                                    // A row whose CH1 is 0x00010000 is replaced by rows with CH1
                                    // 0x7FFB, one per 収録間隔 up to the next row's time. For example,
                                    // 10:00:00 followed by 10:05:00 with an interval of 60 gives
                                    // 300 / 60 = 5 rows, at 10:00 through 10:04. CH2 is filled
                                    // only if the source row has CH2, so single-channel data keeps
                                    // it empty. Convert.ToInt32 rounds to even, so 150 / 60 = 2.5
                                    // gives 2.
                                    if (arc == 0x00010000)
                                    {
                                        DateTime dtGroup = Convert.ToDateTime(rowsGroup[ii]["日付"]);
                                        DateTime dtG2 = new DateTime();
                                        if (ii + 1 < rowsGroup.Length)
                                        {
                                            dtG2 = Convert.ToDateTime(rowsGroup[ii + 1]["日付"]);
                                            int smp = Convert.ToInt32(rowsGroup[ii]["収録間隔"]);
                                            TimeSpan msp = dtG2 - dtGroup;
                                            int isec = Convert.ToInt32(msp.TotalSeconds / smp);

                                            for (int ij = 0; ij < isec; ij++)
                                            {
                                                DataRow dr = dt.NewRow();
                                                dr["日付"] = dtGroup;
                                                dr["CH1"] = 0x7FFB;
                                                if (rowsGroup[ii]["CH2"] != System.DBNull.Value)
                                                {
                                                    dr["CH2"] = 0x7FFB;
                                                }
                                                ar.Add(dr);
                                                dtGroup = dtGroup.AddSeconds(smp);
                                            }
                                        }
                                        else
                                        {
                                            // The last row has no next row to measure against, so
                                            // it is changed in place instead.
                                            rowsGroup[ii]["CH1"] = 0x7FFB;
                                            if (rowsGroup[ii]["CH2"] != System.DBNull.Value)
                                            {
                                                rowsGroup[ii]["CH2"] = 0x7FFB;
                                            }
                                            ar.Add(rowsGroup[ii]);
                                        }
                                    }
                                    else
                                    {
                                        ar.Add(rowsGroup[ii]);
                                    }
                                }

                            }
                        }
                        DataRow[] adt = (DataRow[])ar.ToArray(typeof(DataRow));

                        for (int count2 = 0; count2 < adt.Length; count2++)
                        {
                            // Columns are written by position 0 to 4, so the table must keep the
                            // order 日付, CH1, 単位1, CH2, 単位2.
                            if (adt[count2][0] != null)
                            {
                                String ch1, unit1, ch2, unit2;
								ch1 = adt[count2][1].ToString();
								unit1 = adt[count2][2].ToString();
								ch2 = adt[count2][3].ToString();
								unit2 = adt[count2][4].ToString();
                                st.Write(adt[count2][0].ToString() + "," + ch1 +
                                    "," + unit1 + "," + ch2 +
                                    "," + unit2 + ",");
                            }
                            // The date of the last row written becomes LastFtpdate, which
                            // FTPLogDataSend stores after a successful upload.
                            if (count2 == adt.Length - 1)
                            {
                                Convert.ToInt32(adt[count2][5]);
                                transmitter[count].LogData.LastFtpdate = Convert.ToDateTime(adt[count2][0]);
                            }

                            // Messages are pumped for every row so the window stays responsive
                            // during long writes.
                            System.Windows.Forms.Application.DoEvents();
                           
                            st.Write("\r\n");
                        }
                        st.Close();
                        
                    }
                }
                catch (Exception ex)
                {
                    // A partly written file is closed and deleted, and the loop goes on to the
                    // next transmitter. Its rows were already added to num, so the method can
                    // still return true.
                    m_debug.DebugLog(ex);
                    try
                    {
                        if (st != null)
                        {
                            st.Close();
                        }
                        if (filename != string.Empty && File.Exists(filename))
                        {
                            File.Delete(filename);
                        }
                    }
                    catch (Exception ex2)
                    {
                        m_debug.DebugLog(ex2);
                    }
                }
            }
            db.Dispose();
            if (num <= 0)
            {
                return false;
            }
            return true;
		}

		/// <summary>
		/// 操作履歴サマリーCSV出力
		/// </summary>
		/// <param name="startdate"></param>
		/// <param name="enddate"></param>
		/// <param name="strfilepath"></param>
		/// <param name="lastdate"></param>
		/// <returns></returns>
        private bool OpSummaryFileCreate(DateTime startdate, DateTime enddate, string strfilepath, ref DateTime lastdate)
		{
			dsLogData.操作履歴DataTable tb;
			using (LogDataDb logdb = new LogDataDb())
			{
				tb = logdb.ReadOpHistoryPeriod(startdate,enddate);
			}

			Encoding encode = Encoding.GetEncoding("Shift_JIS");
			StreamWriter st = null;
			try
			{
				st = new StreamWriter(strfilepath, false, encode);
				// Even with no rows a header-only file is written and true is returned, so it is
				// uploaded and lastdate stays unchanged.
				if (tb.Rows.Count <= 0)
				{
					// データがなくても、ヘッダーは出力する。
					st.Write("日時, ユーザID, フルネーム, 受信器ID, 受信器名称, 操作内容, コメント, 詳細情報\r\n");
					st.Close();
					return true;
				}
				// The last row in No order sets lastdate; one second is added so the next period
				// starts after it. For example, 12:00:05 gives 12:00:06.
				dsLogData.操作履歴Row[] rows = (dsLogData.操作履歴Row[])tb.Select("" , "No" );
				for( int count = 0 ; count < rows.Length ; count++ )
				{
					// CSVヘッダーの作成
					if (count == 0)
					{
						st.Write("日時, ユーザID, フルネーム, 受信器ID, 受信器名称, 操作内容, コメント, 詳細情報\r\n");
					}

					if (count == rows.Length - 1)
					{
						// 最終取得日時を更新
						lastdate = rows[count].日時.AddSeconds(1);
					}

					st.Write(rows[count].日時.ToString("yyyy/MM/dd HH:mm:ss") + ",");

					// The user ID and full name columns are always written as N/A.
					st.Write("N/A,");
					st.Write("N/A,");
					// Receiver ID 0 is written as N/A; other IDs are written in hex, for example
					// 26 becomes 1A.
					if (rows[count].受信器ID == 0)
					{
						st.Write("N/A,");
					}
					else
					{
						st.Write(rows[count].受信器ID.ToString("X") + ",");
					}
					st.Write( rows[count].受信器名 + "," );
					st.Write( rows[count].操作内容 + "," );
					st.Write( rows[count].コメント + "," );
					st.Write("\r\n");
				}

				st.Close();
			}
			catch (Exception ex)
			{
				m_debug.DebugLog(ex);
				return false;
			}
			finally
			{
				// Closing again here covers the exception path; closing a StreamWriter that is
				// already closed does not throw.
				if (st != null)
				{
					st.Close();
				}
			}
			return true;
		}


        
        /// <summary>
        /// 警報発生サマリーCSV出力
        /// </summary>
        /// <param name="_startdate"></param>
        /// <param name="_enddate"></param>
        /// <param name="strfilepath"></param>
        /// <param name="lastdate"></param>
        /// <returns></returns>
        private bool AlarmSummaryFileCreate(DateTime _startdate, DateTime _enddate, string strfilepath, ref DateTime lastdate)
        {
            dsLogData.警報履歴DataTable tb;
            using (LogDataDb logdb = new LogDataDb())
            {
                tb = logdb.ReadWarningHistoryPeriod( _startdate, _enddate );
            }


            Encoding encode = Encoding.GetEncoding("Shift_JIS");

			StreamWriter st = null;
			try
			{
				st = new StreamWriter(strfilepath, false, encode);
                
				if (tb.Rows.Count == 0)
				{
					// データがなくても、ヘッダーは出力する。
					st.Write("受信日時, 受信器ID, 受信器名, 送信器ID, 送信器名, 測定日時, CH, 測定値, 単位, 警報内容\r\n");
					st.Close();
					return true;
				}

				// As in the operation summary, the last row by 発生日時 plus one second becomes
				// lastdate.
				dsLogData.警報履歴Row[] rows = (dsLogData.警報履歴Row[])tb.Select("", "発生日時" );
                for (int count = 0; count < rows.Length; count++)
                {
                    // CSVヘッダーの作成
					if (count == 0)
					{
						st.Write("受信日時, 受信器ID, 受信器名, 送信器ID, 送信器名, 測定日時, CH, 測定値, 単位, 警報内容\r\n");
                    }
                    if (count == rows.Length - 1)
				    {
					    // 最終取得日時を更新
					    lastdate = rows[count].発生日時.AddSeconds(1);
				    }

                    String  mesdate = string.Empty;
                    if (rows[count]["測定日時"] != System.DBNull.Value)
                    {
                        mesdate = rows[count].測定日時.ToString("yyyy/MM/dd HH:mm:ss");
                    }
                    else
                    {
                        mesdate = "---";
                    }
                    String strabtype = string.Empty;
                    if (rows[count]["機器異常警報"] != System.DBNull.Value)
                    {
                        strabtype = WarningAbnormalType(rows[count].機器異常警報) ;
                    }
                    else
                    {
                        strabtype = string.Empty;
                    }
                    String strcont = string.Empty;
                    if (rows[count]["警報内容"] != System.DBNull.Value)
                    {
                        strcont = rows[count].警報内容;
                    }

                    // When the device alarm text contains 無線通信不通, the per-channel lines are left
                    // out and the measurement date shows ---.
                    if (!strabtype.Contains("無線通信不通"))
                    {
                        // Each channel with a value gives its own line, with channel number 1 or
                        // 2, the value formatted by ParametersChange, the unit and the warning
                        // text.
                        if (rows[count]["CH1"] != System.DBNull.Value)
                        {
                            float ch1 = Convert.ToSingle( rows[count].CH1.ToString() );
                            st.Write("" + rows[count].発生日時.ToString("yyyy/MM/dd HH:mm:ss") + ",");
                            if (rows[count].受信器ID > 0)
                            {
                                st.Write("" + rows[count].受信器ID.ToString("X") + ",");
                                st.Write("" + rows[count].受信器名 + ",");
                            }
                            else
                            {
                                st.Write("" + "---" + ",");
                                st.Write("" + "---" + ",");
                            }
                            st.Write("" + rows[count].送信器ID.ToString("X") + ",");
                            st.Write("" + rows[count].送信器名 + ",");

                            st.Write("" + mesdate + ",");
                            st.Write("1,");
                            st.Write(ParametersChange(ch1 ,-1, string.Empty) + ",");
                            st.Write("" + rows[count].単位1 + ",");
                            st.Write("" + WarningType(rows[count].CH1測定警報) + "\r\n");
                        }
                        if (rows[count]["CH2"] != System.DBNull.Value)
                        {
                            float ch2 = Convert.ToSingle( rows[count].CH2.ToString() );
                            st.Write("" + rows[count].発生日時.ToString("yyyy/MM/dd HH:mm:ss") + ",");
                            if (rows[count].受信器ID > 0)
                            {
                                st.Write("" + rows[count].受信器ID.ToString("X") + ",");
                                st.Write("" + rows[count].受信器名 + ",");
                            }
                            else
                            {
                                st.Write("" + "---" + ",");
                                st.Write("" + "---" + ",");
                            }
                            st.Write("" + rows[count].送信器ID.ToString("X") + ",");
                            st.Write("" + rows[count].送信器名 + ",");
                            st.Write("" + mesdate + ",");
                            st.Write("2,");
                            st.Write(ParametersChange( ch2, -1, string.Empty) + ",");
                            st.Write("" + rows[count].単位2 + ",");
                            st.Write("" + WarningType(rows[count].CH2測定警報) + "\r\n");
                        }
                    }
                    else
                    {
                        mesdate = "---";
                    }

                    // One alarm row can give up to five lines: CH1, CH2, device alarm, data loss,
                    // and a receiver-level line when 送信器ID is -1.
                    if (strabtype != string.Empty)
                    {
                        st.Write("" + rows[count].発生日時.ToString("yyyy/MM/dd HH:mm:ss") + ",");
                        if (rows[count].受信器ID > 0)
                        {
                            st.Write("" + rows[count].受信器ID.ToString("X") + ",");
                            st.Write("" + rows[count].受信器名 + ",");
                        }
                        else
                        {
                            st.Write("" + "---" + ",");
                            st.Write("" + "---" + ",");
                        }
                        st.Write("" + rows[count].送信器ID.ToString("X") + ",");
                        st.Write("" + rows[count].送信器名 + ",");
                        st.Write("" + mesdate + ",");
                        st.Write("---,");
                        st.Write("---,");
                        st.Write("---,");
                        st.Write("" + strabtype + "\r\n");
                    }
                    if (rows[count]["データ欠損警報"] != System.DBNull.Value)
                    {
                        st.Write("" + rows[count].発生日時.ToString("yyyy/MM/dd HH:mm:ss") + ",");
                        if (rows[count].受信器ID > 0)
                        {
                            st.Write("" + rows[count].受信器ID.ToString("X") + ",");
                            st.Write("" + rows[count].受信器名 + ",");
                        }
                        else
                        {
                            st.Write("" + "---" + ",");
                            st.Write("" + "---" + ",");
                        }
                        st.Write("" + rows[count].送信器ID.ToString("X") + ",");
                        st.Write("" + rows[count].送信器名 + ",");
                        st.Write("" + mesdate + ",");
                        st.Write("---,");
                        st.Write("---,");
                        st.Write("---,");
                        st.Write("" + WarningDataLossType( rows[count].データ欠損警報 ) + "\r\n");
                    }
                    int intId = rows[count].送信器ID;
                    // A 送信器ID of -1 marks an alarm with no transmitter; its 警報内容 text is written
                    // with --- in the transmitter columns.
                    if (intId == -1)
                    {
                        st.Write("" + rows[count].発生日時.ToString("yyyy/MM/dd HH:mm:ss") + ",");
                        if (rows[count].受信器ID > 0)
                        {
                            st.Write("" + rows[count].受信器ID.ToString("X") + ",");
                            st.Write("" + rows[count].受信器名 + ",");
                        }
                        else
                        {
                            st.Write("" + "---" + ",");
                            st.Write("" + "---" + ",");
                        }
                        st.Write("---,");
                        st.Write("" + "---" + ",");
                        st.Write("" + mesdate + ",");
                        st.Write("---,");
                        st.Write("---,");
                        st.Write("---,");
                        st.Write("" + strcont + "\r\n");
                    }
                }

                st.Close();
			}
			catch (Exception ex)
			{
				m_debug.DebugLog(ex);
				return false;
			}
			finally
			{
				if (st != null)
				{
					st.Close();
				}
			}
            return true;
        }


        /// <summary>
        /// 警報発生履歴の警報を文字列にして返す
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private String WarningType(int data)
        {
            String text = string.Empty;
            int num = 0;
            // ModbusCommand.DummyData or 0 means no alarm. A value with none of bits 1 to 128 set,
            // such as 256, returns an empty string.
            if (data == ModbusCommand.DummyData || data == 0)
            {
                return "測定警報無し";
            }
            // Each set bit adds its name in bit order, and the text ends with 警報更新. Before 下限 the
            // separator is 、; before every later name it is /. For example, 3 gives 上限、下限警報更新 and
            // 5 gives 上限/上上限警報更新.
            if ((data & 1) == 1)
            {
                text += "上限";
                num++;
            }
            if ((data & 2) == 2)
            {
                if (num > 0)
                    text += "、";
                text += "下限";
                num++;
            }
            if ((data & 4) == 4)
            {
                if (num > 0)
                    text += "/";
                text += "上上限";
                num++;
            }
            if ((data & 8) == 8)
            {
                if (num > 0)
                    text += "/";
                text += "下下限";
                num++;
            }
            if ((data & 16) == 16)
            {
                if (num > 0)
                    text += "/";
                text += "上昇変化率";
                num++;
            }
            if ((data & 32) == 32)
            {
                if (num > 0)
                    text += "/";
                text += "下降変化率";
                num++;
            }
            if ((data & 64) == 64)
            {
                if (num > 0)
                    text += "/";
                text += "積算警報Low";
                num++;
            }
            if ((data & 128) == 128)
            {
                if (num > 0)
                    text += "/";
                text += "積算警報High";
                num++;
            }

            if (num > 0)
                text += "警報更新";

            return text;
        }
        #endregion
    }
}
