/*
 * Thin subclasses that give the product its own control types, most of them adding nothing.
 * SwilRibbonButton sets its name, text and tooltip when created. SwilComboBox passes committed
 * selection changes on as SelectionChangeCommit and carries four flags. SwilTrueDbGridNew ties a
 * column to a drop-down.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1List;
using C1.Win.C1Ribbon;
using C1.Win.C1TrueDBGrid;

namespace SwilControls
{
    public class SwilForm : Form { }

    public class SwilLabel : Label { }

    public class SwilContextMenuStrip : ContextMenuStrip { }

    public class SwilToolStripMenuItem : ToolStripMenuItem { }

    public class SwilBackGroundWorker : BackgroundWorker { }

    public class SwilFlexGrid : C1FlexGrid { }

    public class SwilRibbonButton : RibbonButton
    {
        /// <summary>
        /// ShortCut is accepted but never stored.
        /// </summary>
        public SwilRibbonButton(string Name, string Text, string ShortCut, string ToolTip)
        {
            this.Name = Name;
            this.Text = Text;
            this.ToolTipText = ToolTip;
        }
    }

    public class SwilComboBox : C1Combo
    {
        public delegate void MyEventHandlerSelectedValueChanged(object sender, EventArgs e);

        public event MyEventHandlerSelectedValueChanged SelectionChangeCommit;

        public SwilComboBox(IContainer container)
        {
            // container must not be null. Once added, the combo is disposed together with that
            // container.
            container.Add(this);
        }

        public bool CheckTextValidation { get; set; }
        public bool IsAlias { get; set; }
        public bool IsNumeric { get; set; }
        public bool SuperBack { get; set; }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            base.OnSelectionChangeCommitted(e);
            // This is raised after the base handling, so handlers of SelectionChangeCommitted run
            // before those of SelectionChangeCommit.
            SelectionChangeCommit?.Invoke(this, e);
        }
    }

    public class SwilTrueDbGridNew : C1TrueDBGrid
    {
        public enum EnterKeyEnum { None, NextCell, EnterList }

        public EnterKeyEnum EnterKeyAction { get; set; }

        // The column edits through the drop-down's list.
        public void SetDropDown(C1TrueDBDropdown DropDown, string ColumnName)
        {
            Columns[ColumnName].DropDown = DropDown;
        }
    }
}
