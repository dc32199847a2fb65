/*
 * Tests of ExDataGridView's header check box, which the CSV export and graph settings lists use to
 * select transmitters up to their limit (MaxCheck 360 / 60).
 */
using System.Windows.Forms;
using Xunit;

namespace AnalysisMD.Tests
{
    [Collection("Windows Forms")]   // one form test at a time: under Mono, drawing on two threads at once crashed the test host
    public class ExDataGridViewTests
    {
        private class ClickableGrid : ExDataGridView
        {
            public void ClickHeader(int col)
            {
                OnColumnHeaderMouseClick(new DataGridViewCellMouseEventArgs(col, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
            }
        }

        [Fact]
        public void HeaderClick_TicksNoMoreThanMaxCheck_ThenClears()
        {
            using (Form form = new Form())
            {
                ClickableGrid grid = new ClickableGrid { IsHeaderCheck = true, MaxCheck = 3, AllowUserToAddRows = false };
                grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "colSelect" });
                grid.Columns.Add("colName", "送信器名称");
                grid.Rows.Add(5);
                form.Controls.Add(grid);

                grid.ClickHeader(0);
                int ticked = 0;
                foreach (DataGridViewRow row in grid.Rows)
                    if (true.Equals(row.Cells[0].Value)) ticked++;
                Assert.Equal(3, ticked);

                grid.ClickHeader(0);
                foreach (DataGridViewRow row in grid.Rows)
                    Assert.NotEqual(true, row.Cells[0].Value);
            }
        }
    }
}
