using System.Windows;
using System.Windows.Controls;

namespace IxtaVel.Common
{
    /// <summary>
    /// Base of the screens: a UserControl that gives the focus to DefaultFocusElement when shown.
    /// </summary>
    public class FTUserControl : UserControl
    {
        public Control DefaultFocusElement { get; set; }

        public FTUserControl()
        {
            Loaded += FTUserControl_Loaded;
        }

        private void FTUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (DefaultFocusElement != null)
                DefaultFocusElement.Focus();
        }
    }
}
