/*
 * Shows a fund allocation report in the grid hosted by ftrgucFundsReport. The constructor shows
 * the progress bar and asks a Reports instance for the report straight away. When the request
 * completes, the handler binds the returned columns and data sources into the grid and hides the
 * bar. While the control is loaded, the Refresh button sends the same request again, using the
 * stored ProductId and record count.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using C1.Silverlight.DataGrid;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    public partial class FundAllocationReport : FTUserControl
    {
        /// <summary>
        /// Sent as the transaction type argument on the first request and on every refresh.
        /// </summary>
        const string strTransactionType = "B";
        int intRecordCount;
        public string ProductId { get; set; }

        /// <summary>
        /// Created once in the constructor and reused for every refresh, so its completion handler
        /// is attached only once.
        /// </summary>
        Reports objReports = null;

        public FundAllocationReport(string strProductId = "0", int intRecordCount = 0)
        {
            InitializeComponent();
            this.intRecordCount = intRecordCount;
            ftrgucFundsReport.progressBarSubmit.Show();
            objReports = new Reports();
            Loaded += new RoutedEventHandler(FundAllocationReport_Loaded);
            Unloaded += new RoutedEventHandler(FundAllocationReport_Unloaded);
            objReports.GetFundAllocReportCompleted += new EventHandler<ReportEventArgs>(objReports_GetFundAllocReportCompleted);
            // The default "0" and 0 arguments go straight into this first request.
            objReports.GetFundAllocReport(strProductId, string.Empty, string.Empty, string.Empty, string.Empty, this.intRecordCount, strTransactionType, "A", "I");
            // Refresh reads the product id from this property rather than from the constructor
            // argument.
            ProductId = strProductId;
        }

        void FundAllocationReport_Unloaded(object sender, RoutedEventArgs e)
        {
            // Removing the handler here, paired with adding it in Loaded, keeps at most one Click
            // subscription across load and unload cycles.
            ftrgucFundsReport.RefreshButton.Click -= new RoutedEventHandler(RefreshButton_Click);
        }

        void FundAllocationReport_Loaded(object sender, RoutedEventArgs e)
        {
            ftrgucFundsReport.RefreshButton.Click += new RoutedEventHandler(RefreshButton_Click);
        }

        void objReports_GetFundAllocReportCompleted(object sender, ReportEventArgs e)
        {
            ftrgucFundsReport.SetDataGridProperties(e.BindableDataColumns, e.BindableDataSources);
            ftrgucFundsReport.progressBarSubmit.Hide();
        }

        void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ftrgucFundsReport.progressBarSubmit.Show();
                objReports.GetFundAllocReport(ProductId, string.Empty, string.Empty, string.Empty, string.Empty, intRecordCount, strTransactionType, "A", "I");
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("FundsAllocationReport.cs", "RefreshButton_Click", ex);
            }
        }
    }
}
