/*
 * Exposes the trading service's operations on purchase power, holdings, ticker details, scrip
 * decimal locators, index ticks, index profiles, recommendations, scrip details and cut-off
 * parameters through WCF ClientBase's event-based asynchronous pattern. For each operation, a
 * public XxxAsync method lazily caches three delegates in fields and hands them, with the
 * arguments packed into an object array, to InvokeAsync. OnBeginXxx unpacks that array by position
 * and calls the explicit interface BeginXxx, which forwards to the channel. When the reply
 * arrives, OnEndXxx calls EndXxx and wraps the WebGenericResponse in a one-element array, and
 * OnXxxCompleted raises the XxxCompleted event with it.
 */
namespace IxtaVel.Trading.TradingWCF {
    using System;
    
    
    public partial class TradingWCFClient : System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>, IxtaVel.Trading.TradingWCF.TradingWCF {
        
        /// <summary>
        /// Convenience overload that passes a null userState, so the UserState seen by
        /// GetPurchasePowerForUserCompleted handlers for this call is null.
        /// </summary>
        public void GetPurchasePowerForUserAsync(string strRequest, string strOCTransactionId) {
            this.GetPurchasePowerForUserAsync(strRequest, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Each of the three delegates is created only on first use and then kept in its field, so
        /// later calls reuse the same instances. InvokeAsync runs the begin delegate with the
        /// packed strings, calls the end delegate when the reply arrives, and posts the completion
        /// callback through the asynchronous operation it creates at this call, which normally
        /// targets the caller's synchronization context.
        /// </summary>
        public void GetPurchasePowerForUserAsync(string strRequest, string strOCTransactionId, object userState) {
            if ((this.onBeginGetPurchasePowerForUserDelegate == null)) {
                this.onBeginGetPurchasePowerForUserDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.BeginOperationDelegate(this.OnBeginGetPurchasePowerForUser);
            }
            if ((this.onEndGetPurchasePowerForUserDelegate == null)) {
                this.onEndGetPurchasePowerForUserDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.EndOperationDelegate(this.OnEndGetPurchasePowerForUser);
            }
            if ((this.onGetPurchasePowerForUserCompletedDelegate == null)) {
                this.onGetPurchasePowerForUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPurchasePowerForUserCompleted);
            }
            // The object array is passed as-is to the begin delegate, so its order must match the
            // positions that delegate reads; userState travels separately and returns on the
            // completion event.
            base.InvokeAsync(this.onBeginGetPurchasePowerForUserDelegate, new object[] {
                        strRequest,
                        strOCTransactionId}, this.onEndGetPurchasePowerForUserDelegate, this.onGetPurchasePowerForUserCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface implementation, hidden from IntelliSense by the Advanced attribute,
        /// that forwards straight to the channel proxy. OnBeginGetUserHoldingsByToken reaches it
        /// through a cast to the interface, because explicit members cannot be called through the
        /// class type.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginGetUserHoldingsByToken(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUserHoldingsByToken(strRequest, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult returned by the matching Begin call. A fault or
        /// communication error surfaces here as an exception; under InvokeAsync that exception is
        /// caught and becomes the Error of the completion arguments instead of reaching the caller.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndGetUserHoldingsByToken(System.IAsyncResult result) {
            return base.Channel.EndGetUserHoldingsByToken(result);
        }
        
        /// <summary>
        /// Begin handler for InvokeAsync. It reads arguments in the order
        /// GetUserHoldingsByTokenAsync packed them: for GetUserHoldingsByTokenAsync("req", "tx1"),
        /// inValues[0] is "req" and inValues[1] is "tx1".
        /// </summary>
        private System.IAsyncResult OnBeginGetUserHoldingsByToken(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCTransactionId = ((string)(inValues[1]));
            // The cast to the service interface selects the explicit BeginGetUserHoldingsByToken
            // above. callback and asyncState belong to InvokeAsync and must pass through unchanged
            // so that it can finish the call and find its state.
            return ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).BeginGetUserHoldingsByToken(strRequest, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// InvokeAsync carries results as object[], so the single response is boxed into a
        /// one-element array; OnGetUserHoldingsByTokenCompleted later passes this same array on as
        /// e.Results.
        /// </summary>
        private object[] OnEndGetUserHoldingsByToken(System.IAsyncResult result) {
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).EndGetUserHoldingsByToken(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs as the SendOrPostCallback posted by InvokeAsync, so under a UI synchronization
        /// context it executes on that thread. With no subscribers, the response and any error are
        /// discarded without notice.
        /// </summary>
        private void OnGetUserHoldingsByTokenCompleted(object state) {
            if ((this.GetUserHoldingsByTokenCompleted != null)) {
                // The state posted by InvokeAsync is its InvokeAsyncCompletedEventArgs, which
                // holds the end handler's array plus error, cancellation flag and user state.
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                // When the end call threw, Error is set and Results is null, so subscribers should
                // check Error before reading the response.
                this.GetUserHoldingsByTokenCompleted(this, new GetUserHoldingsByTokenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState to the four-argument overload.
        /// </summary>
        public void GetUserHoldingsByTokenAsync(string strRequest, string strOCTransactionId) {
            this.GetUserHoldingsByTokenAsync(strRequest, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Same lazy setup as the other Async methods, but keyed to this operation's own three
        /// fields, so each operation keeps separate handlers and completion events.
        /// </summary>
        public void GetUserHoldingsByTokenAsync(string strRequest, string strOCTransactionId, object userState) {
            if ((this.onBeginGetUserHoldingsByTokenDelegate == null)) {
                this.onBeginGetUserHoldingsByTokenDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.BeginOperationDelegate(this.OnBeginGetUserHoldingsByToken);
            }
            if ((this.onEndGetUserHoldingsByTokenDelegate == null)) {
                this.onEndGetUserHoldingsByTokenDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.EndOperationDelegate(this.OnEndGetUserHoldingsByToken);
            }
            if ((this.onGetUserHoldingsByTokenCompletedDelegate == null)) {
                this.onGetUserHoldingsByTokenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUserHoldingsByTokenCompleted);
            }
            // Packs strRequest then strOCTransactionId; OnBeginGetUserHoldingsByToken reads them
            // back at indexes 0 and 1. Swapping them would still compile because both are strings.
            base.InvokeAsync(this.onBeginGetUserHoldingsByTokenDelegate, new object[] {
                        strRequest,
                        strOCTransactionId}, this.onEndGetUserHoldingsByTokenDelegate, this.onGetUserHoldingsByTokenCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Unlike most operations here, the first argument is a template id rather than a request
        /// string; all three strings, callback and state go to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginGetTradeTickerDetails(string strTemplateId, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTradeTickerDetails(strTemplateId, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the service's WebGenericResponse for the ticker details request, or throws if
        /// the call failed.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndGetTradeTickerDetails(System.IAsyncResult result) {
            return base.Channel.EndGetTradeTickerDetails(result);
        }
        
        /// <summary>
        /// Three positional arguments: GetTradeTickerDetailsAsync("tpl", "tok", "tx") arrives as
        /// inValues {"tpl", "tok", "tx"}, mapped in that order to template id, token and
        /// transaction id. A shorter array throws IndexOutOfRangeException here.
        /// </summary>
        private System.IAsyncResult OnBeginGetTradeTickerDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strTemplateId = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            // Calling through the interface cast rather than base.Channel keeps a single path:
            // both this handler and direct interface callers go through the explicit
            // BeginGetTradeTickerDetails.
            return ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).BeginGetTradeTickerDetails(strTemplateId, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the response so that e.Results[0] holds it when GetTradeTickerDetailsCompleted
        /// fires.
        /// </summary>
        private object[] OnEndGetTradeTickerDetails(System.IAsyncResult result) {
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).EndGetTradeTickerDetails(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted after the end handler finishes; if nothing is subscribed to
        /// GetTradeTickerDetailsCompleted, the outcome is dropped.
        /// </summary>
        private void OnGetTradeTickerDetailsCompleted(object state) {
            if ((this.GetTradeTickerDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                // Copies the four completion values into GetTradeTickerDetailsCompletedEventArgs
                // and raises the event with this client as sender.
                this.GetTradeTickerDetailsCompleted(this, new GetTradeTickerDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with no userState; the completion event reports null state.
        /// </summary>
        public void GetTradeTickerDetailsAsync(string strTemplateId, string strOCToken, string strOCTransactionId) {
            this.GetTradeTickerDetailsAsync(strTemplateId, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// The three delegate fields are filled on first use only; later calls find them non-null
        /// and skip construction.
        /// </summary>
        public void GetTradeTickerDetailsAsync(string strTemplateId, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetTradeTickerDetailsDelegate == null)) {
                this.onBeginGetTradeTickerDetailsDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.BeginOperationDelegate(this.OnBeginGetTradeTickerDetails);
            }
            if ((this.onEndGetTradeTickerDetailsDelegate == null)) {
                this.onEndGetTradeTickerDetailsDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.EndOperationDelegate(this.OnEndGetTradeTickerDetails);
            }
            if ((this.onGetTradeTickerDetailsCompletedDelegate == null)) {
                this.onGetTradeTickerDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTradeTickerDetailsCompleted);
            }
            // Order here must stay template id, token, transaction id to match
            // OnBeginGetTradeTickerDetails's indexes 0, 1 and 2.
            base.InvokeAsync(this.onBeginGetTradeTickerDetailsDelegate, new object[] {
                        strTemplateId,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetTradeTickerDetailsDelegate, this.onGetTradeTickerDetailsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the decimal locator request with token and transaction id to the channel proxy;
        /// hidden from IntelliSense as an advanced member.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginGetScripDecimalLocator(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetScripDecimalLocator(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call started by BeginGetScripDecimalLocator; the IAsyncResult must come
        /// from that call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndGetScripDecimalLocator(System.IAsyncResult result) {
            return base.Channel.EndGetScripDecimalLocator(result);
        }
        
        /// <summary>
        /// For GetScripDecimalLocatorAsync("r", "t", "x"), strRequest is "r", strOCToken is "t" and
        /// strOCTransactionId is "x", taken by position from the array InvokeAsync passes in.
        /// </summary>
        private System.IAsyncResult OnBeginGetScripDecimalLocator(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).BeginGetScripDecimalLocator(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// One-element result array; its only element is the WebGenericResponse from
        /// EndGetScripDecimalLocator.
        /// </summary>
        private object[] OnEndGetScripDecimalLocator(System.IAsyncResult result) {
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).EndGetScripDecimalLocator(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetScripDecimalLocatorCompleted with the results, error, cancellation flag and
        /// user state InvokeAsync collected.
        /// </summary>
        private void OnGetScripDecimalLocatorCompleted(object state) {
            if ((this.GetScripDecimalLocatorCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetScripDecimalLocatorCompleted(this, new GetScripDecimalLocatorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with userState null.
        /// </summary>
        public void GetScripDecimalLocatorAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetScripDecimalLocatorAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Caches the begin, end and completion delegates on first use and starts the call through
        /// InvokeAsync, which returns without waiting for the reply.
        /// </summary>
        public void GetScripDecimalLocatorAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetScripDecimalLocatorDelegate == null)) {
                this.onBeginGetScripDecimalLocatorDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.BeginOperationDelegate(this.OnBeginGetScripDecimalLocator);
            }
            if ((this.onEndGetScripDecimalLocatorDelegate == null)) {
                this.onEndGetScripDecimalLocatorDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.EndOperationDelegate(this.OnEndGetScripDecimalLocator);
            }
            if ((this.onGetScripDecimalLocatorCompletedDelegate == null)) {
                this.onGetScripDecimalLocatorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetScripDecimalLocatorCompleted);
            }
            // Packs request, token and transaction id in the order OnBeginGetScripDecimalLocator
            // reads them.
            base.InvokeAsync(this.onBeginGetScripDecimalLocatorDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetScripDecimalLocatorDelegate, this.onGetScripDecimalLocatorCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes only a request and transaction id, with no token argument, like the holdings and
        /// user purchase power calls.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginGetPurchasePowerForOE(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPurchasePowerForOE(strRequest, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the purchase power call; faults surface here as exceptions, which InvokeAsync
        /// records as the completion Error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndGetPurchasePowerForOE(System.IAsyncResult result) {
            return base.Channel.EndGetPurchasePowerForOE(result);
        }
        
        /// <summary>
        /// Two positional arguments: inValues[0] is the request and inValues[1] the transaction id;
        /// a third element, if present, is ignored.
        /// </summary>
        private System.IAsyncResult OnBeginGetPurchasePowerForOE(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCTransactionId = ((string)(inValues[1]));
            return ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).BeginGetPurchasePowerForOE(strRequest, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the response for InvokeAsync, which hands the array on as Results.
        /// </summary>
        private object[] OnEndGetPurchasePowerForOE(System.IAsyncResult result) {
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).EndGetPurchasePowerForOE(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetPurchasePowerForOECompleted only when a handler is attached; otherwise the
        /// reply is discarded.
        /// </summary>
        private void OnGetPurchasePowerForOECompleted(object state) {
            if ((this.GetPurchasePowerForOECompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPurchasePowerForOECompleted(this, new GetPurchasePowerForOECompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without userState; passes null.
        /// </summary>
        public void GetPurchasePowerForOEAsync(string strRequest, string strOCTransactionId) {
            this.GetPurchasePowerForOEAsync(strRequest, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Lazily builds this operation's three delegates, then starts the two-argument call.
        /// </summary>
        public void GetPurchasePowerForOEAsync(string strRequest, string strOCTransactionId, object userState) {
            if ((this.onBeginGetPurchasePowerForOEDelegate == null)) {
                this.onBeginGetPurchasePowerForOEDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.BeginOperationDelegate(this.OnBeginGetPurchasePowerForOE);
            }
            if ((this.onEndGetPurchasePowerForOEDelegate == null)) {
                this.onEndGetPurchasePowerForOEDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.EndOperationDelegate(this.OnEndGetPurchasePowerForOE);
            }
            if ((this.onGetPurchasePowerForOECompletedDelegate == null)) {
                this.onGetPurchasePowerForOECompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPurchasePowerForOECompleted);
            }
            // Only two values are packed here, matching the two indexes
            // OnBeginGetPurchasePowerForOE reads.
            base.InvokeAsync(this.onBeginGetPurchasePowerForOEDelegate, new object[] {
                        strRequest,
                        strOCTransactionId}, this.onEndGetPurchasePowerForOEDelegate, this.onGetPurchasePowerForOECompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards request, token and transaction id for index tick information to the channel,
        /// with InvokeAsync's callback and state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginGetIndexTickInforForSL(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetIndexTickInforForSL(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the WebGenericResponse for the index tick call or throws on failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndGetIndexTickInforForSL(System.IAsyncResult result) {
            return base.Channel.EndGetIndexTickInforForSL(result);
        }
        
        /// <summary>
        /// Unpacks the three strings by position: index 0 request, 1 token, 2 transaction id, the
        /// same order GetIndexTickInforForSLAsync uses.
        /// </summary>
        private System.IAsyncResult OnBeginGetIndexTickInforForSL(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).BeginGetIndexTickInforForSL(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// The single response becomes element 0 of the result array read through e.Results.
        /// </summary>
        private object[] OnEndGetIndexTickInforForSL(System.IAsyncResult result) {
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).EndGetIndexTickInforForSL(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted through the operation context captured when GetIndexTickInforForSLAsync was
        /// called; raises GetIndexTickInforForSLCompleted if subscribed.
        /// </summary>
        private void OnGetIndexTickInforForSLCompleted(object state) {
            if ((this.GetIndexTickInforForSLCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetIndexTickInforForSLCompleted(this, new GetIndexTickInforForSLCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null as userState.
        /// </summary>
        public void GetIndexTickInforForSLAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetIndexTickInforForSLAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Creates the delegates only when their fields are null, then hands off to InvokeAsync.
        /// </summary>
        public void GetIndexTickInforForSLAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetIndexTickInforForSLDelegate == null)) {
                this.onBeginGetIndexTickInforForSLDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.BeginOperationDelegate(this.OnBeginGetIndexTickInforForSL);
            }
            if ((this.onEndGetIndexTickInforForSLDelegate == null)) {
                this.onEndGetIndexTickInforForSLDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.EndOperationDelegate(this.OnEndGetIndexTickInforForSL);
            }
            if ((this.onGetIndexTickInforForSLCompletedDelegate == null)) {
                this.onGetIndexTickInforForSLCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetIndexTickInforForSLCompleted);
            }
            // Order must stay request, token, transaction id; a change here without the same
            // change in OnBeginGetIndexTickInforForSL would pass the strings to the wrong
            // parameters.
            base.InvokeAsync(this.onBeginGetIndexTickInforForSLDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetIndexTickInforForSLDelegate, this.onGetIndexTickInforForSLCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the predefined index profiles request to the channel proxy.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginGetPredefinedIndexProfiles(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPredefinedIndexProfiles(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the profiles call begun with the matching IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndGetPredefinedIndexProfiles(System.IAsyncResult result) {
            return base.Channel.EndGetPredefinedIndexProfiles(result);
        }
        
        /// <summary>
        /// For GetPredefinedIndexProfilesAsync("a", "b", "c"), the array {"a", "b", "c"} yields
        /// request "a", token "b" and transaction id "c".
        /// </summary>
        private System.IAsyncResult OnBeginGetPredefinedIndexProfiles(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).BeginGetPredefinedIndexProfiles(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the profiles response as the sole element of the result array.
        /// </summary>
        private object[] OnEndGetPredefinedIndexProfiles(System.IAsyncResult result) {
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).EndGetPredefinedIndexProfiles(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// When a handler is attached, builds GetPredefinedIndexProfilesCompletedEventArgs from the
        /// InvokeAsync outcome and raises the event.
        /// </summary>
        private void OnGetPredefinedIndexProfilesCompleted(object state) {
            if ((this.GetPredefinedIndexProfilesCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPredefinedIndexProfilesCompleted(this, new GetPredefinedIndexProfilesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Delegates to the four-argument overload with null state.
        /// </summary>
        public void GetPredefinedIndexProfilesAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetPredefinedIndexProfilesAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Reuses cached delegates after the first call, so the same OnBegin, OnEnd and completion
        /// methods serve every profiles request from this client.
        /// </summary>
        public void GetPredefinedIndexProfilesAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetPredefinedIndexProfilesDelegate == null)) {
                this.onBeginGetPredefinedIndexProfilesDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.BeginOperationDelegate(this.OnBeginGetPredefinedIndexProfiles);
            }
            if ((this.onEndGetPredefinedIndexProfilesDelegate == null)) {
                this.onEndGetPredefinedIndexProfilesDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.EndOperationDelegate(this.OnEndGetPredefinedIndexProfiles);
            }
            if ((this.onGetPredefinedIndexProfilesCompletedDelegate == null)) {
                this.onGetPredefinedIndexProfilesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPredefinedIndexProfilesCompleted);
            }
            // Packs the three strings in the positions OnBeginGetPredefinedIndexProfiles expects.
            base.InvokeAsync(this.onBeginGetPredefinedIndexProfilesDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetPredefinedIndexProfilesDelegate, this.onGetPredefinedIndexProfilesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the profile details request; same three-string shape as the profile list call
        /// but a separate service operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginGetPredefinedIndexProfileDetails(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPredefinedIndexProfileDetails(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the profile details call; exceptions here become the completion Error under
        /// InvokeAsync.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndGetPredefinedIndexProfileDetails(System.IAsyncResult result) {
            return base.Channel.EndGetPredefinedIndexProfileDetails(result);
        }
        
        /// <summary>
        /// Reads request, token and transaction id from indexes 0, 1 and 2 of the array packed by
        /// GetPredefinedIndexProfileDetailsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetPredefinedIndexProfileDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).BeginGetPredefinedIndexProfileDetails(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the details response into a one-element array for InvokeAsync.
        /// </summary>
        private object[] OnEndGetPredefinedIndexProfileDetails(System.IAsyncResult result) {
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).EndGetPredefinedIndexProfileDetails(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetPredefinedIndexProfileDetailsCompleted on the posted context; with no
        /// subscribers the outcome is dropped.
        /// </summary>
        private void OnGetPredefinedIndexProfileDetailsCompleted(object state) {
            if ((this.GetPredefinedIndexProfileDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPredefinedIndexProfileDetailsCompleted(this, new GetPredefinedIndexProfileDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that supplies a null userState.
        /// </summary>
        public void GetPredefinedIndexProfileDetailsAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetPredefinedIndexProfileDetailsAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Fills this operation's three delegate fields on first use and starts the asynchronous
        /// call.
        /// </summary>
        public void GetPredefinedIndexProfileDetailsAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetPredefinedIndexProfileDetailsDelegate == null)) {
                this.onBeginGetPredefinedIndexProfileDetailsDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.BeginOperationDelegate(this.OnBeginGetPredefinedIndexProfileDetails);
            }
            if ((this.onEndGetPredefinedIndexProfileDetailsDelegate == null)) {
                this.onEndGetPredefinedIndexProfileDetailsDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.EndOperationDelegate(this.OnEndGetPredefinedIndexProfileDetails);
            }
            if ((this.onGetPredefinedIndexProfileDetailsCompletedDelegate == null)) {
                this.onGetPredefinedIndexProfileDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPredefinedIndexProfileDetailsCompleted);
            }
            // Array order request, token, transaction id must match
            // OnBeginGetPredefinedIndexProfileDetails.
            base.InvokeAsync(this.onBeginGetPredefinedIndexProfileDetailsDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetPredefinedIndexProfileDetailsDelegate, this.onGetPredefinedIndexProfileDetailsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the recommendations request with token and transaction id to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginGetRecommendations(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRecommendations(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the recommendations response or throws if the call faulted.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndGetRecommendations(System.IAsyncResult result) {
            return base.Channel.EndGetRecommendations(result);
        }
        
        /// <summary>
        /// Unpacks the three positional strings in the order GetRecommendationsAsync packed them.
        /// </summary>
        private System.IAsyncResult OnBeginGetRecommendations(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).BeginGetRecommendations(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Places the recommendations response at index 0 of the result array.
        /// </summary>
        private object[] OnEndGetRecommendations(System.IAsyncResult result) {
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).EndGetRecommendations(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Converts the InvokeAsync completion state into GetRecommendationsCompletedEventArgs and
        /// raises GetRecommendationsCompleted when handled.
        /// </summary>
        private void OnGetRecommendationsCompleted(object state) {
            if ((this.GetRecommendationsCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRecommendationsCompleted(this, new GetRecommendationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null as userState.
        /// </summary>
        public void GetRecommendationsAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetRecommendationsAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Lazily builds and caches the begin, end and completion delegates, then starts the call.
        /// </summary>
        public void GetRecommendationsAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetRecommendationsDelegate == null)) {
                this.onBeginGetRecommendationsDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.BeginOperationDelegate(this.OnBeginGetRecommendations);
            }
            if ((this.onEndGetRecommendationsDelegate == null)) {
                this.onEndGetRecommendationsDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.EndOperationDelegate(this.OnEndGetRecommendations);
            }
            if ((this.onGetRecommendationsCompletedDelegate == null)) {
                this.onGetRecommendationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRecommendationsCompleted);
            }
            // Packs request, token and transaction id for OnBeginGetRecommendations to read back
            // by index.
            base.InvokeAsync(this.onBeginGetRecommendationsDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetRecommendationsDelegate, this.onGetRecommendationsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the scrip details request to the channel proxy with InvokeAsync's callback and
        /// state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginGetScripDetails(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetScripDetails(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the scrip details call; the IAsyncResult must come from BeginGetScripDetails.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndGetScripDetails(System.IAsyncResult result) {
            return base.Channel.EndGetScripDetails(result);
        }
        
        /// <summary>
        /// For GetScripDetailsAsync("s", "t", "x"), inValues[0] "s" is the request, [1] "t" the
        /// token and [2] "x" the transaction id.
        /// </summary>
        private System.IAsyncResult OnBeginGetScripDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).BeginGetScripDetails(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the scrip details response for the completion callback.
        /// </summary>
        private object[] OnEndGetScripDetails(System.IAsyncResult result) {
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).EndGetScripDetails(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetScripDetailsCompleted with results, error, cancellation and user state if a
        /// handler is attached.
        /// </summary>
        private void OnGetScripDetailsCompleted(object state) {
            if ((this.GetScripDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetScripDetailsCompleted(this, new GetScripDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes null state.
        /// </summary>
        public void GetScripDetailsAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetScripDetailsAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Creates the three delegates only when their fields are null, so repeated calls allocate
        /// none.
        /// </summary>
        public void GetScripDetailsAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetScripDetailsDelegate == null)) {
                this.onBeginGetScripDetailsDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.BeginOperationDelegate(this.OnBeginGetScripDetails);
            }
            if ((this.onEndGetScripDetailsDelegate == null)) {
                this.onEndGetScripDetailsDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.EndOperationDelegate(this.OnEndGetScripDetails);
            }
            if ((this.onGetScripDetailsCompletedDelegate == null)) {
                this.onGetScripDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetScripDetailsCompleted);
            }
            // Packed order must stay request, token, transaction id to match
            // OnBeginGetScripDetails.
            base.InvokeAsync(this.onBeginGetScripDetailsDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetScripDetailsDelegate, this.onGetScripDetailsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the cut-off parameters request, token and transaction id to the channel proxy.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginLoadOTSCutOffParams(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoadOTSCutOffParams(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the cut-off parameters call and returns its WebGenericResponse, or throws on
        /// failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndLoadOTSCutOffParams(System.IAsyncResult result) {
            return base.Channel.EndLoadOTSCutOffParams(result);
        }
        
        /// <summary>
        /// Reads request, token and transaction id from positions 0, 1 and 2, then starts the call
        /// through the explicit interface member.
        /// </summary>
        private System.IAsyncResult OnBeginLoadOTSCutOffParams(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).BeginLoadOTSCutOffParams(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
    }
}
