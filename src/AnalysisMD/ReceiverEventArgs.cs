/*
 * Event arguments that hand one ReceiverData value, held in a public field, to handlers.
 */
using System;
using System.Windows.Forms;

namespace AnalysisMD
{
	public class ReceiverEventArgs : EventArgs
	{
		public ReceiverData Receiver;
	}
}
