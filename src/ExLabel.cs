/*
 * Animates a waiting message on a Label. A Windows Forms timer appends one dot per tick after
 * ProgressText until ProgressNum dots are shown, then starts over. StartWatch sets the interval
 * and starts the timer, and StopWatch stops it and clears the dots. Painting clears the dots early
 * once the text no longer fits the label width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public class ExLabel : Label
{
    private string m_progresstext = string.Empty;
    private int m_prognum = 10;

    /// <summary>
    /// 進捗[...]の前に付属する文字列
    /// </summary>
    [System.ComponentModel.Category("オリジナル")]
    [System.ComponentModel.Description("進捗「...」の前に付属する文字列")]
    [System.ComponentModel.DefaultValue(true)]
    public string ProgressText
    {
        get { return m_progresstext; }
        set { m_progresstext = value; }
    }

    /// <summary>
    /// [.]の数
    /// </summary>
    [System.ComponentModel.Category("オリジナル")]
    [System.ComponentModel.Description("「.」の数")]
    [System.ComponentModel.DefaultValue(true)]
    public int ProgressNum
    {
        get { return m_prognum; }
        set { m_prognum = value; }
    }

    private Timer timer = new Timer();
    private string m_waitstr = string.Empty;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public ExLabel()
    {
        // The handler is hooked once here, and ticks only occur after StartWatch enables the
        // timer.
        timer.Tick += new EventHandler(timer1_Tick);
        timer.Enabled = false;
    }

    /// <summary>
    /// 破棄
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            timer.Enabled = false;
            // The timer is stopped, unhooked and disposed together with the label, so no tick can
            // update a disposed control.
            timer.Tick -= new EventHandler(timer1_Tick);
            timer.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// 開始
    /// </summary>
    /// <param name="interval"></param>
    public void StartWatch(int interval)
    {
        timer.Enabled = true;
        timer.Interval = interval;
        // The message is shown without dots until the first tick.
        this.Text = m_progresstext;
    }

    /// <summary>
    /// 開始停止
    /// </summary>
    public void StopWatch()
    {
        timer.Enabled = false;
        // Text itself is not reset, so the last dots stay visible until the next StartWatch.
        m_waitstr = string.Empty;
    }

    private void timer1_Tick(object sender, EventArgs e)
    {
        // With ProgressNum 3 and ProgressText "Loading", successive ticks show "Loading.",
        // "Loading..", "Loading...", then "Loading" again. With ProgressNum 0 or less, every tick
        // shows ProgressText alone.
        if (m_waitstr.Length >= m_prognum)
        {
            m_waitstr = string.Empty;
            this.Text = m_progresstext;
        }
        else
        {
            m_waitstr += ".";
        }
        this.Text = m_progresstext + m_waitstr;
    }

    /// <summary>
    /// ペイント
    /// </summary>
    /// <param name="e"></param>
    protected override void OnPaint(PaintEventArgs e)
    {
        Graphics g = e.Graphics;
        using (StringFormat sf = new StringFormat(StringFormat.GenericTypographic))
        {
            SizeF rec = g.MeasureString(this.Text, this.Font, this.Width, sf);

            //Labelが描画する範囲のサイズがLabelより大きい場合
            if (rec.Width >= this.Width)
            {
                // Clearing the dots makes the next tick restart at one dot, which keeps the
                // animation within the label width.
                m_waitstr = string.Empty;
            }
        }
        base.OnPaint(e);
    }
}
