using System.Windows;
using C1.Silverlight.Docking;

namespace IxtaVel.Common
{
    /// <summary>
    /// A dock panel of the main window that holds the screens of one container id as tabs.
    /// </summary>
    public class FTSLDockTabControl : C1DockTabControl
    {
        /// <summary>
        /// Shows the panel at the given size; a size of 0, 0 hides it (DockHeight 0 is read as hidden).
        /// </summary>
        public void SetVisibility(double dHeight, double dWidth)
        {
            DockHeight = dHeight;
            Height = dHeight;
            Width = dWidth;
            Visibility = (dHeight == 0 && dWidth == 0) ? Visibility.Collapsed : Visibility.Visible;
        }
    }
}
