namespace Talvafen.Windows.Forms.Properties
{
    /// <summary>
    /// A strongly-typed resource class, for looking up the images in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("Talvafen.Windows.Forms.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap 欢迎界面_看图王
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("欢迎界面_看图王")));
            }
        }
    }
}
