/*
 * Shows the user's trade book from Reports in the grid. The constructor asks for it once, Refresh
 * asks again while the view is loaded, and the completion handler binds the columns and rows the
 * report returns.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The user's trades of the day, all segments, as the trade book report returns them.
    /// </summary>
    public partial class TradeBook : FTUserControl
    {
        /// <summary>
        /// Created in the constructor before the first request, so the completion handler is
        /// attached before any reply can arrive.
        /// </summary>
        private Reports reports = null;

        public TradeBook()
        {
            try
            {
                InitializeComponent();
                reports = new Reports();
                reports.GetTradeBookCompleted += new EventHandler<ReportEventArgs>(reports_GetTradeBookCompleted);
                GetTradeBook();
                Loaded += new RoutedEventHandler(TradeBook_Loaded);
                Unloaded += new RoutedEventHandler(TradeBook_Unloaded);
                DefaultFocusElement = ftrgucTradeBook;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("TradeBook.cs", "TradeBook", ex);
            }
        }

        private void TradeBook_Unloaded(object sender, RoutedEventArgs e)
        {
            // Pairs with the attach in Loaded, so an unloaded view ignores Refresh and a reload
            // does not attach the handler twice.
            ftrgucTradeBook.RefreshButton.Click -= new RoutedEventHandler(RefreshButton_Click);
        }

        private void TradeBook_Loaded(object sender, RoutedEventArgs e)
        {
            ftrgucTradeBook.RefreshButton.Click += new RoutedEventHandler(RefreshButton_Click);
        }

        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            GetTradeBook();
        }

        private void GetTradeBook()
        {
            try
            {
                // Stays shown until reports_GetTradeBookCompleted hides it.
                ftrgucTradeBook.progressBarSubmit.Show();
                // Only the user code, manager version and template id are filled in; every other
                // argument is an empty string.
                reports.GetTradeBook(User.UserCode, string.Empty, string.Empty, string.Empty, string.Empty, User.ManagerVersion, string.Empty, User.SITemplateId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("TradeBook.cs", "GetTradeBook", ex);
            }
        }

        private void reports_GetTradeBookCompleted(object sender, ReportEventArgs e)
        {
            try
            {
                ftrgucTradeBook.SetDataGridProperties(e.BindableDataColumns, e.BindableDataSources);
                ftrgucTradeBook.progressBarSubmit.Hide();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("TradeBook.cs", "reports_GetTradeBookCompleted", ex);
            }
        }
    }
}
