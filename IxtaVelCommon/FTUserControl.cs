using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace IxtaVel.Common
{
    /// <summary>
    /// Base of the screens: a UserControl that passes the focus to DefaultFocusElement when it is
    /// shown and whenever the screen itself is given the focus.
    /// </summary>
    public class FTUserControl : UserControl
    {
        public Control DefaultFocusElement { get; set; }

        public FTUserControl()
        {
            Focusable = true;
            IsTabStop = false;
            Loaded += FTUserControl_Loaded;
        }

        private void FTUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (DefaultFocusElement != null)
                DefaultFocusElement.Focus();
        }

        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            if (e.NewFocus == this && DefaultFocusElement != null)
                DefaultFocusElement.Focus();
        }
    }
}
