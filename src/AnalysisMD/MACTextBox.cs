/*
 * Text box for one part of a MAC address. It is an ExTextBox (byte limit, space, full-width and
 * paste settings) that also lets only the hexadecimal digits 0-9, A-F and a-f through; control
 * keys such as Backspace and Enter pass as before.
 */
using System;
using System.Windows.Forms;

namespace AnalysisMD
{
    public class MACTextBox : ExTextBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !Uri.IsHexDigit(e.KeyChar))
            {
                e.Handled = true;
                base.OnKeyPress(e);
                return;
            }

            base.OnKeyPress(e);
        }
    }
}
