/*
 * Shows the day's orders in a report grid and opens order entry for a chosen row. The constructor
 * creates one Reports instance, subscribes to its order book completion and asks for the book at
 * once. The refresh button asks again, and each reply rebinds the grid and appends a modify/cancel
 * link column. The refresh handler is attached on Loaded and detached on Unloaded, so a control
 * taken out of the tree and put back holds a single subscription. A click on a row's link finds
 * that row in the last table the Reports instance received and hands an order request to the menu
 * system.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using C1.Silverlight.DataGrid;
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
                // The completion handler is attached before the first request goes out, so the
                // reply to the constructor's own call reaches it.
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
            // Removing a freshly created delegate works because delegates to the same method on
            // the same instance compare equal.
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
                // The arguments line up with CreateOrderBookRequest's parameters. The empty
                // strings leave segment, token, both order numbers, symbol and order type blank,
                // so nothing narrows the book, and 0 goes where that builder writes the 5033 AMO
                // field.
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
                ftrgucOrderBook.c1DGReports.Columns.Add(new DataGridTemplateColumn { Name = "ModifyCancel", CellTemplate = this.Resources["ModifyCancelLinkTemplate"] as DataTemplate, CanUserSort = false, CanUserFilter = false });
                ftrgucOrderBook.progressBarSubmit.Hide();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OrderBook.cs", "reports_GetOrderBookCompleted", ex);
            }
        }

        void ModifyLinkButton_Click(object sender, RoutedEventArgs e)
        {
            InvokeOrderEntry(sender, true, false);
        }

        void CancelLinkButton_Click(object sender, RoutedEventArgs e)
        {
            InvokeOrderEntry(sender, false, true);
        }

        /// <summary>
        /// Opens the order entry of the clicked row's order in modify or cancel mode, as the net
        /// position opens it for a row; page source 1 is the one orders take when none is named.
        /// </summary>
        private void InvokeOrderEntry(object sender, bool bModifyFlag, bool bCancelFlag)
        {
            try
            {
                var hlnkBtn = sender as System.Windows.Controls.HyperlinkButton;
                // The link's Tag holds the row's RowIndentifier value. When no row matches, First
                // throws; the catch below logs it and the click opens nothing.
                GridDataRow clickedRow = reports.ReportsDataTable.lstGridDataRows.Where((x) => x["RowIndentifier"].ToString() == hlnkBtn.Tag.ToString()).First();
                OrderEntryRequest orderRequest = TradingMethods.CreateOrderBookOrderRequest(clickedRow, bModifyFlag, bCancelFlag, 1);
                // The menu id is chosen from segment, instrument and spread flag, so the order
                // entry screen that opens follows the kind of order.
                string stMenuId = OrderManager.GetOEMenuId(orderRequest.MarketSegID, orderRequest.Instrument, orderRequest.IsSpread);
                MenuManager.InvokeMenu(stMenuId, new object[] { orderRequest.OrderSide, orderRequest }, null);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OrderBook.cs", "InvokeOrderEntry", ex);
            }
        }
    }
}
