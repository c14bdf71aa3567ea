/*
 * Shows the first table of a DataSet in a grid under a bold header banner, in an 800 by 500 window
 * titled with the header; a set with no tables gives an empty grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SwilControls;

namespace Dashboard
{
    // The rows a chart's or grid's query gives for the period, ungrouped, under the chart's header.
    public class frmDashBoardAnalysis : Form
    {
        public frmDashBoardAnalysis(DataSet dsAnalysis, string Header, long QueryID, int StepID, DateTime FromDate, DateTime ToDate, string RptType)
        {
            SwilLabel lblHeader = new SwilLabel { Name = "lblHeader", Text = Header, Dock = DockStyle.Top, Height = 40, TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.LemonChiffon };
            lblHeader.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
            SwilFlexGrid fgAnalysis = new SwilFlexGrid { Name = "fgAnalysis", Dock = DockStyle.Fill };
            if (dsAnalysis.Tables.Count > 0)
                fgAnalysis.SetDataBinding(dsAnalysis, dsAnalysis.Tables[0].TableName);
            // The grid is added before the label so the label docks to the top first and the Fill
            // grid takes only the space below it; the other order would put the banner behind the
            // grid.
            Controls.Add(fgAnalysis);
            Controls.Add(lblHeader);
            ClientSize = new Size(800, 500);
            Text = Header;
        }
    }
}
