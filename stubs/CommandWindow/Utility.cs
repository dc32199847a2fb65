/*
 * Stand-in for the static class Utility of the program that frmCommand (ComMDTCPIP's Modbus trace
 * window) was taken over from; written from frmCommand's calls. It holds the path of the window
 * settings file, the flag frmCommand sets on Load and on closing (whether command history goes to
 * the operation log) and the slot for the open trace window that frmCommand clears on closing.
 */
using System;
using System.IO;
using AnalysisMD;

namespace clsSODataset.Database
{
    public static class Utility
    {
        public static readonly string XML_FILE_PATH = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserSetting.xml");
        public static bool isWriteOperationLog = true;
        public static frmCommand m_frmCommand;
    }
}
