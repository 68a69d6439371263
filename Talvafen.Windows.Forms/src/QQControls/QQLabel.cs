/*
 * A Label with AutoSize off that resets its own height each time Text is set. It estimates the
 * line count from the measured text width and keeps the height at least 66 pixels.
 */
using System;
using System.Windows.Forms;

namespace Talvafen.Windows.Forms.QQControls
{
  public  class QQLabel : Label
    {
      public QQLabel()
      {
          InitializeComponent();
          this.AutoSize = false;
      }
      [System.ComponentModel.DefaultValue("QQLabel")]
      public override string Text
      {
          get
          {
              return base.Text;
          }
          set
          {
              base.Text = value;
              int height = MeasureTextHeight(value);
              this.Height = height >= 66 ? height : 66;
          }
      }
      private int MeasureTextHeight(string str)
      {
          int measureWidth;
          using (System.Drawing.Graphics g = this.CreateGraphics())
          {
              measureWidth = Convert.ToInt32(g.MeasureString(str, this.Font).Width);
          }
          int fontHeight = this.Font.Height;
          // Lines are counted as the whole widths the single-line text spans, plus one. For
          // example, Width 200, measured width 450 and font height 20 give (2+1)*20 = 60, which
          // the setter raises to 66. Width must not be 0 when Text is set.
          return (measureWidth / this.Width + 1) * fontHeight;

      }

      private System.ComponentModel.IContainer components;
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
