/*
 * Draws a see-through overlay control that tints whatever lies beneath it. The Opaque style stops
 * the background from being erased, and OnPaint fills the whole control with ActiveCaptionText at
 * the current Alpha. Setting Alpha invalidates the control, so the next paint uses the new value.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Talvafen.Windows.Forms
{
    public partial class Layer : UserControl
    {
        private int imageIndex;
        private List<Image> _listimage;
        private bool _showbutton;

        /// <summary>
        /// The value reaches Color.FromArgb only when painting, so a value outside 0–255 throws
        /// there, not in this setter.
        /// </summary>
        [System.ComponentModel.Category("MyOpaqueLayer")]
        [System.ComponentModel.Description("设置透明度")]
        public int Alpha
        {
            get { return _alpha; }
            set { _alpha = value; Invalidate(); }
        }

        /// <summary>
        /// Chains to the three-argument constructor first, so the styles and the alpha of 125 are
        /// in place before InitializeComponent runs.
        /// </summary>
        public Layer()
            : this(125, null, false)
        {
            InitializeComponent();
        }

        int _alpha = 125;

        public Layer(int alpha, List<Image> listimage, bool showbutton)
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.Opaque | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint, true);
            _listimage = listimage;
            _alpha = alpha;
            _showbutton = showbutton;
            imageIndex = 0;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Assigned on every paint, so a BackColor set from outside is replaced before the tint
            // colour is built from it.
            this.BackColor = SystemColors.ActiveCaptionText;
            Color transparent_color = Color.FromArgb(_alpha, this.BackColor);
            Pen p = new Pen(transparent_color, 0);
            SolidBrush sb = new SolidBrush(transparent_color);
            float width = this.Size.Width;
            float height = this.Size.Height;
            e.Graphics.DrawRectangle(p, 0, 0, width, height);
            e.Graphics.FillRectangle(sb, 0, 0, width, height);
            p.Dispose();
            sb.Dispose();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The OR adds the 0x20 bit and keeps every style bit the base class returned.
                cp.ExStyle = cp.ExStyle | 0x20;
                return cp;
            }
        }
    }
}
