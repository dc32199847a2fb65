/*
 * Whole-number text box for a 16-bit count. It is a NumTextBox (digits only, no paste, Enter moves
 * on, range kept on leaving) whose largest value is Int16.MaxValue. Its callers read the text with
 * Convert.ToInt32, so it takes decimal digits only.
 */

namespace AnalysisMD
{
    public class NumTextBox16 : NumTextBox
    {
        public NumTextBox16()
        {
            pMaxNum = short.MaxValue;
        }
    }
}
