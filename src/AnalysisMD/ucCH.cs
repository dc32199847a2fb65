/*
 * Keeps each alarm's value fields in step with its check box. The load handler copies the initial
 * check states into the fields' Enabled flags. Each check-box handler enables its field and fills
 * an empty value with a default, or clears the text when the box is unchecked, so an alarm that is
 * off always reads as an empty string. The focus-loss handlers keep high-high above high and
 * low-low below low by one step of the last decimal place, a step that GetMinData computes. Unit
 * writes one unit string into the unit labels.
 */
using System;
using System.Windows.Forms;

namespace AnalysisMD
{
    public partial class ucCH : UserControl
    {
        public ucCH()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the control loads, after callers may have set the check boxes, so fields
        /// of alarms that start off are not editable.
        /// </summary>
        private void ucCH_Load(object sender, EventArgs e)
        {
            this.txtHiHi.Enabled = this.chkHiHi.Checked;
            this.txtHi.Enabled = this.chkHi.Checked;
            this.txtLowLow.Enabled = this.chkLowLow.Checked;
            this.txtLow.Enabled = this.chkLow.Checked;
            this.txtUpDev.Enabled = this.chkUpDev.Checked;
            this.txtDownDev.Enabled = this.chkDownDev.Checked;
            // One check box governs three controls: the Lo/Hi selector, the alarm value and the
            // reference value.
            this.cmbAdditionAlarm.Enabled = this.chkAdditionAlarm.Checked;
            this.txtAdditionAlarm.Enabled = this.chkAdditionAlarm.Checked;
            this.txtAdditionRef.Enabled = this.chkAdditionAlarm.Checked;
        }

        /// <summary>
        /// Turning the alarm on keeps any value already typed and puts in "0" only when the field
        /// is empty. FormatPrepares runs only on that new default.
        /// </summary>
        private void chkHiHi_CheckedChanged(object sender, EventArgs e)
        {
            this.txtHiHi.Enabled = this.chkHiHi.Checked;
            if (this.txtHiHi.Enabled)
            {
                if (this.txtHiHi.Text == string.Empty)
                {
                    this.txtHiHi.Text = "0";
                    this.txtHiHi.FormatPrepares();
                }
            }
            else
            {
                // Clearing on uncheck means a later re-check starts again from the default rather
                // than the old value.
                this.txtHiHi.Text = string.Empty;
            }
        }

        private void chkHi_CheckedChanged(object sender, EventArgs e)
        {
            this.txtHi.Enabled = this.chkHi.Checked;
            if (this.txtHi.Enabled)
            {
                if (this.txtHi.Text == string.Empty)
                {
                    this.txtHi.Text = "0";
                    this.txtHi.FormatPrepares();
                }
            }
            else
            {
                this.txtHi.Text = string.Empty;
            }
        }

        private void chkLowLow_CheckedChanged(object sender, EventArgs e)
        {
            this.txtLowLow.Enabled = this.chkLowLow.Checked;
            if (this.txtLowLow.Enabled)
            {
                if (this.txtLowLow.Text == string.Empty)
                {
                    this.txtLowLow.Text = "0";
                    this.txtLowLow.FormatPrepares();
                }
            }
            else
            {
                this.txtLowLow.Text = string.Empty;
            }
        }

        private void chkLow_CheckedChanged(object sender, EventArgs e)
        {
            this.txtLow.Enabled = this.chkLow.Checked;
            if (this.txtLow.Enabled)
            {
                if (this.txtLow.Text == string.Empty)
                {
                    this.txtLow.Text = "0";
                    this.txtLow.FormatPrepares();
                }
            }
            else
            {
                this.txtLow.Text = string.Empty;
            }
        }

        private void chkUpDev_CheckedChanged(object sender, EventArgs e)
        {
            this.txtUpDev.Enabled = this.chkUpDev.Checked;
            if (this.txtUpDev.Enabled)
            {
                if (this.txtUpDev.Text == string.Empty)
                {
                    // Rate fields default to their lowest allowed value instead of zero; with the
                    // designer's pMinNum of -30000 the field shows "-30000" before FormatPrepares.
                    this.txtUpDev.Text = txtUpDev.pMinNum.ToString();
                    this.txtUpDev.FormatPrepares();
                }
            }
            else
            {
                this.txtUpDev.Text = string.Empty;
            }
        }

        private void chkDownDev_CheckedChanged(object sender, EventArgs e)
        {
            this.txtDownDev.Enabled = this.chkDownDev.Checked;
            if (this.txtDownDev.Enabled)
            {
                if (this.txtDownDev.Text == string.Empty)
                {
                    this.txtDownDev.Text = txtDownDev.pMinNum.ToString();
                    this.txtDownDev.FormatPrepares();
                }
            }
            else
            {
                this.txtDownDev.Text = string.Empty;
            }
        }

        private void chkAddition_CheckedChanged(object sender, EventArgs e)
        {
            this.txtAdditionAlarm.Enabled = this.chkAdditionAlarm.Checked;
            this.cmbAdditionAlarm.Enabled = this.chkAdditionAlarm.Checked;
            if (this.txtAdditionAlarm.Enabled)
            {
                if (this.txtAdditionAlarm.Text == string.Empty)
                {
                    this.txtAdditionAlarm.Text = "0";
                    this.txtAdditionAlarm.FormatPrepares();
                }
                if (this.txtAdditionRef.Text == string.Empty)
                {
                    this.txtAdditionRef.Text = "0";
                    this.txtAdditionRef.FormatPrepares();
                }

                // The reference field is enabled here, inside the branch, because only the alarm
                // field and the selector are tied directly to the check box above.
                this.txtAdditionRef.Enabled = true;
            }
            else
            {
                this.txtAdditionAlarm.Text = string.Empty;
                this.txtAdditionRef.Text = string.Empty;
                this.txtAdditionRef.Enabled = false;
            }
        }

        /// <summary>
        /// Takes the decimal count from txtHi, so the comparison and the step use the high field's
        /// precision. An empty field becomes zero in that format, for example "0.0" with one
        /// decimal.
        /// </summary>
        private void txtHiHi_LostFocus(object sender, EventArgs e)
        {
            int decimalLength = this.txtHi.pDecimalLength;
            if (this.txtHiHi.Text == "")
            {
                this.txtHiHi.Text = string.Format("{0:f" + decimalLength.ToString() + "}", 0);
            }
            // Example with one decimal: high 25.0 and high-high 20.0 gives high-high 25.0 + 0.1 =
            // 25.1.
            if (this.chkHiHi.Checked && this.chkHi.Checked && Convert.ToDouble(this.txtHiHi.Text) <= Convert.ToDouble(this.txtHi.Text))
            {
                this.txtHiHi.Text = string.Format("{0:f" + decimalLength.ToString() + "}", Convert.ToDouble(this.txtHi.Text) + GetMinData(decimalLength));
            }
            // If high-high is still at or below low, it is raised to low plus one step. Unchecking
            // high then runs chkHi_CheckedChanged, which clears txtHi.
            if (this.chkHiHi.Checked && this.chkLow.Checked && Convert.ToDouble(this.txtHiHi.Text) <= Convert.ToDouble(this.txtLow.Text))
            {
                this.txtHiHi.Text = string.Format("{0:f" + decimalLength.ToString() + "}", Convert.ToDouble(this.txtLow.Text) + GetMinData(decimalLength));
                this.chkHi.Checked = false;
            }
        }

        private void txtHi_LostFocus(object sender, EventArgs e)
        {
            if (this.txtHi.Text == "")
            {
                this.txtHi.Text = "0";
            }
            if (this.chkHiHi.Checked && this.chkHi.Checked && Convert.ToDouble(this.txtHiHi.Text) <= Convert.ToDouble(this.txtHi.Text))
            {
                int decimalLength = this.txtHiHi.pDecimalLength;
                // The opposite adjustment: high drops to one step under high-high, for example
                // 30.0 over 30.5 gives 29.9.
                this.txtHi.Text = string.Format("{0:f" + decimalLength.ToString() + "}", Convert.ToDouble(this.txtHiHi.Text) - GetMinData(decimalLength));
            }
        }

        private void txtLow_LostFocus(object sender, EventArgs e)
        {
            if (this.txtLow.Text == "")
            {
                this.txtLow.Text = "0";
            }
            // Example: low-low 5.0 and low 3.0 gives low 5.0 + 0.1 = 5.1.
            if (this.chkLow.Checked && this.chkLowLow.Checked && Convert.ToDouble(this.txtLowLow.Text) >= Convert.ToDouble(this.txtLow.Text))
            {
                int decimalLength = this.txtLowLow.pDecimalLength;
                this.txtLow.Text = string.Format("{0:f" + decimalLength.ToString() + "}", Convert.ToDouble(this.txtLowLow.Text) + GetMinData(decimalLength));
            }
        }

        private void txtLowLow_LostFocus(object sender, EventArgs e)
        {
            if (this.txtLowLow.Text == "")
            {
                this.txtLowLow.Text = "0";
            }
            if (this.chkLow.Checked && this.chkLowLow.Checked && Convert.ToDouble(this.txtLowLow.Text) >= Convert.ToDouble(this.txtLow.Text))
            {
                int decimalLength = this.txtLow.pDecimalLength;
                // Lowers low-low to one step under low, for example low 10.00 gives 9.99 with two
                // decimals.
                this.txtLowLow.Text = string.Format("{0:f" + decimalLength.ToString() + "}", Convert.ToDouble(this.txtLow.Text) - GetMinData(decimalLength));
            }
        }

        /// <summary>
        /// Builds the smallest step as text. With decimalLength 2, 1.ToString("d2") is "01", and
        /// inserting a point at index 0 gives ".01", which is 0.01. When decimalLength is 0, no
        /// point is inserted and the result is 1.
        /// </summary>
        private double GetMinData(int decimalLength)
        {
            string min = 1.ToString("d" + decimalLength.ToString());
            if (decimalLength != 0)
                min = min.Insert(min.Length - decimalLength, ".");
            return Convert.ToDouble(min);
        }

        /// <summary>
        /// Only these seven labels change; lblAddition and lblAdditionRefUnit keep their designer
        /// text.
        /// </summary>
        public void Unit(string unit)
        {
            lblunit1.Text = unit;
            lblunit2.Text = unit;
            lblunit3.Text = unit;
            lblunit4.Text = unit;
            lblunit5.Text = unit;
            lblunit6.Text = unit;
            lblOffsetunit.Text = unit;
        }
    }
}
