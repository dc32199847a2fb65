/*
 * Period picker like ucPeriod, with the start and end groups side by side instead of one above the
 * other. Each group holds a date picker and an hour/minute ucTime. When a change puts the end
 * before the start, the end takes the start's date, hour and minute. The caption properties read
 * and write the group boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AnalysisMD.uc
{
    public partial class ucPeriod2 : UserControl
    {
        [Category("オリジナル"), Description("開始グループ名称"), DefaultValue("開始日時")]
        public string StartGroupName
        {
            get { return gpStart.Text; }
            set { gpStart.Text = value; }
        }

        [Category("オリジナル"), Description("開始グループ名称サイズ"), DefaultValue(9F)]
        public float StartGroupNameSize
        {
            get { return gpStart.Font.Size; }
            set { gpStart.Font = new Font(gpStart.Font.FontFamily, value, gpStart.Font.Style); }
        }

        [Category("オリジナル"), Description("終了グループ名称"), DefaultValue("終了日時")]
        public string EndGroupName
        {
            get { return gpEnd.Text; }
            set { gpEnd.Text = value; }
        }

        [Category("オリジナル"), Description("終了グループ名称サイズ"), DefaultValue(9F)]
        public float EndGroupNameSize
        {
            get { return gpEnd.Font.Size; }
            set { gpEnd.Font = new Font(gpEnd.Font.FontFamily, value, gpEnd.Font.Style); }
        }

        public ucPeriod2()
        {
            InitializeComponent();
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
            if (ucStartTime.cmbHour.Text == string.Empty || ucStartTime.cmbMin.Text == string.Empty
                || ucEndTime.cmbHour.Text == string.Empty || ucEndTime.cmbMin.Text == string.Empty)
            {
                return;
            }

            DateTime start = dtStart.Value.Date.AddHours(int.Parse(ucStartTime.cmbHour.Text)).AddMinutes(int.Parse(ucStartTime.cmbMin.Text));
            DateTime end = dtEnd.Value.Date.AddHours(int.Parse(ucEndTime.cmbHour.Text)).AddMinutes(int.Parse(ucEndTime.cmbMin.Text));

            //終了日時が開始日時より前の場合は開始日時に合わせる
            if (end < start)
            {
                dtEnd.Value = dtStart.Value;
                ucEndTime.cmbHour.Text = ucStartTime.cmbHour.Text;
                ucEndTime.cmbMin.Text = ucStartTime.cmbMin.Text;
            }
        }
    }
}
