// Stand-in for Silverlight's System.Windows.Browser.HtmlPage: the script bridge to the host web
// page. The module runs out of the browser here, so there is no page to run the script function
// in: Invoke does what the page's functions do with their first argument, the address of a page
// (OpenHTMLCharts, InvokeWorldIndices), and opens it in the browser.
using System;
using System.Diagnostics;

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        private static readonly HtmlWindow _window = new HtmlWindow();

        public static HtmlWindow Window
        {
            get { return _window; }
        }
    }

    public sealed class HtmlWindow
    {
        internal HtmlWindow()
        {
        }

        public object Invoke(string name, params object[] args)
        {
            Process.Start(new ProcessStartInfo(Convert.ToString(args[0])) { UseShellExecute = true });
            return null;
        }
    }
}
