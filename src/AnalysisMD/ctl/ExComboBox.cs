/*
 * Extends ComboBox with input limits and change highlighting. Key presses can be limited to
 * digits, can turn Enter into a Tab, and are refused when the Shift_JIS byte count of the
 * resulting text would exceed pMaxByteLength. Text containing multi-byte characters is cleared
 * when pIsUpper is false. Text changes, selection changes and validation all lead into
 * ComboBoxEx_Validated, which compares Text with pCheckValue, switches between the default and the
 * "changing" colors, and raises pValueUpdateReq when they differ. The default colors are captured
 * from BackColor and ForeColor only in design mode, so the color swaps at runtime leave them
 * unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace AnalysisMD.ctl
{ 
    /// <summary>
    /// 拡張コンボボックスクラス
    /// デザイナで右クリックして"ユーザィコントロールとして変換"でカスタマイズ可能
    /// </summary>
    public partial class ExComboBox : ComboBox
    {
        # region フィールド・プロパティ

        /// <summary>
        /// データ変更中のBackColor
        /// </summary>
        private Color mCangingBackColor = Color.Yellow;

        /// <summary>
        /// データ変更中のForeColor
        /// </summary>
        private Color mCangingForeColor = Color.Black;

        /// <summary>
        /// Enterキー押下時に次のコントロールへフォーカスを移します。
        /// </summary>
        private bool mAutoNextFocus = true;

        /// <summary>
        /// エディットボックスに入力できる最大文字バイト数。
        /// </summary>
        private int mMaxByteLength = 65535;

        /// <summary>
        /// 数値のみ
        /// </summary>
        private bool mNumMode = false;

        /// <summary>
        /// 全角の可否 true：可 false：不可
        /// </summary>
        private bool m_isUpper = true;

        /// <summary>
        /// 数値入力モードの可否(True=可）
        /// </summary>
        [Category("オリジナル")]
        [Description("数値入力モード")]
        [DefaultValue(false)]
        public bool pNumMode
        {
            get { return mNumMode; }
            set { mNumMode = value; }
        }

        /// <summary>
        /// データ変更中のBackColor
        /// </summary>
        [DefaultValue("Nothing")]
        [Category("オリジナル")]
        [Description("データ変更中のBackColor")]
        public Color pCangingBackColor
        {
            get { return mCangingBackColor; }
            set { mCangingBackColor = value; }
        }

        /// <summary>
        /// データ変更中のForeColor
        /// </summary>
        [DefaultValue("Nothing")]
        [Category("オリジナル")]
        [Description("データ変更中のForeColor")]
        public Color pCangingForeColor
        {
            get { return mCangingForeColor; }
            set { mCangingForeColor = value; }
        }

        /// <summary>
        /// デフォルトのBackColor
        /// </summary>
        [DefaultValue("Nothing")]
        [Category("オリジナル")]
        [Description("デフォルトのBackColor")]
        public Color pDefaultBackColor
        {
            get { return mDefaultBackColor; }
            set
            {
                mDefaultBackColor = value;
                // In design mode the new default is also shown on the control at once. At runtime
                // it only takes effect the next time ComboBoxEx_Validated refreshes the colors.
                if (this.DesignMode)
                {
                    base.BackColor = mDefaultBackColor;
                }
            }
        }

        /// <summary>
        /// デフォルトのForeColor
        /// </summary>
        [DefaultValue("Nothing")]
        [Category("オリジナル")]
        [Description("デフォルトのForeColor")]
        public Color pDefaultForeColor
        {
            get { return mDefaultForeColor; }
            set
            {
                mDefaultForeColor = value;
                // As with pDefaultBackColor, the control itself is repainted with the new default
                // only in design mode.
                if (DesignMode)
                {
                    base.ForeColor = mDefaultForeColor;
                }
            }
        }

        /// <summary>
        /// Enterキー押下時に次のコントロールへフォーカスを移します。
        /// </summary>
        [Category("オリジナル")]
        [Description("Enterキー押下時に次のコントロールへフォーカスを移します。")]
        [DefaultValue(true)]
        public virtual bool pAutoNextFocus
        {
            get { return mAutoNextFocus; }
            set { mAutoNextFocus = value; }
        }

        /// <summary>
        /// エディット コントロールに入力できる最大文字数を指定します。
        /// </summary>
        [Category("オリジナル")]
        [Description("エディット コントロールに入力できる最大文字バイト数を指定します。")]
        [DefaultValue(65535)]
        public virtual int pMaxByteLength
        {
            get { return mMaxByteLength; }
            set
            {
                if (mMaxByteLength != value)
                {
                    mMaxByteLength = value;
                }
            }
        }

        /// <summary>
        /// 貼り付け全角の可否を設定します。
        /// </summary>
        [Category("オリジナル")]
        [Description("貼り付け全角の可否を設定します。")]
        [DefaultValue(true)]
        public virtual bool pIsUpper
        {
            get { return m_isUpper; }
            set { m_isUpper = value; }
        }

        /// <summary>
        /// デフォルト値をセット
        /// </summary>
        [Category("オリジナル")]
        [Description("デフォルト値を入力します（Textとの比較用として利用できます）")]
        [DefaultValue("Nothing")]
        public object pCheckValue
        {
            get { return mCheckValue; }
            set
            {
                mCheckValue = value;

                // A DBNull from a data source is stored as an empty string, so the string
                // comparison in ComboBoxEx_Validated matches an empty Text.
                if (mCheckValue == System.DBNull.Value)
                {
                    mCheckValue = "";
                }

                // Assigning any non-null value resets the background to the default. The
                // foreground is left as it is until the next validation.
                if (pCheckValue != null)
                {
                    BackColor = mDefaultBackColor;
                }
            }
        }

        /// <summary>
        /// デフォルト値のフィールド
        /// </summary>
        private object mCheckValue = null;

        /// <summary>
        /// デフォルトのBackColor
        /// </summary>
        private Color mDefaultBackColor;

        /// <summary>
        /// デフォルトのForeColor
        /// </summary>
        private Color mDefaultForeColor;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ExComboBox()
        {
            // InitializeComponent hooks SelectedValueChanged, TextChanged and Validated to
            // handlers that all reach ComboBoxEx_Validated, so color tracking is active from
            // construction.
            InitializeComponent();
            pMaxByteLength = 65535;
        }

        #endregion

        #region イベント

        /// <summary>
        /// デリゲートハンドラを宣言
        /// </summary>
        public delegate void pValueUpdateReqEventHandler(object sender, EventArgs e);

        /// <summary>
        /// pValueUpdateReqハンドラ
        /// </summary>
        public event pValueUpdateReqEventHandler pValueUpdateReq;

        /// <summary>
        /// キー押下
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // The base call runs first, so KeyPress subscribers see every key before the filters
            // below mark it handled.
            base.OnKeyPress(e);

            // 数値入力モード時は数字とバックスペース以外を無効
            if (mNumMode)
            {
                // Only '0' to '9' and backspace pass; anything else, including a minus sign or
                // decimal point, is swallowed. Enter is marked handled here too, but it still
                // reaches the Tab step below.
                if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '\b')
                {
                    e.Handled = true;
                }
            }

            // Enterキーで次のコントロールへ
            if (mAutoNextFocus && e.KeyChar == '\r')
            {
                e.Handled = true;
                // Sends a Tab keystroke to the focused window, so focus moves as if the user had
                // pressed Tab.
                SendKeys.Send("{TAB}");
            }

            // Control characters such as backspace and Enter skip the byte limit, so deleting text
            // is never blocked.
            if (char.IsControl(e.KeyChar))
            {
                return;
            }

            // 最大バイト数チェック
            Encoding sjis = Encoding.GetEncoding("Shift_JIS");
            int textBytes = sjis.GetByteCount(this.Text);
            int inputBytes = sjis.GetByteCount(e.KeyChar.ToString());
            int selectedBytes = sjis.GetByteCount(SelectedText);

            // The key replaces the current selection, so the new size is the text bytes plus the
            // typed character minus the selected bytes. For example, with text "AB" (2 bytes),
            // nothing selected and "あ" typed (2 bytes), the total is 4, refused when
            // pMaxByteLength is 3. With "B" selected the total is 3, which is accepted.
            if (textBytes + inputBytes - selectedBytes > pMaxByteLength)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// テキスト変更
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            // 全角不可の場合は全角を含む文字列を消去
            if (!m_isUpper)
            {
                // Text with any multi-byte character is wiped entirely, not trimmed. Returning
                // before base.OnTextChanged means TextChanged subscribers, including the color
                // check, are not told about the rejected text. The empty string assigned here
                // comes back through this method and passes, since zero bytes equals zero
                // characters.
                if (!isHankaku(this.Text))
                {
                    this.Text = string.Empty;
                    return;
                }
            }

            base.OnTextChanged(e);
        }

        private void ComboBoxEx_SelectedValueChanged(object sender, EventArgs e)
        {
            // Passes a null sender and null arguments, so pValueUpdateReq handlers receive nulls
            // when the change comes from a list selection.
            ComboBoxEx_Validated(null, null);
        }

        private void ComboBoxEx_TextChanged(object sender, EventArgs e)
        {
            ComboBoxEx_Validated(sender, e);
        }

        /// <summary>
        /// デフォルト値との比較で色を切り替え
        /// </summary>
        private void ComboBoxEx_Validated(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor is restored in the finally block, including after the early
                // return or an exception.
                this.Cursor = Cursors.WaitCursor;

                // With no pCheckValue set there is nothing to compare against, so the control
                // shows its default colors.
                if (mCheckValue == null)
                {
                    BackColor = pDefaultBackColor;
                    ForeColor = pDefaultForeColor;
                    return;
                }

                bool changed;
                if (this.Text == null)
                {
                    // A null Text counts as unchanged only when pCheckValue is the empty string,
                    // for example after a DBNull was assigned.
                    changed = !mCheckValue.Equals(string.Empty);
                }
                else
                {
                    // The comparison uses the string form. A pCheckValue of the integer 100 and a
                    // Text of "100" count as unchanged, while "0100" or "100 " count as changed.
                    changed = mCheckValue.ToString() != this.Text;
                }

                if (changed)
                {
                    if (pValueUpdateReq != null)
                    {
                        // The request fires before the colors switch. It fires again on every text
                        // change while the value differs, not only on the first.
                        pValueUpdateReq(sender, e);
                    }
                    // At runtime DesignMode is false, so these setters change the displayed colors
                    // without touching the stored defaults.
                    BackColor = pCangingBackColor;
                    ForeColor = pCangingForeColor;
                }
                else
                {
                    BackColor = pDefaultBackColor;
                    ForeColor = pDefaultForeColor;
                }
            }
            catch (Exception ex)
            {
                // Any exception, whether from the color setters or from a pValueUpdateReq handler,
                // is shown in a message box instead of being propagated.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 半角のみか判定
        /// </summary>
        private bool isHankaku(string str)
        {
            Encoding sjis = Encoding.GetEncoding("Shift_JIS");
            // In Shift_JIS, single-byte characters such as ASCII and half-width katakana take one
            // byte and others take two. The counts therefore match only when every character is
            // single-byte: "ｱB" gives 2 bytes for 2 characters, while "Aあ" gives 3 bytes for 2
            // characters.
            return sjis.GetByteCount(str) == str.Length;
        }

        #endregion
    }
}
