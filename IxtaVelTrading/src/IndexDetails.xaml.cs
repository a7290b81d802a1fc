/*
 * Loads the index details of the user's template into the grid as soon as the control is built,
 * and loads them again on each refresh click. The request shows the progress bar, and the
 * completion handler fills the grid's columns and rows and then hides the bar. The refresh button
 * is hooked when the control is loaded and unhooked when it is unloaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The indices with their details for the user's template.
    /// </summary>
    public partial class IndexDetails : FTUserControl
    {
        /// <summary>
        /// One Reports instance serves every request. Its completion handler is attached once in
        /// the constructor, so each refresh reuses that single subscription.
        /// </summary>
        private Reports reports = null;

        public IndexDetails()
        {
            try
            {
                InitializeComponent();
                // The completion handler has to be attached before the first request, or the reply
                // of that request would go unhandled.
                reports = new Reports();
                reports.GetIndexDetailsCompleted += new EventHandler<ReportEventArgs>(reports_GetIndexDetailsCompleted);
                GetIndexDetails();
                Loaded += new RoutedEventHandler(IndexDetails_Loaded);
                Unloaded += new RoutedEventHandler(IndexDetails_Unloaded);
                DefaultFocusElement = ftrgucIndexDetails;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("IndexDetails.cs", "IndexDetails", ex);
            }
        }

        /// <summary>
        /// Pairs with IndexDetails_Loaded. Each load adds the handler and each unload removes it,
        /// so a control that is loaded and unloaded repeatedly never stacks duplicate refreshes.
        /// </summary>
        private void IndexDetails_Unloaded(object sender, RoutedEventArgs e)
        {
            ftrgucIndexDetails.RefreshButton.Click -= new RoutedEventHandler(RefreshButton_Click);
        }

        private void IndexDetails_Loaded(object sender, RoutedEventArgs e)
        {
            ftrgucIndexDetails.RefreshButton.Click += new RoutedEventHandler(RefreshButton_Click);
        }

        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            GetIndexDetails();
        }

        /// <summary>
        /// The bar stays visible until reports_GetIndexDetailsCompleted hides it.
        /// </summary>
        private void GetIndexDetails()
        {
            try
            {
                ftrgucIndexDetails.progressBarSubmit.Show();
                reports.GetIndexDetails(User.SITemplateId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("IndexDetails.cs", "GetIndexDetails", ex);
            }
        }

        private void reports_GetIndexDetailsCompleted(object sender, ReportEventArgs e)
        {
            try
            {
                ftrgucIndexDetails.SetDataGridProperties(e.BindableDataColumns, e.BindableDataSources);
                ftrgucIndexDetails.progressBarSubmit.Hide();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("IndexDetails.cs", "reports_GetIndexDetailsCompleted", ex);
            }
        }
    }
}
