/*
 * UI strings looked up by key (frmReceiverSetting's change report). The texts are in the
 * resource Properties/Strings.resx, embedded as AnalysisMD.Properties.Strings.resources; a key
 * that is not there is returned as it is.
 */
using System.Resources;

namespace AnalysisMD
{
    public static class Strings
    {
        private static readonly ResourceManager m_resource =
            new ResourceManager("AnalysisMD.Properties.Strings", typeof(Strings).Assembly);

        public static string GetString(string key)
        {
            return m_resource.GetString(key) ?? key;
        }
    }
}
