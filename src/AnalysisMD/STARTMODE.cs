/*
 * Names the application's start-up modes.
 */
namespace AnalysisMD
{
    /// <summary>アプリケーション起動の</summary>
    public enum STARTMODE
    {
        /// <summary>
        /// Declared first, so it is value 0 and the default STARTMODE.
        /// </summary>
        Exist, 
        /// <summary>通常起動（他に起動しているプロセスがあったら終了）</summary>
        Normal, 
        /// <summary>復帰（最悪プロセスが多重に立ち上がる可能性がある）</summary>
        Restore 
    }

}
