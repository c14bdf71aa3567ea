/*
 * Fills C1TrueDBDropdown controls with their lists of choices. Values builds a one-column
 * DataTable from fixed values, and Fill binds any table to a drop-down, storing its first column
 * and showing its last. ddChart, ddChType and ddAmountIn use fixed lists, while ddChQuery asks
 * wsDynamic.wsGetComboData for rows of tblQuery.
 */
using System;
using System.Data;
using C1.Win.C1TrueDBGrid;
using wsTrekkerWinServices;

namespace BaseForms.Custom_Controls
{
    internal static class DropDownList
    {
        // Gives the drop-down a list of values, each shown as its display text.
        internal static void Fill(C1TrueDBDropdown DropDown, DataTable List)
        {
            DropDown.ValueMember = List.Columns[0].ColumnName;
            // With a one-column table, as Values builds, the first and last columns are the same,
            // so the stored value is also the text shown. With a wider table, the last column is
            // shown.
            DropDown.DisplayMember = List.Columns[List.Columns.Count - 1].ColumnName;
            DropDown.DataSource = List;
        }

        /// <summary>
        /// Each value becomes one row, in the order given. Every value must fit Type: ddChart
        /// passes 1L, 2L and 3L as longs to match typeof(long).
        /// </summary>
        internal static DataTable Values(string Column, Type Type, params object[] Values)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(Column, Type);
            foreach (object value in Values)
                dt.Rows.Add(value);
            return dt;
        }
    }

    public class ddChart : C1TrueDBDropdown
    {
        public void SetDropDown()
        {
            DropDownList.Fill(this, DropDownList.Values("ChartID", typeof(long), 1L, 2L, 3L));
        }
    }

    public class ddChType : C1TrueDBDropdown
    {
        public void SetDropDown()
        {
            DropDownList.Fill(this, DropDownList.Values("ChType", typeof(string), "Pie", "Line", "Area", "Bar", "Column", "Grid"));
        }
    }

    public class ddAmountIn : C1TrueDBDropdown
    {
        public void SetDropDown()
        {
            DropDownList.Fill(this, DropDownList.Values("AmountIn", typeof(string), "Decimal", "Hundred", "Thousand", "Lac", "Crore"));
        }
    }

    public class ddChQuery : C1TrueDBDropdown
    {
        public void SetDropDown()
        {
            // Only the first table of the returned DataSet is used. Its first and last columns
            // decide what is stored and what is shown.
            DropDownList.Fill(this, new wsDynamic().wsGetComboData("tblQuery", "PKQueryID", "QueryName").Tables[0]);
        }
    }
}
