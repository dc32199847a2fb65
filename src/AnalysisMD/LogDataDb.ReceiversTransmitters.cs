/*
 * Reads and writes the receiver and transmitter tables of the SQL Server log database through the
 * generated dsLogData table adapters. Each public method builds its own SqlConnection from
 * ConnectionSQLServer, hands it to one or more adapters, then reads rows, edits typed rows in
 * memory and pushes the changes with a single Update call. Transmitter rows are filled from
 * recorded-data summaries and from the shared m_data tables, and CheckTransmitterData replaces
 * m_data.PC.TbTrn with a fresh copy. Most methods log failures through m_debug and carry on, so
 * callers get an empty table or false rather than an exception.
 */
using AnalysisMD.ds;
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using dsLogDataTableAdapters = AnalysisMD.ds.dsLogDataTableAdapters;

namespace AnalysisMD
{
    public partial class LogDataDb : IDisposable
    {
        /// <summary>
        /// Writes every added, changed or deleted row of the caller's 受信器設定 table in one Update
        /// call; unlike most methods here, failures are logged and then rethrown to the caller.
        /// </summary>
        public void UpdateReciverData(dsLogData.受信器設定DataTable tbrcv)
        {
            dsLogDataTableAdapters.受信器設定TableAdapter tableAdapterRcv = new dsLogDataTableAdapters.受信器設定TableAdapter();

            try
            {
                SqlConnection conn = new SqlConnection();

                conn.ConnectionString = ConnectionSQLServer();

                tableAdapterRcv.Connection = conn;

                tableAdapterRcv.Update(tbrcv);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UpdateReciverData", ex);
                // Rethrowing keeps the caller from assuming the settings were saved.
                throw;
            }
            finally
            {
                // Closes the connection only if it was left open, so a failure before the adapter
                // opened it does not throw again from the finally block.
                if (tableAdapterRcv.Connection.State == ConnectionState.Open)
                {
                    tableAdapterRcv.Connection.Close();
                }
            }

            return;
        }

        /// <summary>
        /// Returns all 受信器設定 rows; on any failure the error is only logged and the empty table
        /// created above is returned, so callers cannot tell a failed read from an empty one.
        /// </summary>
        public dsLogData.受信器設定DataTable ReadReciverData()
        {
            dsLogDataTableAdapters.受信器設定TableAdapter tableAdapterRcv = new dsLogDataTableAdapters.受信器設定TableAdapter();
                        
            dsLogData.受信器設定DataTable tbrcv = new dsLogData.受信器設定DataTable();

            try
            {
                
                SqlConnection conn = new SqlConnection();
                                
                conn.ConnectionString = ConnectionSQLServer();

                tableAdapterRcv.Connection = conn;

                tbrcv = tableAdapterRcv.GetData();

            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ReadReciverData", ex);
            }

            finally
            {
                if (tableAdapterRcv.Connection.State == ConnectionState.Open)
                {
                    tableAdapterRcv.Connection.Close();
                }
            }

            return tbrcv;
        }

        /// <summary>
        /// Adds one 受信器登録情報 row for a receiver ID that is not yet registered; an ID that already
        /// exists leaves the database untouched, and errors are logged and swallowed.
        /// </summary>
        public void InsertReceiverRegData(int id, string mac, string ipaddr, int port, int count)
        {
            dsLogDataTableAdapters.受信器登録情報TableAdapter tableAdapterRcv = new dsLogDataTableAdapters.受信器登録情報TableAdapter();
            dsLogData.受信器登録情報DataTable tbRcv = new dsLogData.受信器登録情報DataTable();

            //  現在の受信器登録情報テーブルを取得し、条件に基づいて行追加を行う
            try
            {
                
                SqlConnection conn = new SqlConnection();

                conn.ConnectionString = ConnectionSQLServer();
                
                tableAdapterRcv.Connection = conn;


                // The lookup is used only to test for existence; the new row goes into the
                // separate empty table tbRcv so that Update sends just that one insert.
                dsLogData.受信器登録情報DataTable tbrcv = tableAdapterRcv.GetDataByID(id);

                if (tbrcv.Rows.Count <= 0)
                {

                    dsLogData.受信器登録情報Row rw = tbRcv.New受信器登録情報Row();
                    // The caller passes the current number of registrations; the new row takes the
                    // next number, so with count 3 the row is stored with No 4.
                    rw.No = count + 1;
                    rw.受信器ID = id;
                    rw.MACアドレス = mac;
                    rw.IPアドレス = ipaddr;
                    rw.ポート = port;
                    tbRcv.Add受信器登録情報Row(rw);

                }
                // tbRcv only has a row when the ID was missing, so an existing ID skips the
                // database write.
                if (tbRcv.Rows.Count > 0)
                {
                    tableAdapterRcv.Update(tbRcv);
                }

            }
            catch (Exception ex)
            {
                m_debug.DebugLog("InsertReceiverData", ex);
            }
            finally
            {
                if (tableAdapterRcv.Connection.State == ConnectionState.Open)
                {
                    tableAdapterRcv.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Passing an empty MAC string tells the four-argument overload to keep the stored MAC
        /// address.
        /// </summary>
        public void UpdateReceiverRegData(int id, string ipaddr, int port)
        {
            string mac = string.Empty;

            UpdateReceiverRegData(id, mac, ipaddr,port);
        }


        /// <summary>
        /// Updates the stored IP address and port of the first row found for the ID, and the MAC
        /// address too unless mac is empty; when no row exists nothing is changed and the Update
        /// below has no changes to send.
        /// </summary>
        public void UpdateReceiverRegData(int id, string mac, string ipaddr, int port)
        {
            dsLogDataTableAdapters.受信器登録情報TableAdapter tableAdapterRcv = new dsLogDataTableAdapters.受信器登録情報TableAdapter();

            try
            {
                
                SqlConnection conn = new SqlConnection();

                conn.ConnectionString = ConnectionSQLServer();
                
                tableAdapterRcv.Connection = conn;


                dsLogData.受信器登録情報DataTable tbrcv = tableAdapterRcv.GetDataByID(id);

                // Only rws[0] is edited, so if GetDataByID returns several rows for one ID the
                // others keep their old values.
                if (tbrcv.Rows.Count > 0)
                {
                    dsLogData.受信器登録情報Row[] rws = (dsLogData.受信器登録情報Row[])tbrcv.Select();
                    rws[0].受信器ID = id;
                    // An empty mac keeps the stored address; that is how the three-argument
                    // overload updates only IP address and port.
                    if (mac != string.Empty)
                    {
                        rws[0].MACアドレス = mac;
                    }
                    rws[0].IPアドレス = ipaddr;
                    rws[0].ポート = port;
                }

                tableAdapterRcv.Update(tbrcv);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UpdateReceiverData", ex);
            }
            finally
            {
                if (tableAdapterRcv.Connection.State == ConnectionState.Open) {
                    tableAdapterRcv.Connection.Close();
                }
            }
            return;
        }

        /// <summary>
        /// Removes the registration for id, shifts the No of rows returned by GetDataByNo down by
        /// one, then removes the event times of that receiver; errors are logged and rethrown.
        /// </summary>
        public void DeleteReceiverRegData(int No, int id)
        {
            dsLogDataTableAdapters.受信器登録情報TableAdapter ridtColReceiver = new dsLogDataTableAdapters.受信器登録情報TableAdapter();
            dsLogData.受信器登録情報DataTable tbrcv = new dsLogData.受信器登録情報DataTable();

            try
            {
                
                SqlConnection conn = new SqlConnection();

                conn.ConnectionString = ConnectionSQLServer();

                ridtColReceiver.Connection = conn;


                // The delete runs before the renumbering read, so the removed row is not included
                // in the rows fetched by GetDataByNo.
                ridtColReceiver.DeleteID(id);

                tbrcv = ridtColReceiver.GetDataByNo(No);

                dsLogData.受信器登録情報Row[] rws = (dsLogData.受信器登録情報Row[])tbrcv.Select();
                if (rws.Length > 0)
                {
                    // Each returned row is lowered by one, for example rows with No 5 and 6 are
                    // saved as 4 and 5.
                    for (int i = 0; i < rws.Length; i++)
                    {
                        rws[i].No = rws[i].No - 1;
                    }
                    ridtColReceiver.Update(tbrcv);
                }

                // Event times are removed last, so if the renumbering throws, DeleteEventTime is
                // not reached while the registration row is already gone.
                DeleteEventTime(id);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("DeleteReceiverRegData", ex);
                throw;
            }
            finally
            {
                if (ridtColReceiver.Connection.State == ConnectionState.Open)
                {
                    ridtColReceiver.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Convenience overload that discards the error message.
        /// </summary>
        public dsLogData.受信器登録情報DataTable ReadReceiverRegData()
        {
            string strerr = string.Empty;

            return ReadReceiverRegData(ref strerr);
        }

        /// <summary>
        /// Reads all 受信器登録情報 rows using the longer settings timeout for both the connection string
        /// and the adapter commands; on failure the message is returned through strerr and the
        /// table comes back empty.
        /// </summary>
        public dsLogData.受信器登録情報DataTable ReadReceiverRegData(ref string strerr)
        {

            dsLogDataTableAdapters.受信器登録情報TableAdapter tableAdapterRcv = new dsLogDataTableAdapters.受信器登録情報TableAdapter();
            dsLogData.受信器登録情報DataTable tbrcv = new dsLogData.受信器登録情報DataTable();

            try
            {
                SqlConnection conn = new SqlConnection();
                conn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
                
                tableAdapterRcv.Connection = conn;
                tableAdapterRcv.ChangeTimeout(m_dbtimeout.ndbSettingTimeOut);

                tbrcv = tableAdapterRcv.GetData();
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ReadReciverRegData", ex);
                // strerr is only written on failure, so a caller that passes an empty string can
                // check it for empty to detect success.
                strerr = ex.Message;
            }

            finally
            {
                if (tableAdapterRcv.Connection.State == ConnectionState.Open)
                {
                    tableAdapterRcv.Connection.Close();
                }
            }

            return tbrcv;
        }

        /// <summary>
        /// Rebuilds the 送信器設定 rows from the recorded-data totals and from the transmitter names
        /// held in m_data.PC.TransmitterName, then inserts them with one Update; errors are logged
        /// and swallowed.
        /// </summary>
        public void InsertTransmitterData()
        {
            dsLogDataTableAdapters.送信器設定TableAdapter dtTrn = new dsLogDataTableAdapters.送信器設定TableAdapter();
            dsLogData.収録データ_SQLServerDataTable tb = new dsLogData.収録データ_SQLServerDataTable();
            dsLogDataTableAdapters.収録データ_SQLServerTableAdapter ridtColData = new dsLogDataTableAdapters.収録データ_SQLServerTableAdapter();

            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = ConnectionSQLServer();

            ridtColData.Connection = conn;
            dtTrn.Connection = conn;

            try
            {
                // tb holds one summary row per transmitter with units, newest and oldest dates,
                // interval and total count, and is also the lookup source used by
                // InsertTransmitterDataRow.
                tb = ridtColData.GetDataByTotalDataNum();

                dsLogData.送信器設定DataTable tbtrn = new dsLogData.送信器設定DataTable();

                string id = string.Empty;

                // First pass: every transmitter that has recorded data gets a settings row.
                for (int intRow = 0; intRow < tb.Rows.Count; intRow++)
                {
                    id = tb[intRow].送信器ID.ToString();
                    InsertTransmitterDataRow(id, tbtrn, tb);
                }

                // Second pass: named transmitters that have no recorded data get a row too, with a
                // count of 0; the Select check stops an ID from being added twice.
                foreach (string drtrn in m_data.PC.TransmitterName.Keys)
                {
                    DataRow[] rws;
                    rws = tb.Select("送信器ID = '" + drtrn + "'");

                    if (rws.Length <= 0)
                    {

                        id = drtrn;
                        InsertTransmitterDataRow(id, tbtrn, tb);
                    }
                }
                // Every row in tbtrn is new, so Update issues only inserts; an ID already present
                // in the table makes the insert fail, and the catch below logs it.
                dtTrn.Update(tbtrn);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("InsertTransmitterData", ex);
            }
            finally
            {
                conn.Close();

                ridtColData.Dispose();

                if (dtTrn.Connection.State == ConnectionState.Open)
                {
                    dtTrn.Connection.Close();
                }
                dtTrn.Dispose();

            }
        }

        /// <summary>
        /// Builds one 送信器設定 row for the string ID and adds it to tbtrn, taking the name and group
        /// from m_data and units, dates, interval and count from the matching row of tb.
        /// </summary>
        private void InsertTransmitterDataRow(string id, dsLogData.送信器設定DataTable tbtrn,
                dsLogData.収録データ_SQLServerDataTable tb)
        {
            dsLogData.送信器設定Row drtrn = null;

            string name = string.Empty;

            // A missing name leaves the name as an empty string rather than null.
            object objName = m_data.PC.TransmitterName[id];

            if (objName != null)
            {
                name = objName.ToString();
            }

            // A missing group entry falls back to group 1 below.
            object objGroup = m_data.GroupID[id];

            drtrn = tbtrn.New送信器設定Row();

            // A non-numeric id makes Convert.ToInt32 throw, which ends the whole
            // InsertTransmitterData run in its catch block with nothing saved.
            drtrn.送信器ID = Convert.ToInt32(id);
            drtrn.送信器名称 = name;

            if (objGroup != null)
            {
                drtrn.グループ番号 = Convert.ToByte(objGroup);
            }
            else
            {
                drtrn.グループ番号 = 1;
            }

            // The ID is compared as a quoted literal in the DataTable filter expression; only the
            // first matching row is used.
            DataRow[] rws = tb.Select("送信器ID = '" + id + "'");
            if (rws.Length > 0)
            {
                if (rws[0]["単位1"] != DBNull.Value)
                {
                    drtrn.単位1 = Convert.ToString(rws[0]["単位1"]).Trim();
                }

                if (rws[0]["単位2"] != DBNull.Value)
                {
                    drtrn.単位2 = Convert.ToString(rws[0]["単位2"]).Trim();
                }

                if (rws[0]["日付"] != DBNull.Value)
                {
                    drtrn.最新日付 = Convert.ToDateTime(rws[0]["日付"]);
                }

                if (rws[0]["最古日付"] != DBNull.Value)
                {
                    drtrn.最古日付 = Convert.ToDateTime(rws[0]["最古日付"]);
                }

                if (rws[0]["収録間隔"] != DBNull.Value)
                {
                    drtrn.収録間隔 = Convert.ToInt32(rws[0]["収録間隔"]);
                }
                // The total count is copied without a DBNull check, unlike the columns above.
                drtrn.収録データ数 = Convert.ToInt32(rws[0]["総データ数"]);
            }
            else
            {
                // Transmitters without recorded data start with a count of 0.
                drtrn.収録データ数 = 0;
            }

            tbtrn.Add送信器設定Row(drtrn);
        }

        /// <summary>
        /// Registers default 送信器設定 and 送信器FTP抽出時間 rows for each given ID that is not in the
        /// database yet; existing IDs are left alone, and a repeated ID in the array yields only
        /// one new row of each kind.
        /// </summary>
        public void InsertTransmitterData(int[] id)
        {
            dsLogDataTableAdapters.送信器設定TableAdapter dtTrn = new dsLogDataTableAdapters.送信器設定TableAdapter();
            dsLogData.送信器設定DataTable tbtrn = new dsLogData.送信器設定DataTable();
            dsLogDataTableAdapters.送信器FTP抽出時間TableAdapter tableAdapterFTPTime = new dsLogDataTableAdapters.送信器FTP抽出時間TableAdapter();
            dsLogData.送信器FTP抽出時間DataTable dtFTPTime = new dsLogData.送信器FTP抽出時間DataTable();

            try
            {
                
                SqlConnection conn = new SqlConnection();

                conn.ConnectionString = ConnectionSQLServer();

                dtTrn.Connection = conn;


                // Both new-row tables are filled in memory across the loop and written with one
                // Update each after it.
                for (int intAddI = 0; intAddI < id.Length; intAddI++)
                {
                    dsLogData.送信器設定DataTable dt = dtTrn.GetDataByID(id[intAddI]);

                    // The in-memory tbtrn check catches the same ID appearing twice in the array,
                    // which the database lookup cannot see because nothing is saved until after
                    // the loop.
                    if (dt.Rows.Count <= 0) {
                        DataRow[] rws = tbtrn.Select("送信器ID = '" + id[intAddI] + "'");

                        if (rws.Length <= 0)
                        {
                            dsLogData.送信器設定Row rw = tbtrn.New送信器設定Row();

                            rw.送信器ID = id[intAddI];
                            rw.送信器名称 = string.Empty;
                            rw.グループ番号 = 1;
                            rw.単位1 = string.Empty;
                            rw.単位2 = string.Empty;
                            rw.収録データ数 = 0;
                            tbtrn.Add送信器設定Row(rw);
                        }
                    }

                    // The FTP time adapter shares the same connection as the settings adapter.
                    tableAdapterFTPTime.Connection = conn;

                    dsLogData.送信器FTP抽出時間DataTable dttime = tableAdapterFTPTime.GetDataByID(id[intAddI]);
                    if (dttime.Rows.Count <= 0)
                    {
                        DataRow[] rws = dttime.Select("送信器ID = '" + id[intAddI] + "'");
                        if (rws.Length <= 0)
                        {
                            // dtFTPTime collects pending inserts, so this check keeps a repeated
                            // ID from being inserted twice.
                            DataRow[] rws1 = dtFTPTime.Select("送信器ID = '" + id[intAddI] + "'");
                            if (rws1.Length <= 0)
                            {
                                dsLogData.送信器FTP抽出時間Row rw = dtFTPTime.New送信器FTP抽出時間Row();
                                rw.送信器ID = id[intAddI];
                                dtFTPTime.Add送信器FTP抽出時間Row(rw);
                            }
                        }
                    }
                }

                // Each Update runs only when there is something to insert.
                if (tbtrn.Rows.Count > 0)
                {
                    dtTrn.Update(tbtrn);
                }
                if (dtFTPTime.Rows.Count > 0)
                {
                    tableAdapterFTPTime.Update(dtFTPTime);
                }
            }

            catch (Exception ex)
            {
                m_debug.DebugLog("InsertTransmitterData", ex);
            }

            finally
            {
                if (dtTrn.Connection.State == ConnectionState.Open)
                {
                    dtTrn.Connection.Close();
                }
                dtTrn.Dispose();
            }
        }

        /// <summary>
        /// Saves transmitter name and group edits from tbtrn and fully removes every transmitter
        /// listed in id: its recorded-data table, FTP time rows, unit list rows and settings row;
        /// returns false if any step throws.
        /// </summary>
        public bool UpdateTransmitterData(dsLogData.送信器設定DataTable tbtrn, ArrayList id)
        {
            dsLogDataTableAdapters.送信器設定TableAdapter dtTrn = new dsLogDataTableAdapters.送信器設定TableAdapter();
            dsLogDataTableAdapters.送信器FTP抽出時間TableAdapter dtFTPTime = new dsLogDataTableAdapters.送信器FTP抽出時間TableAdapter();
            dsLogDataTableAdapters.送信器単位一覧TableAdapter dtLotDataUnitList = new dsLogDataTableAdapters.送信器単位一覧TableAdapter();
            SqlConnection conn;
            int intID;
            string strTblName;
            bool bTableOK;

            try
            {
                conn = new SqlConnection();

                conn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
                dtTrn.Connection = conn;
                dtTrn.ChangeTimeout(m_dbtimeout.ndbSettingTimeOut);

                dtFTPTime.Connection = conn;
                dtLotDataUnitList.Connection = conn;

                for (int i = 0; i < id.Count; i++)
                {
                    intID = Convert.ToInt32(id[i]);

                    // Each transmitter's recorded data lives in its own table named from the ID in
                    // uppercase hex, for example ID 255 gives 収録データ_FF.
                    strTblName = "収録データ_" + intID.ToString("X");

                    // The table is dropped only when it exists, so IDs without recorded data are
                    // handled without error.
                    bTableOK = SqlServerTableCreateCheck(strTblName);
                    if (bTableOK == true)
                    {
                        DeleteTable(strTblName);
                    }

                    dsLogData.送信器FTP抽出時間DataTable dtFTP = dtFTPTime.GetDataByID(intID);

                    if (dtFTP.Rows.Count > 0)
                    {
                        dtFTPTime.DeleteQuery(intID);
                    }

                    //  単位一覧から削除
                    dtLotDataUnitList.DeleteQuery(intID);
                }

                // The log file is compacted only after at least one removal.
                if (id.Count > 0)
                {
                    SqlServerCompressionLogFile();

                }

                // Edits are applied to a fresh read of the table rather than to tbtrn, so only
                // name and group are taken from the caller's rows.
                dsLogData.送信器設定DataTable TblTranmitter = ReadTransmitterData();

                for (int i = 0; i < tbtrn.Rows.Count; i++)
                {
                    dsLogData.送信器設定Row[] tr = (dsLogData.送信器設定Row[])TblTranmitter.Select("送信器ID  = '" + tbtrn[i].送信器ID.ToString() + "'");

                    if (tr.Length > 0)
                    {
                        // A DBNull name in the caller's row is stored as an empty string.
                        if (tbtrn[i]["送信器名称"] != DBNull.Value)
                        {
                            tr[0].送信器名称 = tbtrn[i].送信器名称;
                        }
                        else
                        {
                            tr[0].送信器名称 = string.Empty;
                        }
                        tr[0].グループ番号 = tbtrn[i].グループ番号;
                    }
                }

                // Removal runs after the name and group copy, so an ID present in both tbtrn and
                // id ends up deleted.
                for (int ind = 0; ind < id.Count; ind++)
                {
                    intID = Convert.ToInt32(id[ind]);

                    dsLogData.送信器設定Row[] tr = (dsLogData.送信器設定Row[])TblTranmitter.Select("送信器ID  = '" + intID.ToString() + "'");

                    if (tr.Length > 0)
                    {
                        tr[0].Delete();
                    }
                }

                // One Update sends both the modified rows and the deletions; this method opens no
                // transaction, so table drops done before an exception are not undone here.
                dtTrn.Update(TblTranmitter);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UpdateTransmitterData(ds.dsLogData.送信器設定DataTable tbtrn, ArrayList id)", ex);
                // The caller only gets false; the details go to the debug log.
                return false;
            }
            finally
            {
                if (dtTrn.Connection.State == ConnectionState.Open)
                {
                    dtTrn.Connection.Close();
                }
                dtTrn.Dispose();

                if (dtFTPTime.Connection.State == ConnectionState.Open)
                {
                    dtFTPTime.Connection.Close();
                }
                dtFTPTime.Dispose();
            }

            return true;
        }

        /// <summary>
        /// Refreshes units, interval, newest and oldest date and total count in _tbtrn for every
        /// transmitter that LogDataAllTotalDataNum reports, adding rows for unknown transmitters,
        /// then writes the table back.
        /// </summary>
        private void UpdateAllTransmitterData(dsLogData.送信器設定DataTable _tbtrn)
        {
            System.Data.DataTable dtsltdatanum = new System.Data.DataTable();
            dsLogDataTableAdapters.送信器設定TableAdapter ridtColTransmitter = new dsLogDataTableAdapters.送信器設定TableAdapter();
            try
            {
                
                SqlConnection conn = new SqlConnection();
                conn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);

                // One row per transmitter with 日付, 最古日付 and 総データ数 columns drives the loop below.
                dtsltdatanum = LogDataAllTotalDataNum();

                ridtColTransmitter.Connection = conn;
                ridtColTransmitter.ChangeTimeout(m_dbtimeout.ndbSettingTimeOut);

                for (int i = 0; i < dtsltdatanum.Rows.Count; i++)
                {
                    int transmitterID = Convert.ToInt32(dtsltdatanum.Rows[i]["送信器ID"]);

                    dsLogData.送信器設定Row[] rws = (dsLogData.送信器設定Row[])_tbtrn.Select("送信器ID = '" + transmitterID.ToString() + "'");

                    dsLogData.送信器設定Row drTrn;

                    // An existing row is edited in place; a new one is only added to _tbtrn after
                    // all fields are set.
                    if (rws.Length > 0)
                    {
                        drTrn = rws[0];
                    }
                    else
                    {
                        drTrn = _tbtrn.New送信器設定Row();
                        drTrn.送信器ID = transmitterID;
                        drTrn.送信器名称 = string.Empty;
                        drTrn.グループ番号 = 1;
                    }
                    // Units and interval come from the single recorded row at the newest date, so
                    // a transmitter without a newest date keeps its existing units and interval.
                    if (dtsltdatanum.Rows[i]["日付"] != DBNull.Value)
                    {
                        System.Data.DataTable dtLogData = new System.Data.DataTable();
                        drTrn.最新日付 = Convert.ToDateTime(dtsltdatanum.Rows[i]["日付"]);

                        dtLogData = LogDataGetDataByOneData(transmitterID, drTrn.最新日付);

                        if (dtLogData.Rows.Count > 0)
                        {
                            if (dtLogData.Rows[0]["単位1"] != DBNull.Value)
                            {
                                drTrn.単位1 = dtLogData.Rows[0]["単位1"].ToString();
                            }

                            if (dtLogData.Rows[0]["単位2"] != DBNull.Value)
                            {
                                drTrn.単位2 = dtLogData.Rows[0]["単位2"].ToString();
                            }

                            if (dtLogData.Rows[0]["収録間隔"] != DBNull.Value)
                            {
                                drTrn.収録間隔 = Convert.ToInt32(dtLogData.Rows[0]["収録間隔"]);
                            }
                        }

                    }

                    // DBNull values leave the previous contents of the row unchanged.
                    if (dtsltdatanum.Rows[i]["最古日付"] != DBNull.Value)
                    {
                        drTrn.最古日付 = Convert.ToDateTime(dtsltdatanum.Rows[i]["最古日付"]);
                    }

                    if (dtsltdatanum.Rows[i]["総データ数"] != DBNull.Value)
                    {
                        drTrn.収録データ数 = Convert.ToInt32(dtsltdatanum.Rows[i]["総データ数"]);
                    }
                    // rws being empty means drTrn was created above and still needs to be added.
                    if (rws.Length <= 0)
                    {
                        _tbtrn.Add送信器設定Row(drTrn);
                    }
                }

                // Update writes both the edited rows and the newly added rows.
                ridtColTransmitter.Update(_tbtrn);

            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UpdateTransmitterData", ex);
            }
            finally
            {
                if (ridtColTransmitter.Connection.State == ConnectionState.Open)
                {
                    ridtColTransmitter.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Refreshes one transmitter's summary fields and sets its two decimal positions, creating
        /// the row with defaults if it does not exist; errors are logged and swallowed.
        /// </summary>
        public void UpdateTransmitterData(dsLogData.送信器設定DataTable tbtrn, int id, int decimal1, int decimal2)
        {
            dsLogDataTableAdapters.送信器設定TableAdapter dtTrn = new dsLogDataTableAdapters.送信器設定TableAdapter();
            try
            {
                dsLogData.送信器設定Row[] tr ;

                SqlConnection conn = new SqlConnection();

                conn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);

                dtTrn.Connection = conn;

                // The tbtrn argument is replaced by a fresh read, so the caller's table is neither
                // read nor changed by this method.
                tbtrn = dtTrn.GetData();

                // Row 0 is read without checking the count, so an empty result throws, is logged
                // in the catch, and nothing is saved.
                System.Data.DataTable dtsltdatanum = LogDataTotalDataNum(id);

                tr = (dsLogData.送信器設定Row[])tbtrn.Select("送信器ID = '" + id.ToString() + "'");


                dsLogData.送信器設定Row drTrn;

                if (tr.Length > 0)
                {
                    drTrn = tr[0];

                }
                else
                {
                    drTrn = tbtrn.New送信器設定Row();
                    drTrn.送信器ID = id;
                    drTrn.送信器名称 = string.Empty;
                    drTrn.グループ番号 = 1;
                    drTrn.単位1 = string.Empty;
                    drTrn.単位2 = string.Empty;
                    drTrn.収録データ数 = 0;
                }
                // Units and interval are refreshed only when a newest date exists, from the
                // recorded row at that date.
                if (dtsltdatanum.Rows[0]["日付"] != System.DBNull.Value)
                {
                    System.Data.DataTable dtLogData = new System.Data.DataTable();
                    drTrn.最新日付 = Convert.ToDateTime(dtsltdatanum.Rows[0]["日付"]);

                    dtLogData = LogDataGetDataByOneData(id, drTrn.最新日付);

                    if (dtLogData.Rows.Count > 0)
                    {
                        if (dtLogData.Rows[0]["単位1"] != DBNull.Value)
                        {
                            drTrn.単位1 = dtLogData.Rows[0]["単位1"].ToString();
                        }

                        if (dtLogData.Rows[0]["単位2"] != DBNull.Value)
                        {
                            drTrn.単位2 = dtLogData.Rows[0]["単位2"].ToString();
                        }

                        if (dtLogData.Rows[0]["収録間隔"] != DBNull.Value)
                        {
                            drTrn.収録間隔 = Convert.ToInt32(dtLogData.Rows[0]["収録間隔"]);
                        }
                    }

                }
                // An explicit cast to byte, which in the default unchecked context keeps the low 8
                // bits, so 258 would be stored as 2.
                drTrn.小数点位置1 = (byte)decimal1;
                drTrn.小数点位置2 = (byte)decimal2;

                if (dtsltdatanum.Rows[0]["最古日付"] != DBNull.Value)
                {

                    drTrn.最古日付 = Convert.ToDateTime(dtsltdatanum.Rows[0]["最古日付"]);

                }

                if (dtsltdatanum.Rows[0]["総データ数"] != DBNull.Value)
                {

                    drTrn.収録データ数 = Convert.ToInt32(dtsltdatanum.Rows[0]["総データ数"]);
                }
                // tr being empty means drTrn was created above and has not been added yet.
                if (tr.Length <= 0)
                {
                    tbtrn.Add送信器設定Row(drTrn);
                }

                dtTrn.Update(tbtrn);

            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UpdateTransmitterData", ex);
            }
            finally
            {
                if (dtTrn.Connection.State == ConnectionState.Open)
                {
                    dtTrn.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Sets only 単位2 for one transmitter, creating its settings row with defaults first if none
        /// exists; errors are logged and swallowed.
        /// </summary>
        public void UpdateTransmitterUnit(int id, string unit)
        {
            dsLogDataTableAdapters.送信器設定TableAdapter dtTrn = new dsLogDataTableAdapters.送信器設定TableAdapter();

            try
            {
                
                SqlConnection conn = new SqlConnection();

                conn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);

                dtTrn.Connection = conn;

                dsLogData.送信器設定DataTable tbtrn = dtTrn.GetDataByID(id);

                dsLogData.送信器設定Row drtrn; 
                
                if (tbtrn.Rows.Count > 0)
                {
                    drtrn = (dsLogData.送信器設定Row)tbtrn.Rows[0];
                    
                }
                else {
                   drtrn = tbtrn.New送信器設定Row();
                    drtrn.送信器ID = id;
                    drtrn.送信器名称 = string.Empty;
                    drtrn.グループ番号 = 1;
                    drtrn.収録データ数 = 0;
                    tbtrn.Add送信器設定Row(drtrn);
                }

                // The new row is already added to tbtrn, so this assignment is stored in the same
                // insert.
                drtrn.単位2 = unit;
                dtTrn.Update(tbtrn);
            }

            catch (Exception ex)
            {
                m_debug.DebugLog("UpdateTransmitterData", ex);
            }

            finally
            {
                if (dtTrn.Connection.State == ConnectionState.Open)
                {
                    dtTrn.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Reloads the shared m_data.PC.TbTrn from the database and adds a default row for each
        /// given transmitter ID that it lacks, then saves the table.
        /// </summary>
        public void CheckTransmitterData(TransmitterData[] transmitter)
        {
            dsLogDataTableAdapters.送信器設定TableAdapter dtTrn = new dsLogDataTableAdapters.送信器設定TableAdapter();
            dsLogData.送信器設定Row[] tr = null;

            try
            {
                SqlConnection conn = new SqlConnection();

                conn.ConnectionString = ConnectionSQLServer();

                dtTrn.Connection = conn;

                // This replaces the shared table, so other code reading m_data.PC.TbTrn sees the
                // reloaded rows plus any defaults added below.
                m_data.PC.TbTrn = dtTrn.GetData();

                for (int i = 0; i < transmitter.Length; i++)
                {
                    tr = (dsLogData.送信器設定Row[])m_data.PC.TbTrn.Select("送信器ID = '" + transmitter[i].ID.ToString() + "'");

                    // A duplicate ID in the array is added only once, because the Select runs
                    // against the table that already holds rows added earlier in the loop.
                    if (tr.Length <= 0) {
                        dsLogData.送信器設定Row dr = m_data.PC.TbTrn.New送信器設定Row();


                        dr.送信器ID = transmitter[i].ID;
                        dr.送信器名称 = string.Empty;
                        dr.単位1 = string.Empty;
                        dr.単位2 = string.Empty;
                        dr.グループ番号 = 1;
                        dr.収録間隔 = 0;
                        dr.収録データ数 = 0;
                        dr.小数点位置1 = 1;
                        dr.小数点位置2 = 1;
                        m_data.PC.TbTrn.Add送信器設定Row(dr);
                    }
                }

                dtTrn.Update(m_data.PC.TbTrn);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("CheckTransmitterData", ex);
            }
            finally
            {
                if (dtTrn.Connection.State == ConnectionState.Open)
                {
                    dtTrn.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Convenience overload that discards the error message.
        /// </summary>
        public dsLogData.送信器設定DataTable ReadTransmitterData()
        {
            string strerr = string.Empty;
            return ReadTransmitterData(ref strerr);
        }


        /// <summary>
        /// Reads all 送信器設定 rows with the longer settings timeout; on failure the message is
        /// returned in strerr and the table comes back empty.
        /// </summary>
        public dsLogData.送信器設定DataTable ReadTransmitterData(ref string strerr)
        {
            dsLogDataTableAdapters.送信器設定TableAdapter dtTrn = new dsLogDataTableAdapters.送信器設定TableAdapter();
            dsLogData.送信器設定DataTable tbtrn = new dsLogData.送信器設定DataTable();

            try
            {
                SqlConnection conn = new SqlConnection();

                conn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
                dtTrn.ChangeTimeout(m_dbtimeout.ndbSettingTimeOut);

                dtTrn.Connection = conn;
                tbtrn = dtTrn.GetData();
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ReadTransmitterData", ex);
                strerr = ex.Message;
            }

            finally
            {
                if (dtTrn.Connection.State == ConnectionState.Open)
                {
                    dtTrn.Connection.Close();
                }
            }

            return tbtrn;
        }

        /// <summary>
        /// The tbTrn argument is replaced by a fresh read, and that copy is passed to
        /// UpdateAllTransmitterData, which recalculates and saves it.
        /// </summary>
        public void UpdateAllTransmitterDataNumUnit(dsLogData.送信器設定DataTable tbTrn)
        {
            dsLogDataTableAdapters.送信器設定TableAdapter dtTrn = new dsLogDataTableAdapters.送信器設定TableAdapter();
            SqlConnection conn = new SqlConnection();

            try
            {
                conn.ConnectionString = ConnectionSQLServer();
                dtTrn.Connection = conn;

                tbTrn = dtTrn.GetData();

                // The adapter used for the read is disposed before the recalculation, which uses
                // its own adapter.
                dtTrn.Dispose();

                UpdateAllTransmitterData(tbTrn);
                

            }

            catch (Exception ex)
            {
                m_debug.DebugLog("UpdateTransmitterDataNumUnit", ex);
            }
        }

        /// <summary>
        /// Returns all 予備送信器 rows, or an empty table when the read fails; the error is only logged.
        /// </summary>
        public dsLogData.予備送信器DataTable ReadUnRegTransmitterData()
        {
            dsLogDataTableAdapters.予備送信器TableAdapter dtUnRegTrn = new dsLogDataTableAdapters.予備送信器TableAdapter();
            dsLogData.予備送信器DataTable tbTrn = new dsLogData.予備送信器DataTable();

            try
            {
                SqlConnection conn = new SqlConnection();

                conn.ConnectionString = ConnectionSQLServer();

                dtUnRegTrn.Connection = conn;

                tbTrn = dtUnRegTrn.GetData();

            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ReadUnRegTransmitterData", ex);
            }

            finally
            {
                if (dtUnRegTrn.Connection.State == ConnectionState.Open)
                {
                    dtUnRegTrn.Connection.Close();
                }
            }

            return tbTrn;
        }
        
        //未登録送信機情報クエリ(Query1)InsertRow
        public void InsertUnRegTransmitterData(int id)
        {
            dsLogDataTableAdapters.予備送信器TableAdapter dtUnRegTrn = new dsLogDataTableAdapters.予備送信器TableAdapter();
            dsLogData.予備送信器DataTable dtbl = new dsLogData.予備送信器DataTable();

            try
            {
                SqlConnection conn = new SqlConnection();

                conn.ConnectionString = ConnectionSQLServer();

                dtUnRegTrn.Connection = conn;

                //IDが無ければ挿入する
                dsLogData.予備送信器DataTable tbTrn = dtUnRegTrn.GetDataByID(id);

                // The lookup only tests for existence; the row to insert goes into the separate
                // empty table dtbl.
                if (tbTrn.Rows.Count <= 0)
                {

                    dsLogData.予備送信器Row rw = dtbl.New予備送信器Row();

                    rw.送信器ID = id;

                    dtbl.Add予備送信器Row(rw);
                }

                // dtbl has a row only when the ID was missing, so an existing ID causes no write.
                if (dtbl.Rows.Count > 0)
                {
                    dtUnRegTrn.Update(dtbl);
                }

            }
            catch (Exception ex)
            {
                m_debug.DebugLog("InsertUnRegTransmitterData", ex);
            }
            finally
            {
                if (dtUnRegTrn.Connection.State == ConnectionState.Open)
                {
                    dtUnRegTrn.Connection.Close();
                }
            }
        }

        //未登録送信機情報クエリ(Query1)DeleteQuery
        public bool DeleteUnRegTransmitter()
        {
            dsLogDataTableAdapters.予備送信器TableAdapter dtUnRegTrn = new dsLogDataTableAdapters.予備送信器TableAdapter();

            try
            {
                SqlConnection conn = new SqlConnection();

                conn.ConnectionString = ConnectionSQLServer();

                dtUnRegTrn.Connection = conn;

                // Runs the adapter's parameterless DeleteQuery; the result is true unless it
                // throws.
                dtUnRegTrn.DeleteQuery();
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("DeleteUnRegTransmitter", ex);
                // false tells the caller the delete failed; the details go only to the debug log.
                return false;
            }
            finally
            {
                if (dtUnRegTrn.Connection.State == ConnectionState.Open)
                {
                    dtUnRegTrn.Connection.Close();
                }
            }

            return true;
        }
    }
}
