using System;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
namespace IxtaVel.Trading.TradingWCF
{
    public partial class TradingWCFClient : System.ServiceModel.ClientBase<TradingWCF>, TradingWCF
    {
        /// <summary>
        /// Runs as the SendOrPostCallback handed to InvokeAsync, so ClientBase posts it through the
        /// synchronization context captured when GetMyConnectionInfoAsync was called. Subscribers
        /// therefore run on that caller's thread (the UI thread when started from UI code), not on
        /// the network callback thread.
        /// </summary>
        private void OnGetMyConnectionInfoCompleted(object state)
        {
            // With no subscriber the response, including any error, is dropped without notice, so
            // handlers have to be attached before the Async method is called.
            if ((this.GetMyConnectionInfoCompleted != null))
            {
                // ClientBase supplies its own InvokeAsyncCompletedEventArgs as the state object,
                // so this cast holds only for calls that were routed through InvokeAsync.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // e.Results is the array built by OnEndGetMyConnectionInfo. When the End call
                // threw, e.Error carries the exception instead, and e.UserState is whatever token
                // the caller passed in.
                this.GetMyConnectionInfoCompleted(this, new GetMyConnectionInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null userState. With null, two concurrent calls of this operation cannot be
        /// told apart in the completed handler.
        /// </summary>
        public void GetMyConnectionInfoAsync(string strRequest, string strOCToken, string strOCTransactionId)
        {
            this.GetMyConnectionInfoAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        /// <summary>
        /// Starts the call and returns at once. The outcome arrives only through
        /// GetMyConnectionInfoCompleted, never as a return value.
        /// </summary>
        public void GetMyConnectionInfoAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState)
        {
            // The three delegates are built on first use and kept in fields, so later calls reuse
            // the same instances.
            if ((this.onBeginGetMyConnectionInfoDelegate == null))
            {
                this.onBeginGetMyConnectionInfoDelegate = new BeginOperationDelegate(this.OnBeginGetMyConnectionInfo);
            }
            if ((this.onEndGetMyConnectionInfoDelegate == null))
            {
                this.onEndGetMyConnectionInfoDelegate = new EndOperationDelegate(this.OnEndGetMyConnectionInfo);
            }
            if ((this.onGetMyConnectionInfoCompletedDelegate == null))
            {
                this.onGetMyConnectionInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMyConnectionInfoCompleted);
            }
            // The order of this array is the contract with OnBeginGetMyConnectionInfo, which reads
            // the values back by index. All three are strings, so swapping them here compiles and
            // silently sends the token as the request.
            base.InvokeAsync(this.onBeginGetMyConnectionInfoDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetMyConnectionInfoDelegate, this.onGetMyConnectionInfoCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit interface implementation marked Advanced so it stays out of IntelliSense. It is
        /// the raw Begin/End entry point and only forwards to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetTradeHistory(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
        {
            // callback and asyncState pass through untouched, because InvokeAsync relies on them
            // to resume its pipeline when the channel completes.
            return base.Channel.BeginGetTradeHistory(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        /// <summary>
        /// Must receive the IAsyncResult returned by the matching Begin call. A service fault
        /// surfaces here as an exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetTradeHistory(System.IAsyncResult result)
        {
            return base.Channel.EndGetTradeHistory(result);
        }
        /// <summary>
        /// Adapts InvokeAsync's untyped argument array to the typed Begin call. The cast to
        /// TradingWCF is required because BeginGetTradeHistory is an explicit interface member and
        /// cannot be reached through the class type.
        /// </summary>
        private System.IAsyncResult OnBeginGetTradeHistory(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            // Indices 0 to 2 mirror the array built in GetTradeHistoryAsync. A mismatch shows up
            // only at run time, as wrong values or as IndexOutOfRangeException if the array is
            // shorter.
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetTradeHistory(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        /// <summary>
        /// EndOperationDelegate must return object[], so the single response is wrapped in a
        /// one-element array. That array becomes e.Results in the completed handler, with the
        /// response at index 0.
        /// </summary>
        private object[] OnEndGetTradeHistory(System.IAsyncResult result)
        {
            // If the call failed this throws, and InvokeAsync reports the exception through
            // e.Error rather than letting it escape to the caller.
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetTradeHistory(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Follows the same rules as the other completed handlers: it runs on the caller's
        /// synchronization context and drops the result when nothing is subscribed.
        /// </summary>
        private void OnGetTradeHistoryCompleted(object state)
        {
            if ((this.GetTradeHistoryCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // The event args wrap e.Results, the array produced by OnEndGetTradeHistory.
                this.GetTradeHistoryCompleted(this, new GetTradeHistoryCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Null userState, so overlapping GetTradeHistory calls cannot be correlated in the
        /// handler.
        /// </summary>
        public void GetTradeHistoryAsync(string strRequest, string strOCToken, string strOCTransactionId)
        {
            this.GetTradeHistoryAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        public void GetTradeHistoryAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState)
        {
            // These delegates are created lazily and reused for every later call of this
            // operation.
            if ((this.onBeginGetTradeHistoryDelegate == null))
            {
                this.onBeginGetTradeHistoryDelegate = new BeginOperationDelegate(this.OnBeginGetTradeHistory);
            }
            if ((this.onEndGetTradeHistoryDelegate == null))
            {
                this.onEndGetTradeHistoryDelegate = new EndOperationDelegate(this.OnEndGetTradeHistory);
            }
            if ((this.onGetTradeHistoryCompletedDelegate == null))
            {
                this.onGetTradeHistoryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTradeHistoryCompleted);
            }
            // Argument order must match the indices read in OnBeginGetTradeHistory.
            base.InvokeAsync(this.onBeginGetTradeHistoryDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetTradeHistoryDelegate, this.onGetTradeHistoryCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards straight to the channel; callback and asyncState must reach it unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetSellOfStocksList(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetSellOfStocksList(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetSellOfStocksList(System.IAsyncResult result)
        {
            return base.Channel.EndGetSellOfStocksList(result);
        }
        /// <summary>
        /// The cast to TradingWCF reaches the explicit Begin implementation above.
        /// </summary>
        private System.IAsyncResult OnBeginGetSellOfStocksList(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            // Reads the values in the order GetSellOfStocksListAsync put them into the array.
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetSellOfStocksList(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        /// <summary>
        /// The one-element array becomes e.Results for GetSellOfStocksListCompleted.
        /// </summary>
        private object[] OnEndGetSellOfStocksList(System.IAsyncResult result)
        {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetSellOfStocksList(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Without a subscriber the stock list response and any error are discarded.
        /// </summary>
        private void OnGetSellOfStocksListCompleted(object state)
        {
            if ((this.GetSellOfStocksListCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSellOfStocksListCompleted(this, new GetSellOfStocksListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetSellOfStocksListAsync(string strRequest, string strOCToken, string strOCTransactionId)
        {
            this.GetSellOfStocksListAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        /// <summary>
        /// Returns immediately, and the result is delivered only through
        /// GetSellOfStocksListCompleted.
        /// </summary>
        public void GetSellOfStocksListAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState)
        {
            if ((this.onBeginGetSellOfStocksListDelegate == null))
            {
                this.onBeginGetSellOfStocksListDelegate = new BeginOperationDelegate(this.OnBeginGetSellOfStocksList);
            }
            if ((this.onEndGetSellOfStocksListDelegate == null))
            {
                this.onEndGetSellOfStocksListDelegate = new EndOperationDelegate(this.OnEndGetSellOfStocksList);
            }
            if ((this.onGetSellOfStocksListCompletedDelegate == null))
            {
                this.onGetSellOfStocksListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSellOfStocksListCompleted);
            }
            // Order must match the reads in OnBeginGetSellOfStocksList.
            base.InvokeAsync(this.onBeginGetSellOfStocksListDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetSellOfStocksListDelegate, this.onGetSellOfStocksListCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards to the channel with no local work.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetFundsSummary(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetFundsSummary(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetFundsSummary(System.IAsyncResult result)
        {
            return base.Channel.EndGetFundsSummary(result);
        }
        /// <summary>
        /// Reads indices 0 to 2 in the order GetFundsSummaryAsync writes them.
        /// </summary>
        private System.IAsyncResult OnBeginGetFundsSummary(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetFundsSummary(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        /// <summary>
        /// The response lands at index 0 of e.Results.
        /// </summary>
        private object[] OnEndGetFundsSummary(System.IAsyncResult result)
        {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetFundsSummary(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Posted to the caller's context; does nothing when no handler is attached.
        /// </summary>
        private void OnGetFundsSummaryCompleted(object state)
        {
            if ((this.GetFundsSummaryCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetFundsSummaryCompleted(this, new GetFundsSummaryCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetFundsSummaryAsync(string strRequest, string strOCToken, string strOCTransactionId)
        {
            this.GetFundsSummaryAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        /// <summary>
        /// userState is passed through to e.UserState so callers can match overlapping funds
        /// summary requests.
        /// </summary>
        public void GetFundsSummaryAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState)
        {
            if ((this.onBeginGetFundsSummaryDelegate == null))
            {
                this.onBeginGetFundsSummaryDelegate = new BeginOperationDelegate(this.OnBeginGetFundsSummary);
            }
            if ((this.onEndGetFundsSummaryDelegate == null))
            {
                this.onEndGetFundsSummaryDelegate = new EndOperationDelegate(this.OnEndGetFundsSummary);
            }
            if ((this.onGetFundsSummaryCompletedDelegate == null))
            {
                this.onGetFundsSummaryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFundsSummaryCompleted);
            }
            // Argument order must match OnBeginGetFundsSummary.
            base.InvokeAsync(this.onBeginGetFundsSummaryDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetFundsSummaryDelegate, this.onGetFundsSummaryCompletedDelegate, userState);
        }

        /// <summary>
        /// This operation takes a version string and a token but no transaction id, so its argument
        /// array has only two entries.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetDefaultPeriodicitySequence(string strMgrVer, string strOCToken, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDefaultPeriodicitySequence(strMgrVer, strOCToken, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetDefaultPeriodicitySequence(System.IAsyncResult result)
        {
            return base.Channel.EndGetDefaultPeriodicitySequence(result);
        }
        /// <summary>
        /// Only indices 0 and 1 exist here. Copying the three-argument pattern of the neighbouring
        /// operations would throw IndexOutOfRangeException at run time.
        /// </summary>
        private System.IAsyncResult OnBeginGetDefaultPeriodicitySequence(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string strMgrVer = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            return ((TradingWCF)(this)).BeginGetDefaultPeriodicitySequence(strMgrVer, strOCToken, callback, asyncState);
        }
        private object[] OnEndGetDefaultPeriodicitySequence(System.IAsyncResult result)
        {
            // Faults from the service surface here and reach subscribers through e.Error.
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetDefaultPeriodicitySequence(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Discards the response when GetDefaultPeriodicitySequenceCompleted has no subscriber.
        /// </summary>
        private void OnGetDefaultPeriodicitySequenceCompleted(object state)
        {
            if ((this.GetDefaultPeriodicitySequenceCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetDefaultPeriodicitySequenceCompleted(this, new GetDefaultPeriodicitySequenceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Unlike the other operations, this overload has no transaction id parameter.
        /// </summary>
        public void GetDefaultPeriodicitySequenceAsync(string strMgrVer, string strOCToken)
        {
            this.GetDefaultPeriodicitySequenceAsync(strMgrVer, strOCToken, null);
        }

        public void GetDefaultPeriodicitySequenceAsync(string strMgrVer, string strOCToken, object userState)
        {
            if ((this.onBeginGetDefaultPeriodicitySequenceDelegate == null))
            {
                this.onBeginGetDefaultPeriodicitySequenceDelegate = new BeginOperationDelegate(this.OnBeginGetDefaultPeriodicitySequence);
            }
            if ((this.onEndGetDefaultPeriodicitySequenceDelegate == null))
            {
                this.onEndGetDefaultPeriodicitySequenceDelegate = new EndOperationDelegate(this.OnEndGetDefaultPeriodicitySequence);
            }
            if ((this.onGetDefaultPeriodicitySequenceCompletedDelegate == null))
            {
                this.onGetDefaultPeriodicitySequenceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDefaultPeriodicitySequenceCompleted);
            }
            // Two-element array, matching the two reads in OnBeginGetDefaultPeriodicitySequence.
            base.InvokeAsync(this.onBeginGetDefaultPeriodicitySequenceDelegate, new object[] {
                        strMgrVer,
                        strOCToken}, this.onEndGetDefaultPeriodicitySequenceDelegate, this.onGetDefaultPeriodicitySequenceCompletedDelegate, userState);
        }

        /// <summary>
        /// The spelling Periodicites is the interface member's name, so this explicit
        /// implementation must keep it exactly or it no longer implements TradingWCF.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetPeriodicites(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetPeriodicites(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetPeriodicites(System.IAsyncResult result)
        {
            return base.Channel.EndGetPeriodicites(result);
        }
        /// <summary>
        /// Indices 0 to 2 follow the order of the array built in GetPeriodicitesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetPeriodicites(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetPeriodicites(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        /// <summary>
        /// The single response becomes element 0 of e.Results.
        /// </summary>
        private object[] OnEndGetPeriodicites(System.IAsyncResult result)
        {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetPeriodicites(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Runs on the caller's context and only when a handler is attached.
        /// </summary>
        private void OnGetPeriodicitesCompleted(object state)
        {
            if ((this.GetPeriodicitesCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetPeriodicitesCompleted(this, new GetPeriodicitesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetPeriodicitesAsync(string strRequest, string strOCToken, string strOCTransactionId)
        {
            this.GetPeriodicitesAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        public void GetPeriodicitesAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState)
        {
            if ((this.onBeginGetPeriodicitesDelegate == null))
            {
                this.onBeginGetPeriodicitesDelegate = new BeginOperationDelegate(this.OnBeginGetPeriodicites);
            }
            if ((this.onEndGetPeriodicitesDelegate == null))
            {
                this.onEndGetPeriodicitesDelegate = new EndOperationDelegate(this.OnEndGetPeriodicites);
            }
            if ((this.onGetPeriodicitesCompletedDelegate == null))
            {
                this.onGetPeriodicitesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPeriodicitesCompleted);
            }
            // Order must match the reads in OnBeginGetPeriodicites.
            base.InvokeAsync(this.onBeginGetPeriodicitesDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetPeriodicitesDelegate, this.onGetPeriodicitesCompletedDelegate, userState);
        }

        /// <summary>
        /// A separate contract operation from GetPeriodicites with the same three string arguments.
        /// The two are not interchangeable, because each has its own delegates and completed event.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetPeriodicitesForMarginReport(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetPeriodicitesForMarginReport(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetPeriodicitesForMarginReport(System.IAsyncResult result)
        {
            return base.Channel.EndGetPeriodicitesForMarginReport(result);
        }
        /// <summary>
        /// Reads the three values in the order GetPeriodicitesForMarginReportAsync writes them.
        /// </summary>
        private System.IAsyncResult OnBeginGetPeriodicitesForMarginReport(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetPeriodicitesForMarginReport(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        private object[] OnEndGetPeriodicitesForMarginReport(System.IAsyncResult result)
        {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetPeriodicitesForMarginReport(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// A result is raised only on GetPeriodicitesForMarginReportCompleted, never on
        /// GetPeriodicitesCompleted.
        /// </summary>
        private void OnGetPeriodicitesForMarginReportCompleted(object state)
        {
            if ((this.GetPeriodicitesForMarginReportCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetPeriodicitesForMarginReportCompleted(this, new GetPeriodicitesForMarginReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetPeriodicitesForMarginReportAsync(string strRequest, string strOCToken, string strOCTransactionId)
        {
            this.GetPeriodicitesForMarginReportAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        public void GetPeriodicitesForMarginReportAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState)
        {
            if ((this.onBeginGetPeriodicitesForMarginReportDelegate == null))
            {
                this.onBeginGetPeriodicitesForMarginReportDelegate = new BeginOperationDelegate(this.OnBeginGetPeriodicitesForMarginReport);
            }
            if ((this.onEndGetPeriodicitesForMarginReportDelegate == null))
            {
                this.onEndGetPeriodicitesForMarginReportDelegate = new EndOperationDelegate(this.OnEndGetPeriodicitesForMarginReport);
            }
            if ((this.onGetPeriodicitesForMarginReportCompletedDelegate == null))
            {
                this.onGetPeriodicitesForMarginReportCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPeriodicitesForMarginReportCompleted);
            }
            // Order must match the reads in OnBeginGetPeriodicitesForMarginReport.
            base.InvokeAsync(this.onBeginGetPeriodicitesForMarginReportDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetPeriodicitesForMarginReportDelegate, this.onGetPeriodicitesForMarginReportCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards directly to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetFundsView(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetFundsView(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetFundsView(System.IAsyncResult result)
        {
            return base.Channel.EndGetFundsView(result);
        }
        /// <summary>
        /// Indices follow GetFundsViewAsync's argument array.
        /// </summary>
        private System.IAsyncResult OnBeginGetFundsView(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetFundsView(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        private object[] OnEndGetFundsView(System.IAsyncResult result)
        {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetFundsView(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Drops the response when GetFundsViewCompleted has no subscriber.
        /// </summary>
        private void OnGetFundsViewCompleted(object state)
        {
            if ((this.GetFundsViewCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetFundsViewCompleted(this, new GetFundsViewCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetFundsViewAsync(string strRequest, string strOCToken, string strOCTransactionId)
        {
            this.GetFundsViewAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        public void GetFundsViewAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState)
        {
            if ((this.onBeginGetFundsViewDelegate == null))
            {
                this.onBeginGetFundsViewDelegate = new BeginOperationDelegate(this.OnBeginGetFundsView);
            }
            if ((this.onEndGetFundsViewDelegate == null))
            {
                this.onEndGetFundsViewDelegate = new EndOperationDelegate(this.OnEndGetFundsView);
            }
            if ((this.onGetFundsViewCompletedDelegate == null))
            {
                this.onGetFundsViewCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFundsViewCompleted);
            }
            // Order must match OnBeginGetFundsView.
            base.InvokeAsync(this.onBeginGetFundsViewDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetFundsViewDelegate, this.onGetFundsViewCompletedDelegate, userState);
        }

        /// <summary>
        /// A distinct operation from GetFundsView with its own delegates and event, so a result
        /// never crosses between the two events.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetAdvanceFundsView(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetAdvanceFundsView(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetAdvanceFundsView(System.IAsyncResult result)
        {
            return base.Channel.EndGetAdvanceFundsView(result);
        }
        /// <summary>
        /// Indices follow GetAdvanceFundsViewAsync's argument array.
        /// </summary>
        private System.IAsyncResult OnBeginGetAdvanceFundsView(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetAdvanceFundsView(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        private object[] OnEndGetAdvanceFundsView(System.IAsyncResult result)
        {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetAdvanceFundsView(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Posted to the caller's synchronization context, and skipped entirely with no subscriber.
        /// </summary>
        private void OnGetAdvanceFundsViewCompleted(object state)
        {
            if ((this.GetAdvanceFundsViewCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAdvanceFundsViewCompleted(this, new GetAdvanceFundsViewCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetAdvanceFundsViewAsync(string strRequest, string strOCToken, string strOCTransactionId)
        {
            this.GetAdvanceFundsViewAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        public void GetAdvanceFundsViewAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState)
        {
            if ((this.onBeginGetAdvanceFundsViewDelegate == null))
            {
                this.onBeginGetAdvanceFundsViewDelegate = new BeginOperationDelegate(this.OnBeginGetAdvanceFundsView);
            }
            if ((this.onEndGetAdvanceFundsViewDelegate == null))
            {
                this.onEndGetAdvanceFundsViewDelegate = new EndOperationDelegate(this.OnEndGetAdvanceFundsView);
            }
            if ((this.onGetAdvanceFundsViewCompletedDelegate == null))
            {
                this.onGetAdvanceFundsViewCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAdvanceFundsViewCompleted);
            }
            // Order must match OnBeginGetAdvanceFundsView.
            base.InvokeAsync(this.onBeginGetAdvanceFundsViewDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetAdvanceFundsViewDelegate, this.onGetAdvanceFundsViewCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetSpanMargin(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetSpanMargin(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetSpanMargin(System.IAsyncResult result)
        {
            return base.Channel.EndGetSpanMargin(result);
        }
        /// <summary>
        /// Reads request, token and transaction id by position, in the order GetSpanMarginAsync
        /// wrote them.
        /// </summary>
        private System.IAsyncResult OnBeginGetSpanMargin(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetSpanMargin(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        /// <summary>
        /// e.Results for GetSpanMarginCompleted holds this response at index 0.
        /// </summary>
        private object[] OnEndGetSpanMargin(System.IAsyncResult result)
        {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetSpanMargin(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// The SPAN margin response is lost if no handler is attached before the call completes.
        /// </summary>
        private void OnGetSpanMarginCompleted(object state)
        {
            if ((this.GetSpanMarginCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSpanMarginCompleted(this, new GetSpanMarginCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetSpanMarginAsync(string strRequest, string strOCToken, string strOCTransactionId)
        {
            this.GetSpanMarginAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        public void GetSpanMarginAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState)
        {
            if ((this.onBeginGetSpanMarginDelegate == null))
            {
                this.onBeginGetSpanMarginDelegate = new BeginOperationDelegate(this.OnBeginGetSpanMargin);
            }
            if ((this.onEndGetSpanMarginDelegate == null))
            {
                this.onEndGetSpanMarginDelegate = new EndOperationDelegate(this.OnEndGetSpanMargin);
            }
            if ((this.onGetSpanMarginCompletedDelegate == null))
            {
                this.onGetSpanMarginCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSpanMarginCompleted);
            }
            // Order must match OnBeginGetSpanMargin.
            base.InvokeAsync(this.onBeginGetSpanMarginDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetSpanMarginDelegate, this.onGetSpanMarginCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards to the channel like the other operations.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetLinksMenuDetail(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetLinksMenuDetail(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetLinksMenuDetail(System.IAsyncResult result)
        {
            return base.Channel.EndGetLinksMenuDetail(result);
        }
        /// <summary>
        /// The cast to TradingWCF is needed to call the explicit BeginGetLinksMenuDetail
        /// implementation.
        /// </summary>
        private System.IAsyncResult OnBeginGetLinksMenuDetail(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            // Index order must match whatever array is handed to InvokeAsync for this operation.
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetLinksMenuDetail(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
    }
}
