/*
 * Runs a sample window on Frm_Base with a tab, a label and a skinned QQButton; clicking the button
 * opens a Frm_msg box and writes its answer into the label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Talvafen.Windows.Forms;
using Talvafen.Windows.Forms.QQControls;
using Talvafen.Windows.Resource;

namespace Example
{
    class MainForm : Frm_Base
    {
        QQLabel answer = new QQLabel { Location = new Point(20, 80), Width = 300, Text = "" };

        public MainForm()
        {
            Text = "Talvafen example";
            Controls.Add(new TabButton { Text = "Tab", Location = new Point(20, 40) });
            Controls.Add(answer);
            QQButton ask = new QQButton
            {
                Text = "Ask", Location = new Point(140, 40), IsShowBorder = true,
                NormalImage = AssemblyHelper.GetImage("QQ.Button.normal.png"),
                MoveImage = AssemblyHelper.GetImage("QQ.Button.focus.png"),
                DownImage = AssemblyHelper.GetImage("QQ.Button.down.png"),
            };
            // With mode 2 the tests expect true from the confirm button and false from cancel; the
            // bool is appended as text.
            ask.Click += (s, e) => answer.Text = "Answer: " + Frm_msg.show("Question", "Do you confirm?", 2);
            Controls.Add(ask);
        }
    }

    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
