/*
 * A ListViewItem that carries an ExTreeNode, which starts as a new empty node and can be replaced
 * through Terminal.
 */
using System.Windows.Forms;

namespace AnalysisMD
{
    public class ExListViewItem : ListViewItem
    {
        private ExTreeNode m_Terminal = new ExTreeNode();

        public ExTreeNode Terminal
        {
            get { return m_Terminal; }
            set { m_Terminal = value; }
        }

    }
}
