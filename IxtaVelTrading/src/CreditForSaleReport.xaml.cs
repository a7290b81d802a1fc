/*
 * Shows a credit-for-sale report for one periodicity by asking a Reports object for the data and
 * handing the result to a grid control. The constructor shows the progress bar, subscribes to the
 * completion event and starts the first request. The completion handler binds the columns and
 * rows, then hides the bar. The refresh button's click handler is attached on Loaded and removed
 * on Unloaded, and it repeats the same request using the stored Periodicity.
 */
using C1.Silverlight.DataGrid;
using IxtaVel.Trading.CustomControls;
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace IxtaVel.Trading
{
    public partial class CreditForSaleReport : IxtaVel.Common.FTUserControl
    {
        public string Periodicity { get; set; }

        Reports objReports = null;
        public CreditForSaleReport(string strPeriodicityId = "")
        {
            InitializeComponent();
            Periodicity = strPeriodicityId;
            this.ftrgucCreditForSaleReport.progressBarSubmit.Show();
            objReports = new Reports();
            this.Loaded += new RoutedEventHandler(CreditForSaleReport_Loaded);
            this.Unloaded += new RoutedEventHandler(CreditForSaleReport_Unloaded);
            // The handler is attached before the request on the next line, so a completion raised
            // during that call is still handled.
            objReports.GetCreditForSaleReportCompleted += new EventHandler<ReportEventArgs>(objReports_GetCreditForSaleReportCompleted);
            objReports.GetCreditForSaleReport(Periodicity);
        }

        private void objReports_GetCreditForSaleReportCompleted(object sender, ReportEventArgs e)
        {
            // Replaces the grid's columns and data with those carried in the event args; this same
            // handler serves both the first load and every refresh.
            ftrgucCreditForSaleReport.SetDataGridProperties(e.BindableDataColumns, e.BindableDataSources);
            ftrgucCreditForSaleReport.progressBarSubmit.Hide();
        }

        void CreditForSaleReport_Unloaded(object sender, RoutedEventArgs e)
        {
            // This removal pairs with the += in Loaded, so repeated load and unload cycles leave
            // at most one click handler attached.
            this.ftrgucCreditForSaleReport.RefreshButton.Click -= new RoutedEventHandler(RefreshButton_Click);
        }

        void CreditForSaleReport_Loaded(object sender, RoutedEventArgs e)
        {
            this.ftrgucCreditForSaleReport.RefreshButton.Click += new RoutedEventHandler(RefreshButton_Click);
        }

        void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.ftrgucCreditForSaleReport.progressBarSubmit.Show();
                objReports.GetCreditForSaleReport(Periodicity);
            }
            catch (Exception ex)
            {
                // Only exceptions thrown while starting the request are caught and logged here.
                IxtaVel.Common.LogManager.WriteErrorLog("CreditForSaleReport.cs", "RefreshButton_Click", ex);
            }
        }
    }
}
