using System.Drawing;

namespace Talvafen.Windows.Helper
{
    public static class DrawHelper
    {
        /// <summary>
        /// Draws the source rectangle (sx, sy, swidth, sheight) of img into the rectangle (x, y, width, height), in pixels.
        /// </summary>
        public static void DrawImage(Graphics g, Image img, int x, int y, int width, int height, int sx, int sy, int swidth, int sheight)
        {
            g.DrawImage(img, new Rectangle(x, y, width, height), sx, sy, swidth, sheight, GraphicsUnit.Pixel);
        }
    }
}
