/*
 * Exposes a set of TradingWCF service operations to callers in two styles: the Begin/End pair,
 * implemented explicitly and forwarded straight to the channel proxy, and an event-based XAsync
 * method that later raises an XCompleted event. Each XAsync method builds three delegates on first
 * use, caches them in instance fields, packs its string arguments into an object array and hands
 * everything to ClientBase.InvokeAsync. InvokeAsync calls the OnBegin helper, which unpacks the
 * array by position and calls the explicit Begin member through an interface cast. When the call
 * ends, the OnEnd helper wraps the WebGenericResponse in a one-element array, and InvokeAsync
 * posts the OnXCompleted callback, which raises the event only if a handler is subscribed. The
 * operations differ only in which of strRequest, strOCToken and strOCTransactionId they send.
 */
namespace IxtaVel.Trading.TradingWCF {
    public partial class TradingWCFClient : System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>, IxtaVel.Trading.TradingWCF.TradingWCF {
        
        /// <summary>
        /// InvokeAsync posts this SendOrPostCallback once the PP data call has finished or failed,
        /// and passes the InvokeAsyncCompletedEventArgs it built as state, which is why the cast
        /// inside is expected to hold.
        /// </summary>
        private void OnGetPPDataForSpecifiedScripCompleted(object state) {
            // With no subscriber the outcome, including any error, is dropped without notice;
            // subscribe before calling GetPPDataForSpecifiedScripAsync, or a fast reply can be
            // lost.
            if ((this.GetPPDataForSpecifiedScripCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                // Copies Results, Error, Cancelled and UserState into the operation-specific args.
                // When the remote call threw, Error carries the exception and Results may be
                // empty, so handlers should test Error and Cancelled before reading the result.
                this.GetPPDataForSpecifiedScripCompleted(this, new GetPPDataForSpecifiedScripCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState, so when several calls of this operation overlap, the handler
        /// has no UserState with which to tell their completions apart.
        /// </summary>
        public void GetPPDataForSpecifiedScripAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetPPDataForSpecifiedScripAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// userState is not sent to the service; InvokeAsync keeps it and hands it back unchanged
        /// as UserState on the Completed event, making it the usual way to match a reply to its
        /// request.
        /// </summary>
        public void GetPPDataForSpecifiedScripAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            // Each delegate is created on the first call only and stored in its field. Later calls
            // reuse that same instance, so after the first call only the argument array is
            // allocated per call.
            if ((this.onBeginGetPPDataForSpecifiedScripDelegate == null)) {
                this.onBeginGetPPDataForSpecifiedScripDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.BeginOperationDelegate(this.OnBeginGetPPDataForSpecifiedScrip);
            }
            // The end delegate turns the channel's End result into the object array that
            // InvokeAsync expects, and it runs before the completion callback is posted.
            if ((this.onEndGetPPDataForSpecifiedScripDelegate == null)) {
                this.onEndGetPPDataForSpecifiedScripDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.EndOperationDelegate(this.OnEndGetPPDataForSpecifiedScrip);
            }
            // Wrapping OnGetPPDataForSpecifiedScripCompleted as a SendOrPostCallback lets
            // InvokeAsync post it through the synchronization context captured at call time. In a
            // UI application the event is therefore raised on the calling thread.
            if ((this.onGetPPDataForSpecifiedScripCompletedDelegate == null)) {
                this.onGetPPDataForSpecifiedScripCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPPDataForSpecifiedScripCompleted);
            }
            // InvokeAsync hands this array unchanged to the begin delegate as inValues. The three
            // strings must stay in this order (request, token, transaction id), or the begin
            // helper would read them into the wrong parameters.
            base.InvokeAsync(this.onBeginGetPPDataForSpecifiedScripDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetPPDataForSpecifiedScripDelegate, this.onGetPPDataForSpecifiedScripCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit Begin member for the derivative chain: forwards all three strings, the callback
        /// and asyncState to the channel proxy and returns its IAsyncResult untouched. Because it
        /// is explicit, it can be reached only through a TradingWCF reference. The Advanced
        /// browsable state hides it from default member lists.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginGetDerivativeChain(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            // base.Channel is the proxy ClientBase creates for the contract; a call on a faulted
            // or closed client is expected to throw here, not return.
            return base.Channel.BeginGetDerivativeChain(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult returned by BeginGetDerivativeChain for the same call.
        /// Faults raised by the service or transport surface from this call, and InvokeAsync turns
        /// them into Error on the Completed event.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndGetDerivativeChain(System.IAsyncResult result) {
            return base.Channel.EndGetDerivativeChain(result);
        }
        
        /// <summary>
        /// Unpacks inValues in the order GetDerivativeChainAsync packed them. For example,
        /// GetDerivativeChainAsync("req", "tok", "tx") builds {"req", "tok", "tx"}, so index 0
        /// yields strRequest "req", index 1 strOCToken "tok" and index 2 strOCTransactionId "tx".
        /// </summary>
        private System.IAsyncResult OnBeginGetDerivativeChain(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            // The cast is needed because BeginGetDerivativeChain is an explicit interface
            // implementation and cannot be called as a plain member of this class.
            return ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).BeginGetDerivativeChain(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// EndOperationDelegate must return object[], so the single WebGenericResponse is wrapped
        /// in a one-element array. That array becomes e.Results in OnGetDerivativeChainCompleted.
        /// </summary>
        private object[] OnEndGetDerivativeChain(System.IAsyncResult result) {
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).EndGetDerivativeChain(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Posted by InvokeAsync once the derivative chain call ends. It is a no-op when
        /// GetDerivativeChainCompleted has no handlers.
        /// </summary>
        private void OnGetDerivativeChainCompleted(object state) {
            if ((this.GetDerivativeChainCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                // The typed args carry the same four values InvokeAsync gathered, so an error or
                // cancellation reaches the handler through the same event as a success.
                this.GetDerivativeChainCompleted(this, new GetDerivativeChainCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without userState; it forwards null, so UserState on the resulting event is
        /// null.
        /// </summary>
        public void GetDerivativeChainAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetDerivativeChainAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Delegates are bound lazily and cached. The three-string array built below is the only
        /// contract with OnBeginGetDerivativeChain, which reads it by index.
        /// </summary>
        public void GetDerivativeChainAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetDerivativeChainDelegate == null)) {
                this.onBeginGetDerivativeChainDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.BeginOperationDelegate(this.OnBeginGetDerivativeChain);
            }
            if ((this.onEndGetDerivativeChainDelegate == null)) {
                this.onEndGetDerivativeChainDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.EndOperationDelegate(this.OnEndGetDerivativeChain);
            }
            if ((this.onGetDerivativeChainCompletedDelegate == null)) {
                this.onGetDerivativeChainCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDerivativeChainCompleted);
            }
            // Order here is request, token, transaction id; swapping two entries would compile but
            // send each value in the other's slot, since all three are strings.
            base.InvokeAsync(this.onBeginGetDerivativeChainDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetDerivativeChainDelegate, this.onGetDerivativeChainCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Unlike the derivative chain, this Begin member takes no token, only strRequest and
        /// strOCTransactionId, followed by the callback and asyncState.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginGetOptionsChainScrips(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOptionsChainScrips(strRequest, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Pairs with BeginGetOptionsChainScrips; service faults for this call surface here and are
        /// reported through Error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndGetOptionsChainScrips(System.IAsyncResult result) {
            return base.Channel.EndGetOptionsChainScrips(result);
        }
        
        /// <summary>
        /// Reads a two-element layout: index 0 is the request and index 1 the transaction id.
        /// GetOptionsChainScripsAsync packs exactly two values, so reading index 2 here would throw
        /// IndexOutOfRangeException.
        /// </summary>
        private System.IAsyncResult OnBeginGetOptionsChainScrips(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCTransactionId = ((string)(inValues[1]));
            // Reaches the explicit Begin member through the interface cast and returns its
            // IAsyncResult to InvokeAsync, which waits on it and later calls
            // OnEndGetOptionsChainScrips.
            return ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).BeginGetOptionsChainScrips(strRequest, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns a one-element array holding the options chain scrips response; the array
        /// position is what the completed-event args receive as Results.
        /// </summary>
        private object[] OnEndGetOptionsChainScrips(System.IAsyncResult result) {
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).EndGetOptionsChainScrips(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Posted through the captured synchronization context; without a subscriber, the response
        /// is discarded.
        /// </summary>
        private void OnGetOptionsChainScripsCompleted(object state) {
            if ((this.GetOptionsChainScripsCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOptionsChainScripsCompleted(this, new GetOptionsChainScripsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState variant; the event cannot tie the reply to a particular call.
        /// </summary>
        public void GetOptionsChainScripsAsync(string strRequest, string strOCTransactionId) {
            this.GetOptionsChainScripsAsync(strRequest, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Lazily binds the begin, end and completion delegates for this operation, then starts the
        /// call; the method returns before the service replies.
        /// </summary>
        public void GetOptionsChainScripsAsync(string strRequest, string strOCTransactionId, object userState) {
            if ((this.onBeginGetOptionsChainScripsDelegate == null)) {
                this.onBeginGetOptionsChainScripsDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.BeginOperationDelegate(this.OnBeginGetOptionsChainScrips);
            }
            if ((this.onEndGetOptionsChainScripsDelegate == null)) {
                this.onEndGetOptionsChainScripsDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.EndOperationDelegate(this.OnEndGetOptionsChainScrips);
            }
            if ((this.onGetOptionsChainScripsCompletedDelegate == null)) {
                this.onGetOptionsChainScripsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOptionsChainScripsCompleted);
            }
            // Only two elements are sent, matching the two indexes read by
            // OnBeginGetOptionsChainScrips; adding a token here would need a matching change there
            // and in the contract.
            base.InvokeAsync(this.onBeginGetOptionsChainScripsDelegate, new object[] {
                        strRequest,
                        strOCTransactionId}, this.onEndGetOptionsChainScripsDelegate, this.onGetOptionsChainScripsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The only operation in this group whose Begin member sends a single string, strRequest,
        /// with no token or transaction id.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginGetOptionsScrip(string strRequest, System.AsyncCallback callback, object asyncState) {
            // Passes strRequest, callback and asyncState to the channel proxy unchanged.
            return base.Channel.BeginGetOptionsScrip(strRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the options scrip call started by BeginGetOptionsScrip and returns the
        /// WebGenericResponse the service sent.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndGetOptionsScrip(System.IAsyncResult result) {
            return base.Channel.EndGetOptionsScrip(result);
        }
        
        /// <summary>
        /// inValues holds just one element, so only index 0 is read. For example,
        /// GetOptionsScripAsync("q") packs {"q"} and strRequest becomes "q".
        /// </summary>
        private System.IAsyncResult OnBeginGetOptionsScrip(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            return ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).BeginGetOptionsScrip(strRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the response in a one-element array for InvokeAsync, the same shape as the other
        /// operations, even though the request had a single argument.
        /// </summary>
        private object[] OnEndGetOptionsScrip(System.IAsyncResult result) {
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).EndGetOptionsScrip(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises GetOptionsScripCompleted only when handlers exist; the state cast relies on
        /// ClientBase passing InvokeAsyncCompletedEventArgs.
        /// </summary>
        private void OnGetOptionsScripCompleted(object state) {
            if ((this.GetOptionsScripCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOptionsScripCompleted(this, new GetOptionsScripCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetOptionsScripAsync(string strRequest) {
            this.GetOptionsScripAsync(strRequest, null);
        }
        
        /// <summary>
        /// Starts the options scrip call; caching the three delegates means repeated calls reuse
        /// the same bound delegates.
        /// </summary>
        public void GetOptionsScripAsync(string strRequest, object userState) {
            if ((this.onBeginGetOptionsScripDelegate == null)) {
                this.onBeginGetOptionsScripDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.BeginOperationDelegate(this.OnBeginGetOptionsScrip);
            }
            if ((this.onEndGetOptionsScripDelegate == null)) {
                this.onEndGetOptionsScripDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.EndOperationDelegate(this.OnEndGetOptionsScrip);
            }
            if ((this.onGetOptionsScripCompletedDelegate == null)) {
                this.onGetOptionsScripCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOptionsScripCompleted);
            }
            // The single-element array must line up with the single index read in
            // OnBeginGetOptionsScrip.
            base.InvokeAsync(this.onBeginGetOptionsScripDelegate, new object[] {
                        strRequest}, this.onEndGetOptionsScripDelegate, this.onGetOptionsScripCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begins saving MW preferences with a request and a transaction id and no token. This
        /// shape matches the restore MW operation below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginSaveUserMWPreferences(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveUserMWPreferences(strRequest, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the save MW preferences call; the returned WebGenericResponse is what the service
        /// reports for the save.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndSaveUserMWPreferences(System.IAsyncResult result) {
            return base.Channel.EndSaveUserMWPreferences(result);
        }
        
        /// <summary>
        /// Reads request from index 0 and transaction id from index 1, in the order
        /// SaveUserMWPreferencesAsync packs them.
        /// </summary>
        private System.IAsyncResult OnBeginSaveUserMWPreferences(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCTransactionId = ((string)(inValues[1]));
            return ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).BeginSaveUserMWPreferences(strRequest, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// One-element wrapping so that e.Results can carry the save response to
        /// OnSaveUserMWPreferencesCompleted.
        /// </summary>
        private object[] OnEndSaveUserMWPreferences(System.IAsyncResult result) {
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).EndSaveUserMWPreferences(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Completion callback for the MW save, posted on the context captured at call time;
        /// skipped when no one listens.
        /// </summary>
        private void OnSaveUserMWPreferencesCompleted(object state) {
            if ((this.SaveUserMWPreferencesCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveUserMWPreferencesCompleted(this, new SaveUserMWPreferencesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that supplies a null userState.
        /// </summary>
        public void SaveUserMWPreferencesAsync(string strRequest, string strOCTransactionId) {
            this.SaveUserMWPreferencesAsync(strRequest, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Same delegate caching as the other operations; the argument array below decides what the
        /// begin helper unpacks.
        /// </summary>
        public void SaveUserMWPreferencesAsync(string strRequest, string strOCTransactionId, object userState) {
            if ((this.onBeginSaveUserMWPreferencesDelegate == null)) {
                this.onBeginSaveUserMWPreferencesDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.BeginOperationDelegate(this.OnBeginSaveUserMWPreferences);
            }
            if ((this.onEndSaveUserMWPreferencesDelegate == null)) {
                this.onEndSaveUserMWPreferencesDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.EndOperationDelegate(this.OnEndSaveUserMWPreferences);
            }
            if ((this.onSaveUserMWPreferencesCompletedDelegate == null)) {
                this.onSaveUserMWPreferencesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveUserMWPreferencesCompleted);
            }
            // Two elements, request then transaction id, matching the two indexes
            // OnBeginSaveUserMWPreferences reads.
            base.InvokeAsync(this.onBeginSaveUserMWPreferencesDelegate, new object[] {
                        strRequest,
                        strOCTransactionId}, this.onEndSaveUserMWPreferencesDelegate, this.onSaveUserMWPreferencesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begins restoring MW preferences. It takes the same two strings as the save call, and the
        /// service reply arrives through EndRestoreUserMWPreferences.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginRestoreUserMWPreferences(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRestoreUserMWPreferences(strRequest, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the restore response from the channel; a fault thrown here becomes Error on
        /// RestoreUserMWPreferencesCompleted when started through the event-based method.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndRestoreUserMWPreferences(System.IAsyncResult result) {
            return base.Channel.EndRestoreUserMWPreferences(result);
        }
        
        /// <summary>
        /// Two-slot layout: index 0 is the request and index 1 the transaction id.
        /// </summary>
        private System.IAsyncResult OnBeginRestoreUserMWPreferences(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCTransactionId = ((string)(inValues[1]));
            return ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).BeginRestoreUserMWPreferences(strRequest, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the restore response in a one-element array for InvokeAsync.
        /// </summary>
        private object[] OnEndRestoreUserMWPreferences(System.IAsyncResult result) {
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).EndRestoreUserMWPreferences(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises RestoreUserMWPreferencesCompleted if subscribed; otherwise the restored data is
        /// lost.
        /// </summary>
        private void OnRestoreUserMWPreferencesCompleted(object state) {
            if ((this.RestoreUserMWPreferencesCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.RestoreUserMWPreferencesCompleted(this, new RestoreUserMWPreferencesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null as userState.
        /// </summary>
        public void RestoreUserMWPreferencesAsync(string strRequest, string strOCTransactionId) {
            this.RestoreUserMWPreferencesAsync(strRequest, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Builds the three delegates once, then starts the restore. Save and restore use separate
        /// delegate fields and events, so their completions never mix.
        /// </summary>
        public void RestoreUserMWPreferencesAsync(string strRequest, string strOCTransactionId, object userState) {
            if ((this.onBeginRestoreUserMWPreferencesDelegate == null)) {
                this.onBeginRestoreUserMWPreferencesDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.BeginOperationDelegate(this.OnBeginRestoreUserMWPreferences);
            }
            if ((this.onEndRestoreUserMWPreferencesDelegate == null)) {
                this.onEndRestoreUserMWPreferencesDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.EndOperationDelegate(this.OnEndRestoreUserMWPreferences);
            }
            if ((this.onRestoreUserMWPreferencesCompletedDelegate == null)) {
                this.onRestoreUserMWPreferencesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRestoreUserMWPreferencesCompleted);
            }
            // Argument order must match OnBeginRestoreUserMWPreferences: request at 0, transaction
            // id at 1.
            base.InvokeAsync(this.onBeginRestoreUserMWPreferencesDelegate, new object[] {
                        strRequest,
                        strOCTransactionId}, this.onEndRestoreUserMWPreferencesDelegate, this.onRestoreUserMWPreferencesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Order preferences save sends all three strings, including strOCToken, unlike the MW
        /// save, which omits the token.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginSaveUserOrderPreferences(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveUserOrderPreferences(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the order preferences save and returns the service response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndSaveUserOrderPreferences(System.IAsyncResult result) {
            return base.Channel.EndSaveUserOrderPreferences(result);
        }
        
        /// <summary>
        /// Reads three positions. For example, SaveUserOrderPreferencesAsync("p", "t", "x") packs
        /// {"p", "t", "x"}, giving strRequest "p", strOCToken "t" and strOCTransactionId "x".
        /// </summary>
        private System.IAsyncResult OnBeginSaveUserOrderPreferences(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).BeginSaveUserOrderPreferences(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// One-element wrapping of the save response for the completion path.
        /// </summary>
        private object[] OnEndSaveUserOrderPreferences(System.IAsyncResult result) {
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).EndSaveUserOrderPreferences(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Delivers the order preferences save result to SaveUserOrderPreferencesCompleted
        /// subscribers, with any error in Error.
        /// </summary>
        private void OnSaveUserOrderPreferencesCompleted(object state) {
            if ((this.SaveUserOrderPreferencesCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveUserOrderPreferencesCompleted(this, new SaveUserOrderPreferencesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void SaveUserOrderPreferencesAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.SaveUserOrderPreferencesAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Lazily binds and caches delegates for this operation before starting the call.
        /// </summary>
        public void SaveUserOrderPreferencesAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginSaveUserOrderPreferencesDelegate == null)) {
                this.onBeginSaveUserOrderPreferencesDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.BeginOperationDelegate(this.OnBeginSaveUserOrderPreferences);
            }
            if ((this.onEndSaveUserOrderPreferencesDelegate == null)) {
                this.onEndSaveUserOrderPreferencesDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.EndOperationDelegate(this.OnEndSaveUserOrderPreferences);
            }
            if ((this.onSaveUserOrderPreferencesCompletedDelegate == null)) {
                this.onSaveUserOrderPreferencesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveUserOrderPreferencesCompleted);
            }
            // Three entries in request, token, transaction id order;
            // OnBeginSaveUserOrderPreferences depends on this order.
            base.InvokeAsync(this.onBeginSaveUserOrderPreferencesDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndSaveUserOrderPreferencesDelegate, this.onSaveUserOrderPreferencesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begins restoring order preferences with the same three strings as the save.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginRestoreUserOrderPreferences(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRestoreUserOrderPreferences(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the restore and returns its WebGenericResponse; exceptions raised by the
        /// channel propagate from here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndRestoreUserOrderPreferences(System.IAsyncResult result) {
            return base.Channel.EndRestoreUserOrderPreferences(result);
        }
        
        /// <summary>
        /// Unpacks the request, token and transaction id from indexes 0, 1 and 2.
        /// </summary>
        private System.IAsyncResult OnBeginRestoreUserOrderPreferences(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).BeginRestoreUserOrderPreferences(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the restore response as the single element of Results.
        /// </summary>
        private object[] OnEndRestoreUserOrderPreferences(System.IAsyncResult result) {
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).EndRestoreUserOrderPreferences(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raised only when RestoreUserOrderPreferencesCompleted has handlers.
        /// </summary>
        private void OnRestoreUserOrderPreferencesCompleted(object state) {
            if ((this.RestoreUserOrderPreferencesCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.RestoreUserOrderPreferencesCompleted(this, new RestoreUserOrderPreferencesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards null as userState.
        /// </summary>
        public void RestoreUserOrderPreferencesAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.RestoreUserOrderPreferencesAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        /// <summary>
        /// Starts the order preferences restore via InvokeAsync after making sure the three cached
        /// delegates exist.
        /// </summary>
        public void RestoreUserOrderPreferencesAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginRestoreUserOrderPreferencesDelegate == null)) {
                this.onBeginRestoreUserOrderPreferencesDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.BeginOperationDelegate(this.OnBeginRestoreUserOrderPreferences);
            }
            if ((this.onEndRestoreUserOrderPreferencesDelegate == null)) {
                this.onEndRestoreUserOrderPreferencesDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.EndOperationDelegate(this.OnEndRestoreUserOrderPreferences);
            }
            if ((this.onRestoreUserOrderPreferencesCompletedDelegate == null)) {
                this.onRestoreUserOrderPreferencesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRestoreUserOrderPreferencesCompleted);
            }
            // Keep this three-element order in step with OnBeginRestoreUserOrderPreferences, since
            // all three are strings and a swap would not be caught by the compiler.
            base.InvokeAsync(this.onBeginRestoreUserOrderPreferencesDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndRestoreUserOrderPreferencesDelegate, this.onRestoreUserOrderPreferencesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Pivot point preferences save, sending request, token and transaction id to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginSaveUserPivotPointPreferences(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveUserPivotPointPreferences(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the pivot point save and returns the service response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndSaveUserPivotPointPreferences(System.IAsyncResult result) {
            return base.Channel.EndSaveUserPivotPointPreferences(result);
        }
        
        /// <summary>
        /// Reads the three strings in packing order: index 0 request, 1 token, 2 transaction id.
        /// </summary>
        private System.IAsyncResult OnBeginSaveUserPivotPointPreferences(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).BeginSaveUserPivotPointPreferences(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the pivot point save response for InvokeAsync.
        /// </summary>
        private object[] OnEndSaveUserPivotPointPreferences(System.IAsyncResult result) {
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).EndSaveUserPivotPointPreferences(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Completion callback; with no subscriber, the save outcome, including failure, goes
        /// unseen.
        /// </summary>
        private void OnSaveUserPivotPointPreferencesCompleted(object state) {
            if ((this.SaveUserPivotPointPreferencesCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveUserPivotPointPreferencesCompleted(this, new SaveUserPivotPointPreferencesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void SaveUserPivotPointPreferencesAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.SaveUserPivotPointPreferencesAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Caches the delegates on first use, then begins the pivot point save.
        /// </summary>
        public void SaveUserPivotPointPreferencesAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginSaveUserPivotPointPreferencesDelegate == null)) {
                this.onBeginSaveUserPivotPointPreferencesDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.BeginOperationDelegate(this.OnBeginSaveUserPivotPointPreferences);
            }
            if ((this.onEndSaveUserPivotPointPreferencesDelegate == null)) {
                this.onEndSaveUserPivotPointPreferencesDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.EndOperationDelegate(this.OnEndSaveUserPivotPointPreferences);
            }
            if ((this.onSaveUserPivotPointPreferencesCompletedDelegate == null)) {
                this.onSaveUserPivotPointPreferencesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveUserPivotPointPreferencesCompleted);
            }
            // Order must match OnBeginSaveUserPivotPointPreferences.
            base.InvokeAsync(this.onBeginSaveUserPivotPointPreferencesDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndSaveUserPivotPointPreferencesDelegate, this.onSaveUserPivotPointPreferencesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Pivot point preferences restore, with the same three strings as the save.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginRestoreUserPivotPointPreferences(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRestoreUserPivotPointPreferences(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the restore response; faults surface here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxtaVel.Trading.TradingWCF.WebGenericResponse IxtaVel.Trading.TradingWCF.TradingWCF.EndRestoreUserPivotPointPreferences(System.IAsyncResult result) {
            return base.Channel.EndRestoreUserPivotPointPreferences(result);
        }
        
        /// <summary>
        /// Three-slot unpacking, mirroring RestoreUserPivotPointPreferencesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginRestoreUserPivotPointPreferences(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).BeginRestoreUserPivotPointPreferences(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// One-element array for e.Results.
        /// </summary>
        private object[] OnEndRestoreUserPivotPointPreferences(System.IAsyncResult result) {
            IxtaVel.Trading.TradingWCF.WebGenericResponse retVal = ((IxtaVel.Trading.TradingWCF.TradingWCF)(this)).EndRestoreUserPivotPointPreferences(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises RestoreUserPivotPointPreferencesCompleted only if subscribed.
        /// </summary>
        private void OnRestoreUserPivotPointPreferencesCompleted(object state) {
            if ((this.RestoreUserPivotPointPreferencesCompleted != null)) {
                System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.RestoreUserPivotPointPreferencesCompleted(this, new RestoreUserPivotPointPreferencesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards null as userState.
        /// </summary>
        public void RestoreUserPivotPointPreferencesAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.RestoreUserPivotPointPreferencesAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Lazily binds delegates and starts the pivot point restore; the method returns at once
        /// and the result arrives through the event.
        /// </summary>
        public void RestoreUserPivotPointPreferencesAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginRestoreUserPivotPointPreferencesDelegate == null)) {
                this.onBeginRestoreUserPivotPointPreferencesDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.BeginOperationDelegate(this.OnBeginRestoreUserPivotPointPreferences);
            }
            if ((this.onEndRestoreUserPivotPointPreferencesDelegate == null)) {
                this.onEndRestoreUserPivotPointPreferencesDelegate = new System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>.EndOperationDelegate(this.OnEndRestoreUserPivotPointPreferences);
            }
            if ((this.onRestoreUserPivotPointPreferencesCompletedDelegate == null)) {
                this.onRestoreUserPivotPointPreferencesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRestoreUserPivotPointPreferencesCompleted);
            }
            // Request, token, transaction id: the order OnBeginRestoreUserPivotPointPreferences
            // reads.
            base.InvokeAsync(this.onBeginRestoreUserPivotPointPreferencesDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndRestoreUserPivotPointPreferencesDelegate, this.onRestoreUserPivotPointPreferencesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begins saving options chain preferences with the three strings, forwarding them, the
        /// callback and asyncState directly to the channel proxy and returning its IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxtaVel.Trading.TradingWCF.TradingWCF.BeginSaveUserOptionsChainPreferences(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveUserOptionsChainPreferences(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
    }
}
