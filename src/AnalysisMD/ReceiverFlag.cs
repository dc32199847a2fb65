/*
 * Holds six receiver hardware and state flags, all false at construction, each behind a get/set
 * property with no validation.
 */
namespace AnalysisMD
{
    /// <summary>
    /// Each ReceiverData creates one of these, and ReceiverData.Clone shares it with the copy.
    /// </summary>
    public class ReceiverFlag
    {
        private bool m_isFlashError = false;
        private bool m_isEEpromAccsess = false;
        private bool m_isBattery = false;
        private bool m_isIsAlarmMail = false;
        private bool m_isOtherHardwareError = false;
        private bool m_isCRCError = false;
        public bool IsFlashError
        {
            get { return m_isFlashError; }
            set { m_isFlashError = value; }
        }
        public bool IsEEpromAccsess
        {
            get { return m_isEEpromAccsess; }
            set { m_isEEpromAccsess = value; }
        }
        public bool IsBattery
        {
            get { return m_isBattery; }
            set { m_isBattery = value; }
        }
        public bool IsAlarmMail
        {
            // IsAlarmMail reads and writes the field m_isIsAlarmMail.
            get { return m_isIsAlarmMail; }
            set { m_isIsAlarmMail = value; }
        }
        public bool IsOtherHardwareError
        {
            get { return m_isOtherHardwareError; }
            set { m_isOtherHardwareError = value; }
        }
        public bool IsCRCError
        {
            get { return m_isCRCError; }
            set { m_isCRCError = value; }
        }

		// ------------------------------------------
		//
        // コンストラクタ
		//
		// ------------------------------------------
		public ReceiverFlag()
		{
		}
    }
}
