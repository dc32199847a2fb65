/*
 * Startup splash that shows the product version and a message followed by an animated row of dots.
 * Load writes the version, then starts a 500 ms timer whose ticks add one dot at a time up to five
 * before starting over. Closing the form stops the timer.
 */
using System;

namespace AnalysisMD
{
	/// <summary>
	/// 起動待機フォームクラス
	/// </summary>
	public partial class frmStartWait : AnalysisMD.ctl.BaseForm
	{
		/// <summary>表示メッセージ</summary>
		private string m_message = "アプリケーションソフトを起動しています";
		/// <summary>
		/// Dots shown after the message; empty through five dots.
		/// </summary>
		private string m_waitstr = "";

		/// <summary>
		/// 表示メッセージ
		/// </summary>
		public string p_Message 
		{
			get { return m_message; }
			set { m_message = value; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public frmStartWait()
		{
			InitializeComponent();
		
			lblTitle.Text = "MD8srアプリケーションソフト \r\nEthernet版";
		}

		/// <summary>
		/// フォームのロードイベント
		/// </summary>
		/// <param name="sender">イベントハンドラ(this)</param>
		/// <param name="e">イベントパラメータ</param>
		private void frmStartWait_Load(object sender, System.EventArgs e)
		{
			string[] ver = System.Windows.Forms.Application.ProductVersion.Split('.');
			lblVersion.Text = String.Format("バージョン：{0}.{1}{2}",ver[0],ver[1],ver[2]);
			lblMessage.Text = m_message;
			this.ShowInTaskbar = false;
			timer1.Interval = 500;
			timer1.Enabled = true;
		}
		private void frmStartWait_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			timer1.Enabled = false;
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// Tick by tick the suffix goes "." through "....." and the sixth tick resets it to
			// empty, showing the bare message.
			if(m_waitstr.Length >= 5)
			{
				m_waitstr = "";
				lblMessage.Text = m_message;
			}
			else
				m_waitstr += ".";
			lblMessage.Text = m_message + m_waitstr;
		}
	}
}
