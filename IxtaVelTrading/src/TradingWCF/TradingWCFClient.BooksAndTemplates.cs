/*
 * Offers market-watch profile, profile sequence, column template, trade book, order book and stock
 * view service calls in the event-based asynchronous style, built on the channel's Begin/End
 * pairs. For each operation, a public XxxAsync method packs its string arguments into an object
 * array. It hands that array and three cached delegates to ClientBase.InvokeAsync. The OnBegin
 * delegate unpacks the array and calls the explicit Begin member, which forwards to the channel
 * proxy. The OnEnd delegate calls End and wraps the WebGenericResponse in a one-element array, and
 * the completed callback repackages InvokeAsyncCompletedEventArgs into the operation's own args
 * and raises its event. Each operation's three delegate fields are created on first use and reused
 * by later calls of that operation.
 */
namespace IxtaVel.Trading.TradingWCF
{
    public partial class TradingWCFClient : System.ServiceModel.ClientBase<TradingWCF>, TradingWCF
    {
        /// <summary>
        /// Starts the rename without blocking and returns nothing; the outcome arrives only through
        /// the completed callback. Each delegate field is filled only while still null, so the
        /// first call allocates the three delegates and every later rename reuses them.
        /// </summary>
        public void RenameMarketWatchProfileAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState)
        {
            if ((this.onBeginRenameMarketWatchProfileDelegate == null))
            {
                this.onBeginRenameMarketWatchProfileDelegate = new BeginOperationDelegate(this.OnBeginRenameMarketWatchProfile);
            }
            if ((this.onEndRenameMarketWatchProfileDelegate == null))
            {
                this.onEndRenameMarketWatchProfileDelegate = new EndOperationDelegate(this.OnEndRenameMarketWatchProfile);
            }
            if ((this.onRenameMarketWatchProfileCompletedDelegate == null))
            {
                this.onRenameMarketWatchProfileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRenameMarketWatchProfileCompleted);
            }
            // InvokeAsync calls the begin delegate with this array. When the call finishes it runs
            // the end delegate and posts the completed callback to the synchronization context
            // captured at this point, carrying userState through to the event args. The element
            // order here is the contract the begin handler reads by index.
            base.InvokeAsync(this.onBeginRenameMarketWatchProfileDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndRenameMarketWatchProfileDelegate, this.onRenameMarketWatchProfileCompletedDelegate, userState);
        }

        /// <summary>
        /// An explicit interface member, so it can be reached only through a TradingWCF reference;
        /// that is why OnBeginRemoveMarketWatchProfile casts this. Every argument goes unchanged to
        /// the channel proxy, and the returned IAsyncResult must later be passed to
        /// EndRemoveMarketWatchProfile.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginRemoveMarketWatchProfile(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginRemoveMarketWatchProfile(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        /// <summary>
        /// Must receive the IAsyncResult produced by BeginRemoveMarketWatchProfile. A service fault
        /// or communication failure is thrown from here; when called through InvokeAsync that
        /// exception is captured into the event args' Error instead of escaping.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndRemoveMarketWatchProfile(System.IAsyncResult result)
        {
            return base.Channel.EndRemoveMarketWatchProfile(result);
        }

        /// <summary>
        /// Adapts the untyped BeginOperationDelegate shape to the typed Begin call. Slot 0 is the
        /// request, 1 the token and 2 the transaction id, matching RemoveMarketWatchProfileAsync. A
        /// shorter array throws IndexOutOfRangeException, a non-string element throws
        /// InvalidCastException, and a null element passes through as null.
        /// </summary>
        private System.IAsyncResult OnBeginRemoveMarketWatchProfile(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            // The cast is required because BeginRemoveMarketWatchProfile is implemented explicitly
            // and is not visible on the class type itself.
            return ((TradingWCF)(this)).BeginRemoveMarketWatchProfile(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        /// <summary>
        /// InvokeAsync expects the end step to return results as object[], so the single response
        /// is wrapped. That array becomes e.Results, with the response at index 0.
        /// </summary>
        private object[] OnEndRemoveMarketWatchProfile(System.IAsyncResult result)
        {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndRemoveMarketWatchProfile(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Runs on the posted completion. With no subscriber attached, the response and any
        /// captured error are dropped with no trace. Otherwise the generic args are cast and
        /// rebuilt as RemoveMarketWatchProfileCompletedEventArgs, keeping results, error,
        /// cancellation flag and user state unchanged.
        /// </summary>
        private void OnRemoveMarketWatchProfileCompleted(object state)
        {
            if ((this.RemoveMarketWatchProfileCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RemoveMarketWatchProfileCompleted(this, new RemoveMarketWatchProfileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload that passes a null user state. Handlers of concurrent
        /// RemoveMarketWatchProfile calls made this way then have no state value to tell them
        /// apart.
        /// </summary>
        public void RemoveMarketWatchProfileAsync(string strRequest, string strOCToken, string strOCTransactionId)
        {
            this.RemoveMarketWatchProfileAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        /// <summary>
        /// Follows the same lazy delegate setup as the rename call. The three fields belong to this
        /// operation alone, so removing a profile never touches the delegates of any other
        /// operation.
        /// </summary>
        public void RemoveMarketWatchProfileAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState)
        {
            if ((this.onBeginRemoveMarketWatchProfileDelegate == null))
            {
                this.onBeginRemoveMarketWatchProfileDelegate = new BeginOperationDelegate(this.OnBeginRemoveMarketWatchProfile);
            }
            if ((this.onEndRemoveMarketWatchProfileDelegate == null))
            {
                this.onEndRemoveMarketWatchProfileDelegate = new EndOperationDelegate(this.OnEndRemoveMarketWatchProfile);
            }
            if ((this.onRemoveMarketWatchProfileCompletedDelegate == null))
            {
                // The completion is a SendOrPostCallback rather than a direct call because
                // InvokeAsync posts it to the captured context. For a UI caller this means the
                // event is raised on the thread that started the call.
                this.onRemoveMarketWatchProfileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoveMarketWatchProfileCompleted);
            }
            // The array is built fresh on each call, so two overlapping removals keep their own
            // arguments even though they share the cached delegates.
            base.InvokeAsync(this.onBeginRemoveMarketWatchProfileDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndRemoveMarketWatchProfileDelegate, this.onRemoveMarketWatchProfileCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards the profile-sequence save to the channel unchanged. The asyncState given here
        /// is whatever InvokeAsync supplies, not the caller's userState directly.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginSaveProfileSequence(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSaveProfileSequence(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        /// <summary>
        /// Ends the save-sequence call; the WebGenericResponse it returns is the only result value
        /// of this operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndSaveProfileSequence(System.IAsyncResult result)
        {
            return base.Channel.EndSaveProfileSequence(result);
        }

        /// <summary>
        /// Reads the three strings back in the order SaveProfileSequenceAsync packed them. Swapping
        /// positions in either place would send the token as the request without any compile-time
        /// error, because every slot is typed object.
        /// </summary>
        private System.IAsyncResult OnBeginSaveProfileSequence(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginSaveProfileSequence(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        /// <summary>
        /// Wraps the single response. For example, if the service returns a response R, the array
        /// is {R}, and SaveProfileSequenceCompleted handlers receive args built over that array.
        /// </summary>
        private object[] OnEndSaveProfileSequence(System.IAsyncResult result)
        {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndSaveProfileSequence(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Builds SaveProfileSequenceCompletedEventArgs from the generic completion state, but only
        /// when at least one handler is attached.
        /// </summary>
        private void OnSaveProfileSequenceCompleted(object state)
        {
            if ((this.SaveProfileSequenceCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SaveProfileSequenceCompleted(this, new SaveProfileSequenceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Forwards with a null user state to the full overload below.
        /// </summary>
        public void SaveProfileSequenceAsync(string strRequest, string strOCToken, string strOCTransactionId)
        {
            this.SaveProfileSequenceAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        /// <summary>
        /// Prepares the save-sequence delegates on first use, then starts the call. It returns as
        /// soon as the call is started.
        /// </summary>
        public void SaveProfileSequenceAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState)
        {
            if ((this.onBeginSaveProfileSequenceDelegate == null))
            {
                this.onBeginSaveProfileSequenceDelegate = new BeginOperationDelegate(this.OnBeginSaveProfileSequence);
            }
            if ((this.onEndSaveProfileSequenceDelegate == null))
            {
                this.onEndSaveProfileSequenceDelegate = new EndOperationDelegate(this.OnEndSaveProfileSequence);
            }
            if ((this.onSaveProfileSequenceCompletedDelegate == null))
            {
                this.onSaveProfileSequenceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveProfileSequenceCompleted);
            }
            // Packs request, token and transaction id at indexes 0, 1 and 2, which
            // OnBeginSaveProfileSequence reads back.
            base.InvokeAsync(this.onBeginSaveProfileSequenceDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndSaveProfileSequenceDelegate, this.onSaveProfileSequenceCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards the template-list request to the channel proxy; the returned IAsyncResult ties
        /// this call to its EndGetTemplateList.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetTemplateList(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetTemplateList(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        /// <summary>
        /// Completes the template-list request; exceptions raised here reach callers of
        /// GetTemplateListAsync as the Error on the event args.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetTemplateList(System.IAsyncResult result)
        {
            return base.Channel.EndGetTemplateList(result);
        }

        /// <summary>
        /// Casts each of the three slots back to string before calling the typed Begin member
        /// through the interface.
        /// </summary>
        private System.IAsyncResult OnBeginGetTemplateList(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetTemplateList(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        /// <summary>
        /// Returns the template-list response as a one-element results array for InvokeAsync.
        /// </summary>
        private object[] OnEndGetTemplateList(System.IAsyncResult result)
        {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetTemplateList(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// A caller that subscribes to GetTemplateListCompleted after the posted completion has run
        /// misses the result, since the check and the raise happen only at this point.
        /// </summary>
        private void OnGetTemplateListCompleted(object state)
        {
            if ((this.GetTemplateListCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetTemplateListCompleted(this, new GetTemplateListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts the template-list call with no user state.
        /// </summary>
        public void GetTemplateListAsync(string strRequest, string strOCToken, string strOCTransactionId)
        {
            this.GetTemplateListAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        /// <summary>
        /// Lazily creates the three template-list delegates and then hands them to InvokeAsync.
        /// </summary>
        public void GetTemplateListAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState)
        {
            if ((this.onBeginGetTemplateListDelegate == null))
            {
                this.onBeginGetTemplateListDelegate = new BeginOperationDelegate(this.OnBeginGetTemplateList);
            }
            if ((this.onEndGetTemplateListDelegate == null))
            {
                this.onEndGetTemplateListDelegate = new EndOperationDelegate(this.OnEndGetTemplateList);
            }
            if ((this.onGetTemplateListCompletedDelegate == null))
            {
                this.onGetTemplateListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTemplateListCompleted);
            }
            // userState travels unchanged to GetTemplateListCompletedEventArgs, so a caller can
            // match a response to the request that produced it.
            base.InvokeAsync(this.onBeginGetTemplateListDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetTemplateListDelegate, this.onGetTemplateListCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards the column-template detail request to the channel; like the other Begin members
        /// it is hidden from ordinary member listings by EditorBrowsableState.Advanced.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetColumnTemplateDetails(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetColumnTemplateDetails(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        /// <summary>
        /// Returns the service response for the column-template detail request, or throws if the
        /// call failed.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetColumnTemplateDetails(System.IAsyncResult result)
        {
            return base.Channel.EndGetColumnTemplateDetails(result);
        }

        /// <summary>
        /// Unpacks the array that GetColumnTemplateDetailsAsync built, using fixed positions 0 to
        /// 2.
        /// </summary>
        private System.IAsyncResult OnBeginGetColumnTemplateDetails(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetColumnTemplateDetails(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        /// <summary>
        /// The response goes into a fresh one-element array on every completion.
        /// </summary>
        private object[] OnEndGetColumnTemplateDetails(System.IAsyncResult result)
        {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetColumnTemplateDetails(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises GetColumnTemplateDetailsCompleted with args rebuilt from the generic completion;
        /// the raise is skipped when nothing is subscribed.
        /// </summary>
        private void OnGetColumnTemplateDetailsCompleted(object state)
        {
            if ((this.GetColumnTemplateDetailsCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetColumnTemplateDetailsCompleted(this, new GetColumnTemplateDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload without user state; equivalent to passing null.
        /// </summary>
        public void GetColumnTemplateDetailsAsync(string strRequest, string strOCToken, string strOCTransactionId)
        {
            this.GetColumnTemplateDetailsAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        /// <summary>
        /// The delegate fields are only ever assigned while null, so after the first call the same
        /// three delegates serve every column-template detail request.
        /// </summary>
        public void GetColumnTemplateDetailsAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState)
        {
            if ((this.onBeginGetColumnTemplateDetailsDelegate == null))
            {
                this.onBeginGetColumnTemplateDetailsDelegate = new BeginOperationDelegate(this.OnBeginGetColumnTemplateDetails);
            }
            if ((this.onEndGetColumnTemplateDetailsDelegate == null))
            {
                this.onEndGetColumnTemplateDetailsDelegate = new EndOperationDelegate(this.OnEndGetColumnTemplateDetails);
            }
            if ((this.onGetColumnTemplateDetailsCompletedDelegate == null))
            {
                this.onGetColumnTemplateDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetColumnTemplateDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginGetColumnTemplateDetailsDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetColumnTemplateDetailsDelegate, this.onGetColumnTemplateDetailsCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends the column-template save through the channel proxy unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginSaveColumnTemplateDetails(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSaveColumnTemplateDetails(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        /// <summary>
        /// Ends the column-template save; a failure here surfaces as the Error of
        /// SaveColumnTemplateDetailsCompletedEventArgs.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndSaveColumnTemplateDetails(System.IAsyncResult result)
        {
            return base.Channel.EndSaveColumnTemplateDetails(result);
        }

        /// <summary>
        /// Restores the request, token and transaction id from their fixed positions before
        /// starting the save.
        /// </summary>
        private System.IAsyncResult OnBeginSaveColumnTemplateDetails(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginSaveColumnTemplateDetails(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        /// <summary>
        /// Wraps the save response so InvokeAsync can expose it as Results.
        /// </summary>
        private object[] OnEndSaveColumnTemplateDetails(System.IAsyncResult result)
        {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndSaveColumnTemplateDetails(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Converts the generic completion state into SaveColumnTemplateDetailsCompletedEventArgs
        /// and raises the event when it has handlers.
        /// </summary>
        private void OnSaveColumnTemplateDetailsCompleted(object state)
        {
            if ((this.SaveColumnTemplateDetailsCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SaveColumnTemplateDetailsCompleted(this, new SaveColumnTemplateDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts the column-template save with a null user state.
        /// </summary>
        public void SaveColumnTemplateDetailsAsync(string strRequest, string strOCToken, string strOCTransactionId)
        {
            this.SaveColumnTemplateDetailsAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        /// <summary>
        /// Builds the save delegates if absent and starts the call; nothing is returned to the
        /// caller.
        /// </summary>
        public void SaveColumnTemplateDetailsAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState)
        {
            if ((this.onBeginSaveColumnTemplateDetailsDelegate == null))
            {
                this.onBeginSaveColumnTemplateDetailsDelegate = new BeginOperationDelegate(this.OnBeginSaveColumnTemplateDetails);
            }
            if ((this.onEndSaveColumnTemplateDetailsDelegate == null))
            {
                this.onEndSaveColumnTemplateDetailsDelegate = new EndOperationDelegate(this.OnEndSaveColumnTemplateDetails);
            }
            if ((this.onSaveColumnTemplateDetailsCompletedDelegate == null))
            {
                this.onSaveColumnTemplateDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveColumnTemplateDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginSaveColumnTemplateDetailsDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndSaveColumnTemplateDetailsDelegate, this.onSaveColumnTemplateDetailsCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards the column-template delete request to the channel proxy.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginDeleteColumnTemplateDetails(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginDeleteColumnTemplateDetails(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        /// <summary>
        /// Completes the delete; its response is returned as a WebGenericResponse, the same type as
        /// every other operation here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndDeleteColumnTemplateDetails(System.IAsyncResult result)
        {
            return base.Channel.EndDeleteColumnTemplateDetails(result);
        }

        /// <summary>
        /// Reads the delete arguments from slots 0, 1 and 2 of the array passed through
        /// InvokeAsync.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteColumnTemplateDetails(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginDeleteColumnTemplateDetails(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        /// <summary>
        /// Puts the delete response at index 0 of the results array.
        /// </summary>
        private object[] OnEndDeleteColumnTemplateDetails(System.IAsyncResult result)
        {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndDeleteColumnTemplateDetails(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises DeleteColumnTemplateDetailsCompleted only if subscribed; otherwise the response,
        /// and any error, is discarded.
        /// </summary>
        private void OnDeleteColumnTemplateDetailsCompleted(object state)
        {
            if ((this.DeleteColumnTemplateDetailsCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DeleteColumnTemplateDetailsCompleted(this, new DeleteColumnTemplateDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Delete without user state, forwarding null.
        /// </summary>
        public void DeleteColumnTemplateDetailsAsync(string strRequest, string strOCToken, string strOCTransactionId)
        {
            this.DeleteColumnTemplateDetailsAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        /// <summary>
        /// Creates the delete delegates once and reuses them for every later delete from this
        /// client.
        /// </summary>
        public void DeleteColumnTemplateDetailsAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState)
        {
            if ((this.onBeginDeleteColumnTemplateDetailsDelegate == null))
            {
                this.onBeginDeleteColumnTemplateDetailsDelegate = new BeginOperationDelegate(this.OnBeginDeleteColumnTemplateDetails);
            }
            if ((this.onEndDeleteColumnTemplateDetailsDelegate == null))
            {
                this.onEndDeleteColumnTemplateDetailsDelegate = new EndOperationDelegate(this.OnEndDeleteColumnTemplateDetails);
            }
            if ((this.onDeleteColumnTemplateDetailsCompletedDelegate == null))
            {
                this.onDeleteColumnTemplateDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteColumnTemplateDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteColumnTemplateDetailsDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndDeleteColumnTemplateDetailsDelegate, this.onDeleteColumnTemplateDetailsCompletedDelegate, userState);
        }

        /// <summary>
        /// Unlike the other Begin members, this one takes only the callback and state, so no
        /// request, token or transaction id is sent.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetTradeBookTest(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetTradeBookTest(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetTradeBookTest(System.IAsyncResult result)
        {
            return base.Channel.EndGetTradeBookTest(result);
        }

        /// <summary>
        /// inValues is null for this operation because GetTradeBookTestAsync passes null, so the
        /// handler never reads the array.
        /// </summary>
        private System.IAsyncResult OnBeginGetTradeBookTest(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            return ((TradingWCF)(this)).BeginGetTradeBookTest(callback, asyncState);
        }

        /// <summary>
        /// Wraps the test response at index 0, the same way the argument-taking operations do.
        /// </summary>
        private object[] OnEndGetTradeBookTest(System.IAsyncResult result)
        {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetTradeBookTest(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Rebuilds the completion as GetTradeBookTestCompletedEventArgs and raises it when a
        /// handler is present.
        /// </summary>
        private void OnGetTradeBookTestCompleted(object state)
        {
            if ((this.GetTradeBookTestCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetTradeBookTestCompleted(this, new GetTradeBookTestCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts the test call with no user state.
        /// </summary>
        public void GetTradeBookTestAsync()
        {
            this.GetTradeBookTestAsync(null);
        }

        public void GetTradeBookTestAsync(object userState)
        {
            if ((this.onBeginGetTradeBookTestDelegate == null))
            {
                this.onBeginGetTradeBookTestDelegate = new BeginOperationDelegate(this.OnBeginGetTradeBookTest);
            }
            if ((this.onEndGetTradeBookTestDelegate == null))
            {
                this.onEndGetTradeBookTestDelegate = new EndOperationDelegate(this.OnEndGetTradeBookTest);
            }
            if ((this.onGetTradeBookTestCompletedDelegate == null))
            {
                this.onGetTradeBookTestCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTradeBookTestCompleted);
            }
            // Passing null instead of an argument array works only because OnBeginGetTradeBookTest
            // ignores inValues.
            base.InvokeAsync(this.onBeginGetTradeBookTestDelegate, null, this.onEndGetTradeBookTestDelegate, this.onGetTradeBookTestCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards the trade-book request to the channel with all three strings unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetTradeBook(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetTradeBook(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        /// <summary>
        /// Ends the trade-book request and returns the service's response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetTradeBook(System.IAsyncResult result)
        {
            return base.Channel.EndGetTradeBook(result);
        }

        /// <summary>
        /// Pulls request, token and transaction id from the positions GetTradeBookAsync packed.
        /// </summary>
        private System.IAsyncResult OnBeginGetTradeBook(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetTradeBook(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        /// <summary>
        /// Supplies the trade-book response to InvokeAsync as a one-element results array.
        /// </summary>
        private object[] OnEndGetTradeBook(System.IAsyncResult result)
        {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetTradeBook(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises GetTradeBookCompleted with the results, error, cancellation flag and user state
        /// carried over from the generic args.
        /// </summary>
        private void OnGetTradeBookCompleted(object state)
        {
            if ((this.GetTradeBookCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetTradeBookCompleted(this, new GetTradeBookCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Trade-book call without user state.
        /// </summary>
        public void GetTradeBookAsync(string strRequest, string strOCToken, string strOCTransactionId)
        {
            this.GetTradeBookAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        /// <summary>
        /// Lazily creates the trade-book delegates, then starts the call through InvokeAsync.
        /// </summary>
        public void GetTradeBookAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState)
        {
            if ((this.onBeginGetTradeBookDelegate == null))
            {
                this.onBeginGetTradeBookDelegate = new BeginOperationDelegate(this.OnBeginGetTradeBook);
            }
            if ((this.onEndGetTradeBookDelegate == null))
            {
                this.onEndGetTradeBookDelegate = new EndOperationDelegate(this.OnEndGetTradeBook);
            }
            if ((this.onGetTradeBookCompletedDelegate == null))
            {
                this.onGetTradeBookCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTradeBookCompleted);
            }
            base.InvokeAsync(this.onBeginGetTradeBookDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetTradeBookDelegate, this.onGetTradeBookCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards the order-book request to the channel proxy.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetOrderBook(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetOrderBook(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        /// <summary>
        /// Ends the order-book call; any service failure is thrown from here and captured by
        /// InvokeAsync.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetOrderBook(System.IAsyncResult result)
        {
            return base.Channel.EndGetOrderBook(result);
        }

        /// <summary>
        /// Unpacks the order-book arguments by fixed index, in the same order GetOrderBookAsync
        /// used.
        /// </summary>
        private System.IAsyncResult OnBeginGetOrderBook(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetOrderBook(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        /// <summary>
        /// Wraps the order-book response so it appears at e.Results[0].
        /// </summary>
        private object[] OnEndGetOrderBook(System.IAsyncResult result)
        {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetOrderBook(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises GetOrderBookCompleted only when a handler is attached.
        /// </summary>
        private void OnGetOrderBookCompleted(object state)
        {
            if ((this.GetOrderBookCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetOrderBookCompleted(this, new GetOrderBookCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Order-book call with a null user state.
        /// </summary>
        public void GetOrderBookAsync(string strRequest, string strOCToken, string strOCTransactionId)
        {
            this.GetOrderBookAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        /// <summary>
        /// Builds the order-book delegates on first use and reuses them on every later call.
        /// </summary>
        public void GetOrderBookAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState)
        {
            if ((this.onBeginGetOrderBookDelegate == null))
            {
                this.onBeginGetOrderBookDelegate = new BeginOperationDelegate(this.OnBeginGetOrderBook);
            }
            if ((this.onEndGetOrderBookDelegate == null))
            {
                this.onEndGetOrderBookDelegate = new EndOperationDelegate(this.OnEndGetOrderBook);
            }
            if ((this.onGetOrderBookCompletedDelegate == null))
            {
                this.onGetOrderBookCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOrderBookCompleted);
            }
            base.InvokeAsync(this.onBeginGetOrderBookDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetOrderBookDelegate, this.onGetOrderBookCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards the stock-view request to the channel with its three strings.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetStockView(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetStockView(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        /// <summary>
        /// Ends the stock-view call and returns its response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetStockView(System.IAsyncResult result)
        {
            return base.Channel.EndGetStockView(result);
        }

        /// <summary>
        /// Restores the stock-view arguments from slots 0 to 2 of the array InvokeAsync passes in.
        /// </summary>
        private System.IAsyncResult OnBeginGetStockView(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetStockView(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        /// <summary>
        /// Places the stock-view response at index 0 of the results array.
        /// </summary>
        private object[] OnEndGetStockView(System.IAsyncResult result)
        {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetStockView(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Rebuilds the completion as GetStockViewCompletedEventArgs and raises
        /// GetStockViewCompleted when it has subscribers.
        /// </summary>
        private void OnGetStockViewCompleted(object state)
        {
            if ((this.GetStockViewCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetStockViewCompleted(this, new GetStockViewCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts a stock-view call with a null user state by forwarding to the overload that takes
        /// one.
        /// </summary>
        public void GetStockViewAsync(string strRequest, string strOCToken, string strOCTransactionId)
        {
            this.GetStockViewAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
    }
}
