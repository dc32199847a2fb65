/*
 * A text box that filters typing and pasting: it can reject spaces, commas and double-byte
 * characters, and it caps content at pMaxByteLength bytes as counted in Shift_JIS. Typed keys are
 * checked in OnKeyPress, and pasted text is checked in WndProc against the same rules. An optional
 * right-click menu is built once when the control is created, and OnMouseDown enables its items by
 * position.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// ExTextBox の概要の説明です
/// </summary>
public class ExTextBox : System.Windows.Forms.TextBox
{
	private bool mAutoNextFocus = true;

	/// <summary>
	/// Enterキー押下時に次のコントロールへフォーカスを移すか設定します。
	/// </summary>
	[System.ComponentModel.DefaultValue(true)]
	[System.ComponentModel.Description("Enterキー押下時に次のコントロールへフォーカスを移すか設定します。")]
	[System.ComponentModel.Category("オリジナル")]
	public virtual bool pAutoNextFocus {
		get { return mAutoNextFocus; }
		set { mAutoNextFocus = value; }
	}

	/// <summary>
	/// The limit counts Shift_JIS bytes, not characters, so a double-byte character such as あ uses
	/// 2 of it. The setter accepts any value with no range check.
	/// </summary>
	private int mMaxByteLength = 65535;

	/// <summary>
	/// エディットコントロールに入力できる最大文字バイト数を指定します。
	/// </summary>
	[System.ComponentModel.Category("オリジナル")]
	[System.ComponentModel.DefaultValue(65535)]
	[System.ComponentModel.Description("エディット コントロールに入力できる最大文字バイト数を指定します。")]
	public virtual int pMaxByteLength {
		get { return mMaxByteLength; }
		set {
			if (mMaxByteLength != value) {
				mMaxByteLength = value;
			}
		}
	}

	#region コントロール
	/// <summary>
	/// Read only in OnCreateControl, so it must be set before the control is created; changing it
	/// afterwards neither builds nor removes the menu.
	/// </summary>
	private bool m_isContextMenuVisible = false;
	#endregion
	
	public ExTextBox() {
		this.pMaxByteLength = 65535;
	}

	protected override void OnCreateControl()
	{
		if (m_isContextMenuVisible) {
			CreateConTextMenu(); //右クリックメニューを作成
		} else {
			this.ContextMenu = new System.Windows.Forms.ContextMenu();
		}

		base.OnCreateControl();
	}

	/// <summary>
	/// コンテキストメニューの表示
	/// </summary>
	[System.ComponentModel.Description("コンテキストメニューの表示を設定します。")]
	[System.ComponentModel.DefaultValue(false)]
	[System.ComponentModel.Category("オリジナル")]
	public virtual bool pIsContextMenuVisible {
		get { return m_isContextMenuVisible; }
		set { m_isContextMenuVisible = value; }
	}

	/// <summary>
	/// 貼り付けを処理させない
	/// </summary>
	protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
	{
		// Returning true marks the key as handled, so with pasting disallowed Ctrl+V and
		// Shift+Insert never reach the control; every other key goes to the base.
		if (!m_isPaste) {
			//貼り付けはCtrl+V, Shift+InsertでPasteが動作することはない。(WM_PASTEメッセージを送らない)
			if ((keyData & Keys.Control) == Keys.Control && (keyData & (Keys.KeyCode)) == Keys.V
					|| (keyData & Keys.Shift) == Keys.Shift && (keyData & (Keys.KeyCode)) == Keys.Insert) {
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		} else {
			return base.ProcessCmdKey(ref msg, keyData);
		}
	}

	/// <summary>
	/// 貼り付けを処理しない
	/// </summary>
	protected override void WndProc(ref Message m)
	{
		object data;
		string str;
		switch (m.Msg) {
			case 0x302:
				// With pasting disallowed, returning before base.WndProc drops the message, which
				// also blocks pastes that do not come from the keyboard.
				if (!m_isPaste) {
					return;
				}
				// With pIsUpper false, the whole paste is refused if the clipboard has no text or
				// any character that is not single-byte in Shift_JIS.
				if (!m_isUpper) {
					data = Clipboard.GetDataObject().GetData("Text");
					if (data == null)
						return;
					str = data.ToString();
					if (!isHankaku(str)) {
						return;
					}
				}
				data = Clipboard.GetDataObject().GetData("Text");
				if (data != null) {
					str = data.ToString();
					Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
					// The paste is dropped whole, never truncated, and the selection is subtracted
					// because the paste replaces it. Example: limit 10, Text of 8 bytes with 2
					// selected, clipboard of 4 bytes gives 8 + 4 - 2 = 10, which is allowed.
					if (!m_isSpace && str.Contains(" ") || !m_isComma && str.Contains(",")
							|| enc.GetByteCount(this.Text) + enc.GetByteCount(str) - enc.GetByteCount(this.SelectedText) > this.pMaxByteLength) {
						return;
					}
				}
				break;
		}

		base.WndProc(ref m);
	}

	/// <summary>
	/// キーを送信
	/// </summary>
	protected override void OnKeyPress(KeyPressEventArgs e)
	{
		// Enter is consumed and a Tab is sent instead, moving focus on; since '\r' is a control
		// character, the method then returns through the next branch.
		if (mAutoNextFocus && e.KeyChar == '\r') {
			e.Handled = true;
			SendKeys.Send("{TAB}");
		}

		// 制御文字ならそのまま処理
		if (Char.IsControl(e.KeyChar)) {
			base.OnKeyPress(e);
			return;
		}

		// Setting Handled before calling the base keeps the character out of the text while
		// KeyPress handlers still run.
		if (!m_isSpace && e.KeyChar == ' ') {
			e.Handled = true;
			base.OnKeyPress(e);
			return;
		}

		if (!m_isComma && e.KeyChar == ',') {
			e.Handled = true;
			base.OnKeyPress(e);
			return;
		}

		// Typed characters are held to single-byte when pIsUpper is false, using the same test as
		// pasting.
		if (!m_isUpper) {
			string str = e.KeyChar.ToString();
			if (!isHankaku(str)) {
				e.Handled = true;
				base.OnKeyPress(e);
				return;
			}
		}

		//制御文字以外
		Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
		int bytes = enc.GetByteCount(this.Text); //すでに入力されている文字バイト数
		int cbytes = enc.GetByteCount(e.KeyChar.ToString()); //現在入力された文字バイト数
		int sbytes = enc.GetByteCount(this.SelectedText); //選択文字バイト数

		// A keystroke replaces the selection, so its bytes are subtracted. Example: limit 6, Text
		// "abcあ" is 5 bytes; typing い (2 bytes) with nothing selected gives 7 and is blocked,
		// while with "a" selected it gives 6 and is accepted.
		if (bytes + cbytes - sbytes > this.pMaxByteLength) {
			e.Handled = true;
		}

		base.OnKeyPress(e);
	}

	/// <summary>
	/// 右クリックでコントロールの有効、無効をセット
	/// </summary>
	protected override void OnMouseDown(MouseEventArgs e)
	{

		//右クリックメニュー表示時にのみ処理する
		if ((e.Button & MouseButtons.Right) == System.Windows.Forms.MouseButtons.Right
				    && m_isContextMenuVisible) {
			//右クリックメニュー0→「元に戻す」
			if (this.CanUndo) {
				// The indices follow the item order in CreateConTextMenu: 0 undo, 2 cut, 3 copy, 4
				// paste, 5 delete, with separators at 1 and 6, so reorder both together.
				this.ContextMenuStrip.Items[0].Enabled = true;
			} else {
				this.ContextMenuStrip.Items[0].Enabled = false;
			}

			//右クリックメニュー1→「切り取り」「コピー」「削除」
			if (this.SelectionLength > 0) {
				this.ContextMenuStrip.Items[2].Enabled = true;
				this.ContextMenuStrip.Items[3].Enabled = true;
				this.ContextMenuStrip.Items[5].Enabled = true;
			} else {
				this.ContextMenuStrip.Items[2].Enabled = false;
				this.ContextMenuStrip.Items[3].Enabled = false;
				this.ContextMenuStrip.Items[5].Enabled = false;
			}


			//貼り付け
			IDataObject data = Clipboard.GetDataObject();
			if (data != null && data.GetDataPresent(DataFormats.Text)) {
				this.ContextMenuStrip.Items[4].Enabled = true;
			} else {
				this.ContextMenuStrip.Items[4].Enabled = false;
			}
		}

		//親を呼び出す
		base.OnMouseDown(e);
	}

	protected override void OnMouseMove(MouseEventArgs e)
	{
		//右クリックした際にドラッグされたと勘違いされてテキストが
		//反転するので右クリックの場合は反転しない
		if ((e.Button & MouseButtons.Right) == System.Windows.Forms.MouseButtons.Right) {
			// Releasing mouse capture while the right button is held stops the move from extending
			// the text selection.
			this.Capture = false;
		}

		//親を呼び出す
		base.OnMouseMove(e);
	}

	private bool isHankaku(string str)
	{
		System.Text.Encoding enc =
		System.Text.Encoding.GetEncoding("Shift_JIS");
		int encByteCount = enc.GetByteCount(str);
		// True only if every character is one Shift_JIS byte: "ab1" is 3 bytes for 3 characters
		// and passes, while "aあ" is 3 bytes for 2 and fails. An empty string passes.
		return encByteCount == str.Length;
	}

	/// <summary>
	/// 右クリックメニュー作成
	/// </summary>
	private void CreateConTextMenu()
	{
		System.Windows.Forms.ContextMenuStrip conME = new System.Windows.Forms.ContextMenuStrip();
		conME.ShowImageMargin = false;

		// 右クリックメニュー作成
		System.Windows.Forms.ToolStripMenuItem mnu1 = new System.Windows.Forms.ToolStripMenuItem("元に戻す(&U)");
		System.Windows.Forms.ToolStripSeparator mnu1Sep = new System.Windows.Forms.ToolStripSeparator();
		System.Windows.Forms.ToolStripMenuItem mnu2 = new System.Windows.Forms.ToolStripMenuItem("切り取り(&T)");
		System.Windows.Forms.ToolStripMenuItem mnu3 = new System.Windows.Forms.ToolStripMenuItem("コピー(&C)");
		System.Windows.Forms.ToolStripMenuItem mnu4 = new System.Windows.Forms.ToolStripMenuItem("貼り付け(&P)");
		System.Windows.Forms.ToolStripMenuItem mnu5 = new System.Windows.Forms.ToolStripMenuItem("削除(&D)");
		System.Windows.Forms.ToolStripSeparator mnu2Sep = new System.Windows.Forms.ToolStripSeparator();
		System.Windows.Forms.ToolStripMenuItem mnu6 = new System.Windows.Forms.ToolStripMenuItem("すべて選択(&A)");

		// Ctrl+A runs select-all through this item, while the shortcut text stays hidden in the
		// menu.
		mnu6.ShortcutKeys = Keys.Control | Keys.A;
		mnu6.ShowShortcutKeys = false;
		mnu1.Click += new EventHandler(menu1_Click);
		mnu2.Click += new EventHandler(menu2_Click);
		mnu3.Click += new EventHandler(menu3_Click);
		mnu4.Click += new EventHandler(menu4_Click);
		mnu5.Click += new EventHandler(menu5_Click);
		mnu6.Click += new EventHandler(menu6_Click);

		mnu1.Enabled = false;

		System.Windows.Forms.ToolStripItem[] objItems = {
		mnu1,
		mnu1Sep,
		mnu2,
		mnu3,
		mnu4,
		mnu5,
		mnu2Sep,
		mnu6
		};

		//フォント,サイズ
		for (int x = 0; x < objItems.Length; x++) {
			// Only menu items get the 9-point font and the fixed 200 by 20 size; separators keep
			// their defaults.
			if (objItems[x] is System.Windows.Forms.ToolStripMenuItem) {
				objItems[x].Font = new System.Drawing.Font(objItems[x].Font.Name, 9f);
				objItems[x].AutoSize = false;
				objItems[x].Width = 200;
				objItems[x].Height = 20;
			}
		}

		conME.Items.AddRange(objItems);
		conME.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
		this.ContextMenuStrip = conME;
	}

	/// <summary>
	/// 「元に戻す」選択時
	/// </summary>
	private void menu1_Click(object sender, System.EventArgs e)
	{
		this.Undo();
	}

	/// <summary>
	/// 「切り取り」選択時
	/// </summary>
	private void menu2_Click(object sender, System.EventArgs e)
	{
		this.Cut();
	}

	/// <summary>
	/// 「コピー」選択時
	/// </summary>
	private void menu3_Click(object sender, System.EventArgs e)
	{
		this.Copy();
	}

	/// <summary>
	/// 「貼り付け」選択時
	/// </summary>
	private void menu4_Click(object sender, System.EventArgs e)
	{
		// Paste sends the control a paste message, so it passes through the WndProc checks.
		this.Paste();
	}

	/// <summary>
	/// 「削除」選択時
	/// </summary>
	private void menu5_Click(object sender, System.EventArgs e)
	{
		int objSelectionStart = this.SelectionStart;
		// Removes the selection by rebuilding Text and puts the caret back where the selection
		// began; with nothing selected, Remove takes zero characters.
		this.Text = this.Text.Remove(this.SelectionStart, this.SelectionLength);
		this.Select(objSelectionStart, 0);
	}

	/// <summary>
	/// 「すべて選択」選択時
	/// </summary>
	private void menu6_Click(object sender, System.EventArgs e)
	{
		this.Select(0, this.Text.Length);
	}

	private bool m_isUpper = true;
	/// <summary>
	/// 貼り付け全角を可否を設定します
	/// </summary>
	[System.ComponentModel.DefaultValue(true)]
	[System.ComponentModel.Category("オリジナル")]
	[System.ComponentModel.Description("貼り付け全角の可否を設定します。")]
	public virtual bool pIsUpper {
		get { return m_isUpper; }
		set { m_isUpper = value; }
	}

	/// <summary>
	/// Defaults to false, so pasting is blocked until it is enabled.
	/// </summary>
	private bool m_isPaste;
	/// <summary>
	/// 貼り付けを可否を設定します
	/// </summary>
	[System.ComponentModel.DefaultValue(false)]
	[System.ComponentModel.Description("貼り付けの可否を設定します。")]
	[System.ComponentModel.Category("オリジナル")]
	public virtual bool pIsPaste {
		get { return m_isPaste; }
		set { m_isPaste = value; }
	}

	private bool m_isSpace = true;
	/// <summary>
	/// スペースの可否を設定します
	/// </summary>
	[System.ComponentModel.DefaultValue(true)]
	[System.ComponentModel.Category("オリジナル")]
	[System.ComponentModel.Description("スペース可否を設定します。")]
	public virtual bool pIsSpace {
		get { return m_isSpace; }
		set { m_isSpace = value; }
	}

	private bool m_isComma = true;
	/// <summary>
	/// カンマの入力可否を設定します
	/// </summary>
	[System.ComponentModel.Description("カンマの入力可否を設定します。")]
	[System.ComponentModel.Category("オリジナル")]
	[System.ComponentModel.DefaultValue(true)]
	public virtual bool pIsComma {
		get { return m_isComma; }
		set { m_isComma = value; }
	}
}
