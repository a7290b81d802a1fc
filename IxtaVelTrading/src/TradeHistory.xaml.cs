/*
 * Shows the user's trades between two picked dates from Reports in the grid. The constructor sets
 * both dates to today and asks once. Refresh asks again with the dates as they stand, and the
 * completion handler binds what the report returns.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The user's trades of the days between the two dates, all segments.
    /// </summary>
    public partial class TradeHistory : FTUserControl
    {
        private Reports reports = null;

        public TradeHistory()
        {
            try
            {
                InitializeComponent();
                // Both dates start on today, so the first request, made before Loaded, covers the
                // current day only.
                dtpFromDate.SelectedDate = DateTime.Today;
                dtpToDate.SelectedDate = DateTime.Today;
                reports = new Reports();
                reports.GetTradeHistoryCompleted += new EventHandler<ReportEventArgs>(reports_GetTradeHistoryCompleted);
                GetTradeHistory();
                Loaded += new RoutedEventHandler(TradeHistory_Loaded);
                Unloaded += new RoutedEventHandler(TradeHistory_Unloaded);
                DefaultFocusElement = dtpFromDate;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("TradeHistory.cs", "TradeHistory", ex);
            }
        }

        private void TradeHistory_Unloaded(object sender, RoutedEventArgs e)
        {
            // Balances the attach in Loaded, so refresh stops while the view is unloaded and is
            // not doubled on reload.
            ftrgucTradeHistory.RefreshButton.Click -= new RoutedEventHandler(RefreshButton_Click);
        }

        private void TradeHistory_Loaded(object sender, RoutedEventArgs e)
        {
            ftrgucTradeHistory.RefreshButton.Click += new RoutedEventHandler(RefreshButton_Click);
        }

        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            GetTradeHistory();
        }

        private void GetTradeHistory()
        {
            try
            {
                ftrgucTradeHistory.progressBarSubmit.Show();
                // A cleared picker falls back to today. The dates are sent as picked, without
                // reordering when the from-date is after the to-date.
                reports.GetTradeHistory(0, dtpFromDate.SelectedDate ?? DateTime.Today, dtpToDate.SelectedDate ?? DateTime.Today, User.UserId, User.GroupId, string.Empty, User.SITemplateId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("TradeHistory.cs", "GetTradeHistory", ex);
            }
        }

        private void reports_GetTradeHistoryCompleted(object sender, ReportEventArgs e)
        {
            try
            {
                ftrgucTradeHistory.SetDataGridProperties(e.BindableDataColumns, e.BindableDataSources);
                // Hides the bar shown in GetTradeHistory once the grid holds the new data.
                ftrgucTradeHistory.progressBarSubmit.Hide();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("TradeHistory.cs", "reports_GetTradeHistoryCompleted", ex);
            }
        }
    }
}
