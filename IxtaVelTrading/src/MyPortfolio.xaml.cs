/*
 * Shows the user's portfolio in a reports grid control, in one of three views chosen by radio
 * buttons. Each fetch shows the grid's progress bar and calls the Reports method for the checked
 * view. All three completion events share one handler, which loads the returned columns and rows
 * into the grid and hides the bar. A fetch starts in the constructor and runs again on refresh or
 * on a change of view.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using IxtaVel.Common;


namespace IxtaVel.Trading
{
    public partial class MyPortfolio : FTUserControl
    {
        private Reports reports = null;

        /// <summary>
        /// Portfolio panel: the holding, today's or combined portfolio of the user in a reports grid.
        /// </summary>
        public MyPortfolio()
        {
            try
            {
                reports = new Reports();
                // All three views complete into the same handler, since each delivers a
                // ReportEventArgs carrying columns and sources.
                reports.GetHoldingPortfolioCompleted += new EventHandler<ReportEventArgs>(reports_GetPortfolioCompleted);
                reports.GetTodayPortfolioCompleted += new EventHandler<ReportEventArgs>(reports_GetPortfolioCompleted);
                reports.GetCombinedPortfolioCompleted += new EventHandler<ReportEventArgs>(reports_GetPortfolioCompleted);
                InitializeComponent();
                Loaded += new RoutedEventHandler(MyPortfolio_Loaded);
                Unloaded += new RoutedEventHandler(MyPortfolio_Unloaded);
                DefaultFocusElement = ftrgucMyPortfolio;
                GetMyPortfolio();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MyPortfolio.cs", "MyPortfolio", ex);
            }
        }

        private void MyPortfolio_Loaded(object sender, RoutedEventArgs e)
        {
            // The refresh handler is attached on Loaded and detached on Unloaded, so repeated load
            // cycles never subscribe it twice.
            ftrgucMyPortfolio.RefreshButton.Click += new RoutedEventHandler(RefreshButton_Click);
        }

        private void MyPortfolio_Unloaded(object sender, RoutedEventArgs e)
        {
            ftrgucMyPortfolio.RefreshButton.Click -= new RoutedEventHandler(RefreshButton_Click);
        }

        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            GetMyPortfolio();
        }

        private void rbPortfolio_Checked(object sender, RoutedEventArgs e)
        {
            // Checked can fire while the XAML is still loading, before the grid field is set; this
            // check skips those early calls.
            if (reports != null && ftrgucMyPortfolio != null)
                GetMyPortfolio();
        }

        private void GetMyPortfolio()
        {
            try
            {
                ftrgucMyPortfolio.progressBarSubmit.Show();
                // Holding is the fallback when neither Today nor Combined is checked.
                if (rbToday.IsChecked == true)
                    reports.GetTodayPortfolio();
                else if (rbCombined.IsChecked == true)
                    reports.GetCombinedPortfolio();
                else
                    reports.GetHoldingPortfolio();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MyPortfolio.cs", "GetMyPortfolio", ex);
            }
        }

        private void reports_GetPortfolioCompleted(object sender, ReportEventArgs e)
        {
            try
            {
                ftrgucMyPortfolio.SetDataGridProperties(e.BindableDataColumns, e.BindableDataSources);
                ftrgucMyPortfolio.progressBarSubmit.Hide();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MyPortfolio.cs", "reports_GetPortfolioCompleted", ex);
            }
        }
    }
}
