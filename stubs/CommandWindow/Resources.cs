/*
 * Stand-in for the resource class Properties.Resources of the program that frmCommand (ComMDTCPIP's
 * Modbus trace window) was taken over from; written from frmCommand's calls. LibraryProjectPath is
 * the folder handed to WDB.dB3: here the program's own folder.
 */
using System;

namespace MD8_Viewer_Eth7.Properties
{
    internal class Resources
    {
        internal static string LibraryProjectPath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }
    }
}
