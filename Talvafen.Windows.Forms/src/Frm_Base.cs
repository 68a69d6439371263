/*
 * Gives a borderless base window that paints its own frame and close button and can be moved by
 * dragging its surface. OnPaint stretches pieces of one border image around the client area, then
 * draws the close-button image that matches the shared close-button state. The mouse handlers
 * update that state, and its setter repaints only the button area. A left press outside the button
 * hands the drag to Windows, and a left release over the button closes the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Talvafen.Windows.Resource;
using Talvafen.Windows.Win32;
namespace Talvafen.Windows.Forms
{
    public class Frm_Base : Form {
       /// <summary>
       /// Loaded once per form instance and sliced on every paint by DrawFrameBorder.
       /// </summary>
       Image _borderImage = AssemblyHelper.GetImage("_360.Form.framemod.png");
        protected EMouseState _closeState;
        private System.ComponentModel.IContainer components;
        public Panel panel1;
        public Panel panel2;

        public Frm_Base()
        {
            InitializeComponent();
        }

        #region 关闭按钮
        /// <summary>
        /// Each assignment invalidates only CloseRect, even when the value is unchanged, so hover
        /// changes repaint just the button and not the whole frame.
        /// </summary>
        protected EMouseState CloseState
        {
            get { return _closeState; }
            set
            {
                _closeState = value;
                this.Invalidate(CloseRect);
            }
        }
        /// <summary>
        /// The rectangle hugs the right edge and is 39 by 20 pixels, starting one pixel above the
        /// top. For example, with a Width of 479 it spans x 440 to 478. It uses Width and not the
        /// client width, which match only because the form has no border.
        /// </summary>
        protected Rectangle CloseRect
        {
            get {
                return new Rectangle(this.Width - 16 - 23,
                    -1, 23 + 16, 20);
            }
        }
        /// <summary>
        /// A fresh image is loaded from resources and disposed on each call. Up shares the
        /// highlight image with Move, and any state not listed draws nothing.
        /// </summary>
        void DrawButton(Graphics g, EMouseState mouseState, Rectangle rect, string name) {
            switch (mouseState) {
                case EMouseState.Normal://正常
                    using (Image image = AssemblyHelper.GetImage("QQ.SysButton.btn_" + name + "_normal.png")) { g.DrawImage(image, rect); }
                    break;
                case EMouseState.Down:
                    using (Image image = AssemblyHelper.GetImage("QQ.SysButton.btn_" + name + "_down.png")) { g.DrawImage(image, rect); }
                    break;
                case EMouseState.Move:
                case EMouseState.Up:
                    using (Image image = AssemblyHelper.GetImage("QQ.SysButton.btn_" + name + "_highlight.png")) { g.DrawImage(image, rect); }
                    break;
            }
            
        }
        /// <summary>
        /// The frame and button are drawn first, so base.OnPaint raises Paint afterwards and
        /// subscribers draw on top of them.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            Graphics g = e.Graphics;
            DrawFrameBorder(g);
            DrawButton(g, CloseState, CloseRect, "close");
            base.OnPaint(e);
        }
        /// <summary>
        /// Reset on every resize. The 26-pixel top keeps docked children below the 20-pixel button
        /// band, and the 3-pixel sides keep them off the frame.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e) {
            base.OnSizeChanged(e);
            this.Padding = new Padding(3,26,3,3);
        }
        #region 框体
        /// <summary>
        /// Draws a nine-slice frame: the four 5x5 corners are copied unscaled, and the 1-pixel edge
        /// strips are stretched between them. For example, a client width of 479 gives a top strip
        /// at x 5 that is 469 wide. The center is never drawn. The source sizes assume the image is
        /// at least 10 pixels in each direction.
        /// </summary>
        void DrawFrameBorder(Graphics g)
        {
            Rectangle clientRect = this.ClientRectangle;
            int lineWidth = 1;
            int cornerSize = 5;
            g.DrawImage(_borderImage,
               new Rectangle(clientRect.X, clientRect.Y, cornerSize, cornerSize),
               0, 0, cornerSize, cornerSize, GraphicsUnit.Pixel);
            g.DrawImage(_borderImage,
                new Rectangle(clientRect.X + cornerSize, clientRect.Y,
                    clientRect.Width - cornerSize * 2, lineWidth),
                cornerSize, 0, _borderImage.Width - cornerSize * 2, lineWidth, GraphicsUnit.Pixel);
            g.DrawImage(_borderImage,
                new Rectangle(clientRect.X + clientRect.Width - cornerSize, clientRect.Y, cornerSize, cornerSize),
                _borderImage.Width - cornerSize, 0, cornerSize, cornerSize, GraphicsUnit.Pixel);
            g.DrawImage(_borderImage,
                new Rectangle(clientRect.X, clientRect.Y + cornerSize, lineWidth, clientRect.Height - cornerSize * 2),
                0, cornerSize, lineWidth, _borderImage.Height - cornerSize * 2, GraphicsUnit.Pixel);
            g.DrawImage(_borderImage,
                new Rectangle(clientRect.X, clientRect.Y + clientRect.Height - cornerSize, cornerSize, cornerSize),
                0, _borderImage.Height - cornerSize, cornerSize, cornerSize, GraphicsUnit.Pixel);
            g.DrawImage(_borderImage,
                new Rectangle(clientRect.X + clientRect.Width - lineWidth, clientRect.Y + cornerSize, lineWidth, clientRect.Height - cornerSize * 2),
                _borderImage.Width - lineWidth, cornerSize, lineWidth, _borderImage.Height - cornerSize * 2, GraphicsUnit.Pixel);
            g.DrawImage(_borderImage,
                new Rectangle(clientRect.X + clientRect.Width - cornerSize, clientRect.Y + clientRect.Height - cornerSize, cornerSize, cornerSize),
                _borderImage.Width - cornerSize, _borderImage.Height - cornerSize, cornerSize, cornerSize, GraphicsUnit.Pixel);
            g.DrawImage(_borderImage,
                new Rectangle(clientRect.X + cornerSize, clientRect.Y + clientRect.Height - lineWidth, clientRect.Width - cornerSize * 2, lineWidth),
                cornerSize, _borderImage.Height - lineWidth, _borderImage.Width - cornerSize * 2, lineWidth, GraphicsUnit.Pixel);
        }
        #endregion
        private Point mouseOff;
        private bool leftFlag;
       /// <summary>
       /// 鼠标点击获取，鼠标坐标
       /// </summary>
        /// <param name="e"></param>
       protected override void OnMouseDown(MouseEventArgs e)
       {
           base.OnMouseDown(e);
           if (CloseRect.Contains(e.Location))
           {
               this.CloseState = EMouseState.Down;
           }
           if (this.WindowState != FormWindowState.Maximized &&e.Button == MouseButtons.Left)
           {
               if (!CloseRect.Contains(e.Location))//不是拖动按钮区域
               {
                   NativeMethods.ReleaseCapture();
                   // ReleaseCapture drops the capture WinForms took on this press, so the system
                   // command sent next (0x112 is WM_SYSCOMMAND, 0xF012 is SC_MOVE on the caption)
                   // can run its own move loop. That loop keeps the mouse until release, so
                   // OnMouseUp may not see the end of a drag.
                   NativeMethods.SendMessage(Handle, 0x112, 0xF012, 0);
               }
           }
       }

        
        /// <summary>
        /// While the left button is held the state is left alone, so a pressed button keeps its
        /// Down image as the pointer moves.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
            {
                return;
            }
            if (CloseRect.Contains(e.Location))
            {
                CloseState = EMouseState.Move;
            }
            else
            {
                CloseState = EMouseState.Normal;
            }
        }
        protected override void OnMouseLeave(EventArgs e) {
            base.OnMouseLeave(e);
            this.CloseState = EMouseState.Normal;
        }
        /// <summary>
        /// Closing waits for the release, so a press on the button that is released elsewhere only
        /// resets the state. Non-left releases are ignored.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }
            if (CloseRect.Contains(e.Location))
            {
                this.CloseState = EMouseState.Move;
                this.Close();
            }
            else
            {
                this.CloseState = EMouseState.Normal;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both panels are anchored top-right, so they keep their distance from the right edge as
        /// CloseRect does. At the initial width they sit just left of the button and just below it.
        /// Mouse input over them goes to the panels and not to this form's handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.panel1.BackColor = Color.Transparent;
            this.panel1.Location = new Point(429, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(11, 20);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.panel2.BackColor = Color.Transparent;
            this.panel2.Location = new Point(440, 21);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(35, 14);
            this.panel2.TabIndex = 1;
            // 
            // Frm_Base
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(479, 306);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Frm_Base";
            this.Text = "Frm_Base";
            this.ResumeLayout(false);
        }
    }

    
}
