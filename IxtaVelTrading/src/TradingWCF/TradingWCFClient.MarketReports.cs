/*
 * Wraps remote service operations in the event-based asynchronous pattern, built on top of WCF's
 * Begin/End channel calls. For each operation, a public XxxAsync method packs its string arguments
 * into an object array and passes three cached delegates to ClientBase.InvokeAsync. OnBeginXxx
 * unpacks that array and calls the explicit interface Begin method, which forwards to the channel.
 * When the call finishes, OnEndXxx calls the matching End method and wraps its WebGenericResponse
 * in a one-element array. OnXxxCompleted then raises the public XxxCompleted event. The only state
 * the methods share is the per-operation delegate fields, which are created on first use.
 */
namespace IxtaVel.Trading.TradingWCF {
    public partial class TradingWCFClient : System.ServiceModel.ClientBase<TradingWCF>, TradingWCF {
        /// <summary>
        /// Completes an exchange-messages call by passing the IAsyncResult straight to the channel
        /// proxy. The attribute only hides this member from IntelliSense. A fault returned by the
        /// service surfaces here when End runs, and in the event-based flow the caller is
        /// OnEndGetExchangeMessages.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetExchangeMessages(System.IAsyncResult result) {
            return base.Channel.EndGetExchangeMessages(result);
        }
        
        /// <summary>
        /// Begin delegate that ClientBase.InvokeAsync calls with the array built in
        /// GetExchangeMessagesAsync. The callback and asyncState come from InvokeAsync and must be
        /// passed through unchanged, because InvokeAsync relies on them to detect completion and
        /// run the End delegate.
        /// </summary>
        private System.IAsyncResult OnBeginGetExchangeMessages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The indices must match the order the array was built in GetExchangeMessagesAsync: 0
            // is the request, 1 the token, 2 the transaction id. All three are strings, so a
            // mismatch would not fail to compile; it would silently send values in the wrong
            // parameters.
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            // The cast is required because BeginGetExchangeMessages is an explicit interface
            // implementation and cannot be called through this directly.
            return ((TradingWCF)(this)).BeginGetExchangeMessages(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// End delegate that InvokeAsync runs once the Begin call completes. It returns the
        /// response as element 0 of a new array, which InvokeAsync stores as Results in the
        /// completion arguments. If EndGetExchangeMessages throws, no array is returned and
        /// InvokeAsync reports the exception through Error instead.
        /// </summary>
        private object[] OnEndGetExchangeMessages(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetExchangeMessages(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion callback that InvokeAsync posts through the AsyncOperation it created when
        /// the call started. With a UI SynchronizationContext, it therefore runs on the thread that
        /// called GetExchangeMessagesAsync. It converts the generic completion arguments into
        /// GetExchangeMessagesCompletedEventArgs.
        /// </summary>
        private void OnGetExchangeMessagesCompleted(object state) {
            // With no subscriber, the result, including any error, is dropped without notice, so
            // handlers must be attached before the call completes.
            if ((this.GetExchangeMessagesCompleted != null)) {
                // The state is the InvokeAsyncCompletedEventArgs that InvokeAsync posts, so this
                // cast holds as long as the delegate is only handed to InvokeAsync.
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetExchangeMessagesCompleted(this, new GetExchangeMessagesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState; handlers then cannot tell overlapping
        /// GetExchangeMessages calls apart by UserState.
        /// </summary>
        public void GetExchangeMessagesAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetExchangeMessagesAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Entry point of the event-based flow: it returns at once, and the outcome arrives only
        /// through GetExchangeMessagesCompleted. The three delegates are created on the first call
        /// and kept in fields, so later calls reuse the same instances instead of allocating new
        /// ones.
        /// </summary>
        public void GetExchangeMessagesAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetExchangeMessagesDelegate == null)) {
                this.onBeginGetExchangeMessagesDelegate = new System.ServiceModel.ClientBase<TradingWCF>.BeginOperationDelegate(this.OnBeginGetExchangeMessages);
            }
            if ((this.onEndGetExchangeMessagesDelegate == null)) {
                this.onEndGetExchangeMessagesDelegate = new System.ServiceModel.ClientBase<TradingWCF>.EndOperationDelegate(this.OnEndGetExchangeMessages);
            }
            if ((this.onGetExchangeMessagesCompletedDelegate == null)) {
                this.onGetExchangeMessagesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetExchangeMessagesCompleted);
            }
            // InvokeAsync runs the Begin delegate with this array, runs the End delegate when the
            // channel signals completion, and then posts the completed callback with userState
            // attached. The array order here defines the indices OnBeginGetExchangeMessages reads.
            base.InvokeAsync(this.onBeginGetExchangeMessagesDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetExchangeMessagesDelegate, this.onGetExchangeMessagesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the order-messages request to the channel unchanged; this method is reached
        /// from OnBeginGetOrderMessages through an interface cast.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetOrderMessages(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOrderMessages(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the WebGenericResponse for a call started by BeginGetOrderMessages; the
        /// IAsyncResult passed in must be the one that Begin call returned.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetOrderMessages(System.IAsyncResult result) {
            return base.Channel.EndGetOrderMessages(result);
        }
        
        /// <summary>
        /// Unpacks the three strings in the order GetOrderMessagesAsync packed them (request,
        /// token, transaction id) and starts the channel call.
        /// </summary>
        private System.IAsyncResult OnBeginGetOrderMessages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetOrderMessages(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the response in a one-element array; its length and position matter because the
        /// completion arguments carry this array as Results.
        /// </summary>
        private object[] OnEndGetOrderMessages(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetOrderMessages(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetOrderMessagesCompleted only when a handler is attached, copying Error,
        /// Cancelled and UserState from the InvokeAsync arguments. Error is non-null when
        /// EndGetOrderMessages threw.
        /// </summary>
        private void OnGetOrderMessagesCompleted(object state) {
            if ((this.GetOrderMessagesCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOrderMessagesCompleted(this, new GetOrderMessagesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState, so completions carry no caller-supplied marker.
        /// </summary>
        public void GetOrderMessagesAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetOrderMessagesAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Uses the same lazy setup as GetExchangeMessagesAsync, but with its own three delegate
        /// fields. For example, the first call fills all three fields; a second call finds them
        /// non-null and goes straight to InvokeAsync.
        /// </summary>
        public void GetOrderMessagesAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetOrderMessagesDelegate == null)) {
                this.onBeginGetOrderMessagesDelegate = new System.ServiceModel.ClientBase<TradingWCF>.BeginOperationDelegate(this.OnBeginGetOrderMessages);
            }
            if ((this.onEndGetOrderMessagesDelegate == null)) {
                this.onEndGetOrderMessagesDelegate = new System.ServiceModel.ClientBase<TradingWCF>.EndOperationDelegate(this.OnEndGetOrderMessages);
            }
            if ((this.onGetOrderMessagesCompletedDelegate == null)) {
                this.onGetOrderMessagesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOrderMessagesCompleted);
            }
            // Packs request, token and transaction id positionally; OnBeginGetOrderMessages reads
            // them back at indices 0, 1 and 2.
            base.InvokeAsync(this.onBeginGetOrderMessagesDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetOrderMessagesDelegate, this.onGetOrderMessagesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Channel forward for the order-book-history operation, which takes the same request,
        /// token and transaction id triple as the message calls.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetOrderBookHistory(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOrderBookHistory(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetOrderBookHistory(System.IAsyncResult result) {
            return base.Channel.EndGetOrderBookHistory(result);
        }
        
        /// <summary>
        /// Reads inValues at indices 0 to 2 exactly as GetOrderBookHistoryAsync placed them; a
        /// shorter array would throw IndexOutOfRangeException during the Begin step.
        /// </summary>
        private System.IAsyncResult OnBeginGetOrderBookHistory(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetOrderBookHistory(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Runs inside InvokeAsync's completion handling; the single-element array becomes Results
        /// in the event arguments built below.
        /// </summary>
        private object[] OnEndGetOrderBookHistory(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetOrderBookHistory(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Converts the generic completion data into GetOrderBookHistoryCompletedEventArgs and
        /// raises the event with this client as sender.
        /// </summary>
        private void OnGetOrderBookHistoryCompleted(object state) {
            if ((this.GetOrderBookHistoryCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOrderBookHistoryCompleted(this, new GetOrderBookHistoryCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Delegates to the four-argument overload with a null userState.
        /// </summary>
        public void GetOrderBookHistoryAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetOrderBookHistoryAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Creates the three order-book-history delegates on first use and reuses them for every
        /// later call on this client.
        /// </summary>
        public void GetOrderBookHistoryAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetOrderBookHistoryDelegate == null)) {
                this.onBeginGetOrderBookHistoryDelegate = new System.ServiceModel.ClientBase<TradingWCF>.BeginOperationDelegate(this.OnBeginGetOrderBookHistory);
            }
            if ((this.onEndGetOrderBookHistoryDelegate == null)) {
                this.onEndGetOrderBookHistoryDelegate = new System.ServiceModel.ClientBase<TradingWCF>.EndOperationDelegate(this.OnEndGetOrderBookHistory);
            }
            if ((this.onGetOrderBookHistoryCompletedDelegate == null)) {
                this.onGetOrderBookHistoryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOrderBookHistoryCompleted);
            }
            // The completed event later receives the same userState object reference passed here,
            // so callers can use it to match a result to its request.
            base.InvokeAsync(this.onBeginGetOrderBookHistoryDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetOrderBookHistoryDelegate, this.onGetOrderBookHistoryCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Broker info is the operation here whose parameter list starts with the token and
        /// transaction id and ends with a template string, so its array layout differs from the
        /// request-first calls.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetBrokerInfo(string strOCToken, string strOCTransactionId, string strSITemplate, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetBrokerInfo(strOCToken, strOCTransactionId, strSITemplate, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetBrokerInfo(System.IAsyncResult result) {
            return base.Channel.EndGetBrokerInfo(result);
        }
        
        /// <summary>
        /// Begin delegate for broker info; it must read the array in the token-first layout that
        /// GetBrokerInfoAsync builds.
        /// </summary>
        private System.IAsyncResult OnBeginGetBrokerInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 0 is the token here, not a request: GetBrokerInfoAsync packs the token, then
            // the transaction id, then the template.
            string strOCToken = ((string)(inValues[0]));
            string strOCTransactionId = ((string)(inValues[1]));
            string strSITemplate = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetBrokerInfo(strOCToken, strOCTransactionId, strSITemplate, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the broker-info response as element 0 of Results for the completion arguments.
        /// </summary>
        private object[] OnEndGetBrokerInfo(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetBrokerInfo(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetBrokerInfoCompleted when a handler is attached; without one, the response is
        /// discarded.
        /// </summary>
        private void OnGetBrokerInfoCompleted(object state) {
            if ((this.GetBrokerInfoCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetBrokerInfoCompleted(this, new GetBrokerInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that forwards with a null userState.
        /// </summary>
        public void GetBrokerInfoAsync(string strOCToken, string strOCTransactionId, string strSITemplate) {
            this.GetBrokerInfoAsync(strOCToken, strOCTransactionId, strSITemplate, null);
        }
        
        /// <summary>
        /// Creates the broker-info delegates once and stores them in their own fields.
        /// </summary>
        public void GetBrokerInfoAsync(string strOCToken, string strOCTransactionId, string strSITemplate, object userState) {
            if ((this.onBeginGetBrokerInfoDelegate == null)) {
                this.onBeginGetBrokerInfoDelegate = new System.ServiceModel.ClientBase<TradingWCF>.BeginOperationDelegate(this.OnBeginGetBrokerInfo);
            }
            if ((this.onEndGetBrokerInfoDelegate == null)) {
                this.onEndGetBrokerInfoDelegate = new System.ServiceModel.ClientBase<TradingWCF>.EndOperationDelegate(this.OnEndGetBrokerInfo);
            }
            if ((this.onGetBrokerInfoCompletedDelegate == null)) {
                this.onGetBrokerInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetBrokerInfoCompleted);
            }
            // Packs token, transaction id and template in that order; any change here requires the
            // same change to the indices in OnBeginGetBrokerInfo.
            base.InvokeAsync(this.onBeginGetBrokerInfoDelegate, new object[] {
                        strOCToken,
                        strOCTransactionId,
                        strSITemplate}, this.onEndGetBrokerInfoDelegate, this.onGetBrokerInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Channel forward for the limits-set operation, using the request-first triple.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetLimitsSet(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLimitsSet(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetLimitsSet(System.IAsyncResult result) {
            return base.Channel.EndGetLimitsSet(result);
        }
        
        /// <summary>
        /// Unpacks the request, token and transaction id from indices 0, 1 and 2 and starts the
        /// limits-set call through the explicit interface method.
        /// </summary>
        private System.IAsyncResult OnBeginGetLimitsSet(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetLimitsSet(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Calls EndGetLimitsSet; an exception thrown here is reported to handlers through Error
        /// rather than thrown to the caller of GetLimitsSetAsync.
        /// </summary>
        private object[] OnEndGetLimitsSet(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetLimitsSet(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds GetLimitsSetCompletedEventArgs from the posted InvokeAsync arguments and raises
        /// the event.
        /// </summary>
        private void OnGetLimitsSetCompleted(object state) {
            if ((this.GetLimitsSetCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLimitsSetCompleted(this, new GetLimitsSetCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void GetLimitsSetAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetLimitsSetAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Lazily creates the limits-set delegates, then starts the call; the method returns before
        /// any network result exists.
        /// </summary>
        public void GetLimitsSetAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetLimitsSetDelegate == null)) {
                this.onBeginGetLimitsSetDelegate = new System.ServiceModel.ClientBase<TradingWCF>.BeginOperationDelegate(this.OnBeginGetLimitsSet);
            }
            if ((this.onEndGetLimitsSetDelegate == null)) {
                this.onEndGetLimitsSetDelegate = new System.ServiceModel.ClientBase<TradingWCF>.EndOperationDelegate(this.OnEndGetLimitsSet);
            }
            if ((this.onGetLimitsSetCompletedDelegate == null)) {
                this.onGetLimitsSetCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLimitsSetCompleted);
            }
            base.InvokeAsync(this.onBeginGetLimitsSetDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetLimitsSetDelegate, this.onGetLimitsSetCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Channel forward for the limits-set-details operation, which uses the same argument
        /// triple as GetLimitsSet.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetLimitsSetDetails(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLimitsSetDetails(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetLimitsSetDetails(System.IAsyncResult result) {
            return base.Channel.EndGetLimitsSetDetails(result);
        }
        
        /// <summary>
        /// Reads the three strings in the order GetLimitsSetDetailsAsync packed them and forwards
        /// them with InvokeAsync's callback and state.
        /// </summary>
        private System.IAsyncResult OnBeginGetLimitsSetDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetLimitsSetDetails(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Places the details response at index 0 of the array InvokeAsync exposes as Results.
        /// </summary>
        private object[] OnEndGetLimitsSetDetails(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetLimitsSetDetails(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetLimitsSetDetailsCompleted only when a handler is attached, carrying any error
        /// and the caller's userState.
        /// </summary>
        private void OnGetLimitsSetDetailsCompleted(object state) {
            if ((this.GetLimitsSetDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLimitsSetDetailsCompleted(this, new GetLimitsSetDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLimitsSetDetailsAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetLimitsSetDetailsAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Creates the three limits-set-details delegates on the first call; later calls reuse
        /// them.
        /// </summary>
        public void GetLimitsSetDetailsAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetLimitsSetDetailsDelegate == null)) {
                this.onBeginGetLimitsSetDetailsDelegate = new System.ServiceModel.ClientBase<TradingWCF>.BeginOperationDelegate(this.OnBeginGetLimitsSetDetails);
            }
            if ((this.onEndGetLimitsSetDetailsDelegate == null)) {
                this.onEndGetLimitsSetDetailsDelegate = new System.ServiceModel.ClientBase<TradingWCF>.EndOperationDelegate(this.OnEndGetLimitsSetDetails);
            }
            if ((this.onGetLimitsSetDetailsCompletedDelegate == null)) {
                this.onGetLimitsSetDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLimitsSetDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginGetLimitsSetDetailsDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetLimitsSetDetailsDelegate, this.onGetLimitsSetDetailsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Channel forward for the market-movement operation, using the request-first triple.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetMarketMovement(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMarketMovement(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetMarketMovement(System.IAsyncResult result) {
            return base.Channel.EndGetMarketMovement(result);
        }
        
        /// <summary>
        /// Unpacks request, token and transaction id from indices 0 to 2 for the market-movement
        /// Begin call.
        /// </summary>
        private System.IAsyncResult OnBeginGetMarketMovement(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetMarketMovement(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the market-movement call and wraps the response for the completion arguments.
        /// </summary>
        private object[] OnEndGetMarketMovement(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetMarketMovement(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetMarketMovementCompleted with this client as sender when a handler is attached.
        /// </summary>
        private void OnGetMarketMovementCompleted(object state) {
            if ((this.GetMarketMovementCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMarketMovementCompleted(this, new GetMarketMovementCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMarketMovementAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetMarketMovementAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Creates the market-movement delegates once, then hands the packed arguments and
        /// userState to InvokeAsync.
        /// </summary>
        public void GetMarketMovementAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetMarketMovementDelegate == null)) {
                this.onBeginGetMarketMovementDelegate = new System.ServiceModel.ClientBase<TradingWCF>.BeginOperationDelegate(this.OnBeginGetMarketMovement);
            }
            if ((this.onEndGetMarketMovementDelegate == null)) {
                this.onEndGetMarketMovementDelegate = new System.ServiceModel.ClientBase<TradingWCF>.EndOperationDelegate(this.OnEndGetMarketMovement);
            }
            if ((this.onGetMarketMovementCompletedDelegate == null)) {
                this.onGetMarketMovementCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMarketMovementCompleted);
            }
            base.InvokeAsync(this.onBeginGetMarketMovementDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetMarketMovementDelegate, this.onGetMarketMovementCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes no operation arguments; only the callback and asyncState reach the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetMostActiveSecurities(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMostActiveSecurities(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetMostActiveSecurities(System.IAsyncResult result) {
            return base.Channel.EndGetMostActiveSecurities(result);
        }
        
        /// <summary>
        /// inValues is ignored here because GetMostActiveSecuritiesAsync passes null for it;
        /// indexing it would throw NullReferenceException.
        /// </summary>
        private System.IAsyncResult OnBeginGetMostActiveSecurities(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((TradingWCF)(this)).BeginGetMostActiveSecurities(callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the most-active response in the one-element Results array, just as the
        /// argument-taking operations do.
        /// </summary>
        private object[] OnEndGetMostActiveSecurities(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetMostActiveSecurities(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetMostActiveSecuritiesCompleted when a handler is attached; the result still
        /// comes from element 0 of Results.
        /// </summary>
        private void OnGetMostActiveSecuritiesCompleted(object state) {
            if ((this.GetMostActiveSecuritiesCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMostActiveSecuritiesCompleted(this, new GetMostActiveSecuritiesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void GetMostActiveSecuritiesAsync() {
            this.GetMostActiveSecuritiesAsync(null);
        }
        
        /// <summary>
        /// Creates the most-active delegates on first use.
        /// </summary>
        public void GetMostActiveSecuritiesAsync(object userState) {
            if ((this.onBeginGetMostActiveSecuritiesDelegate == null)) {
                this.onBeginGetMostActiveSecuritiesDelegate = new System.ServiceModel.ClientBase<TradingWCF>.BeginOperationDelegate(this.OnBeginGetMostActiveSecurities);
            }
            if ((this.onEndGetMostActiveSecuritiesDelegate == null)) {
                this.onEndGetMostActiveSecuritiesDelegate = new System.ServiceModel.ClientBase<TradingWCF>.EndOperationDelegate(this.OnEndGetMostActiveSecurities);
            }
            if ((this.onGetMostActiveSecuritiesCompletedDelegate == null)) {
                this.onGetMostActiveSecuritiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMostActiveSecuritiesCompleted);
            }
            // A null argument array is passed because OnBeginGetMostActiveSecurities never reads
            // it.
            base.InvokeAsync(this.onBeginGetMostActiveSecuritiesDelegate, null, this.onEndGetMostActiveSecuritiesDelegate, this.onGetMostActiveSecuritiesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Parameterless channel forward for the top-gainers-and-losers operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetTopGainersLosers(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTopGainersLosers(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetTopGainersLosers(System.IAsyncResult result) {
            return base.Channel.EndGetTopGainersLosers(result);
        }
        
        /// <summary>
        /// inValues is ignored and arrives as null from GetTopGainersLosersAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetTopGainersLosers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((TradingWCF)(this)).BeginGetTopGainersLosers(callback, asyncState);
        }
        
        /// <summary>
        /// Ends the call and wraps the response for InvokeAsync's Results.
        /// </summary>
        private object[] OnEndGetTopGainersLosers(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetTopGainersLosers(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetTopGainersLosersCompleted when a handler is attached.
        /// </summary>
        private void OnGetTopGainersLosersCompleted(object state) {
            if ((this.GetTopGainersLosersCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTopGainersLosersCompleted(this, new GetTopGainersLosersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetTopGainersLosersAsync() {
            this.GetTopGainersLosersAsync(null);
        }
        
        /// <summary>
        /// Creates the three top-gainers-and-losers delegates once per client instance.
        /// </summary>
        public void GetTopGainersLosersAsync(object userState) {
            if ((this.onBeginGetTopGainersLosersDelegate == null)) {
                this.onBeginGetTopGainersLosersDelegate = new System.ServiceModel.ClientBase<TradingWCF>.BeginOperationDelegate(this.OnBeginGetTopGainersLosers);
            }
            if ((this.onEndGetTopGainersLosersDelegate == null)) {
                this.onEndGetTopGainersLosersDelegate = new System.ServiceModel.ClientBase<TradingWCF>.EndOperationDelegate(this.OnEndGetTopGainersLosers);
            }
            if ((this.onGetTopGainersLosersCompletedDelegate == null)) {
                this.onGetTopGainersLosersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTopGainersLosersCompleted);
            }
            // Passes null in place of an argument array, matching OnBeginGetTopGainersLosers,
            // which ignores it.
            base.InvokeAsync(this.onBeginGetTopGainersLosersDelegate, null, this.onEndGetTopGainersLosersDelegate, this.onGetTopGainersLosersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Index details takes a template id as its first argument, followed by the token and
        /// transaction id.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetIndexDetails(string strTemplateId, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetIndexDetails(strTemplateId, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetIndexDetails(System.IAsyncResult result) {
            return base.Channel.EndGetIndexDetails(result);
        }
        
        /// <summary>
        /// Index 0 is the template id here: GetIndexDetailsAsync packs template id, token,
        /// transaction id in that order.
        /// </summary>
        private System.IAsyncResult OnBeginGetIndexDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strTemplateId = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetIndexDetails(strTemplateId, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the index-details call and wraps its response at element 0.
        /// </summary>
        private object[] OnEndGetIndexDetails(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetIndexDetails(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetIndexDetailsCompleted when a handler is attached, copying Error, Cancelled and
        /// UserState.
        /// </summary>
        private void OnGetIndexDetailsCompleted(object state) {
            if ((this.GetIndexDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetIndexDetailsCompleted(this, new GetIndexDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetIndexDetailsAsync(string strTemplateId, string strOCToken, string strOCTransactionId) {
            this.GetIndexDetailsAsync(strTemplateId, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Creates the index-details delegates on first use, then starts the call through
        /// InvokeAsync.
        /// </summary>
        public void GetIndexDetailsAsync(string strTemplateId, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetIndexDetailsDelegate == null)) {
                this.onBeginGetIndexDetailsDelegate = new System.ServiceModel.ClientBase<TradingWCF>.BeginOperationDelegate(this.OnBeginGetIndexDetails);
            }
            if ((this.onEndGetIndexDetailsDelegate == null)) {
                this.onEndGetIndexDetailsDelegate = new System.ServiceModel.ClientBase<TradingWCF>.EndOperationDelegate(this.OnEndGetIndexDetails);
            }
            if ((this.onGetIndexDetailsCompletedDelegate == null)) {
                this.onGetIndexDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetIndexDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginGetIndexDetailsDelegate, new object[] {
                        strTemplateId,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetIndexDetailsDelegate, this.onGetIndexDetailsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Channel forward for the connection-info operation, using the request-first triple.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetMyConnectionInfo(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMyConnectionInfo(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetMyConnectionInfo(System.IAsyncResult result) {
            return base.Channel.EndGetMyConnectionInfo(result);
        }
        
        /// <summary>
        /// Unpacks request, token and transaction id at indices 0, 1 and 2 and starts the
        /// connection-info call through the explicit interface method.
        /// </summary>
        private System.IAsyncResult OnBeginGetMyConnectionInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetMyConnectionInfo(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// End delegate for connection info; it wraps the response in a one-element array, the same
        /// shape the other End delegates return to InvokeAsync.
        /// </summary>
        private object[] OnEndGetMyConnectionInfo(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetMyConnectionInfo(result);
            return new object[] {
                    retVal};
        }
    }
}
