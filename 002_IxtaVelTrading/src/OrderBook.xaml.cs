using System;
using System.Windows;
using System.Windows.Controls;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The user's orders of the day, all segments, as the order book report returns them.
    /// </summary>
    public partial class OrderBook : FTUserControl
    {
        private Reports reports = null;

        public OrderBook()
        {
            try
            {
                InitializeComponent();
                reports = new Reports();
                reports.GetOrderBookCompleted += new EventHandler<ReportEventArgs>(reports_GetOrderBookCompleted);
                GetOrderBook();
                Loaded += new RoutedEventHandler(OrderBook_Loaded);
                Unloaded += new RoutedEventHandler(OrderBook_Unloaded);
                DefaultFocusElement = ftrgucOrderBook;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OrderBook.cs", "OrderBook", ex);
            }
        }

        private void OrderBook_Unloaded(object sender, RoutedEventArgs e)
        {
            ftrgucOrderBook.RefreshButton.Click -= new RoutedEventHandler(RefreshButton_Click);
        }

        private void OrderBook_Loaded(object sender, RoutedEventArgs e)
        {
            ftrgucOrderBook.RefreshButton.Click += new RoutedEventHandler(RefreshButton_Click);
        }

        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            GetOrderBook();
        }

        private void GetOrderBook()
        {
            try
            {
                ftrgucOrderBook.progressBarSubmit.Show();
                reports.GetOrderBook(User.UserCode, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, User.ManagerVersion, string.Empty, User.SITemplateId, 0);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OrderBook.cs", "GetOrderBook", ex);
            }
        }

        private void reports_GetOrderBookCompleted(object sender, ReportEventArgs e)
        {
            try
            {
                ftrgucOrderBook.SetDataGridProperties(e.BindableDataColumns, e.BindableDataSources);
                ftrgucOrderBook.progressBarSubmit.Hide();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OrderBook.cs", "reports_GetOrderBookCompleted", ex);
            }
        }
    }
}
