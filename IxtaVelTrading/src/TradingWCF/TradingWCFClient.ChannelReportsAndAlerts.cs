#pragma warning disable 1591

namespace IxtaVel.Trading.TradingWCF {
    
    public partial class TradingWCFClient : System.ServiceModel.ClientBase<TradingWCF>, TradingWCF {
        private partial class TradingWCFClientChannel : System.ServiceModel.ClientBase<TradingWCF>.ChannelBase<TradingWCF>, TradingWCF {
            /// <summary>
            /// Finishes a LoadScripDetailsForOptions call: the IAsyncResult passed in must be the
            /// one returned when that operation was begun, and each one should be ended once,
            /// because the reply is read out of that pending call.
            /// </summary>
            public WebGenericResponse EndLoadScripDetailsForOptions(System.IAsyncResult result) {
                // This empty array is EndInvoke's place for out and ref values; the operation
                // declares none and returns only its result, so its length stays zero.
                object[] _args = new object[0];
                // EndInvoke waits for the reply if it has not arrived and rethrows any fault or
                // communication exception raised by the call; if the reply object is not a
                // WebGenericResponse the cast throws InvalidCastException, while a null reply
                // passes through as null.
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("LoadScripDetailsForOptions", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts LoadScripDetailsForSPOT without waiting for the reply; the returned
            /// IAsyncResult is the handle EndLoadScripDetailsForSPOT needs to collect the
            /// WebGenericResponse.
            /// </summary>
            public System.IAsyncResult BeginLoadScripDetailsForSPOT(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                // Length 3 matches the contract's three string parameters; the slots are read by
                // position, so swapping two assignments would send the token where the request is
                // expected.
                object[] _args = new object[3];
                // The string casts do nothing at run time; each value is simply stored as an
                // object, and a null string goes in as null.
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                // WCF invokes callback when the call completes, and asyncState comes back
                // unchanged through the IAsyncResult's AsyncState property, so callers can carry
                // context to the callback.
                System.IAsyncResult _result = base.BeginInvoke("LoadScripDetailsForSPOT", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Same shape as the Options variant, with only the operation name changed; a new
            /// operation copied from this pair must have its name changed in both the Begin and the
            /// End.
            /// </summary>
            public WebGenericResponse EndLoadScripDetailsForSPOT(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("LoadScripDetailsForSPOT", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins LoadIncrementalScrips with the usual request, token and transaction id
            /// triple, in slots 0, 1 and 2.
            /// </summary>
            public System.IAsyncResult BeginLoadIncrementalScrips(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                // The operation name is a plain string that the compiler does not check; it has to
                // match the name used in EndLoadIncrementalScrips and the contract's operation, or
                // the mismatch shows only when the call runs.
                System.IAsyncResult _result = base.BeginInvoke("LoadIncrementalScrips", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Collects the LoadIncrementalScrips reply; calling it with an IAsyncResult from a
            /// different Begin method mixes operations and should not be done.
            /// </summary>
            public WebGenericResponse EndLoadIncrementalScrips(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("LoadIncrementalScrips", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins LoadIndexScrips; for example, arguments ("req", "tok", "tx") become the array
            /// { "req", "tok", "tx" } sent under the name LoadIndexScrips.
            /// </summary>
            public System.IAsyncResult BeginLoadIndexScrips(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("LoadIndexScrips", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the LoadIndexScrips reply once it is available, blocking the calling thread
            /// if it is called before the callback has fired.
            /// </summary>
            public WebGenericResponse EndLoadIndexScrips(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("LoadIndexScrips", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins GetProfileList; the three strings go to slots 0 to 2 in parameter order, and
            /// callback and asyncState go straight to BeginInvoke, not into the array.
            /// </summary>
            public System.IAsyncResult BeginGetProfileList(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("GetProfileList", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends GetProfileList and returns its WebGenericResponse; exceptions from the call
            /// surface here, not in the Begin method.
            /// </summary>
            public WebGenericResponse EndGetProfileList(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetProfileList", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins GetProfileScrips with the same three-slot layout as the other profile calls.
            /// </summary>
            public System.IAsyncResult BeginGetProfileScrips(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("GetProfileScrips", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends GetProfileScrips; the operation name here must stay identical to the one in the
            /// Begin counterpart.
            /// </summary>
            public WebGenericResponse EndGetProfileScrips(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetProfileScrips", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins SaveMarketWatchProfile; the whole payload travels inside strRequest, so the
            /// array still has exactly three entries.
            /// </summary>
            public System.IAsyncResult BeginSaveMarketWatchProfile(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("SaveMarketWatchProfile", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends SaveMarketWatchProfile; the outcome of the save is available only through the
            /// returned WebGenericResponse or a thrown exception.
            /// </summary>
            public WebGenericResponse EndSaveMarketWatchProfile(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("SaveMarketWatchProfile", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins RenameMarketWatchProfile, using the same argument order as the save call:
            /// request, token, transaction id.
            /// </summary>
            public System.IAsyncResult BeginRenameMarketWatchProfile(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("RenameMarketWatchProfile", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends RenameMarketWatchProfile, casting the channel's reply object to
            /// WebGenericResponse.
            /// </summary>
            public WebGenericResponse EndRenameMarketWatchProfile(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("RenameMarketWatchProfile", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins RemoveMarketWatchProfile; BeginInvoke returns at once, so nothing is known
            /// about the removal until the End call.
            /// </summary>
            public System.IAsyncResult BeginRemoveMarketWatchProfile(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("RemoveMarketWatchProfile", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends RemoveMarketWatchProfile with an empty out-argument array, as the operation has
            /// no out parameters.
            /// </summary>
            public WebGenericResponse EndRemoveMarketWatchProfile(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("RemoveMarketWatchProfile", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins SaveProfileSequence, with slot 0 as request, slot 1 as token and slot 2 as
            /// transaction id.
            /// </summary>
            public System.IAsyncResult BeginSaveProfileSequence(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("SaveProfileSequence", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends SaveProfileSequence; if the callback runs on a WCF thread, calling this there
            /// returns without further waiting, because the call has already completed.
            /// </summary>
            public WebGenericResponse EndSaveProfileSequence(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("SaveProfileSequence", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins GetTemplateList; the three-argument array is built fresh on each call, so
            /// concurrent Begin calls share no argument storage.
            /// </summary>
            public System.IAsyncResult BeginGetTemplateList(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("GetTemplateList", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends GetTemplateList and hands back the reply unchanged apart from the cast.
            /// </summary>
            public WebGenericResponse EndGetTemplateList(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetTemplateList", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins GetColumnTemplateDetails with the standard three string arguments.
            /// </summary>
            public System.IAsyncResult BeginGetColumnTemplateDetails(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("GetColumnTemplateDetails", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends GetColumnTemplateDetails; pass the IAsyncResult from
            /// BeginGetColumnTemplateDetails, not one from the save or delete calls that follow.
            /// </summary>
            public WebGenericResponse EndGetColumnTemplateDetails(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetColumnTemplateDetails", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins SaveColumnTemplateDetails; the order of the three assignments below must
            /// follow the contract's parameter order exactly.
            /// </summary>
            public System.IAsyncResult BeginSaveColumnTemplateDetails(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("SaveColumnTemplateDetails", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends SaveColumnTemplateDetails and returns the response, or throws what the service
            /// call raised.
            /// </summary>
            public WebGenericResponse EndSaveColumnTemplateDetails(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("SaveColumnTemplateDetails", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins DeleteColumnTemplateDetails, using the same three-slot layout as the get and
            /// save template calls.
            /// </summary>
            public System.IAsyncResult BeginDeleteColumnTemplateDetails(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("DeleteColumnTemplateDetails", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends DeleteColumnTemplateDetails; the name string is the only thing that ties it to
            /// its Begin counterpart.
            /// </summary>
            public WebGenericResponse EndDeleteColumnTemplateDetails(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("DeleteColumnTemplateDetails", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins GetTradeBookTest, the only operation here that sends no arguments; only
            /// callback and asyncState are passed.
            /// </summary>
            public System.IAsyncResult BeginGetTradeBookTest(System.AsyncCallback callback, object asyncState) {
                // A zero-length array, not null, is passed because the operation has no input
                // parameters.
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetTradeBookTest", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends GetTradeBookTest; its reply type is the same WebGenericResponse the other
            /// operations return.
            /// </summary>
            public WebGenericResponse EndGetTradeBookTest(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetTradeBookTest", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins GetTradeBook with request, token and transaction id in that order.
            /// </summary>
            public System.IAsyncResult BeginGetTradeBook(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("GetTradeBook", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends GetTradeBook; GetTradeBook and GetTradeBookTest are separate operation names,
            /// so their Begin and End calls cannot be mixed.
            /// </summary>
            public WebGenericResponse EndGetTradeBook(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetTradeBook", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins GetOrderBook; for example, ("r", "t", "x") produces args[0] = "r", args[1] =
            /// "t", args[2] = "x".
            /// </summary>
            public System.IAsyncResult BeginGetOrderBook(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("GetOrderBook", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends GetOrderBook and returns the cast reply.
            /// </summary>
            public WebGenericResponse EndGetOrderBook(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetOrderBook", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins GetStockView with the standard three-string array.
            /// </summary>
            public System.IAsyncResult BeginGetStockView(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("GetStockView", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends GetStockView; a second End on the same IAsyncResult is not part of the pattern
            /// and should not be relied on.
            /// </summary>
            public WebGenericResponse EndGetStockView(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetStockView", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins GetNetPosition; only the three strings reach the service, while callback and
            /// asyncState stay on the client side.
            /// </summary>
            public System.IAsyncResult BeginGetNetPosition(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("GetNetPosition", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends GetNetPosition, returning whatever WebGenericResponse the service produced.
            /// </summary>
            public WebGenericResponse EndGetNetPosition(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetNetPosition", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins GetReferenceRateData, with its three arguments stored positionally as in the
            /// neighbouring calls.
            /// </summary>
            public System.IAsyncResult BeginGetReferenceRateData(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("GetReferenceRateData", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends GetReferenceRateData; the out-argument array stays empty because nothing but
            /// the return value comes back.
            /// </summary>
            public WebGenericResponse EndGetReferenceRateData(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetReferenceRateData", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins GetCombinedPortfolio, the first of three portfolio operations that share the
            /// same argument layout.
            /// </summary>
            public System.IAsyncResult BeginGetCombinedPortfolio(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("GetCombinedPortfolio", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends GetCombinedPortfolio.
            /// </summary>
            public WebGenericResponse EndGetCombinedPortfolio(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetCombinedPortfolio", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins GetHoldingPortfolio; it differs from the combined portfolio call only in the
            /// operation name string.
            /// </summary>
            public System.IAsyncResult BeginGetHoldingPortfolio(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("GetHoldingPortfolio", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends GetHoldingPortfolio; the reply arrives through EndInvoke and is cast, not
            /// parsed, here.
            /// </summary>
            public WebGenericResponse EndGetHoldingPortfolio(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetHoldingPortfolio", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins GetTodaysPortfolio with the same request, token and transaction id triple.
            /// </summary>
            public System.IAsyncResult BeginGetTodaysPortfolio(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("GetTodaysPortfolio", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends GetTodaysPortfolio and returns its WebGenericResponse.
            /// </summary>
            public WebGenericResponse EndGetTodaysPortfolio(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetTodaysPortfolio", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins ProcessCommRequest, which unlike its neighbours takes no token, only the
            /// request and the transaction id.
            /// </summary>
            public System.IAsyncResult BeginProcessCommRequest(string strRequest, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                // Length 2 because only two values are sent; a three-slot array here would not
                // match the operation's parameter list.
                object[] _args = new object[2];
                _args[0] = ((string)(strRequest));
                // The transaction id sits at index 1, not 2 as in the token-bearing calls, because
                // no token slot comes before it.
                _args[1] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("ProcessCommRequest", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends ProcessCommRequest; the missing token changes only the Begin side, and the End
            /// side has the same shape as every other End method.
            /// </summary>
            public WebGenericResponse EndProcessCommRequest(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("ProcessCommRequest", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins GetAlertSign, opening the group of alert operations that all use the
            /// three-string layout unless noted.
            /// </summary>
            public System.IAsyncResult BeginGetAlertSign(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("GetAlertSign", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends GetAlertSign and returns the reply.
            /// </summary>
            public WebGenericResponse EndGetAlertSign(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetAlertSign", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins AddAlert; the alert's content travels inside strRequest, and the array holds
            /// only the three strings.
            /// </summary>
            public System.IAsyncResult BeginAddAlert(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("AddAlert", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends AddAlert; the result of the add is reported only by the returned response or by
            /// a thrown exception.
            /// </summary>
            public WebGenericResponse EndAddAlert(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("AddAlert", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins UpdateAlert, using the same argument order as AddAlert.
            /// </summary>
            public System.IAsyncResult BeginUpdateAlert(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("UpdateAlert", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends UpdateAlert.
            /// </summary>
            public WebGenericResponse EndUpdateAlert(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("UpdateAlert", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins GetAlertData with the standard three arguments.
            /// </summary>
            public System.IAsyncResult BeginGetAlertData(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("GetAlertData", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends GetAlertData; use the handle from BeginGetAlertData, not the one from the
            /// per-scrip variant below.
            /// </summary>
            public WebGenericResponse EndGetAlertData(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetAlertData", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins GetAlertDataForSpecificScrip; any scrip selection is carried inside
            /// strRequest, so the array has no extra slot.
            /// </summary>
            public System.IAsyncResult BeginGetAlertDataForSpecificScrip(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("GetAlertDataForSpecificScrip", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends GetAlertDataForSpecificScrip and returns the cast reply.
            /// </summary>
            public WebGenericResponse EndGetAlertDataForSpecificScrip(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetAlertDataForSpecificScrip", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins DeleteAlert with three arguments; the plural DeleteAlerts below adds a
            /// fourth.
            /// </summary>
            public System.IAsyncResult BeginDeleteAlert(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("DeleteAlert", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends DeleteAlert.
            /// </summary>
            public WebGenericResponse EndDeleteAlert(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("DeleteAlert", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins DeleteAlerts, which sends four strings: the usual three followed by
            /// strParams.
            /// </summary>
            public System.IAsyncResult BeginDeleteAlerts(string strRequest, string strOCToken, string strOCTransactionId, string strParams, System.AsyncCallback callback, object asyncState) {
                // Length 4 to fit the extra strParams value; the first three slots keep the same
                // meaning as in the single-alert call.
                object[] _args = new object[4];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                // strParams goes last, at index 3, matching its position in the parameter list.
                _args[3] = ((string)(strParams));
                System.IAsyncResult _result = base.BeginInvoke("DeleteAlerts", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends DeleteAlerts; its End side has the same shape as the three-argument operations,
            /// because out-arguments are not affected by input count.
            /// </summary>
            public WebGenericResponse EndDeleteAlerts(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("DeleteAlerts", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins GetAlertsLog with the standard three-string array.
            /// </summary>
            public System.IAsyncResult BeginGetAlertsLog(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("GetAlertsLog", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends GetAlertsLog and returns the response.
            /// </summary>
            public WebGenericResponse EndGetAlertsLog(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetAlertsLog", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins StartEventScanner, which sends six values: the usual three strings, then
            /// strConditions, strTokens and a dictionary of query stamp ids.
            /// </summary>
            public System.IAsyncResult BeginStartEventScanner(string strRequest, string strOCToken, string strOCTransactionId, string strConditions, string strTokens, System.Collections.Generic.Dictionary<string, string> queryStampIds, System.AsyncCallback callback, object asyncState) {
                // Length 6 matches the six contract parameters; callback and asyncState are not
                // counted because they go straight to BeginInvoke.
                object[] _args = new object[6];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                // strConditions and strTokens take slots 3 and 4, after the three common strings.
                _args[3] = ((string)(strConditions));
                _args[4] = ((string)(strTokens));
                // The dictionary reference itself is placed in slot 5; a null dictionary passes
                // through as null, just as the strings do.
                _args[5] = ((System.Collections.Generic.Dictionary<string, string>)(queryStampIds));
                System.IAsyncResult _result = base.BeginInvoke("StartEventScanner", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends StartEventScanner; even with six inputs, the reply is still a single
            /// WebGenericResponse with no out values.
            /// </summary>
            public WebGenericResponse EndStartEventScanner(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("StartEventScanner", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins StartFilterWatch with the same six-slot layout as StartEventScanner; only the
            /// operation name differs.
            /// </summary>
            public System.IAsyncResult BeginStartFilterWatch(string strRequest, string strOCToken, string strOCTransactionId, string strConditions, string strTokens, System.Collections.Generic.Dictionary<string, string> queryStampIds, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[6];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                _args[3] = ((string)(strConditions));
                _args[4] = ((string)(strTokens));
                // The query stamp id dictionary again takes slot 5, so both the scanner and the
                // filter-watch calls expect it last.
                _args[5] = ((System.Collections.Generic.Dictionary<string, string>)(queryStampIds));
                System.IAsyncResult _result = base.BeginInvoke("StartFilterWatch", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends StartFilterWatch and returns the cast reply.
            /// </summary>
            public WebGenericResponse EndStartFilterWatch(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("StartFilterWatch", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins GetConditionsList with the standard three arguments.
            /// </summary>
            public System.IAsyncResult BeginGetConditionsList(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("GetConditionsList", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends GetConditionsList.
            /// </summary>
            public WebGenericResponse EndGetConditionsList(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetConditionsList", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins DeleteFilterWatchCondition; the condition to remove is identified only
            /// through strRequest.
            /// </summary>
            public System.IAsyncResult BeginDeleteFilterWatchCondition(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("DeleteFilterWatchCondition", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends DeleteFilterWatchCondition, returning the service's response or rethrowing its
            /// failure.
            /// </summary>
            public WebGenericResponse EndDeleteFilterWatchCondition(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("DeleteFilterWatchCondition", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins GetAllPropertiesDetails with request, token and transaction id.
            /// </summary>
            public System.IAsyncResult BeginGetAllPropertiesDetails(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("GetAllPropertiesDetails", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends GetAllPropertiesDetails.
            /// </summary>
            public WebGenericResponse EndGetAllPropertiesDetails(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetAllPropertiesDetails", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins SaveCondition with the standard three-slot array.
            /// </summary>
            public System.IAsyncResult BeginSaveCondition(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("SaveCondition", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends SaveCondition; the name string must match BeginSaveCondition's exactly.
            /// </summary>
            public WebGenericResponse EndSaveCondition(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("SaveCondition", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins GetTargetPropertiesDetails, with the same layout as GetAllPropertiesDetails
            /// and a different operation name.
            /// </summary>
            public System.IAsyncResult BeginGetTargetPropertiesDetails(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("GetTargetPropertiesDetails", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends GetTargetPropertiesDetails.
            /// </summary>
            public WebGenericResponse EndGetTargetPropertiesDetails(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetTargetPropertiesDetails", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins GetAlertConditions with the three common strings.
            /// </summary>
            public System.IAsyncResult BeginGetAlertConditions(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("GetAlertConditions", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends GetAlertConditions and returns the reply.
            /// </summary>
            public WebGenericResponse EndGetAlertConditions(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetAlertConditions", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins GetBhavCopyData; the array holds request, token and transaction id at indexes
            /// 0, 1 and 2.
            /// </summary>
            public System.IAsyncResult BeginGetBhavCopyData(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("GetBhavCopyData", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends GetBhavCopyData.
            /// </summary>
            public WebGenericResponse EndGetBhavCopyData(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetBhavCopyData", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins RetrieveIndexInfoDetails with the standard three arguments.
            /// </summary>
            public System.IAsyncResult BeginRetrieveIndexInfoDetails(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("RetrieveIndexInfoDetails", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends RetrieveIndexInfoDetails; it is distinct from the MoreAndGlobal retrieve
            /// operation that follows.
            /// </summary>
            public WebGenericResponse EndRetrieveIndexInfoDetails(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("RetrieveIndexInfoDetails", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins RetrieveMoreAndGlobalIndexInfoDetails, with the three strings in the usual
            /// order.
            /// </summary>
            public System.IAsyncResult BeginRetrieveMoreAndGlobalIndexInfoDetails(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("RetrieveMoreAndGlobalIndexInfoDetails", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends RetrieveMoreAndGlobalIndexInfoDetails.
            /// </summary>
            public WebGenericResponse EndRetrieveMoreAndGlobalIndexInfoDetails(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("RetrieveMoreAndGlobalIndexInfoDetails", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins SaveMoreAndGlobalIndexInfoDetails; it pairs with the retrieve call above but
            /// is a separate operation with its own name.
            /// </summary>
            public System.IAsyncResult BeginSaveMoreAndGlobalIndexInfoDetails(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("SaveMoreAndGlobalIndexInfoDetails", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends SaveMoreAndGlobalIndexInfoDetails and returns the response.
            /// </summary>
            public WebGenericResponse EndSaveMoreAndGlobalIndexInfoDetails(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("SaveMoreAndGlobalIndexInfoDetails", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins GetSecuirtyInfo; the operation name string must stay spelled exactly as it
            /// appears in the method and contract names, or the channel will not match it.
            /// </summary>
            public System.IAsyncResult BeginGetSecuirtyInfo(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("GetSecuirtyInfo", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends GetSecuirtyInfo with the same operation name string its Begin counterpart uses.
            /// </summary>
            public WebGenericResponse EndGetSecuirtyInfo(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetSecuirtyInfo", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins GetContractInfo with the standard three-string array.
            /// </summary>
            public System.IAsyncResult BeginGetContractInfo(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("GetContractInfo", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends GetContractInfo.
            /// </summary>
            public WebGenericResponse EndGetContractInfo(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetContractInfo", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Begins GetBrokerMessages, the last operation here, with the same request, token and
            /// transaction id layout.
            /// </summary>
            public System.IAsyncResult BeginGetBrokerMessages(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ((string)(strRequest));
                _args[1] = ((string)(strOCToken));
                _args[2] = ((string)(strOCTransactionId));
                System.IAsyncResult _result = base.BeginInvoke("GetBrokerMessages", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Ends GetBrokerMessages; as with every End method here, the reply is cast to
            /// WebGenericResponse and returned.
            /// </summary>
            public WebGenericResponse EndGetBrokerMessages(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetBrokerMessages", _args, result)));
                return _result;
            }
        }
    }
}

#pragma warning restore 1591
