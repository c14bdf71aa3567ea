namespace Dashboard.Properties
{
    internal class Resource1
    {
        private static readonly System.Resources.ResourceManager resourceMan = new System.Resources.ResourceManager("Dashboard.Properties.Resource1", typeof(Resource1).Assembly);

        internal static System.Drawing.Bitmap Ctrl_Alt_C_16_
        {
            get { return (System.Drawing.Bitmap)resourceMan.GetObject("Ctrl_Alt_C_16_"); }
        }
    }
}
