/*
 * Shows a margin report and lets the user change its periodicity. The constructor keeps the report
 * type id, report type and segment, attaches both completion handlers, and then starts two
 * independent requests: the periodicity list for the combo box and the report itself. Each report
 * request shows the progress bar, and the report's completion handler binds the grid and hides the
 * bar. A refresh click or a new periodicity choice asks again with whatever ReportTypeId now
 * holds. The refresh button is hooked on Loaded and unhooked on Unloaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The margin report of the report type and segment passed in, asked for at once; the
    /// periodicities of the margin report are listed, and picking one asks for the report of that
    /// periodicity as its report type.
    /// </summary>
    public partial class MarginReport : FTUserControl
    {
        /// <summary>
        /// One Reports instance carries both the periodicity reply and the report reply.
        /// </summary>
        private Reports reports = null;

        /// <summary>
        /// ReportTypeId starts as the value passed in and is replaced by the chosen periodicity.
        /// Every later request uses its current value.
        /// </summary>
        public string ReportTypeId { get; set; }
        public string ReportType { get; set; }
        public string MarketSegmentId { get; set; }

        public MarginReport(string strReportTypeId, string strReportType, string strMktSegmentId)
        {
            try
            {
                InitializeComponent();
                ReportTypeId = strReportTypeId;
                ReportType = strReportType;
                MarketSegmentId = strMktSegmentId;
                reports = new Reports();
                // Both handlers are attached before either request is sent, so neither reply can
                // come back with no handler to receive it.
                reports.GetPeriodicityListForMRCompleted += new EventHandler<ReportEventArgs>(reports_GetPeriodicityListForMRCompleted);
                reports.GetMarginReportCompleted += new EventHandler<ReportEventArgs>(reports_GetMarginReportCompleted);
                reports.GetPeriodicitiesForMR(User.UserId, User.GroupId, User.SITemplateId);
                GetMarginReport();
                Loaded += new RoutedEventHandler(MarginReport_Loaded);
                Unloaded += new RoutedEventHandler(MarginReport_Unloaded);
                DefaultFocusElement = ftrgucMarginReport;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MarginReport.cs", "MarginReport", ex);
            }
        }

        /// <summary>
        /// Fills cmbPeriodicity from the reply. Filling it does not send a report request by
        /// itself; a request goes out only when a selection raises cmbPeriodicity_SelectionChanged
        /// with a value.
        /// </summary>
        private void reports_GetPeriodicityListForMRCompleted(object sender, ReportEventArgs e)
        {
            try
            {
                AdvancedFundsView.BindPeriodicities(cmbPeriodicity, e);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MarginReport.cs", "reports_GetPeriodicityListForMRCompleted", ex);
            }
        }

        /// <summary>
        /// Undoes MarginReport_Loaded, so each load and unload cycle leaves exactly one refresh
        /// handler in place.
        /// </summary>
        private void MarginReport_Unloaded(object sender, RoutedEventArgs e)
        {
            ftrgucMarginReport.RefreshButton.Click -= new RoutedEventHandler(RefreshButton_Click);
        }

        private void MarginReport_Loaded(object sender, RoutedEventArgs e)
        {
            ftrgucMarginReport.RefreshButton.Click += new RoutedEventHandler(RefreshButton_Click);
        }

        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            GetMarginReport();
        }

        private void cmbPeriodicity_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A null selection, such as a cleared or emptied combo box, is ignored so that no
            // report is asked for with an empty type.
            if (cmbPeriodicity.SelectedValue == null)
                return;
            // Overwriting ReportTypeId makes later refreshes keep the chosen periodicity. If the
            // selected value is 3, for example, ReportTypeId becomes "3" and the report is asked
            // for again.
            ReportTypeId = Convert.ToString(cmbPeriodicity.SelectedValue);
            GetMarginReport();
        }

        /// <summary>
        /// This is the single request path shared by the constructor, refresh and periodicity
        /// change. The bar shown here is hidden by reports_GetMarginReportCompleted.
        /// </summary>
        private void GetMarginReport()
        {
            try
            {
                ftrgucMarginReport.progressBarSubmit.Show();
                reports.GetMarginReport(ReportTypeId, ReportType, MarketSegmentId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MarginReport.cs", "GetMarginReport", ex);
            }
        }

        private void reports_GetMarginReportCompleted(object sender, ReportEventArgs e)
        {
            try
            {
                ftrgucMarginReport.SetDataGridProperties(e.BindableDataColumns, e.BindableDataSources);
                ftrgucMarginReport.progressBarSubmit.Hide();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MarginReport.cs", "reports_GetMarginReportCompleted", ex);
            }
        }
    }
}
