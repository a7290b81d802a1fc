/*
 * Builds the pipe-delimited request strings that Reports sends to the trading service, and handles
 * several of its replies. Each builder appends its fields in a fixed order to a StringBuilder and
 * returns whatever was appended, even when an exception cuts it short after logging. Each service
 * call encrypts its builder's string and sends it on a new client with the session token and
 * transaction id. Each reply validates the session, replaces ReportsDataTable and raises the
 * matching event or stored handler with the rows under TBData. CreateStockViewEntities turns a
 * stock view table into a tree with COMBINED rows as parents.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using IxtaVel.Common;
using IxtaVel.Trading.TradingWCF;
using IxtaVel.UI;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The handler fields behind the completion events of Reports, its request builders and the
    /// remaining service calls.
    /// Requests are "tag=value" pairs joined by "|", with the tags the other builders use
    /// (67 user id, 396 group id, 397 user code, 5004 group code, 5016 manager version,
    /// 5015 template id, 1 segment, 7 token, 31 symbol, 200 exchange, 5024/5025 from/to date);
    /// fields no other builder sends take 9 gateway order no, 10 exchange order no, 40 order type,
    /// 5030 ISIN, 5031 position type, 5032 product type, 5033 AMO licence, 5034 with seconds and
    /// 5035 SOR flag, and lists of exchanges go comma-separated as AMExchIds.
    /// </summary>
    public partial class Reports
    {
        #region Handler fields

        // Stores of the events that Reports.Alerts.cs and Reports.Portfolio.cs declare with add/remove accessors.
        private EventHandler<ReportEventArgs> getSpanMarginCompleted;
        private EventHandler<ReportEventArgs> getFundsReportCompleted;
        private EventHandler<ReportEventArgs> getFundAllocReportCompleted;
        private EventHandler<ReportEventArgs> getCollateralBenfitReportCompleted;
        private EventHandler<ReportEventArgs> getCreditForSaleReportCompleted;
        private EventHandler<ReportEventArgs> getMarginReportCompleted;
        private EventHandler<ReportEventArgs> getMultiLegOrderBookCompleted;
        private EventHandler<ReportEventArgs> getAlertConditionsCompleted;
        private EventHandler<ReportEventArgs> getExchangeMasterCompleted;
        private EventHandler<ReportEventArgs> getPurchasePowerCompleted;
        private EventHandler<ReportEventArgs> getUserHoldingsCompleted;
        private EventHandler<ReportEventArgs> getTradeTicekrDetailsCompleted;
        private EventHandler<ReportEventArgs> getHoldingPortfolioCompleted;
        private EventHandler<ReportEventArgs> getTodayPortfolioCompleted;
        private EventHandler<ReportEventArgs> getCombinedPortfolioCompleted;
        /// <summary>
        /// These three stores take their own delegate types rather than
        /// EventHandler&lt;ReportEventArgs&gt;.
        /// </summary>
        private GetFundsSummaryCompleted fundsSummaryCompleted;
        private GetScripsEvent getScripsCompleted;
        private GetScripDecimalLocatorEvent getScripDecimalLocatorCompleted;

        // Backing store of ReportsDataTable.
        private GridDataTable reportsDataTable;

        #endregion

        #region Request builders

        /// <summary>
        /// Field order is user code, segment, token, gateway order no, symbol, manager version,
        /// order type and template id. An empty argument still writes its tag, as in "1=" with
        /// nothing after the sign.
        /// </summary>
        public string CreateTradeBookRequest(string strUserCode, string strMarketSegmentId, string strToken, string strGatewayOrderNo, string strSymbol, string strMgrVersion, string strOrderType, string strSITemplateId)
        {
            StringBuilder sbReq = new StringBuilder();
            try
            {
                sbReq.Append(MessageFlags.UserCode + "=" + strUserCode);
                sbReq.Append("|");
                sbReq.Append("1=" + strMarketSegmentId);
                sbReq.Append("|");
                sbReq.Append("7=" + strToken);
                sbReq.Append("|");
                sbReq.Append("9=" + strGatewayOrderNo);
                sbReq.Append("|");
                sbReq.Append("31=" + strSymbol);
                sbReq.Append("|");
                sbReq.Append("5016=" + strMgrVersion);
                sbReq.Append("|");
                sbReq.Append("40=" + strOrderType);
                sbReq.Append("|");
                sbReq.Append(MessageFlags.SITemplateId + "=" + strSITemplateId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "CreateTradeBookRequest", ex);
            }
            // On an exception the error is logged and the caller gets the fields appended before
            // the failure.
            return sbReq.ToString();
        }

        /// <summary>
        /// Differs from the trade book request by the exchange order number after the symbol and by
        /// the AMO licence field at the end.
        /// </summary>
        public string CreateOrderBookRequest(string strUserCode, string strMarketSegmentId, string strToken, string strGatewayOrderNo, string strSymbol, string strExchangeOrderNo, string strMgrVersion, string strOrderType, string strSITemplateId, long iAMOLicenseAllowed)
        {
            StringBuilder sbReq = new StringBuilder();
            try
            {
                sbReq.Append(MessageFlags.UserCode + "=" + strUserCode);
                sbReq.Append("|");
                sbReq.Append("1=" + strMarketSegmentId);
                sbReq.Append("|");
                sbReq.Append("7=" + strToken);
                sbReq.Append("|");
                sbReq.Append("9=" + strGatewayOrderNo);
                sbReq.Append("|");
                sbReq.Append("31=" + strSymbol);
                sbReq.Append("|");
                sbReq.Append("10=" + strExchangeOrderNo);
                sbReq.Append("|");
                sbReq.Append("5016=" + strMgrVersion);
                sbReq.Append("|");
                sbReq.Append("40=" + strOrderType);
                sbReq.Append("|");
                sbReq.Append(MessageFlags.SITemplateId + "=" + strSITemplateId);
                sbReq.Append("|");
                // The long goes through its default formatting, so 0 gives "5033=0".
                sbReq.Append("5033=" + iAMOLicenseAllowed);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "CreateOrderBookRequest", ex);
            }
            return sbReq.ToString();
        }

        /// <summary>
        /// Only three fields: user code, manager version and template id.
        /// </summary>
        public string CreateMultiLegOrderBookRequest(string strUserCode, string strMgrVersion, string strSITemplateId)
        {
            StringBuilder sbReq = new StringBuilder();
            try
            {
                sbReq.Append(MessageFlags.UserCode + "=" + strUserCode);
                sbReq.Append("|");
                sbReq.Append("5016=" + strMgrVersion);
                sbReq.Append("|");
                sbReq.Append(MessageFlags.SITemplateId + "=" + strSITemplateId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "CreateMultiLegOrderBookRequest", ex);
            }
            return sbReq.ToString();
        }

        public string CreateNetPositionRequest(string strUserId, string strGroupId, string strUserCode, string strGroupCode, string strPositionType, string strProdType, string strMarketSegmentId, string strToken, string strMgrVersion, string strSITemplateId)
        {
            StringBuilder sbReq = new StringBuilder();
            try
            {
                // Identity fields come first, then the group code; the filters follow, and manager
                // version and template id go last.
                sbReq.Append(MessageFlags.UserId + "=" + strUserId);
                sbReq.Append("|");
                sbReq.Append(MessageFlags.GroupId + "=" + strGroupId);
                sbReq.Append("|");
                sbReq.Append(MessageFlags.UserCode + "=" + strUserCode);
                sbReq.Append("|");
                sbReq.Append("5004=" + strGroupCode);
                sbReq.Append("|");
                // Position type and product type come before segment and token; empty values go
                // out as bare tags.
                sbReq.Append("5031=" + strPositionType);
                sbReq.Append("|");
                sbReq.Append("5032=" + strProdType);
                sbReq.Append("|");
                sbReq.Append("1=" + strMarketSegmentId);
                sbReq.Append("|");
                sbReq.Append("7=" + strToken);
                sbReq.Append("|");
                sbReq.Append("5016=" + strMgrVersion);
                sbReq.Append("|");
                sbReq.Append(MessageFlags.SITemplateId + "=" + strSITemplateId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "CreateNetPositionRequest", ex);
            }
            return sbReq.ToString();
        }

        /// <summary>
        /// The net position request without its position, product, segment and token fields.
        /// </summary>
        public string CreateConsolidatedNetPositionRequest(string strUserId, string strGroupId, string strUserCode, string strGroupCode, string strMgrVersion, string strSITemplateId)
        {
            StringBuilder sbReq = new StringBuilder();
            try
            {
                sbReq.Append(MessageFlags.UserId + "=" + strUserId);
                sbReq.Append("|");
                sbReq.Append(MessageFlags.GroupId + "=" + strGroupId);
                sbReq.Append("|");
                sbReq.Append(MessageFlags.UserCode + "=" + strUserCode);
                sbReq.Append("|");
                sbReq.Append("5004=" + strGroupCode);
                sbReq.Append("|");
                sbReq.Append("5016=" + strMgrVersion);
                sbReq.Append("|");
                sbReq.Append(MessageFlags.SITemplateId + "=" + strSITemplateId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "CreateConsolidatedNetPositionRequest", ex);
            }
            return sbReq.ToString();
        }

        /// <summary>
        /// The allowed exchanges go as one comma-separated field, as CreateExchangeMasterRequest
        /// sends the allowed segments.
        /// </summary>
        public string CreateStockViewRequest(string strUserId, string strGroupId, string strUserCode, string strGroupCode, string strSymbol, string strISINCode, string strMgrVersion, string strSITemplateId, List<string> dictExchangesAllowed)
        {
            StringBuilder sbReq = new StringBuilder();
            try
            {
                // Identity and group code lead, then symbol and ISIN; the exchange list is always
                // the last field.
                sbReq.Append(MessageFlags.UserId + "=" + strUserId);
                sbReq.Append("|");
                sbReq.Append(MessageFlags.GroupId + "=" + strGroupId);
                sbReq.Append("|");
                sbReq.Append(MessageFlags.UserCode + "=" + strUserCode);
                sbReq.Append("|");
                sbReq.Append("5004=" + strGroupCode);
                sbReq.Append("|");
                sbReq.Append("31=" + strSymbol);
                sbReq.Append("|");
                sbReq.Append("5030=" + strISINCode);
                sbReq.Append("|");
                sbReq.Append("5016=" + strMgrVersion);
                sbReq.Append("|");
                sbReq.Append(MessageFlags.SITemplateId + "=" + strSITemplateId);
                sbReq.Append("|");
                // ToArray on a null list throws before anything is appended, so the string then
                // ends with the "|" after the template id. An empty list gives "AMExchIds=".
                sbReq.Append("AMExchIds=" + string.Join(",", dictExchangesAllowed.ToArray()));
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "CreateStockViewRequest", ex);
            }
            return sbReq.ToString();
        }

        /// <summary>
        /// Only the exchanges switched "ON" in the allowed list are sent.
        /// </summary>
        public string CreateLimitsSetRequest(string strUserId, string strGroupId, Dictionary<string, string> dictExchangesAllowed, string strSITemplateId)
        {
            StringBuilder sbReq = new StringBuilder();
            try
            {
                List<string> lstExch = new List<string>();
                // The dictionary's enumeration order sets the order of the ids. With X on and Y
                // off the field reads "AMExchIds=X"; any value other than exactly "ON", including
                // "on", leaves the exchange out.
                foreach (KeyValuePair<string, string> kvp in dictExchangesAllowed)
                {
                    if (kvp.Value == "ON")
                        lstExch.Add(kvp.Key);
                }
                // The list is built before any field is appended, so a null dictionary fails with
                // an empty string returned.
                sbReq.Append(MessageFlags.UserId + "=" + strUserId);
                sbReq.Append("|");
                sbReq.Append(MessageFlags.GroupId + "=" + strGroupId);
                sbReq.Append("|");
                sbReq.Append(MessageFlags.SITemplateId + "=" + strSITemplateId);
                sbReq.Append("|");
                sbReq.Append("AMExchIds=" + string.Join(",", lstExch.ToArray()));
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "CreateLimitsSetRequest", ex);
            }
            return sbReq.ToString();
        }

        public string CreateMarketMovementRequest(int intToken, int intMaketSegmentId, int intWithSeconds, string strSITemplateId)
        {
            StringBuilder sbReq = new StringBuilder();
            try
            {
                // Example: token 123, segment 1 and seconds flag 0 give "7=123|1=1|5034=0|"
                // followed by the template field.
                sbReq.Append("7=" + intToken);
                sbReq.Append("|");
                sbReq.Append("1=" + intMaketSegmentId);
                sbReq.Append("|");
                sbReq.Append("5034=" + intWithSeconds);
                sbReq.Append("|");
                sbReq.Append(MessageFlags.SITemplateId + "=" + strSITemplateId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "CreateMarketMovementRequest", ex);
            }
            return sbReq.ToString();
        }

        /// <summary>
        /// User id, group id and template id only; the periodicities request builds the same three
        /// fields.
        /// </summary>
        public string CreateMyConnectionInfoRequest(string strUserId, string strGroupId, string strSITemplateId)
        {
            StringBuilder sbReq = new StringBuilder();
            try
            {
                sbReq.Append(MessageFlags.UserId + "=" + strUserId);
                sbReq.Append("|");
                sbReq.Append(MessageFlags.GroupId + "=" + strGroupId);
                sbReq.Append("|");
                sbReq.Append(MessageFlags.SITemplateId + "=" + strSITemplateId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "CreateMyConnectionInfoRequest", ex);
            }
            return sbReq.ToString();
        }

        /// <summary>
        /// The dates go as seconds from the baseline date, as TradingMethods.ConvertToSeconds
        /// counts them, the form GetOrderBookHistory is given them in.
        /// </summary>
        public string CreateTradeHistoryRequest(int intMktSegmentId, DateTime dtFromDate, DateTime dtToDate, string strUserId, string strGroupId, string strSymbol, string strSITemplateId)
        {
            StringBuilder sbReq = new StringBuilder();
            try
            {
                // The segment leads here, unlike the builders that start with the user.
                sbReq.Append("1=" + intMktSegmentId);
                sbReq.Append("|");
                // Formatting to "dd MMM yyyy" drops the time, so both ends count from the start of
                // their day; the invariant culture keeps the month abbreviation the same in any
                // user culture.
                sbReq.Append("5024=" + TradingMethods.ConvertToSeconds(dtFromDate.ToString("dd MMM yyyy", System.Globalization.CultureInfo.InvariantCulture)));
                sbReq.Append("|");
                sbReq.Append("5025=" + TradingMethods.ConvertToSeconds(dtToDate.ToString("dd MMM yyyy", System.Globalization.CultureInfo.InvariantCulture)));
                sbReq.Append("|");
                sbReq.Append(MessageFlags.UserId + "=" + strUserId);
                sbReq.Append("|");
                sbReq.Append(MessageFlags.GroupId + "=" + strGroupId);
                sbReq.Append("|");
                sbReq.Append("31=" + strSymbol);
                sbReq.Append("|");
                sbReq.Append(MessageFlags.SITemplateId + "=" + strSITemplateId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "CreateTradeHistoryRequest", ex);
            }
            return sbReq.ToString();
        }

        /// <summary>
        /// The dates arrive as second counts already converted by the caller and go out unchanged.
        /// </summary>
        public string CreateOrderBookHistoryRequest(int intMktSegmentId, int dtFromDate, int dtToDate, string strUserId, string strGroupId, string strUserCode, string strSymbol, string strSITemplateId, string strProduct, string strExch, string strIsSOR)
        {
            StringBuilder sbReq = new StringBuilder();
            try
            {
                sbReq.Append("1=" + intMktSegmentId);
                sbReq.Append("|");
                sbReq.Append("5024=" + dtFromDate);
                sbReq.Append("|");
                sbReq.Append("5025=" + dtToDate);
                sbReq.Append("|");
                sbReq.Append(MessageFlags.UserId + "=" + strUserId);
                sbReq.Append("|");
                sbReq.Append(MessageFlags.GroupId + "=" + strGroupId);
                sbReq.Append("|");
                sbReq.Append(MessageFlags.UserCode + "=" + strUserCode);
                sbReq.Append("|");
                sbReq.Append("31=" + strSymbol);
                sbReq.Append("|");
                sbReq.Append(MessageFlags.SITemplateId + "=" + strSITemplateId);
                sbReq.Append("|");
                sbReq.Append("5032=" + strProduct);
                sbReq.Append("|");
                // The exchange and SOR fields follow the template id, at the end of the request.
                sbReq.Append("200=" + strExch);
                sbReq.Append("|");
                sbReq.Append("5035=" + strIsSOR);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "CreateOrderBookHistoryRequest", ex);
            }
            return sbReq.ToString();
        }

        public string CreateSellOfStocksListRequest(string strManagerVersion, string strSITemplateId)
        {
            StringBuilder sbReq = new StringBuilder();
            try
            {
                // User id and group id come from the logged-in User, not from parameters.
                sbReq.Append(MessageFlags.UserId + "=" + User.UserId);
                sbReq.Append("|");
                sbReq.Append(MessageFlags.GroupId + "=" + User.GroupId);
                sbReq.Append("|");
                sbReq.Append("5016=" + strManagerVersion);
                sbReq.Append("|");
                sbReq.Append(MessageFlags.SITemplateId + "=" + strSITemplateId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "CreateSellOfStocksListRequest", ex);
            }
            return sbReq.ToString();
        }

        public string CreatePeriodicitiesRequest(string strUserId, string strGroupId, string strSITemplateId)
        {
            StringBuilder sbReq = new StringBuilder();
            try
            {
                sbReq.Append(MessageFlags.UserId + "=" + strUserId);
                sbReq.Append("|");
                sbReq.Append(MessageFlags.GroupId + "=" + strGroupId);
                sbReq.Append("|");
                sbReq.Append(MessageFlags.SITemplateId + "=" + strSITemplateId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "CreatePeriodicitiesRequest", ex);
            }
            return sbReq.ToString();
        }

        /// <summary>
        /// Parameter order differs from field order; the periodicity id is written last under 6003.
        /// </summary>
        public string CreateFundViewRequest(string strUserId, string strGroupId, string strPeriodicityID, string strSITemplateId, string strUserCode, string strGroupCode, string strMgrVersion)
        {
            StringBuilder sbReq = new StringBuilder();
            try
            {
                sbReq.Append(MessageFlags.UserId + "=" + strUserId);
                sbReq.Append("|");
                sbReq.Append(MessageFlags.GroupId + "=" + strGroupId);
                sbReq.Append("|");
                sbReq.Append(MessageFlags.UserCode + "=" + strUserCode);
                sbReq.Append("|");
                sbReq.Append("5004=" + strGroupCode);
                sbReq.Append("|");
                sbReq.Append("5016=" + strMgrVersion);
                sbReq.Append("|");
                sbReq.Append(MessageFlags.SITemplateId + "=" + strSITemplateId);
                sbReq.Append("|");
                sbReq.Append("6003=" + strPeriodicityID);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "CreateFundViewRequest", ex);
            }
            return sbReq.ToString();
        }

        /// <summary>
        /// Shared by the order, broker and exchange message calls, so changing it changes all three
        /// requests.
        /// </summary>
        public string CreateOrderMessagesRequest(string strUserCode, string strUserId, string strMgrVersion, string strSITemplateId)
        {
            StringBuilder sbReq = new StringBuilder();
            try
            {
                sbReq.Append(MessageFlags.UserCode + "=" + strUserCode);
                sbReq.Append("|");
                sbReq.Append(MessageFlags.UserId + "=" + strUserId);
                sbReq.Append("|");
                sbReq.Append("5016=" + strMgrVersion);
                sbReq.Append("|");
                sbReq.Append(MessageFlags.SITemplateId + "=" + strSITemplateId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "CreateOrderMessagesRequest", ex);
            }
            return sbReq.ToString();
        }

        /// <summary>
        /// "A" asks for the span margin of all exchanges.
        /// </summary>
        public string CreateSpanMarginRequest(string strExchange, string strSITemplateId)
        {
            StringBuilder sbReq = new StringBuilder();
            try
            {
                // Identity comes from the logged-in User; only the exchange and the template id
                // are parameters.
                sbReq.Append(MessageFlags.UserId + "=" + User.UserId);
                sbReq.Append("|");
                sbReq.Append(MessageFlags.GroupId + "=" + User.GroupId);
                sbReq.Append("|");
                sbReq.Append(MessageFlags.UserCode + "=" + User.UserCode);
                sbReq.Append("|");
                sbReq.Append("200=" + strExchange);
                sbReq.Append("|");
                sbReq.Append(MessageFlags.SITemplateId + "=" + strSITemplateId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "CreateSpanMarginRequest", ex);
            }
            return sbReq.ToString();
        }

        #endregion

        #region Service calls and their replies

        public void GetOrderMessages(string strUserCode, string strUserId, string strMgrVersion, string strSITemplateId)
        {
            // A new client per request keeps each reply subscription bound to its own call.
            TradingWCFClient objWCFClient = new TradingWCFClient();
            try
            {
                // The request is encrypted before it is sent; the session token and transaction id
                // travel as separate arguments.
                string strEncoded = TradingMethods.Encrypt(CreateOrderMessagesRequest(strUserCode, strUserId, strMgrVersion, strSITemplateId));
                objWCFClient.GetOrderMessagesCompleted += new EventHandler<GetOrderMessagesCompletedEventArgs>(objWCFClient_GetOrderMessagesCompleted);
                objWCFClient.GetOrderMessagesAsync(strEncoded, User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetOrderMessages", ex);
            }
        }

        void objWCFClient_GetOrderMessagesCompleted(object sender, GetOrderMessagesCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null) CommonMethods.ValidateSession(e.Result);
                // A reply with an error, no result or a false status raises nothing and leaves the
                // previous table in place.
                if (e.Error == null && e.Result != null && e.Result.ResponseStatus)
                {
                    ReportsDataTable = GenerateFormattedGridDataSet(e.Result.ResponseSLDataSet, false);
                    AddExtraColumns(ReportsDataTable);
                    ReportEventArgs objEvtArgs = new ReportEventArgs();
                    objEvtArgs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(ReportsDataTable.lstGridDataRows);
                    objEvtArgs.BindableDataColumns = ReportsDataTable.lstGridDataColumns;

                    // Raised only when a handler is attached; the table is replaced either way.
                    if (null != GetOrderMessagesCompleted)
                        GetOrderMessagesCompleted(this, objEvtArgs);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "objWCFClient_GetOrderMessagesCompleted", ex);
            }
        }

        public void GetSpanMargin(string strExchange, string strSITemplateId)
        {
            TradingWCFClient objWCFClient = new TradingWCFClient();
            try
            {
                // The span request takes the user fields from User, so only exchange and template
                // id reach it from the caller.
                string strEncoded = TradingMethods.Encrypt(CreateSpanMarginRequest(strExchange, strSITemplateId));
                objWCFClient.GetSpanMarginCompleted += new EventHandler<GetSpanMarginCompletedEventArgs>(objWCFClient_GetSpanMarginCompleted);
                objWCFClient.GetSpanMarginAsync(strEncoded, User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetSpanMargin", ex);
            }
        }

        void objWCFClient_GetSpanMarginCompleted(object sender, GetSpanMarginCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null) CommonMethods.ValidateSession(e.Result);
                if (e.Error == null && e.Result != null && e.Result.ResponseStatus)
                {
                    ReportsDataTable = GenerateFormattedGridDataSet(e.Result.ResponseSLDataSet, false);
                    AddExtraColumns(ReportsDataTable);
                    ReportEventArgs objEvtArgs = new ReportEventArgs();
                    objEvtArgs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(ReportsDataTable.lstGridDataRows);
                    objEvtArgs.BindableDataColumns = ReportsDataTable.lstGridDataColumns;

                    // The reply goes to the handler stored behind the add/remove event, since the
                    // event itself has no field of its own to invoke.
                    if (null != getSpanMarginCompleted)
                        getSpanMarginCompleted(this, objEvtArgs);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "objWCFClient_GetSpanMarginCompleted", ex);
            }
        }

        /// <summary>
        /// Besides the grid rows, the stock view reply hands listeners the entity tree built from
        /// the same table.
        /// </summary>
        void objWCFClient_GetStockViewCompleted(object sender, GetStockViewCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null) CommonMethods.ValidateSession(e.Result);
                if (e.Error == null && e.Result != null && e.Result.ResponseStatus)
                {
                    ReportsDataTable = GenerateFormattedGridDataSet(e.Result.ResponseSLDataSet, false);
                    AddExtraColumns(ReportsDataTable);
                    ReportEventArgs objEvtArgs = new ReportEventArgs();
                    objEvtArgs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(ReportsDataTable.lstGridDataRows);
                    objEvtArgs.BindableDataColumns = ReportsDataTable.lstGridDataColumns;
                    // Built from the table after AddExtraColumns has run on it, so those columns
                    // are also matched against properties.
                    objEvtArgs.BindableStockViewList = CreateStockViewEntities(ReportsDataTable);

                    if (null != GetStockViewCompleted)
                        GetStockViewCompleted(this, objEvtArgs);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "objWCFClient_GetStockViewCompleted", ex);
            }
        }

        /// <summary>
        /// One StockViewEntity a row, each text property set from the column of its name; a
        /// COMBINED row is the parent of its symbol's other rows, which are left out of the top
        /// level. ShortSellQty is set last, as it moves the free receivable stock into the totals.
        /// </summary>
        public static List<StockViewEntity> CreateStockViewEntities(GridDataTable objTable)
        {
            List<StockViewEntity> lstAll = new List<StockViewEntity>();
            // Maps a symbol to its COMBINED row, filled in the first pass and read in the second.
            Dictionary<string, StockViewEntity> dictCombined = new Dictionary<string, StockViewEntity>();
            foreach (GridDataRow objRow in objTable.lstGridDataRows)
            {
                StockViewEntity objEntity = new StockViewEntity();
                string strShortSellQty = string.Empty;
                foreach (GridDataColumn gdc in objTable.lstGridDataColumns)
                {
                    object objValue;
                    // Columns match properties by their ID with a case-sensitive public lookup,
                    // and values are read from the row under the column's ModifiedName. Non-string
                    // properties and values missing from the row are skipped.
                    PropertyInfo piProperty = typeof(StockViewEntity).GetProperty(gdc.ID);
                    if (piProperty == null || piProperty.PropertyType != typeof(string) || !objRow.TryGetValue(gdc.ModifiedName, out objValue))
                        continue;
                    // Held back so that it is assigned after every other property.
                    if (gdc.ID == "ShortSellQty")
                        strShortSellQty = Convert.ToString(objValue);
                    else
                        piProperty.SetValue(objEntity, Convert.ToString(objValue), null);
                }
                // An empty short sell value leaves the property at its default.
                if (strShortSellQty.Length > 0)
                    objEntity.ShortSellQty = strShortSellQty;
                lstAll.Add(objEntity);
                // A null symbol is keyed as an empty string, and a second COMBINED row for the
                // same symbol replaces the first as parent.
                if (objEntity.Exchange == "COMBINED")
                    dictCombined[objEntity.Symbol ?? string.Empty] = objEntity;
            }

            List<StockViewEntity> lstStockView = new List<StockViewEntity>();
            foreach (StockViewEntity objEntity in lstAll)
            {
                StockViewEntity objParent;
                // Example: rows ABC/COMBINED, ABC/X, ABC/Y and DEF/X give a top level of
                // ABC/COMBINED, holding X and Y, and DEF/X. COMBINED rows themselves always stay
                // at the top level, in row order.
                if (objEntity.Exchange != "COMBINED" && dictCombined.TryGetValue(objEntity.Symbol ?? string.Empty, out objParent))
                {
                    objEntity.ParentStockViewEntity = objParent;
                    // The child list is created at the first child, so a COMBINED row without
                    // other rows keeps a null list.
                    if (objParent.SubStockViewEntity == null)
                        objParent.SubStockViewEntity = new List<StockViewEntity>();
                    objParent.SubStockViewEntity.Add(objEntity);
                }
                else
                    lstStockView.Add(objEntity);
            }
            return lstStockView;
        }

        void objWCFClient_GetSellOfStocksListCompleted(object sender, GetSellOfStocksListCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null) CommonMethods.ValidateSession(e.Result);
                if (e.Error == null && e.Result != null && e.Result.ResponseStatus)
                {
                    // This reply binds the table without AddExtraColumns.
                    ReportsDataTable = GenerateFormattedGridDataSet(e.Result.ResponseSLDataSet, false);
                    ReportEventArgs objEvtArgs = new ReportEventArgs();
                    objEvtArgs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(ReportsDataTable.lstGridDataRows);
                    objEvtArgs.BindableDataColumns = ReportsDataTable.lstGridDataColumns;

                    if (null != GetSellOfStocksListCompleted)
                        GetSellOfStocksListCompleted(this, objEvtArgs);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "objWCFClient_GetSellOfStocksListCompleted", ex);
            }
        }

        void objWCFClient_GetPeriodicitesCompleted(object sender, GetPeriodicitesCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null) CommonMethods.ValidateSession(e.Result);
                if (e.Error == null && e.Result != null && e.Result.ResponseStatus)
                {
                    // This is the one reply here that passes true to the formatter; the others
                    // pass false.
                    ReportsDataTable = GenerateFormattedGridDataSet(e.Result.ResponseSLDataSet, true);
                    ReportEventArgs objEvtArgs = new ReportEventArgs();
                    objEvtArgs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(ReportsDataTable.lstGridDataRows);
                    objEvtArgs.BindableDataColumns = ReportsDataTable.lstGridDataColumns;

                    // The periodicities reply is raised under the name
                    // GetPeriodicityListCompleted, which does not follow the service method's
                    // name.
                    if (null != GetPeriodicityListCompleted)
                        GetPeriodicityListCompleted(this, objEvtArgs);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "objWCFClient_GetPeriodicitesCompleted", ex);
            }
        }

        #endregion
    }
}
