/*
 * Holds one alarm-mail destination: a send flag, the address, one flag for each of twelve groups,
 * and a log-loss mail flag. ReceiverData keeps five of these.
 */
namespace AnalysisMD
{
    /// <summary>
    /// 警報メール先設定
    /// </summary>
	public class MailSetting
	{
		private bool m_isSendAddress = false;
		private string m_sendAddress = string.Empty;
		private bool[] m_isgroup = new bool[12];
		private bool m_isLossLogDataMail = false;
		public bool IsSendAddress
		{
			get { return m_isSendAddress; }
			set { m_isSendAddress = value; }
		}
		public string SendAddress
		{	
			get { return m_sendAddress; }
			set { m_sendAddress = value; }
		}
		public bool[] IsGroup
		{
			get { return m_isgroup; }
			set { m_isgroup= value; }
		}
		public bool IsLossLogDataMail
		{
			get { return m_isLossLogDataMail; }
			set { m_isLossLogDataMail = value; }
		}

		public MailSetting()
		{
		}

		/// <summary>
		/// 自身のコピーを生成する
		/// </summary>
		/// <returns>生成した新しい MailSetting インスタンス</returns>
		public MailSetting Clone()
		{
			MailSetting copy = (MailSetting)this.MemberwiseClone();
			if (m_isgroup != null)
				copy.m_isgroup = (bool[])m_isgroup.Clone();
			return copy;
		}
	}
}
