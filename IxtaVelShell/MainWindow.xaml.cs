using System.Windows;
using System.Windows.Controls;
using IxtaVel.Common;

namespace IxtaVel.Shell
{
    /// <summary>
    /// The menu list beside the panels that UIManager fills with the screens, and the summary pane.
    /// Each online message that ResponseStore sends shows as a toast over the window.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            MenuList.ItemsSource = MenuManager.MenuEntities.Values;
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<OnlineResponse>(Toast, Toast.TimerStart);
        }

        private void Menu_Click(object sender, RoutedEventArgs e)
        {
            MenuManager.InvokeMenu((string)((Button)sender).Tag, null);
        }

        /// <summary>
        /// The summary pane's operations: 108 selects its most active tab, 122 and 123 its gainers
        /// and losers tabs (the gainers flag first, then the pane).
        /// </summary>
        private void Summary_Click(object sender, RoutedEventArgs e)
        {
            string strOperationId = (string)((Button)sender).Tag;
            object[] param = strOperationId == "108" ? new object[] { SummaryPane } : new object[] { strOperationId == "122", SummaryPane };
            ServiceManager.InvokeOperation(App.TradingModuleId, strOperationId, param);
        }

        /// <summary>
        /// The host's operations: 101/102 start/stop all streaming, 111 shows or hides the
        /// look-up of the screen selected in the main panel.
        /// </summary>
        private void Operation_Click(object sender, RoutedEventArgs e)
        {
            ServiceManager.InvokeOperation(App.TradingModuleId, (string)((Button)sender).Tag, new object[] { MainPanel });
        }

        /// <summary>Closes the tab selected in the main panel, as the host's tab close did; its menu opens it again.</summary>
        private void CloseTab_Click(object sender, RoutedEventArgs e)
        {
            MainPanel.Items.Remove(MainPanel.SelectedItem);
        }
    }
}
