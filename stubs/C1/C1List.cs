// Stand-in for ComponentOne's C1List C1Combo (not served by any registry): only the members the project
// calls, on a WinForms ComboBox. Bound rows or AddItem rows (split by AddItemSeparator) give the values;
// SelectedValue matches a value by its text form; with LimitToList false the text can be typed.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1List
{
    public enum ComboStyleEnum { DropdownCombo, SimpleCombo, DropdownList }
    public enum LineStyleEnum { None, Single, Double, Raised, Inset }
    public enum DataModeEnum { Normal, AddItem }

    public class GridLines
    {
        public Color Color { get; set; }
        public LineStyleEnum Style { get; set; }
    }

    public class C1DisplayColumn
    {
        public string Name { get; set; }
        public bool Visible { get; set; }
    }

    public class Split
    {
        public List<C1DisplayColumn> DisplayColumns { get; } = new List<C1DisplayColumn>();
    }

    public class C1Combo : ComboBox, ISupportInitialize
    {
        private readonly DataTable items = new DataTable();

        /// <summary>
        /// SimpleCombo becomes an ordinary drop-down in this stub. C1Combo shows its list all the
        /// time in that style.
        /// </summary>
        public new ComboStyleEnum DropDownStyle
        {
            get { return base.DropDownStyle == ComboBoxStyle.DropDownList ? ComboStyleEnum.DropdownList : ComboStyleEnum.DropdownCombo; }
            set { base.DropDownStyle = value == ComboStyleEnum.DropdownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        public bool LimitToList
        {
            get { return base.DropDownStyle == ComboBoxStyle.DropDownList; }
            set { base.DropDownStyle = value ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        public new object SelectedValue
        {
            get { return base.SelectedValue; }
            set
            {
                int i = Items.Count - 1;
                while (i >= 0 && Convert.ToString(FilterItemOnProperty(Items[i], ValueMember)) != Convert.ToString(value))
                    i--;
                SelectedIndex = i;
            }
        }

        public Color EditorBackColor { get { return BackColor; } set { BackColor = value; } }
        public Color EditorForeColor { get { return ForeColor; } set { ForeColor = value; } }
        public Font EditorFont { get { return Font; } set { Font = value; } }
        public Cursor MouseCursor { get { return Cursor; } set { Cursor = value; } }
        public char AddItemSeparator { get; set; }
        public bool AutoCompletion { get; set; }
        public bool AutoDropDown { get; set; }
        public string Caption { get; set; }
        public CharacterCasing CharacterCasing { get; set; }
        public bool ColumnHeaders { get; set; }
        public DataModeEnum DataMode { get; set; }
        public Color DeadAreaBackColor { get; set; }
        public bool FilterOnKeyPress { get; set; }
        public List<Image> Images { get; } = new List<Image>();
        public long MatchEntryTimeout { get; set; }
        public string PropBag { get; set; }
        public GridLines RowDivider { get; } = new GridLines();
        public Color RowSubDividerColor { get; set; }

        /// <summary>
        /// Each read builds new display columns from the AddItem table only, so setting Visible has
        /// no lasting effect and bound columns are not listed. In C1Combo, hiding a display column
        /// hides it.
        /// </summary>
        public Split[] Splits
        {
            get
            {
                Split split = new Split();
                foreach (DataColumn dc in items.Columns)
                    split.DisplayColumns.Add(new C1DisplayColumn { Name = dc.ColumnName, Visible = true });
                return new Split[] { split };
            }
        }

        public void AddItem(string Item)
        {
            string[] values = Item.Split(AddItemSeparator);
            while (items.Columns.Count < values.Length)
                items.Columns.Add("Column" + items.Columns.Count);
            items.Rows.Add(values);
            if (DataSource != items)
                DataSource = items;
        }

        public void ClearItems()
        {
            items.Clear();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
