using System;
using System.Windows;
using System.Windows.Controls;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The user's stocks on the exchanges allowed to the user. Menu 206 opens type 0 and 245 type 1.
    /// </summary>
    public partial class StockView : FTUserControl
    {
        private Reports reports = null;

        public StockView(int iStockType)
        {
            try
            {
                InitializeComponent();
                reports = new Reports();
                reports.GetStockViewCompleted += new EventHandler<ReportEventArgs>(reports_GetStockViewCompleted);
                GetStockView();
                Loaded += new RoutedEventHandler(StockView_Loaded);
                Unloaded += new RoutedEventHandler(StockView_Unloaded);
                DefaultFocusElement = ftrgucStockView;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("StockView.cs", "StockView", ex);
            }
        }

        private void StockView_Unloaded(object sender, RoutedEventArgs e)
        {
            ftrgucStockView.RefreshButton.Click -= new RoutedEventHandler(RefreshButton_Click);
        }

        private void StockView_Loaded(object sender, RoutedEventArgs e)
        {
            ftrgucStockView.RefreshButton.Click += new RoutedEventHandler(RefreshButton_Click);
        }

        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            GetStockView();
        }

        private void GetStockView()
        {
            try
            {
                ftrgucStockView.progressBarSubmit.Show();
                reports.GetStockView(User.UserId, User.GroupId, User.UserCode, User.GroupCode, string.Empty, string.Empty, User.ManagerVersion, User.SITemplateId, User.AllowedSegments);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("StockView.cs", "GetStockView", ex);
            }
        }

        private void reports_GetStockViewCompleted(object sender, ReportEventArgs e)
        {
            try
            {
                ftrgucStockView.SetDataGridProperties(e.BindableDataColumns, e.BindableDataSources);
                ftrgucStockView.progressBarSubmit.Hide();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("StockView.cs", "reports_GetStockViewCompleted", ex);
            }
        }
    }
}
