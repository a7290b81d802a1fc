/*
 * Exposes each TradingWCF operation as an asynchronous Begin/End pair, implemented on the client's
 * nested channel class over ChannelBase. Each Begin method copies its string parameters, in
 * declared order, into an object array and passes it with the operation name, callback and state
 * to BeginInvoke, returning the IAsyncResult without waiting for the reply. The matching End
 * method gives that IAsyncResult back to EndInvoke under the same operation name, with an empty
 * argument array, and casts the reply to WebGenericResponse. The methods keep no state of their
 * own. The only link between them is that an End call needs the IAsyncResult produced by the Begin
 * call for the same operation on this channel.
 */
namespace IxtaVel.Trading.TradingWCF
{
    
    
    public partial class TradingWCFClient : System.ServiceModel.ClientBase<TradingWCF>, TradingWCF
    {
        
        private partial class TradingWCFClientChannel : ChannelBase<TradingWCF>, TradingWCF
        {
            /// <summary>
            /// Finishes a SaveNoticeStatusDetails call started on this channel. result must be the
            /// IAsyncResult that the Begin call for this operation returned, and the name passed to
            /// EndInvoke must be the same literal that call used.
            /// </summary>
            public WebGenericResponse EndSaveNoticeStatusDetails(System.IAsyncResult result)
            {
                // EndInvoke copies out and ref values back into this array. It has no slots
                // because the operation returns everything through its return value.
                object[] _args = new object[0];
                // EndInvoke waits if the reply has not arrived yet, and any fault or communication
                // error from the call is raised here rather than in Begin. A null reply passes the
                // cast as null, and a reply of any other type throws InvalidCastException.
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("SaveNoticeStatusDetails", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Takes only the request string, so the array has a single slot. The array's length
            /// and order must match the parameters of the contract operation named in BeginInvoke.
            /// </summary>
            public System.IAsyncResult BeginSymbolLookupForBulkOrder(string strRequest, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[1];
                _args[0] = strRequest;
                // BeginInvoke returns at once. When the reply arrives, callback runs with an
                // IAsyncResult whose AsyncState is asyncState, so the caller can carry its own
                // context to the completion handler.
                System.IAsyncResult _result = this.BeginInvoke("SymbolLookupForBulkOrder", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Must receive the IAsyncResult from BeginSymbolLookupForBulkOrder. Both methods look
            /// up the operation by the literal "SymbolLookupForBulkOrder", so the two strings must
            /// name the same contract operation.
            /// </summary>
            public WebGenericResponse EndSymbolLookupForBulkOrder(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("SymbolLookupForBulkOrder", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uses the layout shared by most Begin methods here: request at index 0, strOCToken at
            /// index 1 and strOCTransactionId at index 2. For example, the arguments "req", "tk"
            /// and "tx1" produce _args = ["req", "tk", "tx1"].
            /// </summary>
            public System.IAsyncResult BeginGetMasterCurrencyList(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                // Swapping the token and transaction id assignments would still compile, because
                // all three slots are strings. The service would then receive each value in the
                // other's position.
                System.IAsyncResult _result = this.BeginInvoke("GetMasterCurrencyList", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the WebGenericResponse unchanged and does not inspect it. Any status or
            /// payload checks are the caller's job.
            /// </summary>
            public WebGenericResponse EndGetMasterCurrencyList(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("GetMasterCurrencyList", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Sends strRequest alone, with no token or transaction id.
            /// </summary>
            public System.IAsyncResult BeginGetDPRLifeTimeHighLow(string strRequest, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[1];
                _args[0] = strRequest;
                // Passing null for callback is allowed. In that case the caller must wait on the
                // returned IAsyncResult, or poll its IsCompleted, before calling
                // EndGetDPRLifeTimeHighLow.
                System.IAsyncResult _result = this.BeginInvoke("GetDPRLifeTimeHighLow", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes the one-argument GetDPRLifeTimeHighLow call. Because of the empty
            /// out-argument array, the return value is the only thing the caller gets back.
            /// </summary>
            public WebGenericResponse EndGetDPRLifeTimeHighLow(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("GetDPRLifeTimeHighLow", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uses two slots with no token: strRequest at index 0 and strOCTransactionId at index
            /// 1. For example, "req" and "tx1" become ["req", "tx1"].
            /// </summary>
            public System.IAsyncResult BeginGetSORLogs(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[2];
                _args[0] = strRequest;
                _args[1] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("GetSORLogs", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes GetSORLogs. Errors raised by the call surface when this method runs, so
            /// callers wrap this method, not the Begin method, in their exception handling.
            /// </summary>
            public WebGenericResponse EndGetSORLogs(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("GetSORLogs", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uses the three-slot request, token and transaction id layout, in the same order as
            /// the parameter list.
            /// </summary>
            public System.IAsyncResult BeginGetPivotPointData(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                // The returned IAsyncResult is the handle that EndGetPivotPointData needs. Losing
                // it leaves no way to collect the reply through this channel.
                System.IAsyncResult _result = this.BeginInvoke("GetPivotPointData", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The cast here is the only type check on the reply. A response of another type fails
            /// with InvalidCastException at this point, not earlier.
            /// </summary>
            public WebGenericResponse EndGetPivotPointData(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("GetPivotPointData", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uses the same three-slot layout as BeginGetPivotPointData but targets the separate
            /// operation "GetPPDataForSpecifiedScrip".
            /// </summary>
            public System.IAsyncResult BeginGetPPDataForSpecifiedScrip(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("GetPPDataForSpecifiedScrip", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Takes the IAsyncResult from BeginGetPPDataForSpecifiedScrip and unwraps its
            /// WebGenericResponse.
            /// </summary>
            public WebGenericResponse EndGetPPDataForSpecifiedScrip(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("GetPPDataForSpecifiedScrip", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Packs request, token and transaction id into slots 0 to 2 for GetDerivativeChain.
            /// The callback, if given, fires once the reply or an error is ready.
            /// </summary>
            public System.IAsyncResult BeginGetDerivativeChain(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("GetDerivativeChain", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Calling this before the operation completes blocks the calling thread until the
            /// reply arrives.
            /// </summary>
            public WebGenericResponse EndGetDerivativeChain(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("GetDerivativeChain", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Carries no token, unlike BeginGetDerivativeChain. Slot 0 is strRequest and slot 1 is
            /// strOCTransactionId.
            /// </summary>
            public System.IAsyncResult BeginGetOptionsChainScrips(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[2];
                _args[0] = strRequest;
                _args[1] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("GetOptionsChainScrips", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes GetOptionsChainScrips. Its empty args array stays empty because the
            /// operation has no out parameters.
            /// </summary>
            public WebGenericResponse EndGetOptionsChainScrips(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("GetOptionsChainScrips", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Has a single slot, like BeginSymbolLookupForBulkOrder. Only strRequest reaches the
            /// service.
            /// </summary>
            public System.IAsyncResult BeginGetOptionsScrip(string strRequest, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[1];
                _args[0] = strRequest;
                System.IAsyncResult _result = this.BeginInvoke("GetOptionsScrip", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends GetOptionsScrip. The literal must match the one in BeginGetOptionsScrip for the
            /// pair to refer to one operation.
            /// </summary>
            public WebGenericResponse EndGetOptionsScrip(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("GetOptionsScrip", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uses the two-slot layout, request then transaction id, which is the same shape as
            /// BeginRestoreUserMWPreferences.
            /// </summary>
            public System.IAsyncResult BeginSaveUserMWPreferences(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[2];
                _args[0] = strRequest;
                _args[1] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("SaveUserMWPreferences", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The service's reply to the save comes back only through this return value. No out
            /// parameters are collected.
            /// </summary>
            public WebGenericResponse EndSaveUserMWPreferences(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("SaveUserMWPreferences", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Mirrors BeginSaveUserMWPreferences: two slots and no token, but it targets the
            /// "RestoreUserMWPreferences" operation.
            /// </summary>
            public System.IAsyncResult BeginRestoreUserMWPreferences(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[2];
                _args[0] = strRequest;
                _args[1] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("RestoreUserMWPreferences", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes RestoreUserMWPreferences. A reply of the wrong type throws
            /// InvalidCastException here.
            /// </summary>
            public WebGenericResponse EndRestoreUserMWPreferences(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("RestoreUserMWPreferences", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Unlike the MW preference pair, the order preference save carries strOCToken in slot
            /// 1, between request and transaction id.
            /// </summary>
            public System.IAsyncResult BeginSaveUserOrderPreferences(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("SaveUserOrderPreferences", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes SaveUserOrderPreferences with the IAsyncResult that
            /// BeginSaveUserOrderPreferences returned.
            /// </summary>
            public WebGenericResponse EndSaveUserOrderPreferences(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("SaveUserOrderPreferences", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uses the three-slot layout, matching BeginSaveUserOrderPreferences.
            /// </summary>
            public System.IAsyncResult BeginRestoreUserOrderPreferences(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("RestoreUserOrderPreferences", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes RestoreUserOrderPreferences. Any error the call hit is raised from this
            /// method.
            /// </summary>
            public WebGenericResponse EndRestoreUserOrderPreferences(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("RestoreUserOrderPreferences", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Sends request, token and transaction id, in that order, to
            /// "SaveUserPivotPointPreferences".
            /// </summary>
            public System.IAsyncResult BeginSaveUserPivotPointPreferences(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("SaveUserPivotPointPreferences", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes the pivot point preference save and returns the reply cast to
            /// WebGenericResponse.
            /// </summary>
            public WebGenericResponse EndSaveUserPivotPointPreferences(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("SaveUserPivotPointPreferences", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uses the same three-slot layout as the pivot point save, but targets the
            /// "RestoreUserPivotPointPreferences" operation.
            /// </summary>
            public System.IAsyncResult BeginRestoreUserPivotPointPreferences(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("RestoreUserPivotPointPreferences", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The WebGenericResponse returned here is whatever the service sent for the restore,
            /// with nothing unpacked by the channel.
            /// </summary>
            public WebGenericResponse EndRestoreUserPivotPointPreferences(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("RestoreUserPivotPointPreferences", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uses the three-slot layout. For example, "req", "tk" and "tx1" are sent to
            /// "SaveUserOptionsChainPreferences" as ["req", "tk", "tx1"].
            /// </summary>
            public System.IAsyncResult BeginSaveUserOptionsChainPreferences(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("SaveUserOptionsChainPreferences", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Waits for, or collects, the completed save and returns the reply, which may be null.
            /// </summary>
            public WebGenericResponse EndSaveUserOptionsChainPreferences(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("SaveUserOptionsChainPreferences", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Takes a token, unlike BeginGetOptionsChainScrips. The three slots are filled in
            /// declared order.
            /// </summary>
            public System.IAsyncResult BeginRestoreUserOptionsChainPreferences(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("RestoreUserOptionsChainPreferences", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes RestoreUserOptionsChainPreferences through EndInvoke under the matching
            /// operation name.
            /// </summary>
            public WebGenericResponse EndRestoreUserOptionsChainPreferences(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("RestoreUserOptionsChainPreferences", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uses the two-slot layout with no token: strRequest at index 0 and strOCTransactionId
            /// at index 1.
            /// </summary>
            public System.IAsyncResult BeginGetFundsSummaryForAllPeriodicities(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[2];
                _args[0] = strRequest;
                _args[1] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("GetFundsSummaryForAllPeriodicities", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes GetFundsSummaryForAllPeriodicities. Like every End method here, it adds no
            /// processing beyond the cast.
            /// </summary>
            public WebGenericResponse EndGetFundsSummaryForAllPeriodicities(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("GetFundsSummaryForAllPeriodicities", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Sends strRequest and strOCTransactionId as a two-element array to
            /// "GetCRPMarginsForScrip".
            /// </summary>
            public System.IAsyncResult BeginGetCRPMarginsForScrip(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[2];
                _args[0] = strRequest;
                _args[1] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("GetCRPMarginsForScrip", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Must be paired with the IAsyncResult from BeginGetCRPMarginsForScrip on this same
            /// channel.
            /// </summary>
            public WebGenericResponse EndGetCRPMarginsForScrip(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("GetCRPMarginsForScrip", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uses two slots, request then transaction id. The operation literal must match the
            /// contract name exactly, including its letter case.
            /// </summary>
            public System.IAsyncResult BeginGetSPOSStatusForMCXSXEQ(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[2];
                _args[0] = strRequest;
                _args[1] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("GetSPOSStatusForMCXSXEQ", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes GetSPOSStatusForMCXSXEQ. Blocking, faults and the cast behave the same as
            /// in the other End methods.
            /// </summary>
            public WebGenericResponse EndGetSPOSStatusForMCXSXEQ(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("GetSPOSStatusForMCXSXEQ", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uses the three-slot layout for "GetMultiLegOrderBook": request, then token, then
            /// transaction id.
            /// </summary>
            public System.IAsyncResult BeginGetMultiLegOrderBook(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                // The callback may fire even when the call fails. The failure is only raised when
                // EndGetMultiLegOrderBook is called from it.
                System.IAsyncResult _result = this.BeginInvoke("GetMultiLegOrderBook", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the multi-leg book reply as the generic response type. The caller unpacks
            /// the data it needs.
            /// </summary>
            public WebGenericResponse EndGetMultiLegOrderBook(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("GetMultiLegOrderBook", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Sends the full three-slot layout, even though the request string, token and
            /// transaction id are all the service receives.
            /// </summary>
            public System.IAsyncResult BeginGetCurrentServerDateTime(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("GetCurrentServerDateTime", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns a WebGenericResponse rather than a typed value, so the caller reads the data
            /// out of that response.
            /// </summary>
            public WebGenericResponse EndGetCurrentServerDateTime(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("GetCurrentServerDateTime", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Slot 1 holds remarks instead of a token. For example, "req", "note" and "tx1" give
            /// ["req", "note", "tx1"], so the service sees remarks where other operations expect
            /// strOCToken.
            /// </summary>
            public System.IAsyncResult BeginGetQueryStampIds(string strRequest, string remarks, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = remarks;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("GetQueryStampIds", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes GetQueryStampIds under the same literal name used by its Begin method.
            /// </summary>
            public WebGenericResponse EndGetQueryStampIds(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("GetQueryStampIds", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uses the three-slot request, token and transaction id layout for
            /// "GetExchangeMaster".
            /// </summary>
            public System.IAsyncResult BeginGetExchangeMaster(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("GetExchangeMaster", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends GetExchangeMaster. If the call has not finished, this waits for it.
            /// </summary>
            public WebGenericResponse EndGetExchangeMaster(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("GetExchangeMaster", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uses the two-slot layout with no token, the same shape as
            /// BeginGetPurchasePowerForOE.
            /// </summary>
            public System.IAsyncResult BeginGetPurchasePowerForUser(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[2];
                _args[0] = strRequest;
                _args[1] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("GetPurchasePowerForUser", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes GetPurchasePowerForUser and casts the reply.
            /// </summary>
            public WebGenericResponse EndGetPurchasePowerForUser(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("GetPurchasePowerForUser", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uses two slots only: strRequest and strOCTransactionId.
            /// </summary>
            public System.IAsyncResult BeginGetUserHoldingsByToken(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[2];
                _args[0] = strRequest;
                _args[1] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("GetUserHoldingsByToken", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes GetUserHoldingsByToken. A null reply is returned as null.
            /// </summary>
            public WebGenericResponse EndGetUserHoldingsByToken(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("GetUserHoldingsByToken", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Slot 0 holds strTemplateId, not a request string, followed by the token and
            /// transaction id. For example, "t1", "tk" and "tx1" give ["t1", "tk", "tx1"].
            /// </summary>
            public System.IAsyncResult BeginGetTradeTickerDetails(string strTemplateId, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strTemplateId;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("GetTradeTickerDetails", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes GetTradeTickerDetails. Errors from the template-based call surface here.
            /// </summary>
            public WebGenericResponse EndGetTradeTickerDetails(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("GetTradeTickerDetails", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uses the three-slot layout, sent to the "GetScripDecimalLocator" operation.
            /// </summary>
            public System.IAsyncResult BeginGetScripDecimalLocator(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("GetScripDecimalLocator", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the decimal locator reply exactly as received, wrapped in
            /// WebGenericResponse.
            /// </summary>
            public WebGenericResponse EndGetScripDecimalLocator(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("GetScripDecimalLocator", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uses the two-slot layout, request then transaction id, like
            /// BeginGetPurchasePowerForUser, but names its own separate operation.
            /// </summary>
            public System.IAsyncResult BeginGetPurchasePowerForOE(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[2];
                _args[0] = strRequest;
                _args[1] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("GetPurchasePowerForOE", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes GetPurchasePowerForOE with the IAsyncResult from its Begin method.
            /// </summary>
            public WebGenericResponse EndGetPurchasePowerForOE(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("GetPurchasePowerForOE", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Sends the three-slot array to the operation literally named
            /// "GetIndexTickInforForSL". The literal has to match the contract's spelling exactly.
            /// </summary>
            public System.IAsyncResult BeginGetIndexTickInforForSL(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("GetIndexTickInforForSL", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Uses the same literal as BeginGetIndexTickInforForSL, so both refer to one
            /// operation.
            /// </summary>
            public WebGenericResponse EndGetIndexTickInforForSL(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("GetIndexTickInforForSL", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uses the three-slot layout for "GetPredefinedIndexProfiles".
            /// </summary>
            public System.IAsyncResult BeginGetPredefinedIndexProfiles(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("GetPredefinedIndexProfiles", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes GetPredefinedIndexProfiles and returns the reply cast to
            /// WebGenericResponse.
            /// </summary>
            public WebGenericResponse EndGetPredefinedIndexProfiles(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("GetPredefinedIndexProfiles", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uses the same three-slot layout as BeginGetPredefinedIndexProfiles but targets the
            /// separate details operation.
            /// </summary>
            public System.IAsyncResult BeginGetPredefinedIndexProfileDetails(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("GetPredefinedIndexProfileDetails", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes GetPredefinedIndexProfileDetails. The empty args array reflects that there
            /// are no out parameters.
            /// </summary>
            public WebGenericResponse EndGetPredefinedIndexProfileDetails(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("GetPredefinedIndexProfileDetails", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Packs request, token and transaction id in declared order for "GetRecommendations".
            /// </summary>
            public System.IAsyncResult BeginGetRecommendations(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("GetRecommendations", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends GetRecommendations. A reply of another type throws InvalidCastException.
            /// </summary>
            public WebGenericResponse EndGetRecommendations(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("GetRecommendations", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uses the three-slot layout. asyncState is passed through untouched for the
            /// completion handler.
            /// </summary>
            public System.IAsyncResult BeginGetScripDetails(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("GetScripDetails", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes GetScripDetails. If the call has not finished, this waits for it.
            /// </summary>
            public WebGenericResponse EndGetScripDetails(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("GetScripDetails", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Sends the standard three slots to "LoadOTSCutOffParams".
            /// </summary>
            public System.IAsyncResult BeginLoadOTSCutOffParams(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("LoadOTSCutOffParams", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the LoadOTSCutOffParams reply without interpreting it.
            /// </summary>
            public WebGenericResponse EndLoadOTSCutOffParams(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("LoadOTSCutOffParams", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Has one slot, like BeginSymbolLookupForBulkOrder, and sends no token or transaction
            /// id.
            /// </summary>
            public System.IAsyncResult BeginProcessOESymbolLookUpReq(string strRequest, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[1];
                _args[0] = strRequest;
                System.IAsyncResult _result = this.BeginInvoke("ProcessOESymbolLookUpReq", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes ProcessOESymbolLookUpReq under the matching operation literal.
            /// </summary>
            public WebGenericResponse EndProcessOESymbolLookUpReq(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("ProcessOESymbolLookUpReq", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uses the three-slot layout for "LoadScrips". The IAsyncResult it returns is what
            /// EndLoadScrips needs.
            /// </summary>
            public System.IAsyncResult BeginLoadScrips(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("LoadScrips", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes LoadScrips. Faults from the call are raised here.
            /// </summary>
            public WebGenericResponse EndLoadScrips(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("LoadScrips", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Sends request, token and transaction id to "LoadScripSymbols".
            /// </summary>
            public System.IAsyncResult BeginLoadScripSymbols(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("LoadScripSymbols", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the LoadScripSymbols reply as WebGenericResponse, or null if the service
            /// sent none.
            /// </summary>
            public WebGenericResponse EndLoadScripSymbols(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("LoadScripSymbols", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uses the three-slot layout for "LoadScripFromSpreadSymbol", which is a different
            /// operation from LoadSpreadSymbols below.
            /// </summary>
            public System.IAsyncResult BeginLoadScripFromSpreadSymbol(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("LoadScripFromSpreadSymbol", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes LoadScripFromSpreadSymbol with the IAsyncResult from its Begin method.
            /// </summary>
            public WebGenericResponse EndLoadScripFromSpreadSymbol(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("LoadScripFromSpreadSymbol", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uses the three-slot layout for "LoadSpreadSymbols".
            /// </summary>
            public System.IAsyncResult BeginLoadSpreadSymbols(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("LoadSpreadSymbols", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends LoadSpreadSymbols. The cast is the only check applied to the reply.
            /// </summary>
            public WebGenericResponse EndLoadSpreadSymbols(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("LoadSpreadSymbols", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Sends the standard three slots to "GetScripContractCode".
            /// </summary>
            public System.IAsyncResult BeginGetScripContractCode(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("GetScripContractCode", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes GetScripContractCode and returns its generic response.
            /// </summary>
            public WebGenericResponse EndGetScripContractCode(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("GetScripContractCode", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uses the three-slot layout for "LoadScripSeries".
            /// </summary>
            public System.IAsyncResult BeginLoadScripSeries(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("LoadScripSeries", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes LoadScripSeries. If the call has not finished, this waits for it.
            /// </summary>
            public WebGenericResponse EndLoadScripSeries(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("LoadScripSeries", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Sends request, token and transaction id to "LoadScripDetailsForEQ".
            /// </summary>
            public System.IAsyncResult BeginLoadScripDetailsForEQ(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("LoadScripDetailsForEQ", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes LoadScripDetailsForEQ under the same literal as its Begin method.
            /// </summary>
            public WebGenericResponse EndLoadScripDetailsForEQ(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("LoadScripDetailsForEQ", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uses the three-slot layout for the operation literally named
            /// "LoadScripExpDateNOptionType".
            /// </summary>
            public System.IAsyncResult BeginLoadScripExpDateNOptionType(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("LoadScripExpDateNOptionType", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the LoadScripExpDateNOptionType reply cast to WebGenericResponse.
            /// </summary>
            public WebGenericResponse EndLoadScripExpDateNOptionType(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("LoadScripExpDateNOptionType", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Sends the standard three slots to "LoadScripStrikePrice".
            /// </summary>
            public System.IAsyncResult BeginLoadScripStrikePrice(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("LoadScripStrikePrice", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes LoadScripStrikePrice. Errors from the call surface here.
            /// </summary>
            public WebGenericResponse EndLoadScripStrikePrice(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("LoadScripStrikePrice", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uses the three-slot layout for "LoadScripDetailsForFutures".
            /// </summary>
            public System.IAsyncResult BeginLoadScripDetailsForFutures(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = this.BeginInvoke("LoadScripDetailsForFutures", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes LoadScripDetailsForFutures with the IAsyncResult that its Begin method
            /// returned.
            /// </summary>
            public WebGenericResponse EndLoadScripDetailsForFutures(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(this.EndInvoke("LoadScripDetailsForFutures", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Packs request, token and transaction id into slots 0 to 2 for
            /// "LoadScripDetailsForOptions". The returned IAsyncResult is what a matching End call
            /// under that operation name will need.
            /// </summary>
            public System.IAsyncResult BeginLoadScripDetailsForOptions(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                // BeginInvoke only starts the call. Any failure is reported when the result is
                // ended, not by this line.
                System.IAsyncResult _result = this.BeginInvoke("LoadScripDetailsForOptions", _args, callback, asyncState);
                return _result;
            }
        }
    }
}
