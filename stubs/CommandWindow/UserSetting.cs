/*
 * Stand-in for the class UserSetting (window settings kept as XML by XmlUtility) of the utility
 * library that frmCommand (ComMDTCPIP's Modbus trace window, taken over from another program) was
 * written against; written from frmCommand's calls. Only the trace window's location and size.
 * The initial values are the defaults used while no settings file exists.
 */
using System.Drawing;

namespace ccUtility.XmlUtility
{
    public class UserSetting
    {
        public Point frmComLocation = new Point(100, 100);
        public Size frmComSize = new Size(600, 400);
    }
}
