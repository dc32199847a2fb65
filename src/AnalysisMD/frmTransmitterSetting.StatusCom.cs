/*
 * Defines a private int-backed set of communication states, numbered consecutively from zero, for
 * use within this partial form class.
 */
namespace AnalysisMD
{
    public partial class frmTransmitterSetting : AnalysisMD.ctl.ChildForm
    {
        /// <summary>
        /// 통신 상태 Code
        /// </summary>
        private enum StatusCom : int
        {
            /// <summary>
            /// Being zero, this is the value any unassigned StatusCom field takes by default.
            /// </summary>
            COMMUNICATION   = 0,
            COMTIMEOUT      = 1,
            WAIT            = 2,
            READ            = 3,
            WRITE           = 4,
            COMERROR        = 5,
            CANCEL          = 6,
        }
    }
}
