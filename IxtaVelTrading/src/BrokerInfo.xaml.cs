/*
 * Requests the broker information report for the user's template once at construction and again on
 * each Refresh click. A progress bar shows until the Reports completion event supplies columns and
 * rows for the grid control. The Refresh handler is attached on Loaded and detached on Unloaded,
 * while the completion handler stays attached for the control's life.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The broker's information for the user's template.
    /// </summary>
    public partial class BrokerInfo : FTUserControl
    {
        private Reports reports = null;

        public BrokerInfo()
        {
            try
            {
                InitializeComponent();
                reports = new Reports();
                // Subscribed before the first request so its completion has a handler.
                reports.GetBrokerInfoCompleted += new EventHandler<ReportEventArgs>(reports_GetBrokerInfoCompleted);
                GetBrokerInfo();
                Loaded += new RoutedEventHandler(BrokerInfo_Loaded);
                Unloaded += new RoutedEventHandler(BrokerInfo_Unloaded);
                DefaultFocusElement = ftrgucBrokerInfo;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("BrokerInfo.cs", "BrokerInfo", ex);
            }
        }

        private void BrokerInfo_Unloaded(object sender, RoutedEventArgs e)
        {
            // A new delegate for the same method and target equals the attached one, so -= removes
            // it.
            ftrgucBrokerInfo.RefreshButton.Click -= new RoutedEventHandler(RefreshButton_Click);
        }

        private void BrokerInfo_Loaded(object sender, RoutedEventArgs e)
        {
            ftrgucBrokerInfo.RefreshButton.Click += new RoutedEventHandler(RefreshButton_Click);
        }

        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            GetBrokerInfo();
        }

        private void GetBrokerInfo()
        {
            try
            {
                // Only reports_GetBrokerInfoCompleted hides this bar.
                ftrgucBrokerInfo.progressBarSubmit.Show();
                // The report is chosen by the user's SI template id, read at call time.
                reports.GetBrokerInfo(User.SITemplateId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("BrokerInfo.cs", "GetBrokerInfo", ex);
            }
        }

        private void reports_GetBrokerInfoCompleted(object sender, ReportEventArgs e)
        {
            try
            {
                ftrgucBrokerInfo.SetDataGridProperties(e.BindableDataColumns, e.BindableDataSources);
                ftrgucBrokerInfo.progressBarSubmit.Hide();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("BrokerInfo.cs", "reports_GetBrokerInfoCompleted", ex);
            }
        }
    }
}
