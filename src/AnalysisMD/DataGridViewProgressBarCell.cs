/*
 * Grid cell that shows its value as a progress bar. The value is an int; the bar fills the share
 * of the cell that (value - Minimum) takes of (Maximum - Minimum), with values outside the range
 * held at its ends. An empty value shows an empty bar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AnalysisMD
{
    public class DataGridViewProgressBarCell : DataGridViewCell
    {
        private int m_minimum = 0;
        private int m_maximum = 100;

        /// <summary>
        /// 最小値
        /// </summary>
        public int Minimum
        {
            get { return m_minimum; }
            set { m_minimum = value; }
        }

        /// <summary>
        /// 最大値
        /// </summary>
        public int Maximum
        {
            get { return m_maximum; }
            set { m_maximum = value; }
        }

        public override Type ValueType
        {
            get { return typeof(int); }
        }

        public override Type FormattedValueType
        {
            get { return typeof(string); }
        }

        public override object Clone()
        {
            DataGridViewProgressBarCell cell = (DataGridViewProgressBarCell)base.Clone();
            cell.m_minimum = m_minimum;
            cell.m_maximum = m_maximum;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            if ((paintParts & DataGridViewPaintParts.Background) != 0)
            {
                bool selected = (cellState & DataGridViewElementStates.Selected) != 0
                    && (paintParts & DataGridViewPaintParts.SelectionBackground) != 0;
                using (SolidBrush back = new SolidBrush(selected ? cellStyle.SelectionBackColor : cellStyle.BackColor))
                {
                    graphics.FillRectangle(back, cellBounds);
                }
            }

            if ((paintParts & DataGridViewPaintParts.Border) != 0)
            {
                PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            }

            if ((paintParts & DataGridViewPaintParts.ContentForeground) != 0 && m_maximum > m_minimum)
            {
                int progress = m_minimum;
                if (value != null && !(value is DBNull))
                {
                    progress = Math.Max(m_minimum, Math.Min(m_maximum, Convert.ToInt32(value)));
                }

                Rectangle frame = new Rectangle(cellBounds.X + 3, cellBounds.Y + 3, cellBounds.Width - 7, cellBounds.Height - 7);
                int width = (int)((long)frame.Width * (progress - m_minimum) / (m_maximum - m_minimum));
                graphics.FillRectangle(Brushes.LimeGreen, frame.X, frame.Y, width, frame.Height);
                graphics.DrawRectangle(SystemPens.ControlDark, frame);
            }
        }
    }
}
