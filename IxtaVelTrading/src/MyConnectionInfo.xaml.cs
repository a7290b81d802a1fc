/*
 * Shows the user's connection details in a grid. A Reports instance is asked with the user's id,
 * group id and template id, and its completion event hands back the columns and rows for the grid.
 * The first request goes out from the constructor, and later ones come from the grid's refresh
 * button, which is hooked only while the control is loaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The user's connection details.
    /// </summary>
    public partial class MyConnectionInfo : FTUserControl
    {
        /// <summary>
        /// One Reports instance serves the control's whole lifetime, so the completion handler
        /// attached in the constructor handles every refresh.
        /// </summary>
        private Reports reports = null;

        public MyConnectionInfo()
        {
            try
            {
                InitializeComponent();
                reports = new Reports();
                // The handler is attached before the first request, so that request's reply
                // already has a handler.
                reports.GetMyConnectionInfoCompleted += new EventHandler<ReportEventArgs>(reports_GetMyConnectionInfoCompleted);
                GetMyConnectionInfo();
                // The refresh button is hooked on Loaded and unhooked on Unloaded, so a control
                // that is loaded again does not gain a second handler.
                Loaded += new RoutedEventHandler(MyConnectionInfo_Loaded);
                Unloaded += new RoutedEventHandler(MyConnectionInfo_Unloaded);
                DefaultFocusElement = ftrgucMyConnectionInfo;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MyConnectionInfo.cs", "MyConnectionInfo", ex);
            }
        }

        private void MyConnectionInfo_Unloaded(object sender, RoutedEventArgs e)
        {
            ftrgucMyConnectionInfo.RefreshButton.Click -= new RoutedEventHandler(RefreshButton_Click);
        }

        private void MyConnectionInfo_Loaded(object sender, RoutedEventArgs e)
        {
            ftrgucMyConnectionInfo.RefreshButton.Click += new RoutedEventHandler(RefreshButton_Click);
        }

        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            GetMyConnectionInfo();
        }

        private void GetMyConnectionInfo()
        {
            try
            {
                // The progress bar stays up until reports_GetMyConnectionInfoCompleted hides it.
                ftrgucMyConnectionInfo.progressBarSubmit.Show();
                reports.GetMyConnectionInfo(User.UserId, User.GroupId, User.SITemplateId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MyConnectionInfo.cs", "GetMyConnectionInfo", ex);
            }
        }

        private void reports_GetMyConnectionInfoCompleted(object sender, ReportEventArgs e)
        {
            try
            {
                // The grid is rebuilt from each reply's columns and sources, replacing the earlier
                // result.
                ftrgucMyConnectionInfo.SetDataGridProperties(e.BindableDataColumns, e.BindableDataSources);
                ftrgucMyConnectionInfo.progressBarSubmit.Hide();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MyConnectionInfo.cs", "reports_GetMyConnectionInfoCompleted", ex);
            }
        }
    }
}
