/*
 * Copies a dashboard: the constructor fills the dashboard and user combos from their tables with
 * nothing selected. OK loads the picked dashboard through wsDashBoard, turns its master row into a
 * new, unselected one named from the text box for the chosen user, and saves the whole set. Cancel
 * closes through its DialogResult.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GeneralClass;
using SwilControls;
using wsTrekkerWinServices;

namespace Dashboard
{
    // The Copy DashBoard dialog: stores a copy of the picked dashboard, with its series and button captions,
    // under a new name and user.
    public class frmDashBoardCopy : Form
    {
        private IContainer components = new Container();
        private SwilComboBox cboDashBoard;
        private SwilComboBox cboUser;
        private TextBox txtDashBoard;
        private Button btnOK;
        private Button btnCancel;
        wsDashBoard objwsDashBoard = new wsDashBoard();

        public frmDashBoardCopy()
        {
            InitializeComponent();
            UIGeneral.FillCombo(cboDashBoard, "tblDashBoard_Mas", "PKDashBoardID", "DashBoard", false);
            UIGeneral.FillCombo(cboUser, "tblEmpUser_Mas", "PKUserID", "UserName", false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DataSet ds = objwsDashBoard.wsGetDashBoard(SwilConvert.ToInt64(cboDashBoard.SelectedValue));
            // An id with no dashboard row saves nothing and leaves the dialog open.
            if (ds.Tables[0].Rows.Count == 0)
                return;
            DataRow dr = ds.Tables[0].Rows[0];
            // Only the master row is changed; the set's other tables go to the save as loaded.
            dr["PKDashBoardID"] = 0;
            dr["DashBoard"] = txtDashBoard.Text;
            dr["IsSelected"] = false;
            dr["FKuserID"] = SwilConvert.ToInt64(cboUser.SelectedValue);
            // A failed save leaves the dialog open without a message.
            if (objwsDashBoard.wsSaveDashBoard(ds))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void InitializeComponent()
        {
            cboDashBoard = new SwilComboBox(components) { Name = "cboDashBoard", LimitToList = true, Location = new Point(110, 12), Size = new Size(220, 21) };
            txtDashBoard = new TextBox { Name = "txtDashBoard", Location = new Point(110, 42), Size = new Size(220, 21) };
            cboUser = new SwilComboBox(components) { Name = "cboUser", LimitToList = true, Location = new Point(110, 72), Size = new Size(220, 21) };
            btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(174, 108) };
            btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Location = new Point(255, 108), DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            Controls.Add(new Label { Text = "DashBoard", Location = new Point(12, 15), AutoSize = true });
            Controls.Add(new Label { Text = "New Name", Location = new Point(12, 45), AutoSize = true });
            Controls.Add(new Label { Text = "User", Location = new Point(12, 75), AutoSize = true });
            Controls.AddRange(new Control[] { cboDashBoard, txtDashBoard, cboUser, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(345, 145);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Copy DashBoard";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
