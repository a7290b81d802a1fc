/*
 * Implements the client side of the TradingWCF service contract as an asynchronous channel, with
 * one Begin/End pair per remote operation. Each Begin method copies its arguments into an object
 * array in the order the operation expects. It passes that array, the operation name, the caller's
 * callback and the caller's state to ChannelBase.BeginInvoke, which sends the request and returns
 * at once. When the reply is ready the callback runs, and the caller hands the IAsyncResult it
 * received to the matching End method, which calls EndInvoke under the same name and casts the
 * reply. Every operation here replies with a WebGenericResponse except GetFeed, which replies with
 * a list of RSSItem, and the channel class keeps no fields of its own.
 */
namespace IxtaVel.Trading.TradingWCF {
    using System.ServiceModel;
    
    
    public partial class TradingWCFClient : System.ServiceModel.ClientBase<TradingWCF>, TradingWCF {
        
        private partial class TradingWCFClientChannel : System.ServiceModel.ClientBase<TradingWCF>.ChannelBase<TradingWCF>, TradingWCF {
            
            /// <summary>
            /// Starts GetExchangeMessages without blocking. The three strings go into the array by
            /// position, not by name, so slot 0 must stay the request, slot 1 the token and slot 2
            /// the transaction id; reordering them would send each value as the wrong operation
            /// parameter. The returned IAsyncResult carries asyncState back as its AsyncState, and
            /// callback runs once the reply or a failure is available, usually to call
            /// EndGetExchangeMessages.
            /// </summary>
            public System.IAsyncResult BeginGetExchangeMessages(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                // The operation name is a plain string that the compiler does not check, so it
                // must match the name the TradingWCF contract gives this operation, and the
                // matching End method must pass the same string.
                System.IAsyncResult _result = base.BeginInvoke("GetExchangeMessages", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Finishes the call started by BeginGetExchangeMessages and must be given the
            /// IAsyncResult that call returned. The empty array tells EndInvoke that there are no
            /// out or ref values to fill, only the reply. A fault or communication error from the
            /// service surfaces here as an exception thrown by EndInvoke.
            /// </summary>
            public WebGenericResponse EndGetExchangeMessages(System.IAsyncResult result) {
                object[] _args = new object[0];
                // The cast assumes the reply deserializes to WebGenericResponse; any other type
                // throws InvalidCastException here, while a null reply passes the cast and is
                // returned as null.
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetExchangeMessages", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uses the same request, token, transaction id layout as BeginGetExchangeMessages;
            /// only the operation name differs, and that name is what picks the service method that
            /// runs.
            /// </summary>
            public System.IAsyncResult BeginGetOrderMessages(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("GetOrderMessages", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Expects the IAsyncResult from BeginGetOrderMessages; the name passed to EndInvoke
            /// must be the one used when the call began.
            /// </summary>
            public WebGenericResponse EndGetOrderMessages(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetOrderMessages", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Sends the request, token and transaction id in that order. The IAsyncResult returned
            /// here is the handle that EndGetOrderBookHistory needs to collect this call's reply.
            /// </summary>
            public System.IAsyncResult BeginGetOrderBookHistory(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("GetOrderBookHistory", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetOrderBookHistory(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetOrderBookHistory", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Unlike most operations here, GetBrokerInfo takes no request string: slot 0 is the
            /// token, slot 1 the transaction id and slot 2 the SI template. Copying the
            /// request-first layout of a neighbouring method into this one would shift every value
            /// by one parameter.
            /// </summary>
            public System.IAsyncResult BeginGetBrokerInfo(string strOCToken, string strOCTransactionId, string strSITemplate, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = strOCToken;
                _args[1] = strOCTransactionId;
                _args[2] = strSITemplate;
                System.IAsyncResult _result = base.BeginInvoke("GetBrokerInfo", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetBrokerInfo(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetBrokerInfo", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// GetLimitsSet and GetLimitsSetDetails share the request, token, transaction id layout
            /// and differ only in the operation name given to BeginInvoke.
            /// </summary>
            public System.IAsyncResult BeginGetLimitsSet(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("GetLimitsSet", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Like every End method in this class, it blocks only if the reply has not yet
            /// arrived; calling it from the callback avoids that wait.
            /// </summary>
            public WebGenericResponse EndGetLimitsSet(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetLimitsSet", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The details variant of the limits call; it is paired with EndGetLimitsSetDetails,
            /// not EndGetLimitsSet, because each End method reads the reply under its own operation
            /// name.
            /// </summary>
            public System.IAsyncResult BeginGetLimitsSetDetails(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("GetLimitsSetDetails", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetLimitsSetDetails(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetLimitsSetDetails", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetMarketMovement with the usual three slots: request, token, transaction id.
            /// </summary>
            public System.IAsyncResult BeginGetMarketMovement(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("GetMarketMovement", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetMarketMovement(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetMarketMovement", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// GetMostActiveSecurities has no parameters, so an empty array is sent. The callback
            /// and state stay on the client and are never part of the message, which is why they
            /// are not placed in the array.
            /// </summary>
            public System.IAsyncResult BeginGetMostActiveSecurities(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetMostActiveSecurities", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Reads the reply of the parameterless GetMostActiveSecurities call through EndInvoke,
            /// the same way as the calls that do take arguments.
            /// </summary>
            public WebGenericResponse EndGetMostActiveSecurities(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetMostActiveSecurities", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Parameterless like GetMostActiveSecurities; the array is empty for the same reason.
            /// </summary>
            public System.IAsyncResult BeginGetTopGainersLosers(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetTopGainersLosers", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetTopGainersLosers(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetTopGainersLosers", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Slot 0 carries a template id where most operations carry a request string; the token
            /// and transaction id still follow in slots 1 and 2.
            /// </summary>
            public System.IAsyncResult BeginGetIndexDetails(string strTemplateId, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = strTemplateId;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("GetIndexDetails", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetIndexDetails(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetIndexDetails", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetMyConnectionInfo using the standard request, token, transaction id order.
            /// </summary>
            public System.IAsyncResult BeginGetMyConnectionInfo(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("GetMyConnectionInfo", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetMyConnectionInfo(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetMyConnectionInfo", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetTradeHistory in the standard three-slot order; its reply is collected by
            /// EndGetTradeHistory.
            /// </summary>
            public System.IAsyncResult BeginGetTradeHistory(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("GetTradeHistory", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetTradeHistory(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetTradeHistory", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetSellOfStocksList in the standard three-slot order.
            /// </summary>
            public System.IAsyncResult BeginGetSellOfStocksList(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("GetSellOfStocksList", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetSellOfStocksList(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetSellOfStocksList", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetFundsSummary in the standard three-slot order; it is one of several fund
            /// operations that differ only by name.
            /// </summary>
            public System.IAsyncResult BeginGetFundsSummary(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("GetFundsSummary", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetFundsSummary(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetFundsSummary", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Sends two values, the manager version string and then the token, with no transaction
            /// id; the array is sized 2 to match this shorter parameter list.
            /// </summary>
            public System.IAsyncResult BeginGetDefaultPeriodicitySequence(string strMgrVer, string strOCToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = strMgrVer;
                _args[1] = strOCToken;
                System.IAsyncResult _result = base.BeginInvoke("GetDefaultPeriodicitySequence", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetDefaultPeriodicitySequence(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetDefaultPeriodicitySequence", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// GetPeriodicites and GetPeriodicitesForMarginReport take the same three slots; only
            /// the operation name chooses between them.
            /// </summary>
            public System.IAsyncResult BeginGetPeriodicites(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("GetPeriodicites", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetPeriodicites(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetPeriodicites", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The margin-report variant of the periodicity call; its reply must be read through
            /// EndGetPeriodicitesForMarginReport.
            /// </summary>
            public System.IAsyncResult BeginGetPeriodicitesForMarginReport(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("GetPeriodicitesForMarginReport", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetPeriodicitesForMarginReport(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetPeriodicitesForMarginReport", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetFundsView in the standard three-slot order.
            /// </summary>
            public System.IAsyncResult BeginGetFundsView(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("GetFundsView", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetFundsView(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetFundsView", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Same layout as BeginGetFundsView; only the operation name selects the advance view
            /// on the service.
            /// </summary>
            public System.IAsyncResult BeginGetAdvanceFundsView(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("GetAdvanceFundsView", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetAdvanceFundsView(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetAdvanceFundsView", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetSpanMargin in the standard three-slot order.
            /// </summary>
            public System.IAsyncResult BeginGetSpanMargin(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("GetSpanMargin", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetSpanMargin(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetSpanMargin", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetLinksMenuDetail in the standard three-slot order.
            /// </summary>
            public System.IAsyncResult BeginGetLinksMenuDetail(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("GetLinksMenuDetail", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetLinksMenuDetail(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetLinksMenuDetail", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Takes a user code and a connection string instead of the token and transaction id
            /// pair, so only two slots are sent, in that order.
            /// </summary>
            public System.IAsyncResult BeginGetIndicesData(string UserCode, string strOCConnection, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = UserCode;
                _args[1] = strOCConnection;
                System.IAsyncResult _result = base.BeginInvoke("GetIndicesData", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetIndicesData(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetIndicesData", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uses the same two leading values as GetIndicesData and adds the indices data string
            /// in slot 2. Although it writes data, its reply still comes back as a
            /// WebGenericResponse through EndInsertIndicesData.
            /// </summary>
            public System.IAsyncResult BeginInsertIndicesData(string UserCode, string strOCConnection, string IndiceData, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = UserCode;
                _args[1] = strOCConnection;
                _args[2] = IndiceData;
                System.IAsyncResult _result = base.BeginInvoke("InsertIndicesData", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndInsertIndicesData(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("InsertIndicesData", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uses the token-first layout of BeginGetBrokerInfo: token, transaction id, SI
            /// template, with no request string.
            /// </summary>
            public System.IAsyncResult BeginCheckSession(string strOCToken, string strOCTransactionId, string strSITemplate, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = strOCToken;
                _args[1] = strOCTransactionId;
                _args[2] = strSITemplate;
                System.IAsyncResult _result = base.BeginInvoke("CheckSession", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndCheckSession(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("CheckSession", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The only call with four slots and a non-string argument. The ChartDataParameters
            /// object goes in slot 0 and is serialized by the channel, so its type must be one the
            /// contract can serialize; the SI template comes last in slot 3.
            /// </summary>
            public System.IAsyncResult BeginGetChartData(ChartDataParameters chartDataParameters, string strOCToken, string strOCTransactionId, string strSITemplate, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = chartDataParameters;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                _args[3] = strSITemplate;
                System.IAsyncResult _result = base.BeginInvoke("GetChartData", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetChartData(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetChartData", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Sends only the feed uri in a one-slot array; no token or transaction id goes with
            /// it.
            /// </summary>
            public System.IAsyncResult BeginGetFeed(string uri, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = uri;
                System.IAsyncResult _result = base.BeginInvoke("GetFeed", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The only End method here whose reply is not a WebGenericResponse. Its result is cast
            /// to List&lt;RSSItem&gt;, so the contract's GetFeed reply type and this cast must stay
            /// the same.
            /// </summary>
            public System.Collections.Generic.List<RSSItem> EndGetFeed(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.Generic.List<RSSItem> _result = ((System.Collections.Generic.List<RSSItem>)(base.EndInvoke("GetFeed", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Sends only the request string, with no token, in a one-slot array.
            /// </summary>
            public System.IAsyncResult BeginValidateUser(string strRequest, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = strRequest;
                System.IAsyncResult _result = base.BeginInvoke("ValidateUser", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Collects the ValidateUser reply as a WebGenericResponse, like the other
            /// token-carrying calls.
            /// </summary>
            public WebGenericResponse EndValidateUser(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("ValidateUser", _args, result)));
                return _result;
            }
        }
    }
}
