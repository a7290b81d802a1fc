using System;
using System.Windows;
using C1.Silverlight;

namespace IxtaVel.Common
{
    /// <summary>
    /// The order entry's confirmation box: the order's details as a question, the button the user
    /// pressed handed to the callback.
    /// </summary>
    public static class OrderConfirmMessageBox
    {
        public static void Show(string message, string caption, C1MessageBoxButton button, Action<MessageBoxResult> callback)
        {
            FTSLMessageBox.Show(message, caption, button, C1MessageBoxIcon.Question, callback);
        }
    }
}
