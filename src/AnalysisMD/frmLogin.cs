/*
 * Runs the login dialog. It fills the user list from m_data.PC.TbUser, checks the typed ID and
 * password against that table, and counts failed tries toward a lockout. On success it copies the
 * user's data into m_data.User, logs the login, saves the selected index and closes with OK. The
 * form refuses to close unless the result is OK or WndProc has seen the session ending.
 * UserLockCheck runs when the selected ID changes. It disables password entry for a locked user
 * until UserLockPeriod minutes have passed. The write-only setters prefill the fields or request
 * the lockout warning, and must be set before Load and Shown run.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AnalysisMD.ds;

namespace AnalysisMD {
	public partial class frmLogin : AnalysisMD.ctl.LoginBaseForm {
		private bool m_autoInput = false;
		private string m_chkusername = string.Empty;
		private string m_chkpass = string.Empty;
		private bool m_islockout = false;
		/// <summary>
		/// Set when Windows asks to end the session, so FormClosing lets the form close without an
		/// OK result.
		/// </summary>
		private bool m_systemShutdown = false;
		/// <summary>
		/// A single warning form is reused for every lockout notice, and UserLockMessageCheck
		/// forwards to it only while it is visible.
		/// </summary>
		private frmWarnigMessage m_frm = new frmWarnigMessage();

    public bool AutoInput {
			set { m_autoInput = value; }
		}

		public string ChkUserName {
			set { m_chkusername = value; }
		}

		public string ChkPassWard {
			set { m_chkpass = value; }
		}

		public bool IsLockOut {
			set { m_islockout = value; }
		}

		public frmLogin() {
			InitializeComponent();
		}

		// ---------------------------------------------------------------------
		protected override void WndProc(ref System.Windows.Forms.Message m) {
			try {
				const Int32 WM_QUERYENDSESSION = 0x0011;
				const Int32 WM_ENDSESSION = 0x0016;

				switch (m.Msg) {
					case WM_QUERYENDSESSION:
						// Only a flag is set; the message still reaches base.WndProc below, so
						// default handling is kept.
						m_systemShutdown = true;
						break;
					case WM_ENDSESSION:
						break;
				}
			} catch (Exception ex) {
				m_debug.DebugLog("WndProc", ex);
			}

			base.WndProc(ref m);
		}
		// ----------------------------------------------------------------------

		private void frmLogin_Load(object sender, EventArgs e){
			ucLogin.ChangedUserID += new AnalysisMD.uc.ucLogin.UserIDSelectedIndexChanged(ChangedUserID);
			m_msg.p_Ownerform = this;
			// Items are added in row order, so a combo index equals a TbUser row index;
			// UserLockCheck and the failed-password branch index TbUser by SelectedIndex on that
			// basis.
			for (int i = 0; i < m_data.PC.TbUser.Rows.Count; i++) {
				ucLogin.cmbUserID.Items.Add(m_data.PC.TbUser[i].ユーザID);
			}
			// 設定から最後にログインしたユーザを読み込む
			int lastLoginNo = AnalysisMD.Properties.Settings.Default.LastLogin;
			// A saved index beyond the list, for example after users were removed, falls back to
			// the first user, and an empty list leaves nothing selected.
			if (lastLoginNo < ucLogin.cmbUserID.Items.Count) {
				ucLogin.cmbUserID.SelectedIndex = lastLoginNo;
			} else if(ucLogin.cmbUserID.Items.Count > 0){
				ucLogin.cmbUserID.SelectedIndex = 0;
			}
			
			// A non-empty m_data.User.UserID is shown and then cleared, so m_data.User names no
			// user until the next successful login.
			if (m_data.User.UserID != string.Empty) {
				ucLogin.cmbUserID.Text = m_data.User.UserID;
				ucLogin.lblFullName.Text = m_data.User.FullName;
				m_data.User.UserID = string.Empty;
				m_data.User.FullName = string.Empty;
			}
			if(m_autoInput){
				ucLogin.cmbUserID.Text = m_chkusername;
				ucLogin.txtPassward.Text = m_chkpass;
			}
		}

		private void frmLogin_Shown(object sender, EventArgs e){
			if (m_islockout) { 
				m_frm.p_data = this.m_data;
				m_frm.ShowDialog();
			}
		}

		private void frmLogin_FormClosing(object sender, FormClosingEventArgs e){
			// Any close is cancelled unless a login succeeded or the session is ending.
			if (!m_systemShutdown && DialogResult != DialogResult.OK) {
				e.Cancel = true;
			}
		}

		private void ChangedUserID(object sender, EventArgs e){
			this.ucLogin.txtPassward.Text = string.Empty;
			UserLockCheck();
		}

		private void frmLogin_Paint(object sender, PaintEventArgs e)
		{
			// タイトルエリアを描画
			HatchBrush hb = new HatchBrush(HatchStyle.LightHorizontal, Color.Gray, Color.White);
			e.Graphics.FillRectangle(hb, 0, 0, this.Width, 80*3+20);
			hb.Dispose();
		}

		private void btnOk_Click(object sender, EventArgs e){
			/// コレ忘れると、照合処理ができない。
			m_data.PC.TbUser.CaseSensitive = true;

			/// とりあえず、ユーザIDの照合を行う
			var userRows = m_data.PC.TbUser.Select("ユーザID = '" + ucLogin.cmbUserID.Text.Replace("'", "''") + "'") as dsLogData.ユーザ一覧Row[];
			if (userRows.Length <= 0) {
				m_msg.MessageShowDefault1(this, "ユーザIDが違います。", "ログイン",
					 MessageBoxButtons.OK, MessageBoxIcon.Warning);
			} else {
				// ID and password must match in the same row; quotes are doubled so an apostrophe
				// stays inside the filter literal.
				var match = m_data.PC.TbUser.Select("ユーザID = '" + ucLogin.cmbUserID.Text.Replace("'", "''") + "' AND " +
													"パスワード = '" + ucLogin.txtPassward.Text.Replace("'", "''") + "'") as dsLogData.ユーザ一覧Row[];
				if(match.Length <= 0){
					m_msg.MessageShowDefault1(this, "パスワードが違います。", "ログイン",
						 MessageBoxButtons.OK, MessageBoxIcon.Warning);
					using (LogDataDb dblog = new LogDataDb()) {
						dblog.InsertOperationHistory(ucLogin.cmbUserID.Text, ucLogin.lblFullName.Text,
							 "ログイン/ログアウト",
							 "ログイン時パスワード間違い");

						// A UserLockNum of 0 turns counting off: no counter is written, and the
						// lock test below also requires a non-zero limit.
						if (m_data.Security.UserLockNum > 0) {
							// ユーザロック用の入力間違い
							dblog.UpdateUserDataLock(
								ucLogin.cmbUserID.Text,
								m_data.Security.UserLockNum);
							// 再度読み込む
							m_data.PC.TbUser = dblog.ReadUserData();
						}
						// Reads the count from the table just reread, so the failure that was
						// counted a moment ago is included; reaching the limit logs ユーザロック and
						// shows the warning form.
						if (m_data.PC.TbUser[ucLogin.cmbUserID.SelectedIndex].入力失敗回数 >= m_data.Security.UserLockNum
							&& m_data.Security.UserLockNum != 0) {
							// ユーザロックのメッセージ出力
							dblog.InsertOperationHistory(
								ucLogin.cmbUserID.Text, ucLogin.lblFullName.Text,
								"ログイン/ログアウト",
								"ユーザロック");
							/// フォーム表示
							m_frm.p_data = this.m_data;
							m_frm.p_MenuForm = this.p_MenuForm;
							m_frm.ShowDialog();
						}
					}
					// 再度、パスワードを入力できるよう、ユーザIDの変更イベントで処理する
					int temp = ucLogin.cmbUserID.SelectedIndex;
					// Going through -1 guarantees a change of index even though the same user is
					// reselected, so the password is cleared and the lock state is applied at
					// once.
					ucLogin.cmbUserID.SelectedIndex = -1;
					ucLogin.cmbUserID.SelectedIndex = temp;
				} else {
					m_data.User.UserID = ucLogin.cmbUserID.Text;
					m_data.User.FullName = ucLogin.lblFullName.Text;
					m_data.User.Passward = ucLogin.txtPassward.Text;
					m_data.User.Auth = match[0].権限;
					m_data.User.Picture = match[0].画像番号;
					m_data.User.DtCreatePass = match[0].パスワード作成日時;

					if (match[0]["電子署名権限"] != DBNull.Value) {
						// Bits 3 to 0 give high, middle, low and author rights; a value of 10
						// (binary 1010) sets high and low only, and a null column leaves the flags
						// unchanged.
						m_data.User.IsHighLevel = Convert.ToBoolean((match[0].電子署名権限 >> 3) & 1);
						m_data.User.IsMiddleLevel = Convert.ToBoolean((match[0].電子署名権限 >> 2) & 1);
						m_data.User.IsLowLevel = Convert.ToBoolean((match[0].電子署名権限 >> 1) & 1);
						m_data.User.IsAuthor = Convert.ToBoolean(match[0].電子署名権限 & 1);
					}
					if (m_data.Security.PassPeriod != 0) {
						// パスワードの有効期限が有効な場合
						DateTime dt2 = match[0].パスワード作成日時;
						// Expiry compares dates only: a password created on day 1 with a 90-day
						// period expires from the start of day 91, and a PassPeriod of 0 disables
						// the check.
						dt2 = dt2.AddDays(m_data.Security.PassPeriod);
						if (dt2.Date <= DateTime.Now.Date) {
							m_msg.MessageShow(this, "パスワードの有効期限が切れました。\r\nパスワードを変更して下さい。",
									"パスワードの有効期限", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
							using (LogDataDb db = new LogDataDb()) {
								db.InsertOperationHistory(
									m_data.User.UserID, m_data.User.FullName,
									"パスワードの有効期限",
									"パスワードの有効期限切れ", "");
							}
							frmUserAccount f = new frmUserAccount();
							f.Type = frmUserAccount.OpenType.Pass;
							f.p_MenuForm = this.p_MenuForm;
							f.p_data = this.m_data;
							DialogResult ret = f.ShowDialog();
							f.Dispose();
							// On this path neither the lock release nor the login history is
							// written, and the dialog stays open for another try.
							if (ret != DialogResult.OK) {
								// Okボタン以外で、一旦終了
								return;
							}
						}
					}
					using (LogDataDb dblog = new LogDataDb()) {
						// ログインできたため、ユーザ間違いカウントをクリアにする
						dblog.UpdateUserDataLockRelease(ucLogin.cmbUserID.Text);
						// 操作履歴を残す(ログイン/ログアウト)
						dblog.InsertOperationHistory(
						   m_data.User.UserID, m_data.User.FullName,
						   "ログイン/ログアウト",
						   "ログイン", "");
					}
					// A failure to save the setting is ignored, so it cannot block a login that
					// has already succeeded.
					try {
						// 設定に最後にログインしたユーザを保存
						AnalysisMD.Properties.Settings.Default.LastLogin = ucLogin.cmbUserID.SelectedIndex;
						AnalysisMD.Properties.Settings.Default.Save();
					} catch (Exception) {
					}
					// DialogResult must be OK before Close, or FormClosing cancels the close.
					DialogResult = DialogResult.OK;
					Close();
				}
			}
		}

		private void btnCancel_Click(object sender, EventArgs e){
			m_data.User.UserID = string.Empty;
			m_data.User.FullName = string.Empty;
			m_data.User.Auth = string.Empty;
			m_msg.MessageShowDefault1(this, "操作ができません。再ログインしてください。", "ログイン",
				MessageBoxButtons.OK, MessageBoxIcon.Warning);
			DialogResult = DialogResult.Cancel;
			Close();
		}
		// ユーザロック関係
		public void UserLockCheck() {
			// With no selection nothing is changed.
			if (ucLogin.cmbUserID.SelectedIndex >= 0) {
				ucLogin.lblFullName.Text = m_data.PC.TbUser[ucLogin.cmbUserID.SelectedIndex].フルネーム;
				// A user is locked when the failure count has reached a non-zero UserLockNum.
				if (m_data.PC.TbUser[ucLogin.cmbUserID.SelectedIndex].入力失敗回数 >= m_data.Security.UserLockNum
					&& m_data.Security.UserLockNum != 0) {
					if (m_data.PC.TbUser[ucLogin.cmbUserID.SelectedIndex]["ロックアウト日時"] != DBNull.Value) {
						TimeSpan ts = DateTime.Now - m_data.PC.TbUser[ucLogin.cmbUserID.SelectedIndex].ロックアウト日時;
						// The lock lifts once UserLockPeriod minutes have passed; locked at 10:00
						// with a period of 30, it lifts at 10:30. A period of 0 or a null ロックアウト日時
						// keeps it. This method only enables the inputs and rereads the table; it
						// writes nothing to the database.
						if (ts.TotalMinutes >= m_data.Security.UserLockPeriod && m_data.Security.UserLockPeriod != 0) {
							// 経過時間が超えたので、ユーザロックを解除する
							ucLogin.txtPassward.Enabled = true;
							toolTip.RemoveAll();
							btnOk.Enabled = true;
							using (LogDataDb dblog = new LogDataDb()) {
								m_data.PC.TbUser = dblog.ReadUserData(); // ユーザデータテーブルを再度読み込む
							}
							return;
						}
					}
					// ユーザロックのため、パスワード入力不可にしておく
					ucLogin.txtPassward.Text = string.Empty;
					ucLogin.txtPassward.Enabled = false;
					toolTip.SetToolTip(ucLogin.cmbUserID, "このユーザはロックされています。");
					btnOk.Enabled = false;
				} else {
					// 通常ログイン可
					ucLogin.txtPassward.Enabled = true;
					toolTip.RemoveAll();
					btnOk.Enabled = true;
				}
			}
		}
		// ユーザロックした後、ログイン画面を表示していればプログラム終了か、ロック解除
		public void UserLockMessageCheck(bool isrelease) {
			// Does nothing unless the warning form is on screen.
			if (m_frm.Visible) {
				m_frm.UserLockCheck(isrelease);
			}
		}
	}
}
