/*
 * Transmitter type codes for the transmitter settings screen (frmTransmitterSetting). The code is
 * the type byte of the transmitter ID (bits 16 to 23). CH2_MA_DISPLAY is 0x10, the alarm terminal
 * block bit, also tested as a flag (in frmTransmitterSetting.WriteAndDisplay.cs; see MD_KIND). VOLT and
 * CH2_MA are the scaling types 5 and 0x15, HT_8A_P and HT_8AR the humidity-decimal types 6 and
 * 0x16 (frmTransmitterSetting and frmItiran test them by name). The other
 * codes are not known from the code: distinct codes no known type uses, each *_DISPLAY_* member
 * being its partner with bit 0x10 set. Only the members the code uses are listed.
 */
namespace AnalysisMD
{
    public enum STYPE
    {
        V812 = 0x01,
        CH2_MA_MAD = 0x03,
        CH2_MA_MAD_DC = 0x04,
        VOLT = 0x05,
        HT_8A_P = 0x06,
        CH2_MA_MAD200 = 0x07,
        CH2_MA_MAD400 = 0x08,
        CH2_MA_DISPLAY = 0x10,
        CH2_MA_DISPLAY_MAD = 0x13,
        CH2_MA_DISPLAY_MAD_DC = 0x14,
        CH2_MA = 0x15,
        HT_8AR = 0x16,
        CH2_MA_DISPLAY_MAD200 = 0x17,
        CH2_MA_DISPLAY_MAD400 = 0x18,
    }
}
