namespace IxtaVel.Trading.TradingWCF {
    using System;
    
    
    public partial class TradingWCFClient : System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>, IxtaVel.Trading.TradingWCF.TradingWCF {
        
        /// <summary>
        /// Event-based entry point for SaveCondition. The three delegates are built on the first
        /// call and kept in fields, so later calls reuse them. If two threads race past a null
        /// check, each builds a delegate over the same method, so either result works. ClientBase
        /// posts the completion through the SynchronizationContext current at the time of this
        /// call, so handlers attached on a UI thread run on that thread.
        /// </summary>
        public void SaveConditionAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginSaveConditionDelegate == null)) {
                this.onBeginSaveConditionDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.BeginOperationDelegate(this.OnBeginSaveCondition);
            }
            if ((this.onEndSaveConditionDelegate == null)) {
                this.onEndSaveConditionDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.EndOperationDelegate(this.OnEndSaveCondition);
            }
            if ((this.onSaveConditionCompletedDelegate == null)) {
                this.onSaveConditionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveConditionCompleted);
            }
            // The array order here must match the indexes read back in OnBeginSaveCondition. All
            // three values are strings, so a swapped order still compiles and sends the token as
            // the request.
            base.InvokeAsync(this.onBeginSaveConditionDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndSaveConditionDelegate, this.onSaveConditionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This is an explicit interface implementation, reachable only through the TradingWCF
        /// interface type, which is why the OnBegin helpers cast this before calling it.
        /// EditorBrowsable Advanced keeps it out of default IntelliSense listings in favour of the
        /// Async/Completed pair.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginGetTargetPropertiesDetails(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            // base.Channel creates the channel on first access. This call only starts the request
            // and returns. The response comes from EndGetTargetPropertiesDetails, called with the
            // IAsyncResult returned here.
            return base.Channel.BeginGetTargetPropertiesDetails(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult from the matching Begin call. A service fault or
        /// communication failure surfaces here as an exception rather than as a return value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndGetTargetPropertiesDetails(System.IAsyncResult result) {
            return base.Channel.EndGetTargetPropertiesDetails(result);
        }
        
        /// <summary>
        /// Unpacks the array built in GetTargetPropertiesDetailsAsync: index 0 is the request, 1
        /// the token, 2 the transaction id. An array shorter than three throws
        /// IndexOutOfRangeException.
        /// </summary>
        private System.IAsyncResult OnBeginGetTargetPropertiesDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            // The cast is required because the Begin method is implemented explicitly and is not
            // visible on this class directly.
            return ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).BeginGetTargetPropertiesDetails(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// InvokeAsync expects results as an object array, so the single response is wrapped and
        /// later reaches the handler as e.Results. An exception thrown by End is caught by
        /// InvokeAsync and reported as e.Error instead of propagating to the caller.
        /// </summary>
        private object[] OnEndGetTargetPropertiesDetails(System.IAsyncResult result) {
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).EndGetTargetPropertiesDetails(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs once per call on the captured context. With no subscriber, the response and any
        /// error are dropped without notice.
        /// </summary>
        private void OnGetTargetPropertiesDetailsCompleted(object state) {
            if ((this.GetTargetPropertiesDetailsCompleted != null)) {
                // ClientBase always passes its InvokeAsyncCompletedEventArgs as state, so this
                // cast holds for every call made through InvokeAsync.
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                // Error, Cancelled and UserState are copied through unchanged. The userState given
                // to the Async call comes back here, letting a caller tell overlapping calls
                // apart.
                this.GetTargetPropertiesDetailsCompleted(this, new IxtaVel.Trading.TradingWCF.GetTargetPropertiesDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState, so the completed handler cannot tell
        /// this call from others made the same way.
        /// </summary>
        public void GetTargetPropertiesDetailsAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetTargetPropertiesDetailsAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Same lazy delegate setup as SaveConditionAsync. The fields are per client instance, so
        /// each TradingWCFClient builds its own set once.
        /// </summary>
        public void GetTargetPropertiesDetailsAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetTargetPropertiesDetailsDelegate == null)) {
                this.onBeginGetTargetPropertiesDetailsDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.BeginOperationDelegate(this.OnBeginGetTargetPropertiesDetails);
            }
            if ((this.onEndGetTargetPropertiesDetailsDelegate == null)) {
                this.onEndGetTargetPropertiesDetailsDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.EndOperationDelegate(this.OnEndGetTargetPropertiesDetails);
            }
            if ((this.onGetTargetPropertiesDetailsCompletedDelegate == null)) {
                this.onGetTargetPropertiesDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTargetPropertiesDetailsCompleted);
            }
            // Order must stay request, token, transaction id to match
            // OnBeginGetTargetPropertiesDetails.
            base.InvokeAsync(this.onBeginGetTargetPropertiesDetailsDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetTargetPropertiesDetailsDelegate, this.onGetTargetPropertiesDetailsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Routes straight to the channel. The request, token and transaction id go out as given,
        /// with no checks on this side.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginGetAlertConditions(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAlertConditions(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Throws here on a fault. When reached through GetAlertConditionsAsync, the exception
        /// becomes e.Error in the completed handler.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndGetAlertConditions(System.IAsyncResult result) {
            return base.Channel.EndGetAlertConditions(result);
        }
        
        /// <summary>
        /// Index 0 is the request, 1 the token, 2 the transaction id, matching the array built in
        /// GetAlertConditionsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetAlertConditions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).BeginGetAlertConditions(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// The one-element array becomes e.Results for GetAlertConditionsCompleted.
        /// </summary>
        private object[] OnEndGetAlertConditions(System.IAsyncResult result) {
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).EndGetAlertConditions(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Without a subscriber the outcome, including any error, is discarded.
        /// </summary>
        private void OnGetAlertConditionsCompleted(object state) {
            if ((this.GetAlertConditionsCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAlertConditionsCompleted(this, new IxtaVel.Trading.TradingWCF.GetAlertConditionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState.
        /// </summary>
        public void GetAlertConditionsAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetAlertConditionsAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Delegates are created once per client and reused on every later call.
        /// </summary>
        public void GetAlertConditionsAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetAlertConditionsDelegate == null)) {
                this.onBeginGetAlertConditionsDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.BeginOperationDelegate(this.OnBeginGetAlertConditions);
            }
            if ((this.onEndGetAlertConditionsDelegate == null)) {
                this.onEndGetAlertConditionsDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.EndOperationDelegate(this.OnEndGetAlertConditions);
            }
            if ((this.onGetAlertConditionsCompletedDelegate == null)) {
                this.onGetAlertConditionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAlertConditionsCompleted);
            }
            // Keep this order in step with the indexes read in OnBeginGetAlertConditions.
            base.InvokeAsync(this.onBeginGetAlertConditionsDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetAlertConditionsDelegate, this.onGetAlertConditionsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begin half of GetBhavCopyData. It returns as soon as the request is started, and the
        /// response is read by EndGetBhavCopyData.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginGetBhavCopyData(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetBhavCopyData(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Must be given the IAsyncResult from BeginGetBhavCopyData. Faults are thrown from here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndGetBhavCopyData(System.IAsyncResult result) {
            return base.Channel.EndGetBhavCopyData(result);
        }
        
        /// <summary>
        /// Reads the three strings in the order GetBhavCopyDataAsync packed them.
        /// </summary>
        private System.IAsyncResult OnBeginGetBhavCopyData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).BeginGetBhavCopyData(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Exceptions from End are caught by InvokeAsync and passed on as e.Error.
        /// </summary>
        private object[] OnEndGetBhavCopyData(System.IAsyncResult result) {
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).EndGetBhavCopyData(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raised on the context captured when GetBhavCopyDataAsync was called. Nothing happens if
        /// no handler is attached.
        /// </summary>
        private void OnGetBhavCopyDataCompleted(object state) {
            if ((this.GetBhavCopyDataCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetBhavCopyDataCompleted(this, new IxtaVel.Trading.TradingWCF.GetBhavCopyDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState.
        /// </summary>
        public void GetBhavCopyDataAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetBhavCopyDataAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        public void GetBhavCopyDataAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetBhavCopyDataDelegate == null)) {
                this.onBeginGetBhavCopyDataDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.BeginOperationDelegate(this.OnBeginGetBhavCopyData);
            }
            if ((this.onEndGetBhavCopyDataDelegate == null)) {
                this.onEndGetBhavCopyDataDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.EndOperationDelegate(this.OnEndGetBhavCopyData);
            }
            if ((this.onGetBhavCopyDataCompletedDelegate == null)) {
                this.onGetBhavCopyDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetBhavCopyDataCompleted);
            }
            // Array order must match OnBeginGetBhavCopyData.
            base.InvokeAsync(this.onBeginGetBhavCopyDataDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetBhavCopyDataDelegate, this.onGetBhavCopyDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begin half of RetrieveIndexInfoDetails, forwarded unchanged to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginRetrieveIndexInfoDetails(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveIndexInfoDetails(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Faults from the service are thrown from this call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndRetrieveIndexInfoDetails(System.IAsyncResult result) {
            return base.Channel.EndRetrieveIndexInfoDetails(result);
        }
        
        /// <summary>
        /// Index order is request, token, transaction id, as packed in
        /// RetrieveIndexInfoDetailsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginRetrieveIndexInfoDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).BeginRetrieveIndexInfoDetails(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// The single response is wrapped for InvokeAsync and reaches the handler as e.Results.
        /// </summary>
        private object[] OnEndRetrieveIndexInfoDetails(System.IAsyncResult result) {
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).EndRetrieveIndexInfoDetails(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// A call whose completion finds no subscriber loses both its result and any error.
        /// </summary>
        private void OnRetrieveIndexInfoDetailsCompleted(object state) {
            if ((this.RetrieveIndexInfoDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.RetrieveIndexInfoDetailsCompleted(this, new IxtaVel.Trading.TradingWCF.RetrieveIndexInfoDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RetrieveIndexInfoDetailsAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.RetrieveIndexInfoDetailsAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Delegates are cached per client instance after the first call.
        /// </summary>
        public void RetrieveIndexInfoDetailsAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginRetrieveIndexInfoDetailsDelegate == null)) {
                this.onBeginRetrieveIndexInfoDetailsDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.BeginOperationDelegate(this.OnBeginRetrieveIndexInfoDetails);
            }
            if ((this.onEndRetrieveIndexInfoDetailsDelegate == null)) {
                this.onEndRetrieveIndexInfoDetailsDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.EndOperationDelegate(this.OnEndRetrieveIndexInfoDetails);
            }
            if ((this.onRetrieveIndexInfoDetailsCompletedDelegate == null)) {
                this.onRetrieveIndexInfoDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRetrieveIndexInfoDetailsCompleted);
            }
            // Keep in step with the indexes read in OnBeginRetrieveIndexInfoDetails.
            base.InvokeAsync(this.onBeginRetrieveIndexInfoDetailsDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndRetrieveIndexInfoDetailsDelegate, this.onRetrieveIndexInfoDetailsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begin half of RetrieveMoreAndGlobalIndexInfoDetails. Pair it with the End call that
        /// takes the returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginRetrieveMoreAndGlobalIndexInfoDetails(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveMoreAndGlobalIndexInfoDetails(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndRetrieveMoreAndGlobalIndexInfoDetails(System.IAsyncResult result) {
            return base.Channel.EndRetrieveMoreAndGlobalIndexInfoDetails(result);
        }
        
        /// <summary>
        /// Reads the array packed in RetrieveMoreAndGlobalIndexInfoDetailsAsync. Both must use the
        /// same three positions.
        /// </summary>
        private System.IAsyncResult OnBeginRetrieveMoreAndGlobalIndexInfoDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).BeginRetrieveMoreAndGlobalIndexInfoDetails(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        private object[] OnEndRetrieveMoreAndGlobalIndexInfoDetails(System.IAsyncResult result) {
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).EndRetrieveMoreAndGlobalIndexInfoDetails(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// No subscriber means the outcome is dropped.
        /// </summary>
        private void OnRetrieveMoreAndGlobalIndexInfoDetailsCompleted(object state) {
            if ((this.RetrieveMoreAndGlobalIndexInfoDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.RetrieveMoreAndGlobalIndexInfoDetailsCompleted(this, new IxtaVel.Trading.TradingWCF.RetrieveMoreAndGlobalIndexInfoDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RetrieveMoreAndGlobalIndexInfoDetailsAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.RetrieveMoreAndGlobalIndexInfoDetailsAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        public void RetrieveMoreAndGlobalIndexInfoDetailsAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginRetrieveMoreAndGlobalIndexInfoDetailsDelegate == null)) {
                this.onBeginRetrieveMoreAndGlobalIndexInfoDetailsDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.BeginOperationDelegate(this.OnBeginRetrieveMoreAndGlobalIndexInfoDetails);
            }
            if ((this.onEndRetrieveMoreAndGlobalIndexInfoDetailsDelegate == null)) {
                this.onEndRetrieveMoreAndGlobalIndexInfoDetailsDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.EndOperationDelegate(this.OnEndRetrieveMoreAndGlobalIndexInfoDetails);
            }
            if ((this.onRetrieveMoreAndGlobalIndexInfoDetailsCompletedDelegate == null)) {
                this.onRetrieveMoreAndGlobalIndexInfoDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRetrieveMoreAndGlobalIndexInfoDetailsCompleted);
            }
            // Order must match OnBeginRetrieveMoreAndGlobalIndexInfoDetails.
            base.InvokeAsync(this.onBeginRetrieveMoreAndGlobalIndexInfoDetailsDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndRetrieveMoreAndGlobalIndexInfoDetailsDelegate, this.onRetrieveMoreAndGlobalIndexInfoDetailsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begin half of SaveMoreAndGlobalIndexInfoDetails, forwarded unchanged to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginSaveMoreAndGlobalIndexInfoDetails(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveMoreAndGlobalIndexInfoDetails(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndSaveMoreAndGlobalIndexInfoDetails(System.IAsyncResult result) {
            return base.Channel.EndSaveMoreAndGlobalIndexInfoDetails(result);
        }
        
        /// <summary>
        /// Index order matches the array built in SaveMoreAndGlobalIndexInfoDetailsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSaveMoreAndGlobalIndexInfoDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).BeginSaveMoreAndGlobalIndexInfoDetails(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// An exception from End becomes e.Error rather than escaping to the caller.
        /// </summary>
        private object[] OnEndSaveMoreAndGlobalIndexInfoDetails(System.IAsyncResult result) {
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).EndSaveMoreAndGlobalIndexInfoDetails(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Without a subscriber, the caller gets no signal of whether the save succeeded.
        /// </summary>
        private void OnSaveMoreAndGlobalIndexInfoDetailsCompleted(object state) {
            if ((this.SaveMoreAndGlobalIndexInfoDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveMoreAndGlobalIndexInfoDetailsCompleted(this, new IxtaVel.Trading.TradingWCF.SaveMoreAndGlobalIndexInfoDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveMoreAndGlobalIndexInfoDetailsAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.SaveMoreAndGlobalIndexInfoDetailsAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        public void SaveMoreAndGlobalIndexInfoDetailsAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginSaveMoreAndGlobalIndexInfoDetailsDelegate == null)) {
                this.onBeginSaveMoreAndGlobalIndexInfoDetailsDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.BeginOperationDelegate(this.OnBeginSaveMoreAndGlobalIndexInfoDetails);
            }
            if ((this.onEndSaveMoreAndGlobalIndexInfoDetailsDelegate == null)) {
                this.onEndSaveMoreAndGlobalIndexInfoDetailsDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.EndOperationDelegate(this.OnEndSaveMoreAndGlobalIndexInfoDetails);
            }
            if ((this.onSaveMoreAndGlobalIndexInfoDetailsCompletedDelegate == null)) {
                this.onSaveMoreAndGlobalIndexInfoDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveMoreAndGlobalIndexInfoDetailsCompleted);
            }
            // Array order must stay in step with OnBeginSaveMoreAndGlobalIndexInfoDetails.
            base.InvokeAsync(this.onBeginSaveMoreAndGlobalIndexInfoDetailsDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndSaveMoreAndGlobalIndexInfoDetailsDelegate, this.onSaveMoreAndGlobalIndexInfoDetailsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begin half of GetSecuirtyInfo. The operation name must stay as spelled here to match the
        /// TradingWCF interface member it implements.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginGetSecuirtyInfo(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSecuirtyInfo(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndGetSecuirtyInfo(System.IAsyncResult result) {
            return base.Channel.EndGetSecuirtyInfo(result);
        }
        
        /// <summary>
        /// Index order is request, token, transaction id, matching GetSecuirtyInfoAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetSecuirtyInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).BeginGetSecuirtyInfo(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        private object[] OnEndGetSecuirtyInfo(System.IAsyncResult result) {
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).EndGetSecuirtyInfo(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the captured context. Nothing is reported if no handler is attached.
        /// </summary>
        private void OnGetSecuirtyInfoCompleted(object state) {
            if ((this.GetSecuirtyInfoCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSecuirtyInfoCompleted(this, new IxtaVel.Trading.TradingWCF.GetSecuirtyInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSecuirtyInfoAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetSecuirtyInfoAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        public void GetSecuirtyInfoAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetSecuirtyInfoDelegate == null)) {
                this.onBeginGetSecuirtyInfoDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.BeginOperationDelegate(this.OnBeginGetSecuirtyInfo);
            }
            if ((this.onEndGetSecuirtyInfoDelegate == null)) {
                this.onEndGetSecuirtyInfoDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.EndOperationDelegate(this.OnEndGetSecuirtyInfo);
            }
            if ((this.onGetSecuirtyInfoCompletedDelegate == null)) {
                this.onGetSecuirtyInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSecuirtyInfoCompleted);
            }
            // Keep this order in step with OnBeginGetSecuirtyInfo.
            base.InvokeAsync(this.onBeginGetSecuirtyInfoDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetSecuirtyInfoDelegate, this.onGetSecuirtyInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begin half of GetContractInfo. The result is read by EndGetContractInfo with the
        /// returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginGetContractInfo(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetContractInfo(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndGetContractInfo(System.IAsyncResult result) {
            return base.Channel.EndGetContractInfo(result);
        }
        
        /// <summary>
        /// Reads the three strings in the order GetContractInfoAsync packed them.
        /// </summary>
        private System.IAsyncResult OnBeginGetContractInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).BeginGetContractInfo(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        private object[] OnEndGetContractInfo(System.IAsyncResult result) {
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).EndGetContractInfo(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// The outcome is lost when no handler is attached.
        /// </summary>
        private void OnGetContractInfoCompleted(object state) {
            if ((this.GetContractInfoCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetContractInfoCompleted(this, new IxtaVel.Trading.TradingWCF.GetContractInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetContractInfoAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetContractInfoAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        public void GetContractInfoAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetContractInfoDelegate == null)) {
                this.onBeginGetContractInfoDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.BeginOperationDelegate(this.OnBeginGetContractInfo);
            }
            if ((this.onEndGetContractInfoDelegate == null)) {
                this.onEndGetContractInfoDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.EndOperationDelegate(this.OnEndGetContractInfo);
            }
            if ((this.onGetContractInfoCompletedDelegate == null)) {
                this.onGetContractInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetContractInfoCompleted);
            }
            // Order must match OnBeginGetContractInfo.
            base.InvokeAsync(this.onBeginGetContractInfoDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetContractInfoDelegate, this.onGetContractInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begin half of GetBrokerMessages, forwarded unchanged to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginGetBrokerMessages(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetBrokerMessages(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndGetBrokerMessages(System.IAsyncResult result) {
            return base.Channel.EndGetBrokerMessages(result);
        }
        
        /// <summary>
        /// Index order matches GetBrokerMessagesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetBrokerMessages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).BeginGetBrokerMessages(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        private object[] OnEndGetBrokerMessages(System.IAsyncResult result) {
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).EndGetBrokerMessages(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Without a subscriber, the messages and any error are discarded.
        /// </summary>
        private void OnGetBrokerMessagesCompleted(object state) {
            if ((this.GetBrokerMessagesCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetBrokerMessagesCompleted(this, new IxtaVel.Trading.TradingWCF.GetBrokerMessagesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetBrokerMessagesAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetBrokerMessagesAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        public void GetBrokerMessagesAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetBrokerMessagesDelegate == null)) {
                this.onBeginGetBrokerMessagesDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.BeginOperationDelegate(this.OnBeginGetBrokerMessages);
            }
            if ((this.onEndGetBrokerMessagesDelegate == null)) {
                this.onEndGetBrokerMessagesDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.EndOperationDelegate(this.OnEndGetBrokerMessages);
            }
            if ((this.onGetBrokerMessagesCompletedDelegate == null)) {
                this.onGetBrokerMessagesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetBrokerMessagesCompleted);
            }
            // Keep in step with the indexes read in OnBeginGetBrokerMessages.
            base.InvokeAsync(this.onBeginGetBrokerMessagesDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetBrokerMessagesDelegate, this.onGetBrokerMessagesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begin half of GetExchangeMessages. Like the others, it only starts the request, and the
        /// response must be collected with the matching End call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginGetExchangeMessages(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetExchangeMessages(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
    }
}
