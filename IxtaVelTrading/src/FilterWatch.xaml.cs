/*
 * Loads the filter conditions once, as EventScanner does, and on the filter panel's Refresh sends
 * the ticked ones, the chosen segment and an optional group to the trading service. The reply's
 * rows become FilterWatchResponse items in lstResults; ShowResults sorts them by value or volume
 * and binds them to the result grid. The heat map shows the same list, cut to the rows whose
 * percentage change lies inside the slider's range, and both a re-sort and a slider move redo that
 * cut.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using IxtaVel.Common;
using IxtaVel.Trading.TradingWCF;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The filter watch (menu 292): the filter conditions (GetConditionsList, one FilterWatchData
    /// per row) and the segment of the filter panel; its Refresh sends the ticked conditions as '#'
    /// separated "id$from$to$re-occurrence" records, with the segment, to StartFilterWatch, whose
    /// rows (FilterWatchResponse) fill the result grid, and the heat map shows those whose change
    /// lies in the range slider's range.
    /// </summary>
    public partial class FilterWatch : FTUserControl
    {
        /// <summary>
        /// Filled once by the conditions reply; its count keeps a later Loaded from asking again.
        /// </summary>
        private List<FilterWatchData> lstConditions = new List<FilterWatchData>();
        /// <summary>
        /// Kept so that the sort buttons and the range slider can redraw without a new request;
        /// replaced as a whole on each successful reply.
        /// </summary>
        private List<FilterWatchResponse> lstResults = new List<FilterWatchResponse>();

        public FilterWatch()
        {
            InitializeComponent();
            DefaultFocusElement = dgConditions;
            ctlFilter.OnRefresh += new RoutedEventHandler(ctlFilter_OnRefresh);
            hmRange.OnRangeChange += new EventHandler(hmRange_OnRangeChange);
            // Both sort buttons share ShowResults, so a click re-sorts the results already held
            // and sends nothing.
            ctlFilter.rbByVolume.Click += new RoutedEventHandler(ShowResults);
            ctlFilter.rbByValue.Click += new RoutedEventHandler(ShowResults);
            Loaded += new RoutedEventHandler(FilterWatch_Loaded);
        }

        private void FilterWatch_Loaded(object sender, RoutedEventArgs e)
        {
            if (lstConditions.Count > 0)
                return;
            try
            {
                TradingWCFClient objClient = new TradingWCFClient();
                objClient.GetConditionsListCompleted += new EventHandler<GetConditionsListCompletedEventArgs>(objClient_GetConditionsListCompleted);
                objClient.GetConditionsListAsync(EventScanner.UserRequest(), User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("FilterWatch.xaml.cs", "FilterWatch_Loaded", ex);
            }
        }

        private void objClient_GetConditionsListCompleted(object sender, GetConditionsListCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null) CommonMethods.ValidateSession(e.Result);
                if (e.Error == null && e.Result.ResponseStatus && e.Result.ResponseSLDataSet != null)
                {
                    lstConditions = GridDataTable.GenerateGridDataTable(e.Result.ResponseSLDataSet, false).lstGridDataRows.Select(EventScanner.RowTo<FilterWatchData>).ToList();
                    dgConditions.ItemsSource = lstConditions;
                }
                else
                    LogManager.WriteErrorLog("FilterWatch.xaml.cs", "objClient_GetConditionsListCompleted", e.Result.ResponseString);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("FilterWatch.xaml.cs", "objClient_GetConditionsListCompleted", ex);
            }
        }

        private void ctlFilter_OnRefresh(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same record layout as the event scanner but with two prices: ID 4 from 100 to
                // 120 with flag 1 gives "4$100$120$1", and with nothing ticked no request goes
                // out.
                string strConditions = string.Join("#", lstConditions.Where(x => x.IsSelected).Select(x => x.ID + "$" + x.SrcPrice + "$" + x.TargetPrice + "$" + x.ReOccuranceFlag));
                if (strConditions.Length == 0)
                    return;
                // The segment follows the user request as a "tag=value|" field, the tag being the
                // integer value of QTInputs.MarketSegmentId.
                string strRequest = EventScanner.UserRequest() + (int)CommonConstants.QTInputs.MarketSegmentId + "=" + ctlFilter.SelectedSegmentId + "|";
                // The group goes as the series (tag 32), as the most active securities send it.
                if (ctlFilter.txtGroup.IsEnabled && ctlFilter.txtGroup.Text.Trim().Length > 0)
                    strRequest += (int)EnumPlaceOrderFieldIndex.Series + "=" + ctlFilter.txtGroup.Text.ToUpper().Trim() + "|";
                TradingWCFClient objClient = new TradingWCFClient();
                objClient.StartFilterWatchCompleted += new EventHandler<StartFilterWatchCompletedEventArgs>(objClient_StartFilterWatchCompleted);
                objClient.StartFilterWatchAsync(strRequest, User.OCToken, User.OCTransactionId, strConditions, string.Empty, new Dictionary<string, string>());
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("FilterWatch.xaml.cs", "ctlFilter_OnRefresh", ex);
            }
        }

        private void objClient_StartFilterWatchCompleted(object sender, StartFilterWatchCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null) CommonMethods.ValidateSession(e.Result);
                if (e.Error == null && e.Result.ResponseStatus && e.Result.ResponseSLDataSet != null)
                {
                    // RowTo matches the reply's columns by name to FilterWatchResponse's
                    // properties, and ShowResults then applies the current sort and range.
                    lstResults = GridDataTable.GenerateGridDataTable(e.Result.ResponseSLDataSet, true).lstGridDataRows.Select(EventScanner.RowTo<FilterWatchResponse>).ToList();
                    ShowResults(null, null);
                }
                else
                    LogManager.WriteErrorLog("FilterWatch.xaml.cs", "objClient_StartFilterWatchCompleted", e.Result.ResponseString);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("FilterWatch.xaml.cs", "objClient_StartFilterWatchCompleted", ex);
            }
        }

        /// <summary>The rows, by volume or by value as the panel chooses, highest first.</summary>
        private void ShowResults(object sender, RoutedEventArgs e)
        {
            // OrderByDescending is stable, so rows with equal value or volume keep the service's
            // order; the sorted list replaces lstResults, so the heat map gets that order too.
            lstResults = ctlFilter.rbByValue.IsChecked == true ? lstResults.OrderByDescending(x => x.Value).ToList() : lstResults.OrderByDescending(x => x.Volume).ToList();
            dgResults.ItemsSource = lstResults;
            // Calling the range handler directly brings the heat map up to date with the new list
            // without waiting for the slider to move.
            hmRange_OnRangeChange(hmRange, EventArgs.Empty);
        }

        private void hmRange_OnRangeChange(object sender, EventArgs e)
        {
            // Both bounds are inclusive: with a range of -2 to 2, rows at -2 and 2 are shown and a
            // row at 2.5 is not.
            icHeatMap.ItemsSource = lstResults.Where(x => x.PerChange >= hmRange.LowerRange && x.PerChange <= hmRange.UpperRange).ToList();
        }
    }
}
