/*
 * Plotting helper of the trend graph (ucGraph). The plot area lies left, top, right and bottom
 * pixels in from the edges of the drawn surface. Values map into it with the y axis pointing up:
 * xmin is the area's left edge, xmax its right edge, ymin its bottom and ymax its top. There are
 * two y scales sharing the surface; ScaleSelect picks the one that Line, Plot and Drawtext use.
 * The *Pixcel methods take pixels counted from the area's lower left corner, y pointing up.
 * Lines and markers in values are clipped to the plot area; text is not, so labels can sit in
 * the margins (negative or beyond-the-area coordinates).
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace AnalysisMD
{
    public class clsGraphic
    {
        /// <summary>
        /// DrawtextPixcel の文字枠の幅(ピクセル)。Right はこの枠の右端に揃える(x = -30 で描画領域の 2 ピクセル左)
        /// </summary>
        private const float LABELWIDTH = 28;

        private Graphics m_g;
        private int m_left;
        private int m_top;
        private int m_drawwidth;
        private int m_drawheight;
        /// <summary>
        /// 目盛1と目盛2 (xmin, xmax, ymin, ymax)
        /// </summary>
        private double[] m_scale1;
        private double[] m_scale2;
        /// <summary>
        /// Line, Plot, Drawtext が使う目盛 (1 または 2)
        /// </summary>
        private short m_scaleselect = 1;

        public clsGraphic(Graphics g, int width, int height, double xmin, double xmax, double ymin, double ymax,
                          int left, int top, int right, int bottom)
        {
            m_g = g;
            m_left = left;
            m_top = top;
            m_drawwidth = width - left - right;
            m_drawheight = height - top - bottom;
            SetScale1(xmin, xmax, ymin, ymax);
            SetScale2(xmin, xmax, ymin, ymax);
        }

        /// <summary>
        /// グラフ描画領域の幅(ピクセル)
        /// </summary>
        public int DrawWidth { get { return m_drawwidth; } }

        /// <summary>
        /// グラフ描画領域の高さ(ピクセル)
        /// </summary>
        public int DrawHeight { get { return m_drawheight; } }

        public short ScaleSelect
        {
            get { return m_scaleselect; }
            set { m_scaleselect = value; }
        }

        public void SetScale1(double xmin, double xmax, double ymin, double ymax)
        {
            m_scale1 = new double[] { xmin, xmax, ymin, ymax };
        }

        public void SetScale2(double xmin, double xmax, double ymin, double ymax)
        {
            m_scale2 = new double[] { xmin, xmax, ymin, ymax };
        }

        /// <summary>
        /// x軸と左右のy軸を描く(左右の軸は値 xmin, xmax の位置、x軸は描画領域の最下行)
        /// </summary>
        public void AxisPixcel(double xmin, double xmax, Color color)
        {
            float x1 = ToPoint(xmin, 0).X;
            float x2 = ToPoint(xmax, 0).X;
            float ybottom = m_top + m_drawheight - 1;
            using (Pen pen = new Pen(color))
            {
                m_g.DrawLine(pen, x1, m_top, x1, ybottom);
                m_g.DrawLine(pen, x1, ybottom, x2, ybottom);
                m_g.DrawLine(pen, x2, m_top, x2, ybottom);
            }
        }

        /// <summary>
        /// 値で指定した線 (dash: 破線の線と間隔の長さ)
        /// </summary>
        public void Line(float x1, float y1, float x2, float y2, Color color, float width, DashStyle style, LineCap cap, float dash)
        {
            using (Pen pen = CreatePen(color, width, style, cap, dash))
            {
                Line(x1, y1, x2, y2, pen);
            }
        }

        /// <summary>
        /// 値で指定した線
        /// </summary>
        public void Line(float x1, float y1, float x2, float y2, Pen pen)
        {
            GraphicsState state = ClipPlotArea();
            m_g.DrawLine(pen, ToPoint(x1, y1), ToPoint(x2, y2));
            m_g.Restore(state);
        }

        /// <summary>
        /// ピクセルで指定した線 (描画領域の左下が原点、上向き)
        /// </summary>
        public void LinePixcel(float x1, float y1, float x2, float y2, Color color, float width, DashStyle style, LineCap cap, float dash)
        {
            using (Pen pen = CreatePen(color, width, style, cap, dash))
            {
                m_g.DrawLine(pen, ToPointPixcel(x1, y1), ToPointPixcel(x2, y2));
            }
        }

        /// <summary>
        /// 値の位置に点を打つ (kind 6: 塗りつぶした丸、プログラムが使うのはこれだけ; size: 半径)
        /// </summary>
        public void Plot(int kind, double x, double y, Color color, int size)
        {
            PointF pt = ToPoint(x, y);
            GraphicsState state = ClipPlotArea();
            using (SolidBrush brush = new SolidBrush(color))
            {
                m_g.FillEllipse(brush, pt.X - size, pt.Y - size, size * 2, size * 2);
            }
            m_g.Restore(state);
        }

        /// <summary>
        /// 値の位置を左上にして文字列を描く
        /// </summary>
        public void Drawtext(string text, float x, float y, Color color, Font font, StringFormat format, bool vertical)
        {
            using (StringFormat f = (StringFormat)format.Clone())
            using (SolidBrush brush = new SolidBrush(color))
            {
                if (vertical)
                {
                    f.FormatFlags |= StringFormatFlags.DirectionVertical;
                }
                m_g.DrawString(text, font, brush, ToPoint(x, y), f);
            }
        }

        /// <summary>
        /// ピクセル位置に文字列を描く。y は文字の上端。Left は x から右へ、Right は x から幅 LABELWIDTH の枠の右端に揃える
        /// </summary>
        public void DrawtextPixcel(string text, float x, float y, Color color, Font font, RectDrawFormat format)
        {
            PointF pt = ToPointPixcel(x, y);
            if (format == RectDrawFormat.Right)
            {
                pt.X += LABELWIDTH - m_g.MeasureString(text, font).Width;
            }
            using (SolidBrush brush = new SolidBrush(color))
            {
                m_g.DrawString(text, font, brush, pt);
            }
        }

        private Pen CreatePen(Color color, float width, DashStyle style, LineCap cap, float dash)
        {
            Pen pen = new Pen(color, width);
            pen.StartCap = cap;
            pen.EndCap = cap;
            pen.DashStyle = style;
            if (style != DashStyle.Solid)
            {
                pen.DashPattern = new float[] { dash, dash };
            }
            return pen;
        }

        private GraphicsState ClipPlotArea()
        {
            GraphicsState state = m_g.Save();
            m_g.SetClip(new RectangleF(m_left, m_top, m_drawwidth + 1, m_drawheight + 1));
            return state;
        }

        /// <summary>
        /// 選択中の目盛の値を描画面のピクセル位置にする
        /// </summary>
        private PointF ToPoint(double x, double y)
        {
            double[] s = (m_scaleselect == 2) ? m_scale2 : m_scale1;
            return ToPointPixcel((float)((x - s[0]) * m_drawwidth / Span(s[0], s[1])),
                                 (float)((y - s[2]) * m_drawheight / Span(s[2], s[3])));
        }

        /// <summary>
        /// 描画領域の左下からのピクセル(上向き)を描画面のピクセル位置にする
        /// </summary>
        private PointF ToPointPixcel(float x, float y)
        {
            return new PointF(m_left + x, m_top + m_drawheight - y);
        }

        /// <summary>
        /// 目盛の幅 (最小と最大が同じ時は 1)
        /// </summary>
        private static double Span(double min, double max)
        {
            return (max != min) ? max - min : 1;
        }
    }
}
