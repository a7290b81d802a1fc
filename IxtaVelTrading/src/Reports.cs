/*
 * Fetches trade book test data from a WCF service asynchronously. A new client is created, its
 * completion handler is attached, and the call is started; the result comes back later in that
 * handler, which returns early on failed or cancelled calls. This part of Reports also declares
 * completion events, all carrying ReportEventArgs, that subscribers can attach to for the separate
 * reports.
 */
using System;
using System.Windows;
using System.Windows.Threading;

using IxtaVel;
using IxtaVel.Common;
using IxtaVel.Trading;
using IxtaVel.API;
using IxtaVel.Forms;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using C1.Silverlight.DataGrid;
using System.Windows.Controls;
using C1.Silverlight;
using System.Windows.Browser;

namespace IxtaVel.Trading
{
    public partial class Reports
    {
        public void GetTradeBookTest()
        {
            // Each call creates its own client, so the handler attached below is tied only to this
            // request's proxy.
            IxtaVel.Trading.TradingWCF.TradingWCFClient objWCFClient = new IxtaVel.Trading.TradingWCF.TradingWCFClient();
            try
            {

                // The handler must be attached before the Async call starts, or a completion could
                // arrive with no subscriber and its result would be lost.
                objWCFClient.GetTradeBookTestCompleted += new EventHandler<IxtaVel.Trading.TradingWCF.GetTradeBookTestCompletedEventArgs>(objWCFClient_GetTradeBookTestCompleted);
                // This returns at once; the data arrives through the Completed event, not as a
                // return value.
                objWCFClient.GetTradeBookTestAsync();

            }
            catch (Exception)
            {
                // Only errors from subscribing or starting the call reach here, and they are
                // rethrown with their stack trace intact; errors from the remote call arrive later
                // in e.Error.
                throw;
            }

        }

        private void objWCFClient_GetTradeBookTestCompleted(object sender, IxtaVel.Trading.TradingWCF.GetTradeBookTestCompletedEventArgs e)
        {
            // Only runs when the async call completes, and runs on the UI thread in Silverlight.
            // A failed or cancelled call has no result.
            if (e.Error != null || e.Cancelled)
                return;
            // Result is read only after the check above, because reading it on a failed or
            // cancelled call throws.
            var dstest = e.Result.ResponseSLDataSet;
        }

        /// <summary>
        /// All these events share the EventHandler&lt;ReportEventArgs&gt; signature, so one handler
        /// shape fits every report.
        /// </summary>
        public event EventHandler<ReportEventArgs> GetSORLogCompleted;
        public event EventHandler<ReportEventArgs> GetAlertLogCompleted;
        public event EventHandler<ReportEventArgs> GetAlertViewCompleted;
        public event EventHandler<ReportEventArgs> GetTradeBookCompleted;
        public event EventHandler<ReportEventArgs> GetOrderBookCompleted;
        public event EventHandler<ReportEventArgs> GetStockViewCompleted;
        public event EventHandler<ReportEventArgs> GetNetPositionCompleted;
        public event EventHandler<ReportEventArgs> GetConsolidatedNetPositionCompleted;
        public event EventHandler<ReportEventArgs> GetBrokerMessagesCompleted;
        public event EventHandler<ReportEventArgs> GetOrderMessagesCompleted;
        public event EventHandler<ReportEventArgs> GetBrokerInfoCompleted;
        public event EventHandler<ReportEventArgs> GetLimitsSetCompleted;
        public event EventHandler<ReportEventArgs> GetLimitsSetDetailsCompleted;
        public event EventHandler<ReportEventArgs> GetMarketMovementCompleted;
        public event EventHandler<ReportEventArgs> GetMostActiveSecuritiesCompleted;
        public event EventHandler<ReportEventArgs> GetTopGainersLosersCompleted;
        public event EventHandler<ReportEventArgs> GetIndexDetailsCompleted;
        public event EventHandler<ReportEventArgs> GetMyConnectionInfoCompleted;
        public event EventHandler<ReportEventArgs> GetTradeHistoryCompleted;
        public event EventHandler<ReportEventArgs> GetOrderBookHistoryCompleted;
        public event EventHandler<ReportEventArgs> GetExchangeMessagesCompleted;
        public event EventHandler<ReportEventArgs> GetSellOfStocksListCompleted;
        public event EventHandler<ReportEventArgs> GetPeriodicityListCompleted;
        public event EventHandler<ReportEventArgs> GetPeriodicityListForMRCompleted;
        public event EventHandler<ReportEventArgs> GetFundViewCompleted;
        public event EventHandler<ReportEventArgs> GetAdvanceFundViewCompleted;

    }
}
