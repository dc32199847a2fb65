/*
 * User control whose designer part lays out labels for a full name, a user ID and an access level.
 * The host sets the text of these labels directly, since they are public fields. It also offers a
 * helper that scales a bitmap to fit a box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AnalysisMD.uc
{
    public partial class ucUserName : UserControl
    {
        public ucUserName()
        {
            InitializeComponent();
        }
        private void ucUserName_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 幅pxに収まるように大きさを変更した画像を返す
        /// </summary>
        /// <param name="image">Image型の画像</param>
        /// <param name="dw">変更したい幅[px]</param>
        /// <param name="dh">変更したい高さ[px]</param>
        /// <returns></returns>
        public Bitmap ResizeImage(Bitmap image, double dw, double dh)
        {
            // 現在の画像の大きさを取得する
            double sw = image.Width;
            double sh = image.Height;

            // Picks the smaller of the two scale factors, so the whole image fits inside dw by dh
            // with its aspect ratio kept. For example, a 400x200 image into 100x100 compares 1
            // with 0.5, takes dw/sw = 0.25, and gives a 100x50 result.
            double resize_rate;

            // 倍率を決める
            if (dh / dw <= sh / sw)
                resize_rate = dh / sh;
            else
                resize_rate = dw / sw;

            // 新しい大きさを計算する
            int newWith = (int)(sw * resize_rate);
            // Both sizes are cut toward zero. A side that scales below one pixel becomes zero, and
            // the Bitmap constructor then throws.
            int newHight = (int)(sh * resize_rate);

            //画像描画先のBitmapオブジェクトを作成する
            Bitmap bmp = new Bitmap(newWith, newHight);
            Graphics g = Graphics.FromImage(bmp);
            g.InterpolationMode =
                System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.DrawImage(image, 0, 0, bmp.Width, bmp.Height);
            g.Dispose();

            // Returns a new bitmap drawn with bicubic interpolation and leaves the source image
            // unchanged.
            return bmp;
        }
    }
}
