/*
 * Exposes the alert, scanner and condition operations of the TradingWCF service in two client-side
 * forms: Begin/End pairs that hand the call straight to the WCF channel, and event-based XAsync
 * methods that raise an XCompleted event when the reply arrives. An XAsync call creates its three
 * delegates on first use and packs its arguments into an object array in a fixed order. It then
 * hands both to ClientBase.InvokeAsync, which calls OnBeginX to unpack the array and start the
 * channel call. When the reply arrives, OnEndX finishes the call and wraps the WebGenericResponse
 * in a one-element array, and OnXCompleted is posted through the captured synchronization context
 * to raise the event. The cached delegate fields are the only state these methods share, and each
 * unpack must read the same positions that its XAsync method packs.
 */
namespace IxtaVel.Trading.TradingWCF {
    using System.ServiceModel;
    
    
    public partial class TradingWCFClient : System.ServiceModel.ClientBase<TradingWCF>, TradingWCF {
        
        /// <summary>
        /// Explicit interface member, so callers reach it only through a TradingWCF reference, as
        /// the OnBegin helpers below do with their cast; the attribute hides it from default
        /// IntelliSense lists. The returned IAsyncResult is the handle that
        /// EndGetAlertDataForSpecificScrip must later receive.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetAlertDataForSpecificScrip(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            // base.Channel is the typed proxy that ClientBase creates for the TradingWCF contract;
            // the arguments go to it unchanged, in the contract's order.
            return base.Channel.BeginGetAlertDataForSpecificScrip(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Takes the IAsyncResult from the matching Begin call and waits for the reply if it has
        /// not arrived; a fault or communication error from the call surfaces here as an exception,
        /// not as a return value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetAlertDataForSpecificScrip(System.IAsyncResult result) {
            // The WebGenericResponse comes back as the channel produced it, with no checks or
            // conversion at this level.
            return base.Channel.EndGetAlertDataForSpecificScrip(result);
        }
        
        /// <summary>
        /// Same three-string request shape as the alert-data call; only the contract operation
        /// differs, so the end-call pairing rule applies unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginDeleteAlert(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteAlert(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Pass only the IAsyncResult from BeginDeleteAlert; a handle from another operation's
        /// Begin call does not belong to this operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndDeleteAlert(System.IAsyncResult result) {
            return base.Channel.EndDeleteAlert(result);
        }
        
        /// <summary>
        /// Unlike the single delete, this takes a fourth string, strParams, placed before the
        /// callback; the order must match the TradingWCF contract signature exactly.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginDeleteAlerts(string strRequest, string strOCToken, string strOCTransactionId, string strParams, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteAlerts(strRequest, strOCToken, strOCTransactionId, strParams, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the bulk delete started by BeginDeleteAlerts and yields its WebGenericResponse, or
        /// throws what the call raised.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndDeleteAlerts(System.IAsyncResult result) {
            return base.Channel.EndDeleteAlerts(result);
        }
        
        /// <summary>
        /// Fetches the alerts log with the common request, token and transaction-id strings and no
        /// extra parameters.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetAlertsLog(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAlertsLog(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BeginGetAlertsLog; the response payload is whatever the service placed in
        /// WebGenericResponse.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetAlertsLog(System.IAsyncResult result) {
            return base.Channel.EndGetAlertsLog(result);
        }
        
        /// <summary>
        /// Widest signature here: besides the three common strings it carries strConditions,
        /// strTokens and a string-to-string dictionary, all serialized by the channel into the
        /// request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginStartEventScanner(string strRequest, string strOCToken, string strOCTransactionId, string strConditions, string strTokens, System.Collections.Generic.Dictionary<string, string> queryStampIds, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStartEventScanner(strRequest, strOCToken, strOCTransactionId, strConditions, strTokens, queryStampIds, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the scanner start and returns its response; errors raised during the call are
        /// rethrown at this point.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndStartEventScanner(System.IAsyncResult result) {
            return base.Channel.EndStartEventScanner(result);
        }
        
        /// <summary>
        /// Same argument list as BeginStartEventScanner, including the queryStampIds dictionary,
        /// but bound to the filter-watch operation of the contract.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginStartFilterWatch(string strRequest, string strOCToken, string strOCTransactionId, string strConditions, string strTokens, System.Collections.Generic.Dictionary<string, string> queryStampIds, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStartFilterWatch(strRequest, strOCToken, strOCTransactionId, strConditions, strTokens, queryStampIds, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BeginStartFilterWatch; the IAsyncResult must be the one that call returned.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndStartFilterWatch(System.IAsyncResult result) {
            return base.Channel.EndStartFilterWatch(result);
        }
        
        /// <summary>
        /// Requests the conditions list using only the three common strings.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetConditionsList(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetConditionsList(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the conditions-list response or rethrows the call's failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetConditionsList(System.IAsyncResult result) {
            return base.Channel.EndGetConditionsList(result);
        }
        
        /// <summary>
        /// Three-string request for deleting a filter-watch condition.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginDeleteFilterWatchCondition(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteFilterWatchCondition(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BeginDeleteFilterWatchCondition with its matching IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndDeleteFilterWatchCondition(System.IAsyncResult result) {
            return base.Channel.EndDeleteFilterWatchCondition(result);
        }
        
        /// <summary>
        /// Three-string request for the properties details.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetAllPropertiesDetails(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllPropertiesDetails(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the properties-details response from the matching Begin call's handle.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetAllPropertiesDetails(System.IAsyncResult result) {
            return base.Channel.EndGetAllPropertiesDetails(result);
        }
        
        /// <summary>
        /// Three-string request that saves a condition.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginSaveCondition(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveCondition(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BeginSaveCondition; as with the others, a failure appears here as an
        /// exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndSaveCondition(System.IAsyncResult result) {
            return base.Channel.EndSaveCondition(result);
        }
        
        /// <summary>
        /// InvokeAsync calls this with the array built in GetAlertDataForSpecificScripAsync, plus
        /// its own callback and state, which must be passed on so that it learns when the call
        /// ends.
        /// </summary>
        private System.IAsyncResult OnBeginGetAlertDataForSpecificScrip(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Positions 0 to 2 match the order in which GetAlertDataForSpecificScripAsync packs
            // the array; a null element stays null, while a non-string would throw
            // InvalidCastException here.
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            // The cast reaches the explicit interface Begin method, which is not visible through
            // the class type.
            return ((TradingWCF)(this)).BeginGetAlertDataForSpecificScrip(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Runs once the channel call is done; ending it yields one WebGenericResponse, and any
        /// exception thrown here becomes the completion's Error.
        /// </summary>
        private object[] OnEndGetAlertDataForSpecificScrip(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetAlertDataForSpecificScrip(result);
            // ClientBase expects results as an object array; this operation has exactly one
            // result, so it sits at index 0 of the Results seen by the completion handler.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs through the SendOrPostCallback after InvokeAsync posts completion, so handlers run
        /// on the context that was current when the async call began.
        /// </summary>
        private void OnGetAlertDataForSpecificScripCompleted(object state) {
            // With no subscriber the completion is dropped, including any error, and nothing else
            // reports the outcome.
            if ((this.GetAlertDataForSpecificScripCompleted != null)) {
                // The state object is always the InvokeAsyncCompletedEventArgs built by ClientBase
                // for this call.
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and the caller's userState are copied into the
                // operation-specific args type that subscribers receive.
                this.GetAlertDataForSpecificScripCompleted(this, new GetAlertDataForSpecificScripCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload with no user state; concurrent calls then share a null token, so a
        /// handler cannot tell them apart.
        /// </summary>
        public void GetAlertDataForSpecificScripAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetAlertDataForSpecificScripAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Each delegate is created on the first call and kept in a field, so later calls reuse the
        /// same instances instead of allocating new ones.
        /// </summary>
        public void GetAlertDataForSpecificScripAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetAlertDataForSpecificScripDelegate == null)) {
                this.onBeginGetAlertDataForSpecificScripDelegate = new System.ServiceModel.ClientBase<TradingWCF>.BeginOperationDelegate(this.OnBeginGetAlertDataForSpecificScrip);
            }
            if ((this.onEndGetAlertDataForSpecificScripDelegate == null)) {
                this.onEndGetAlertDataForSpecificScripDelegate = new System.ServiceModel.ClientBase<TradingWCF>.EndOperationDelegate(this.OnEndGetAlertDataForSpecificScrip);
            }
            if ((this.onGetAlertDataForSpecificScripCompletedDelegate == null)) {
                this.onGetAlertDataForSpecificScripCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAlertDataForSpecificScripCompleted);
            }
            // The three strings are packed in the order OnBeginGetAlertDataForSpecificScrip reads
            // them back; userState is returned in the completion args.
            base.InvokeAsync(this.onBeginGetAlertDataForSpecificScripDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetAlertDataForSpecificScripDelegate, this.onGetAlertDataForSpecificScripCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Unpacks the DeleteAlertAsync array; the indices must stay in step with that method's
        /// packing order.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteAlert(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            // Starts the delete through the contract's explicit Begin method.
            return ((TradingWCF)(this)).BeginDeleteAlert(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single delete response so ClientBase can report it as Results[0].
        /// </summary>
        private object[] OnEndDeleteAlert(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndDeleteAlert(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises DeleteAlertCompleted only when a handler is attached; otherwise the outcome is
        /// discarded.
        /// </summary>
        private void OnDeleteAlertCompleted(object state) {
            if ((this.DeleteAlertCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                // DeleteAlertCompletedEventArgs receives the same four values as the other
                // operations' args types.
                this.DeleteAlertCompleted(this, new DeleteAlertCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState to the overload that starts the call.
        /// </summary>
        public void DeleteAlertAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.DeleteAlertAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Lazily creates this operation's begin, end and completion delegates, then starts the
        /// call.
        /// </summary>
        public void DeleteAlertAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginDeleteAlertDelegate == null)) {
                this.onBeginDeleteAlertDelegate = new System.ServiceModel.ClientBase<TradingWCF>.BeginOperationDelegate(this.OnBeginDeleteAlert);
            }
            if ((this.onEndDeleteAlertDelegate == null)) {
                this.onEndDeleteAlertDelegate = new System.ServiceModel.ClientBase<TradingWCF>.EndOperationDelegate(this.OnEndDeleteAlert);
            }
            if ((this.onDeleteAlertCompletedDelegate == null)) {
                this.onDeleteAlertCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteAlertCompleted);
            }
            // Order matches OnBeginDeleteAlert: request at 0, token at 1, transaction id at 2.
            base.InvokeAsync(this.onBeginDeleteAlertDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndDeleteAlertDelegate, this.onDeleteAlertCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Four-slot array: strParams at index 3, after the three common strings.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteAlerts(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            // Reading index 3 relies on DeleteAlertsAsync always packing four elements; a shorter
            // array would throw IndexOutOfRangeException.
            string strParams = ((string)(inValues[3]));
            return ((TradingWCF)(this)).BeginDeleteAlerts(strRequest, strOCToken, strOCTransactionId, strParams, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the bulk delete and puts its response in slot 0.
        /// </summary>
        private object[] OnEndDeleteAlerts(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndDeleteAlerts(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posts the bulk-delete outcome to DeleteAlertsCompleted subscribers, if any.
        /// </summary>
        private void OnDeleteAlertsCompleted(object state) {
            if ((this.DeleteAlertsCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteAlertsCompleted(this, new DeleteAlertsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// No-state overload that passes strParams through unchanged.
        /// </summary>
        public void DeleteAlertsAsync(string strRequest, string strOCToken, string strOCTransactionId, string strParams) {
            this.DeleteAlertsAsync(strRequest, strOCToken, strOCTransactionId, strParams, null);
        }
        
        /// <summary>
        /// Same lazy delegate setup as the other operations, with fields specific to the bulk
        /// delete.
        /// </summary>
        public void DeleteAlertsAsync(string strRequest, string strOCToken, string strOCTransactionId, string strParams, object userState) {
            if ((this.onBeginDeleteAlertsDelegate == null)) {
                this.onBeginDeleteAlertsDelegate = new System.ServiceModel.ClientBase<TradingWCF>.BeginOperationDelegate(this.OnBeginDeleteAlerts);
            }
            if ((this.onEndDeleteAlertsDelegate == null)) {
                this.onEndDeleteAlertsDelegate = new System.ServiceModel.ClientBase<TradingWCF>.EndOperationDelegate(this.OnEndDeleteAlerts);
            }
            if ((this.onDeleteAlertsCompletedDelegate == null)) {
                this.onDeleteAlertsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteAlertsCompleted);
            }
            // strParams goes last in the array so that OnBeginDeleteAlerts finds it at index 3.
            base.InvokeAsync(this.onBeginDeleteAlertsDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId,
                        strParams}, this.onEndDeleteAlertsDelegate, this.onDeleteAlertsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Unpacks the three common strings for the alerts-log call.
        /// </summary>
        private System.IAsyncResult OnBeginGetAlertsLog(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetAlertsLog(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the log response for the completion event.
        /// </summary>
        private object[] OnEndGetAlertsLog(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetAlertsLog(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetAlertsLogCompleted with the log response or the error from the call.
        /// </summary>
        private void OnGetAlertsLogCompleted(object state) {
            if ((this.GetAlertsLogCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAlertsLogCompleted(this, new GetAlertsLogCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the log fetch with a null userState.
        /// </summary>
        public void GetAlertsLogAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetAlertsLogAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Reuses cached delegates after the first call on this client instance.
        /// </summary>
        public void GetAlertsLogAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetAlertsLogDelegate == null)) {
                this.onBeginGetAlertsLogDelegate = new System.ServiceModel.ClientBase<TradingWCF>.BeginOperationDelegate(this.OnBeginGetAlertsLog);
            }
            if ((this.onEndGetAlertsLogDelegate == null)) {
                this.onEndGetAlertsLogDelegate = new System.ServiceModel.ClientBase<TradingWCF>.EndOperationDelegate(this.OnEndGetAlertsLog);
            }
            if ((this.onGetAlertsLogCompletedDelegate == null)) {
                this.onGetAlertsLogCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAlertsLogCompleted);
            }
            // Packs the arguments in the order OnBeginGetAlertsLog reads them.
            base.InvokeAsync(this.onBeginGetAlertsLogDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetAlertsLogDelegate, this.onGetAlertsLogCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Six-slot array: strings at 0 to 4, the queryStampIds dictionary at 5.
        /// </summary>
        private System.IAsyncResult OnBeginStartEventScanner(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            string strConditions = ((string)(inValues[3]));
            string strTokens = ((string)(inValues[4]));
            // The dictionary is cast back by reference; the array holds the caller's instance, and
            // the channel serializes it as it is when it builds the request.
            System.Collections.Generic.Dictionary<string, string> queryStampIds = ((System.Collections.Generic.Dictionary<string, string>)(inValues[5]));
            // All six values plus the callback and state go to the explicit Begin method in
            // contract order.
            return ((TradingWCF)(this)).BeginStartEventScanner(strRequest, strOCToken, strOCTransactionId, strConditions, strTokens, queryStampIds, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the scanner call and yields a one-element result array.
        /// </summary>
        private object[] OnEndStartEventScanner(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndStartEventScanner(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises StartEventScannerCompleted on the captured context when a handler is attached.
        /// </summary>
        private void OnStartEventScannerCompleted(object state) {
            if ((this.StartEventScannerCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.StartEventScannerCompleted(this, new StartEventScannerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// No-state overload of the scanner start; the dictionary is passed through as given.
        /// </summary>
        public void StartEventScannerAsync(string strRequest, string strOCToken, string strOCTransactionId, string strConditions, string strTokens, System.Collections.Generic.Dictionary<string, string> queryStampIds) {
            this.StartEventScannerAsync(strRequest, strOCToken, strOCTransactionId, strConditions, strTokens, queryStampIds, null);
        }
        
        /// <summary>
        /// Builds this operation's delegates on first use and keeps them in fields.
        /// </summary>
        public void StartEventScannerAsync(string strRequest, string strOCToken, string strOCTransactionId, string strConditions, string strTokens, System.Collections.Generic.Dictionary<string, string> queryStampIds, object userState) {
            if ((this.onBeginStartEventScannerDelegate == null)) {
                this.onBeginStartEventScannerDelegate = new System.ServiceModel.ClientBase<TradingWCF>.BeginOperationDelegate(this.OnBeginStartEventScanner);
            }
            if ((this.onEndStartEventScannerDelegate == null)) {
                this.onEndStartEventScannerDelegate = new System.ServiceModel.ClientBase<TradingWCF>.EndOperationDelegate(this.OnEndStartEventScanner);
            }
            if ((this.onStartEventScannerCompletedDelegate == null)) {
                this.onStartEventScannerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStartEventScannerCompleted);
            }
            // Slot order here (request, token, transaction id, conditions, tokens, stamp ids) is
            // the contract that OnBeginStartEventScanner unpacks; reordering either side would
            // pass values to the wrong parameters, or fail the dictionary cast at index 5.
            base.InvokeAsync(this.onBeginStartEventScannerDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId,
                        strConditions,
                        strTokens,
                        queryStampIds}, this.onEndStartEventScannerDelegate, this.onStartEventScannerCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same six-slot layout as the scanner start, used for the filter-watch operation.
        /// </summary>
        private System.IAsyncResult OnBeginStartFilterWatch(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            string strConditions = ((string)(inValues[3]));
            string strTokens = ((string)(inValues[4]));
            // Index 5 must hold a Dictionary<string, string> or null; any other type throws
            // InvalidCastException here.
            System.Collections.Generic.Dictionary<string, string> queryStampIds = ((System.Collections.Generic.Dictionary<string, string>)(inValues[5]));
            return ((TradingWCF)(this)).BeginStartFilterWatch(strRequest, strOCToken, strOCTransactionId, strConditions, strTokens, queryStampIds, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the filter-watch start and wraps its response.
        /// </summary>
        private object[] OnEndStartFilterWatch(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndStartFilterWatch(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Delivers the filter-watch outcome to StartFilterWatchCompleted subscribers.
        /// </summary>
        private void OnStartFilterWatchCompleted(object state) {
            if ((this.StartFilterWatchCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.StartFilterWatchCompleted(this, new StartFilterWatchCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState to the overload that starts the call.
        /// </summary>
        public void StartFilterWatchAsync(string strRequest, string strOCToken, string strOCTransactionId, string strConditions, string strTokens, System.Collections.Generic.Dictionary<string, string> queryStampIds) {
            this.StartFilterWatchAsync(strRequest, strOCToken, strOCTransactionId, strConditions, strTokens, queryStampIds, null);
        }
        
        /// <summary>
        /// Lazy creation of the filter-watch delegates, reused on later calls.
        /// </summary>
        public void StartFilterWatchAsync(string strRequest, string strOCToken, string strOCTransactionId, string strConditions, string strTokens, System.Collections.Generic.Dictionary<string, string> queryStampIds, object userState) {
            if ((this.onBeginStartFilterWatchDelegate == null)) {
                this.onBeginStartFilterWatchDelegate = new System.ServiceModel.ClientBase<TradingWCF>.BeginOperationDelegate(this.OnBeginStartFilterWatch);
            }
            if ((this.onEndStartFilterWatchDelegate == null)) {
                this.onEndStartFilterWatchDelegate = new System.ServiceModel.ClientBase<TradingWCF>.EndOperationDelegate(this.OnEndStartFilterWatch);
            }
            if ((this.onStartFilterWatchCompletedDelegate == null)) {
                this.onStartFilterWatchCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStartFilterWatchCompleted);
            }
            // Packs the six values in the order that OnBeginStartFilterWatch reads them.
            base.InvokeAsync(this.onBeginStartFilterWatchDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId,
                        strConditions,
                        strTokens,
                        queryStampIds}, this.onEndStartFilterWatchDelegate, this.onStartFilterWatchCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Unpacks the three common strings for the conditions-list call.
        /// </summary>
        private System.IAsyncResult OnBeginGetConditionsList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetConditionsList(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Places the conditions-list response at Results[0].
        /// </summary>
        private object[] OnEndGetConditionsList(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetConditionsList(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetConditionsListCompleted only when a handler is attached.
        /// </summary>
        private void OnGetConditionsListCompleted(object state) {
            if ((this.GetConditionsListCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetConditionsListCompleted(this, new GetConditionsListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the conditions-list fetch with no user state.
        /// </summary>
        public void GetConditionsListAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetConditionsListAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Creates the conditions-list delegates on first use.
        /// </summary>
        public void GetConditionsListAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetConditionsListDelegate == null)) {
                this.onBeginGetConditionsListDelegate = new System.ServiceModel.ClientBase<TradingWCF>.BeginOperationDelegate(this.OnBeginGetConditionsList);
            }
            if ((this.onEndGetConditionsListDelegate == null)) {
                this.onEndGetConditionsListDelegate = new System.ServiceModel.ClientBase<TradingWCF>.EndOperationDelegate(this.OnEndGetConditionsList);
            }
            if ((this.onGetConditionsListCompletedDelegate == null)) {
                this.onGetConditionsListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetConditionsListCompleted);
            }
            // Three strings, in the order OnBeginGetConditionsList expects.
            base.InvokeAsync(this.onBeginGetConditionsListDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetConditionsListDelegate, this.onGetConditionsListCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Unpacks the arguments for deleting a filter-watch condition.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteFilterWatchCondition(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginDeleteFilterWatchCondition(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the delete-condition response in a one-element array.
        /// </summary>
        private object[] OnEndDeleteFilterWatchCondition(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndDeleteFilterWatchCondition(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Reports the delete-condition outcome through DeleteFilterWatchConditionCompleted.
        /// </summary>
        private void OnDeleteFilterWatchConditionCompleted(object state) {
            if ((this.DeleteFilterWatchConditionCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteFilterWatchConditionCompleted(this, new DeleteFilterWatchConditionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload with a null userState.
        /// </summary>
        public void DeleteFilterWatchConditionAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.DeleteFilterWatchConditionAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Caches this operation's delegates in its own fields, separate from the other operations.
        /// </summary>
        public void DeleteFilterWatchConditionAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginDeleteFilterWatchConditionDelegate == null)) {
                this.onBeginDeleteFilterWatchConditionDelegate = new System.ServiceModel.ClientBase<TradingWCF>.BeginOperationDelegate(this.OnBeginDeleteFilterWatchCondition);
            }
            if ((this.onEndDeleteFilterWatchConditionDelegate == null)) {
                this.onEndDeleteFilterWatchConditionDelegate = new System.ServiceModel.ClientBase<TradingWCF>.EndOperationDelegate(this.OnEndDeleteFilterWatchCondition);
            }
            if ((this.onDeleteFilterWatchConditionCompletedDelegate == null)) {
                this.onDeleteFilterWatchConditionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteFilterWatchConditionCompleted);
            }
            // Order must match OnBeginDeleteFilterWatchCondition's indices 0 to 2.
            base.InvokeAsync(this.onBeginDeleteFilterWatchConditionDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndDeleteFilterWatchConditionDelegate, this.onDeleteFilterWatchConditionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Unpacks the arguments for the properties-details call.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllPropertiesDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetAllPropertiesDetails(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the properties-details response for the completion args.
        /// </summary>
        private object[] OnEndGetAllPropertiesDetails(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetAllPropertiesDetails(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetAllPropertiesDetailsCompleted when a subscriber exists.
        /// </summary>
        private void OnGetAllPropertiesDetailsCompleted(object state) {
            if ((this.GetAllPropertiesDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllPropertiesDetailsCompleted(this, new GetAllPropertiesDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the properties-details fetch without user state.
        /// </summary>
        public void GetAllPropertiesDetailsAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetAllPropertiesDetailsAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Lazily builds and reuses the properties-details delegates.
        /// </summary>
        public void GetAllPropertiesDetailsAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetAllPropertiesDetailsDelegate == null)) {
                this.onBeginGetAllPropertiesDetailsDelegate = new System.ServiceModel.ClientBase<TradingWCF>.BeginOperationDelegate(this.OnBeginGetAllPropertiesDetails);
            }
            if ((this.onEndGetAllPropertiesDetailsDelegate == null)) {
                this.onEndGetAllPropertiesDetailsDelegate = new System.ServiceModel.ClientBase<TradingWCF>.EndOperationDelegate(this.OnEndGetAllPropertiesDetails);
            }
            if ((this.onGetAllPropertiesDetailsCompletedDelegate == null)) {
                this.onGetAllPropertiesDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllPropertiesDetailsCompleted);
            }
            // Packs the three strings that OnBeginGetAllPropertiesDetails reads back.
            base.InvokeAsync(this.onBeginGetAllPropertiesDetailsDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetAllPropertiesDetailsDelegate, this.onGetAllPropertiesDetailsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Unpacks the three strings for saving a condition.
        /// </summary>
        private System.IAsyncResult OnBeginSaveCondition(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginSaveCondition(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the save response so it appears as Results[0].
        /// </summary>
        private object[] OnEndSaveCondition(System.IAsyncResult result) {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndSaveCondition(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises SaveConditionCompleted with the save outcome, or drops it when nobody has
        /// subscribed.
        /// </summary>
        private void OnSaveConditionCompleted(object state) {
            if ((this.SaveConditionCompleted != null)) {
                System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveConditionCompleted(this, new SaveConditionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards to the four-argument SaveConditionAsync with a null userState.
        /// </summary>
        public void SaveConditionAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.SaveConditionAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
    }
}
