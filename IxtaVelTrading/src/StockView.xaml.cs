/*
 * Asks the report service for the user's stock view when created and on every refresh, and shows
 * the reply in one of two ways, chosen by the type given to the constructor. Type 0 binds
 * StockViewEntity rows to dgStockView; any other type hands the columns and sources to the shared
 * report grid. A sell link opens the sell-off panel and asks for its list, which fills that panel
 * when it arrives.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The user's stocks on the exchanges allowed to the user. Menu 206 opens type 0: the stocks as
    /// StockViewEntity rows, a COMBINED row opening onto its exchanges' rows, each with a sell link
    /// that asks for the sell-off list; 245 opens type 1: every column of the report.
    /// </summary>
    public partial class StockView : FTUserControl
    {
        private Reports reports = null;
        private int iStockViewType = 0;

        public StockView(int iStockType)
        {
            try
            {
                InitializeComponent();
                // Type 0 hides the report grid, sizes the first layout row to its content and
                // gives the second row the remaining space for dgStockView. Other types keep the
                // layout as declared.
                iStockViewType = iStockType;
                if (iStockViewType == 0)
                {
                    ftrgucStockView.c1DGReports.Visibility = Visibility.Collapsed;
                    LayoutRoot.RowDefinitions[0].Height = GridLength.Auto;
                    LayoutRoot.RowDefinitions[1].Height = new GridLength(1, GridUnitType.Star);
                    dgStockView.Visibility = Visibility.Visible;
                }
                reports = new Reports();
                // Both handlers are attached before the first request, so its reply reaches them.
                reports.GetStockViewCompleted += new EventHandler<ReportEventArgs>(reports_GetStockViewCompleted);
                reports.GetSellOfStocksListCompleted += new EventHandler<ReportEventArgs>(reports_GetSellOfStocksListCompleted);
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
            // The refresh handler is attached on Loaded and removed on Unloaded, so a control that
            // is loaded again has it only once.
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
                // The request is built from the user's ids, codes, manager version, template and
                // allowed segments.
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
                // The view type set in the constructor decides which grid gets the reply. Type 0
                // groups the rows through StockViewEntity.GetAllStockViewEntity.
                if (iStockViewType == 0)
                    dgStockView.ItemsSource = StockViewEntity.GetAllStockViewEntity(e.BindableStockViewList.ToList()).ToList();
                else
                    ftrgucStockView.SetDataGridProperties(e.BindableDataColumns, e.BindableDataSources);
                ftrgucStockView.progressBarSubmit.Hide();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("StockView.cs", "reports_GetStockViewCompleted", ex);
            }
        }

        private void SellLinkButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The request carries only the manager version and template, not the clicked row,
                // so every sell link asks for the same list.
                ftrgucSellOff.Visibility = Visibility.Visible;
                ftrgucSellOff.progressBarSubmit.Show();
                reports.GetSellOfStocksList(User.ManagerVersion, User.SITemplateId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("StockView.cs", "SellLinkButton_Click", ex);
            }
        }

        private void reports_GetSellOfStocksListCompleted(object sender, ReportEventArgs e)
        {
            try
            {
                // The reply fills the sell-off panel, not the stock grid.
                ftrgucSellOff.SetDataGridProperties(e.BindableDataColumns, e.BindableDataSources);
                ftrgucSellOff.progressBarSubmit.Hide();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("StockView.cs", "reports_GetSellOfStocksListCompleted", ex);
            }
        }
    }
}
