using System.Windows;
using System.Windows.Controls;
using IxtaVel.Common;

namespace IxtaVel.Shell
{
    /// <summary>
    /// The menu list beside the panels that UIManager fills with the screens.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            MenuList.ItemsSource = MenuManager.MenuEntities.Values;
        }

        private void Menu_Click(object sender, RoutedEventArgs e)
        {
            MenuManager.InvokeMenu((string)((Button)sender).Tag, null);
        }
    }
}
