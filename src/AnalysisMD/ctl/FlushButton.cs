/*
 * A button that blinks by alternating between two background/text color pairs on a WinForms timer,
 * optionally beeping on each on-phase. FlushStart creates the timer on first use and starts it,
 * and FlushStop halts it. The Tick handler changes colors only while Blink is true, so visible
 * blinking needs both a started timer and Blink set.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;

namespace AnalysisMD.ctl
{
	public class FlushButton : Button
	{
		private bool m_Blink = false;
		private Color m_FlushColor = Color.GreenYellow;
		private Color m_offColor = Color.Black;
		private Color m_TextColor = Color.Black;
		private Color m_TextOffColor = Color.Black;
		private bool m_Sound = false;
		private int m_interval = 100;
		private System.Windows.Forms.Timer m_timer;
		/// <summary>
		/// Guards against starting twice, so repeated FlushStart calls do nothing extra.
		/// </summary>
		private bool m_isStart = false;
		/// <summary>
		/// Records which phase was shown last. FlushStop does not reset it, so a restart continues
		/// from the phase where blinking stopped.
		/// </summary>
		private bool m_FlushMode = false;

		[Category("Flush"), DefaultValue(false), Description("点滅するかどうか")]
		public bool Blink
		{
			get { return m_Blink; }
			set
			{
				m_Blink = value;
				//Visibleがtrueの時のみ
				if (this.IsHandleCreated && Visible)
				{
					Invalidate();
				}
			}
		}

		[Category("Sound"), DefaultValue(false), Description("点滅時の音のON/OFF")]
		public bool Sound
		{
			get { return m_Sound; }
			set
			{
				m_Sound = value;
			}
		}

		[DefaultValue(typeof(Color), "GreenYellow"), Category("Flush"), Description("点滅時の色")]
		public Color FlushColor
		{
			get { return m_FlushColor; }
			set { m_FlushColor = value; }
		}

		[Category("Flush"), DefaultValue(typeof(Color), "Black"), Description("点滅Offの色")]
		public Color OffColor
		{
			get { return m_offColor; }
			set { m_offColor = value; }
		}

		[Category("Flush"), Description("点滅時の色"), DefaultValue(typeof(Color), "Black")]
		public Color TextColor
		{
			get { return m_TextColor; }
			set { m_TextColor = value; }
		}

		[Category("Flush"), Description("点滅Offの色"), DefaultValue(typeof(Color), "Black")]
		public Color TextOffColor
		{
			get { return m_TextOffColor; }
			set { m_TextOffColor = value; }
		}

		[Description("時間間隔(mSec)"), DefaultValue(100), Category("Flush")]
		public int Interval
		{
			get { return m_interval; }
			set { m_interval = value; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FlushButton()
		{
			// Mono lays out a button's text in its client area less 4 px a side and draws nothing when
			// the whole line does not fit; 2 px less above and below lets the 11.25 pt status line fit
			if (Type.GetType("Mono.Runtime") != null)
			{
				Padding = new Padding(0, -2, 0, -2);
			}
		}

		public void FlushStart()
		{
			if (m_isStart)
			{
				return;
			}
			// The timer and its Tick handler are created once per instance, so restarting does not
			// attach a second handler.
			if (m_timer == null)
			{
				m_timer = new System.Windows.Forms.Timer();
				m_timer.Tick += new EventHandler(OnTimer);
			}
			// Interval is read only here, so a change takes effect at the next FlushStart after a
			// stop.
			m_timer.Interval = m_interval;
			m_timer.Start();
			m_isStart = true;
		}

		public void FlushStop()
		{
			// Restores only the text color; the background stays at whichever color the last tick
			// set.
			this.ForeColor = this.TextColor;
			if (m_timer != null)
			{
				m_timer.Stop();
			}
			m_isStart = false;
		}

		protected override void Dispose(bool disposing)
		{
			// Stops and releases the timer together with the control, so no ticks reach a disposed
			// button.
			if (disposing && m_timer != null)
			{
				m_timer.Stop();
				m_timer.Dispose();
				m_timer = null;
				m_isStart = false;
			}
			base.Dispose(disposing);
		}

		private void OnTimer(Object sender, EventArgs e)
		{
			if (Blink)
			{
				if (m_FlushMode)
				{
					this.BackColor = this.OffColor;
					this.ForeColor = this.TextOffColor;
					m_FlushMode = false;
				}
				else
				{
					this.BackColor = this.FlushColor;
					ForeColor = m_TextColor;

					if (m_Sound)
					{
						// Plays 2500 Hz for 400 ms on the UI thread, inside the tick.
						System.Console.Beep(2500, 400);
					}
					 m_FlushMode = true;
				}
			}
			// Pumps pending window messages and pauses 10 ms on every tick, even when Blink is
			// false.
			Application.DoEvents();
			Thread.Sleep(10);
		}
	}
}
