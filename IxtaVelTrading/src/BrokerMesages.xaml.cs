/*
 * Loads the broker's messages for the logged-in user through a Reports object, first from the
 * constructor and then on every Refresh click, and binds the columns and rows of each completion
 * to the grid control. A progress bar covers each request until that completion arrives. Refresh
 * is wired on Loaded and unwired on Unloaded, so the button only acts while the control is in the
 * tree.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The messages the broker sent to the user.
    /// </summary>
    public partial class BrokerMesages : FTUserControl
    {
        private Reports reports = null;

        public BrokerMesages()
        {
            try
            {
                InitializeComponent();
                reports = new Reports();
                // Hooked before GetBrokerMessages runs so the first reply is handled.
                reports.GetBrokerMessagesCompleted += new EventHandler<ReportEventArgs>(reports_GetBrokerMessagesCompleted);
                GetBrokerMessages();
                Loaded += new RoutedEventHandler(BrokerMesages_Loaded);
                Unloaded += new RoutedEventHandler(BrokerMesages_Unloaded);
                DefaultFocusElement = ftrgucBrokerMessages;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("BrokerMesages.cs", "BrokerMesages", ex);
            }
        }

        private void BrokerMesages_Unloaded(object sender, RoutedEventArgs e)
        {
            // Removal works with a fresh delegate because delegates for the same method and
            // instance compare equal.
            ftrgucBrokerMessages.RefreshButton.Click -= new RoutedEventHandler(RefreshButton_Click);
        }

        private void BrokerMesages_Loaded(object sender, RoutedEventArgs e)
        {
            ftrgucBrokerMessages.RefreshButton.Click += new RoutedEventHandler(RefreshButton_Click);
        }

        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            GetBrokerMessages();
        }

        private void GetBrokerMessages()
        {
            try
            {
                ftrgucBrokerMessages.progressBarSubmit.Show();
                // The request is keyed by user code, user id, manager version and SI template id,
                // all read from User at call time.
                reports.GetBrokerMessages(User.UserCode, User.UserId, User.ManagerVersion, User.SITemplateId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("BrokerMesages.cs", "GetBrokerMessages", ex);
            }
        }

        private void reports_GetBrokerMessagesCompleted(object sender, ReportEventArgs e)
        {
            try
            {
                ftrgucBrokerMessages.SetDataGridProperties(e.BindableDataColumns, e.BindableDataSources);
                ftrgucBrokerMessages.progressBarSubmit.Hide();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("BrokerMesages.cs", "reports_GetBrokerMessagesCompleted", ex);
            }
        }
    }
}
