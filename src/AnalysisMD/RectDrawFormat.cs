/*
 * Horizontal alignment of a label drawn by clsGraphic.DrawtextPixcel.
 */
namespace AnalysisMD
{
    public enum RectDrawFormat
    {
        Right,
        Left,
    }
}
