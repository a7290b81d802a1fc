/*
 * Shows the funds transfer report for one product in an FTReportsGrid, fetched through Reports at
 * construction and again on each Refresh click. Every fetch passes the current ProductId, so
 * changing the property changes what the next refresh asks for. The busy overlay is shown before
 * each fetch and hidden once the reply has rebuilt the grid.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The funds transfers of the product passed in (an empty id asks for all).
    /// </summary>
    public partial class FundsTransferReport : FTUserControl
    {
        public string ProductId { get; set; }

        private Reports reports = null;

        public FundsTransferReport(string strProductId)
        {
            try
            {
                InitializeComponent();
                ProductId = strProductId;
                reports = new Reports();
                reports.GetFundsReportCompleted += new EventHandler<ReportEventArgs>(reports_GetFundsReportCompleted);
                GetFundsReport();
                Loaded += new RoutedEventHandler(FundsTransferReport_Loaded);
                Unloaded += new RoutedEventHandler(FundsTransferReport_Unloaded);
                DefaultFocusElement = ftrgucFundsReport;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("FundsTransferReport.cs", "FundsTransferReport", ex);
            }
        }

        private void FundsTransferReport_Unloaded(object sender, RoutedEventArgs e)
        {
            // Paired with the attach on Loaded, so the refresh handler is bound once for each time
            // the screen is loaded.
            ftrgucFundsReport.RefreshButton.Click -= new RoutedEventHandler(RefreshButton_Click);
        }

        private void FundsTransferReport_Loaded(object sender, RoutedEventArgs e)
        {
            ftrgucFundsReport.RefreshButton.Click += new RoutedEventHandler(RefreshButton_Click);
        }

        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            GetFundsReport();
        }

        private void GetFundsReport()
        {
            try
            {
                ftrgucFundsReport.progressBarSubmit.Show();
                // The first call comes from the constructor before Loaded, so the first fetch does
                // not wait for the refresh button to be wired.
                reports.GetFundsReport(ProductId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("FundsTransferReport.cs", "GetFundsReport", ex);
            }
        }

        private void reports_GetFundsReportCompleted(object sender, ReportEventArgs e)
        {
            try
            {
                // The reply's columns and its "TBData" rows rebuild the grid; the overlay is
                // hidden only if that succeeds.
                ftrgucFundsReport.SetDataGridProperties(e.BindableDataColumns, e.BindableDataSources);
                ftrgucFundsReport.progressBarSubmit.Hide();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("FundsTransferReport.cs", "reports_GetFundsReportCompleted", ex);
            }
        }
    }
}
