/*
 * Works as a period picker built from two date pickers and two hour/minute selectors. Every change
 * to either date or either time goes through DateTimeChanged. That method rebuilds the full start
 * and end timestamps from the picker dates and the combo texts. When the end comes before the
 * start, it copies the start's date, hour and minute into the end controls. The caption properties
 * read and write the group boxes directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AnalysisMD.uc
{
    public partial class ucPeriod : UserControl
    {
        [Category("オリジナル"), Description("開始グループ名称"), DefaultValue("開始日時")]
        public string StartGroupName
        {
            get
            {
                return this.gpStart.Text;
            }
            set
            {
                gpStart.Text = value;
            }
        }

        [Category("オリジナル"), Description("開始グループ名称サイズ"), DefaultValue(12)]
        public float StartGroupNameSize
        {
            get
            {
                return gpStart.Font.Size;
            }
            set
            {
                // A Font cannot be changed in place, so a new one is built that keeps the old
                // family and style and only takes the new size.
                gpStart.Font = new Font(gpStart.Font.FontFamily, value, gpStart.Font.Style);
            }
        }

        [Category("オリジナル"), Description("終了グループ名称"), DefaultValue("終了日時")]
        public string EndGroupName
        {
            get
            {
                return gpEnd.Text;
            }
            set
            {
                gpEnd.Text = value;
            }
        }

        [Category("オリジナル"), Description("終了グループ名称サイズ"), DefaultValue(12)]
        public float EndGroupNameSize
        {
            get
            {
                return gpEnd.Font.Size;
            }
            set
            {
                gpEnd.Font = new Font(gpEnd.Font.FontFamily, value, gpEnd.Font.Style);
            }
        }

        public ucPeriod()
        {
            InitializeComponent();
        }

        private void ucPeriod_Load(object sender, EventArgs e)
        {
        }

        private void dtStart_ValueChanged(object sender, EventArgs e)
        {
            DateTimeChanged();
        }

        private void ucStartTime_SelectedChanged(object sender, EventArgs e)
        {
            DateTimeChanged();
        }

        private void dtEnd_ValueChanged(object sender, EventArgs e)
        {
            DateTimeChanged();
        }

        private void ucEndTime_SelectedChanged(object sender, EventArgs e)
        {
            DateTimeChanged();
        }

        private void DateTimeChanged()
        {
            // Nothing is checked until all four hour and minute combos have text, because the
            // parse below needs both parts on each side.
            if (ucStartTime.cmbHour.Text == string.Empty || ucStartTime.cmbMin.Text == string.Empty)
            {
                return;
            }

            if (ucEndTime.cmbHour.Text == string.Empty || ucEndTime.cmbMin.Text == string.Empty)
            {
                return;
            }

            // Adds the combo texts to the picker's date, so date 2020/05/01 with hour "9" and
            // minute "30" parses as 9:30 on that day.
            DateTime start = DateTime.Parse(dtStart.Value.Date.ToString("yyyy/MM/dd ") + ucStartTime.cmbHour.Text + ":" + ucStartTime.cmbMin.Text + ":00");
            DateTime end = DateTime.Parse(dtEnd.Value.Date.ToString("yyyy/MM/dd ") + ucEndTime.cmbHour.Text + ":" + ucEndTime.cmbMin.Text + ":00");

            if (start.Year > 2099)
            {
                dtStart.Value = new DateTime(2099, start.Month, start.Day);
            }

            if (end.Year > 2099)
            {
                dtEnd.Value = new DateTime(2099, end.Month, end.Day);
            }

            //終了日時が開始日時より前の場合は開始日時に合わせる
            if (end < start)
            {
                // Setting dtEnd.Value raises dtEnd_ValueChanged, so this method can run again
                // before the hour and minute are copied. After the copy, end equals start and no
                // further reset happens.
                dtEnd.Value = dtStart.Value;
                ucEndTime.cmbHour.Text = ucStartTime.cmbHour.Text;
                ucEndTime.cmbMin.Text = ucStartTime.cmbMin.Text;
            }
        }
    }
}
