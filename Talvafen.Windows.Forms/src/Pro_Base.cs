/*
 * Defines a borderless form that paints its own frame by slicing a bitmap into fixed corners and
 * stretched edges, then lays a translucent tint over the form. Both constructors run the designer
 * setup first. The positioned constructor then turns on user painting without background erase and
 * applies the given location and size. OnPaint draws the sliced frame before the tint, and the
 * window is created with an extra extended style bit.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Talvafen.Windows.Resource;
using Talvafen.Windows.Helper;
using Talvafen.Windows.Win32;

namespace Talvafen.Windows.Forms
{
    public class Pro_Base : Form
    {
        public Pro_Base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent runs first, so the Size set here replaces the designer's 284x262
        /// client size. Manual start position lets Location take effect when the form is shown.
        /// </summary>
        public Pro_Base(System.Drawing.Point point, System.Drawing.Size size)
        {
            InitializeComponent();

            // Opaque stops the background from being erased, so OnPaint must cover every pixel
            // itself. Only this constructor sets these styles.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.Opaque | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint, true);
            this.StartPosition = FormStartPosition.Manual;
            this.Location = point;
            this.Size = size;
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Loaded once per instance at construction and used as the source of all eight frame
        /// pieces.
        /// </summary>
        private System.Drawing.Image _borderImage = AssemblyHelper.GetImage("_360.Form.framemod.png");

        protected override void OnPaint(PaintEventArgs e)
        {
            System.Drawing.Graphics g = e.Graphics;
            DrawFrameBorder(g);

            // BackColor is reassigned on every paint, and the tint reuses its RGB with alpha 95 of
            // 255.
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            System.Drawing.Color color = System.Drawing.Color.FromArgb(95, this.BackColor);
            System.Drawing.Pen pen = new System.Drawing.Pen(color, 0);

            System.Drawing.SolidBrush solidBrush = new System.Drawing.SolidBrush(color);
            // The rectangle spans the full form Size, so the tint is drawn over the frame painted
            // above.
            float x = this.Size.Width;
            float y = this.Size.Height;
            e.Graphics.DrawRectangle(pen, 0, 0, x, y);
            e.Graphics.FillRectangle(solidBrush, 0, 0, x, y);
            pen.Dispose();
            solidBrush.Dispose();

            base.OnPaint(e);
        }

        /// <summary>
        /// Copies 5x5 corners unscaled and stretches 1-pixel strips between them. For a 284x262
        /// client area, the top strip goes to x 5 with width 274, taken from source x 5 with the
        /// image width minus 10.
        /// </summary>
        private void DrawFrameBorder(System.Drawing.Graphics g)
        {
            System.Drawing.Rectangle rect = this.ClientRectangle;
            int lineWidth = 1;
            int cornerSize = 5;

            g.DrawImage(_borderImage,
                new System.Drawing.Rectangle(rect.X, rect.Y, cornerSize, cornerSize),
                0, 0, cornerSize, cornerSize,
                System.Drawing.GraphicsUnit.Pixel);

            g.DrawImage(_borderImage,
                new System.Drawing.Rectangle(rect.X + cornerSize, rect.Y, rect.Width - cornerSize * 2, lineWidth),
                cornerSize, 0, _borderImage.Width - cornerSize * 2, lineWidth,
                System.Drawing.GraphicsUnit.Pixel);

            g.DrawImage(_borderImage,
                new System.Drawing.Rectangle(rect.X + rect.Width - cornerSize, rect.Y, cornerSize, cornerSize),
                _borderImage.Width - cornerSize, 0, cornerSize, cornerSize,
                System.Drawing.GraphicsUnit.Pixel);

            g.DrawImage(_borderImage,
                new System.Drawing.Rectangle(rect.X, rect.Y + cornerSize, lineWidth, rect.Height - cornerSize * 2),
                0, cornerSize, lineWidth, _borderImage.Height - cornerSize * 2,
                System.Drawing.GraphicsUnit.Pixel);

            g.DrawImage(_borderImage,
                new System.Drawing.Rectangle(rect.X, rect.Y + rect.Height - cornerSize, cornerSize, cornerSize),
                0, _borderImage.Height - cornerSize, cornerSize, cornerSize,
                System.Drawing.GraphicsUnit.Pixel);

            g.DrawImage(_borderImage,
                new System.Drawing.Rectangle(rect.X + rect.Width - lineWidth, rect.Y + cornerSize, lineWidth, rect.Height - cornerSize * 2),
                _borderImage.Width - lineWidth, cornerSize, lineWidth, _borderImage.Height - cornerSize * 2,
                System.Drawing.GraphicsUnit.Pixel);

            g.DrawImage(_borderImage,
                new System.Drawing.Rectangle(rect.X + rect.Width - cornerSize, rect.Y + rect.Height - cornerSize, cornerSize, cornerSize),
                _borderImage.Width - cornerSize, _borderImage.Height - cornerSize, cornerSize, cornerSize,
                System.Drawing.GraphicsUnit.Pixel);

            g.DrawImage(_borderImage,
                new System.Drawing.Rectangle(rect.X + cornerSize, rect.Y + rect.Height - lineWidth, rect.Width - cornerSize * 2, lineWidth),
                cornerSize, _borderImage.Height - lineWidth, _borderImage.Width - cornerSize * 2, lineWidth,
                System.Drawing.GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Adds bit 0x20 to the extended window style, which is read when the window handle is
        /// created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle = cp.ExStyle | 0x20;
                return cp;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is released only on explicit disposal and only if the designer created
            // it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Setting FormBorderStyle to None removes the system frame, so the painted border is the
        /// form's only visible edge.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Pro_Base
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Pro_Base";
            this.Text = "Pro_Base";
            this.ResumeLayout(false);

        }
    }
}
