/*
 * Handles the PC settings form's events: hidden shortcut dialogs, radio buttons that enable or
 * disable groups, folder pickers for the CSV, backup, FTP and HTML paths, and a bulk test mail.
 * Every browse button goes through FileSelectDialog and writes its result back to its own text
 * box. TestMail builds a fresh PCData from the values now on screen plus stored settings from
 * m_pc, checks the addresses, sends one message to all valid recipients and reports the outcome.
 * The m_iskey flag links the shortcut handlers by keeping a second dialog from opening while one
 * is shown.
 */
namespace AnalysisMD
{
	using System;
	using System.Collections;
	using System.Windows.Forms;
	using System.Xml.Serialization;
	using System.Security.Cryptography;	
	using System.Security.Cryptography.X509Certificates;
	
	
	using AnalysisMD.uc;
	
	

	using AnalysisMD.ctl;


	//PC設定フォーム
	public partial class frmPCSetting : ChildForm
	{

		#region イベント

		//キー
		private void frmPCSetting_KeyDown(object sender, KeyEventArgs e)
		{

			// m_iskey is true while a dialog opened by this handler is showing, so key presses
			// reaching the form then are ignored and no second dialog is stacked.
			if (m_iskey)
			{
				return;
			}
			
			if (this.pnEngineering.Visible)
			{
				// Shift+Alt+O works only while the engineering panel is visible; the dialog edits
				// a clone, so m_pc is replaced only on OK and left untouched on cancel.
				if (e.KeyCode == Keys.O && e.Shift == true && e.Alt == true)
				{
					
					m_iskey = true;
					frmPCSettingHidden frm = new frmPCSettingHidden();
					frm.PC = m_pc.Clone();
					DialogResult ret;
					ret = frm.ShowDialog(this);
					
					if(ret == DialogResult.OK){
						m_pc = frm.PC;
					}
					frm.Dispose();
					m_iskey = false;
				}
				
				// Shift+Alt+F shows the FTP extraction dialog on a clone of m_data; nothing is
				// copied back afterwards.
				if (e.KeyCode == Keys.F && e.Shift == true && e.Alt == true) {
					
					m_iskey = true;
					frmFTPExtraction frm = new frmFTPExtraction();
					frm.p_data = m_data.Clone();
					frm.ShowDialog(this);
					frm.Dispose();
					m_iskey = false;
				}
			
			}
			
		}
		
		//POP-before-SMTP認証　ラジオボタンチェック状態変更時
		private void rdopop_CheckedChanged(object sender, EventArgs e)
		{
			if (rdopop.Checked)
			{
				this.gpPop.Enabled = true;
				this.gpsmtp.Enabled = false;
				// Choosing POP-before-SMTP also resets the SMTP port to 25, overwriting whatever
				// was typed.
				this.txtSmtpPort.Text = "25";
			}
			else
			{
				this.gpPop.Enabled = false;
				this.gpsmtp.Enabled = true;
			}
		}

		
		//CSVファイル自動保存有無 ラジオボタンチェック状態変更時
		private void rdoCSVPath_CheckedChanged(object sender, EventArgs e)
		{
			this.CsvControlEnable(this.rdoCSVPath.Checked);
		}
		
		//参照ボタンイベント
		private void btnSansyou1_Click(object sender, EventArgs e)
		{
			string filepath = string.Empty;
			filepath = FileSelectDialog(this.txtSaveFolder1.Text, "CSVファイル自動保存フォルダの選択");
			
			// An empty result leaves the current path as it was.
			if (filepath != string.Empty)
			{
				this.txtSaveFolder1.Text = filepath;
			}
		}
		
		//標準に戻すボタンイベント
		private void btnDefault_Click(object sender, EventArgs e)
		{
			// Restores the default save path held by m_pc.
			this.txtSaveFolder1.Text = m_pc.DEFAULT_SAVEPATH;
		}
		
		//ファイルダイアログ
		private string FileSelectDialog(string InitDir, string message)
		{
			string returnPath = string.Empty;
			
			clsFolderDialog clsdlg = new clsFolderDialog();
    		clsdlg.p_Title = "保存先フォルダを選択して下さい。";
			clsdlg.p_SelectedPath = InitDir;
			returnPath = clsdlg.fnc_OpenFolder();
			
			return returnPath;
		}
		
		//CSV関連項目の入力状態 変更用関数
		private void CsvControlEnable(bool isenable)
		{
			this.txtSaveFolder1.Enabled = isenable;
			this.btnSansyou1.Enabled = isenable;
			this.btnDefault.Enabled = isenable;
			this.ucBackup.Enabled = isenable;
			this.ucEnd.Enabled = isenable;
		}
		#endregion

		#region 「一括テスト」ボタン

		//テスト一括送信ボタンイベント
		private void btnTestMail_Click(object sender, EventArgs e)
		{
			TestMail();
		}
		
		/// <summary>
		/// Sends one test mail to every checked recipient with a valid address, then shows separate
		/// messages for no selection, invalid entries and success or failure.
		/// </summary>
		private void TestMail()
		{
			
			//メール送信
			PCData testpc = new PCData();
			string fromaddress = this.txtFromAddress.Text;
			string tomessage = "このメールはテストメールです。";
			ArrayList l_tolist = new ArrayList();
			ucSendAddress[] l_ucSndArr = new ucSendAddress[] { ucSendAddress1, ucSendAddress2, ucSendAddress3, ucSendAddress4, ucSendAddress5 };
			
			// The port is parsed before the try block and before the form is disabled, so
			// non-numeric text throws with the form still enabled and no wait window shown.
			testpc.SmtpPort = Convert.ToInt32(this.txtSmtpPort.Text);
			// The form stays disabled during the send; the finally block re-enables it on every
			// exit, including the early return.
			this.Enabled = false;
			frmWaitForm frmWait = new frmWaitForm();
			frmWait.Message = "メール送信中";
			frmWait.ProgressNum = 4;
			frmWait.TopMost = true;
			frmWait.Show(this);
			
			// Server, credentials and POP values come from the form's current input, while the
			// auth method flags, wait time, timeout and SSL settings are taken from the stored
			// m_pc.
			testpc.SmtpServer = this.pSmtpServer;
			testpc.IsSmtpAuth = this.pSmtpAuth;
			testpc.IsSmtpPop = this.pSmtpPop;
			testpc.SSLTSL = this.pSSLTSL;

			testpc.IsSmtpAuthLogin = m_pc.IsSmtpAuthLogin;
			testpc.IsSmtpAuthPlain = m_pc.IsSmtpAuthPlain;
			testpc.IsSmtpAuthCramMd5 = m_pc.IsSmtpAuthCramMd5;

			testpc.SmtpUserID =this.pSmtpUserName;
			testpc.SmtpPassword = this.pSmtpPass;
			testpc.SmtpWaitTime = m_pc.SmtpWaitTime;

			//SMTP送信タイムアウトを設定する。
			testpc.SmtpTimeOut = m_pc.SmtpTimeOut;

			testpc.IsSSLPermit = m_pc.IsSSLPermit;
			testpc.IsAllLine = m_pc.IsAllLine;
			
			testpc.PopServer = this.pPopServer;
			testpc.PopPort = this.pPopPortNo;
			testpc.IsPopbeforeSmtp = this.pPopbeforeSmtp;
			testpc.PopUserID = this.pPopUserID;
			testpc.PopPassword = this.pPopPassword;

			string l_ok = string.Empty;
			string l_ng = string.Empty;
			string l_rt = string.Empty;
			string l_errMsg = string.Empty;
			bool l_errflg = false;
			
			try
			{
			
				//テストメールの送信メールアドレスの入力形式を確認
				bool ret = false;
				// An invalid sender address closes the wait window and stops before any recipient
				// is examined.
				ret = IsMailFormatCheck(fromaddress);
				if (ret == false)
				{
					if (frmWait.Visible == true)
					{
						frmWait.Close();
						frmWait.Dispose();
					}
					m_msg.MessageShowDefault1(this, "送信元電子メールアドレスの入力形式が正しくありません。", "電子メールアドレス", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
				
				// Example: recipients 1, 2 and 3 checked, with 2 malformed, gives l_ok "送信先1、3"
				// and l_ng "送信先2", and the mail goes to 1 and 3 only.
				for(int i = 0; i < l_ucSndArr.Length; i++)
				{
					if (l_ucSndArr[i].chkEnable.Checked)
					{
						// Set for any checked recipient, valid or not; it only tells apart the
						// case where nothing was selected.
						l_errflg = true;
						
						ret = IsMailFormatCheck(l_ucSndArr[i].txtaddress.Text);
						if (ret == true)
						{
							l_tolist.Add(l_ucSndArr[i].txtaddress.Text);
							
							if (l_ok == string.Empty)
							{
								l_ok += "送信先" + (i+1).ToString();
							}
							else
							{
								l_ok += "、" + (i+1).ToString();
							}
						}
						else
						{
							if (l_ng == string.Empty)
							{
								l_ng += "送信先" + (i+1).ToString();
							}
							else
							{
								l_ng += "、" + (i+1).ToString();
							}
						}
					}
				}
				
				// All valid addresses share a single send call; with none, nothing is sent and
				// l_rt stays empty.
				if (l_tolist.Count > 0)
				{
					//テストメールを送信
					string[] sendtoadd = (string[])l_tolist.ToArray(typeof(string));
					MailRun mr = new MailRun();
					l_rt = mr.SendMailData(testpc, fromaddress, sendtoadd, "MD8srテストメール", tomessage, ref l_errMsg);
				}

				if (frmWait.Visible == true) {
					frmWait.Close();
					frmWait.Dispose();
				}
				
				if (l_errflg == false)
				{
					m_msg.MessageShowDefault1(this, "送信先が選択されていません。" + "\r\n" + "送信先を選択してテストメール一括送信を行って下さい。", "電子メールアドレス", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}

				if (l_ng != string.Empty)
				{
					m_msg.MessageShowDefault1(this, l_ng + "電子メールアドレスの入力形式が正しくありません。", "電子メールアドレス", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}

				// An empty return value counts as success; any l_errMsg is then only written to
				// the debug log, not shown.
				if (l_rt == string.Empty)
				{
					if (l_ok != string.Empty)
					{
						m_msg.MessageShowDefault1(this, l_ok + "へテストメールを送信しました。", "電子メールアドレス", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					
					if (l_errMsg != string.Empty)
					{
						m_debug.DebugLog("btnTestMail_Click", l_errMsg, false);
					}
					
				}
				else
				{
					// A non-empty return value is shown to the user as the failure reason.
					m_msg.MessageShowDefault1(this, "テストメールの送信に失敗しました。" + "\r\n\r\n" + l_rt, "テストメール一斉送信", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			
				
			}
			finally
			{
				this.Enabled = true;
			}
			
		}
		#endregion
	
		#region 「バックアップ項目」グループ

		//参照ボタンイベント
		private void btnSansyou2_Click(object sender, EventArgs e)
		{
			string filepath = string.Empty;
			// Same pattern as the CSV browse button: an empty result keeps the existing backup
			// path.
			filepath = FileSelectDialog(this.txtBackUpPath.Text, "自動バックアップフォルダの選択");
			
			if (filepath != string.Empty)
			{
				this.txtBackUpPath.Text = filepath;
			}
		}
		#endregion
		
		#region 「FTP送信項目」グループ

		//自動FTP送信 しない　チェック状態変更イベント
		private void rdpFTPNotSend_CheckedChanged(object sender, EventArgs e)
		{
			
			// The FTP settings group is usable only when automatic sending is not turned off.
			this.gpFTP.Enabled = !this.rdpFTPNotSend.Checked;
		}
		
		//参照ボタンイベント
		private void btnSansyou3_Click(object sender, EventArgs e)
		{
			string filepath = string.Empty;
			// Only a non-empty selection replaces the FTP source folder.
			filepath = FileSelectDialog(this.txtFTPPath.Text, "FTP送信元フォルダの選択");
			
			if ( filepath != string.Empty)
			{
				this.txtFTPPath.Text = filepath;
			}
			
		}
		#endregion
		
		#region 「HTMLファイル保存項目」グループ

		//HTMLファイル保存しない　したチェック状態変更イベント
		private void rdoHTMLNoSave_CheckedChanged(object sender, EventArgs e)
		{
			// The HTML settings group is enabled only when saving HTML files is selected.
			this.gpHTML.Enabled = ! this.rdoHTMLNoSave.Checked;
		}

		//参照ボタンイベント
		private void btnSansyou5_Click(object sender, EventArgs e)
		{
			string filepath = string.Empty;
			// Only a non-empty selection replaces the HTML save folder.
			filepath = FileSelectDialog(this.txtHTMLPath.Text, " HTMLファイル保存フォルダの選択");
			
			if (filepath != string.Empty)
			{
				this.txtHTMLPath.Text = filepath;
			}
		}
		#endregion
	}
}
