/*
 * Shows the user's alert log in the grid hosted by ftrgAlertLog. All subscriptions follow that
 * grid's Loaded and Unloaded events. On load the control hooks the Reports completion event, the
 * refresh button and the messenger's AlertResponse messages, then requests the log. On unload it
 * removes the same handlers. Each request goes through the shared Reports object, and the reply
 * arrives in reports_GetAlertLogCompleted, which binds the columns and rows and hides the progress
 * bar. A reload can start from the grid loading, the refresh button or a triggered alert message.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using IxtaVel.Common;
using C1.Silverlight;
using IxtaVel.Trading.CustomControls;

using GalaSoft.MvvmLight.Messaging;

namespace IxtaVel.Trading
{
    public partial class AlertsLog : FTUserControl
    {
        /// <summary>
        /// One Reports instance serves every request and raises the completion event, so the
        /// handler is attached to and removed from this same object.
        /// </summary>
        private Reports reports = null;

        // Component Initializer
        public AlertsLog()
        {
            InitializeComponent();
            // Subscriptions hang on the inner grid's Loaded and Unloaded, so they are added each
            // time the grid enters the visual tree and removed when it leaves.
            ftrgAlertLog.c1DGReports.Loaded += new RoutedEventHandler(dgrdAlertLog_Loaded);
            ftrgAlertLog.c1DGReports.Unloaded += new RoutedEventHandler(dgrdAlertLog_Unloaded);
            reports = new Reports();
        }

        /// <summary>
        /// Removes exactly what dgrdAlertLog_Loaded added; without this a second Loaded would
        /// attach the handlers again and every reply or click would run twice. A new delegate to
        /// the same method and target compares equal, so it removes the earlier one.
        /// </summary>
        void dgrdAlertLog_Unloaded(object sender, RoutedEventArgs e)
        {
            reports.GetAlertLogCompleted -= new EventHandler<ReportEventArgs>(reports_GetAlertLogCompleted);

            Messenger.Default.Unregister<AlertResponse>(
                    this,
                    new Action<AlertResponse>(ForceRefresh));

            ftrgAlertLog.RefreshButton.Click -= new RoutedEventHandler(RefreshButton_Click);
        }

        private void dgrdAlertLog_Loaded(object sender, RoutedEventArgs e)
        {
            // The completion handler is attached before the first request below so the reply has a
            // handler to land in.
            reports.GetAlertLogCompleted += new EventHandler<ReportEventArgs>(reports_GetAlertLogCompleted);
            ftrgAlertLog.progressBarSubmit.Show();             

            ftrgAlertLog.RefreshButton.Click += new RoutedEventHandler(RefreshButton_Click);
            // The progress bar shown above stays up until reports_GetAlertLogCompleted hides it.
            GetAlertsLog();

            Messenger.Default.Register<AlertResponse>(
                    this,
                    new Action<AlertResponse>(ForceRefresh));
        }

        /// <summary>
        /// Reloads without showing the progress bar, unlike the load and message paths.
        /// </summary>
        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            GetAlertsLog();
        }

        /// <summary>
        /// Reloads only when both NeedToRefresh and Triggered are true; a message with
        /// NeedToRefresh true but Triggered false leaves the grid unchanged.
        /// </summary>
        public void ForceRefresh(AlertResponse objAlertResp)
        {
            if (objAlertResp.NeedToRefresh == true && objAlertResp.Triggered == true)
            {
                ftrgAlertLog.progressBarSubmit.Show();
                GetAlertsLog();   
            }
        }


        private void reports_GetAlertLogCompleted(object sender, ReportEventArgs e)
        {
            try
            {
                // An empty result leaves the grid's previous contents in place, while the bar is
                // still hidden; errors while binding are logged and not rethrown.
                if (e.BindableDataSources.Count > 0)
                {
                    ftrgAlertLog.SetDataGridProperties(e.BindableDataColumns, e.BindableDataSources);
                }
                ftrgAlertLog.progressBarSubmit.Hide();
            }
            catch (Exception exp)
            {
                LogManager.WriteErrorLog("AlertsLog.cs", "reports_GetAlertLogCompleted", exp);
            }
        }

        private void GetAlertsLog()
        {
            try
            {
                // ALERT_ENGINE equal to 1 picks the request keyed by user code and template id;
                // any other value picks GetNespserAlertsLog, which also sends the user id and
                // group id.
                if (ConfigManager.ALERT_ENGINE == 1)
                    reports.GetAlertsLog(User.UserCode, User.SITemplateId);
                else
                    reports.GetNespserAlertsLog(User.UserId, User.UserCode, User.GroupId, User.SITemplateId);
            }
            catch (Exception e)
            {
                LogManager.WriteErrorLog("AlertsLog.cs", "GetAlertsLog", e);
            }
        }
    }
}
