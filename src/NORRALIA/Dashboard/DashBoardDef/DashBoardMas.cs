/*
 * Edits one dashboard definition held in a single DataSet: table 0 carries the header row (id,
 * name, selected flag, user), table 1 feeds the chart grid, and table 2 holds up to five button
 * captions keyed by BtnSrNo. Every load, save and delete goes through the web service object,
 * which hands back or accepts the whole DataSet. Picking a dashboard in the combo replaces the
 * DataSet, copies its values into the controls and rebinds the grid. Save first commits pending
 * grid edits, then writes the controls into tables 0 and 2 before sending. After a successful save
 * or a delete, the controls are cleared and both combos are refilled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GeneralClass;
using wsTrekkerWinServices;
using Dashboard.Properties;
using BaseForms;
using SwilControls;
using BaseForms.Custom_Controls;

namespace Dashboard
{
    public class DashBoardMas:frmBaseC1Form
    {
        #region DataMembers
        private SwilRibbonButton rbtnCopyDashBoard;
        private IContainer components;
        private ddChart ddChart;
        private ddChType ddChType;
        private ddChQuery ddChQuery;
        private SwilTrueDbGridNew dgDashBoard;
        private Label lblUser;
        /// <summary>
        /// Shared by every method below and replaced outright on each fetch, so anything bound to
        /// it must be rebound afterwards, which SetFormLoad does.
        /// </summary>
        private DataSet dsDashBoardDef = new DataSet();
        private Label lblDashBoard;
        private SwilComboBox cboUser;
        private SwilComboBox cboDashBoard;
        private CheckBox chkIsSelected;
        private ddAmountIn ddAmountIn;
        private GroupBox groupBox1;
        private TextBox txtbtn5;
        private Label lblbutton5;
        private TextBox txtbtn4;
        private Label lblbutton4;
        private TextBox txtBtn3;
        private Label lblbutton3;
        private TextBox txtbtn2;
        private Label lblButton2;
        private TextBox txtBtn1;
        private Label lblButton1;
        /// <summary>
        /// Service proxy through which this form reads, saves and deletes dashboards.
        /// </summary>
        wsDashBoard objwsDashBoard = new wsDashBoard();
        #endregion
        #region Constructor
        public DashBoardMas()
        {
            this.InitializeComponent();
        }
        public DashBoardMas(object Tag)
        {
            // Tag is assigned before InitializeComponent, so it is already set while the controls
            // are built.
            this.Tag = Tag;
            this.InitializeComponent();
        }
        #endregion
        #region FormMethods


        public override bool BaseSave(bool FromDraft, bool SetNewForm, bool ShowSchedule, bool IsFromPrint)
        {
            // The base-form flags are ignored; saving always follows the same path as Alt+S.
            return Save();
        }

        public override void BaseDelete()
        {
            Delete();
        }


        private void rbtnDelete_Click(object sender, EventArgs e)
        {
            Delete();
        }

        private void Delete()
        {
            // The id comes straight from the combo, and no confirmation is asked for before the
            // call.
            objwsDashBoard.wsDeleteDashBoard(GeneralClass.SwilConvert.ToInt64(cboDashBoard.SelectedValue));
            RefreshData();
            SetCboFormats();
        }
        private bool Save()
        {
            // Commits the grid's pending cell edit into table 1 so it is included in the DataSet
            // that gets sent.
            dgDashBoard.UpdateData();
            FillDataTable();
            // On a false result, the controls and the DataSet are left as they are, so the user's
            // edits stay on screen.
            if (objwsDashBoard.wsSaveDashBoard(dsDashBoardDef))
            {
                RefreshData();
                SetCboFormats();
                return true;
            }
            return false;
        }
        private void DashBoardMas_Load(object sender, EventArgs e)
        {
            this.CreateHomeButtons();
            #region Copy Button
            rbtnCopyDashBoard = new SwilRibbonButton("rbtnCopyDashBoard", "Copy DashBoard", "Ctrl+Alt+C", "Copy DashBoard (Ctrl+Alt+C)");
            rbtnCopyDashBoard.LargeImage = Resource1.Ctrl_Alt_C_16_;
            rbtnCopyDashBoard.SmallImage = Resource1.Ctrl_Alt_C_16_;
            rbtnCopyDashBoard.Click += rbtnCopyDashBoard_Click;
            this.rgbHome.Items.Add(rbtnCopyDashBoard);
            #endregion
            this.rbtnLock.Visible = false;
            this.rbtnNew.Visible = false;
            this.rbtnSave.Visible = true;
            this.rbtnPrint.Visible = false;
            this.rbtnDraft.Visible = false;
            this.rbtnDelete.Visible = true;
            this.rbtnCancel.Visible = false;
            this.rbtnCancelChanges.Visible = false;
            // Id 0 loads an empty set whose table layout SetFormLoad needs, so this fetch must
            // come before the grid is bound.
            dsDashBoardDef = objwsDashBoard.wsGetDashBoard(0);
            this.SetFormLoad(); 
            this.SetCboFormats();
            cboDashBoard.Focus();
        }

        private void rbtnCopyDashBoard_Click(object sender, EventArgs e)
        {
            using (frmDashBoardCopy frm = new frmDashBoardCopy())
                frm.ShowDialog();
        }

        #region HomeButtons For Form
        public override void CreateHomeButtons()
        {
            base.CreateHomeButtons();
            this.rbtnLock.Visible = false;
            this.rbtnNew.Visible = false;
            this.rbtnSave.Visible = true;
            this.rbtnPrint.Visible = false;
            this.rbtnDraft.Visible = false;
            this.rbtnDelete.Visible = true;
            this.rbtnCancel.Visible = false;
            this.rbtnCancelChanges.Visible = false;
        }
        #endregion

        #region KeyDown
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The wait cursor spans the handler; SetKeyDown may call the service synchronously.
            Cursor = Cursors.WaitCursor;
            SetKeyDown(this, e);
            if (e.Handled)
            {
                // Prevents a handled Alt shortcut from also reaching the focused control as a key
                // press.
                e.SuppressKeyPress = true;
            }
            else
            {
                base.OnKeyDown(e);
            }
            Cursor = Cursors.Default;
        }
        #endregion
        #region KeyDown Functionality
        private void SetKeyDown(object sender, KeyEventArgs e)
        {
            // Only a bare Alt+S or Alt+D is handled here; with Ctrl or Shift also held, the key
            // passes on to the base form.
            if (!e.Control && !e.Shift && e.Alt && e.KeyCode == Keys.S)
            {
                Save();
                e.Handled = true;
            }
            else if (!e.Control && !e.Shift && e.Alt && e.KeyCode == Keys.D)
            {
                Delete();
                e.Handled = true;
            }
        }
        #endregion
        private void RefreshData()
        {
            // Clearing the DataSet also empties the rows the grid is bound to, so the grid shows
            // empty as well.
            dsDashBoardDef.Clear();
            cboDashBoard.Focus();
            // A value of -1 is not greater than 0, so if this raises SelectedValueChanged the
            // handler takes its RefreshData branch rather than fetching.
            cboDashBoard.SelectedValue = -1;
            cboDashBoard.Text = "";
            chkIsSelected.Checked = false;
            cboUser.SelectedValue = -1;
            txtBtn1.Text = "";
            txtbtn2.Text = "";
            txtBtn3.Text = "";
            txtbtn4.Text = "";
            txtbtn5.Text = "";
        }
        private void FillDataTable()
        {
            System.Data.DataRow dr;
            // Reuses the fetched header row when there is one; otherwise it adds a new row, so
            // table 0 never holds more than one row written by this form.
            if (dsDashBoardDef.Tables[0].Rows.Count > 0)
            {
                dr = dsDashBoardDef.Tables[0].Rows[0];
            }
            else
            {
                dr = dsDashBoardDef.Tables[0].NewRow();
                dsDashBoardDef.Tables[0].Rows.Add(dr);
            }
            dr["PKDashBoardID"] = GeneralClass.SwilConvert.ToInt64(cboDashBoard.SelectedValue);
            dr["DashBoard"] = GeneralClass.SwilConvert.ToString(cboDashBoard.Text);
            dr["IsSelected"] = chkIsSelected.Checked;
            dr["FKuserID"] = GeneralClass.SwilConvert.ToInt64(cboUser.SelectedValue);
            TextBox[] ArrTxt = { txtBtn1, txtbtn2, txtBtn3, txtbtn4, txtbtn5 };
            for (int i = 0; i < 5; i++)
            {
                long ButtonSrNo = i + 1;
                // Finds the caption row by its button number; for example, i = 2 gives the filter
                // "BtnSrNo=3", which matches txtBtn3's row.
                System.Data.DataRow[] drBtn = dsDashBoardDef.Tables[2].Select("BtnSrNo=" + ButtonSrNo);
                if (drBtn.Length > 0)
                {
                    // Text present updates the existing caption, while an emptied box removes that
                    // row from table 2.
                    if(ArrTxt[i].Text.Length>0)
                        drBtn[0]["Caption"] = ArrTxt[i].Text;
                    else
                       dsDashBoardDef.Tables[2].Rows.Remove(drBtn[0]);
                }
                else
                {
                    if (ArrTxt[i].Text.Length > 0)
                    {
                        DataRow DrBtn = dsDashBoardDef.Tables[2].NewRow();
                        // The row is added to the table before its fields are filled in; only
                        // non-empty boxes create rows.
                        dsDashBoardDef.Tables[2].Rows.Add(DrBtn);
                        DrBtn["Caption"] = ArrTxt[i].Text;
                        DrBtn["BtnSrNo"] = ButtonSrNo;
                        DrBtn["FKDashBoardID"] = GeneralClass.SwilConvert.ToInt64(cboDashBoard.SelectedValue);
                    }
                }
            }
        }
       
        private void FillDataInControl()
        {
            // Assumes the fetched set has a header row; an empty table 0 throws here.
            DataRow dr = dsDashBoardDef.Tables[0].Rows[0];
            cboDashBoard.SelectedValue = GeneralClass.SwilConvert.ToInt64(dr["PKDashBoardID"]);
            chkIsSelected.Checked= GeneralClass.SwilConvert.ToBoolean(dr["IsSelected"]);
            cboUser.SelectedValue = GeneralClass.SwilConvert.ToInt64(dr["FKuserID"]);
            TextBox[] ArrTxt = { txtBtn1, txtbtn2, txtBtn3, txtbtn4, txtbtn5 };
            for (int i = 0; i <5; i++)
            {
                long ButtonSrNo = i + 1;
                System.Data.DataRow[] drBtn = dsDashBoardDef.Tables[2].Select("BtnSrNo=" + ButtonSrNo);
                if (drBtn.Length > 0)
                    ArrTxt[i].Text = GeneralClass.SwilConvert.ToString(drBtn[0]["Caption"]);
                else
                    ArrTxt[i].Text = "";
            }
        }

        private void SetFormLoad()
        {
            cboDashBoard.Focus();
            dgDashBoard.FetchRowStyles = true;
            dgDashBoard.AllowDelete = true;
            // Each of the three columns gets its DataField before SetDropDown links its dropdown
            // to it by the same name.
            this.dgDashBoard.Columns["ChartID"].DataField = "ChartID";
            this.dgDashBoard.Columns["ChType"].DataField = "ChType";
            this.dgDashBoard.Columns["ChQueryID"].DataField = "ChQueryID";
            dgDashBoard.SetDropDown(this.ddChart, "ChartID");
            dgDashBoard.SetDropDown(this.ddChType, "ChType");
            dgDashBoard.SetDropDown(this.ddChQuery, "ChQueryID");
            dgDashBoard.SetDropDown(this.ddAmountIn, "AmountIn");
            ddChType.SetDropDown();
            ddChart.SetDropDown();
            ddChQuery.SetDropDown();
            ddAmountIn.SetDropDown();
            // Binds by table name to whatever DataSet is current, which is why this runs again
            // after every fetch.
            dgDashBoard.SetDataBinding(dsDashBoardDef, dsDashBoardDef.Tables[1].TableName, true);
            // Turning LimitToList off lets the user type a dashboard name that is not in the list;
            // FillDataTable saves that text as the name.
            cboDashBoard.LimitToList = false;
            cboDashBoard.FilterOnKeyPress = false;
            this.dgDashBoard.AllowAddNew = true;
            this.dgDashBoard.TabAction = C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation;
            dgDashBoard.AllowDelete = true;
        }

       
        private void SetCboFormats()
        {
            // Repopulates both combos from their tables, showing the name column and using the key
            // column as the value.
            UIGeneral.FillCombo(cboDashBoard, "tblDashBoard_Mas", "PKDashBoardID", "DashBoard", false);
            UIGeneral.FillCombo(cboUser, "tblEmpUser_Mas", "PKUserID", "UserName", false);
        }

        private void cboDashBoard_SelectedValueChanged(object sender, EventArgs e)
        {
            // Only positive ids fetch; empty, zero or -1 selections clear the form instead.
            if (GeneralClass.SwilConvert.ToInt64(cboDashBoard.SelectedValue) > 0)
            {
                dsDashBoardDef = objwsDashBoard.wsGetDashBoard(GeneralClass.SwilConvert.ToInt64(cboDashBoard.SelectedValue));
                FillDataInControl();
            }
            else RefreshData();
            // Rebinds the grid to the newly fetched DataSet or to the cleared one.
            SetFormLoad();
           
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout: the four drop-down grids are hidden and only appear as
        /// editors for the grid's columns; the combo's SelectedValueChanged handler and the form's
        /// Load handler are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            C1.Win.C1TrueDBGrid.Style style1 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style2 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style3 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style4 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style5 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style6 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style7 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style8 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style9 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style10 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style11 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style12 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style13 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style14 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style15 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style16 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style17 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style18 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style19 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style20 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style21 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style22 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style23 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style24 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style25 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style26 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style27 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style28 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style29 = new C1.Win.C1TrueDBGrid.Style();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DashBoardMas));
            C1.Win.C1TrueDBGrid.Style style30 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style31 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style32 = new C1.Win.C1TrueDBGrid.Style();
            this.ddChart = new BaseForms.Custom_Controls.ddChart();
            this.ddChType = new BaseForms.Custom_Controls.ddChType();
            this.ddChQuery = new BaseForms.Custom_Controls.ddChQuery();
            this.dgDashBoard = new SwilControls.SwilTrueDbGridNew();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblDashBoard = new System.Windows.Forms.Label();
            this.cboUser = new SwilControls.SwilComboBox(this.components);
            this.cboDashBoard = new SwilControls.SwilComboBox(this.components);
            this.chkIsSelected = new System.Windows.Forms.CheckBox();
            this.ddAmountIn = new BaseForms.Custom_Controls.ddAmountIn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtbtn5 = new System.Windows.Forms.TextBox();
            this.lblbutton5 = new System.Windows.Forms.Label();
            this.txtbtn4 = new System.Windows.Forms.TextBox();
            this.lblbutton4 = new System.Windows.Forms.Label();
            this.txtBtn3 = new System.Windows.Forms.TextBox();
            this.lblbutton3 = new System.Windows.Forms.Label();
            this.txtbtn2 = new System.Windows.Forms.TextBox();
            this.lblButton2 = new System.Windows.Forms.Label();
            this.txtBtn1 = new System.Windows.Forms.TextBox();
            this.lblButton1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.slBase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbnBase)).BeginInit();
            this.gbBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddChType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddChQuery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDashBoard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDashBoard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAmountIn)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbnBase
            // 
            this.rbnBase.ToolTipSettings.Active = false;
            this.rbnBase.ToolTipSettings.IsBalloon = true;
            // 
            // gbBase
            // 
            this.gbBase.Controls.Add(this.ddAmountIn);
            this.gbBase.Controls.Add(this.ddChart);
            this.gbBase.Controls.Add(this.ddChType);
            this.gbBase.Controls.Add(this.ddChQuery);
            this.gbBase.Controls.Add(this.dgDashBoard);
            this.gbBase.Controls.Add(this.lblUser);
            this.gbBase.Controls.Add(this.lblDashBoard);
            this.gbBase.Controls.Add(this.cboUser);
            this.gbBase.Controls.Add(this.cboDashBoard);
            this.gbBase.Controls.Add(this.chkIsSelected);
            this.gbBase.Controls.Add(this.groupBox1);
            // 
            // ddChart
            // 
            this.ddChart.AllowColMove = true;
            this.ddChart.AllowColSelect = true;
            this.ddChart.AllowRowSizing = C1.Win.C1TrueDBGrid.RowSizingEnum.IndividualRows;
            this.ddChart.AlternatingRows = false;
            this.ddChart.CaptionStyle = style1;
            this.ddChart.ColumnCaptionHeight = 17;
            this.ddChart.ColumnFooterHeight = 17;
            this.ddChart.EvenRowStyle = style2;
            this.ddChart.FetchRowStyles = false;
            this.ddChart.FooterStyle = style3;
            this.ddChart.HeadingStyle = style4;
            this.hlpBase.SetHelpTopic(this.ddChart, null);
            this.ddChart.HighLightRowStyle = style5;
            this.ddChart.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChart.Images"))));
            this.ddChart.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChart.Images1"))));
            this.ddChart.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChart.Images2"))));
            this.ddChart.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChart.Images3"))));
            this.ddChart.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChart.Images4"))));
            this.ddChart.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChart.Images5"))));
            this.ddChart.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChart.Images6"))));
            this.ddChart.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChart.Images7"))));
            this.ddChart.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChart.Images8"))));
            this.ddChart.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChart.Images9"))));
            this.ddChart.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChart.Images10"))));
            this.ddChart.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChart.Images11"))));
            this.ddChart.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChart.Images12"))));
            this.ddChart.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChart.Images13"))));
            this.ddChart.LimitToList = true;
            this.ddChart.Location = new System.Drawing.Point(364, 273);
            this.ddChart.Margin = new System.Windows.Forms.Padding(2);
            this.ddChart.MinimumSize = new System.Drawing.Size(2, 82);
            this.ddChart.Name = "ddChart";
            this.ddChart.OddRowStyle = style6;
            this.ddChart.PropBag = resources.GetString("ddChart.PropBag");
            this.ddChart.RecordSelectorStyle = style7;
            this.ddChart.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.ddChart.RowDivider.Style = C1.Win.C1TrueDBGrid.LineStyleEnum.None;
            this.ddChart.RowHeight = 15;
            this.ddChart.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.ddChart.ScrollTips = false;
            this.ddChart.Size = new System.Drawing.Size(76, 122);
            this.ddChart.Style = style8;
            this.ddChart.TabIndex = 20;
            this.ddChart.Text = "ddChart1";
            this.ddChart.ValueTranslate = true;
            this.ddChart.Visible = false;
            this.ddChart.VisualStyle = C1.Win.C1TrueDBGrid.VisualStyle.Office2007Blue;
            // 
            // ddChType
            // 
            this.ddChType.AllowColMove = true;
            this.ddChType.AllowColSelect = true;
            this.ddChType.AllowRowSizing = C1.Win.C1TrueDBGrid.RowSizingEnum.IndividualRows;
            this.ddChType.AlternatingRows = false;
            this.ddChType.CaptionStyle = style9;
            this.ddChType.ColumnCaptionHeight = 17;
            this.ddChType.ColumnFooterHeight = 17;
            this.ddChType.EvenRowStyle = style10;
            this.ddChType.FetchRowStyles = false;
            this.ddChType.FooterStyle = style11;
            this.ddChType.HeadingStyle = style12;
            this.hlpBase.SetHelpTopic(this.ddChType, null);
            this.ddChType.HighLightRowStyle = style13;
            this.ddChType.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChType.Images"))));
            this.ddChType.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChType.Images1"))));
            this.ddChType.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChType.Images2"))));
            this.ddChType.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChType.Images3"))));
            this.ddChType.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChType.Images4"))));
            this.ddChType.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChType.Images5"))));
            this.ddChType.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChType.Images6"))));
            this.ddChType.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChType.Images7"))));
            this.ddChType.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChType.Images8"))));
            this.ddChType.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChType.Images9"))));
            this.ddChType.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChType.Images10"))));
            this.ddChType.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChType.Images11"))));
            this.ddChType.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChType.Images12"))));
            this.ddChType.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChType.Images13"))));
            this.ddChType.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChType.Images14"))));
            this.ddChType.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChType.Images15"))));
            this.ddChType.LimitToList = true;
            this.ddChType.Location = new System.Drawing.Point(89, 288);
            this.ddChType.Margin = new System.Windows.Forms.Padding(2);
            this.ddChType.MinimumSize = new System.Drawing.Size(2, 82);
            this.ddChType.Name = "ddChType";
            this.ddChType.OddRowStyle = style14;
            this.ddChType.PropBag = resources.GetString("ddChType.PropBag");
            this.ddChType.RecordSelectorStyle = style15;
            this.ddChType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.ddChType.RowDivider.Style = C1.Win.C1TrueDBGrid.LineStyleEnum.None;
            this.ddChType.RowHeight = 15;
            this.ddChType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.ddChType.ScrollTips = false;
            this.ddChType.Size = new System.Drawing.Size(76, 122);
            this.ddChType.Style = style16;
            this.ddChType.TabIndex = 19;
            this.ddChType.Text = "ddChType1";
            this.ddChType.ValueTranslate = true;
            this.ddChType.Visible = false;
            this.ddChType.VisualStyle = C1.Win.C1TrueDBGrid.VisualStyle.Office2007Blue;
            // 
            // ddChQuery
            // 
            this.ddChQuery.AllowColMove = true;
            this.ddChQuery.AllowColSelect = true;
            this.ddChQuery.AllowRowSizing = C1.Win.C1TrueDBGrid.RowSizingEnum.IndividualRows;
            this.ddChQuery.AlternatingRows = false;
            this.ddChQuery.CaptionStyle = style17;
            this.ddChQuery.ColumnCaptionHeight = 17;
            this.ddChQuery.ColumnFooterHeight = 17;
            this.ddChQuery.EvenRowStyle = style18;
            this.ddChQuery.FetchRowStyles = false;
            this.ddChQuery.FooterStyle = style19;
            this.ddChQuery.HeadingStyle = style20;
            this.hlpBase.SetHelpTopic(this.ddChQuery, null);
            this.ddChQuery.HighLightRowStyle = style21;
            this.ddChQuery.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChQuery.Images"))));
            this.ddChQuery.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChQuery.Images1"))));
            this.ddChQuery.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChQuery.Images2"))));
            this.ddChQuery.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChQuery.Images3"))));
            this.ddChQuery.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChQuery.Images4"))));
            this.ddChQuery.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChQuery.Images5"))));
            this.ddChQuery.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChQuery.Images6"))));
            this.ddChQuery.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChQuery.Images7"))));
            this.ddChQuery.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChQuery.Images8"))));
            this.ddChQuery.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChQuery.Images9"))));
            this.ddChQuery.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChQuery.Images10"))));
            this.ddChQuery.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChQuery.Images11"))));
            this.ddChQuery.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChQuery.Images12"))));
            this.ddChQuery.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChQuery.Images13"))));
            this.ddChQuery.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChQuery.Images14"))));
            this.ddChQuery.Images.Add(((System.Drawing.Image)(resources.GetObject("ddChQuery.Images15"))));
            this.ddChQuery.LimitToList = true;
            this.ddChQuery.Location = new System.Drawing.Point(251, 273);
            this.ddChQuery.Margin = new System.Windows.Forms.Padding(2);
            this.ddChQuery.MinimumSize = new System.Drawing.Size(150, 82);
            this.ddChQuery.Name = "ddChQuery";
            this.ddChQuery.OddRowStyle = style22;
            this.ddChQuery.PropBag = resources.GetString("ddChQuery.PropBag");
            this.ddChQuery.RecordSelectorStyle = style23;
            this.ddChQuery.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.ddChQuery.RowDivider.Style = C1.Win.C1TrueDBGrid.LineStyleEnum.None;
            this.ddChQuery.RowHeight = 15;
            this.ddChQuery.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.ddChQuery.ScrollTips = false;
            this.ddChQuery.Size = new System.Drawing.Size(150, 122);
            this.ddChQuery.Style = style24;
            this.ddChQuery.TabIndex = 18;
            this.ddChQuery.Text = "ddChQuery1";
            this.ddChQuery.ValueTranslate = true;
            this.ddChQuery.Visible = false;
            this.ddChQuery.VisualStyle = C1.Win.C1TrueDBGrid.VisualStyle.Office2007Blue;
            // 
            // dgDashBoard
            // 
            this.dgDashBoard.AllowAddNew = true;
            this.dgDashBoard.AllowDelete = true;
            this.dgDashBoard.AllowFilter = false;
            this.dgDashBoard.AllowSort = false;
            this.dgDashBoard.BackColor = System.Drawing.Color.White;
            this.dgDashBoard.CaptionHeight = 17;
            this.dgDashBoard.CellTips = C1.Win.C1TrueDBGrid.CellTipEnum.Floating;
            this.dgDashBoard.CellTipsDelay = 200;
            this.dgDashBoard.ColumnFooters = true;
            this.dgDashBoard.EnterKeyAction = SwilControls.SwilTrueDbGridNew.EnterKeyEnum.EnterList;
            this.dgDashBoard.ExtendRightColumn = true;
            this.dgDashBoard.FetchRowStyles = true;
            this.hlpBase.SetHelpTopic(this.dgDashBoard, null);
            this.dgDashBoard.Images.Add(((System.Drawing.Image)(resources.GetObject("dgDashBoard.Images"))));
            this.dgDashBoard.Location = new System.Drawing.Point(5, 245);
            this.dgDashBoard.Margin = new System.Windows.Forms.Padding(2);
            this.dgDashBoard.MarqueeStyle = C1.Win.C1TrueDBGrid.MarqueeEnum.FloatingEditor;
            this.dgDashBoard.Name = "dgDashBoard";
            this.dgDashBoard.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.dgDashBoard.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.dgDashBoard.PreviewInfo.ZoomFactor = 75;
            this.dgDashBoard.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("dgDashBoard.PrintInfo.PageSettings")));
            this.dgDashBoard.PropBag = resources.GetString("dgDashBoard.PropBag");
            this.dgDashBoard.RowHeight = 15;
            this.dgDashBoard.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgDashBoard.Size = new System.Drawing.Size(1005, 401);
            this.dgDashBoard.TabAction = C1.Win.C1TrueDBGrid.TabActionEnum.ColumnNavigation;
            this.dgDashBoard.TabIndex = 16;
            this.dgDashBoard.Text = "swilTrueDbGridNew1";
            this.dgDashBoard.WrapCellPointer = true;
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.hlpBase.SetHelpTopic(this.lblUser, null);
            this.lblUser.Location = new System.Drawing.Point(609, 169);
            this.lblUser.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(37, 16);
            this.lblUser.TabIndex = 17;
            this.lblUser.Text = "User";
            // 
            // lblDashBoard
            // 
            this.lblDashBoard.AutoSize = true;
            this.hlpBase.SetHelpTopic(this.lblDashBoard, null);
            this.lblDashBoard.Location = new System.Drawing.Point(9, 169);
            this.lblDashBoard.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblDashBoard.Name = "lblDashBoard";
            this.lblDashBoard.Size = new System.Drawing.Size(77, 16);
            this.lblDashBoard.TabIndex = 14;
            this.lblDashBoard.Text = "DashBoard";
            // 
            // cboUser
            // 
            this.cboUser.AddItemSeparator = ';';
            this.cboUser.AutoCompletion = true;
            this.cboUser.AutoDropDown = true;
            this.cboUser.Caption = "";
            this.cboUser.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboUser.CheckTextValidation = true;
            this.cboUser.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboUser.DropDownStyle = C1.Win.C1List.ComboStyleEnum.DropdownCombo;
            this.cboUser.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboUser.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboUser.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboUser.FormattingEnabled = true;
            this.hlpBase.SetHelpTopic(this.cboUser, null);
            this.cboUser.Images.Add(((System.Drawing.Image)(resources.GetObject("cboUser.Images"))));
            this.cboUser.IsAlias = false;
            this.cboUser.IsNumeric = false;
            this.cboUser.LimitToList = true;
            this.cboUser.Location = new System.Drawing.Point(665, 165);
            this.cboUser.Margin = new System.Windows.Forms.Padding(2);
            this.cboUser.MatchEntryTimeout = ((long)(2000));
            this.cboUser.MaxDropDownItems = ((short)(5));
            this.cboUser.MaxLength = 32767;
            this.cboUser.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboUser.Name = "cboUser";
            this.cboUser.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboUser.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboUser.SelectedItem = "";
            this.cboUser.Size = new System.Drawing.Size(208, 21);
            this.cboUser.SuperBack = true;
            this.cboUser.TabIndex = 15;
            this.cboUser.PropBag = resources.GetString("cboUser.PropBag");
            // 
            // cboDashBoard
            // 
            this.cboDashBoard.AddItemSeparator = ';';
            this.cboDashBoard.AutoCompletion = true;
            this.cboDashBoard.AutoDropDown = true;
            this.cboDashBoard.Caption = "";
            this.cboDashBoard.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboDashBoard.CheckTextValidation = true;
            this.cboDashBoard.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboDashBoard.DropDownStyle = C1.Win.C1List.ComboStyleEnum.DropdownCombo;
            this.cboDashBoard.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboDashBoard.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDashBoard.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboDashBoard.FormattingEnabled = true;
            this.hlpBase.SetHelpTopic(this.cboDashBoard, null);
            this.cboDashBoard.Images.Add(((System.Drawing.Image)(resources.GetObject("cboDashBoard.Images"))));
            this.cboDashBoard.IsAlias = false;
            this.cboDashBoard.IsNumeric = false;
            this.cboDashBoard.LimitToList = true;
            this.cboDashBoard.Location = new System.Drawing.Point(89, 165);
            this.cboDashBoard.Margin = new System.Windows.Forms.Padding(2);
            this.cboDashBoard.MatchEntryTimeout = ((long)(2000));
            this.cboDashBoard.MaxDropDownItems = ((short)(5));
            this.cboDashBoard.MaxLength = 32767;
            this.cboDashBoard.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboDashBoard.Name = "cboDashBoard";
            this.cboDashBoard.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboDashBoard.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboDashBoard.SelectedItem = "";
            this.cboDashBoard.Size = new System.Drawing.Size(402, 21);
            this.cboDashBoard.SuperBack = true;
            this.cboDashBoard.TabIndex = 12;
            this.cboDashBoard.SelectedValueChanged += new System.EventHandler(this.cboDashBoard_SelectedValueChanged);
            this.cboDashBoard.PropBag = resources.GetString("cboDashBoard.PropBag");
            // 
            // chkIsSelected
            // 
            this.chkIsSelected.AutoSize = true;
            this.chkIsSelected.CheckAlign = System.Drawing.ContentAlignment.TopRight;
            this.hlpBase.SetHelpTopic(this.chkIsSelected, null);
            this.chkIsSelected.Location = new System.Drawing.Point(507, 168);
            this.chkIsSelected.Margin = new System.Windows.Forms.Padding(2);
            this.chkIsSelected.Name = "chkIsSelected";
            this.chkIsSelected.Size = new System.Drawing.Size(81, 20);
            this.chkIsSelected.TabIndex = 13;
            this.chkIsSelected.Text = "Selected";
            this.chkIsSelected.UseVisualStyleBackColor = true;
            // 
            // ddAmountIn
            // 
            this.ddAmountIn.AllowColMove = true;
            this.ddAmountIn.AllowColSelect = true;
            this.ddAmountIn.AllowRowSizing = C1.Win.C1TrueDBGrid.RowSizingEnum.IndividualRows;
            this.ddAmountIn.AlternatingRows = false;
            this.ddAmountIn.CaptionHeight = 17;
            this.ddAmountIn.CaptionStyle = style25;
            this.ddAmountIn.ColumnCaptionHeight = 17;
            this.ddAmountIn.ColumnFooterHeight = 17;
            this.ddAmountIn.EvenRowStyle = style26;
            this.ddAmountIn.FetchRowStyles = false;
            this.ddAmountIn.FooterStyle = style27;
            this.ddAmountIn.HeadingStyle = style28;
            this.hlpBase.SetHelpTopic(this.ddAmountIn, null);
            this.ddAmountIn.HighLightRowStyle = style29;
            this.ddAmountIn.Images.Add(((System.Drawing.Image)(resources.GetObject("ddAmountIn.Images"))));
            this.ddAmountIn.Images.Add(((System.Drawing.Image)(resources.GetObject("ddAmountIn.Images1"))));
            this.ddAmountIn.Images.Add(((System.Drawing.Image)(resources.GetObject("ddAmountIn.Images2"))));
            this.ddAmountIn.Images.Add(((System.Drawing.Image)(resources.GetObject("ddAmountIn.Images3"))));
            this.ddAmountIn.Images.Add(((System.Drawing.Image)(resources.GetObject("ddAmountIn.Images4"))));
            this.ddAmountIn.LimitToList = true;
            this.ddAmountIn.Location = new System.Drawing.Point(601, 309);
            this.ddAmountIn.MinimumSize = new System.Drawing.Size(2, 100);
            this.ddAmountIn.Name = "ddAmountIn";
            this.ddAmountIn.OddRowStyle = style30;
            this.ddAmountIn.PropBag = resources.GetString("ddAmountIn.PropBag");
            this.ddAmountIn.RecordSelectorStyle = style31;
            this.ddAmountIn.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.ddAmountIn.RowDivider.Style = C1.Win.C1TrueDBGrid.LineStyleEnum.None;
            this.ddAmountIn.RowHeight = 15;
            this.ddAmountIn.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.ddAmountIn.ScrollTips = false;
            this.ddAmountIn.Size = new System.Drawing.Size(90, 173);
            this.ddAmountIn.Style = style32;
            this.ddAmountIn.TabIndex = 21;
            this.ddAmountIn.Text = "ddAmountIn";
            this.ddAmountIn.ValueTranslate = true;
            this.ddAmountIn.Visible = false;
            this.ddAmountIn.VisualStyle = C1.Win.C1TrueDBGrid.VisualStyle.Office2007Blue;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtbtn5);
            this.groupBox1.Controls.Add(this.lblbutton5);
            this.groupBox1.Controls.Add(this.txtbtn4);
            this.groupBox1.Controls.Add(this.lblbutton4);
            this.groupBox1.Controls.Add(this.txtBtn3);
            this.groupBox1.Controls.Add(this.lblbutton3);
            this.groupBox1.Controls.Add(this.txtbtn2);
            this.groupBox1.Controls.Add(this.lblButton2);
            this.groupBox1.Controls.Add(this.txtBtn1);
            this.groupBox1.Controls.Add(this.lblButton1);
            this.hlpBase.SetHelpTopic(this.groupBox1, null);
            this.groupBox1.Location = new System.Drawing.Point(8, 192);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(964, 48);
            this.groupBox1.TabIndex = 28;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Caption";
            // 
            // txtbtn5
            // 
            this.hlpBase.SetHelpTopic(this.txtbtn5, null);
            this.txtbtn5.Location = new System.Drawing.Point(843, 14);
            this.txtbtn5.Name = "txtbtn5";
            this.txtbtn5.Size = new System.Drawing.Size(100, 22);
            this.txtbtn5.TabIndex = 37;
            // 
            // lblbutton5
            // 
            this.lblbutton5.AutoSize = true;
            this.hlpBase.SetHelpTopic(this.lblbutton5, null);
            this.lblbutton5.Location = new System.Drawing.Point(774, 19);
            this.lblbutton5.Name = "lblbutton5";
            this.lblbutton5.Size = new System.Drawing.Size(52, 16);
            this.lblbutton5.TabIndex = 36;
            this.lblbutton5.Text = "Button5";
            // 
            // txtbtn4
            // 
            this.hlpBase.SetHelpTopic(this.txtbtn4, null);
            this.txtbtn4.Location = new System.Drawing.Point(650, 14);
            this.txtbtn4.Name = "txtbtn4";
            this.txtbtn4.Size = new System.Drawing.Size(100, 22);
            this.txtbtn4.TabIndex = 35;
            // 
            // lblbutton4
            // 
            this.lblbutton4.AutoSize = true;
            this.hlpBase.SetHelpTopic(this.lblbutton4, null);
            this.lblbutton4.Location = new System.Drawing.Point(581, 19);
            this.lblbutton4.Name = "lblbutton4";
            this.lblbutton4.Size = new System.Drawing.Size(52, 16);
            this.lblbutton4.TabIndex = 34;
            this.lblbutton4.Text = "Button4";
            // 
            // txtBtn3
            // 
            this.hlpBase.SetHelpTopic(this.txtBtn3, null);
            this.txtBtn3.Location = new System.Drawing.Point(448, 15);
            this.txtBtn3.Name = "txtBtn3";
            this.txtBtn3.Size = new System.Drawing.Size(113, 22);
            this.txtBtn3.TabIndex = 33;
            // 
            // lblbutton3
            // 
            this.lblbutton3.AutoSize = true;
            this.hlpBase.SetHelpTopic(this.lblbutton3, null);
            this.lblbutton3.Location = new System.Drawing.Point(389, 20);
            this.lblbutton3.Name = "lblbutton3";
            this.lblbutton3.Size = new System.Drawing.Size(52, 16);
            this.lblbutton3.TabIndex = 32;
            this.lblbutton3.Text = "Button3";
            // 
            // txtbtn2
            // 
            this.hlpBase.SetHelpTopic(this.txtbtn2, null);
            this.txtbtn2.Location = new System.Drawing.Point(239, 15);
            this.txtbtn2.Name = "txtbtn2";
            this.txtbtn2.Size = new System.Drawing.Size(131, 22);
            this.txtbtn2.TabIndex = 31;
            // 
            // lblButton2
            // 
            this.lblButton2.AutoSize = true;
            this.hlpBase.SetHelpTopic(this.lblButton2, null);
            this.lblButton2.Location = new System.Drawing.Point(181, 21);
            this.lblButton2.Name = "lblButton2";
            this.lblButton2.Size = new System.Drawing.Size(52, 16);
            this.lblButton2.TabIndex = 30;
            this.lblButton2.Text = "Button2";
            // 
            // txtBtn1
            // 
            this.hlpBase.SetHelpTopic(this.txtBtn1, null);
            this.txtBtn1.Location = new System.Drawing.Point(62, 17);
            this.txtBtn1.Name = "txtBtn1";
            this.txtBtn1.Size = new System.Drawing.Size(113, 22);
            this.txtBtn1.TabIndex = 29;
            // 
            // lblButton1
            // 
            this.lblButton1.AutoSize = true;
            this.hlpBase.SetHelpTopic(this.lblButton1, null);
            this.lblButton1.Location = new System.Drawing.Point(4, 19);
            this.lblButton1.Name = "lblButton1";
            this.lblButton1.Size = new System.Drawing.Size(52, 16);
            this.lblButton1.TabIndex = 28;
            this.lblButton1.Text = "Button1";
            this.slBase.SetAutoResize(this, true);
            // 
            // DashBoardMas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1010, 650);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.hlpBase.SetHelpTopic(this, null);
            this.Name = "DashBoardMas";
            this.Text = "DashBoardMas";
            this.Load += new System.EventHandler(this.DashBoardMas_Load);
            ((System.ComponentModel.ISupportInitialize)(this.slBase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbnBase)).EndInit();
            this.gbBase.ResumeLayout(false);
            this.gbBase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddChType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddChQuery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDashBoard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDashBoard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAmountIn)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
