/*
 * A tinted overlay control that fills its whole area with one colour at a chosen alpha and shows
 * one image from a caller-supplied list in a centred picture box. When built with buttons, a next
 * button steps forward through that list and a skip button hides the overlay. The blend over what
 * lies beneath depends on two things together: the Opaque style and the transparent extended
 * window style. Changing Alpha or TransparentBG repaints the control.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Talvafen.Windows.Resource;


namespace Talvafen.Windows.Forms
{
    /// <summary>
    /// 显示透明背景的Control，使用简单，不支持子控件
    /// </summary>

    [ToolboxBitmap(typeof(MyOpaqueLayer))]
    public class MyOpaqueLayer : UserControl
    {
        /// <summary>
        /// Default setup: alpha 125, no images and no buttons, so only the tinted fill is shown.
        /// </summary>
        public MyOpaqueLayer()
            : this(125, null, false)
        {

        }
        QQButton nextButton;
        QQButton skipButton;
        PictureBox pictureBox_Loading;
        /// <summary>
        /// Position in listimage of the image now shown; it starts at 0 and only moves forward.
        /// </summary>
        int imageIndex = 0;
        /// <summary>
        /// Holds the same list object the caller passed, not a copy, so later changes to that list
        /// affect what next-clicks show.
        /// </summary>
        List<Image> listimage = null;
        private System.ComponentModel.Container components = new System.ComponentModel.Container();
        /// <summary>
        /// 显示透明背景的Control
        /// </summary>
        /// <param name="alpha">透明度,默认125</param>
        public MyOpaqueLayer(int alpha, List<Image> list_image, bool showbutton)
        {
            // With Opaque set, the framework skips background painting, leaving OnPaint's alpha
            // fill as the only drawing over what lies underneath.
            this.SetStyle(ControlStyles.Opaque, true);
            this.CreateControl();

            listimage = list_image;
            imageIndex = 0;
            // A null or empty list leaves the picture box with no image and its default size.
            bool hasImage = listimage != null && listimage.Count > 0;

            _alpha = alpha;
            pictureBox_Loading = new PictureBox();
            pictureBox_Loading.BackColor = System.Drawing.Color.Transparent;
            if (hasImage)
                pictureBox_Loading.Image = listimage[imageIndex];
            pictureBox_Loading.Name = "pictureBox_Loading";
            if (hasImage)
                pictureBox_Loading.Size = new System.Drawing.Size(listimage[imageIndex].Width, listimage[imageIndex].Height);
            pictureBox_Loading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;

            // The position is computed once, from the size at construction time; Anchor None then
            // keeps it in the same relative spot as the layer is resized.
            pictureBox_Loading.Location = new Point(this.Location.X + (this.Width - pictureBox_Loading.Width) / 2, this.Location.Y + (this.Height - pictureBox_Loading.Height) / 2);
            pictureBox_Loading.Anchor = AnchorStyles.None;


            this.Controls.Add(pictureBox_Loading);
            // Both buttons share the same skin images and font, and differ only in text, vertical
            // position (0 and 60) and click handler.
            if (showbutton)
            {
                nextButton = new QQButton();
                nextButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
                nextButton.BackColor = System.Drawing.Color.Transparent;
                nextButton.DownImage = AssemblyHelper.GetImage("QQ.Button.down.png");
                nextButton.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
                nextButton.Image = AssemblyHelper.GetImage("QQ.Button.normal.png");
                nextButton.IsShowBorder = true;
                nextButton.Location = new System.Drawing.Point(266, 398);
                nextButton.MoveImage = AssemblyHelper.GetImage("QQ.Button.focus.png");
                nextButton.Name = "qqButton1";
                nextButton.NormalImage = AssemblyHelper.GetImage("QQ.Button.normal.png");
                nextButton.Size = new System.Drawing.Size(126, 38);
                nextButton.TabIndex = 0;
                nextButton.Location = new Point(0, 0);
                nextButton.Text = "下一步";
                nextButton.UseVisualStyleBackColor = false;


                this.Controls.Add(nextButton);
                nextButton.Click += new EventHandler(nextButton_Click);


                skipButton = new QQButton();
                skipButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
                skipButton.BackColor = System.Drawing.Color.Transparent;
                skipButton.DownImage = AssemblyHelper.GetImage("QQ.Button.down.png");
                skipButton.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
                skipButton.Image = AssemblyHelper.GetImage("QQ.Button.normal.png");
                skipButton.IsShowBorder = true;
                skipButton.Location = new System.Drawing.Point(266, 398);
                skipButton.MoveImage = AssemblyHelper.GetImage("QQ.Button.focus.png");
                skipButton.Name = "qqButton1";
                skipButton.NormalImage = AssemblyHelper.GetImage("QQ.Button.normal.png");
                skipButton.Size = new System.Drawing.Size(126, 38);
                skipButton.TabIndex = 0;
                skipButton.Location = new Point(0, 60);
                skipButton.Text = "跳 过";
                skipButton.UseVisualStyleBackColor = false;
                this.Controls.Add(skipButton);

                skipButton.Click += new EventHandler(skipButton_Click);
            }
        }
        /// <summary>
        /// Disposes the component container, then the base class, which also disposes the child
        /// controls added in the constructor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region override
        /// <summary>
        /// The fill colour is always SystemColors.ActiveCaptionText, reset on every paint. With
        /// TransparentBG the alpha is applied: the default 125 gives about 49% opacity (125/255).
        /// Otherwise the fill is fully opaque. Alpha must lie in 0..255 or Color.FromArgb throws
        /// here.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            BackColor = SystemColors.ActiveCaptionText;
            float x, y;
            Pen penShadow;
            SolidBrush brushFill;
            if (_transparentBG)
            {
                Color clr = Color.FromArgb(_alpha, this.BackColor);
                penShadow = new Pen(clr, 0);
                brushFill = new SolidBrush(clr);
            }
            else
            {
                penShadow = new Pen(this.BackColor, 0);
                brushFill = new SolidBrush(this.BackColor);
            }
            base.OnPaint(e);
            x = Size.Width;
            y = Size.Height;
            // The pen and brush are created for each paint and disposed at the end of it.
            e.Graphics.DrawRectangle(penShadow, 0, 0, x, y);
            e.Graphics.FillRectangle(brushFill, 0, 0, x, y);
            penShadow.Dispose();
            brushFill.Dispose();
        }

        /// <summary>
        /// Adds 0x20, the Win32 WS_EX_TRANSPARENT extended style. It is read when the window handle
        /// is created, so windows underneath paint first and show through the alpha fill.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x00000020;
                return cp;
            }
        }
        #endregion

        #region properties
        /// <summary>
        /// 获取或设置是否使用透明
        /// </summary>
        [System.ComponentModel.Category("MyOpaqueLayer"), System.ComponentModel.Description("是否使用透明,默认为True")]
        public bool TransparentBG
        {
            get
            {
                return _transparentBG;
            }
            // Invalidating makes the next paint pick up the new setting straight away.
            set
            {
                _transparentBG = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置透明度
        /// </summary>
        [System.ComponentModel.Category("MyOpaqueLayer"), System.ComponentModel.Description("设置透明度")]
        public int Alpha
        {
            get
            {
                return _alpha;
            }
            // The value is stored as given; one outside 0..255 only fails at the next paint, when
            // Color.FromArgb throws.
            set
            {
                _alpha = value;
                Invalidate();
            }
        }

        #region Field


        private bool _transparentBG = true;
        private int _alpha = 125;
        #endregion
        #endregion



        /// <summary>
        /// Wired up only when showbutton is true.
        /// </summary>
        private void nextButton_Click(object sender, EventArgs e)
        {
            // The index stops at the last image. With 3 images, imageIndex goes 0, 1, 2 and further
            // clicks do nothing.
            if (listimage == null || imageIndex >= listimage.Count - 1)
                return;
            imageIndex++;
            this.pictureBox_Loading.Image = listimage[imageIndex];
        }

        /// <summary>
        /// Only hides the layer; the control and its images stay alive and can be shown again by
        /// setting Visible.
        /// </summary>
        private void skipButton_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }
    }
}
