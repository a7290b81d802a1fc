/*
 * Exposes operations of the TradingWCF service contract as event-based asynchronous calls built on
 * the Begin/End pattern. Each public XxxAsync method caches three delegates: a begin adapter that
 * unpacks an object array of arguments, an end adapter that wraps the reply in a one-element
 * array, and a completion callback. It passes all three to ClientBase.InvokeAsync, which later
 * raises the matching XxxCompleted event on the synchronization context it captured. The adapters
 * reach the service through explicit interface implementations that forward to base.Channel, the
 * nested TradingWCFClientChannel returned by CreateChannel, which issues each call with
 * ChannelBase.BeginInvoke/EndInvoke keyed by operation name. OpenAsync and CloseAsync use the same
 * pipeline for the client's own lifecycle.
 */
namespace IxtaVel.Trading.TradingWCF {
    using System;
    
    
    public partial class TradingWCFClient : System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>, IxtaVel.Trading.TradingWCF.TradingWCF {
        
        /// <summary>
        /// End adapter for GetLinksMenuDetail, which InvokeAsync calls once the channel reports
        /// completion. It finishes the call and packs the single WebGenericResponse into a
        /// one-element array, which InvokeAsync hands back as e.Results. If the End call throws,
        /// InvokeAsync catches the exception and reports it as e.Error instead of letting it escape
        /// on the callback thread.
        /// </summary>
        private object[] OnEndGetLinksMenuDetail(System.IAsyncResult result) {
            WebGenericResponse retVal = ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).EndGetLinksMenuDetail(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion callback that InvokeAsync posts on the synchronization context captured when
        /// GetLinksMenuDetailAsync ran. Its state argument is the InvokeAsyncCompletedEventArgs
        /// that InvokeAsync built. If nothing is subscribed, the outcome is dropped, and that
        /// includes any error.
        /// </summary>
        private void OnGetLinksMenuDetailCompleted(object state) {
            if ((this.GetLinksMenuDetailCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                // Copies Results, Error, Cancelled and UserState into the operation-specific args.
                // The handler can therefore match the reply to its request through UserState.
                this.GetLinksMenuDetailCompleted(this, new GetLinksMenuDetailCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the call with a null userState, so handlers cannot tell concurrent
        /// GetLinksMenuDetail requests apart by state.
        /// </summary>
        public void GetLinksMenuDetailAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetLinksMenuDetailAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Starts GetLinksMenuDetail and returns before the reply arrives. The result is delivered
        /// later only through the GetLinksMenuDetailCompleted event, never as a return value.
        /// </summary>
        public void GetLinksMenuDetailAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            // Each delegate is created on the first call and kept in a field, so later calls reuse
            // the same instances instead of allocating new ones.
            if ((this.onBeginGetLinksMenuDetailDelegate == null)) {
                this.onBeginGetLinksMenuDetailDelegate = new BeginOperationDelegate(this.OnBeginGetLinksMenuDetail);
            }
            if ((this.onEndGetLinksMenuDetailDelegate == null)) {
                this.onEndGetLinksMenuDetailDelegate = new EndOperationDelegate(this.OnEndGetLinksMenuDetail);
            }
            if ((this.onGetLinksMenuDetailCompletedDelegate == null)) {
                this.onGetLinksMenuDetailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLinksMenuDetailCompleted);
            }
            // InvokeAsync first calls the begin delegate with this array. When the channel
            // completes, it calls the end delegate and then posts the completion delegate with
            // userState attached.
            base.InvokeAsync(this.onBeginGetLinksMenuDetailDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetLinksMenuDetailDelegate, this.onGetLinksMenuDetailCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit implementation of the contract's Begin method, reachable only through the
        /// interface. EditorBrowsable Advanced keeps it out of normal IntelliSense listings, so
        /// callers see GetIndicesDataAsync instead.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginGetIndicesData(string UserCode, string strOCConnection, System.AsyncCallback callback, object asyncState) {
            // Forwards to the channel unchanged, including callback and asyncState, so the
            // IAsyncResult returned here is the one that EndGetIndicesData must receive.
            return base.Channel.BeginGetIndicesData(UserCode, strOCConnection, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the reply to the matching BeginGetIndicesData if it has not yet arrived. A
        /// service fault is rethrown from here.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndGetIndicesData(System.IAsyncResult result) {
            return base.Channel.EndGetIndicesData(result);
        }
        
        /// <summary>
        /// Begin adapter: reads index 0 as UserCode and index 1 as strOCConnection from the array
        /// built by GetIndicesDataAsync. A null entry casts to a null string without error, a
        /// non-string entry throws InvalidCastException, and an array shorter than two throws
        /// IndexOutOfRangeException.
        /// </summary>
        private System.IAsyncResult OnBeginGetIndicesData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string UserCode = ((string)(inValues[0]));
            string strOCConnection = ((string)(inValues[1]));
            // The cast to the contract interface is needed to reach BeginGetIndicesData, because
            // that method is implemented explicitly above.
            return ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).BeginGetIndicesData(UserCode, strOCConnection, callback, asyncState);
        }
        
        /// <summary>
        /// The reply becomes the only element of e.Results, at index 0.
        /// </summary>
        private object[] OnEndGetIndicesData(System.IAsyncResult result) {
            WebGenericResponse retVal = ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).EndGetIndicesData(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the captured context, so handlers of GetIndicesDataCompleted may touch UI state
        /// when the call began on a UI thread.
        /// </summary>
        private void OnGetIndicesDataCompleted(object state) {
            if ((this.GetIndicesDataCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetIndicesDataCompleted(this, new GetIndicesDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the overload below with a null userState.
        /// </summary>
        public void GetIndicesDataAsync(string UserCode, string strOCConnection) {
            this.GetIndicesDataAsync(UserCode, strOCConnection, null);
        }
        
        /// <summary>
        /// Starts GetIndicesData without blocking; the reply comes back through
        /// GetIndicesDataCompleted.
        /// </summary>
        public void GetIndicesDataAsync(string UserCode, string strOCConnection, object userState) {
            if ((this.onBeginGetIndicesDataDelegate == null)) {
                this.onBeginGetIndicesDataDelegate = new BeginOperationDelegate(this.OnBeginGetIndicesData);
            }
            if ((this.onEndGetIndicesDataDelegate == null)) {
                this.onEndGetIndicesDataDelegate = new EndOperationDelegate(this.OnEndGetIndicesData);
            }
            if ((this.onGetIndicesDataCompletedDelegate == null)) {
                this.onGetIndicesDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetIndicesDataCompleted);
            }
            // Values must stay in the order OnBeginGetIndicesData reads them: UserCode at 0 and
            // strOCConnection at 1. Swapping them here would pass the connection value as the user
            // code.
            base.InvokeAsync(this.onBeginGetIndicesDataDelegate, new object[] {
                        UserCode,
                        strOCConnection}, this.onEndGetIndicesDataDelegate, this.onGetIndicesDataCompletedDelegate, userState);
        }

        /// <summary>
        /// Hidden explicit Begin for InsertIndicesData; it passes the three strings and the async
        /// arguments straight to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginInsertIndicesData(string UserCode, string strOCConnection, string IndiceData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginInsertIndicesData(UserCode, strOCConnection, IndiceData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndInsertIndicesData(System.IAsyncResult result) {
            // Rethrows any fault raised by the InsertIndicesData call, after waiting for it to
            // finish.
            return base.Channel.EndInsertIndicesData(result);
        }
        
        /// <summary>
        /// Unpacks three strings in the order InsertIndicesDataAsync packs them, with IndiceData at
        /// index 2.
        /// </summary>
        private System.IAsyncResult OnBeginInsertIndicesData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string UserCode = ((string)(inValues[0]));
            string strOCConnection = ((string)(inValues[1]));
            string IndiceData = ((string)(inValues[2]));
            return ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).BeginInsertIndicesData(UserCode, strOCConnection, IndiceData, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the WebGenericResponse for InvokeAsync. It runs on whatever thread completes the
        /// channel call, not on the captured context.
        /// </summary>
        private object[] OnEndInsertIndicesData(System.IAsyncResult result) {
            WebGenericResponse retVal = ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).EndInsertIndicesData(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Passes the completed InsertIndicesData call on to subscribers as
        /// InsertIndicesDataCompletedEventArgs. With no subscribers, the result and any error are
        /// discarded.
        /// </summary>
        private void OnInsertIndicesDataCompleted(object state) {
            if ((this.InsertIndicesDataCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.InsertIndicesDataCompleted(this, new InsertIndicesDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void InsertIndicesDataAsync(string UserCode, string strOCConnection, string IndiceData) {
            this.InsertIndicesDataAsync(UserCode, strOCConnection, IndiceData, null);
        }
        
        /// <summary>
        /// The three values travel through InvokeAsync as UserCode, strOCConnection and IndiceData
        /// at indexes 0 to 2.
        /// </summary>
        public void InsertIndicesDataAsync(string UserCode, string strOCConnection, string IndiceData, object userState) {
            if ((this.onBeginInsertIndicesDataDelegate == null)) {
                this.onBeginInsertIndicesDataDelegate = new BeginOperationDelegate(this.OnBeginInsertIndicesData);
            }
            if ((this.onEndInsertIndicesDataDelegate == null)) {
                this.onEndInsertIndicesDataDelegate = new EndOperationDelegate(this.OnEndInsertIndicesData);
            }
            if ((this.onInsertIndicesDataCompletedDelegate == null)) {
                this.onInsertIndicesDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnInsertIndicesDataCompleted);
            }
            base.InvokeAsync(this.onBeginInsertIndicesDataDelegate, new object[] {
                        UserCode,
                        strOCConnection,
                        IndiceData}, this.onEndInsertIndicesDataDelegate, this.onInsertIndicesDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Hidden explicit Begin for CheckSession, carrying the token, transaction id and template
        /// strings to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginCheckSession(string strOCToken, string strOCTransactionId, string strSITemplate, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckSession(strOCToken, strOCTransactionId, strSITemplate, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndCheckSession(System.IAsyncResult result) {
            // Waits for the CheckSession reply and rethrows any fault the service returned.
            return base.Channel.EndCheckSession(result);
        }
        
        /// <summary>
        /// Index 0 holds the token, index 1 the transaction id and index 2 the template, matching
        /// the array built in CheckSessionAsync.
        /// </summary>
        private System.IAsyncResult OnBeginCheckSession(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strOCToken = ((string)(inValues[0]));
            string strOCTransactionId = ((string)(inValues[1]));
            string strSITemplate = ((string)(inValues[2]));
            return ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).BeginCheckSession(strOCToken, strOCTransactionId, strSITemplate, callback, asyncState);
        }
        
        private object[] OnEndCheckSession(System.IAsyncResult result) {
            WebGenericResponse retVal = ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).EndCheckSession(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Turns the generic completion state into CheckSessionCompletedEventArgs. It does this
        /// only when CheckSessionCompleted has subscribers.
        /// </summary>
        private void OnCheckSessionCompleted(object state) {
            if ((this.CheckSessionCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.CheckSessionCompleted(this, new CheckSessionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CheckSessionAsync(string strOCToken, string strOCTransactionId, string strSITemplate) {
            this.CheckSessionAsync(strOCToken, strOCTransactionId, strSITemplate, null);
        }
        
        /// <summary>
        /// Starts CheckSession without blocking; the outcome arrives through CheckSessionCompleted.
        /// </summary>
        public void CheckSessionAsync(string strOCToken, string strOCTransactionId, string strSITemplate, object userState) {
            if ((this.onBeginCheckSessionDelegate == null)) {
                this.onBeginCheckSessionDelegate = new BeginOperationDelegate(this.OnBeginCheckSession);
            }
            if ((this.onEndCheckSessionDelegate == null)) {
                this.onEndCheckSessionDelegate = new EndOperationDelegate(this.OnEndCheckSession);
            }
            if ((this.onCheckSessionCompletedDelegate == null)) {
                this.onCheckSessionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckSessionCompleted);
            }
            // This order of token, transaction id and template is the one OnBeginCheckSession
            // unpacks.
            base.InvokeAsync(this.onBeginCheckSessionDelegate, new object[] {
                        strOCToken,
                        strOCTransactionId,
                        strSITemplate}, this.onEndCheckSessionDelegate, this.onCheckSessionCompletedDelegate, userState);
        }

        /// <summary>
        /// Hidden explicit Begin for GetChartData; the ChartDataParameters object goes to the
        /// channel ahead of the three strings.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginGetChartData(ChartDataParameters chartDataParameters, string strOCToken, string strOCTransactionId, string strSITemplate, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetChartData(chartDataParameters, strOCToken, strOCTransactionId, strSITemplate, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndGetChartData(System.IAsyncResult result) {
            // Waits for the GetChartData reply and rethrows any service fault.
            return base.Channel.EndGetChartData(result);
        }
        
        /// <summary>
        /// Index 0 holds a ChartDataParameters object rather than a string, and the cast throws
        /// InvalidCastException if anything else is stored there. The three strings follow at
        /// indexes 1 to 3.
        /// </summary>
        private System.IAsyncResult OnBeginGetChartData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ChartDataParameters chartDataParameters = ((ChartDataParameters)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            string strSITemplate = ((string)(inValues[3]));
            return ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).BeginGetChartData(chartDataParameters, strOCToken, strOCTransactionId, strSITemplate, callback, asyncState);
        }
        
        /// <summary>
        /// Only the single WebGenericResponse is returned, so e.Results has exactly one element.
        /// </summary>
        private object[] OnEndGetChartData(System.IAsyncResult result) {
            WebGenericResponse retVal = ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).EndGetChartData(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetChartDataCompleted on the captured context when there are subscribers.
        /// </summary>
        private void OnGetChartDataCompleted(object state) {
            if ((this.GetChartDataCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetChartDataCompleted(this, new GetChartDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetChartDataAsync(ChartDataParameters chartDataParameters, string strOCToken, string strOCTransactionId, string strSITemplate) {
            this.GetChartDataAsync(chartDataParameters, strOCToken, strOCTransactionId, strSITemplate, null);
        }
        
        /// <summary>
        /// Packs the parameters object first, then the token, transaction id and template.
        /// OnBeginGetChartData depends on exactly this layout.
        /// </summary>
        public void GetChartDataAsync(ChartDataParameters chartDataParameters, string strOCToken, string strOCTransactionId, string strSITemplate, object userState) {
            if ((this.onBeginGetChartDataDelegate == null)) {
                this.onBeginGetChartDataDelegate = new BeginOperationDelegate(this.OnBeginGetChartData);
            }
            if ((this.onEndGetChartDataDelegate == null)) {
                this.onEndGetChartDataDelegate = new EndOperationDelegate(this.OnEndGetChartData);
            }
            if ((this.onGetChartDataCompletedDelegate == null)) {
                this.onGetChartDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetChartDataCompleted);
            }
            base.InvokeAsync(this.onBeginGetChartDataDelegate, new object[] {
                        chartDataParameters,
                        strOCToken,
                        strOCTransactionId,
                        strSITemplate}, this.onEndGetChartDataDelegate, this.onGetChartDataCompletedDelegate, userState);
        }

        /// <summary>
        /// Hidden explicit Begin for GetFeed, which takes just the uri string.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginGetFeed(string uri, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFeed(uri, callback, asyncState);
        }
        
        /// <summary>
        /// Unlike the other operations in this class, the reply here is a List of RSSItem rather
        /// than a WebGenericResponse.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.Generic.List<RSSItem> IxtaVel.Trading.TradingWCF.TradingWCF.EndGetFeed(System.IAsyncResult result) {
            return base.Channel.EndGetFeed(result);
        }
        
        /// <summary>
        /// Reads the single uri from index 0 of the array built by GetFeedAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetFeed(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string uri = ((string)(inValues[0]));
            return ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).BeginGetFeed(uri, callback, asyncState);
        }
        
        /// <summary>
        /// The list, which may be null, still travels as the single element of e.Results. Handlers
        /// should not assume the array element type is WebGenericResponse.
        /// </summary>
        private object[] OnEndGetFeed(System.IAsyncResult result) {
            System.Collections.Generic.List<RSSItem> retVal = ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).EndGetFeed(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Delivers the feed result as GetFeedCompletedEventArgs when GetFeedCompleted has
        /// subscribers.
        /// </summary>
        private void OnGetFeedCompleted(object state) {
            if ((this.GetFeedCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetFeedCompleted(this, new GetFeedCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetFeedAsync(string uri) {
            this.GetFeedAsync(uri, null);
        }
        
        /// <summary>
        /// Starts GetFeed with a one-element argument array; the result arrives through
        /// GetFeedCompleted.
        /// </summary>
        public void GetFeedAsync(string uri, object userState) {
            if ((this.onBeginGetFeedDelegate == null)) {
                this.onBeginGetFeedDelegate = new BeginOperationDelegate(this.OnBeginGetFeed);
            }
            if ((this.onEndGetFeedDelegate == null)) {
                this.onEndGetFeedDelegate = new EndOperationDelegate(this.OnEndGetFeed);
            }
            if ((this.onGetFeedCompletedDelegate == null)) {
                this.onGetFeedCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFeedCompleted);
            }
            base.InvokeAsync(this.onBeginGetFeedDelegate, new object[] {
                        uri}, this.onEndGetFeedDelegate, this.onGetFeedCompletedDelegate, userState);
        }

        /// <summary>
        /// Hidden explicit Begin for ValidateUser, which carries one request string and no token.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginValidateUser(string strRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginValidateUser(strRequest, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndValidateUser(System.IAsyncResult result) {
            // Waits for the ValidateUser reply and rethrows any fault.
            return base.Channel.EndValidateUser(result);
        }
        
        /// <summary>
        /// Reads the single request string from index 0.
        /// </summary>
        private System.IAsyncResult OnBeginValidateUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            return ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).BeginValidateUser(strRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the ValidateUser reply as the only element of e.Results.
        /// </summary>
        private object[] OnEndValidateUser(System.IAsyncResult result) {
            WebGenericResponse retVal = ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).EndValidateUser(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises ValidateUserCompleted with the reply, error, cancellation flag and user state
        /// when there are subscribers.
        /// </summary>
        private void OnValidateUserCompleted(object state) {
            if ((this.ValidateUserCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.ValidateUserCompleted(this, new ValidateUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ValidateUserAsync(string strRequest) {
            this.ValidateUserAsync(strRequest, null);
        }
        
        /// <summary>
        /// Starts ValidateUser without blocking; the answer comes back only through
        /// ValidateUserCompleted.
        /// </summary>
        public void ValidateUserAsync(string strRequest, object userState) {
            if ((this.onBeginValidateUserDelegate == null)) {
                this.onBeginValidateUserDelegate = new BeginOperationDelegate(this.OnBeginValidateUser);
            }
            if ((this.onEndValidateUserDelegate == null)) {
                this.onEndValidateUserDelegate = new EndOperationDelegate(this.OnEndValidateUser);
            }
            if ((this.onValidateUserCompletedDelegate == null)) {
                this.onValidateUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnValidateUserCompleted);
            }
            base.InvokeAsync(this.onBeginValidateUserDelegate, new object[] {
                        strRequest}, this.onEndValidateUserDelegate, this.onValidateUserCompletedDelegate, userState);
        }

        /// <summary>
        /// Begin adapter for opening the client itself. It ignores inValues, because OpenAsync
        /// passes null, and starts ICommunicationObject.BeginOpen, so opening reuses the
        /// InvokeAsync plumbing of the service calls.
        /// </summary>
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because opening yields no values. OnOpenCompleted therefore builds a plain
        /// AsyncCompletedEventArgs with no Results.
        /// </summary>
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        /// <summary>
        /// A failed open is reported only through e.Error in OpenCompleted. Without a subscriber,
        /// the failure goes unnoticed by the caller.
        /// </summary>
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            // The argument array is null because OnBeginOpen reads nothing from it.
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begin adapter for closing the client through ICommunicationObject.BeginClose; like the
        /// open adapter, it ignores inValues.
        /// </summary>
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        /// <summary>
        /// EndClose rethrows a close failure, which InvokeAsync reports as e.Error. Returning null
        /// means CloseCompleted carries no Results.
        /// </summary>
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        /// <summary>
        /// Reports the close outcome through a plain AsyncCompletedEventArgs when CloseCompleted
        /// has subscribers.
        /// </summary>
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            // Uses a null argument array, as OpenAsync does, since closing takes no inputs.
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Supplies the object that base.Channel returns, so every explicit Begin/End
        /// implementation above ends up in TradingWCFClientChannel.
        /// </summary>
        protected override IxtaVel.Trading.TradingWCF.TradingWCF CreateChannel() {
            return new TradingWCFClientChannel(this);
        }
        
        private partial class TradingWCFClientChannel : ChannelBase<IxtaVel.Trading.TradingWCF.TradingWCF>, IxtaVel.Trading.TradingWCF.TradingWCF {
            
            /// <summary>
            /// Hands the owning client to ChannelBase, which ties this channel to that client's
            /// endpoint and binding.
            /// </summary>
            public TradingWCFClientChannel(System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF> client) : 
                    base(client) {
            }
            
            /// <summary>
            /// Packs the single user id and starts the operation by name. The string must equal the
            /// contract's operation name for ChannelBase to find the operation, and the returned
            /// IAsyncResult must later be passed to EndGetGroupId.
            /// </summary>
            public System.IAsyncResult BeginGetGroupId(string strUserId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = strUserId;
                System.IAsyncResult _result = base.BeginInvoke("GetGroupId", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The empty array is where EndInvoke would place out or ref values; GetGroupId has
            /// none. The cast assumes the reply is a WebGenericResponse.
            /// </summary>
            public WebGenericResponse EndGetGroupId(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetGroupId", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// ChannelBase maps arguments by position, so the request must stay at 0, the token at
            /// 1 and the transaction id at 2. Swapping them would send values under the wrong
            /// parameter names.
            /// </summary>
            public System.IAsyncResult BeginGetFundsReport(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("GetFundsReport", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Finishes GetFundsReport under the same operation name used in Begin, waiting if
            /// necessary and rethrowing any fault.
            /// </summary>
            public WebGenericResponse EndGetFundsReport(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetFundsReport", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Same three-string layout as GetFundsReport, sent under the GetFundAllocationReport
            /// operation name.
            /// </summary>
            public System.IAsyncResult BeginGetFundAllocationReport(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("GetFundAllocationReport", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The operation name here must match the one passed to BeginInvoke for this
            /// IAsyncResult.
            /// </summary>
            public WebGenericResponse EndGetFundAllocationReport(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetFundAllocationReport", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetCollateralBenefitReport with the request, token and transaction id in
            /// contract order.
            /// </summary>
            public System.IAsyncResult BeginGetCollateralBenefitReport(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("GetCollateralBenefitReport", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetCollateralBenefitReport(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetCollateralBenefitReport", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetCollateralBlockLogic with the usual request, token and transaction id
            /// layout.
            /// </summary>
            public System.IAsyncResult BeginGetCollateralBlockLogic(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("GetCollateralBlockLogic", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetCollateralBlockLogic(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetCollateralBlockLogic", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts ModifyCollateralQty with the request, token and transaction id in contract
            /// order.
            /// </summary>
            public System.IAsyncResult BeginModifyCollateralQty(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("ModifyCollateralQty", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndModifyCollateralQty(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("ModifyCollateralQty", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetCreditForSaleReport with the same three positional strings.
            /// </summary>
            public System.IAsyncResult BeginGetCreditForSaleReport(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("GetCreditForSaleReport", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetCreditForSaleReport(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetCreditForSaleReport", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetMarginReportData; the array size of 3 must match the number of contract
            /// parameters.
            /// </summary>
            public System.IAsyncResult BeginGetMarginReportData(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("GetMarginReportData", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetMarginReportData(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetMarginReportData", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetCombinedDepth with the request, token and transaction id at indexes 0 to
            /// 2.
            /// </summary>
            public System.IAsyncResult BeginGetCombinedDepth(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("GetCombinedDepth", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetCombinedDepth(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetCombinedDepth", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetConsolidatedNetPosition with the usual three positional strings.
            /// </summary>
            public System.IAsyncResult BeginGetConsolidatedNetPosition(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("GetConsolidatedNetPosition", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetConsolidatedNetPosition(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetConsolidatedNetPosition", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// This operation takes only two values, so the array has length 2, the transaction id
            /// moves to index 1, and no token is sent.
            /// </summary>
            public System.IAsyncResult BeginFetchMarginPlusParams(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = strRequest;
                _args[1] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("FetchMarginPlusParams", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndFetchMarginPlusParams(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("FetchMarginPlusParams", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The operation name string is used exactly as it is spelled and must equal the name
            /// declared in the contract for the call to be dispatched.
            /// </summary>
            public System.IAsyncResult BeginGetAccepetdNoticeStatus(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("GetAccepetdNoticeStatus", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetAccepetdNoticeStatus(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetAccepetdNoticeStatus", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts SaveNoticeStatusDetails with the request, token and transaction id at indexes
            /// 0 to 2. The caller keeps the returned IAsyncResult to finish the call.
            /// </summary>
            public System.IAsyncResult BeginSaveNoticeStatusDetails(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("SaveNoticeStatusDetails", _args, callback, asyncState);
                return _result;
            }
        }
    }
}
