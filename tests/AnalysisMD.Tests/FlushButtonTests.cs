/*
 * Test of FlushButton, the recorder's status button (警報監視中 / 警報発生): with the main window's
 * size and font size, in IPAGothic (the font README maps "MS UI Gothic" to; .ci/run installs it),
 * it draws its text (Mono drew none, the line being taller than the button less its
 * 4 px margins).
 */
using System.Drawing;
using AnalysisMD.ctl;
using Xunit;

namespace AnalysisMD.Tests
{
    [Collection("Windows Forms")]   // one form test at a time: under Mono, drawing on two threads at once crashed the test host
    public class FlushButtonTests
    {
        [Fact]
        public void StatusButton_DrawsItsText()
        {
            using (FlushButton button = new FlushButton { Font = new Font("IPAGothic", 11.25F, FontStyle.Bold), Size = new Size(238, 23), BackColor = Color.Cyan, Text = "警報監視中" })
            using (Bitmap bitmap = new Bitmap(238, 23))
            {
                button.DrawToBitmap(bitmap, new Rectangle(0, 0, 238, 23));
                int dark = 0;
                for (int x = 60; x < 180; x++)
                {
                    for (int y = 4; y < 19; y++)
                    {
                        dark += bitmap.GetPixel(x, y).GetBrightness() < 0.3f ? 1 : 0;
                    }
                }
                Assert.True(dark > 50, "dark pixels: " + dark);
            }
        }
    }
}
