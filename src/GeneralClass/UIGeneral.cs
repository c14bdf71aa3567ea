using SwilControls;
using wsTrekkerWinServices;

namespace GeneralClass
{
    public static class UIGeneral
    {
        // Lists a table's value and display columns in a combo; the first row is picked when SelectFirst.
        public static void FillCombo(SwilComboBox Combo, string TableName, string ValueField, string DisplayField, bool SelectFirst)
        {
            Combo.ValueMember = ValueField;
            Combo.DisplayMember = DisplayField;
            Combo.DataSource = new wsDynamic().wsGetComboData(TableName, ValueField, DisplayField).Tables[0];
            Combo.SelectedIndex = SelectFirst && Combo.Items.Count > 0 ? 0 : -1;
        }
    }
}
