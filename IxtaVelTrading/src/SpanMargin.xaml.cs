/*
 * Shows a span margin report for a chosen exchange. The constructor fills the exchange list,
 * selects the first entry and requests the report right away, with the progress bar shown. The
 * submit button and the grid control's refresh button both call GetSpanMarginData, which clears
 * the grid columns and sends a new request. The completion handler binds the returned columns and
 * rows and hides the progress bar. The refresh handler is attached on Loaded and detached on
 * Unloaded, so it is wired only while the view is loaded.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using IxtaVel.Common;
using IxtaVel.Trading.ServicesBase.Messages;
using C1.Silverlight.DataGrid.Filters;
using IxtaVel.Trading.CustomControls.Utils;

namespace IxtaVel.Trading
{
    public partial class SpanMargin : FTUserControl
    {
        private Reports reports = null;
        public SpanMargin()
        {
            InitializeComponent();
            reports = new Reports();
            List<Exchange> allExch = TradingMethods.AllowedExchForSpanMargin(User.ExchangeAllowed);
            cbExchange.ItemsSource = allExch;
            cbExchange.SelectedIndex = 0;
            btnSubmit.Click += new RoutedEventHandler(btnSpanMargin_Click);

            reports.GetSpanMarginCompleted += new EventHandler<ReportEventArgs>(reports_GetSpanMarginCompleted);
            ftrgucSpanMargin.progressBarSubmit.Show();
            Loaded += new RoutedEventHandler(SpanMargin_Loaded);
            Unloaded += new RoutedEventHandler(SpanMargin_Unloaded);
            // Needs the allowed exchange list to be non-empty, because a null SelectedValue cannot
            // be converted here.
            string exchange = cbExchange.SelectedValue.ToString();
            reports.GetSpanMargin(exchange, User.SITemplateId);            
            DefaultFocusElement = cbExchange;
            // Any config value other than "N" leaves the filter toggle checked.
            if (ConfigManager.DEFAULT_TOGGLE_FILTER == "N")
                tglFilterSettings.IsChecked = false;
            else
                tglFilterSettings.IsChecked = true;
        }
        void SpanMargin_Unloaded(object sender, RoutedEventArgs e)
        {
            ftrgucSpanMargin.RefreshButton.Click -= RefreshButton_Click;
        }
        void SpanMargin_Loaded(object sender, RoutedEventArgs e)
        {
            ftrgucSpanMargin.RefreshButton.Click += RefreshButton_Click;
        }
        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
           
            GetSpanMarginData();
        }
        void reports_GetSpanMarginCompleted(object sender, ReportEventArgs e)
        {
         
            ftrgucSpanMargin.SetDataGridProperties(e.BindableDataColumns, e.BindableDataSources);
          
            ftrgucSpanMargin.progressBarSubmit.Hide();
        }

        private void btnSpanMargin_Click(object sender, RoutedEventArgs e)
        {
            // Exceptions raised while starting the request are logged instead of propagating out
            // of the click handler.
            try
            {
                GetSpanMarginData();              
            }
            catch (Exception err)
            {
                LogManager.WriteErrorLog("SpanMargin.cs", "SpanMargin", err);
            }
        }
        private void GetSpanMarginData()
        {
            string ex = cbExchange.SelectedValue.ToString();

            // A selected value of "0" is sent as "A", and other values pass unchanged; the
            // constructor's first request skips this mapping.
            if (ex == "0")
                ex = "A";

            ftrgucSpanMargin.progressBarSubmit.Show();
           
         
            // Clears the old columns so the completion handler rebuilds the grid from the returned
            // column set.
            ftrgucSpanMargin.c1DGReports.Columns.Clear();
            reports.GetSpanMargin(ex, User.SITemplateId);
        }
        private void tglFilterSettings_Checked(object sender, RoutedEventArgs e)
        {
            cbExchange.Focus();
        }
    }
}
