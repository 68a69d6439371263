/*
 * A control that paints a solid red rectangle over almost all of its area and writes a line to the
 * console on each paint and resize.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Talvafen.Windows.Forms.QQControls
{
    public class QQProgressBar : UserControl

    {
        public QQProgressBar()
            : base()
        {
            //设置样式
            this.UpdateStyles();
        }


        #region 属性

        Color _backgroundColor;
        /// <summary>
        /// 组件的背景颜色
        /// </summary>
        [Description("组件的背景颜色")]
        public virtual Color BackgroundColor
        {
            get { return this._backgroundColor; }
            set { this._backgroundColor = value; }
        }
        #endregion

        #region 重载方法


        /// <summary>
        /// 默认的大小
        /// </summary>
        [Description("默认的大小")]
        protected override Size DefaultSize
        {
            // A new control starts at 144 by 22 pixels unless a size is set.
            get { return new Size(144, 22); }
        }
        //绘制
        protected override void OnPaint(PaintEventArgs pevent)
        {
            Console.WriteLine("aaaaa");

            // The base call raises the Paint event first, so anything its handlers draw is covered
            // by the red fill below.
            base.OnPaint(pevent);

            Graphics page = pevent.Graphics;

            Pen mypen = new Pen(Color.Red, 1);

            // Subtracting 2 makes a 144 by 22 control fill 142 by 20 from the origin, leaving a
            // two-pixel strip on the right and bottom.
            Rectangle rect = new Rectangle(0, 0, this.Size.Width - 2, this.Size.Height - 2);
            Console.WriteLine("{0}", rect);

            SolidBrush mybrush = new SolidBrush(Color.Red);

            page.FillRectangle(mybrush, rect);
            // Brush and pen hold GDI+ resources and are released on every paint.
            mybrush.Dispose();
            mypen.Dispose();
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Console.WriteLine("onResi");
        }
        #endregion
    }
}
