using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AnalysisMD.ctl
{
    /// <summary>
    /// 拡張コンボボックスクラス
    /// デザイナで右クリックして"ユーザィコントロールとして変換"でカスタマイズ可能
    /// </summary>
    public partial class ExComboBox : ComboBox
    {
        #region VisualStudio

        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SelectedValueChanged += new System.EventHandler(this.ComboBoxEx_SelectedValueChanged);
            this.TextChanged += new System.EventHandler(this.ComboBoxEx_TextChanged);
            this.Validated += new System.EventHandler(this.ComboBoxEx_Validated);
        }

        #endregion

        /// <summary>
        /// 背景色を指定する
        /// </summary>
        public new System.Drawing.Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                if (this.DesignMode)
                {
                    this.mDefaultBackColor = base.BackColor;
                }
            }
        }

        /// <summary>
        /// 前景色を指定する
        /// </summary>
        public new Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                if (this.DesignMode)
                {
                    mDefaultForeColor = base.ForeColor;
                }
            }
        }

        #endregion
    }
}
