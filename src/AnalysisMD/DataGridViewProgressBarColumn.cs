/*
 * Grid column of DataGridViewProgressBarCell cells. Minimum and Maximum are those of the cell
 * template, so they apply to every cell the column makes afterwards; a cell can still be given
 * its own range.
 */
using System.Windows.Forms;

namespace AnalysisMD
{
    public class DataGridViewProgressBarColumn : DataGridViewColumn
    {
        public DataGridViewProgressBarColumn()
            : base(new DataGridViewProgressBarCell())
        {
        }

        /// <summary>
        /// 最小値
        /// </summary>
        public int Minimum
        {
            get { return ((DataGridViewProgressBarCell)CellTemplate).Minimum; }
            set { ((DataGridViewProgressBarCell)CellTemplate).Minimum = value; }
        }

        /// <summary>
        /// 最大値
        /// </summary>
        public int Maximum
        {
            get { return ((DataGridViewProgressBarCell)CellTemplate).Maximum; }
            set { ((DataGridViewProgressBarCell)CellTemplate).Maximum = value; }
        }
    }
}
