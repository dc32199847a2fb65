/*
 * Holder of the transmitter type codes that frmManualSaveDB (test-data generator) tests for
 * two-channel transmitters. The code is the type byte of the transmitter ID (bits 16 to 23).
 * FUTEKI_CALIB/FUTEKI_NOISE_CALIB are the scaling ("V") types 5 and 0x15; the others are the
 * two-channel humidity codes of ucGraph.cs (0x02, 0x12, 0x22) and of the humidity-decimal types
 * (6, 0x16); 0x26 for the last one is not known from the code.
 */
namespace AnalysisMD
{
    public class Transmitter
    {
        public enum TRANSMITTER_TYPE
        {
            FUTEKI_THP30_20CH = 0x02,
            FUTEKI_CALIB = 0x05,
            FUTEKI_TRG_FUNC_MODEL_HELIO_THP30_20CH = 0x06,
            FUTEKI_NOISE_HELIO_THP30_20CH = 0x12,
            FUTEKI_NOISE_CALIB = 0x15,
            FUTEKI_TRG_SNSR_EMISSION_HELIO_THP30_20CH = 0x16,
            HELIO_THP30_20CH_DELTA = 0x22,
            FUTEKI_TRG_FUNC_MODEL_SNSR_EMISSION_HELIO_THP30_20CH = 0x26,
        }
    }
}
