/*
 * Drives controls through TestUi's protected handlers or their public members, then paints them
 * into bitmaps and checks pixels, colours, sizes and values. Image checks compare against the
 * top-left pixel of the same embedded image, read again through AssemblyHelper.GetImage. Several
 * tests first add the control to a shown host Form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Talvafen.Windows.Forms;
using Talvafen.Windows.Forms.QQControls;
using Talvafen.Windows.Resource;
using Xunit;
using static Talvafen.Tests.TestUi;

namespace Talvafen.Tests
{
    public class ControlTests
    {
        /// <summary>
        /// Paints the control over white and reads one pixel; the bitmap is disposed, but Color is
        /// a value, so the result outlives it.
        /// </summary>
        static Color Pixel(Control control, int x, int y)
        {
            using (Bitmap bitmap = Paint(control, Color.White))
            {
                return bitmap.GetPixel(x, y);
            }
        }

        /// <summary>
        /// Whether a pixel of the control shows the colour of the placeholder image; stretching may shift a channel by one or two.
        /// </summary>
        static bool Shows(string image, Control control, int x, int y)
        {
            using (Bitmap bitmap = (Bitmap)AssemblyHelper.GetImage(image))
            {
                // want is the top-left pixel, so each check assumes a flat-coloured image; want
                // (200,100,50) and got (201,99,50) sum to 2 and pass, while a sum of 8 or more
                // fails.
                Color want = bitmap.GetPixel(0, 0), got = Pixel(control, x, y);
                return Math.Abs(want.R - got.R) + Math.Abs(want.G - got.G) + Math.Abs(want.B - got.B) < 8;
            }
        }

        [Fact]
        public void QQButtonPaintsImageOfMouseState()
        {
            QQButton button = new QQButton
            {
                Size = new Size(60, 30),
                NormalImage = AssemblyHelper.GetImage("QQ.Button.normal.png"),
                MoveImage = AssemblyHelper.GetImage("QQ.Button.focus.png"),
                DownImage = AssemblyHelper.GetImage("QQ.Button.down.png"),
            };
            // The centre pixel (30,15) of the 60×30 button follows the state image; (0,15) on the
            // left edge is used for the border check.
            Assert.True(Shows("QQ.Button.normal.png", button, 30, 15));
            // Without IsShowBorder the left edge must not be ControlDark.
            Assert.NotEqual(SystemColors.ControlDark.ToArgb(), Pixel(button, 0, 15).ToArgb());
            On(button, "OnMouseEnter", EventArgs.Empty);
            Assert.True(Shows("QQ.Button.focus.png", button, 30, 15));
            // A left press must switch to DownImage; release returns to the hover image, not
            // NormalImage.
            On(button, "OnMouseDown", Mouse(MouseButtons.Left, new Point(5, 5)));
            Assert.True(Shows("QQ.Button.down.png", button, 30, 15));
            On(button, "OnMouseUp", Mouse(MouseButtons.Left, new Point(5, 5)));
            Assert.True(Shows("QQ.Button.focus.png", button, 30, 15));
            On(button, "OnMouseLeave", EventArgs.Empty);
            Assert.True(Shows("QQ.Button.normal.png", button, 30, 15));
            button.IsShowBorder = true;
            // With the border on, x = 0 is the left line of the rectangle drawn after the image,
            // so it shows ControlDark.
            Assert.Equal(SystemColors.ControlDark.ToArgb(), Pixel(button, 0, 15).ToArgb());
        }

        [Fact]
        public void ProgressFormStepsUntilMaximum()
        {
            using (Frm_pro form = new Frm_pro(10, new Point(10, 20), new Size(300, 200)))
            {
                ProgressBar bar = form.Controls.OfType<ProgressBar>().Single();
                // shuzhi(8) sets the bar to 8; a later shuzhi(3) is expected to leave it at 8.
                form.shuzhi(8);
                Assert.Equal(8, bar.Value);
                form.shuzhi(3);
                Assert.Equal(8, bar.Value);
                Assert.NotNull(form.BackgroundImage);
            }
            using (Pro_Base splash = new Pro_Base(new Point(30, 40), new Size(120, 90)))
            {
                // Once shown, Pro_Base must have exactly the location and size passed to its
                // constructor.
                splash.Show();
                Assert.Equal(new Rectangle(30, 40, 120, 90), splash.Bounds);
            }
        }

        [Fact]
        public void OpaqueLayerPagesImagesAndSkips()
        {
            List<Image> images = new List<Image> { new Bitmap(4, 4), new Bitmap(5, 5), new Bitmap(6, 6) };
            using (Form host = new Form())
            {
                // One layer has three bitmaps and one has a null list; both must survive the same
                // clicks.
                MyOpaqueLayer layer = new MyOpaqueLayer(125, images, true);
                MyOpaqueLayer empty = new MyOpaqueLayer(125, null, true);
                host.Controls.Add(layer);
                host.Controls.Add(empty);
                host.Show();
                PictureBox picture = layer.Controls.OfType<PictureBox>().Single();
                Assert.Same(images[0], picture.Image);
                // Three clicks of 下一步 show images 1 and 2, then stay on the last image instead of
                // running past the list.
                foreach (int shown in new[] { 1, 2, 2 })
                {
                    Button("下一步", layer).PerformClick();
                    Assert.Same(images[shown], picture.Image);
                }
                // 跳 过 must hide the layer.
                Button("跳 过", layer).PerformClick();
                Assert.False(layer.Visible);
                // With a null list, clicking either button must not throw, and 跳 过 still hides it.
                Button("下一步", empty).PerformClick();
                Button("跳 过", empty).PerformClick();
                Assert.False(empty.Visible);
            }
        }

        static Button Button(string text, Control parent)
        {
            // Single fails unless exactly one QQButton child carries that text.
            return parent.Controls.OfType<QQButton>().Single(b => b.Text == text);
        }

        [Fact]
        public void LayerFillsWithItsAlpha()
        {
            using (Form host = new Form())
            {
                Layer layer = new Layer();
                host.Controls.Add(layer);
                host.Show();
                Color fill = SystemColors.ActiveCaptionText;
                // The expected red of the fill blended over white at alpha 125; if fill.R were 0
                // this gives 255 + (-255 × 125 / 255) = 130, and the check allows 2 either way.
                int blended = 255 + (fill.R - 255) * 125 / 255;
                Assert.InRange(Pixel(layer, 10, 10).R, blended - 2, blended + 2);
                bool invalidated = false;
                layer.Invalidated += delegate { invalidated = true; };
                layer.Alpha = 255;
                // Setting Alpha must invalidate, and at 255 the fill must cover the white exactly.
                Assert.True(invalidated);
                Assert.Equal(fill.ToArgb(), Pixel(layer, 10, 10).ToArgb());
            }
        }

        [Fact]
        public void QQLabelGrowsWithLines()
        {
            QQLabel label = new QQLabel { Width = 100 };
            label.Text = "short";
            // One short line must give a height of 66.
            Assert.Equal(66, label.Height);
            string text = new string('W', 200);
            label.Text = text;
            using (Graphics g = label.CreateGraphics())
            {
                // The expected line count is the measured width divided by the 100-pixel width,
                // plus one; a width of 1530 gives 15 + 1 = 16 lines, so the height must be 16 font
                // heights.
                int lines = Convert.ToInt32(g.MeasureString(text, label.Font).Width) / 100 + 1;
                Assert.Equal(lines * label.Font.Height, label.Height);
            }
        }

        [Fact]
        public void ProgressBarFillsRedFromOrigin()
        {
            using (Bitmap bitmap = Paint(new QQProgressBar(), Color.White))
            {
                // Red covers x 0 to 141 and y 0 to 19, a 142×20 block at the origin, while x 142
                // and y 20 must stay white; this needs the default control to be larger than that
                // block.
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(0, 0).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(141, 19).ToArgb());
                Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(142, 10).ToArgb());
                Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(10, 20).ToArgb());
            }
        }

        [Fact]
        public void TabButtonActivatesOnMouseUp()
        {
            TabButton tab = new TabButton();
            On(tab, "OnMouseEnter", EventArgs.Empty);
            // Hovering an inactive tab turns it ControlLight.
            Assert.Equal(SystemColors.ControlLight, tab.BackColor);
            // Releasing the left button activates the tab: MenuHighlight behind white text.
            On(tab, "OnMouseUp", Mouse(MouseButtons.Left, new Point(1, 1)));
            Assert.True(tab.activity);
            Assert.Equal(SystemColors.MenuHighlight, tab.BackColor);
            Assert.Equal(Color.White, tab.ForeColor);
            On(tab, "OnMouseLeave", EventArgs.Empty);
            // While the tab is active, leaving and entering again keeps the active colour instead
            // of the hover colour.
            On(tab, "OnMouseEnter", EventArgs.Empty);
            Assert.Equal(SystemColors.MenuHighlight, tab.BackColor);
            // Clearing activity from code restores ButtonFace and black text at once, and a later
            // leave keeps ButtonFace.
            tab.activity = false;
            Assert.Equal(SystemColors.ButtonFace, tab.BackColor);
            Assert.Equal(Color.Black, tab.ForeColor);
            On(tab, "OnMouseLeave", EventArgs.Empty);
            Assert.Equal(SystemColors.ButtonFace, tab.BackColor);
        }
    }
}
