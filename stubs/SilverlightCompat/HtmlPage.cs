// Stand-in for Silverlight's System.Windows.Browser.HtmlPage: the script bridge to the host web
// page. The module runs out of the browser here, so there is no page and, as in Silverlight
// without HTML access, Invoke throws.
using System;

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
            throw new InvalidOperationException("No host page: the script function '" + name + "' cannot be invoked out of the browser.");
        }
    }
}
