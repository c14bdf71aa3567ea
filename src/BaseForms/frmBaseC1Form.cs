/*
 * Builds the shared frame of entry forms. The constructor places the ribbon inside a filled group
 * box. CreateHomeButtons, which a subclass has to call itself, fills the Home group and sends Save
 * and Delete clicks to virtual methods for subclasses to override. SwilHelpProvider links a
 * control to a help keyword.
 */
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Ribbon;
using C1.Win.C1Sizer;
using SwilControls;

namespace BaseForms
{
    public class SwilHelpProvider : HelpProvider
    {
        /// <summary>
        /// The topic is stored as the control's help keyword. What it opens depends on the
        /// HelpNamespace set on the provider.
        /// </summary>
        public void SetHelpTopic(Control Ctrl, string Topic)
        {
            SetHelpKeyword(Ctrl, Topic);
        }
    }

    // The base of the product's entry forms: gbBase holds the form's controls, under a ribbon across its top
    // whose Home group holds the standard buttons. Save calls BaseSave and Delete calls BaseDelete.
    public class frmBaseC1Form : Form
    {
        protected C1Ribbon rbnBase = new C1Ribbon();
        protected RibbonGroup rgbHome;
        protected C1SizerLight slBase = new C1SizerLight();
        protected GroupBox gbBase = new GroupBox();
        protected SwilHelpProvider hlpBase = new SwilHelpProvider();
        protected SwilRibbonButton rbtnLock;
        protected SwilRibbonButton rbtnNew;
        protected SwilRibbonButton rbtnSave;
        protected SwilRibbonButton rbtnPrint;
        protected SwilRibbonButton rbtnDraft;
        protected SwilRibbonButton rbtnDelete;
        protected SwilRibbonButton rbtnCancel;
        protected SwilRibbonButton rbtnCancelChanges;

        public frmBaseC1Form()
        {
            rgbHome = new RibbonGroup(rbnBase);
            Font = new Font("Microsoft Sans Serif", 9.75F);
            // KeyPreview lets the form handle key presses before the focused control does.
            KeyPreview = true;
            gbBase.Dock = DockStyle.Fill;
            // The ribbon is added to gbBase rather than to the form, so it docks inside the group
            // box's frame.
            gbBase.Controls.Add(rbnBase);
            Controls.Add(gbBase);
        }

        /// <summary>
        /// The constructor does not call this method. Each call adds a new set of eight buttons and
        /// handlers, and the fields then point to the newest set.
        /// </summary>
        public virtual void CreateHomeButtons()
        {
            // The third argument is not kept by SwilRibbonButton, so "Alt+L" and the like reach
            // the user only through the tooltip text.
            rbtnLock = new SwilRibbonButton("rbtnLock", "Lock", "Alt+L", "Lock (Alt+L)");
            rbtnNew = new SwilRibbonButton("rbtnNew", "New", "Alt+N", "New (Alt+N)");
            rbtnSave = new SwilRibbonButton("rbtnSave", "Save", "Alt+S", "Save (Alt+S)");
            rbtnPrint = new SwilRibbonButton("rbtnPrint", "Print", "Alt+P", "Print (Alt+P)");
            rbtnDraft = new SwilRibbonButton("rbtnDraft", "Draft", "Alt+R", "Draft (Alt+R)");
            rbtnDelete = new SwilRibbonButton("rbtnDelete", "Delete", "Alt+D", "Delete (Alt+D)");
            rbtnCancel = new SwilRibbonButton("rbtnCancel", "Cancel", "Esc", "Cancel (Esc)");
            rbtnCancelChanges = new SwilRibbonButton("rbtnCancelChanges", "Cancel Changes", "Alt+C", "Cancel Changes (Alt+C)");
            // Only Save and Delete get handlers here. Save passes SetNewForm true and false for
            // the other three flags. Since the base BaseSave does nothing and returns false, a
            // form that does not override it saves nothing.
            rbtnSave.Click += (sender, e) => BaseSave(false, true, false, false);
            rbtnDelete.Click += (sender, e) => BaseDelete();
            rgbHome.Items.AddRange(new ToolStripItem[] { rbtnLock, rbtnNew, rbtnSave, rbtnPrint, rbtnDraft, rbtnDelete, rbtnCancel, rbtnCancelChanges });
        }

        public virtual bool BaseSave(bool FromDraft, bool SetNewForm, bool ShowSchedule, bool IsFromPrint)
        {
            return false;
        }

        public virtual void BaseDelete() { }
    }
}
