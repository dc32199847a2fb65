/*
 * Lets the user choose which of up to six receivers are shown on one screen, storing the choice as
 * a bit mask in the 受信器 column of the screen-settings row whose 画面名称 equals ScreenType. On load
 * the saved mask sets the check boxes bit by bit, and only as many boxes as there are Receivers
 * are enabled and labelled. On OK the mask is rebuilt from the boxes, the row is updated or added,
 * and the table is written and read back. ScreenType and Receivers must be set before the form
 * loads, since Load reads both.
 */
using System;
using System.Windows.Forms;
using AnalysisMD.ds;
using AnalysisMD.ctl;

namespace AnalysisMD {
	public partial class frmDisplaySettingReceiver : ChildForm {
		private string m_strScreenType = string.Empty;
		private ReceiverData[] m_Receivers;

		public string ScreenType {
			get { return m_strScreenType; }
			set { m_strScreenType = value; }
		}

		public ReceiverData[] Receivers {
			get { return m_Receivers; }
			set { m_Receivers = value; }
		}

		public frmDisplaySettingReceiver() {
			InitializeComponent();
		}
		private void frmDisplaySetting_Load(object sender, EventArgs e) {
			// 0x3F is binary 111111, so with no saved row all six receivers start checked.
			int receiver = 0x3F;

			dsLogData.画面設定Row[] dss = m_data.PC.TbScreenSetting.Select("画面名称 = '" + m_strScreenType + "'") as dsLogData.画面設定Row[];
			if (dss.Length > 0) {
				// データベースから設定値を読み出す
				receiver = dss[0].受信器;
			}

			CheckBox[] chkArray = { chkReceiver1, chkReceiver2, chkReceiver3,
								  chkReceiver4, chkReceiver5, chkReceiver6};
			for (int j = 0; j < chkArray.Length; j++) {
				// Boxes past the receiver count end unchecked whatever the saved bit says; with 4
				// receivers and mask 0x3F, boxes 5 and 6 are cleared.
				if (m_Receivers.Length >= (j + 1)) {
					chkArray[j].Checked = Convert.ToBoolean((receiver >> j) & 1);
				}
				else {
					chkArray[j].Checked = false;
				}
				// Every box is first disabled and blanked; the next loop re-enables and labels
				// only those that have a receiver, so unused boxes stay unchecked and their bits
				// stay 0 on OK.
				chkArray[j].Enabled = false;
				chkArray[j].Text = string.Empty;
			}

			for (int i = 0; i < m_Receivers.Length; i++) {
				chkArray[i].Enabled = true;
				chkArray[i].Text = p_MenuForm.ReceiverIDMessage(m_data.PC, m_Receivers[i]);
			}
		}

		private void btnOK_Click(object sender, EventArgs e) {
			CheckBox[] chkArray = { chkReceiver1, chkReceiver2, chkReceiver3,
								  chkReceiver4, chkReceiver5, chkReceiver6};
			int receiver = 0;
			for(int i=0; i<6 ; i++){				
				if(chkArray[i].Checked)
				{
					// Box i sets bit i; with boxes 1 and 3 checked the mask is 1 | 4 = 5.
					receiver |= Convert.ToInt32(Convert.ToByte(chkArray[i].Checked)<<i);
				}
			}

			dsLogData.画面設定DataTable tb = m_data.PC.TbScreenSetting;
			dsLogData.画面設定Row[] dss = tb.Select("画面名称 = '" + m_strScreenType + "'") as dsLogData.画面設定Row[];
			if (dss.Length > 0) {
				// 設定値を更新する
				dss[0].受信器 = receiver;
			}
			else {
				// 保存する
				dsLogData.画面設定Row rd = null;
				rd = tb.New画面設定Row();
				rd.画面名称 = m_strScreenType;
				rd.受信器 = receiver;
				rd.グループ = 0xFFF;
				tb.Add画面設定Row(rd);
			}

			// The table is written and then read back, so m_data.PC.TbScreenSetting matches what
			// the database now holds.
			LogDataDb db = new LogDataDb();
			db.UpdateScreenSetting(tb);
			m_data.PC.TbScreenSetting = db.ReadScreenSetting();
			DialogResult = DialogResult.OK;		
		}

		private void btnCancel_Click(object sender, EventArgs e) {
			DialogResult = DialogResult.Cancel;
		}
	}
}
