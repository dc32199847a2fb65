/*
 * Constants for Modbus data; most are codes near the limits of the signed 16-bit range that flag
 * an unusable reading.
 */
namespace AnalysisMD
{
    public static class ModbusCommand
    {
        public const int MaxOverflow = 0x7FFF;  // オーバーフロー
        public const int BurnOut = 0x7FFE;  // バーンアウト
        public const int RJError = 0x7FFD;  // RJエラー
        public const int CulcError = 0x7FFC;  // 演算エラー
        public const int DataLoss = 0x7FFB;  // データ欠測
        public const int DummyData = 0x8003;  // ダミーデータ
        public const int MinOverflow = 0x8001;  // マイナスオーバーフロー
        public const float AddOverflow = 50001;
        /// <summary>
        /// 0x10000 is 65536, one past the largest 16-bit value, so it fits no single 16-bit
        /// register.
        /// </summary>
        public const int SpaceData = 0x10000;

        public const int RECEIVER_1 = 0xFE;
    }
}
