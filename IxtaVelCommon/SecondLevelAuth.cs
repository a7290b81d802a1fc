using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using C1.Silverlight;

namespace IxtaVel.Common
{
    /// <summary>
    /// Second-level authentication prompt: the user types the one-time token and presses OK
    /// (DialogResult OK, token in OTPToken) or Cancel. DisplayValidation shows the message of a
    /// failed attempt above the box.
    /// </summary>
    public class SecondLevelAuth : C1Window
    {
        private readonly TextBlock txtMessage = new TextBlock { Foreground = Brushes.Red, TextWrapping = TextWrapping.Wrap, Visibility = Visibility.Collapsed };
        private readonly PasswordBox txtOTP = new PasswordBox { Width = 180, Margin = new Thickness(0, 4, 0, 8) };

        public SecondLevelAuth()
        {
            Header = "Authentication";
            Button btnOK = new Button { Content = "OK", Width = 75, IsDefault = true, Margin = new Thickness(0, 0, 6, 0) };
            Button btnCancel = new Button { Content = "Cancel", Width = 75, IsCancel = true };
            btnOK.Click += (s, e) => DialogResult = MessageBoxResult.OK;
            btnCancel.Click += (s, e) => DialogResult = MessageBoxResult.Cancel;

            StackPanel buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            buttons.Children.Add(btnOK);
            buttons.Children.Add(btnCancel);
            StackPanel root = new StackPanel { Margin = new Thickness(10), Width = 260 };
            root.Children.Add(txtMessage);
            root.Children.Add(new TextBlock { Text = "Enter token", Margin = new Thickness(0, 6, 0, 0) });
            root.Children.Add(txtOTP);
            root.Children.Add(buttons);
            Content = root;
            Loaded += (s, e) => Keyboard.Focus(txtOTP);
        }

        public string OTPToken
        {
            get { return txtOTP.Password; }
        }

        /// <summary>
        /// Whether the user may ask for a new cipher; false once the server says not to offer it.
        /// </summary>
        public bool IsGenerateCipherEnabled { get; set; }

        public void DisplayValidation(string message)
        {
            txtMessage.Text = message;
            txtMessage.Visibility = string.IsNullOrEmpty(message) ? Visibility.Collapsed : Visibility.Visible;
        }
    }
}
