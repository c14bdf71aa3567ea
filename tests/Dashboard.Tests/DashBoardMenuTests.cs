/*
 * Tests the dashboard viewer's interactive parts: drilling down by double-clicking a chart point,
 * a pie slice or a grid row; the chart context menu's chart type, analysis and full-screen items;
 * and the window's system menu that lists dashboards. Some tests first build an extra dashboard on
 * the empty schema that wsGetDashBoard(0) returns, save it with wsSaveDashBoard, and only then
 * call Open so the viewer loads it. Handlers that are not public are raised by reflection through
 * Call. The system menu's state is read with native user32 calls. Expected figures come from
 * Query, which runs the same stored query directly for the drilled period.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using C1.Win.C1Chart;
using SwilControls;
using wsTrekkerWinServices;
using Xunit;

namespace Dashboard.Tests
{
    // Drill-down, the charts' and grids' menus and the system menu of dashboards.
    public class DashBoardMenuTests : DashBoardTest
    {
        /// <summary>
        /// Returns the handle of the form's current system menu. Passing false leaves the menu as
        /// it is rather than resetting it.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        /// <summary>
        /// Returns an item's state flags by command ID, or -1 when no item has that ID.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int GetMenuState(IntPtr hMenu, int uId, int uFlags);

        private readonly wsDashBoard store = new wsDashBoard();

        /// <summary>
        /// Raises the strip's item-clicked handler for the item whose key in menu.Items is the
        /// given name.
        /// </summary>
        private static void Click(ToolStrip menu, string item) { Call(menu, "OnItemClicked", new ToolStripItemClickedEventArgs(menu.Items[item])); }
        /// <summary>
        /// Series labels of the first chart group, used to compare two charts' series.
        /// </summary>
        private static object[] Labels(C1Chart chart) { return chart.ChartGroups[0].ChartData.SeriesList.Select(s => (object)s.Label).ToArray(); }

        // An x half way down the chart that is over its point n (on a pie, its slice n: the series of one point).
        private static int PointX(C1Chart chart, int n)
        {
            // Scans pixel columns from left to right along the chart's middle height and returns
            // the first one that hits point n. First throws if no column does.
            return Enumerable.Range(0, chart.Width).First(px =>
            {
                int point = -1, series = -1;
                // CoordToPointIndex fills point and series with the plot element under the
                // coordinate.
                chart.ChartGroups[0].CoordToPointIndex(px, chart.Height / 2, PlotElementEnum.BarSum, 0, ref point, ref series);
                // A pie draws each slice as a series of one point, so there the series index is
                // the slice number; other types compare the point index.
                return (chart.ChartGroups[0].ChartType == Chart2DTypeEnum.Pie ? series : point) == n;
            });
        }

        private static void AddSeries(DataTable series, long chartID, string type, string header, long valueSeq, long queryID, string x, string y)
        {
            // Adds one series row: ChSeriesID is always 1, and the label and the X data field get
            // the same name. The tests give valueSeq 0 to the chart that is clicked and 1 to the
            // charts it feeds.
            DataRow dr = series.Rows.Add();
            dr["ChartID"] = chartID;
            dr["ChSeriesID"] = 1L;
            dr["ChType"] = type;
            dr["ChHeader"] = header;
            dr["ValueSeq"] = valueSeq;
            dr["ChQueryID"] = queryID;
            dr["ChSeriesLabel"] = dr["ChSeriesXDataField"] = x;
            dr["ChSeriesYDataField"] = y;
        }

        [Fact]
        public void V4_DoubleClickingAChartPointFeedsEveryDependentChartAndGridThatPeriod()
        {
            Open();
            Button("btnMonthly").PerformClick();
            C1Chart chart = Chart(1);
            Call(chart, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 1, 1, 0));
            Assert.Equal("Party-wise Sales for March", Chart(2).Header.Text);

            // Point 1 of the monthly series is its second month, May.
            int x = PointX(chart, 1);
            int bindings = 0;
            // Counting rebinds proves that one drill binds grid 2 exactly once.
            Grid(2).DataSourceChanged += (sender, e) => bindings++;
            Call(chart, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, x, chart.Height / 2, 0));
            Assert.Equal(1, bindings);

            DateTime may = new DateTime(2026, 5, 1);
            Assert.Equal("Party-wise Sales for May", Chart(2).Header.Text);
            // The period is the first to the last day of that month, built as
            // start.AddMonths(1).AddDays(-1).
            Assert.Equal(Column(Query(1, 2, may, may.AddMonths(1).AddDays(-1)), "Party"), Labels(Chart(2)));
            Assert.Equal("Item-wise Sales for May", Label(2).Text);
            Assert.Equal(Column(Query(2, 2, may, may.AddMonths(1).AddDays(-1)), "Item"), GridColumn(Grid(2), "Item"));
            // The clicked chart keeps its own header; only the dependent parts change.
            Assert.Equal("Monthly Sales 2026-2027", Chart(1).Header.Text);
        }

        [Fact]
        public void V5_DoubleClickingAGridRowFeedsEveryDependentChartAndGridThatPeriod()
        {
            DataSet ds = store.wsGetDashBoard(0);
            // Values are given by position, so they follow the column order of table 0.
            ds.Tables[0].Rows.Add(0L, "Grid Drill", true, 1L);
            AddSeries(ds.Tables[1], 1, "Grid", "@Value1 Sales", 0, 1, null, null);
            AddSeries(ds.Tables[1], 2, "Column", "Parties on @Value4", 1, 1, "Party", "Amount");
            AddSeries(ds.Tables[1], 3, "Grid", "Items on @Value4", 1, 2, null, null);
            // A caption only for button 3, so the Quarterly view is the one used below.
            ds.Tables[2].Rows.Add(null, 3L, "Quarterly");
            store.wsSaveDashBoard(ds);
            Open();
            Button("btnQuarterly").PerformClick();
            SwilFlexGrid grid = Grid(0);
            // The indexer takes column then row, so the current cell moves to the second row,
            // Quarter2.
            grid.CurrentCell = grid[0, 1];
            int bindings = 0;
            Grid(2).DataSourceChanged += (sender, e) => bindings++;
            Call(grid, "OnDoubleClick", EventArgs.Empty);
            Assert.Equal(1, bindings);

            // The range of Quarter2, the financial year's second quarter.
            DateTime from = new DateTime(2026, 7, 1), to = new DateTime(2026, 9, 30);
            Assert.Equal("Parties on Quarter2", Chart(2).Header.Text);
            Assert.Equal(Column(Query(1, 2, from, to), "Amount"), Column(Table(2), "Amount"));
            Assert.Equal("Items on Quarter2", Label(2).Text);
            Assert.Equal(Column(Query(2, 2, from, to), "Amount"), GridColumn(Grid(2), "Amount"));
            // The clicked grid still lists all four quarters after the drill.
            Assert.Equal(new object[] { "Quarter1", "Quarter2", "Quarter3", "Quarter4" }, GridColumn(grid, "EntryDate"));
        }

        [Fact]
        public void V4_DoubleClickingAPieSliceFeedsTheDependentChartThatSlicesPeriod()
        {
            DataSet ds = store.wsGetDashBoard(0);
            ds.Tables[0].Rows.Add(0L, "Pie Drill", true, 1L);
            AddSeries(ds.Tables[1], 1, "Pie", "@Value1 Sales", 0, 1, "EntryDate", "Amount");
            AddSeries(ds.Tables[1], 2, "Column", "Parties on @Value4", 1, 1, "Party", "Amount");
            ds.Tables[2].Rows.Add(null, 1L, "Daily");
            store.wsSaveDashBoard(ds);
            Open();
            C1Chart chart = Chart(1);
            // PointX on a pie finds slice 1, the second day in the chart's table.
            Call(chart, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, PointX(chart, 1), chart.Height / 2, 0));

            DateTime day = (DateTime)Table(1).Rows[1]["EntryDate"];
            // The header uses day/month/year without zero padding, and the queried period is that
            // single day.
            Assert.Equal("Parties on " + day.Day + "/" + day.Month + "/" + day.Year, Chart(2).Header.Text);
            Assert.Equal(Column(Query(1, 2, day, day), "Amount"), Column(Table(2), "Amount"));
        }

        [Fact]
        public void V7_ChartTypeMenuRedrawsTheChartAsThatTypeWithTheSameFigures()
        {
            // Makes dashboard 2 the one the viewer opens.
            new wsDynamic().wsSetSelectedDashBoard(2);
            Open();
            object[] amounts = Column(Table(1), "Amount");
            ToolStripMenuItem chartType = (ToolStripMenuItem)Part<SwilContextMenuStrip>(form, "cmsChart1").Items["ctmsChartType"];

            chartType.DropDownItems["ctmspie"].PerformClick();
            Assert.Equal(Chart2DTypeEnum.Pie, Chart(1).ChartGroups[0].ChartType);
            // As a pie, each figure becomes its own series, so the first Y value of every series,
            // in order, matches the table's amounts.
            Assert.Equal(amounts, Chart(1).ChartGroups[0].ChartData.SeriesList.Select(s => s.Y[0]));

            chartType.DropDownItems["ctmsbar"].PerformClick();
            Assert.Equal(Chart2DTypeEnum.Bar, Chart(1).ChartGroups[0].ChartType);
            // As a bar, the chart goes back to a single series bound to the Amount column.
            Assert.Equal("Amount", Chart(1).ChartGroups[0].ChartData.SeriesList.Single().Y.DataField);
            // Changing the type only redraws; the chart's table keeps the same figures.
            Assert.Equal(amounts, Column(Table(1), "Amount"));
        }

        [Fact]
        public void AmountInDividesTheFiguresOnceForAChartOfTwoSeries()
        {
            DataSet ds = store.wsGetDashBoard(1);
            // Sets the unit on both series of chart 1, to check that the scaling happens once per
            // chart and not once per series.
            foreach (DataRow dr in ds.Tables[1].Select("ChartID=1"))
                dr["AmountIn"] = "Hundred";
            store.wsSaveDashBoard(ds);
            Open();
            // First day of the first row's month: a date on day 17 is moved by AddDays(-16).
            DateTime month = ((DateTime)Table(1).Rows[0]["EntryDate"]).AddDays(1 - ((DateTime)Table(1).Rows[0]["EntryDate"]).Day);
            // Each amount is divided by 100 and rounded up, so 250 becomes 3. Two passes would
            // give a different figure.
            Assert.Equal(Column(Query(1, 1, month, month.AddMonths(1).AddDays(-1)), "Amount").Select(a => (object)Math.Ceiling((decimal)a / 100)), Column(Table(1), "Amount"));
            Assert.Equal("Qty In Hundred", Chart(1).ChartArea.AxisY.Text);
        }

        [Fact]
        public void V8_ViewAsAnalysisListsTheQuerysRowsForThePeriodUngroupedUnderTheHeader()
        {
            Open();
            string header = null;
            DataTable rows = null;
            // Reads the dialog's single label and grid; its data source is a DataSet whose first
            // table holds the rows.
            Action<frmDashBoardAnalysis> read = dialog =>
            {
                header = dialog.Controls.OfType<SwilLabel>().Single().Text;
                rows = ((DataSet)dialog.Controls.OfType<SwilFlexGrid>().Single().DataSource).Tables[0];
            };
            InDialog(read);
            Click(Part<SwilContextMenuStrip>(form, "cmsChart1"), "ctmsViewAsAnalysis");
            Assert.Equal(Chart(1).Header.Text, header);
            Assert.Equal(4, rows.Rows.Count);
            // The analysis lists the query's own columns, not the grouped series.
            Assert.Equal(new[] { "EntryDate", "Party", "Item", "Qty", "Amount" }, rows.Columns.Cast<DataColumn>().Select(c => c.ColumnName));

            SwilContextMenuStrip cmsGrid = Part<SwilContextMenuStrip>(form, "cmsGrid");
            Call(Grid(2), "WndProc", Message.Create(Grid(2).Handle, 0x7B, Grid(2).Handle, (IntPtr)(-1)));
            InDialog(read);
            Click(cmsGrid, "ctmsViewAsAnalysis");
            Assert.Equal(Label(2).Text, header);
            Assert.Equal(4, rows.Rows.Count);
        }

        [Fact]
        public void V9_FullScreenShowsTheChartInAWindowOfItsOwnWithTheSameSeries()
        {
            Open();
            C1Chart full = null;
            // Captures the only chart on the full-screen window.
            InDialog<frmChart>(dialog => full = dialog.Controls.OfType<C1Chart>().Single());
            Click(Part<SwilContextMenuStrip>(form, "cmsChart1"), "ctmsFullScreen");
            Assert.Equal(Chart(1).Header.Text, full.Header.Text);
            Assert.Equal(Labels(Chart(1)), Labels(full));
            Assert.Equal(Column(Table(1), "Amount"), Column((DataTable)full.DataSource, "Amount"));
        }

        [Fact]
        public void V10_SystemMenuSwitchesToThePickedDashBoardAndCloseDashBoardClearsTheSelection()
        {
            Open();
            // Taken before the switch so the test can check afterwards that the viewer disposed
            // them and built new ones.
            Control[] replaced = { Grid(2), Label(2), Part<SwilContextMenuStrip>(form, "cmsChart1") };
            IntPtr menu = GetSystemMenu(form.Handle, false);
            // Items 1 and 2 stand for the two dashboards, and state bit 8 is set only on item 1,
            // the one open. An item with ID 0 must also exist.
            Assert.Equal(new[] { 8, 0 }, new[] { 1, 2 }.Select(id => GetMenuState(menu, id, 0) & 8));
            Assert.NotEqual(-1, GetMenuState(menu, 0, 0));

            // Window message 0x112 with wParam 2 picks dashboard 2, which is stored as the
            // selection and drawn.
            Call(form, "WndProc", Message.Create(form.Handle, 0x112, (IntPtr)2, IntPtr.Zero));
            Assert.Equal(2L, new wsDynamic().wsDynamicDashBoardFrmGet().Tables[0].Rows[0]["FKDashBoardID"]);
            Assert.Equal(Chart2DTypeEnum.XYPlot, Chart(1).ChartGroups[0].ChartType);
            Assert.StartsWith("Daily Sales Trend", Chart(1).Header.Text);
            // The bit has moved from item 1 to item 2.
            Assert.Equal(new[] { 0, 8 }, new[] { 1, 2 }.Select(id => GetMenuState(menu, id, 0) & 8));
            Assert.All(replaced, c => Assert.True(c.IsDisposed));

            // wParam 0 chooses the item with ID 0: the stored selection is cleared and the form
            // disposed.
            Call(form, "WndProc", Message.Create(form.Handle, 0x112, IntPtr.Zero, IntPtr.Zero));
            Assert.Equal(0, new wsDynamic().wsDynamicDashBoardFrmGet().Tables[0].Rows.Count);
            Assert.True(form.IsDisposed);
        }
    }
}
