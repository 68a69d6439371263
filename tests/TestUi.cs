/*
 * Lets tests act on Windows Forms controls without real input: reflection calls protected handlers
 * and reads hidden properties, a timer acts on a modal Frm_msg while it is open, and Paint renders
 * a control into a new bitmap.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Talvafen.Windows.Forms;

namespace Talvafen.Tests
{
    /// <summary>
    /// Drives controls as a user would: their protected handlers, a modal box from a timer, and painting into a bitmap.
    /// </summary>
    static class TestUi
    {
        public static void On(Control control, string handler, EventArgs e)
        {
            // Finds the handler by name and by the exact runtime type of e, so a MouseEventArgs
            // selects the overload taking MouseEventArgs; Invoke runs the control's override.
            control.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        public static MouseEventArgs Mouse(MouseButtons button, Point point)
        {
            return new MouseEventArgs(button, 1, point.X, point.Y, 0);
        }

        public static T Get<T>(object target, string property)
        {
            // Public or non-public, so protected properties such as CloseRect can be read.
            return (T)target.GetType().GetProperty(property, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static Button Find(Control parent, string name)
        {
            return (Button)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Calls show, and hands the box to act once it is open.
        /// </summary>
        public static T WhileShown<T>(Func<T> show, Action<Frm_msg> act)
        {
            // A Windows Forms timer ticks on this thread only while messages are pumped, so act
            // runs while show is waiting on its box.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    Frm_msg box = Application.OpenForms.OfType<Frm_msg>().FirstOrDefault(f => f.Visible);
                    if (box != null)
                    {
                        // Stopped before act, so later ticks cannot act on the same box again.
                        timer.Stop();
                        act(box);
                    }
                };
                timer.Start();
                // Returns show's result after the box closes; the timer is disposed either way.
                return show();
            }
        }

        public static Bitmap Paint(Control control, Color background)
        {
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(background);
                // OnPaint draws straight onto the bitmap's Graphics; the caller owns and must
                // dispose the returned bitmap.
                On(control, "OnPaint", new PaintEventArgs(g, control.ClientRectangle));
            }
            return bitmap;
        }
    }
}
