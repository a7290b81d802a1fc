namespace IxtaVel.Trading.TradingWCF {
    /// <remarks/>
    public partial class TradingWCFClient : System.ServiceModel.ClientBase<TradingWCF>, TradingWCF {
        
        /// <remarks/>
        public void GetCombinedDepthAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            // The three delegate fields are created on first use and kept for the life of this
            // client object, so later calls reuse the same instances. Each null check makes its
            // creation happen once, and the cached delegates are what InvokeAsync is given on
            // every call.
            if ((this.onBeginGetCombinedDepthDelegate == null)) {
                this.onBeginGetCombinedDepthDelegate = new BeginOperationDelegate(this.OnBeginGetCombinedDepth);
            }
            if ((this.onEndGetCombinedDepthDelegate == null)) {
                this.onEndGetCombinedDepthDelegate = new EndOperationDelegate(this.OnEndGetCombinedDepth);
            }
            if ((this.onGetCombinedDepthCompletedDelegate == null)) {
                // A SendOrPostCallback is used because InvokeAsync posts completion back through
                // the synchronization context it captured when the call started. Under a UI
                // context, subscribers to the completed event therefore run on the UI thread
                // rather than on a network thread.
                this.onGetCombinedDepthCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCombinedDepthCompleted);
            }
            // The order of this array is the contract with the begin handler, which reads the
            // values back by index: 0 is the request, 1 the token, 2 the transaction id. userState
            // is not sent to the service; it comes back unchanged on the completed event args.
            base.InvokeAsync(this.onBeginGetCombinedDepthDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetCombinedDepthDelegate, this.onGetCombinedDepthCompletedDelegate, userState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetConsolidatedNetPosition(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            // This is an explicit interface member, so it can only be reached through a TradingWCF
            // reference. It forwards straight to the channel proxy, which starts the request and
            // invokes callback once the reply or an error arrives, passing asyncState along.
            return base.Channel.BeginGetConsolidatedNetPosition(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetConsolidatedNetPosition(System.IAsyncResult result) {
            // It must be given the IAsyncResult returned by the matching Begin call. A service
            // fault or communication error surfaces here as an exception, which InvokeAsync
            // catches and reports through the completed event's Error instead of throwing to the
            // code that started the call.
            return base.Channel.EndGetConsolidatedNetPosition(result);
        }
        
        /// <summary>
        /// InvokeAsync calls this adapter with the array built in GetConsolidatedNetPositionAsync.
        /// It unpacks the strings by position, then casts this to TradingWCF, because the Begin
        /// method is an explicit interface implementation and is not visible on the class type
        /// itself.
        /// </summary>
        private System.IAsyncResult OnBeginGetConsolidatedNetPosition(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The indices mirror the array built in GetConsolidatedNetPositionAsync. For a call
            // with ("r", "t", "x"), inValues is ["r", "t", "x"], so strRequest is "r", strOCToken
            // is "t" and strOCTransactionId is "x". Reordering one side without the other would
            // silently swap token and transaction id.
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetConsolidatedNetPosition(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// The single WebGenericResponse is wrapped in a one-element array because InvokeAsync
        /// stores whatever the end delegate returns as Results on InvokeAsyncCompletedEventArgs.
        /// The completed handler passes that array unchanged to the operation's own event args.
        /// </summary>
        private object[] OnEndGetConsolidatedNetPosition(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetConsolidatedNetPosition(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// This runs after InvokeAsync posts completion. With no subscriber attached, both the
        /// response and any error are discarded without notice, so a handler must be attached to
        /// GetConsolidatedNetPositionCompleted before the reply arrives; attaching before starting
        /// the call is the dependable order.
        /// </summary>
        private void OnGetConsolidatedNetPositionCompleted(object state) {
            if ((this.GetConsolidatedNetPositionCompleted != null)) {
                // The posted state is the InvokeAsyncCompletedEventArgs built by InvokeAsync. Its
                // Results, Error, Cancelled and UserState are copied one for one into the
                // operation-specific args type that subscribers receive.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetConsolidatedNetPositionCompleted(this, new GetConsolidatedNetPositionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void GetConsolidatedNetPositionAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            // This convenience overload passes a null userState. Completions from several
            // concurrent calls of this operation then cannot be told apart by UserState on the
            // event args.
            this.GetConsolidatedNetPositionAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        /// <remarks/>
        public void GetConsolidatedNetPositionAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            // This uses the same lazy creation as the other Async methods. The three delegates are
            // bound once to this operation's begin, end and completed handlers and reused on every
            // later call from this client.
            if ((this.onBeginGetConsolidatedNetPositionDelegate == null)) {
                this.onBeginGetConsolidatedNetPositionDelegate = new BeginOperationDelegate(this.OnBeginGetConsolidatedNetPosition);
            }
            if ((this.onEndGetConsolidatedNetPositionDelegate == null)) {
                this.onEndGetConsolidatedNetPositionDelegate = new EndOperationDelegate(this.OnEndGetConsolidatedNetPosition);
            }
            if ((this.onGetConsolidatedNetPositionCompletedDelegate == null)) {
                this.onGetConsolidatedNetPositionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetConsolidatedNetPositionCompleted);
            }
            // The three values go in request, token, transaction id order, matching the indices
            // read in OnBeginGetConsolidatedNetPosition. The call returns at once; the result
            // arrives later through GetConsolidatedNetPositionCompleted.
            base.InvokeAsync(this.onBeginGetConsolidatedNetPositionDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetConsolidatedNetPositionDelegate, this.onGetConsolidatedNetPositionCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginFetchMarginPlusParams(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            // This operation carries no token: only the request and the transaction id are handed
            // to the channel, with callback and asyncState passed through for completion.
            return base.Channel.BeginFetchMarginPlusParams(strRequest, strOCTransactionId, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndFetchMarginPlusParams(System.IAsyncResult result) {
            return base.Channel.EndFetchMarginPlusParams(result);
        }
        
        /// <summary>
        /// Only two values are read, so the array from FetchMarginPlusParamsAsync must hold exactly
        /// the request and then the transaction id. Index 1 here is the transaction id, not a token
        /// as in the three-argument operations of this client.
        /// </summary>
        private System.IAsyncResult OnBeginFetchMarginPlusParams(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCTransactionId = ((string)(inValues[1]));
            return ((TradingWCF)(this)).BeginFetchMarginPlusParams(strRequest, strOCTransactionId, callback, asyncState);
        }
        
        private object[] OnEndFetchMarginPlusParams(System.IAsyncResult result) {
            // Any fault from the service is thrown by the End call here. The one-element array
            // returned becomes Results on the completed args handed to
            // FetchMarginPlusParamsCompleted.
            WebGenericResponse retVal = ((TradingWCF)(this)).EndFetchMarginPlusParams(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFetchMarginPlusParamsCompleted(object state) {
            if ((this.FetchMarginPlusParamsCompleted != null)) {
                // The state is the args InvokeAsync built. When the end call threw, e.Error
                // carries that exception and subscribers must check it before reading a result.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.FetchMarginPlusParamsCompleted(this, new FetchMarginPlusParamsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void FetchMarginPlusParamsAsync(string strRequest, string strOCTransactionId) {
            // A null userState is passed here, as in the other short overloads.
            this.FetchMarginPlusParamsAsync(strRequest, strOCTransactionId, null);
        }

        /// <remarks/>
        public void FetchMarginPlusParamsAsync(string strRequest, string strOCTransactionId, object userState) {
            if ((this.onBeginFetchMarginPlusParamsDelegate == null)) {
                this.onBeginFetchMarginPlusParamsDelegate = new BeginOperationDelegate(this.OnBeginFetchMarginPlusParams);
            }
            if ((this.onEndFetchMarginPlusParamsDelegate == null)) {
                this.onEndFetchMarginPlusParamsDelegate = new EndOperationDelegate(this.OnEndFetchMarginPlusParams);
            }
            if ((this.onFetchMarginPlusParamsCompletedDelegate == null)) {
                this.onFetchMarginPlusParamsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFetchMarginPlusParamsCompleted);
            }
            // The array has two elements, the request at 0 and the transaction id at 1, which is
            // what OnBeginFetchMarginPlusParams unpacks.
            base.InvokeAsync(this.onBeginFetchMarginPlusParamsDelegate, new object[] {
                        strRequest,
                        strOCTransactionId}, this.onEndFetchMarginPlusParamsDelegate, this.onFetchMarginPlusParamsCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetAccepetdNoticeStatus(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            // This has the same three-string shape as the other token-bearing operations. callback
            // and asyncState are passed through unchanged so the channel can signal completion
            // back to InvokeAsync.
            return base.Channel.BeginGetAccepetdNoticeStatus(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetAccepetdNoticeStatus(System.IAsyncResult result) {
            return base.Channel.EndGetAccepetdNoticeStatus(result);
        }
        
        /// <summary>
        /// This reads request, token and transaction id from positions 0, 1 and 2 of the array
        /// built in GetAccepetdNoticeStatusAsync. Each cast to string accepts null, so null
        /// arguments pass through to the channel as they are.
        /// </summary>
        private System.IAsyncResult OnBeginGetAccepetdNoticeStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetAccepetdNoticeStatus(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        private object[] OnEndGetAccepetdNoticeStatus(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetAccepetdNoticeStatus(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAccepetdNoticeStatusCompleted(object state) {
            // Without a subscriber to GetAccepetdNoticeStatusCompleted, the outcome of the call,
            // including any error, is dropped here.
            if ((this.GetAccepetdNoticeStatusCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAccepetdNoticeStatusCompleted(this, new GetAccepetdNoticeStatusCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void GetAccepetdNoticeStatusAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetAccepetdNoticeStatusAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        /// <remarks/>
        public void GetAccepetdNoticeStatusAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            // Lazy one-time binding of this operation's three handlers, as in the other Async
            // methods.
            if ((this.onBeginGetAccepetdNoticeStatusDelegate == null)) {
                this.onBeginGetAccepetdNoticeStatusDelegate = new BeginOperationDelegate(this.OnBeginGetAccepetdNoticeStatus);
            }
            if ((this.onEndGetAccepetdNoticeStatusDelegate == null)) {
                this.onEndGetAccepetdNoticeStatusDelegate = new EndOperationDelegate(this.OnEndGetAccepetdNoticeStatus);
            }
            if ((this.onGetAccepetdNoticeStatusCompletedDelegate == null)) {
                this.onGetAccepetdNoticeStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAccepetdNoticeStatusCompleted);
            }
            base.InvokeAsync(this.onBeginGetAccepetdNoticeStatusDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetAccepetdNoticeStatusDelegate, this.onGetAccepetdNoticeStatusCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginSaveNoticeStatusDetails(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            // This uses the same request/response shape as the other operations. Whatever the
            // service reports comes back only as a WebGenericResponse from End and through
            // SaveNoticeStatusDetailsCompleted.
            return base.Channel.BeginSaveNoticeStatusDetails(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndSaveNoticeStatusDetails(System.IAsyncResult result) {
            return base.Channel.EndSaveNoticeStatusDetails(result);
        }
        
        /// <summary>
        /// Positions 0, 1 and 2 hold request, token and transaction id, in the order
        /// SaveNoticeStatusDetailsAsync writes them.
        /// </summary>
        private System.IAsyncResult OnBeginSaveNoticeStatusDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginSaveNoticeStatusDetails(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        private object[] OnEndSaveNoticeStatusDetails(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndSaveNoticeStatusDetails(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSaveNoticeStatusDetailsCompleted(object state) {
            // A call whose completion finds no subscriber leaves no trace, so callers that need
            // the response or the error must attach a handler before the reply arrives.
            if ((this.SaveNoticeStatusDetailsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SaveNoticeStatusDetailsCompleted(this, new SaveNoticeStatusDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void SaveNoticeStatusDetailsAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.SaveNoticeStatusDetailsAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        /// <remarks/>
        public void SaveNoticeStatusDetailsAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginSaveNoticeStatusDetailsDelegate == null)) {
                this.onBeginSaveNoticeStatusDetailsDelegate = new BeginOperationDelegate(this.OnBeginSaveNoticeStatusDetails);
            }
            if ((this.onEndSaveNoticeStatusDetailsDelegate == null)) {
                this.onEndSaveNoticeStatusDetailsDelegate = new EndOperationDelegate(this.OnEndSaveNoticeStatusDetails);
            }
            if ((this.onSaveNoticeStatusDetailsCompletedDelegate == null)) {
                this.onSaveNoticeStatusDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveNoticeStatusDetailsCompleted);
            }
            // InvokeAsync returns at once. Starting a second call before the first completes sends
            // a second request, and each completion raises SaveNoticeStatusDetailsCompleted
            // separately with its own UserState.
            base.InvokeAsync(this.onBeginSaveNoticeStatusDetailsDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndSaveNoticeStatusDetailsDelegate, this.onSaveNoticeStatusDetailsCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginSymbolLookupForBulkOrder(string strRequest, System.AsyncCallback callback, object asyncState) {
            // This operation takes only the request string; no token or transaction id travels
            // with it to the channel.
            return base.Channel.BeginSymbolLookupForBulkOrder(strRequest, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndSymbolLookupForBulkOrder(System.IAsyncResult result) {
            return base.Channel.EndSymbolLookupForBulkOrder(result);
        }
        
        /// <summary>
        /// The array from SymbolLookupForBulkOrderAsync has a single element, so only index 0 is
        /// read. Adding a parameter means changing this method, that array and the interface
        /// signature together.
        /// </summary>
        private System.IAsyncResult OnBeginSymbolLookupForBulkOrder(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            return ((TradingWCF)(this)).BeginSymbolLookupForBulkOrder(strRequest, callback, asyncState);
        }
        
        private object[] OnEndSymbolLookupForBulkOrder(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndSymbolLookupForBulkOrder(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSymbolLookupForBulkOrderCompleted(object state) {
            if ((this.SymbolLookupForBulkOrderCompleted != null)) {
                // The results and error of the lookup reach subscribers only through
                // SymbolLookupForBulkOrderCompletedEventArgs built from this state.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SymbolLookupForBulkOrderCompleted(this, new SymbolLookupForBulkOrderCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void SymbolLookupForBulkOrderAsync(string strRequest) {
            this.SymbolLookupForBulkOrderAsync(strRequest, null);
        }

        /// <remarks/>
        public void SymbolLookupForBulkOrderAsync(string strRequest, object userState) {
            if ((this.onBeginSymbolLookupForBulkOrderDelegate == null)) {
                this.onBeginSymbolLookupForBulkOrderDelegate = new BeginOperationDelegate(this.OnBeginSymbolLookupForBulkOrder);
            }
            if ((this.onEndSymbolLookupForBulkOrderDelegate == null)) {
                this.onEndSymbolLookupForBulkOrderDelegate = new EndOperationDelegate(this.OnEndSymbolLookupForBulkOrder);
            }
            if ((this.onSymbolLookupForBulkOrderCompletedDelegate == null)) {
                this.onSymbolLookupForBulkOrderCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSymbolLookupForBulkOrderCompleted);
            }
            // The array holds one element, which is the request read back at index 0 by
            // OnBeginSymbolLookupForBulkOrder.
            base.InvokeAsync(this.onBeginSymbolLookupForBulkOrderDelegate, new object[] {
                        strRequest}, this.onEndSymbolLookupForBulkOrderDelegate, this.onSymbolLookupForBulkOrderCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetMasterCurrencyList(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            // This is the three-string, token-bearing shape, forwarded unchanged to the channel.
            return base.Channel.BeginGetMasterCurrencyList(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetMasterCurrencyList(System.IAsyncResult result) {
            return base.Channel.EndGetMasterCurrencyList(result);
        }
        
        /// <summary>
        /// The array order from GetMasterCurrencyListAsync is request, token, transaction id, read
        /// back by index here.
        /// </summary>
        private System.IAsyncResult OnBeginGetMasterCurrencyList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetMasterCurrencyList(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        private object[] OnEndGetMasterCurrencyList(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetMasterCurrencyList(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetMasterCurrencyListCompleted(object state) {
            // Without a subscriber to GetMasterCurrencyListCompleted, the returned response is
            // discarded.
            if ((this.GetMasterCurrencyListCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetMasterCurrencyListCompleted(this, new GetMasterCurrencyListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void GetMasterCurrencyListAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetMasterCurrencyListAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        /// <remarks/>
        public void GetMasterCurrencyListAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetMasterCurrencyListDelegate == null)) {
                this.onBeginGetMasterCurrencyListDelegate = new BeginOperationDelegate(this.OnBeginGetMasterCurrencyList);
            }
            if ((this.onEndGetMasterCurrencyListDelegate == null)) {
                this.onEndGetMasterCurrencyListDelegate = new EndOperationDelegate(this.OnEndGetMasterCurrencyList);
            }
            if ((this.onGetMasterCurrencyListCompletedDelegate == null)) {
                this.onGetMasterCurrencyListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMasterCurrencyListCompleted);
            }
            // Arguments are packed in the order OnBeginGetMasterCurrencyList reads them, and
            // userState rides alongside to the completed event.
            base.InvokeAsync(this.onBeginGetMasterCurrencyListDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetMasterCurrencyListDelegate, this.onGetMasterCurrencyListCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetDPRLifeTimeHighLow(string strRequest, System.AsyncCallback callback, object asyncState) {
            // Like SymbolLookupForBulkOrder, this takes only the request string and sends no token
            // or transaction id.
            return base.Channel.BeginGetDPRLifeTimeHighLow(strRequest, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetDPRLifeTimeHighLow(System.IAsyncResult result) {
            return base.Channel.EndGetDPRLifeTimeHighLow(result);
        }
        
        /// <summary>
        /// A single value is unpacked, from index 0 of the one-element array built in
        /// GetDPRLifeTimeHighLowAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetDPRLifeTimeHighLow(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            return ((TradingWCF)(this)).BeginGetDPRLifeTimeHighLow(strRequest, callback, asyncState);
        }
        
        private object[] OnEndGetDPRLifeTimeHighLow(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetDPRLifeTimeHighLow(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDPRLifeTimeHighLowCompleted(object state) {
            if ((this.GetDPRLifeTimeHighLowCompleted != null)) {
                // The generic completion state is converted into the operation-specific args that
                // GetDPRLifeTimeHighLowCompleted subscribers receive.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetDPRLifeTimeHighLowCompleted(this, new GetDPRLifeTimeHighLowCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void GetDPRLifeTimeHighLowAsync(string strRequest) {
            this.GetDPRLifeTimeHighLowAsync(strRequest, null);
        }

        /// <remarks/>
        public void GetDPRLifeTimeHighLowAsync(string strRequest, object userState) {
            if ((this.onBeginGetDPRLifeTimeHighLowDelegate == null)) {
                this.onBeginGetDPRLifeTimeHighLowDelegate = new BeginOperationDelegate(this.OnBeginGetDPRLifeTimeHighLow);
            }
            if ((this.onEndGetDPRLifeTimeHighLowDelegate == null)) {
                this.onEndGetDPRLifeTimeHighLowDelegate = new EndOperationDelegate(this.OnEndGetDPRLifeTimeHighLow);
            }
            if ((this.onGetDPRLifeTimeHighLowCompletedDelegate == null)) {
                this.onGetDPRLifeTimeHighLowCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDPRLifeTimeHighLowCompleted);
            }
            // The request is the only element, matching the single index read by the begin
            // adapter.
            base.InvokeAsync(this.onBeginGetDPRLifeTimeHighLowDelegate, new object[] {
                        strRequest}, this.onEndGetDPRLifeTimeHighLowDelegate, this.onGetDPRLifeTimeHighLowCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetSORLogs(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            // Two strings are passed, the request and the transaction id, with no token, the same
            // shape as FetchMarginPlusParams.
            return base.Channel.BeginGetSORLogs(strRequest, strOCTransactionId, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetSORLogs(System.IAsyncResult result) {
            return base.Channel.EndGetSORLogs(result);
        }
        
        /// <summary>
        /// Index 0 is the request and index 1 the transaction id, in the order GetSORLogsAsync
        /// builds the array.
        /// </summary>
        private System.IAsyncResult OnBeginGetSORLogs(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCTransactionId = ((string)(inValues[1]));
            return ((TradingWCF)(this)).BeginGetSORLogs(strRequest, strOCTransactionId, callback, asyncState);
        }
        
        private object[] OnEndGetSORLogs(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetSORLogs(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSORLogsCompleted(object state) {
            if ((this.GetSORLogsCompleted != null)) {
                // An error from EndGetSORLogs arrives here in e.Error rather than as a thrown
                // exception, because InvokeAsync caught it.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSORLogsCompleted(this, new GetSORLogsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void GetSORLogsAsync(string strRequest, string strOCTransactionId) {
            this.GetSORLogsAsync(strRequest, strOCTransactionId, null);
        }

        /// <remarks/>
        public void GetSORLogsAsync(string strRequest, string strOCTransactionId, object userState) {
            if ((this.onBeginGetSORLogsDelegate == null)) {
                this.onBeginGetSORLogsDelegate = new BeginOperationDelegate(this.OnBeginGetSORLogs);
            }
            if ((this.onEndGetSORLogsDelegate == null)) {
                this.onEndGetSORLogsDelegate = new EndOperationDelegate(this.OnEndGetSORLogs);
            }
            if ((this.onGetSORLogsCompletedDelegate == null)) {
                this.onGetSORLogsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSORLogsCompleted);
            }
            // The two-element array must stay in step with OnBeginGetSORLogs; inserting a value
            // ahead of the transaction id would shift it out of index 1.
            base.InvokeAsync(this.onBeginGetSORLogsDelegate, new object[] {
                        strRequest,
                        strOCTransactionId}, this.onEndGetSORLogsDelegate, this.onGetSORLogsCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetPivotPointData(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            // This is the three-string, token-bearing shape, forwarded to the channel with
            // callback and asyncState untouched.
            return base.Channel.BeginGetPivotPointData(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetPivotPointData(System.IAsyncResult result) {
            return base.Channel.EndGetPivotPointData(result);
        }
        
        /// <summary>
        /// Request, token and transaction id are read back from positions 0, 1 and 2 of the array
        /// built in GetPivotPointDataAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetPivotPointData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetPivotPointData(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        private object[] OnEndGetPivotPointData(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetPivotPointData(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetPivotPointDataCompleted(object state) {
            if ((this.GetPivotPointDataCompleted != null)) {
                // The state posted by InvokeAsync is copied into
                // GetPivotPointDataCompletedEventArgs, so subscribers see the response, error,
                // cancellation flag and userState of this call.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetPivotPointDataCompleted(this, new GetPivotPointDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void GetPivotPointDataAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetPivotPointDataAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        /// <remarks/>
        public void GetPivotPointDataAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetPivotPointDataDelegate == null)) {
                this.onBeginGetPivotPointDataDelegate = new BeginOperationDelegate(this.OnBeginGetPivotPointData);
            }
            if ((this.onEndGetPivotPointDataDelegate == null)) {
                this.onEndGetPivotPointDataDelegate = new EndOperationDelegate(this.OnEndGetPivotPointData);
            }
            if ((this.onGetPivotPointDataCompletedDelegate == null)) {
                this.onGetPivotPointDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPivotPointDataCompleted);
            }
            // This is the same three-element order as the other token-bearing Async methods, so
            // OnBeginGetPivotPointData can unpack it by fixed index.
            base.InvokeAsync(this.onBeginGetPivotPointDataDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetPivotPointDataDelegate, this.onGetPivotPointDataCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetPPDataForSpecifiedScrip(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            // This is the token-bearing, three-string shape again. The channel signals completion
            // through callback, and the result is read later with EndGetPPDataForSpecifiedScrip on
            // the returned IAsyncResult.
            return base.Channel.BeginGetPPDataForSpecifiedScrip(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetPPDataForSpecifiedScrip(System.IAsyncResult result) {
            return base.Channel.EndGetPPDataForSpecifiedScrip(result);
        }
        
        /// <summary>
        /// Fixed indices 0, 1 and 2 map to request, token and transaction id, as in the other
        /// three-argument begin adapters.
        /// </summary>
        private System.IAsyncResult OnBeginGetPPDataForSpecifiedScrip(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetPPDataForSpecifiedScrip(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// The response is wrapped in a one-element array, the form InvokeAsync expects back from
        /// an end delegate and stores as Results for the completion args.
        /// </summary>
        private object[] OnEndGetPPDataForSpecifiedScrip(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetPPDataForSpecifiedScrip(result);
            return new object[] {
                    retVal};
        }
    }
}
