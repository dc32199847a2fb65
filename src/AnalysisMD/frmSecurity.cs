/*
 * Lets the user view and edit the security policy held in m_data.Security. It covers password,
 * lockout, timeout and history limits, the names and enabled flags of four e-signature levels, and
 * a read-only view of password length and complexity. On load the form copies the current policy
 * into m_securityBackup and fills the controls, treating 0 in any numeric setting as the "off"
 * choice; the radio-button handlers then enable or clear the matching text boxes. The left grid
 * switches among three panels taken out of the hidden tab control. Applying builds a new Security
 * from the controls, validates the signature names and asks before history is wiped. It then
 * writes the changes through LogDataDb, logs a text diff from SecurityChangeCheck against the
 * backup, and only then replaces m_data.Security.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AnalysisMD.ctl;

namespace AnalysisMD
{
    public partial class frmSecurity : ChildForm
    {
        /// <summary>
        /// Snapshot of the policy as it was at load. SecurityChangeCheck compares the new settings
        /// against it, while the delete and lock-release decisions in btnUserSecurity_Click compare
        /// against m_data.Security instead.
        /// </summary>
        private Security m_securityBackup = new Security();

        public frmSecurity()
        {
            InitializeComponent();
        }

        private void frmSecurity_Load(object sender, EventArgs e)
        {
            // The three setting panels are moved from their tab pages onto pnSetting and the tab
            // control is hidden, so dgvSelect rather than tabs decides which panel shows; only the
            // first panel starts visible.
            Panel[] Pnl = { pnUser, pnSignature, pnPassward };
            foreach (Panel P in Pnl)
            {
                P.Parent = pnSetting;
                P.Visible = false;
            }
            Pnl[0].Visible = true;

            //非表示
            tabControl1.Visible = false;

            dgvSelect.ColumnHeadersVisible = false;
            // Row order here must match the case numbers in dgvSelect_SelectionChanged: 0 is the
            // user policy, 1 the e-signature and 2 the password rules.
            dgvSelect.Rows.Add(new object[] { "ユーザの原則" });
            dgvSelect.Rows.Add(new object[] { "電子署名" });
            dgvSelect.Rows.Add(new object[] { "パスワードの規則性" });

            //現在セキュリティのコピー
            m_securityBackup = m_data.Security.Clone();

            //初期データ現示
            Security security = m_data.Security;
            //パスワードの有効期間
            if (security.PassPeriod == 0)
            {
                // Every numeric setting uses 0 to mean off: the "off" radio is selected and its
                // text box is cleared and disabled, so TextToInt32 later reads the empty text back
                // as 0. A non-zero value such as a PassPeriod of 90 selects the other radio and
                // shows 90.
                rdoLimitless.Checked = true;
                txtPassPeriod.Text = string.Empty;
                txtPassPeriod.Enabled = false;
            }
            else
            {
                rdoPeriod.Checked = true;
                txtPassPeriod.Text = security.PassPeriod.ToString();
                txtPassPeriod.Enabled = true;
            }
            //パスワードの一意性
            if (security.PassHistory == 0)
            {
                rdoHistoryNotRec.Checked = true;
                txtPassHistory.Text = string.Empty;
                txtPassHistory.Enabled = false;
            }
            else
            {
                rdoHistoryRec.Checked = true;
                txtPassHistory.Text = security.PassHistory.ToString();
                txtPassHistory.Enabled = true;
            }
            //操作タイムアウト
            if (security.TimeOut == 0)
            {
                rdoNotTimeOut.Checked = true;
                txtTimeOut.Text = string.Empty;
                txtTimeOut.Enabled = false;
            }
            else
            {
                rdoTimeOut.Checked = true;
                txtTimeOut.Text = security.TimeOut.ToString();
                txtTimeOut.Enabled = true;
            }
            //ユーザのロック設定
            if (security.UserLockNum == 0)
            {
                // A lock count of 0 also disables the lock-period group, since a return period has
                // no meaning when users are never locked.
                rdoNotLock.Checked = true;
                txtLockNum.Text = string.Empty;
                txtLockNum.Enabled = false;
                gpLockPeriod.Enabled = false;
            }
            else
            {
                rdoLock.Checked = true;
                txtLockNum.Text = security.UserLockNum.ToString();
                txtLockNum.Enabled = true;
                gpLockPeriod.Enabled = true;
            }
            //ロック期間
            if (security.UserLockPeriod == 0)
            {
                // The lock period is loaded independently of the lock count, so a stored period
                // still shows inside the disabled group when locking is off.
                rdoLockLimitless.Checked = true;
                txtLockReturn.Enabled = false;
                txtLockReturn.Text = string.Empty;
            }
            else
            {
                rdoLockReturn.Checked = true;
                txtLockReturn.Enabled = true;
                txtLockReturn.Text = security.UserLockPeriod.ToString();
            }
            //ユーザの一意性
            if (security.UserHistory == 0)
            {
                rdoUserNoHistory.Checked = true;
                txtUserHistory.Enabled = false;
                txtUserHistory.Text = string.Empty;
            }
            else
            {
                rdoUserHistory.Checked = true;
                txtUserHistory.Enabled = true;
                txtUserHistory.Text = security.UserHistory.ToString();
            }
            //電子署名の表示
            if (security.IsUserIDView)
            {
                rdoUserIdView.Checked = true;
            }
            else
            {
                rdoFullNameView.Checked = true;
            }

            //電子署名(レベル高)
            for (int i = 0; i < 4; i++)
            {
                // There are four fixed rows: 0 high, 1 middle, 2 low, 3 author.
                // btnUserSecurity_Click maps rows back to fields by the same index, so the order
                // must not change. Column 0 holds the name and column 1 the enabled flag.
                dgvEsignature.Rows.Add();
                switch (i)
                {
                    case 0:
                        //レベル高
                        dgvEsignature.Rows[i].HeaderCell.Value = "レベル高";
                        dgvEsignature.Rows[i].Cells[0].Value = security.HighLevel;
                        dgvEsignature.Rows[i].Cells[1].Value = security.IsHighLevel;
                        // The enabled flag of the high row, and below of the author row, is
                        // read-only and greyed, so only the middle and low flags can be toggled;
                        // the loaded values of the locked ones are written back unchanged on
                        // apply.
                        dgvEsignature.Rows[i].Cells[1].ReadOnly = true;
                        dgvEsignature.Rows[i].Cells[1].Style.BackColor = Color.Gray;
                        break;
                    case 1:
                        //レベル中
                        dgvEsignature.Rows[i].HeaderCell.Value = "レベル中";
                        dgvEsignature.Rows[i].Cells[0].Value = security.MiddleLevel;
                        dgvEsignature.Rows[i].Cells[1].Value = security.IsMiddleLevel;
                        dgvEsignature.Rows[i].Cells[1].ReadOnly = false;
                        break;
                    case 2:
                        //レベル低
                        dgvEsignature.Rows[i].HeaderCell.Value = "レベル低";
                        dgvEsignature.Rows[i].Cells[0].Value = security.LowLevel;
                        dgvEsignature.Rows[i].Cells[1].Value = security.IsLowLevel;
                        dgvEsignature.Rows[i].Cells[1].ReadOnly = false;
                        break;
                    case 3:
                        //作成者
                        dgvEsignature.Rows[i].HeaderCell.Value = "作成者";
                        dgvEsignature.Rows[i].Cells[0].Value = security.Author;
                        dgvEsignature.Rows[i].Cells[1].Value = security.IsAuthor;
                        dgvEsignature.Rows[i].Cells[1].ReadOnly = true;
                        dgvEsignature.Rows[i].Cells[1].Style.BackColor = Color.Gray;
                        break;
                }
            }

            //パスワードの長さ、制限
            if (security.PassNum == 0)
            {
                // When PassNum is 0, txtPassNum keeps its designer text and rdoPassNo, already
                // checked by the designer, stays selected.
                rdoPassNo.Checked = true;
            }
            else
            {
                rdoPass.Checked = true;
                txtPassNum.Text = security.PassNum.ToString();
            }
            //パスワードの複雑さ
            switch (security.PassComplexity)
            {
                // Values other than 0, 2, 3 and 4 match no case and leave the designer's
                // selection, rdoPassLimit, in place.
                case 0:
                    rdoPassLimit.Checked = true;
                    break;
                case 2:
                    rdoPassLimit2.Checked = true;
                    break;
                case 3:
                    rdoPassLimit3.Checked = true;
                    break;
                case 4:
                    rdoPassLimit4.Checked = true;
                    break;
                default:
                    break;
            }

            // Both password-rule groups are shown read-only; btnUserSecurity_Click copies PassNum
            // and PassComplexity from m_data.Security rather than reading these controls.
            gpPassLen.Enabled = false;
            gpPassLimit.Enabled = false;
        }

        private void btnCancelCg_Click(object sender, EventArgs e)
        {
            // Closes without writing anything; edits made so far are discarded and m_data.Security
            // is untouched.
            this.Close();
        }

        private void dgvSelect_SelectionChanged(object sender, EventArgs e)
        {
            // The loop leaves indexRow at the row of the last selected cell, and with MultiSelect
            // off there is at most one. If nothing is selected it stays -1 and the default case
            // keeps the current panel.
            int indexRow = -1;
            foreach (DataGridViewCell cell in dgvSelect.SelectedCells)
            {
                indexRow = cell.RowIndex;
            }
            switch (indexRow)
            {
                case 0:     //ユーザの原則
                    pnUser.Visible = true;
                    pnSignature.Visible = false;
                    pnPassward.Visible = false;
                    break;
                case 1:     //電子署名
                    pnUser.Visible = false;
                    pnSignature.Visible = true;
                    pnPassward.Visible = false;
                    break;
                case 2:     //パスワードの規則性
                    pnUser.Visible = false;
                    pnSignature.Visible = false;
                    pnPassward.Visible = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Steps run in a fixed order: read controls, validate names, confirm history wipes, delete
        /// or trim history, release locks, update the settings, log the diff, then publish the new
        /// policy.
        /// </summary>
        private void btnUserSecurity_Click(object sender, EventArgs e)
        {
            //パスワードの有効期間
            Security secur = new Security();
            // TextToInt32 turns the empty text of a disabled box into 0, the "off" value, so each
            // radio choice reaches the new Security through its text box alone.
            secur.PassPeriod = TextToInt32(this.txtPassPeriod.Text);
            //パスワードの一意性
            secur.PassHistory = TextToInt32(this.txtPassHistory.Text);
            //操作タイムアウト
            secur.TimeOut = TextToInt32(this.txtTimeOut.Text);
            //ユーザのロック設定
            secur.UserLockNum = TextToInt32(this.txtLockNum.Text);
            //ロック期間
            secur.UserLockPeriod = TextToInt32(this.txtLockReturn.Text);
            //ユーザの一意性
            secur.UserHistory = TextToInt32(this.txtUserHistory.Text);
            //パスワードの長さ、制限
            secur.PassNum = m_data.Security.PassNum;
            //パスワードの複雑さ
            secur.PassComplexity = m_data.Security.PassComplexity;

            //電子署名の表示
            secur.IsUserIDView = rdoUserIdView.Checked;

            //電子署名(レベル高)
            for (int i = 0; i < dgvEsignature.Rows.Count; i++)
            {
                // Validation stops the whole apply at the first bad row: a name cell whose Value
                // is null shows a message and returns before any database call, so nothing is
                // saved.
                if (dgvEsignature.Rows[i].Cells[0].Value == null)
                {
                    m_msg.MessageShow(this,"電子署名の名称を空白にすることはできません。",
                                    "電子署名", MessageBoxButtons.OK, MessageBoxIcon.Information,
                                    MessageBoxDefaultButton.Button1);
                    return;
                }
                else
                {
                    clsString str = new clsString();
                    // Names must be encodable in Shift JIS; clsString.IsNotShiftJis decides this,
                    // and a true result aborts the apply the same way.
                    if(str.IsNotShiftJis(dgvEsignature.Rows[i].Cells[0].Value.ToString()))
                    {
                        //Shift JISに変換できない文字が入っています
                        m_msg.MessageShowDefault1(this, "電子署名の名称はShift JISコードで入力してください。",
                                        "電子署名", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }

                switch (i)
                {
                    case 0:     //レベル高
                        secur.HighLevel = dgvEsignature.Rows[i].Cells[0].Value.ToString();
                        // Convert.ToBoolean returns false for a null object, so a checkbox cell
                        // with no value counts as disabled.
                        secur.IsHighLevel = Convert.ToBoolean(dgvEsignature.Rows[i].Cells[1].Value);
                        break;
                    case 1:     //レベル中
                        secur.MiddleLevel = dgvEsignature.Rows[i].Cells[0].Value.ToString();
                        secur.IsMiddleLevel = Convert.ToBoolean(dgvEsignature.Rows[i].Cells[1].Value);
                        break;
                    case 2:     //レベル低
                        secur.LowLevel = dgvEsignature.Rows[i].Cells[0].Value.ToString();
                        secur.IsLowLevel = Convert.ToBoolean(dgvEsignature.Rows[i].Cells[1].Value);
                        break;
                    case 3:     //作成者
                        secur.Author = dgvEsignature.Rows[i].Cells[0].Value.ToString();
                        secur.IsAuthor = Convert.ToBoolean(dgvEsignature.Rows[i].Cells[1].Value);
                        break;
                }
            }

            string passcountmsg = string.Empty;
            string usercountmsg = string.Empty;
            // The diff text is built before any database work but only logged after everything
            // succeeds; it compares against the load-time backup.
            string setuserMsg = SecurityChangeCheck(m_securityBackup, secur);
            // Detects history recording switched from on to off. With both switched off,
            // passcountmsg is パスワードの履歴 and usercountmsg is 、ユーザの履歴, so the prompt title becomes
            // パスワード、ユーザの一意性; with only user history switched off the separator is left out.
            if (m_data.Security.PassHistory != 0 && secur.PassHistory == 0)
            {
                passcountmsg = "パスワードの履歴";
            }
            if (m_data.Security.UserHistory != 0 && secur.UserHistory == 0)
            {
                if (passcountmsg != string.Empty)
                {
                    usercountmsg += "、";
                }
                usercountmsg += "ユーザの履歴";
            }

            //システムデータベースに接続する共通クラスのインスタンス
            LogDataDb logdb = new LogDataDb();
            // ret collects success across every database call; because &= on bool does not
            // short-circuit, each later call still runs after an earlier one returns false.
            bool ret = true;
            try
            {
                if (passcountmsg != string.Empty || usercountmsg != string.Empty)
                {
                    string pass = passcountmsg.Replace("の履歴", string.Empty);
                    string user = usercountmsg.Replace("の履歴", string.Empty);
                    string msg = "「" + passcountmsg + usercountmsg + "を記録しない」に設定すると、" +
                        "今までの" + pass + user + "の履歴がすべて消えますがよろしいですか？";
                    // The default button is No (Button2), and answering No returns before any
                    // deletion or settings update; the finally block still disposes logdb.
                    var result = m_msg.MessageShow(this,msg,
                                        pass + user + "の一意性", MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        //システムデータベースのパスワード履歴を削除

                        //2016.05.17 追加 パスワード/ユーザの履歴、ユーザロック
                        if (passcountmsg != string.Empty)
                        {
                            ret &= logdb.DeleteAllPasswardHistory();
                        }
                        if (usercountmsg != string.Empty)
                        {
                            ret &= logdb.DeleteAllUserIDHistory();
                        }
                    }
                    else
                    {
                        return;
                    }
                }

                // Shrinking a history length trims stored entries to the new count, e.g. user
                // history 10 to 3 passes 3. When history was just switched off the new count is 0,
                // so this also runs right after the full delete above.
                if (m_data.Security.UserHistory > secur.UserHistory)
                {
                    ret &= logdb.DeleteBeginNumUserIDHistory(secur.UserHistory);
                }
                if (m_data.Security.PassHistory > secur.PassHistory)
                {
                    ret &= logdb.DeleteBeginNumPasswardHistory(secur.PassHistory);
                }
                // Runs only on the change from a non-zero lock count to 0, and before the settings
                // row itself is updated.
                if (m_data.Security.UserLockNum > 0 && secur.UserLockNum == 0)
                {
                    //ユーザロックをなしにした時に、全員アクセス可能にする
                    ret &= logdb.UpdateUserDataALLLockRelease();
                }

                //システムデータベースのセキュリティを更新
                ret &= logdb.UpdateSecurityData(secur);

                // Any false result above shows a connection message and returns without updating
                // m_data.Security or setting DialogResult, so the form stays open with the edited
                // values; deletions already made by earlier calls are not undone here.
                if (ret == false)
                {
                    m_msg.MessageShow(this,"データベースに接続できないため設定できませんでした。",
                                    "ユーザの原則", MessageBoxButtons.OK, MessageBoxIcon.Information,
                                    MessageBoxDefaultButton.Button1);
                    return;
                }

                //操作履歴
                if (setuserMsg != string.Empty)
                {
                    //システムデータベースを更新する
                    logdb.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "セキュリティ設定",
                                                     "セキュリティ設定変更", m_data.User.Comment, setuserMsg);
                }
            }
            finally
            {
                // Disposal runs on every exit from the try, including the early return after a No
                // answer and the one after a failed update.
                if (logdb != null)
                    logdb.Dispose();
            }

            //原則セットを更新
            m_data.Security = secur.Clone();

            // m_data.Security was replaced with a copy of secur only after the database calls
            // succeeded. Setting DialogResult to OK closes the form when it was shown with
            // ShowDialog and tells the caller the settings changed.
            m_msg.MessageShowDefault1(this, "設定を適用しました。", "ユーザの原則",MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.DialogResult = DialogResult.OK;
        }

        private void rdoLimitless_CheckedChanged(object sender, EventArgs e)
        {
            // Fires on both check and uncheck of rdoLimitless, so the else branch runs when
            // rdoPeriod is chosen. It refills the box with the saved period, or with the box's
            // pMinNum (7 from the designer) when none was saved.
            if (rdoLimitless.Checked)
            {
                txtPassPeriod.Enabled = false;
                txtPassPeriod.Text = string.Empty;
            }
            else
            {
                txtPassPeriod.Enabled = true;
                if (m_data.Security.PassPeriod == 0)
                {
                    txtPassPeriod.Text = txtPassPeriod.pMinNum.ToString();
                }
                else
                {
                    txtPassPeriod.Text = m_data.Security.PassPeriod.ToString();
                }
            }
        }

        private void rdoHistoryNotRec_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoHistoryNotRec.Checked)
            {
                txtPassHistory.Enabled = false;
                txtPassHistory.Text = string.Empty;
            }
            else
            {
                txtPassHistory.Enabled = true;
                // The saved count is restored, or 1 when history was off, matching the box's
                // minimum. These handlers read m_data.Security, not the backup, so a value typed
                // and then switched off is not remembered.
                if (m_data.Security.PassHistory == 0)
                {
                    //1を設定
                    txtPassHistory.Text = "1";
                }
                else
                {
                    txtPassHistory.Text = m_data.Security.PassHistory.ToString();
                }
            }
        }

        private void rdoNotTimeOut_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoNotTimeOut.Checked)
            {
                txtTimeOut.Enabled = false;
                txtTimeOut.Text = string.Empty;
            }
            else
            {
                txtTimeOut.Enabled = true;
                // Five minutes is also the lowest value txtTimeOut is configured for (pMinNum 5).
                if (m_data.Security.TimeOut == 0)
                {
                    //デフォルト値
                    txtTimeOut.Text = "5";
                }
                else
                {
                    txtTimeOut.Text = m_data.Security.TimeOut.ToString();
                }
            }
        }

        private void rdoUserNoHistory_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoUserNoHistory.Checked)
            {
                txtUserHistory.Enabled = false;
                txtUserHistory.Text = string.Empty;
            }
            else
            {
                txtUserHistory.Enabled = true;
                // Same pattern as password history: the saved count, or 1 when user history was
                // off.
                if (m_data.Security.UserHistory == 0)
                {
                    //1を設定
                    txtUserHistory.Text = "1";
                }
                else
                {
                    txtUserHistory.Text = m_data.Security.UserHistory.ToString();
                }
            }
        }

        private void rdoNotLock_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoNotLock.Checked)
            {
                txtLockNum.Enabled = false;
                txtLockNum.Text = string.Empty;
                gpLockPeriod.Enabled = false;
            }
            else
            {
                txtLockNum.Enabled = true;
                // Besides the count, the whole lock-period group follows this radio; a lock count
                // switched on from none starts at 3.
                if (m_data.Security.UserLockNum == 0)
                {
                    txtLockNum.Text = "3";
                }
                else
                {
                    txtLockNum.Text = m_data.Security.UserLockNum.ToString();
                }
                gpLockPeriod.Enabled = true;
            }

        }

        private void rdoLockLimitless_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoLockLimitless.Checked)
            {
                txtLockReturn.Enabled = false;
                txtLockReturn.Text = string.Empty;
            }
            else
            {
                txtLockReturn.Enabled = true;
                // A lock period switched on from unlimited starts at 60 minutes.
                if (m_data.Security.UserLockPeriod == 0)
                {
                    txtLockReturn.Text = "60";
                }
                else
                {
                    txtLockReturn.Text = m_data.Security.UserLockPeriod.ToString();
                }
            }
        }

        private void dgvEsignature_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // DataGridView reuses its editing control between cells, so the KeyPress handler is
            // removed first to avoid attaching it twice, then re-added only while a col名称 cell is
            // being edited; other columns get the control without the filter.
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridView dgv = (DataGridView)sender;
                ((DataGridViewTextBoxEditingControl)e.Control).KeyPress -= new KeyPressEventHandler(DataGridViewTextBox_KeyPress);
                if (dgv.CurrentCell.OwningColumn.Name == "col名称")
                {
                    //編集のために表示されているコントロールを取得
                    DataGridViewTextBoxEditingControl txtBox = (DataGridViewTextBoxEditingControl)e.Control;
                    txtBox.KeyPress += new KeyPressEventHandler(DataGridViewTextBox_KeyPress);
                }
            }
        }

        /// <summary>
        /// DataGridViewTextBoxEditingControlのKeyPressイベントハンドラ
        /// </summary>
        private void DataGridViewTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the comma is blocked; every other key reaches the name cell unchanged.
            if (e.KeyChar == ',')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 空白の場合は0、文字が入っている場合は返還したIntを返す。
        /// </summary>
        /// <param name="_strdata">対象文字(NullかEmptyStringの場合は0を返す)</param>
        /// <returns>変換した値</returns>
        private int TextToInt32(string _strdata)
        {
            // An empty string gives 0, and null also gives 0 because Convert.ToInt32 of a null
            // string returns 0. Any other non-numeric text makes Convert.ToInt32 throw
            // FormatException, which this method does not catch.
            if (_strdata == string.Empty)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(_strdata);
            }
        }

        /// <summary>
        /// Produces the operation-history text: one line per changed setting in the form "label：old
        /// → new", grouped under [ユーザの原則] and [電子署名] headers. It returns an empty string when
        /// nothing differs, which the caller uses to skip logging. oldwd and newwd are shared
        /// across sections and reassigned before each use.
        /// </summary>
        private string SecurityChangeCheck(Security secur, Security securtarget)
        {
            //ユーザの原則
            string userMsg = string.Empty;
            //電子署名
            string esignMsg = string.Empty;
            //文言
            string oldwd = string.Empty;
            string newwd = string.Empty;

            // uslflg and eslflg record whether each section got any line, so a header is only
            // added to a section that has content.
            bool uslflg = false;
            bool eslflg = false;

            //パスワードの有効期間
            if (secur.PassPeriod != securtarget.PassPeriod)
            {
                uslflg = true;
                if (secur.PassPeriod == 0)
                {
                    oldwd = "無制限";
                }
                else
                {
                    // A 0 value is described with the matching radio text; e.g. PassPeriod 0 to 30
                    // yields パスワードの有効期間：無制限 → 有効期間 30日.
                    oldwd = "有効期間 " + secur.PassPeriod + "日";
                }
                if (securtarget.PassPeriod == 0)
                {
                    newwd = "無制限";
                }
                else
                {
                    newwd = "有効期間 " + securtarget.PassPeriod + "日";
                }
                userMsg += "パスワードの有効期間：" + oldwd + " → " + newwd + "\r\n";
            }
            //パスワードの一意性
            if (secur.PassHistory != securtarget.PassHistory)
            {
                uslflg = true;
                if (secur.PassHistory == 0)
                {
                    oldwd = "パスワードの履歴を記録しない";
                }
                else
                {
                    oldwd = "記録する " + secur.PassHistory + "回";
                }
                if (securtarget.PassHistory == 0)
                {
                    newwd = "パスワードの履歴を記録しない";
                }
                else
                {
                    newwd = "記録する " + securtarget.PassHistory + "回";
                }
                userMsg += "パスワードの一意性：" + oldwd + " → " + newwd + "\r\n";
            }
            //操作タイムアウト
            if (secur.TimeOut != securtarget.TimeOut)
            {
                uslflg = true;
                if (secur.TimeOut == 0)
                {
                    oldwd = "なし";
                }
                else
                {
                    oldwd = "無操作でログアウト タイムアウト時間 " + secur.TimeOut + "分";
                }
                if (securtarget.TimeOut == 0)
                {
                    newwd = "なし";
                }
                else
                {
                    newwd = "無操作でログアウト タイムアウト時間 " + securtarget.TimeOut + "分";
                }
                userMsg += "操作タイムアウト：" + oldwd + " → " + newwd + "\r\n";
            }
            //ユーザのロック設定
            int mod = 0;
            // mod counts 1 when the old settings had no lock and 1 when the new ones have a lock,
            // so it reaches 2 only when locking is switched from off to on.
            if (secur.UserLockNum != securtarget.UserLockNum)
            {
                uslflg = true;
                if (secur.UserLockNum == 0)
                {
                    oldwd = "ユーザをロックしない";
                    mod += 1;
                }
                else
                {
                    oldwd = "ユーザをロックする " + secur.UserLockNum + "回後ロックする";
                }
                if (securtarget.UserLockNum == 0)
                {
                    newwd = "ユーザをロックしない";
                }
                else
                {
                    newwd = "ユーザをロックする " + securtarget.UserLockNum + "回後ロックする";
                    mod += 1;
                }
                userMsg += "ユーザのロック設定：" + oldwd + " → " + newwd + "\r\n";
                // When locking was just enabled the old lock period does not matter, so only the
                // new period is listed. Example: 0 to 3 with period 60 adds the lock line plus
                // ロック期間：復帰期間 60分.
                if (mod >= 2)
                {
                    //ロック期間
                    if (securtarget.UserLockPeriod == 0)
                    {
                        newwd = "無制限(管理者がロック解除するまで)";
                    }
                    else
                    {
                        newwd = "復帰期間 " + securtarget.UserLockPeriod + "分";
                    }
                    userMsg += "ロック期間：" + newwd + "\r\n";
                }
            }
            //ユーザのロック解除設定
            if (securtarget.UserLockNum > 0 &&
                mod < 2)
            {
                // Reached only when locking is on in the new settings and was not just turned on;
                // lock-period changes made while locking is off are left out of the log.
                if (secur.UserLockPeriod != securtarget.UserLockPeriod)
                {
                    uslflg = true;
                    if (secur.UserLockPeriod == 0)
                    {
                        oldwd = "無制限(管理者がロック解除するまで)";
                    }
                    else
                    {
                        oldwd = "復帰期間 " + secur.UserLockPeriod + "分";
                    }
                    if (securtarget.UserLockPeriod == 0)
                    {
                        newwd = "無制限(管理者がロック解除するまで)";
                    }
                    else
                    {
                        newwd = "復帰期間 " + securtarget.UserLockPeriod + "分";
                    }
                    userMsg += "ロック期間：" + oldwd + " → " + newwd + "\r\n";
                }
            }
            //ユーザの一意性
            if (secur.UserHistory != securtarget.UserHistory)
            {
                uslflg = true;
                if (secur.UserHistory == 0)
                {
                    oldwd = "ユーザの履歴を記録しない";
                }
                else
                {
                    oldwd = "記録する " + secur.UserHistory + "回";
                }
                if (securtarget.UserHistory == 0)
                {
                    newwd = "ユーザの履歴を記録しない";
                }
                else
                {
                    newwd = "記録する " + securtarget.UserHistory + "回";
                }
                userMsg += "ユーザの一意性：" + oldwd + " → " + newwd + "\r\n";
            }

            if (uslflg)
            {
                // The user section ends with an extra blank line so the e-signature header starts
                // its own paragraph.
                userMsg = "[ユーザの原則]\r\n" + userMsg + "\r\n";
            }

            //電子署名の表示
            if (secur.IsUserIDView != securtarget.IsUserIDView)
            {
                if (secur.IsUserIDView) { oldwd = "ユーザID"; }
                else { oldwd = "フルネーム"; }
                if (securtarget.IsUserIDView) { newwd = "ユーザID"; }
                else { newwd = "フルネーム"; }
                esignMsg += "電子署名の表示：" + oldwd + " → " + newwd + "\r\n";
                eslflg = true;
            }
            //レベル高 名称
            if (secur.HighLevel != securtarget.HighLevel)
            {
                // Names are compared with ordinary string equality, so any edit, including a
                // change of case, is logged with both the old and new text.
                esignMsg += "レベル高 名称：" + secur.HighLevel + " → " + securtarget.HighLevel + "\r\n";
                eslflg = true;
            }
            if (secur.IsHighLevel != securtarget.IsHighLevel)
            {
                if (secur.IsHighLevel) { oldwd = "有効"; }
                else { oldwd = "無効"; }
                if (securtarget.IsHighLevel) { newwd = "有効"; }
                else { newwd = "無効"; }
                esignMsg += "レベル高 有効/無効設定：" + oldwd + " → " + newwd + "\r\n";
                eslflg = true;
            }
            //レベル中 名称
            if (secur.MiddleLevel != securtarget.MiddleLevel)
            {
                esignMsg += "レベル中 名称：" + secur.MiddleLevel + " → " + securtarget.MiddleLevel + "\r\n";
                eslflg = true;
            }
            if (secur.IsMiddleLevel != securtarget.IsMiddleLevel)
            {
                if (secur.IsMiddleLevel) { oldwd = "有効"; }
                else { oldwd = "無効"; }
                if (securtarget.IsMiddleLevel) { newwd = "有効"; }
                else { newwd = "無効"; }
                esignMsg += "レベル中 有効/無効設定：" + oldwd + " → " + newwd + "\r\n";
                eslflg = true;
            }
            //レベル低 名称
            if (secur.LowLevel != securtarget.LowLevel)
            {
                esignMsg += "レベル低 名称：" + secur.LowLevel + " → " + securtarget.LowLevel + "\r\n";
                eslflg = true;
            }
            if (secur.IsLowLevel != securtarget.IsLowLevel)
            {
                if (secur.IsLowLevel) { oldwd = "有効"; }
                else { oldwd = "無効"; }
                if (securtarget.IsLowLevel) { newwd = "有効"; }
                else { newwd = "無効"; }
                esignMsg += "レベル低 有効/無効設定：" + oldwd + " → " + newwd + "\r\n";
                eslflg = true;
            }
            //作成者 名称
            if (secur.Author != securtarget.Author)
            {
                esignMsg += "作成者 名称：" + secur.Author + " → " + securtarget.Author + "\r\n";
                eslflg = true;
            }
            if (secur.IsAuthor != securtarget.IsAuthor)
            {
                if (secur.IsAuthor) { oldwd = "有効"; }
                else { oldwd = "無効"; }
                if (securtarget.IsAuthor) { newwd = "有効"; }
                else { newwd = "無効"; }
                esignMsg += "作成者 有効/無効設定：" + oldwd + " → " + newwd + "\r\n";
                eslflg = true;
            }

            if (eslflg)
            {
                esignMsg = "[電子署名]\r\n" + esignMsg;
            }

            // Either part may be empty; both empty means no change was found.
            return userMsg + esignMsg;
        }
    }
}
