/*
 * NumericUpDown under the name the designers use. The callers use only NumericUpDown members, so
 * it adds nothing.
 */
using System.Windows.Forms;

namespace AnalysisMD
{
    public class ExNumericUpDown : NumericUpDown
    {
    }
}
