/*
 * Wraps a WebBrowser's page so callers can fetch one fixed-named element from it.
 */
using System.Windows.Forms;

namespace Talvafen.Windows.Win32
{
    public class HtmlControl
    {
        public HtmlDocument htmlDoc = null;

        public HtmlElement input
        {
            get
            {
                return htmlDoc.All[htmlName_submit];
            }
        }

        public static string htmlName_submit
        {
            get
            {
                return "ansInput";
            }
        }

        public HtmlControl(WebBrowser webBrowser)
        {
            // The document is read once here, so input searches this document and not pages loaded
            // later.
            this.htmlDoc = webBrowser.Document;
        }
    }

}
