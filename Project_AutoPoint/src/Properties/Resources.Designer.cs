namespace Project_AutoPoint.Properties
{
    /// <summary>
    /// The images of the forms' buttons, read from Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Project_AutoPoint.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap button_close
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("button_close"); }
        }

        internal static System.Drawing.Bitmap button_save1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("button_save1"); }
        }

        internal static System.Drawing.Bitmap button_print
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("button_print"); }
        }

        internal static System.Drawing.Bitmap button_print_icon
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("button_print_icon"); }
        }

        internal static System.Drawing.Bitmap button_refresh
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("button_refresh"); }
        }

        internal static System.Drawing.Bitmap button_stop
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("button_stop"); }
        }

        internal static System.Drawing.Bitmap arrow_up
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("arrow_up"); }
        }

        internal static System.Drawing.Bitmap arrow_down
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("arrow_down"); }
        }

        internal static System.Drawing.Bitmap loading
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("loading"); }
        }
    }
}
