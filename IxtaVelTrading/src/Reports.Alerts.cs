/*
 * Fetches alert logs, alert views, alert conditions and the trade book from the trading WCF
 * service, and exposes completion events for the report requests. Each request method builds a
 * pipe-separated key=value string, encrypts it, subscribes a completion handler on a fresh client
 * and calls the async operation with the user's token and transaction id. Each completion handler
 * passes the service event args to a new BackgroundWorker, whose DoWork validates the session,
 * turns the returned SLDataSet into a grid table and stores it in a shared report-args field.
 * RunWorkerCompleted then raises the matching event with that field, so a later response replaces
 * the data from an earlier one.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Printing;
using IxtaVel.Common;
using IxtaVel.Trading.TradingWCF;
using IxtaVel.UI;
using System.Windows.Browser;

namespace IxtaVel.Trading
{
    /// <summary>
    /// Class to handle Trading Reports
    /// </summary>
    public partial class Reports
    {
        #region Handlers
        /// <summary>
        /// Each public event here forwards add and remove to a private delegate field, so
        /// subscribers are stored in that field and are called when code invokes the field
        /// directly, as bgwAlertConditions_RunWorkerCompleted does for getAlertConditionsCompleted.
        /// </summary>
        public event EventHandler<ReportEventArgs> GetSpanMarginCompleted
        {
            add { getSpanMarginCompleted += value; }
            remove { getSpanMarginCompleted -= value; }
        }
        public event EventHandler<ReportEventArgs> GetFundsReportCompleted
        {
            add { getFundsReportCompleted += value; }
            remove { getFundsReportCompleted -= value; }
        }
        public event EventHandler<ReportEventArgs> GetFundAllocReportCompleted
        {
            add { getFundAllocReportCompleted += value; }
            remove { getFundAllocReportCompleted -= value; }
        }
        public event EventHandler<ReportEventArgs> GetCollateralBenfitReportCompleted
        {
            add { getCollateralBenfitReportCompleted += value; }
            remove { getCollateralBenfitReportCompleted -= value; }
        }
        public event EventHandler<ReportEventArgs> GetCreditForSaleReportCompleted
        {
            add { getCreditForSaleReportCompleted += value; }
            remove { getCreditForSaleReportCompleted -= value; }
        }
        public event EventHandler<ReportEventArgs> GetMarginReportCompleted
        {
            add { getMarginReportCompleted += value; }
            remove { getMarginReportCompleted -= value; }
        }
        public event EventHandler<ReportEventArgs> GetMultiLegOrderBookCompleted
        {
            add { getMultiLegOrderBookCompleted += value; }
            remove { getMultiLegOrderBookCompleted -= value; }
        }
        public event EventHandler<ReportEventArgs> GetAlertConditionsCompleted
        {
            add { getAlertConditionsCompleted += value; }
            remove { getAlertConditionsCompleted -= value; }
        }
        public event EventHandler<ReportEventArgs> GetExchangeMasterCompleted
        {
            add { getExchangeMasterCompleted += value; }
            remove { getExchangeMasterCompleted -= value; }
        }
        public event EventHandler<ReportEventArgs> GetPurchasePowerCompleted
        {
            add { getPurchasePowerCompleted += value; }
            remove { getPurchasePowerCompleted -= value; }
        }
        public event EventHandler<ReportEventArgs> GetUserHoldingsCompleted
        {
            add { getUserHoldingsCompleted += value; }
            remove { getUserHoldingsCompleted -= value; }
        }
        public event EventHandler<ReportEventArgs> GetTradeTicekrDetailsCompleted
        {
            add { getTradeTicekrDetailsCompleted += value; }
            remove { getTradeTicekrDetailsCompleted -= value; }
        }
        public event EventHandler<ReportEventArgs> GetHoldingPortfolioCompleted
        {
            add { getHoldingPortfolioCompleted += value; }
            remove { getHoldingPortfolioCompleted -= value; }
        }
        public event EventHandler<ReportEventArgs> GetTodayPortfolioCompleted
        {
            add { getTodayPortfolioCompleted += value; }
            remove { getTodayPortfolioCompleted -= value; }
        }
        public event EventHandler<ReportEventArgs> GetCombinedPortfolioCompleted
        {
            add { getCombinedPortfolioCompleted += value; }
            remove { getCombinedPortfolioCompleted -= value; }
        }

        /// <summary>
        /// Unlike the events above, the funds summary event uses its own delegate type with the
        /// same sender and ReportEventArgs signature, so handlers must match
        /// GetFundsSummaryCompleted rather than EventHandler&lt;ReportEventArgs&gt;.
        /// </summary>
        public delegate void GetFundsSummaryCompleted(object sender, ReportEventArgs e);
        public event GetFundsSummaryCompleted evtFundsSummaryCompleted
        {
            add { fundsSummaryCompleted += value; }
            remove { fundsSummaryCompleted -= value; }
        }
        #endregion Handlers

        #region Private Functions

        /// <summary>
        /// Requests the alert log for the given user and template.
        /// </summary>
        /// <param name="strUserCode"></param>
        /// <param name="strSITemplateId"></param>
        public void GetAlertsLog(string strUserCode, string strSITemplateId)
        {
            // A new client is made on every call and its handler is never removed, so each request
            // keeps its own subscription and its own reply.
            TradingWCFClient objWCFClient = new TradingWCFClient();
            try
            {
                // The plain request text is built first and only the finished string is encrypted;
                // the token and transaction id go to the service as separate arguments.
                String strRequest = CreateAlertLogRequest(strUserCode, strSITemplateId);
                strRequest = TradingMethods.Encrypt(strRequest);
                // The handler is attached before the async call starts, so the reply cannot arrive
                // with no subscriber.
                objWCFClient.GetAlertsLogCompleted += new EventHandler<GetAlertsLogCompletedEventArgs>(objWCFClient_GetAlertsLogCompleted);
                objWCFClient.GetAlertsLogAsync(strRequest, User.OCToken, User.OCTransactionId);
            }
            catch (Exception exp)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetAlertsLog", exp);
            }
        }

        /// <summary>
        /// Produces "UserCode flag=code|SITemplateId flag=template"; for code U1 and template T1
        /// the text is the UserCode flag, "=U1|", the SITemplateId flag, then "=T1". A null
        /// argument concatenates as nothing, and if an append throws the text built so far is still
        /// returned.
        /// </summary>
        public string CreateAlertLogRequest(string strUserCode, string strSITemplateId)
        {
            StringBuilder strRequest = new StringBuilder();
            try
            {
                strRequest.Append(MessageFlags.UserCode + "=" + strUserCode);
                strRequest.Append("|");
                strRequest.Append(MessageFlags.SITemplateId + "=" + strSITemplateId);
            }
            catch (Exception exp)
            {
                LogManager.WriteErrorLog("Reports.cs", "CreateAlertLogRequest", exp);
            }
            return strRequest.ToString();
        }

        /// <summary>
        /// Run the thread
        /// </summary>
        private void objWCFClient_GetAlertsLogCompleted(object sender, GetAlertsLogCompletedEventArgs e)
        {
            // A new worker is made for each reply, so overlapping replies each get their own
            // worker, but all of them write into the same rpAlertLogArgs object.
            BackgroundWorker bgwAlertLog = new BackgroundWorker();
            bgwAlertLog.DoWork += new DoWorkEventHandler(this.bgwAlertlog_DoWork);
            bgwAlertLog.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwAlertLog_RunWorkerCompleted);
            // The whole service event args object is the worker argument and is read back from
            // e.Argument in DoWork.
            bgwAlertLog.RunWorkerAsync(e);
        }

        private void bgwAlertlog_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // If the argument is not GetAlertsLogCompletedEventArgs, args is null, the next
                // line throws, the catch logs it, and the completed handler still raises the event
                // with rpAlertLogArgs unchanged.
                GetAlertsLogCompletedEventArgs args = e.Argument as GetAlertsLogCompletedEventArgs;

                #region Validate User Session
                // The session is validated before the response status is checked, so every reply
                // without an error reaches it.
                if (args.Error == null)
                    IxtaVel.Common.CommonMethods.ValidateSession(args.Result);
                #endregion

                // The table is built only when the call had no error, returned a result and
                // reported success; otherwise rpAlertLogArgs keeps whatever an earlier call left
                // in it.
                if (args.Error == null && args.Result != null && args.Result.ResponseStatus)
                {
                    SLDataSet slreport = args.Result.ResponseSLDataSet;
                    var dtReport = GridDataTable.GenerateGridDataTable(slreport, false);
                    if (dtReport != null)
                    {
                        #region To rename columns

                        // Only ActualName changes here; ID, which the switch matches on, stays as
                        // the service sent it, and columns not listed keep their generated names.
                        foreach (GridDataColumn dc in dtReport.lstGridDataColumns)
                        {
                            switch (dc.ID)
                            {
                                
                                case "SetTime":
                                    dc.ActualName = "Set Time";
                                    break;

                                case "TriggeredTime":
                                    dc.ActualName = "Triggered Time";
                                    break;

                            }
                        }
                        #endregion
                        // The "TBData" entry is overwritten on each successful reply, and the
                        // columns are assigned after the rows, so both come from the same table.
                        rpAlertLogArgs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(dtReport.lstGridDataRows);
                        rpAlertLogArgs.BindableDataColumns = dtReport.lstGridDataColumns;
                    }
                }
            }
            catch (Exception exp)
            {
                LogManager.WriteErrorLog("Reports.cs", "bgwAlertLog_DoWork", exp);
            }
        }

        /// <summary>
        /// Runs after DoWork ends, including when DoWork logged an exception, so subscribers are
        /// notified even when no new data was stored.
        /// </summary>
        private void bgwAlertLog_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The event is raised with the shared rpAlertLogArgs object rather than with the
            // worker result, because DoWork writes its output into that field.
            if (this.GetAlertLogCompleted != null)
                this.GetAlertLogCompleted(this, rpAlertLogArgs);
        }

        #region Nesper Alerts Log
        /// <summary>
        /// Sends a request with user id and group id added, but uses the same GetAlertsLogAsync
        /// operation and completion handler as GetAlertsLog, so its rows also arrive in
        /// rpAlertLogArgs through GetAlertLogCompleted.
        /// </summary>
        public void GetNespserAlertsLog(string strUserId, string strUserCode, string strGroupId, string strSITemplateId)
        {
            TradingWCFClient objWCFClient = new TradingWCFClient();
            try
            {
                string strRequest = CreateNesperAlertLogRequest(strUserId, strUserCode, strGroupId, strSITemplateId);
                strRequest = TradingMethods.Encrypt(strRequest);
                objWCFClient.GetAlertsLogAsync(strRequest, User.OCToken, User.OCTransactionId);
                objWCFClient.GetAlertsLogCompleted += new EventHandler<GetAlertsLogCompletedEventArgs>(objWCFClient_GetAlertsLogCompleted);

            }
            catch (Exception exp)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetNespserAlertsLog", exp);
            }
        }

        /// <summary>
        /// Fields are written in the order UserId, UserCode, GroupId, SITemplateId and joined with
        /// "|", with no separator after the last one.
        /// </summary>
        private string CreateNesperAlertLogRequest(string strUserId, string strUserCode, string strGroupId, string strSITemplateId)
        {
            StringBuilder strRequest = new StringBuilder();
            try
            {
                strRequest.Append(MessageFlags.UserId + "=" + strUserId);
                strRequest.Append("|");
                strRequest.Append(MessageFlags.UserCode + "=" + strUserCode);
                strRequest.Append("|");
                strRequest.Append(MessageFlags.GroupId + "=" + strGroupId);
                strRequest.Append("|");
                strRequest.Append(MessageFlags.SITemplateId + "=" + strSITemplateId);

            }
            catch (Exception exp)
            {
                LogManager.WriteErrorLog("Reports.cs", "CreateNesperAlertLogRequest", exp);
            }
            return strRequest.ToString();
        }

        #endregion Nesper Alerts Log

        #region Alert View
        /// <summary>
        /// Same request shape as the alert log, sent to GetAlertDataAsync; the reply ends in
        /// rpAlertViewArgs and the GetAlertViewCompleted event.
        /// </summary>
        public void GetAlertView(string strUserCode, string strSITemplateId)
        {

            TradingWCFClient objWCFClient = new TradingWCFClient();
            try
            {
                string strRequest = CreateAlertViewRequest(strUserCode, strSITemplateId);
                strRequest = TradingMethods.Encrypt(strRequest);
                objWCFClient.GetAlertDataCompleted += new EventHandler<GetAlertDataCompletedEventArgs>(objWCFClient_GetAlertDataCompleted);
                objWCFClient.GetAlertDataAsync(strRequest, User.OCToken, User.OCTransactionId);
            }
            catch (Exception exp)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetAlertView", exp);
            }
        }

        private void objWCFClient_GetAlertDataCompleted(object sender, GetAlertDataCompletedEventArgs e)
        {
            // One worker per reply, as for the alert log; its results go into the shared
            // rpAlertViewArgs.
            BackgroundWorker bgwAlertView = new BackgroundWorker();
            bgwAlertView.DoWork += new DoWorkEventHandler(this.bgwAlertView_DoWork);
            bgwAlertView.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwAlertView_RunWorkerCompleted);
            bgwAlertView.RunWorkerAsync(e);
        }

        /// <summary>
        /// Builds the same two fields as CreateAlertLogRequest, and GetAlertConditions also uses
        /// it, so alert view and alert conditions requests are identical before encryption.
        /// </summary>
        public string CreateAlertViewRequest(string strUserCode, string strSITemplateId)
        {
            StringBuilder strRequest = new StringBuilder();
            try
            {
                strRequest.Append(MessageFlags.UserCode + "=" + strUserCode);
                strRequest.Append("|");
                strRequest.Append(MessageFlags.SITemplateId + "=" + strSITemplateId);
            }
            catch (Exception exp)
            {
                LogManager.WriteErrorLog("Reports.cs", "CreateAlertViewRequest", exp);
            }
            return strRequest.ToString();
        }

        private void bgwAlertView_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                GetAlertDataCompletedEventArgs args = e.Argument as GetAlertDataCompletedEventArgs;

                #region Validate User Session
                // Session validation runs whenever there is no transport error, before
                // ResponseStatus is checked.
                if (args.Error == null) IxtaVel.Common.CommonMethods.ValidateSession(args.Result);
                #endregion

                if (args.Error == null && args.Result != null && args.Result.ResponseStatus)
                {
                    SLDataSet slreport = args.Result.ResponseSLDataSet;
                    var dtReport = GridDataTable.GenerateGridDataTable(slreport, false);

                    // A null table from GenerateGridDataTable leaves rpAlertViewArgs untouched,
                    // but the event is still raised.
                    if (dtReport != null)
                    {
                        #region To Show delete columns

                        foreach (GridDataColumn dc in dtReport.lstGridDataColumns)
                        {
                            switch (dc.ID)
                            {
                                // GTC and Alert Modes are both renamed and collapsed, so they are
                                // hidden in the grid but carry readable names.
                                case "nGTC":
                                    dc.ActualName = "GTC";
                                    dc.Visible = Visibility.Collapsed;
                                    break;

                                case "SetTime":
                                    dc.ActualName = "Set Time";
                                    break;

                                case "pRemarks":
                                    dc.ActualName = "Remarks";
                                    break;

                                case "nMessageBox":
                                    dc.ActualName = "Alert Modes";
                                    dc.Visible = Visibility.Collapsed;
                                    break;

                                // The columns in this group are collapsed rather than removed, so
                                // their values stay in every row of dtReport and in the bound data
                                // source; only the grid hides them.
                                case "nTriggered": //Hidden 
                                case "nAlertNumber":
                                case "fDecimals":
                                case "nMarketSegmentId":
                                case "nToken":
                                case "bParam1":
                                case "bParam2":
                                case "bOperator":
                                case "fVal1":
                                case "pInstrumentName":  //Hidden
                                case "pSymbol":   //Hidden
                                case "QueryStampId":  //Hidden
                                case "PredefinedId":  //Hidden
                                    dc.Visible = Visibility.Collapsed;
                                    break;


                            }

                        }

                        #endregion

                        // Rows and columns are added after the rename loop, so any column added by
                        // AddExtraColumns is not matched by the switch above; both run before the
                        // data source is built so it includes them.
                        AddEmptyRows(dtReport);
                        AddExtraColumns(dtReport);

                        // Unlike the alert log, the view also publishes the whole GridDataTable,
                        // so subscribers get the table object as well as the flattened source and
                        // column list.
                        rpAlertViewArgs.BindableGridDataTable = dtReport;
                        rpAlertViewArgs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(dtReport.lstGridDataRows);
                        rpAlertViewArgs.BindableDataColumns = dtReport.lstGridDataColumns;

                    }
                }
            }
            catch (Exception exp)
            {
                LogManager.WriteErrorLog("Reports.cs", "bgwAlertLog_DoWork", exp);
            }
        }

        private void bgwAlertView_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Fires with rpAlertViewArgs whether or not this reply changed it.
            if (this.GetAlertViewCompleted != null)
                this.GetAlertViewCompleted(this, rpAlertViewArgs);
        }

        #endregion  Alert View

        #region Alert Conditions
        public void GetAlertConditions(string strUserCode, string strSITemplateId)
        {
            TradingWCFClient objWCFClient = new TradingWCFClient();
            try
            {
                // Conditions reuse the alert view request builder, so the service gets the same
                // user code and template fields.
                string strRequest = CreateAlertViewRequest(strUserCode, strSITemplateId);
                strRequest = TradingMethods.Encrypt(strRequest);
                objWCFClient.GetAlertConditionsCompleted += new EventHandler<GetAlertConditionsCompletedEventArgs>(objWCFClient_GetAlertConditionsCompleted);
                objWCFClient.GetAlertConditionsAsync(strRequest, User.OCToken, User.OCTransactionId);
            }
            catch (Exception exp)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetAlertView", exp);
            }
        }

        private void objWCFClient_GetAlertConditionsCompleted(object sender, GetAlertConditionsCompletedEventArgs e)
        {
            // One worker per reply; results go into the shared rpAlertConditionArgs.
            BackgroundWorker bgwAlertConditions = new BackgroundWorker();
            bgwAlertConditions.DoWork += new DoWorkEventHandler(this.bgwAlertConditions_DoWork);
            bgwAlertConditions.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwAlertConditions_RunWorkerCompleted);
            bgwAlertConditions.RunWorkerAsync(e);
        }

        private void bgwAlertConditions_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                GetAlertConditionsCompletedEventArgs args = e.Argument as GetAlertConditionsCompletedEventArgs;

                #region Validate User Session
                if (args.Error == null) IxtaVel.Common.CommonMethods.ValidateSession(args.Result);
                #endregion

                // Same three checks as the other handlers: no error, a result, and ResponseStatus
                // true.
                if (args.Error == null && args.Result != null && args.Result.ResponseStatus)
                {
                    SLDataSet slreport = args.Result.ResponseSLDataSet;
                    var dtReport = GridDataTable.GenerateGridDataTable(slreport, false);
                    // Conditions are published with the generated column names and visibility; no
                    // column is renamed or hidden, and no rows or columns are added.
                    if (dtReport != null)
                    {
                        rpAlertConditionArgs.BindableGridDataTable = dtReport;
                        rpAlertConditionArgs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(dtReport.lstGridDataRows);
                        rpAlertConditionArgs.BindableDataColumns = dtReport.lstGridDataColumns;
                    }
                }
            }
            catch (Exception exp)
            {
                LogManager.WriteErrorLog("Reports.cs", "bgwAlertConditions_DoWork", exp);
            }
        }

        private void bgwAlertConditions_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The private backing field is invoked directly, so the handlers added through the
            // public GetAlertConditionsCompleted accessor receive rpAlertConditionArgs.
            if (this.getAlertConditionsCompleted != null)
                this.getAlertConditionsCompleted(this, rpAlertConditionArgs);
        }

        #endregion Alert Conditions

        /// <summary>
        /// All eight values go to CreateTradeBookRequest, and the encrypted result is sent with the
        /// user's token and transaction id, following the same request pattern as the alert
        /// methods.
        /// </summary>
        public void GetTradeBook(string strUserCode, string strMarketSegmentId, string strToken, string strGatewayOrderNo, string strSymbol, string strMgrVersion, string strOrderType, string strSITemplateId)
        {
            TradingWCFClient objWCFClient = new TradingWCFClient();
            try
            {
                string strRequest = CreateTradeBookRequest(strUserCode, strMarketSegmentId, strToken, strGatewayOrderNo, strSymbol, strMgrVersion, strOrderType, strSITemplateId);
                strRequest = TradingMethods.Encrypt(strRequest);
                // Subscribed before the async call, as in GetAlertsLog, so the reply reaches
                // objWCFClient_GetTradeBookCompleted.
                objWCFClient.GetTradeBookCompleted += new EventHandler<GetTradeBookCompletedEventArgs>(objWCFClient_GetTradeBookCompleted);
                objWCFClient.GetTradeBookAsync(strRequest, User.OCToken, User.OCTransactionId);
            }
            catch (Exception exp)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetTradeBook", exp);
            }
        }

        private void objWCFClient_GetTradeBookCompleted(object sender, GetTradeBookCompletedEventArgs e)
        {
            // Like the alert handlers, the trade book reply is processed on a new
            // BackgroundWorker, with the service event args passed as its argument.
            BackgroundWorker bgwTradeBook = new BackgroundWorker();
            bgwTradeBook.DoWork += new DoWorkEventHandler(this.bgwTradeBook_DoWork);
            bgwTradeBook.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwTradeBook_RunWorkerCompleted);
            bgwTradeBook.RunWorkerAsync(e);
        }
        #endregion Private Functions
    }
}
