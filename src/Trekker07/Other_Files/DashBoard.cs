/*
 * Drives a dashboard form of up to three panels, each showing a server-defined query as a C1 chart
 * or, when its definition says Grid, as a flex grid with a caption label laid over the chart's
 * place. Definitions come from wsDynamicDashBoardFrmGet into dsChartDef. The period buttons and
 * the month combo set RptType and the FromDate/ToDate range, and AddChartSeries then loads each
 * panel in ChartID order through AddDataToChart, ViewData (the query) and PostViewData (the
 * binding). Each panel's result is also kept in dsReport as Table plus its panel index, and
 * double-click drill-down reads it to narrow the dates of dependent panels whose ValueSeq points
 * back at the clicked one. Grids can be coloured per cell or row from a small expression language,
 * and the window's system menu lists the user's dashboards for switching.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using BaseForms;
using GeneralClass;
using SwilControls;
using Trekker07.Custom_Controls;
using wsTrekkerWinServices;
using C1.Win.C1FlexGrid;
using C1.Win.C1Chart;
using System.Runtime.InteropServices;


namespace Dashboard
{
    public partial class DashBoard : SwilForm
    {
        /// <summary>
        /// Win32 system-menu functions from user32; SetMenu and WndProc use GetSystemMenu,
        /// InsertMenu and ModifyMenu to add dashboard entries to the window's system menu and to
        /// move the mark between them.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool AppendMenu(IntPtr hMenu, int uFlags, int uIDNewItem, string lpNewItem);

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool InsertMenu(IntPtr hMenu, int uPosition, int uFlags, int uIDNewItem, string lpNewItem);

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool ModifyMenu(IntPtr hMenu, int uPosition, int uFlags, int uIDNewItem, string lpNewItem);

        /// <summary>
        /// Query service whose wsGetQuery runs a panel's ChQueryID for the current period in
        /// GetDataToChart; a new instance is created on each initializeCtrl call.
        /// </summary>
        private wsQueryDesigner objwsReports;
        btnSeriesFilter btnSeries;
        wsDynamic objwsDynamic;
        /// <summary>
        /// Worker wired so that DoWork runs ViewData and completion runs PostViewData, the same
        /// query-then-bind pair that AddDataToChart calls directly.
        /// </summary>
        SwilBackGroundWorker bgWorker;

        /// <summary>
        /// System-menu source from wsGetDashBoard; its PKID values double as menu command IDs, so
        /// WndProc looks up the clicked command in this table.
        /// </summary>
        DataSet dsDashBoardMenu;
        /// <summary>
        /// Holds the last loaded table of each panel, named Table plus the zero-based panel index.
        /// AddChartSeries replaces it with an empty set before a full reload, while a drill-down
        /// only swaps the one dependent table. Double-click handlers and tooltips index rows of
        /// these tables by point or grid row.
        /// </summary>
        DataSet dsReport;
        DataTable dtFilter;

        /// <summary>
        /// Dashboard definition: Tables[0] has one row per series with ChartID (1-based panel
        /// number), ChSeriesID order, ChType, ChQueryID, ValueSeq, header and colour fields, plus
        /// ChartCount on its first row; Tables[1] has button captions keyed by BtnSrNo.
        /// </summary>
        DataSet dsChartDef;

        /// <summary>
        /// Current query range, sent with every panel query; SetDates sets it to a full period, and
        /// SetDateForDepCtrl or the month combo narrow it.
        /// </summary>
        DateTime FromDate;
        DateTime ToDate;
        string RptType;
        /// <summary>
        /// The three designer charts in panel order, so index i here is panel ChartID i+1.
        /// </summary>
        C1Chart[] Charts;

        /// <summary>
        /// Month and financial-year end currently in view. CurDataYear Y stands for the year
        /// running from April of Y-1 to March of Y, which is why dates in January to March use Y
        /// and dates in later months use Y-1.
        /// </summary>
        int CurDataMonth;
        int CurDataYear;
        int CurDataDay;

        /// <summary>
        /// Result of the most recent panel query; ViewData fills it and PostViewData binds its
        /// first table, so the two must run in that order for the same panel.
        /// </summary>
        DataSet dsChart;
        /// <summary>
        /// Definition rows of the panel being loaded, sorted by ChSeriesID; row 0 supplies the
        /// query, header, ValueSeq and colours.
        /// </summary>
        DataRow[] drSeries;
        /// <summary>
        /// True when a panel is reloaded because a parent was double-clicked, so AddDataToChart
        /// keeps the header that SetDateForDepCtrl has just written instead of rebuilding it.
        /// </summary>
        bool IsOnClick;

        /// <summary>
        /// Query step passed to wsGetQuery; wherever it is set in this form it is the panel's
        /// ValueSeq plus 1.
        /// </summary>
        int StepID;
        string ChartType;
        /// <summary>
        /// Working state for the panel being loaded: AddDataToChart sets the index i, ChartType and
        /// the target Chart or Grid and label, and PostViewData reads them afterwards, so both must
        /// run for one panel before the next panel is started.
        /// </summary>
        C1Chart Chart;
        SwilFlexGrid Grid;
        SwilLabel label;
        int i;
        SwilContextMenuStrip cmsChart1;
        SwilContextMenuStrip cmsChart2;
        SwilContextMenuStrip cmsChart3;
        SwilContextMenuStrip cmsGrid;
        /// <summary>
        /// Grid and caption label for each panel slot, created afresh by SetUI only when some
        /// definition row has ChType Grid; slots that belong to chart panels are never added to the
        /// form.
        /// </summary>
        SwilFlexGrid[] Grids;
        SwilLabel[] Labels;
        bool IsAnalysis;

        /// <summary>
        /// PKID of the dashboard currently marked in the system menu, used to clear that mark when
        /// another is chosen; it stays 0 until a marked row is found.
        /// </summary>
        private int SelectedDashBoard;

        /// <summary>
        /// WM_SYSCOMMAND is the message the system menu sends; MF_STRING and MF_SEPARATOR are the
        /// InsertMenu and ModifyMenu flags for a text entry and a divider.
        /// </summary>
        const int WM_SYSCOMMAND = 0x112;
        const int MF_STRING = 0x0;
        const int MF_SEPARATOR = 0x800;

        /// <summary>
        /// Designer controls are built first because initializeCtrl reads chart1 to chart3, lblYear
        /// and cboMonth.
        /// </summary>
        public DashBoard()
        {
            InitializeComponent();
            initializeCtrl();
        }
        public DashBoard(bool IsFromFullScreen)
        {
        }
        /// <summary>
        /// Creates the services and worker, fixes the panel array and derives the initial period
        /// from the system's current date range: the range end is capped at today, and the month,
        /// day and year end are taken from the result.
        /// </summary>
        void initializeCtrl()
        {
            MaximizeBox = true;
            SetCboMonth();
            objwsReports = new wsQueryDesigner();
            objwsDynamic = new wsDynamic();
            bgWorker = new SwilBackGroundWorker();
            bgWorker.DoWork += bgWorker_DoWork;
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
            bgWorker.WorkerReportsProgress = true;
            bgWorker.WorkerSupportsCancellation = true;
            // Order matters: Charts[i] pairs with Grids[i], Labels[i] and ChartID i+1 everywhere
            // else in the form.
            Charts = new C1Chart[3] { chart1, chart2, chart3 };
            dtFilter = new DataTable();
            dtFilter.Columns.Add("PKID", typeof(System.Int64));
            btnSeries = new btnSeriesFilter();

            FromDate = SystemClass.General.objSystemDef.CurrFRDate.Date;
            ToDate = SystemClass.General.objSystemDef.CurrTODate.Date;

            // If today is past the configured range end, the view stays at that end and its year;
            // otherwise it ends today and keeps the configured end year. With a range ending in
            // March of Y and today in June of Y-1, ToDate is today, CurDataMonth 6 and CurDataYear
            // Y.
            if (DateTime.Today.Date > this.ToDate)
            {
                ToDate = SystemClass.General.objSystemDef.CurrTODate.Date;
                CurDataYear = ToDate.Year;
            }
            else
            {
                ToDate = DateTime.Today.Date;
                CurDataYear = SystemClass.General.objSystemDef.CurrTODate.Year;
            }
            CurDataMonth = ToDate.Month;
            CurDataDay = ToDate.Day;

            // Shows the financial year as Y-1 and Y joined by a hyphen; non-daily headers later
            // put this text in place of the date range.
            lblYear.Text = SwilConvert.ToString(CurDataYear - 1) + "-" + SwilConvert.ToString(CurDataYear);

            // Preselects the current month; the combo's value column holds the month numbers 1 to
            // 12 set up in SetCboMonth.
            cboMonth.SelectedValue = CurDataMonth;
        }
        /// <summary>
        /// Builds a fresh context menu for chart panel i, disposing any earlier one, since SetUI
        /// runs again on every dashboard switch. The menu name ends with i, 1 to 3, and the click
        /// handlers read that number back to find which chart was used.
        /// </summary>
        private SwilContextMenuStrip SetChartCms(SwilContextMenuStrip cmsChart, int i)
        {
            if (cmsChart != null)
                cmsChart.Dispose();
            cmsChart = new SwilContextMenuStrip();
            SwilToolStripMenuItem ctmsChartType = new SwilToolStripMenuItem();
            SwilToolStripMenuItem ctmsViewAsAnalysis = new SwilToolStripMenuItem();
            SwilToolStripMenuItem ctmspie = new SwilToolStripMenuItem();
            SwilToolStripMenuItem ctmsline = new SwilToolStripMenuItem();
            SwilToolStripMenuItem ctmsarea = new SwilToolStripMenuItem();
            SwilToolStripMenuItem ctmsbar = new SwilToolStripMenuItem();
            SwilToolStripMenuItem ctmscolumn = new SwilToolStripMenuItem();
            SwilToolStripMenuItem ctmsFullScreen = new SwilToolStripMenuItem();

            // The top level has three entries; the five chart types sit in the Chart Type submenu,
            // whose item text goes straight to SetTypeOfChart, so the texts must match the names
            // it compares without regard to case.
            cmsChart.Items.AddRange(new ToolStripItem[] {ctmsChartType,ctmsViewAsAnalysis,ctmsFullScreen});
            cmsChart.Name = "ctms" + i.ToString();
            cmsChart.Size = new System.Drawing.Size(162, 48);
            // ItemClicked handles View As Analysis and Full Screen by item Name; clicks on the
            // chart-type submenu items arrive through DropDownItemClicked instead.
            cmsChart.ItemClicked += new ToolStripItemClickedEventHandler(cmsChart_ItemClicked);

            ctmsChartType.DropDownItems.AddRange(new ToolStripItem[] { ctmspie, ctmsline, ctmsarea, ctmsbar, ctmscolumn });
            ctmsChartType.Name = "ctmsChartType";
            ctmsChartType.Size = new System.Drawing.Size(161, 22);
            ctmsChartType.Text = "Chart Type";
            ctmsChartType.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(ctmsChartType_DropDownItemClicked);

            ctmsViewAsAnalysis.Name = "ctmsViewAsAnalysis";
            ctmsViewAsAnalysis.Size = new System.Drawing.Size(161, 22);
            ctmsViewAsAnalysis.Text = "View As Analysis";

            ctmspie.Name = "ctmspie";
            ctmspie.Size = new System.Drawing.Size(152, 22);
            ctmspie.Text = "pie";

            ctmsline.Name = "ctmsline";
            ctmsline.Size = new System.Drawing.Size(152, 22);
            ctmsline.Text = "line";

            ctmsarea.Name = "ctmsarea";
            ctmsarea.Size = new System.Drawing.Size(152, 22);
            ctmsarea.Text = "area";

            ctmsbar.Name = "ctmsbar";
            ctmsbar.Size = new System.Drawing.Size(152, 22);
            ctmsbar.Text = "bar";

            ctmscolumn.Name = "ctmscolumn";
            ctmscolumn.Size = new System.Drawing.Size(152, 22);
            ctmscolumn.Text = "column";

            ctmsFullScreen.Name = "ctmsFullScreen";
            ctmsFullScreen.Size = new System.Drawing.Size(161, 22);
            ctmsFullScreen.Text = "Full Screen";
            return cmsChart;
        }

        /// <summary>
        /// Same pattern for the single grid menu shared by all grid panels; its handler finds the
        /// grid from the menu's SourceControl rather than from the menu name.
        /// </summary>
        private SwilContextMenuStrip SetGridCms(SwilContextMenuStrip cmsGrid)
        {
            if (cmsGrid != null)
                cmsGrid.Dispose();
            cmsGrid = new SwilContextMenuStrip();
            SwilToolStripMenuItem ctmsViewAsAnalysis = new SwilToolStripMenuItem();
            cmsGrid.Items.AddRange(new ToolStripItem[] { ctmsViewAsAnalysis });
            cmsGrid.Name = "ctms" + i.ToString();
            cmsGrid.Size = new System.Drawing.Size(162, 48);
            cmsGrid.ItemClicked += new ToolStripItemClickedEventHandler(cmsGrid_ItemClicked);
            ctmsViewAsAnalysis.Name = "ctmsViewAsAnalysis";
            ctmsViewAsAnalysis.Size = new System.Drawing.Size(161, 22);
            ctmsViewAsAnalysis.Text = "View As Analysis";
            return cmsGrid;
        }

        public DashBoard(object Tag)
        {
            InitializeComponent();
            initializeCtrl();
        }

        /// <summary>
        /// Reloads the whole dashboard after WndProc switches the selection: resets the period,
        /// fetches the newly selected definition, then rebuilds layout and data. initializeCtrl
        /// also creates new service and worker objects on each call.
        /// </summary>
        public void SetLoad()
        {
            initializeCtrl();
            GetSeriesDef();

            GetDeskData();
        }
        /// <summary>
        /// On first show the definition must be fetched before GetDeskData, since SetUI and
        /// AddChartSeries read dsChartDef.
        /// </summary>
        private void DashBoard_Load(object sender, EventArgs e)
        {
            GetSeriesDef();

            GetDeskData();
        }

       

        /// <summary>
        /// Sets FromDate/ToDate to the full span of the current RptType. Daily covers month
        /// CurDataMonth: with Y and month 6 it is June of Y-1, with month 2 it is February of Y.
        /// Monthly, quarterly and half-yearly cover 1 April of Y-1 to the last day of March of Y.
        /// </summary>
        private void SetDates()
        {
            if (RptType == "D")
            {
                int CurrDataYear = CurDataMonth > 3 ? CurDataYear - 1 : CurDataYear;
                FromDate = GeneralClass.SwilConvert.ToDateTime(GeneralClass.SwilConvert.ToString(CurrDataYear) + "/" + GeneralClass.SwilConvert.ToString(CurDataMonth) + "/01");
                ToDate = SystemClass.General.LastDayofMonth(FromDate);
            }
            else if (RptType == "M" || RptType == "H" || RptType == "Q")
            {
                FromDate = GeneralClass.SwilConvert.ToDateTime(GeneralClass.SwilConvert.ToString(CurDataYear - 1) + "/04/01");
                ToDate = SystemClass.General.LastDayofMonth(GeneralClass.SwilConvert.ToDateTime(GeneralClass.SwilConvert.ToString(CurDataYear) + "/03/01"));
            }
            else if (RptType == "Y")
            {
                FromDate = GeneralClass.SwilConvert.ToDateTime(GeneralClass.SwilConvert.ToString(CurDataYear-1) + "/04/01");
                // Yearly ends with the March that closes the financial year containing today: in
                // January of year T that is March of T, in May of T it is March of T+1.
                int EndYear = DateTime.Today.Date.Month <= 3 ? DateTime.Today.Year : DateTime.Today.Date.Year + 1;
                ToDate = SystemClass.General.LastDayofMonth(GeneralClass.SwilConvert.ToDateTime(GeneralClass.SwilConvert.ToString(EndYear) + "/03/01"));
            }
        }

        /// <summary>
        /// Initial load forces the daily view, lays out panels and menus, then queries. SetUI runs
        /// only on this path, so the period buttons keep the existing layout.
        /// </summary>
        private void GetDeskData()
        {
            RptType = "D";
            SetUI();
            SetDates();
            GetData();
        }
        /// <summary>
        /// Each period button sets RptType, resets the dates to that period's full span and reloads
        /// every panel, discarding any drill-down narrowing.
        /// </summary>
        private void btnDaily_Click(object sender, EventArgs e)
        {
            RptType = "D";
            SetDates();
            GetData();
        }

        private void btnMonthly_Click(object sender, EventArgs e)
        {
            RptType = "M";
            SetDates();
            GetData();
        }

        private void btnQuarterly_Click(object sender, EventArgs e)
        {
            RptType = "Q";
            SetDates();
            GetData();
        }

        private void btnHalfyearly_Click(object sender, EventArgs e)
        {
            RptType = "H";
            SetDates();
            GetData();
        }

        private void btnYearly_Click(object sender, EventArgs e)
        {
            RptType = "Y";
            SetDates();
            // Replaces the start set by SetDates with a fixed earliest date, so the yearly query
            // spans from that date to the end of the current financial year.
            FromDate = GeneralClass.SwilConvert.ToDateTime("2007/04/01");
            GetData();
        }
        /// <summary>
        /// Applies the definition to the layout. Buttons 1 to 5 take captions from Tables[1] by
        /// BtnSrNo and are hidden when no row exists. ChartCount decides which charts show: with
        /// two, chart2 is docked to the bottom; with one, chart1 is docked left. Old grids and
        /// labels are removed, and any panel of type Grid gets a caption label and grid placed over
        /// its chart.
        /// </summary>
        private void SetUI()
        {
            Button[] btn = new Button[] { btnDaily, btnMonthly, btnQuarterly, btnHalfyearly, btnYearly };
            for (int i = 0; i < 5; i++)
            {
                DataRow[] dr = this.dsChartDef.Tables[1].Select("BtnSrNo=" + (i + 1));
                if (dr.Length > 0)
                {
                    btn[i].Text = GeneralClass.SwilConvert.ToString(dr[0]["Caption"]);
                    btn[i].Visible = true;
                }
                else
                {
                    btn[i].Visible = false;
                }
            }
            Int16 ChartCount = 0;
            // Menus are rebuilt and attached to all three charts on every call, whether or not a
            // chart ends up visible.
            cmsChart1 = SetChartCms(cmsChart1, 1);
            cmsChart2 = SetChartCms(cmsChart2, 2);
            cmsChart3 = SetChartCms(cmsChart3, 3);

            chart1.ContextMenuStrip = cmsChart1;
            chart2.ContextMenuStrip = cmsChart2;
            chart3.ContextMenuStrip = cmsChart3;

            // With no definition rows ChartCount stays 0, so no chart is made visible here and the
            // load loop in AddChartSeries does nothing.
            if (dsChartDef.Tables[0].Rows.Count > 0)
            {
                ChartCount = GeneralClass.SwilConvert.ToInt16(dsChartDef.Tables[0].Rows[0]["ChartCount"]);
            }
            // ChartCount must be at most 3, the size of Charts; this loop only shows charts, and
            // the branches below do the hiding for one or two panels.
            for (int i = 0; i < ChartCount; i++)
            {
                Charts[i].Visible = true;
            }
            if (ChartCount < 3)
            {
                if (ChartCount == 2)
                {
                    chart3.Visible = false;
                    chart2.Dock = DockStyle.Bottom;
                }
                else if (ChartCount == 1)
                {
                    chart3.Visible = false;
                    chart2.Visible = false;
                    chart1.Dock = DockStyle.Left;
                }
            }

            // Disposing a control removes it from Controls, so the count and index are stepped
            // back to revisit the slot the next control has moved into.
            int ctrlCount = this.Controls.Count;
            for (int cntrl = 0; cntrl < ctrlCount; cntrl++)
            {
                if (this.Controls[cntrl].GetType() == typeof(SwilFlexGrid) || this.Controls[cntrl].GetType() == typeof(SwilLabel))
                {
                    if (this.Controls[cntrl] != null)
                    {
                        this.Controls[cntrl].Dispose();
                        ctrlCount--; cntrl--;
                    }
                }
            }
            // Grids are built only when at least one row is a Grid; otherwise Grids and Labels
            // keep whatever arrays an earlier load left.
            if (dsChartDef.Tables[0].Select("ChType='Grid'").Length > 0)
            {
                cmsGrid = SetGridCms(cmsGrid);

                SwilFlexGrid Grid1 = new SwilFlexGrid();
                SwilFlexGrid Grid2 = new SwilFlexGrid();
                SwilFlexGrid Grid3 = new SwilFlexGrid();
                SwilLabel label1 = new SwilLabel();
                SwilLabel label2 = new SwilLabel();
                SwilLabel label3 = new SwilLabel();

                Grids = new SwilFlexGrid[3] { Grid1, Grid2, Grid3 };
                Labels = new SwilLabel[3] { label1, label2, label3 };

                // Height in pixels of the caption label; the grid starts that far below the
                // chart's top and is that much shorter, so together they fill the chart's area.
                int headerH = 40;

                for (i = 0; i < ChartCount; i++)
                {
                    // Each ChartID from 1 to ChartCount needs at least one definition row, since
                    // element 0 is read without a check; that first row by ChSeriesID decides the
                    // panel type.
                    DataRow[] drChartDef = this.dsChartDef.Tables[0].Select("ChartID=" + (i + 1), "ChSeriesID");
                    ChartType = GeneralClass.SwilConvert.ToString(drChartDef[0]["ChType"]);
                    if (ChartType == "Grid")
                    {
                        Charts[i].Visible = false;
                        // Grid and label take the hidden chart's place; the chart itself stays in
                        // Controls, only invisible.
                        this.Controls.Add(Grids[i]);
                        this.Controls.Add(Labels[i]);

                        Labels[i].Width = Charts[i].Width;
                        Labels[i].Height = headerH;
                        Labels[i].TextAlign = ContentAlignment.MiddleCenter;

                        Labels[i].BackColor = System.Drawing.Color.LemonChiffon;
                        Labels[i].Location = new Point(Charts[i].Location.X, Charts[i].Location.Y);
                        // The caption uses the chart header's font size so grid and chart panels
                        // get matching titles.
                        Labels[i].Font = new Font("Microsoft Sans Serif", Charts[i].Header.Style.Font.Size, FontStyle.Bold, GraphicsUnit.Point, 0);

                        Grids[i].Width = Charts[i].Width;
                        Grids[i].Height = Charts[i].Height - headerH;
                        Grids[i].Location = new Point(Charts[i].Location.X, Charts[i].Location.Y + headerH);

                        Grids[i].Visible = true;
                        // Docking follows the chart, so a grid in a docked panel resizes with the
                        // form the same way the chart it replaces would.
                        Grids[i].Dock = Charts[i].Dock;
                        Grids[i].ContextMenuStrip = cmsGrid;

                        SetGridProperties(i);
                    }
                }
            }
        }
        /// <summary>
        /// Read-only look for a grid panel: no editing or sorting, merging only in fixed cells, 100
        /// rows preallocated before binding, and the tree drawn in column 1.
        /// </summary>
        private void SetGridProperties(int i)
        {
            Grids[i].Styles[CellStyleEnum.Fixed].BackColor = System.Drawing.SystemColors.ControlLightLight;
            Grids[i].Styles[CellStyleEnum.EmptyArea].BackColor = System.Drawing.SystemColors.Window;
            Grids[i].AllowEditing = false;
            Grids[i].AllowMerging = AllowMergingEnum.FixedOnly;
            Grids[i].AllowSorting = AllowSortingEnum.None;
            Grids[i].BackColor = Color.LemonChiffon;
            Grids[i].Font = new Font("Microsoft Sans Serif", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Grids[i].Rows.Count = 100;
            Grids[i].Rows.DefaultSize = 17;
            Grids[i].SelectionMode = SelectionModeEnum.Cell;
            Grids[i].Styles.Focus.Border.Style = C1.Win.C1FlexGrid.BorderStyleEnum.Flat;
            Grids[i].Styles.Normal.Border.Color = System.Drawing.SystemColors.ControlLightLight;
            Grids[i].Styles.Normal.Border.Style = C1.Win.C1FlexGrid.BorderStyleEnum.Flat;
            Grids[i].BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            Grids[i].Tree.Column = 1;
            Grids[i].ExtendLastCol = true;

        }
        /// <summary>
        /// Reloads all panels for the current RptType and dates.
        /// </summary>
        private void GetData()
        {
            AddChartSeries(false, 1);
        }
        /// <summary>
        /// Fetches the definition for the dashboard the server holds as selected; WndProc stores a
        /// new selection before SetLoad calls this.
        /// </summary>
        private void GetSeriesDef()
        {
            dsChartDef = objwsDynamic.wsDynamicDashBoardFrmGet();
        }
        private string GetHeaderTxtByRptType(string ReportType)
        {
            if (ReportType == "D")
                return "Daily";
            else if (ReportType == "M")
                return "Monthly";
            else if (ReportType == "Q")
                return "Quarterly";
            else if (ReportType == "H")
                return "Half Yearly";
            else if (ReportType == "Y")
                return "Yearly";
            else
                return "";
        }
        /// <summary>
        /// Axis captions starting with @ are placeholders replaced by the period's unit name; any
        /// other caption is used as given.
        /// </summary>
        private string GetchAxisTxtByRptType(string ReportType, string chAxisXTxt)
        {
            if (chAxisXTxt.StartsWith("@"))
            {
                if (ReportType == "D")
                    return "Dates";
                else if (ReportType == "M")
                    return "Months";
                else if (ReportType == "Q")
                    return "Quaters";
                else if (ReportType == "H")
                    return "Half Years";
                else if (ReportType == "Y")
                    return "Years";
                else
                    return "";
            }
            return chAxisXTxt;
        }
        /// <summary>
        /// Drill-down from a chart: the panel index comes from the chart's name, Chart plus index,
        /// set in AddChartSeries. Definition rows with ValueSeq equal to that index plus 1 and
        /// ChSeriesID 1 name the dependent panels. For each one, the clicked point's row in
        /// dsReport narrows the dates and the dependent panel is reloaded under a header built from
        /// that row.
        /// </summary>
        private void cht_MouseDoubleClick(object sender, MouseEventArgs e)
        {
               string CtrName = ((Control)sender).Name;
                Int64 Index = SwilConvert.ToInt64(SystemClass.General.GetNumber(CtrName));
                var tID = Index + 1;
                DataRow[] drAstep = this.dsChartDef.Tables[0].Select("ValueSeq =" + tID + "And ChSeriesID=1");
                if (drAstep.Length > 0)
                {
                    string AHeader = GeneralClass.SwilConvert.ToString(drAstep[0]["ChHeader"]);
                    foreach (DataRow dr in drAstep)
                    {
                        AHeader = GeneralClass.SwilConvert.ToString(dr["ChHeader"]);
                        int ANextValueSeq = GeneralClass.SwilConvert.ToInt32(dr["ChartID"]) - 1;
                        int ClickIndex = 0, SeriesIdx = 0;

                        // Maps the mouse position to a point index and a series index. Pie charts
                        // are built with one series per data row, so for pie the series index
                        // gives the row; other types use the point index.
                        Charts[Index].ChartGroups[0].CoordToPointIndex(e.X, e.Y, PlotElementEnum.BarSum, 0, ref ClickIndex, ref SeriesIdx);

                        string TableName = "Table" + SwilConvert.ToString(Index);

                        // The row is read only when the parent panel's table is loaded and the
                        // reported point index is not negative.
                        if (dsReport.Tables.Contains(TableName) && ClickIndex >= 0)
                        {
                            DataRow dtRclick = dsReport.Tables[TableName].Rows[Charts[Index].ChartGroups[0].ChartType == Chart2DTypeEnum.Pie ? SeriesIdx : ClickIndex];

                            string ADataIndex = "";
                            // The dependent panel's own first definition row tells whether its
                            // label or its chart header receives the text; ANextValueSeq is its
                            // zero-based panel index.
                            string chartType = GeneralClass.SwilConvert.ToString(this.dsChartDef.Tables[0].Select("ChartID=" + (ANextValueSeq + 1), "ChSeriesID")[0]["ChType"]);
                            SetDateForDepCtrl(dtRclick, ref ADataIndex, chartType == "Grid" ? (object)Labels[ANextValueSeq] : Charts[ANextValueSeq], AHeader, chartType);
                            this.IsOnClick = true;
                            AddDataToChart(IsOnClick, ANextValueSeq, chartType == "Grid" ? (object)Labels[ANextValueSeq] : Charts[ANextValueSeq], chartType);
                        }
                    }
                }
            
        }
        /// <summary>
        /// Grid version of drill-down: row 0 is the header, so grid row r maps to data row r-1 of
        /// the grid's table in dsReport. The panel index comes from the grid's name, Grid plus
        /// index.
        /// </summary>
        private void Grid_DoubleClick(object sender, EventArgs e)
        {
            string CtrName = ((Control)sender).Name;
            // Row is the grid's current row at the moment of the double-click.
            int Index = ((SwilFlexGrid)sender).Row;
            if (Index > 0)
            {
                Index--;
                Int64 SIndex = SwilConvert.ToInt64(SystemClass.General.GetNumber(CtrName));
                var tStepID = SIndex + 1;
                DataRow[] drAstep = this.dsChartDef.Tables[0].Select("ValueSeq =" + tStepID + "And ChSeriesID=1");
                if (drAstep.Length > 0)
                {
                    string AHeader = SwilConvert.ToString(drAstep[0]["ChHeader"]);
                    foreach (DataRow dr in drAstep)
                    {
                        AHeader = SwilConvert.ToString(dr["ChHeader"]);
                        int ANextValueSeq = SwilConvert.ToInt32(dr["ChartID"]) - 1;
                        string TableName = "Table" + SwilConvert.ToString(SIndex);
                        if (dsReport.Tables.Contains(TableName))
                        {
                            DataRow dtRclick = dsReport.Tables[TableName].Rows[Index];

                            string ADataIndex = "";
                            string chartType = SwilConvert.ToString(this.dsChartDef.Tables[0].Select("ChartID=" + (ANextValueSeq + 1), "ChSeriesID")[0]["ChType"]);
                            if (chartType == "Grid")
                            {
                                SetDateForDepCtrl(dtRclick, ref ADataIndex, Labels[ANextValueSeq], AHeader, chartType);
                                this.IsOnClick = true;
                                AddDataToChart(IsOnClick, ANextValueSeq, Labels[ANextValueSeq], chartType);
                            }
                            else
                            {
                                SetDateForDepCtrl(dtRclick, ref ADataIndex, Charts[ANextValueSeq], AHeader, chartType);
                                this.IsOnClick = true;
                                AddDataToChart(IsOnClick, ANextValueSeq, Charts[ANextValueSeq], chartType);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Choosing a month switches to monthly mode limited to that month: months 1 to 3 fall in
        /// CurDataYear, later ones in CurDataYear-1, so month 5 with Y gives May of Y-1 through its
        /// last day. The Monthly button, by contrast, covers the whole financial year.
        /// </summary>
        private void cboMonth_SelectionChangeCommit(object sender, EventArgs e)
        {
            CurDataMonth = SwilConvert.ToInt16(cboMonth.SelectedValue);
            RptType = "M";
            cboMonth.SelectedValue = this.CurDataMonth;
            if (CurDataMonth <= 3)
                FromDate = GeneralClass.SwilConvert.ToDateTime(GeneralClass.SwilConvert.ToString(this.CurDataYear) + "/" + GeneralClass.SwilConvert.ToString(this.CurDataMonth) + "/01");
            else
                FromDate = GeneralClass.SwilConvert.ToDateTime(GeneralClass.SwilConvert.ToString(this.CurDataYear - 1) + "/" + GeneralClass.SwilConvert.ToString(this.CurDataMonth) + "/01");
            ToDate = SystemClass.General.LastDayofMonth(FromDate);
            GetData();
        }

        /// <summary>
        /// Fills the combo with value;text pairs split by the AddItemSeparator ';' set in the
        /// designer; column 0 holds the month number used as the value and is hidden, column 1
        /// shows the name.
        /// </summary>
        private void SetCboMonth()
        {
            cboMonth.ColumnHeaders = false;
            this.cboMonth.Name = "cboMonth";
            cboMonth.SelectedItem = "";
            cboMonth.ClearItems();
            cboMonth.DataMode = C1.Win.C1List.DataModeEnum.AddItem;
            cboMonth.AddItem("1;January");
            cboMonth.AddItem("2;February");
            cboMonth.AddItem("3;March");
            cboMonth.AddItem("4;April");
            cboMonth.AddItem("5;May");
            cboMonth.AddItem("6;June");
            cboMonth.AddItem("7;July");
            cboMonth.AddItem("8;August");
            cboMonth.AddItem("9;September");
            cboMonth.AddItem("10;October");
            cboMonth.AddItem("11;November");
            cboMonth.AddItem("12;December");

            cboMonth.ValueMember = cboMonth.Splits[0].DisplayColumns[0].Name;
            cboMonth.Splits[0].DisplayColumns[0].Visible = false;
            cboMonth.DisplayMember = cboMonth.Splits[0].DisplayColumns[1].Name;
        }
        private void SetDateForDepCtrl(DataRow drCurrent, ref string CurDataValue, object Chart, string Header, string ChartType)
        {
            if (RptType == "D")
            {
                // Daily: the point is a single day, so the range becomes that one date.
                DateTime selectedDate = GeneralClass.SwilConvert.ToDateTime(GeneralClass.SwilConvert.ToString(drCurrent["EntryDate"]));
                CurDataValue = GetStrDate(selectedDate);
                FromDate = selectedDate;
                ToDate = selectedDate;
            }
            else if (RptType == "M")
            {
                CurDataValue = GeneralClass.SwilConvert.ToString(drCurrent["EntryDate"]);
                // Monthly rows hold the full English month name, parsed with the invariant
                // culture; the combo is synced and the range becomes that month within the
                // financial year, as in cboMonth_SelectionChangeCommit.
                CurDataMonth = DateTime.ParseExact(GeneralClass.SwilConvert.ToString(drCurrent["EntryDate"]), "MMMM", CultureInfo.InvariantCulture).Month;
                cboMonth.SelectedValue = this.CurDataMonth;

                if (CurDataMonth <= 3)
                    FromDate = GeneralClass.SwilConvert.ToDateTime(GeneralClass.SwilConvert.ToString(this.CurDataYear) + "/" + GeneralClass.SwilConvert.ToString(this.CurDataMonth) + "/01");
                else
                    FromDate = GeneralClass.SwilConvert.ToDateTime(GeneralClass.SwilConvert.ToString(this.CurDataYear - 1) + "/" + GeneralClass.SwilConvert.ToString(this.CurDataMonth) + "/01");
                ToDate = SystemClass.General.LastDayofMonth(FromDate);
            }
            else if (RptType == "Q")
            {
                CurDataValue = GeneralClass.SwilConvert.ToString(drCurrent["EntryDate"]);
                string QuarterValue = GeneralClass.SwilConvert.ToString(drCurrent["EntryDate"]);
                // Quarter1 to Quarter3 map to April-June, July-September and October-December of
                // Y-1; any other text is taken as January-March of Y.
                if (QuarterValue == "Quarter1")
                {
                    FromDate = GeneralClass.SwilConvert.ToDateTime(GeneralClass.SwilConvert.ToString(CurDataYear - 1) + "/04/01");
                    ToDate = SystemClass.General.LastDayofMonth(GeneralClass.SwilConvert.ToDateTime(GeneralClass.SwilConvert.ToString(CurDataYear - 1) + "/06/01"));
                }
                else if (QuarterValue == "Quarter2")
                {
                    FromDate = GeneralClass.SwilConvert.ToDateTime(GeneralClass.SwilConvert.ToString(CurDataYear - 1) + "/07/01");
                    ToDate = SystemClass.General.LastDayofMonth(GeneralClass.SwilConvert.ToDateTime(GeneralClass.SwilConvert.ToString(CurDataYear - 1) + "/09/01"));
                }
                else if (QuarterValue == "Quarter3")
                {
                    FromDate = GeneralClass.SwilConvert.ToDateTime(GeneralClass.SwilConvert.ToString(CurDataYear - 1) + "/10/01");
                    ToDate = SystemClass.General.LastDayofMonth(GeneralClass.SwilConvert.ToDateTime(GeneralClass.SwilConvert.ToString(CurDataYear - 1) + "/12/01"));
                }
                else
                {
                    FromDate = GeneralClass.SwilConvert.ToDateTime(GeneralClass.SwilConvert.ToString(CurDataYear) + "/1/01");
                    ToDate = SystemClass.General.LastDayofMonth(GeneralClass.SwilConvert.ToDateTime(GeneralClass.SwilConvert.ToString(CurDataYear) + "/3/01"));
                }
            }
            else if (RptType == "Y")
            {
                // Yearly values carry the end year after the first hyphen: text ending in -Y sets
                // CurDataYear to Y and the range to 1 April of Y-1 through 31 March of Y. The
                // label gets the value with the word Year removed, and the new year stays in force
                // for later loads.
                CurDataValue = GeneralClass.SwilConvert.ToString(drCurrent["EntryDate"]);
                string YearValue = GeneralClass.SwilConvert.ToString(drCurrent["EntryDate"]);
                string YearValue1 = drCurrent["EntryDate"].ToString().Replace("Year", "");
                CurDataYear = GeneralClass.SwilConvert.ToInt32(YearValue.Substring(YearValue.IndexOf('-') + 1));
                lblYear.Text = YearValue1;
                FromDate = GeneralClass.SwilConvert.ToDateTime(GeneralClass.SwilConvert.ToString(CurDataYear - 1) + "/04/01");
                ToDate = GeneralClass.SwilConvert.ToDateTime(GeneralClass.SwilConvert.ToString(CurDataYear) + "/03/31");
            }
            else if (RptType == "H")
            {
                CurDataValue = GeneralClass.SwilConvert.ToString(drCurrent["EntryDate"]);
                // Exactly 1st Half selects April to the end of September of Y-1; any other value
                // is taken as the second half, October of Y-1 to the end of March of Y.
                if (GeneralClass.SwilConvert.ToString(drCurrent["EntryDate"]) == "1st Half")
                {
                    FromDate = GeneralClass.SwilConvert.ToDateTime(GeneralClass.SwilConvert.ToString(CurDataYear - 1) + "/4/01");
                    ToDate = SystemClass.General.LastDayofMonth(GeneralClass.SwilConvert.ToDateTime(GeneralClass.SwilConvert.ToString(CurDataYear - 1) + "/9/01"));
                }
                else
                {
                    FromDate = GeneralClass.SwilConvert.ToDateTime(GeneralClass.SwilConvert.ToString(CurDataYear - 1) + "/10/01");
                    ToDate = SystemClass.General.LastDayofMonth(GeneralClass.SwilConvert.ToDateTime(GeneralClass.SwilConvert.ToString(CurDataYear) + "/3/01"));
                }
            }

            // @Value1 to @Value4 in the header become the period name, the narrowed start and end,
            // and the clicked value; Grid panels get the text on their label.
            if (ChartType != "Grid")
            {
                ((C1.Win.C1Chart.C1Chart)Chart).Header.Text = Header.Replace("@Value1", GetHeaderTxtByRptType(RptType)).Replace("@Value2", GetStrDate(FromDate)).Replace("@Value3", GetStrDate(ToDate)).Replace("@Value4", CurDataValue);
            }
            else
                ((SwilLabel)Chart).Text = Header.Replace("@Value1", GetHeaderTxtByRptType(RptType)).Replace("@Value2", GetStrDate(FromDate)).Replace("@Value3", GetStrDate(ToDate)).Replace("@Value4", CurDataValue);
        }

        /// <summary>
        /// Tooltip for a series bound to dsReport's first table: shows the hovered point's X and Y
        /// fields from that row, or clears the text when the table is missing or has fewer rows
        /// than the point index. The cht1 and cht2 handlers do the same for tables 1 and 2.
        /// </summary>
        private void cht0_ShowTooltip(object sender, ShowTooltipEventArgs e)
        {
            if (sender.GetType() == typeof(ChartDataSeries))
            {
                int TableIndex = 0;
                if (dsReport != null && dsReport.Tables.Count > 0 && dsReport.Tables[TableIndex].Rows.Count >= e.PointIndex)
                {
                    string XDataField = ((ChartDataSeries)sender).X.DataField;
                    string YDataField = ((ChartDataSeries)sender).Y.DataField;
                    if (dsReport.Tables[TableIndex].Columns.Contains(XDataField) && dsReport.Tables[TableIndex].Columns.Contains(YDataField))
                    {
                        SetToolTipText(e, XDataField, YDataField, TableIndex);
                    }
                }
                else
                {
                    e.TooltipText = "";
                }
            }
        }
        private void cht1_ShowTooltip(object sender, ShowTooltipEventArgs e)
        {
            if (sender.GetType() == typeof(ChartDataSeries))
            {
                int TableIndex = 1;
                if (dsReport != null && dsReport.Tables.Count > 1 && dsReport.Tables[TableIndex].Rows.Count >= e.PointIndex)
                {
                    string XDataField = ((ChartDataSeries)sender).X.DataField;
                    string YDataField = ((ChartDataSeries)sender).Y.DataField;
                    if (dsReport.Tables[TableIndex].Columns.Contains(XDataField) && dsReport.Tables[TableIndex].Columns.Contains(YDataField))
                    {
                        SetToolTipText(e, XDataField, YDataField, TableIndex);
                    }
                }                             
                else                           
                {                              
                    e.TooltipText = "";        
                }                              
            }
        }        
        /// <summary>
        /// Formats two lines, field:value for X then for Y; DateTime columns go through GetStrDate
        /// so they follow the system date format.
        /// </summary>
        private void SetToolTipText(ShowTooltipEventArgs e, string XDataField, string YDataField, int TableIndex)
        {
            string XDataValue = GeneralClass.SwilConvert.ToString(dsReport.Tables[TableIndex].Rows[e.PointIndex][XDataField]);
            if (dsReport.Tables[TableIndex].Columns[XDataField].DataType == typeof(DateTime))
            {
                XDataValue = GetStrDate(GeneralClass.SwilConvert.ToDateTime(XDataValue));
            }
            string YDataValue = GeneralClass.SwilConvert.ToString(dsReport.Tables[TableIndex].Rows[e.PointIndex][YDataField]);
            if (dsReport.Tables[TableIndex].Columns[YDataField].DataType == typeof(DateTime))
            {
                YDataValue = GetStrDate(GeneralClass.SwilConvert.ToDateTime(YDataValue));
            }
            e.TooltipText = XDataField + ":" + XDataValue + "\r\n" + YDataField + ":" + YDataValue;
        }
        private void cht2_ShowTooltip(object sender, ShowTooltipEventArgs e)
        {
            int TableIndex = 2;
            if (sender.GetType() == typeof(ChartDataSeries))
            {
                if (dsReport != null && dsReport.Tables.Count > 2 && dsReport.Tables[TableIndex].Rows.Count >= e.PointIndex)
                {
                    string XDataField = ((ChartDataSeries)sender).X.DataField;
                    string YDataField = ((ChartDataSeries)sender).Y.DataField;
                    if (dsReport.Tables[TableIndex].Columns.Contains(XDataField) && dsReport.Tables[TableIndex].Columns.Contains(YDataField))
                    {
                        SetToolTipText(e, XDataField, YDataField, TableIndex);
                    }
                }
                else
                {
                    e.TooltipText = "";
                }
            }
        }       
        /// <summary>
        /// Splits a text date at its first two slashes; when the system format is dd/MM/yyyy it
        /// swaps the first two parts, so 5/3/Y becomes 3/5/Y.
        /// </summary>
        private string GetDateTimeDate(string date)
        {
            string StrDay;
            string StrMonth;
            string StrYear;
            StrDay = date.Substring(0, date.IndexOf('/'));
            date = date.Substring(date.IndexOf('/') + 1);
            StrMonth = date.Substring(0, date.IndexOf('/'));
            date = date.Substring(date.IndexOf('/') + 1);
            StrYear = date;
            if (SystemClass.General.objSystemDef.DateFormat == "dd/MM/yyyy")
            {
                return StrMonth + "/" + StrDay + "/" + StrYear;
            }
            else
                return date;
        }
        /// <summary>
        /// Renders dates for headers and tooltips: for dd/MM/yyyy it builds day/month/year without
        /// leading zeros, so day 5 of month 3 starts 5/3/, and otherwise it uses the current
        /// culture's short date.
        /// </summary>
        private string GetStrDate(DateTime date)
        {
            if (SystemClass.General.objSystemDef.DateFormat == "dd/MM/yyyy")
                return date.Day.ToString() + "/" + date.Month.ToString() + "/" + date.Year.ToString();
            else
                return date.ToShortDateString();
        }
        /// <summary>
        /// Full reload: clears dsReport, then loads panels 0 to ChartCount-1 in order. Each control
        /// is reset, renamed to Chart or Grid plus its index for the drill-down handlers, and has
        /// its double-click handler removed and re-added so repeated reloads keep a single
        /// subscription.
        /// </summary>
        private void AddChartSeries(bool IsOnClick, int tStepID)
        {
            dsReport = new DataSet();
            Int16 ChartCount = 0;
            if (dsChartDef.Tables[0].Rows.Count > 0)
            {
                ChartCount = GeneralClass.SwilConvert.ToInt16(dsChartDef.Tables[0].Rows[0]["ChartCount"]);
            }
            // The loop counter is the shared field i, which AddDataToChart also sets to the same
            // panel index.
            for (i = 0; i < ChartCount; i++)
            {
                DataRow[] drChartDef = this.dsChartDef.Tables[0].Select("ChartID=" + (i + 1), "ChSeriesID");
                ChartType = GeneralClass.SwilConvert.ToString(drChartDef[0]["ChType"]);
                if (ChartType == "Grid")
                {
                    Grid = Grids[i];
                    label = Labels[i];
                    ResetGrid(Grid);

                    // These names are what drill-down and the grid menu read the panel index from.
                    Grid.Name = "Grid" + i.ToString();
                    label.Name = "label" + i.ToString();
                    Grid.DoubleClick -= new System.EventHandler(this.Grid_DoubleClick);
                    Grid.DoubleClick += new System.EventHandler(this.Grid_DoubleClick);
                    IsOnClick = false;
                    AddDataToChart(IsOnClick, i, Labels[i], ChartType);
                }
                else
                {
                    Chart = Charts[i];
                    ResetChart(Chart);

                    Chart.Name = "Chart" + i.ToString();
                    Chart.MouseDoubleClick -= new MouseEventHandler(this.cht_MouseDoubleClick);
                    Chart.MouseDoubleClick += new MouseEventHandler(this.cht_MouseDoubleClick);
                    IsOnClick = false;
                    AddDataToChart(IsOnClick, i, Chart, ChartType);
                }
            }
        }
        /// <summary>
        /// Loads one panel. It records the panel in the shared fields, takes ValueSeq and the
        /// header from the first definition row and writes the default header. A panel with
        /// ValueSeq above 0 depends on panel ValueSeq-1 and, on a normal load, is narrowed to the
        /// last row of that panel's table. ViewData then queries with StepID and PostViewData binds
        /// the result.
        /// </summary>
        private void AddDataToChart(bool IsOnClick, int i, object Ctrl, string ChartType)
        {
            drSeries = dsChartDef.Tables[0].Select("ChartID=" + (i + 1), "ChSeriesID");
            this.i = i;
            this.ChartType = ChartType;
            if (ChartType == "Grid") { Grid = Grids[i]; label = Labels[i]; } else Chart = (C1Chart)Ctrl;
            // ValueSeq 0 marks an independent panel; a value k means the panel follows panel k-1,
            // and the query step is always ValueSeq plus 1.
            int ValueSeq = GeneralClass.SwilConvert.ToInt32(drSeries[0]["ValueSeq"]);
            StepID = ValueSeq + 1;
            string Header = GeneralClass.SwilConvert.ToString(drSeries[0]["ChHeader"]);
            dsChart = new DataSet();
            if (ChartType != "Grid")
            {
                ((C1Chart)Ctrl).Header.Visible = true;
                if (!IsOnClick)
                {
                    // Daily headers show the date range; other periods replace the (@Value2 -
                    // @Value3) part with the financial-year label, so such a header reads as the
                    // period name followed by lblYear's text.
                    if (RptType == "D")
                    {
                        ((C1Chart)Ctrl).Header.Text = Header.Replace("@Value1", GetHeaderTxtByRptType(RptType)).Replace("@Value2", GetStrDate(FromDate)).Replace("@Value3", GetStrDate(ToDate));
                    }
                    else
                    {
                        ((C1Chart)Ctrl).Header.Text = Header.Replace("@Value1", GetHeaderTxtByRptType(RptType)).Replace("(@Value2 - @Value3)", "@Value3").Replace("@Value3", lblYear.Text);
                    }
                }
                ((C1Chart)Ctrl).ChartArea.AxisY.AutoMax = true;
                ((C1Chart)Ctrl).ChartArea.AxisY.AutoMin = true;
                ((C1Chart)Ctrl).Legend.Visible = true;
            }
            else
            {
                if (!IsOnClick)
                {
                    if (RptType == "D")
                    {
                        ((SwilLabel)Ctrl).Text = Header.Replace("@Value1", GetHeaderTxtByRptType(RptType)).Replace("@Value2", GetStrDate(FromDate)).Replace("@Value3", GetStrDate(ToDate));
                    }
                    else
                    {
                        ((SwilLabel)Ctrl).Text = Header.Replace("@Value1", GetHeaderTxtByRptType(RptType)).Replace("(@Value2 - @Value3)", "@Value3").Replace("@Value3", lblYear.Text);
                    }
                }
            }
            // Normal loads only: the parent's table must already be in dsReport, which holds when
            // the parent has a smaller ChartID because AddChartSeries loads in ascending order.
            // The parent's last row sets this panel's dates and header.
            if (ValueSeq > 0 && !IsOnClick)
            {
                IsOnClick = true;
                string TableName = "Table" + GeneralClass.SwilConvert.ToString(ValueSeq - 1);
                // An empty parent table leaves the full-period dates and the default header.
                if (dsReport.Tables[TableName].Rows.Count > 0)
                {
                    DataRow dtRclick = dsReport.Tables[TableName].Rows[dsReport.Tables[TableName].Rows.Count - 1];
                    string ADataIndex = "";
                    SetDateForDepCtrl(dtRclick, ref ADataIndex, Ctrl, Header, ChartType);
                    if (ChartType != "Grid")
                    {
                        ((C1Chart)Ctrl).Header.Text = Header.Replace("@Value1", GetHeaderTxtByRptType(RptType)).Replace("@Value2", GetStrDate(FromDate)).Replace("@Value3", GetStrDate(ToDate)).Replace("@Value4", ADataIndex);
                    }
                    else
                        ((SwilLabel)Ctrl).Text = Header.Replace("@Value1", GetHeaderTxtByRptType(RptType)).Replace("@Value2", GetStrDate(FromDate)).Replace("@Value3", GetStrDate(ToDate)).Replace("@Value4", ADataIndex);
                }
            }
            else
            {
                IsOnClick = false;
            }
            this.IsAnalysis = false;
            ViewData();
            PostViewData();
        }
        /// <summary>
        /// Stores a copy of the result in dsReport under Table plus the panel index, replacing any
        /// earlier table for that panel, then binds the result to the chart or grid. The copy is
        /// taken before SetTypeOfChart rescales amounts, so drill-down and tooltips read unscaled
        /// values. When the result has no tables nothing is stored or bound.
        /// </summary>
        private void PostViewData()
        {
            if (dsChart != null && dsChart.Tables.Count > 0)
            {

                dsChart.Tables[0].TableName = "Table" + i;
                if (dsReport.Tables.Contains(dsChart.Tables[0].TableName))
                {
                    dsReport.Tables.Remove(dsChart.Tables[0].TableName);
                }
                dsReport.Tables.Add(dsChart.Tables[0].Copy());
                // The branch follows the stored ChType of the definition row, which SetTypeOfChart
                // overwrites with the type last chosen from the menu.
                if (GeneralClass.SwilConvert.ToString(drSeries[0]["ChType"]) != "Grid")
                {
                    Chart.DataSource = dsChart.Tables[0];
                    SetTypeOfChart(ChartType, Chart, drSeries, dsChart);
                }
                else
                {
                    Grid.SetDataBinding(dsChart, dsChart.Tables[0].TableName);
                    SetGrid(ChartType, Grid, drSeries);
                }
            }
        }

        /// <summary>
        /// Divisor for the AmountIn unit: Hundred 100, Thousand 1000, Lac 100000, Crore 10000000.
        /// Decimal and any unknown text give 0, which SetTypeOfChart treats as no scaling.
        /// </summary>
        private long GetAmountsIn(string AmountsIn)
        {
            switch (AmountsIn)
            {
                case "Decimal":
                    return 0;
                case "Hundred":
                    return 100;
                case "Thousand":
                    return 1000;
                case "Lac":
                    return 100000;
                case "Crore":
                    return 10000000;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Hides a StepID column when the result has one, then applies conditional colouring and
        /// the fixed colours from the first definition row.
        /// </summary>
        private void SetGrid(string ChartType, SwilFlexGrid Grid, DataRow[] dr)
        {
            if (Grid.Cols.Contains("StepID"))
            {
                Grid.Cols["StepID"].Visible = false;
            }
            SetRowColorOfGrid(dr, Grid);
            SetUserDefGridColor(dr[0], Grid);
        }
        /// <summary>
        /// Grid panels reuse the chart colour fields: ChBackColor colours the caption label,
        /// chAreaBackColor the fixed cells and chPlotAreaBackColor the empty area; empty fields
        /// keep the defaults. It writes to the shared label field, which AddDataToChart set to this
        /// panel's label.
        /// </summary>
        private void SetUserDefGridColor(DataRow drSeries, SwilFlexGrid Grid)
        {
            if (GeneralClass.SwilConvert.ToString(drSeries["ChBackColor"]).Length > 0)
            {
                label.BackColor = GetColor(GeneralClass.SwilConvert.ToString(drSeries["ChBackColor"]));
            }
            if (GeneralClass.SwilConvert.ToString(drSeries["chAreaBackColor"]).Length > 0)
            {
                Grid.Styles[CellStyleEnum.Fixed].BackColor = GetColor(GeneralClass.SwilConvert.ToString(drSeries["chAreaBackColor"]));
            }
            if (GeneralClass.SwilConvert.ToString(drSeries["chPlotAreaBackColor"]).Length > 0)
            {
                Grid.Styles[CellStyleEnum.EmptyArea].BackColor = GetColor(GeneralClass.SwilConvert.ToString(drSeries["chPlotAreaBackColor"]));
            }
        }
        /// <summary>
        /// A non-empty ColorExp switches the grid to owner drawing and stores the expression as
        /// user data of cell 0,0, where Grid_OwnerDrawCell reads it for every cell. The handler is
        /// removed before it is added, so it stays attached once.
        /// </summary>
        private void SetRowColorOfGrid(DataRow[] drSeries, SwilFlexGrid Grid)
        {
            if (GeneralClass.SwilConvert.ToString(drSeries[0]["ColorExp"]).Length > 0) // if any example have then show this else not
            {
                Grid.DrawMode = DrawModeEnum.OwnerDraw;
                Grid.OwnerDrawCell -= new OwnerDrawCellEventHandler(Grid_OwnerDrawCell);
                Grid.OwnerDrawCell += new OwnerDrawCellEventHandler(Grid_OwnerDrawCell);
                Grid.SetUserData(0, 0, GeneralClass.SwilConvert.ToString(drSeries[0]["ColorExp"]));
            }
        }
        /// <summary>
        /// Paints each cell: starts it white, then for data rows applies each '|'-separated part of
        /// the stored expression first as cell rules and then as row rules; each match overwrites
        /// the colour, so the last matching rule wins. The header row is painted white. DataSource
        /// is cast to a DataSet, matching SetDataBinding in PostViewData.
        /// </summary>
        void Grid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            SwilFlexGrid SFGrid = (SwilFlexGrid)sender;
            DataSet dsgrid = (DataSet)SFGrid.DataSource;
            e.Style.BackColor = System.Drawing.Color.White;

            if (e.Row > 0)
            {
                // Empty parts are dropped, so a trailing | adds no rule.
                string[] CellExp = SwilConvert.ToString(SFGrid.GetUserData(0, 0)).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                for (int j = 0; j < CellExp.Length; j++)
                {
                    SetColorOfCell(CellExp[j], SFGrid, dsgrid, e);
                    SetColorOfRow(CellExp[j], SFGrid, dsgrid, e);
                }
            }
            else
            {
                SFGrid.Rows[e.Row].StyleDisplay.BackColor = System.Drawing.Color.White;
            }
        }
        /// <summary>
        /// Handles the text after the word CELL, found in any case. A rule is used only when both
        /// the field it tests and the column it colours exist in the result table.
        /// </summary>
        private void SetColorOfCell(string Expression, SwilFlexGrid dgGrid, DataSet dsgrid, OwnerDrawCellEventArgs e)
        {
            int i;
            string[,] ColorExp;
            if (Expression.ToUpper().Contains("CELL")) // cell condion
            {
                // Everything before CELL, including any Row rules in the same part, is skipped
                // here.
                Expression = Expression.Substring(Expression.ToUpper().IndexOf("CELL") + 4);
                if (dsgrid != null && dsgrid.Tables.Count > 0)
                {
                    Expression = GetCellExpInArray(Expression, out ColorExp, out i);
                    for (int n = 0; n < i; n++)
                    {
                        if (dsgrid.Tables[0].Columns.Contains(ColorExp[n, 2]) // samples :(cellColorYellow:TotalPerDay<50   && TotalPerDay<Target)
                         && dsgrid.Tables[0].Columns.Contains(ColorExp[n, 5])) // check for valid (existing in grid) column name 
                        {
                            SetCellColorCondition(dgGrid, dsgrid, e, ColorExp, n, 2); // set cell style of grid each row  2 for first condition,   // if all condition true set colot
                        }
                    }
                }
            }
        }
        private static string GetCellExpInArray(string Expression, out string[,] ColorExp, out int i)
        {
            string ColorName = "";
            string Exp = "";
            ColorExp = new string[5, 6];
            i = 0;
            // Each pass consumes one rule, up to the next ! or the final :, and the loop ends when
            // only whitespace remains.
            while (Expression.Trim().Length > 0)
            {
                ColorName = Expression.Substring(Expression.IndexOf("!") + 1, Expression.IndexOf(":") - 2); //color name between !Green:  
                Expression = Expression.Substring(Expression.IndexOf(":"));
                if (Expression.Contains("!"))
                {
                    Exp = Expression.Substring(Expression.IndexOf(":") + 1, Expression.IndexOf("!") - 2);// condition found   between two !color :  and !color: 
                    Expression = Expression.Substring(Expression.IndexOf("!"));
                }
                else
                {
                    Exp = Expression.Substring(Expression.IndexOf(":") + 1, Expression.LastIndexOf(":") - 1); // condition found   between  !color :  and  :
                    Expression = Expression.Substring(Expression.LastIndexOf(":") + 1);
                }
                ColorExp[i, 0] = ColorName;
                ColorExp[i, 1] = Exp;
                ColorExp[i, 2] = Exp.Substring(Exp.IndexOf("&") + 1, Exp.LastIndexOf("&") - 1); // field name
                ColorExp[i, 3] = Exp.Substring(Exp.IndexOf("@") + 1, Exp.LastIndexOf("@") - Exp.IndexOf("@") - 1);// condition like('=','<'..)
                ColorExp[i, 4] = Exp.Substring(Exp.LastIndexOf("@") + 1, Exp.IndexOf("$") - Exp.LastIndexOf("@") - 1); // value;
                ColorExp[i, 5] = Exp.Substring(Exp.IndexOf("$") + 1, Exp.LastIndexOf("$") - Exp.IndexOf("$") - 1); // field name2
                i = i + 1;
            }
            return Expression;
        }
        /// <summary>
        /// Colours the cell only when the column being drawn is the rule's target column. The
        /// tested field's value in this row is compared with the rule's value: = and != compare
        /// text for string and date columns and numbers for integer and decimal columns; &lt;,
        /// &lt;=, &gt; and &gt;= apply to numeric columns only; other column types or operators
        /// colour nothing.
        /// </summary>
        private void SetCellColorCondition(SwilFlexGrid dgGrid, DataSet dsgrid, OwnerDrawCellEventArgs e, string[,] ColorExp, int n, int p)
        {
            string colName = ColorExp[n, p].ToUpper(); // eg (TotalPerDay<50    colname -Total
            object colValue = ColorExp[n, p + 2]; // eg (TotalPerDay<50  colvalue -50
            string colType = dsgrid.Tables[0].Columns[colName].DataType.FullName; // Total column datatype

            if (dgGrid.Cols[e.Col].Name == ColorExp[n, p + 3].Trim())
            {
                object DataValue = dgGrid[e.Row, colName];
                string Condition = ColorExp[n, p + 1].Trim();
                switch (Condition)
                {
                    case "=":
                        if (colType == "System.String" || colType == "System.DateTime")
                        {
                            if (SwilConvert.ToString(DataValue) == SwilConvert.ToString(colValue))
                            {
                                SetColumnColor(dgGrid, dsgrid, e, ColorExp, n, p); //colorchnage
                                return;
                            }
                        }
                        else if (colType == "System.Int16" || colType == "System.Int" || colType == "System.Int32" || colType == "System.Decimal" || colType == "System.Int64")
                        {
                            if (SwilConvert.ToDecimal(DataValue) == SwilConvert.ToDecimal(colValue))
                            {
                                SetColumnColor(dgGrid, dsgrid, e, ColorExp, n, p); //colorchnage
                                return;
                            }
                        }
                        break;
                    case "!=":
                        if (colType == "System.String" || colType == "System.DateTime")
                        {
                            if (SwilConvert.ToString(DataValue) != SwilConvert.ToString(colValue))
                            {
                                SetColumnColor(dgGrid, dsgrid, e, ColorExp, n, p); //colorchnage
                                return;
                            }
                        }
                        else if (colType == "System.Int16" || colType == "System.Int" || colType == "System.Int32" || colType == "System.Decimal" || colType == "System.Int64")
                        {
                            if (SwilConvert.ToDecimal(DataValue) != SwilConvert.ToDecimal(colValue))
                            {
                                SetColumnColor(dgGrid, dsgrid, e, ColorExp, n, p); //colorchnage
                                return;
                            }
                        }
                        break;
                    case "<=":
                        if (colType == "System.Int16" || colType == "System.Int" || colType == "System.Int32" || colType == "System.Decimal" || colType == "System.Int64")
                        {
                            if (SwilConvert.ToDecimal(DataValue) <= SwilConvert.ToDecimal(colValue))
                            {
                                SetColumnColor(dgGrid, dsgrid, e, ColorExp, n, p); //colorchnage
                                return;
                            }
                        }
                        break;
                    case ">=":
                        if (colType == "System.Int16" || colType == "System.Int" || colType == "System.Int32" || colType == "System.Decimal" || colType == "System.Int64")
                        {
                            if (SwilConvert.ToDecimal(DataValue) >= SwilConvert.ToDecimal(colValue))
                            {
                                SetColumnColor(dgGrid, dsgrid, e, ColorExp, n, p); //colorchnage
                                return;
                            }
                        }
                        break;
                    case ">":
                        if (colType == "System.Int16" || colType == "System.Int" || colType == "System.Int32" || colType == "System.Decimal" || colType == "System.Int64")
                        {
                            if (SwilConvert.ToDecimal(DataValue) > SwilConvert.ToDecimal(colValue))
                            {
                                SetColumnColor(dgGrid, dsgrid, e, ColorExp, n, p); //colorchnage
                                return;
                            }
                        }
                        break;
                    case "<":
                        if (colType == "System.Int16" || colType == "System.Int" || colType == "System.Int32" || colType == "System.Decimal" || colType == "System.Int64")
                        {
                            if (SwilConvert.ToDecimal(DataValue) < SwilConvert.ToDecimal(colValue))
                            {
                                SetColumnColor(dgGrid, dsgrid, e, ColorExp, n, p); //colorchnage
                                return;
                            }
                        }
                        break;
                    // Like ignores case: %abc% means contains, %abc ends with, abc% starts with,
                    // and no % means equal, after removing % from the pattern and upper-casing
                    // both sides.
                    case "Like": // case  colValue  :   then all appeared column get color
                        var tResult = SwilConvert.ToString(colValue).Replace("%", "").ToUpper().Trim();
                        if (SwilConvert.ToString(colValue).StartsWith("%") && SwilConvert.ToString(colValue).EndsWith("%"))
                        {
                            if (SwilConvert.ToString(DataValue).ToUpper().Contains(tResult))
                            {
                                SetColumnColor(dgGrid, dsgrid, e, ColorExp, n, p); //colorchnage
                                return;
                            }
                        }
                        else if (SwilConvert.ToString(colValue).StartsWith("%"))
                        {
                            if (SwilConvert.ToString(DataValue).ToUpper().EndsWith(tResult))
                            {
                                SetColumnColor(dgGrid, dsgrid, e, ColorExp, n, p); //colorchnage
                                return;
                            }
                        }
                        else if (SwilConvert.ToString(colValue).EndsWith("%"))
                        {
                            if (SwilConvert.ToString(DataValue).ToUpper().StartsWith(tResult))
                            {
                                SetColumnColor(dgGrid, dsgrid, e, ColorExp, n, p); //colorchnage
                                return;
                            }
                        }
                        else if (SwilConvert.ToString(DataValue).ToUpper() == tResult)
                        {
                            SetColumnColor(dgGrid, dsgrid, e, ColorExp, n, p); //colorchnage
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Colours only the cell being drawn, with GetColor applied to the rule's colour name.
        /// </summary>
        private void SetColumnColor(SwilFlexGrid dgGrid, DataSet dtgrid, OwnerDrawCellEventArgs e, string[,] ColorExp, int n, int p)
        {
            e.Style.BackColor = GetColor(ColorExp[n, 0]);
        }
        /// <summary>
        /// Reads an r,g,b triple such as 255,0,0 into an opaque colour.
        /// </summary>
        private Color SetArgbColor(string ColorExp)
        {
            var FinalColorValue = SwilConvert.ToString(ColorExp).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            return Color.FromArgb(SwilConvert.ToInt16(FinalColorValue[0]), SwilConvert.ToInt16(FinalColorValue[1]), SwilConvert.ToInt16(FinalColorValue[2]));
        }
        /// <summary>
        /// Colour text with a comma is an RGB triple; anything else goes through ColorConverter,
        /// which accepts names such as Yellow.
        /// </summary>
        private Color GetColor(string ColorExp)
        {
            if (ColorExp.Contains(",")) // check for ,(comma) if found concidered as argb color 
            {
                return SetArgbColor(ColorExp);
            }
            else
            {
                ColorConverter c = new ColorConverter(); // change the string value to colour vaue
                return (Color)c.ConvertFromString(ColorExp);
            }
        }
        /// <summary>
        /// Row rules: anything from the first Cell onward is dropped, so a part carries its Row
        /// rules before its Cell rules. After the word Row, matched with exact case, the rules are
        /// parsed and each one whose first field exists in the result is checked for this row.
        /// </summary>
        private void SetColorOfRow(string Expression, SwilFlexGrid dgGrid, DataSet dsgrid, OwnerDrawCellEventArgs e)
        {
            int i;
            string[,] ColorExp;
            if (Expression.Contains("Cell")) // cell condion
            {
                Expression = Expression.Remove(Expression.IndexOf("Cell"));
            }
            if (Expression.Contains("Row")) // row condion
            {

                Expression = Expression.Substring(Expression.IndexOf("Row") + 3);
                // Row rules run only when the result has at least e.Row rows; grid row r holds
                // data row r-1 because row 0 is the header.
                if ((dsgrid != null && dsgrid.Tables.Count > 0 && dsgrid.Tables[0].Rows.Count >= e.Row))
                {
                    Expression = GetExpInArray(Expression, out ColorExp, out i);
                    for (int n = 0; n < i; n++)
                    {
                        if (dsgrid.Tables[0].Columns.Contains(ColorExp[n, 2]))
                        {
                            SetRowColorCondition(dgGrid, dsgrid, e, ColorExp, n, 2);
                        }
                    }
                }
            }
        }
        private static string GetExpInArray(string Expression, out string[,] ColorExp, out int i)
        {
            string ColorName = "";
            string Exp = "";
            ColorExp = new string[5, 9]; // 8: "Or" where either condition colours the row
            i = 0;
            while (Expression.Length > 0)
            {
                ColorName = Expression.Substring(Expression.IndexOf("!") + 1, Expression.IndexOf(":") - 2); //color name between !Green:  
                Expression = Expression.Substring(Expression.IndexOf(":"));
                if (Expression.Contains("!"))
                {
                    Exp = Expression.Substring(Expression.IndexOf(":") + 1, Expression.IndexOf("!") - 2);// condition found   between two !color :  and !color: 
                    Expression = Expression.Substring(Expression.IndexOf("!"));
                }
                else
                {
                    Exp = Expression.Substring(Expression.IndexOf(":") + 1, Expression.LastIndexOf(":") - 1); // condition found   between  !color :  and  :
                    Expression = Expression.Substring(Expression.LastIndexOf(":") + 1);
                }
                ColorExp[i, 0] = ColorName;
                ColorExp[i, 1] = Exp;
                string[] FinalResult = new string[2];
                // A rule is split into at most two conditions; if both words occur, it is split at
                // the first AND.
                if (Exp.ToUpper().Contains(" AND "))
                {
                    FinalResult[0] = Exp.Substring(0, Exp.ToUpper().IndexOf(" AND ")).Trim();
                    FinalResult[1] = Exp.Substring(Exp.ToUpper().IndexOf(" AND ") + 5).Trim();
                    SetSubExpr(ColorExp, i, FinalResult);
                }
                else if (Exp.ToUpper().Contains(" OR "))
                {
                    FinalResult[0] = Exp.Substring(0, Exp.ToUpper().IndexOf(" OR ")).Trim();
                    FinalResult[1] = Exp.Substring(Exp.ToUpper().IndexOf(" OR ") + 4).Trim();
                    SetSubExpr(ColorExp, i, FinalResult);
                    ColorExp[i, 8] = "Or";
                }
                else
                {
                    ColorExp[i, 2] = Exp.Substring(Exp.IndexOf("&") + 1, Exp.LastIndexOf("&") - 1); // field name
                    ColorExp[i, 3] = Exp.Substring(Exp.IndexOf("@") + 1, Exp.LastIndexOf("@") - Exp.IndexOf("@") - 1);// condition like('=','<'..)
                    ColorExp[i, 4] = Exp.Substring(Exp.LastIndexOf("@") + 1); // value;
                }
                i = i + 1;
            }
            return Expression;
        }
        /// <summary>
        /// Writes each sub-condition's field, operator and value into three consecutive columns,
        /// starting at column 2 for the first and 5 for the second.
        /// </summary>
        private static void SetSubExpr(string[,] ColorExp, int i, string[] DataRowArray)
        {
            int k = 1;
            for (int j = 0; j < DataRowArray.Length; j++)
            {
                ColorExp[i, k = k + 1] = DataRowArray[j].Substring(DataRowArray[j].IndexOf("&") + 1, DataRowArray[j].LastIndexOf("&") - 1); // field name
                ColorExp[i, k = k + 1] = DataRowArray[j].Substring(DataRowArray[j].IndexOf("@") + 1, DataRowArray[j].LastIndexOf("@") - DataRowArray[j].IndexOf("@") - 1);// condition like('=','<'..)
                ColorExp[i, k = k + 1] = DataRowArray[j].Substring(DataRowArray[j].LastIndexOf("@") + 1); // value;
            }
        }

        /// <summary>
        /// Checks one condition of a row rule, p=2 for the first and p=5 for the second, against
        /// the row's value in the grid. Operators work as for cell rules, and = also compares
        /// booleans. A match goes to SetRowColor; when the first condition of an OR rule fails, the
        /// second is tried.
        /// </summary>
        private void SetRowColorCondition(SwilFlexGrid dgGrid, DataSet dsgrid, OwnerDrawCellEventArgs e, string[,] ColorExp, int n, int p)
        {
            string colName = ColorExp[n, p].ToUpper(); // eg (TotalPerDay<50    colname -Total
            object colValue = ColorExp[n, p + 2]; // eg (TotalPerDay<50  colvalue -50
            string colType = dsgrid.Tables[0].Columns[colName].DataType.FullName; // Total column datatype
            string Condition = ColorExp[n, p + 1].Trim();
            switch (Condition)
            {
                case "=":
                    if (colType == "System.String" || colType == "System.DateTime")
                    {
                        if (SwilConvert.ToString(dgGrid[e.Row, colName]) == SwilConvert.ToString(colValue))
                        {
                            SetRowColor(dgGrid, dsgrid, e, ColorExp, n, p); //colorchnage
                            return;
                        }
                    }
                    else if (colType == "System.Int16" || colType == "System.Int" || colType == "System.Int32" || colType == "System.Decimal" || colType == "System.Int64")
                    {
                        if (SwilConvert.ToDecimal(dgGrid[e.Row, colName]) == SwilConvert.ToDecimal(colValue))
                        {
                            SetRowColor(dgGrid, dsgrid, e, ColorExp, n, p); //colorchnage
                            return;
                        }
                    }
                    else if (colType == "System.Boolean")
                    {
                        if (SwilConvert.ToBoolean(dgGrid[e.Row, colName]) == SwilConvert.ToBoolean(colValue))
                        {
                            SetRowColor(dgGrid, dsgrid, e, ColorExp, n, p); //colorchnage
                            return;
                        }
                    }
                    break;
                case "!=":
                    if (colType == "System.String" || colType == "System.DateTime")
                    {
                        if (SwilConvert.ToString(dgGrid[e.Row, colName]) != SwilConvert.ToString(colValue))
                        {
                            SetRowColor(dgGrid, dsgrid, e, ColorExp, n, p); //colorchnage
                            return;
                        }
                    }
                    else if (colType == "System.Int16" || colType == "System.Int" || colType == "System.Int32" || colType == "System.Decimal" || colType == "System.Int64")
                    {
                        if (SwilConvert.ToDecimal(dgGrid[e.Row, colName]) != SwilConvert.ToDecimal(colValue))
                        {
                            SetRowColor(dgGrid, dsgrid, e, ColorExp, n, p); //colorchnage
                            return;
                        }
                    }
                    break;
                case "<=":
                    if (colType == "System.Int16" || colType == "System.Int" || colType == "System.Int32" || colType == "System.Decimal" || colType == "System.Int64")
                    {
                        if (SwilConvert.ToDecimal(dgGrid[e.Row, colName]) <= SwilConvert.ToDecimal(colValue))
                        {
                            SetRowColor(dgGrid, dsgrid, e, ColorExp, n, p); //colorchnage
                            return;
                        }
                    }
                    break;
                case ">=":
                    if (colType == "System.Int16" || colType == "System.Int" || colType == "System.Int32" || colType == "System.Decimal" || colType == "System.Int64")
                    {
                        if (SwilConvert.ToDecimal(dgGrid[e.Row, colName]) >= SwilConvert.ToDecimal(colValue))
                        {
                            SetRowColor(dgGrid, dsgrid, e, ColorExp, n, p); //colorchnage
                            return;
                        }
                    }
                    break;
                case ">":
                    if (colType == "System.Int16" || colType == "System.Int" || colType == "System.Int32" || colType == "System.Decimal" || colType == "System.Int64")
                    {
                        if (SwilConvert.ToDecimal(dgGrid[e.Row, colName]) > SwilConvert.ToDecimal(colValue))
                        {
                            SetRowColor(dgGrid, dsgrid, e, ColorExp, n, p); //colorchnage
                            return;
                        }
                    }
                    break;
                case "<":
                    if (colType == "System.Int16" || colType == "System.Int" || colType == "System.Int32" || colType == "System.Decimal" || colType == "System.Int64")
                    {
                        if (SwilConvert.ToDecimal(dgGrid[e.Row, colName]) < SwilConvert.ToDecimal(colValue))
                        {
                            SetRowColor(dgGrid, dsgrid, e, ColorExp, n, p); //colorchnage
                            return;
                        }
                    }
                    break;
                case "Like": // case  colValue  :   then all appeared column get color
                    var tResult = SwilConvert.ToString(colValue).Replace("%", "").ToUpper().Trim();
                    if (SwilConvert.ToString(colValue).StartsWith("%") && SwilConvert.ToString(colValue).EndsWith("%"))
                    {
                        if (SwilConvert.ToString(dgGrid[e.Row, colName]).ToUpper().Contains(tResult))
                        {
                            SetRowColor(dgGrid, dsgrid, e, ColorExp, n, p); //colorchnage
                            return;
                        }
                    }
                    else if (SwilConvert.ToString(colValue).StartsWith("%"))
                    {
                        if (SwilConvert.ToString(dgGrid[e.Row, colName]).ToUpper().EndsWith(tResult))
                        {
                            SetRowColor(dgGrid, dsgrid, e, ColorExp, n, p); //colorchnage
                            return;
                        }
                    }
                    else if (SwilConvert.ToString(colValue).EndsWith("%"))
                    {
                        if (SwilConvert.ToString(dgGrid[e.Row, colName]).ToUpper().StartsWith(tResult))
                        {
                            SetRowColor(dgGrid, dsgrid, e, ColorExp, n, p); //colorchnage
                            return;
                        }
                    }
                    else if (SwilConvert.ToString(dgGrid[e.Row, colName]).ToUpper() == tResult)
                    {
                        SetRowColor(dgGrid, dsgrid, e, ColorExp, n, p); //colorchnage
                    }
                    break;
            }
            if (p == 2 && ColorExp[n, 8] == "Or")
            {
                SetRowColorCondition(dgGrid, dsgrid, e, ColorExp, n, 5); // the first condition failed: the second of an Or may colour the row
            }
        }
        /// <summary>
        /// For an AND rule whose first condition matched, the second must match as well, so control
        /// goes back to SetRowColorCondition with p=5 and the colour is applied only there. OR
        /// rules and single conditions colour at once. Only the cell being drawn is coloured, but
        /// every cell of the row is tested against the same row value, so the whole row ends up
        /// coloured.
        /// </summary>
        private void SetRowColor(SwilFlexGrid dgGrid, DataSet dsGrid, OwnerDrawCellEventArgs e, string[,] ColorExp, int n, int p)
        {
            if (p == 2)
            {
                if (SwilConvert.ToString(ColorExp[n, p + 3]) != string.Empty && ColorExp[n, 8] != "Or")
                {
                    SetRowColorCondition(dgGrid, dsGrid, e, ColorExp, n, 5); // recursive call for the more than one condition eg colA>colb and colx<coly
                    return;
                }
            }
            e.Style.BackColor = GetColor(ColorExp[n, 0]);
        }

        /// <summary>
        /// Builds the chart's series from the definition rows and then applies the type. It writes
        /// the type into each definition row's ChType, so a type chosen from the menu is kept until
        /// the definition is fetched again. When AmountIn is set, positive decimal cells of the
        /// bound table are divided by the unit and rounded up.
        /// </summary>
        public void SetTypeOfChart(string ChartType, C1Chart Chart, DataRow[] drSeries, DataSet dsChart)
        {
            string Amounts = "";
            foreach (DataRow dr in drSeries)
            {
                dr["ChType"] = ChartType;
                if (SwilConvert.ToString(drSeries[0]["AmountIn"]).Length > 0)
                {
                    foreach (DataColumn dc in dsChart.Tables[0].Columns)
                    {
                        if (dc.DataType == typeof(Decimal))
                        {
                            foreach (DataRow drtemp in dsChart.Tables[0].Rows)
                            {
                                long AmountsIn = GetAmountsIn(SwilConvert.ToString(drSeries[0]["AmountIn"]));
                                // Scaling runs once, for the first definition row, and only when
                                // the table is the chart's current DataSource: PostViewData binds
                                // it just before, while a type change works on a copy, so values
                                // are not divided twice. With Lac, 2550000 becomes 25.5 and is
                                // rounded up to 26.
                                if (AmountsIn > 0 && dr == drSeries[0] && dsChart.Tables[0] == Chart.DataSource && SwilConvert.ToDecimal(drtemp[dc]) > 0)
                                {
                                    drtemp[dc] = Math.Ceiling(SwilConvert.ToDecimal(drtemp[dc]) / AmountsIn);
                                }
                            }
                        }
                    }
                    Amounts = "In " + SwilConvert.ToString(drSeries[0]["AmountIn"]);
                }
                else
                {
                    Amounts = ""; // value is zero or not mensin<g
                }
            }
            // Existing series are cleared so the definition alone decides the series list.
            ChartDataSeriesCollection chartData = Chart.ChartGroups[0].ChartData.SeriesList;
            chartData.Clear();
            int i = 0;
            foreach (DataRow drtemp in drSeries)
            {

                // Pie uses only the first definition row, and each data row becomes its own
                // one-point series, which is why drill-down reads the series index for pies. Slice
                // colours come from ColorExp split at @ in row order; the slice label is the
                // ChSeriesLabel column, else the X column, wrapped every 30 characters.
                if (ChartType.ToUpper() == "PIE")
                {
                    if (i == 0) // only the orst time change the charttype
                    {
                        ChartDataSeries s;
                        string[] ConvertedValue = null;
                        if (GeneralClass.SwilConvert.ToString(drtemp["ColorExp"]).Length > 0)
                        {
                            ConvertedValue = GeneralClass.SwilConvert.ToString(drtemp["ColorExp"]).Split(new char[] { '@' }, StringSplitOptions.RemoveEmptyEntries);
                        }
                        int k = 0;

                        SetUserDefineChColor(drtemp, Chart);

                        foreach (DataRow dr in dsChart.Tables[0].Rows)
                        {

                            s = Chart.ChartGroups[0].ChartData.SeriesList.AddNewSeries();
                            if (ConvertedValue != null && ConvertedValue.Length > k && GeneralClass.SwilConvert.ToString(drtemp["ColorExp"]).Length > 0)
                            {
                                s.FillStyle.Color1 = GetColor(ConvertedValue[k]);
                            }
                            // Each pie series holds one point whose Y is that row's
                            // ChSeriesYDataField value; a missing column leaves the point unset.
                            s.PointData.Length = 1;
                            if (dr.Table.Columns.Contains(GeneralClass.SwilConvert.ToString(drtemp["ChSeriesYDataField"])))
                            {
                                s.Y[0] = dr[GeneralClass.SwilConvert.ToString(drtemp["ChSeriesYDataField"])];
                            }
                            s.TooltipText = " {#TEXT}({%YVAL:0.00%})";
                            if (GeneralClass.SwilConvert.ToBoolean(drtemp["IsSeriesLabel"]))
                            {
                                s.DataLabel.Text = " {#TEXT} {%YVAL:0.00%}";
                                s.DataLabel.Visible = true;
                            }
                            else
                            {
                                s.DataLabel.Text = " ";
                                s.DataLabel.Visible = false;
                            }
                            if (dr.Table.Columns.Contains(GeneralClass.SwilConvert.ToString(drtemp["ChSeriesLabel"])))
                            {
                                s.Label = SetLegendLabelsWordWrap(SwilConvert.ToString(dr[SwilConvert.ToString(drtemp["ChSeriesLabel"])]));
                            }
                            else if (dr.Table.Columns.Contains(GeneralClass.SwilConvert.ToString(drtemp["ChSeriesXDataField"])))
                            {
                                s.Label = SetLegendLabelsWordWrap(SwilConvert.ToString(dr[SwilConvert.ToString(drtemp["ChSeriesXDataField"])]));
                            }
                            else
                                s.Label = "";
                            s.DataLabel.Compass = LabelCompassEnum.Center;
                            s.DataLabel.Offset = 20;
                            s.DataLabel.Connected = true;
                            s.DataLabel.Style.Autowrap = true;
                            k++;
                        }
                    }
                }
                else
                {
                    // Other types get one series per definition row, bound by X and Y DataField
                    // names to the table set as DataSource. Colours are applied for each row, so
                    // later non-empty values override earlier ones.
                    int j = 0;
                    if (j == 0) // only the orst time change the charttype
                    {
                        SetUserDefineChColor(drtemp, Chart);
                    }
                    ChartDataSeries s = chartData.AddNewSeries();
                    if (GeneralClass.SwilConvert.ToString(drtemp["ColorExp"]).Length > 0)
                    {
                        s.FillStyle.Color1 = GetColor(GeneralClass.SwilConvert.ToString(drtemp["ColorExp"]));
                    }
                    s.Label = GeneralClass.SwilConvert.ToString(drtemp["ChSeriesLabel"]);
                    s.X.DataField = GeneralClass.SwilConvert.ToString(drtemp["chSeriesXDataField"]);
                    s.Y.DataField = GeneralClass.SwilConvert.ToString(drtemp["chSeriesYDataField"]);
                    s.TooltipText = " {#TEXT}({#YVAL})";
                    if (GeneralClass.SwilConvert.ToBoolean(drtemp["IsSeriesLabel"]))
                    {
                        s.DataLabel.Text = "{#YVAL}";
                        s.DataLabel.Visible = true;
                    }
                    else
                    {
                        s.DataLabel.Text = " ";
                        s.DataLabel.Visible = false;
                    }
                    s.DataLabel.Visible = true;
                    s.DataLabel.Compass = LabelCompassEnum.North;
                    s.LegendEntry = true;
                    C1.Win.C1Chart.Area a = Chart.ChartArea;
                    a.AxisX.Visible = true;
                    a.AxisY.Visible = true;
                    a.AxisX.Text = GetchAxisTxtByRptType(RptType, GeneralClass.SwilConvert.ToString(drtemp["chAxisXText"]));
                    a.AxisY.Text = GetchAxisTxtByRptType(RptType, GeneralClass.SwilConvert.ToString(drtemp["chAxisYText"]));
                    s.DataLabel.Style.VerticalAlignment = AlignVertEnum.Top;


                    // Date X columns are formatted as dates on the axis and in the tooltip;
                    // decimal X or Y columns get the AmountIn unit appended to the axis caption.
                    string hdr1 = "#XVAL";
                    if (dsChart.Tables[0].Columns.Contains(GeneralClass.SwilConvert.ToString(drtemp["chSeriesXDataField"]))
                        && dsChart.Tables[0].Columns[GeneralClass.SwilConvert.ToString(drtemp["chSeriesXDataField"])].DataType == typeof(System.DateTime))
                    {
                        hdr1 = "#XVAL:dd-MM-yyyy";
                        a.AxisX.AnnoFormat = FormatEnum.DateManual;
                        a.AxisX.AnnoFormatString = "yyyy-MM-dd";
                        a.AxisX.AnnotationRotation = 45;
                        a.AxisX.Visible = true;
                    }
                    if (dsChart.Tables[0].Columns.Contains(GeneralClass.SwilConvert.ToString(drtemp["chSeriesXDataField"]))
                        && dsChart.Tables[0].Columns[GeneralClass.SwilConvert.ToString(drtemp["chSeriesXDataField"])].DataType == typeof(System.Decimal))
                    {
                        if (Amounts.Length > 0)
                        {
                            string XDataValue = SwilConvert.ToString(drtemp["chSeriesXDataField"]) + " " + Amounts;
                            a.AxisX.Text = XDataValue;
                        }
                    }
                    if (dsChart.Tables[0].Columns.Contains(GeneralClass.SwilConvert.ToString(drtemp["chSeriesYDataField"]))
                        && dsChart.Tables[0].Columns[GeneralClass.SwilConvert.ToString(drtemp["chSeriesYDataField"])].DataType == typeof(System.DateTime))
                    {
                        a.AxisY.AnnoFormat = FormatEnum.DateManual;
                        a.AxisY.AnnoFormatString = "yyyy-MM-dd";
                        a.AxisY.AnnotationRotation = 45;
                    }
                    if (dsChart.Tables[0].Columns.Contains(GeneralClass.SwilConvert.ToString(drtemp["chSeriesYDataField"]))
                        && dsChart.Tables[0].Columns[GeneralClass.SwilConvert.ToString(drtemp["chSeriesYDataField"])].DataType == typeof(System.Decimal))
                    {
                        if (Amounts.Length > 0)
                        {
                            string YDataValue = SwilConvert.ToString(drtemp["chSeriesYDataField"]) + " " + Amounts;
                            a.AxisY.Text = YDataValue;
                        }
                    }

                    // Non-date Y axes use numeric labels with two decimals.
                    if (a.AxisY.AnnoFormat != FormatEnum.DateManual)
                    {
                        a.AxisY.AnnoFormat = FormatEnum.Decimal0;
                        a.AxisY.AnnoFormatString = "N2";
                    }

                    // Every series' tooltip is rewritten on each pass, so the X field name of the
                    // last definition row is the one shown.
                    foreach (ChartDataSeries item in Chart.ChartGroups[0].ChartData.SeriesList)
                    {
                        item.TooltipText = "Series: {#TEXT}" + "\r\n" + GeneralClass.SwilConvert.ToString(drtemp["chSeriesXDataField"]) + " = {" + hdr1 + "}" + "\r\n" + "{#TEXT} = {#YVAL}";
                    }
                    Chart.ToolTip.Enabled = true;
                    j++;
                }
                i++;
            }
            // Type names from the definition or the menu map to C1 settings; bar and column both
            // use the Bar type, bar inverting the axes to draw horizontally. A name matching none
            // leaves the group type that ResetChart left.
            if (ChartType.ToLower().Equals("line"))
            {
                ConfigureLineChart(Chart, false, false, FitTypeEnum.Line);
            }
            else if (ChartType.ToLower().Equals("area"))
            {
                ConfigureAreaChart(Chart, false, false, false);
            }
            else if (ChartType.ToLower().Equals("bar"))
            {
                ConfigureBarChart(Chart, false, false, false, BarAppearanceEnum.Standard);
            }
            else if (ChartType.ToLower().Equals("column"))
            {
                ConfigureColumnChart(Chart, false, false, false, false, BarAppearanceEnum.Standard);
            }
            else if (ChartType.ToLower().Equals("pie"))
            {
                ConfigurePieChart(Chart, true, false, 0, 0);
            }
        }
        /// <summary>
        /// Inserts a newline after every 30 characters: a 70-character label becomes lines of 30,
        /// 30 and 10.
        /// </summary>
        private string SetLegendLabelsWordWrap(string Label)
        {
            if (Label.Length > 30)
            {
                string FinalValue = "";
                while (Label.Length > 30)
                {
                    FinalValue = FinalValue + Label.Substring(0, 30) + "\n";
                    Label = Label.Substring(30);
                }
                FinalValue = FinalValue + Label;
                return FinalValue;
            }
            return Label;
        }
        /// <summary>
        /// Chart, area and plot area colours come from the definition when non-empty; otherwise the
        /// ResetProperty defaults remain.
        /// </summary>
        private void SetUserDefineChColor(DataRow drtemp, C1.Win.C1Chart.C1Chart c1Chart1)
        {
            if (GeneralClass.SwilConvert.ToString(drtemp["ChBackColor"]).Length > 0)
            {
                c1Chart1.Style.BackColor = GetColor(GeneralClass.SwilConvert.ToString(drtemp["ChBackColor"]));
            }
            if (GeneralClass.SwilConvert.ToString(drtemp["chAreaBackColor"]).Length > 0)
            {
                c1Chart1.ChartArea.Style.BackColor = GetColor(GeneralClass.SwilConvert.ToString(drtemp["chAreaBackColor"]));
            }
            if (GeneralClass.SwilConvert.ToString(drtemp["chPlotAreaBackColor"]).Length > 0)
            {
                c1Chart1.ChartArea.PlotArea.BackColor = GetColor(GeneralClass.SwilConvert.ToString(drtemp["chPlotAreaBackColor"]));
            }
        }
        /// <summary>
        /// Runs the panel query for the current drSeries and StepID into dsChart.
        /// </summary>
        private void ViewData()
        {
            dsChart = GetDataToChart(GeneralClass.SwilConvert.ToInt64(drSeries[0]["ChQueryID"]), this.StepID); // view data for chart
        }
        /// <summary>
        /// A QueryID of 0 or less returns an empty DataSet, which PostViewData skips.
        /// </summary>
        private DataSet GetDataToChart(long QueryID, int StepID)
        {
            DataSet tempDs = new DataSet();
            if (QueryID > 0)
            {
                // Names and values pair by position: period code, both dates, the user as
                // @FKUserID and @RetailGraphUserID, and the IsAnalysis flag.
                string[] strprms = new string[] { "@RptType", "@FromDate", "@ToDate", "@FKUserID", "", "@IsAnalysis", "@RetailGraphUserID" };
                object[] objvalues = new object[] { RptType, FromDate, ToDate, SystemClass.General.objSystemDef.UserID, "", this.IsAnalysis, SystemClass.General.objSystemDef.UserID };
                tempDs = objwsReports.wsGetQuery(strprms, objvalues, 4, QueryID, StepID, tempDs);
            }
            return tempDs;
        }
        /// <summary>
        /// Line chart as a non-inverted XY plot, each existing series given the fit type; AxisY
        /// AutoOrigin is turned off here and for area, bar and column.
        /// </summary>
        private void ConfigureLineChart(C1.Win.C1Chart.C1Chart c1Chart1, bool threed, bool stacked, FitTypeEnum fit)
        {
            ChartGroup group = c1Chart1.ChartGroups.Group0;
            c1Chart1.ChartArea.Inverted = false;
            group.ChartType = Chart2DTypeEnum.XYPlot;
            ChartDataSeriesCollection data = group.ChartData.SeriesList;

            group.Use3D = threed;
            group.Stacked = stacked;

            c1Chart1.ChartArea.AxisY.AutoOrigin = false;

            foreach (ChartDataSeries cds in data)
            {
                cds.FitType = fit;
            }
        }
        private void ConfigureStepChart(C1.Win.C1Chart.C1Chart c1Chart1, bool threed)
        {
            ChartGroup group = c1Chart1.ChartGroups.Group0;
            group.ChartType = Chart2DTypeEnum.Step;
            ChartDataSeriesCollection data = group.ChartData.SeriesList;
            group.Use3D = threed;
        }
        private void ConfigureSymbols(C1.Win.C1Chart.C1Chart c1Chart1, bool lines)
        {
            ChartDataSeriesCollection data = c1Chart1.ChartGroups.Group0.ChartData.SeriesList;
            int n = 0;
            SymbolShapeEnum[] shapes = {
									SymbolShapeEnum.Box,
									SymbolShapeEnum.Dot,
									SymbolShapeEnum.Diamond,
									SymbolShapeEnum.Tri
								};
            foreach (ChartDataSeries s in data)
            {
                s.SymbolStyle.Shape = shapes[n++];
                if (lines)
                {
                    s.LineStyle.Thickness = 1;
                }
                else
                {
                    s.LineStyle.Pattern = LinePatternEnum.Empty;
                }
            }
        }
        private void ConfigureAreaChart(C1.Win.C1Chart.C1Chart c1Chart1, bool threed, bool stacked, bool hundred)
        {
            ChartGroup group = c1Chart1.ChartGroups.Group0;
            c1Chart1.ChartArea.Inverted = false;
            group.ChartType = Chart2DTypeEnum.Area;

            group.Use3D = threed;
            group.Stacked = stacked;
            group.Is100Percent = hundred;

            c1Chart1.ChartArea.AxisY.AutoOrigin = false;
        }
        private void ConfigureBarChart(C1.Win.C1Chart.C1Chart c1Chart1, bool threed, bool stacked, bool hundred, BarAppearanceEnum shape)
        {
            ChartGroup group = c1Chart1.ChartGroups.Group0;
            c1Chart1.ChartArea.Inverted = true; // horizontal bars
            group.ChartType = Chart2DTypeEnum.Bar;
            group.Bar.Appearance = shape;  /// base on amount  bar,standerd etc
            group.Use3D = threed;
            group.Stacked = stacked;
            group.Is100Percent = hundred;

            c1Chart1.ChartArea.AxisY.AutoOrigin = false;
        }
        private void ConfigureColumnChart(C1.Win.C1Chart.C1Chart c1Chart1, bool threed, bool stacked, bool hundred, bool multirow, BarAppearanceEnum shape)
        {
            ChartGroup group = c1Chart1.ChartGroups.Group0;
            c1Chart1.ChartArea.Inverted = false;
            group.ChartType = Chart2DTypeEnum.Bar;
            group.Bar.Appearance = shape;  /// base on amount  bar,standerd etc
            group.Bar.MultiRow = multirow;
            group.Use3D = threed;
            group.Stacked = stacked;
            group.Is100Percent = hundred;

            c1Chart1.ChartArea.AxisY.AutoOrigin = false;
        }
        /// <summary>
        /// Pie with the 3D flag from the caller and fixed depth and elevation of 15; InnerRadius 0
        /// draws a full pie and slice offset 0 keeps slices together.
        /// </summary>
        private void ConfigurePieChart(C1.Win.C1Chart.C1Chart c1Chart1, bool threed, bool stacked, int doughnut, int slice)
        {
            ChartGroup group = c1Chart1.ChartGroups.Group0;
            group.ChartType = Chart2DTypeEnum.Pie;
            group.Pie.InnerRadius = doughnut;
            foreach (ChartDataSeries cds in group.ChartData.SeriesList)
            {
                cds.Offset = slice;
            }

            group.Use3D = threed;
            c1Chart1.ChartArea.PlotArea.View3D.Depth = 15; c1Chart1.ChartArea.PlotArea.View3D.Elevation = 15;
            group.Stacked = stacked;
            c1Chart1.ToolTip.Enabled = true;

        }
        /// <summary>
        /// Prepares a chart for a new load: unbinds its data, restores the shared look, and sets
        /// any remaining series to solid lines of thickness 3 without symbols.
        /// </summary>
        public void ResetChart(C1.Win.C1Chart.C1Chart c1Chart1)
        {
            c1Chart1.DataSource = null;
            ResetProperty(c1Chart1);
            c1Chart1.ChartArea.Inverted = false;
            c1Chart1.ChartArea.AxisX.AnnotationRotation = -30;
            foreach (ChartDataSeries cds in c1Chart1.ChartGroups.Group0.ChartData.SeriesList)
            {
                cds.SymbolStyle.Shape = SymbolShapeEnum.None;
                cds.LineStyle.Thickness = 3;
                cds.LineStyle.Pattern = LinePatternEnum.Solid;
            }
        }
        private void ResetGrid(SwilFlexGrid fdgRpt)
        {
            fdgRpt.DataSource = null;
        }
        /// <summary>
        /// C1Chart.Reset clears earlier settings, then the shared look is applied: light-yellow
        /// hatched area, inset borders, thicker axes, tooltips on and a bold header font.
        /// </summary>
        public void ResetProperty(C1.Win.C1Chart.C1Chart c1Chart1)
        {
            c1Chart1.Reset();

            // Style
            Style style = c1Chart1.Style;
            style.BackColor = Color.FromArgb(255, 255, 192);
            c1Chart1.ColorGeneration = ColorGeneration.CustomPallete;

            // Border
            Border border = style.Border;
            border.BorderStyle = C1.Win.C1Chart.BorderStyleEnum.Inset;
            border.Rounding.All = 0;
            border.Thickness = 1;
            border.Color = Color.FromArgb(255, 160, 160, 160);

            // Interior of chart
            c1Chart1.ChartArea.Style.BackColor = Color.LemonChiffon;  // chart plot area
            c1Chart1.ChartArea.Style.BackColor2 = Color.White; // White color            
            c1Chart1.ChartArea.Style.HatchStyle = HatchStyleEnum.Percent20;
            c1Chart1.ChartArea.AxisX.Thickness = 2;
            c1Chart1.ChartArea.AxisY.Thickness = 2;
            c1Chart1.ChartArea.AxisY2.Thickness = 2;


            // Interior of plot area
            Border border2 = c1Chart1.ChartArea.Style.Border;
            border2.BorderStyle = C1.Win.C1Chart.BorderStyleEnum.Inset;
            border2.Rounding.All = 10;
            border2.Thickness = 1;
            border2.Color = Color.FromArgb(255, 160, 160, 160);
            c1Chart1.ToolTip.Enabled = true;
            c1Chart1.Header.Style.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
        }
        #region bgWorker
        /// <summary>
        /// Worker pair that splits a panel load into query and binding; completion skips binding
        /// when the work was cancelled or the form is already disposed.
        /// </summary>
        void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            ViewData();
        }
        void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.IsDisposed == false && e.Cancelled == false)
            {
                PostViewData();
            }
        }
        #endregion
        /// <summary>
        /// The system menu is built once the window handle exists, since GetSystemMenu needs the
        /// handle.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            SetMenu(e);
        }

        /// <summary>
        /// Calls the base handler first so the usual handle-created processing runs. Each row is
        /// inserted at position 0 above an initial separator, so entries appear in reverse row
        /// order. The row marked IsSelected gets flag 0x0008 instead of MF_STRING and is
        /// remembered; a Close DashBoard entry with ID 0 goes on top only when such a row exists.
        /// Each entry's command ID is its PKID.
        /// </summary>
        private void SetMenu(EventArgs e)
        {
            base.OnHandleCreated(e);
            IntPtr hSysMenu = GetSystemMenu(this.Handle, false);
            dsDashBoardMenu = objwsDynamic.wsGetDashBoard();

            int ItemCnt = 1;

            InsertMenu(hSysMenu, 0, MF_SEPARATOR, -1, string.Empty);
            foreach (DataRow dri in dsDashBoardMenu.Tables[0].Rows)
            {
                if (SwilConvert.ToBoolean(dri["IsSelected"]))
                {
                    InsertMenu(hSysMenu, 0, 0x0008, SwilConvert.ToInt16(dri["PKID"]), SwilConvert.ToString(dri["DashBoard"]));
                    SelectedDashBoard = SwilConvert.ToInt16(dri["PKID"]);
                    ItemCnt++;
                }
                else
                    InsertMenu(hSysMenu, 0, MF_STRING, SwilConvert.ToInt16(dri["PKID"]), SwilConvert.ToString(dri["DashBoard"]));
            }

            if (ItemCnt > 1)
                InsertMenu(hSysMenu, 0, MF_STRING, 0, "Close DashBoard");
        }

        /// <summary>
        /// Lets the base class handle the message first, then treats system commands whose WParam
        /// is a PKID from dsDashBoardMenu, or 0, as dashboard choices. 0 clears the server-side
        /// selection and closes the form. Any other match stores the chosen PKDashBoardID, moves
        /// the 0x0008 mark from the previous entry to the new one and reloads through SetLoad.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            if (m.Msg == WM_SYSCOMMAND)
            {
                DataRow[] dr = dsDashBoardMenu.Tables[0].Select("PKID=" + (int)m.WParam);
                if (dr.Length > 0 || (int)m.WParam == 0)
                {
                    if ((int)m.WParam == 0)
                    {
                        objwsDynamic.wsSetSelectedDashBoard(0);
                        this.Close();
                    }
                    else
                    {
                        objwsDynamic.wsSetSelectedDashBoard(SwilConvert.ToInt64(dr[0]["PKDashBoardID"]));
                        IntPtr hSysMenu = GetSystemMenu(this.Handle, false);

                        if (SelectedDashBoard > 0)
                        {
                            DataRow[] drcurr = dsDashBoardMenu.Tables[0].Select("PKID=" + SelectedDashBoard);
                            // ModifyMenu without a by-position flag reads its second argument as a
                            // command ID, so the entry is found by its PKID.
                            ModifyMenu(hSysMenu, SelectedDashBoard, MF_STRING, SelectedDashBoard, SwilConvert.ToString(drcurr[0]["DashBoard"]));
                        }

                        SelectedDashBoard = (int)m.WParam;
                        ModifyMenu(hSysMenu, (int)m.WParam, 0x0008, (int)m.WParam, SwilConvert.ToString(dr[0]["DashBoard"]));

                        SetLoad();
                    }
                }
            }
        }

        /// <summary>
        /// Changes a chart's type without a new query: the chart number comes from the menu name,
        /// the bound table is copied into dsChart and SetTypeOfChart rebuilds the series from it.
        /// Working on a copy keeps the amount scaling from being applied again.
        /// </summary>
        private void ctmsChartType_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ContextMenuStrip cms = (ContextMenuStrip)((SwilToolStripMenuItem)sender).Owner;
            if (cms != null)
            {
                int CtrlID = SwilConvert.ToInt16(SystemClass.General.GetNumber(cms.Name)) - 1;

                Chart = Charts[CtrlID];
                drSeries = dsChartDef.Tables[0].Select("ChartID=" + (CtrlID + 1), "ChSeriesID");
                dsChart = new DataSet();
                // Relies on the chart being bound to a DataTable, as PostViewData binds it.
                DataTable dt = (DataTable)this.Chart.DataSource;
                dsChart.Tables.Add(dt.Copy());
                SetTypeOfChart(e.ClickedItem.Text, Charts[CtrlID], drSeries, dsChart);
            }
        }

        /// <summary>
        /// View As Analysis resets the dates to the full period of the current RptType, dropping
        /// any drill-down, and opens the analysis form under the chart's header. Full Screen opens
        /// frmChart modally with the chart and its definition rows. The menu name ends with the
        /// 1-based chart number.
        /// </summary>
        private void cmsChart_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == "ctmsViewAsAnalysis")
            {
                SetDates();
                int CtrlID = SwilConvert.ToInt16(SystemClass.General.GetNumber(((SwilContextMenuStrip)sender).Name));
                string HeaderText = Charts[CtrlID - 1].Header.Text;
                GetAnalysisGrid(CtrlID, HeaderText);
            }
            else if (e.ClickedItem.Name == "ctmsFullScreen")
            {
                int CtrlID = SwilConvert.ToInt16(SystemClass.General.GetNumber(((SwilContextMenuStrip)sender).Name));
                frmChart fmChart = new frmChart(Charts[CtrlID - 1].Header.Text, Charts[CtrlID - 1], dsChartDef.Tables[0].Select("ChartID=" + CtrlID, "ChSeriesID"));
                fmChart.ShowDialog();
            }
        }

        /// <summary>
        /// Runs the panel's query with IsAnalysis true and the usual StepID, then shows the result
        /// modally in frmDashBoardAnalysis together with the query ID, step, dates and period.
        /// </summary>
        private void GetAnalysisGrid(int CtrlID, string HeaderText)
        {
            drSeries = dsChartDef.Tables[0].Select("ChartID=" + (CtrlID), "ChSeriesID");
            int ValueSeq = GeneralClass.SwilConvert.ToInt32(drSeries[0]["ValueSeq"]);
            StepID = ValueSeq + 1;
            IsAnalysis = true;
            dsChart = GetDataToChart(GeneralClass.SwilConvert.ToInt64(drSeries[0]["ChQueryID"]), this.StepID);
            frmDashBoardAnalysis frm = new frmDashBoardAnalysis(dsChart, HeaderText, GeneralClass.SwilConvert.ToInt64(drSeries[0]["ChQueryID"]), StepID, FromDate, ToDate, RptType);
            frm.ShowDialog();
        }

        /// <summary>
        /// The grid menu is shared, so the grid comes from SourceControl; its name, Grid plus
        /// zero-based index, gives the 1-based panel number after adding 1.
        /// </summary>
        private void cmsGrid_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == "ctmsViewAsAnalysis")
            {
                SetDates();
                SwilContextMenuStrip cms = (SwilContextMenuStrip)sender;
                if (cms.SourceControl != null)
                {
                    int CtrlID = SwilConvert.ToInt16(SystemClass.General.GetNumber(cms.SourceControl.Name)) + 1;
                    string HeaderText = Labels[CtrlID - 1].Text;
                    GetAnalysisGrid(CtrlID, HeaderText);
                }
            }
        }
    }
}
