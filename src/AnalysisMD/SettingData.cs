/*
 * Stores the viewer's settings as encrypted values in one INI-style file, MD8ViwerEth.enc, inside
 * the folder given by PCData.DEFAULT_SETTINGPATH. Each Write method encrypts every value with
 * clsCommonKey.EncryptString and DECRYPTPASSWARD, then stores it through clsIni under a short
 * section and key. The matching Read method reads the same section and key, decrypts the text and
 * converts it back to its type. The sections "st", "gr", "gp" and "so" all share that one file,
 * and its path is the only state the methods share. Most Read methods substitute defaults for keys
 * that come back empty; text that fails to convert throws, except in ReadDBTimeOut and ReadScreen,
 * which catch the exception.
 */
using System;
using System.IO;
using System.Data;
using System.Data.OleDb;
using AnalysisMD.ds;

namespace AnalysisMD
{
	/// <summary>
	/// SettingData の概要の説明です。
	/// </summary>
    internal class SettingData
	{
        #region 定数定義

        public const string NODE_WIDTH = "0123456789012345678901234567";
        private const byte DECRYPTIONCODE = 0xE0;
        /// <summary>
        /// Key text passed to every EncryptString and DecryptString call in this class, so all
        /// reads and writes of the file use the same value.
        /// </summary>
        public const string DECRYPTPASSWARD = "YOUR_SETTINGS_PASSWORD";

        #endregion

        /// <summary>
        /// Folder that holds the settings file; FolderCheck creates it.
        /// </summary>
        private string m_rootpath = string.Empty;
		private string m_localpath = string.Empty;
		private string m_ini_path = string.Empty;
		private string m_summarypath = string.Empty;
        /// <summary>
        /// Full path of the encrypted settings file; every read, write and delete in this class
        /// targets it.
        /// </summary>
        private string m_iniviwer_path = string.Empty;

		/// <summary>
		/// A single clsIni instance is reused for all sections; each call passes the file path
		/// explicitly.
		/// </summary>
		private clsIni m_ini = new clsIni();

        #region コンストラクタ/デストラクタ

        /// <summary>
        /// Changes the process-wide current directory to the entry assembly's folder, so relative
        /// paths used afterwards, here or elsewhere in the process, resolve there.
        /// </summary>
        public SettingData()
		{
			// 実行ファイルのフルパス取得
			System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetEntryAssembly();
			// 現在のディレクトリを実行ファイルのフォルダに変更
			System.Environment.CurrentDirectory = System.IO.Path.GetDirectoryName(myAssembly.Location);
			// PCData is created here only to read DEFAULT_SETTINGPATH.
			PCData pc = new PCData();
			m_rootpath = @"./JALVALOR";
			// The root folder comes from PCData.DEFAULT_SETTINGPATH, replacing the value assigned
			// just before; a relative path resolves against the directory set above.
			m_rootpath = pc.DEFAULT_SETTINGPATH;

            // Only the file path is built here; the folder is not created until FolderCheck runs.
            m_iniviwer_path = m_rootpath + "/MD8ViwerEth.enc";
		}
		#endregion

		#region ファイルの削除

		/// <summary>
		/// Deletes the whole file, so the database name, graph, timeout, screen, alarm and sound
		/// settings are all removed together. If the file is already gone, nothing happens.
		/// </summary>
		public void EncFileDelete()
		{
			if( File.Exists(m_iniviwer_path)) File.Delete(m_iniviwer_path);
		}

        #endregion

        #region フォルダ作成
        /// <summary>
        /// Folder Create & Check
        /// </summary>
        public void FolderCheck()
        {
            // Creates the root folder when it is missing; Directory.CreateDirectory also creates
            // any missing parent folders.
            if (Directory.Exists(m_rootpath) == false)
            {
                Directory.CreateDirectory(m_rootpath);
            }
        }

        #endregion

        #region 各ファイルの読み書き

        #region 基本設定

        /// <summary>
        /// Stores the database name under section "st", key "db", the same section that holds the
        /// timeout and alarm keys.
        /// </summary>
        public void WriteSettingData(string databasename)
        {
            clsCommonKey cck = new clsCommonKey();
            m_ini.Write("st", "db", cck.EncryptString(databasename, SettingData.DECRYPTPASSWARD), m_iniviwer_path);
        }

        /// <summary>
        /// Returns the decrypted "db" value as it is, with no default and no check, so callers get
        /// whatever DecryptString yields when the key is missing.
        /// </summary>
        public string ReadSettingData()
        {
            string strResult = string.Empty;
            clsCommonKey cck = new clsCommonKey();

            strResult = cck.DecryptString(m_ini.Read("st", "db", m_iniviwer_path), SettingData.DECRYPTPASSWARD);

            return strResult;
        }

        #endregion

        #region トレンドグラフ設定

        /// <summary>
        /// Writes 19 keys to section "gr", one per GraphData property. Booleans and numbers are
        /// stored through ToString, so a boolean becomes "True" or "False", which Convert.ToBoolean
        /// in ReadGraphData accepts.
        /// </summary>
        public void WriteGraphData(GraphData graph)
        {
            clsCommonKey cck = new clsCommonKey();
            // Dates are written in the fixed pattern "yyyy/MM/dd HH:mm:ss" and read back with
            // Convert.ToDateTime.
            m_ini.Write("gr", "sd", cck.EncryptString(graph.StartDate.ToString("yyyy/MM/dd HH:mm:ss"), SettingData.DECRYPTPASSWARD), m_iniviwer_path);
            m_ini.Write("gr", "ed", cck.EncryptString(graph.EndDate.ToString("yyyy/MM/dd HH:mm:ss"), SettingData.DECRYPTPASSWARD), m_iniviwer_path);
            m_ini.Write("gr", "pl", cck.EncryptString(graph.IsPlot.ToString(), SettingData.DECRYPTPASSWARD), m_iniviwer_path);
            m_ini.Write("gr", "Mea1", cck.EncryptString(graph.Measurement1, SettingData.DECRYPTPASSWARD), m_iniviwer_path);
            m_ini.Write("gr", "Ar1", cck.EncryptString(graph.AutoRange1.ToString(), SettingData.DECRYPTPASSWARD), m_iniviwer_path);
            m_ini.Write("gr", "Mx1", cck.EncryptString(graph.Max1.ToString(), SettingData.DECRYPTPASSWARD), m_iniviwer_path);
            m_ini.Write("gr", "Mn1", cck.EncryptString(graph.Min1.ToString(), SettingData.DECRYPTPASSWARD), m_iniviwer_path);
            m_ini.Write("gr", "Sl1", cck.EncryptString(graph.IsStandardLineStart1.ToString(), SettingData.DECRYPTPASSWARD), m_iniviwer_path);
            m_ini.Write("gr", "Sl1_1", cck.EncryptString(graph.StandardLineStart1_1.ToString(), SettingData.DECRYPTPASSWARD), m_iniviwer_path);
            m_ini.Write("gr", "Sl1_2", cck.EncryptString(graph.StandardLineStart1_2.ToString(), SettingData.DECRYPTPASSWARD), m_iniviwer_path);
            m_ini.Write("gr", "On1", cck.EncryptString(graph.IsOverNum1.ToString(), SettingData.DECRYPTPASSWARD), m_iniviwer_path);
            m_ini.Write("gr", "Mea2", cck.EncryptString(graph.Measurement2, SettingData.DECRYPTPASSWARD), m_iniviwer_path);
            m_ini.Write("gr", "Ar2", cck.EncryptString(graph.AutoRange2.ToString(), SettingData.DECRYPTPASSWARD), m_iniviwer_path);
            m_ini.Write("gr", "Mx2", cck.EncryptString(graph.Max2.ToString(), SettingData.DECRYPTPASSWARD), m_iniviwer_path);
            m_ini.Write("gr", "Mn2", cck.EncryptString(graph.Min2.ToString(), SettingData.DECRYPTPASSWARD), m_iniviwer_path);
            m_ini.Write("gr", "Sl2", cck.EncryptString(graph.IsStandardLineStart2.ToString(), SettingData.DECRYPTPASSWARD), m_iniviwer_path);
            m_ini.Write("gr", "Sl2_1", cck.EncryptString(graph.StandardLineStart2_1.ToString(), SettingData.DECRYPTPASSWARD), m_iniviwer_path);
            m_ini.Write("gr", "Sl2_2", cck.EncryptString(graph.StandardLineStart2_2.ToString(), SettingData.DECRYPTPASSWARD), m_iniviwer_path);
            m_ini.Write("gr", "On2", cck.EncryptString(graph.IsOverNum2.ToString(), SettingData.DECRYPTPASSWARD), m_iniviwer_path);
            
        }

        /// <summary>
        /// Rebuilds a GraphData from section "gr". IsData starts true and is set false whenever a
        /// checked key comes back empty, so callers can tell a complete saved graph from a partial
        /// or missing one. Properties whose key is empty keep the value that new GraphData() gave
        /// them.
        /// </summary>
        public GraphData ReadGraphData()
        {
            string strResult = string.Empty;
            clsCommonKey cck = new clsCommonKey();

            GraphData gd = new GraphData();
            string str = string.Empty;

            gd.IsData = true;
            str = cck.DecryptString(m_ini.Read("gr", "sd", m_iniviwer_path), SettingData.DECRYPTPASSWARD);
            if (str != string.Empty)
            {
                // This method has no try block, so text that does not parse as a date, boolean or
                // double throws to the caller, and the partly filled GraphData is not returned.
                gd.StartDate = System.Convert.ToDateTime(str);
            }
            else
            {
                gd.IsData = false;
            }

            str = cck.DecryptString(m_ini.Read("gr", "ed", m_iniviwer_path), SettingData.DECRYPTPASSWARD);
            if (str != string.Empty)
            {
                gd.EndDate = System.Convert.ToDateTime(str);
            }
            else
            {
                gd.IsData = false;
            }

            str = cck.DecryptString(m_ini.Read("gr", "pl", m_iniviwer_path), SettingData.DECRYPTPASSWARD);
            if (str != string.Empty)
            {
                gd.IsPlot = System.Convert.ToBoolean(str);
            }
            else
            {
                gd.IsData = false;
            }
            str = cck.DecryptString(m_ini.Read("gr", "Mea1", m_iniviwer_path), SettingData.DECRYPTPASSWARD);
            if (str != string.Empty)
            {
                gd.Measurement1 = str;
            }
            else
            {
                gd.IsData = false;
            }

            // Ar1, Mn2 and Sl2_2 are the only keys whose absence leaves IsData unchanged, so a
            // file missing only those keys still counts as complete.
            str = cck.DecryptString(m_ini.Read("gr", "Ar1", m_iniviwer_path), SettingData.DECRYPTPASSWARD);
            if (str != string.Empty)
            {
                gd.AutoRange1 = System.Convert.ToBoolean(str);
            }


            str = cck.DecryptString(m_ini.Read("gr", "Mx1", m_iniviwer_path), SettingData.DECRYPTPASSWARD);
            if (str != string.Empty)
            {
                gd.Max1 = System.Convert.ToDouble(str);
            }
            else
            {
                gd.IsData = false;
            }

            str = cck.DecryptString(m_ini.Read("gr", "Mn1", m_iniviwer_path), SettingData.DECRYPTPASSWARD);
            if (str != string.Empty)
            {
                gd.Min1 = System.Convert.ToDouble(str);
            }
            else
            {
                gd.IsData = false;
            }

            str = cck.DecryptString(m_ini.Read("gr", "Sl1", m_iniviwer_path), SettingData.DECRYPTPASSWARD);
            if (str != string.Empty)
            {
                gd.IsStandardLineStart1 = System.Convert.ToBoolean(str);
            }
            else
            {
                gd.IsData = false;
            }

            str = cck.DecryptString(m_ini.Read("gr", "Sl1_1", m_iniviwer_path), SettingData.DECRYPTPASSWARD);
            if (str != string.Empty)
            {
                gd.StandardLineStart1_1 = System.Convert.ToDouble(str);
            }
            else
            {
                gd.IsData = false;
            }

            str = cck.DecryptString(m_ini.Read("gr", "Sl1_2", m_iniviwer_path), SettingData.DECRYPTPASSWARD);
            if (str != string.Empty)
            {
                gd.StandardLineStart1_2 = System.Convert.ToDouble(str);
            }
            else
            {
                gd.IsData = false;
            }

            str = cck.DecryptString(m_ini.Read("gr", "On1", m_iniviwer_path), SettingData.DECRYPTPASSWARD);
            if (str != string.Empty)
            {
                gd.IsOverNum1 = System.Convert.ToBoolean(str);
            }
            else
            {
                gd.IsData = false;
            }

            str = cck.DecryptString(m_ini.Read("gr", "Mea2", m_iniviwer_path), SettingData.DECRYPTPASSWARD);
            if (str != string.Empty)
            {
                gd.Measurement2 = str;
            }
            else
            {
                gd.IsData = false;
            }

            str = cck.DecryptString(m_ini.Read("gr", "Ar2", m_iniviwer_path), SettingData.DECRYPTPASSWARD);
            if (str != string.Empty)
            {
                gd.AutoRange2 = System.Convert.ToBoolean(str);
            }
            else
            {
                gd.IsData = false;
            }

            str = cck.DecryptString(m_ini.Read("gr", "Mx2", m_iniviwer_path), SettingData.DECRYPTPASSWARD);
            if (str != string.Empty)
            {
                gd.Max2 = System.Convert.ToDouble(str);
            }
            else
            {
                gd.IsData = false;
            }

            str = cck.DecryptString(m_ini.Read("gr", "Mn2", m_iniviwer_path), SettingData.DECRYPTPASSWARD);
            if (str != string.Empty)
            {
                gd.Min2 = System.Convert.ToDouble(str);
            }
            str = cck.DecryptString(m_ini.Read("gr", "Sl2", m_iniviwer_path), SettingData.DECRYPTPASSWARD);
            if (str != string.Empty)
            {
                gd.IsStandardLineStart2 = System.Convert.ToBoolean(str);
            }
            else
            {
                gd.IsData = false;
            }

            str = cck.DecryptString(m_ini.Read("gr", "Sl2_1", m_iniviwer_path), SettingData.DECRYPTPASSWARD);
            if (str != string.Empty)
            {
                gd.StandardLineStart2_1 = System.Convert.ToDouble(str);
            }
            else
            {
                gd.IsData = false;
            }

            str = cck.DecryptString(m_ini.Read("gr", "Sl2_2", m_iniviwer_path), SettingData.DECRYPTPASSWARD);
            if (str != string.Empty)
            {
                gd.StandardLineStart2_2 = System.Convert.ToDouble(str);
            }

            str = cck.DecryptString(m_ini.Read("gr", "On2", m_iniviwer_path), SettingData.DECRYPTPASSWARD);
            if (str != string.Empty)
            {
                gd.IsOverNum2 = System.Convert.ToBoolean(str);
            }
            else
            {
                gd.IsData = false;
            }

            return gd;
        }

        #endregion

        #region DB接続設定

        /// <summary>
        /// Stores the five database timeouts under section "st" with keys "dst", "dsr", "dsw",
        /// "dse" and "dss".
        /// </summary>
        public void WriteDBTimeOut(DBTimeOut dbtimeout)
        {
            clsCommonKey cck = new clsCommonKey();
            m_ini.Write("st", "dst", cck.EncryptString(dbtimeout.ndbSettingTimeOut.ToString(), SettingData.DECRYPTPASSWARD), m_iniviwer_path);
            m_ini.Write("st", "dsr", cck.EncryptString(dbtimeout.ndbLogReadTimeOut.ToString(), SettingData.DECRYPTPASSWARD), m_iniviwer_path);
            m_ini.Write("st", "dsw", cck.EncryptString(dbtimeout.ndbLogWriteTimeOut.ToString(), SettingData.DECRYPTPASSWARD), m_iniviwer_path);
            m_ini.Write("st", "dse", cck.EncryptString(dbtimeout.ndbLogExtractionTimeOut.ToString(), SettingData.DECRYPTPASSWARD), m_iniviwer_path);
            m_ini.Write("st", "dss", cck.EncryptString(dbtimeout.ndbSummaryTimeOut.ToString(), SettingData.DECRYPTPASSWARD), m_iniviwer_path);
        }
        /// <summary>
        /// Returns timeouts for setting, log read, log write, log extraction and summary. The
        /// defaults are 10, 20, 20, 20 and 10, and each is replaced by its key's value when that
        /// key is present and parses.
        /// </summary>
        public DBTimeOut ReadDBTimeOut()
        {
            string strResult = string.Empty;
            clsCommonKey cck = new clsCommonKey();

            DBTimeOut dt = new DBTimeOut();
            // Any exception stops the remaining reads but is swallowed, so values parsed before it
            // are kept and later ones keep their defaults. Example: if "dsr" holds "abc", the
            // setting timeout is still taken from "dst", while log read, log write, log extraction
            // and summary stay at 20, 20, 20 and 10.
            try
            {
            string strSettingTimeOut = string.Empty;
            string strLogReadTimeOut = string.Empty;
            string strLogWriteTimeOut = string.Empty;
            string strLogExtractionTimeOut = string.Empty;
            string strSummaryTimeOut = string.Empty;

                // Defaults are set before any file access, so they are still in place if a read or
                // decryption throws.
                dt.ndbSettingTimeOut = 10;
                dt.ndbLogReadTimeOut = 20;
                dt.ndbLogWriteTimeOut = 20;
                dt.ndbLogExtractionTimeOut = 20;
                dt.ndbSummaryTimeOut = 10;

            strSettingTimeOut = cck.DecryptString(m_ini.Read("st", "dst", m_iniviwer_path), SettingData.DECRYPTPASSWARD);
            strLogReadTimeOut = cck.DecryptString(m_ini.Read("st", "dsr", m_iniviwer_path), SettingData.DECRYPTPASSWARD);
            strLogWriteTimeOut = cck.DecryptString(m_ini.Read("st", "dsw", m_iniviwer_path), SettingData.DECRYPTPASSWARD);
            strLogExtractionTimeOut = cck.DecryptString(m_ini.Read("st", "dse", m_iniviwer_path), SettingData.DECRYPTPASSWARD);
            strSummaryTimeOut = cck.DecryptString(m_ini.Read("st", "dss", m_iniviwer_path), SettingData.DECRYPTPASSWARD);

            // The value that is converted comes from a second Read and DecryptString of the same
            // key, passed to Convert.ToInt32.
            if (strSettingTimeOut != string.Empty)
            {
                dt.ndbSettingTimeOut = Convert.ToInt32(cck.DecryptString(m_ini.Read("st", "dst", m_iniviwer_path), SettingData.DECRYPTPASSWARD));
            }
            if (strLogReadTimeOut != string.Empty)
            {
                dt.ndbLogReadTimeOut = Convert.ToInt32(cck.DecryptString(m_ini.Read("st", "dsr", m_iniviwer_path), SettingData.DECRYPTPASSWARD));
            }
            if (strLogWriteTimeOut != string.Empty)
            {
                dt.ndbLogWriteTimeOut = Convert.ToInt32(cck.DecryptString(m_ini.Read("st", "dsw", m_iniviwer_path), SettingData.DECRYPTPASSWARD));
            }
            if (strLogExtractionTimeOut != string.Empty)
            {
                dt.ndbLogExtractionTimeOut = Convert.ToInt32(cck.DecryptString(m_ini.Read("st", "dse", m_iniviwer_path), SettingData.DECRYPTPASSWARD));
            }
            if (strSummaryTimeOut != string.Empty)
            {
                dt.ndbSummaryTimeOut = Convert.ToInt32(cck.DecryptString(m_ini.Read("st", "dss", m_iniviwer_path), SettingData.DECRYPTPASSWARD));
            }
            }
            catch (System.Exception)
            {
            }

            return dt;
        }

        #endregion

        #region 前回画面情報

        /// <summary>
        /// Returns a table with two rows in fixed order: first the row read from keys "cs", "csn"
        /// and "csr", then the row from "gr", "grn" and "grr". Empty keys fall back to the screen
        /// names shown, group 4095 and receiver 63.
        /// </summary>
        public dsLogData.画面設定DataTable ReadScreen()
        {
            string strResult = string.Empty;
            clsCommonKey cck = new clsCommonKey();

            dsLogData.画面設定DataTable dbs = new dsLogData.画面設定DataTable();
            dsLogData.画面設定Row dbr;
            string str = string.Empty;
            // Exceptions are swallowed. A row is added only after all three of its fields are set,
            // so a conversion failure in the first row leaves the table empty, and a failure in
            // the second row leaves only the first row.
            try
            {
                dbr = dbs.New画面設定Row();

                str = cck.DecryptString(m_ini.Read("gp", "cs", m_iniviwer_path), SettingData.DECRYPTPASSWARD);
                if (str != string.Empty)
                {
                    dbr.画面名称 = str;
                }
                else
                {
                    dbr.画面名称 = "CSV出力";
                }

                str = cck.DecryptString(m_ini.Read("gp", "csn", m_iniviwer_path), SettingData.DECRYPTPASSWARD);
                if (str != string.Empty)
                {
                    dbr.グループ = System.Convert.ToInt32(str);
                }
                else
                {
                    dbr.グループ = 4095;
                }

                str = cck.DecryptString(m_ini.Read("gp", "csr", m_iniviwer_path), SettingData.DECRYPTPASSWARD);
                if (str != string.Empty)
                {
                    dbr.受信器 = System.Convert.ToInt32(str);
                }
                else
                {
                    dbr.受信器 = 63;
                }

                dbs.Add画面設定Row(dbr);

                dbr = dbs.New画面設定Row();

                str = cck.DecryptString(m_ini.Read("gp", "gr", m_iniviwer_path), SettingData.DECRYPTPASSWARD);
                if (str != string.Empty)
                {
                    dbr.画面名称 = str;
                }
                else
                {
                    dbr.画面名称 = "トレンドグラフ設定";
                }

                str = cck.DecryptString(m_ini.Read("gp", "grn", m_iniviwer_path), SettingData.DECRYPTPASSWARD);
                if (str != string.Empty)
                {
                    dbr.グループ = System.Convert.ToInt32(str);
                }
                else
                {
                    dbr.グループ = 4095;
                }

                str = cck.DecryptString(m_ini.Read("gp", "grr", m_iniviwer_path), SettingData.DECRYPTPASSWARD);
                if (str != string.Empty)
                {
                    dbr.受信器 = System.Convert.ToInt32(str);
                }
                else
                {
                    dbr.受信器 = 63;
                }

                dbs.Add画面設定Row(dbr);
            }
            catch (System.Exception)
            {
            }
            return dbs;
        }
        /// <summary>
        /// Saves at most the first two rows. A row whose 画面名称 is exactly "CSV出力" goes to keys "cs",
        /// "csn" and "csr"; any other row goes to "gr", "grn" and "grr". Row order therefore does
        /// not matter, but if both rows are of the same kind the second one overwrites the first.
        /// </summary>
        public void WriteScreen(dsLogData.画面設定DataTable dbs)
        {
            clsCommonKey cck = new clsCommonKey();

            // An empty table writes nothing, and rows after index 1 are never written.
            dsLogData.画面設定Row[] dbr = (dsLogData.画面設定Row[])dbs.Select();
            if (dbr.Length > 0)
            {
                if (dbr[0].画面名称 == "CSV出力")
                {
                    m_ini.Write("gp", "cs", cck.EncryptString(dbr[0].画面名称, SettingData.DECRYPTPASSWARD), m_iniviwer_path);
                    m_ini.Write("gp", "csn", cck.EncryptString(dbr[0].グループ.ToString(), SettingData.DECRYPTPASSWARD), m_iniviwer_path);
                    m_ini.Write("gp", "csr", cck.EncryptString(dbr[0].受信器.ToString(), SettingData.DECRYPTPASSWARD), m_iniviwer_path);

                }
                else
                {
                    m_ini.Write("gp", "gr", cck.EncryptString(dbr[0].画面名称, SettingData.DECRYPTPASSWARD), m_iniviwer_path);
                    m_ini.Write("gp", "grn", cck.EncryptString(dbr[0].グループ.ToString(), SettingData.DECRYPTPASSWARD), m_iniviwer_path);
                    m_ini.Write("gp", "grr", cck.EncryptString(dbr[0].受信器.ToString(), SettingData.DECRYPTPASSWARD), m_iniviwer_path);
                }
            }
            if (dbr.Length > 1)
            {
                if (dbr[1].画面名称 == "CSV出力")
                {
                    m_ini.Write("gp", "cs", cck.EncryptString(dbr[1].画面名称, SettingData.DECRYPTPASSWARD), m_iniviwer_path);
                    m_ini.Write("gp", "csn", cck.EncryptString(dbr[1].グループ.ToString(), SettingData.DECRYPTPASSWARD), m_iniviwer_path);
                    m_ini.Write("gp", "csr", cck.EncryptString(dbr[1].受信器.ToString(), SettingData.DECRYPTPASSWARD), m_iniviwer_path);

                }
                else
                {
                    m_ini.Write("gp", "gr", cck.EncryptString(dbr[1].画面名称, SettingData.DECRYPTPASSWARD), m_iniviwer_path);
                    m_ini.Write("gp", "grn", cck.EncryptString(dbr[1].グループ.ToString(), SettingData.DECRYPTPASSWARD), m_iniviwer_path);
                    m_ini.Write("gp", "grr", cck.EncryptString(dbr[1].受信器.ToString(), SettingData.DECRYPTPASSWARD), m_iniviwer_path);
                }
            }
        }

        #endregion

        #region 警報

        /// <summary>
        /// Stores the two alarm flags under section "st" as "True" or "False" text, in keys "alf"
        /// and "als".
        /// </summary>
        public void WriteAlarmSetting(PCData pc)
        {
            clsCommonKey cck = new clsCommonKey();
            m_ini.Write("st", "alf", cck.EncryptString(pc.IsWarningFlush.ToString(), SettingData.DECRYPTPASSWARD), m_iniviwer_path);
            m_ini.Write("st", "als", cck.EncryptString(pc.IsWarningSound.ToString(), SettingData.DECRYPTPASSWARD), m_iniviwer_path);
        }
        /// <summary>
        /// Returns a new PCData in which only IsWarningFlush and IsWarningSound are filled from the
        /// file, each false when its key is empty. All other PCData members keep their constructor
        /// values. Text that does not parse throws, since there is no try block.
        /// </summary>
        public PCData ReadAlarmSetting()
        {
            string strResult = string.Empty;
            clsCommonKey cck = new clsCommonKey();

            PCData pc = new PCData();

            strResult = cck.DecryptString(m_ini.Read("st", "alf", m_iniviwer_path), SettingData.DECRYPTPASSWARD);
            if (strResult != string.Empty)
            {
                pc.IsWarningFlush = System.Convert.ToBoolean(strResult);
            }
            else
            {
                pc.IsWarningFlush = false;
            }

            strResult = cck.DecryptString(m_ini.Read("st", "als", m_iniviwer_path), SettingData.DECRYPTPASSWARD);
            if (strResult != string.Empty)
            {
                pc.IsWarningSound = System.Convert.ToBoolean(strResult);
            }
            else
            {
                pc.IsWarningSound = false;
            }

            return pc;
        }

        #endregion

        #region バザー

        /// <summary>
        /// Stores the sound index, frequency and time under section "so", in keys "in", "fr" and
        /// "tm".
        /// </summary>
        public void WriteSound(Sound sound)
        {
            clsCommonKey cck = new clsCommonKey();
            m_ini.Write("so", "in", cck.EncryptString(sound.Index.ToString(), SettingData.DECRYPTPASSWARD), m_iniviwer_path);
            m_ini.Write("so", "fr", cck.EncryptString(sound.Frequency.ToString(), SettingData.DECRYPTPASSWARD), m_iniviwer_path);
            m_ini.Write("so", "tm", cck.EncryptString(sound.Time.ToString(), SettingData.DECRYPTPASSWARD), m_iniviwer_path);
        }
        /// <summary>
        /// Reads the sound settings back, using 0 for the index, 2500 for the frequency and 400 for
        /// the time when a key is empty. Non-numeric text makes Convert.ToInt32 throw to the
        /// caller.
        /// </summary>
        public Sound ReadSound()
        {
            string strResult = string.Empty;
            clsCommonKey cck = new clsCommonKey();

            Sound sc = new Sound();

            strResult = cck.DecryptString(m_ini.Read("so", "in", m_iniviwer_path), SettingData.DECRYPTPASSWARD);
            if (strResult != string.Empty)
            {
                sc.Index = System.Convert.ToInt32(strResult);
            }
            else
            {
                sc.Index = 0;
            }

            strResult = cck.DecryptString(m_ini.Read("so", "fr", m_iniviwer_path), SettingData.DECRYPTPASSWARD);
            if (strResult != string.Empty)
            {
                sc.Frequency = System.Convert.ToInt32(strResult);
            }
            else
            {
                sc.Frequency = 2500;
            }

            strResult = cck.DecryptString(m_ini.Read("so", "tm", m_iniviwer_path), SettingData.DECRYPTPASSWARD);
            if (strResult != string.Empty)
            {
                sc.Time = System.Convert.ToInt32(strResult);
            }
            else
            {
                sc.Time = 400;
            }

            return sc;
        }
        #endregion

        #endregion

    }
}
