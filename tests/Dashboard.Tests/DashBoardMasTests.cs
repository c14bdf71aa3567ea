/*
 * Checks the dashboard definition form against a fresh copy of the store for each test. Each test
 * builds and shows the form, fills its combos, caption boxes and series grid through fields read
 * by name, then saves, deletes or copies with a ribbon button or an Alt key combination. It then
 * reads the result back through wsDynamic (all dashboards) and wsDashBoard (one dashboard by ID).
 * For one dashboard, table 0 holds the header row, table 1 its series and table 2 its button
 * captions. The expected values rest on seed data of two dashboards with IDs 1 and 2, two users
 * and two queries.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SwilControls;
using wsTrekkerWinServices;
using Xunit;

namespace Dashboard.Tests
{
    public class DashBoardMasTests : TestStore
    {
        private readonly DashBoardMas form;
        /// <summary>
        /// Used only to read one dashboard back by its ID after the form has saved, deleted or
        /// copied.
        /// </summary>
        private readonly wsDashBoard store = new wsDashBoard();

        public DashBoardMasTests()
        {
            // The form is built in the constructor body, which runs after the TestStore
            // constructor, so it loads from this test's own copy of the store.
            form = new DashBoardMas();
            form.Show();
            // Lets the Load work run and the combos and grid bind before any test reads them.
            Application.DoEvents();
        }

        private SwilComboBox Combo(string name) { return Part<SwilComboBox>(form, name); }
        /// <summary>
        /// The field is declared as SwilTrueDbGridNew but returned as a DataGridView, so Rows and
        /// Columns are the standard grid's.
        /// </summary>
        private DataGridView Grid { get { return Part<SwilTrueDbGridNew>(form, "dgDashBoard"); } }
        /// <summary>
        /// GetItemText gives each item's shown text, which follows DisplayMember, rather than the
        /// bound row object.
        /// </summary>
        private static string[] Texts(ComboBox combo) { return combo.Items.Cast<object>().Select(combo.GetItemText).ToArray(); }
        /// <summary>
        /// The field names must match the form's own spelling, including case, because the
        /// reflection lookup is case-sensitive. The array order is button 1 to button 5.
        /// </summary>
        private string[] Captions() { return new[] { "txtBtn1", "txtbtn2", "txtBtn3", "txtbtn4", "txtbtn5" }.Select(t => Part<TextBox>(form, t).Text).ToArray(); }
        /// <summary>
        /// Reads the stored names straight from the service, not from the form's combo.
        /// </summary>
        private static string[] StoredNames() { return new wsDynamic().wsGetDashBoard().Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["DashBoard"]).ToArray(); }

        [Fact]
        public void M1_OpenListsDashBoardsUsersAndTheSeriesColumnsWithDropDowns()
        {
            Assert.Equal(new[] { "Sales Overview", "Sales Trends" }, Texts(Combo("cboDashBoard")));
            Assert.Equal(new[] { "Admin", "Ravi Kumar" }, Texts(Combo("cboUser")));
            Assert.Null(Combo("cboDashBoard").SelectedValue);
            Assert.Contains("ChHeader", Grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
            // Each of these grid columns has a drop-down backed by a DataTable. The array keeps
            // the order chart IDs, chart types, queries, amount units.
            var lists = new[] { "ChartID", "ChType", "ChQueryID", "AmountIn" }.Select(c => (DataTable)Part<SwilTrueDbGridNew>(form, "dgDashBoard").Columns[c].DropDown.DataSource).ToArray();
            Assert.Equal(3, lists[0].Rows.Count);
            Assert.Equal(new[] { "Pie", "Line", "Area", "Bar", "Column", "Grid" }, lists[1].Rows.Cast<DataRow>().Select(r => r[0]));
            Assert.Equal(new[] { "Sales by Party", "Sales by Item" }, lists[2].Rows.Cast<DataRow>().Select(r => r["QueryName"]));
            Assert.Equal(new[] { "Decimal", "Hundred", "Thousand", "Lac", "Crore" }, lists[3].Rows.Cast<DataRow>().Select(r => r[0]));
        }

        [Fact]
        public void M2_PickingADashBoardShowsItsUserSelectedTickCaptionsAndSeries()
        {
            Combo("cboDashBoard").SelectedValue = 2L;
            Assert.Equal(2L, Combo("cboUser").SelectedValue);
            Assert.False(Part<CheckBox>(form, "chkIsSelected").Checked);
            // Dashboard 2 has no caption for buttons 3 and 4, so those boxes come back empty
            // rather than keeping old text.
            Assert.Equal(new[] { "Day-wise", "Month-wise", "", "", "Year-wise" }, Captions());
            // Skips the grid's blank new-row line, which is not a stored series.
            Assert.Equal(new[] { "Line", "Area", "Bar" }, Grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["ChType"].FormattedValue));
            Assert.Equal("Sales by Party", Grid.Rows[0].Cells["ChQueryID"].FormattedValue);

            Combo("cboDashBoard").SelectedValue = 1L;
            Assert.True(Part<CheckBox>(form, "chkIsSelected").Checked);
            Assert.Equal(5, Grid.Rows.Count);
        }

        [Fact]
        public void M3_SaveFromTheRibbonStoresANewDashBoardWithItsRowsAndCaptions()
        {
            // A name typed into the combo that matches no item makes the save add a new dashboard.
            Combo("cboDashBoard").Text = "North Sales";
            Combo("cboUser").SelectedValue = 2L;
            Part<TextBox>(form, "txtBtn1").Text = "Today";
            // Values are given by position, so they must follow the grid's column order: "Bar"
            // lands in ChType, 2L in the query column and "Hundred" in AmountIn.
            Grid.Rows.Add(null, 1L, "1", "Bar", "North @Value1", "0", 2L, "Hundred");

            Part<SwilRibbonButton>(form, "rbtnSave").PerformClick();

            // Single also proves the name was stored exactly once.
            DataRow saved = new wsDynamic().wsGetDashBoard().Tables[0].Select("DashBoard='North Sales'").Single();
            DataSet ds = store.wsGetDashBoard((long)saved["PKDashBoardID"]);
            // The new ID is 3, the next after the seed IDs 1 and 2.
            Assert.Equal(3L, saved["PKDashBoardID"]);
            Assert.Equal(2L, saved["FKuserID"]);
            Assert.Equal("Bar", ds.Tables[1].Rows.Cast<DataRow>().Single()["ChType"]);
            Assert.Equal("Today", ds.Tables[2].Rows.Cast<DataRow>().Single()["Caption"]);
            // After saving, the form clears the typed name but reloads the list so the new
            // dashboard is in it.
            Assert.Equal("", Combo("cboDashBoard").Text);
            Assert.Contains("North Sales", Texts(Combo("cboDashBoard")));
        }

        [Fact]
        public void M3_AltSStoresChangesToAPickedDashBoardAndAnEmptiedCaptionRemovesItsButton()
        {
            Combo("cboDashBoard").SelectedValue = 1L;
            Combo("cboUser").SelectedValue = 2L;
            Part<TextBox>(form, "txtbtn2").Text = "";
            // Index 3 is the fourth of dashboard 1's four series, leaving 3 stored.
            Grid.Rows.RemoveAt(3);

            // OnKeyDown is not public, so it is reached by reflection. Alt+S does the same as the
            // ribbon Save.
            Call(form, "OnKeyDown", new KeyEventArgs(Keys.Alt | Keys.S));

            DataSet ds = store.wsGetDashBoard(1);
            Assert.Equal(2L, ds.Tables[0].Rows[0]["FKuserID"]);
            Assert.Equal(new object[] { 1L, 3L, 4L, 5L }, ds.Tables[2].Rows.Cast<DataRow>().Select(r => r["BtnSrNo"]));
            Assert.Equal(3, ds.Tables[1].Rows.Count);
            Assert.Null(Combo("cboDashBoard").SelectedValue);
        }

        [Fact]
        public void M3_SaveWithNoNameStoresNothing()
        {
            Part<TextBox>(form, "txtBtn1").Text = "Today";
            Call(form, "OnKeyDown", new KeyEventArgs(Keys.Alt | Keys.S));
            // With no name the save stores nothing, and since the form is not reset the typed
            // caption stays.
            Assert.Equal(new[] { "Sales Overview", "Sales Trends" }, StoredNames());
            Assert.Equal("Today", Part<TextBox>(form, "txtBtn1").Text);
        }

        [Fact]
        public void M4_DeleteFromTheRibbonAndWithAltDRemovesThePickedDashBoard()
        {
            Combo("cboDashBoard").SelectedValue = 2L;
            Part<SwilRibbonButton>(form, "rbtnDelete").PerformClick();
            Assert.Equal(new[] { "Sales Overview" }, StoredNames());
            // Deleting also removes the dashboard's series, not only its header row.
            Assert.Equal(0, store.wsGetDashBoard(2).Tables[1].Rows.Count);
            Assert.Equal(new[] { "Sales Overview" }, Texts(Combo("cboDashBoard")));

            Combo("cboDashBoard").SelectedValue = 1L;
            Call(form, "OnKeyDown", new KeyEventArgs(Keys.Alt | Keys.D));
            Assert.Empty(StoredNames());
            // The button captions of the deleted dashboard are gone as well.
            Assert.Equal(0, store.wsGetDashBoard(1).Tables[2].Rows.Count);
        }

        [Fact]
        public void M5_CopyDashBoardStoresTheCopyWithTheSameSeriesAndCaptions()
        {
            // The dialog opens modally on the click below, so the actions must be queued first;
            // the timer inside InDialog fires while the modal loop runs.
            InDialog<frmDashBoardCopy>(dialog =>
            {
                Part<SwilComboBox>(dialog, "cboDashBoard").SelectedValue = 1L;
                Part<TextBox>(dialog, "txtDashBoard").Text = "Sales Overview Copy";
                Part<SwilComboBox>(dialog, "cboUser").SelectedValue = 2L;
                Part<Button>(dialog, "btnOK").PerformClick();
            });
            Part<SwilRibbonButton>(form, "rbtnCopyDashBoard").PerformClick();

            DataRow copy = new wsDynamic().wsGetDashBoard().Tables[0].Select("DashBoard='Sales Overview Copy'").Single();
            DataSet ds = store.wsGetDashBoard((long)copy["PKDashBoardID"]), original = store.wsGetDashBoard(1);
            Assert.Equal(2L, copy["FKuserID"]);
            // The compared columns leave out the row keys, which differ between the copy and
            // dashboard 1.
            Assert.Equal(Rows(original.Tables[1], "ChartID", "ChType", "ChHeader", "ColorExp"), Rows(ds.Tables[1], "ChartID", "ChType", "ChHeader", "ColorExp"));
            Assert.Equal(Rows(original.Tables[2], "BtnSrNo", "Caption"), Rows(ds.Tables[2], "BtnSrNo", "Caption"));
            // Dashboard 1 has five captions, and the copy must carry all of them.
            Assert.Equal(5, ds.Tables[2].Rows.Count);
        }

        private static string[] Rows(DataTable table, params string[] columns)
        {
            // One string per row, with the chosen columns joined by "|", so two tables compare
            // equal only when their rows agree in the same order.
            return table.Rows.Cast<DataRow>().Select(r => string.Join("|", columns.Select(c => r[c]))).ToArray();
        }
    }
}
