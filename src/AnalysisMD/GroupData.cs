/*
 * Holds one group's display settings as plain get/set properties: a name defaulting to グループ1, a
 * color defaulting to RGB 255,224,192, a use flag, and the Reg and NoReg flags.
 */
using System.Drawing;

namespace AnalysisMD {
	public class GroupData{
		private string m_groupName = "グループ1";
		private Color m_groupColor;
		private bool m_groupUse;
		private bool m_reg = false;
		private bool m_noreg = false;

		public GroupData() {
			m_groupColor = Color.FromArgb(255,224,192);
		}

		public string GroupName {
			get { return m_groupName; }
			set { m_groupName = value; }
		}

		public Color GroupColor {
			get { return m_groupColor; }
			set { m_groupColor = value; }
		}

		public bool GroupUse {
			get { return m_groupUse; }
			set { m_groupUse = value; }
		}

		public bool Reg {
			get { return m_reg; }
			set { m_reg = value; }
		}
		public bool NoReg {
			get { return m_noreg; }
			set { m_noreg = value; }
		}
		/// <summary>
		/// A memberwise copy is enough here because every field is a string, a Color struct or a
		/// bool, so the copy shares nothing that can change.
		/// </summary>
		public GroupData Clone() {
			return (GroupData)this.MemberwiseClone();
		}
	}
}
