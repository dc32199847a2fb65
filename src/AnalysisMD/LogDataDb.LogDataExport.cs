/*
 * Moves transmitter recordings between in-memory buffers, per-transmitter SQL Server tables and
 * CSV files, and fills rows of the 一覧データ summary table. LogDataUpdateAndInsert marks every
 * buffered sample for insertion and then calls LogDataUpdate, which clears that mark for
 * timestamps already stored. LogDataInsert then writes the remaining samples, with marker rows
 * around gaps, and the channel units are recorded last. Both steps report progress through the
 * shared m_percent field: up to 100 and then 150 during the update, then 151 to 250 and finally
 * 300 during the insert. The export methods write a Shift_JIS temp.csv and return the number of
 * rows written; the delete methods trim tables, remove a marker row left at the new oldest date
 * and save the transmitter settings.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Threading;
using System.IO;

namespace AnalysisMD
{
    public partial class LogDataDb : IDisposable
    {
        #region 一覧データテーブル更新

        /// <summary>
        /// 送信器毎に一覧データテーブルを参照
        /// 一覧用データテーブルを更新
        /// </summary>
        /// <param name="_rowitiran"></param>
        /// <param name="transmitter"></param>
        private void ItiranDataRowSetting(DataRow _rowitiran, TransmitterData transmitter)
        {
            DateTime dtime = new DateTime();

            CHData[] chtemp;

            // The later of the Monitor and Warning end dates supplies both the received date and
            // the channels shown; when the two dates are equal, the Warning side is used.
            if (transmitter.Monitor.EndDate > transmitter.Warning.EndDate)
            {
                dtime = transmitter.Monitor.EndDate;
                chtemp = transmitter.Monitor.GetChs();
            }
            else
            {
                dtime = transmitter.Warning.EndDate;
                chtemp = transmitter.Warning.GetChs();
            }

            // 受信日時
            _rowitiran["日付"] = dtime;

            // 送信器ID
            _rowitiran["送信器ID"] = transmitter.ID;

            // 受信器番号
            _rowitiran["受信器番号"] = transmitter.ReceiverNo;

            // 端末番号
            _rowitiran["端末番号"] = Convert.ToByte(transmitter.TerminalNo);

            // データ欠損
            if (transmitter.Status.IsLossLogData)
            {
                // The elapsed count is stored only when data loss is flagged, and -1 otherwise;
                // Convert.ToInt16 throws if the count is outside the Int16 range.
                _rowitiran["データ欠損警報"] = Convert.ToInt16(transmitter.Status.LogDataElapsedNum);
            }
            else
            {
                _rowitiran["データ欠損警報"] = -1;
            }

            // 機器異常警報
            if (transmitter.Info.WarningAbnormal != string.Empty)
            {
                // A non-empty abnormality text is copied as is; otherwise the column gets an empty
                // string rather than DBNull.
                _rowitiran["機器異常警報"] = transmitter.Info.WarningAbnormal.ToString();
            }
            else
            {
                _rowitiran["機器異常警報"] = string.Empty.ToString();
            }

            // 測定異常
            _rowitiran["CH1測定警報"] = transmitter.Info.WarningTypeCH1;
            _rowitiran["CH2測定警報"] = transmitter.Info.WarningTypeCH2;

            // Index 0 fills the CH1 columns and any other index fills the CH2 columns. A disabled
            // channel leaves its four columns at whatever the row already held, so a reused row
            // can keep earlier values.
            for (int i = 0; i < chtemp.Length; i++)
            {
                if (chtemp[i].Enabled)
                {
                    // 単位
                    // 現在値
                    // 少数点位置
                    // 積算データ
                    if (i == 0)
                    {
                        _rowitiran["単位1"] = chtemp[i].Unit;
                        _rowitiran["CH1"] = chtemp[i].NearValue;
                        _rowitiran["CH1少数点位置"] = Convert.ToByte(chtemp[i].Decimal);
                        _rowitiran["CH1積算データ"] = chtemp[i].AdditionValue;
                    }
                    else
                    {
                        _rowitiran["単位2"] = chtemp[i].Unit;
                        _rowitiran["CH2"] = chtemp[i].NearValue;
                        _rowitiran["CH2少数点位置"] = Convert.ToByte(chtemp[i].Decimal);
                        _rowitiran["CH2積算データ"] = chtemp[i].AdditionValue;
                    }
                }
            }
            // 収録状態
            _rowitiran["収録状態"] = transmitter.Info.Recording;

            // 電波強度
            _rowitiran["電波強度"] = Convert.ToInt16((transmitter.Info.DispDenpa << 4) + transmitter.Info.Denpa);

            // 電池
            short isac = Convert.ToInt16(transmitter.Info.IsACConn);
            // Both fields pack two values into one number. The radio field puts DispDenpa four
            // bits up and adds Denpa, and the battery field does the same with the AC flag and
            // Battery, so flag 1 with Battery 3 gives 16 + 3 = 19. Because addition is used, a low
            // part of 16 or more carries into the upper part.
            _rowitiran["電池"] = Convert.ToInt16((isac << 4) + transmitter.Info.Battery);

            // グループ
            _rowitiran["グループ"] = Convert.ToByte(transmitter.GroupNo);

            // バージョン
            _rowitiran["バージョン"] = transmitter.Version;
            
        }

        /// <summary>
        /// Pushes every pending change in tb (added, modified and deleted rows) to dbo.一覧データ
        /// through the generated commands. The adapter's connection is closed even when Update
        /// throws, and the exception still reaches the caller.
        /// </summary>
        private void ItiranUpdateData(System.Data.DataTable tb)
        {
            SqlDataAdapter tbAdapter = new SqlDataAdapter();
            tbAdapter = ItiranAdapterCreate();
            try
            {
                tbAdapter.Update(tb);
            }
            finally
            {
                tbAdapter.SelectCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Opens the connection at once with the log write timeout and leaves it to the caller to
        /// close it through SelectCommand.Connection. SqlCommandBuilder derives the insert, update
        /// and delete commands from the select * query; for updates and deletes it needs a primary
        /// key or unique column on the table.
        /// </summary>
        private SqlDataAdapter ItiranAdapterCreate()
        {
            SqlConnection connection = new SqlConnection();

            SqlDataAdapter tbAdapter = new SqlDataAdapter();

            connection.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogWriteTimeOut);
            connection.Open();

            string tablename = "dbo.一覧データ";
            tbAdapter = new SqlDataAdapter("select * from " + tablename, connection);
            SqlCommandBuilder builder = new SqlCommandBuilder(tbAdapter);

            return tbAdapter;
        }

        #endregion

        #region データベースの更新と挿入SQL
        /// <summary>
        /// すべての収録データ
        /// </summary>
        /// <param name="transmitter"></param>
        /// <returns></returns>
        public string LogDataAllUpdateAndInsert(TransmitterData[] transmitter, PCData _pc)
        {
            GlobalData g = new GlobalData();
            string res = string.Empty;
            // Transmitters are processed in array order, and the first non-empty error message is
            // returned at once, so later transmitters are not processed. Nothing here undoes the
            // writes already made for earlier ones. An empty array returns an empty string.
            for (int i = 0; i < transmitter.Length; i++)
            {
                res = LogDataUpdateAndInsert(transmitter[i], _pc);
                if (res != string.Empty)
                {
                    return res;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 挿入が必要かどうかのチェックをして指定された送信器の収録データを更新と挿入
        /// </summary>
        /// <param name="transmitter"></param>
        /// <returns></returns>
        public string LogDataUpdateAndInsert(TransmitterData transmitter, PCData pc)
        {
            string res = string.Empty;
            BufferData.LogData log = transmitter.LogData;

            // When the buffer holds no samples, nothing is read or written, and the empty string
            // still signals success.
            if (log.DataNum <= 0)
            {
                return res;
            }

            // 挿入が必要かどうかのチェック
            log.IsInsert = new bool[log.DataNum];
            // Every sample starts out needing insertion. LogDataUpdate clears the flag for
            // timestamps already stored, and LogDataInsert writes only the samples still flagged,
            // so the update must run before the insert.
            for (int i = 0; i < log.DataNum; i++)
            {
                log.IsInsert[i] = true;
            }

            LogDataTableCheck(transmitter.ID);

            // An error message from either step ends the call before any units are stored.
            res = LogDataUpdate(log, transmitter.IsCollection);
            if (res != string.Empty)
            {
                return res;
            }

            res = LogDataInsert(log, transmitter.IsCollection);
            if (res != string.Empty)
            {
                return res;
            }

            CHData[] chdata = log.GetChs();

            // Units are recorded only for channels that carried data in this buffer.
            // InsertUnitList is called only while pc.TbUnit holds fewer than 15 rows, and that
            // count is read before each call.
            for (int i = 0; i < chdata.Length; i++)
            {
                if (chdata[i].Data.Count > 0)
                {
                    // 単位格納
                    InsertUnit(log.ID, chdata[i].Unit);

                    if (pc.TbUnit.Rows.Count < 15)
                    {
                        InsertUnitList(chdata[i].Unit, chdata[i].Decimal);
                    }
                }
            }

            log = new BufferData.LogData();
            return string.Empty;
        }

        /// <summary>
        /// Progress value that LogDataUpdate and LogDataInsert overwrite as they run; after the
        /// update step it reads 150, and after the insert step it reads 300.
        /// </summary>
        public int Percent
        {
            get { return m_percent; }
            set { m_percent = value; }
        }

        /// <summary>
        /// 日付データの更新
        /// </summary>
        /// <param name="log">収録データ</param>
        /// <returns></returns>
        public string LogDataUpdate(BufferData.LogData log, bool isCollection)
        {
            try
            {
                string res = string.Empty;
                CHData[] chdata = new CHData[0];
                int i = 0;
                // データベースデータテーブル
                System.Data.DataTable tb = new DataTable();

                // トランザクション制御用のSqlConnection
                SqlConnection cnTran = new SqlConnection();

                // ------　　挿入が必要かどうか更新用データテーブルに挿入   ------
                ArrayList arraydtime = new ArrayList();

                // A sorted copy supplies the earliest and latest record dates for the range count
                // without reordering LogRecordDate, whose order must stay aligned with the channel
                // data and the IsInsert indices. An empty date list makes the indexing throw; the
                // exception is caught and its message returned.
                arraydtime = (ArrayList)log.LogRecordDate.Clone();
                arraydtime.Sort();

                DateTime dt1 = Convert.ToDateTime(arraydtime[i]);
                DateTime dt2 = Convert.ToDateTime(arraydtime[log.LogRecordDate.Count - 1]);

                tb = LogDataGroupBetweenDaysCount(log.ID, dt1, dt2);

                chdata = log.GetChs();
                int count = 0;
                if (tb.Rows.Count > 0)
                {
                    count = Convert.ToInt32(tb.Rows[0]["データ数"]);
                }

                // When no stored row falls in the range, the per-sample lookups are skipped and
                // every flag stays set, so the whole buffer goes to LogDataInsert.
                if (count > 0)
                {
                    // tbtemp mirrors the seven stored columns, so the matched rows can be
                    // collected and written in one call.
                    System.Data.DataTable tbtemp = new DataTable();
                    tbtemp.Columns.Add("日付", System.Type.GetType("System.DateTime"));
                    tbtemp.Columns.Add("CH1", System.Type.GetType("System.Single"));
                    tbtemp.Columns.Add("CH2", System.Type.GetType("System.Single"));
                    tbtemp.Columns.Add("単位1", System.Type.GetType("System.String"));
                    tbtemp.Columns.Add("単位2", System.Type.GetType("System.String"));
                    tbtemp.Columns.Add("収録間隔", System.Type.GetType("System.Int32"));
                    tbtemp.Columns.Add("警報", System.Type.GetType("System.Int16"));
                    // Samples are visited in buffer order. A sample keeps its insert flag if no
                    // stored row has exactly its timestamp, or if channel 1 has no value at that
                    // index.
                    for (i = 0; i < log.DataNum; i++)
                    {
                        DateTime dt = Convert.ToDateTime(log.LogRecordDate[i]);

                        tb = LogDataPeriod(log.ID, dt, dt);
                        DataRow[] dr = tb.Select();
                        if (chdata[0].Data.Count > i)
                        {
                            if (dr.Length > 0)
                            {
                                int nValue = Convert.ToInt32(chdata[0].Data[i]);
                                int nCH1 = 0;
                                // 69905 matches none of the values tested below, so a stored CH2
                                // of DBNull never triggers the CH2 conditions. For an incoming
                                // 32763 the stored values are not read at all.
                                int nCH2 = 69905;
                                if (nValue != 32763)
                                {
                                    nCH1 = Convert.ToInt32(dr[0]["CH1"]);
                                    if (dr[0]["CH2"] != System.DBNull.Value)
                                    {
                                        nCH2 = Convert.ToInt32(dr[0]["CH2"]);
                                    }
                                }

                                switch (nValue)
                                {
                                    // An incoming 32763 leaves the stored row unchanged; the row
                                    // is still imported into tbtemp as it is and is not inserted
                                    // again.
                                    case 32763:
                                        // 次からのデータを挿入するため
                                        log.IsInsert[i] = false;
                                        break;

                                    // An incoming 32771 overwrites only a stored row whose CH1 or
                                    // CH2 is 32763 or 65536 (65536 is the value
                                    // AddSpaceDataSQLServerEx writes into gap rows). For
                                    // non-collection data the per-sample unit and interval are
                                    // copied as well, and CH2 is set only when channel 2 is
                                    // enabled.
                                    case 32771:
                                        // 測定中のデータで更新する必要があるかチェック
                                        if ((nCH1 == 32763 || nCH1 == 65536) ||
                                            (nCH2 == 32763 || nCH2 == 65536))
                                        {
                                            dr[0]["CH1"] = 32771;
                                            if (!isCollection)
                                            {
                                                dr[0]["単位1"] = chdata[0].UnitList[i].ToString();
                                                short nsampli = Convert.ToInt16(log.LogSamplings[i]);
                                                dr[0]["収録間隔"] = nsampli;
                                            }

                                            if (chdata[1].Enabled)
                                            {
                                                dr[0]["CH2"] = 32771;
                                                if (!isCollection)
                                                {
                                                    if (chdata[1].UnitList.Count > 0)
                                                    {
                                                        dr[0]["単位2"] = chdata[1].UnitList[i].ToString();
                                                    }
                                                }
                                            }
                                        }
                                        // 次からのデータを挿入するため
                                        log.IsInsert[i] = false;
                                        break;

                                    default:
                                        // An ordinary value replaces the stored CH1 in three
                                        // cases: stored CH1 is 65536 or 32763; stored CH1 is 32771
                                        // and CH2 is an ordinary value; or stored CH2 is 65536,
                                        // 32763 or 32771. For example, a gap row with CH1 65536
                                        // and an incoming 12 becomes 12. A stored row with an
                                        // ordinary CH1 and a DBNull CH2 keeps its values. CH2 is
                                        // copied only if channel 2 is enabled and its incoming
                                        // value is neither 32763 nor 65536.
                                        if ((nCH1 == 65536 || nCH1 == 32763) ||
                                            (nCH1 == 32771 && nCH2 != 65536 && nCH2 != 32763 && nCH2 != 32771)
                                            || (nCH2 == 65536 || nCH2 == 32763 || nCH2 == 32771))
                                        {
                                            dr[0]["CH1"] = Convert.ToSingle(chdata[0].Data[i]);
                                            if ((chdata[1].Enabled) && (Convert.ToInt32(chdata[1].Data[i]) != 32763 && Convert.ToInt32(chdata[1].Data[i]) != 65536))
                                            {
                                                dr[0]["CH2"] = Convert.ToSingle(chdata[1].Data[i]);
                                            }
                                        }

                                        // 次からのデータを挿入するため
                                        log.IsInsert[i] = false;
                                        break;
                                }
                                // ImportRow keeps each row's state, so rows changed above arrive
                                // as Modified and the others as Unchanged.
                                tbtemp.ImportRow(dr[0]);
                            }
                        }
                        // Progress over this loop rises to 100; for example, 4 samples give 25,
                        // 50, 75 and then 100.
                        m_percent = Convert.ToInt32((Convert.ToDouble(i + 1) / Convert.ToDouble(log.DataNum)) * 100);
                    }

                    if (tbtemp.Rows.Count > 0)
                    {
                        LogDataUpdateData(log.ID, tbtemp);
                    }

                    // Application.DoEvents lets pending window messages, such as repaints, be
                    // processed before the insert step starts.
                    Application.DoEvents();

                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and its message returned, which makes
                // LogDataUpdateAndInsert stop before inserting.
                m_debug.DebugLog("LogDataUpdate", ex);
                return ex.Message;
            }
            finally
            {
                // Set on success and on failure alike, marking the point where LogDataInsert's
                // progress range begins.
                m_percent = 150;
            }
            return string.Empty;
        }

        /// <summary>
        /// 挿入が必要な日付データの挿入
        /// </summary>
        /// <param name="log">収録データ</param>
        /// <returns></returns>
        public string LogDataInsert(BufferData.LogData log, bool isCollection)
        {
            CHData[] chdata = new CHData[0];
            string res = string.Empty;

            // Same seven-column layout as the update table. 警報 is never filled here, so inserted
            // rows carry DBNull in that column.
            System.Data.DataTable tbinsert = new DataTable();
            tbinsert.Columns.Add("日付", System.Type.GetType("System.DateTime"));
            tbinsert.Columns.Add("CH1", System.Type.GetType("System.Single"));
            tbinsert.Columns.Add("CH2", System.Type.GetType("System.Single"));
            tbinsert.Columns.Add("単位1", System.Type.GetType("System.String"));
            tbinsert.Columns.Add("単位2", System.Type.GetType("System.String"));
            tbinsert.Columns.Add("収録間隔", System.Type.GetType("System.Int32"));
            tbinsert.Columns.Add("警報", System.Type.GetType("System.Int16"));

            DataRow drinsert = null;

            SqlConnection cn = new SqlConnection();

            try
            {

                chdata = log.GetChs();

                bool first = true;

                cn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogWriteTimeOut);

                // Only samples still flagged after LogDataUpdate become rows, but progress
                // advances for every sample, flagged or not.
                for (int i = 0; i < log.DataNum; i++)
                {
                    if (log.IsInsert[i])
                    {
                        // Gap handling runs once, at the first flagged sample. A stored row dated
                        // before that sample, and a stored row dated after the last entry of
                        // LogRecordDate (in buffer order), each get marker rows between them and
                        // the new data when the distance exceeds one sampling interval.
                        if (first)
                        {
                            DateTime dt = Convert.ToDateTime(log.LogRecordDate[i]);
                            System.Data.DataTable tb = LogDataBeforeDate(log.ID, dt);
                            DataRow[] dr = tb.Select();
                            if (dr.Length > 0)
                            {
                                //   挿入開始前にスペースデータを挿入
                                AddSpaceDataSQLServerEx(dt, Convert.ToDateTime(dr[0]["日付"]), log, tbinsert);
                            }

                            dt = Convert.ToDateTime(log.LogRecordDate[log.LogRecordDate.Count - 1]);
                            tb = LogDataAfterDate(log.ID, dt);
                            dr = tb.Select();
                            if (dr.Length > 0)
                            {
                                //   挿入終了前にスペースデータを挿入
                                AddSpaceDataSQLServerEx(Convert.ToDateTime(dr[0]["日付"]), dt, log, tbinsert);
                            }
                            first = false;
                        }

                        drinsert = tbinsert.NewRow();

                        drinsert["日付"] = Convert.ToDateTime(log.LogRecordDate[i]);
                        // Collected data takes one interval and one unit per channel from the log.
                        // Otherwise each sample has its own interval in LogSamplings and its own
                        // unit in UnitList, and 単位2 stays DBNull when channel 2's unit list is too
                        // short for this index.
                        if (isCollection)
                        {
                            drinsert["収録間隔"] = Convert.ToInt16(log.Sampling.TotalSec);
                        }
                        else
                        {
                            short nsampli = Convert.ToInt16(log.LogSamplings[i]);
                            drinsert["収録間隔"] = nsampli;
                        }
                        // When both channels have a sample, both values are written; with only
                        // channel 1, CH2 and 単位2 get DBNull. With no channel 1 sample at this
                        // index, the row holds only the date and interval.
                        if (chdata[0].Data.Count > i && chdata[1].Data.Count > i)
                        {
                            drinsert["CH1"] = Convert.ToSingle(chdata[0].Data[i]);
                            drinsert["CH2"] = Convert.ToSingle(chdata[1].Data[i]);
                            if (isCollection)
                            {
                                drinsert["単位1"] = chdata[0].Unit;
                                drinsert["単位2"] = chdata[1].Unit;
                            }
                            else
                            {
                                drinsert["単位1"] = chdata[0].UnitList[i].ToString();
                                if (chdata[1].UnitList.Count > i)
                                {
                                    drinsert["単位2"] = chdata[1].UnitList[i].ToString();
                                }
                            }
                        }
                        else if (chdata[0].Data.Count > i)
                        {
                            drinsert["CH1"] = Convert.ToSingle(chdata[0].Data[i]);
                            if (isCollection)
                            {
                                drinsert["単位1"] = chdata[0].Unit;
                            }
                            else
                            {
                                drinsert["単位1"] = chdata[0].UnitList[i].ToString();
                            }
                            drinsert["CH2"] = System.DBNull.Value;
                            drinsert["単位2"] = System.DBNull.Value;
                        }
                        // A row that Rows.Add rejects is left out, and the loop goes on with the
                        // next sample.
                        try
                        {
                            tbinsert.Rows.Add(drinsert);
                        }
                        catch (Exception ex)
                        {
                            string sq = string.Empty;

                            clsLogFile log_file = new clsLogFile();
                            sq = "【エラー内容】\n" + ex.Message + "\r\n";
                            sq += "【スタックトレース】\r\n" + ex.StackTrace + "\r\n";
                            sq += "【ソース】\r\n" + ex.Source + "\r\n";
                        }
                    }
                    // Progress continues above the update's 150 and reaches 250 at the last
                    // sample; for example, 2 samples give 200 and then 250.
                    m_percent = Convert.ToInt32((Convert.ToDouble(i + 1) / Convert.ToDouble(log.DataNum)) * 100) + 150;
                }
                // All rows, gap markers included, reach the database in one LogDataUpdateData
                // call, and nothing is written when no row was built.
                if (tbinsert.Rows.Count > 0)
                {
                    LogDataUpdateData(log.ID, tbinsert);
                }
            }
            catch (SqlException ex)
            {
                string spExMessage = string.Empty;
                // SQL Server error 1105 (space could not be allocated in the filegroup) is
                // returned as a fixed out-of-space message without logging. Other SQL errors are
                // logged and their text returned.
                if (ex.Number == 1105)
                {
                    spExMessage = "データベース容量不足";
                }
                else
                {
                    m_debug.DebugLog("LogDataInsert", ex);
                    spExMessage = ex.Message;
                }
                return spExMessage;
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("LogDataInsert", ex);
                return ex.Message;
            }
            finally
            {
                // Runs on every path: progress is pinned at 300, and the working table is emptied
                // and disposed.
                m_percent = 300;
                cn.Close();
                cn.Dispose();

                tbinsert.Clear();
                tbinsert.Dispose();
            }
            return string.Empty;
        }
        /// <summary>
        /// スペースデータを挿入
        /// </summary>
        /// <param name="dt1">挿入開始日時</param>
        /// <param name="dt2">挿入終了日時</param>
        /// <param name="log">収録データ</param>
        /// <param name="tbadd">更新用データテーブル</param>
        private void AddSpaceDataSQLServerEx(DateTime dt1, DateTime dt2, BufferData.LogData log, DataTable tbadd)
        {
            DataRow drinstemp = null;
            CHData[] chdata = log.GetChs();

            // Markers are added only when dt1 is later than dt2 by more than one sampling
            // interval, and not at all when the interval is zero or negative. Each bound moves one
            // interval inward and a row is written at each; if they meet, only one row is written.
            // With a 60 s interval, dt2 10:00 and dt1 10:05 give rows at 10:01 and 10:04; with dt1
            // at 10:02, both bounds become 10:01 and one row results.
            if (dt1 > dt2)
            {
                if ((dt1 - dt2).TotalSeconds > log.Sampling.TotalSec)
                {
                    int nloop = 0;
                    if (log.Sampling.TotalSec > 0)
                    {
                        dt1 = dt1.AddSeconds(-log.Sampling.TotalSec);
                        dt2 = dt2.AddSeconds(log.Sampling.TotalSec);
                        if (dt1 != dt2)
                        {
                            nloop = 2;
                        }
                        else
                        {
                            nloop = 1;
                        }
                    }

                    // The row at the moved dt2 is added first. For a gap between one and two
                    // intervals the moved bounds cross, so that first row is the later one; for
                    // example, a 60 s interval with 10:00:00 and 10:01:30 gives 10:01:00 and then
                    // 10:00:30.
                    for (int i = 0; i < nloop; i++)
                    {
                        DateTime dt = new DateTime();
                        if (i == 0)
                        {
                            dt = dt2;
                        }
                        else
                        {
                            dt = dt1;
                        }
                        drinstemp = tbadd.NewRow();
                        drinstemp["日付"] = dt;
                        drinstemp["収録間隔"] = Convert.ToInt16(log.Sampling.TotalSec);
                        // A gap row carries 65536 and that channel's unit in each channel that has
                        // data in the buffer. When channel 2 has no data it gets DBNull, and when
                        // channel 1 has no data the row holds only the date and interval.
                        if (chdata[0].Data.Count > 0 && chdata[1].Data.Count > 0)
                        {
                            drinstemp["CH1"] = 65536;
                            drinstemp["単位1"] = chdata[0].Unit;
                            drinstemp["CH2"] = 65536;
                            drinstemp["単位2"] = chdata[1].Unit;
                        }
                        else if (chdata[0].Data.Count > 0)
                        {
                            drinstemp["CH1"] = 65536;
                            drinstemp["単位1"] = chdata[0].Unit;
                            drinstemp["CH2"] = System.DBNull.Value;
                            drinstemp["単位2"] = System.DBNull.Value;
                        }
                        // A marker row that Rows.Add rejects is dropped without any message.
                        try
                        {
                            tbadd.Rows.Add(drinstemp);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }
        #endregion

        #region 送信器ID指定で収録データ数の取得
        /// <summary>
        /// 書出し対象の送信器のデータ数を順次カウントする処理
        /// </summary>
        /// <param name="_transmitter"></param>
        /// <returns></returns>
        public int ExportDataNumCheckSQLServer(TransmitterData transmitter, DateTime enddt, ref int id)
        {
            // Counts the stored rows dated on or before enddt; no result row gives 0. id is set to
            // the transmitter ID only when the query succeeds. A failure logs the exception and
            // returns -1, leaving id unchanged.
            int Records = 0;
            try
            {
                System.Data.DataTable tbrecords =  new DataTable();
                tbrecords = LogDataGroupBeforeDaysCount(transmitter.ID, enddt);
                if (tbrecords.Rows.Count > 0)
                {
                    Records = Convert.ToInt32(tbrecords.Rows[0]["データ数"]);
                }

                id = transmitter.ID;
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ExportDataNumCheckSQLServer", ex);
                Records = -1;
            }
            return Records;
        }
        #endregion

        #region データ書出し
        /// <summary>
        /// データベースからデータ書出し
        /// </summary>
        /// <param name="_dirpath"></param>
        /// <param name="_enddt"></param>
        /// <param name="terminals"></param>
        /// <returns></returns>
        public int ExportData(string _dirpath, DateTime _enddt, ExTreeNode[] terminals)
        {
            SqlConnection connection = new SqlConnection();

            SqlDataAdapter tbAdapter = new SqlDataAdapter();

            System.Data.DataTable tb = new DataTable();

            connection.ConnectionString = ConnectionSQLServer(300);
            connection.Open();

            string query = string.Empty;

            Encoding enc = Encoding.GetEncoding("Shift_JIS");

            // temp.csv in _dirpath is overwritten rather than appended and is written in
            // Shift_JIS. The stream opens before the try, so a bad path throws straight to the
            // caller.
            StreamWriter stream = new StreamWriter(_dirpath + "/temp.csv", false, enc);

            int No = 0;
            try
            {
                // Rows of all terminals go into one file in terminal order, each with the
                // transmitter ID as its second field. The header is written once, just before the
                // first data row of the whole export, so an export without rows leaves the file
                // empty.
                for (int loop = 0; loop < terminals.Length; loop++)
                {
                    tb = LogDataExport(terminals[loop].Transmitter.ID, _enddt);
                    for (int i = 0; i < tb.Rows.Count; i++)
                    {
                        if (No == 0)
                        {
                            // The header writes 送信器ID before the second column's name. A result
                            // ordered 日付, CH1, 単位1, CH2, 単位2, 収録間隔 therefore yields a header
                            // matching the seven fields of each data row. The last column has no
                            // trailing comma.
                            for (int j = 0; j < tb.Columns.Count; j++)
                            {
                                if (j == tb.Columns.Count - 1)
                                {
                                    stream.Write(tb.Columns[j]);
                                }
                                else
                                {
                                    if (j == 1)
                                    {
                                        stream.Write("送信器ID,");
                                    }
                                    if (j > 1)
                                    {
                                        stream.Write(tb.Columns[j] + ",");
                                    }
                                    else
                                    {
                                        stream.Write(tb.Columns[j] + ",");
                                    }
                                }
                            }
                            stream.Write("\r\n");
                        }

                        // Values go through the default string conversion, so DBNull cells become
                        // empty fields; no field is quoted.
                        stream.Write(tb.Rows[i]["日付"] + ",");
                        stream.Write(terminals[loop].Transmitter.ID.ToString() + ",");
                        stream.Write(tb.Rows[i]["CH1"] + ",");
                        stream.Write(tb.Rows[i]["単位1"] + ",");
                        stream.Write(tb.Rows[i]["CH2"] + ",");
                        stream.Write(tb.Rows[i]["単位2"] + ",");
                        stream.Write(tb.Rows[i]["収録間隔"] + "\r\n");
                        No++;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception is logged and ends the export. The number of rows already written
                // is still returned, and closing the stream in finally keeps those rows in the
                // file.
                m_debug.DebugLog("ExportData", ex);
            }
            finally
            {
                stream.Close();
                connection.Close();
            }
            return No;
        }

        public void DeleteExportData(DateTime enddt, TransmitterData transmitter, PCData pc)
        {
            SqlConnection connection = new SqlConnection();

            SqlDataAdapter tbAdapter = new SqlDataAdapter();

            System.Data.DataTable tb = new DataTable();

            connection.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogWriteTimeOut);

            // Transmitter settings are reloaded first, so the cleared dates below are applied to
            // current data before UpdateAllTransmitterData saves them.
            pc.TbTrn = ReadTransmitterData();

            try
            {
                SqlServerCompressionLogFile();
                
                connection.Open();

                // Each transmitter has its own table, named by its ID in hexadecimal; for example,
                // ID 255 gives 収録データ_FF.
                string tablename = "収録データ_" + transmitter.ID.ToString("X");
                int count = 0;
                string query = string.Empty;
                // Old rows are deleted at most 800000 at a time. After each batch the remaining
                // count on or before enddt is read again, and the loop ends when that count
                // reaches zero.
                do
                {
                    query = "DELETE TOP (800000) FROM " + tablename + " WHERE (日付 <= '" + enddt.ToString("yyyy/MM/dd HH:mm:ss", m_ci) + "')";
                    tb = FillDataAdapter(ref tbAdapter, query, connection, m_dbtimeout.ndbLogWriteTimeOut);
                    query = "SELECT COUNT(日付) AS データ数 FROM " + tablename + " WHERE (日付 <= '" + enddt.ToString("yyyy/MM/dd HH:mm:ss", m_ci) + "')";
                    tb = FillDataAdapter(ref tbAdapter, query, connection, m_dbtimeout.ndbLogReadTimeOut);
                    if (tb.Rows.Count > 0)
                    {
                        count = Convert.ToInt32(tb.Rows[0]["データ数"]);
                    }
                }
                while (count > 0);

                connection.Close();
                connection.Open();

                // An aggregate query without GROUP BY returns exactly one row, so the loop below
                // runs once when the table still holds data.
                query = "SELECT MAX(日付) AS 日付, MIN(日付) AS 最古日付, COUNT(*) AS 総データ数 FROM " + tablename;
                tb = FillDataAdapter(ref tbAdapter, query, connection, m_dbtimeout.ndbLogWriteTimeOut);
                connection.Close();

                int sum = 0;
                if (tb.Rows.Count > 0)
                {
                    sum = Convert.ToInt32(tb.Rows[0]["総データ数"]);
                }

                if (sum > 0)
                {
                    // A gap marker (65536 in CH1 or CH2) dated at the new oldest date is removed,
                    // so the remaining data does not begin with a marker row.
                    foreach (DataRow dr in tb.Select())
                    {
                        DateTime dttemp = Convert.ToDateTime(dr["最古日付"]);
                        connection.Open();
                        query = "DELETE FROM " + tablename
                         + " WHERE ((日付 = '" + dttemp.ToString("yyyy/MM/dd HH:mm:ss") + "') AND (CH1 = "
                         + 65536
                         + ")) OR ((日付 = '" + dttemp.ToString("yyyy/MM/dd HH:mm:ss") + "') AND (CH2 = "
                         + 65536 + "))";

                        tb = FillDataAdapter(ref tbAdapter, query, connection);
                        int num = tb.Rows.Count;
                        connection.Close();
                    }
                }
                else
                {
                    // When the table is empty, the transmitter's oldest and newest dates are
                    // cleared and its record count set to 0 in the settings copy saved below.
                    AnalysisMD.ds.dsLogData.送信器設定Row[] selectTrn = (AnalysisMD.ds.dsLogData.送信器設定Row[])pc.TbTrn.Select("送信器ID = '" + transmitter.ID.ToString() + "'");
                    if ( selectTrn.Length > 0)
                    {
                        selectTrn[0]["最古日付"] = System.DBNull.Value;
                        selectTrn[0]["最新日付"] = System.DBNull.Value;
                        selectTrn[0].収録データ数 = 0;
                    }
                }

                connection.Close();
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("DeleteExportData", ex);
                connection.Close();
            }

            // The settings are saved and SqlServerCompressionLogFile runs again even after an
            // exception, which is only logged.
            UpdateAllTransmitterData(pc.TbTrn);

            SqlServerCompressionLogFile();
        }



        /// <summary>
        /// Applies the same cleanup as DeleteExportData to a date range across several terminals.
        /// </summary>
        public void DeletePeriodExportData(DateTime startdt, DateTime enddt, ExTreeNode[] terminals, PCData pc)
        {
            SqlConnection connection = new SqlConnection();

            SqlDataAdapter tbAdapter = new SqlDataAdapter();

            System.Data.DataTable tb = new DataTable();

            connection.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogWriteTimeOut);
            pc.TbTrn = ReadTransmitterData();

            try
            {
                SqlServerCompressionLogFile();
                // Terminals are handled one at a time. An exception stops the remaining terminals,
                // but the settings changed so far are still saved.
                for (int loop = 0; loop < terminals.Length; loop++)
                {
                    connection.Open();
                    string tablename = "収録データ_" + terminals[loop].Transmitter.ID.ToString("X");
                    string query = string.Empty;

                    // The range excludes startdt and includes enddt, and it is removed in one
                    // statement per terminal rather than in batches.
                    query = "DELETE FROM " + tablename + " WHERE (日付 <= '" + enddt.ToString("yyyy/MM/dd HH:mm:ss", m_ci) + "') AND (日付 > '" + startdt.ToString("yyyy/MM/dd HH:mm:ss", m_ci) + "')";
                    tb = FillDataAdapter(ref tbAdapter, query, connection, m_dbtimeout.ndbLogWriteTimeOut);

                    connection.Close();
                    connection.Open();

                    query = "SELECT MAX(日付) AS 日付, MIN(日付) AS 最古日付, COUNT(*) AS 総データ数 FROM " + tablename;
                    tb = FillDataAdapter(ref tbAdapter, query, connection, m_dbtimeout.ndbLogWriteTimeOut);
                    connection.Close();

                    int sum = 0;
                    if (tb.Rows.Count > 0)
                    {
                        sum = Convert.ToInt32(tb.Rows[0]["総データ数"]);
                    }

                    if (sum > 0)
                    {
                        foreach (DataRow dr in tb.Select())
                        {
                            DateTime dttemp = Convert.ToDateTime(dr["最古日付"]);
                            connection.Open();
                            query = "DELETE FROM " + tablename
                             + " WHERE ((日付 = '" + dttemp.ToString("yyyy/MM/dd HH:mm:ss") + "') AND (CH1 = "
                             + 65536
                             + ")) OR ((日付 = '" + dttemp.ToString("yyyy/MM/dd HH:mm:ss") + "') AND (CH2 = "
                             + 65536 + "))";
                            tb = FillDataAdapter(ref tbAdapter, query, connection);
                            int num = tb.Rows.Count;
                            connection.Close();
                        }
                    }
                    else
                    {
                        AnalysisMD.ds.dsLogData.送信器設定Row[] selectTrn = (AnalysisMD.ds.dsLogData.送信器設定Row[])pc.TbTrn.Select("送信器ID = '" + terminals[loop].Transmitter.ID.ToString() + "'");
                        if (selectTrn.Length > 0)
                        {
                            selectTrn[0]["最古日付"] = System.DBNull.Value;
                            selectTrn[0]["最新日付"] = System.DBNull.Value;
                            selectTrn[0].収録データ数 = 0;
                        }
                    }
                }
                connection.Close();

            }
            catch (Exception ex)
            {
                m_debug.DebugLog("DeletePeriodExportData", ex);
                connection.Close();
            }

            UpdateAllTransmitterData(pc.TbTrn);

            SqlServerCompressionLogFile();
        }

        /// <summary>
        /// SQLServerからデータ書出し
        /// </summary>
        /// <param name="_dirpath"></param>
        /// <param name="_enddt"></param>
        /// <param name="terminals"></param>
        /// <returns></returns>
        public int ExportDataSQLServer(string _dirpath, DateTime _enddt, ExTreeNode[] terminals)
        {
            AnalysisMD.ds.dsLogDataTableAdapters.収録データ_SQLServerTableAdapter ta = new AnalysisMD.ds.dsLogDataTableAdapters.収録データ_SQLServerTableAdapter();
            SqlConnection con = new SqlConnection();
            con.ConnectionString = ConnectionSQLServer();
            ta.Connection = con;
            System.Data.SqlClient.SqlCommand cmd = ta.Connection.CreateCommand();
            string query = string.Empty;
            ta.ChangeTimeout(300);
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            StreamWriter stream = new StreamWriter(_dirpath + "/temp.csv", false, enc);
            int No = 0;
            try
            {
                // A single combined 収録データ table is read here, filtered by date and by an OR list
                // of transmitter IDs; for example, IDs 1 and 2 add AND (送信器ID = 1 OR 送信器ID = 2).
                // An empty terminal array applies no ID filter. Rows come out in date order across
                // all transmitters.
                query = "SELECT * FROM 収録データ WHERE 日付 <= '" + _enddt.ToString("yyyy/MM/dd HH:mm:ss") + "' ";
                if (terminals.Length > 0)
                {
                    query += " AND ";
                }
                for (int i = 0; i < terminals.Length; i++)
                {

                    if (i == 0)
                    {
                        query += "(送信器ID = ";
                    }
                    else
                    {
                        query += "送信器ID = ";
                    }
                    query += terminals[i].Transmitter.ID;
                    if (i != terminals.Length - 1)
                    {
                        query += " OR ";
                    }
                    else
                    {
                        query += ")";
                    }
                }
                query += " ORDER BY 日付 ASC";
                cmd.CommandText = query;
                cmd.CommandTimeout = 300;
                ta.Connection.Open();

                // Rows are streamed from the reader straight into the file rather than loaded into
                // a table first.
                SqlDataReader dr = cmd.ExecuteReader();
                cmd.Dispose();

                while (dr.Read())
                {
                    // The header lists every column returned by select *, while each data row
                    // writes seven named fields.
                    if (No == 0)
                    {
                        for (int j = 0; j < dr.FieldCount; j++)
                        {
                            if (j == dr.FieldCount - 1)
                            {
                                stream.Write(dr.GetName(j));
                            }
                            else
                            {
                                stream.Write(dr.GetName(j) + ",");
                            }
                        }
                        stream.Write("\r\n");
                    }
                    stream.Write(dr["日付"] + ",");
                    stream.Write(dr["送信器ID"] + ",");
                    stream.Write(dr["CH1"] + ",");
                    stream.Write(dr["単位1"] + ",");
                    stream.Write(dr["CH2"] + ",");
                    stream.Write(dr["単位2"] + ",");
                    stream.Write(dr["収録間隔"] + "\r\n");
                    No++;
                }
                dr.Close();
            }
            catch (Exception ex)
            {
                // A failure is logged and the count of rows already written is returned. finally
                // closes the file and the adapter's connection.
                m_debug.DebugLog("ExportDataSQLServer", ex);
            }
            finally
            {
                stream.Close();
                ta.Connection.Close();
            }
            return No;
        }
        #endregion

    }
}
