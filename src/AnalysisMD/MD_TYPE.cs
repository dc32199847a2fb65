/*
 * Transmitter type codes tested by the settings-change check (frmTransmitterSetting.ChangeCheckAndScaling.cs): TEMP and
 * TEMPHD are the humidity-decimal types 6 and 0x16, VOLT and VOLTHD the scaling types 5 and 0x15,
 * the codes frmTransmitterSetting.InputChecks.cs tests for the same settings as STYPE.HT_8A_P/HT_8AR
 * and STYPE.VOLT/CH2_MA.
 */
namespace AnalysisMD
{
    public enum MD_TYPE
    {
        VOLT = 0x05,
        TEMP = 0x06,
        VOLTHD = 0x15,
        TEMPHD = 0x16,
    }
}
