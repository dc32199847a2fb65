using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace AnalysisMD
{
	public class ExTreeView : TreeView
	{
		public ExTreeView() : base()
		{
		}
		public ExTreeView(IContainer container)
		{

			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
		}
	}
}
