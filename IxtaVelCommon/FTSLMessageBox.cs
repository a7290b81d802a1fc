/*
 * Gives the screens one message box call that takes C1 button and icon values and shows them
 * through the WPF MessageBox. Each public overload fills in the missing parts and forwards to the
 * internal Show. That method maps the values, waits while the modal box is open, and then passes
 * the pressed button to the callback on the same thread.
 */
using System;
using System.Windows;
using C1.Silverlight;

namespace IxtaVel.Common
{
    /// <summary>
    /// The screens' message box: shows the text with a caption, buttons and icon, and hands the
    /// button the user pressed to the callback.
    /// </summary>
    public static class FTSLMessageBox
    {
        public static void Show(string message)
        {
            // Uses an empty caption, the OK button, no icon and no callback.
            Show(message, string.Empty, C1MessageBoxButton.OK, null, null);
        }

        public static void Show(string message, string caption, C1MessageBoxButton button)
        {
            Show(message, caption, button, null, null);
        }

        public static void Show(string message, string caption, Action<MessageBoxResult> callback)
        {
            Show(message, caption, C1MessageBoxButton.OK, null, callback);
        }

        public static void Show(string message, string caption, C1MessageBoxButton button, C1MessageBoxIcon icon)
        {
            Show(message, caption, button, icon, null);
        }

        public static void Show(string message, string caption, C1MessageBoxButton button, Action<MessageBoxResult> callback)
        {
            Show(message, caption, button, null, callback);
        }

        internal static void Show(string message, string caption, C1MessageBoxButton button, C1MessageBoxIcon? icon, Action<MessageBoxResult> callback)
        {
            // YesNo and YesNoCancel map to their WPF equivalents; any other C1 button value shows
            // OK alone.
            MessageBoxButton wpfButton = button == C1MessageBoxButton.YesNo ? MessageBoxButton.YesNo
                : button == C1MessageBoxButton.YesNoCancel ? MessageBoxButton.YesNoCancel
                : MessageBoxButton.OK;
            MessageBoxImage image = MessageBoxImage.None;
            // A null icon shows no image. Question and Warning map by name, and any other icon
            // value shows the Information image.
            if (icon == C1MessageBoxIcon.Question)
                image = MessageBoxImage.Question;
            else if (icon == C1MessageBoxIcon.Warning)
                image = MessageBoxImage.Warning;
            else if (icon.HasValue)
                image = MessageBoxImage.Information;
            MessageBoxResult result = MessageBox.Show(message, caption, wpfButton, image);
            // The callback runs only after the box closes; without one, the answer is dropped.
            if (callback != null)
                callback(result);
        }
    }
}
