/*
 * Checks that Frm_Base closes only on a left click inside its close rectangle, and that QQForm
 * draws its caption in the title strip and, only with IsResize, answers the hit test with the
 * bottom-right resize code. Handlers and WndProc are called directly through reflection on shown
 * forms.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Talvafen.Windows.Forms;
using Xunit;
using static Talvafen.Tests.TestUi;

namespace Talvafen.Tests
{
    public class FrameTests
    {
        [Fact]
        public void FrameClosesOnLeftClickOfCloseButtonAndDragsElsewhere()
        {
            using (Frm_Base form = new Frm_Base())
            {
                bool closed = false;
                form.FormClosed += delegate { closed = true; };
                form.Show();
                // A point 10 pixels right of and below CloseRect's top-left corner.
                Point close = Get<Rectangle>(form, "CloseRect").Location + new Size(10, 10);
                On(form, "OnMouseDown", Mouse(MouseButtons.Left, new Point(200, 150)));
                On(form, "OnMouseUp", Mouse(MouseButtons.Left, new Point(200, 150)));
                // A right press and release over the close rectangle must not close the form.
                On(form, "OnMouseDown", Mouse(MouseButtons.Right, close));
                On(form, "OnMouseUp", Mouse(MouseButtons.Right, close));
                Assert.False(closed);
                On(form, "OnMouseDown", Mouse(MouseButtons.Left, close));
                On(form, "OnMouseUp", Mouse(MouseButtons.Left, close));
                Assert.True(closed);
            }
        }

        [Fact]
        public void QQFormDrawsCaptionAndResizesFromCorner()
        {
            using (QQForm form = new QQForm { Text = "WWWWWW", ForeColor = Color.Red })
            {
                form.Show();
                using (Bitmap bitmap = Paint(form, Color.White))
                {
                    // Some red caption pixel must fall in x 6 to 105 and y 0 to 25, where the
                    // caption rectangle starts; IsRed accepts the softened edge pixels of text.
                    Assert.Contains(Enumerable.Range(6, 100), x => Enumerable.Range(0, 26).Any(y => IsRed(bitmap.GetPixel(x, y))));
                }
                // Two pixels inside the client corner, within the 6-pixel grab zone.
                Point corner = form.PointToScreen(new Point(form.ClientSize.Width - 2, form.ClientSize.Height - 2));
                Assert.NotEqual((IntPtr)17, HitTest(form, corner));
                form.IsResize = true;
                Assert.Equal((IntPtr)17, HitTest(form, corner));
                // (200,150) lies outside the corner, so the result must not be the resize code.
                Assert.NotEqual((IntPtr)17, HitTest(form, form.PointToScreen(new Point(200, 150))));
            }
        }

        static IntPtr HitTest(Form form, Point screen)
        {
            // Packs the screen point into LParam with Y in the high word and X in the low word,
            // which new Point(int) unpacks; (300, 200) becomes 200 × 65536 + 300 = 13107500.
            object[] args = { Message.Create(form.Handle, 0x84, IntPtr.Zero, (IntPtr)(screen.Y << 16 | screen.X)) };
            // Invoke dispatches to the form's override, and the ref Message is written back into
            // args.
            typeof(Form).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
            return ((Message)args[0]).Result;
        }

        static bool IsRed(Color c)
        {
            return c.R > 150 && c.G < 100 && c.B < 100;
        }
    }
}
