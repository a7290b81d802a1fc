/*
 * Shows the user's orders over a chosen date range in a report grid. Both date pickers start at
 * today, and the constructor requests that single day at once. The refresh button is attached on
 * Loaded and detached on Unloaded, and it requests again with the pickers' current dates. Each
 * reply rebinds the grid and hides the progress bar.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The user's orders of the days between the two dates, all segments. The dates go to the
    /// report as seconds from the baseline date, as TradingMethods.ConvertToSeconds counts them.
    /// </summary>
    public partial class OrderBookHistory : FTUserControl
    {
        private Reports reports = null;

        public OrderBookHistory()
        {
            try
            {
                InitializeComponent();
                // The dates are set before the first request, so the opening report covers today
                // only.
                dtpFromDate.SelectedDate = DateTime.Today;
                dtpToDate.SelectedDate = DateTime.Today;
                reports = new Reports();
                // The completion handler is attached before GetOrderBookHistory runs, so the
                // constructor's own request is answered into the grid.
                reports.GetOrderBookHistoryCompleted += new EventHandler<ReportEventArgs>(reports_GetOrderBookHistoryCompleted);
                GetOrderBookHistory();
                Loaded += new RoutedEventHandler(OrderBookHistory_Loaded);
                Unloaded += new RoutedEventHandler(OrderBookHistory_Unloaded);
                DefaultFocusElement = dtpFromDate;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OrderBookHistory.cs", "OrderBookHistory", ex);
            }
        }

        private void OrderBookHistory_Unloaded(object sender, RoutedEventArgs e)
        {
            ftrgucOrderBookHistory.RefreshButton.Click -= new RoutedEventHandler(RefreshButton_Click);
        }

        private void OrderBookHistory_Loaded(object sender, RoutedEventArgs e)
        {
            ftrgucOrderBookHistory.RefreshButton.Click += new RoutedEventHandler(RefreshButton_Click);
        }

        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            GetOrderBookHistory();
        }

        private void GetOrderBookHistory()
        {
            try
            {
                ftrgucOrderBookHistory.progressBarSubmit.Show();
                // An empty picker counts as today. The date is cut to its day in an invariant
                // format, so neither the time of day nor the user's culture changes the seconds.
                // Convert.ToInt32 throws when the count is beyond int range, and the catch below
                // logs it.
                int intFromDate = Convert.ToInt32(TradingMethods.ConvertToSeconds((dtpFromDate.SelectedDate ?? DateTime.Today).ToString("dd MMM yyyy", CultureInfo.InvariantCulture)));
                int intToDate = Convert.ToInt32(TradingMethods.ConvertToSeconds((dtpToDate.SelectedDate ?? DateTime.Today).ToString("dd MMM yyyy", CultureInfo.InvariantCulture)));
                // The arguments line up with CreateOrderBookHistoryRequest: segment 0, the two
                // second counts, then user id, group id and user code. Symbol, product, exchange
                // and SOR go empty around the template id.
                reports.GetOrderBookHistory(0, intFromDate, intToDate, User.UserId, User.GroupId, User.UserCode, string.Empty, User.SITemplateId, string.Empty, string.Empty, string.Empty);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OrderBookHistory.cs", "GetOrderBookHistory", ex);
            }
        }

        private void reports_GetOrderBookHistoryCompleted(object sender, ReportEventArgs e)
        {
            try
            {
                ftrgucOrderBookHistory.SetDataGridProperties(e.BindableDataColumns, e.BindableDataSources);
                ftrgucOrderBookHistory.progressBarSubmit.Hide();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OrderBookHistory.cs", "reports_GetOrderBookHistoryCompleted", ex);
            }
        }
    }
}
