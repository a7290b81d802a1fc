/*
 * Shows the user's multi-leg orders in a grid, fetched through Reports. The constructor subscribes
 * to the completion event, requests the book at once, and wires Loaded and Unloaded to attach and
 * detach the refresh button handler. Each request passes the user's code, manager version and
 * template ID and shows the progress bar. The completion handler binds the returned columns and
 * rows to the grid and then hides the bar. Each step catches its own exceptions and logs them
 * under this control's name.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The user's multi-leg orders.
    /// </summary>
    public partial class MultiLegOrderBook : FTUserControl
    {
        private Reports reports = null;

        public MultiLegOrderBook()
        {
            try
            {
                InitializeComponent();
                reports = new Reports();
                // The completion handler is attached before the first request is started, so the
                // reply to that request reaches the grid.
                reports.GetMultiLegOrderBookCompleted += new EventHandler<ReportEventArgs>(reports_GetMultiLegOrderBookCompleted);
                GetMultiLegOrderBook();
                Loaded += new RoutedEventHandler(MultiLegOrderBook_Loaded);
                Unloaded += new RoutedEventHandler(MultiLegOrderBook_Unloaded);
                DefaultFocusElement = ftrgucMultiLegOrderBook;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MultiLegOrderBook.cs", "MultiLegOrderBook", ex);
            }
        }

        private void MultiLegOrderBook_Unloaded(object sender, RoutedEventArgs e)
        {
            // Pairs with the attach in Loaded: each Loaded adds one handler, so without this
            // detach a control that is loaded again would refresh twice per click.
            ftrgucMultiLegOrderBook.RefreshButton.Click -= new RoutedEventHandler(RefreshButton_Click);
        }

        private void MultiLegOrderBook_Loaded(object sender, RoutedEventArgs e)
        {
            ftrgucMultiLegOrderBook.RefreshButton.Click += new RoutedEventHandler(RefreshButton_Click);
        }

        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            GetMultiLegOrderBook();
        }

        private void GetMultiLegOrderBook()
        {
            try
            {
                ftrgucMultiLegOrderBook.progressBarSubmit.Show();
                // The request is sent with the user's current values each time, so a refresh
                // reflects any change to them.
                reports.GetMultiLegOrderBook(User.UserCode, User.ManagerVersion, User.SITemplateId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MultiLegOrderBook.cs", "GetMultiLegOrderBook", ex);
            }
        }

        private void reports_GetMultiLegOrderBookCompleted(object sender, ReportEventArgs e)
        {
            try
            {
                ftrgucMultiLegOrderBook.SetDataGridProperties(e.BindableDataColumns, e.BindableDataSources);
                ftrgucMultiLegOrderBook.progressBarSubmit.Hide();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MultiLegOrderBook.cs", "reports_GetMultiLegOrderBookCompleted", ex);
            }
        }
    }
}
