/*
 * Tests what the dashboard viewer shows on opening and when its period controls are used. The
 * shared base sets the global system definition before any form is made, so the viewer's year,
 * date format and user come from it. Its helpers reach the viewer's charts, grids, labels and
 * buttons by field name. Query runs the stored query through wsQueryDesigner to give the unscaled
 * figures the tests expect. The tests cover the opening view, Amount In scaling, hidden buttons,
 * the period buttons, the month picker, ColorExp colouring and the case with no dashboard
 * selected.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Chart;
using C1.Win.C1FlexGrid;
using SwilControls;
using SystemClass;
using wsTrekkerWinServices;
using Xunit;

namespace Dashboard.Tests
{
    // The viewer as its Program starts it, on the financial year of the seed data.
    public abstract class DashBoardTest : TestStore
    {
        protected DashBoard form;

        protected DashBoardTest()
        {
            // Must be set before Open: the period ranges, the lblYear text and the month the
            // viewer opens on all follow these dates.
            General.objSystemDef = new SystemDef { CurrFRDate = new DateTime(2026, 4, 1), CurrTODate = new DateTime(2027, 3, 31), DateFormat = "dd/MM/yyyy", UserID = 1 };
        }

        protected void Open()
        {
            // A new viewer on each call, so tests that change the store first and then Open see
            // the change.
            form = new DashBoard();
            form.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Chart fields are numbered from 1, but the Grids and Labels arrays are indexed from 0, so
        /// Grid(2) and Label(2) are the third slot, next to chart3.
        /// </summary>
        protected C1Chart Chart(int n) { return Part<C1Chart>(form, "chart" + n); }
        protected DataTable Table(int n) { return (DataTable)Chart(n).DataSource; }
        protected SwilFlexGrid Grid(int i) { return Part<SwilFlexGrid[]>(form, "Grids")[i]; }
        protected SwilLabel Label(int i) { return Part<SwilLabel[]>(form, "Labels")[i]; }
        protected Button Button(string name) { return Part<Button>(form, name); }
        protected static object[] Column(DataTable table, string column) { return table.Rows.Cast<DataRow>().Select(r => r[column]).ToArray(); }
        /// <summary>
        /// Reads the flex grid's cell by row and column name for rows 1 up to the DataGridView's
        /// row count.
        /// </summary>
        protected static object[] GridColumn(SwilFlexGrid grid, string column) { return Enumerable.Range(1, ((DataGridView)grid).Rows.Count).Select(r => grid[r, column]).ToArray(); }

        // The server's figures for a period, before the viewer scales them.
        protected static DataTable Query(long queryID, int stepID, DateTime from, DateTime to)
        {
            // Runs the query for the period with report type "D" and IsAnalysis off. The tests use
            // step 1 for the first chart and step 2 for the charts and grids it feeds.
            return new wsQueryDesigner().wsGetQuery(new[] { "@RptType", "@FromDate", "@ToDate", "@IsAnalysis" }, new object[] { "D", from, to, false }, 4, queryID, stepID, new DataSet()).Tables[0];
        }
    }

    public class DashBoardTests : DashBoardTest
    {
        // The month the viewer opens on: this month, or the financial year's last.
        private readonly DateTime month = DateTime.Today > new DateTime(2027, 3, 31) ? new DateTime(2027, 3, 1) : new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

        /// <summary>
        /// Day/month/year with no zero padding, the format the viewer's headers use.
        /// </summary>
        private static string Day(DateTime date) { return date.Day + "/" + date.Month + "/" + date.Year; }

        private static Color CellColor(SwilFlexGrid grid, int row, string column)
        {
            // Raises the grid's formatting handler for one cell and returns the back colour the
            // handler set. A new style starts as Color.Empty, so a White result means the handler
            // set White itself.
            DataGridViewCellFormattingEventArgs e = new DataGridViewCellFormattingEventArgs(grid.Columns[column].Index, row, null, typeof(string), new DataGridViewCellStyle());
            Call(grid, "OnCellFormatting", e);
            return e.CellStyle.BackColor;
        }

        [Fact]
        public void V1_OpenShowsTheSelectedDashBoardsDailyFiguresOfTheMonth()
        {
            Open();
            DateTime last = month.AddMonths(1).AddDays(-1);
            // The header names the month's range from its first to its last day.
            Assert.Equal("Daily Sales (" + Day(month) + " - " + Day(last) + ")", Chart(1).Header.Text);
            Assert.Equal(new[] { "Amount", "Qty" }, Chart(1).ChartGroups[0].ChartData.SeriesList.Select(s => s.Label));
            Assert.Equal(4, Table(1).Rows.Count);
            Assert.All(Column(Table(1), "EntryDate"), d => Assert.Equal(month, new DateTime(((DateTime)d).Year, ((DateTime)d).Month, 1)));

            // Row 3 is the last of the four days, and the dependents open on that day.
            DateTime clicked = (DateTime)Table(1).Rows[3]["EntryDate"];
            Assert.Equal("Party-wise Sales for " + Day(clicked), Chart(2).Header.Text);
            // Chart 2 shows each amount divided by 1000 and rounded up, so 12345 becomes 13.
            Assert.Equal(Column(Query(1, 2, clicked, clicked), "Amount").Select(a => (object)Math.Ceiling((decimal)a / 1000)), Chart(2).ChartGroups[0].ChartData.SeriesList.Select(s => s.Y[0]));
            // The third slot is a grid series, so its chart is hidden and grid 2 is shown in its
            // place.
            Assert.False(Chart(3).Visible);
            Assert.True(Grid(2).Visible);
            Assert.Equal("Item-wise Sales for " + Day(clicked), Label(2).Text);
            Assert.Equal(Column(Query(2, 2, clicked, clicked), "Item"), GridColumn(Grid(2), "Item"));

            Assert.Equal(new[] { "Daily", "Monthly", "Quarterly", "Half Yearly", "Yearly" }, new[] { "btnDaily", "btnMonthly", "btnQuarterly", "btnHalfyearly", "btnYearly" }.Select(b => Button(b).Text));
            Assert.Equal(month.Month.ToString(), Convert.ToString(Part<SwilComboBox>(form, "cboMonth").SelectedValue));
            Assert.Equal("2026-2027", Part<Label>(form, "lblYear").Text);
        }

        [Fact]
        public void V1_AmountInDividesTheAmountsAndNamesTheUnitAndAButtonWithNoCaptionHides()
        {
            new wsDynamic().wsSetSelectedDashBoard(2);
            Open();
            Assert.Equal("Amount In Thousand", Chart(1).ChartArea.AxisY.Text);
            Assert.Equal(Column(Query(1, 1, month, month.AddMonths(1).AddDays(-1)), "Amount").Select(a => (object)Math.Ceiling((decimal)a / 1000)), Column(Table(1), "Amount"));
            Assert.Equal(new[] { "XYPlot", "Area", "Bar" }, new[] { 1, 2, 3 }.Select(n => Chart(n).ChartGroups[0].ChartType.ToString()));
            Assert.Equal("Day-wise", Button("btnDaily").Text);
            // Dashboard 2 has no caption for button 3, so that button hides. Button 5 has one, so
            // it stays shown.
            Assert.False(Button("btnQuarterly").Visible);
            Assert.True(Button("btnYearly").Visible);
        }

        [Fact]
        public void V2_EachPeriodButtonRerunsTheQueriesAndRedrawsEveryChartAndGrid()
        {
            Open();
            Button("btnMonthly").PerformClick();
            // The months follow the financial year, from its first month to its last.
            Assert.Equal(new[] { "April", "May", "June", "July", "August", "September", "October", "November", "December", "January", "February", "March" }, Column(Table(1), "EntryDate"));
            Assert.Equal("Monthly Sales 2026-2027", Chart(1).Header.Text);
            Assert.Equal("Item-wise Sales for March", Label(2).Text);

            Button("btnQuarterly").PerformClick();
            Assert.Equal(new[] { "Quarter1", "Quarter2", "Quarter3", "Quarter4" }, Column(Table(1), "EntryDate"));
            // Quarter totals, from the seed data.
            Assert.Equal(new object[] { 55920m, 62010m, 60210m, 51900m }, Column(Table(1), "Amount"));
            Assert.Equal("Party-wise Sales for Quarter4", Chart(2).Header.Text);

            Button("btnHalfyearly").PerformClick();
            Assert.Equal(new[] { "1st Half", "2nd Half" }, Column(Table(1), "EntryDate"));
            Assert.Equal("Item-wise Sales for 2nd Half", Label(2).Text);

            Button("btnYearly").PerformClick();
            Assert.Equal(new[] { "2025-2026", "2026-2027" }, Column(Table(1), "EntryDate"));
            // The yearly grid lists the items in name order.
            Assert.Equal(new object[] { "Rice", "Sugar", "Tea" }, GridColumn(Grid(2), "Item"));
        }

        [Fact]
        public void V3_PickingAMonthShowsThatMonthsFigures()
        {
            Open();
            SwilComboBox cboMonth = Part<SwilComboBox>(form, "cboMonth");
            cboMonth.SelectedValue = 5;
            // Setting SelectedValue in code does not raise SelectionChangeCommitted, so the
            // handler is called directly.
            Call(cboMonth, "OnSelectionChangeCommitted", EventArgs.Empty);
            Assert.Equal(new object[] { "May" }, Column(Table(1), "EntryDate"));
            Assert.Equal(new object[] { 21570m }, Column(Table(1), "Amount"));
            Assert.Equal("Item-wise Sales for May", Label(2).Text);
        }

        // The Yearly item grid, coloured by the rule given.
        private SwilFlexGrid YearlyGrid(string colorExp)
        {
            // Writes the rule into chart 3 of dashboard 1 and saves before Open, so the viewer
            // reads the new rule.
            wsDashBoard store = new wsDashBoard();
            DataSet ds = store.wsGetDashBoard(1);
            ds.Tables[1].Select("ChartID=3")[0]["ColorExp"] = colorExp;
            store.wsSaveDashBoard(ds);
            Open();
            Button("btnYearly").PerformClick();
            return Grid(2);
        }

        [Fact]
        public void V6_GridRowsAndCellsAreColouredAsTheirColorExpSaysAndTheBackColoursApply()
        {
            // The row rule paints LightGreen where Qty > 160; the cell rule paints only Amount
            // Yellow where Amount > 80000. With Qty 150, 183, 150, only row 1 is green in both
            // cells, and row 2 is yellow only in Amount.
            SwilFlexGrid grid = YearlyGrid("Row !LightGreen:&Qty&@>@160:|Cell !Yellow:&Amount&@>@80000$Amount$:");
            Assert.Equal(new object[] { 150m, 183m, 150m }, GridColumn(grid, "Qty"));
            Assert.Equal(new[] { Color.White, Color.White, Color.LightGreen, Color.LightGreen, Color.White, Color.Yellow },
                new[] { 0, 1, 2 }.SelectMany(r => new[] { CellColor(grid, r, "Item"), CellColor(grid, r, "Amount") }));
            Assert.Equal(Color.LightSteelBlue, Label(2).BackColor);
            Assert.Equal(Color.Khaki, grid.Styles[CellStyleEnum.Fixed].BackColor);
            Assert.Equal(Color.Ivory, grid.Styles[CellStyleEnum.EmptyArea].BackColor);
        }

        [Fact]
        public void V6_EitherConditionOfAnOrColoursTheRowAndLikeMatchesOnTheSideOfItsWildcard()
        {
            // "%ar" matches text ending in "ar" (Sugar) and "Te%" text starting with "Te" (Tea).
            // With the or, Rice and Sugar rows are green. Rice's Item cell turns Yellow over the
            // row colour, and Tea's Item turns Orange.
            SwilFlexGrid grid = YearlyGrid("Row !LightGreen:&Item&@Like@%ar or &Item&@=@Rice:|Cell !Yellow:&Item&@Like@%ce$Item$:|Cell !Orange:&Item&@Like@Te%$Item$:");
            Assert.Equal(new object[] { "Rice", "Sugar", "Tea" }, GridColumn(grid, "Item"));
            Assert.Equal(new[] { Color.LightGreen, Color.LightGreen, Color.White }, new[] { 0, 1, 2 }.Select(r => CellColor(grid, r, "Qty")));
            Assert.Equal(new[] { Color.Yellow, Color.LightGreen, Color.Orange }, new[] { 0, 1, 2 }.Select(r => CellColor(grid, r, "Item")));
        }

        [Fact]
        public void OpenWithNoDashBoardSelectedShowsNothing()
        {
            // A selection of 0 leaves the viewer open with no buttons and no series.
            new wsDynamic().wsSetSelectedDashBoard(0);
            Open();
            Assert.True(form.Visible);
            Assert.False(Button("btnDaily").Visible);
            Assert.Empty(Chart(1).ChartGroups[0].ChartData.SeriesList);
        }
    }
}
