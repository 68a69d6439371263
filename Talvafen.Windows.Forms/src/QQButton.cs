/*
 * A Button that paints one of three images chosen by mouse state. The mouse handlers write a
 * private state whose setter invalidates the control, and OnPaint then stretches the matching
 * image, draws an optional border and centres the text on top. The Up state is never stored,
 * because release goes straight back to Move.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Talvafen.Windows.Forms
{
    /// <summary>
    /// A button skinned with one image for each mouse state.
    /// </summary>
    public class QQButton : Button
    {
        /// <summary>
        /// Starting at Normal makes NormalImage show until the pointer first enters.
        /// </summary>
        private EMouseState _mouseState = EMouseState.Normal;

        public Image NormalImage { get; set; }
        public Image MoveImage { get; set; }
        public Image DownImage { get; set; }
        public bool IsShowBorder { get; set; }

        /// <summary>
        /// Write-only; each assignment invalidates, so every state change repaints.
        /// </summary>
        private EMouseState MouseState
        {
            set
            {
                _mouseState = value;
                this.Invalidate();
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            MouseState = EMouseState.Move;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            MouseState = EMouseState.Normal;
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            // Only a left press shows DownImage; other buttons keep the current image.
            if (mevent.Button == MouseButtons.Left)
            {
                MouseState = EMouseState.Down;
            }
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            // After release the pointer is still over the button.
            MouseState = EMouseState.Move;
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            Graphics g = pevent.Graphics;
            // Move and any other state fall through to MoveImage; only Down and Normal have their
            // own images.
            Image image = _mouseState == EMouseState.Down ? DownImage
                : _mouseState == EMouseState.Normal ? NormalImage : MoveImage;
            if (image != null)
            {
                g.DrawImage(image, this.ClientRectangle);
            }
            // Drawn after the image, so the border lies on top; Width - 1 and Height - 1 keep the
            // right and bottom lines inside, for example 0,0 to 59,29 on a 60×30 button.
            if (IsShowBorder)
            {
                g.DrawRectangle(SystemPens.ControlDark, 0, 0, this.Width - 1, this.Height - 1);
            }
            // Text comes last, over the image and border.
            TextRenderer.DrawText(g, this.Text, this.Font, this.ClientRectangle, this.ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
