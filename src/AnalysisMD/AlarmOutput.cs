/*
 * Turns receiver and transmitter alarm states into operation-history rows, alarm-screen text and
 * notification mail, and starts external alarm programs. TransmitterOutputLAN calls
 * ComWarningData, which reads each updated transmitter over the shared communication object,
 * builds its text with WarningMessage and stores history. It then calls MailWarning, which hands
 * pending mail to SendWarningMail. ReceiverErrorAlarmOutput follows the same path for receiver
 * hardware flags through SendDataReceiverErr. The flags IsGetWarningData, IsWarningMail and
 * IsOneMail, plus each transmitter's IsNewWarning, carry state between calls, so p_ComTCPIP must
 * be set before any reading method runs.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.IO;
namespace AnalysisMD
{
	/// <summary>
	/// 警報出力クラス
	/// </summary>
	public  class  AlarmOutput
	{
		/// <summary>
		/// 通信クラス
		/// </summary>
		private  ComMDTCPIP m_comtcpip = null;
		/// <summary>
		/// 通信クラス
		/// </summary>
		public  ComMDTCPIP p_ComTCPIP
		{
			// Starts null. ReceiverErrorAlarmOutput, TransmitterOutputLAN and ComWarningData call
			// it without a null check, so it must be assigned first.
			get
			{
				return  m_comtcpip;
			}
			set
			{
				m_comtcpip = value;
			}
		}
		/// <summary>
		/// 警報データ取得フラグ
		/// </summary>
		private  bool m_isGetWarningData = false;
		/// <summary>
		/// 警報データ取得フラグ
		/// </summary>
		public  bool IsGetWarningData
		{
			// ComWarningData sets this true only after a warning history row is inserted.
			// TransmitterOutputLAN clears it before each read, and SendWarningMail clears it after
			// its last recipient or on a failed send.
			get
			{
				return  m_isGetWarningData;
			}
			set
			{
				m_isGetWarningData = value;
			}
		}
		/// <summary>
		/// 警報出力フラグ
		/// </summary>
		private  bool m_iswarningMail = false;
		/// <summary>
		/// 警報出力フラグ
		/// </summary>
		public  bool IsWarningMail
		{
			// TransmitterOutputLAN sets this together with IsOneMail. MailWarning sends only while
			// both are true and clears both before sending.
			get
			{
				return  m_iswarningMail;
			}
			set
			{
				m_iswarningMail = value;
			}
		}
		/// <summary>
		/// メール一回送信フラグ
		/// </summary>
		private  bool m_onemail = false;
		/// <summary>
		/// メール一回送信フラグ
		/// </summary>
		public  bool IsOneMail
		{
			// Paired with IsWarningMail. MailWarning needs both true to send, and it resets both.
			get
			{
				return  m_onemail;
			}
			set
			{
				m_onemail = value;
			}
		}
		/// <summary>
		/// データベースクラス
		/// </summary>
		private  ThreadDB m_dbthread = new  ThreadDB();
		/// <summary>
		/// データベースクラス
		/// </summary>
		public  ThreadDB DbThread
		{
			// Background database worker that this class uses for event times and operation
			// history writes.
			get
			{
				return  m_dbthread;
			}
			set
			{
				m_dbthread = value;
			}
		}
		/// <summary>
		/// デバッグログ
		/// </summary>
		private clsDebugLog m_debug = new clsDebugLog();
		/// <summary>
		/// メッセージ
		/// </summary>
		private Message m_msg = new Message();
		/// <summary>
		/// 受信器異常警報メール送信
		/// </summary>
		/// <param name="_receiver">受信器データ</param>
		/// <param name="pc">PCデータ</param>
		/// <param name="ownerform">メイン</param>
		/// <param name="warningform">警報画面</param>
		/// <returns>ture:正常</returns>
		public  string ReceiverErrorAlarmOutput( ReceiverData _receiver ,  PCData pc ,
			frmMenu ownerform ,  frmWarning warningform )
		{
			// Flag is read again through _receiver later in SendDataReceiverErr, so the title here
			// and the mail body list the same flags.
			var  receiverflag = _receiver.Flag;
			var  rtstring = string.Empty;
			//受信器異常警報読み込み
			rtstring = m_comtcpip.ReceiverErrorRead( _receiver );
			// A non-empty string is the communication error text. It is returned as is, and the
			// update flag is left untouched so the next poll can retry.
			if ( rtstring != string.Empty )
			{
				return  rtstring;
			}
			//更新
			if ( _receiver.p_TotalStatus.IsWarningErrUpdate )
			{
				try
				{
					// The flag is cleared before any further work, so a change is handled once
					// even if a later step throws.
					_receiver.p_TotalStatus.IsWarningErrUpdate = false;
					ownerform.TreeViewUpdate();

					// The title joins each set flag's label with "/" in a fixed order. "更新" is
					// appended only when at least one flag is set.
					var  alarmtitle = string.Empty;
					if ( receiverflag.IsFlashError )
					{
						alarmtitle += "FLASH_ICエラー";
					}
					if ( receiverflag.IsEEpromAccsess )
					{
						if ( alarmtitle != string.Empty )
						{
							alarmtitle += "/";
						}
						alarmtitle += "EEPROM_ICエラー";
					}
					if ( receiverflag.IsBattery )
					{
						if ( alarmtitle != string.Empty )
						{
							alarmtitle += "/";
						}
						alarmtitle += "内蔵電池残量低下";
					}
					if ( receiverflag.IsAlarmMail )
					{
						if ( alarmtitle != string.Empty )
						{
							alarmtitle += "/";
						}
						alarmtitle += "警報メールエラー";
					}
					if ( receiverflag.IsOtherHardwareError )
					{
						if ( alarmtitle != string.Empty )
						{
							alarmtitle += "/";
						}
						alarmtitle += "ハードウェアエラー";
					}
					if ( receiverflag.IsCRCError )
					{
						if ( alarmtitle != string.Empty )
						{
							alarmtitle += "/";
						}
						alarmtitle += "ROM_CRCエラー";
					}
					// Example: the flash and battery flags give "FLASH_ICエラー/内蔵電池残量低下更新". With no
					// flag set, a newly registered receiver gets an empty title and nothing is
					// logged or mailed. Any other receiver gets the "no error" title, which is
					// logged and mailed.
					if ( alarmtitle != string.Empty )
					{
						alarmtitle += "更新";
					}
					else if ( _receiver.IsNewReg )
					{
						alarmtitle = string.Empty;
					}
					else
					{
						alarmtitle = "受信器異常警報無し";
					}
					
					//メール送信
					if ( alarmtitle != string.Empty )
					{
						// Reads the receiver clock into _receiver so that the history row carries
						// the device time. A read error returns its text, leaving the update flag
						// already cleared.
						rtstring = m_comtcpip.ClockRead( _receiver );
						if ( rtstring != string.Empty )
						{
							return  rtstring;
						}
                        // The database object is disposed after both the history insert and the
                        // mail step, so the whole SendDataReceiverErr run happens inside this
                        // block.
                        using (var db = new LogDataDb())
						{
						    //操作履歴
						    db.InsertReciverWarningHistory( _receiver.Clock ,  _receiver.ID ,
						    	_receiver.Name ,  alarmtitle );
						    //メール送信
						    SendDataReceiverErr( pc ,  _receiver ,  ownerform ,  warningform );
							m_dbthread.UpdateReceiverErrEventTimeThread( _receiver );
						}
					}
				}
				catch ( Exception ex)
				{
					// Exceptions are only logged, and the method still returns an empty string,
					// which the caller reads as success.
					m_debug.DebugLog( ex );
				}
			}
			return  string.Empty;
		}
		/// <summary>
		/// 送信器警報メール送信
		/// </summary>
		/// <param name="receiver">受信器データ</param>
		/// <param name="pc">PCデータ</param>
		/// <param name="group">グループデータ</param>
		/// <returns>true:正常</returns>
		public  bool TransmitterOutputLAN( ReceiverData receiver ,  PCData pc ,  GroupData[] group ,  frmMenu ownerform , frmWarning warningform )
		{
			//送信器警報
			//警報更新かどうか
			if ( receiver.p_TotalStatus.IsWarningUpdate || receiver.p_TotalStatus.IsWarning != receiver.p_TotalStatus.IsWarningBefore )
			{
				try
				{
					// This branch is entered when the update flag is set or when IsWarning differs
					// from IsWarningBefore. Both flags are reset first, so afterwards
					// IsGetWarningData reflects only this pass.
					receiver.p_TotalStatus.IsWarningUpdate = false;
					IsGetWarningData = false;
					var  rtn = ComWarningData( receiver ,  pc ,  group ,  ownerform ,  warningform );
					// False comes only from a communication failure inside ComWarningData.
					// Transmitters handled before the failure keep their results.
					if ( !rtn )
					{
						return  false;
					}
					// Mail is queued only when at least one history row was inserted in this pass.
					if ( IsGetWarningData )
					{
						//メール送信
						IsWarningMail = true;
						IsOneMail = true;
					}
				}
				catch ( Exception ex)
				{
					m_debug.DebugLog( ex );
				}
			}
			
			//メール送信
			MailWarning( receiver ,  receiver.p_TotalStatus ,  pc ,  ownerform );
			// MailWarning has run by this point whether or not an update occurred, so mail queued
			// by an earlier pass is still handled. Exceptions above are logged and still lead to
			// true.
			return  true;
		}
		/// <summary>
		/// 送信器警報データ取得
		/// </summary>
		/// <param name="receiver">受信器データ</param>
		/// <param name="pc">PCデータ</param>
		/// <param name="group">グループデータ</param>
		/// <returns>true:正常</returns>
		private  bool ComWarningData( ReceiverData receiver ,  PCData pc ,  GroupData[] group , frmMenu ownerform , frmWarning warninngform )
		{
			var  rtstring = string.Empty;
			var  comdata = new ComData();
			// Exceptions anywhere in the loop are caught below and still return true. Only a
			// non-empty communication result returns false.
			try
			{
				var  transmitter = receiver.Transmitter;
				// Each transmitter is visited in array order. The device addresses them by 1-based
				// position, so index 0 is sent as 1.
				for ( var  trcnt = 0 ;  trcnt < transmitter.Length ;  trcnt++ )
				{
					//送信器警報更新
					if ( transmitter[trcnt].Status.IsWarningUpdate )
					{
						// Clearing first means a transmitter whose read fails below is not retried
						// until the device raises the flag again.
						transmitter[trcnt].Status.IsWarningUpdate = false;
						if ( pc.IsWarningMail )
						{
							// SendWarningMail includes only transmitters marked here, so nothing
							// is marked while mail is turned off.
							transmitter[trcnt].Status.IsNewWarning = true;
						}
						//機器警報・設定値読み込み
						var  clockreceiver = new ReceiverData();
						// The clock goes into a fresh ReceiverData that is used only to stamp this
						// transmitter's AlarmDate.
						rtstring = m_comtcpip.ClockRead( clockreceiver );
						if ( rtstring != string.Empty )
						{
							return  false;
						}
						transmitter[trcnt].Warning.AlarmDate = clockreceiver.Clock;
						rtstring = comdata.ComLANTerminalWarningData( m_comtcpip ,  trcnt + 1 ,  transmitter[trcnt].ID ,  transmitter[trcnt].Warning );
						if ( rtstring != string.Empty )
						{
							return  false;
						}
						//送信器情報読み込み
						var  tinfo = new List<TransmitterInfo[]>();
						// tinfo is filled by the status read and then passed to the menu form,
						// which refreshes this transmitter's tree node and the list view.
						rtstring = comdata.ComStatusLANOne( m_comtcpip ,  trcnt + 1 ,  transmitter[trcnt] ,  ownerform ,  tinfo );
						if ( rtstring != string.Empty )
						{
							return  false;
						}
						var  node = ownerform.TransmitterNodeSearch( transmitter[trcnt] );
						node.Transmitter = transmitter[trcnt];
						ownerform.UpdateTransmitterInfoOne( node ,  tinfo );
						ownerform.UpdateItiran( false );
						
						var  defaultdate = new  DateTime();
						// A default (all-zero) EndDate skips naming, message building and history
						// for this transmitter, but the screen refresh above has already happened.
						if ( DateTime.Compare(defaultdate , transmitter[trcnt].Warning.EndDate ) == 0 )
						{
							continue;
						}
						
						//メール処理
						var  tchrows = pc.TbTrn.Select( "送信器ID = '" + transmitter[trcnt].Warning.ID.ToString() + "'" );
						// The name comes from the first TbTrn row with this ID. With no row, the
						// existing name stays.
						if ( tchrows.Length > 0 )
						{
							transmitter[trcnt].Warning.Name = tchrows[0]["送信器名称"].ToString();
						}
						
						//表示用メッセージ作成
						WarningMessage( pc ,  group ,  receiver ,  transmitter[trcnt] ,  true ,  warninngform );
						
						//操作履歴処理
                        using (var db = new LogDataDb())
						{
						    // For a newly registered receiver, a transmitter is not stored when it
						    // has no abnormal text and no warning type on its first two channels;
						    // only the event time is updated. GetChs must return at least two
						    // entries.
						    var  isinsert = true;
						    //未使用ch(時刻なし、機器異常無し、警報種無し)の場合は保存しない
						    if ( receiver.IsNewReg )
						    {
						    	var  chs = transmitter[trcnt].Warning.GetChs();
						    	if ( transmitter[trcnt].Warning.WarningAbnormal == string.Empty
						    	    &&  chs[ 0 ].WarningType == string.Empty
						    	    &&  chs[ 1 ].WarningType == string.Empty )
						    	{
						    		isinsert = false;
									m_dbthread.UpdateWarningEventTimeThread( receiver );
						    	}
						    }
						    if ( isinsert ) 
						    {
						    	// IsGetWarningData is raised only when the insert reports success,
						    	// so a failed insert queues no mail.
						    	isinsert = db.InsertWarningHistory( receiver ,  transmitter[trcnt].Warning );
						    	if ( isinsert )
						    	{
									//メールを送信する
						  		   IsGetWarningData = true;
						  		}
							
								//イベント時刻
								m_dbthread.UpdateWarningEventTimeThread( receiver );
								//32767を超えた場合は0からのカウントを始める
								if ( pc.AlarmUpdateCnt > 32767 )
								{
									// Wrap example: a stored 32767 is not greater than 32767 and
									// becomes 32768. On the next pass 32768 resets to 0 and the
									// increment stores 1, so the saved count stays between 1 and
									// 32768.
									pc.AlarmUpdateCnt = 0;
								}
								pc.AlarmUpdateCnt++;
								//警報更新カウント
								db.UpdateAlarmCount( pc.AlarmUpdateCnt );
						    }
						}
					}
				}
			}
			catch ( Exception ex)
			{
				// Logged only. The caller still gets true and goes on to the mail step.
				m_debug.DebugLog( ex );
			}
			return  true;
		}
		/// <summary>
		/// チャネルの機器異常判定
		/// </summary>
		/// <param name="chdata">計測値</param>
		/// <param name="unit">単位</param>
		/// <param name="dec">小数点桁数</param>
		/// <returns>文字列</returns>
		private  string ChDataCheck( float chdata ,  string unit ,  int dec )
		{
			var  rtstring = string.Empty;
			//ドキュメントから
			//機器異常チェック
			if ( chdata == 32771 )
			{
				rtstring = "---";
			}
			else
			{
				//小数点で表示桁数調整
				var  decstring = string.Empty;
				if ( dec > 0 )
				{
					var  zeros = string.Empty;
					for ( var  deccnt = 0 ;  deccnt < dec ;  deccnt++ )
					{
						zeros += "0";
					}
					decstring = chdata.ToString( "0." + zeros );
				}
				else
				{
					decstring = chdata.ToString();
				}
				rtstring = decstring + unit;
			}
			return  rtstring;
		}
		/// <summary>
		/// 警報発生メール処理
		/// </summary>
		/// <param name="receiver">受信器クラス</param>
		/// <param name="flag">状態</param>
		/// <param name="pc">PCクラス</param>
		/// <param name="ownerform">メイン</param>
		private  void MailWarning( ReceiverData receiver ,  Status flag ,  PCData pc ,  frmMenu ownerform  )
		{
			var  basetime = pc.BaseTime;
			// Both flags are cleared before sending, so a slow or failing send is not repeated on
			// the next call. With nothing queued and no active warning, the flags are reset unless
			// IsUnusualEquipment is set, in which case they are left unchanged.
			if ( IsWarningMail && IsOneMail )
			{
				IsWarningMail = false;
				IsOneMail = false;
				SendWarningMail( pc ,  receiver ,  ownerform );
			}
			else if ( !flag.IsWarning )
			{
				if ( flag.IsUnusualEquipment )
				{
					return;
				}
				IsWarningMail = false;
				IsOneMail = false;
			}
		}
		/// <summary>
		/// 送信器警報メール送信
		/// </summary>
		/// <param name="pc">PCクラス</param>
		/// <param name="receiver">受信器クラス</param>
		/// <param name="ownerform">メイン</param>
		public  void SendWarningMail( PCData pc , ReceiverData receiver , frmMenu ownerform )
		{
			// When mail is off, the method returns before the cleanup at the end, so IsNewWarning
			// and IsGetWarningData stay set.
			if ( !pc.IsWarningMail )
			{
				return;
			}
			var  transmitter = receiver.Transmitter;
			var  sendok = string.Empty;
			var  sendng = string.Empty;
			var  senderr = string.Empty;
			var  mails = pc.Mails;
			// Match is not anchored, so an address passes when any part of its text fits the
			// pattern.
			var  mailregex = new Regex("\\w+([-+.']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*");
			//メールの数だけ送信
			for ( var  mailcnt = 0 ;  mailcnt < mails.Length ;  mailcnt++ )
			{
				// Subject and body are rebuilt for each recipient, because each one receives only
				// the transmitters of its own groups.
				var  gyoumu = string.Empty;
				var  tuutihonbun = string.Empty;
				
				var  isonce = false;
				
				// Disabled or blank recipients skip sending, but they still reach the
				// final-recipient cleanup below.
				if ( mails[mailcnt].IsSendAddress && mails[mailcnt].SendAddress != string.Empty )
				{
					//件名作成
					gyoumu = "「" + ReceiverIDMessage( pc , receiver , true ) + "」からの警報";
					
					//発生警報送信器があるかを確認
					var  timestring = DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss" );
					tuutihonbun += timestring + "送信" + Environment.NewLine;
					
					//本文作成
					for ( var  ch = 0 ;  ch < transmitter.Length ;  ch++ )
					{
						transmitter[ch].Warning.GetChs();
						var  isnewwaring = false;
						// A transmitter's prepared Message is appended only when this pass
						// produced history data, the transmitter is marked new, and the recipient
						// has its group enabled.
						if ( IsGetWarningData && transmitter[ch].Status.IsNewWarning )
						{
							isnewwaring = true;
						}
						if ( isnewwaring && IsMailGroupCheck( mails[mailcnt] , transmitter[ch].GroupNo ) )
						{
							tuutihonbun += transmitter[ch].Warning.Message;
							isonce = true;
						}
					}
					
					// A recipient with no matching transmitter gets no mail and appears in neither
					// the sent list nor the bad-address list.
					if ( isonce )
					{
						//送信先メールアドレスが正しいかどうか確認(エラーメールを送信しないのでしていません)
						var  mresult = mailregex.Match( mails[mailcnt].SendAddress );
						bool  isresult = mresult.Success;
						if ( isresult )
						{
							//メール送信
							string[] tomail = {mails[mailcnt].SendAddress };
							var  mailrun = new MailRun();
							// SendMailData returns an empty string on success and error text
							// otherwise.
							var  errmsg = mailrun.SendMailData( pc ,  pc.FromAddress ,  tomail ,  gyoumu ,  tuutihonbun );
							if ( errmsg != string.Empty )
							{
								// The message box is posted to the menu form's UI thread, because
								// this method can run off that thread.
								ownerform.BeginInvoke( ( MethodInvoker )delegate
														{
															var  allmsg = DateTime.Now.ToString() + Environment.NewLine + errmsg + Environment.NewLine + "警報メールの送信に失敗しました。";
															m_msg.MessageShowDefault1(null,  allmsg ,  "警報メール" ,  MessageBoxButtons.OK ,  MessageBoxIcon.Asterisk );
														}
														);
								//送信失敗を記録
								m_dbthread.OperationHistoryThread( "自動動作" , string.Empty , "警報メール" , receiver.ID , receiver.Name ,  "警報メール送信失敗" , string.Empty , errmsg );
								// On the first failure every transmitter's new mark and
								// IsGetWarningData are cleared and the loop stops, so later
								// recipients are skipped for this alarm.
								for ( var  trcnt = 0 ;  trcnt < transmitter.Length ;  trcnt++ )
								{
									transmitter[trcnt].Status.IsNewWarning = false;
								}
								IsGetWarningData = false;
								break;
							}
							else
							{
								sendok += "送信先" + ( mailcnt + 1 ).ToString() + "：" + mails[mailcnt].SendAddress + Environment.NewLine;
								// After a successful send the body is cleared. The pause spaces
								// out consecutive mails to the server.
								tuutihonbun = string.Empty;
								Thread.Sleep( 500 );
							}
						}
						else
						{
							senderr += "送信先" + ( mailcnt + 1 ).ToString() + "：" + mails[mailcnt].SendAddress + Environment.NewLine;
						}
					}
				}
		
				//未登録のチャネル用にクリアする必要がある
				if ( mailcnt == mails.Length - 1 )
				{
					// Marks are cleared only at the last recipient, so every recipient is matched
					// against the same set. If Mails is empty the loop never runs and the marks
					// stay set.
					for ( var  trcnt = 0 ;  trcnt < transmitter.Length ;  trcnt++ )
					{
						transmitter[trcnt].Status.IsNewWarning = false;
					}
					IsGetWarningData = false;
				}
				// This pause runs for every recipient entry, including skipped ones.
				Thread.Sleep( 300 );
			}
			//操作履歴記録
			if ( senderr != string.Empty )
			{
				//操作履歴記録
				m_dbthread.OperationHistoryThread( "自動動作" , string.Empty , "警報メール" , receiver.ID , receiver.Name ,  "警報メール送信不可" , string.Empty , "送信先電子メールアドレスの入力形式が正しくない" + Environment.NewLine + "[送信先電子メールアドレス]" + Environment.NewLine + senderr );
			}
			// Bad addresses and successful sends are each logged as a single history row after the
			// loop.
			if ( sendok != string.Empty )
			{
				m_dbthread.OperationHistoryThread( "自動動作" , string.Empty , "警報メール" , receiver.ID , receiver.Name ,  "警報メール送信" , string.Empty , "[送信先電子メールアドレス]" + Environment.NewLine + sendok );
			}
		}
		/// <summary>
		/// 警報画面メッセージ作成
		/// </summary>
		/// <param name="pc">PCクラス</param>
		/// <param name="receiver">受信器クラス</param>
		/// <param name="terminal">端末クラス</param>
		public void WarningMessage( PCData pc , GroupData[] group , ReceiverData receiver , TransmitterData terminal )
		{
			// Builds the text with a new form and the update flag false. Only
			// transmitter.Warning.Name and Message change.
			var  warningform = new frmWarning();
			WarningMessage( pc ,  group ,  receiver ,  terminal ,  false ,  warningform );
		}
		/// <summary>
		/// 警報画面メッセージ作成
		/// </summary>
		/// <param name="terminal">端末クラス</param>
		/// <param name="iswarningupdate">警報更新</param>
		/// <param name="warningform">警報画面</param>
		public  void WarningMessage( PCData pc , GroupData[] group , ReceiverData receiver , TransmitterData transmitter , bool iswarningupdate , frmWarning warningform )
		{
			//チャネルデータ設定
			var  wdata = new  BufferData.WarningData();
			// The text is built on a clone, and only Name and Message are written back to
			// transmitter.Warning at the end.
			wdata = ( BufferData.WarningData )transmitter.Warning.Clone();
			//送信器名称
			transmitter.Warning.Name = TransmitterIDMessage( pc , transmitter , true );
			wdata.Name = transmitter.Warning.Name;
			var  warningch = wdata.GetChs();
			wdata.Message = string.Empty;
			//メール作成
			wdata.Message += "「" + ReceiverIDMessage( pc , receiver , true ) + "」";
			wdata.Message += "で警報を更新しました。" + Environment.NewLine;
			
			//表示させる文字作成
			wdata.Message += "送信器名称" + Environment.NewLine;
			wdata.Message += "「" + wdata.Name + "」" + Environment.NewLine;
			//グループ名
			wdata.Message += "グループ名称" + Environment.NewLine;
			// GroupNo is 1-based. A value of 0 or one past the array length throws here.
			wdata.Message += "「" + group[transmitter.GroupNo-1].GroupName + "」" + Environment.NewLine;
			//機器異常
			wdata.Message += Environment.NewLine;
			wdata.Message += "発生中の機器異常" + Environment.NewLine;
			if ( wdata.WarningAbnormal != string.Empty )
			{
				wdata.Message += "「" + wdata.WarningAbnormal + "」" + Environment.NewLine;
			}
			else
			{
				wdata.Message += "「無し」" + Environment.NewLine;
			}
			wdata.Message += Environment.NewLine;
			//解除データの場合は解除メールは表示しない
			var  defaultdate = new  DateTime();
			// A default StartDate leaves out the whole channel section, so the text ends after the
			// abnormal-equipment part.
			if ( DateTime.Compare(defaultdate , wdata.StartDate ) != 0 )
			{
				for ( var  ch = 0 ;  ch < warningch.Length ;  ch++ )
				{
					//登録したch分だけ表示
					if ( ch < wdata.ChNum )
					{
						//チャネル形成
						wdata.Message += "チャネル" + Environment.NewLine;
						// Only channels below ChNum are shown, even when GetChs returns more
						// entries.
						wdata.Message += "「" + ( ch + 1 ).ToString()  + "」" + Environment.NewLine;
						//警報値
						wdata.Message += "有効警報種:警報値" + Environment.NewLine;
						var  chwarning = warningch[ch];
						//警報値作成
						var  okstring = false;
						if ( chwarning.HiChk )
						{
							wdata.Message += "「上限:" + ChDataCheck( chwarning.HiValue , chwarning.Unit , chwarning.Decimal ) + "」" + Environment.NewLine;
							okstring = true;
						}
						if ( chwarning.LowChk )
						{
							wdata.Message += "「下限:" +  ChDataCheck( chwarning.LowValue , chwarning.Unit , chwarning.Decimal )  + "」" + Environment.NewLine;
							okstring = true;
						}
						if ( chwarning.HiHiChk )
						{
							wdata.Message += "「上上限:" + ChDataCheck( chwarning.HiHiValue , chwarning.Unit , chwarning.Decimal ) + "」" + Environment.NewLine;
							okstring = true;
						}
						if ( chwarning.LowLowChk )
						{
							wdata.Message += "「下下限:" + ChDataCheck( chwarning.LowLowValue , chwarning.Unit , chwarning.Decimal ) + "」" + Environment.NewLine;
							okstring = true;
						}
						if ( chwarning.UpDevChk )
						{
							wdata.Message += "「上昇変化率:" + ChDataCheck( chwarning.UpDevValue , chwarning.Unit , chwarning.Decimal ) + "」" + Environment.NewLine;
							okstring = true;
						}
						if ( chwarning.DownDevChk )
						{
							wdata.Message += "「下降変化率:" + ChDataCheck( chwarning.DownDevValue , chwarning.Unit , chwarning.Decimal ) + "」" + Environment.NewLine;
							okstring = true;
						}
						if ( chwarning.AdditionHighChk )
						{
							wdata.Message += "「積算警報値有効(Hi):" + ChDataCheck( chwarning.AdditionHighValue , chwarning.Unit , chwarning.Decimal ) + "」" + Environment.NewLine;
							okstring = true;
						}
						if ( chwarning.AdditionLowChk )
						{
							wdata.Message += "「積算警報値有効(Lo):" + ChDataCheck( chwarning.AdditionLowValue , chwarning.Unit , chwarning.Decimal ) + "」" + Environment.NewLine;
							okstring = true;
						}
						//未設定の場合
						if ( !okstring )
						{
							wdata.Message += "「設定無し」"  + Environment.NewLine;
						}
						
						wdata.Message += "発生中の警報種" + Environment.NewLine;
						if ( chwarning.WarningType != string.Empty )
						{
							wdata.Message += "「" + chwarning.WarningType + "」" + Environment.NewLine;
						}
						else
						{
							wdata.Message += "「無し」" + Environment.NewLine;
						}
						//No：「時刻」、計測値
						wdata.Message += "No：「時刻」,「計測値」" + Environment.NewLine;
						// Rows are numbered from 1, and each Data value is paired with RecordDate
						// at the same index. RecordDate therefore needs at least Data.Count
						// entries.
						var  inum = 0;
						for ( var  datacnt = 0 ;  datacnt < chwarning.Data.Count ;  datacnt++ )
						{
							string chdatestring;
							if ( DateTime.Compare(defaultdate , wdata.StartDate ) != 0 )
							{
								chdatestring = Convert.ToDateTime( wdata.RecordDate[datacnt] ).ToString( "yyyy/MM/dd HH:mm:ss" );
							}
							else
							{
								chdatestring = "---";
							}
							// ParametersChange turns sensor codes into symbols and formats other
							// values with the channel's decimals and unit.
							var  chvalue = ParametersChange( Convert.ToSingle( chwarning.Data[datacnt] ) , chwarning.Decimal , chwarning.Unit );
							//ワンタイムの場合は変化率が入っているので別
							if ( wdata.Syuroku == "ワンタイム収録" )
							{
								inum++;
								// PadLeft(2) right-aligns the row number: 1 becomes " 1" and 12
								// stays "12".
								wdata.Message += inum.ToString().PadLeft( 2 ) + "：";
								wdata.Message += "「" + chdatestring + "」, ";
								wdata.Message +=  "「" + chvalue + "」" + Environment.NewLine;
							}
							else
							{
								inum++;
								wdata.Message += inum.ToString().PadLeft( 2 ) + "：";
								wdata.Message += "「" + chdatestring + "」, ";
								wdata.Message +=  "「" + chvalue + "」" + Environment.NewLine;
							}
							
						}
						wdata.Message += Environment.NewLine;
					}
				}
			}
			// SendWarningMail later appends this stored text to each matching recipient's body.
			transmitter.Warning.Message = wdata.Message;
		}
		
		
		/// <summary>
		/// 送信器警報発生でメール送信(グループに設定があるかどうか確認)
		/// </summary>
		/// <param name="mail">メールクラス</param>
		/// <param name="groupno">グループNO</param>
		/// <returns>true:送信</returns>
		private  bool IsMailGroupCheck( MailSetting mail ,  int groupno )
		{
			//ここの処理には、送信が無しになっていないか確認して呼び出す必要がある
			if ( mail.IsGroup[groupno - 1] )
			{
				// groupno is 1-based, so group 1 reads IsGroup[0].
				return  true;
			}
			return  false;
		}
		
		/// <summary>
		/// 受信器異常発生でメール送信
		/// </summary>
		/// <param name="pc">PCクラス</param>
		/// <param name="receiver">端末クラス</param>
		/// <param name="ownerform">メイン</param>
		/// <param name="warningform">警報画面</param>
		private  void SendDataReceiverErr( PCData pc , ReceiverData receiver , frmMenu ownerform , frmWarning warningform )
		{
			var  mails = pc.Mails;
			var  timestring = DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss" );
			var  tuutihonbun = string.Empty;
			var  okmail = string.Empty;
			var  notmailtext = string.Empty;
			//警報オンの時のみ送信する
			if ( !pc.IsWarningMail )
			{
				// Nothing is sent or logged when mail is off.
				return;
			}
			//送信先メールアドレスが正しいかどうか確認(エラーメールを送信しないのでしていません)
			var  mailregex = new Regex("\\w+([-+.']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*");
			var  sendmsg = string.Empty;
			//メールの数だけ送信
			for ( var  mailcnt = 0 ;  mailcnt < mails.Length ;  mailcnt++ )
			{
				var  titleword = string.Empty;
				//送信先があり、正しい形でチェックが入っていたら送信
				if ( mails[mailcnt].IsSendAddress && mails[mailcnt].SendAddress != string.Empty )
				{
					//件名作成
					titleword = "「" + ReceiverIDMessage( pc , receiver , true ) + "」からの警報";
					//発生警報送信器があるかを確認
					tuutihonbun = timestring + "送信" + Environment.NewLine;
					// Every enabled recipient gets this mail. There is no group filter here.
					tuutihonbun += "受信器「" + ReceiverIDMessage( pc , receiver  , true ) + "」" + "異常警報更新" + Environment.NewLine + Environment.NewLine;
					
					tuutihonbun += "発生中の警報種"+ Environment.NewLine;
					var  honbunerr = string.Empty;
					// The set hardware flags are listed one per line in the same order as the
					// title in ReceiverErrorAlarmOutput, and "無し" is used when none is set.
					if ( receiver.Flag.IsFlashError )
					{
						honbunerr += "「FLASH_ICエラー」";
					}
					if ( receiver.Flag.IsEEpromAccsess )
					{
						if ( honbunerr != string.Empty )
						{
							honbunerr += Environment.NewLine;
						}
						honbunerr += "「EEPROM_ICエラー」";
					}
					if ( receiver.Flag.IsBattery )
					{
						if ( honbunerr != string.Empty )
						{
							honbunerr += Environment.NewLine;
						}
						honbunerr += "「内蔵電池残量低下」";
					}
					if ( receiver.Flag.IsAlarmMail )
					{
						if ( honbunerr != string.Empty )
						{
							honbunerr += Environment.NewLine;
						}
						honbunerr += "「警報メールエラー」";
					}
					if ( receiver.Flag.IsOtherHardwareError )
					{
						if ( honbunerr != string.Empty )
						{
							honbunerr += Environment.NewLine;
						}
						honbunerr += "「ハードウェアエラー」";
					}
					if ( receiver.Flag.IsCRCError )
					{
						if ( honbunerr != string.Empty )
						{
							honbunerr += Environment.NewLine;
						}
						honbunerr += "「ROM_CRCエラー」";
					}
					if ( honbunerr == string.Empty )
					{
						honbunerr += "「無し」";
					}
					tuutihonbun += honbunerr;
					
					// Reset for each recipient. Because the loop stops on the first failure,
					// sendmsg after the loop holds that failure's text, or is empty if every send
					// worked.
					sendmsg = string.Empty;
					
					//送信先メールアドレスが正しいかどうか確認(エラーメールを送信しないのでしていません)
					var  mresult = mailregex.Match( mails[mailcnt].SendAddress );
					bool  isresult = mresult.Success;
					if ( isresult )
					{
						//メール送信
						string[] tomail = {mails[mailcnt].SendAddress };
						var  mailrun = new MailRun();
						sendmsg = mailrun.SendMailData( pc ,  pc.FromAddress ,  tomail ,  titleword ,  tuutihonbun );
						if ( sendmsg != string.Empty )
						{
							//送信失敗を記録
							m_dbthread.OperationHistoryThread( "自動動作" , string.Empty , "警報メール" , receiver.ID , receiver.Name ,  "受信器異常警報メール送信失敗" , string.Empty , sendmsg );
							// A failed send stops the remaining recipients. The addresses sent so
							// far are still logged below.
							break;
						}
						else
						{
							okmail += "送信先" + ( mailcnt + 1 ).ToString()  + "：" + mails[mailcnt].SendAddress + Environment.NewLine;
							Thread.Sleep( 500 );
						}
					}
					else
					{
						//メールアドレスが正しくない場合
						notmailtext += "送信先" + ( mailcnt + 1 ).ToString() + "：" + mails[mailcnt].SendAddress + Environment.NewLine;
					}
					tuutihonbun = string.Empty;
				}
			}
			
			//送信失敗があればメッセージボックス表示
			if ( sendmsg != string.Empty )
			{
				// The error box is posted to the UI thread through the menu form.
				ownerform.BeginInvoke( ( MethodInvoker )delegate
										{
											var  allmsg = DateTime.Now.ToString() + Environment.NewLine + sendmsg + Environment.NewLine + "受信器異常警報メールの送信に失敗しました。";
											m_msg.MessageShowDefault1(null,  allmsg ,  "警報メール" ,  MessageBoxButtons.OK ,  MessageBoxIcon.Asterisk );
										}
										);
			}
			//操作履歴記録
			if ( notmailtext != string.Empty )
			{
				//操作履歴記録
				m_dbthread.OperationHistoryThread( "自動動作" , string.Empty , "警報メール" , receiver.ID , receiver.Name ,  "受信器異常警報メール送信不可" , string.Empty , "送信先電子メールアドレスの入力形式が正しくない" + Environment.NewLine + "[送信先電子メールアドレス]" + Environment.NewLine + notmailtext );
			}
			// One history row lists every address that was sent successfully.
			if ( okmail != string.Empty )
			{
				m_dbthread.OperationHistoryThread( "自動動作" , string.Empty , "警報メール" , receiver.ID , receiver.Name ,  "受信器異常警報メール送信" , string.Empty , "[送信先電子メールアドレス]" + Environment.NewLine + okmail );
			}
		}
		
		
			
		/// <summary>
		/// 受信器通信異常メール送信
		/// </summary>
		/// <param name="pc">PCクラス</param>
		/// <param name="receiver">端末クラス</param>
		/// <param name="warningform">警報画面</param>
		/// <param name="ownerform">メイン</param>
		public  void SendReceiverComError( PCData pc , ReceiverData receiver , frmMenu ownerform , frmWarning warningform )
		{
			var  mails = pc.Mails;
			var  timestring = DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss" );
			var  tuutihonbun = string.Empty;
			var  okmail = string.Empty;
			var  notmailtext = string.Empty;
			//警報オンの時のみ送信する
			if ( !pc.IsWarningMail )
			{
				return;
			}
			//送信先メールアドレスが正しいかどうか確認(エラーメールを送信しないのでしていません)
			var  mailregex = new Regex("\\w+([-+.']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*");
			var  sendmsg = string.Empty;
			//通信異常のみメール
			var  isonemail = false;
			// sendcontent labels the history rows and the error box as either an error mail or a
			// recovery mail. It stays empty when no recipient is enabled, and in that case nothing
			// is logged.
			var  sendcontent = string.Empty;
			//メールの数だけ送信
			for ( var  mailcnt = 0 ;  mailcnt < mails.Length ;  mailcnt++ )
			{
				var  gyomuword = string.Empty;
				isonemail = false;
				//送信先があり、正しい形でチェックが入っていたら送信
				if ( mails[mailcnt].IsSendAddress && mails[mailcnt].SendAddress != string.Empty )
				{
					//件名作成
					gyomuword = "「" + ReceiverIDMessage( pc , receiver , true ) + "」からの警報";
					
					//本文作成
					//発生警報送信器があるかを確認
					tuutihonbun = timestring + "送信" + Environment.NewLine;
					tuutihonbun += "受信器「" + ReceiverIDMessage( pc , receiver  , true ) + "」";
					// A disconnected receiver gets the error text with ErrMsg and is marked for a
					// later recovery mail. A connected receiver gets the recovery text.
					if ( !receiver.IsConn )
					{
						//受信器通信エラーメール復帰メールを送信する
						receiver.IsReturnComMail = true;
						sendcontent = "受信器通信エラーメール";
						tuutihonbun += "で通信エラーが発生しました。" + Environment.NewLine;
						tuutihonbun += "エラー内容" + Environment.NewLine + receiver.ErrMsg;
					}
					else
					{
						sendcontent = "受信器通信復帰メール";
						tuutihonbun += "で通信を開始しました。";
					}
					// Only enabled recipients with an address reach the send step below.
					isonemail = true;
				}
				
				
				//通信歯科チェック後に送信
				if ( isonemail )
				{
					sendmsg = string.Empty;
					//送信先メールアドレスが正しいかどうか確認(エラーメールを送信しないのでしていません)
					var  mresult = mailregex.Match( mails[mailcnt].SendAddress );
					bool  isresult = mresult.Success;
					if ( isresult )
					{
						//メール送信
						string[] tomail = {mails[mailcnt].SendAddress };
						var  mailrun = new MailRun();
						// The same subject is used for both error and recovery mail. Only the body
						// and sendcontent differ.
						sendmsg = mailrun.SendMailData( pc ,  pc.FromAddress ,  tomail ,  gyomuword ,  tuutihonbun );
						//送信失敗メッセージが返ってきたら記録を残して終了
						if ( sendmsg != string.Empty )
						{
							//送信失敗を記録
							m_dbthread.OperationHistoryThread( "自動動作" , string.Empty , sendcontent , receiver.ID , receiver.Name ,  sendcontent + "送信失敗" , string.Empty , sendmsg );
							// The first failure is logged and stops the remaining recipients.
							break;
						}
						else
						{
							okmail += "送信先" + ( mailcnt + 1 ).ToString() + "：" + mails[mailcnt].SendAddress + Environment.NewLine;
							Thread.Sleep( 500 );
						}
					}
					else
					{
						//メールアドレスが正しくない場合
						notmailtext += "送信先" + ( mailcnt + 1 ).ToString() + "：" + mails[mailcnt].SendAddress + Environment.NewLine;
					}
					tuutihonbun = string.Empty;
				}
			}
			//送信失敗があればメッセージボックス表示
			if ( sendmsg != string.Empty )
			{
				// The box title and text use sendcontent, so they name error or recovery mail to
				// match the case.
				ownerform.BeginInvoke( ( MethodInvoker )delegate
										{
											var  allmsg = DateTime.Now.ToString() + Environment.NewLine + sendmsg + Environment.NewLine + sendcontent + "の送信に失敗しました。";
											m_msg.MessageShowDefault1(null,  allmsg ,  sendcontent ,  MessageBoxButtons.OK ,  MessageBoxIcon.Asterisk );
										}
										);
			}
			//操作履歴記録
			if ( notmailtext != string.Empty )
			{
				//操作履歴記録
				m_dbthread.OperationHistoryThread( "自動動作" , string.Empty , "警報メール" , receiver.ID , receiver.Name ,  sendcontent + "送信不可" , string.Empty , "送信先電子メールアドレスの入力形式が正しくない" + Environment.NewLine + "[送信先電子メールアドレス]" + Environment.NewLine + notmailtext );
			}
			// Successful addresses are logged under sendcontent plus "送信".
			if ( okmail != string.Empty )
			{
				m_dbthread.OperationHistoryThread( "自動動作" , string.Empty , "警報メール" , receiver.ID , receiver.Name ,  sendcontent + "送信" , string.Empty , "[送信先電子メールアドレス]" + Environment.NewLine + okmail );
			}
		}
		
		
		/// <summary>
		/// データ欠損発生でメール送信
		/// </summary>
		/// <param name="pc">PCクラス</param>
		/// <param name="receiver">受信器クラス</param>
		/// <param name="warningform">警報画面</param>
		/// <param name="ownerform">メイン</param>
		public  void SendDataLoss( PCData pc , ReceiverData receiver , frmWarning warningform , frmMenu ownerform )
		{
			// Each transmitter's loss flags are read while the body is built. This method does not
			// clear them.
			var  transmitter = receiver.Transmitter;
			
			var  mails = pc.Mails;
			var  timestring = DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss" );
			var  tuutihonbun = string.Empty;
			var  okmail = string.Empty;
			var  notmailtext = string.Empty;
			//警報オンの時のみ送信する
			if ( !pc.IsWarningMail )
			{
				return;
			}
			//送信先メールアドレスが正しいかどうか確認(エラーメールを送信しないのでしていません)
			var  mailregex = new Regex("\\w+([-+.']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*");
			var  sendmsg = string.Empty;
			//データ欠損のみメール
			var  isonemail = false;
			//メールの数だけ送信
			for ( var  mailcnt = 0 ;  mailcnt < mails.Length ;  mailcnt++ )
			{
				var  gyomuword = string.Empty;
				isonemail = false;
				//送信先があり、正しい形でチェックが入っていたら送信
				if ( mails[mailcnt].IsSendAddress && mails[mailcnt].SendAddress != string.Empty )
				{
					//件名作成
					gyomuword = "「" + ReceiverIDMessage( pc , receiver , true ) + "」からの警報";
					
					//発生警報送信器があるかを確認
					tuutihonbun = timestring + "送信" + Environment.NewLine;
					
					//データ欠損があるかを確認
					for ( var  trcnt = 0 ;  trcnt < transmitter.Length ;  trcnt++ )
					{
						// A transmitter is included only when its loss-mail flag is set, its group
						// is enabled for this recipient, and the recipient has loss mail turned
						// on.
						if ( transmitter[trcnt].Status.IsLossLogDataMail && IsMailGroupCheck( mails[mailcnt] , transmitter[trcnt].GroupNo ) 
							&& mails[mailcnt].IsLossLogDataMail )
						{
							tuutihonbun += "受信器「" + ReceiverIDMessage( pc , receiver  , true ) + "」";
							// IsLossLogData selects the occurrence wording when true and the
							// cleared wording when false.
							if ( transmitter[trcnt].Status.IsLossLogData )
							{
								tuutihonbun += "でデータ欠損警報が発生しました。" + Environment.NewLine;
							}
							else
							{
								tuutihonbun += "でデータ欠損警報を解除しました。" + Environment.NewLine;
							}
							var  name = TransmitterIDMessage( pc , transmitter[trcnt] , true );
							tuutihonbun += "送信器名称" + Environment.NewLine;
							tuutihonbun += "「" + name + "」" + Environment.NewLine;
							//データ欠損
							tuutihonbun += "警報発生数" + Environment.NewLine;
							// A zero DataLoss setting is shown as "設定無し". Any other value is shown
							// as the remaining count.
							if ( pc.DataLoss != 0 )
							{
								tuutihonbun += "「残り" + pc.DataLoss.ToString() + "」" + Environment.NewLine;
							}
							else
							{
								tuutihonbun += "「設定無し」" + Environment.NewLine;
							}
							//収録間隔
							tuutihonbun += "収録間隔" + Environment.NewLine;
							tuutihonbun += "「" + transmitter[trcnt].LogData.LastSampling.Text + "」" + Environment.NewLine;
							//計測数
							tuutihonbun += "欠損からの経過測定数" + Environment.NewLine;
							// Each included transmitter adds its own block, ending with a blank
							// line. One mail can therefore list several transmitters.
							tuutihonbun += "「" + transmitter[trcnt].Status.LogDataElapsedNum.ToString() + "」" + Environment.NewLine + Environment.NewLine;
							isonemail = true;
						}
					}
				}
				
				// A recipient is mailed only when at least one transmitter block was added.
				if ( isonemail )
				{
					sendmsg = string.Empty;
					//送信先メールアドレスが正しいかどうか確認(エラーメールを送信しないのでしていません)
					var  mresult = mailregex.Match( mails[mailcnt].SendAddress );
					bool  isresult = mresult.Success;
					if ( isresult )
					{
						//メール送信
						string[] tomail = {mails[mailcnt].SendAddress };
						var  mailrun = new MailRun();
						sendmsg = mailrun.SendMailData( pc ,  pc.FromAddress ,  tomail ,  gyomuword ,  tuutihonbun );
						if ( sendmsg != string.Empty )
						{
							//送信失敗を記録
							m_dbthread.OperationHistoryThread( "自動動作" , string.Empty , "警報メール" ,   "データ欠損警報メール送信失敗" , string.Empty , sendmsg );
							// The first failed send stops the remaining recipients, and its text
							// is kept for the error box below.
							break;
						}
						else
						{
							okmail += "送信先" + ( mailcnt + 1 ).ToString()  + "：" + mails[mailcnt].SendAddress + Environment.NewLine;
							Thread.Sleep( 500 );
						}
					}
					else
					{
						//メールアドレスが正しくない場合
						notmailtext += "送信先" + ( mailcnt + 1 ).ToString() + "：" + mails[mailcnt].SendAddress + Environment.NewLine;
					}
					tuutihonbun = string.Empty;
				}
			}
			
			//送信失敗があればメッセージボックス表示
			if ( sendmsg != string.Empty )
			{
				// The failure box is posted to the UI thread through the menu form.
				ownerform.BeginInvoke( ( MethodInvoker )delegate
										{
											var  allmsg = DateTime.Now.ToString() + Environment.NewLine + sendmsg + Environment.NewLine + "データ欠損メールの送信に失敗しました。";
											m_msg.MessageShowDefault1(null,  allmsg ,  "データ欠損警報メール" ,  MessageBoxButtons.OK ,  MessageBoxIcon.Asterisk );
										}
										);
			}
			//操作履歴記録
			if ( notmailtext != string.Empty )
			{
				//操作履歴記録
				m_dbthread.OperationHistoryThread( "自動動作" , string.Empty , "警報メール" , "データ欠損警報メール送信不可" , string.Empty , "送信先電子メールアドレスの入力形式が正しくない" + Environment.NewLine + "[送信先電子メールアドレス]" + Environment.NewLine + notmailtext );
			}
			if ( okmail != string.Empty )
			{
				m_dbthread.OperationHistoryThread( "自動動作" , string.Empty , "警報メール" , "データ欠損警報メール送信" , string.Empty , "[送信先電子メールアドレス]" + Environment.NewLine + okmail );
			}
		}
		
		/// <summary>
		/// 呼び出し元スレッド
		/// </summary>
		/// <param name="obj">引数</param>
		public  void CallThread( object obj )
		{
			// obj must be an object array of at least three items: a path, a value convertible to
			// bool, and a parameter string.
			var  objarray = ( object[] )obj;
			var  path = objarray[0].ToString();
			var  iswarning = Convert.ToBoolean( objarray[1] );
			var  param = objarray[2].ToString();
	        var  batword = string.Empty;
	        // The batch name is only tested for existence. The program actually run is always the
	        // passed path.
	        if ( iswarning )
	        {
	            batword = "./MD8EthAlarm.bat";				//警報のバッチファイル
			}
			else
			{
				batword = "./MD8EthAlarmClear.bat";				//解除のバッチファイル
			}
			//実行ファイル判定
			//警報用バッチファイル
			if ( File.Exists( batword ) )
			{
				// If the batch file exists, the path runs through the command processor with
				// escaped parameters. Otherwise it is started directly.
				CallBatch( path , param );
			}
			else
			{
				CallExe( path , param );
			}
		}
		
		/// <summary>
		/// MD単独実行
		/// </summary>
		public  void CallBatchExe( bool iswarning )
		{
	        // A separate instance is used, so this call does not touch the flags of the current
	        // object.
	        AlarmOutput alarm = new  AlarmOutput();
	        //ファイルパス取得
	        var  iniword = string.Empty;
	        var  batword = string.Empty;
	        // The warning flag selects the alarm pair or the clear pair of batch and exe names.
	        // Both are relative to the current working directory.
	        if ( iswarning )
	        {
	            batword = "./MD8EthAlarm.bat";				//警報のバッチファイル
		        iniword = "./MD8EthAlarm.exe";				//非同期のexeファイル
			}
			else
			{
				batword = "./MD8EthAlarmClear.bat";				//解除のバッチファイル
		        iniword = "./MD8EthAlarmClear.exe";				//非同期のexeファイル
			}
	        
			//バッチファイルがあればバッチファイルを呼び出す
	        if ( File.Exists( batword ) )
			{
				// The batch file takes priority over the exe, and its path is made absolute. If
				// neither file exists, nothing runs.
				batword = Path.GetFullPath( batword );
				//コマンド発行
				alarm.CallBatch( batword , "" );
			}
	        else if ( File.Exists( iniword ) )
			{
				//呼び出し
				alarm.CallExe( iniword , "" );
			}
		}

		/// <summary>
		/// バッチファイルを呼び出します。
		/// </summary>
		/// <param name="path">バッチファイルのパス</param>
		/// <param name="param">パラメータ</param>
		private  void CallBatch( string path ,  string param )
		{
			try
			{
				var	proc = new Process();
	            // ComSpec holds the command processor path, so the batch file runs under it with
	            // /c and the process ends when the batch ends.
	            proc.StartInfo.FileName = Environment.GetEnvironmentVariable( "ComSpec" );
				// Each of & | < > ^ ( ) " gets a caret in front, so the command processor reads it
				// as a literal character. For example, a&b becomes a^&b, and a null param becomes
				// empty.
				var  safeparam = Regex.Replace( param ?? string.Empty , "([&|<>^()\"])" , "^$1" );
	            // Example: path C:\x\a.bat with param 1 gives /c ""C:\x\a.bat" 1". The command
	            // processor removes the outer pair of quotes and leaves the path quoted.
	            proc.StartInfo.Arguments = string.Format( "/c \"\"{0}\" {1}\"" , path , safeparam ); //引数
				proc.StartInfo.CreateNoWindow = true;
				proc.StartInfo.UseShellExecute = false;
				proc.Start();
				// Start does not wait for the child. Disposing here releases only the Process
				// handle.
				proc.Dispose();
			}
			catch ( Exception ex)
			{
				// A start failure, such as a missing ComSpec target, is logged and not rethrown.
				m_debug.DebugLog( "CallBatch" , ex);
			}
		}

		/// <summary>
		/// 実行ファイルを呼び出します。
		/// </summary>
		/// <param name="path">.exeファイルのパス</param>
		/// <param name="param">パラメータ</param>
		private  void CallExe(  string path ,  string param )
		{
			try
			{
				var	proc = new Process();
	            proc.StartInfo.FileName = path;
	            // The parameter string is passed unchanged. Unlike CallBatch, no escaping is
	            // applied.
	            proc.StartInfo.Arguments = param;
				proc.StartInfo.CreateNoWindow = true;
				proc.StartInfo.UseShellExecute = false;
				proc.Start();
				// Returns right after the start and does not wait for the program to exit.
				proc.Dispose();
			}
			catch ( Exception ex)
			{
				// Failures such as a missing executable are logged and not rethrown.
				m_debug.DebugLog( "CallExe" , ex);
			}
		}
		
		
		/// <summary>
		/// 計測値による文字変換
		/// </summary>
		/// <param name="value">計測値</param>
		/// <param name="dec">桁数</param>
		/// <param name="unit">単位</param>
		/// <returns>文字列</returns>
		public  string ParametersChange( float value , short dec , string unit )
		{
			var  msg = string.Empty;
			try
			{
				// The decimal point is removed before the integer parse, so 327.67 becomes "32767"
				// and matches the first case. Text that is not plain digits, such as exponent
				// form, or too many digits for an int, throws and is caught below, and the method
				// then returns an empty string.
				var  ivalue = Convert.ToInt32( value.ToString().Replace( ".",string.Empty ) );
				switch ( ivalue )
				{
					//UPSCALE = 32767
					case 32767:
						msg = "↑↑↑";
						break;
					//DOWNSCALE = 32769
					case 32769:
						msg = "↓↓↓";
						break;
					//UPSCALEERR = 32764
					//DOWNSCALEERR = 32765
					case 32764:
					case 32765:
						msg = "ERR";
						break;
					// UNDERRANGE = 32766
					case 32766:
						msg = "ERR";
						break;
					// DETACH = 32771
					case 32771:
						msg = "---";
						break;
					// BREAKCHANNEL = 32763
					case 32763:
						msg = "***";
						break;
					// Example: value 12.5, dec 1 and unit "V" give "12.5V". A dec outside 1 to 3
					// uses an empty format, which is the default number text.
					default:
						var  decstring = string.Empty;
						switch ( dec )
						{
							case 1:
								decstring = "0.0";
								break;
							case 2:
								decstring = "0.00";
								break;
							case 3:
								decstring = "0.000";
								break;
							default:
								decstring = string.Empty;
								break;
						}
						msg = value.ToString( decstring ) + unit;
						break;
				}
			}
			catch ( Exception ex)
			{
				// On failure the error is logged and msg stays empty, so the caller shows an empty
				// value.
				m_debug.DebugLog( ex );
			}
			return  msg;
		}
		
		/// <summary>
		/// 受信器のデータ作成
		/// </summary>
		/// <param name="receiver">受信器</param>
		/// <param name="pc">パソコン</param>
		/// <param name="isidname">IDもあるかどうか</param>
		/// <returns>文字列</returns>
		public  string ReceiverIDMessage( PCData pc ,  ReceiverData receiver ,  bool isidname )
		{
			var  idmsg = string.Empty;
			// The receiver is looked up in TbRcv by ID, and only the first matching row is used.
			var  rcvrows = pc.TbRcv.Select( "受信器ID = '" + receiver.ID.ToString() + "'" );
			//受信器形成
			//受信器名称	受信器記号	受信器工種	受信器形式	受信器名称
			if ( rcvrows.Length > 0 )
			{
				var  checkitem = rcvrows[0]["受信器名称"];
				// A DBNull cell passes this null check, but its ToString is empty, so it falls
				// through to the ID branch.
				if ( checkitem != null )
				{
					if ( checkitem.ToString() != string.Empty )
					{
						idmsg = checkitem.ToString();
					}
					else 
					{
						if ( isidname )
						{
							// The ID is shown in uppercase hex, so 255 gives "ID:FF". When
							// isidname is false and no name is found, the result is empty.
							idmsg = "ID:" + receiver.ID.ToString( "X" );
						}
					}
				}
				else 
				{
					if ( isidname )
					{
						idmsg = "ID:" + receiver.ID.ToString( "X" );
					}
				}
			}
			else
			{
				if ( isidname )
				{
					idmsg = "ID:" + receiver.ID.ToString( "X" );
				}
			}
			return  idmsg;
		}
		/// <summary>
		/// 送信器のデータ作成
		/// </summary>
		/// <param name="receiver">受信器</param>
		/// <param name="pc">パソコン</param>
		/// <param name="isidname">IDもあるかどうか</param>
		/// <returns>文字列</returns>
		public  string TransmitterIDMessage( PCData pc ,  TransmitterData transmitter ,  bool isidname )
		{
			// The value is held as object because the DataRow cell is assigned to it directly, and
			// it is turned into a string only on return.
			object  tranmsg = string.Empty;
			var  trnrows = pc.TbTrn.Select( "送信器ID = '" + transmitter.ID.ToString() + "'" );
			//送信器チャネル分形成
			if ( trnrows.Length > 0 )
			{
		// The lookup uses the first TbTrn row with this transmitter ID. A blank or DBNull name
		// falls through to the hex ID when isidname is true.
		tranmsg = trnrows[0]["送信器名称"];
				if ( tranmsg != null )
				{
					if ( tranmsg.ToString() != string.Empty )
					{
						tranmsg = trnrows[0]["送信器名称"].ToString();
					}
					else 
					{
						if ( isidname )
						{
							tranmsg = "ID:" + transmitter.ID.ToString( "X" );
						}
					}
				}
				else 
				{
					if ( isidname )
					{
						tranmsg = "ID:" + transmitter.ID.ToString( "X" );
					}
				}
			}
			else
			{
				if ( isidname )
				{
					tranmsg = "ID:" + transmitter.ID.ToString( "X" );
				}
			}
			// With no name found and isidname false, the result is the initial empty string.
			return  tranmsg.ToString();
		}
	}
}
