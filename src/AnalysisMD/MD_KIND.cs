/*
 * Bits of the transmitter type byte. MDKIND_ALARMTOOL (0x10) marks the models with an alarm
 * terminal block, the bit frmTransmitterSetting.InputChecks.cs, .ChangeCheckAndScaling.cs and
 * frmTransmitterSettingAll.cs test as (Type & MDKIND_ALARMTOOL) == MDKIND_ALARMTOOL.
 */
namespace AnalysisMD
{
    public enum MD_KIND
    {
        MDKIND_ALARMTOOL = 0x10,
    }
}
