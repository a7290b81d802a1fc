namespace IxtaVel.Trading.TradingWCF
{
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    
    
    public partial class TradingWCFClient : System.ServiceModel.ClientBase<TradingWCF>, TradingWCF
    {
        /// <summary>
        /// Explicit interface members have no public name on the class, and the Advanced flag hides
        /// them from editor completion. They only forward to the channel. The End call throws
        /// whatever fault or communication error the operation produced.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndSaveUserOptionsChainPreferences(System.IAsyncResult result)
        {
            // The result must be the IAsyncResult returned by the matching Begin call on this same
            // channel.
            return base.Channel.EndSaveUserOptionsChainPreferences(result);
        }

        /// <summary>
        /// Unpacks the argument array built by SaveUserOptionsChainPreferencesAsync. Positions are
        /// the only contract between the two. All three values are strings, so if either side is
        /// reordered, no cast fails and request, token and transaction id are silently swapped.
        /// </summary>
        private System.IAsyncResult OnBeginSaveUserOptionsChainPreferences(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            // A cast of a null entry succeeds, so a null argument reaches the service as null
            // rather than failing here.
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            // The cast to the interface is required because the Begin method is an explicit
            // implementation and cannot be called by name on the class.
            return ((TradingWCF)(this)).BeginSaveUserOptionsChainPreferences(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        /// <summary>
        /// Any exception thrown by End is caught by ClientBase and surfaces as Error in the
        /// completed event. It does not reach the code that started the call.
        /// </summary>
        private object[] OnEndSaveUserOptionsChainPreferences(System.IAsyncResult result)
        {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndSaveUserOptionsChainPreferences(result);
            // Single-element array: the completed event args receive it as Results, so the
            // response sits at index 0.
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Invoked through the SendOrPostCallback, so it runs on the synchronization context
        /// captured when the Async method was called, for example a UI thread.
        /// </summary>
        private void OnSaveUserOptionsChainPreferencesCompleted(object state)
        {
            // With no subscriber, the response and any error are dropped without notice.
            if ((this.SaveUserOptionsChainPreferencesCompleted != null))
            {
                // Results, Error, Cancelled and UserState are copied unchanged into the
                // operation-specific args.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SaveUserOptionsChainPreferencesCompleted(this, new SaveUserOptionsChainPreferencesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void SaveUserOptionsChainPreferencesAsync(string strRequest, string strOCToken, string strOCTransactionId)
        {
            // Passes a null user state. Callers that must tell overlapping calls apart in the
            // handler need the four-argument overload.
            this.SaveUserOptionsChainPreferencesAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        /// <remarks/>
        public void SaveUserOptionsChainPreferencesAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState)
        {
            // The three delegates are built on first use and reused by every later call of this
            // operation. The null checks are not locked, so concurrent first calls may each build
            // one, and the last assignment is kept.
            if ((this.onBeginSaveUserOptionsChainPreferencesDelegate == null))
            {
                this.onBeginSaveUserOptionsChainPreferencesDelegate = new BeginOperationDelegate(this.OnBeginSaveUserOptionsChainPreferences);
            }
            if ((this.onEndSaveUserOptionsChainPreferencesDelegate == null))
            {
                this.onEndSaveUserOptionsChainPreferencesDelegate = new EndOperationDelegate(this.OnEndSaveUserOptionsChainPreferences);
            }
            if ((this.onSaveUserOptionsChainPreferencesCompletedDelegate == null))
            {
                this.onSaveUserOptionsChainPreferencesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveUserOptionsChainPreferencesCompleted);
            }
            // Argument order must match the index reads in OnBeginSaveUserOptionsChainPreferences:
            // request at 0, token at 1, transaction id at 2. The call returns at once, and the
            // response arrives only through SaveUserOptionsChainPreferencesCompleted.
            base.InvokeAsync(this.onBeginSaveUserOptionsChainPreferencesDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndSaveUserOptionsChainPreferencesDelegate, this.onSaveUserOptionsChainPreferencesCompletedDelegate, userState);
        }

        /// <summary>
        /// Same forwarding pattern as the save operation, with the same three string arguments in
        /// the same order.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginRestoreUserOptionsChainPreferences(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginRestoreUserOptionsChainPreferences(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndRestoreUserOptionsChainPreferences(System.IAsyncResult result)
        {
            return base.Channel.EndRestoreUserOptionsChainPreferences(result);
        }

        /// <summary>
        /// Slot layout is request at 0, token at 1, transaction id at 2, matching the array built
        /// in RestoreUserOptionsChainPreferencesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginRestoreUserOptionsChainPreferences(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginRestoreUserOptionsChainPreferences(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        private object[] OnEndRestoreUserOptionsChainPreferences(System.IAsyncResult result)
        {
            // Wrapped in a one-element array, so the completed args find the response at index 0.
            WebGenericResponse retVal = ((TradingWCF)(this)).EndRestoreUserOptionsChainPreferences(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// The args are built even when the call failed or was cancelled. Subscribers should check
        /// Error and Cancelled before reading the response.
        /// </summary>
        private void OnRestoreUserOptionsChainPreferencesCompleted(object state)
        {
            if ((this.RestoreUserOptionsChainPreferencesCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RestoreUserOptionsChainPreferencesCompleted(this, new RestoreUserOptionsChainPreferencesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void RestoreUserOptionsChainPreferencesAsync(string strRequest, string strOCToken, string strOCTransactionId)
        {
            // Null user state, as in the other short overloads.
            this.RestoreUserOptionsChainPreferencesAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        /// <remarks/>
        public void RestoreUserOptionsChainPreferencesAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState)
        {
            // Delegates are cached per operation after the first call, so later calls allocate
            // only the argument array.
            if ((this.onBeginRestoreUserOptionsChainPreferencesDelegate == null))
            {
                this.onBeginRestoreUserOptionsChainPreferencesDelegate = new BeginOperationDelegate(this.OnBeginRestoreUserOptionsChainPreferences);
            }
            if ((this.onEndRestoreUserOptionsChainPreferencesDelegate == null))
            {
                this.onEndRestoreUserOptionsChainPreferencesDelegate = new EndOperationDelegate(this.OnEndRestoreUserOptionsChainPreferences);
            }
            if ((this.onRestoreUserOptionsChainPreferencesCompletedDelegate == null))
            {
                this.onRestoreUserOptionsChainPreferencesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRestoreUserOptionsChainPreferencesCompleted);
            }
            // The array order here and the reads in OnBeginRestoreUserOptionsChainPreferences must
            // change together.
            base.InvokeAsync(this.onBeginRestoreUserOptionsChainPreferencesDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndRestoreUserOptionsChainPreferencesDelegate, this.onRestoreUserOptionsChainPreferencesCompletedDelegate, userState);
        }

        /// <summary>
        /// This operation takes no token: only request and transaction id go to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetFundsSummaryForAllPeriodicities(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetFundsSummaryForAllPeriodicities(strRequest, strOCTransactionId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetFundsSummaryForAllPeriodicities(System.IAsyncResult result)
        {
            return base.Channel.EndGetFundsSummaryForAllPeriodicities(result);
        }

        /// <summary>
        /// Only two slots exist: request at 0, transaction id at 1. A three-slot body copied here
        /// would read index 2 and throw IndexOutOfRangeException.
        /// </summary>
        private System.IAsyncResult OnBeginGetFundsSummaryForAllPeriodicities(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string strRequest = ((string)(inValues[0]));
            string strOCTransactionId = ((string)(inValues[1]));
            return ((TradingWCF)(this)).BeginGetFundsSummaryForAllPeriodicities(strRequest, strOCTransactionId, callback, asyncState);
        }

        private object[] OnEndGetFundsSummaryForAllPeriodicities(System.IAsyncResult result)
        {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetFundsSummaryForAllPeriodicities(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Same completion path as the other operations. An unhandled event loses both the response
        /// and the error.
        /// </summary>
        private void OnGetFundsSummaryForAllPeriodicitiesCompleted(object state)
        {
            if ((this.GetFundsSummaryForAllPeriodicitiesCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetFundsSummaryForAllPeriodicitiesCompleted(this, new GetFundsSummaryForAllPeriodicitiesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void GetFundsSummaryForAllPeriodicitiesAsync(string strRequest, string strOCTransactionId)
        {
            this.GetFundsSummaryForAllPeriodicitiesAsync(strRequest, strOCTransactionId, null);
        }

        /// <remarks/>
        public void GetFundsSummaryForAllPeriodicitiesAsync(string strRequest, string strOCTransactionId, object userState)
        {
            if ((this.onBeginGetFundsSummaryForAllPeriodicitiesDelegate == null))
            {
                this.onBeginGetFundsSummaryForAllPeriodicitiesDelegate = new BeginOperationDelegate(this.OnBeginGetFundsSummaryForAllPeriodicities);
            }
            if ((this.onEndGetFundsSummaryForAllPeriodicitiesDelegate == null))
            {
                this.onEndGetFundsSummaryForAllPeriodicitiesDelegate = new EndOperationDelegate(this.OnEndGetFundsSummaryForAllPeriodicities);
            }
            if ((this.onGetFundsSummaryForAllPeriodicitiesCompletedDelegate == null))
            {
                this.onGetFundsSummaryForAllPeriodicitiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFundsSummaryForAllPeriodicitiesCompleted);
            }
            // Two-entry array that must stay in step with the reads in
            // OnBeginGetFundsSummaryForAllPeriodicities.
            base.InvokeAsync(this.onBeginGetFundsSummaryForAllPeriodicitiesDelegate, new object[] {
                        strRequest,
                        strOCTransactionId}, this.onEndGetFundsSummaryForAllPeriodicitiesDelegate, this.onGetFundsSummaryForAllPeriodicitiesCompletedDelegate, userState);
        }

        /// <summary>
        /// Like the funds summary, this operation carries no token and has a two-argument layout.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetCRPMarginsForScrip(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetCRPMarginsForScrip(strRequest, strOCTransactionId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetCRPMarginsForScrip(System.IAsyncResult result)
        {
            return base.Channel.EndGetCRPMarginsForScrip(result);
        }

        /// <summary>
        /// Slots are request at 0 and transaction id at 1. Nothing checks the array length before
        /// indexing.
        /// </summary>
        private System.IAsyncResult OnBeginGetCRPMarginsForScrip(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string strRequest = ((string)(inValues[0]));
            string strOCTransactionId = ((string)(inValues[1]));
            return ((TradingWCF)(this)).BeginGetCRPMarginsForScrip(strRequest, strOCTransactionId, callback, asyncState);
        }

        private object[] OnEndGetCRPMarginsForScrip(System.IAsyncResult result)
        {
            // The response is returned as the sole element of Results.
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetCRPMarginsForScrip(result);
            return new object[] {
                    retVal};
        }

        private void OnGetCRPMarginsForScripCompleted(object state)
        {
            if ((this.GetCRPMarginsForScripCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCRPMarginsForScripCompleted(this, new GetCRPMarginsForScripCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void GetCRPMarginsForScripAsync(string strRequest, string strOCTransactionId)
        {
            this.GetCRPMarginsForScripAsync(strRequest, strOCTransactionId, null);
        }

        /// <remarks/>
        public void GetCRPMarginsForScripAsync(string strRequest, string strOCTransactionId, object userState)
        {
            // Delegates are created once and then reused for every later call of this operation.
            if ((this.onBeginGetCRPMarginsForScripDelegate == null))
            {
                this.onBeginGetCRPMarginsForScripDelegate = new BeginOperationDelegate(this.OnBeginGetCRPMarginsForScrip);
            }
            if ((this.onEndGetCRPMarginsForScripDelegate == null))
            {
                this.onEndGetCRPMarginsForScripDelegate = new EndOperationDelegate(this.OnEndGetCRPMarginsForScrip);
            }
            if ((this.onGetCRPMarginsForScripCompletedDelegate == null))
            {
                this.onGetCRPMarginsForScripCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCRPMarginsForScripCompleted);
            }
            // Two entries only. Adding a token here requires the same change in
            // OnBeginGetCRPMarginsForScrip and in the interface signature.
            base.InvokeAsync(this.onBeginGetCRPMarginsForScripDelegate, new object[] {
                        strRequest,
                        strOCTransactionId}, this.onEndGetCRPMarginsForScripDelegate, this.onGetCRPMarginsForScripCompletedDelegate, userState);
        }

        /// <summary>
        /// Two-argument operation with no token, like the margin and funds calls.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetSPOSStatusForMCXSXEQ(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetSPOSStatusForMCXSXEQ(strRequest, strOCTransactionId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetSPOSStatusForMCXSXEQ(System.IAsyncResult result)
        {
            return base.Channel.EndGetSPOSStatusForMCXSXEQ(result);
        }

        /// <summary>
        /// Request at 0, transaction id at 1, matching GetSPOSStatusForMCXSXEQAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetSPOSStatusForMCXSXEQ(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string strRequest = ((string)(inValues[0]));
            string strOCTransactionId = ((string)(inValues[1]));
            return ((TradingWCF)(this)).BeginGetSPOSStatusForMCXSXEQ(strRequest, strOCTransactionId, callback, asyncState);
        }

        private object[] OnEndGetSPOSStatusForMCXSXEQ(System.IAsyncResult result)
        {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetSPOSStatusForMCXSXEQ(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raised on the context captured at the start of the call. Handlers that touch UI state
        /// rely on that.
        /// </summary>
        private void OnGetSPOSStatusForMCXSXEQCompleted(object state)
        {
            if ((this.GetSPOSStatusForMCXSXEQCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSPOSStatusForMCXSXEQCompleted(this, new GetSPOSStatusForMCXSXEQCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void GetSPOSStatusForMCXSXEQAsync(string strRequest, string strOCTransactionId)
        {
            this.GetSPOSStatusForMCXSXEQAsync(strRequest, strOCTransactionId, null);
        }

        /// <remarks/>
        public void GetSPOSStatusForMCXSXEQAsync(string strRequest, string strOCTransactionId, object userState)
        {
            if ((this.onBeginGetSPOSStatusForMCXSXEQDelegate == null))
            {
                this.onBeginGetSPOSStatusForMCXSXEQDelegate = new BeginOperationDelegate(this.OnBeginGetSPOSStatusForMCXSXEQ);
            }
            if ((this.onEndGetSPOSStatusForMCXSXEQDelegate == null))
            {
                this.onEndGetSPOSStatusForMCXSXEQDelegate = new EndOperationDelegate(this.OnEndGetSPOSStatusForMCXSXEQ);
            }
            if ((this.onGetSPOSStatusForMCXSXEQCompletedDelegate == null))
            {
                this.onGetSPOSStatusForMCXSXEQCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSPOSStatusForMCXSXEQCompleted);
            }
            // Order must match the reads in OnBeginGetSPOSStatusForMCXSXEQ.
            base.InvokeAsync(this.onBeginGetSPOSStatusForMCXSXEQDelegate, new object[] {
                        strRequest,
                        strOCTransactionId}, this.onEndGetSPOSStatusForMCXSXEQDelegate, this.onGetSPOSStatusForMCXSXEQCompletedDelegate, userState);
        }

        /// <summary>
        /// Three-argument operation: request, token, transaction id, in that order on every layer.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetMultiLegOrderBook(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetMultiLegOrderBook(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetMultiLegOrderBook(System.IAsyncResult result)
        {
            return base.Channel.EndGetMultiLegOrderBook(result);
        }

        /// <summary>
        /// Request at 0, token at 1, transaction id at 2.
        /// </summary>
        private System.IAsyncResult OnBeginGetMultiLegOrderBook(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetMultiLegOrderBook(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        private object[] OnEndGetMultiLegOrderBook(System.IAsyncResult result)
        {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetMultiLegOrderBook(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// The response is read from the args only after checking Error, because a failed End
        /// leaves no response.
        /// </summary>
        private void OnGetMultiLegOrderBookCompleted(object state)
        {
            if ((this.GetMultiLegOrderBookCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetMultiLegOrderBookCompleted(this, new GetMultiLegOrderBookCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void GetMultiLegOrderBookAsync(string strRequest, string strOCToken, string strOCTransactionId)
        {
            this.GetMultiLegOrderBookAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        /// <remarks/>
        public void GetMultiLegOrderBookAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState)
        {
            if ((this.onBeginGetMultiLegOrderBookDelegate == null))
            {
                this.onBeginGetMultiLegOrderBookDelegate = new BeginOperationDelegate(this.OnBeginGetMultiLegOrderBook);
            }
            if ((this.onEndGetMultiLegOrderBookDelegate == null))
            {
                this.onEndGetMultiLegOrderBookDelegate = new EndOperationDelegate(this.OnEndGetMultiLegOrderBook);
            }
            if ((this.onGetMultiLegOrderBookCompletedDelegate == null))
            {
                this.onGetMultiLegOrderBookCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMultiLegOrderBookCompleted);
            }
            // Array order and the reads in OnBeginGetMultiLegOrderBook must change together.
            base.InvokeAsync(this.onBeginGetMultiLegOrderBookDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetMultiLegOrderBookDelegate, this.onGetMultiLegOrderBookCompletedDelegate, userState);
        }

        /// <summary>
        /// The reply is the same WebGenericResponse type as every other operation here. Any date or
        /// time must be read out of it by the caller.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetCurrentServerDateTime(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetCurrentServerDateTime(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetCurrentServerDateTime(System.IAsyncResult result)
        {
            return base.Channel.EndGetCurrentServerDateTime(result);
        }

        /// <summary>
        /// Slot layout is request at 0, token at 1, transaction id at 2.
        /// </summary>
        private System.IAsyncResult OnBeginGetCurrentServerDateTime(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetCurrentServerDateTime(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        private object[] OnEndGetCurrentServerDateTime(System.IAsyncResult result)
        {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetCurrentServerDateTime(result);
            return new object[] {
                    retVal};
        }

        private void OnGetCurrentServerDateTimeCompleted(object state)
        {
            if ((this.GetCurrentServerDateTimeCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCurrentServerDateTimeCompleted(this, new GetCurrentServerDateTimeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void GetCurrentServerDateTimeAsync(string strRequest, string strOCToken, string strOCTransactionId)
        {
            this.GetCurrentServerDateTimeAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        /// <remarks/>
        public void GetCurrentServerDateTimeAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState)
        {
            if ((this.onBeginGetCurrentServerDateTimeDelegate == null))
            {
                this.onBeginGetCurrentServerDateTimeDelegate = new BeginOperationDelegate(this.OnBeginGetCurrentServerDateTime);
            }
            if ((this.onEndGetCurrentServerDateTimeDelegate == null))
            {
                this.onEndGetCurrentServerDateTimeDelegate = new EndOperationDelegate(this.OnEndGetCurrentServerDateTime);
            }
            if ((this.onGetCurrentServerDateTimeCompletedDelegate == null))
            {
                this.onGetCurrentServerDateTimeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCurrentServerDateTimeCompleted);
            }
            // Returns before the server answers. The value arrives only through
            // GetCurrentServerDateTimeCompleted.
            base.InvokeAsync(this.onBeginGetCurrentServerDateTimeDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetCurrentServerDateTimeDelegate, this.onGetCurrentServerDateTimeCompletedDelegate, userState);
        }

        /// <summary>
        /// The second argument here is remarks, not a token. It sits in the slot where the other
        /// three-argument operations carry the token.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetQueryStampIds(string strRequest, string remarks, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetQueryStampIds(strRequest, remarks, strOCTransactionId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetQueryStampIds(System.IAsyncResult result)
        {
            return base.Channel.EndGetQueryStampIds(result);
        }

        /// <summary>
        /// Index 1 is remarks. Keep it aligned with the array in GetQueryStampIdsAsync, because a
        /// swap with the transaction id would not fail any cast.
        /// </summary>
        private System.IAsyncResult OnBeginGetQueryStampIds(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string strRequest = ((string)(inValues[0]));
            string remarks = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetQueryStampIds(strRequest, remarks, strOCTransactionId, callback, asyncState);
        }

        private object[] OnEndGetQueryStampIds(System.IAsyncResult result)
        {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetQueryStampIds(result);
            return new object[] {
                    retVal};
        }

        private void OnGetQueryStampIdsCompleted(object state)
        {
            if ((this.GetQueryStampIdsCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetQueryStampIdsCompleted(this, new GetQueryStampIdsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void GetQueryStampIdsAsync(string strRequest, string remarks, string strOCTransactionId)
        {
            this.GetQueryStampIdsAsync(strRequest, remarks, strOCTransactionId, null);
        }

        /// <remarks/>
        public void GetQueryStampIdsAsync(string strRequest, string remarks, string strOCTransactionId, object userState)
        {
            if ((this.onBeginGetQueryStampIdsDelegate == null))
            {
                this.onBeginGetQueryStampIdsDelegate = new BeginOperationDelegate(this.OnBeginGetQueryStampIds);
            }
            if ((this.onEndGetQueryStampIdsDelegate == null))
            {
                this.onEndGetQueryStampIdsDelegate = new EndOperationDelegate(this.OnEndGetQueryStampIds);
            }
            if ((this.onGetQueryStampIdsCompletedDelegate == null))
            {
                this.onGetQueryStampIdsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetQueryStampIdsCompleted);
            }
            // Order is request, remarks, transaction id, matching the reads in
            // OnBeginGetQueryStampIds.
            base.InvokeAsync(this.onBeginGetQueryStampIdsDelegate, new object[] {
                        strRequest,
                        remarks,
                        strOCTransactionId}, this.onEndGetQueryStampIdsDelegate, this.onGetQueryStampIdsCompletedDelegate, userState);
        }

        /// <summary>
        /// Three-argument operation with a token, in the same order as the order book and server
        /// time calls.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetExchangeMaster(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetExchangeMaster(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetExchangeMaster(System.IAsyncResult result)
        {
            return base.Channel.EndGetExchangeMaster(result);
        }

        /// <summary>
        /// Request at 0, token at 1, transaction id at 2.
        /// </summary>
        private System.IAsyncResult OnBeginGetExchangeMaster(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetExchangeMaster(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }

        private object[] OnEndGetExchangeMaster(System.IAsyncResult result)
        {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetExchangeMaster(result);
            return new object[] {
                    retVal};
        }

        private void OnGetExchangeMasterCompleted(object state)
        {
            if ((this.GetExchangeMasterCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetExchangeMasterCompleted(this, new GetExchangeMasterCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void GetExchangeMasterAsync(string strRequest, string strOCToken, string strOCTransactionId)
        {
            this.GetExchangeMasterAsync(strRequest, strOCToken, strOCTransactionId, null);
        }

        /// <remarks/>
        public void GetExchangeMasterAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState)
        {
            if ((this.onBeginGetExchangeMasterDelegate == null))
            {
                this.onBeginGetExchangeMasterDelegate = new BeginOperationDelegate(this.OnBeginGetExchangeMaster);
            }
            if ((this.onEndGetExchangeMasterDelegate == null))
            {
                this.onEndGetExchangeMasterDelegate = new EndOperationDelegate(this.OnEndGetExchangeMaster);
            }
            if ((this.onGetExchangeMasterCompletedDelegate == null))
            {
                this.onGetExchangeMasterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetExchangeMasterCompleted);
            }
            // Array order and the reads in OnBeginGetExchangeMaster must change together.
            base.InvokeAsync(this.onBeginGetExchangeMasterDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetExchangeMasterDelegate, this.onGetExchangeMasterCompletedDelegate, userState);
        }

        /// <summary>
        /// Two-argument operation with no token.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TradingWCF.BeginGetPurchasePowerForUser(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetPurchasePowerForUser(strRequest, strOCTransactionId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetPurchasePowerForUser(System.IAsyncResult result)
        {
            return base.Channel.EndGetPurchasePowerForUser(result);
        }

        /// <summary>
        /// Only two slots are read: request at 0, transaction id at 1.
        /// </summary>
        private System.IAsyncResult OnBeginGetPurchasePowerForUser(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string strRequest = ((string)(inValues[0]));
            string strOCTransactionId = ((string)(inValues[1]));
            return ((TradingWCF)(this)).BeginGetPurchasePowerForUser(strRequest, strOCTransactionId, callback, asyncState);
        }

        private object[] OnEndGetPurchasePowerForUser(System.IAsyncResult result)
        {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetPurchasePowerForUser(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// With no subscriber, the purchase power response is discarded, and so is any error from
        /// the call.
        /// </summary>
        private void OnGetPurchasePowerForUserCompleted(object state)
        {
            if ((this.GetPurchasePowerForUserCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetPurchasePowerForUserCompleted(this, new GetPurchasePowerForUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
    }
}
