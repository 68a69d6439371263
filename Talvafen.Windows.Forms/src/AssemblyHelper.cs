using System.Drawing;
using System.IO;

namespace Talvafen.Windows.Resource
{
    /// <summary>
    /// Reads the images embedded from the Resources folder of Talvafen.Windows.Forms.
    /// </summary>
    public static class AssemblyHelper
    {
        /// <summary>
        /// Returns a new image for a name such as "_360.Form.framemod.png" (Resources/360/Form/framemod.png).
        /// </summary>
        public static Image GetImage(string name)
        {
            using (Stream stream = typeof(AssemblyHelper).Assembly.GetManifestResourceStream("Talvafen.Windows.Forms.Resources." + name))
            {
                // Copied, because a Bitmap read from a stream needs that stream for its whole life.
                using (Image image = Image.FromStream(stream))
                {
                    return new Bitmap(image);
                }
            }
        }
    }
}
