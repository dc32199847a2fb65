/*
 * Test of PC設定 (frmPCSetting): its 送信器設定 grid, filled from the transmitter table when the form
 * loads, paints the transmitters' IDs in a colour (Mono painted them with the empty
 * ForeColor of the cell style the form sets, so the rows showed no text).
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace AnalysisMD.Tests
{
    [Collection("Windows Forms")]   // one form test at a time: under Mono, drawing on two threads at once crashed the test host
    public class PCSettingTests
    {
        [Fact]
        public void TransmitterGrid_PaintsTheIdsInAColour()
        {
            GlobalData data = new GlobalData();
            ((DataTable)(object)data.PC.TbTrn).Rows.Add(0x61001, "", 1, "%RH", "℃", DateTime.Now, DateTime.Now, 10, 12, 1, 1);
            using (frmPCSetting form = new frmPCSetting { p_data = data })
            {
                form.Show();
                DataGridViewCell cell = ((DataGridView)form.Controls.Find("dgvTransmitter", true)[0]).Rows[0].Cells["col送信器ID"];
                Assert.Equal("61001", cell.FormattedValue);
                Assert.NotEqual(0, cell.InheritedStyle.ForeColor.A);
            }
        }

        // SMTP認証 turned off and on again with SSL/TLS chosen: the port returns to the SSL port 465 that choosing SSL/TLS gave
        [Fact]
        public void SmtpAuthOnAgain_KeepsTheSslPort()
        {
            using (frmPCSetting form = new frmPCSetting { p_data = new GlobalData() })
            {
                form.Show();
                CheckBox auth = (CheckBox)form.Controls.Find("chkSmtpAuth", true)[0];
                ((RadioButton)form.Controls.Find("rdosmtp", true)[0]).Checked = true;
                auth.Checked = true;
                ((ComboBox)form.Controls.Find("cmbSSLTLS", true)[0]).SelectedIndex = (int)SslTlsType.SSL;
                Assert.Equal("465", form.Controls.Find("txtSmtpPort", true)[0].Text);
                auth.Checked = false;
                auth.Checked = true;
                Assert.Equal("465", form.Controls.Find("txtSmtpPort", true)[0].Text);
            }
        }

        // 受信器名称 pasted with a comma (from Excel): the comma is taken out of the name, which goes into CSV files
        [Fact]
        public void ReceiverName_CommaIsRemoved()
        {
            GlobalData data = new GlobalData();
            ((DataTable)(object)data.PC.TbRcv).Rows.Add(0xFE1234, "受信器");
            using (frmPCSetting form = new frmPCSetting { p_data = data })
            {
                form.Show();
                DataGridView dgv = (DataGridView)form.Controls.Find("dgvReceiver", true)[0];
                dgv.CurrentCell = dgv.Rows[0].Cells["col受信器名称"];
                dgv.BeginEdit(true);
                dgv.EditingControl.Text = "冷蔵,庫A";
                dgv.EndEdit();
                Application.DoEvents();
                Assert.Equal("冷蔵庫A", dgv.Rows[0].Cells["col受信器名称"].Value);
            }
        }
    }
}
