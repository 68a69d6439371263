/*
 * A modal message box with three button layouts, and a splash window with a progress bar. Each
 * static show overload builds a fresh Frm_msg, reveals the buttons for the requested mode, fills
 * in the caption and label, and blocks in ShowDialog. The click handlers record the choice in flag
 * or marker and close the form held in the static field. The show call then reads that value back
 * from the same instance. Frm_pro draws a zoomed background image and lets callers advance its bar
 * step by step.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Talvafen.Windows.Resource;

using Talvafen.Windows.Helper;
namespace Talvafen.Windows.Forms
{
    /// <summary>
    /// 会话顶部消息框
    /// </summary>
    public class Frm_msg : QQForm
    {
        /// <summary>
        /// Holds the box currently being shown; the click handlers close this instance, so each
        /// show call replaces it before wiring up its buttons.
        /// </summary>
        private static Frm_msg frmmsg;
        #region 实现了提示标签的背景图片 替换
        //标签html串
        private string _notifyText = string.Empty;

        /// <summary>
        /// Set to true by the confirm button and to false by cancel. The first show overload reads
        /// it once ShowDialog returns.
        /// </summary>
        public bool flag;
        /// <summary>
        /// 标记是点击哪一个按钮
        /// </summary>
        public int marker = 3;//1现在注册 2继续试用 3关闭
        #endregion

        /// <summary>
        /// Loaded once per instance, when the field is initialized. OnPaintBackground cuts every
        /// border and center piece from this one image.
        /// </summary>
        Image _backImage = AssemblyHelper.GetImage("QQ.SkinMgr.all_inside02_bkg.png");

        #region 构造函数
        public Frm_msg()
        {
            InitializeComponent();
            // Keeps the modal box from adding a second taskbar entry next to its owner.
            this.ShowInTaskbar = false;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 显示的标签html串
        /// </summary>
        public string NotifyText
        {
            get
            {
                return _notifyText;
            }
            set
            {
                // The label updates at once, so this may be set before ShowDialog.
                _notifyText = value;
                //在这里应该赋给Label
                label1.Text = _notifyText;
            }
        }
        #endregion

        #region 方法

        #region show重载

        /// <summary>
        /// Shows a modal box and returns true only when the confirm button of mode 2 is clicked;
        /// the OK button, cancel and the title-bar close all leave flag at its default false.
        /// </summary>
        public static bool show(string caption, string text, int biaoshi)
        {

            try
            {
                // A fresh form every call resets flag, marker and button visibility, which the
                // designer leaves hidden.
                if (frmmsg == null)
                {
                    frmmsg = new Frm_msg();

                }
                else
                {
                    // The box from the previous call is disposed before it is replaced, so the
                    // static field only ever points at a live form.
                    frmmsg.Dispose();
                    frmmsg = null;
                    frmmsg = new Frm_msg();
                }

                // 1 = single OK, 2 = confirm/cancel, 3 = register/keep trial/close; any other
                // value falls back to the single OK button.
                switch (biaoshi)
                {
                    case 1:
                        frmmsg.bt.Visible = true;
                        break;
                    case 2:
                        frmmsg.bt_cancel.Visible = true;
                        frmmsg.bt_queren.Visible = true;
                        break;
                    case 3:
                        frmmsg.bt_zhuce.Visible = true;
                        frmmsg.bt_shiyong.Visible = true;
                        frmmsg.bt_close.Visible = true;
                        break;
                    default:
                        frmmsg.bt.Visible = true;
                        break;
                }


                // An empty caption or text keeps the form's existing title or label text.
                if (!string.IsNullOrEmpty(caption))
                {
                    frmmsg.Text = caption;
                }

                if (!string.IsNullOrEmpty(text))
                {
                    frmmsg.NotifyText = text;
                }

                // Closing a modal form hides it without disposing it, so flag can still be read
                // here. The instance is disposed by the next show call instead.
                frmmsg.ShowDialog();
                return frmmsg.flag;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Trial reminder with the three register buttons; returns marker, which stays 3 if the
        /// window is closed without clicking a button.
        /// </summary>
        public static int show()
        {

            try
            {
                if (frmmsg == null)
                {
                    frmmsg = new Frm_msg();

                }
                else
                {
                    frmmsg.Dispose();
                    frmmsg = null;
                    frmmsg = new Frm_msg();
                }

                // These are the same three buttons as mode 3 of the other overloads, with a fixed
                // title and message.
                frmmsg.bt_zhuce.Visible = true;
                frmmsg.bt_shiyong.Visible = true;
                frmmsg.bt_close.Visible = true;

                frmmsg.Text = "请您注册软件!";
                frmmsg.NotifyText= "温馨提示：您目前使用的是试用版产品，部分功能及题库受到限制，如需使用全部功能及题库，请注册正式版产品。" ;

                frmmsg.ShowDialog();
                // Reads 1, 2 or 3 depending on the button clicked, or the default 3 if none was.
                return frmmsg.marker;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Like the first overload, but sets the size before showing and reports no choice.
        /// </summary>
        public static void show(string caption, string text, int biaoshi, Size size)
        {

            try
            {
                if (frmmsg == null)
                {
                    frmmsg = new Frm_msg();

                }
                else
                {
                    frmmsg.Dispose();
                    frmmsg = null;
                    frmmsg = new Frm_msg();
                }

                switch (biaoshi)
                {
                    case 1:
                        frmmsg.bt.Visible = true;
                        break;
                    case 2:
                        frmmsg.bt_cancel.Visible = true;
                        frmmsg.bt_queren.Visible = true;
                        break;
                    case 3:
                        frmmsg.bt_zhuce.Visible = true;
                        frmmsg.bt_shiyong.Visible = true;
                        frmmsg.bt_close.Visible = true;
                        break;
                    default:
                        frmmsg.bt.Visible = true;
                        break;
                }

                if (!string.IsNullOrEmpty(caption))
                {
                    frmmsg.Text = caption;
                }

                if (!string.IsNullOrEmpty(text))
                {
                    frmmsg.NotifyText = text;
                }
                // The buttons are anchored only to the bottom of the bottom-docked panel, so they
                // keep their relative horizontal place and follow the new height.
                frmmsg.Size = size;
                frmmsg.ShowDialog();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #endregion

        #region 重写base方法





        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // Skipped at design time so the designer surface is not made topmost or recolored.
            if (!DesignMode)
            {
                // Keeps the box above other windows while it waits for a click.
                TopMost = true;
                TopLevel = true;
                ShowIcon=false ;
                ForeColor = Color.White;
                this.SysButton = ESysButton.Close; 
                this.BackColor = Color.FromArgb(0, 122, 204); 
            }
        }

        /// <summary>
        /// Draws the skin image as a nine-part frame: 5-pixel corners and edge strips around a
        /// stretched center, so the border keeps its thickness at any size. At a width of 420 the
        /// top strip runs from x = 5 over 410 pixels.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            Graphics g = e.Graphics;

            // The top-left 5x5 corner. The next eight calls draw the remaining corners and edges,
            // and the last call fills the center.
            DrawHelper.DrawImage(g, this._backImage, 0, 0, 5, 5, 5, 5, 10, 10);
            DrawHelper.DrawImage(g, this._backImage, 0, 5, 5, this.Height - 10, 5, 10, 10, this._backImage.Height - 20);
            DrawHelper.DrawImage(g, this._backImage, 0, this.Height - 5, 5, 5, 5, this._backImage.Height - 10, 5, 5);
            DrawHelper.DrawImage(g, this._backImage, this.Width - 5, 0, 5, 5, this._backImage.Width - 10, 5, 5, 5);
            DrawHelper.DrawImage(g, this._backImage, this.Width - 5, 5, 5, this.Height - 10, this._backImage.Width - 10, 10, 5, this._backImage.Height - 20);
            DrawHelper.DrawImage(g, this._backImage, this.Width - 5, this.Height - 5, 5, 5, this._backImage.Width - 10, this._backImage.Height - 10, 5, 5);
            DrawHelper.DrawImage(g, this._backImage, 5, 0, this.Width - 10, 5, 10, 5, this._backImage.Width - 20, 5);
            DrawHelper.DrawImage(g, this._backImage, 5, this.Height - 5, this.Width - 10, 5, 10, this._backImage.Height - 10, this._backImage.Width - 20, 5);
            // The center fills everything inside the 5-pixel frame. With a form of 420 by 160 it
            // covers 410 by 150 pixels, starting at (5, 5).
            DrawHelper.DrawImage(g, this._backImage, 5, 5, this.Width - 10, this.Height - 10, 10, 10, this._backImage.Width - 20, this._backImage.Height - 20);
        }
        #endregion

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_msg));
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bt_close = new Talvafen.Windows.Forms.QQButton();
            this.bt_shiyong = new Talvafen.Windows.Forms.QQButton();
            this.bt_zhuce = new Talvafen.Windows.Forms.QQButton();
            this.bt = new Talvafen.Windows.Forms.QQButton();
            this.bt_queren = new Talvafen.Windows.Forms.QQButton();
            this.bt_cancel = new Talvafen.Windows.Forms.QQButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(3, 26);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(24, 24, 24, 0);
            this.label1.Size = new System.Drawing.Size(414, 88);
            this.label1.TabIndex = 0;
            this.label1.Text = "温馨提示：您目前使用的是试用版产品，部分功能及题库受到限制，如需使用全部功能及题库，请注册正式版产品。";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.bt_close);
            this.panel1.Controls.Add(this.bt_shiyong);
            this.panel1.Controls.Add(this.bt_zhuce);
            this.panel1.Controls.Add(this.bt);
            this.panel1.Controls.Add(this.bt_queren);
            this.panel1.Controls.Add(this.bt_cancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 114);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(414, 43);
            this.panel1.TabIndex = 1;
            // 
            // bt_close
            // 
            this.bt_close.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.bt_close.BackColor = System.Drawing.Color.Transparent;
            this.bt_close.DownImage = ((System.Drawing.Image)(resources.GetObject("bt_close.DownImage")));
            this.bt_close.ForeColor = System.Drawing.Color.Black;
            this.bt_close.Image = null;
            this.bt_close.IsShowBorder = true;
            this.bt_close.Location = new System.Drawing.Point(259, 4);
            this.bt_close.MoveImage = ((System.Drawing.Image)(resources.GetObject("bt_close.MoveImage")));
            this.bt_close.Name = "bt_close";
            this.bt_close.NormalImage = ((System.Drawing.Image)(resources.GetObject("bt_close.NormalImage")));
            this.bt_close.Size = new System.Drawing.Size(92, 34);
            this.bt_close.TabIndex = 12;
            this.bt_close.Text = "关闭";
            this.bt_close.UseVisualStyleBackColor = false;
            this.bt_close.Visible = false;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // bt_shiyong
            // 
            this.bt_shiyong.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.bt_shiyong.BackColor = System.Drawing.Color.Transparent;
            this.bt_shiyong.DownImage = ((System.Drawing.Image)(resources.GetObject("bt_shiyong.DownImage")));
            this.bt_shiyong.ForeColor = System.Drawing.Color.Black;
            this.bt_shiyong.Image = null;
            this.bt_shiyong.IsShowBorder = true;
            this.bt_shiyong.Location = new System.Drawing.Point(161, 4);
            this.bt_shiyong.MoveImage = ((System.Drawing.Image)(resources.GetObject("bt_shiyong.MoveImage")));
            this.bt_shiyong.Name = "bt_shiyong";
            this.bt_shiyong.NormalImage = ((System.Drawing.Image)(resources.GetObject("bt_shiyong.NormalImage")));
            this.bt_shiyong.Size = new System.Drawing.Size(92, 34);
            this.bt_shiyong.TabIndex = 11;
            this.bt_shiyong.Text = "继续试用";
            this.bt_shiyong.UseVisualStyleBackColor = false;
            this.bt_shiyong.Visible = false;
            this.bt_shiyong.Click += new System.EventHandler(this.bt_shiyong_Click);
            // 
            // bt_zhuce
            // 
            this.bt_zhuce.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.bt_zhuce.BackColor = System.Drawing.Color.Transparent;
            this.bt_zhuce.DownImage = ((System.Drawing.Image)(resources.GetObject("bt_zhuce.DownImage")));
            this.bt_zhuce.ForeColor = System.Drawing.Color.Black;
            this.bt_zhuce.Image = null;
            this.bt_zhuce.IsShowBorder = true;
            this.bt_zhuce.Location = new System.Drawing.Point(63, 4);
            this.bt_zhuce.MoveImage = ((System.Drawing.Image)(resources.GetObject("bt_zhuce.MoveImage")));
            this.bt_zhuce.Name = "bt_zhuce";
            this.bt_zhuce.NormalImage = ((System.Drawing.Image)(resources.GetObject("bt_zhuce.NormalImage")));
            this.bt_zhuce.Size = new System.Drawing.Size(92, 34);
            this.bt_zhuce.TabIndex = 10;
            this.bt_zhuce.Text = "现在注册";
            this.bt_zhuce.UseVisualStyleBackColor = false;
            this.bt_zhuce.Visible = false;
            this.bt_zhuce.Click += new System.EventHandler(this.bt_zhuce_Click);
            // 
            // bt
            // 
            this.bt.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.bt.BackColor = System.Drawing.Color.Transparent;
            this.bt.DownImage = ((System.Drawing.Image)(resources.GetObject("bt.DownImage")));
            this.bt.ForeColor = System.Drawing.Color.Black;
            this.bt.Image = null;
            this.bt.IsShowBorder = true;
            this.bt.Location = new System.Drawing.Point(161, 4);
            this.bt.MoveImage = ((System.Drawing.Image)(resources.GetObject("bt.MoveImage")));
            this.bt.Name = "bt";
            this.bt.NormalImage = ((System.Drawing.Image)(resources.GetObject("bt.NormalImage")));
            this.bt.Size = new System.Drawing.Size(92, 34);
            this.bt.TabIndex = 9;
            this.bt.Text = "确  认";
            this.bt.UseVisualStyleBackColor = false;
            this.bt.Visible = false;
            this.bt.Click += new System.EventHandler(this.bt_Click);
            // 
            // bt_queren
            // 
            this.bt_queren.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.bt_queren.BackColor = System.Drawing.Color.Transparent;
            this.bt_queren.DownImage = ((System.Drawing.Image)(resources.GetObject("bt_queren.DownImage")));
            this.bt_queren.ForeColor = System.Drawing.Color.Black;
            this.bt_queren.Image = null;
            this.bt_queren.IsShowBorder = true;
            this.bt_queren.Location = new System.Drawing.Point(106, 4);
            this.bt_queren.MoveImage = ((System.Drawing.Image)(resources.GetObject("bt_queren.MoveImage")));
            this.bt_queren.Name = "bt_queren";
            this.bt_queren.NormalImage = ((System.Drawing.Image)(resources.GetObject("bt_queren.NormalImage")));
            this.bt_queren.Size = new System.Drawing.Size(92, 34);
            this.bt_queren.TabIndex = 8;
            this.bt_queren.Text = "确  认";
            this.bt_queren.UseVisualStyleBackColor = false;
            this.bt_queren.Visible = false;
            this.bt_queren.Click += new System.EventHandler(this.bt_queren_Click);
            // 
            // bt_cancel
            // 
            this.bt_cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.bt_cancel.BackColor = System.Drawing.Color.Transparent;
            this.bt_cancel.DownImage = ((System.Drawing.Image)(resources.GetObject("bt_cancel.DownImage")));
            this.bt_cancel.ForeColor = System.Drawing.Color.Black;
            this.bt_cancel.Image = null;
            this.bt_cancel.IsShowBorder = true;
            this.bt_cancel.Location = new System.Drawing.Point(216, 4);
            this.bt_cancel.MoveImage = ((System.Drawing.Image)(resources.GetObject("bt_cancel.MoveImage")));
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.NormalImage = ((System.Drawing.Image)(resources.GetObject("bt_cancel.NormalImage")));
            this.bt_cancel.Size = new System.Drawing.Size(92, 34);
            this.bt_cancel.TabIndex = 7;
            this.bt_cancel.Text = "取  消";
            this.bt_cancel.UseVisualStyleBackColor = false;
            this.bt_cancel.Visible = false;
            this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
            // 
            // Frm_msg
            // 
            this.ClientSize = new System.Drawing.Size(420, 160);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.IsResize = false;
            this.Name = "Frm_msg";
            this.Padding = new System.Windows.Forms.Padding(3, 26, 3, 3);
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_msg_FormClosing);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Makes the first show overload return true. This is the only place flag becomes true.
        /// </summary>
        private void bt_queren_Click(object sender, EventArgs e)
        {
            flag = true;
            // flag is written on this instance, but the static instance is the one closed. The two
            // are the same form whenever the box was opened through show.
            frmmsg.Close();
        }

        private void bt_cancel_Click(object sender, EventArgs e)
        {
            // flag is set to false explicitly, even though a fresh form already starts with false.
            flag = false;
            frmmsg.Close();
        }

        /// <summary>
        /// Leaves flag untouched, so a box in single-button mode always reports false from show.
        /// </summary>
        private void bt_Click(object sender, EventArgs e)
        {
            frmmsg.Close();
        }

        private void bt_zhuce_Click(object sender, EventArgs e)
        {
            // The form drops its topmost and top-level status before closing, as the first step of
            // the register choice.
            TopMost = false;
            TopLevel = false;

            // The parameterless show returns 1 for this button.
            marker = 1;
            frmmsg.Close();
        }

        private void bt_shiyong_Click(object sender, EventArgs e)
        {
            // The parameterless show returns 2 for this button.
            marker = 2;
            frmmsg.Close();
        }

        private void bt_close_Click(object sender, EventArgs e)
        {
            // Uses the same value as the field's default, so this button and the title-bar close
            // give the same result.
            marker = 3;
            frmmsg.Close();
        }

        private void Frm_msg_FormClosing(object sender, FormClosingEventArgs e)
        {
        }



        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private QQButton bt_close;
        private QQButton bt_shiyong;
        private QQButton bt_zhuce;
        private QQButton bt;
        private QQButton bt_queren;
        private QQButton bt_cancel;    



    }

}

namespace Talvafen.Windows.Forms
{
    /// <summary>
    /// A splash form with a progress bar over a zoomed background picture. Callers create it with a
    /// total step count and then feed it increments through shuzhi.
    /// </summary>
    public class Frm_pro:Pro_Base
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ProgressBar progressBar1;

        /// <summary>
        /// Leaves the bar at the ProgressBar default Maximum of 100 and keeps the designer's size
        /// and location.
        /// </summary>
        public Frm_pro()
        {
            InitializeComponent();
           
        }
        /// <summary>
        /// Location and Size are set again after InitializeComponent, because its ClientSize of
        /// 636x358 would replace the size given to the base; StartPosition is Manual, so the
        /// location holds.
        /// </summary>
        public Frm_pro(int num,Point point,Size size)
            :base(point,size)
        {
            InitializeComponent();
            // With num = 10, ten calls of shuzhi(1) fill the bar. A negative num makes ProgressBar
            // throw here.
            progressBar1.Maximum = num;
            Location = point;
            // The bar's Anchor is None, so it keeps its relative center place when the size
            // changes from 636x358.
            Size = size;
        }
        /// <summary>
        /// Advances the bar by a step. A sum above Maximum or below 0 makes ProgressBar throw,
        /// which is caught, so the bar keeps its old value rather than clamping: with Maximum 10
        /// and Value 8, a step of 3 leaves it at 8.
        /// </summary>
        public void shuzhi(int shuzhi)
        {
            try
            {
                // Value is read and written in one step, so the steps add up: with Maximum 10,
                // calls of 4, 4 and 2 leave the bar full.
                progressBar1.Value += shuzhi;
                
            }
            catch (Exception)
            {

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


        /// <summary>
        /// Sets DoubleBuffered and a Zoom background layout, so the picture scales with the form
        /// without flicker while the bar is repainted.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.progressBar1.Location = new System.Drawing.Point(121, 193);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(386, 32);
            this.progressBar1.TabIndex = 0;
            // 
            // Frm_pro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Talvafen.Windows.Forms.Properties.Resources.欢迎界面_看图王;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ClientSize = new System.Drawing.Size(636, 358);
            this.Controls.Add(this.progressBar1);
            this.DoubleBuffered = true;
            this.Name = "Frm_pro";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Frm_pro";
            this.ResumeLayout(false);
        }
    }
}
