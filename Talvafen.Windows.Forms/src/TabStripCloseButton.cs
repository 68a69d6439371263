/*
 * Holds a close button's bounds and mouse state and draws it as an X of two black lines. When the
 * state is Move, it first fills the bounds with the renderer's highlight colour and outlines them.
 * One constructor sets the renderer and another sets the bounds and state; the properties can
 * change bounds and state later.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Talvafen.Windows.Forms
{
    internal class TabStripCloseButton
    {
        // Fields
        Rectangle _bounds = Rectangle.Empty;
        EMouseState _mouseState;
        ToolStripProfessionalRenderer _renderer;

        // Methods
        public TabStripCloseButton()
        {
        }

        public TabStripCloseButton(ToolStripProfessionalRenderer renderer)
        {
            _renderer = renderer;
        }

        public TabStripCloseButton(Rectangle bounds, EMouseState mouseState)
        {
            _bounds = bounds;
            _mouseState = mouseState;
        }

        public void DrawCross(Graphics g)
        {
            if (_mouseState == EMouseState.Move)
            {
                using (Brush brush = new SolidBrush(_renderer.ColorTable.ButtonSelectedHighlight))
                {
                    g.FillRectangle(brush, _bounds);
                    Rectangle r = _bounds;
                    // DrawRectangle covers width plus one pixels, so shrinking by one keeps the
                    // outline inside _bounds; a 16×16 button gets a border from 0 to 15.
                    r.Width--;
                    r.Height--;
                    g.DrawRectangle(SystemPens.Highlight, r);
                }
            }
            using (Pen pen = new Pen(Color.Black))
            {
                // The uneven insets give, for bounds (0,0,16,16), lines from (3,3) to (11,12) and
                // from (11,3) to (3,12).
                g.DrawLine(pen, _bounds.Left + 3, _bounds.Top + 3, _bounds.Right - 5, _bounds.Bottom - 4);
                g.DrawLine(pen, _bounds.Right - 5, _bounds.Top + 3, _bounds.Left + 3, _bounds.Bottom - 4);
            }
        }

        // Properties
        public Rectangle Bounds
        {
            get { return _bounds; }
            set { _bounds = value; }
        }

        public EMouseState MouseState
        {
            get { return _mouseState; }
            set { _mouseState = value; }
        }
    }
}
