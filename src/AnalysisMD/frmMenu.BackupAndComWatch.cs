/*
 * Handles automatic backup and receiver connection watching for the main menu form, plus
 * alarm-code text, menu enabling and some database helpers. WatchBackupCheck drives a scheduled
 * backup: BackUpTrigger decides whether the current minute matches the schedule, and a two-flag
 * latch (m_isBackUpStart and m_isBackUpOne) makes it run once per match. The backup itself runs in
 * a fixed order: a UI-thread pre-check of disk and folder state, the e-record file copy
 * (BackUpEsignatureAuto), then either a full backup (BackUpFullAuto) or a differential one
 * (BackUpDiffAuto). Each kind prunes old generations against PC.BackupGeneration. For receivers,
 * WatchReceiverReconnection retries a lost LAN connection, WatchComErrorLAN marks a receiver as
 * failed and closes dialogs bound to it, and WatchComUsualLAN clears that error state again.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using Microsoft.VisualBasic;
using System.Net.Mail;
using Microsoft.Win32;

using System.Linq;

using TCPIP;


namespace AnalysisMD
{
    public partial class frmMenu : AnalysisMD.ctl.BaseForm
    {
        #region  測定モード時の機器異常警報　
        /// <summary>
        /// Turns a device alarm bit mask into one slash-separated label string. Bits 0x0001 to
        /// 0x0200 are tested in ascending order, and any higher bits are ignored. For example,
        /// 0x0081 gives "上限値オーバー/バッテリ残量低下警報更新". A value such as 0x0400 that has none of the known
        /// bits set leaves cnt at 0 and returns an empty string.
        /// </summary>
        private string WarningAbnormalType(int data)
        {
            string text = string.Empty;
            int cnt = 0;
            // The dummy value and 0 both mean no alarm, so the fixed "no alarm" text is returned
            // before any bit is tested.
            if (data == ModbusCommand.DummyData || data == 0x0)
            {
                return "機器異常警報無し";
            }
            // cnt counts the labels appended so far. Every later branch uses it to put a "/" only
            // between labels, never before the first one.
            if ((data & 0x0001) == 1)
            {
                text += "上限値オーバー"; cnt++;
            }
            if ((data & 0x0002) == 2)
            {
                if (cnt > 0)
                    text += "/";
                text += "下限値オーバー"; cnt++;
            }
            if ((data & 0x0004) == 4)
            {
                if (cnt > 0)
                    text += "/";
                text += "バーンアウト"; cnt++;
            }
            if ((data & 0x0008) == 8)
            {
                if (cnt > 0)
                    text += "/";
                text += "RJエラー"; cnt++;
            }
            if ((data & 0x0010) == 0x10)
            {
                if (cnt > 0)
                    text += "/";
                text += "無線ICエラー"; cnt++;
            }
            if ((data & 0x0020) == 0x20)
            {
                if (cnt > 0)
                    text += "/";
                text += "EEPROM_ICエラー"; cnt++;
            }
            if ((data & 0x0040) == 0x40)
            {
                if (cnt > 0)
                    text += "/";
                text += "ADコンバータエラー"; cnt++;
            }
            if ((data & 0x0080) == 0x80)
            {
                if (cnt > 0)
                    text += "/";
                text += "バッテリ残量低下"; cnt++;
            }
            if ((data & 0x0100) == 0x100)
            {
                if (cnt > 0)
                    text += "/";
                text += "AC未接続"; cnt++;
            }
            if ((data & 0x0200) == 0x200)
            {
                if (cnt > 0)
                    text += "/";
                text += "無線通信不通"; cnt++;
            }
            // The update suffix is added only when at least one known bit matched, so an unmatched
            // mask stays empty.
            if (cnt > 0)
            {
                text += "警報更新";
            }
            return text;
        }
        #endregion

        #region 収録モード時の機器異常警報
        /// <summary>
        /// 収録モード時の機器異常警報
        /// </summary>
        private string WarningDataLossType(int data)
        {
            string text = string.Empty;
            // Only 0 (alarm cleared) and 1 (alarm raised) are mapped. Any other value falls
            // through to the empty string.
            if (data == 0)
            {
                return "データ欠損警報解除";
            }
            else if (data == 1)
            {
                return "データ欠損警報発生";
            }
            return text;
        }
        #endregion

        #region バックアップとり忘れチェック

        /// <summary>
        /// Called repeatedly; on each call it asks BackUpTrigger whether the current minute is the
        /// scheduled one. The backup runs only when the trigger is true and m_isBackUpOne is armed.
        /// Both flags are then cleared, so later calls in the same matching minute do nothing. The
        /// latch is re-armed only after a call where the trigger is false, which gives one backup
        /// per scheduled time.
        /// </summary>
        private void WatchBackupCheck()
        {
            m_isBackUpStart = this.BackUpTrigger(m_data.PC);
            // Re-arms the latch once the schedule no longer matches.
            if ((!m_isBackUpStart) && (!m_isBackUpOne))
            {
                m_isBackUpStart = false;
                m_isBackUpOne = true;
            }

            if (m_isBackUpStart && m_isBackUpOne)
            {
                MethodInvoker mi = null;
                try
                {
                    // The flags are cleared before any work starts, so a failure partway through
                    // still does not retry within the same minute.
                    m_isBackUpStart = false; m_isBackUpOne = false;
                    // p_IsBackUpAuto stays true for the whole backup and is reset in the finally
                    // block on every exit path, including the early returns.
                    this.p_IsBackUpAuto = true;

                    bool ret = true;
                    if (mi == null)
                    {
                        // The pre-checks run on the UI thread through Invoke because they update
                        // statuslabel6 and may show message boxes. They report back through the
                        // captured ret variable, and any failing check sets ret to false and
                        // leaves the delegate early.
                        mi = new MethodInvoker(() =>
                        {
                            //　ステートラベル：自動バックアップ中　に変更
                            statuslabel6.Text = "自動バックアップ中";

                            // Disk-state check first. If it fails, nothing is written and the
                            // status label is cleared by the finally block.
                            ret = this.HardDiskCheckMessage(this, false, "自動バックアップができません。" + "\r\n\r\n");
                            if (!ret)
                                return;

                            // A missing backup folder is handled in the else branch: it is logged
                            // to the operation history, shown to the user, and the backup is
                            // abandoned.
                            if (Directory.Exists(m_data.PC.BackUpPath))
                            {
                                /*---------保存容量チェック----------*/
                                clsCulc culc = new clsCulc();

                                // ファイル群全容量取得
                                long lonTotal = m_dbthread.TotalFileSizeThread();

                                // データベース容量取得
                                float db = 0.0f;
                                // DBSizeThread fills db by reference. Multiplying by 1024*1024
                                // scales it, so 2.5 becomes 2621440.0 before rounding.
                                m_dbthread.DBSizeThread(ref db);
                                db = db * 1024 * 1024;

                                //CのみのDB容量確認
                                long systemsize = Convert.ToInt64(culc.ToRoundUp(db, 0));
                                // The database size alone is checked against the system drive
                                // first; the combined size is checked against the backup path
                                // next.
                                ret = this.SystemDriveDBSizeCheckMessage(this, false, "自動バックアップができません。" + "\r\n\r\n", systemsize);
                                if (!ret)
                                    return;


                                // The required space at the backup path is the database size plus
                                // the total of the file group from TotalFileSizeThread, rounded
                                // and converted to long.
                                systemsize = Convert.ToInt64(culc.ToRoundUp(db + lonTotal, 0));
                                // When the backup path lacks that much free space, the failure and
                                // the formatted required size are written to the operation history
                                // and shown in a dialog.
                                if (!this.IsSavePathCheck(m_data.PC.BackUpPath, systemsize))
                                {
                                    String strsys = this.GetFormatSizeString(systemsize, 1024, "#,##0.##");
                                    ret = false;
                                    String strmsg = "保存先の空き容量が足りません。" + "\r\n" + strsys + "の空き容量が必要です。";

                                    m_dbthread.OperationHistoryThread("自動動作", string.Empty, "システムバックアップ", "自動システムバックアップ失敗",
                                                                      string.Empty, "[エラー内容]" + "\r\n" + "保存先の空き容量が足りません" + "\r\n" + "バックアップファイルサイズ：" + strsys);
                                    m_msg.MessageShowDefault1(null, strmsg, "自動バックアップ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    return;
                                }


                            }
                            else
                            {
                                ret = false;
                                m_dbthread.OperationHistoryThread("自動動作", string.Empty, "システムバックアップ", "自動システムバックアップ失敗",
                                                                  string.Empty, "[エラー内容]" + "\r\n" + "設定された自動バックアップフォルダは存在しません");
                                String strmsg1 = "設定された自動バックアップフォルダは存在しません。" + "\r\n";
                                m_msg.MessageShowDefault1(null, strmsg1, "自動バックアップ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                        });
                    }
                    // Invoke blocks until the UI-thread checks finish, so ret is final when it is
                    // read on the next line.
                    this.Invoke(mi);
                    if (!ret)
                        return;


                    // The backup subfolder is created on demand. Both the full-backup files and
                    // the timestamped e-record folders are placed under it.
                    string strPath = m_data.PC.BackUpPath + "\\MD8backup";
                    if (!Directory.Exists(strPath))
                    {
                        Directory.CreateDirectory(strPath);
                    }

                    //　電子記録データファイルを自動バックアップ
                    string detail = string.Empty;
                    // The e-record copy runs before the database backup, and any error message
                    // from it stops the whole backup. Its detail text lists the copied file names
                    // and is appended to the history entry below.
                    string errmsg = this.BackUpEsignatureAuto(ref detail);
                    if (errmsg != string.Empty)
                        return;

                    // IsFullBackUp selects between a new timestamped encrypted-extension file per
                    // run and the differential pair of fixed files.
                    if (m_data.PC.IsFullBackUp)
                    {
                        string extension = ".md8ebak";
                        DateTime dt = DateTime.Now;
                        // The file name is the current local time to the second plus ".md8ebak".
                        // That extension is also the pattern BackUpFullAuto uses for pruning.
                        string filename = dt.ToString("yyyyMMddHHmmss") + extension;
                        string savepath = m_data.PC.BackUpPath + "\\MD8Backup\\" + filename;

                        m_dbthread.OperationHistoryThread("自動動作", string.Empty, "システムバックアップ", "自動システムバックアップ操作",
                                                          string.Empty, "[バックアップフォルダパス]" + "\r\n" + strPath
                                                                       + "\r\n" + "[バックアップファイル]" + "\r\n" + filename + detail);
                        // The operation history is written before the backup call, so a later
                        // failure inside BackUpFullAuto still leaves this "operation" entry.
                        this.BackUpFullAuto(savepath, extension);
                    }
                    else
                    {
                        m_dbthread.OperationHistoryThread("自動動作", string.Empty, "システムバックアップ", "自動システムバックアップ操作",
                                                          string.Empty, "[バックアップフォルダパス]" + "\r\n" + strPath
                                                                       + "\r\n" + "[バックアップファイル]" + "\r\n" + detail);
                        // BackUpDiffAuto swallows its own exceptions, so a differential failure is
                        // not reported here.
                        this.BackUpDiffAuto();
                    }

                    // 電子署名ファイルの一覧が表示中なら　一覧更新
                    if (m_frm.Esignature.Visible)
                    {
                        MethodInvoker mi1 = null;
                        if (mi1 == null)
                        {
                            mi1 = new MethodInvoker(() => { m_frm.Esignature.FileListView(); });
                        }
                        // The file list of the e-signature view is refreshed on that control's own
                        // thread with BeginInvoke, without waiting for it.
                        m_frm.Esignature.BeginInvoke(mi1);
                    }
                }
                catch (Exception e)
                {
                    // Any exception from folder creation or the backup steps is only logged to the
                    // debug log here.
                    m_debug.DebugLog(e);						
                }
                finally 
                {
                    MethodInvoker mi2 = null;
                    if (mi2 == null)
                    {
                        mi2 = new MethodInvoker(() =>
                        {
                            statuslabel6.Text = string.Empty;        // ステートラベル：空行　に変更
                        }
                        );
                    }
                    // Clearing the status label goes through Invoke, because this method can run
                    // off the UI thread while the label belongs to the form.
                    this.Invoke(mi2);

                    p_IsBackUpAuto = false;
                }
            }

        }


        /// <summary>
        /// 自動バックアップ　電子署名ファイル専用
        /// </summary>
        private string BackUpEsignatureAuto3()
        {
            // Copies every stored e-record file into a fixed GraphData folder under the backup
            // path. Names containing "&1" or "&2" are skipped, and the copies are not pruned by
            // generation. It returns an empty string on success, or the exception message after
            // writing a failure entry to the operation history.
            string strmsg = string.Empty;
            try
            {
                string newpath = m_data.PC.BackUpPath + "\\GraphData";

                if (!Directory.Exists(newpath))
                {
                    Directory.CreateDirectory(newpath);
                }

                LogDataDb logdb = new LogDataDb();
                DataTable mdt = new DataTable();

                mdt = logdb.FileInfoRead();
                for (int i = 0; i < mdt.Rows.Count; i++)
                {
                    string filename = mdt.Rows[i]["ファイル名"].ToString();
                    // Rows whose file name contains "&1" or "&2" are skipped, so only the other
                    // names are written.
                    if (filename.IndexOf("&1") >= 0 || filename.IndexOf("&2") >= 0)
                        continue;

                    byte[] bytes = new byte[0];
                    logdb.FileRead(filename, ref bytes);


                    // A failed write for one file is logged and the loop moves on, so one bad file
                    // does not stop the rest.
                    try
                    {
                       File.WriteAllBytes(newpath + "\\" + filename, bytes);
                    }
                    catch (Exception e)
                    {
                        m_debug.DebugLog("データベースから電子記録ファイル復元", e);
                    }
                }
            }
            catch (Exception e1)
            {
                m_dbthread.OperationHistoryThread("自動動作", string.Empty, "システムバックアップ", "自動システムバックアップ失敗",
                                                  string.Empty, "[エラー内容]" + "\r\n" + "電子署名ファイルのバックアップ失敗" + "\r\n" + e1.Message);
                return e1.Message;
            }

            return string.Empty;
        }

        /// <summary>
        /// 自動バックアップ　電子署名ファイル専用
        /// </summary>
        private string BackUpEsignatureAuto(ref string detail)
        {
            // Copies every stored e-record file into a new "<yyyyMMddHHmmss>ER" folder, then
            // deletes the oldest such folders beyond the generation limit. File names that were
            // written are appended to detail, one per line. The return value is empty on success,
            // or the exception message that the caller treats as a reason to stop the backup.
            string strmsg = string.Empty;
            try
            {
                LogDataDb logdb = new LogDataDb();
                DataTable mdt = new DataTable();

                mdt = logdb.FileInfoRead();

                // With no stored files, no folder is created and no pruning happens.
                if (mdt.Rows.Count <= 0)
                    return string.Empty;

                // The folder name carries a one-second timestamp. Two runs in the same second
                // would reuse the same folder.
                string newpath = m_data.PC.BackUpPath + "\\MD8Backup\\" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + "ER";

                if (!Directory.Exists(newpath))
                {
                    Directory.CreateDirectory(newpath);
                }

                
                for (int i = 0; i < mdt.Rows.Count; i++)
                {
                    string filename = mdt.Rows[i]["ファイル名"].ToString();

                    byte[] bytes = new byte[0];
                    logdb.FileRead(filename, ref bytes);


                    // Each file is written separately. A failed write is logged, left out of
                    // detail, and does not stop the loop.
                    try
                    {
                        File.WriteAllBytes(newpath + "\\" + filename, bytes);
                        detail = detail + "\r\n" + filename.ToString();
                    }
                    catch (Exception e)
                    {
                        m_debug.DebugLog("電子記録ファイル自動バックアップ", e);
                      
                    }
                }

                //世代チェック
                //　指定された世代数を超えていたら削除
                
                string[] paths = Directory.GetDirectories(m_data.PC.BackUpPath + "\\MD8Backup", "*ER", SearchOption.TopDirectoryOnly);
                // Only top-level folders ending in "ER" count as generations. Pruning starts once
                // the count reaches the limit (>=): with a limit of 8 and 10 folders,
                // delgeneration is 2 and the two oldest by creation time are removed. At exactly
                // 8, delgeneration is 0 and nothing is deleted.
                if (paths.Length >= m_data.PC.BackupGeneration)
                {
                    //指定した世代を越えた分の個数
                    //例) 初期値 8世代 ⇒ 10-8>0　の場合は9個目、10個目のファイルを削除
                    int delgeneration = paths.Length - m_data.PC.BackupGeneration;

                    //　ファイル情報を格納する
                    DataTable dt = new DataTable();
                    dt.Columns.Add("filename", typeof(string));
                    dt.Columns.Add("CreationTime", typeof(System.DateTime));

                    //　取得したファイル分ループ
                    for (int i = 0; i < paths.Length; i++)
                    {
                        DataRow dr = dt.NewRow();
                        // Creation time decides age here, not the timestamp in the folder name.
                        DateTime creat = File.GetCreationTime(paths[i]);
                        dr["filename"] = paths[i];
                        dr["CreationTime"] = creat;
                        dt.Rows.Add(dr);
                    }

                    //　作成日時　の古いファイル順で取得
                    DataRow[] drs = dt.Select("", "CreationTime ASC");
                    //　ファイル分ループ
                    for (int i = 0; i < drs.Length; i++)
                    {
                        // Rows are sorted oldest first, so stopping at delgeneration deletes only
                        // the oldest surplus folders.
                        if (i >= delgeneration)
                            break;

                        Directory.Delete(drs[i]["filename"].ToString(), true);
                    }
                }
            }
            catch (Exception e1)
            {
                // Any failure during reading, copying setup or pruning is recorded as a failed
                // automatic system backup before its message is returned.
                m_dbthread.OperationHistoryThread("自動動作", string.Empty, "システムバックアップ", "自動システムバックアップ失敗",
                                                 string.Empty, "[エラー内容]" + "\r\n" + "電子署名ファイルのバックアップ失敗" + "\r\n" + e1.Message);
                return e1.Message;
            }


            return string.Empty;
        }

        /// <summary>
        /// Writes one full database backup to _savepath, then prunes files with the same extension
        /// in the backup subfolder down to PC.BackupGeneration, oldest first. When encryption is
        /// on, the database is first backed up to a temporary file under the settings path. That
        /// file is encrypted into _savepath and then deleted, so only the encrypted copy remains.
        /// </summary>
        private void BackUpFullAuto(string _savepath, string _extension)
        {
            // DBのバックアップ
            if (m_data.PC.IsBackUpEncryption)
            {
                // 暗号化バックアップ
                string _tempname = m_data.PC.DEFAULT_SETTINGPATH + "\\\\MD8SecurityEth.bak";
                //一時ファイルを作成 ※書き込みできるか
                m_dbthread.BackUpDataBaseThread(_tempname, true, false);
                //暗号化して指定したパスに保存
                m_dbthread.FileEncryptionThread(_tempname, _savepath);
                //一時ファイル削除
                if (File.Exists(_tempname))
                {
                    // The temporary plain backup is deleted only if it exists; a failed backup
                    // step leaves nothing to remove.
                    FileInfo info = new FileInfo(_tempname);
                    info.Delete();
                }
            }
            else
            {
                // 通常のバックアップ
                // バックアップファイルを作成
                m_dbthread.BackUpDataBaseThread(_savepath, true, false);
            }

            // 世代チェック
            // 指定された世代数を超えていたら削除
            string[] paths = Directory.GetFiles(m_data.PC.BackUpPath + "\\MD8Backup", "*" + _extension, SearchOption.TopDirectoryOnly);

            // Unlike the e-record folders, pruning here starts only above the limit (>). With a
            // limit of 8 and 10 files, the two oldest by creation time are deleted, and 8 files
            // are kept.
            if (paths.Length > m_data.PC.BackupGeneration)
            {
                //指定した世代を越えた分の個数
                //例) 初期値 8世代 ⇒ 10-8>0　の場合は9個目、10個目のファイルを削除
                int delgeneration = paths.Length - m_data.PC.BackupGeneration;

                //　ファイル情報を格納する
                DataTable dt = new DataTable();
                dt.Columns.Add("filename", typeof(string));
                dt.Columns.Add("CreationTime", typeof(System.DateTime));

                //　取得したファイル分ループ
                for (int i = 0; i < paths.Length; i++)
                {
                    DataRow dr = dt.NewRow();
                    DateTime creat = File.GetCreationTime(paths[i]);
                    dr["filename"] = paths[i];
                    dr["CreationTime"] = creat;
                    dt.Rows.Add(dr);
                }

                //　作成日時　の古いファイル順で取得
                DataRow[] drs = dt.Select("", "CreationTime ASC");
                //　ファイル分ループ
                for (int i = 0; i < drs.Length; i++)
                {
                    if (i >= delgeneration)
                        break;

                    // Files are deleted in ascending creation-time order until delgeneration files
                    // are gone.
                    File.Delete(drs[i]["filename"].ToString());
                }
            }
        }
        /// <summary>
        /// Maintains two fixed backup files in the backup path root, a "full" one and a second one.
        /// Each holds a header table whose highest Position value is used as its generation count.
        /// A file whose count has reached PC.BackupGeneration is deleted before writing. Which file
        /// is written depends on how the two counts compare, and the half-limit genMod decides
        /// whether the other file is written too. All exceptions are swallowed.
        /// </summary>
        private void BackUpDiffAuto()
        {
            try
            {
                string _fullbackuppath = m_data.PC.BackUpPath + "\\MD8SecurityEth.bak";
                string _diffbackuppath = m_data.PC.BackUpPath + "\\MD8SecurityEth2.bak";

                DataTable _fulltable = new DataTable();
                DataTable _difftable = new DataTable();

                string mess = string.Empty;
                // A missing file leaves its table empty, so its maximum Position stays 0.
                if (File.Exists(_fullbackuppath))
                {
                    m_dbthread.ReadHeaderbackUpFileThread(_fullbackuppath, ref _fulltable);
                }
                if (File.Exists(_diffbackuppath))
                {
                    m_dbthread.ReadHeaderbackUpFileThread(_diffbackuppath, ref _difftable);
                }

                DataRow[] draFull = _fulltable.Select();
                DataRow[] draDiff = _difftable.Select();

                // max1 and max2 are the highest Position found in each header table, or 0 when it
                // has no rows.
                int max1 = 0;
                for (int i = 0; i < draFull.Length; i++)
                {
                    int _pos = Convert.ToInt32(draFull[i]["Position"]);
                    if (_pos > max1)
                        max1 = _pos;
                }

                int max2 = 0;
                for (int i = 0; i < draDiff.Length; i++)
                {
                    int _pos = Convert.ToInt32(draDiff[i]["Position"]);
                    if (_pos > max2)
                        max2 = _pos;
                }
                // genMod is half the generation limit, using integer division. A limit of 8 gives
                // 4, and a limit of 7 gives 3.
                int genMod = m_data.PC.BackupGeneration / 2;

                // Deleting only removes the file. max1 and max2 keep their values, so the branch
                // chosen below still uses the counts from before the deletion.
                if(max1 >= m_data.PC.BackupGeneration)
                {
                    // 最大世代を超えた場合は上書きする
                    File.Delete(_fullbackuppath);            
                }
                if(max2 >= m_data.PC.BackupGeneration)
                {
                    File.Delete(_diffbackuppath);
                }

                // Example with a limit of 8 (genMod 4): max1 5 and max2 3 write the full file, and
                // since 5 > 4 also the second file. With max1 3 and max2 2, only the full file is
                // written.
                if (max1 > max2)
                {
                    m_dbthread.BackUpDataBaseThread(_fullbackuppath, false, false);
                    if (max1 > genMod)
                        m_dbthread.BackUpDataBaseThread(_diffbackuppath, false, false);
                }
                else if (max2 > max1)
                {
                    m_dbthread.BackUpDataBaseThread(_diffbackuppath, false, false);
                    if (max2 > genMod)
                        m_dbthread.BackUpDataBaseThread(_fullbackuppath, false, false);
                }
                else
                {
                    // Equal counts, including both files missing (0 and 0), write only the full
                    // file.
                    m_dbthread.BackUpDataBaseThread(_fullbackuppath, false, false);
                }
            }
            catch (Exception)
            {
                // 差分バックアップのエラーは詳細に何も書かない。
            }
        }


        /// <summary>
        /// Decides whether the scheduled backup time falls in the minute of pc.BaseTime. The BackUp
        /// setting is "無効" (off), "1日" (daily at dtBackUpTime) or "1ヶ月" (monthly on BackUpDay at
        /// dtBackUpTime); any other value returns false. Seconds are not compared, so the result
        /// stays true for the whole matching minute, and the latch in WatchBackupCheck limits it to
        /// one run.
        /// </summary>
        private bool BackUpTrigger(PCData pc)
        {
            DateTime current = pc.BaseTime;
            bool returnValue = false;

            if (pc.BackUp == "無効")
            {
                returnValue = false;
            }
            else
            {
                
                // Daily: true when hour and minute of BaseTime equal those of dtBackUpTime.
                if (pc.BackUp == "1日")
                {
                    if (current.Hour == pc.dtBackUpTime.Hour)
                    {
                        if (current.Minute == pc.dtBackUpTime.Minute)
                        {
                            returnValue = true;
                        }
                    }
                }
                else if (pc.BackUp == "1ヶ月")
                {
                    int day = pc.BackUpDay;

                    // A configured day of 30 or 31 is clamped to the last day of short months.
                    // February gives 29 in a leap year and 28 otherwise; April, June, September
                    // and November give 30. Example: day 31 in April becomes 30, so the backup
                    // runs on the 30th. In months with 31 days, the value is left as set.
                    if (day == 31 || day == 30)
                    {
                        // The month for the clamp comes from the system clock, while the leap-year
                        // test and the day comparison use BaseTime.
                        DateTime cur = System.DateTime.Now;
                        switch (cur.Month)
                        {
                            case 2:
                                if (DateTime.IsLeapYear(current.Year))
                                    day = 29;
                                else
                                    day = 28;
                                break;
                            case 4:
                            case 6:
                            case 9:
                            case 11:
                                day = 30;
                                break;
                        }
                    }
                    // Monthly: the day must match as well as the hour and minute.
                    if (current.Day == day)
                    {
                        if (current.Hour == pc.dtBackUpTime.Hour)
                        {
                            if (current.Minute == pc.dtBackUpTime.Minute)
                            {
                                returnValue = true;
                            }
                        }
                    }
                }
                else
                {
                    returnValue = false;
                }  
            }
            return returnValue;

        }

        /// <summary>
        /// Tries to reach a receiver again after a LAN failure. It starts a UDP broadcast search
        /// and pumps messages until m_isrBloadCastReConnEnd is set. If the receiver is not flagged
        /// IsComFail, it opens a TCP session under ThreadingMonitorEnter. With isReconn it only
        /// checks that the receiver ID matches; otherwise it reruns the reconnection and parameter
        /// setup. It returns true only when every step returns an empty error string, after marking
        /// the receiver connected and saving its address.
        /// </summary>
        private bool WatchReceiverReconnection(ReceiverData receiver, ExTreeNode nodReceiver, bool isReconn)
        {
            // The flag must be reset before the search starts, because the wait loop below ends
            // only when it becomes true.
            m_isrBloadCastReConnEnd = false;
            var sr = new UdpSendReceive();
            sr.BloadCastEnd += new UdpSendReceive.BloadCastEndEventHandler(this.BloadCastAutoReConnEnd);


            var cTCPIP = new ComMDTCPIP(string.Empty, 0);
            cTCPIP.ReceiverBloadCastData += new ComMDTCPIP.BloadCastEventHandler(this.ReceiverBloadCastReConn);

            // Handlers are attached before the search starts, so broadcast replies and the end
            // event are not missed.
            var rtn = cTCPIP.ReceiverBloadCastSearch(sr, m_data.PC.BloadCastWaitTime, m_data.PC.IsBloadCastDirected);

            // When the search cannot start, the flag is set here so the wait loop is skipped.
            if (!rtn)
            {
                m_isrBloadCastReConnEnd = true;
            }
            // Application.DoEvents keeps the UI and its events running while this thread waits for
            // the broadcast to finish.
            while (!m_isrBloadCastReConnEnd)
            {
                Application.DoEvents();
                Thread.Sleep(0);
            }

            // 結果は有りだが、既に通信エラーでブロードキャスト送信していた場合
            // または、ブロードキャスト送信していない場合
            if (!receiver.IsComFail)
            {
                // ThreadingMonitorExit in the finally block runs on every return inside the try,
                // so the monitor is always released.
                ThreadingMonitorEnter();
                try
                {
                    var tcp = receiver.GetTcpIpConnect();
                    // Retry count and timeout come from the PC settings on each attempt, so
                    // changed settings apply to the next reconnection.
                    tcp.pRetryCount = m_data.PC.TcpRetry;
                    tcp.pTimeOut = m_data.PC.TcpTimeOut;

                    // 再接続
                    nodReceiver.Receiver = receiver;
                    String err = string.Empty;

                    //　定周期データ取得で再接続しているなら
                    if (isReconn)
                    {
                        try
                        {
                            // A non-empty error string from any TCP step means failure. The port
                            // is closed in the finally block even on these early returns.
                            err = tcp.TcpPortOpen();
                            if (err != string.Empty)
                                return false;

                            // 受信器IDが一致しているか
                            err = tcp.ReceiverIDCheck(receiver.ID);

                            // A reply from a different receiver counts as not connected, and
                            // IsConn is cleared before returning false.
                            if (err == "受信器IDが一致しません。")
                            {
                                //目的の受信器ではない場合は、通信出来なかった場合と同様に取扱う
                                receiver.IsConn = false;
                                return false;
                            }

                            if (err != string.Empty)
                                return false;
                        }
                        finally
                        {
                            tcp.TcpPortClose();
                        }
                    }
                    //　定周期データ取得で再接続しているわけでないなら
                    else
                    {
                        try
                        {
                            err = tcp.TcpPortOpen();
                            if (err != string.Empty)
                                return false;

                            err = ComReceiverReconnection(tcp, receiver, nodReceiver, false, false);
                            if (err == string.Empty)
                            {
                                err = ReceiverParamSetting(tcp, receiver, false);
                            }
                        }
                        finally
                        {
                            tcp.TcpPortClose();
                        }
                    }

                    // On success, IsConn is set and the receiver's ID, IP and TCP port are written
                    // back to the database before the terminal data is updated.
                    if (err == string.Empty)
                    {
                        // LANケーブルが抜けたのが原因の場合
                        receiver.IsConn = true;
                        LogDataDb db = new LogDataDb();
                        db.UpdateReceiverRegData(receiver.ID, receiver.IP, receiver.TCPPort);
                        GlobalTerminalsDataUpdate(receiver);

                        return true;
                    }
                }
                catch (Exception e)
                {
                    m_debug.DebugLog(e);
                }
                finally
                {
                    ThreadingMonitorExit();
                }
            }
            return false;
        }

        /// <summary>
        /// Marks a receiver as failed and updates the UI. The history and warning entries are
        /// written only when the receiver was connected until now, so repeated errors for an
        /// already-failed receiver are not logged again. The receiver's state is then reset to
        /// failed, and the rest runs later on the UI thread with BeginInvoke. That part clears its
        /// tree node, refreshes the views, and closes every open dialog bound to this receiver with
        /// a message.
        /// </summary>
        public void WatchComErrorLAN(ReceiverData receiver, string strerr)
        {
            
            if (receiver.IsConn == true)
            {
                string strdetail = string.Empty;
                strdetail = "[接続エラー受信器]" + "\r\n" +
                            "受信器ID：" + receiver.ID.ToString("X").PadRight(8) + "　受信器名称：" + receiver.Name + "\r\n" +
                            "エラー内容：" + strerr;
                m_dbthread.OperationHistoryThread("自動動作", string.Empty, "受信器接続", receiver.ID, receiver.Name, "受信器接続エラー", string.Empty, strdetail);

                LogDataDb db2 = new LogDataDb();
                db2.InsertReciverWarningHistory(DateTime.Now, receiver.ID, receiver.Name,"受信器接続エラー");            
            }

            // These flags are set on every call, whether or not the receiver was connected before.
            receiver.IsRootChange = false;
            receiver.IsCancel = true;
            receiver.IsConn = false;
            receiver.IsErrComMail = true;
            receiver.p_TotalStatus.IsWarningFlusing  = true;
            receiver.ErrMsg = strerr;
            receiver.dtErrTime = System.DateTime.Now;

            // BeginInvoke returns at once, so the caller does not wait for the tree and dialog
            // updates.
            this.BeginInvoke(new MethodInvoker(delegate
            {
                // 子ノードクリアー
                if (receiver.ReceiverNo > 0)
                {
                    // ReceiverNo is 1-based: receiver 1 is child 0 of the PC node. Values of 0 or
                    // less skip the node clearing.
                    ExTreeNode nodReceiver = (ExTreeNode) m_nodPC.Nodes[receiver.ReceiverNo - 1];
                    nodReceiver.Nodes.Clear();

                    GlobalTerminalsDataUpdate(receiver);
                }

         
                // 端末同士の親縁を判定する
                m_tree.CompleteSetting();

                // 全てのノードの背景色を決める。
                m_tree.TreeRefresh();

                // ここでは　ツリー右側のリアルタイムデータをクリアー
                // LANケーブルのみ抜いた場合は、復帰時に自動で更新される。
                Status2Clear();
                

                // 変数をクリアー
                m_oneflush = false;

                // 一覧を表示している場合
                if (m_frm.Itiran.Visible)
                {
                    UpdateItiran(true);
                }

                if (m_frm.CsvExport.Visible)
                {
                    UpdateCSV(false);
                }

                // 収録データ
                if (m_frm.DataRead.Visible)
                {
                    UpdateDataRead(true);

                    // 自動収集中はメッセージを出さない。
                    // 手動で汲み取り中のみメッセージを出す
                    if (!m_islogautocollected)
                    {
                        if(m_frm.DataRead.Visible)
                            m_frm.DataRead.ErrMessage("受信器" + receiver.ID.ToString("X") + " " + "との通信が切れました。");
                    }
                }

                // 受信器設定
                if (m_frmReceiverSetting.Visible)
                {
                    // The receiver setting, mail history, clock history and wireless test dialogs
                    // are matched by receiver ID and closed right away.
                    if (m_frmReceiverSetting.Receiver.ID == receiver.ID)
                    {
                        m_frmReceiverSetting.Close();
                        m_frmReceiverSetting.Dispose();
                        this.m_msg.MessageShowDefault1(this, "受信器 " + receiver.ID.ToString("X") + " との接続が切れました。", "受信器設定", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

                // メール警報アーカイブ
                if (m_frm.ReceiverSummaryMail.Visible)
                {
                    if (m_frm.ReceiverSummaryMail.Receiver.ID == receiver.ID)
                    {
                        m_frm.ReceiverSummaryMail.Close();
                        m_frm.ReceiverSummaryMail.Dispose();
                        this.m_msg.MessageShowDefault1(this, "受信器 " + receiver.ID.ToString("X") + " との接続が切れました。", "受信器メール警報履歴", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                // 時計警報アーカイブ
                if (m_frm.ReceiverSummaryClock.Visible)
                {
                    if (m_frm.ReceiverSummaryClock.Receiver.ID == receiver.ID)
                    {
                        m_frm.ReceiverSummaryClock.Close();
                        m_frm.ReceiverSummaryClock.Dispose();
                        this.m_msg.MessageShowDefault1(this, "受信器 " + receiver.ID.ToString("X") + " との接続が切れました。", "受信器時計警報履歴", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                // 無線テスト
                if (m_frmManual != null && m_frmManual.Visible)
                {
                    if (m_frmManual.Receiver.ID == receiver.ID)
                    {
                        m_frmManual.IsCancel = true;
                        m_frmManual.Close();
                        m_frmManual.Dispose();
                        this.m_msg.MessageShowDefault1(this, "受信器 " + receiver.ID.ToString("X") + " との接続が切れました。", "無線テスト通信", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

                // 送信器設定
                if (m_frmTransmitter.Visible)
                {
                    // The three transmitter dialogs are matched by ReceiverNo instead of ID. Their
                    // closing is queued again with BeginInvoke, so it runs after the current UI
                    // update finishes.
                    if(m_frmTransmitter.Transmitter.ReceiverNo == receiver.ReceiverNo)
                    {
                        MethodInvoker mi = null;
                        if (mi == null)
                        {
                            mi = new MethodInvoker(() => 
                                {
                                    m_frmTransmitter.IsCloseForm = true;
                                    m_frmTransmitter.Close();
                                    m_frmTransmitter.Dispose();
                                    this.m_msg.MessageShowDefault1(null, "受信器 " + receiver.ID.ToString("X") + " との接続が切れました。", "送信器設定", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            );
                        }
                        this.BeginInvoke(mi);                        
                    }
                }

                // 送信器一括設定
                if (m_frmTransmitterAll.Visible)
                {
                    if (m_frmTransmitterAll.Receiver.ReceiverNo == receiver.ReceiverNo)
                    {
                        MethodInvoker mi = null;
                        if (mi == null)
                        {
                            mi = new MethodInvoker(() => 
                                {
                                    m_frmTransmitterAll.Close();
                                    m_frmTransmitterAll.Dispose();
                                    this.m_msg.MessageShowDefault1(null, "受信器 " + receiver.ID.ToString("X") + " との接続が切れました。", "送信器一括設定", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            );
                        }
                        this.BeginInvoke(mi);                        
                    }
                }
                // 送信器手動登録
                if (m_frmTransmitterManualReg.Visible)
                {
                    if (m_frmTransmitterManualReg.Receiver.ReceiverNo == receiver.ReceiverNo)
                    {
                        MethodInvoker mi = null;
                        if (mi == null)
                        {
                            mi = new MethodInvoker(() => 
                                {
                                    m_frmTransmitterManualReg.Close();
                                    m_frmTransmitterManualReg.Dispose();
                                    this.m_msg.MessageShowDefault1(this, "受信器 " + receiver.ID.ToString("X") + " との接続が切れました。", "送信器手動登録", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            );
                        }
                        this.BeginInvoke(mi);                        
                    }
                }
            }));
        }


        // エラー再送しても繋がっていれば　解除する
        private void WatchComUsualLAN(ReceiverData receiver)
        {
            // Clears the failed state once a receiver answers again. It resets the retry count,
            // error text and error time, and clears m_isWatchError. Then it reruns the data-loss
            // check for the receiver's transmitters and refreshes the list and data-read views.
            receiver.IsComFail = false;
            receiver.ErrRetryCount = 0;

            receiver.p_TotalStatus.IsWarningFlusing = true;
            receiver.ErrMsg = string.Empty;
            receiver.dtErrTime = new DateTime();
            receiver.IsRootChange = false;
            m_isWatchError = false;

            LogDataLossWarningAll(receiver.Transmitter, m_data.PC);

            UpdateItiran(true);
            UpdateDataRead(true);

            // A recovery entry is written to both the operation history and the warning history
            // only when at least one receiver is configured.
            if (m_data.Receiver.Length > 0)
            {
                m_dbthread.OperationHistoryThread("自動動作", string.Empty, "受信器接続", receiver.ID, receiver.Name, "受信器接続復帰", string.Empty, string.Empty);

                // SQL Serverに警報履歴を保存
                LogDataDb db2 = new LogDataDb();
                db2.InsertReciverWarningHistory(DateTime.Now, receiver.ID, receiver.Name, "受信器接続復帰");        
            }

            //　メール警報起動中に通信エラーしていた場合は、メールを送信する
            if (m_data.PC.RecieverErrMail > 0 && receiver.IsReturnComMail)
            {
                // The recovery mail is sent only if receiver error mail is enabled and
                // IsReturnComMail is set. The flag is then cleared, so the mail goes out once per
                // failure.
                m_alarmoutput.DbThread = m_dbthread;
                m_alarmoutput.SendReceiverComError(m_data.PC, receiver, this, m_frm.Warning);
                receiver.IsReturnComMail = false;
            }
        }
        #endregion

        #region Setメニュー結合分割バックアップ主要機能の活性制御

        /// <summary>
        /// The menu enable and disable methods set Enabled and also rewrite the item text. The
        /// disabled text adds the given reason, and the enable methods restore the plain label.
        /// </summary>
        public void ItiranMenuEnable()
        {
            this.一覧ToolStripMenuItem.Enabled = true;
            this.一覧ToolStripMenuItem.Text = "一覧";
        }

        public void TrendGraphMenuEnable()
        {
            this.トレンドグラフToolStripMenuItem.Enabled = true;
            this.トレンドグラフToolStripMenuItem.Text = "トレンドグラフ";
        }

        public void TrendGraphMenuDisable(string text)
        {
            this.トレンドグラフToolStripMenuItem.Enabled = false;
            this.トレンドグラフToolStripMenuItem.Text = "トレンドグラフ：" + text + "は表示できません。";
        }

        public void CsvExportMenuEnable()
        {
            this.CSV出力ToolStripMenuItem.Enabled = true;
            this.CSV出力ToolStripMenuItem.Text = "CSV出力";
        }

        public void CsvExportMenuDisable(string text)
        {
            this.CSV出力ToolStripMenuItem.Enabled = false;
            this.CSV出力ToolStripMenuItem.Text = "CSV出力：" + text + "は表示できません。";
        }

        public void DataReadMenuEnable()
        {
            this.収録データ収集DToolStripMenuItem.Enabled = true;
            this.収録データ収集DToolStripMenuItem.Text = "収録データ収集";
        }

        public void DataReadMenuDisable(string text)
        {
            this.収録データ収集DToolStripMenuItem.Enabled = false;
            this.収録データ収集DToolStripMenuItem.Text = "収録データ収集：" + text + "はを表示できません。";
        }

        public void ImportExportMenuEnable()
        {
            // The four import/export items are enabled only when no manual or automatic data
            // collection, CSV output or graph printing is running; otherwise
            // ImportExportMenuDisable is called.
            if ((!m_islogmanualcollected) && (!m_islogautocollected) && (!m_iscsvwrite) && (!m_isgraphprint))
            {
                this.収録データファイルの分割ToolStripMenuItem.Enabled = true;
                this.収録データファイルの結合ToolStripMenuItem.Enabled = true;
                this.システムバックアップToolStripMenuItem.Enabled = true;
                this.バックアップファイルの確認と復元ToolStripMenuItem.Enabled = true;
                this.収録データファイルの分割ToolStripMenuItem.Text = "収録データファイルの分割";
                this.収録データファイルの結合ToolStripMenuItem.Text = "収録データファイルの結合";
                this.システムバックアップToolStripMenuItem.Text = "システムバックアップ";
                this.バックアップファイルの確認と復元ToolStripMenuItem.Text = "バックアップファイルの確認と復元";
            }
            else
            {
                this.ImportExportMenuDisable();
            }
        }

        public void ImportExportMenuDisable()
        {
            string strerr = string.Empty;

            // Only the first busy state, in this order, is named in the menu text. If none is set,
            // the reason part of the text is empty.
            if (m_islogmanualcollected)
            {
                strerr = "収録データ収集中";
            }
            else if (m_islogautocollected)
            {
                strerr = "収録データ自動収集中";
            }
            else if (m_iscsvwrite)
            {
                strerr = "CSV出力中";
            }
            else if (m_isgraphprint)
            {
                strerr = "トレンドグラフ表示中";
            }

            this.収録データファイルの分割ToolStripMenuItem.Enabled = false;
            this.収録データファイルの分割ToolStripMenuItem.Text = "収録データファイルの分割：" + strerr + "はできません。";
            this.収録データファイルの結合ToolStripMenuItem.Enabled = false;
            this.収録データファイルの結合ToolStripMenuItem.Text = "収録データファイルの結合：" + strerr + "はできません。";
            this.システムバックアップToolStripMenuItem.Enabled = false;
            this.システムバックアップToolStripMenuItem.Text = "システムバックアップ：" + strerr + "はできません。";
            this.バックアップファイルの確認と復元ToolStripMenuItem.Enabled = false;
            this.バックアップファイルの確認と復元ToolStripMenuItem.Text = "バックアップファイルの確認と復元：" + strerr + "はできません。";
        }

        #endregion

        #region データベース操作メソッド

        /// <summary>
        /// Sets pc.Clock from SNTP when clock sync is on, trying the primary server and then the
        /// secondary one; otherwise it uses the local clock.
        /// </summary>
        public void GetDateTime()
        {
            PCData pc = m_data.PC;

            if (pc.ClockSync == true)
            {
                DateTime datetime;
                datetime = new DateTime();
                clsSntpClient sntp = new clsSntpClient(pc.SntpPrimary);

                //プライマリサーバーで取得できたら
                if (sntp.GetCurrentTime(ref datetime))
                {
                    // A primary success updates only pc.Clock.
                    pc.Clock = datetime;
                }
                else
                {
                    //プライマリで取得できない場合はセカンダリでの取得を試みる
                    sntp.Server = pc.SntpSecondary;
                    if (sntp.GetCurrentTime(ref datetime))
                    {
                        // セカンダリで更新できたら
                        pc.Clock = datetime;
                        // A secondary success also sets the Windows date and time through the
                        // Visual Basic DateAndTime properties.
                        DateAndTime.TimeOfDay = datetime;
                        DateAndTime.Today = datetime;
                    }
                    else
                    {
                        // When both servers fail, a warning is shown and the local time is used.
                        this.m_msg.MessageShowDefault1(null, "Sntpサーバーから時刻が取得できませんでした。" + "\n" + "PCの時刻を設定します。", "日付取得", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        pc.Clock = System.DateTime.Now;
                    }
                }
            }
            else
            {
                pc.Clock = System.DateTime.Now;
            }
        }

        /// <summary>
        /// Registers every receiver ID and transmitter ID in the database, then reloads both tables
        /// into the PC data.
        /// </summary>
        public void InsertData()
        {
            if (m_data.Receiver.Length > 0)
            {
                //受信器データ取得
                foreach (ReceiverData receiver in m_data.Receiver)
                {
                    using (LogDataDb db = new LogDataDb())
                    {
                        db.InsertReceiverData(receiver.ID);
                        // The receiver table is re-read after each insert, so TbRcv ends up
                        // holding the state after the last receiver.
                        m_data.PC.TbRcv = db.ReadReciverData();
                    }
                }
            }

            //送信器データ取得
            TransmitterData[] terminals = m_data.Transmitter;
            // ArrayList.ToArray(typeof(int)) copies the IDs into an int[], so each stored element
            // must be a boxed int.
            ArrayList arrTransID = new ArrayList();

            foreach (TransmitterData terminal in terminals)
            {
                arrTransID.Add(terminal.ID);
            }

            if (arrTransID.Count > 0)
            {
                m_dbthread.InsertTransmitterDataThread((int[])arrTransID.ToArray(typeof(int)));                   
            }
            
            // The transmitter table is reloaded even when there are no transmitters to insert.
            m_data.PC.TbTrn = m_dbthread.ReadTransmitterDataThread();
        }

        /// <summary>
        /// Refreshes the ID information from the database first, then returns the result of the
        /// data-loss check for the given terminals.
        /// </summary>
        public bool UpdateTerminalsData(TransmitterData[] terminals)
        {
            //DB内のID情報取得
            m_dbthread.ReadIDThread(m_data.PC);

            //DB、送信器パラメータのbyte配列からパラメータ変換
            return LogDataLossWarningAll(terminals, m_data.PC);
        }
        /// <summary>
        /// Forwards to the five-argument overload with string.Empty as the last argument.
        /// </summary>
        public DataTable[] LogDataTableAll(DateTime startdate, DateTime enddate, TransmitterData[] terminals, ref string strErrMsg)
        {
            return this.LogDataTableAll(startdate, enddate, terminals, ref strErrMsg, string.Empty);
        }
        #endregion
    }
}
