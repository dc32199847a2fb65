/*
 * Transmitter type codes for the all-transmitter settings screen (frmTransmitterSettingAll). The
 * code is the type byte the receiver reports, bits 16 to 23 of the transmitter ID; bit 0x10 marks
 * the models with an alarm terminal block. Only the members the code uses are listed.
 * BIC1_3/BIC1H3 (5/0x15, scaling "V" channel) and RHTR2_3/RHTR2H3 (6/0x16, humidity decimal
 * place) are the codes frmTransmitterSetting tests as STYPE.VOLT/CH2_MA and STYPE.HT_8A_P/HT_8AR
 * (frmItiran the first pair too);
 * RH1_2/RHTR1_22 are the two-channel codes 0x02/0x22 of ucGraph.cs. The one-channel codes are
 * not known from the code: they are distinct codes that no known type uses.
 */
namespace AnalysisMD
{
    public enum TransmitterTypeItem
    {
        THERMO1 = 0x01,
        RH1_2 = 0x02,
        THERMO2 = 0x03,
        THERMO2_3 = 0x04,
        BIC1_3 = 0x05,
        RHTR2_3 = 0x06,
        THERMO2L3 = 0x07,
        THERMO2_2L = 0x08,
        DIR1_2 = 0x09,
        BIC1H3 = 0x15,
        RHTR2H3 = 0x16,
        RHTR1_22 = 0x22,
        THERMOTR2_22L = 0x28,
        DIRTR1_22 = 0x29,
    }
}
