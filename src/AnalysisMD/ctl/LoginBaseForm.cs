/*
 * Base for login-style dialogs: on each paint it fills the top 260 pixels with a gray-on-white
 * horizontal hatch, and its OK, Cancel and panel controls are public for derived forms.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace AnalysisMD.ctl
{
    public partial class LoginBaseForm : ChildForm
    {
        public LoginBaseForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 共通タイトルの描画処理
        /// </summary>
        private void frmLoginBase_Paint(object sender, PaintEventArgs e)
        {
            HatchBrush brush = new HatchBrush(HatchStyle.LightHorizontal, Color.Gray, Color.White); //これを変更すると模様が変わる
            e.Graphics.FillRectangle(brush, 0, 0, this.Width, 260); //上部に横線模様を引く
            brush.Dispose();
        }
    }
}
