/*
 * Reads recorded-data tables for each transmitter ID over date ranges, works out power-loss (停電)
 * periods per transmitter, and runs SQL Server certificate, backup, restore and backup-file
 * inspection commands. Each query method opens its own SqlConnection, builds the table name from
 * the transmitter ID in hex, fills a DataTable through FillDataAdapter and closes the connection
 * in finally. DataLossExtract chains the settings row, LogDataKeySameData, GetBeforeDate,
 * LogDataTopMinLossDate and GetDataLossInfo, all writing into the same transmitter.LogData.
 * Encrypted backups name the server certificate MD8SecurityEth, which CreatCertificate makes and
 * BackupCertificate exports. RestoreDB reports progress through the connection's InfoMessage event
 * to SqlConnectInfoMassage, which adds m_addpercent before raising this event. m_DbType picks the
 * database name in the backup, restore and rename methods, and RestoreDB sets it to BACKUP on its
 * non-MD8 path.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using AnalysisMD.Properties;

using AnalysisMD.ds;

namespace AnalysisMD
{
    public partial class LogDataDb : IDisposable
    {
        /// <summary>
        /// Handlers subscribed here are combined into cx, which SqlConnectInfoMassage calls with
        /// the parsed restore percentage, so subscribe before calling RestoreDB to see progress.
        /// </summary>
        public event SqlConnectInfoMassageEventHandler onSqlConnectInfoMassage
        {
            add { cx += value; }
            remove { cx -= value; }
        }

        /// <summary>
        /// 収録データ抽出
        /// </summary>
        /// <param name="dtstart"></param>
        /// <param name="dtend"></param>
        /// <param name="transmitter"></param>
        /// <param name="errmsg"></param>
        /// <returns></returns>
        /// <remarks>effective:5m</remarks>
        public DataTable[] LogDataPeriodAllExtractEx(DateTime dtstart, DateTime dtend, TransmitterData[] transmitter, ref string errmsg)
        {
            SqlConnection cnn = new SqlConnection();
            SqlDataAdapter adp = new SqlDataAdapter();
            // One slot per transmitter, in the same order as the input array; if an exception
            // stops the loop, the slots not yet reached stay null rather than holding empty
            // tables.
            DataTable[] ans = new DataTable[transmitter.Length];

            try
            {
                // The connection string takes the log-extraction timeout, so large range queries
                // use that limit rather than the default one.
                cnn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogExtractionTimeOut);
                cnn.Open();

                SqlCommand comm = new SqlCommand();
                clsCommonKey resKey = new clsCommonKey();

                string strSql = string.Empty;
                for (int tl = 0; tl < transmitter.Length; tl++)
                {
                    // The table name is the prefix plus the ID in upper-case hex, e.g. ID 255
                    // gives 収録データ_FF.
                    string strTableName = "収録データ_" + transmitter[tl].ID.ToString("X");
                    bool exist = SqlServerTableCreateCheck( strTableName);
                    if (exist)
                    {
                        // BETWEEN is inclusive at both ends, and the dates are formatted with m_ci
                        // into string literals for the server to compare against 日付.
                        strSql = "SELECT * FROM " + strTableName + " WHERE 日付 BETWEEN '" + dtstart.ToString("yyyy/MM/dd HH:mm:ss", m_ci) + "' AND '" + dtend.ToString("yyyy/MM/dd HH:mm:ss", m_ci) + "' ORDER BY 日付 ";
                        ans[tl] = FillDataAdapter(ref adp, strSql, cnn); 
                    }
                    else
                    {
                        // A transmitter without a table gets an empty DataTable, so callers can
                        // index every slot without a null check on this path.
                        ans[tl] = new DataTable();
                    }

                }
            }
            catch (System.Exception ex)
            {
                // errmsg is written only on failure, so a value the caller passed in survives a
                // successful call.
                errmsg = ex.Message;
                m_debug.DebugLog("LogDataPeriodAllExtractEx", ex);
            }
            finally
            { 
                cnn.Close(); 
            }

            return ans;
        }
        public DataTable LogDataPeriodExtractEx(DateTime dtstart, DateTime dtend, TransmitterData transmitter, ref string errmsg)
        {
            SqlConnection cnn = new SqlConnection();
            SqlDataAdapter adp = new SqlDataAdapter();
            DataTable ans = new DataTable();
            // Cleared up front because the table check below reports its errors through the same
            // errmsg, and that is tested right after it.
            errmsg = string.Empty;
            try
            {
                cnn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogExtractionTimeOut);
                cnn.Open();

                string strSql = string.Empty;

                string strDbName = DataBaseName();
			    string strTableName = "収録データ_" + transmitter.ID.ToString("X");
                // This overload takes the database name and reports failures in errmsg; any text
                // there makes the method return the empty table, with finally still closing the
                // connection.
                bool exist = SqlServerTableCreateCheck(strDbName, strTableName, ref errmsg);
                if (errmsg != string.Empty)
                {
                    return ans;
                }

                if (exist)
                {
                    // TOP 1000000 caps the rows returned, so a very long range yields only the
                    // earliest million rows in 日付 order.
                    strSql += "SELECT TOP 1000000 * FROM " + strTableName + " WHERE 日付 BETWEEN '" + dtstart.ToString("yyyy/MM/dd HH:mm:ss", m_ci) + "' AND '" + dtend.ToString("yyyy/MM/dd HH:mm:ss", m_ci) + "' ORDER BY 日付 ";
                    // This call passes the extraction timeout on to the command as well, unlike
                    // the other extract methods in this file.
                    ans = FillDataAdapter(ref adp, strSql, cnn, m_dbtimeout.ndbLogExtractionTimeOut);
                }


            }
            catch (System.Exception ex)
            {
                errmsg = ex.Message;
                m_debug.DebugLog("LogDataPeriodExtractEx", ex);
            }
            finally
            { cnn.Close(); }

            return ans;
        }

        /// <summary>
        /// 収録データ抽出
        /// </summary>
        /// <param name="dtstart"></param>
        /// <param name="dtend"></param>
        /// <param name="transmitter"></param>
        /// <param name="errmsg"></param>
        /// <returns></returns>
        /// <remarks>effective:5m</remarks>
        public DataTable LogDataPeriodExtractLess(DateTime dtstart, DateTime dtend, TransmitterData transmitter, ref string errmsg)
        {
            SqlConnection cnn = new SqlConnection();
            SqlDataAdapter adp = new SqlDataAdapter();
            DataTable ans = new DataTable();
            errmsg = string.Empty;
            try
            {
                cnn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogExtractionTimeOut);
                cnn.Open();

                string strSql = string.Empty;
                string strTableName = "収録データ_" + transmitter.ID.ToString("X");
                bool exist = SqlServerTableCreateCheck(strTableName);

                if (exist)
                {
                    // Strict > and < leave out rows stamped exactly at either end; e.g. start
                    // 10:00:00 and end 10:05:00 skip rows at those two times, unlike the BETWEEN
                    // used by the Ex methods.
                    strSql += "SELECT * FROM " + strTableName + " WHERE 日付 > '" + dtstart.ToString("yyyy/MM/dd HH:mm:ss", m_ci) + "' AND 日付 < '" + dtend.ToString("yyyy/MM/dd HH:mm:ss", m_ci) + "' ORDER BY 日付 ";
                    ans = FillDataAdapter(ref adp, strSql, cnn);
                }


            }
            catch (System.Exception ex)
            {
                errmsg = ex.Message;
                m_debug.DebugLog("LogDataPeriodExtractLess", ex);
            }
            finally
            { cnn.Close(); }

            return ans;
        }

        /// <summary>
        /// 指定日前に収録されたデータを取得する
        /// </summary>
        /// <param name="id"></param>
        /// <param name="dtstart"></param>
        /// <returns></returns>
        public DataTable LogDataBeforeData(int id, DateTime dtstart)
        {
            SqlConnection cnn = new SqlConnection();
            SqlDataAdapter adp = new SqlDataAdapter();
            DataTable ans = new DataTable();

            try
            {
                cnn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogExtractionTimeOut);
                cnn.Open();

                string strSql = string.Empty;
                string strTableName = "収録データ_" + id.ToString("X");
                bool exist = SqlServerTableCreateCheck(strTableName);

                if (exist)
                {
                    // The subquery finds the latest 日付 strictly before dtstart, and IN returns
                    // every row stamped with it; if no earlier row exists, MAX yields NULL,
                    // nothing matches and the table comes back empty.
                    strSql += "SELECT 日付, CH1, 単位1, CH2, 単位2, 収録間隔, 警報 FROM " + strTableName + " WHERE (日付 IN "
                    + "(SELECT MAX(日付) AS m日付 FROM " + strTableName + " t2 WHERE (日付 < '" + dtstart.ToString("yyyy/MM/dd HH:mm:ss", m_ci) + "')))";
                    ans = FillDataAdapter(ref adp, strSql, cnn);
                }


            }
            catch (System.Exception ex)
            {
                // Failures are only logged; the caller gets an empty table and cannot tell an
                // error from having no earlier data.
                m_debug.DebugLog("LogDataBeforeData", ex);
            }
            finally
            { cnn.Close(); }

            return ans;
        }

        /// <summary>
        /// 受信器IDの取得
        /// </summary>
        /// <returns>受信器</returns>
        public dsLogData.受信器設定DataTable RecieverIdExtract()
        {
            ds.dsLogDataTableAdapters.受信器設定TableAdapter adp = new ds.dsLogDataTableAdapters.受信器設定TableAdapter();
            dsLogData.受信器設定DataTable ans = new dsLogData.受信器設定DataTable();

            SqlConnection cnn = new SqlConnection();

            // The connection is not opened here; the typed adapter's Fill opens a closed
            // connection for the call and closes it again.
            cnn.ConnectionString = ConnectionSQLServer();

            try
            {
                adp.Connection = cnn;
                adp.Fill(ans);
            }
            catch (System.Exception ex)
            { m_debug.DebugLog("TransmitteridIdExtractSQLServer", ex); }


            // On failure the empty typed table is returned after logging, so an empty result can
            // mean either no receivers or an error.
            return ans;
        }

        /// <summary>
        /// 送信器IDの取得
        /// </summary>
        /// <returns>送信器</returns>
        public dsLogData.送信器設定DataTable TransmitteridIdExtractSQLServer()
        {
            ds.dsLogDataTableAdapters.送信器設定TableAdapter adp = new ds.dsLogDataTableAdapters.送信器設定TableAdapter();
            dsLogData.送信器設定DataTable ans = new dsLogData.送信器設定DataTable();

            SqlConnection cnn = new SqlConnection();

            // Same pattern as RecieverIdExtract: Fill manages opening and closing the unopened
            // connection.
            cnn.ConnectionString = ConnectionSQLServer();

            try
            {
                adp.Connection = cnn;
                adp.Fill(ans);
            }
            catch (System.Exception ex)
            { m_debug.DebugLog("TransmitteridIdExtractSQLServer", ex); }


            return ans;
        }

        /// <summary>
        /// 停電データ取得正常終了
        /// </summary>
        /// <param name="_terminals"></param>
        /// <returns></returns>
        public bool DataLossAllExtract(TransmitterData[] _terminals, PCData pc)
        {
            // An empty array counts as failure, not as nothing to do.
            if (_terminals.Length == 0)
                return false;

            try
            {
                // Transmitters are updated in place one by one; an exception ends the loop, so
                // earlier entries keep their new values while later ones are untouched.
                for (int ll = 0; ll < _terminals.Length; ll++)
                {
                    DataLossExtract(_terminals[ll], pc);
                }
            }
            catch (System.Exception ex)
            { 
                m_debug.DebugLog("DataLossAllExtract", ex);
                return false; 
            }

            return true;
        }

        /// <summary>
        /// 停電データ取得
        /// </summary>
        /// <param name="transmitter">送信器情報</param>
        /// <returns></returns>
        public bool DataLossExtract(TransmitterData transmitter, PCData pc)
        {
           // The settings row is looked up with the ID in decimal, while the recorded-data table
           // names elsewhere use hex.
           dsLogData.送信器設定Row[] res = (dsLogData.送信器設定Row[])(pc.TbTrn.Select("送信器ID = '" + transmitter.ID.ToString() + "'"));
            if (res.Length > 0)
            {
                DataTable dt = new DataTable();
                // With no recorded rows, every date is reset to default(DateTime) and the loss
                // table is cleared, and the method returns before any loss lookup.
                if (res[0].収録データ数 <= 0)
                {
                    transmitter.LogData.LastDate = new DateTime();
                    transmitter.LogData.LossStartDate = new DateTime();
                    transmitter.LogData.LossEnddate = new DateTime();
                    transmitter.LogData.BeforeDate = new DateTime() ;
                    transmitter.LogData.LossTableSQL.Clear();
                    return true;
                }

                transmitter.LogData.LastDate = res[0].最新日付;
                // Fetches the row stored at the latest date so its 収録間隔 can give the last sampling
                // interval in seconds.
                dt = LogDataKeySameData(transmitter.ID, transmitter.LogData.LastDate);
                DataRow[] rows = dt.Select();
                if (rows.Length > 0)
                {
                    transmitter.LogData.LastSampling.TotalSec = Convert.ToInt32(rows[0]["収録間隔"]);
                    transmitter.LogData.LastSampling.Text = SamplingText(transmitter.LogData.LastSampling.TotalSec);
                }
                dt.Clear();
                dt.Dispose();

                // BeforeDate is set only when the sampling interval is positive; otherwise it
                // keeps whatever value it had before this call.
                GetBeforeDate(transmitter.LogData, pc);
            }
            else
            {
                // No settings row for this ID: the last date, elapsed count and interval are
                // cleared before the loss check below.
                transmitter.LogData.LastDate = new DateTime();
                transmitter.Status.LogDataElapsedNum = 0;
                transmitter.LogData.LastSampling.TotalSec = 0;
                transmitter.LogData.BeforeDate = new DateTime();
            }

            DateTime zeroDate = new DateTime();
            // default(DateTime) marks "no start point", so the loss search runs only when a
            // BeforeDate is set.
            if (zeroDate.CompareTo(transmitter.LogData.BeforeDate) != 0)
            {
                DataTable dtmlst = LogDataTopMinLossDate(transmitter.ID, pc.BaseTime, transmitter.LogData.BeforeDate);
                // A copy is stored because dtmlst is cleared and disposed right after
                // GetDataLossInfo has read it.
                transmitter.LogData.LossTableSQL = dtmlst.Copy();
                GetDataLossInfo(transmitter);

                dtmlst.Clear();
                dtmlst.Dispose();
            }
            else
            {
                // Without a start point there is no loss period, so both loss dates go back to
                // default(DateTime).
                transmitter.LogData.LossStartDate = new DateTime();
                transmitter.LogData.LossEnddate = new DateTime();
                transmitter.Status.LogDataElapsedNum = 0;
            }
            return true;
        }

        /// <summary>
        /// 停電情報取得
        /// </summary>
        /// <param name="transmitter"></param>
        /// <returns></returns>
        public bool GetDataLossInfo(TransmitterData transmitter)
        {
            DataTable dt = transmitter.LogData.LossTableSQL;
            DataRow[] rows;

            //CH1、CH２が、尚不明　もしくは　未接続時を停電とみなす
            rows = dt.Select("(CH1 = " + 65536.ToString() + " OR CH2 = " + 65536.ToString()
                + ") OR (CH1 = " + 32763.ToString() + " OR CH2 = " + 32763.ToString()
                + ") AND 日付 >= #" + transmitter.LogData.BeforeDate.ToString("yyyy/MM/dd HH:mm:ss", m_ci) + "#", "日付 asc");
            if (rows.Length > 0)
            {
                transmitter.LogData.LossStartDate = Convert.ToDateTime(rows[0]["日付"]);
                transmitter.LogData.LossEnddate = Convert.ToDateTime(rows[rows.Length - 1]["日付"]);
            }
            else
            {
                // No matching rows clears both loss dates to default(DateTime); the method returns
                // true in both cases.
                transmitter.LogData.LossStartDate = new DateTime();
                transmitter.LogData.LossEnddate = new DateTime();
            }

            return true;
        }

        /// <summary>
        /// Maps a sampling interval in seconds to its display label, e.g. 900 gives 15min; any
        /// value not listed, including 0, gives an empty string.
        /// </summary>
        private string SamplingText(int TotalSec)
        {
            switch (TotalSec)
            {
                case 5: return "5sec";
                case 10: return "10sec";
                case 30: return "30sec";
                case 60: return "1min";
                case 300: return "5min";
                case 600: return "10min";
                case 900: return "15min";
                case 1800: return "30min";
                case 3600: return "1hour";
                case 7200: return "2hour";
                case 10800: return "3hour";
                default: return string.Empty;
            }
        }

        public void GetBeforeDate(BufferData.LogData logdata, PCData pc)
        {
            if (logdata.LastSampling.TotalSec > 0)
            {
                // The look-back is 16000 sampling intervals counted back from pc.BaseTime; e.g. a
                // 60-second interval gives 960000 seconds, which is 11 days, 2 hours and 40
                // minutes. The long keeps the product from overflowing int on large intervals.
                long timeLag = 16000L * logdata.LastSampling.TotalSec;
                logdata.BeforeDate = pc.BaseTime.AddSeconds(-timeLag);  
            }
        }

        
        /// <summary>
        /// バックアップ用の暗号化証明書を作成する
        /// </summary>
        public string CreatCertificate()
        {
            SqlCommand cmd = new SqlCommand();
            SqlConnection cnn = new SqlConnection();

            try
            {
                // ConnectionInstance is used here instead of ConnectionSQLServer, and the batch
                // below switches to master itself.
                cnn.ConnectionString = ConnectionInstance();
                cnn.Open();

                string strSql = string.Empty;
                string path = string.Empty;

                DataTable dt = new DataTable();
                string certifname = "MD8SecurityEth";
                strSql = "SELECT * FROM sys.certificates";
                cmd = new SqlCommand(strSql, cnn);
                cmd.CommandTimeout = 3600;
                SqlDataAdapter adp = new SqlDataAdapter(cmd);
                adp.Fill(dt);

                // The certificate is created only when sys.certificates has no row with this name,
                // so repeated calls do not try to create it twice.
                if (dt.Select("name = '" + certifname + "'").Length <= 0)
                {
                    // One batch creates the master key and then the certificate, since the
                    // certificate is protected by the master key created just before it.
                    strSql = "USE master\r\n";
                    strSql += "CREATE MASTER KEY ENCRYPTION BY PASSWORD = 'YOUR_CERTIFICATE_PASSWORD';\r\n";
                    strSql += "CREATE CERTIFICATE " + certifname + " WITH SUBJECT = '" + certifname + "'";
                    cmd = new SqlCommand(strSql, cnn);
                    cmd.CommandTimeout = 3600;
                    adp = new SqlDataAdapter(cmd);
                    // Fill is used only to run the statements; the DDL returns no rows to read.
                    adp.Fill(dt);
                }
                adp.Dispose();
            }
            catch (Exception ex)
            { 
                m_debug.DebugLog("CreatCertificate", ex);
                return ex.Message;
            }
            finally
            { 
                if(cnn.State == ConnectionState.Open)
                    cnn.Close(); 
            }

            // An empty string means success; on failure the exception message is returned instead.
            return string.Empty;
        }

   
        /// <summary>
        /// 暗号化証明書をバックアップ
        /// </summary>
        public string BackupCertificate(string filepath)
        {
            SqlCommand cmd = new SqlCommand();
            SqlConnection cnn = new SqlConnection();

            string strSql = string.Empty;

            try
            {
                cnn.ConnectionString = ConnectionInstance();
                cnn.Open();

                string name = System.Environment.MachineName;
                // The machine name is appended straight onto filepath with no separator, e.g.
                // D:\bk\ and PC01 give D:\bk\PC01.cer and D:\bk\PC01.pvk, so filepath should end
                // with a separator or a file-name prefix.
                filepath += name;

                // The .cer file holds the certificate and the .pvk file its private key; both are
                // needed to restore an encrypted backup on another server.
                strSql = "BACKUP CERTIFICATE MD8SecurityEth to file = '" + EscapeSqlString(filepath) + ".cer'";
                strSql += "with private key (file = '" + EscapeSqlString(filepath) + ".pvk', encryption by password = 'YOUR_CERTIFICATE_PASSWORD')";
                cmd = new SqlCommand(strSql, cnn);
                cmd.CommandTimeout = 3600;
                SqlDataAdapter adp = new SqlDataAdapter(cmd);
                DataTable dt = new DataTable();
                adp.Fill(dt);
                adp.Dispose();
            }
            catch (Exception ex)
            { 
                m_debug.DebugLog("BackupCertificate", ex);
                return ex.Message;
            }
            finally
            { 
                if(cnn.State == ConnectionState.Open)
                    cnn.Close(); 
            }

            return string.Empty;
        }

        /// <summary>
        /// DBのバックアップ取得（暗号化あり 差分バックアップあり)
        /// </summary>
        /// <returns></returns>
        public string BackupDBEncryption(string filepath)
        {
            // Passes isFullBackUp as true, so this overload always takes a full backup.
            return BackupDBEncryption(filepath, true);
        }

        /// <summary>
        /// DBのバックアップ取得（暗号化あり)
        /// </summary>
        /// <returns></returns>
        public string BackupDBEncryption(string filepath, bool isFullBackUp)
        {
            SqlCommand cmd = new SqlCommand();
            SqlConnection cnn = new SqlConnection();
            try
            {
                cnn.ConnectionString = ConnectionSQLServer();
                cnn.Open();

                string name = string.Empty;

                // m_DbType picks which database is backed up; RestoreDB can switch it to BACKUP,
                // which changes the name used here.
                if (m_DbType == DATABASETYPE.MD8)
                    name = "MD8Eth";
                else
                    name = SQLSERVERDATABASE_BACKUP;

                string strSql = string.Empty;

                if (isFullBackUp)
                {
                    // FORMAT writes new media to the file, replacing any backup sets already in
                    // it; encryption needs the MD8SecurityEth certificate to exist on the server.
                    strSql = "BACKUP DATABASE " + name
                        + " TO DISK = '" + EscapeSqlString(filepath) + "' "
                        + "WITH FORMAT, ENCRYPTION ( ALGORITHM = AES_128,"
                        + " SERVER CERTIFICATE = MD8SecurityEth ),"
                        + "NAME = 'BackupMD8', STATS = 1;";
                }
                else
                {
                    // 既存ファイルがあれば差分バックアップを追加する
                    if (System.IO.File.Exists(filepath))
                    {
                        // Without INIT or FORMAT the differential set is appended to the existing
                        // file, so one file collects a full backup followed by its differentials.
                        strSql = "BACKUP DATABASE " + name
                            + " TO DISK = '" + EscapeSqlString(filepath) + "' "
                            + "WITH DIFFERENTIAL, ENCRYPTION ( ALGORITHM = AES_128,"
                            + " SERVER CERTIFICATE = MD8SecurityEth ),"
                            + "NAME = 'BackupMD8diff', STATS = 1;";
                    }
                    else
                    {
                        // 暗号化ファイルが存在しなければフルバックアップを行う
                        strSql = "BACKUP DATABASE " + name
                            + " TO DISK = '" + EscapeSqlString(filepath) + "' "
                            + "WITH INIT, ENCRYPTION ( ALGORITHM = AES_128,"
                            + " SERVER CERTIFICATE = MD8SecurityEth ),"
                            + "NAME = 'BackupMD8diff', STATS = 1;";
                    }
                }

                cmd = new SqlCommand(strSql, cnn);
                // The command timeout is 3600 seconds so that long backups are not cut off at the
                // default limit.
                cmd.CommandTimeout = 3600;
                SqlDataAdapter adp = new SqlDataAdapter(cmd);
                DataTable dt = new DataTable();
                adp.Fill(dt);
                adp.Dispose();
            }
            catch (Exception ex)
            { 
                m_debug.DebugLog("BackupDBEncryption", ex);
                return ex.Message;
            }
            finally
            { 
                if(cnn.State == ConnectionState.Open)
                    cnn.Close(); 
            }

            return string.Empty;
        }

        /// <summary>
        /// DBのバックアップ取得（暗号化なし 差分バックアップあり)
        /// </summary>
        /// <returns></returns>
        public string BackupDB(string filepath)
        {
            // Passes isFullBackUp as true, so this overload always takes a full, unencrypted
            // backup.
            return BackupDB(filepath, true);
        }

        /// <summary>
        /// DBのバックアップ取得（暗号化なし)
        /// </summary>
        /// <returns></returns>
        public string BackupDB(string filepath, bool isFullBackUp)
        {
            SqlCommand cmd = new SqlCommand();
            SqlConnection cnn = new SqlConnection();
            try
            {
                cnn.ConnectionString = ConnectionSQLServer();
                cnn.Open();

                string name = string.Empty;

                if (m_DbType == DATABASETYPE.MD8)
                    name = "MD8Eth";
                else
                    name = SQLSERVERDATABASE_BACKUP;

                string strSql = string.Empty;

                if (isFullBackUp)
                {
                    // FORMAT overwrites the file, so it then holds only this full backup.
                    strSql = "BACKUP DATABASE " + name
                        + " TO DISK = '" + EscapeSqlString(filepath) + "' "
                        + "WITH FORMAT, NAME = 'BackupMD8';";
                }
                else
                {
                    // 差分バックアップは上書きしない
                    if (System.IO.File.Exists(filepath))
                    {
                        // Appends a differential set to the existing file; its file number shows
                        // in RESTORE HEADERONLY and can be passed to RestoreDB as fileno.
                        strSql = "BACKUP DATABASE " + name
                            + " TO DISK = '" + EscapeSqlString(filepath) + "' "
                            + "WITH DIFFERENTIAL, NAME = 'BackupMD8diff';";
                    }
                    else
                    {
                        // フルバックアップファイルが存在しなければフルバックアップを行う
                        strSql = "BACKUP DATABASE " + name
                            + " TO DISK = '" + EscapeSqlString(filepath) + "' "
                            + "WITH INIT, NAME = 'BackupMD8diff';";
                    }
                }

                cmd = new SqlCommand(strSql, cnn);
                cmd.CommandTimeout = 3600;
                SqlDataAdapter adp = new SqlDataAdapter(cmd);
                DataTable dt = new DataTable();
                adp.Fill(dt);
                adp.Dispose();
            }
            catch (Exception ex)
            { 
                m_debug.DebugLog("BackupDB", ex);
                return ex.Message;
            }
            finally
            { 
                if(cnn.State == ConnectionState.Open)
                    cnn.Close(); 
            }

            return string.Empty;
        }

        /// <summary>
        /// 復元
        /// </summary>
        /// <param name="filepath"></param>
        /// <param name="fileno"></param>
        /// <returns></returns>
        public bool RestoreDB(string filepath, int fileno)
        {
            // Uses MD8Eth and SQLSERVERLOGNAME as the logical data and log file names for the MOVE
            // clauses.
            return RestoreDB(filepath, fileno, "MD8Eth", SQLSERVERLOGNAME);
        }

        /// <summary>
        /// 復元
        /// </summary>
        /// <param name="filepath"></param>
        /// <param name="fileno"></param>
        /// <param name="logicalname1"></param>
        /// <param name="logicalname2"></param>
        /// <returns></returns>
        public bool RestoreDB(string filepath, int fileno, string logicalname1, string logicalname2)
        {
            SqlCommand cmd = new SqlCommand();
            SqlConnection cnn = new SqlConnection();
            try
            {
                string strServ = string.Empty;
                string strSql = string.Empty;
                string strname = string.Empty;

                if (m_DbType == DATABASETYPE.MD8)
                    strname = "MD8Eth";
                else
                    strname = SQLSERVERDATABASE_BACKUP;

                // Connects to the SQLSERVERINSTANCE instance with a fixed SQL login rather than
                // through ConnectionSQLServer, so the restored database is not the connection's
                // database.
                strServ = "User ID=sa;Password=YOUR_SA_PASSWORD;Data Source=" + SQLSERVERINSTANCE;
                cnn.ConnectionString = "Persist Security Info=False;Connection Timeout=3600;" + strServ;
               
                // Sessions on m_DataBaseName are killed first so that the restore does not find
                // the database in use.
                cnn.Open();
                //ユーザーKILL
                KillUser(cnn);

                // FireInfoMessageEventOnUserErrors and the handler let each STATS = 1 progress
                // message reach SqlConnectInfoMassage while the command runs.
                cnn.FireInfoMessageEventOnUserErrors = true;
                cnn.InfoMessage += new System.Data.SqlClient.SqlInfoMessageEventHandler(this.SqlConnectInfoMassage);
                // m_addpercent offsets the reported percentage: 0 for a single restore step, 100
                // for the second step of a two-step restore.
                m_addpercent = 0;
                if (m_DbType == DATABASETYPE.MD8)
                {
                    strSql = "RESTORE DATABASE " + strname + " FROM DISK = '" + EscapeSqlString(filepath) + "';";
                    cmd = new SqlCommand(strSql, cnn);
                    cmd.CommandTimeout = 10000;
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    DataTable dt = new DataTable();
                    adp.Fill(dt);
                    adp.Dispose();
                    cmd.Dispose();
                }
                else
                {
                    // Takes the current data and log file paths of MD8Eth; entries 0 and 1 are
                    // used as the data and log files.
                    string[] physicalname = GetPhysicalDatabaseName("MD8Eth");


                    // Strips a leading .\ so that e.g. .\SQLEXPRESS yields SQLEXPRESS for the
                    // instance folder name.
                    string instance = SQLSERVERINSTANCE.Replace(@".\", string.Empty);

                    //パス
                    string physicalpath = @"C:\Program Files\Microsoft SQL Server\MSSQL11." + instance + @"\MSSQL\DATA\";

                    // Tries the MSSQL11 folder, then MSSQL12, then MSSQL10; the last one is used
                    // without checking that it exists.
                    if (!System.IO.Directory.Exists(physicalpath))
                    {
                        physicalpath = @"C:\Program Files\Microsoft SQL Server\MSSQL12." + instance + @"\MSSQL\DATA\";

                        if (!System.IO.Directory.Exists(physicalpath))
                        {
                            physicalpath = @"C:\Program Files\Microsoft SQL Server\MSSQL10." + instance + @"\MSSQL\DATA\";

                        }
                    }

                    string physicalname1 = System.IO.Path.GetFileName(physicalname[0]);
                    string physicalname2 = System.IO.Path.GetFileName(physicalname[1]);
                    string addname = string.Empty;

                    // Picks the first of MD8Eth.mdf, MD8Eth1.mdf … MD8Eth9.mdf that differs from
                    // the current data file name and is not on disk; e.g. if MD8Eth.mdf is in use,
                    // MD8Eth1.mdf is chosen. If all ten are taken, the current file names are
                    // kept.
                    for (int i = 0; i < 10; i++)
                    {
                        string filename = "MD8Eth" + addname + ".mdf";
                        if (physicalname1 != filename && !System.IO.File.Exists(physicalpath + filename))
                        {
                            physicalname1 = filename;
                            physicalname2 = "MD8Eth" + addname + ".ldf";
                            break;
                        }
                        addname = (i + 1).ToString();
                    }


                    // Switched before the restore runs, so later calls to the backup and rename
                    // methods use SQLSERVERDATABASE_BACKUP even if the restore fails.
                    m_DbType = DATABASETYPE.BACKUP;
                    string path1 = physicalpath + physicalname1;
                    string path2 = physicalpath + physicalname2;

                    // fileno 1 restores the first backup set and recovers it in one step.
                    if (fileno == 1)
                    {

                        strSql = "RESTORE DATABASE " + strname + " FROM DISK = '" + EscapeSqlString(filepath) + "' WITH RECOVERY, STATS = 1"
                            + ", MOVE '" + EscapeSqlString(logicalname1) + "' TO '" + path1 + "'"
                            + ", MOVE '" + EscapeSqlString(logicalname2) + "' TO '" + path2 + "'";

                        cmd = new SqlCommand(strSql, cnn);
                        cmd.CommandTimeout = 10000;
                        SqlDataAdapter adp = new SqlDataAdapter(cmd);
                        DataTable dt = new DataTable();
                        adp.Fill(dt);
                        adp.Dispose();
                        cmd.Dispose();

                    }
                    else
                    {
                        for (int i = 0; i < 2; i++)
                        {
                            if (i == 0)
                            {
                                m_addpercent = 0;
                                // The first step restores the full set (FILE = 1) with NORECOVERY
                                // so that the set chosen by fileno can be applied on top of it.
                                strSql = "RESTORE DATABASE " + strname + " FROM DISK = '" + EscapeSqlString(filepath) + "' WITH  FILE = 1, NORECOVERY, STATS = 1"
                                 + ",MOVE '" + EscapeSqlString(logicalname1) + "' TO '" + path1 + "'"
                                 + ", MOVE '" + EscapeSqlString(logicalname2) + "' TO '" + path2 + "'";
                            }
                            else
                            {
                                m_addpercent = 100;
                                // The second step applies the set at position fileno and recovers
                                // the database; the offset of 100 makes its progress reports run
                                // from 100 to 200.
                                strSql = "RESTORE DATABASE " + strname + " FROM DISK = '" + EscapeSqlString(filepath) + "' WITH  FILE = " + fileno.ToString() + ", RECOVERY, STATS = 1";
                            }

                            cmd = new SqlCommand(strSql, cnn);
                            cmd.CommandTimeout = 10000;
                            SqlDataAdapter adp = new SqlDataAdapter(cmd);
                            DataTable dt = new DataTable();
                            adp.Fill(dt);
                            adp.Dispose();
                            cmd.Dispose();
                        }
                    }
                    // A false result from SqlServerDBCheck after the restore makes the whole call
                    // return false.
                    if (!SqlServerDBCheck(strname))
                    {
                        return false;
                    }


                }


            }
            catch (Exception ex)
            { 
                m_debug.DebugLog("RestoreDB", ex);
                // Any exception, including one from the restore statements, gives false after
                // logging, with no message passed back.
                return false;
            }
            finally
            { 
                if(cnn.State == ConnectionState.Open)
                    cnn.Close(); 
            }

            return true;
        }

        /// <summary>
        /// DB利用者KILL
        /// </summary>
        /// <param name="conn">コネクション</param>
        private void KillUser(SqlConnection conn)
        {
            SqlCommand cmd = new SqlCommand();
            SqlCommand cmd2 = new SqlCommand();
            // Lists the session IDs on the database named by m_DataBaseName by joining
            // sysprocesses to sysdatabases on dbid.
            string strSql = "SELECT spid FROM master..sysprocesses,master..sysdatabases WHERE master..sysprocesses.dbid = master..sysdatabases.dbid AND name = '" + m_DataBaseName + " ';";
            cmd = new SqlCommand(strSql, conn);
            SqlDataAdapter adp = new SqlDataAdapter(cmd);

            try
            {
                DataTable dt = new DataTable();
                adp.Fill(dt);
                adp.Dispose();
                cmd.Dispose();

                // Each listed session is killed with its own KILL statement on the same
                // connection.
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    string strSql2 = "KILL " + dt.Rows[i][0];
                    cmd2 = new SqlCommand(strSql2, conn);
                    SqlDataAdapter adp2 = new SqlDataAdapter(cmd2);
                    DataTable dt2 = new DataTable();
                    adp2.Fill(dt2);
                    adp2.Dispose();
                    cmd2.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, so RestoreDB goes on to the restore even if some
                // sessions could not be killed.
                m_debug.DebugLog("KillUser", ex);
            }
        }

        /// <summary>
        /// バックアップファイルを取得する
        /// </summary>
        /// <param name="filepath"></param>
        /// <param name="dt"></param>
        public string ReadHeaderbackUpFile(string filepath, ref DataTable dt)
        {
            SqlCommand cmd = new SqlCommand();
            SqlConnection cnn = new SqlConnection();
            // The connection is opened before the try, so a connect failure throws to the caller
            // instead of coming back as a message.
            cnn.ConnectionString = ConnectionInstance(3000);
            cnn.Open();

            SqlDataAdapter adp = new SqlDataAdapter();

            // dt is replaced first, so on a failed query the caller gets an empty table rather
            // than its old one.
            dt = new DataTable();

            try
            {
                string strSql = string.Empty;

                // HEADERONLY returns one row per backup set in the file; the Position column gives
                // the file numbers RestoreDB takes as fileno.
                strSql = "RESTORE HEADERONLY FROM DISK = '" + EscapeSqlString(filepath) + "';";
                dt = FillDataAdapter(ref adp, strSql, cnn);
            }
            catch (Exception ex)
            {  
                // Returns the error text on failure and an empty string on success, unlike
                // RestoreDB's bool.
                return ex.Message;
            }
            finally
            { cnn.Close(); }
            return string.Empty;
        }

        public string ReadFileListOnlybackUpFile(string filepath, ref DataTable dt)
        {
            SqlCommand cmd = new SqlCommand();
            SqlConnection cnn = new SqlConnection();
            cnn.ConnectionString = ConnectionInstance(3000);
            cnn.Open();

            SqlDataAdapter adp = new SqlDataAdapter();

            dt = new DataTable();

            try
            {
                string strSql = string.Empty;

                // FILELISTONLY lists the data and log files in the backup with their logical
                // names, which are the kind of names RestoreDB's MOVE clauses take.
                strSql = "RESTORE FILELISTONLY FROM DISK = '" + EscapeSqlString(filepath) + "';";
                dt = FillDataAdapter(ref adp, strSql, cnn);
            }
            catch (Exception ex)
            {  
                return ex.Message;
            }
            finally
            { cnn.Close(); }
            return string.Empty;
        }

        /// <summary>
        /// Renames the given logical file of the database chosen by m_DbType to MD8SecurityEth;
        /// returns the error text or an empty string.
        /// </summary>
        public string LigicalNameChange(string logicalname)
        {
            SqlCommand cmd = new SqlCommand();
            SqlConnection cnn = new SqlConnection();
            cnn.ConnectionString = ConnectionInstance(3000);
            cnn.Open();

            SqlDataAdapter adp = new SqlDataAdapter();
            DataTable dt = new DataTable();

            try
            {
                //論理名を変更
                string strSql = string.Empty;
                string name = string.Empty;
                string tablename = string.Empty;

                if (m_DbType == DATABASETYPE.MD8)
                    name = "MD8Eth";
                else
                    name = SQLSERVERDATABASE_BACKUP;

                strSql = "ALTER DATABASE " + name + " MODIFY FILE (NAME=N'" + EscapeSqlString(logicalname) + "', NEWNAME=N'MD8SecurityEth')";
                // The result table is discarded; the adapter is used only to run the ALTER
                // statement.
                FillDataAdapter(ref adp, strSql, cnn);
            }
            catch (Exception ex)
            {  
                return ex.Message;
            }
            finally
            { cnn.Close(); }
            return string.Empty;
        }

        /// <summary>
        /// データベースのメッセージを取得する（復元用)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SqlConnectInfoMassage(object sender, System.Data.SqlClient.SqlInfoMessageEventArgs e)
        {
            // Looks for the Japanese progress suffix; a result below 1 means it is missing (-1) or
            // has no number before it, so the message is ignored.
            int checkIndex = e.Message.LastIndexOf(" パーセント処理されました。");
            if (checkIndex < 1)
            {
                return;
            }

            int cnt = 0;
            try
            {
                // The text before the suffix must be a whole number, e.g. "42 パーセント処理されました。" gives
                // 42; anything unparsable is dropped silently.
                cnt = Convert.ToInt32(e.Message.Substring(0, checkIndex));
            }
            catch (Exception)
            {
                return;
            }

            // Adds the step offset set by RestoreDB, so 42 in the second step is reported as 142.
            cnt += m_addpercent;

            // Raised only when at least one handler was added through onSqlConnectInfoMassage.
            if (cx != null)
            {
                cx(sender, e, cnt);
            }
        }

        /// <summary>
        /// SQL文字列リテラル用に単一引用符をエスケープする
        /// </summary>
        private static string EscapeSqlString(string value)
        {
            // Doubles each single quote so the value stays inside a quoted T-SQL literal, e.g.
            // C:\it's\a.bak becomes C:\it''s\a.bak; null passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }


    }
}
