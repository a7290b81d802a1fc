using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace IxtaVel.Common
{
    /// <summary>
    /// Busy overlay laid over a screen while a request runs: Show makes it visible and blocks the
    /// input beneath it, Hide removes it. It starts hidden.
    /// </summary>
    public class FTSLProgressBar : UserControl
    {
        public FTSLProgressBar()
        {
            Background = new SolidColorBrush(Color.FromArgb(0x40, 0xFF, 0xFF, 0xFF));
            Content = new ProgressBar
            {
                IsIndeterminate = true,
                Width = 150,
                Height = 14,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center
            };
            Visibility = Visibility.Collapsed;
        }

        public void Show()
        {
            Visibility = Visibility.Visible;
        }

        public void Hide()
        {
            Visibility = Visibility.Collapsed;
        }
    }
}
