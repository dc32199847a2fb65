/*
 * Stand-in for the class ccUtility.XmlUtility.XmlUtility of the utility library that frmCommand
 * (ComMDTCPIP's Modbus trace window, taken over from another program) was written against; written
 * from frmCommand's calls. It reads and writes the window settings (UserSetting) as XML at the path
 * given to the constructor.
 */
using System.IO;
using System.Xml.Serialization;

namespace ccUtility.XmlUtility
{
    public class XmlUtility
    {
        private string m_path;

        public XmlUtility(string path)
        {
            m_path = path;
        }

        /// <summary>
        /// 設定ファイルを読み込む（ファイルが無ければ既定値）
        /// </summary>
        public UserSetting GetSettingInfo()
        {
            if (!File.Exists(m_path))
            {
                return new UserSetting();
            }
            XmlSerializer xs = new XmlSerializer(typeof(UserSetting));
            using (StreamReader sr = new StreamReader(m_path))
            {
                return (UserSetting)xs.Deserialize(sr);
            }
        }

        /// <summary>
        /// 設定ファイルに書き込む
        /// </summary>
        public void SaveSettingInfo<T>(T setting)
        {
            XmlSerializer xs = new XmlSerializer(typeof(T));
            using (StreamWriter sw = new StreamWriter(m_path))
            {
                xs.Serialize(sw, setting);
            }
        }
    }
}
