/*
 * Shows the exchange messages report in an FTReportsGrid: the constructor asks Reports for it at
 * once, and each Refresh click asks again, with the busy overlay shown until the reply rebuilds
 * the grid's columns and rows. The Refresh handler is attached on Loaded and detached on Unloaded,
 * so the button only refreshes while the screen is loaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The messages the exchanges broadcast.
    /// </summary>
    public partial class ExchangeMessages : FTUserControl
    {
        /// <summary>
        /// One Reports instance per screen; its completed event is wired once in the constructor
        /// and serves the first load and every refresh.
        /// </summary>
        private Reports reports = null;

        public ExchangeMessages()
        {
            try
            {
                InitializeComponent();
                reports = new Reports();
                reports.GetExchangeMessagesCompleted += new EventHandler<ReportEventArgs>(reports_GetExchangeMessagesCompleted);
                GetExchangeMessages();
                Loaded += new RoutedEventHandler(ExchangeMessages_Loaded);
                Unloaded += new RoutedEventHandler(ExchangeMessages_Unloaded);
                DefaultFocusElement = ftrgucExchangeMessages;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ExchangeMessages.cs", "ExchangeMessages", ex);
            }
        }

        private void ExchangeMessages_Unloaded(object sender, RoutedEventArgs e)
        {
            // A new delegate for the same method and target compares equal, so this removes the
            // handler added on Loaded, and repeated load and unload cycles never stack handlers.
            ftrgucExchangeMessages.RefreshButton.Click -= new RoutedEventHandler(RefreshButton_Click);
        }

        private void ExchangeMessages_Loaded(object sender, RoutedEventArgs e)
        {
            ftrgucExchangeMessages.RefreshButton.Click += new RoutedEventHandler(RefreshButton_Click);
        }

        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            GetExchangeMessages();
        }

        private void GetExchangeMessages()
        {
            try
            {
                ftrgucExchangeMessages.progressBarSubmit.Show();
                reports.GetExchangeMessages(User.UserCode, User.UserId, User.ManagerVersion, User.SITemplateId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ExchangeMessages.cs", "GetExchangeMessages", ex);
            }
        }

        private void reports_GetExchangeMessagesCompleted(object sender, ReportEventArgs e)
        {
            try
            {
                // The overlay is hidden only after the grid is rebuilt; if SetDataGridProperties
                // throws, the catch logs it and the overlay stays shown.
                ftrgucExchangeMessages.SetDataGridProperties(e.BindableDataColumns, e.BindableDataSources);
                ftrgucExchangeMessages.progressBarSubmit.Hide();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ExchangeMessages.cs", "reports_GetExchangeMessagesCompleted", ex);
            }
        }
    }
}
