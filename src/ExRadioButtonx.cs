/*
 * A radio button that, while pAutoNextFocus is true, turns the Enter key into a Tab press so focus
 * moves on.
 */
using System.Windows.Forms;
using System.ComponentModel;

class ExRadioButtonx : RadioButton
{
    [Description("Enterキー押下時に次のコントロールへフォーカスを移すか")]
    [Category("オリジナル")]
    [DefaultValue(true)]
    public virtual bool pAutoNextFocus
    {
        get
        {
            return mAutoNextFocus;
        }
        set
        {
            this.mAutoNextFocus = value;
        }
    }
    bool mAutoNextFocus = true;
   

    protected override void OnKeyPress(KeyPressEventArgs e)
    {
        if (mAutoNextFocus)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                // The queued Tab moves focus to the next control in tab order, as a real Tab press
                // would.
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }
        base.OnKeyPress(e);
    }
}
