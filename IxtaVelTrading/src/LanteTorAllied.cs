using System;
using System.Windows.Controls;
using C1.Silverlight;

namespace IxtaVel.Trading
{
    /// <summary>
    /// A window that shows a page of the site (IndexInfo opens the world indices with it when the
    /// module runs out of the browser).
    /// </summary>
    public class LanteTorAllied : C1Window
    {
        public LanteTorAllied(string strUrl)
        {
            WebBrowser objBrowser = new WebBrowser();
            objBrowser.Source = new Uri(strUrl, UriKind.Absolute);
            Content = objBrowser;
        }
    }
}
