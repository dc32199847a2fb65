/*
 * Places text inside a box and rules tables with GDI+. Every DrawAlignString overload funnels into
 * the eleven-parameter one, which fills in a black brush, left alignment, vertical centring and
 * horizontal text as defaults. That overload measures the string once, turns the measured size
 * into a left/top offset inside the box from the two alignment values, and draws at that point.
 * PrintChartCreate takes a Chart of relative line offsets and draws all horizontal rules before
 * the vertical ones, because the vertical rules reach down to wherever the last horizontal rule
 * landed.
 */
using System.Drawing;
using System.Windows.Forms;

//==================================================================================
//  Class   : clsDrawGraphic
//  Content : 画面描画ツール
//==================================================================================
public class clsDrawGraphic
{
    /// <summary>
    /// 横方向の設定
    /// </summary>
    public enum WidthAlign : int
    {
        /// <summary>
        /// 右側にそろえる
        /// </summary>
        Right = 0,
        /// <summary>
        /// 中央にそろえる
        /// </summary>
        Center,
        /// <summary>
        /// 左側にそろえる
        /// </summary>
        Left,
    }

    /// <summary>
    /// 縦方向の設定
    /// </summary>
    public enum HeightAlign : int
    {
        /// <summary>
        /// 上側にそろえる
        /// </summary>
        Top = 0,
        /// <summary>
        /// 中央にそろえる
        /// </summary>
        Center,
        /// <summary>
        /// 下側にそろえる
        /// </summary>
        Bottom,
    }

    /// <summary>
    /// 指定した位置へ文字列を表示
    /// </summary>
    /// <param name="g">画面領域</param>
    /// <param name="value">文字列</param>
    /// <param name="x">描画位置X</param>
    /// <param name="y">描画位置Y</param>
    /// <param name="width">描画幅</param>
    /// <param name="height">描画高さ</param>
    /// <param name="font">フォント</param>
    /// <remarks></remarks>
    public void DrawAlignString(Graphics g,
        string value, float x, float y, float width, float height, Font font)
    {
        // Defaults the brush to black; the alignment defaults come from the next overload in the
        // chain.
        this.DrawAlignString(g, value, x, y, width, height, font, Brushes.Black );
    }

    /// <summary>
    /// 指定した位置へ文字列を表示
    /// </summary>
    /// <param name="g">画面領域</param>
    /// <param name="value">文字列</param>
    /// <param name="x">描画位置X</param>
    /// <param name="y">描画位置Y</param>
    /// <param name="width">描画幅</param>
    /// <param name="height">描画高さ</param>
    /// <param name="font">フォント</param>
    /// <remarks></remarks>
    public void DrawAlignString(Graphics g,
        string value, float x, float y, float width, float height, Font font, Brush b)
    {
        // Supplies left alignment, vertical centring and horizontal text; WidthAlign.Left is not
        // the enum's zero value (Right is), so a default-initialised WidthAlign would mean Right
        // rather than this default.
        this.DrawAlignString(g, value, x, y, width, height, font, b , WidthAlign.Left , HeightAlign.Center, false);
    }

    /// <summary>
    /// 指定した位置へ文字列を表示
    /// </summary>
    /// <param name="g">画面領域</param>
    /// <param name="value">文字列</param>
    /// <param name="x">描画位置X</param>
    /// <param name="y">描画位置Y</param>
    /// <param name="width">描画幅</param>
    /// <param name="height">描画高さ</param>
    /// <param name="font">フォント</param>
    /// <remarks></remarks>
    public void DrawAlignString(Graphics g,
        string value, float x, float y, float width, float height, Font font, Brush b, WidthAlign widthPosition)
    {
        // Only the horizontal alignment is supplied here; the text stays vertically centred and
        // horizontal.
        this.DrawAlignString(g, value, x, y, width, height, font, b, widthPosition, HeightAlign.Center, false);
    }

    /// <summary>
    /// 指定した位置へ文字列を表示
    /// </summary>
    /// <param name="g">画面領域</param>
    /// <param name="value">文字列</param>
    /// <param name="x">描画位置X</param>
    /// <param name="y">描画位置Y</param>
    /// <param name="width">描画幅</param>
    /// <param name="height">描画高さ</param>
    /// <param name="font">フォント</param>
    /// <remarks></remarks>
    public void DrawAlignString(Graphics g,
        string value, float x, float y, float width, float height, Font font, Brush b, WidthAlign widthPosition, HeightAlign heightPosition)
    {
        // Text direction defaults to horizontal.
        this.DrawAlignString(g, value, x, y, width, height, font, b, widthPosition, heightPosition, false);
    }


    /// <summary>
    /// 指定した位置へ文字列を表示
    /// </summary>
    /// <param name="g">画面領域</param>
    /// <param name="value">文字列</param>
    /// <param name="x">描画位置X</param>
    /// <param name="y">描画位置Y</param>
    /// <param name="width">描画幅</param>
    /// <param name="height">描画高さ</param>
    /// <param name="font">フォント</param>
    /// <remarks></remarks>
    public void DrawAlignString(Graphics g,
        string value, float x, float y, float width, float height, Font font , Brush b , WidthAlign widthPosition, HeightAlign heightPosition, bool vertical)
    {
        //指定されたポイントまたは四角にテキストを描画するための属性を
        //含む StringFormat クラスの新しいインスタンスを初期化 

        System.Drawing.StringFormat f = new System.Drawing.StringFormat(StringFormatFlags.LineLimit);

        //文字列の描画サイズを取得
        SizeF strSize = g.MeasureString(value, font);

        //文字列の描画位置
        float px = 0;
        float py = 0;

        //描画サイズ
        float sWidth = 0;
        // sWidth and sHeight hold the size the text takes up on screen, which the alignment sums
        // below subtract from the box size.
        float sHeight = 0;

        // MeasureString measures the string laid out horizontally, so for vertical text the
        // measured width and height are swapped to give the footprint of the rotated text; a
        // measured 60 by 12 string becomes 12 wide and 60 tall.
        if (vertical)
        {
            //縦方向
            f.FormatFlags =StringFormatFlags.DirectionVertical ;
            sWidth = strSize.Height;
            sHeight = strSize.Width;
        }
        else
        {
            //横方向
            f.FormatFlags = StringFormatFlags.LineLimit;
            sWidth = strSize.Width ;
            sHeight = strSize.Height ;
        }

        ///------------
        /// 横方向計算
        ///------------

        if (widthPosition == WidthAlign.Center)
        {
            //中央
            px = x + (width - sWidth) / 2;
        }
        else if (widthPosition == WidthAlign.Right)
        {
            //右
            px = x + (width - sWidth);
        }
        else
        {
            //左
            px = x;
        }

        ///------------
        /// 縦方向計算
        ///------------
        
        if (heightPosition == HeightAlign.Center)
        {
            //中央
            py = y + (height - sHeight) / 2;
        }
        else if (heightPosition == HeightAlign.Bottom)
        {
            //下
            py = y + (height - sHeight);
        }
        else
        {
            //上
            py = y;
        }


        // The text is drawn from a point rather than into a rectangle, so it is not clipped to the
        // box; with x = 10, width = 100 and a measured width of 40, px is 10 for Left, 40 for
        // Center and 70 for Right, and a string wider than the box gets a negative offset and
        // starts left of x; the same sums with y, height and sHeight give py.
        g.DrawString(value, font, b, px, py, f);
        f.Dispose();

    }

    /// <summary>
    /// グラフデータ
    /// </summary>
    public struct LineData
    {
        /// <summary>
        /// 位置
        /// </summary>
        public float Pos;
        /// <summary>
        /// 線の太さ
        /// </summary>
        public float LineSize;
        /// <summary>
        /// 線の色
        /// </summary>
        public Color LineColor;
        /// <summary>
        /// 点線
        /// </summary>
        public System.Drawing.Drawing2D.DashStyle LineDashStyle ;
    }

    /// <summary>
    /// 表データ
    /// </summary>
    public struct Chart
    {
        /// <summary>
        /// 横線
        /// </summary>
        public LineData[] Widths;
        /// <summary>
        /// 横幅
        /// </summary>
        public float WidthMax;
        /// <summary>
        /// 縦線
        /// </summary>
        public LineData[] Heights;
    }

    /// <summary>
    /// グラフの作成
    /// </summary>
    /// <param name="g"></param>
    /// <remarks></remarks>
    public void PrintChartCreate(Graphics g, float x, float y, Chart cha)
    {
        int i = 0;

        float px = 0;
        float py = 0;

        // One pen is reused for every line, with its colour, dash style and width overwritten
        // before each DrawLine.
        Pen p = new Pen(Color.Black);

        // px and py are running positions: each line's Pos is added to the previous line's
        // position, not to the origin.
        px = x;
        py = y;

        //データなし
        if ((cha.Widths == null) || (cha.Heights == null))
        {
            // If either list is null nothing is drawn at all, even when the other list holds
            // lines.
            p.Dispose();
            return;
        }

        //-----------------
        //横線（表示位置の左側）の表示
        //-----------------

        for (i = 0; i <= cha.Widths.Length - 1; i++)
        {
            // Pos is an offset from the previous horizontal rule, so Pos values 0, 20, 20 with y =
            // 10 give rules at 10, 30 and 50; a first Pos of 0 puts the top rule on y itself.
            py = py + cha.Widths[i].Pos;

            //横線
            p.Color = cha.Widths[i].LineColor;
            p.DashStyle = cha.Widths[i].LineDashStyle;
            p.Width = cha.Widths[i].LineSize;
            // Every horizontal rule spans the full WidthMax starting at the left edge x.
            g.DrawLine(p, x, py, x + cha.WidthMax, py);
        }


        //-----------------
        //縦線（表示位置の上側）の表示
        //-----------------
        p.Dispose();
        p = new Pen(Color.Black);
        // This loop must run after the horizontal one, because py now holds the position of the
        // last horizontal rule and sets how far the vertical rules reach.
        for(i = 0;i <= cha.Heights.Length - 1; i++)
        {
            // Accumulates the same way as the rows: Heights Pos values 0, 50, 80 with x = 5 give
            // columns at 5, 55 and 135.
            px = px + cha.Heights[i].Pos;

            //縦線
            p.Color = cha.Heights[i].LineColor;
            p.DashStyle = cha.Heights[i].LineDashStyle;
            p.Width = cha.Heights[i].LineSize;
            // Each vertical rule runs from the top y down to the last horizontal rule; with an
            // empty Widths array py is still y, so the vertical rules have zero length.
            g.DrawLine(p, px, y, px, py);
        }
        p.Dispose();

    }
}
//==================================================================================
