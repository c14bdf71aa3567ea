// Stand-in for ComponentOne's C1FlexGrid (not served by any registry): only the members the project calls,
// on a read-only WinForms DataGridView. Row 0 is the row of column names, so data row n is grid row n + 1;
// with DrawMode OwnerDraw each cell raises OwnerDrawCell and is painted with the Style's BackColor.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid.Util.BaseControls
{
    public enum BorderStyleEnum { None, FixedSingle, Fixed3D, Light3D }
}

namespace C1.Win.C1FlexGrid
{
    public enum CellStyleEnum { Normal, Alternate, Fixed, Highlight, Focus, Editor, Search, Frozen, EmptyArea }
    public enum AllowMergingEnum { None, Free, RestrictRows, RestrictCols, RestrictAll, FixedOnly, Spill, Nodes }
    public enum AllowSortingEnum { None, SingleColumn, MultiColumn }
    public enum SelectionModeEnum { Default, Cell, CellRange, Row, RowRange, Column, ColumnRange, ListBox }
    public enum DrawModeEnum { Normal, OwnerDraw }
    public enum BorderStyleEnum { None, Flat, Double, Raised, Inset, Groove, Fillet, Dotted }

    public class CellBorder
    {
        public Color Color { get; set; }
        public BorderStyleEnum Style { get; set; }
    }

    public class CellStyle
    {
        public Color BackColor { get; set; }
        public CellBorder Border { get; } = new CellBorder();
    }

    public class CellStyleCollection
    {
        private readonly Dictionary<CellStyleEnum, CellStyle> styles = new Dictionary<CellStyleEnum, CellStyle>();

        public CellStyle this[CellStyleEnum Style]
        {
            get
            {
                if (!styles.ContainsKey(Style))
                    styles[Style] = new CellStyle { BackColor = Style == CellStyleEnum.Fixed ? SystemColors.Control : SystemColors.Window };
                return styles[Style];
            }
        }

        public CellStyle Normal { get { return this[CellStyleEnum.Normal]; } }
        public CellStyle Focus { get { return this[CellStyleEnum.Focus]; } }
    }

    public class Row
    {
        public CellStyle StyleDisplay { get; } = new CellStyle();
    }

    public class RowCollection
    {
        private readonly DataGridView grid;

        internal RowCollection(DataGridView Grid)
        {
            grid = Grid;
        }

        /// <summary>
        /// Count is only stored in this stub and does not add or remove grid rows. In C1FlexGrid,
        /// setting Rows.Count changes the number of rows.
        /// </summary>
        public int Count { get; set; }
        public int DefaultSize { get { return grid.RowTemplate.Height; } set { grid.RowTemplate.Height = Math.Max(value, grid.Font.Height + 5); } }
        /// <summary>
        /// Each read returns a new Row, so style changes made through it are lost. In C1FlexGrid,
        /// the indexer returns the grid's own row.
        /// </summary>
        public Row this[int Index] { get { return new Row(); } }
    }

    public class GridTree
    {
        public int Column { get; set; }
    }

    public class OwnerDrawCellEventArgs : EventArgs
    {
        public OwnerDrawCellEventArgs(int Row, int Col, CellStyle Style)
        {
            this.Row = Row;
            this.Col = Col;
            this.Style = Style;
        }

        public int Row { get; }
        public int Col { get; }
        public CellStyle Style { get; set; }
    }

    public delegate void OwnerDrawCellEventHandler(object sender, OwnerDrawCellEventArgs e);

    public class C1FlexGrid : DataGridView
    {
        private readonly Dictionary<Point, object> userData = new Dictionary<Point, object>();

        public C1FlexGrid()
        {
            ReadOnly = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            RowHeadersVisible = false;
            EnableHeadersVisualStyles = false;
            Rows = new RowCollection(this);
        }

        public event OwnerDrawCellEventHandler OwnerDrawCell;

        public new RowCollection Rows { get; }
        public DataGridViewColumnCollection Cols { get { return Columns; } }
        public CellStyleCollection Styles { get; } = new CellStyleCollection();
        public GridTree Tree { get; } = new GridTree();
        public bool AllowEditing { get { return !ReadOnly; } set { ReadOnly = !value; } }
        /// <summary>
        /// AllowMerging, AllowSorting and SelectionMode are only stored in this stub and change
        /// nothing. In C1FlexGrid they merge cells and set how sorting and selection work.
        /// </summary>
        public AllowMergingEnum AllowMerging { get; set; }
        public AllowSortingEnum AllowSorting { get; set; }
        public new SelectionModeEnum SelectionMode { get; set; }
        /// <summary>
        /// Fixed3D and Light3D become FixedSingle here, and reading the property back gives
        /// FixedSingle. C1FlexGrid keeps and draws the style that was set.
        /// </summary>
        public new Util.BaseControls.BorderStyleEnum BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? Util.BaseControls.BorderStyleEnum.None : Util.BaseControls.BorderStyleEnum.FixedSingle; }
            set { base.BorderStyle = value == Util.BaseControls.BorderStyleEnum.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        public bool ExtendLastCol { get; set; }
        public DrawModeEnum DrawMode { get; set; }

        // The row a person clicked, counting the row of column names as 0.
        public int Row { get { return CurrentCell == null ? -1 : CurrentCell.RowIndex + 1; } }

        public object this[int Row, string ColName]
        {
            get { return Row == 0 ? (object)Columns[ColName].HeaderText : ((DataRowView)base.Rows[Row - 1].DataBoundItem)[ColName]; }
        }

        public void SetDataBinding(object DataSource, string DataMember)
        {
            this.DataSource = DataSource;
            this.DataMember = DataMember;
        }

        public void SetUserData(int Row, int Col, object Data)
        {
            userData[new Point(Col, Row)] = Data;
        }

        public object GetUserData(int Row, int Col)
        {
            object data;
            return userData.TryGetValue(new Point(Col, Row), out data) ? data : null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (BackgroundColor != Styles[CellStyleEnum.EmptyArea].BackColor)
                BackgroundColor = Styles[CellStyleEnum.EmptyArea].BackColor;
            if (ColumnHeadersDefaultCellStyle.BackColor != Styles[CellStyleEnum.Fixed].BackColor)
                ColumnHeadersDefaultCellStyle.BackColor = Styles[CellStyleEnum.Fixed].BackColor;
            if (ExtendLastCol && Columns.Count > 0)
                Columns[Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            base.OnPaint(e);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            // In this stub, only the handler's Style.BackColor is used, and the header row never
            // raises the event. C1FlexGrid raises it for fixed cells too and lets the handler draw
            // the cell.
            if (DrawMode == DrawModeEnum.OwnerDraw && OwnerDrawCell != null && e.RowIndex >= 0)
            {
                OwnerDrawCellEventArgs args = new OwnerDrawCellEventArgs(e.RowIndex + 1, e.ColumnIndex, new CellStyle { BackColor = e.CellStyle.BackColor });
                OwnerDrawCell(this, args);
                e.CellStyle.BackColor = args.Style.BackColor;
            }
        }
    }
}
