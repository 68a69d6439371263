using System.Drawing;
using System.Windows.Forms;

namespace Talvafen.Windows.Forms
{
    /// <summary>
    /// 系统按钮
    /// </summary>
    public enum ESysButton
    {
        /// <summary>
        /// The close button that Frm_Base draws and handles.
        /// </summary>
        Close
    }

    /// <summary>
    /// Frm_Base's skinned frame with its Text drawn as the caption in the title strip.
    /// </summary>
    public class QQForm : Frm_Base
    {
        public ESysButton SysButton { get; set; }

        /// <summary>
        /// Lets the frame be resized from its bottom-right corner.
        /// </summary>
        public bool IsResize { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The title strip is the 26 pixels above the padding, left of the close button.
            Rectangle rect = new Rectangle(6, 0, CloseRect.X - 6, 26);
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, rect, this.ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // 0x84 is WM_NCHITTEST; 17 is HTBOTTOMRIGHT, which the system resizes from.
            if (m.Msg == 0x84 && IsResize)
            {
                Point point = PointToClient(new Point(m.LParam.ToInt32()));
                if (point.X >= ClientSize.Width - 6 && point.Y >= ClientSize.Height - 6)
                {
                    m.Result = (System.IntPtr)17;
                }
            }
        }
    }
}
