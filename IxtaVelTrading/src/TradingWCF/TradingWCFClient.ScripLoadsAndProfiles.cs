/*
 * Exposes a set of remote operations, each taking a request string, a token string and a
 * transaction id string and returning a WebGenericResponse, through two call styles. The first
 * style is the Begin/End pair on the TradingWCF interface, which forwards straight to the WCF
 * channel. The second is an event-based XAsync method. That method hands ClientBase.InvokeAsync a
 * packed argument array plus three cached delegates: an OnBeginX that unpacks the array and calls
 * BeginX, an OnEndX that calls EndX and wraps the result, and an OnXCompleted that raises the
 * XCompleted event. The argument order packed in each XAsync must match the indexes unpacked in
 * its OnBeginX.
 */
namespace IxtaVel.Trading.TradingWCF {
    
    
    public partial class TradingWCFClient : System.ServiceModel.ClientBase<TradingWCF>, TradingWCF {
        /// <summary>
        /// Hidden from basic IntelliSense listings, because callers are expected to use the
        /// event-based LoadScripStrikePriceAsync instead. It completes the asynchronous channel
        /// call and returns the service's WebGenericResponse for the IAsyncResult handed out by the
        /// matching Begin call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndLoadScripStrikePrice(System.IAsyncResult result) {
            return base.Channel.EndLoadScripStrikePrice(result);
        }
        
        /// <summary>
        /// InvokeAsync calls this with the object array built in LoadScripStrikePriceAsync. The
        /// cast to TradingWCF is needed to reach the explicit BeginLoadScripStrikePrice
        /// implementation. The callback and asyncState come from ClientBase and must be passed
        /// through unchanged so that its completion handling runs.
        /// </summary>
        private System.IAsyncResult OnBeginLoadScripStrikePrice(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The indexes follow the packing order in LoadScripStrikePriceAsync: request at 0,
            // token at 1, transaction id at 2. Swapping either side without the other would send
            // the values under the wrong parameters. A null element casts to a null string, but a
            // non-string element would throw InvalidCastException.
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginLoadScripStrikePrice(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// ClientBase expects the results of an operation as an object array. The single
        /// WebGenericResponse is therefore wrapped at index 0, and the completed event args later
        /// read it from that Results array.
        /// </summary>
        private object[] OnEndLoadScripStrikePrice(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndLoadScripStrikePrice(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs as the SendOrPostCallback that ClientBase posts once the call finishes. The state
        /// argument is the InvokeAsyncCompletedEventArgs that ClientBase built from
        /// OnEndLoadScripStrikePrice's array, or from the exception it caught.
        /// </summary>
        private void OnLoadScripStrikePriceCompleted(object state) {
            // With no subscriber attached, the completion is dropped silently, including any error
            // the call produced.
            if ((this.LoadScripStrikePriceCompleted != null)) {
                // Results, Error, Cancelled and UserState are copied into the operation-specific
                // event args. A subscriber therefore sees the same userState it passed to
                // LoadScripStrikePriceAsync, so it can match overlapping calls.
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.LoadScripStrikePriceCompleted(this, new LoadScripStrikePriceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that starts the call with a null userState. Completions of such
        /// calls cannot be told apart by UserState.
        /// </summary>
        public void LoadScripStrikePriceAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.LoadScripStrikePriceAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// The delegates are created lazily and stored in fields, so the first call on a client
        /// instance allocates them and every later call reuses the same three. InvokeAsync then
        /// runs OnBegin, and on completion runs OnEnd and posts OnCompleted with the resulting
        /// args.
        /// </summary>
        public void LoadScripStrikePriceAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            // Each field is null only until the first LoadScripStrikePriceAsync on this instance,
            // after which the check skips creation.
            if ((this.onBeginLoadScripStrikePriceDelegate == null)) {
                this.onBeginLoadScripStrikePriceDelegate = new System.ServiceModel.ClientBase<TradingWCF>.BeginOperationDelegate(this.OnBeginLoadScripStrikePrice);
            }
            if ((this.onEndLoadScripStrikePriceDelegate == null)) {
                this.onEndLoadScripStrikePriceDelegate = new System.ServiceModel.ClientBase<TradingWCF>.EndOperationDelegate(this.OnEndLoadScripStrikePrice);
            }
            if ((this.onLoadScripStrikePriceCompletedDelegate == null)) {
                this.onLoadScripStrikePriceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoadScripStrikePriceCompleted);
            }
            // The array order here is the contract read by OnBeginLoadScripStrikePrice. For
            // example, LoadScripStrikePriceAsync("q", "t", "x") packs {"q", "t", "x"}, and OnBegin
            // reads strRequest = "q", strOCToken = "t", strOCTransactionId = "x" by index 0, 1, 2.
            base.InvokeAsync(this.onBeginLoadScripStrikePriceDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndLoadScripStrikePriceDelegate, this.onLoadScripStrikePriceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the three strings, the callback and the state to the channel unchanged. The
        /// returned IAsyncResult must later be given to EndLoadScripDetailsForFutures on the same
        /// client.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginLoadScripDetailsForFutures(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoadScripDetailsForFutures(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the channel call tied to result has finished, then returns its
        /// WebGenericResponse. Any fault from the service surfaces here as an exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndLoadScripDetailsForFutures(System.IAsyncResult result) {
            return base.Channel.EndLoadScripDetailsForFutures(result);
        }
        
        /// <summary>
        /// Unpacks the array built in LoadScripDetailsForFuturesAsync by fixed position and starts
        /// the channel call through the explicit interface member.
        /// </summary>
        private System.IAsyncResult OnBeginLoadScripDetailsForFutures(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginLoadScripDetailsForFutures(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the futures response at index 0 of a one-element array, the layout
        /// LoadScripDetailsForFuturesCompletedEventArgs is built from.
        /// </summary>
        private object[] OnEndLoadScripDetailsForFutures(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndLoadScripDetailsForFutures(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Only raises LoadScripDetailsForFuturesCompleted when a handler is attached. Because
        /// ClientBase posts this callback, handlers run on the synchronization context captured
        /// when the call started, if there was one.
        /// </summary>
        private void OnLoadScripDetailsForFuturesCompleted(object state) {
            if ((this.LoadScripDetailsForFuturesCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.LoadScripDetailsForFuturesCompleted(this, new LoadScripDetailsForFuturesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState, so handlers cannot distinguish several futures loads started
        /// this way.
        /// </summary>
        public void LoadScripDetailsForFuturesAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.LoadScripDetailsForFuturesAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Reuses the three cached delegates across calls, so repeated futures loads on one client
        /// do not allocate new delegate objects.
        /// </summary>
        public void LoadScripDetailsForFuturesAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginLoadScripDetailsForFuturesDelegate == null)) {
                this.onBeginLoadScripDetailsForFuturesDelegate = new System.ServiceModel.ClientBase<TradingWCF>.BeginOperationDelegate(this.OnBeginLoadScripDetailsForFutures);
            }
            if ((this.onEndLoadScripDetailsForFuturesDelegate == null)) {
                this.onEndLoadScripDetailsForFuturesDelegate = new System.ServiceModel.ClientBase<TradingWCF>.EndOperationDelegate(this.OnEndLoadScripDetailsForFutures);
            }
            if ((this.onLoadScripDetailsForFuturesCompletedDelegate == null)) {
                this.onLoadScripDetailsForFuturesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoadScripDetailsForFuturesCompleted);
            }
            // Packing order is request, token, transaction id, which must stay aligned with
            // indexes 0 to 2 in OnBeginLoadScripDetailsForFutures.
            base.InvokeAsync(this.onBeginLoadScripDetailsForFuturesDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndLoadScripDetailsForFuturesDelegate, this.onLoadScripDetailsForFuturesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Channel-forwarding begin step for the options variant, with the same three-string
        /// request shape as the futures and spot operations.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginLoadScripDetailsForOptions(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoadScripDetailsForOptions(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the options call. ClientBase's completion path invokes it through
        /// OnEndLoadScripDetailsForOptions.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndLoadScripDetailsForOptions(System.IAsyncResult result) {
            return base.Channel.EndLoadScripDetailsForOptions(result);
        }
        
        /// <summary>
        /// Reads request, token and transaction id from positions 0, 1 and 2 of the array packed in
        /// LoadScripDetailsForOptionsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginLoadScripDetailsForOptions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginLoadScripDetailsForOptions(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// The one-element array is the only way the options response reaches the completed event
        /// args.
        /// </summary>
        private object[] OnEndLoadScripDetailsForOptions(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndLoadScripDetailsForOptions(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Converts the generic completion state into LoadScripDetailsForOptionsCompletedEventArgs
        /// for subscribers. If the call failed, Error is set in those args.
        /// </summary>
        private void OnLoadScripDetailsForOptionsCompleted(object state) {
            if ((this.LoadScripDetailsForOptionsCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.LoadScripDetailsForOptionsCompleted(this, new LoadScripDetailsForOptionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Delegates to the four-argument overload with no user state.
        /// </summary>
        public void LoadScripDetailsForOptionsAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.LoadScripDetailsForOptionsAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Same lazy set-up as the other operations: three delegate fields filled on first use,
        /// then one InvokeAsync per call.
        /// </summary>
        public void LoadScripDetailsForOptionsAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginLoadScripDetailsForOptionsDelegate == null)) {
                this.onBeginLoadScripDetailsForOptionsDelegate = new System.ServiceModel.ClientBase<TradingWCF>.BeginOperationDelegate(this.OnBeginLoadScripDetailsForOptions);
            }
            if ((this.onEndLoadScripDetailsForOptionsDelegate == null)) {
                this.onEndLoadScripDetailsForOptionsDelegate = new System.ServiceModel.ClientBase<TradingWCF>.EndOperationDelegate(this.OnEndLoadScripDetailsForOptions);
            }
            if ((this.onLoadScripDetailsForOptionsCompletedDelegate == null)) {
                this.onLoadScripDetailsForOptionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoadScripDetailsForOptionsCompleted);
            }
            // For example, LoadScripDetailsForOptionsAsync("a", "b", "c", s) packs {"a", "b",
            // "c"}. The completed event later receives s as UserState along with the response.
            base.InvokeAsync(this.onBeginLoadScripDetailsForOptionsDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndLoadScripDetailsForOptionsDelegate, this.onLoadScripDetailsForOptionsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Starts the spot-details call on the channel, passing every argument straight through.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginLoadScripDetailsForSPOT(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoadScripDetailsForSPOT(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the spot call for the given IAsyncResult and returns the service response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndLoadScripDetailsForSPOT(System.IAsyncResult result) {
            return base.Channel.EndLoadScripDetailsForSPOT(result);
        }
        
        /// <summary>
        /// The fixed positions 0, 1 and 2 correspond to request, token and transaction id, as
        /// packed in LoadScripDetailsForSPOTAsync.
        /// </summary>
        private System.IAsyncResult OnBeginLoadScripDetailsForSPOT(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginLoadScripDetailsForSPOT(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Places the spot response at Results[0] for LoadScripDetailsForSPOTCompletedEventArgs.
        /// </summary>
        private object[] OnEndLoadScripDetailsForSPOT(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndLoadScripDetailsForSPOT(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises LoadScripDetailsForSPOTCompleted, when subscribed, with the results, error,
        /// cancellation flag and caller state carried over.
        /// </summary>
        private void OnLoadScripDetailsForSPOTCompleted(object state) {
            if ((this.LoadScripDetailsForSPOTCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.LoadScripDetailsForSPOTCompleted(this, new LoadScripDetailsForSPOTCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts a spot load with userState left null.
        /// </summary>
        public void LoadScripDetailsForSPOTAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.LoadScripDetailsForSPOTAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// The begin, end and completed delegates are built once per client and then reused by
        /// every spot load.
        /// </summary>
        public void LoadScripDetailsForSPOTAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginLoadScripDetailsForSPOTDelegate == null)) {
                this.onBeginLoadScripDetailsForSPOTDelegate = new System.ServiceModel.ClientBase<TradingWCF>.BeginOperationDelegate(this.OnBeginLoadScripDetailsForSPOT);
            }
            if ((this.onEndLoadScripDetailsForSPOTDelegate == null)) {
                this.onEndLoadScripDetailsForSPOTDelegate = new System.ServiceModel.ClientBase<TradingWCF>.EndOperationDelegate(this.OnEndLoadScripDetailsForSPOT);
            }
            if ((this.onLoadScripDetailsForSPOTCompletedDelegate == null)) {
                this.onLoadScripDetailsForSPOTCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoadScripDetailsForSPOTCompleted);
            }
            // InvokeAsync receives the packed arguments, the two cached operation delegates, the
            // completion callback and the caller's state, in that order.
            base.InvokeAsync(this.onBeginLoadScripDetailsForSPOTDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndLoadScripDetailsForSPOTDelegate, this.onLoadScripDetailsForSPOTCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the incremental-scrip begin call to the channel without changing any argument.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginLoadIncrementalScrips(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoadIncrementalScrips(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the incremental-scrip call. It must receive the IAsyncResult returned by the
        /// matching begin call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndLoadIncrementalScrips(System.IAsyncResult result) {
            return base.Channel.EndLoadIncrementalScrips(result);
        }
        
        /// <summary>
        /// Unpacks the three strings that LoadIncrementalScripsAsync stored, in that order, and
        /// starts the call through the interface.
        /// </summary>
        private System.IAsyncResult OnBeginLoadIncrementalScrips(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginLoadIncrementalScrips(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the incremental response in a one-element array for ClientBase.
        /// </summary>
        private object[] OnEndLoadIncrementalScrips(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndLoadIncrementalScrips(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted back by ClientBase when the incremental load finishes. It does nothing unless
        /// LoadIncrementalScripsCompleted has a handler.
        /// </summary>
        private void OnLoadIncrementalScripsCompleted(object state) {
            if ((this.LoadIncrementalScripsCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.LoadIncrementalScripsCompleted(this, new LoadIncrementalScripsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload for the incremental load.
        /// </summary>
        public void LoadIncrementalScripsAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.LoadIncrementalScripsAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// The delegate fields for this operation are filled on first call only. InvokeAsync then
        /// drives the begin, end and completion steps.
        /// </summary>
        public void LoadIncrementalScripsAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginLoadIncrementalScripsDelegate == null)) {
                this.onBeginLoadIncrementalScripsDelegate = new System.ServiceModel.ClientBase<TradingWCF>.BeginOperationDelegate(this.OnBeginLoadIncrementalScrips);
            }
            if ((this.onEndLoadIncrementalScripsDelegate == null)) {
                this.onEndLoadIncrementalScripsDelegate = new System.ServiceModel.ClientBase<TradingWCF>.EndOperationDelegate(this.OnEndLoadIncrementalScrips);
            }
            if ((this.onLoadIncrementalScripsCompletedDelegate == null)) {
                this.onLoadIncrementalScripsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoadIncrementalScripsCompleted);
            }
            // The order here must mirror the indexes read in OnBeginLoadIncrementalScrips.
            base.InvokeAsync(this.onBeginLoadIncrementalScripsDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndLoadIncrementalScripsDelegate, this.onLoadIncrementalScripsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begin step for index scrips, forwarded as-is to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginLoadIndexScrips(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoadIndexScrips(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the index-scrip WebGenericResponse once the call tied to result completes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndLoadIndexScrips(System.IAsyncResult result) {
            return base.Channel.EndLoadIndexScrips(result);
        }
        
        /// <summary>
        /// Reads request, token and transaction id by index from the array packed in
        /// LoadIndexScripsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginLoadIndexScrips(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginLoadIndexScrips(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Results[0] holds the index-scrip response handed to LoadIndexScripsCompletedEventArgs.
        /// </summary>
        private object[] OnEndLoadIndexScrips(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndLoadIndexScrips(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Surfaces completion, failure or cancellation of the index-scrip load to
        /// LoadIndexScripsCompleted subscribers.
        /// </summary>
        private void OnLoadIndexScripsCompleted(object state) {
            if ((this.LoadIndexScripsCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.LoadIndexScripsCompleted(this, new LoadIndexScripsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null as userState to the full overload.
        /// </summary>
        public void LoadIndexScripsAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.LoadIndexScripsAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Lazily caches the three index-scrip delegates, then starts the call through InvokeAsync.
        /// </summary>
        public void LoadIndexScripsAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginLoadIndexScripsDelegate == null)) {
                this.onBeginLoadIndexScripsDelegate = new System.ServiceModel.ClientBase<TradingWCF>.BeginOperationDelegate(this.OnBeginLoadIndexScrips);
            }
            if ((this.onEndLoadIndexScripsDelegate == null)) {
                this.onEndLoadIndexScripsDelegate = new System.ServiceModel.ClientBase<TradingWCF>.EndOperationDelegate(this.OnEndLoadIndexScrips);
            }
            if ((this.onLoadIndexScripsCompletedDelegate == null)) {
                this.onLoadIndexScripsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoadIndexScripsCompleted);
            }
            // For example, LoadIndexScripsAsync("r", "t", "x") packs {"r", "t", "x"}, which
            // OnBeginLoadIndexScrips reads back in the same positions.
            base.InvokeAsync(this.onBeginLoadIndexScripsDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndLoadIndexScripsDelegate, this.onLoadIndexScripsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the profile-list begin call to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetProfileList(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetProfileList(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the profile-list call and returns its response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetProfileList(System.IAsyncResult result) {
            return base.Channel.EndGetProfileList(result);
        }
        
        /// <summary>
        /// The positions 0 to 2 match the array built in GetProfileListAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetProfileList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetProfileList(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the profile-list response as the single entry of the results array.
        /// </summary>
        private object[] OnEndGetProfileList(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetProfileList(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetProfileListCompleted, when handled, with the caller's state carried through.
        /// </summary>
        private void OnGetProfileListCompleted(object state) {
            if ((this.GetProfileListCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetProfileListCompleted(this, new GetProfileListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts a profile-list request with no user state.
        /// </summary>
        public void GetProfileListAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetProfileListAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Fills the three profile-list delegate fields once, then starts the call.
        /// </summary>
        public void GetProfileListAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetProfileListDelegate == null)) {
                this.onBeginGetProfileListDelegate = new System.ServiceModel.ClientBase<TradingWCF>.BeginOperationDelegate(this.OnBeginGetProfileList);
            }
            if ((this.onEndGetProfileListDelegate == null)) {
                this.onEndGetProfileListDelegate = new System.ServiceModel.ClientBase<TradingWCF>.EndOperationDelegate(this.OnEndGetProfileList);
            }
            if ((this.onGetProfileListCompletedDelegate == null)) {
                this.onGetProfileListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetProfileListCompleted);
            }
            // Argument order must stay request, token, transaction id to match
            // OnBeginGetProfileList.
            base.InvokeAsync(this.onBeginGetProfileListDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetProfileListDelegate, this.onGetProfileListCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the profile-scrips begin call to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetProfileScrips(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetProfileScrips(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the profile-scrips call for the given IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetProfileScrips(System.IAsyncResult result) {
            return base.Channel.EndGetProfileScrips(result);
        }
        
        /// <summary>
        /// Unpacks the three strings packed in GetProfileScripsAsync and starts the call through
        /// the interface cast.
        /// </summary>
        private System.IAsyncResult OnBeginGetProfileScrips(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetProfileScrips(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Places the profile-scrips response at index 0 for GetProfileScripsCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetProfileScrips(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetProfileScrips(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted by ClientBase when the call ends. It is a no-op when GetProfileScriptsCompleted
        /// has no subscriber.
        /// </summary>
        private void OnGetProfileScripsCompleted(object state) {
            if ((this.GetProfileScripsCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetProfileScripsCompleted(this, new GetProfileScripsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload for the profile-scrips request.
        /// </summary>
        public void GetProfileScripsAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetProfileScripsAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Creates the profile-scrips delegates only when their fields are still null, then calls
        /// InvokeAsync.
        /// </summary>
        public void GetProfileScripsAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetProfileScripsDelegate == null)) {
                this.onBeginGetProfileScripsDelegate = new System.ServiceModel.ClientBase<TradingWCF>.BeginOperationDelegate(this.OnBeginGetProfileScrips);
            }
            if ((this.onEndGetProfileScripsDelegate == null)) {
                this.onEndGetProfileScripsDelegate = new System.ServiceModel.ClientBase<TradingWCF>.EndOperationDelegate(this.OnEndGetProfileScrips);
            }
            if ((this.onGetProfileScripsCompletedDelegate == null)) {
                this.onGetProfileScripsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetProfileScripsCompleted);
            }
            // The packed order is what OnBeginGetProfileScrips relies on, index by index.
            base.InvokeAsync(this.onBeginGetProfileScripsDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetProfileScripsDelegate, this.onGetProfileScripsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the save-profile begin call to the channel with all arguments unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginSaveMarketWatchProfile(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveMarketWatchProfile(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the save call. Any service fault is thrown here and, on the event path, is
        /// reported through the completed args' Error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndSaveMarketWatchProfile(System.IAsyncResult result) {
            return base.Channel.EndSaveMarketWatchProfile(result);
        }
        
        /// <summary>
        /// Reads the request, token and transaction id packed by SaveMarketWatchProfileAsync and
        /// starts the save through the interface.
        /// </summary>
        private System.IAsyncResult OnBeginSaveMarketWatchProfile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginSaveMarketWatchProfile(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the save response as Results[0].
        /// </summary>
        private object[] OnEndSaveMarketWatchProfile(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndSaveMarketWatchProfile(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Reports completion of the save to SaveMarketWatchProfileCompleted subscribers, if any.
        /// </summary>
        private void OnSaveMarketWatchProfileCompleted(object state) {
            if ((this.SaveMarketWatchProfileCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveMarketWatchProfileCompleted(this, new SaveMarketWatchProfileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts a save with a null userState.
        /// </summary>
        public void SaveMarketWatchProfileAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.SaveMarketWatchProfileAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Builds the save delegates on first use and reuses them afterwards.
        /// </summary>
        public void SaveMarketWatchProfileAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginSaveMarketWatchProfileDelegate == null)) {
                this.onBeginSaveMarketWatchProfileDelegate = new System.ServiceModel.ClientBase<TradingWCF>.BeginOperationDelegate(this.OnBeginSaveMarketWatchProfile);
            }
            if ((this.onEndSaveMarketWatchProfileDelegate == null)) {
                this.onEndSaveMarketWatchProfileDelegate = new System.ServiceModel.ClientBase<TradingWCF>.EndOperationDelegate(this.OnEndSaveMarketWatchProfile);
            }
            if ((this.onSaveMarketWatchProfileCompletedDelegate == null)) {
                this.onSaveMarketWatchProfileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveMarketWatchProfileCompleted);
            }
            // The array order must match the indexes in OnBeginSaveMarketWatchProfile.
            base.InvokeAsync(this.onBeginSaveMarketWatchProfileDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndSaveMarketWatchProfileDelegate, this.onSaveMarketWatchProfileCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the rename begin call to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginRenameMarketWatchProfile(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRenameMarketWatchProfile(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the rename call and returns the service response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndRenameMarketWatchProfile(System.IAsyncResult result) {
            return base.Channel.EndRenameMarketWatchProfile(result);
        }
        
        /// <summary>
        /// Positions 0, 1 and 2 hold request, token and transaction id for the rename.
        /// </summary>
        private System.IAsyncResult OnBeginRenameMarketWatchProfile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginRenameMarketWatchProfile(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the rename response at index 0 for RenameMarketWatchProfileCompletedEventArgs.
        /// </summary>
        private object[] OnEndRenameMarketWatchProfile(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndRenameMarketWatchProfile(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises RenameMarketWatchProfileCompleted with the results, error, cancellation flag and
        /// user state, only when a handler is attached.
        /// </summary>
        private void OnRenameMarketWatchProfileCompleted(object state) {
            if ((this.RenameMarketWatchProfileCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.RenameMarketWatchProfileCompleted(this, new RenameMarketWatchProfileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Calls the four-argument RenameMarketWatchProfileAsync overload with userState set to
        /// null.
        /// </summary>
        public void RenameMarketWatchProfileAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.RenameMarketWatchProfileAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
    }
}
