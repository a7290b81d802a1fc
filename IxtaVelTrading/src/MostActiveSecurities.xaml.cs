/*
 * Shows the day's most active securities in a grid, fetched through Reports. The constructor
 * subscribes to the completion event, starts the first request at once, and wires Loaded and
 * Unloaded to attach and detach the refresh button handler. Each request, first or refreshed,
 * shows the progress bar. The completion handler binds the returned columns and rows to the grid
 * and then hides the bar. Each step catches its own exceptions and logs them under this control's
 * name.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The most active securities of the day.
    /// </summary>
    public partial class MostActiveSecurities : FTUserControl
    {
        private Reports reports = null;

        public MostActiveSecurities()
        {
            try
            {
                InitializeComponent();
                reports = new Reports();
                // The completion handler is attached before the first request is started, so the
                // reply to that request reaches the grid.
                reports.GetMostActiveSecuritiesCompleted += new EventHandler<ReportEventArgs>(reports_GetMostActiveSecuritiesCompleted);
                GetMostActiveSecurities();
                Loaded += new RoutedEventHandler(MostActiveSecurities_Loaded);
                Unloaded += new RoutedEventHandler(MostActiveSecurities_Unloaded);
                DefaultFocusElement = ftrgucMostActiveSecurities;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MostActiveSecurities.cs", "MostActiveSecurities", ex);
            }
        }

        private void MostActiveSecurities_Unloaded(object sender, RoutedEventArgs e)
        {
            // Pairs with the attach in Loaded: each Loaded adds one handler, so without this
            // detach a control that is loaded again would refresh twice per click.
            ftrgucMostActiveSecurities.RefreshButton.Click -= new RoutedEventHandler(RefreshButton_Click);
        }

        private void MostActiveSecurities_Loaded(object sender, RoutedEventArgs e)
        {
            ftrgucMostActiveSecurities.RefreshButton.Click += new RoutedEventHandler(RefreshButton_Click);
        }

        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            GetMostActiveSecurities();
        }

        private void GetMostActiveSecurities()
        {
            try
            {
                // The bar is hidden only by the completion handler, after the grid is bound.
                ftrgucMostActiveSecurities.progressBarSubmit.Show();
                reports.GetMostActiveSecurities();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MostActiveSecurities.cs", "GetMostActiveSecurities", ex);
            }
        }

        private void reports_GetMostActiveSecuritiesCompleted(object sender, ReportEventArgs e)
        {
            try
            {
                // Columns and rows arrive together in the event arguments and are bound in one
                // call.
                ftrgucMostActiveSecurities.SetDataGridProperties(e.BindableDataColumns, e.BindableDataSources);
                ftrgucMostActiveSecurities.progressBarSubmit.Hide();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MostActiveSecurities.cs", "reports_GetMostActiveSecuritiesCompleted", ex);
            }
        }
    }
}
