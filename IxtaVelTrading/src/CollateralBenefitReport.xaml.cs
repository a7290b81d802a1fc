/*
 * Fetches the collateral benefit report for a market segment id fixed at construction, once
 * immediately and again on each Refresh click, and binds the reply's columns and rows to the
 * report grid control. Each request shows a progress bar that only the completion handler hides.
 * The Refresh click handler is attached while the control is loaded and removed when it unloads.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The collateral benefit of the market segment passed in (an empty id asks for all).
    /// </summary>
    public partial class CollateralBenefitReport : FTUserControl
    {
        /// <summary>
        /// Read on every request, so a new value set here applies from the next Refresh.
        /// </summary>
        public string MarketSegmentId { get; set; }

        private Reports reports = null;

        public CollateralBenefitReport(string strMktSegmentId)
        {
            try
            {
                InitializeComponent();
                // Assigned before the first request, which reads it.
                MarketSegmentId = strMktSegmentId;
                reports = new Reports();
                // Wired before GetCollateralBenefitReport is called so the first reply reaches the
                // grid.
                reports.GetCollateralBenfitReportCompleted += new EventHandler<ReportEventArgs>(reports_GetCollateralBenfitReportCompleted);
                GetCollateralBenefitReport();
                Loaded += new RoutedEventHandler(CollateralBenefitReport_Loaded);
                Unloaded += new RoutedEventHandler(CollateralBenefitReport_Unloaded);
                DefaultFocusElement = ftrgucCollateralBenefitReport;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("CollateralBenefitReport.cs", "CollateralBenefitReport", ex);
            }
        }

        private void CollateralBenefitReport_Unloaded(object sender, RoutedEventArgs e)
        {
            // Detaching on Unloaded keeps a removed control from acting on Refresh; a fresh
            // delegate for the same method still matches.
            ftrgucCollateralBenefitReport.RefreshButton.Click -= new RoutedEventHandler(RefreshButton_Click);
        }

        private void CollateralBenefitReport_Loaded(object sender, RoutedEventArgs e)
        {
            ftrgucCollateralBenefitReport.RefreshButton.Click += new RoutedEventHandler(RefreshButton_Click);
        }

        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            GetCollateralBenefitReport();
        }

        private void GetCollateralBenefitReport()
        {
            try
            {
                ftrgucCollateralBenefitReport.progressBarSubmit.Show();
                // The id goes to Reports as given, empty or null included.
                reports.GetCollateralBenefitReport(MarketSegmentId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("CollateralBenefitReport.cs", "GetCollateralBenefitReport", ex);
            }
        }

        private void reports_GetCollateralBenfitReportCompleted(object sender, ReportEventArgs e)
        {
            try
            {
                ftrgucCollateralBenefitReport.SetDataGridProperties(e.BindableDataColumns, e.BindableDataSources);
                ftrgucCollateralBenefitReport.progressBarSubmit.Hide();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("CollateralBenefitReport.cs", "reports_GetCollateralBenfitReportCompleted", ex);
            }
        }
    }
}
