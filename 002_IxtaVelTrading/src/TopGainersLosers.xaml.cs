using System;
using System.Windows;
using System.Windows.Controls;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The top gainers and losers of the day as the report returns them; SetControls titles the
    /// screen for the gainers or the losers, as the summary pane's tabs open it.
    /// </summary>
    public partial class TopGainersLosers : FTUserControl
    {
        private Reports reports = null;

        public TopGainersLosers()
        {
            try
            {
                InitializeComponent();
                reports = new Reports();
                reports.GetTopGainersLosersCompleted += new EventHandler<ReportEventArgs>(reports_GetTopGainersLosersCompleted);
                GetTopGainersLosers();
                Loaded += new RoutedEventHandler(TopGainersLosers_Loaded);
                Unloaded += new RoutedEventHandler(TopGainersLosers_Unloaded);
                DefaultFocusElement = ftrgucTopGainersLosers;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("TopGainersLosers.cs", "TopGainersLosers", ex);
            }
        }

        private void TopGainersLosers_Unloaded(object sender, RoutedEventArgs e)
        {
            ftrgucTopGainersLosers.RefreshButton.Click -= new RoutedEventHandler(RefreshButton_Click);
        }

        private void TopGainersLosers_Loaded(object sender, RoutedEventArgs e)
        {
            ftrgucTopGainersLosers.RefreshButton.Click += new RoutedEventHandler(RefreshButton_Click);
        }

        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            GetTopGainersLosers();
        }

        public void SetControls(bool bIsLosers)
        {
            txtTitle.Text = bIsLosers ? "Top Losers" : "Top Gainers";
        }

        private void GetTopGainersLosers()
        {
            try
            {
                ftrgucTopGainersLosers.progressBarSubmit.Show();
                reports.GetTopGainersLosers();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("TopGainersLosers.cs", "GetTopGainersLosers", ex);
            }
        }

        private void reports_GetTopGainersLosersCompleted(object sender, ReportEventArgs e)
        {
            try
            {
                ftrgucTopGainersLosers.SetDataGridProperties(e.BindableDataColumns, e.BindableDataSources);
                ftrgucTopGainersLosers.progressBarSubmit.Hide();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("TopGainersLosers.cs", "reports_GetTopGainersLosersCompleted", ex);
            }
        }
    }
}
