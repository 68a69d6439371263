/*
 * A flat, borderless button used as a tab with two looks. It is highlighted (MenuHighlight
 * background, white text) when activity is true, and plain ButtonFace with black text otherwise.
 * Hovering lightens the background only while the button is inactive, and releasing the mouse over
 * it makes it active.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Talvafen.Windows.Forms.QQControls
{
  public  class TabButton:Button
    {
        /// <summary>
        /// Backing flag for activity; writing this field directly changes the state without
        /// recolouring the button.
        /// </summary>
        public bool click;
        [System.ComponentModel.Description("标识这个按钮是否处于激活状态！")]
        public bool activity
        {
            set
            {
                click = value;
                if (value)
                {
                    BackColor = System.Drawing.SystemColors.MenuHighlight;
                    ForeColor = Color.White;
                }
                else
                {
                    BackColor =System.Drawing.SystemColors.ButtonFace;
                    ForeColor = Color.Black;
                }
            }
            get
            {
                return click;
            }
        }
      private System.ComponentModel.IContainer components;
      public TabButton()
      {
          InitializeComponent();
          BackColor = System.Drawing.SystemColors.ButtonFace;
          this.FlatAppearance.BorderSize=0;
          this.FlatStyle = FlatStyle.Flat;

      }
      protected override void OnMouseEnter(EventArgs e)
      {
          base.OnMouseEnter(e);
          // Active buttons keep their highlight while the pointer moves over and off them.
          if (!click)
              BackColor = System.Drawing.SystemColors.ControlLight;
      }
      protected override void OnMouseLeave(EventArgs e)
      {
          base.OnMouseLeave(e);
          if (!click)
              BackColor = System.Drawing.SystemColors.ButtonFace;
      }
      protected override void OnMouseDown(MouseEventArgs mevent)
      {
          base.OnMouseDown(mevent);
      }

      protected override void OnMouseUp(MouseEventArgs mevent)
      {
          base.OnMouseUp(mevent);
          // A clicked tab stays highlighted; only assigning activity false restores the plain
          // look.
          this.activity =true;
      }


      protected override void Dispose(bool disposing)
      {
          if (disposing && (components != null))
          {
              components.Dispose();
          }
          base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
          components = new System.ComponentModel.Container();
      }
    }
}
