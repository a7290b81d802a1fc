/*
 * Gives callers an event-based asynchronous way to call the trading service's stock view, net
 * position, reference rate, portfolio, communication request and alert operations through WCF's
 * ClientBase.InvokeAsync. The public XxxAsync method packs its string arguments into an object
 * array. It creates three delegates the first time they are needed and hands them to InvokeAsync.
 * OnBeginXxx reads the array back in the same order and starts the explicitly implemented Begin
 * call on the channel. OnEndXxx finishes that call and wraps the WebGenericResponse in a
 * one-element array. OnXxxCompleted turns the completion state into the operation's typed event
 * args and raises XxxCompleted. The cached delegate fields are shared by every call made on one
 * client instance, and the array built in XxxAsync must match the indexes read in OnBeginXxx.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;
using System.Threading;

namespace IxtaVel.Trading.TradingWCF {
    public partial class TradingWCFClient : System.ServiceModel.ClientBase<TradingWCF>, TradingWCF {
        /// <summary>
        /// Starts the stock view call and returns at once. The response arrives only through the
        /// completion callback. userState is passed unchanged to InvokeAsync and returns as
        /// UserState on the completion, so a caller with several calls outstanding on one client
        /// can tell their results apart.
        /// </summary>
        public void GetStockViewAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            // The first call creates each delegate field and later calls reuse it, so repeated
            // calls on the same client allocate only a new argument array.
            if ((this.onBeginGetStockViewDelegate == null)) {
                this.onBeginGetStockViewDelegate = new BeginOperationDelegate(this.OnBeginGetStockView);
            }
            if ((this.onEndGetStockViewDelegate == null)) {
                this.onEndGetStockViewDelegate = new EndOperationDelegate(this.OnEndGetStockView);
            }
            if ((this.onGetStockViewCompletedDelegate == null)) {
                this.onGetStockViewCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetStockViewCompleted);
            }
            // InvokeAsync calls the begin delegate with this array, runs the end delegate when the
            // channel reports completion, and posts the completed delegate through the
            // synchronization context captured at this call. The array order (strRequest,
            // strOCToken, strOCTransactionId) is the order the begin delegate must read back.
            base.InvokeAsync(this.onBeginGetStockViewDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetStockViewDelegate, this.onGetStockViewCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit interface implementation, reachable only through a TradingWCF reference. The
        /// attribute keeps it out of normal IntelliSense listings, so the XxxAsync methods are what
        /// callers see first.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginGetNetPosition(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            // callback and asyncState pass through untouched. When InvokeAsync drives the call,
            // callback is ClientBase's own completion hook, and only that hook leads to
            // OnEndGetNetPosition running.
            return base.Channel.BeginGetNetPosition(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndGetNetPosition(System.IAsyncResult result) {
            // result must be the IAsyncResult returned by the matching BeginGetNetPosition. A
            // fault or communication error from the service is thrown here, and InvokeAsync
            // catches it and reports it as the completion's Error.
            return base.Channel.EndGetNetPosition(result);
        }

        /// <summary>
        /// Reads back the array built by GetNetPositionAsync. These are plain casts, so a null
        /// entry stays null and is sent as null, while a non-string entry throws
        /// InvalidCastException before any request goes out.
        /// </summary>
        private System.IAsyncResult OnBeginGetNetPosition(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            // The cast to the interface is required because BeginGetNetPosition is implemented
            // explicitly and cannot be called through this as the class type.
            return ((TradingWCF)(this)).BeginGetNetPosition(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        /// <summary>
        /// Runs once the channel reports the operation finished. The one-element array becomes
        /// e.Results in the completion state, with index 0 holding the WebGenericResponse.
        /// </summary>
        private object[] OnEndGetNetPosition(System.IAsyncResult result) {
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((TradingWCF)(this)).EndGetNetPosition(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// state is the InvokeAsyncCompletedEventArgs that InvokeAsync builds and posts. If nobody
        /// subscribed to GetNetPositionCompleted, the response is dropped, including any Error.
        /// </summary>
        private void OnGetNetPositionCompleted(object state) {
            if ((this.GetNetPositionCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                // Copies Results, Error, Cancelled and UserState into the typed args. A failed
                // call does not throw here, so the failure reaches the handler only through Error.
                this.GetNetPositionCompleted(this, new GetNetPositionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload without user state that passes null. Completions of several outstanding calls
        /// made this way all carry a null UserState and cannot be told apart by it.
        /// </summary>
        public void GetNetPositionAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetNetPositionAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        /// <summary>
        /// Returns as soon as the call is queued, so subscribe to GetNetPositionCompleted before
        /// calling; the handler is the only place the result appears.
        /// </summary>
        public void GetNetPositionAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            // Each field is checked and filled on its own. A second creation would only allocate
            // another delegate over the same instance method, so the call still behaves the same.
            if ((this.onBeginGetNetPositionDelegate == null)) {
                this.onBeginGetNetPositionDelegate = new BeginOperationDelegate(this.OnBeginGetNetPosition);
            }
            if ((this.onEndGetNetPositionDelegate == null)) {
                this.onEndGetNetPositionDelegate = new EndOperationDelegate(this.OnEndGetNetPosition);
            }
            if ((this.onGetNetPositionCompletedDelegate == null)) {
                this.onGetNetPositionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetNetPositionCompleted);
            }
            // This order fixes the indexes in OnBeginGetNetPosition. For example,
            // GetNetPositionAsync("r", "t", "x") builds {"r", "t", "x"}, and the begin method
            // reads [0]="r", [1]="t", [2]="x". A new or reordered parameter means changing both
            // places together.
            base.InvokeAsync(this.onBeginGetNetPositionDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetNetPositionDelegate, this.onGetNetPositionCompletedDelegate, userState);
        }

        /// <summary>
        /// The three strings go to the service as given. The client does no validation and applies
        /// no defaults before the channel serializes them.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginGetReferenceRateData(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetReferenceRateData(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndGetReferenceRateData(System.IAsyncResult result) {
            // Returns the WebGenericResponse exactly as the channel deserialized it. Nothing in
            // this client inspects or changes it.
            return base.Channel.EndGetReferenceRateData(result);
        }

        /// <summary>
        /// The index order matches the array literal in GetReferenceRateDataAsync, so swapping
        /// strOCToken and strOCTransactionId there would silently send them in the wrong slots.
        /// </summary>
        private System.IAsyncResult OnBeginGetReferenceRateData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetReferenceRateData(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        /// <summary>
        /// Wrapping in an array is what InvokeAsync's end delegate signature requires. It always
        /// holds exactly one element, because the operation has one return value and no out
        /// parameters.
        /// </summary>
        private object[] OnEndGetReferenceRateData(System.IAsyncResult result) {
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((TradingWCF)(this)).EndGetReferenceRateData(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Runs on the synchronization context captured when GetReferenceRateDataAsync was called,
        /// such as a UI thread. When no context was present, it runs on a thread-pool thread.
        /// </summary>
        private void OnGetReferenceRateDataCompleted(object state) {
            if ((this.GetReferenceRateDataCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                // Handlers are called with this client as sender, so one handler shared by several
                // clients can check which one finished.
                this.GetReferenceRateDataCompleted(this, new GetReferenceRateDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes null as userState to the four-argument overload, which does all the work.
        /// </summary>
        public void GetReferenceRateDataAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetReferenceRateDataAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        /// <summary>
        /// Each call starts an independent request on the shared channel. Nothing here stops the
        /// same operation from running more than once at a time.
        /// </summary>
        public void GetReferenceRateDataAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetReferenceRateDataDelegate == null)) {
                this.onBeginGetReferenceRateDataDelegate = new BeginOperationDelegate(this.OnBeginGetReferenceRateData);
            }
            if ((this.onEndGetReferenceRateDataDelegate == null)) {
                this.onEndGetReferenceRateDataDelegate = new EndOperationDelegate(this.OnEndGetReferenceRateData);
            }
            if ((this.onGetReferenceRateDataCompletedDelegate == null)) {
                this.onGetReferenceRateDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetReferenceRateDataCompleted);
            }
            // Sends the three strings in request, token, transaction-id order, and
            // OnBeginGetReferenceRateData relies on that order.
            base.InvokeAsync(this.onBeginGetReferenceRateDataDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetReferenceRateDataDelegate, this.onGetReferenceRateDataCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards to the channel proxy held by ClientBase. The callback given here is what leads
        /// to EndGetCombinedPortfolio being called.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginGetCombinedPortfolio(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCombinedPortfolio(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndGetCombinedPortfolio(System.IAsyncResult result) {
            // Blocks only until the already started operation's result is available. In the
            // InvokeAsync path it runs after completion, so it returns at once with the response
            // or throws the stored failure.
            return base.Channel.EndGetCombinedPortfolio(result);
        }

        private System.IAsyncResult OnBeginGetCombinedPortfolio(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            // Starts the channel operation and returns its IAsyncResult to InvokeAsync, which
            // keeps it and passes it back to OnEndGetCombinedPortfolio.
            return ((TradingWCF)(this)).BeginGetCombinedPortfolio(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        private object[] OnEndGetCombinedPortfolio(System.IAsyncResult result) {
            // An exception thrown by EndGetCombinedPortfolio leaves this method before the array
            // is built. InvokeAsync then reports it as Error, and Results carries no response.
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((TradingWCF)(this)).EndGetCombinedPortfolio(result);
            return new object[] {
                    retVal};
        }

        private void OnGetCombinedPortfolioCompleted(object state) {
            // The event field is read first so that a call with no subscribers does nothing. The
            // cast of state is done only when a handler exists.
            if ((this.GetCombinedPortfolioCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCombinedPortfolioCompleted(this, new GetCombinedPortfolioCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Equivalent to GetCombinedPortfolioAsync with a null userState.
        /// </summary>
        public void GetCombinedPortfolioAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetCombinedPortfolioAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        /// <summary>
        /// The three delegates cached here are specific to the combined portfolio operation. Each
        /// operation in this client keeps its own set, so they never mix.
        /// </summary>
        public void GetCombinedPortfolioAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetCombinedPortfolioDelegate == null)) {
                this.onBeginGetCombinedPortfolioDelegate = new BeginOperationDelegate(this.OnBeginGetCombinedPortfolio);
            }
            if ((this.onEndGetCombinedPortfolioDelegate == null)) {
                this.onEndGetCombinedPortfolioDelegate = new EndOperationDelegate(this.OnEndGetCombinedPortfolio);
            }
            if ((this.onGetCombinedPortfolioCompletedDelegate == null)) {
                this.onGetCombinedPortfolioCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCombinedPortfolioCompleted);
            }
            // The array is built fresh on each call, so a later call cannot change the arguments
            // of a call already in flight.
            base.InvokeAsync(this.onBeginGetCombinedPortfolioDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetCombinedPortfolioDelegate, this.onGetCombinedPortfolioCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicitly implemented, so the holding portfolio Begin/End pair is normally driven
        /// through GetHoldingPortfolioAsync rather than called directly.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginGetHoldingPortfolio(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHoldingPortfolio(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndGetHoldingPortfolio(System.IAsyncResult result) {
            // Unwraps the completed call into its WebGenericResponse, or throws what the channel
            // recorded for the call.
            return base.Channel.EndGetHoldingPortfolio(result);
        }

        private System.IAsyncResult OnBeginGetHoldingPortfolio(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            // For example, GetHoldingPortfolioAsync(r, t, x) arrives here as {r, t, x}, and the
            // method forwards r, t, x unchanged to BeginGetHoldingPortfolio.
            return ((TradingWCF)(this)).BeginGetHoldingPortfolio(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        private object[] OnEndGetHoldingPortfolio(System.IAsyncResult result) {
            // The result is kept as object inside the array. The typed args built in
            // OnGetHoldingPortfolioCompleted receive it through e.Results.
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((TradingWCF)(this)).EndGetHoldingPortfolio(result);
            return new object[] {
                    retVal};
        }

        private void OnGetHoldingPortfolioCompleted(object state) {
            if ((this.GetHoldingPortfolioCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                // UserState is the value given to GetHoldingPortfolioAsync, or null from the
                // three-argument overload.
                this.GetHoldingPortfolioCompleted(this, new GetHoldingPortfolioCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetHoldingPortfolioAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetHoldingPortfolioAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        public void GetHoldingPortfolioAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetHoldingPortfolioDelegate == null)) {
                this.onBeginGetHoldingPortfolioDelegate = new BeginOperationDelegate(this.OnBeginGetHoldingPortfolio);
            }
            if ((this.onEndGetHoldingPortfolioDelegate == null)) {
                this.onEndGetHoldingPortfolioDelegate = new EndOperationDelegate(this.OnEndGetHoldingPortfolio);
            }
            if ((this.onGetHoldingPortfolioCompletedDelegate == null)) {
                this.onGetHoldingPortfolioCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetHoldingPortfolioCompleted);
            }
            // The completed delegate is passed as a SendOrPostCallback because InvokeAsync
            // delivers it through the captured synchronization context rather than calling it
            // directly.
            base.InvokeAsync(this.onBeginGetHoldingPortfolioDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetHoldingPortfolioDelegate, this.onGetHoldingPortfolioCompletedDelegate, userState);
        }

        /// <summary>
        /// Same forwarding shape as the other operations. The result type is WebGenericResponse
        /// like the rest of the portfolio calls.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginGetTodaysPortfolio(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTodaysPortfolio(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndGetTodaysPortfolio(System.IAsyncResult result) {
            // Returns or throws on whatever thread ran the channel's completion callback, not on
            // the caller's context.
            return base.Channel.EndGetTodaysPortfolio(result);
        }

        private System.IAsyncResult OnBeginGetTodaysPortfolio(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            // Hands InvokeAsync's own callback and state to the channel. Substituting them would
            // break delivery to OnEndGetTodaysPortfolio.
            return ((TradingWCF)(this)).BeginGetTodaysPortfolio(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        private object[] OnEndGetTodaysPortfolio(System.IAsyncResult result) {
            // Any fault thrown here ends up as the Error of the posted completion rather than
            // being thrown to the caller of GetTodaysPortfolioAsync.
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((TradingWCF)(this)).EndGetTodaysPortfolio(result);
            return new object[] {
                    retVal};
        }

        private void OnGetTodaysPortfolioCompleted(object state) {
            // Posted back by InvokeAsync after OnEndGetTodaysPortfolio returns or throws, so this
            // runs even on failure.
            if ((this.GetTodaysPortfolioCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                // Builds the typed args from the posted state and raises
                // GetTodaysPortfolioCompleted with this client as sender.
                this.GetTodaysPortfolioCompleted(this, new GetTodaysPortfolioCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void GetTodaysPortfolioAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetTodaysPortfolioAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        public void GetTodaysPortfolioAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetTodaysPortfolioDelegate == null)) {
                this.onBeginGetTodaysPortfolioDelegate = new BeginOperationDelegate(this.OnBeginGetTodaysPortfolio);
            }
            if ((this.onEndGetTodaysPortfolioDelegate == null)) {
                this.onEndGetTodaysPortfolioDelegate = new EndOperationDelegate(this.OnEndGetTodaysPortfolio);
            }
            if ((this.onGetTodaysPortfolioCompletedDelegate == null)) {
                this.onGetTodaysPortfolioCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTodaysPortfolioCompleted);
            }
            // Array order is request, token, transaction id, matching indexes 0, 1 and 2 in
            // OnBeginGetTodaysPortfolio.
            base.InvokeAsync(this.onBeginGetTodaysPortfolioDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetTodaysPortfolioDelegate, this.onGetTodaysPortfolioCompletedDelegate, userState);
        }

        /// <summary>
        /// Unlike the other operations here, this one takes no strOCToken, only the request and the
        /// transaction id.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginProcessCommRequest(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginProcessCommRequest(strRequest, strOCTransactionId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndProcessCommRequest(System.IAsyncResult result) {
            // Returns the service's WebGenericResponse, or throws the channel's recorded failure.
            return base.Channel.EndProcessCommRequest(result);
        }

        /// <summary>
        /// Only two entries are read. Index 1 here is strOCTransactionId, not a token, so code
        /// copied from a three-argument operation would read the wrong slot.
        /// </summary>
        private System.IAsyncResult OnBeginProcessCommRequest(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCTransactionId = ((string)(inValues[1]));
            return ((TradingWCF)(this)).BeginProcessCommRequest(strRequest, strOCTransactionId, callback, asyncState);
        }

        private object[] OnEndProcessCommRequest(System.IAsyncResult result) {
            // Wraps the single response for InvokeAsync in the same way as the three-argument
            // operations.
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((TradingWCF)(this)).EndProcessCommRequest(result);
            return new object[] {
                    retVal};
        }

        private void OnProcessCommRequestCompleted(object state) {
            // Raises ProcessCommRequestCompleted only when a handler is attached; otherwise the
            // outcome is discarded.
            if ((this.ProcessCommRequestCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.ProcessCommRequestCompleted(this, new ProcessCommRequestCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Two-argument convenience overload that passes a null userState.
        /// </summary>
        public void ProcessCommRequestAsync(string strRequest, string strOCTransactionId) {
            this.ProcessCommRequestAsync(strRequest, strOCTransactionId, null);
        }

        public void ProcessCommRequestAsync(string strRequest, string strOCTransactionId, object userState) {
            if ((this.onBeginProcessCommRequestDelegate == null)) {
                this.onBeginProcessCommRequestDelegate = new BeginOperationDelegate(this.OnBeginProcessCommRequest);
            }
            if ((this.onEndProcessCommRequestDelegate == null)) {
                this.onEndProcessCommRequestDelegate = new EndOperationDelegate(this.OnEndProcessCommRequest);
            }
            if ((this.onProcessCommRequestCompletedDelegate == null)) {
                this.onProcessCommRequestCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnProcessCommRequestCompleted);
            }
            // Two-element array, request then transaction id, which OnBeginProcessCommRequest
            // reads as [0] and [1].
            base.InvokeAsync(this.onBeginProcessCommRequestDelegate, new object[] {
                        strRequest,
                        strOCTransactionId}, this.onEndProcessCommRequestDelegate, this.onProcessCommRequestCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit interface member that forwards the alert sign request unchanged to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginGetAlertSign(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAlertSign(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndGetAlertSign(System.IAsyncResult result) {
            // Completes the alert sign call begun by BeginGetAlertSign and yields its
            // WebGenericResponse.
            return base.Channel.EndGetAlertSign(result);
        }

        private System.IAsyncResult OnBeginGetAlertSign(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            // Reached only through InvokeAsync, with the array from GetAlertSignAsync.
            return ((TradingWCF)(this)).BeginGetAlertSign(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        private object[] OnEndGetAlertSign(System.IAsyncResult result) {
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((TradingWCF)(this)).EndGetAlertSign(result);
            return new object[] {
                    retVal};
        }

        private void OnGetAlertSignCompleted(object state) {
            if ((this.GetAlertSignCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                // The typed args take e.Results as is, so the response is at index 0 of what they
                // receive.
                this.GetAlertSignCompleted(this, new GetAlertSignCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetAlertSignAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetAlertSignAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        /// <summary>
        /// Returns immediately, and the outcome arrives through GetAlertSignCompleted on the
        /// synchronization context that is current at this call.
        /// </summary>
        public void GetAlertSignAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetAlertSignDelegate == null)) {
                this.onBeginGetAlertSignDelegate = new BeginOperationDelegate(this.OnBeginGetAlertSign);
            }
            if ((this.onEndGetAlertSignDelegate == null)) {
                this.onEndGetAlertSignDelegate = new EndOperationDelegate(this.OnEndGetAlertSign);
            }
            if ((this.onGetAlertSignCompletedDelegate == null)) {
                this.onGetAlertSignCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAlertSignCompleted);
            }
            // Order request, token, transaction id, matching OnBeginGetAlertSign.
            base.InvokeAsync(this.onBeginGetAlertSignDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetAlertSignDelegate, this.onGetAlertSignCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards the add-alert request to the channel without checks. Whether the alert was
        /// accepted can be learned only from the returned WebGenericResponse or the completion's
        /// Error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginAddAlert(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddAlert(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndAddAlert(System.IAsyncResult result) {
            return base.Channel.EndAddAlert(result);
        }

        private System.IAsyncResult OnBeginAddAlert(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            // Casts back to the interface to reach the explicitly implemented BeginAddAlert.
            return ((TradingWCF)(this)).BeginAddAlert(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        private object[] OnEndAddAlert(System.IAsyncResult result) {
            // A failed add surfaces as an exception from EndAddAlert here, which becomes the Error
            // of AddAlertCompleted.
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((TradingWCF)(this)).EndAddAlert(result);
            return new object[] {
                    retVal};
        }

        private void OnAddAlertCompleted(object state) {
            if ((this.AddAlertCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                // Handlers receive this client as sender along with the caller's userState.
                this.AddAlertCompleted(this, new AddAlertCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void AddAlertAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.AddAlertAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        /// <summary>
        /// Calling AddAlertAsync twice sends two independent requests. Nothing in the client
        /// removes duplicates.
        /// </summary>
        public void AddAlertAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginAddAlertDelegate == null)) {
                this.onBeginAddAlertDelegate = new BeginOperationDelegate(this.OnBeginAddAlert);
            }
            if ((this.onEndAddAlertDelegate == null)) {
                this.onEndAddAlertDelegate = new EndOperationDelegate(this.OnEndAddAlert);
            }
            if ((this.onAddAlertCompletedDelegate == null)) {
                this.onAddAlertCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddAlertCompleted);
            }
            // Argument order must match the indexes in OnBeginAddAlert.
            base.InvokeAsync(this.onBeginAddAlertDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndAddAlertDelegate, this.onAddAlertCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards the update-alert request to the channel with its arguments unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginUpdateAlert(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateAlert(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndUpdateAlert(System.IAsyncResult result) {
            return base.Channel.EndUpdateAlert(result);
        }

        private System.IAsyncResult OnBeginUpdateAlert(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            // Unpacks request, token and transaction id from indexes 0, 1 and 2.
            return ((TradingWCF)(this)).BeginUpdateAlert(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        private object[] OnEndUpdateAlert(System.IAsyncResult result) {
            // Produces the one-element result array that becomes e.Results.
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((TradingWCF)(this)).EndUpdateAlert(result);
            return new object[] {
                    retVal};
        }

        private void OnUpdateAlertCompleted(object state) {
            if ((this.UpdateAlertCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                // Copies the completion state into UpdateAlertCompletedEventArgs and raises the
                // event.
                this.UpdateAlertCompleted(this, new UpdateAlertCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void UpdateAlertAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.UpdateAlertAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        /// <summary>
        /// Returns at once, and the outcome is delivered only through UpdateAlertCompleted.
        /// </summary>
        public void UpdateAlertAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginUpdateAlertDelegate == null)) {
                this.onBeginUpdateAlertDelegate = new BeginOperationDelegate(this.OnBeginUpdateAlert);
            }
            if ((this.onEndUpdateAlertDelegate == null)) {
                this.onEndUpdateAlertDelegate = new EndOperationDelegate(this.OnEndUpdateAlert);
            }
            if ((this.onUpdateAlertCompletedDelegate == null)) {
                this.onUpdateAlertCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateAlertCompleted);
            }
            // Order must stay request, token, transaction id to match OnBeginUpdateAlert.
            base.InvokeAsync(this.onBeginUpdateAlertDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndUpdateAlertDelegate, this.onUpdateAlertCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards the alert data request to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginGetAlertData(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAlertData(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndGetAlertData(System.IAsyncResult result) {
            return base.Channel.EndGetAlertData(result);
        }

        private System.IAsyncResult OnBeginGetAlertData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            // Starts BeginGetAlertData with InvokeAsync's callback, which later leads to
            // OnEndGetAlertData.
            return ((TradingWCF)(this)).BeginGetAlertData(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        private object[] OnEndGetAlertData(System.IAsyncResult result) {
            // The response or the thrown failure from EndGetAlertData is what
            // GetAlertDataCompleted handlers finally see.
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((TradingWCF)(this)).EndGetAlertData(result);
            return new object[] {
                    retVal};
        }

        private void OnGetAlertDataCompleted(object state) {
            if ((this.GetAlertDataCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                // With no subscriber the event is not raised and the alert data is lost.
                this.GetAlertDataCompleted(this, new GetAlertDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void GetAlertDataAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetAlertDataAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        /// <summary>
        /// The delegates created on the first call are reused by every later alert data request on
        /// this client.
        /// </summary>
        public void GetAlertDataAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetAlertDataDelegate == null)) {
                this.onBeginGetAlertDataDelegate = new BeginOperationDelegate(this.OnBeginGetAlertData);
            }
            if ((this.onEndGetAlertDataDelegate == null)) {
                this.onEndGetAlertDataDelegate = new EndOperationDelegate(this.OnEndGetAlertData);
            }
            if ((this.onGetAlertDataCompletedDelegate == null)) {
                this.onGetAlertDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAlertDataCompleted);
            }
            // Array order request, token, transaction id matches OnBeginGetAlertData's indexes 0,
            // 1 and 2.
            base.InvokeAsync(this.onBeginGetAlertDataDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetAlertDataDelegate, this.onGetAlertDataCompletedDelegate, userState);
        }
    }
}
