/*
 * Test of 受信器接続再設定 (frmReceiverReg opened by frmMenu for a registered receiver): the window
 * opens on the reconnect page (ID, IP address, port, 接続テスト), not on the search page
 * (Mono left the current cell on the hidden 受信器検索登録 row, so the search page stayed on top).
 */
using Xunit;

namespace AnalysisMD.Tests
{
    [Collection("Windows Forms")]   // one form test at a time: under Mono, drawing on two threads at once crashed the test host
    public class ReceiverRegTests
    {
        [Fact]
        public void Reconnect_OpensOnItsOwnPage()
        {
            var receiver = new ReceiverData { ID = 0xFE1234, IP = "127.0.0.1", TCPPort = 502, MAC = "000499FE1234" };
            using (frmReceiverReg form = new frmReceiverReg { IsRegEdit = false, Receiver = receiver, p_data = new GlobalData() })
            {
                form.Show();
                Assert.True(form.Controls.Find("panel2", true)[0].Visible);
                Assert.False(form.Controls.Find("panel1", true)[0].Visible);
            }
        }
    }
}
