/*
 * Stand-in for the class WDB.dB3 of the database library that frmCommand (ComMDTCPIP's Modbus trace
 * window, taken over from another program) was written against; written from frmCommand's calls.
 * frmCommand makes one with the program folder on Load, calls SetupConnect() and uses it for nothing
 * else. This program keeps no command history in a database, so there is nothing to connect to.
 */
namespace WDB
{
    public class dB3
    {
        public dB3(string projectPath)
        {
        }

        public void SetupConnect()
        {
        }
    }
}
