/*
 * Loads the exchange report into the shared report grid control and lets the user reload it. The
 * constructor turns off grouping and filtering on the grid, subscribes to the report completion
 * event and sends the first request at once. Loaded attaches the grid control's refresh button and
 * Unloaded detaches it. Each request shows the progress bar; the completion handler fills the grid
 * columns and sources, hides the bar and collapses FilterChecked when one exists.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using IxtaVel.Common;
using C1.Silverlight.DataGrid;

namespace IxtaVel.Trading
{
    public partial class ExchangeMaster : FTUserControl
    {
        Reports reports = null;

        public ExchangeMaster()
        {
            InitializeComponent();

            ftrgucExchangeMaster.c1DGReports.CanUserGroup = false;
            ftrgucExchangeMaster.c1DGReports.CanUserFilter = false;

            reports = new Reports();
            // The handler is attached before the first request is sent, so that request's
            // completion has a subscriber.
            reports.GetExchangeMasterCompleted += new EventHandler<ReportEventArgs>(reports_GetExchangeMasterCompleted);
            GetExchangeMasterData();
            Loaded += ExchangeMaster_Loaded;
            Unloaded += ExchangeMaster_Unloaded;

        }

        void reports_GetExchangeMasterCompleted(object sender, ReportEventArgs e)
        {
            try
            {
                ftrgucExchangeMaster.SetDataGridProperties(e.BindableDataColumns, e.BindableDataSources);
                ftrgucExchangeMaster.progressBarSubmit.Hide();
                if (ftrgucExchangeMaster.FilterChecked != null)
                    ftrgucExchangeMaster.FilterChecked.Visibility = Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ExchangeMaster.xaml.cs", "reports_GetExchangeMasterCompleted", ex);
            }
        }

        void ExchangeMaster_Unloaded(object sender, RoutedEventArgs e)
        {
            // Removing a new delegate instance works because delegates compare equal by target and
            // method, so this undoes the subscription made in ExchangeMaster_Loaded.
            ftrgucExchangeMaster.RefreshButton.Click-=new RoutedEventHandler(RefreshButton_Click);
        }

        void ExchangeMaster_Loaded(object sender, RoutedEventArgs e)
        {
            ftrgucExchangeMaster.RefreshButton.Click+=new RoutedEventHandler(RefreshButton_Click);
        }
        void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            GetExchangeMasterData();
        }

        private void GetExchangeMasterData()
        {
            ftrgucExchangeMaster.progressBarSubmit.Show();
            reports.GetExchangeMaster(User.SITemplateId);
        }
    }

}
