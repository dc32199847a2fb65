/*
 * Draws a string aligned inside a rectangle by measuring it with MeasureString and offsetting the
 * drawing point on each axis. The three shorter overloads set any axis not given to Center and
 * forward to the full overload, which does the measuring and drawing. No clipping is applied, so
 * text larger than the rectangle gets negative offsets and extends past its edges.
 */
using System.Drawing;

public class clsDrawText
{
    #region "文字列描画処理"

    //通常描画
    public void DrawAlignString(Graphics g, string value, float x, float y, float width, float height,
                                Font font, Brush b)
    {
        clsDrawText.WidthAlign wa = clsDrawText.WidthAlign.Center;
        clsDrawText.HeightAlign ha = clsDrawText.HeightAlign.Center;
        DrawAlignString(g, value, x, y, width, height, font, b, wa, ha);
    }

    //幅位置指定
    public void DrawAlignString(Graphics g, string value, float x, float y, float width, float height,
                                Font font, Brush b, clsDrawText.WidthAlign widthPosition)
    {

        clsDrawText.HeightAlign ha = clsDrawText.HeightAlign.Center;

        DrawAlignString(g, value, x, y, width, height, font, b, widthPosition, ha);
    }

    //高さ位置指定
    public void DrawAlignString(Graphics g, string value, float x, float y, float width, float height,
                                Font font, Brush b, clsDrawText.HeightAlign heightposition)
    {
        clsDrawText.WidthAlign wa = clsDrawText.WidthAlign.Center;

        DrawAlignString(g, value, x, y, width, height, font, b, wa, heightposition);
    }

    //完全指定
    public void DrawAlignString(Graphics g, string value, float x, float y, float width, float height,
                                Font font, Brush b, clsDrawText.WidthAlign widthPosition, clsDrawText.HeightAlign heightPosition)
    {
        // With a width of 100 and text 40 wide, Center draws at x+30, Right at x+60 and Left at x;
        // the vertical axis works the same way with height.
        SizeF sz = g.MeasureString(value, font);
        float x1 = 0;
        float y1 = 0;
        if (widthPosition == clsDrawText.WidthAlign.Center)
        {
            x1 = x + ((width - sz.Width) / 2);
        }
        else if (widthPosition == clsDrawText.WidthAlign.Right)
        {
            x1 = x + ((width - sz.Width));
        }
        else
        {
            // Any value other than Center or Right, including Left, draws at the left edge.
            x1 = x;
        }
        if (heightPosition == clsDrawText.HeightAlign.Center)
        {
            y1 = y + ((height - sz.Height) / 2);
        }
        else if (heightPosition == clsDrawText.HeightAlign.Bottom)
        {
            y1 = y + ((height - sz.Height));
        }
        else
        {
            // Any value other than Center or Bottom, including Top, draws at the top edge.
            y1 = y;
        }

        g.DrawString(value, font, b, x1, y1);
    }

    #endregion

    /// <summary>
    /// Right and Center are tested explicitly, and Left is the fall-through case.
    /// </summary>
    public enum WidthAlign
    {
        Right = 1,
        Center = 2,
        Left = 3,
    }
    /// <summary>
    /// Center and Bottom are tested explicitly, and Top is the fall-through case.
    /// </summary>
    public enum HeightAlign
    {
        Top = 1,
        Center = 2,
        Bottom = 3,
    }
}
