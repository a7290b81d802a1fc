using System.Windows;
using System.Windows.Controls;

namespace IxtaVel.Common
{
    /// <summary>
    /// A dock panel of the main window that holds the screens of one container id as tabs.
    /// </summary>
    public class FTSLDockTabControl : TabControl
    {
        /// <summary>
        /// Shows the panel at the given size; a size of 0, 0 hides it.
        /// </summary>
        public void SetVisibility(double dHeight, double dWidth)
        {
            Height = dHeight;
            Width = dWidth;
            Visibility = (dHeight == 0 && dWidth == 0) ? Visibility.Collapsed : Visibility.Visible;
        }
    }
}
