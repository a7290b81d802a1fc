/*
 * Loads the scan conditions once per control from the trading service, lets the user tick them,
 * and on Start sends the ticked ones and shows the scrips the service returns. Each call uses a
 * new TradingWCFClient and is answered on its completed event, which validates the session before
 * reading the result. Condition rows become EventScannerData through RowTo, which copies each cell
 * into the property of the same name; FilterWatch uses RowTo for its rows too.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using IxtaVel.Common;
using IxtaVel.Trading.TradingWCF;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The event scanner (menu 269): the scan conditions (GetConditionsList, one EventScannerData
    /// per row), of which the ticked ones are sent to StartEventScanner as '#' separated
    /// "id$price$re-occurrence" records; the scrips that meet them fill the result grid.
    /// </summary>
    public partial class EventScanner : FTUserControl
    {
        /// <summary>
        /// Stays empty until the conditions reply arrives, and its count decides whether a later
        /// Loaded asks again; btnStart_Click reads the IsSelected flag of these same items, which
        /// dgConditions shows.
        /// </summary>
        private List<EventScannerData> lstConditions = new List<EventScannerData>();

        public EventScanner()
        {
            InitializeComponent();
            DefaultFocusElement = dgConditions;
            Loaded += new RoutedEventHandler(EventScanner_Loaded);
        }

        private void EventScanner_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the control is shown again, and a filled list means no
            // second request goes out; a failed or empty reply leaves the count at zero, so the
            // next load asks again.
            if (lstConditions.Count > 0)
                return;
            try
            {
                TradingWCFClient objClient = new TradingWCFClient();
                objClient.GetConditionsListCompleted += new EventHandler<GetConditionsListCompletedEventArgs>(objClient_GetConditionsListCompleted);
                objClient.GetConditionsListAsync(UserRequest(), User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("EventScanner.xaml.cs", "EventScanner_Loaded", ex);
            }
        }

        private void objClient_GetConditionsListCompleted(object sender, GetConditionsListCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null) CommonMethods.ValidateSession(e.Result);
                if (e.Error == null && e.Result.ResponseStatus && e.Result.ResponseSLDataSet != null)
                {
                    lstConditions = GridDataTable.GenerateGridDataTable(e.Result.ResponseSLDataSet, false).lstGridDataRows.Select(RowTo<EventScannerData>).ToList();
                    dgConditions.ItemsSource = lstConditions;
                }
                else
                    LogManager.WriteErrorLog("EventScanner.xaml.cs", "objClient_GetConditionsListCompleted", e.Result.ResponseString);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("EventScanner.xaml.cs", "objClient_GetConditionsListCompleted", ex);
            }
        }

        private void btnStart_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Example: ticked conditions ID 3, price 150, flag 1 and ID 7, price 0, flag 0
                // give "3$150$1#7$0$0"; with none ticked, Join gives an empty string and nothing
                // is sent.
                string strConditions = string.Join("#", lstConditions.Where(x => x.IsSelected).Select(x => x.ID + "$" + x.Price + "$" + x.ReOccuranceFlag));
                if (strConditions.Length == 0)
                    return;
                tbStatus.Text = string.Empty;
                TradingWCFClient objClient = new TradingWCFClient();
                objClient.StartEventScannerCompleted += new EventHandler<StartEventScannerCompletedEventArgs>(objClient_StartEventScannerCompleted);
                objClient.StartEventScannerAsync(UserRequest(), User.OCToken, User.OCTransactionId, strConditions, string.Empty, new Dictionary<string, string>());
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("EventScanner.xaml.cs", "btnStart_Click", ex);
            }
        }

        private void objClient_StartEventScannerCompleted(object sender, StartEventScannerCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null) CommonMethods.ValidateSession(e.Result);
                // On success the rows are bound as dictionaries through DataSourceCreator, so the
                // grid takes whatever columns the reply holds; any other outcome shows the
                // service's message in tbStatus.
                if (e.Error == null && e.Result.ResponseStatus && e.Result.ResponseSLDataSet != null)
                    dgResults.ItemsSource = DataSourceCreator.ToDataSource(GridDataTable.GenerateGridDataTable(e.Result.ResponseSLDataSet, true).lstGridDataRows.Cast<IDictionary>());
                else
                    tbStatus.Text = e.Result.ResponseString;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("EventScanner.xaml.cs", "objClient_StartEventScannerCompleted", ex);
            }
        }

        /// <summary>An item whose properties take the row's values of the same name.</summary>
        public static T RowTo<T>(GridDataRow row) where T : new()
        {
            T item = new T();
            foreach (KeyValuePair<string, object> cell in row)
            {
                // Cells with no writable property of that exact, case-sensitive name, or with a
                // null or empty value, are skipped, and the property keeps its default.
                PropertyInfo pi = typeof(T).GetProperty(cell.Key);
                if (pi == null || !pi.CanWrite || cell.Value == null || Convert.ToString(cell.Value).Length == 0)
                    continue;
                // A bool property becomes true only for "1" or "true" in any casing, so "Y" gives
                // false; other types go through Convert.ChangeType, which throws on text such as
                // "abc" for a double, and the caller's catch receives that exception.
                pi.SetValue(item, pi.PropertyType == typeof(bool) ? (object)(Convert.ToString(cell.Value) == "1" || Convert.ToString(cell.Value).ToLower() == "true")
                    : Convert.ChangeType(cell.Value, pi.PropertyType), null);
            }
            return item;
        }

        internal static string UserRequest()
        {
            // MarketWatch builds the user request as a StringBuilder; these service calls take it
            // as text.
            return MarketWatch.UserRequest().ToString();
        }
    }
}
