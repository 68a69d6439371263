/*
 * Checks Frm_msg.show by driving the modal box through WhileShown: which named buttons each mode
 * shows, what each click returns, the caption and body text, and a requested size. Test
 * parallelization is off for the whole assembly, so only one test at a time has a visible Frm_msg
 * for WhileShown to find.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Talvafen.Windows.Forms;
using Xunit;
using static Talvafen.Tests.TestUi;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Talvafen.Tests
{
    public class MsgBoxTests
    {
        /// <summary>
        /// Lists the visible button names in a fixed order; Find throws unless each of the six
        /// names matches exactly one control.
        /// </summary>
        static string[] VisibleButtons(Frm_msg box)
        {
            return new[] { "bt", "bt_cancel", "bt_close", "bt_queren", "bt_shiyong", "bt_zhuce" }.Where(n => Find(box, n).Visible).ToArray();
        }

        [Fact]
        public void ShowAnswersByModeAndButton()
        {
            string text = null, caption = null;
            Assert.True(WhileShown(() => Frm_msg.show("Cap", "Body", 2), box =>
            {
                caption = box.Text;
                text = box.Controls.Find("label1", false).Single().Text;
                // Mode 2 shows only cancel and confirm, and confirm answers true.
                Assert.Equal(new[] { "bt_cancel", "bt_queren" }, VisibleButtons(box));
                Find(box, "bt_queren").PerformClick();
            }));
            Assert.Equal("Cap", caption);
            Assert.Equal("Body", text);
            // Cancel answers false.
            Assert.False(WhileShown(() => Frm_msg.show("Cap", "Body", 2), box => Find(box, "bt_cancel").PerformClick()));
            foreach (int mode in new[] { 1, 7 })
            {
                // Modes 1 and 7 show only bt; the hidden bt_queren is clicked first, and the
                // answer must still be false.
                Assert.False(WhileShown(() => Frm_msg.show("", "Body", mode), box =>
                {
                    caption = box.Text;
                    Assert.Equal(new[] { "bt" }, VisibleButtons(box));
                    Find(box, "bt_queren").PerformClick();
                    Find(box, "bt").PerformClick();
                }));
                // An empty caption must leave the title that a new Frm_msg has.
                Assert.Equal(new Frm_msg().Text, caption);
            }
        }

        [Fact]
        public void TrialReminderTellsWhichButton()
        {
            // The overload without arguments answers 1, 2 and 3 for bt_zhuce, bt_shiyong and
            // bt_close; a left click in the close rectangle also answers 3.
            Assert.Equal(1, WhileShown(() => Frm_msg.show(), box => Find(box, "bt_zhuce").PerformClick()));
            Assert.Equal(2, WhileShown(() => Frm_msg.show(), box => Find(box, "bt_shiyong").PerformClick()));
            Assert.Equal(3, WhileShown(() => Frm_msg.show(), box => Find(box, "bt_close").PerformClick()));
            Assert.Equal(3, WhileShown(() => Frm_msg.show(), box =>
            {
                Point close = Get<Rectangle>(box, "CloseRect").Location + new Size(10, 10);
                On(box, "OnMouseDown", Mouse(MouseButtons.Left, close));
                On(box, "OnMouseUp", Mouse(MouseButtons.Left, close));
            }));
        }

        [Fact]
        public void ShowWithSizeShowsThatSize()
        {
            Size shown = Size.Empty;
            // The sized overload returns nothing, so the lambda returns 0 to fit Func<T>.
            WhileShown(() => { Frm_msg.show("Cap", "Body", 1, new Size(500, 220)); return 0; }, box =>
            {
                shown = box.Size;
                box.Close();
            });
            Assert.Equal(new Size(500, 220), shown);
        }
    }
}
