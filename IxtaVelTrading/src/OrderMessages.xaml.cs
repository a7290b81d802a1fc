/*
 * Loads order messages into a grid and reloads them on demand. The constructor shows the progress
 * bar and requests the messages at once, the refresh button repeats the same request, and the
 * completion handler fills the grid with the returned columns and rows and hides the bar. The
 * refresh handler is attached on Loaded and detached on Unloaded, so it only runs while the
 * control is on screen. Failures are written to the error log rather than thrown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using IxtaVel.Common;
namespace IxtaVel.Trading {
	public partial class OrderMessages : FTUserControl {
		private Reports reports = null;
		public OrderMessages() {
			try {
				// Required to initialize variables
				InitializeComponent();
				ftrgucOrderMessages.progressBarSubmit.Show();
				reports = new Reports();
				// The completion handler is attached before the first request so that its result
				// is received.
				reports.GetOrderMessagesCompleted += new EventHandler<ReportEventArgs>(reports_GetOrderMessagesCompleted);
				reports.GetOrderMessages(User.UserCode, User.UserId, User.ManagerVersion, User.SITemplateId);
				Loaded += new RoutedEventHandler(OrderMessages_Loaded);
				Unloaded += new RoutedEventHandler(OrderMessages_Unloaded);
				DefaultFocusElement = (Control)ftrgucOrderMessages;
			} catch (Exception ex) {
				LogManager.WriteErrorLog("OrderMessages.cs", "OrderMessages", ex);
			}
		}

		private void OrderMessages_Unloaded(object sender, RoutedEventArgs e) {
			// Removing with a new delegate instance works because delegates compare equal by
			// target and method.
			ftrgucOrderMessages.RefreshButton.Click -= new RoutedEventHandler(RefreshButton_Click);
		}

		private void OrderMessages_Loaded(object sender, RoutedEventArgs e) {
			ftrgucOrderMessages.RefreshButton.Click += new RoutedEventHandler(RefreshButton_Click);
		}

		private void RefreshButton_Click(object sender, RoutedEventArgs e) {
			try {
				ftrgucOrderMessages.progressBarSubmit.Show();
				reports.GetOrderMessages(User.UserCode, User.UserId, User.ManagerVersion, User.SITemplateId);
			} catch (Exception ex) {
				LogManager.WriteErrorLog("OrderMessages.cs", "RefreshButton_Click", ex);
			}
		}

		private void reports_GetOrderMessagesCompleted(object sender, ReportEventArgs e) {
			try {
				// Every completed request, from the constructor or from a refresh, rebuilds the
				// grid from the returned columns and rows.
				ftrgucOrderMessages.SetDataGridProperties(e.BindableDataColumns, e.BindableDataSources);
				ftrgucOrderMessages.progressBarSubmit.Hide();
			} catch (Exception ex) {
				LogManager.WriteErrorLog("OrderMessages.cs", "reports_GetOrderMessagesCompleted", ex);
			}
		}
	}
}
