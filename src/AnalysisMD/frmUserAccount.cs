/*
 * ユーザ管理: lists the users of table ユーザ一覧 and lets an administrator add and delete users;
 * every user can change a password (his own; an administrator also anyone else's without the
 * current one). Opened with Type = OpenType.Pass (frmLogin, expired password) it shows only the
 * password change for the user logging in and returns DialogResult.OK once it is changed.
 * New IDs and passwords follow the Security settings: password length (PassNum) and complexity
 * (PassComplexity, 0 or the number of character kinds required), and the ID and password
 * histories (UserHistory, PassHistory) kept through LogDataDb. Users of ユーザレベル1-3 are not
 * administrators; any other level (管理者, or no login) is.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AnalysisMD
{
    public partial class frmUserAccount : AnalysisMD.ctl.ChildForm
    {
        /// <summary>
        /// 画面の開き方
        /// </summary>
        public enum OpenType
        {
            /// <summary>ユーザ管理</summary>
            Normal,
            /// <summary>パスワード変更のみ</summary>
            Pass,
        }

        /// <summary>
        /// Add and delete messages use this as their caption, and every operation-history entry
        /// uses it as the screen name. btnPass_Click instead captions its messages with the form's
        /// Text, so in Pass mode they read パスワードの変更.
        /// </summary>
        private const string TITLE = "ユーザ管理";

        /// <summary>権限</summary>
        private static readonly string[] AUTHS = { "管理者", "ユーザレベル3", "ユーザレベル2", "ユーザレベル1" };

        /// <summary>
        /// Set Type before the form is shown. Load reads it once to choose the layout, and
        /// GetPassUserID and btnPass_Click read it again later.
        /// </summary>
        private OpenType m_type = OpenType.Normal;

        /// <summary>
        /// 画面の開き方
        /// </summary>
        public OpenType Type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        public frmUserAccount()
        {
            InitializeComponent();
        }

        private void frmUserAccount_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;
            cmbAuth.Items.AddRange(AUTHS);
            // Index 0 of AUTHS is 管理者, so a new user gets administrator authority unless another
            // entry is picked.
            cmbAuth.SelectedIndex = 0;

            // In Pass mode the user list is never filled, so GetPassUserID returns the logged-in
            // user instead of a grid row.
            if (m_type == OpenType.Pass)
            {
                gpList.Visible = false;
                gpAdd.Visible = false;
                gpPass.Location = new Point(12, 12);
                // gpPass at (12,12) with size 460x210 has Right 472 and Bottom 222, so the client
                // area becomes 484x276. btnClose is anchored bottom-right with 12-pixel margins,
                // so it moves to (353,234), just below the group.
                ClientSize = new Size(gpPass.Right + 12, gpPass.Bottom + 54);
                Text = "パスワードの変更";
                btnClose.Text = "キャンセル";
                lblPassUser.Text = "ユーザID：" + m_data.User.UserID;
                // Returning skips UserListView, so btnPass_Click works against m_data.PC.TbUser as
                // it stands when the form opens. That table must hold the logged-in user, or
                // FindUser returns null and the change is refused.
                return;
            }

            gpAdd.Enabled = IsAdmin();
            // Non-administrators cannot add or delete users, but the password group stays enabled
            // for their own row.
            btnDelete.Enabled = IsAdmin();
            // UserListView ends by calling dgvUser_SelectionChanged, so the label and the
            // current-password field match the selected row from the start.
            UserListView();
        }

        private void dgvUser_SelectionChanged(object sender, EventArgs e)
        {
            // This is empty when no row is current, and the label then shows only ユーザID：.
            string userid = GetPassUserID();
            lblPassUser.Text = "ユーザID：" + userid;
            // 管理者が他のユーザのパスワードを変更する時は現在のパスワードを問わない
            ucPassward.txtPassward.Enabled = !(IsAdmin() && userid != m_data.User.UserID);
            // Clearing on every selection change keeps passwords typed for one user from being
            // applied to another.
            ucPassward.ClearText();
        }

        /// <summary>
        /// 追加ボタン
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            string userid = ucUser.txtUser.Text.Trim();
            string fullname = ucUser.txtFullName.Text.Trim();
            // The password is not trimmed. A space in it is rejected by PasswardCheck's \x21-\x7E
            // range instead.
            string pass = ucUser.txtPassward.Text;
            string auth = cmbAuth.Text;
            string msg = string.Empty;

            using (LogDataDb db = new LogDataDb())
            {
                // Only the first failing check sets msg. For example, "abc_1" fails here because
                // of the underscore, before any database query runs.
                if (!Regex.IsMatch(userid, "^[0-9A-Za-z]{1,16}$"))
                {
                    msg = "ユーザIDは半角英数16文字以内で入力して下さい。";
                }
                else if (fullname == string.Empty)
                {
                    msg = "フルネームを入力して下さい。";
                }
                else if (!db.UserIDCheck(userid))
                {
                    msg = "ユーザID " + userid + " は既に登録されています。";
                }
                else if (m_data.Security.UserHistory > 0 && !db.UserIDHistoryCheck(userid))
                {
                    // With UserHistory at 0, UserIDHistoryCheck is not called at all.
                    msg = "過去に使用したユーザIDは使用できません。";
                }
                else
                {
                    // The new ID is passed in, so the password history is checked against that ID.
                    msg = PasswardCheck(db, userid, pass, ucUser.txtChkPassward.Text);
                }

                if (msg != string.Empty)
                {
                    m_msg.MessageShowDefault1(this, msg, TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                UserData user = new UserData();
                user.UserID = userid;
                user.FullName = fullname;
                user.Passward = pass;
                user.Auth = auth;
                // If the insert fails, nothing else is written and the entry fields stay filled
                // for another try.
                if (!db.InsertUserData(user))
                {
                    m_msg.MessageShowDefault1(this, "ユーザの追加に失敗しました。", TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The histories are written only after a successful insert.
                db.InsertUserIDHistory(userid, m_data.Security.UserHistory);
                db.InsertPasswardHistory(userid, pass, m_data.Security.PassHistory);
                // The operation-history detail records the ID, name and authority but leaves out
                // the password.
                db.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, TITLE, "ユーザの追加", string.Empty,
                    "[追加したユーザ]\r\nユーザID：" + userid + "\r\nフルネーム：" + fullname + "\r\n権限：" + auth);
            }

            // This code is reached only on success; after a validation or insert failure the
            // fields are kept.
            ucUser.txtUser.Text = string.Empty;
            ucUser.txtFullName.Text = string.Empty;
            ucUser.txtPassward.Text = string.Empty;
            ucUser.txtChkPassward.Text = string.Empty;
            UserListView();
            m_msg.MessageShowDefault1(this, "ユーザ " + userid + " を追加しました。", TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 削除ボタン
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            string userid = GetPassUserID();
            if (userid == string.Empty)
            {
                m_msg.MessageShowDefault1(this, "削除するユーザを選択して下さい。", TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (userid == m_data.User.UserID)
            {
                m_msg.MessageShowDefault1(this, "ログイン中のユーザは削除できません。", TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DataRow row = FindUser(userid);
            // If the grid and TbUser disagree, row is null, the name is logged as empty, and the
            // administrator guard below is skipped.
            string fullname = row == null ? string.Empty : row["フルネーム"].ToString();
            // This guard counts the 管理者 rows in TbUser. With only one such row, which is the one
            // being deleted, deletion is refused; users of the other levels are never blocked
            // here.
            if (row != null && row["権限"].ToString() == AUTHS[0]
                && m_data.PC.TbUser.Select("権限 = '" + AUTHS[0] + "'").Length <= 1)
            {
                m_msg.MessageShowDefault1(this, "管理者がいなくなるため、このユーザは削除できません。", TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Any result other than Yes cancels the deletion.
            if (m_msg.MessageShowDefault2(this, "ユーザ " + userid + " を削除します。\r\nよろしいですか？", TITLE,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            using (LogDataDb db = new LogDataDb())
            {
                if (!db.DeleteUserData(userid))
                {
                    m_msg.MessageShowDefault1(this, "ユーザの削除に失敗しました。", TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                db.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, TITLE, "ユーザの削除", string.Empty,
                    "[削除したユーザ]\r\nユーザID：" + userid + "\r\nフルネーム：" + fullname);
            }
            UserListView();
        }

        /// <summary>
        /// パスワード変更ボタン
        /// </summary>
        private void btnPass_Click(object sender, EventArgs e)
        {
            string userid = GetPassUserID();
            DataRow row = FindUser(userid);
            if (row == null)
            {
                m_msg.MessageShowDefault1(this, "パスワードを変更するユーザを選択して下さい。", TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string newpass = ucPassward.txtNewPassward.Text;
            string msg = string.Empty;
            DateTime now = DateTime.Now;

            using (LogDataDb db = new LogDataDb())
            {
                // The current password is compared only while txtPassward is enabled.
                // dgvUser_SelectionChanged disables it when an administrator selects another user.
                // The typed text is compared with the パスワード column of the cached row.
                if (ucPassward.txtPassward.Enabled && ucPassward.txtPassward.Text != row["パスワード"].ToString())
                {
                    msg = "現在のパスワードが違います。";
                }
                else
                {
                    msg = PasswardCheck(db, userid, newpass, ucPassward.txtChkPassward.Text);
                }
                if (msg != string.Empty)
                {
                    m_msg.MessageShowDefault1(this, msg, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                UserData user = new UserData();
                user.DtCreatePass = now;
                // The || stops at the first false result, so UpdateUserData runs only after the
                // password update succeeds.
                if (!db.UpdateUserDataPassward(newpass, userid) || !db.UpdateUserData(user, userid, 128, 0))
                {
                    m_msg.MessageShowDefault1(this, "パスワードの変更に失敗しました。", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                db.InsertPasswardHistory(userid, newpass, m_data.Security.PassHistory);
                db.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, TITLE, "パスワードの変更", string.Empty,
                    "[パスワードを変更したユーザ]\r\nユーザID：" + userid);
                // TbUser is reread so that FindUser and the current-password check see the new
                // password.
                m_data.PC.TbUser = db.ReadUserData();
            }

            // For the logged-in account, m_data.User is updated too, so later code reading it sees
            // the new password and creation time.
            if (userid == m_data.User.UserID)
            {
                m_data.User.Passward = newpass;
                m_data.User.DtCreatePass = now;
            }
            ucPassward.ClearText();
            m_msg.MessageShowDefault1(this, "パスワードを変更しました。", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);

            // In Pass mode the form closes with OK after the message; in Normal mode it stays open
            // and refreshes the list.
            if (m_type == OpenType.Pass)
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            UserListView();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Cancel lets a Pass-mode caller tell a skipped change from a completed one.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// 管理者かどうか(ユーザレベル1～3以外)
        /// </summary>
        private bool IsAdmin()
        {
            string auth = m_data.User.Auth;
            // "管理者" gives true and "ユーザレベル2" gives false. An empty or unlisted authority also
            // gives true, because only the three levels are excluded.
            return auth != AUTHS[1] && auth != AUTHS[2] && auth != AUTHS[3];
        }

        /// <summary>
        /// パスワードを変更・削除する対象のユーザID
        /// </summary>
        private string GetPassUserID()
        {
            if (m_type == OpenType.Pass)
            {
                return m_data.User.UserID;
            }
            if (dgvUser.CurrentRow == null)
            {
                return string.Empty;
            }
            // Convert.ToString turns a null cell into an empty string, which FindUser treats as no
            // user.
            return Convert.ToString(dgvUser.CurrentRow.Cells[colUserID.Index].Value);
        }

        /// <summary>
        /// ユーザ一覧テーブルから行を探す
        /// </summary>
        private DataRow FindUser(string userid)
        {
            if (userid == string.Empty)
            {
                return null;
            }
            // With CaseSensitive set, "abc" and "ABC" match different rows. Doubling the quote
            // keeps an ID containing ' inside the filter literal.
            m_data.PC.TbUser.CaseSensitive = true;
            DataRow[] rows = m_data.PC.TbUser.Select("ユーザID = '" + userid.Replace("'", "''") + "'");
            // If the ID matches more than one row, the first row is used.
            return rows.Length > 0 ? rows[0] : null;
        }

        /// <summary>
        /// ユーザ一覧の表示(管理者以外は自分のみ)
        /// </summary>
        private void UserListView()
        {
            using (LogDataDb db = new LogDataDb())
            {
                m_data.PC.TbUser = db.ReadUserData();
            }

            // The grid is rebuilt from scratch on every call; non-administrators get only their
            // own row.
            dgvUser.Rows.Clear();
            foreach (DataRow row in m_data.PC.TbUser.Rows)
            {
                string userid = row["ユーザID"].ToString();
                if (!IsAdmin() && userid != m_data.User.UserID)
                {
                    continue;
                }
                // A DBNull creation time is shown as an empty cell; otherwise the time is
                // formatted to the minute.
                string passdate = row["パスワード作成日時"] == DBNull.Value ? string.Empty
                    : Convert.ToDateTime(row["パスワード作成日時"]).ToString("yyyy/MM/dd HH:mm");
                int failed = row["入力失敗回数"] == DBNull.Value ? 0 : Convert.ToInt32(row["入力失敗回数"]);
                // With UserLockNum 3 and 入力失敗回数 3, the row shows ロック中. With UserLockNum 0, no row
                // is ever marked, and a null failure count reads as 0.
                string state = (m_data.Security.UserLockNum != 0 && failed >= m_data.Security.UserLockNum) ? "ロック中" : string.Empty;
                dgvUser.Rows.Add(userid, row["フルネーム"], row["権限"], passdate, state);
            }
            // This is called explicitly so the password group is refreshed after every reload,
            // even when the selection event does not fire.
            dgvUser_SelectionChanged(dgvUser, EventArgs.Empty);
        }

        /// <summary>
        /// パスワードをセキュリティ設定に照らして確認する
        /// </summary>
        /// <returns>エラーメッセージ(問題なければ空文字)</returns>
        private string PasswardCheck(LogDataDb db, string userid, string pass, string passcheck)
        {
            Security security = m_data.Security;

            // Checks run from the cheapest to the one that needs the database, and the first
            // failure's message is returned.
            if (pass != passcheck)
            {
                return "パスワードと確認用のパスワードが一致しません。";
            }
            // "abc def" fails here because a space (0x20) is outside the range, as does any
            // non-ASCII character or a 17th character. An empty password passes this step and is
            // left to the PassNum check.
            if (pass.Length > 16 || !Regex.IsMatch(pass, @"^[\x21-\x7E]*$"))
            {
                return "パスワードは半角英数記号16文字以内で入力して下さい。";
            }
            if (pass.Length < security.PassNum)
            {
                return "パスワードは" + security.PassNum + "文字以上で入力して下さい。";
            }
            if (security.PassComplexity > 0)
            {
                int kinds = 0;
                // "Abc12345" has uppercase, lowercase and digits, which is 3 kinds, so it passes
                // PassComplexity 3 but fails 4. Any character that is not a letter or digit counts
                // as the fourth kind.
                foreach (string pattern in new string[] { "[A-Z]", "[a-z]", "[0-9]", "[^A-Za-z0-9]" })
                {
                    if (Regex.IsMatch(pass, pattern))
                    {
                        kinds++;
                    }
                }
                if (kinds < security.PassComplexity)
                {
                    return "パスワードは大文字英字、小文字英字、数字、記号のうち" + security.PassComplexity + "種類以上を組み合わせて下さい。";
                }
            }
            // The history is queried only after every local rule has passed.
            if (security.PassHistory > 0 && !db.PasswardHistoryCheck(userid, pass))
            {
                return "過去に使用したパスワードは使用できません。";
            }
            // An empty string means success to both callers, which show any other value as a
            // warning.
            return string.Empty;
        }
    }
}
