/*
 * Shows the signed-in user's alerts in a report grid and reloads them in three cases: when the
 * grid loads, when the grid's refresh button is clicked, and when an AlertResponse message asks
 * for it. The reply handler, the button handler and the messenger registration are attached when
 * the grid loads and detached when it unloads. Each load sends an asynchronous request, and its
 * reply fills the grid and hides the progress bar.
 */
using System;
using System.Windows;
using IxtaVel.Common;
using GalaSoft.MvvmLight.Messaging;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The user's alerts (Reports.GetAlertView), reloaded when an alert window adds or changes one.
    /// </summary>
    public partial class AlertView : FTUserControl
    {
        /// <summary>
        /// Shared by every request; each reply comes back through its GetAlertViewCompleted event.
        /// </summary>
        private Reports reports = new Reports();

        public AlertView()
        {
            InitializeComponent();
            // Tied to the grid's load and unload rather than the control's, so the subscriptions
            // follow the grid.
            ftrgAlertView.c1DGReports.Loaded += new RoutedEventHandler(dgrdAlertView_Loaded);
            ftrgAlertView.c1DGReports.Unloaded += new RoutedEventHandler(dgrdAlertView_Unloaded);
        }

        void dgrdAlertView_Loaded(object sender, RoutedEventArgs e)
        {
            // Hooked before GetAlertView runs so that the reply to the first request is handled.
            reports.GetAlertViewCompleted += new EventHandler<ReportEventArgs>(reports_GetAlertViewCompleted);
            ftrgAlertView.RefreshButton.Click += new RoutedEventHandler(RefreshButton_Click);
            Messenger.Default.Register<AlertResponse>(this, new Action<AlertResponse>(ForceRefresh));
            GetAlertView();
        }

        void dgrdAlertView_Unloaded(object sender, RoutedEventArgs e)
        {
            reports.GetAlertViewCompleted -= new EventHandler<ReportEventArgs>(reports_GetAlertViewCompleted);
            ftrgAlertView.RefreshButton.Click -= new RoutedEventHandler(RefreshButton_Click);
            Messenger.Default.Unregister<AlertResponse>(this, new Action<AlertResponse>(ForceRefresh));
        }

        void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            GetAlertView();
        }

        public void ForceRefresh(AlertResponse objAlertResp)
        {
            // Messages with NeedToRefresh false leave the grid as it is.
            if (objAlertResp.NeedToRefresh)
                GetAlertView();
        }

        private void btnAddAlert_Click(object sender, RoutedEventArgs e)
        {
            AlertWindowManager.InvokeAlertWindowForAdd(null);
        }

        private void GetAlertView()
        {
            try
            {
                // Hidden again in reports_GetAlertViewCompleted once the reply arrives.
                ftrgAlertView.progressBarSubmit.Show();
                reports.GetAlertView(User.UserCode, User.SITemplateId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("AlertView.cs", "GetAlertView", ex);
            }
        }

        void reports_GetAlertViewCompleted(object sender, ReportEventArgs e)
        {
            try
            {
                // An empty reply leaves the previous rows in the grid; the progress bar is hidden
                // in both cases.
                if (e.BindableDataSources.Count > 0)
                    ftrgAlertView.SetDataGridProperties(e.BindableDataColumns, e.BindableDataSources);
                ftrgAlertView.progressBarSubmit.Hide();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("AlertView.cs", "reports_GetAlertViewCompleted", ex);
            }
        }
    }
}
