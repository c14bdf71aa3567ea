// Stand-in for ComponentOne's C1TrueDBGrid and C1TrueDBDropdown (not served by any registry):
// only the members the project calls. The grid is a WinForms DataGridView that shows the bound table's rows
// (rows at least as high as its font needs) and writes them back on UpdateData; a column with a drop-down
// edits through the drop-down's list (value stored, display text shown).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.C1TrueDBGrid
{
    public enum RowSizingEnum { None, AllRows, IndividualRows }
    public enum VisualStyle { Custom, System, Office2007Blue }
    public enum LineStyleEnum { None, Single, Double, Raised, Inset }
    public enum CellTipEnum { NoCellTips, Anchored, Floating }
    public enum MarqueeEnum { DottedCellBorder, SolidCellBorder, HighlightCell, HighlightRow, FloatingEditor }
    public enum TabActionEnum { ControlNavigation, ColumnNavigation, GridNavigation }

    public class Style { }

    public class GridLines
    {
        public Color Color { get; set; }
        public LineStyleEnum Style { get; set; }
    }

    public class PrintPreviewInfo
    {
        public Point Location { get; set; }
        public Size Size { get; set; }
        public int ZoomFactor { get; set; }
    }

    public class PrintInfo
    {
        public System.Drawing.Printing.PageSettings PageSettings { get; set; }
    }

    public class C1DataColumn
    {
        public string DataField { get; set; }
        public C1TrueDBDropdown DropDown { get; set; }
    }

    public class C1DataColumnCollection
    {
        private readonly Dictionary<string, C1DataColumn> columns = new Dictionary<string, C1DataColumn>(StringComparer.OrdinalIgnoreCase);

        public C1DataColumn this[string Name]
        {
            get
            {
                if (!columns.ContainsKey(Name))
                    columns[Name] = new C1DataColumn { DataField = Name };
                return columns[Name];
            }
        }
    }

    /// <summary>
    /// In this stub the drop-down only stores its settings and never shows itself; the grid reads
    /// its DataSource as a DataTable. The real C1TrueDBDropdown is a grid that opens under the
    /// cell.
    /// </summary>
    public class C1TrueDBDropdown : Control, ISupportInitialize
    {
        public object DataSource { get; set; }
        public string ValueMember { get; set; }
        public string DisplayMember { get; set; }
        public bool ValueTranslate { get; set; }
        public bool AllowColMove { get; set; }
        public bool AllowColSelect { get; set; }
        public RowSizingEnum AllowRowSizing { get; set; }
        public bool AlternatingRows { get; set; }
        public int CaptionHeight { get; set; }
        public Style CaptionStyle { get; set; }
        public int ColumnCaptionHeight { get; set; }
        public int ColumnFooterHeight { get; set; }
        public Style EvenRowStyle { get; set; }
        public bool FetchRowStyles { get; set; }
        public Style FooterStyle { get; set; }
        public Style HeadingStyle { get; set; }
        public Style HighLightRowStyle { get; set; }
        public List<Image> Images { get; } = new List<Image>();
        public bool LimitToList { get; set; }
        public Style OddRowStyle { get; set; }
        public string PropBag { get; set; }
        public Style RecordSelectorStyle { get; set; }
        public GridLines RowDivider { get; } = new GridLines();
        public int RowHeight { get; set; }
        public Color RowSubDividerColor { get; set; }
        public bool ScrollTips { get; set; }
        public Style Style { get; set; }
        public VisualStyle VisualStyle { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class C1TrueDBGrid : DataGridView
    {
        public new C1DataColumnCollection Columns { get; } = new C1DataColumnCollection();
        public bool AllowAddNew { get { return AllowUserToAddRows; } set { AllowUserToAddRows = value; } }
        public bool AllowDelete { get { return AllowUserToDeleteRows; } set { AllowUserToDeleteRows = value; } }
        public int RowHeight { get { return RowTemplate.Height; } set { RowTemplate.Height = Math.Max(value, Font.Height + 5); } }
        public bool AllowFilter { get; set; }
        public bool AllowSort { get; set; }
        public int CaptionHeight { get; set; }
        public CellTipEnum CellTips { get; set; }
        public int CellTipsDelay { get; set; }
        public bool ColumnFooters { get; set; }
        public bool ExtendRightColumn { get; set; }
        public bool FetchRowStyles { get; set; }
        public List<Image> Images { get; } = new List<Image>();
        public MarqueeEnum MarqueeStyle { get; set; }
        public PrintPreviewInfo PreviewInfo { get; } = new PrintPreviewInfo();
        public PrintInfo PrintInfo { get; } = new PrintInfo();
        public string PropBag { get; set; }
        public TabActionEnum TabAction { get; set; }
        public bool WrapCellPointer { get; set; }

        private DataTable table;

        /// <summary>
        /// HoldFields is ignored: the columns are always rebuilt, one for each table column. In
        /// C1TrueDBGrid, HoldFields true keeps the existing column layout.
        /// </summary>
        public void SetDataBinding(object DataSource, string DataMember, bool HoldFields)
        {
            if (table != null)
                table.TableCleared -= OnTableCleared;
            // The rows are copied into the grid instead of being bound, so later changes to the
            // table do not show, apart from Clear. Edits reach the table only through UpdateData,
            // while C1TrueDBGrid edits the bound table directly.
            table = ((DataSet)DataSource).Tables[DataMember];
            table.TableCleared += OnTableCleared;
            base.Columns.Clear();
            foreach (DataColumn dc in table.Columns)
            {
                DataGridViewColumn col = dc.DataType == typeof(bool) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                col.Name = col.HeaderText = dc.ColumnName;
                col.DataPropertyName = Columns[dc.ColumnName].DataField;
                col.ReadOnly = Columns[dc.ColumnName].DropDown != null;
                base.Columns.Add(col);
            }
            foreach (DataRow dr in table.Select())
                Rows.Add(base.Columns.Cast<DataGridViewColumn>().Select(c => dr[c.DataPropertyName]).ToArray());
        }

        private void OnTableCleared(object sender, DataTableClearEventArgs e)
        {
            Rows.Clear();
        }

        // Writes the grid's rows back to the bound table.
        public void UpdateData()
        {
            // All table rows are removed and added again from the grid, so every row ends up in
            // the Added state. C1TrueDBGrid writes back only what was edited.
            EndEdit();
            List<object[]> rows = Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value == null || "".Equals(c.Value) ? DBNull.Value : c.Value).ToArray()).ToList();
            table.Rows.Clear();
            foreach (object[] values in rows)
            {
                DataRow dr = table.NewRow();
                for (int i = 0; i < values.Length; i++)
                    dr[base.Columns[i].DataPropertyName] = values[i];
                table.Rows.Add(dr);
                Rows.Add(values);
            }
        }

        private C1TrueDBDropdown DropDownOf(int ColumnIndex)
        {
            return ColumnIndex < 0 ? null : Columns[base.Columns[ColumnIndex].Name].DropDown;
        }

        // A drop-down column shows the display text of its value.
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            C1TrueDBDropdown dd = DropDownOf(e.ColumnIndex);
            DataRow item = dd == null || !dd.ValueTranslate ? null : ((DataTable)dd.DataSource).Rows.Cast<DataRow>().FirstOrDefault(r => r[dd.ValueMember].Equals(e.Value));
            if (item != null)
            {
                e.Value = item[dd.DisplayMember];
                e.FormattingApplied = true;
            }
        }

        // A click on a drop-down column's cell lists the drop-down's rows; the one picked gives the cell its value.
        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            base.OnCellClick(e);
            C1TrueDBDropdown dd = DropDownOf(e.ColumnIndex);
            if (dd == null || e.RowIndex < 0)
                return;
            ContextMenuStrip list = new ContextMenuStrip();
            foreach (DataRow item in ((DataTable)dd.DataSource).Rows)
            {
                object value = item[dd.ValueMember];
                list.Items.Add(Convert.ToString(item[dd.ValueTranslate ? dd.DisplayMember : dd.ValueMember]), null, (sender, args) =>
                {
                    int row = e.RowIndex;
                    if (Rows[row].IsNewRow)
                        row = Rows.Add();
                    this[e.ColumnIndex, row].Value = value;
                });
            }
            Rectangle cell = GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            list.Show(this, new Point(cell.Left, cell.Bottom));
        }
    }
}
