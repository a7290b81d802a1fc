/*
 * Exposes the scrip, symbol, series and cut-off lookup operations of the TradingWCF contract in
 * two forms: explicit interface Begin/End pairs that forward straight to the channel, and
 * event-based XxxAsync methods paired with XxxCompleted events. An XxxAsync call packs its string
 * arguments into an object array and passes three delegates to ClientBase.InvokeAsync. The begin
 * adapter unpacks that array by position and calls the interface Begin method. The end adapter
 * wraps the WebGenericResponse in a one-element array, and the completion callback copies the base
 * class's InvokeAsyncCompletedEventArgs into the operation's own event args. Each operation's
 * delegates are built on first use and kept in per-instance fields, and the array order in
 * XxxAsync must match the indexes read back in the begin adapter.
 */
namespace IxtaVel.Trading.TradingWCF {
    using System.ComponentModel;
    using System;
    
    
    public partial class TradingWCFClient : System.ServiceModel.ClientBase<TradingWCF>, TradingWCF {
        
        /// <summary>
        /// End adapter for the cut-off load; InvokeAsync calls it once the channel reports
        /// completion. The cast to TradingWCF is required because EndLoadOTSCutOffParams is
        /// implemented explicitly and cannot be reached through this. An exception thrown here is
        /// caught by InvokeAsync and reported as e.Error in the completion callback, not on the
        /// caller's thread.
        /// </summary>
        private object[] OnEndLoadOTSCutOffParams(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndLoadOTSCutOffParams(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion callback that InvokeAsync posts through the AsyncOperation captured when the
        /// call began, so under a UI SynchronizationContext it runs on that thread. The state is
        /// the base class's InvokeAsyncCompletedEventArgs; its Results, Error, Cancelled and
        /// UserState pass unchanged into the operation-specific args.
        /// </summary>
        private void OnLoadOTSCutOffParamsCompleted(object state) {
            // With no subscriber at completion time, nothing is raised and the reply is dropped.
            if ((this.LoadOTSCutOffParamsCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.LoadOTSCutOffParamsCompleted(this, new LoadOTSCutOffParamsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without user state; e.UserState then arrives as null, so concurrent cut-off
        /// loads cannot be told apart from the event args alone.
        /// </summary>
        public void LoadOTSCutOffParamsAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.LoadOTSCutOffParamsAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Returns before the service answers, and the outcome arrives only through
        /// LoadOTSCutOffParamsCompleted. userState is carried untouched to e.UserState, so a caller
        /// can tag each request and match replies.
        /// </summary>
        public void LoadOTSCutOffParamsAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            // Each of the three delegates is created on the first call and cached, so later calls
            // on the same client reuse the same instances instead of allocating new ones.
            if ((this.onBeginLoadOTSCutOffParamsDelegate == null)) {
                this.onBeginLoadOTSCutOffParamsDelegate = new BeginOperationDelegate(this.OnBeginLoadOTSCutOffParams);
            }
            if ((this.onEndLoadOTSCutOffParamsDelegate == null)) {
                this.onEndLoadOTSCutOffParamsDelegate = new EndOperationDelegate(this.OnEndLoadOTSCutOffParams);
            }
            if ((this.onLoadOTSCutOffParamsCompletedDelegate == null)) {
                this.onLoadOTSCutOffParamsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoadOTSCutOffParamsCompleted);
            }
            // Arguments are boxed in the order request, token, transaction id for the begin
            // delegate registered above. The end and completion delegates follow them, and
            // userState goes last.
            base.InvokeAsync(this.onBeginLoadOTSCutOffParamsDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndLoadOTSCutOffParamsDelegate, this.onLoadOTSCutOffParamsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member, callable only through a TradingWCF reference, that hands the
        /// symbol lookup straight to the channel proxy. EditorBrowsable Advanced hides it from
        /// default IntelliSense member lists.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginProcessOESymbolLookUpReq(string strRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginProcessOESymbolLookUpReq(strRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Needs the IAsyncResult returned by the matching Begin call. It blocks until the reply is
        /// available and rethrows any communication or fault error raised during the call.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndProcessOESymbolLookUpReq(System.IAsyncResult result) {
            return base.Channel.EndProcessOESymbolLookUpReq(result);
        }
        
        /// <summary>
        /// Begin adapter for the symbol lookup, which, unlike the other operations here, takes only
        /// the request string. inValues therefore holds a single element, read at index 0.
        /// </summary>
        private System.IAsyncResult OnBeginProcessOESymbolLookUpReq(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            return ((TradingWCF)(this)).BeginProcessOESymbolLookUpReq(strRequest, callback, asyncState);
        }
        
        /// <summary>
        /// The reply goes into a one-element array, the shape InvokeAsync passes on as the
        /// completion's Results.
        /// </summary>
        private object[] OnEndProcessOESymbolLookUpReq(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndProcessOESymbolLookUpReq(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises ProcessOESymbolLookUpReqCompleted only when a handler is attached, building its
        /// args from the four values of the base completion args.
        /// </summary>
        private void OnProcessOESymbolLookUpReqCompleted(object state) {
            if ((this.ProcessOESymbolLookUpReqCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.ProcessOESymbolLookUpReqCompleted(this, new ProcessOESymbolLookUpReqCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null user state, so every completed event from this overload carries UserState
        /// null.
        /// </summary>
        public void ProcessOESymbolLookUpReqAsync(string strRequest) {
            this.ProcessOESymbolLookUpReqAsync(strRequest, null);
        }
        
        /// <summary>
        /// Non-blocking symbol lookup; the reply, or the error that replaced it, is delivered only
        /// through ProcessOESymbolLookUpReqCompleted.
        /// </summary>
        public void ProcessOESymbolLookUpReqAsync(string strRequest, object userState) {
            if ((this.onBeginProcessOESymbolLookUpReqDelegate == null)) {
                this.onBeginProcessOESymbolLookUpReqDelegate = new BeginOperationDelegate(this.OnBeginProcessOESymbolLookUpReq);
            }
            if ((this.onEndProcessOESymbolLookUpReqDelegate == null)) {
                this.onEndProcessOESymbolLookUpReqDelegate = new EndOperationDelegate(this.OnEndProcessOESymbolLookUpReq);
            }
            if ((this.onProcessOESymbolLookUpReqCompletedDelegate == null)) {
                this.onProcessOESymbolLookUpReqCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnProcessOESymbolLookUpReqCompleted);
            }
            // The one-element array matches the single index read in
            // OnBeginProcessOESymbolLookUpReq. Adding a parameter means extending both places
            // together.
            base.InvokeAsync(this.onBeginProcessOESymbolLookUpReqDelegate, new object[] {
                        strRequest}, this.onEndProcessOESymbolLookUpReqDelegate, this.onProcessOESymbolLookUpReqCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the scrip load, with its request, token and transaction id, unchanged to the
        /// channel along with the caller's callback and state.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginLoadScrips(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoadScrips(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndLoadScrips(System.IAsyncResult result) {
            // Ends the call on the same channel proxy that began it; calling it twice for one
            // IAsyncResult is not part of the pattern InvokeAsync follows.
            return base.Channel.EndLoadScrips(result);
        }
        
        /// <summary>
        /// Unpacks the array built in LoadScripsAsync by position: index 0 request, 1 token, 2
        /// transaction id. The casts only check that each element is a string, so if
        /// LoadScripsAsync packed ["R","X","T"], the channel would receive token X and transaction
        /// id T, with no error raised.
        /// </summary>
        private System.IAsyncResult OnBeginLoadScrips(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginLoadScrips(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the scrip load through the explicit interface member and hands the single
        /// reply to InvokeAsync for delivery in the completed event.
        /// </summary>
        private object[] OnEndLoadScrips(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndLoadScrips(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// The state is always the base completion args built by InvokeAsync. Only the type of the
        /// args object changes here, so handlers receive LoadScripsCompletedEventArgs.
        /// </summary>
        private void OnLoadScripsCompleted(object state) {
            if ((this.LoadScripsCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.LoadScripsCompleted(this, new LoadScripsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the four-argument overload with userState null.
        /// </summary>
        public void LoadScripsAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.LoadScripsAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Starts the scrip load and returns at once. The three delegate fields below are shared by
        /// every LoadScripsAsync call on this client.
        /// </summary>
        public void LoadScripsAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginLoadScripsDelegate == null)) {
                this.onBeginLoadScripsDelegate = new BeginOperationDelegate(this.OnBeginLoadScrips);
            }
            if ((this.onEndLoadScripsDelegate == null)) {
                this.onEndLoadScripsDelegate = new EndOperationDelegate(this.OnEndLoadScrips);
            }
            if ((this.onLoadScripsCompletedDelegate == null)) {
                this.onLoadScripsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoadScripsCompleted);
            }
            // Element order here must stay request, token, transaction id, matching the indexes
            // read in OnBeginLoadScrips.
            base.InvokeAsync(this.onBeginLoadScripsDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndLoadScripsDelegate, this.onLoadScripsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Channel pass-through for the scrip symbol load; the callback and asyncState given here
        /// are the ones InvokeAsync supplies through OnBeginLoadScripSymbols.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginLoadScripSymbols(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoadScripSymbols(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndLoadScripSymbols(System.IAsyncResult result) {
            // Blocks until the symbol load finishes and returns its WebGenericResponse.
            return base.Channel.EndLoadScripSymbols(result);
        }
        
        /// <summary>
        /// Reads request, token and transaction id from positions 0, 1 and 2 of the array packed in
        /// LoadScripSymbolsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginLoadScripSymbols(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginLoadScripSymbols(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the symbol reply in the one-element results array expected by InvokeAsync.
        /// </summary>
        private object[] OnEndLoadScripSymbols(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndLoadScripSymbols(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raised through the captured context, so subscribers can touch UI state directly when the
        /// call began on a UI thread.
        /// </summary>
        private void OnLoadScripSymbolsCompleted(object state) {
            if ((this.LoadScripSymbolsCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.LoadScripSymbolsCompleted(this, new LoadScripSymbolsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that leaves e.UserState null in the completed event.
        /// </summary>
        public void LoadScripSymbolsAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.LoadScripSymbolsAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Lazily builds and caches this operation's delegates, then queues the call; the reply
        /// arrives only through LoadScripSymbolsCompleted.
        /// </summary>
        public void LoadScripSymbolsAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginLoadScripSymbolsDelegate == null)) {
                this.onBeginLoadScripSymbolsDelegate = new BeginOperationDelegate(this.OnBeginLoadScripSymbols);
            }
            if ((this.onEndLoadScripSymbolsDelegate == null)) {
                this.onEndLoadScripSymbolsDelegate = new EndOperationDelegate(this.OnEndLoadScripSymbols);
            }
            if ((this.onLoadScripSymbolsCompletedDelegate == null)) {
                this.onLoadScripSymbolsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoadScripSymbolsCompleted);
            }
            // Array order is the contract with OnBeginLoadScripSymbols: index 0 request, 1 token,
            // 2 transaction id.
            base.InvokeAsync(this.onBeginLoadScripSymbolsDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndLoadScripSymbolsDelegate, this.onLoadScripSymbolsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Pass-through Begin for resolving a scrip from a spread symbol; no argument is checked or
        /// altered before it reaches the channel.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginLoadScripFromSpreadSymbol(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoadScripFromSpreadSymbol(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndLoadScripFromSpreadSymbol(System.IAsyncResult result) {
            // Completes the spread-symbol lookup. A fault from the service surfaces here as an
            // exception, which the async path turns into e.Error.
            return base.Channel.EndLoadScripFromSpreadSymbol(result);
        }
        
        /// <summary>
        /// Positional unpacking shared with LoadScripFromSpreadSymbolAsync; a mismatch swaps values
        /// without failing, since all three are strings.
        /// </summary>
        private System.IAsyncResult OnBeginLoadScripFromSpreadSymbol(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginLoadScripFromSpreadSymbol(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// The lone reply becomes element 0 of the results array.
        /// </summary>
        private object[] OnEndLoadScripFromSpreadSymbol(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndLoadScripFromSpreadSymbol(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds LoadScripFromSpreadSymbolCompletedEventArgs from the base args only when a
        /// handler is attached; otherwise the reply is discarded.
        /// </summary>
        private void OnLoadScripFromSpreadSymbolCompleted(object state) {
            if ((this.LoadScripFromSpreadSymbolCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.LoadScripFromSpreadSymbolCompleted(this, new LoadScripFromSpreadSymbolCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null user state; use the overload below to correlate overlapping spread lookups.
        /// </summary>
        public void LoadScripFromSpreadSymbolAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.LoadScripFromSpreadSymbolAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Event-based entry point. Each call queues one Begin/End pair on the channel through
        /// InvokeAsync and raises one completed event, on success or on error.
        /// </summary>
        public void LoadScripFromSpreadSymbolAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginLoadScripFromSpreadSymbolDelegate == null)) {
                this.onBeginLoadScripFromSpreadSymbolDelegate = new BeginOperationDelegate(this.OnBeginLoadScripFromSpreadSymbol);
            }
            if ((this.onEndLoadScripFromSpreadSymbolDelegate == null)) {
                this.onEndLoadScripFromSpreadSymbolDelegate = new EndOperationDelegate(this.OnEndLoadScripFromSpreadSymbol);
            }
            if ((this.onLoadScripFromSpreadSymbolCompletedDelegate == null)) {
                this.onLoadScripFromSpreadSymbolCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoadScripFromSpreadSymbolCompleted);
            }
            // Request, token and transaction id, in the order OnBeginLoadScripFromSpreadSymbol
            // reads them.
            base.InvokeAsync(this.onBeginLoadScripFromSpreadSymbolDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndLoadScripFromSpreadSymbolDelegate, this.onLoadScripFromSpreadSymbolCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit Begin for loading spread symbols; it goes straight to the channel.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginLoadSpreadSymbols(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoadSpreadSymbols(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndLoadSpreadSymbols(System.IAsyncResult result) {
            // Blocks for the spread-symbol reply, which it returns as a WebGenericResponse.
            return base.Channel.EndLoadSpreadSymbols(result);
        }
        
        /// <summary>
        /// Index 0 is the request, 1 the token and 2 the transaction id, as packed in
        /// LoadSpreadSymbolsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginLoadSpreadSymbols(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginLoadSpreadSymbols(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Same one-element wrapping as the other end adapters, so the completed args can expose
        /// the reply from e.Results.
        /// </summary>
        private object[] OnEndLoadSpreadSymbols(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndLoadSpreadSymbols(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Forwards Results, Error, Cancelled and UserState unchanged into
        /// LoadSpreadSymbolsCompletedEventArgs.
        /// </summary>
        private void OnLoadSpreadSymbolsCompleted(object state) {
            if ((this.LoadSpreadSymbolsCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.LoadSpreadSymbolsCompleted(this, new LoadSpreadSymbolsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Shorthand that passes null as user state.
        /// </summary>
        public void LoadSpreadSymbolsAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.LoadSpreadSymbolsAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Queues the spread-symbol load on the channel and returns immediately; results are
        /// delivered only via LoadSpreadSymbolsCompleted.
        /// </summary>
        public void LoadSpreadSymbolsAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginLoadSpreadSymbolsDelegate == null)) {
                this.onBeginLoadSpreadSymbolsDelegate = new BeginOperationDelegate(this.OnBeginLoadSpreadSymbols);
            }
            if ((this.onEndLoadSpreadSymbolsDelegate == null)) {
                this.onEndLoadSpreadSymbolsDelegate = new EndOperationDelegate(this.OnEndLoadSpreadSymbols);
            }
            if ((this.onLoadSpreadSymbolsCompletedDelegate == null)) {
                this.onLoadSpreadSymbolsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoadSpreadSymbolsCompleted);
            }
            // Keep this order aligned with OnBeginLoadSpreadSymbols when changing the parameter
            // list.
            base.InvokeAsync(this.onBeginLoadSpreadSymbolsDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndLoadSpreadSymbolsDelegate, this.onLoadSpreadSymbolsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the contract-code request to the channel with the same three strings,
        /// unchanged.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetScripContractCode(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetScripContractCode(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetScripContractCode(System.IAsyncResult result) {
            // Returns the contract-code reply, or rethrows the error raised during the call.
            return base.Channel.EndGetScripContractCode(result);
        }
        
        /// <summary>
        /// Rebuilds the three typed arguments from the array, by the same index convention used
        /// across this class.
        /// </summary>
        private System.IAsyncResult OnBeginGetScripContractCode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetScripContractCode(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// The reply is wrapped in a one-element array for InvokeAsync.
        /// </summary>
        private object[] OnEndGetScripContractCode(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetScripContractCode(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// No handler means no event, and the contract-code reply is lost.
        /// </summary>
        private void OnGetScripContractCodeCompleted(object state) {
            if ((this.GetScripContractCodeCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetScripContractCodeCompleted(this, new GetScripContractCodeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Calls the full overload with userState null.
        /// </summary>
        public void GetScripContractCodeAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetScripContractCodeAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Non-blocking contract-code lookup; the delegates are built on first use and reused
        /// afterwards.
        /// </summary>
        public void GetScripContractCodeAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetScripContractCodeDelegate == null)) {
                this.onBeginGetScripContractCodeDelegate = new BeginOperationDelegate(this.OnBeginGetScripContractCode);
            }
            if ((this.onEndGetScripContractCodeDelegate == null)) {
                this.onEndGetScripContractCodeDelegate = new EndOperationDelegate(this.OnEndGetScripContractCode);
            }
            if ((this.onGetScripContractCodeCompletedDelegate == null)) {
                this.onGetScripContractCodeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetScripContractCodeCompleted);
            }
            // Request, token and transaction id, matching indexes 0 to 2 in
            // OnBeginGetScripContractCode.
            base.InvokeAsync(this.onBeginGetScripContractCodeDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetScripContractCodeDelegate, this.onGetScripContractCodeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Pass-through Begin for the scrip series load.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginLoadScripSeries(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoadScripSeries(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndLoadScripSeries(System.IAsyncResult result) {
            // Blocks until the series reply arrives and returns it, or rethrows any error from the
            // call.
            return base.Channel.EndLoadScripSeries(result);
        }
        
        /// <summary>
        /// Reads the three strings back from their fixed positions in the array built by
        /// LoadScripSeriesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginLoadScripSeries(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginLoadScripSeries(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the series reply as the sole element of the results array.
        /// </summary>
        private object[] OnEndLoadScripSeries(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndLoadScripSeries(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the context captured at call time, and is raised only when
        /// LoadScripSeriesCompleted has a subscriber.
        /// </summary>
        private void OnLoadScripSeriesCompleted(object state) {
            if ((this.LoadScripSeriesCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.LoadScripSeriesCompleted(this, new LoadScripSeriesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with null user state.
        /// </summary>
        public void LoadScripSeriesAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.LoadScripSeriesAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Starts the series load. Overlapping calls share the cached delegates but each gets its
        /// own user state in its completed event.
        /// </summary>
        public void LoadScripSeriesAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginLoadScripSeriesDelegate == null)) {
                this.onBeginLoadScripSeriesDelegate = new BeginOperationDelegate(this.OnBeginLoadScripSeries);
            }
            if ((this.onEndLoadScripSeriesDelegate == null)) {
                this.onEndLoadScripSeriesDelegate = new EndOperationDelegate(this.OnEndLoadScripSeries);
            }
            if ((this.onLoadScripSeriesCompletedDelegate == null)) {
                this.onLoadScripSeriesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoadScripSeriesCompleted);
            }
            // Order must match OnBeginLoadScripSeries: request, token, transaction id.
            base.InvokeAsync(this.onBeginLoadScripSeriesDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndLoadScripSeriesDelegate, this.onLoadScripSeriesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Channel pass-through Begin for the equity scrip details request.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginLoadScripDetailsForEQ(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoadScripDetailsForEQ(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndLoadScripDetailsForEQ(System.IAsyncResult result) {
            // Completes the equity details call and returns its WebGenericResponse.
            return base.Channel.EndLoadScripDetailsForEQ(result);
        }
        
        /// <summary>
        /// Index 0 request, 1 token, 2 transaction id, mirroring LoadScripDetailsForEQAsync.
        /// </summary>
        private System.IAsyncResult OnBeginLoadScripDetailsForEQ(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginLoadScripDetailsForEQ(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// One-element results array carrying the equity details reply.
        /// </summary>
        private object[] OnEndLoadScripDetailsForEQ(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndLoadScripDetailsForEQ(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Copies the base completion values into LoadScripDetailsForEQCompletedEventArgs when a
        /// handler exists.
        /// </summary>
        private void OnLoadScripDetailsForEQCompleted(object state) {
            if ((this.LoadScripDetailsForEQCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.LoadScripDetailsForEQCompleted(this, new LoadScripDetailsForEQCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null user state to the full overload.
        /// </summary>
        public void LoadScripDetailsForEQAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.LoadScripDetailsForEQAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Queues the equity details request and returns at once; the reply comes back through
        /// LoadScripDetailsForEQCompleted.
        /// </summary>
        public void LoadScripDetailsForEQAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginLoadScripDetailsForEQDelegate == null)) {
                this.onBeginLoadScripDetailsForEQDelegate = new BeginOperationDelegate(this.OnBeginLoadScripDetailsForEQ);
            }
            if ((this.onEndLoadScripDetailsForEQDelegate == null)) {
                this.onEndLoadScripDetailsForEQDelegate = new EndOperationDelegate(this.OnEndLoadScripDetailsForEQ);
            }
            if ((this.onLoadScripDetailsForEQCompletedDelegate == null)) {
                this.onLoadScripDetailsForEQCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoadScripDetailsForEQCompleted);
            }
            // Array order is the contract with OnBeginLoadScripDetailsForEQ.
            base.InvokeAsync(this.onBeginLoadScripDetailsForEQDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndLoadScripDetailsForEQDelegate, this.onLoadScripDetailsForEQCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit Begin for the expiry date and option type load, forwarded unchanged to the
        /// channel.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginLoadScripExpDateNOptionType(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoadScripExpDateNOptionType(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndLoadScripExpDateNOptionType(System.IAsyncResult result) {
            // Blocks for the expiry and option type reply.
            return base.Channel.EndLoadScripExpDateNOptionType(result);
        }
        
        /// <summary>
        /// Unpacks request, token and transaction id by position from the array built in
        /// LoadScripExpDateNOptionTypeAsync.
        /// </summary>
        private System.IAsyncResult OnBeginLoadScripExpDateNOptionType(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginLoadScripExpDateNOptionType(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the reply as the single element of the results array.
        /// </summary>
        private object[] OnEndLoadScripExpDateNOptionType(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndLoadScripExpDateNOptionType(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises LoadScripExpDateNOptionTypeCompleted with the base args' values, or does nothing
        /// when there is no handler.
        /// </summary>
        private void OnLoadScripExpDateNOptionTypeCompleted(object state) {
            if ((this.LoadScripExpDateNOptionTypeCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.LoadScripExpDateNOptionTypeCompleted(this, new LoadScripExpDateNOptionTypeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null user state overload.
        /// </summary>
        public void LoadScripExpDateNOptionTypeAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.LoadScripExpDateNOptionTypeAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Event-based start of the expiry and option type load, using lazily cached delegates.
        /// </summary>
        public void LoadScripExpDateNOptionTypeAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginLoadScripExpDateNOptionTypeDelegate == null)) {
                this.onBeginLoadScripExpDateNOptionTypeDelegate = new BeginOperationDelegate(this.OnBeginLoadScripExpDateNOptionType);
            }
            if ((this.onEndLoadScripExpDateNOptionTypeDelegate == null)) {
                this.onEndLoadScripExpDateNOptionTypeDelegate = new EndOperationDelegate(this.OnEndLoadScripExpDateNOptionType);
            }
            if ((this.onLoadScripExpDateNOptionTypeCompletedDelegate == null)) {
                this.onLoadScripExpDateNOptionTypeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoadScripExpDateNOptionTypeCompleted);
            }
            // Keep aligned with the indexes in OnBeginLoadScripExpDateNOptionType.
            base.InvokeAsync(this.onBeginLoadScripExpDateNOptionTypeDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndLoadScripExpDateNOptionTypeDelegate, this.onLoadScripExpDateNOptionTypeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit Begin for the strike price load; it forwards the request, token, transaction
        /// id, callback and state to the channel without change.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginLoadScripStrikePrice(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoadScripStrikePrice(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
    }
}
