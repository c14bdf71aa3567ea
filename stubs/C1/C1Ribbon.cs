// Stand-in for ComponentOne's C1Ribbon and C1SizerLight (not served by any registry): only the members the
// project calls. The ribbon is a WinForms ToolStrip whose group adds clickable buttons to it; the sizer is plain.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    public class ToolTipSettings
    {
        public bool Active { get; set; }
        public bool IsBalloon { get; set; }
    }

    public class C1Ribbon : ToolStrip, ISupportInitialize
    {
        public ToolTipSettings ToolTipSettings { get; } = new ToolTipSettings();

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RibbonGroup
    {
        public RibbonGroup(C1Ribbon Ribbon)
        {
            Items = Ribbon.Items;
        }

        public ToolStripItemCollection Items { get; }
    }

    public class RibbonButton : ToolStripButton
    {
        public Image LargeImage { get { return Image; } set { Image = value; } }
        public Image SmallImage { get { return Image; } set { Image = value; } }
    }
}

namespace C1.Win.C1Sizer
{
    public class C1SizerLight : Component, ISupportInitialize
    {
        public void SetAutoResize(Form Form, bool AutoResize) { }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
