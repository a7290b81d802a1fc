/*
 * Streams trades of the template's scrips into a grid, newest first. The scrip keys come from a
 * Reports call until some are kept. Each later load subscribes to them at once with operation 1,
 * and each unload sends operation 2. Responses are inserted on the UI thread, and the list is cut
 * to MAX_TRADES.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The trade ticker (menu 290): the scrips of the user's template (GetTradeTickerDetails) are
    /// subscribed by TradeTickerRequest while the screen is loaded, and each trade of theirs
    /// (TradeTickerResponse) goes on top of the list, which keeps the latest MAX_TRADES.
    /// </summary>
    public partial class TradeTicker : FTUserControl
    {
        /// <summary>
        /// With 100, the 101st trade pushes out the oldest one at the bottom.
        /// </summary>
        private const int MAX_TRADES = 100;

        /// <summary>
        /// Bound once as the grid's source and never cleared, so trades shown before an unload are
        /// still there after a reload.
        /// </summary>
        private readonly ObservableCollection<TradeTickerResponse> lstTrades = new ObservableCollection<TradeTickerResponse>();
        /// <summary>
        /// Kept across unload and reload, so the report is asked for only while no keys are held.
        /// </summary>
        private List<ScripKey> lstScripKeys = new List<ScripKey>();
        private Reports objReports;

        public TradeTicker()
        {
            InitializeComponent();
            dgTicker.ItemsSource = lstTrades;
            DefaultFocusElement = dgTicker;
            Loaded += new RoutedEventHandler(TradeTicker_Loaded);
            Unloaded += new RoutedEventHandler(TradeTicker_Unloaded);
        }

        private void TradeTicker_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                Messenger.Default.Register<TradeTickerResponse>(this, ReceiveTradeTickerResponse);
                if (lstScripKeys.Count > 0)
                    SendRequest(1);
                else
                {
                    objReports = new Reports();
                    objReports.GetTradeTicekrDetailsCompleted += new EventHandler<ReportEventArgs>(objReports_GetTradeTicekrDetailsCompleted);
                    objReports.GetTradeTickerDetails(User.SITemplateId);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("TradeTicker.xaml.cs", "TradeTicker_Loaded", ex);
            }
        }

        private void TradeTicker_Unloaded(object sender, RoutedEventArgs e)
        {
            // Sends nothing when no keys are held; otherwise it is the operation 2 request
            // matching the operation 1 sent on load.
            SendRequest(2);
            Messenger.Default.Unregister<TradeTickerResponse>(this, ReceiveTradeTickerResponse);
        }

        /// <summary>The reply's rows name the scrips by token (_nToken) and segment (_nMarketSegmentId).</summary>
        private void objReports_GetTradeTicekrDetailsCompleted(object sender, ReportEventArgs e)
        {
            try
            {
                IEnumerable rows;
                // With no "TBData" source, the keys stay empty and the next load asks the report
                // again.
                if (!e.BindableDataSources.TryGetValue("TBData", out rows) || rows == null)
                    return;
                List<ScripKey> lstKeys = new List<ScripKey>();
                foreach (object row in rows)
                {
                    // Rows are read by reflection, and a row lacking either property is skipped.
                    PropertyInfo piToken = row.GetType().GetProperty("_nToken");
                    PropertyInfo piSegment = row.GetType().GetProperty("_nMarketSegmentId");
                    if (piToken == null || piSegment == null)
                        continue;
                    // A segment that does not convert to an int throws. The catch logs it, and
                    // lstScripKeys keeps its old value, since it is assigned only after the loop.
                    lstKeys.Add(new ScripKey { Token = Convert.ToString(piToken.GetValue(row, null)), MktSegId = Convert.ToInt32(piSegment.GetValue(row, null)) });
                }
                lstScripKeys = lstKeys;
                // A report that completes after unload only stores the keys; the next Loaded sends
                // them.
                if (IsLoaded)
                    SendRequest(1);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("TradeTicker.xaml.cs", "objReports_GetTradeTicekrDetailsCompleted", ex);
            }
        }

        private void SendRequest(int iOperationType)
        {
            if (lstScripKeys.Count > 0)
                Messenger.Default.Send(new TradeTickerRequest { OperationType = iOperationType, ScripList = new List<ScripKey>(lstScripKeys) });
        }

        private void ReceiveTradeTickerResponse(TradeTickerResponse objResp)
        {
            if (objResp == null)
                return;
            // The collection is bound to the grid, so the update runs on the UI thread, directly
            // if already there.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                lstTrades.Insert(0, objResp);
                while (lstTrades.Count > MAX_TRADES)
                    lstTrades.RemoveAt(lstTrades.Count - 1);
            });
        }
    }
}
