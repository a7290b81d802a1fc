/*
 * Fetches trading reports (trade book, order book, multi-leg order book, net position,
 * consolidated net position and stock view) from a WCF service and turns each reply into grid rows
 * and columns ready for binding. Each public Get method builds a request string, encrypts it,
 * attaches a completion handler to a fresh service client and starts the async call with the
 * user's OC token and transaction id. The completion handler passes the service reply to a new
 * BackgroundWorker. Its DoWork checks the session, formats the reply into ReportsDataTable and
 * copies the rows and columns into that report's own args object. RunWorkerCompleted then raises
 * the matching public event with that args object. ReportsDataTable is a single member that every
 * DoWork reassigns, while each report keeps its output in a separate args object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using System.Windows.Browser;
using IxtaVel.Common;
using IxtaVel.Trading.TradingWCF;


namespace IxtaVel.Trading
{
    public partial class Reports
    {
        #region TradeBook

        /// <summary>
        /// Method is to handle do work on background thread
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwTradeBook_DoWork(object sender, DoWorkEventArgs e)
        {
            // If the service call failed, the completion event still fires with whatever
            // rptTradeBookArgs held before.
            try
            {
                // RunWorkerAsync was given the service completion args, so they arrive here as
                // e.Argument and are cast back to their type.
                GetTradeBookCompletedEventArgs objGetTradeBookCompleted = e.Argument as GetTradeBookCompletedEventArgs;
                // The session check sees every reply without an error, including one that the
                // status test below ignores.
                if (objGetTradeBookCompleted.Error == null) CommonMethods.ValidateSession(objGetTradeBookCompleted.Result);
                // The three tests run left to right, so Result is read only when Error is null,
                // and ResponseStatus is read only when Result is present.
                if (objGetTradeBookCompleted.Error == null && objGetTradeBookCompleted.Result != null && objGetTradeBookCompleted.Result.ResponseStatus)
                {
                    // ByteData is the serialized payload, and DeserializeResponse turns it into
                    // the data set that the formatter takes. The consolidated net position reply
                    // skips this step.
                    var sDataSet = DeserializeResponse(objGetTradeBookCompleted.Result.ByteData);
                    // Prices are divided by the decimal locator for trade and order books, but not
                    // for net position reports.
                    ReportsDataTable = GenerateFormattedGridDataSet(sDataSet, ToBeDividedByDecimalLocator: true);
                    // The extra columns are added after formatting, so they go onto the formatted
                    // table. Unlike the order books, the trade book does not call AddEmptyRows.
                    AddExtraColumns(ReportsDataTable);
                    // Every report stores its rows under the same key, "TBData", each in its own
                    // args object, so the consumer reads one key whichever event it handles.
                    rptTradeBookArgs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(ReportsDataTable.lstGridDataRows);
                    // This assigns the column list by reference, so the args object and
                    // ReportsDataTable share one list until a later reply replaces
                    // ReportsDataTable.
                    rptTradeBookArgs.BindableDataColumns = ReportsDataTable.lstGridDataColumns;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the worker still finishes normally
                // and RunWorkerCompleted still runs.
                LogManager.WriteErrorLog("Reports.cs", "bgwTradeBook_DoWork", ex);
            }
        }

        /// <summary>
        /// Runs after DoWork returns and forwards the report's args object to subscribers of the
        /// public event.
        /// </summary>
        private void bgwTradeBook_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // If no handler is attached, the event is not raised, and the formatted data simply
            // stays in rptTradeBookArgs.
            if (GetTradeBookCompleted != null)
                GetTradeBookCompleted(this, rptTradeBookArgs);
        }
        #endregion

        #region OrderBook
        /// <summary>
        /// All parameters pass unchanged to CreateOrderBookRequest. iAMOLicenseAllowed is the only
        /// numeric one.
        /// </summary>
        public void GetOrderBook(string strUserCode, string strMarketSegmentId,
            string strToken, string strGatewayOrderNo, string strSymbol, string strExchangeOrderNo,
            string strMgrVersion, string strOrderType, string strSITemplateId, long iAMOLicenseAllowed)
        {
            // Each request gets a new proxy, and the handler is attached to that proxy alone, so
            // each reply reaches exactly one handler.
            TradingWCFClient objWCFClient = new TradingWCFClient();

            try
            {
                // Only the request body is encrypted. The OC token and transaction id travel as
                // separate arguments of the async call.
                string requestData = TradingMethods.Encrypt(CreateOrderBookRequest(strUserCode, strMarketSegmentId,
                               strToken, strGatewayOrderNo, strSymbol, strExchangeOrderNo, strMgrVersion, strOrderType, strSITemplateId, iAMOLicenseAllowed));
                // The handler must be attached before the async call starts, or the reply event
                // could fire with nothing listening.
                objWCFClient.GetOrderBookCompleted += new EventHandler<GetOrderBookCompletedEventArgs>(objWCFClient_GetOrderBookCompleted);
                objWCFClient.GetOrderBookAsync(requestData, User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                // If building or sending the request throws, the failure is only logged. No worker
                // starts, so GetOrderBookCompleted is not raised for this call.
                LogManager.WriteErrorLog("Reports.cs", "GetOrderBook", ex);
            }
        }

        /// <summary>
        /// Moves the deserialization and formatting of the reply onto a background worker instead
        /// of running them in this handler.
        /// </summary>
        private void objWCFClient_GetOrderBookCompleted(object sender, GetOrderBookCompletedEventArgs e)
        {
            BackgroundWorker bgWorker = new BackgroundWorker();
            bgWorker.DoWork += new DoWorkEventHandler(bgwOrderBook_DoWork);
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwOrderBook_RunWorkerCompleted);
            // The reply object becomes e.Argument in bgwOrderBook_DoWork.
            bgWorker.RunWorkerAsync(e);
        }

        /// <summary>
        /// Method is to handle do work on background thread
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwOrderBook_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                GetOrderBookCompletedEventArgs objGetOrderBookCompleted = e.Argument as GetOrderBookCompletedEventArgs;
                // The session check runs whenever there is no transport error, even if Result is
                // null or ResponseStatus is false.
                if (objGetOrderBookCompleted.Error == null) CommonMethods.ValidateSession(objGetOrderBookCompleted.Result);
                if (objGetOrderBookCompleted.Error == null && objGetOrderBookCompleted.Result != null && objGetOrderBookCompleted.Result.ResponseStatus)
                {
                    var sDataSet = DeserializeResponse(objGetOrderBookCompleted.Result.ByteData);
                    ReportsDataTable = GenerateFormattedGridDataSet(sDataSet, ToBeDividedByDecimalLocator: true);
                    // AddEmptyRows pads the formatted table before the extra columns are added.
                    // Only the two order book reports take this step.
                    AddEmptyRows(ReportsDataTable);
                    AddExtraColumns(ReportsDataTable);
                    // The rows go into rptOrderBookArgs, so the trade book's data in
                    // rptTradeBookArgs is left as it was.
                    rptOrderBookArgs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(ReportsDataTable.lstGridDataRows);
                    rptOrderBookArgs.BindableDataColumns = ReportsDataTable.lstGridDataColumns;
                }
            }
            catch (Exception ex)
            {
                // A failure leaves rptOrderBookArgs holding whatever it had before, and the
                // completed event still fires with it.
                LogManager.WriteErrorLog("Reports.cs", "bgwOrderBook_DoWork", ex);
            }
        }

        /// <summary>
        /// Raised after DoWork, whether or not DoWork reached the binding step.
        /// </summary>
        private void bgwOrderBook_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (GetOrderBookCompleted != null)
                GetOrderBookCompleted(this, rptOrderBookArgs);
        }
        #endregion

        #region MultileggOrderBook
        /// <summary>
        /// Needs only the user code, manager version and template id, unlike the single-leg order
        /// book with its ten filters.
        /// </summary>
        public void GetMultiLegOrderBook(string strUserCode, string strMgrVersion, string strSITemplateId)
        {
            TradingWCFClient objWCFClient = new TradingWCFClient();

            try
            {
                // CreateMultiLegOrderBookRequest builds the request text, which is then encrypted
                // the same way as the other reports.
                string requestData = TradingMethods.Encrypt(CreateMultiLegOrderBookRequest(strUserCode, strMgrVersion, strSITemplateId));
                objWCFClient.GetMultiLegOrderBookCompleted += new EventHandler<GetMultiLegOrderBookCompletedEventArgs>(objWCFClient_GetMultiLegOrderBookCompleted);
                objWCFClient.GetMultiLegOrderBookAsync(requestData, User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                // Logged with the method label "GetOrderBook", so entries from both order book
                // requests carry the same label.
                LogManager.WriteErrorLog("Reports.cs", "GetOrderBook", ex);
            }
        }

        /// <summary>
        /// Uses its own DoWork and completed handlers, so multi-leg results go to
        /// rptMultiLegOrderBookArgs.
        /// </summary>
        private void objWCFClient_GetMultiLegOrderBookCompleted(object sender, GetMultiLegOrderBookCompletedEventArgs e)
        {
            BackgroundWorker bgWorker = new BackgroundWorker();
            bgWorker.DoWork += new DoWorkEventHandler(bgwMLOrderBook_DoWork);
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwMLOrderBook_RunWorkerCompleted);
            // The multi-leg reply is passed to the worker as its argument.
            bgWorker.RunWorkerAsync(e);
        }

        /// <summary>
        /// Method is to handle do work on background thread
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwMLOrderBook_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The result is cast to the multi-leg args type. Apart from that, the checks match
                // the order book path.
                GetMultiLegOrderBookCompletedEventArgs objGetOrderBookCompleted = e.Argument as GetMultiLegOrderBookCompletedEventArgs;
                if (objGetOrderBookCompleted.Error == null) CommonMethods.ValidateSession(objGetOrderBookCompleted.Result);
                if (objGetOrderBookCompleted.Error == null && objGetOrderBookCompleted.Result != null && objGetOrderBookCompleted.Result.ResponseStatus)
                {
                    var sDataSet = DeserializeResponse(objGetOrderBookCompleted.Result.ByteData);
                    // The same steps as the single-leg order book are used: scale the prices,
                    // pad rows, then add the extra columns.
                    ReportsDataTable = GenerateFormattedGridDataSet(sDataSet, ToBeDividedByDecimalLocator: true);
                    AddEmptyRows(ReportsDataTable);
                    AddExtraColumns(ReportsDataTable);
                    // The rows are stored under "TBData" in the multi-leg args object.
                    rptMultiLegOrderBookArgs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(ReportsDataTable.lstGridDataRows);
                    rptMultiLegOrderBookArgs.BindableDataColumns = ReportsDataTable.lstGridDataColumns;
                }
            }
            catch (Exception ex)
            {
                // Logged under the label "bgwOrderBook_DoWork", the same one the single-leg worker
                // uses.
                LogManager.WriteErrorLog("Reports.cs", "bgwOrderBook_DoWork", ex);
            }
        }

        private void bgwMLOrderBook_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The multi-leg event is a separate event from GetOrderBookCompleted and receives
            // rptMultiLegOrderBookArgs.
            if (getMultiLegOrderBookCompleted != null)
                getMultiLegOrderBookCompleted(this, rptMultiLegOrderBookArgs);
        }
        #endregion

        #region NetPosition
        /// <summary>
        /// The ten string filters pass unchanged to CreateNetPositionRequest.
        /// </summary>
        public void GetNetPosition(string strUserId, string strGroupId, string strUserCode, string strGroupCode,
                           string strPositionType, string strProdType, string strMarketSegmentId, string strToken, string strMgrVersion, string strSITemplateId)
        {
            TradingWCFClient objWCFClient = new TradingWCFClient();

            try
            {
                string requestData = TradingMethods.Encrypt(CreateNetPositionRequest(strUserId, strGroupId, strUserCode, strGroupCode, strPositionType,
                                                strProdType, strMarketSegmentId, strToken, strMgrVersion, strSITemplateId));

                objWCFClient.GetNetPositionCompleted +=
                    new EventHandler<GetNetPositionCompletedEventArgs>(objWCFClient_GetNetPositionCompleted);
                // Starts the async net position call. The reply arrives in
                // objWCFClient_GetNetPositionCompleted.
                objWCFClient.GetNetPositionAsync(requestData, User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetNetPosition", ex);
            }
        }

        /// <summary>
        /// This method will be trigged when Net Position service get completed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objWCFClient_GetNetPositionCompleted(object sender, GetNetPositionCompletedEventArgs e)
        {
            // A new worker per reply, so replies to separate requests each get their own worker.
            BackgroundWorker bgWorker = new BackgroundWorker();
            bgWorker.DoWork += new DoWorkEventHandler(bgwNetPosition_DoWork);
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwNetPosition_RunWorkerCompleted);
            bgWorker.RunWorkerAsync(e);
        }

        /// <summary>
        /// Method is to handle do work on background thread
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwNetPosition_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                GetNetPositionCompletedEventArgs objGetNetPositionCompleatedArgs = e.Argument as GetNetPositionCompletedEventArgs;
                if (objGetNetPositionCompleatedArgs.Error == null) CommonMethods.ValidateSession(objGetNetPositionCompleatedArgs.Result);
                if (objGetNetPositionCompleatedArgs.Error == null && objGetNetPositionCompleatedArgs.Result != null
                    && objGetNetPositionCompleatedArgs.Result.ResponseStatus)
                {
                    // The same byte deserialization as the book reports.
                    var sDataSet = DeserializeResponse(objGetNetPositionCompleatedArgs.Result.ByteData);
                    // Net position prices are not divided by the decimal locator.
                    ReportsDataTable = GenerateFormattedGridDataSet(sDataSet, false);
                    // Net position calls AddExtraColumns but not AddEmptyRows.
                    AddExtraColumns(ReportsDataTable);
                    rptNetPositionArgs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(ReportsDataTable.lstGridDataRows);
                    // Only net position fills a second data source, "ProductType", which comes
                    // from the user's manager version and not from the service reply.
                    rptNetPositionArgs.BindableDataSources["ProductType"] = TradingMethods.GetProductTypeList(User.ManagerVersion);
                    rptNetPositionArgs.BindableDataColumns = ReportsDataTable.lstGridDataColumns;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "bgwNetPosition_DoWork", ex);
            }
        }

        private void bgwNetPosition_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (GetNetPositionCompleted != null)
                GetNetPositionCompleted(this, rptNetPositionArgs);
        }

        /// <summary>
        /// Takes six filters and uses its own request builder, worker and args object,
        /// rptCNetPositionArgs.
        /// </summary>
        public void GetConsolidatedNetPosition(string strUserId, string strGroupId, string strUserCode, string strGroupCode, string strMgrVersion, string strSITemplateId)
        {
            TradingWCFClient objWCFClient = new TradingWCFClient();

            try
            {
                string requestData = TradingMethods.Encrypt(CreateConsolidatedNetPositionRequest(strUserId, strGroupId, strUserCode, strGroupCode, strMgrVersion, strSITemplateId));

                objWCFClient.GetConsolidatedNetPositionCompleted +=
                    new EventHandler<GetConsolidatedNetPositionCompletedEventArgs>(objWCFClient_GetConsolidatedNetPositionCompleted);
                // Starts the async consolidated call. Its reply goes to
                // objWCFClient_GetConsolidatedNetPositionCompleted.
                objWCFClient.GetConsolidatedNetPositionAsync(requestData, User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetConsolidatedNetPosition", ex);
            }
        }

        /// <summary>
        /// Hands the consolidated reply to a worker, following the same pattern as the other
        /// reports.
        /// </summary>
        private void objWCFClient_GetConsolidatedNetPositionCompleted(object sender, GetConsolidatedNetPositionCompletedEventArgs e)
        {
            BackgroundWorker bgWorker = new BackgroundWorker();
            bgWorker.DoWork += new DoWorkEventHandler(bgwConsolidatedNetPosition_DoWork);
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwConsolidatedNetPosition_RunWorkerCompleted);
            bgWorker.RunWorkerAsync(e);
        }

        /// <summary>
        /// Raises GetConsolidatedNetPositionCompleted with rptCNetPositionArgs once DoWork has
        /// returned.
        /// </summary>
        private void bgwConsolidatedNetPosition_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (GetConsolidatedNetPositionCompleted != null)
                GetConsolidatedNetPositionCompleted(this, rptCNetPositionArgs);
        }

        /// <summary>
        /// Unlike the other reports, this one also renames and filters the columns before exposing
        /// them.
        /// </summary>
        private void bgwConsolidatedNetPosition_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                GetConsolidatedNetPositionCompletedEventArgs objGetConsolidatedNetPositionCompleatedArgs = e.Argument as GetConsolidatedNetPositionCompletedEventArgs;
                if (objGetConsolidatedNetPositionCompleatedArgs.Error == null) CommonMethods.ValidateSession(objGetConsolidatedNetPositionCompleatedArgs.Result);
                if (objGetConsolidatedNetPositionCompleatedArgs.Error == null && objGetConsolidatedNetPositionCompleatedArgs.Result != null
                    && objGetConsolidatedNetPositionCompleatedArgs.Result.ResponseStatus)
                {
                    // The consolidated reply already carries an SLDataSet in ResponseSLDataSet, so
                    // no byte deserialization is needed.
                    SLDataSet sDataSet = objGetConsolidatedNetPositionCompleatedArgs.Result.ResponseSLDataSet;
                    // As with net position, false means the values are not divided by the decimal
                    // locator.
                    ReportsDataTable = GenerateFormattedGridDataSet(sDataSet, false);
                    AddExtraColumns(ReportsDataTable);
                    // The rows keep every column that the formatter produced, even those later
                    // left out of the column list.
                    rptCNetPositionArgs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(ReportsDataTable.lstGridDataRows);
                    // Builds a new list holding only the columns the switch recognizes. Any column
                    // ID not listed below is left out of BindableDataColumns.
                    List<GridDataColumn> lstGridDataColumn = new List<GridDataColumn>();
                    foreach (GridDataColumn gdc in ReportsDataTable.lstGridDataColumns)
                    {
                        // Matching is exact and case-sensitive on ID. For example, "nLTP" gets the
                        // header "LTP" and a Decimal type, while an ID such as "nltp" matches no
                        // case and is dropped.
                        switch (gdc.ID)
                        {
                            case "nISINCode":
                                // The ISIN and Scrip Name columns are renamed but keep whatever
                                // DataType the formatter gave them.
                                gdc.ActualName = "ISIN";
                                lstGridDataColumn.Add(gdc);
                                break;
                            case "sSymbol":
                                gdc.ActualName = "Scrip Name";
                                lstGridDataColumn.Add(gdc);
                                break;
                            case "nLTP":
                                gdc.ActualName = "LTP";
                                // The numeric columns are retyped as Decimal, presumably so the
                                // grid treats them as numbers rather than text.
                                gdc.DataType = typeof(System.Decimal);
                                lstGridDataColumn.Add(gdc);
                                break;
                            case "nFreeORSettledHolding":
                                gdc.ActualName = "Free/Settled Holding";
                                gdc.DataType = typeof(System.Decimal);
                                lstGridDataColumn.Add(gdc);
                                break;
                            case "nObligationHolding":
                                gdc.ActualName = "Obligation Holding";
                                gdc.DataType = typeof(System.Decimal);
                                lstGridDataColumn.Add(gdc);
                                break;
                            case "nTodayBuying":
                                gdc.ActualName = "Today's Buying";
                                gdc.DataType = typeof(System.Decimal);
                                lstGridDataColumn.Add(gdc);
                                break;
                            case "nTodaySelling":
                                gdc.ActualName = "Today's Selling";
                                gdc.DataType = typeof(System.Decimal);
                                lstGridDataColumn.Add(gdc);
                                break;
                            case "nNetAvailable":
                                gdc.ActualName = "Net Available";
                                gdc.DataType = typeof(System.Decimal);
                                lstGridDataColumn.Add(gdc);
                                break;
                            case "nCurrentValue":
                                gdc.ActualName = "Current Value";
                                gdc.DataType = typeof(System.Decimal);
                                lstGridDataColumn.Add(gdc);
                                break;
                        }
                    }
                    // The columns keep their order in ReportsDataTable, not the order of the
                    // switch cases.
                    rptCNetPositionArgs.BindableDataColumns = lstGridDataColumn;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "bgwConsolidatedNetPosition_DoWork", ex);
            }
        }

        #endregion

        #region StockView

        /// <summary>
        /// Despite its name, dictExchangesAllowed is a list of strings. It passes to
        /// CreateStockViewRequest together with the other filters.
        /// </summary>
        public void GetStockView(string strUserId, string strGroupId,
            string strUserCode, string strGroupCode, string strSymbol, string strISINCode, string strMgrVersion, string strSITemplateId,
            List<string> dictExchangesAllowed)
        {
            TradingWCFClient objWCFClient = new TradingWCFClient();

            try
            {
                // The request is built and encrypted in the same way as the other reports.
                string requestData = TradingMethods.Encrypt(CreateStockViewRequest(strUserId, strGroupId, strUserCode, strGroupCode,
                                                            strSymbol, strISINCode, strMgrVersion, strSITemplateId, dictExchangesAllowed));

                // The completion handler is attached before the async call starts, like in the
                // other reports.
                objWCFClient.GetStockViewCompleted +=
                    new EventHandler<GetStockViewCompletedEventArgs>(objWCFClient_GetStockViewCompleted);
                // A failure here is caught and logged below with the label "GetStockView".
                objWCFClient.GetStockViewAsync(requestData, User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetStockView", ex);
            }
        }

        #endregion
    }
}
