/*
 * Opens a maximised, titled copy of an existing chart. A DashBoard(true), disposed afterwards,
 * resets the new chart and applies the type named in the first series row. The new chart shares
 * the source's DataSource, while SetTypeOfChart gets a DataSet holding a copy of that table.
 * drSeries needs at least one row, and the source's DataSource must be a DataTable.
 */
using System.Data;
using System.Windows.Forms;
using C1.Win.C1Chart;
using GeneralClass;

namespace Dashboard
{
    // A chart of the dashboard, maximised in a window of its own and drawn as DashBoard draws it.
    public class frmChart : Form
    {
        public frmChart(string Header, C1Chart Chart, DataRow[] drSeries)
        {
            C1Chart chart = new C1Chart { Name = "chart", Dock = DockStyle.Fill };
            using (DashBoard dashBoard = new DashBoard(true))
            {
                dashBoard.ResetChart(chart);
                chart.Header.Text = Header;
                chart.Header.Visible = true;
                chart.Legend.Visible = true;
                chart.DataSource = Chart.DataSource;
                DataSet ds = new DataSet();
                ds.Tables.Add(((DataTable)Chart.DataSource).Copy());
                dashBoard.SetTypeOfChart(SwilConvert.ToString(drSeries[0]["ChType"]), chart, drSeries, ds);
            }
            Controls.Add(chart);
            Text = Header;
            WindowState = FormWindowState.Maximized;
        }
    }
}
