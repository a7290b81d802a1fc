/*
 * Requests market, limit, history, holdings and fund reports from the trading WCF service and
 * turns each reply into grid rows and columns for binding. Each public Get method creates its own
 * client, builds and encrypts a request string where the call needs one, attaches a completion
 * handler and starts the asynchronous call. The matching handler later checks the reply and gets
 * an SLDataSet, either by deserializing ByteData or by taking ResponseSLDataSet. It formats that
 * set into the shared ReportsDataTable field and raises the report's event with a ReportEventArgs.
 * Results arrive only through those events, so callers should subscribe before calling. Every
 * handler overwrites ReportsDataTable, so the field holds whichever reply was processed last.
 */
using System;
using System.Collections.Generic;
using IxtaVel.CollectionConverter;
using IxtaVel.DataContracts;
using IxtaVel.Trading.TradingWCF;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    public partial class Reports
    {
        /// <summary>
        /// Sends the limits-set query for a user and group; the result arrives later through
        /// GetLimitsSetCompleted, not as a return value. CreateLimitsSetRequest takes the exchanges
        /// dictionary before the template id, an order that differs from this method's parameters,
        /// so keep the arguments matched by name when editing.
        /// </summary>
        public void GetLimitsSet(string strUserId, string strGroupId, string strSITemplateId, Dictionary<string, string> dictExchangesAllowed)
        {
            // A new client is made for each call, so the handler attached below belongs to this
            // one request and is not attached again to a client used by an earlier call.
            TradingWCFClient objWCFClient = new TradingWCFClient();
            try
            {
                string strRequest = CreateLimitsSetRequest(strUserId, strGroupId, dictExchangesAllowed, strSITemplateId);
                // The plain request string is encrypted before sending; the session token and
                // transaction id travel as separate arguments beside it.
                string strEncoded = TradingMethods.Encrypt(strRequest);

                // The handler is attached before the Async call starts so that the completion
                // cannot be missed.
                objWCFClient.GetLimitsSetCompleted += new EventHandler<GetLimitsSetCompletedEventArgs>(objWCFClient_GetGetLimitsSetCompleted);
                objWCFClient.GetLimitsSetAsync(strEncoded, User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                // Only failures thrown while building, encrypting or starting the call land here.
                // They are logged and swallowed, so the caller gets no event at all for this
                // request.
                LogManager.WriteErrorLog("Reports.cs", "GetLimitsSet", ex);
            }
        }
       
        /// <summary>
        /// Runs when the service answers the limits-set query. The reply carries its table as
        /// serialized bytes in ByteData, and DeserializeResponse turns them into an SLDataSet. That
        /// set is formatted, given extra columns and handed to subscribers as rows under the TBData
        /// key, together with a column list.
        /// </summary>
        void objWCFClient_GetGetLimitsSetCompleted(object sender, GetLimitsSetCompletedEventArgs e)
        {
            try
            {
                // The session check runs on every reply without an error before the status test,
                // including replies whose status is false.
                if (e.Error == null) CommonMethods.ValidateSession(e.Result);
                // Three tests must all pass: no transport error, a non-null result and a true
                // ResponseStatus. If any test fails, the method returns silently and
                // GetLimitsSetCompleted is not raised, so a screen waiting on it sees nothing.
                if (e.Error == null && e.Result != null && e.Result.ResponseStatus)
                {
                    SLDataSet objReceivedData = DeserializeResponse(e.Result.ByteData);
                    // The formatted table is stored in the shared ReportsDataTable field before
                    // the event fires. A later reply handled by any other handler here replaces
                    // it.
                    ReportsDataTable = GenerateFormattedGridDataSet(objReceivedData, true);
                    // AddExtraColumns runs on the stored table before its rows and columns are
                    // copied into the event arguments, so subscribers see the added columns.
                    AddExtraColumns(ReportsDataTable);
                    ReportEventArgs objEvtArgs = new ReportEventArgs();

                    // Consumers look up the bound rows by the TBData key, which every handler here
                    // that fills BindableDataSources uses.
                    objEvtArgs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(ReportsDataTable.lstGridDataRows);
                    objEvtArgs.BindableDataColumns = ReportsDataTable.lstGridDataColumns;

                    // The null test skips the raise when nobody has subscribed, but the formatted
                    // table still stays in ReportsDataTable.
                    if (null != GetLimitsSetCompleted)
                        GetLimitsSetCompleted(this, objEvtArgs);
                }
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged rather than logged, so it leaves this
                // handler and reaches the code that raised the completion event.
                throw;
            }
        }

        /// <summary>
        /// Builds the same request as GetLimitsSet through CreateLimitsSetRequest, but calls the
        /// service's details operation and reports through GetLimitsSetDetailsCompleted.
        /// </summary>
        public void GetLimitsSetDetails(string strUserId, string strGroupId, string strSITemplateId, 
            Dictionary<string, string> dictExchangesAllowed)
        {
            TradingWCFClient objWCFClient = new TradingWCFClient();
            try
            {
                string strRequest = CreateLimitsSetRequest(strUserId, strGroupId, dictExchangesAllowed, strSITemplateId);
                string strEncoded = TradingMethods.Encrypt(strRequest);

                objWCFClient.GetLimitsSetDetailsCompleted += new EventHandler<GetLimitsSetDetailsCompletedEventArgs>(objWCFClient_GetLimitsSetDetailsCompleted);
                objWCFClient.GetLimitsSetDetailsAsync(strEncoded, User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetLimitsSetDetails", ex);
            }
        }

        /// <summary>
        /// Follows the same path as the limits-set handler: ByteData is deserialized, formatted
        /// with the flag true, extended by AddExtraColumns and published. Only the service
        /// operation and the event differ.
        /// </summary>
        void objWCFClient_GetLimitsSetDetailsCompleted(object sender, GetLimitsSetDetailsCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null) CommonMethods.ValidateSession(e.Result);
                if (e.Error == null && e.Result != null && e.Result.ResponseStatus)
                {
                    SLDataSet objReceivedData = DeserializeResponse(e.Result.ByteData);
                    ReportsDataTable = GenerateFormattedGridDataSet(objReceivedData, true);
                    AddExtraColumns(ReportsDataTable);
                    ReportEventArgs objEvtArgs = new ReportEventArgs();

                    objEvtArgs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(ReportsDataTable.lstGridDataRows);
                    objEvtArgs.BindableDataColumns = ReportsDataTable.lstGridDataColumns;

                    if (null != GetLimitsSetDetailsCompleted)
                        GetLimitsSetDetailsCompleted(this, objEvtArgs);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Asks for market movement of one instrument, identified by token and market segment.
        /// intWithSeconds and the template id are passed to CreateMarketMovementRequest as they
        /// are.
        /// </summary>
        public void GetMarketMovement(int intToken, int intMaketSegmentId, int intWithSeconds, string strSITemplateId)
        {
            TradingWCFClient objWCFClient = new TradingWCFClient();
            try
            {
                string strRequest = CreateMarketMovementRequest(intToken, intMaketSegmentId, intWithSeconds, strSITemplateId);
                string strEncoded = TradingMethods.Encrypt(strRequest);

                objWCFClient.GetMarketMovementCompleted += new EventHandler<GetMarketMovementCompletedEventArgs>(objWCFClient_GetMarketMovement);
                objWCFClient.GetMarketMovementAsync(strEncoded, User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetMarketMovement", ex);
            }
        }

        /// <summary>
        /// Matches the limits-set handler, except that GenerateFormattedGridDataSet receives false
        /// here instead of true. Changing that flag changes the grid for this report only.
        /// </summary>
        void objWCFClient_GetMarketMovement(object sender, GetMarketMovementCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null) CommonMethods.ValidateSession(e.Result);
                if (e.Error == null && e.Result != null && e.Result.ResponseStatus)
                {
                    SLDataSet objReceivedData = DeserializeResponse(e.Result.ByteData);
                    ReportsDataTable = GenerateFormattedGridDataSet(objReceivedData, false);
                    AddExtraColumns(ReportsDataTable);
                    ReportEventArgs objEvtArgs = new ReportEventArgs();

                    objEvtArgs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(ReportsDataTable.lstGridDataRows);
                    objEvtArgs.BindableDataColumns = ReportsDataTable.lstGridDataColumns;

                    if (null != GetMarketMovementCompleted)
                        GetMarketMovementCompleted(this, objEvtArgs);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Requests the most active securities with no request string, no encryption and no token
        /// or transaction id, because the service call takes no arguments.
        /// </summary>
        public void GetMostActiveSecurities()
        {
            TradingWCFClient objWCFClient = new TradingWCFClient();
            try
            {                
                objWCFClient.GetMostActiveSecuritiesCompleted += new EventHandler<GetMostActiveSecuritiesCompletedEventArgs>(objWCFClient_GetMostActiveSecurities);
                objWCFClient.GetMostActiveSecuritiesAsync();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetMostActiveSecurities", ex);
            }
        }

        /// <summary>
        /// This reply carries a ready SLDataSet in ResponseSLDataSet, so no deserialization step
        /// runs. The session check, status test, formatting, extra columns and event follow the
        /// same order as in the byte-based handlers.
        /// </summary>
        void objWCFClient_GetMostActiveSecurities(object sender, GetMostActiveSecuritiesCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null) CommonMethods.ValidateSession(e.Result);
                if (e.Error == null && e.Result != null && e.Result.ResponseStatus)
                {
                    // The data set is taken from the reply as it is. A null here goes straight
                    // into GenerateFormattedGridDataSet.
                    SLDataSet objReceivedData = e.Result.ResponseSLDataSet;
                    ReportsDataTable = GenerateFormattedGridDataSet(objReceivedData, true);
                    AddExtraColumns(ReportsDataTable);
                    ReportEventArgs objEvtArgs = new ReportEventArgs();

                    objEvtArgs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(ReportsDataTable.lstGridDataRows);
                    objEvtArgs.BindableDataColumns = ReportsDataTable.lstGridDataColumns;

                    if (null != GetMostActiveSecuritiesCompleted)
                        GetMostActiveSecuritiesCompleted(this, objEvtArgs);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Requests top gainers and losers with no arguments; results come back through
        /// GetTopGainersLosersCompleted.
        /// </summary>
        public void GetTopGainersLosers()
        {
            TradingWCFClient objWCFClient = new TradingWCFClient();
            try
            {                
                objWCFClient.GetTopGainersLosersCompleted += new EventHandler<GetTopGainersLosersCompletedEventArgs>(objWCFClient_GetTopGainersLosersCompleted);
                objWCFClient.GetTopGainersLosersAsync();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetTopGainersLosers", ex);
            }
        }

        void objWCFClient_GetTopGainersLosersCompleted(object sender, GetTopGainersLosersCompletedEventArgs e)
        {
            try
            {
                // There is no status or session check here. A failed or empty reply is ignored.
                if (e.Error != null || e.Result == null)
                    return;
                // Because ResponseStatus is not read, a reply flagged as failed still has its
                // ResponseSLDataSet formatted and published.
                SLDataSet objReceivedData = e.Result.ResponseSLDataSet;
                ReportsDataTable = GenerateFormattedGridDataSet(objReceivedData, true);
                AddExtraColumns(ReportsDataTable);
                ReportEventArgs objEvtArgs = new ReportEventArgs();

                objEvtArgs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(ReportsDataTable.lstGridDataRows);
                objEvtArgs.BindableDataColumns = ReportsDataTable.lstGridDataColumns;

                if (null != GetTopGainersLosersCompleted)
                    GetTopGainersLosersCompleted(this, objEvtArgs);
            }
            catch (Exception)
            {
                throw;
            }
        }       

        /// <summary>
        /// Turns the serialized bytes of a reply into an SLDataSet with SilverlightSerializer. The
        /// cast throws InvalidCastException if the bytes hold another type, while a null object
        /// passes the cast and comes back as null. Most callers run inside try blocks that rethrow;
        /// the order-book handler has no try block.
        /// </summary>
        private SLDataSet DeserializeResponse(byte[] sData)
        {
            object objDataSet = SilverlightSerializer.Deserialize(sData);
            return (SLDataSet)objDataSet;
        }
      
        /// <summary>
        /// Requests index details for a template. The template id is sent as a plain argument,
        /// without building a request string or encrypting it.
        /// </summary>
        public void GetIndexDetails(string strTemplateId)
        {
            TradingWCFClient objWCFClient = new TradingWCFClient();
            try
            {
                objWCFClient.GetIndexDetailsCompleted += new EventHandler<GetIndexDetailsCompletedEventArgs>(objWCFClient_GetIndexDetailsCompleted);
                objWCFClient.GetIndexDetailsAsync(strTemplateId, User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetIndexDetails", ex);
            }
        }

        /// <summary>
        /// Runs no error, null or status test before reading e.Result. On a failed call, the
        /// generated proxy's Result getter throws, and the catch below logs that, so
        /// GetIndexDetailsCompleted is not raised.
        /// </summary>
        void objWCFClient_GetIndexDetailsCompleted(object sender, GetIndexDetailsCompletedEventArgs e)
        {
            try
            {
                SLDataSet objReceivedData = e.Result.ResponseSLDataSet;
                ReportsDataTable = GenerateFormattedGridDataSet(objReceivedData, true);
                AddExtraColumns(ReportsDataTable);
                ReportEventArgs objEvtArgs = new ReportEventArgs();

                objEvtArgs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(ReportsDataTable.lstGridDataRows);
                objEvtArgs.BindableDataColumns = ReportsDataTable.lstGridDataColumns;

                if (null != GetIndexDetailsCompleted)
                    GetIndexDetailsCompleted(this, objEvtArgs);
            }
            catch (Exception ex)
            {
                // Failures here are logged and not rethrown, so nothing escapes to the code that
                // raised the completion event.
                LogManager.WriteErrorLog("Reports.cs", "objWCFClient_GetIndexDetailsCompleted", ex);
            }
        }

        /// <summary>
        /// Requests trade ticker details for a template and, as GetIndexDetails does, sends the
        /// template id unencrypted.
        /// </summary>
        public void GetTradeTickerDetails(string strTemplateId)
        {
            TradingWCFClient objWCFClient = new TradingWCFClient();
            try
            {
                objWCFClient.GetTradeTickerDetailsCompleted += new EventHandler<GetTradeTickerDetailsCompletedEventArgs>(objWCFClient_GetTradeTickerDetailsCompleted);
                objWCFClient.GetTradeTickerDetailsAsync(strTemplateId, User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetIndexDetails", ex);
            }
        }

        /// <summary>
        /// Reads e.Result without any guard, as the index handler does, and publishes through
        /// getTradeTicekrDetailsCompleted. Any exception, including one from a failed call, is
        /// logged and no event is raised.
        /// </summary>
        void objWCFClient_GetTradeTickerDetailsCompleted(object sender, GetTradeTickerDetailsCompletedEventArgs e)
        {
            try
            {
                SLDataSet objReceivedData = e.Result.ResponseSLDataSet;
                ReportsDataTable = GenerateFormattedGridDataSet(objReceivedData, true);
                AddExtraColumns(ReportsDataTable);
                ReportEventArgs objEvtArgs = new ReportEventArgs();

                objEvtArgs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(ReportsDataTable.lstGridDataRows);
                objEvtArgs.BindableDataColumns = ReportsDataTable.lstGridDataColumns;

                if (null != getTradeTicekrDetailsCompleted)
                    getTradeTicekrDetailsCompleted(this, objEvtArgs);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "objWCFClient_GetTradeTickerDetailsCompleted", ex);
            }
        }

        /// <summary>
        /// Requests connection info for a user and group. The request string comes from
        /// CreateMyConnectionInfoRequest and is encrypted like the others.
        /// </summary>
        public void GetMyConnectionInfo(string strUserId, string strGroupId, string strSITemplateId)
        {
            TradingWCFClient objWCFClient = new TradingWCFClient();
            try
            {
                string strRequest = CreateMyConnectionInfoRequest(strUserId, strGroupId, strSITemplateId);
                string strEncoded = TradingMethods.Encrypt(strRequest);

                objWCFClient.GetMyConnectionInfoCompleted += new EventHandler<GetMyConnectionInfoCompletedEventArgs>(objWCFClient_GetMyConnectionInfoCompletedCompleted);
                objWCFClient.GetMyConnectionInfoAsync(strEncoded, User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetMyConnectionInfo", ex);
            }
        }

        /// <summary>
        /// Handles the connection info reply, which carries a ready SLDataSet, and publishes it
        /// through GetMyConnectionInfoCompleted after the usual session and status checks.
        /// </summary>
        void objWCFClient_GetMyConnectionInfoCompletedCompleted(object sender, GetMyConnectionInfoCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null) CommonMethods.ValidateSession(e.Result);
                if (e.Error == null && e.Result != null && e.Result.ResponseStatus)
                {
                    SLDataSet objReceivedData = e.Result.ResponseSLDataSet;
                    ReportsDataTable = GenerateFormattedGridDataSet(objReceivedData, true);
                    AddExtraColumns(ReportsDataTable);
                    ReportEventArgs objEvtArgs = new ReportEventArgs();

                    objEvtArgs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(ReportsDataTable.lstGridDataRows);
                    objEvtArgs.BindableDataColumns = ReportsDataTable.lstGridDataColumns;

                    if (null != GetMyConnectionInfoCompleted)
                        GetMyConnectionInfoCompleted(this, objEvtArgs);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Requests trade history by market segment, date range, user, group and symbol. The
        /// DateTime values go into CreateTradeHistoryRequest unchanged, so their text form in the
        /// request depends on that method.
        /// </summary>
        public void GetTradeHistory(int intMktSegmentId, DateTime dtFromDate, DateTime dtToDate, string strUserId, string strGroupId, string strSymbol, string strSITemplateId)
        {
            TradingWCFClient objWCFClient = new TradingWCFClient();
            try
            {
                string strRequest = CreateTradeHistoryRequest(intMktSegmentId, dtFromDate, dtToDate, strUserId, strGroupId, strSymbol, strSITemplateId);
                string strEncoded = TradingMethods.Encrypt(strRequest);

                objWCFClient.GetTradeHistoryCompleted += new EventHandler<GetTradeHistoryCompletedEventArgs>(objWCFClient_GetTradeHistoryCompleted);
                objWCFClient.GetTradeHistoryAsync(strEncoded, User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetTradeHistory", ex);
            }
        }

        /// <summary>
        /// Handles trade history on the byte-based path: ByteData is deserialized, formatted with
        /// the flag true, extended with extra columns and published.
        /// </summary>
        void objWCFClient_GetTradeHistoryCompleted(object sender, GetTradeHistoryCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null) CommonMethods.ValidateSession(e.Result);
                if (e.Error == null && e.Result != null && e.Result.ResponseStatus)
                {
                    SLDataSet objReceivedData = DeserializeResponse(e.Result.ByteData);
                    ReportsDataTable = GenerateFormattedGridDataSet(objReceivedData, true);
                    AddExtraColumns(ReportsDataTable);
                    ReportEventArgs objEvtArgs = new ReportEventArgs();

                    objEvtArgs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(ReportsDataTable.lstGridDataRows);
                    objEvtArgs.BindableDataColumns = ReportsDataTable.lstGridDataColumns;

                    if (null != GetTradeHistoryCompleted)
                        GetTradeHistoryCompleted(this, objEvtArgs);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Here the from and to dates are ints, not DateTime as in GetTradeHistory, and they go to
        /// CreateOrderBookHistoryRequest as they are. The remaining strings, including product,
        /// exchange and strIsSOR, are passed through unchanged.
        /// </summary>
        public void GetOrderBookHistory(int intMktSegmentId, int dtFromDate, int dtToDate, 
            string strUserId, string strGroupId, string strUserCode, string strSymbol, string strSITemplateId,
            string strProduct, string strExch, string strIsSOR)
        {
            TradingWCFClient objWCFClient = new TradingWCFClient();
            try
            {
                string strRequest = CreateOrderBookHistoryRequest(intMktSegmentId, dtFromDate, dtToDate, strUserId, strGroupId, strUserCode, 
                    strSymbol, strSITemplateId, strProduct, strExch,strIsSOR);
                string strEncoded = TradingMethods.Encrypt(strRequest);

                objWCFClient.GetOrderBookHistoryCompleted += new EventHandler<GetOrderBookHistoryCompletedEventArgs>(objWCFClient_GetOrderBookHistoryCompleted);
                objWCFClient.GetOrderBookHistoryAsync(strEncoded, User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetOrderBookHistory", ex);
            }
        }

        /// <summary>
        /// Has no try block, so any exception from session validation, deserialization or
        /// formatting propagates directly out of the handler. Otherwise it follows the byte-based
        /// path used for trade history.
        /// </summary>
        void objWCFClient_GetOrderBookHistoryCompleted(object sender, GetOrderBookHistoryCompletedEventArgs e)
        {
            if (e.Error == null) CommonMethods.ValidateSession(e.Result);
            if (e.Error == null && e.Result != null && e.Result.ResponseStatus)
            {
                SLDataSet objReceivedData = DeserializeResponse(e.Result.ByteData);
                ReportsDataTable = GenerateFormattedGridDataSet(objReceivedData, true);
                AddExtraColumns(ReportsDataTable);
                ReportEventArgs objEvtArgs = new ReportEventArgs();

                objEvtArgs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(ReportsDataTable.lstGridDataRows);
                objEvtArgs.BindableDataColumns = ReportsDataTable.lstGridDataColumns;

                if (null != GetOrderBookHistoryCompleted)
                    GetOrderBookHistoryCompleted(this, objEvtArgs);
            }
        }     

        /// <summary>
        /// The manager version and template id form the request, which is encrypted and sent with
        /// the session token and transaction id.
        /// </summary>
        public void GetSellOfStocksList(string strManagerVersion, string strSITemplateId)
        {
            TradingWCFClient objWCFClient = new TradingWCFClient();
            try
            {
                string strRequest = CreateSellOfStocksListRequest(strManagerVersion, strSITemplateId);
                string strEncoded = TradingMethods.Encrypt(strRequest);

                objWCFClient.GetSellOfStocksListCompleted += new EventHandler<GetSellOfStocksListCompletedEventArgs>(objWCFClient_GetSellOfStocksListCompleted);
                objWCFClient.GetSellOfStocksListAsync(strEncoded, User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetSellOfStocksList", ex);
            }
        }
     
        /// <summary>
        /// Builds the same request as GetPeriodicitiesForMR through CreatePeriodicitiesRequest. The
        /// two methods differ only in the service operation and the completion handler.
        /// </summary>
        public void GetPeriodicies(string strUserId, string strGroupId, string strSITemplateId)
        {
            TradingWCFClient objWCFClient = new TradingWCFClient();
            try
            {
                string strRequest = CreatePeriodicitiesRequest(strUserId, strGroupId, strSITemplateId);
                string strEncoded = TradingMethods.Encrypt(strRequest);                

                objWCFClient.GetPeriodicitesCompleted += new EventHandler<GetPeriodicitesCompletedEventArgs>(objWCFClient_GetPeriodicitesCompleted);
                objWCFClient.GetPeriodicitesAsync(strEncoded, User.OCToken, User.OCTransactionId);                
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetPeriodicies", ex);
            }
        }
        /// <summary>
        /// The OC token is not sent as its own argument here. The caller supplies it,
        /// CreatePurchasePowerRequest places it inside the encrypted request, and only
        /// User.OCTransactionId goes alongside.
        /// </summary>
        public void GetPurchasePowerForUser(string strUserCode, string strSITemplateId, string strOCToken)
        {
            TradingWCFClient objWCFClient = new TradingWCFClient();
            try
            {
                string strRequest = CreatePurchasePowerRequest(strUserCode, strSITemplateId, strOCToken);
                string strEncoded = TradingMethods.Encrypt(strRequest);

                objWCFClient.GetPurchasePowerForUserCompleted += new EventHandler<GetPurchasePowerForUserCompletedEventArgs>(objWCFClient_GetPurchasePowerForUserCompleted);
                objWCFClient.GetPurchasePowerForUserAsync(strEncoded, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetPeriodicies", ex);
            }
        }

        /// <summary>
        /// As with purchase power, the caller-supplied token is embedded in the encrypted request
        /// and only the transaction id is passed separately. The segment arrives as a string and is
        /// converted to a number while the request is built.
        /// </summary>
        public void GetUserHoldings(string strUserID, string strGroupID, string nMktsegID, string nScripToken, string strSITemplateId, string strOCToken)
        {
            TradingWCFClient objWCFClient = new TradingWCFClient();
            try
            {
                string strRequest = CreateUserHoldingsRequest(strUserID, strGroupID, nMktsegID, nScripToken, strSITemplateId, strOCToken);
                string strEncoded = TradingMethods.Encrypt(strRequest);
                objWCFClient.GetUserHoldingsByTokenCompleted += new EventHandler<GetUserHoldingsByTokenCompletedEventArgs>(objWCFClient_GetUserHoldingsByTokenCompleted);
                objWCFClient.GetUserHoldingsByTokenAsync(strEncoded, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetPeriodicies", ex);
            }
        }

        /// <summary>
        /// Builds the grid with GridDataTable.GenerateGridDataTable rather than
        /// GenerateFormattedGridDataSet and adds no extra columns. Besides the rows and columns, it
        /// also hands the whole table to subscribers through BindableGridDataTable.
        /// </summary>
        void objWCFClient_GetUserHoldingsByTokenCompleted(object sender, GetUserHoldingsByTokenCompletedEventArgs e)
        {
            // Any exception inside this block is caught and discarded without logging, so a bad
            // reply ends silently with no getUserHoldingsCompleted event.
            try
            {
                if (e.Error == null) CommonMethods.ValidateSession(e.Result);
                if (e.Error == null && e.Result != null && e.Result.ResponseStatus)
                {
                    SLDataSet objReceivedData = e.Result.ResponseSLDataSet;
                    ReportsDataTable = GridDataTable.GenerateGridDataTable(objReceivedData, true);
                    ReportEventArgs objEvtArgs = new ReportEventArgs();
                    objEvtArgs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(ReportsDataTable.lstGridDataRows);
                    objEvtArgs.BindableGridDataTable = ReportsDataTable;
                    objEvtArgs.BindableDataColumns = ReportsDataTable.lstGridDataColumns;

                    if (null != getUserHoldingsCompleted)
                        getUserHoldingsCompleted(this, objEvtArgs);
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Builds the holdings request as key=value pairs joined by "|", with numeric keys in a
        /// fixed order. Example: user "U1", group "G1", segment "0", token "T9", OC token "K" and
        /// template "S" give "67=U1|396=G1|1=0|7=T9|4=K|5015=S".
        /// </summary>
        private string CreateUserHoldingsRequest(string strUserID, string strGroupID, string nMktsegID, string nScripToken, string strSITemplateId, string strOCToken)
        {
            var strReq = new System.Text.StringBuilder();
            try
            {
                // A segment of 0 is sent as 0 without mapping. Any other value goes through
                // TradingMethods.GetMappedMarketSegmentId, and the mapped id is sent instead.
                // Convert.ToInt32 turns a null string into 0. Non-numeric text throws
                // FormatException before anything is appended, so the catch logs it and an empty
                // string is returned.
                int intActualMarketSegmentID = 0;
                if(Convert.ToInt32(nMktsegID) != 0)
                    intActualMarketSegmentID = TradingMethods.GetMappedMarketSegmentId(Convert.ToInt32(nMktsegID));

                // The int key is joined to the string from left to right, so 67 + "=" + value
                // yields the text "67=value"; every pair below works the same way.
                strReq.Append(67 + "=" + strUserID);
                strReq.Append("|");
                strReq.Append(396 + "=" + strGroupID);
                strReq.Append("|");
                strReq.Append(1 + "=" + intActualMarketSegmentID);
                strReq.Append("|");
                strReq.Append(7 + "=" + nScripToken);
                strReq.Append("|");
                strReq.Append(4 + "=" + strOCToken);
                strReq.Append("|");
                // The separator is appended only between pairs, so the string ends with the
                // template value and no trailing "|".
                strReq.Append(5015 + "=" + strSITemplateId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "CreatePeriodicitiesRequest", ex);
            }
            return strReq.ToString();
        }
        /// <summary>
        /// Like the holdings handler, it uses GenerateGridDataTable and sets BindableGridDataTable,
        /// but passes false as the second argument. Any exception is dropped by the empty catch,
        /// and getPurchasePowerCompleted is not raised.
        /// </summary>
        void objWCFClient_GetPurchasePowerForUserCompleted(object sender, GetPurchasePowerForUserCompletedEventArgs e)
        {           
            try
            {
                if (e.Error == null) CommonMethods.ValidateSession(e.Result);
                if (e.Error == null && e.Result != null && e.Result.ResponseStatus)
                {
                    SLDataSet objReceivedData = e.Result.ResponseSLDataSet;
                    ReportsDataTable = GridDataTable.GenerateGridDataTable(objReceivedData, false);
                    
                    ReportEventArgs objEvtArgs = new ReportEventArgs();
                    objEvtArgs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(ReportsDataTable.lstGridDataRows);
                    objEvtArgs.BindableGridDataTable = ReportsDataTable;
                    objEvtArgs.BindableDataColumns = ReportsDataTable.lstGridDataColumns;

                    if (null != getPurchasePowerCompleted)
                        getPurchasePowerCompleted(this, objEvtArgs);
                }
            }
            catch (Exception)
            {}
        }

        /// <summary>
        /// Builds three pairs in the same key=value format. Example: code "C1", token "K" and
        /// template "S" give "67=C1|4=K|5015=S". If an append throws, the catch logs it and
        /// whatever was already appended is returned.
        /// </summary>
        private string CreatePurchasePowerRequest(string strUserCode, string strSITemplateId, string strOCToken)
        {
            var strReq = new System.Text.StringBuilder();
            try
            {
                strReq.Append(67 + "=" + strUserCode);
                strReq.Append("|");
                strReq.Append(4 + "=" + strOCToken);
                strReq.Append("|");
                strReq.Append(5015 + "=" + strSITemplateId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "CreatePeriodicitiesRequest", ex);
            }
            return strReq.ToString();
        }

        /// <summary>
        /// Reuses CreatePeriodicitiesRequest, so any change to that request also affects
        /// GetPeriodicies.
        /// </summary>
        public void GetPeriodicitiesForMR(string strUserId, string strGroupId, string strSITemplateId)
        {
            TradingWCFClient objWCFClient = new TradingWCFClient();
            try
            {
                string strRequest = CreatePeriodicitiesRequest(strUserId, strGroupId, strSITemplateId);
                string strEncoded = TradingMethods.Encrypt(strRequest);

                objWCFClient.GetPeriodicitesForMarginReportCompleted += new EventHandler<GetPeriodicitesForMarginReportCompletedEventArgs>(objWCFClient_GetPeriodicitesForMarginReportCompleted);
                objWCFClient.GetPeriodicitesForMarginReportAsync(strEncoded, User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetPeriodicitiesForMR", ex);
            }
        }

        /// <summary>
        /// Formats the ready SLDataSet with the flag true but does not apply AddExtraColumns.
        /// Failures are logged and not rethrown.
        /// </summary>
        void objWCFClient_GetPeriodicitesForMarginReportCompleted(object sender, GetPeriodicitesForMarginReportCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null) CommonMethods.ValidateSession(e.Result);
                if (e.Error == null && e.Result != null && e.Result.ResponseStatus)
                {
                    SLDataSet objReceivedData = e.Result.ResponseSLDataSet;
                    ReportsDataTable = GenerateFormattedGridDataSet(objReceivedData, true);
                    ReportEventArgs objEvtArgs = new ReportEventArgs();

                    objEvtArgs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(ReportsDataTable.lstGridDataRows);
                    objEvtArgs.BindableDataColumns = ReportsDataTable.lstGridDataColumns;

                    if (null != GetPeriodicityListForMRCompleted)
                        GetPeriodicityListForMRCompleted(this, objEvtArgs);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "objWCFClient_GetPeriodicitesForMarginReportCompleted", ex);
            }
        }

        /// <summary>
        /// Requests the funds view. GetAdvanceFundView builds the identical request through
        /// CreateFundViewRequest, so a change there affects both.
        /// </summary>
        public void GetFundView(string strUserId, string strGroupId, string strPeriodicityID, string strSITemplateId, string strUserCode, string strGroupCode, string strMgrVersion)
        {
            TradingWCFClient objWCFClient = new TradingWCFClient();
            try
            {
                string strRequest = CreateFundViewRequest(strUserId, strGroupId, strPeriodicityID, strSITemplateId, strUserCode, strGroupCode, strMgrVersion);
                string strEncoded = TradingMethods.Encrypt(strRequest);

                objWCFClient.GetFundsViewCompleted += new EventHandler<GetFundsViewCompletedEventArgs>(objWCFClient_GetFundsViewCompleted);
                objWCFClient.GetFundsViewAsync(strEncoded, User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetFundView", ex);
            }
        }

        /// <summary>
        /// Takes the byte path, deserializing ByteData, and skips AddExtraColumns before publishing
        /// through GetFundViewCompleted.
        /// </summary>
        void objWCFClient_GetFundsViewCompleted(object sender, GetFundsViewCompletedEventArgs e)
        {            
            try
            {
                if (e.Error == null) CommonMethods.ValidateSession(e.Result);
                if (e.Error == null && e.Result != null && e.Result.ResponseStatus)
                {
                    SLDataSet objReceivedData = DeserializeResponse(e.Result.ByteData);
                    ReportsDataTable = GenerateFormattedGridDataSet(objReceivedData, true);
                    ReportEventArgs objEvtArgs = new ReportEventArgs();

                    objEvtArgs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(ReportsDataTable.lstGridDataRows);
                    objEvtArgs.BindableDataColumns = ReportsDataTable.lstGridDataColumns;

                    if (null != GetFundViewCompleted)
                        GetFundViewCompleted(this, objEvtArgs);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Sends the same request as GetFundView. The service call here takes four arguments, and
        /// User.OCTransactionId fills both of the last two.
        /// </summary>
        public void GetAdvanceFundView(string strUserId, string strGroupId, string strPeriodicityID, string strSITemplateId, string strUserCode, string strGroupCode, string strMgrVersion)
        {
            TradingWCFClient objWCFClient = new TradingWCFClient();
            try
            {
                string strRequest = CreateFundViewRequest(strUserId, strGroupId, strPeriodicityID, strSITemplateId, strUserCode, strGroupCode, strMgrVersion);
                string strEncoded = TradingMethods.Encrypt(strRequest);

                objWCFClient.GetAdvanceFundsViewCompleted += new EventHandler<GetAdvanceFundsViewCompletedEventArgs>(objWCFClient_GetAdvanceFundsViewCompleted);
                objWCFClient.GetAdvanceFundsViewAsync(strEncoded, User.OCToken, User.OCTransactionId, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetAdvanceFundView", ex);
            }
        }

        /// <summary>
        /// ValidateSession runs only after the status test passes, so a reply with a false status
        /// skips the session check. The event arguments carry the whole table and its columns but
        /// no TBData entry in BindableDataSources, so consumers must bind BindableGridDataTable.
        /// </summary>
        void objWCFClient_GetAdvanceFundsViewCompleted(object sender, GetAdvanceFundsViewCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null && e.Result != null && e.Result.ResponseStatus)
                {
                    CommonMethods.ValidateSession(e.Result);
                    SLDataSet objReceivedData = e.Result.ResponseSLDataSet;
                    ReportsDataTable = GenerateFormattedGridDataSet(objReceivedData, true);
                    ReportEventArgs objEvtArgs = new ReportEventArgs();
                    objEvtArgs.BindableGridDataTable = ReportsDataTable;
                    objEvtArgs.BindableDataColumns = ReportsDataTable.lstGridDataColumns;

                    if (null != GetAdvanceFundViewCompleted)
                        GetAdvanceFundViewCompleted(this, objEvtArgs);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
