using System;
using System.Text;
using System.Runtime.InteropServices;

namespace AnalysisMD
{
	/// <summary>
	/// 独自INIファイルを扱う関数群
	/// </summary>
	public class clsIni
	{
		#region Windows API
		/// <summary>
		/// INIファイルから文字列を読込む
		/// </summary>
		/// <param name="appName">セクション名</param>
		/// <param name="keyName">キー名</param>
		/// <param name="defaultstr">見つからなかった場合の返却値</param>
		/// <param name="returnedString">返却値</param>
		/// <param name="size">返却値の最大バイト数</param>
		/// <param name="fileName">INIファイル</param>
		/// <returns>返却値のバイト数</returns>
		[DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringA")]
		public static extern uint
			GetPrivateProfileStringByByteArray(
			string appName,
			string keyName,
			string defaultstr,
			byte[] returnedString,
			uint size,
			string fileName);
		/// <summary>
		/// INIファイルから文字列を読込む
		/// </summary>
		/// <param name="appName">セクション名</param>
		/// <param name="keyName">キー名</param>
		/// <param name="defaultstr">見つからなかった場合の返却値</param>
		/// <param name="returnedString">返却値</param>
		/// <param name="size">返却値の最大バイト数</param>
		/// <param name="fileName">INIファイル</param>
		/// <returns>返却値のバイト数</returns>
        [DllImport("KERNEL32.DLL", CharSet = CharSet.Auto)]
		public static extern int GetPrivateProfileString(
			string appName,
			string keyName,
			string defaultstr,
			System.Text.StringBuilder returnedString,
			int size,
			string fileName);

		/// <summary>
		/// INIファイルへ書込む
		/// </summary>
		/// <param name="appName">セクション名</param>
		/// <param name="keyName">キー名</param>
		/// <param name="defaultstr">書込む値</param>
		/// <param name="fileName">INIファイル</param>
		/// <returns>成功時は0以外</returns>
		[DllImport("KERNEL32.DLL")]
		public static extern int WritePrivateProfileString(
			string appName,
			string keyName,
			string defaultstr,
			string fileName);

        /// <summary>
        /// INIファイルから整数を読込む
        /// </summary>
        /// <param name="appName">セクション名</param>
        /// <param name="keyName">キー名</param>
        /// <param name="defaultint">見つからなかった場合の返却値</param>
        /// <param name="fileName">INIファイル</param>
        /// <returns>読み込んだ値</returns>
        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileInt", CharSet = CharSet.Auto)]
        public static extern int GetPrivateProfile(
            string appName,
            string keyName,
            int defaultint,
            string fileName);

        #endregion

        #region メンバ
		/// <summary>
		/// インストアファイル名
		/// </summary>
		private string m_strINIFileName;

		/// <summary>
		/// インストアファイル名
		/// </summary>
		private string m_strINIFilePath;

        #endregion

        #region プロパティ
		/// <summary>
		/// インストアファイル名
		/// </summary>
		public string INIFileName
		{
			get{return m_strINIFileName;}
			set{m_strINIFileName = value;}
		}

		/// <summary>
		/// インストアファイル名
		/// </summary>
		public string INIFilePath
		{
			get{return m_strINIFilePath;}
			set{m_strINIFilePath = value;}
        }
        #endregion

        #region メソッド

		/// <summary>
		/// ファイルから値取得
		/// </summary>
		/// <param name="strSectionName">セクション名</param>
		/// <param name="strKeyName">キー名</param>
		/// <returns>読み込んだ値</returns>
		public string Read(string strSectionName,string strKeyName, string iniPath)
		{
            //初期化
			string strValue=null;
			try
			{
				StringBuilder strBstrValue = new StringBuilder();
				strBstrValue.Capacity = 256;
				GetPrivateProfileString(strSectionName,strKeyName,string.Empty,strBstrValue, strBstrValue.Capacity, iniPath);

                //VB形式変換
				strValue= strBstrValue.ToString();
			}
			catch(Exception e)
			{
				strValue = null;
				System.Windows.Forms.MessageBox.Show(m_strINIFilePath+m_strINIFileName+"の読込みに失敗しました："+ e.Message, "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
			return strValue;
		}

		/// <summary>
		/// ファイルへ値書き視
		/// </summary>
		/// <param name="strSectionName">セクション名</param>
		/// <param name="strKeyName">キー名</param>
		/// <param name="strValue">格納値</param>
		public bool Write(string strSectionName,string strKeyName,string strValue, string iniPath)
		{
			bool Retu=false;
			try
			{
				Retu = WritePrivateProfileString(strSectionName,strKeyName,strValue,iniPath) != 0;
			}
			catch(Exception e)
			{
				Retu=false;
				System.Windows.Forms.MessageBox.Show(m_strINIFilePath+m_strINIFileName+"の書込みに失敗しました："+e.Message, "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
			return Retu;
		}

		/// <summary>
		/// INIファイルからセクションを読み込む
		/// </summary>
		/// <param name="section">読込むセクションの名前</param>
		/// <param name="iniPath">読み込むファイル</param>
		/// <returns>読み込んだキー名の配列、見つからなければnull</returns>
		public string[] GetKeys(string section, string iniPath)
		{
			byte[] bret = new byte[1024];
			uint len =
				GetPrivateProfileStringByByteArray(
				section, null, String.Empty,
				bret, (uint)bret.Length, iniPath);
			if (len == 0)
			{
				//見つからなかった場合
				return null;
			}
			else
			{
				//-1しているのは、戻り値のバイト数には、
				//最後の'\0'の分も含まれているから
				string ret = System.Text.Encoding.Default.GetString(bret, 0, (int)len - 1);
				return ret.Split('\0');
			}
		}

        #endregion
	}
}
