/*
 * Passes every Show overload on to FTSLMessageBox.Show with all five arguments, filling in what
 * the caller leaves out: the OK button, a null icon and a null callback. The overloads differ only
 * in which of button, icon and callback they take, and none takes both an icon and a callback.
 */
using System;
using System.Windows;
using C1.Silverlight;

namespace IxtaVel.Common
{
    /// <summary>
    /// The same message box as FTSLMessageBox, under the name the MELBEREN screens use.
    /// </summary>
    public static class MELBERENMessageBox
    {
        public static void Show(string message, string caption)
        {
            FTSLMessageBox.Show(message, caption, C1MessageBoxButton.OK, null, null);
        }

        public static void Show(string message, string caption, C1MessageBoxButton button)
        {
            FTSLMessageBox.Show(message, caption, button, null, null);
        }

        public static void Show(string message, string caption, C1MessageBoxIcon icon)
        {
            FTSLMessageBox.Show(message, caption, C1MessageBoxButton.OK, icon, null);
        }

        /// <summary>
        /// Only this overload and the button-with-callback one pass a callback on, so only they let
        /// the caller read the MessageBoxResult.
        /// </summary>
        public static void Show(string message, string caption, Action<MessageBoxResult> callback)
        {
            FTSLMessageBox.Show(message, caption, C1MessageBoxButton.OK, null, callback);
        }

        public static void Show(string message, string caption, C1MessageBoxButton button, C1MessageBoxIcon icon)
        {
            FTSLMessageBox.Show(message, caption, button, icon, null);
        }

        public static void Show(string message, string caption, C1MessageBoxButton button, Action<MessageBoxResult> callback)
        {
            FTSLMessageBox.Show(message, caption, button, null, callback);
        }
    }
}
