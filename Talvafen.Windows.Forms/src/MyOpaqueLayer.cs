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
        /// Defaults to alpha 125, with no guide images and no buttons.
        /// </summary>
        public MyOpaqueLayer()
            : this(125, null, false)
        {

        }
        QQButton qqButton1;
        QQButton qqButton2;
        PictureBox pictureBox_Loading;
        int shumu = 0;
        List<Image> listimage = null;
        private System.ComponentModel.Container components = new System.ComponentModel.Container();
        /// <summary>
        /// 显示透明背景的Control
        /// </summary>
        /// <param name="Alpha">透明度,默认125</param>
        public MyOpaqueLayer(int Alpha, List<Image> list_image, bool showbutton)
        {
            // With Opaque set, Windows Forms skips painting the background, so the alpha fill in
            // OnPaint is the only background drawn.
            this.SetStyle(ControlStyles.Opaque, true);
            this.CreateControl();

            listimage = list_image;
            shumu = 0;
            // A null or empty list leaves the picture box with no image and its default size. The
            // next-button handler also checks for null, so clicks are still harmless.
            bool hasImage = listimage != null && listimage.Count > 0;

            _alpha = Alpha;
            pictureBox_Loading = new PictureBox();
            pictureBox_Loading.BackColor = System.Drawing.Color.Transparent;
            if (hasImage)
                pictureBox_Loading.Image = listimage[shumu];
            pictureBox_Loading.Name = "pictureBox_Loading";
            if (hasImage)
                pictureBox_Loading.Size = new System.Drawing.Size(listimage[shumu].Width, listimage[shumu].Height);
            pictureBox_Loading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;

            // This runs before the layer is sized, so it uses the default 150x150 UserControl
            // size. For example, a 100-wide image gives X = 0 + (150 - 100) / 2 = 25.
            Point location = new Point(this.Location.X + (this.Width - pictureBox_Loading.Width) / 2, this.Location.Y + (this.Height - pictureBox_Loading.Height) / 2);
            pictureBox_Loading.Location = location;
            // With no anchors, the picture keeps its relative position as the layer is resized.
            pictureBox_Loading.Anchor = AnchorStyles.None;


            this.Controls.Add(pictureBox_Loading);
            // Without buttons, nothing here advances the images or hides the layer.
            if (showbutton)
            {
                qqButton1 = new QQButton();
                qqButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
                qqButton1.BackColor = System.Drawing.Color.Transparent;
                qqButton1.DownImage = AssemblyHelper.GetImage("QQ.Button.down.png");
                qqButton1.Font = new System.Drawing.Font("微软雅黑", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                qqButton1.Image = AssemblyHelper.GetImage("QQ.Button.normal.png");
                qqButton1.IsShowBorder = true;
                qqButton1.Location = new System.Drawing.Point(266, 398);
                qqButton1.MoveImage = AssemblyHelper.GetImage("QQ.Button.focus.png");
                qqButton1.Name = "qqButton1";
                qqButton1.NormalImage = AssemblyHelper.GetImage("QQ.Button.normal.png");
                qqButton1.Size = new System.Drawing.Size(126, 38);
                qqButton1.TabIndex = 0;
                qqButton1.Location = new Point(0, 0);
                qqButton1.Text = "下一步";
                qqButton1.UseVisualStyleBackColor = false;


                this.Controls.Add(qqButton1);
                qqButton1.Click += new EventHandler(qqButton1_Click);


                qqButton2 = new QQButton();
                qqButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
                qqButton2.BackColor = System.Drawing.Color.Transparent;
                qqButton2.DownImage = AssemblyHelper.GetImage("QQ.Button.down.png");
                qqButton2.Font = new System.Drawing.Font("微软雅黑", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                qqButton2.Image = AssemblyHelper.GetImage("QQ.Button.normal.png");
                qqButton2.IsShowBorder = true;
                qqButton2.Location = new System.Drawing.Point(266, 398);
                qqButton2.MoveImage = AssemblyHelper.GetImage("QQ.Button.focus.png");
                qqButton2.Name = "qqButton1";
                qqButton2.NormalImage = AssemblyHelper.GetImage("QQ.Button.normal.png");
                qqButton2.Size = new System.Drawing.Size(126, 38);
                qqButton2.TabIndex = 0;
                qqButton2.Location = new Point(0, 60);
                qqButton2.Text = "跳 过";
                qqButton2.UseVisualStyleBackColor = false;
                this.Controls.Add(qqButton2);

                qqButton2.Click += new EventHandler(qqButton2_Click);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region override
        protected override void OnPaint(PaintEventArgs e)
        {
            // This is forced on every paint, so a BackColor set by callers is replaced before the
            // fill is drawn.
            BackColor = SystemColors.ActiveCaptionText;
            float x, y;
            Pen penShadow;
            SolidBrush brushFill;
            if (_transparentBG)
            {
                // Color.FromArgb throws for an alpha outside 0–255. The Alpha setter does not
                // limit the value, so an out-of-range value fails here at paint time.
                Color clr = Color.FromArgb(_alpha, this.BackColor);
                penShadow = new Pen(clr, 0);
                brushFill = new SolidBrush(clr);
            }
            else
            {
                penShadow = new Pen(this.BackColor, 0);
                brushFill = new SolidBrush(this.BackColor);
            }
            // The base call raises the Paint event before the fill, so anything handlers draw is
            // covered by the rectangle below.
            base.OnPaint(e);
            x = Size.Width;
            y = Size.Height;
            e.Graphics.DrawRectangle(penShadow, 0, 0, x, y);
            e.Graphics.FillRectangle(brushFill, 0, 0, x, y);
            penShadow.Dispose();
            brushFill.Dispose();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // CreateParams is only read when the handle is created, so the extended style
                // applies from creation onward.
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
            set
            {
                _transparentBG = value;
                // Repaint so the change shows at once.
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
            set
            {
                _alpha = value;
                // Repaint so the new alpha is drawn at once.
                Invalidate();
            }
        }

        #region Field


        private bool _transparentBG = true;
        private int _alpha = 125;
        #endregion
        #endregion



        private void qqButton1_Click(object sender, EventArgs e)
        {
            // The index stops at the last image. With 3 images, shumu goes 0, 1, 2 and further
            // clicks do nothing.
            if (listimage == null || shumu >= listimage.Count - 1)
                return;
            shumu++;
            this.pictureBox_Loading.Image = listimage[shumu];
        }

        private void qqButton2_Click(object sender, EventArgs e)
        {
            // The layer is only hidden, not removed or disposed.
            this.Visible = false;
        }
    }
}
