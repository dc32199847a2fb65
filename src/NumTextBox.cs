/*
 * A TextBox that accepts only numeric input. Key presses are filtered according to pDecimal,
 * pDecimalLength and pMinus, and paste and the context menu are blocked. FormatMaxMin clamps the
 * text to pMinNum and pMaxNum, and FormatPrepares pads or trims it to the set number of decimal
 * places. OnKeyPress judges each character against preText, the text that stays after the key
 * replaces any selection. On Leave the text is clamped; on Validating an empty text may first
 * become the minimum and is then formatted. nValue and dValue parse the current Text and give 0
 * when it is empty or unparsable.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

/// <summary>
/// 数値専用入力テキスト
/// </summary>
public class NumTextBox : TextBox
{
    // クラス変数を定義する
    // IMEモードは無効
    // メニューは禁止
    /// <summary>
    /// 数値専用入力テキスト
    /// </summary>
    public NumTextBox()
    {
        Text = "";
        // An empty ContextMenu replaces the standard right-click menu, so its paste item is
        // unavailable along with the WM_PASTE block in WndProc.
        ContextMenu = new ContextMenu();
        // With the IME disabled, keys arrive as single half-width characters, which the ASCII
        // range checks in OnKeyPress depend on.
        ImeMode = ImeMode.Disable;
    }

    /// <summary>
    /// 小数点以下の入力
    /// </summary>
    /// <value></value>
    /// <returns></returns>
    [Category("オリジナル")]
    [Description("小数点以下の入力")]
    [DefaultValue(false)]
    public bool pDecimal
    {
        get { return m_Decimal; }
        set { m_Decimal = value; }
    }

    private int m_DecimalLength = 1;    // 小数点以下の桁数
    /// <summary>
    /// 小数点以下の桁数
    /// </summary>
    /// <value></value>
    /// <returns></returns>
    [Category("オリジナル")]
    [Description("小数点以下の桁数")]
    [DefaultValue(1)]
    public int pDecimalLength
    {
        get { return m_DecimalLength; }
        // Setting zero decimal places also turns decimal input off, so FormatPrepares then
        // truncates at the dot instead of padding with no digits.
        set { m_DecimalLength = value; if (value == 0) { m_Decimal = false; } }
    }

    /// <summary>
    /// 負の値の入力
    /// </summary>
    /// <value></value>
    /// <returns></returns>
    [Category("オリジナル")]
    [Description("負の値の入力")]
    [DefaultValue(false)]
    public bool pMinus
    {
        get { return m_Minus; }
        set { m_Minus = value; }
    }

    private bool m_AutoNextFocus = true;    // オートフォーカス
    /// <summary>
    /// Enterキー押下時に次のコントロールへフォーカスを移すか
    /// </summary>
    /// <value></value>
    /// <returns></returns>
    [Category("オリジナル")]
    [Description("Enterキー押下時に次のコントロールへフォーカスを移すか")]
    [DefaultValue(true)]
    public bool pAutoNextFocus
    {
        get { return m_AutoNextFocus; }
        set { m_AutoNextFocus = value; }
    }

    /// <summary>
    /// The default upper bound equals the largest int value, so nValue can hold any value that
    /// passes the clamp when decimals are off.
    /// </summary>
    private double m_MaxNum = 2147483647; // 最大値
    /// <summary>
    /// 最大値
    /// </summary>
    /// <value></value>
    /// <returns></returns>
    [Category("オリジナル")]
    [Description("最大値")]
    [DefaultValue(false)]
    public double pMaxNum
    {
        get { return m_MaxNum; }
        set { m_MaxNum = value; }
    }

    /// <summary>
    /// The default lower bound is 0, so FormatMaxMin raises negative entries to 0 even with pMinus
    /// on, unless pMinNum is lowered.
    /// </summary>
    private double m_MinNum = 0; // 最小値
    /// <summary>
    /// 最小値
    /// </summary>
    /// <value></value>
    /// <returns></returns>
    [Category("オリジナル")]
    [Description("最小値")]
    [DefaultValue(false)]
    public double pMinNum
    {
        get { return m_MinNum; }
        set { m_MinNum = value; }
    }

    /// <summary>
    /// 空白許可
    /// </summary>
    /// <value></value>
    /// <returns></returns>
    [Category("オリジナル")]
    [Description("空白許可")]
    [DefaultValue(false)]
    public bool IsSpace
    {
        get { return m_isSpace; }
        set { m_isSpace = value; }
    }

    [Browsable(false)]
    public int nValue
    {
        get 
        {
            int io_data = 0;
            // IndexOf('.') <= 0 covers both no dot (-1) and a dot at the very start; text such as
            // "12.5" gives 0 here. If TryParse fails, io_data keeps its value of 0.
            if ((Text != string.Empty) && (Text.IndexOf('.') <= 0))
            { int.TryParse(Text, out io_data); }
            return io_data;
        }
    }
    [Browsable(false)]
    public double dValue
    {
        get
        {
            double io_data = 0;
            // Unlike nValue, decimals are parsed here; a failed parse still leaves 0.
            if ((Text != string.Empty))
            { double.TryParse(Text, out io_data); }
            return io_data;
        }
    }

    /// <summary>
    /// 貼り付けを無効
    /// </summary>
    /// <param name="m"></param>
    protected override void WndProc(ref Message m)
    {
        // 貼り付けを無効
        const int WM_PASTE = 0x0302;
        // Paste messages are swallowed before the base TextBox sees them, so Ctrl+V and
        // Shift+Insert insert nothing.
        if ((m.Msg == WM_PASTE)) return;
        base.WndProc(ref m);
    }

    /// <summary>
    /// キー入力
    /// </summary>
    /// <param name="e"></param>
    protected override void OnKeyPress(KeyPressEventArgs e)
    {
        // 前回入力値を退避
        string preText = "";
        // If the whole text is selected, the typed key replaces it all, so the checks below treat
        // the previous text as empty.
        if (SelectionLength == TextLength)
        { preText = ""; }
        else
        { preText = Text; }

        // プラス、マイナス判定
        if (m_Minus)
        {
            if (e.KeyChar == '-') // マイナスキーの場合
            {
                // マイナスが既に入っている場合はキーを弾く
                // -と0.が指定できない
                if ((preText.IndexOf("-") == 0 && e.KeyChar <= '/' || '9' < e.KeyChar))
                {
                    e.Handled = true;
                }
                // The minus key returns early, so the decimal and auto-focus checks below never
                // run for it.
                base.OnKeyPress(e);
                return;
            }
        }
        else
        {
            // プラスマイナス値の入力が無効
            if (e.KeyChar == '-')
                e.Handled = true;
        }
        // 小数点判定
        if (!m_Decimal)
        {
            // スペース 、または]キー以外の記号
            // 全角キー以外ですべての記号
            if ((' ' <= e.KeyChar && e.KeyChar <= '/') || '9' < e.KeyChar)
            {
                // 入力を受け付けず終了
                e.Handled = true;
            }
        }
        else
        {
            // スペース、「-」と「.」と「/」以外の記号と、
            // 小数点を含む時の小数点以下の桁数を超えた場合
            // 全角キー以外だったらすべての記号
            // 小数部の桁数が指定桁数を超えた場合
            if ((' ' <= e.KeyChar && e.KeyChar < '-') || ('9' < e.KeyChar) || e.KeyChar == '/' ||
            preText.IndexOf(".") > 0 && e.KeyChar == '.')
            {
                // In decimal mode '-', '.' and digits pass this first check; a second '.' is
                // rejected when one already sits after the first character.
                e.Handled = true;
            }

            if (e.KeyChar == '.') // 小数点キーの場合
            {
                // 小数点が既に入っている場合はキーを弾く
                if ((preText.IndexOf(".") > -1 && e.KeyChar <= '/' || '9' < e.KeyChar))
                {
                    // Since the key is '.', this rejects it whenever preText contains a dot
                    // anywhere, including at position 0.
                    e.Handled = true;
                }
            }
            else if (preText.IndexOf(".") > 0 && '0' <= e.KeyChar && e.KeyChar <= '9' && SelectionLength == 0 && SelectionStart > preText.IndexOf("."))
            {
                // This counts digits already after the dot; e.g. "1.2" gives 3-2=1, accepted with
                // pDecimalLength 2, while "1.23" gives 2 and is rejected. It applies only when the
                // caret is past the dot and nothing is selected.
                int ColIndent = Text.Length - (Text.IndexOf('.') + 1);
                if (ColIndent >= m_DecimalLength) // 小数桁数
                {
                    // 小数桁数を超える場合は入力を弾く
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }

            }
        }

        //Enterキー/スペースキーなら次にフォーカス移動
        if (m_AutoNextFocus && (e.KeyChar == '\r' | e.KeyChar == ' '))
        {
            e.Handled = true;
            // Enter and space are consumed and a Tab is sent, so focus moves to the next control
            // in tab order.
            SendKeys.Send("{TAB}");
        }

        base.OnKeyPress(e);
    }

    /// <summary>
    /// 入力チェック
    /// </summary>
    /// <param name="e"></param>
    protected override void OnValidating(CancelEventArgs e)
    {
        // テキストが空の場合
        if ((!m_isSpace) && (Text == ""))
        { Text = m_MinNum.ToString(); }

        // 書式を整える
        FormatPrepares();
        // The empty-to-minimum replacement runs before FormatPrepares, so the minimum is also
        // padded to the decimal places.
        base.OnValidating(e);
    }

    /// <summary>
    /// マイナス入力判定
    /// </summary>
    /// <param name="e"></param>
    protected override void OnKeyDown(KeyEventArgs e)
    {
        base.OnKeyDown(e);
        if (m_Minus && e.KeyCode == Keys.OemMinus && this.Text.IndexOf("-") != 0)
        {
            // Every '-' in the text is removed when the minus key goes down and the text does not
            // already start with '-'.
            this.Text = this.Text.Replace("-", "");
        }
    }

    /// <summary>
    /// 書式を整える
    /// </summary>
    /// <param name="e"></param>
    protected override void OnLeave(EventArgs e)
    {
        // A lone minus sign is not a number, so it becomes "0" before clamping.
        if (Text == "-")
        { Text = "0"; }

        // 最大値、最小値の書式を整える
        FormatMaxMin();

        base.OnLeave(e);
    }

    /// <summary>
    /// キー押し離し後イベント
    /// </summary>
    /// <param name="e"></param>
    protected override void OnKeyUp(KeyEventArgs e)
    {
        base.OnKeyUp(e);

        try
        {
            this.Cursor = Cursors.WaitCursor;
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        finally
        {
            // The finally block runs after the wait cursor is set, so after each key release the
            // cursor is left as the text I-beam.
            this.Cursor = Cursors.IBeam;
        }
    }

    /// <summary>
    /// マウスが動いた時
    /// </summary>
    /// <param name="e"></param>
    protected override void OnMouseMove(MouseEventArgs e)
    {
        // 右クリックでのドラッグ解除
        // マウスイベントを取得する。
        if ((e.Button & MouseButtons.Right) == MouseButtons.Right)
        {
            // カーソルが、コントロールの範囲外かを調べる
            if (!this.ClientRectangle.Contains(e.Location))
            {
                // Releasing capture ends a right-button drag once the pointer leaves the client
                // area.
                this.Capture = false;
            }
        }

        base.OnMouseMove(e);
    }

    /// <summary>
    /// 最大値、最小値の書式を整える
    /// </summary>
    public void FormatMaxMin()
    {
        // A '-' anywhere but the first position is not a valid sign, so all of them are removed;
        // "-5" keeps its sign, "5-" becomes "5".
        if (this.Text.IndexOf("-") != 0)
        { this.Text = this.Text.Replace("-", ""); }// マイナス値でない場合、マイナスを削除

        // A leading dot gets a leading zero, ".5" becoming "0.5", while a lone "." becomes empty
        // and fails the parse below, so no clamping happens.
        if (this.Text.IndexOf(".") == 0)
        { this.Text = (this.Text == ".") ? "" : "0" + this.Text; }// 小数点だけの場合削除

        double tTestNum;
        if (double.TryParse(this.Text, out tTestNum))
        {
            // 最大値より大きい場合変換
            if (m_MaxNum < tTestNum)
            {
                // 小数桁数設定を見て記述
                tTestNum = m_MaxNum;

                // With decimals on, the maximum is padded to pDecimalLength; e.g. max 100 and
                // length 2 give "100" + ".00".
                if (m_Decimal)
                {
                    int tf = m_MaxNum.ToString().IndexOf('.');

                    if (tf <= 0)
                    {
                        this.Text = m_MaxNum.ToString() + ".".PadRight(m_DecimalLength + 1, '0');
                    }
                    else
                    {
                        // tNum counts the maximum's own decimals: max 99.5 gives tf 2 and tNum 1,
                        // so with length 2 one zero is added, giving "99.50".
                        int tNum = m_MaxNum.ToString().Length - tf - 1;

                        // If the maximum already has more decimals than allowed, it is written as
                        // is, without trimming.
                        if (tNum > m_DecimalLength)
                        {
                            this.Text = m_MaxNum.ToString();
                        }
                        else
                        {
                            this.Text = m_MaxNum.ToString() + "".PadRight(m_DecimalLength - tNum, '0');
                        }
                    }
                }
                else
                {
                    this.Text = m_MaxNum.ToString();
                }
            }

            // 最小値より小さい場合変換
            if (m_MinNum > tTestNum)
            {
                if (m_Decimal)
                {
                    int tf = m_MinNum.ToString().IndexOf('.');

                    if (tf <= 0)
                    {
                        this.Text = m_MinNum.ToString() + ".".PadRight(m_DecimalLength + 1, '0');
                    }
                    else
                    {
                        int tNum = m_MinNum.ToString().Length - tf - 1;

                        // Math.Max keeps the pad count at zero or more when the minimum has more
                        // decimals than pDecimalLength.
                        this.Text = m_MinNum.ToString() + "".PadRight(Math.Max(m_DecimalLength - tNum, 0), '0');
                    }
                }
                else
                {
                    this.Text = m_MinNum.ToString();
                }
            }
        }
    }

    /// <summary>
    /// 書式を整える
    /// </summary>
    public void FormatPrepares()
    {
        //テキストがない場合終了
        if (this.Text == string.Empty)
        { return; }

        // A lone "." or "-" becomes "0" so it can be padded below.
        if (this.Text == "." || this.Text == "-")
        { this.Text = "0"; }

        if (!m_Decimal)
        {
            // 小数なしの場合は末尾の小数点以下を削除する
            int tIntflg = this.Text.IndexOf(".");
            if (tIntflg > 0)
            {
                // Everything from the dot on is cut, "12.7" becoming "12"; no rounding is done.
                this.Text = this.Text.Remove(tIntflg);
            }

            return;
        }
        if (this.Text.IndexOf(".") > 0)
        {
            int ColIndent = this.Text.Length - (this.Text.IndexOf('.') + 1);
            if (ColIndent >= m_DecimalLength) // 小数桁数
            {
                // 文字列の末尾の余分な小数点以下を削除して返す
                this.Text = this.Text.Substring(0, this.Text.Length - (ColIndent - m_DecimalLength));
            }
            else
            {
                // 数値として小数桁数合わせる
                for (int i = 0; i < m_DecimalLength - ColIndent; i++)
                {
                    // Missing decimals are padded with zeros: "1.2" with length 2 becomes "1.20".
                    this.Text = this.Text + "0";
                }
            }
        }
        else
        {
            if (m_Decimal)
            {
                // 数値として小数桁数合わせる
                for (int i = 0; i < m_DecimalLength; i++)
                {
                    // With no dot, the dot is added before the first zero: "5" with length 2
                    // becomes "5.00".
                    if (i == 0)
                    {
                        this.Text = this.Text + ".";
                    }
                    this.Text = this.Text + "0";
                }
            }
        }
    }

    //スペース許可
    private bool m_isSpace;
    //小数入力
    private bool m_Decimal;
    //マイナス入力
    private bool m_Minus;

}
